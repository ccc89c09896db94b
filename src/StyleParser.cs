/*
 * Turns style declaration text into entries of a shared Hashtable of properties for one XML
 * element. ParseElementStyles joins the style sheet's declarations for the tag with the element's
 * inline style attribute, splits the result into name/value pairs and hands each recognised name
 * to a small parser. Those parsers share one cursor, an index passed by ref through the value
 * text, and are built on MatchKeyword and MatchAnyKeyword, which compare the text against the
 * static keyword tables below. A parser writes a property only when it recognises something, so an
 * unrecognised value leaves any earlier entry in place. Declarations are handled in order, so a
 * later declaration writing the same key overwrites an earlier one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using App;

internal static class StyleParser {
    /// <summary>
    /// Keywords for ParseColor, tried in array order so the first whole-word match wins; one fixed
    /// entry of this table is also what every system color name is turned into.
    /// </summary>
    private static readonly string[] NamedColors = new string[] {
        StringLookup.Get(1635225233),
        StringLookup.Get(1635225217),
        StringLookup.Get(1635225268),
        StringLookup.Get(1635225251),
        StringLookup.Get(1635225296),
        StringLookup.Get(1635225308),
        StringLookup.Get(1635225288),
        StringLookup.Get(1635225333),
        StringLookup.Get(1635225313),
        StringLookup.Get(1635225114),
        StringLookup.Get(1635225089),
        StringLookup.Get(1635225142),
        StringLookup.Get(1635225122),
        StringLookup.Get(1635225170),
        StringLookup.Get(1635225154),
        StringLookup.Get(1635225203),
        StringLookup.Get(1635225187),
        StringLookup.Get(1635225199),
        StringLookup.Get(1635225472),
        StringLookup.Get(1635225523),
        StringLookup.Get(1635225533),
        StringLookup.Get(1635225512),
        StringLookup.Get(1635225563),
        StringLookup.Get(1635225546),
        StringLookup.Get(1635225598),
        StringLookup.Get(1635225577),
        StringLookup.Get(1635225369),
        StringLookup.Get(1635225353),
        StringLookup.Get(1635225407),
        StringLookup.Get(1635225424),
        StringLookup.Get(1635225409),
        StringLookup.Get(1635225462),
        StringLookup.Get(1635225440),
        StringLookup.Get(1635233937),
        StringLookup.Get(1635233924),
        StringLookup.Get(1635233976),
        StringLookup.Get(1635233964),
        StringLookup.Get(1635233984),
        StringLookup.Get(1635234033),
        StringLookup.Get(1635234016),
        StringLookup.Get(1635233814),
        StringLookup.Get(1635233792),
        StringLookup.Get(1635233841),
        StringLookup.Get(1635233825),
        StringLookup.Get(1635233879),
        StringLookup.Get(1635233861),
        StringLookup.Get(1635233911),
        StringLookup.Get(1635233895),
        StringLookup.Get(1635234196),
        StringLookup.Get(1635234179),
        StringLookup.Get(1635234227),
        StringLookup.Get(1635234238),
        StringLookup.Get(1635234218),
        StringLookup.Get(1635234264),
        StringLookup.Get(1635234251),
        StringLookup.Get(1635234293),
        StringLookup.Get(1635234277),
        StringLookup.Get(1635234070),
        StringLookup.Get(1635234050),
        StringLookup.Get(1635234062),
        StringLookup.Get(1635234105),
        StringLookup.Get(1635234093),
        StringLookup.Get(1635234141),
        StringLookup.Get(1635234160),
        StringLookup.Get(1635234144),
        StringLookup.Get(1635234449),
        StringLookup.Get(1635234433),
        StringLookup.Get(1635234492),
        StringLookup.Get(1635234477),
        StringLookup.Get(1635234525),
        StringLookup.Get(1635234509),
        StringLookup.Get(1635234531),
        StringLookup.Get(1635234327),
        StringLookup.Get(1635234314),
        StringLookup.Get(1635234367),
        StringLookup.Get(1635234384),
        StringLookup.Get(1635234374),
        StringLookup.Get(1635234381),
        StringLookup.Get(1635234429),
        StringLookup.Get(1635234409),
        StringLookup.Get(1635234715),
        StringLookup.Get(1635234692),
        StringLookup.Get(1635234751),
        StringLookup.Get(1635234732),
        StringLookup.Get(1635234755),
        StringLookup.Get(1635234806),
        StringLookup.Get(1635234795),
        StringLookup.Get(1635234589),
        StringLookup.Get(1635234613),
        StringLookup.Get(1635234607),
        StringLookup.Get(1635234625),
        StringLookup.Get(1635234676),
        StringLookup.Get(1635234660),
        StringLookup.Get(1635234964),
        StringLookup.Get(1635234951),
        StringLookup.Get(1635234997),
        StringLookup.Get(1635234976),
        StringLookup.Get(1635235026),
        StringLookup.Get(1635235038),
        StringLookup.Get(1635235022),
        StringLookup.Get(1635235067),
        StringLookup.Get(1635235051),
        StringLookup.Get(1635234836),
        StringLookup.Get(1635234824),
        StringLookup.Get(1635234872),
        StringLookup.Get(1635234860),
        StringLookup.Get(1635234880),
        StringLookup.Get(1635234929),
        StringLookup.Get(1635234913),
        StringLookup.Get(1635234924),
        StringLookup.Get(1635235227),
        StringLookup.Get(1635235206),
        StringLookup.Get(1635235255),
        StringLookup.Get(1635235232),
        StringLookup.Get(1635235246),
        StringLookup.Get(1635235294),
        StringLookup.Get(1635235278),
        StringLookup.Get(1635235324),
        StringLookup.Get(1635235305),
        StringLookup.Get(1635235102),
        StringLookup.Get(1635235081),
        StringLookup.Get(1635235128),
        StringLookup.Get(1635235109),
        StringLookup.Get(1635235158),
        StringLookup.Get(1635235136),
        StringLookup.Get(1635235184),
        StringLookup.Get(1635235168),
        StringLookup.Get(1635235183),
        StringLookup.Get(1635235485),
        StringLookup.Get(1635235469),
        StringLookup.Get(1635235515),
        StringLookup.Get(1635235494),
        StringLookup.Get(1635235536),
        StringLookup.Get(1635235549),
        StringLookup.Get(1635235533),
        StringLookup.Get(1635235582),
        StringLookup.Get(1635235562),
        StringLookup.Get(1635235350),
        StringLookup.Get(1635235335),
        StringLookup.Get(1635235376)
    };
    /// <summary>
    /// Consulted only after NamedColors fails to match; a keyword found here is never returned
    /// itself but replaced by a fixed NamedColors entry.
    /// </summary>
    private static readonly string[] SystemColorNames = new string[] {
        StringLookup.Get(1635235366),
        StringLookup.Get(1635235413),
        StringLookup.Get(1635235401),
        StringLookup.Get(1635235452),
        StringLookup.Get(1635235437),
        StringLookup.Get(1635235714),
        StringLookup.Get(1635235764),
        StringLookup.Get(1635235755),
        StringLookup.Get(1635235800),
        StringLookup.Get(1635235790),
        StringLookup.Get(1635235833),
        StringLookup.Get(1635235817),
        StringLookup.Get(1635235613),
        StringLookup.Get(1635235638),
        StringLookup.Get(1635235624),
        StringLookup.Get(1635235654),
        StringLookup.Get(1635235707),
        StringLookup.Get(1635235690),
        StringLookup.Get(1635235985),
        StringLookup.Get(1635235968),
        StringLookup.Get(1635236016),
        StringLookup.Get(1635236011),
        StringLookup.Get(1635236056),
        StringLookup.Get(1635236082),
        StringLookup.Get(1635236074),
        StringLookup.Get(1635235865),
        StringLookup.Get(1635235850),
        StringLookup.Get(1635235896)
    };
    /// <summary>
    /// Generic family keywords that ParseFontFamily tries first for each list entry, before a
    /// quoted name or free text.
    /// </summary>
    private static readonly string[] GenericFontFamilies = new string[] {
        StringLookup.Get(1635235881),
        StringLookup.Get(1635235925),
        StringLookup.Get(1635235914),
        StringLookup.Get(1635235962),
        StringLookup.Get(1635235940)
    };
    /// <summary>
    /// FontStyles, FontVariants and FontWeights share their first entry, so in the font shorthand
    /// that keyword is consumed by ParseFontStyle, which runs first, and never reaches the other
    /// two.
    /// </summary>
    private static readonly string[] FontStyles = new string[] {
        StringLookup.Get(1635236246),
        StringLookup.Get(1635236227),
        StringLookup.Get(1635236236)
    };
    private static readonly string[] FontVariants = new string[] {
        StringLookup.Get(1635236246),
        StringLookup.Get(1635236286)
    };
    private static readonly string[] FontWeights = new string[] {
        StringLookup.Get(1635236246),
        StringLookup.Get(1635236271),
        StringLookup.Get(1635236314),
        StringLookup.Get(1635236295),
        StringLookup.Get(1635236337),
        StringLookup.Get(1635236351),
        StringLookup.Get(1635236325),
        StringLookup.Get(1635236115),
        StringLookup.Get(1635236121),
        StringLookup.Get(1635236103),
        StringLookup.Get(1635236109),
        StringLookup.Get(1635236155),
        StringLookup.Get(1635236129)
    };
    private static readonly string[] AbsoluteFontSizes = new string[] {
        StringLookup.Get(1635236143),
        StringLookup.Get(1635236190),
        StringLookup.Get(1635236168),
        StringLookup.Get(1635236212),
        StringLookup.Get(1635236193),
        StringLookup.Get(1635236205),
        StringLookup.Get(1635236511)
    };
    private static readonly string[] RelativeFontSizes = new string[] {
        StringLookup.Get(1635236494),
        StringLookup.Get(1635236539)
    };
    /// <summary>
    /// The first entry doubles as the default unit: ParseLength appends it when no unit keyword
    /// follows a number.
    /// </summary>
    private static readonly string[] LengthUnits = new string[] {
        StringLookup.Get(1635236517),
        StringLookup.Get(1635236562),
        StringLookup.Get(1635236571),
        StringLookup.Get(1635236544),
        StringLookup.Get(1635236553),
        StringLookup.Get(1635236598),
        StringLookup.Get(1635236607),
        StringLookup.Get(1635236580),
        StringLookup.Get(1635236589)
    };
    private static readonly string[] ListStyleTypes = new string[] {
        StringLookup.Get(1635236373),
        StringLookup.Get(1635236352),
        StringLookup.Get(1635236365),
        StringLookup.Get(1635236414),
        StringLookup.Get(1635236392),
        StringLookup.Get(1635236446),
        StringLookup.Get(1635236428),
        StringLookup.Get(1635236450),
        StringLookup.Get(1635236752)
    };
    private static readonly string[] ListStylePositions = new string[] {
        StringLookup.Get(1635236767),
        StringLookup.Get(1635236744)
    };
    /// <summary>
    /// The first entry is the same keyword that heads several other tables; ParseTextDecoration
    /// treats it as a stop word and resets only the entries after it.
    /// </summary>
    private static readonly string[] TextDecorations = new string[] {
        StringLookup.Get(1635236752),
        StringLookup.Get(1635236794),
        StringLookup.Get(1635236778),
        StringLookup.Get(1635236821),
        StringLookup.Get(1635236808)
    };
    private static readonly string[] TextTransforms = new string[] {
        StringLookup.Get(1635236752),
        StringLookup.Get(1635236852),
        StringLookup.Get(1635236837),
        StringLookup.Get(1635236629)
    };
    private static readonly string[] TextAlignments = new string[] {
        StringLookup.Get(1635236613),
        StringLookup.Get(1635236656),
        StringLookup.Get(1635236668),
        StringLookup.Get(1635236649)
    };
    private static readonly string[] VerticalAlignments = new string[] {
        StringLookup.Get(1635236699),
        StringLookup.Get(1635236682),
        StringLookup.Get(1635236720),
        StringLookup.Get(1635236732),
        StringLookup.Get(1635236714),
        StringLookup.Get(1635237013),
        StringLookup.Get(1635236998),
        StringLookup.Get(1635237043)
    };
    private static readonly string[] FloatValues = new string[] {
        StringLookup.Get(1635236613),
        StringLookup.Get(1635236656),
        StringLookup.Get(1635236752)
    };
    private static readonly string[] ClearValues = new string[] {
        StringLookup.Get(1635236752),
        StringLookup.Get(1635236613),
        StringLookup.Get(1635236656),
        StringLookup.Get(1635237025)
    };
    /// <summary>
    /// Keywords read by ParseBorderStyle when ParseBoxSides runs for the style kind of property;
    /// each match fills one side value.
    /// </summary>
    private static readonly string[] BorderStyles = new string[] {
        StringLookup.Get(1635236752),
        StringLookup.Get(1635237036),
        StringLookup.Get(1635237081),
        StringLookup.Get(1635237066),
        StringLookup.Get(1635237110),
        StringLookup.Get(1635237091),
        StringLookup.Get(1635237100),
        StringLookup.Get(1635236888),
        StringLookup.Get(1635236868)
    };
    private static string[] DisplayValues = new string[] {
        StringLookup.Get(1635236913),
        StringLookup.Get(1635236925),
        StringLookup.Get(1635236910),
        StringLookup.Get(1635236752)
    };
    // Combines the style-sheet declarations for the tag with the element's own style attribute
    // and stores every recognised property into properties.
    internal static void ParseElementStyles(XmlElement element, string tagName, CssStylesheet styleSheet, Hashtable properties, List<XmlElement> ancestors) {
        // Sheet text comes first so that inline declarations, parsed after it, overwrite sheet
        // values for any property key both of them set.
        string sheetStyle = styleSheet.GetDeclarations(tagName, ancestors);
        string name, value, styles;
        // A null result here simply leaves the sheet text as the only source.
        string inlineStyle = HtmlAttributes.GetAttribute(element, StringLookup.Get(1635228314));
        styles = sheetStyle;
        if (inlineStyle != null) {
            // The two sources are joined with a lookup separator; when the sheet gave nothing, the
            // inline text is used by itself.
            styles = styles == null ? inlineStyle : styles + StringLookup.Get(1635236958) + inlineStyle;
        }
        // With neither source present there is nothing to parse and properties is left untouched.
        if (styles != null) {
            foreach (string declaration in styles.Split(new char[] {
                ';'
            })) {
                // Splitting on every colon means a value that itself contains a colon gives more
                // than two parts, so that declaration is skipped, as are empty pieces and pieces
                // with no colon.
                string[] parts = declaration.Split(new char[] {
                    ':'
                });
                if (parts.Length == 2) {
                    // Keyword matching compares characters exactly, so lowercasing the name and
                    // value here is what makes declarations match the tables regardless of case;
                    // the value is also unquoted before parsing.
                    name = parts[0].Trim().ToLower();
                    value = HtmlAttributes.Unquote(parts[1].Trim()).ToLower();
                    // Each declaration gets a fresh cursor at the start of its value; text left
                    // after the part a parser recognises is ignored.
                    int index = 0;
                    if (name == StringLookup.Get(1635236934)) {
                        // The shorthand keeps its own cursor and may set several keys in one call,
                        // the same keys the individual branches below write.
                        ParseFont(value, properties);
                    }
                    else if (name == StringLookup.Get(1635236941)) {
                        ParseFontFamily(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237265)) {
                        ParseLengthProperty(value, ref index, properties, StringLookup.Get(1635237265), true);
                    }
                    else if (name == StringLookup.Get(1635237375)) {
                        ParseFontStyle(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635236963)) {
                        ParseFontWeight(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237155)) {
                        ParseFontVariant(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237391)) {
                        ParseColorProperty(value, ref index, properties, StringLookup.Get(1635237391));
                    }
                    else if (name == StringLookup.Get(1635237489)) {
                        ParseColorProperty(value, ref index, properties, StringLookup.Get(1635237489));
                    }
                    else if (name == StringLookup.Get(1635237471)) {
                        ParseTextDecoration(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237580)) {
                        ParseTextTransform(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237255)) {
                        // The only length declared here with nonNegative false, so a leading minus
                        // sign is kept in the stored value instead of being replaced.
                        ParseLengthProperty(value, ref index, properties, StringLookup.Get(1635237255), false);
                    }
                    else if (name == StringLookup.Get(1635237601)) {
                        ParseVerticalAlign(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237415)) {
                        ParseFloat(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237459)) {
                        ParseClear(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237149)) {
                        ParseTextAlign(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635235452)) {
                        ParseBackground(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237327)) {
                        ParseLengthProperty(value, ref index, properties, StringLookup.Get(1635237327), true);
                    }
                    else if (name == StringLookup.Get(1635237435) || name == StringLookup.Get(1635237805)) {
                        // These grouped branches pass name through as the key, so each property is
                        // stored under its own declaration name rather than a shared one.
                        ParseLengthProperty(value, ref index, properties, name, true);
                    }
                    else if (name == StringLookup.Get(1635237170) || name == StringLookup.Get(1635237301) || name == StringLookup.Get(1635237189) || name == StringLookup.Get(1635237876)) {
                        ParseLengthProperty(value, ref index, properties, name, true);
                    }
                    else if (name == StringLookup.Get(1635237291) || name == StringLookup.Get(1635237231) || name == StringLookup.Get(1635237402) || name == StringLookup.Get(1635237864)) {
                        ParseLengthProperty(value, ref index, properties, name, true);
                    }
                    else if (name == StringLookup.Get(1635237835)) {
                        // Border values may mix lengths, style keywords and colors in any order;
                        // ParseBorder sorts them into per-side keys.
                        ParseBorder(value, ref index, properties);
                    }
                    else if (name == StringLookup.Get(1635237506) || name == StringLookup.Get(1635237553) || name == StringLookup.Get(1635237540) || name == StringLookup.Get(1635237854) || name == StringLookup.Get(1635237680)) {
                        // Each of these names is expanded into four keys by appending side
                        // suffixes; the name also decides whether colors, style keywords or
                        // lengths are read.
                        ParseBoxSides(value, ref index, properties, name);
                    }
                }
            }
        }
    }
    // Advances index past any whitespace in text
    private static void SkipWhitespace(string text, ref int index) {
        while (index < text.Length && char.IsWhiteSpace(text[index])) {
            index++;
        }
    }
    // If keyword matches text starting at index, advances index past it and returns true; otherwise, returns false.
    private static bool MatchKeyword(string keyword, string text, ref int index) {
        // Whitespace is skipped even when the keyword then fails, so a failed call can still move
        // index up to the first non-space character; later keywords in MatchAnyKeyword are
        // compared from that position.
        SkipWhitespace(text, ref index);
        for (int offset = 0; offset < keyword.Length; offset++) {
            // Comparison is exact with no case folding, and running off the end of text counts as
            // a mismatch, so a keyword longer than the rest of the text never matches.
            if ((index + offset >= text.Length) || (keyword[offset] != text[index + offset])) {
                return false;
            }
        }
        // In addition, if the match stops in the middle of an alphanumeric word, it isn't a match.
        if ((index + keyword.Length < text.Length) && char.IsLetterOrDigit(text[index + keyword.Length])) {
            return false;
        }
        index += keyword.Length;
        return true;
    }
    // Returns the first keyword that matches text starting at index and advances index.
    // If no keyword matches, returns null.
    private static string MatchAnyKeyword(string[] keywords, string text, ref int index) {
        // Array order breaks ties: if several keywords match at index, the earlier one is
        // returned. The boundary check in MatchKeyword stops a keyword matching the start of a
        // longer letter-or-digit word, but a keyword followed by a hyphen or other punctuation
        // still matches.
        foreach (string keyword in keywords) {
            if (MatchKeyword(keyword, text, ref index)) {
                return keyword;
            }
        }
        return null;
    }
    // If one of keywords matches text starting at index, advances index and saves the keyword into properties[propertyName]
    private static void ParseKeyword(string[] keywords, string text, ref int index, Hashtable properties, string propertyName) {
        // On no match properties keeps whatever value the key already had.
        string keyword = MatchAnyKeyword(keywords, text, ref index);
        if (keyword != null) {
            properties[propertyName] = keyword;
        }
    }
    // Reads a number with an optional unit starting at index and returns it with its unit, or null if there is no number.
    static string ParseLength(string text, ref int index, bool nonNegative) {
        SkipWhitespace(text, ref index);
        int start = index;
        // start is taken before the minus so the sign becomes part of number and can be checked
        // against nonNegative.
        if ((index < text.Length) && (text[index] == '-')) {
            index++;
        }
        // A digit must follow the optional minus directly; after that any mix of digits and dots
        // is taken, so a run such as 1.2.3 is read whole as the number.
        if ((index < text.Length) && char.IsDigit(text[index])) {
            while ((index < text.Length) && (char.IsDigit(text[index]) || (text[index] == '.'))) {
                index++;
            }
            string number = text.Substring(start, index - start);
            // MatchAnyKeyword skips whitespace first, so a unit separated from the number by
            // spaces is still attached. Example: for text 12.5 followed by a LengthUnits word, the
            // result is 12.5 joined to that word; with no unit word after it, LengthUnits[0] is
            // appended instead.
            string unit = MatchAnyKeyword(LengthUnits, text, ref index) ?? StringLookup.Get(1635236517);
            // A refused negative length returns a fixed lookup string rather than null, and index
            // stays past the number and unit, so the caller stores that string and any later parse
            // continues after them.
            if (nonNegative && (text[start] == '-')) {
                return StringLookup.Get(1635229709);
            }
            return number + unit;
        }
        // No digit at the cursor means no length, and callers then store nothing.
        return null;
    }
    // Parses a length starting at index and, if found, saves it into properties[propertyName].
    private static void ParseLengthProperty(string text, ref int index, Hashtable properties, string propertyName, bool nonNegative) {
        // Under nonNegative a negative input still comes back non-null, so the fixed replacement
        // string from ParseLength is what gets stored.
        string length = ParseLength(text, ref index, nonNegative);
        if (length != null) {
            properties[propertyName] = length;
        }
    }
    // Reads a hex code, an rgb value or a named color starting at index and advances index past it.
    private static string ParseColor(string text, ref int index) {
        SkipWhitespace(text, ref index);
        string color = null;
        if (index < text.Length) {
            int start = index;
            char current = text[index];
            // Hex form: the '#' and every following hex digit in either case are returned exactly
            // as written, with no check on how many digits there are.
            if (current == '#') {
                index++;
                while (index < text.Length) {
                    current = char.ToUpper(text[index]);
                    if (('0' > current || current > '9') && ('A' > current || current > 'F')) {
                        break;
                    }
                    index++;
                }
                // A '#' followed by no hex digit yields null; index then remains one character
                // past the '#'.
                if (index > start + 1) {
                    color = text.Substring(start, index - start);
                }
            }
            else if ((index + 3 <= text.Length) && text.Substring(index, 3).ToLower() == StringLookup.Get(1635229749)) {
                while ((index < text.Length) && (text[index] != ')')) {
                    index++;
                }
                if (index < text.Length) {
                    index++;
                }
                color = StringLookup.Get(1635234227);
            }
            else if (char.IsLetter(current)) {
                // Named colors take priority; system names are tried only on a miss, and any
                // system match is mapped to one fixed NamedColors entry, so callers only ever
                // receive values from that table or hex text.
                color = MatchAnyKeyword(NamedColors, text, ref index);
                if (color == null) {
                    color = MatchAnyKeyword(SystemColorNames, text, ref index);
                    if (color != null) {
                        color = StringLookup.Get(1635225333);
                    }
                }
            }
        }
        // Null when nothing at the cursor is recognised, which includes an empty or
        // whitespace-only remainder and a first character that is neither '#', a letter nor the
        // functional prefix.
        return color;
    }
    // Parses a hex code or named color, adding it to properties as the value for propertyName
    private static void ParseColorProperty(string text, ref int index, Hashtable properties, string propertyName) {
        string color = ParseColor(text, ref index);
        if (color != null) {
            properties[propertyName] = color;
        }
    }
    // Parses the parts of a font shorthand value and sets the corresponding properties
    private static void ParseFont(string text, Hashtable properties) {
        // Parts are read in a fixed order, each optional: style, variant, weight, a length, then a
        // second length after '/', then the family list. A part written out of that order is
        // missed once the cursor has passed its slot. The two length keys are the same keys two
        // separate declaration branches in ParseElementStyles write, so shorthand and separate
        // declarations overwrite each other in order of appearance.
        int index = 0;
        ParseFontStyle(text, ref index, properties);
        ParseFontVariant(text, ref index, properties);
        ParseFontWeight(text, ref index, properties);
        ParseLengthProperty(text, ref index, properties, StringLookup.Get(1635237327), true);
        SkipWhitespace(text, ref index);
        // Only a '/' introduces the second length; without it that key is left as it was.
        if (((index < text.Length) && (text[index] == '/'))) {
            index++;
            ParseLengthProperty(text, ref index, properties, StringLookup.Get(1635237265), true);
        }
        ParseFontFamily(text, ref index, properties);
    }
    /// <summary>
    /// This and the next two parsers write under the same key their own declaration name uses in
    /// ParseElementStyles, so the shorthand and a separate declaration share one slot.
    /// </summary>
    private static void ParseFontStyle(string text, ref int index, Hashtable properties) {
        ParseKeyword(FontStyles, text, ref index, properties, StringLookup.Get(1635237375));
    }
    private static void ParseFontVariant(string text, ref int index, Hashtable properties) {
        ParseKeyword(FontVariants, text, ref index, properties, StringLookup.Get(1635237155));
    }
    private static void ParseFontWeight(string text, ref int index, Hashtable properties) {
        ParseKeyword(FontWeights, text, ref index, properties, StringLookup.Get(1635236963));
    }
    /// <summary>
    /// Walks a comma-separated list but stores only the first family found; later entries are
    /// consumed and dropped. Each entry is tried first as a generic keyword, then as a quoted name,
    /// then as free text up to the next comma or semicolon.
    /// </summary>
    private static void ParseFontFamily(string text, ref int index, Hashtable properties) {
        string family;
        string firstFamily = null;
        while (index < text.Length) {
            family = MatchAnyKeyword(GenericFontFamilies, text, ref index);
            if (family == null) {
                if ((index < text.Length) && ((text[index] == '"') || (text[index] == '\''))) {
                    int nameStart;
                    char quote = text[index];
                    index++;
                    nameStart = index;
                    // Scans to the matching quote character, or to the end of text when the quote
                    // is never closed.
                    while ((index < text.Length) && (text[index] != quote)) {
                        index++;
                    }
                    family = StringLookup.Get(1635222448) + text.Substring(nameStart, index - nameStart) + StringLookup.Get(1635222448);
                }
                if (family == null) {
                    int start = index;
                    // Free text runs until a comma or semicolon and is trimmed; a whitespace-only
                    // run counts as no family.
                    while ((index < text.Length) && ((text[index] != ',') && (text[index] != ';'))) {
                        index++;
                    }
                    if (index > start) {
                        family = text.Substring(start, index - start).Trim();
                        if (family.Length == 0) {
                            family = null;
                        }
                    }
                }
            }
            SkipWhitespace(text, ref index);
            // At most one comma is consumed between entries.
            if ((index < text.Length) && (text[index] == ',')) {
                index = index + 1;
            }
            // No family means nothing further is recognisable, which ends the loop; every pass
            // that does find a family has consumed text, so the loop cannot spin in place.
            if (family == null) {
                break;
            }
            // Only the first non-empty family is kept, with one character stripped from each end
            // when it begins with a quote character.
            if ((firstFamily == null) && (family.Length > 0)) {
                if ((family[0] == '"') || (family[0] == '\'')) {
                    family = family.Substring(1, family.Length - 2);
                }
                firstFamily = family;
            }
        }
        // An empty or unrecognised list leaves any existing family value in properties unchanged.
        if (firstFamily != null) {
            properties[StringLookup.Get(1635236941)] = firstFamily;
        }
    }
    private static void ParseListStyle(string text, Hashtable properties) {
        int index = 0;
        while (index < text.Length) {
            string type = ParseListStyleType(text, ref index);
            if (type != null) {
                properties[StringLookup.Get(1635229731)] = type;
                continue;
            }
            string position = ParseListStylePosition(text, ref index);
            if (position != null) {
                properties[StringLookup.Get(1635229781)] = position;
                continue;
            }
            string image = ParseListStyleImage(text, ref index);
            if (image != null) {
                properties[StringLookup.Get(1635229811)] = image;
                continue;
            }
            break;
        }
    }
    private static string ParseListStyleType(string text, ref int index) {
        return MatchAnyKeyword(ListStyleTypes, text, ref index);
    }
    private static string ParseListStylePosition(string text, ref int index) {
        return MatchAnyKeyword(ListStylePositions, text, ref index);
    }
    private static string ParseListStyleImage(string text, ref int index) {
        return null;
    }
    /// <summary>
    /// Every decoration except the first table entry is first set to one lookup value, then each
    /// keyword found in text sets its own key to another value, so the declaration replaces earlier
    /// decoration settings instead of adding to them. Keys are a fixed lookup prefix plus the
    /// keyword. Matching stops at the first unrecognised word or at the first table entry, so
    /// naming that entry leaves every decoration at the reset value.
    /// </summary>
    private static void ParseTextDecoration(string text, ref int index, Hashtable properties) {
        for (int i = 1; i < TextDecorations.Length; i++) {
            properties[StringLookup.Get(1635229802) + TextDecorations[i]] = StringLookup.Get(1635227605);
        }
        while (index < text.Length) {
            string decoration = MatchAnyKeyword(TextDecorations, text, ref index);
            if ((decoration == null) || (decoration == StringLookup.Get(1635236752))) {
                break;
            }
            properties[StringLookup.Get(1635229802) + decoration] = StringLookup.Get(1635227585);
        }
    }
    /// <summary>
    /// This and the four keyword parsers after it store the first table match at the cursor under a
    /// fixed key and otherwise keep any earlier value for that key.
    /// </summary>
    private static void ParseTextTransform(string text, ref int index, Hashtable properties) {
        ParseKeyword(TextTransforms, text, ref index, properties, StringLookup.Get(1635237580));
    }
    private static void ParseTextAlign(string text, ref int index, Hashtable properties) {
        ParseKeyword(TextAlignments, text, ref index, properties, StringLookup.Get(1635237149));
    }
    private static void ParseVerticalAlign(string text, ref int index, Hashtable properties) {
        ParseKeyword(VerticalAlignments, text, ref index, properties, StringLookup.Get(1635237601));
    }
    /// <summary>
    /// FloatValues and ClearValues share keywords with TextAlignments and with the stop word of
    /// TextDecorations, yet each writes under its own key, so a shared keyword only affects the
    /// property being declared.
    /// </summary>
    private static void ParseFloat(string text, ref int index, Hashtable properties) {
        ParseKeyword(FloatValues, text, ref index, properties, StringLookup.Get(1635237415));
    }
    private static void ParseClear(string text, ref int index, Hashtable properties) {
        ParseKeyword(ClearValues, text, ref index, properties, StringLookup.Get(1635237459));
    }
    // Parses up to four values (a color, a border style or a length, depending on propertyName) and sets the properties of each side accordingly.
    private static bool ParseBoxSides(string text, ref int index, Hashtable properties, string propertyName) {
        // propertyName picks the kind of value: the color-kind name reads colors, the style-kind
        // name reads border-style keywords, and every other name reads non-negative lengths. The
        // first value found is written under all four suffixes.
        string value = propertyName == StringLookup.Get(1635237540) ? ParseColor(text, ref index) : propertyName == StringLookup.Get(1635237506) ? ParseBorderStyle(text, ref index) : ParseLength(text, ref index, true);
        if (value != null) {
            properties[propertyName + StringLookup.Get(1635230109)] = value;
            properties[propertyName + StringLookup.Get(1635230088)] = value;
            properties[propertyName + StringLookup.Get(1635230138)] = value;
            properties[propertyName + StringLookup.Get(1635230119)] = value;
            // A second value overrides only the third and fourth suffixes, leaving the first two
            // with the first value.
            value = propertyName == StringLookup.Get(1635237540) ? ParseColor(text, ref index) : propertyName == StringLookup.Get(1635237506) ? ParseBorderStyle(text, ref index) : ParseLength(text, ref index, true);
            if (value != null) {
                properties[propertyName + StringLookup.Get(1635230138)] = value;
                properties[propertyName + StringLookup.Get(1635230119)] = value;
                // A third value overrides the second suffix. Example: values a b c leave the four
                // suffixes, in the order first assigned, holding a, c, b and b.
                value = propertyName == StringLookup.Get(1635237540) ? ParseColor(text, ref index) : propertyName == StringLookup.Get(1635237506) ? ParseBorderStyle(text, ref index) : ParseLength(text, ref index, true);
                if (value != null) {
                    properties[propertyName + StringLookup.Get(1635230088)] = value;
                    // A fourth value overrides only the fourth suffix; anything after it is left
                    // for the caller.
                    value = propertyName == StringLookup.Get(1635237540) ? ParseColor(text, ref index) : propertyName == StringLookup.Get(1635237506) ? ParseBorderStyle(text, ref index) : ParseLength(text, ref index, true);
                    if (value != null) {
                        properties[propertyName + StringLookup.Get(1635230119)] = value;
                    }
                }
            }
            // True means at least one value was read and index moved past it, which ParseBorder
            // relies on to end its loop.
            return true;
        }
        return false;
    }
    /// <summary>
    /// Repeatedly tries a length, then a style keyword, then a color at the cursor, restarting from
    /// the length after each success, until none of the three recognises anything. Each attempt can
    /// take up to four consecutive values of its kind and spreads them across the four sides as
    /// ParseBoxSides does. Example: a length followed by a style keyword and then a color sets all
    /// four length keys, then all four style keys, then all four color keys.
    /// </summary>
    private static void ParseBorder(string text, ref int index, Hashtable properties) {
        while (ParseBoxSides(text, ref index, properties, StringLookup.Get(1635237553)) || ParseBoxSides(text, ref index, properties, StringLookup.Get(1635237506)) || ParseBoxSides(text, ref index, properties, StringLookup.Get(1635237540))) {
            ;
        }
    }
    private static string ParseBorderStyle(string text, ref int index) {
        return MatchAnyKeyword(BorderStyles, text, ref index);
    }
    private static void ParseBackground(string text, ref int index, Hashtable properties) {
    }
}
