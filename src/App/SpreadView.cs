/*
 * A WPF control, hosted inside a Windows Forms ElementHost, that lists card names and draws a
 * preview of the selected card from the current deck folder. Changing the spread chooser calls
 * RefreshCards, which refills the list and selects its first entry. That selection change first
 * notifies subscribers and then calls RenderPreview. RenderPreview reads deckFolder, which
 * SetCaption stores, and does nothing while it is empty. Button clicks and error messages go
 * through the Windows Forms form that owns the host, which GetOwnerForm finds.
 */
namespace App
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using TarotNamespace;

    public sealed partial class SpreadView : UserControl
    {
        /// <summary>
        /// Subscribers are attached and detached only through AddSelectionChanged and
        /// RemoveSelectionChanged, and are called before the preview is redrawn.
        /// </summary>
        private EventHandler selectionChanged;
        /// <summary>
        /// Replaced by a new bitmap on each RenderPreview call that finds a deck folder set; it is
        /// then converted into the WPF source of cardImage.
        /// </summary>
        internal System.Drawing.Image previewImage;
        /// <summary>
        /// While true, chooser changes leave the card list and preview as they are.
        /// </summary>
        private bool suppressRefresh;
        /// <summary>
        /// Appended directly to AppHelper.GetDecksFolder() to build the folder path; empty means no
        /// preview is drawn.
        /// </summary>
        private string deckFolder = string.Empty;
        /// <summary>
        /// Preview size in pixels, used both for the bitmap (truncated to int) and for cardImage in
        /// SpreadView_Loaded.
        /// </summary>
        private float previewWidth = 180f;
        private float previewHeight = 260f;

        public SpreadView()
        {
            InitializeComponent();
        }

        internal void AddSelectionChanged(EventHandler handler)
        {
            this.selectionChanged += handler;
        }

        internal void RemoveSelectionChanged(EventHandler handler)
        {
            this.selectionChanged -= handler;
        }

        /// <summary>
        /// Forwards to the owner form's ReloadTree; if the owner is not a MainForm7, the failed
        /// cast is caught and shown like any other error.
        /// </summary>
        private void ShuffleButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((MainForm7) this.GetOwnerForm()).ReloadTree();
            }
            catch (System.Exception exception)
            {
                AppHelper.ShowError(this.GetOwnerForm(), exception.Message);
            }
        }

        /// <summary>
        /// Forwards to the owner form's ImportDeckFolder, with errors reported the same way as for
        /// the shuffle button.
        /// </summary>
        private void DrawButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((MainForm7) this.GetOwnerForm()).ImportDeckFolder();
            }
            catch (System.Exception exception)
            {
                AppHelper.ShowError(this.GetOwnerForm(), exception.Message);
            }
        }

        private void SpreadChooser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!this.suppressRefresh)
            {
                this.RefreshCards();
            }
        }

        internal void RenderPreview()
        {
            if (this.deckFolder == string.Empty)
            {
                return;
            }
            // The bitmap is made before the folder is checked, so an invalid folder or missing
            // image still yields a plain black preview.
            this.previewImage = new System.Drawing.Bitmap((int) this.previewWidth, (int) this.previewHeight);
            try
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(this.previewImage))
                {
                    graphics.Clear(System.Drawing.Color.Black);
                    DirectoryInfo folder = new DirectoryInfo(AppHelper.GetDecksFolder() + this.deckFolder);
                    if (AppHelper.IsValidDeckFolder(folder))
                    {
                        // Stays false when the settings file is absent or fails to load, so the
                        // card is then drawn as it is.
                        bool fillBackground = false;
                        ConfigDataStore settings = new ConfigDataStore();
                        string settingsFile = folder.FullName + StringLookup.Get(1635225813);
                        if (File.Exists(settingsFile))
                        {
                            try
                            {
                                settings.Load(settingsFile);
                                fillBackground = settings.IsEnabled();
                            }
                            catch
                            {
                            }
                        }

                        // An empty path means the selected card has no image, leaving only the
                        // black background.
                        string imagePath = AppHelper.GetCardImagePath(this.deckFolder, this.cardList.SelectedIndex, true);
                        if (imagePath != string.Empty)
                        {
                            System.Drawing.Image card = AppHelper.LoadImage(imagePath);
                            if (fillBackground)
                            {
                                card = AppHelper.FillBackground(new System.Drawing.Bitmap(card), System.Drawing.Color.Black);
                            }
                            if (card != null)
                            {
                                System.Drawing.RectangleF sourceRect = new System.Drawing.RectangleF(0f, 0f, (float) card.Width, (float) card.Height);
                                float aspect = sourceRect.Width / sourceRect.Height;
                                float width;
                                float height;
                                // The scaled side is chosen by FitsByWidth. Example: a 300x500
                                // card (aspect 0.6) scaled by height gives 260 tall and 156 wide.
                                if (AppHelper.FitsByWidth(new System.Drawing.RectangleF(0f, 0f, this.previewWidth, this.previewHeight), sourceRect))
                                {
                                    width = this.previewWidth;
                                    height = width / aspect;
                                }
                                else
                                {
                                    height = this.previewHeight;
                                    width = height * aspect;
                                }
                                // Shrinks to 90% to leave a margin; the example becomes 140.4 x
                                // 234.
                                width *= 0.9f;
                                height *= 0.9f;
                                // Centres the card; the example lands at x = (180 - 140.4) / 2 =
                                // 19.8 and y = (260 - 234) / 2 = 13.
                                System.Drawing.RectangleF targetRect = new System.Drawing.RectangleF(
                                    (this.previewWidth - width) * 0.5f,
                                    (this.previewHeight - height) * 0.5f,
                                    width,
                                    height);
                                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                graphics.DrawImage(card, targetRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);
                            }
                        }
                    }
                }
                // Runs after the Graphics is disposed, so the drawing is complete before
                // conversion. It also runs on the invalid-folder path and shows the black image.
                this.cardImage.Source = WpfInteropHelper.ToBitmapImage(this.previewImage);
            }
            catch (System.Exception exception)
            {
                // The exception message is prefixed with a looked-up text.
                AppHelper.ShowError(this.GetOwnerForm(), StringLookup.Get(1635228114) + exception.Message);
            }
        }

        /// <summary>
        /// Returns null until the control is shown in a window. Otherwise it maps the window handle
        /// back to the hosting ElementHost and returns that host's form.
        /// </summary>
        internal System.Windows.Forms.Form GetOwnerForm()
        {
            if (!(PresentationSource.FromVisual(this) is HwndSource source))
            {
                return null;
            }
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromChildHandle(source.Handle);
            return (control as System.Windows.Forms.Integration.ElementHost).FindForm();
        }

        internal int GetCardCount()
        {
            return this.cardList.Items.Count;
        }

        /// <summary>
        /// Subscribers are notified first, and then the preview is redrawn for the new selection.
        /// </summary>
        private void CardList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.selectionChanged != null)
            {
                this.selectionChanged(this, e);
            }
            this.RenderPreview();
        }

        /// <summary>
        /// Only indexes 0 and 1 fill the list; any other index leaves it empty. Setting
        /// SelectedIndex to 0 raises CardList_SelectionChanged, which redraws the preview.
        /// </summary>
        internal void RefreshCards()
        {
            try
            {
                this.cardList.Items.Clear();
                switch (this.spreadChooser.SelectedIndex)
                {
                    case 0:
                        this.LoadPrimaryCards();
                        break;

                    case 1:
                        this.LoadSecondaryCards();
                        break;
                }
                this.cardList.SelectedIndex = 0;
            }
            catch (System.Exception exception)
            {
                AppHelper.ShowError(this.GetOwnerForm(), exception.Message);
            }
        }

        /// <summary>
        /// Adds the names in the order the catalog returns them.
        /// </summary>
        private void LoadSecondaryCards()
        {
            string[] strArray = CardCatalog.GetSecondaryCards();
            for (int i = 0; i < strArray.Length; i++)
            {
                this.cardList.Items.Add(strArray[i]);
            }
        }

        /// <summary>
        /// Adds the names in the order the catalog returns them.
        /// </summary>
        private void LoadPrimaryCards()
        {
            string[] strArray = CardCatalog.GetPrimaryCards();
            for (int i = 0; i < strArray.Length; i++)
            {
                this.cardList.Items.Add(strArray[i]);
            }
        }

        internal int GetSelectedIndex()
        {
            return this.cardList.SelectedIndex;
        }

        internal void SetSelectedIndex(int index)
        {
            this.cardList.SelectedIndex = index;
        }

        /// <summary>
        /// Stores the folder without redrawing; the new folder is used by the next RenderPreview
        /// call.
        /// </summary>
        internal void SetCaption(string caption, string folder)
        {
            this.deckFolder = folder;
            this.captionText.Text = caption;
        }

        /// <summary>
        /// Adding the two entries and selecting index 0 raises SpreadChooser_SelectionChanged,
        /// which performs the first RefreshCards.
        /// </summary>
        private void SpreadView_Loaded(object sender, RoutedEventArgs e)
        {
            this.spreadChooser.Items.Add(Localizer.Translate(StringLookup.Get(1635228144)));
            this.spreadChooser.Items.Add(Localizer.Translate(StringLookup.Get(1635228156)));
            this.spreadChooser.SelectedIndex = 0;
            this.drawButton.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635227596))));
            this.shuffleButton.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635227453))));
            this.cardImage.Width = this.previewWidth;
            this.cardImage.Height = this.previewHeight;
        }
    }
}
