/// <summary>
/// Turns card text into WPF flow-document content. Text that already passes IsWellFormedXml is used
/// as is. Other text is wrapped by BuildXamlDocument: a looked-up header carries the cached card
/// font's name and rounded size, ConvertLines converts and joins the lines, a closing string is
/// added, and the result is checked again. ParseBlocks, ParseBlock and ParseFlowDocument load the
/// markup with XamlReader, and HasVisibleText strips two patterns to see whether anything remains.
/// </summary>
internal sealed class XamlTextHelper {
    /// <summary>
    /// Loaded on first use in BuildXamlDocument and shared by all calls until ReloadDefaultFont
    /// replaces it.
    /// </summary>
    private static System.Drawing.Font defaultFont;
    public XamlTextHelper() {
    }

    private static readonly System.Text.RegularExpressions.Regex firstStripRegex = new System.Text.RegularExpressions.Regex(StringLookup.Get(1635245475), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    
    private static readonly System.Text.RegularExpressions.Regex secondStripRegex = new System.Text.RegularExpressions.Regex(StringLookup.Get(1635223489), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    
    internal static bool HasVisibleText(string text) {
        if (string.IsNullOrEmpty(text)) {
            return false;
        }

        // The first pattern is removed before the second; text made only of matches counts as
        // having nothing visible.
        text = firstStripRegex.Replace(text, string.Empty);
        text = secondStripRegex.Replace(text, string.Empty);

        return !string.IsNullOrEmpty(text);
    }

    internal static string SwapMarkupTokens(string text) {
        // Applies five looked-up replacements, then the five reverse replacements in the same pair
        // order; every step works on the whole string produced by the step before.
        return text.Replace(StringLookup.Get(1635223355), StringLookup.Get(1635225693)).Replace(StringLookup.Get(1635223526), StringLookup.Get(1635223533)).Replace(StringLookup.Get(1635223539), StringLookup.Get(1635223550)).Replace(StringLookup.Get(1635223302), StringLookup.Get(1635223347)).Replace(StringLookup.Get(1635223317), StringLookup.Get(1635222448))
                        .Replace(StringLookup.Get(1635225693), StringLookup.Get(1635223355)).Replace(StringLookup.Get(1635223533), StringLookup.Get(1635223526)).Replace(StringLookup.Get(1635223550), StringLookup.Get(1635223539)).Replace(StringLookup.Get(1635223347), StringLookup.Get(1635223302)).Replace(StringLookup.Get(1635222448), StringLookup.Get(1635223317));
    }
    
    private static string ConvertLines(string text, bool wrapLines) {
        // Any CR left after the looked-up replacement becomes LF before the split, so a lone CR
        // also ends a line.
        string[] lines = text.Replace(StringLookup.Get(1635226029), StringLookup.Get(1635223060)).Replace('\x0D', '\x0A').Split(new char[] {
                    '\x0A'});
        
        System.Text.StringBuilder builder = new System.Text.StringBuilder();

        for (int index = 0; (index < lines.Length); index = (index + 1)) {
            // The separator goes only between lines: three lines get two separators.
            if ((index > 0)) {
                builder.Append(StringLookup.Get(1635223265));
            }
            
            // With wrapLines, each converted line sits between an opening and a closing looked-up
            // string.
            if (wrapLines) {
                builder.Append(StringLookup.Get(1635245553));
                builder.Append(SwapMarkupTokens(lines[index]));
                builder.Append(StringLookup.Get(1635245337));
            }
            else {
                builder.Append(SwapMarkupTokens(lines[index]));
            }
        }
        
        return builder.ToString();
    }
    
    internal static string BuildXamlDocument(string text, bool wrapLines) {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        string xaml = string.Empty;

        // Already well-formed input returns unchanged, with no font header or line conversion.
        if (IsWellFormedXml(text))
        {
            return text;
        }

        if ((defaultFont == null))
        {
            defaultFont = AppHelper.GetCardFont();
        }
        
        // The font size is converted to Int16 with rounding, so 8.25 points is written as 8.
        builder.Append((StringLookup.Get(1635245322) 
                        + (defaultFont.Name 
                        + (StringLookup.Get(1635245418) 
                        + (System.Convert.ToInt16(defaultFont.Size).ToString() + StringLookup.Get(1635223435))))));
        
        builder.Append(ConvertLines(text, wrapLines));
        builder.Append(StringLookup.Get(1635223180));
        
        xaml = builder.ToString();

        // When the built markup fails the check, an empty string is returned and callers receive
        // that empty string.
        if (IsWellFormedXml(xaml))
        {
            return xaml;
        }

        System.Console.WriteLine(StringLookup.Get(1635245781));

        return string.Empty;
    }
    
    internal static bool IsWellFormedXml(string text) {
        if (((text == null) 
                    || (text == string.Empty))) {
            return false;
        }

        // A cheap test of the start and end against looked-up strings runs before any parsing;
        // text failing it is never loaded.
        if ((text.StartsWith(StringLookup.Get(1635223550)) 
                    && text.EndsWith(StringLookup.Get(1635223533))))
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // A null resolver stops the loader from fetching external resources.
            document.XmlResolver = null;

            try
            {
                // The text is inserted into a looked-up format before loading. Only XmlException
                // counts as malformed; other exceptions propagate.
                using (System.IO.StringReader reader = new System.IO.StringReader(string.Format(StringLookup.Get(1635245803), text)))
                {
                    document.Load(reader);
                }

                return true;
            }
            catch (System.Xml.XmlException ex)
            {
                System.Console.WriteLine(ex.Message);
                return false;
            }
        }
        else {
            return false;
        }
    }

    internal static System.Collections.Generic.List<System.Windows.Documents.Block> ParseBlocks(string text) {
        try
        {
            // Null input gives null, and so does any exception, after its message is written to
            // the console.
            if ((text == null))
            {
                return null;
            }
            
            if (!IsWellFormedXml(text)) {
                // BuildXamlDocument may return an empty string, leaving only the looked-up prefix
                // and suffix in the reader.
                text = BuildXamlDocument(text, false);
            }
            
            System.IO.StringReader reader = new System.IO.StringReader((StringLookup.Get(1635245570) 
                            + (text + StringLookup.Get(1635230200))));

            System.Collections.Generic.List<System.Windows.Documents.Block> blocks = new System.Collections.Generic.List<System.Windows.Documents.Block>();

            // If the loaded root is not a FlowDocument, the cast gives null and reading Blocks
            // throws; the catch then returns null.
            foreach (System.Windows.Documents.Block block in (System.Windows.Markup.XamlReader.Load(System.Xml.XmlReader.Create(reader)) as System.Windows.Documents.FlowDocument).Blocks)
            {
                if ((block != null))
                {
                    blocks.Add(block);
                }
            }
            
            return blocks;
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.Message);
            return null;
        }
    }
    
