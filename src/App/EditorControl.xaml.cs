using System.IO;
using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// A reading: its title, its file and the deck windows it was made from.
    /// </summary>
    public sealed partial class EditorControl : UserControl
    {
        public EditorControl()
        {
            InitializeComponent();
        }

        internal void dpc(FileRecord record, MainForm[] items)
        {
            this.TitleText.Text = record.Title;
            this.SourceText.Text = record.Source;
            this.ItemList.Items.Clear();
            foreach (MainForm item in items)
            {
                this.ItemList.Items.Add(item.Text);
            }
        }

        internal void dpc(string path)
        {
            this.TitleText.Text = Path.GetFileNameWithoutExtension(path);
            this.SourceText.Text = path;
            this.ItemList.Items.Clear();
        }

        /// <summary>
        /// The control keeps nothing unsaved, so the window may always close.
        /// </summary>
        internal System.Windows.Forms.DialogResult gko()
        {
            return System.Windows.Forms.DialogResult.OK;
        }
    }
}
