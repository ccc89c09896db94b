using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// A reading document: its title, its file and the decks or stacks of its cards, one entry per
    /// card. The arrow keys move between the cards.
    /// </summary>
    public sealed partial class EditorView : UserControl
    {
        public EditorView()
        {
            InitializeComponent();
        }

        internal void Initialize(FileRecord record, List<WorkspaceItem> items)
        {
            this.TitleText.Text = record.Title;
            this.SourceText.Text = record.Source;
            this.ItemList.ItemsSource = items;
            this.ItemList.SelectedIndex = 0;
        }

        internal void Initialize(string path)
        {
            this.TitleText.Text = Path.GetFileNameWithoutExtension(path);
            this.SourceText.Text = path;
            this.ItemList.ItemsSource = null;
        }

        /// <summary>
        /// The view keeps nothing unsaved, so the window may always close.
        /// </summary>
        internal System.Windows.Forms.DialogResult CloseWindow()
        {
            return System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Left and Up select the previous card, Right and Down the next one; Enter changes nothing.
        /// </summary>
        internal void dhj(DeckStyle.NavigationDirection direction)
        {
            if (direction == DeckStyle.NavigationDirection.Left || direction == DeckStyle.NavigationDirection.Up)
            {
                if (this.ItemList.SelectedIndex > 0)
                {
                    this.ItemList.SelectedIndex--;
                }
            }
            else if (direction == DeckStyle.NavigationDirection.Right || direction == DeckStyle.NavigationDirection.Down)
            {
                if (this.ItemList.SelectedIndex < this.ItemList.Items.Count - 1)
                {
                    this.ItemList.SelectedIndex++;
                }
            }
        }
    }
}