    internal static System.Windows.Documents.Block ParseBlock(string text) {
        if (!IsWellFormedXml(text)) {
            text = BuildXamlDocument(text, false);
        }
        
        // When the first looked-up string is absent, the second is replaced by the third before
        // loading.
        if ((text.IndexOf(StringLookup.Get(1635245690)) == -1))
        {
            text = text.Replace(StringLookup.Get(1635245670), StringLookup.Get(1635245972));
        }

        // Returns null when the root is not a Block. There is no try here, so load errors reach
        // the caller.
        return (System.Windows.Markup.XamlReader.Load(System.Xml.XmlReader.Create(new System.IO.StringReader(text))) as System.Windows.Documents.Block);
    }
    
    internal static System.Windows.Documents.FlowDocument ToFlowDocument(System.Collections.Generic.List<System.Windows.Documents.Block> blocks) {
        System.Windows.Documents.FlowDocument document = new System.Windows.Documents.FlowDocument();

        // Null entries are skipped; a null list throws.
        foreach (System.Windows.Documents.Block block in blocks)
        {
            if ((block != null))
            {
                document.Blocks.Add(block);
            }
        }

        return document;
    }

    internal static void ReloadDefaultFont() {
        // Later documents built by BuildXamlDocument use the current card font.
        defaultFont = AppHelper.GetCardFont();
    }
    
    internal static System.Windows.Documents.FlowDocument ParseFlowDocument(string text) {
        // Well-formed text is loaded directly, without the extra wrapping ParseBlocks adds. Any
        // other text is placed verbatim in one run, so markup characters show literally.
        if (IsWellFormedXml(text)) {
            return (System.Windows.Markup.XamlReader.Load(System.Xml.XmlReader.Create(new System.IO.StringReader(text))) as System.Windows.Documents.FlowDocument);
        }

        // プレーンテキストとみなす
        System.Windows.Documents.Paragraph paragraph = new System.Windows.Documents.Paragraph();
        paragraph.Inlines.Add(new System.Windows.Documents.Run(text));

        return new System.Windows.Documents.FlowDocument {
            Blocks = {
                paragraph}};
    }

}
