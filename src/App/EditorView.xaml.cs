using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace App
{
    /// <summary>
    /// A reading's surface: its title over the cards laid out as the reading's slots, one
    /// PageThumbnail each, in deal order in a DeckStyle. A new reading is unsaved until CloseWindow
    /// writes it to its file, the spread file PageLayoutForm deals.
    /// </summary>
    public sealed partial class EditorView : UserControl
    {
        private FileRecord record = new FileRecord();

        private DeckStyle deck;

        private DocumentPage page;

        private bool unsaved;

        public EditorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new reading: one card per chosen deck, in Rank order, side by side in equal columns
        /// across the middle of the surface, each showing its deck's back (a blank page when the
        /// deck has none). The pages have LoadPages' default proportions.
        /// </summary>
        internal void Initialize(FileRecord record, List<WorkspaceItem> items)
        {
            this.Start(record, new DocumentPage(0.25, 0.4));
            List<WorkspaceItem> ordered = new List<WorkspaceItem>(items);
            ordered.Sort((first, second) => first.Rank.CompareTo(second.Rank));
            // Places are percents of the surface, as the slots' are of PageLayoutForm's preview,
            // which has the working area's proportions: a card's width in percents follows them.
            System.Drawing.Rectangle area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            double width = 100.0 * this.page.GetHeightRatio() * this.page.GetAspectRatio() * area.Height / area.Width;
            int top = (int)(50.0 - 50.0 * this.page.GetHeightRatio());
            for (int i = 0; i < ordered.Count; i++)
            {
                string folder = ordered[i].GetFolderPath() == AppHelper.GetDefaultDeckFolder() ? AppHelper.MainForm.GetDeckFolderName() : ordered[i].GetFolderPath();
                this.AddCard(i, (int)(100.0 * (i + 0.5) / ordered.Count - width / 2), top, AppHelper.GetCardImageFile(folder, StringLookup.Get(1635193061), false));
            }
            this.unsaved = true;
            this.ShowCurrent();
        }

        /// <summary>
        /// A saved reading, or any spread: its title, its first page's proportions and one blank
        /// card per slot at the slot's place.
        /// </summary>
        internal void Initialize(string path)
        {
            ConfigNode reading = new ConfigNode();
            reading.Load(path);
            FileRecord saved = new FileRecord();
            saved.Source = path;
            saved.Title = Convert.ToString(reading.GetHeaderView()[0][StringLookup.Get(1635247212)]);
            DataView pages = reading.GetPageView();
            this.Start(saved, new DocumentPage(Convert.ToDouble(pages[0][StringLookup.Get(1635246562)]), Convert.ToDouble(pages[0][StringLookup.Get(1635246365)])));
            DataView slots = reading.GetSlotView();
            for (int i = 0; i < slots.Count; i++)
            {
                this.AddCard(i, (int)(float)slots[i][StringLookup.Get(1635246437)], (int)(float)slots[i][StringLookup.Get(1635246445)], string.Empty);
            }
            this.unsaved = false;
            this.ShowCurrent();
        }

        private void Start(FileRecord reading, DocumentPage proportions)
        {
            this.record = reading;
            this.page = proportions;
            this.deck = new DeckStyle();
            this.Surface.Children.Clear();
            this.TitleText.Text = reading.Title;
        }

        private void AddCard(int index, int x, int y, string image)
        {
            PageThumbnail card = new PageThumbnail(this.deck, this.page);
            card.SetIndex(index);
            card.SetPageIndex(index);
            card.SetOffsetX(x);
            card.SetOffsetY(y);
            card.LoadImage(image);
            this.Surface.Children.Add(card);
        }

        private void Surface_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.PlaceCards();
        }

        /// <summary>
        /// A card's offsets are its place in percents of the surface; its height is the page's
        /// share of the surface height and its width follows the page's aspect.
        /// </summary>
        private void PlaceCards()
        {
            if (this.deck == null)
            {
                return;
            }
            double height = this.Surface.ActualHeight * this.page.GetHeightRatio();
            foreach (PageThumbnail card in this.deck.GetItems())
            {
                card.Height = height;
                card.Width = height * this.page.GetAspectRatio();
                Canvas.SetLeft(card, this.Surface.ActualWidth * card.OffsetX() / 100.0);
                Canvas.SetTop(card, this.Surface.ActualHeight * card.OffsetY() / 100.0);
            }
        }

        private void ShowCurrent()
        {
            foreach (PageThumbnail card in this.deck.GetItems())
            {
                card.SetHighlightVisible(card.Index() == this.deck.GetCurrent());
            }
        }

        /// <summary>
        /// A new reading asks whether to save it: Yes writes it to its file and closes, No closes
        /// without it, Cancel keeps the window. A failed write is shown and keeps the window.
        /// </summary>
        internal System.Windows.Forms.DialogResult CloseWindow()
        {
            if (!this.unsaved)
            {
                return System.Windows.Forms.DialogResult.OK;
            }
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            System.Windows.Forms.Control host = source == null ? null : System.Windows.Forms.Control.FromChildHandle(source.Handle);
            System.Windows.Forms.Form owner = host == null ? AppHelper.MainForm : host.FindForm();
            System.Windows.Forms.DialogResult result = AppHelper.AskYesNoCancel(owner, Localizer.Translate(StringLookup.Get(1635221718)));
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                List<PageThumbnail> cards = this.deck.GetItems();
                System.Drawing.PointF[] places = new System.Drawing.PointF[cards.Count];
                for (int i = 0; i < cards.Count; i++)
                {
                    places[i] = new System.Drawing.PointF(cards[i].OffsetX(), cards[i].OffsetY());
                }
                ConfigNode reading = new ConfigNode();
                if (!reading.CreateReading(this.record.Source, this.record.Title, this.page, places))
                {
                    reading.ReportSaveFailure(owner);
                    return System.Windows.Forms.DialogResult.Cancel;
                }
                this.unsaved = false;
            }
            return result;
        }

        /// <summary>
        /// Left and Up make the previous card current, Right and Down the next one; Enter changes
        /// nothing.
        /// </summary>
        internal void Navigate(DeckStyle.NavigationDirection direction)
        {
            if (direction == DeckStyle.NavigationDirection.Left || direction == DeckStyle.NavigationDirection.Up)
            {
                this.deck.Seek(DeckStyle.SeekMode.Backward);
            }
            else if (direction == DeckStyle.NavigationDirection.Right || direction == DeckStyle.NavigationDirection.Down)
            {
                this.deck.Seek(DeckStyle.SeekMode.Forward);
            }
            this.ShowCurrent();
        }
    }
}
