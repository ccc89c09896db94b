using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;

namespace App
{
    /// <summary>
    /// Rich-text editor. Its text is exchanged as XAML, the form XamlConverter and XamlTextHelper
    /// read and write.
    /// </summary>
    public sealed partial class ContentPane : UserControl
    {
        /// <summary>
        /// Raised for every change of the editor's text, including the ones made by the setters.
        /// </summary>
        public event EventHandler TextChanged;

        public ContentPane()
        {
            InitializeComponent();
        }

        private void EditorBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.TextChanged != null)
            {
                this.TextChanged(this, EventArgs.Empty);
            }
        }

        internal void SetDocument(FlowDocument document)
        {
            this.EditorBox.Document = document;
        }

        internal FlowDocument GetDocument()
        {
            return this.EditorBox.Document;
        }

        /// <summary>
        /// The whole document as XAML.
        /// </summary>
        internal string GetXaml()
        {
            return XamlConverter.FlowDocumentToXaml(this.EditorBox.Document);
        }

        /// <summary>
        /// Takes XAML as GetXaml returns it, or plain text. Text that cannot be read leaves an empty
        /// document.
        /// </summary>
        internal void SetContent(string xaml)
        {
            List<Block> blocks = XamlTextHelper.ParseBlocks(xaml);
            if (blocks == null)
            {
                this.SetDocument(new FlowDocument());
                return;
            }
            this.SetDocument(XamlTextHelper.ToFlowDocument(blocks));
        }

        /// <summary>
        /// Shows the text as it is, in one paragraph.
        /// </summary>
        internal void SetText(string text)
        {
            this.SetDocument(new FlowDocument(new Paragraph(new Run(text))));
        }

        internal void Clear()
        {
            this.EditorBox.Document.Blocks.Clear();
        }

        internal RichTextBox GetTextBox()
        {
            return this.EditorBox;
        }

    }
}
