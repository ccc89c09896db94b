/*
 * A WPF control for choosing a background image file, a display mode, a background colour and a
 * second image, with a live preview. LoadConfiguration must run first. It sets _IsForTable, the
 * two per-deck config objects and the data directory name that every handler later reads. Each
 * user action writes its setting to the deck stores when _IsForTable is set, or to SettingsStore
 * otherwise. Most actions then call SetBackColorImageSizeDesc, which sizes the screen frames and
 * renders the preview. FillModeCombo rebuilds the mode list with the selection handler muted. The
 * Apply button only raises the delegates registered through AddChanged.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace App
{
    /// <summary>
    /// Interaction logic for ImagePickerPanel.xaml
    /// </summary>
    public sealed partial class ImagePickerPanel : UserControl
    {
        /// <summary>
        /// Captions for the four mode entries. ApplyLocalization assigns them, so until it runs,
        /// FillModeCombo (also called by reset) adds entries with empty captions.
        /// </summary>
        private string modeText0 = string.Empty;
        private string modeText1 = string.Empty;
        private string modeText3 = string.Empty;
        private string modeText2 = string.Empty;

        public sealed partial class ChoiceItem
        {
            /// <summary>
            /// DisplayString is what the combo shows. EnumString is the key that is persisted and
            /// compared when FillModeCombo restores the selection.
            /// </summary>
            private string DisplayString;
            private string EnumString;

            /// <summary>
            /// With this constructor both strings stay null, so ToString and GetEnumString return
            /// null.
            /// </summary>
            public ChoiceItem() { }
            public ChoiceItem(string displayStr, string enumStr)
            {
                DisplayString = displayStr;
                EnumString = enumStr;
            }

            /// <summary>
            /// The ComboBox has no item template here, so it renders each item from this return
            /// value.
            /// </summary>
            public override string ToString()
            {
                return DisplayString;
            }
            public string DisplayText
            {
                get { return DisplayString; }
            }
            /// <summary>
            /// Written to the mode setting by modeComboBox_SelectionChanged and matched against it
            /// in FillModeCombo.
            /// </summary>
            public string GetEnumString()
            {
                return EnumString;
            }
        }

        #region  [=====  Event Handling  =====]

        /// <summary>
        /// A plain private delegate field rather than an event. Outside code can subscribe or
        /// unsubscribe only through AddChanged and RemoveChanged.
        /// </summary>
        EventHandler ApplyChanges;

        internal void AddChanged(EventHandler value)
        {
            ApplyChanges += value;
        }

        internal void RemoveChanged(EventHandler value)
        {
            ApplyChanges -= value;
        }

        /// <summary>
        /// Sends applyButton as the sender whatever raised the click. Nothing is saved here,
        /// because every other handler has already written its own setting. The null check skips
        /// the call when nobody has subscribed.
        /// </summary>
        private void applyButton_Click(object sender, RoutedEventArgs e)
        {
            if (ApplyChanges != null)
                ApplyChanges(applyButton, e);
        }

        /// <summary>
        /// Opens a Windows Forms file dialog to choose the background image. On success it stores
        /// the full path, refreshes the preview, enables the mode combo and remembers the folder
        /// for the next browse.
        /// </summary>
        private void browseButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            string filter;
            string fileName = string.Empty;
            System.IO.FileInfo fi;
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.DialogResult.Cancel;
            try
            {
                // fileNameText.Tag holds the full path of the current image. File.Exists is false
                // for null or empty, so on first use the code falls through to the remembered
                // folder.
                if (File.Exists((string)fileNameText.Tag))
                {
                    System.IO.FileInfo info = new System.IO.FileInfo((string)fileNameText.Tag);
                    openFileDialog1.InitialDirectory = info.Directory.FullName;
                }
                else
                {
                    // Fallback order for the starting folder: the remembered folder setting,
                    // defaulting to the data root, or to My Documents when the data root is empty
                    // or missing.
                    string dirDataRoot = AppHelper.GetDataRoot();
                    if (dirDataRoot == string.Empty || !System.IO.Directory.Exists(dirDataRoot))
                        dirDataRoot = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    string sDirPath = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635248541), dirDataRoot));
                    if (sDirPath != string.Empty && System.IO.Directory.Exists(sDirPath))
                        openFileDialog1.InitialDirectory = sDirPath;
                }
                // The dialog filter is built by joining six looked-up fragments in this order.
                filter = StringLookup.Get(1635248565);
                filter += StringLookup.Get(1635248405);
                filter += StringLookup.Get(1635248426);
                filter += StringLookup.Get(1635239973);
                filter += StringLookup.Get(1635240052);
                filter += StringLookup.Get(1635240344);
                openFileDialog1.Filter = filter;
                openFileDialog1.AddExtension = true;

                // The dialog is disposed in the finally block even if ShowDialog throws. Only the
                // result and FileName are kept after that.
                dr = openFileDialog1.ShowDialog();
                fileName = openFileDialog1.FileName;
            }
            finally
            {
                openFileDialog1.Dispose();
            }
            // Both a non-Cancel result and a non-empty name are required before anything is
            // stored.
            if (dr != System.Windows.Forms.DialogResult.Cancel)
            {
                if (fileName != string.Empty)
                {
                    fi = new System.IO.FileInfo(fileName);
                    fileNameText.Text = fi.Name;
                    fileNameText.Tag = (object)fi.FullName;
                    // In deck mode the path goes to mConfigFile, otherwise to SettingsStore. The
                    // preview below reads the newly stored value.
                    if (_IsForTable)
                        mConfigFile.SetValue(StringLookup.Get(1635248493), (string)fileNameText.Tag);
                    else
                        SettingsStore.SetValue(StringLookup.Get(1635248775), (string)fileNameText.Tag);
                    SetBackColorImageSizeDesc();
                    // Choosing an image enables the mode combo. If nothing is selected, index 2 is
                    // picked, which is the third ChoiceItem. Its key is the same lookup used as
                    // the default mode in FillModeCombo and reset. Selecting it also fires the
                    // selection handler, which stores that mode.
                    modeComboBox.IsEnabled = true;
                    if (modeComboBox.SelectedIndex == -1)
                        modeComboBox.SelectedIndex = 2;
                    // Remembers the image's folder so the next browse starts there.
                    SettingsStore.SetValue(StringLookup.Get(1635248541), fi.Directory.FullName);
                }

            }
        }

        /// <summary>
        /// Restores defaults. In deck mode it clears the image and card paths, sets the mode to the
        /// default key and the colour to black. It then offers to rename up to two files found in
        /// the deck's data folder. In global mode it resets the four matching SettingsStore values.
        /// In both modes the visible state is reset afterwards.
        /// </summary>
        private void resetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_IsForTable)
                {
                    mConfigFile.SetValue(StringLookup.Get(1635248493), string.Empty);
                    mDeckConfig.SetValue(StringLookup.Get(1635248831), StringLookup.Get(1635248857));
                    mConfigFile.SetValue(StringLookup.Get(1635248842), string.Empty);
                    mDeckConfig.SetValue(StringLookup.Get(1635248887), System.Drawing.Color.Black.ToArgb().ToString());
                    string message, sourcePath, targetPath;
                    string[] exts = AppHelper.GetImageExtensions();
                    string deckDir = string.Concat(AppHelper.GetUserDataRoot(), Path.DirectorySeparatorChar.ToString(), _CurrDataDirName, Path.DirectorySeparatorChar.ToString());
                    sourcePath = string.Empty;
                    targetPath = string.Empty;
                    // Takes the first extension whose file exists. If none match, sourcePath keeps
                    // the last candidate but targetPath stays empty, so the prompt below is
                    // skipped.
                    for (int i = 0; i < exts.Length; i++)
                    {
                        sourcePath = deckDir + StringLookup.Get(1635248877) + exts[i];
                        if (File.Exists(sourcePath))
                        {
                            targetPath = deckDir + StringLookup.Get(1635248667) + exts[i];
                            break;
                        }
                    }
                    // The message template has two placeholders, replaced here by the source and
                    // target file names.
                    message = StringLookup.Get(1635248646);
                    message = message.Replace(StringLookup.Get(1635226022), Path.GetFileName(sourcePath));
                    message = message.Replace(StringLookup.Get(1635227107), Path.GetFileName(targetPath));
                    // The prompt is shown only when a match was found, and the rename happens only
                    // on Yes. If File.Move throws, for example because the target already exists,
                    // the catch shows the error. The second rename and the UI reset are then
                    // skipped.
                    if (targetPath != string.Empty && AppHelper.AskYesNo(GetOwnerWindow(), message) == System.Windows.Forms.DialogResult.Yes)
                        File.Move(sourcePath, targetPath);
                    sourcePath = string.Empty;
                    targetPath = string.Empty;
                    // The second pass uses the same two extensions and base name that
                    // GetCurrentBackroundImage falls back to in deck mode.
                    exts = new string[] { StringLookup.Get(1635248762), StringLookup.Get(1635248737) };
                    for (int j = 0; j < exts.Length; j++)
                    {
                        sourcePath = deckDir + StringLookup.Get(1635248748) + exts[j];
                        if (File.Exists(sourcePath))
                        {
                            targetPath = deckDir + StringLookup.Get(1635249050) + exts[j];
                            break;
                        }
                    }
                    message = StringLookup.Get(1635248646);
                    message = message.Replace(StringLookup.Get(1635226022), Path.GetFileName(sourcePath));
                    message = message.Replace(StringLookup.Get(1635227107), Path.GetFileName(targetPath));
                    if (targetPath != string.Empty && AppHelper.AskYesNo(GetOwnerWindow(), message) == System.Windows.Forms.DialogResult.Yes)
                        File.Move(sourcePath, targetPath);
                }
                else
                {
                    // Global mode clears the image path, mode, colour (set to black) and card
                    // image path in SettingsStore.
                    SettingsStore.SetValue(StringLookup.Get(1635248775), string.Empty);
                    SettingsStore.SetValue(StringLookup.Get(1635249025), string.Empty);
                    SettingsStore.SetValue(StringLookup.Get(1635249057), System.Drawing.Color.Black.ToArgb().ToString());
                    SettingsStore.SetValue(StringLookup.Get(1635249090), string.Empty);
                }
                // Clears the card image and rebuilds the combo from the stored mode. The border
                // returns to the system control colour and the preview is redrawn.
                cardImage.Tag = string.Empty;
                cardImage.Source = null;
                FillModeCombo();
                backgroundBorder.Background = new SolidColorBrush(SystemColors.ControlColor);
                fileNameText.Text = Localizer.GetString(StringLookup.Get(1635241405));
                fileNameText.Tag = string.Empty;
                SetBackColorImageSizeDesc();
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(GetOwnerWindow(), ex.Message);
            }
        }

        /// <summary>
        /// Opens the colour prompt through apply_or_cancel.
        /// </summary>
        private void colorButton_Click(object sender, RoutedEventArgs e)
        {
            apply_or_cancel();
        }

        /// <summary>
        /// Picks the second image through ApplyImg2LinkSub.
        /// </summary>
        private void chooseImageButton_Click(object sender, RoutedEventArgs e)
        {
            ApplyImg2LinkSub();
        }

        /// <summary>
        /// Persists the chosen mode key and redraws the preview. It is skipped when there is no
        /// selection or when FillModeCombo is setting the index itself, so restoring a saved mode
        /// never writes it back.
        /// </summary>
        private void modeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (modeComboBox.SelectedItem != null && !_IgnoreComboIndexChanged)
                {
                    ChoiceItem mode = (ChoiceItem)modeComboBox.SelectedItem;
                    if (_IsForTable)
                        mDeckConfig.SetValue(StringLookup.Get(1635248831), mode.GetEnumString());
                    else
                        SettingsStore.SetValue(StringLookup.Get(1635249025), mode.GetEnumString());
                    SetBackColorImageSizeDesc();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, mode errors go through ErrorReporter with a looked-up
                // prefix.
                ErrorReporter.ShowError(GetOwnerWindow(), StringLookup.Get(1635249142) + ex.Message);
            }
        }
        #endregion [===================================]

        /// <summary>
        /// InitializeComponent must run first so the named buttons exist. Each button then gets its
        /// icon through an attached image property loaded from a looked-up URI. An invalid URI
        /// throws out of the constructor.
        /// </summary>
        public ImagePickerPanel()
        {
            InitializeComponent();
            browseButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635248377))));
            colorButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635238433))));
            chooseImageButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635248175))));
            applyButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229542))));
            resetButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229488))));
        }

        /// <summary>
        /// Sizes two screen frames to each monitor's working-area shape and renders the preview.
        /// The preview uses the second screen's shape only when that screen's device name equals
        /// the stored setting, which defaults to the first screen's name. Index 0 of AllScreens is
        /// treated as the first screen.
        /// </summary>
        private void SetBackColorImageSizeDesc()
        {
            System.Windows.Forms.Screen prim = System.Windows.Forms.Screen.AllScreens[0];
            System.Windows.Forms.Screen sec;
            bool smaller = true;

            float primHW, secHW = 0;

            string primDevName = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635248922), prim.DeviceName));
            primaryScreenName.Text = ScreenNamer.GetScreenNumber(prim);
            // Height-to-width ratio. Example: a 1920x1040 working area gives 0.5417, so the
            // 200-wide frame becomes about 108.3 high.
            primHW = ((float)prim.WorkingArea.Height) / (float)prim.WorkingArea.Width;
            primaryScreenText.Width = 200;
            primaryScreenText.Height = 200 * primHW;
            // With one monitor the second frame is dimmed to half opacity. smaller stays true, so
            // secHW (0) is never used.
            if (System.Windows.Forms.Screen.AllScreens.Length > 1)
            {
                sec = System.Windows.Forms.Screen.AllScreens[1];
                // smaller becomes false only when the stored device name matches the second
                // screen.
                if (sec.DeviceName == primDevName)
                    smaller = false;
                secHW = ((float)sec.WorkingArea.Height) / (float)sec.WorkingArea.Width;
                secondaryScreenText.Width = 200;
                secondaryScreenText.Height = 200 * secHW;
                secondaryScreenName.Text = ScreenNamer.GetScreenNumber(sec);
                secondaryScreenText.Opacity = 1;
                secondaryScreenFrame.Opacity = 1;
            }
            else
            {
                secondaryScreenText.Opacity = 0.5;
                secondaryScreenFrame.Opacity = 0.5;
            }

            // The preview is always 400 wide. Example: ratio 0.5417 gives a height of 216.67,
            // which truncates to 216 in the Size below.
            if (smaller)
            {
                previewLabel.Text = StringLookup.Get(1635231128);
                previewImage.Width = 400;
                previewImage.Height = 400 * primHW;
            }
            else
            {
                previewLabel.Text = StringLookup.Get(1635248945);
                previewImage.Width = 400;
                previewImage.Height = 400 * secHW;
            }

            System.Drawing.Image bak;
            var size = new System.Drawing.Size((int)previewImage.Width, (int)previewImage.Height);
            var rect = new System.Drawing.Rectangle(System.Drawing.Point.Empty, size);

            // Renders the background into a rectangle of the preview size. The third argument is
            // true in global mode.
            bak = AppHelper.RenderBackground(_CurrDataDirName, rect, !_IsForTable, false);
            // Encodes to PNG in memory. CacheOption.OnLoad makes BitmapImage read the whole stream
            // during EndInit, so the stream can be disposed in the finally without losing the
            // pixels.
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                bak.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                memoryStream.Position = 0;
                System.Windows.Media.Imaging.BitmapImage bitmapImage = new System.Windows.Media.Imaging.BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();
                previewImage.Source = bitmapImage;
            }
            finally
            {
                memoryStream.Dispose();
            }
        }

        /// <summary>
        /// Opens a colour prompt seeded with the current border colour. If a colour is picked, it
        /// is stored, the border is repainted and the preview redrawn. A null result means nothing
        /// was picked, and nothing changes.
        /// </summary>
        private void apply_or_cancel()
        {
            // A SolidColorBrush's ToString gives a hex colour string that ColorConverter parses
            // back, which is how the current colour is recovered from the brush.
            System.Drawing.Color ColorNow = WpfInteropHelper.ToDrawingColor((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(backgroundBorder.Background.ToString()));
            System.Nullable<System.Drawing.Color> pickedColor = AppHelper.PromptForColor(GetOwnerWindow(), ColorNow);
            if (pickedColor != null)
            {
                int newColorVal = pickedColor.Value.ToArgb();
                if (_IsForTable)
                {
                    // In deck mode a false return from SetValue stops here, leaving the border and
                    // preview unchanged. The global store's result is not checked.
                    if (!mDeckConfig.SetValue(StringLookup.Get(1635248887), newColorVal))
                        return;
                }
                else
                    SettingsStore.SetValue(StringLookup.Get(1635249057), newColorVal);
                System.Windows.Media.Color mediaColor = WpfInteropHelper.ToMediaColor(pickedColor.Value);
                backgroundBorder.Background = new SolidColorBrush(mediaColor);
                SetBackColorImageSizeDesc();
            }
        }

        /// <summary>
        /// Picks the second image file, starting in the remembered folder. It stores the path in
        /// cardImage.Tag and the matching setting, shows a 16x16 rendering and remembers the
        /// folder.
        /// </summary>
        private void ApplyImg2LinkSub()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            string dir = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635248953), string.Empty));
            openFileDialog1.Filter = StringLookup.Get(1635248940);
            if (dir != string.Empty && System.IO.Directory.Exists(dir))
                openFileDialog1.InitialDirectory = dir;
            // Success is judged by a non-empty FileName rather than the dialog result. A cancelled
            // fresh dialog leaves FileName empty.
            openFileDialog1.ShowDialog(GetOwnerWindow());
            if (openFileDialog1.FileName != string.Empty)
            {
                string sELink = openFileDialog1.FileName;
                cardImage.Tag = sELink;
                System.Drawing.Image bak = GetCurrentBackroundImage();
                // If the file cannot be loaded as a cursor, the previous Source stays, but the new
                // path is still saved below.
                if (bak != null)
                    cardImage.Source = WpfInteropHelper.ToBitmapImage(bak);
                if (_IsForTable)
                    mConfigFile.SetValue(StringLookup.Get(1635248842), sELink);
                else
                    SettingsStore.SetValue(StringLookup.Get(1635249090), sELink);
                System.IO.FileInfo fi = new System.IO.FileInfo(openFileDialog1.FileName);
                SettingsStore.SetValue(StringLookup.Get(1635248953), fi.DirectoryName);
            }

        }

        /// <summary>
        /// Convert.ToString turns a null Tag into an empty string, so callers get empty rather than
        /// null when nothing is chosen.
        /// </summary>
        internal string GetFilePath()
        {
            return Convert.ToString(fileNameText.Tag);
        }

        internal string GetImagePath()
        {
            return Convert.ToString(cardImage.Tag);
        }

        internal string GetDeckName()
        {
            return _CurrDataDirName;
        }

        /// <summary>
        /// Finds the Windows Forms form hosting this control through its ElementHost, for use as
        /// the owner of dialogs and message boxes. It falls back to the main window's spread form
        /// when the control has no presentation source yet or is not hosted in an ElementHost.
        /// </summary>
        internal System.Windows.Forms.Form GetOwnerWindow()
        {
            var hwnd = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (hwnd == null)
                return AppHelper.MainWindow.GetSpreadForm();
            var host = System.Windows.Forms.Control.FromChildHandle(hwnd.Handle) as System.Windows.Forms.Integration.ElementHost;
            if (host == null)
                return AppHelper.MainWindow.GetSpreadForm();
            return host.FindForm();
        }

        /// <summary>
        /// Loads the second image through CursorLoader and draws it onto a 16x16 bitmap cleared to
        /// the control colour. Larger cursors are clipped to that size. It returns null when Tag is
        /// null, no file exists or the load returns null.
        /// </summary>
        private System.Drawing.Image GetCurrentBackroundImage()
        {
            if (cardImage.Tag != null)
            {
                string imgName = cardImage.Tag.ToString();
                // In deck mode an empty path falls back to a fixed name in the deck's data folder,
                // trying two extensions. If neither exists, imgName ends as the last candidate and
                // the existence check below fails.
                if (_IsForTable && imgName == string.Empty)
                {
                    string[] exts = new string[] { StringLookup.Get(1635248762), StringLookup.Get(1635248737) };
                    for (int i = 0; i < exts.Length; i++)
                    {
                        imgName = string.Concat(AppHelper.GetUserDataRoot(), Path.DirectorySeparatorChar.ToString(), _CurrDataDirName, Path.DirectorySeparatorChar.ToString(), StringLookup.Get(1635248748), exts[i]);
                        if (System.IO.File.Exists(imgName))
                            break;
                    }
                }
                if (System.IO.File.Exists(imgName))
                {
                    System.Windows.Forms.Cursor cur = CursorLoader.LoadCursor(imgName);
                    if (cur != null)
                    {
                        System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(16, 16);
                        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmp);
                        graphics.Clear(System.Drawing.SystemColors.Control);
                        cur.Draw(graphics, new System.Drawing.Rectangle(System.Drawing.Point.Empty, cur.Size));
                        return bmp;
                    }
                }
            }
            return null;
        }

        #region "---------Current I-data------"

        /// <summary>
        /// Per-load state set by LoadConfiguration. _IsForTable picks the store for every read and
        /// write. The two config references are null until then and are dereferenced in deck mode.
        /// </summary>
        private bool _IsForTable = false;
        private bool _IsCurrentGui = false;
        private string _CurrDataDirName = string.Empty;
        private ConfigDataStore mDeckConfig = null;
        private ConfigFile mConfigFile = null;
        /// <summary>
        /// True only while FillModeCombo sets the index, telling the selection handler to ignore
        /// that change.
        /// </summary>
        private bool _IgnoreComboIndexChanged = false;

        /// <summary>
        /// Records the target, the config stores and the deck folder, and enables the buttons only
        /// when CurrentGui is true. It then reads the colour, second-image path and image path, and
        /// pushes them into the UI. It does not fill the mode combo; ApplyLocalization does that,
        /// and in deck mode must come after this call because FillModeCombo reads mDeckConfig.
        /// </summary>
        internal void LoadConfiguration(MainForm deck, bool for_table, ConfigDataStore deckConfig, ConfigFile cfgFile, bool CurrentGui)
        {
            string BakName, cardName;
            int BakColor;
            string errorText;
            try
            {
                _IsCurrentGui = CurrentGui;
                _IsForTable = for_table;
                _CurrDataDirName = deck.GetDataDirName();
                this.IsEnabled = _IsCurrentGui;
                browseButton.IsEnabled = _IsCurrentGui;
                resetButton.IsEnabled = _IsCurrentGui;
                colorButton.IsEnabled = _IsCurrentGui;
                applyButton.IsEnabled = _IsCurrentGui;
                chooseImageButton.IsEnabled = _IsCurrentGui;

                BakName = string.Empty;
                BakColor = 0;
                cardName = string.Empty;
                mDeckConfig = deckConfig;
                mConfigFile = cfgFile;
                if (CurrentGui)
                {
                    if (for_table)
                    {
                        BakColor = AppHelper.ParseColor(Convert.ToString(mDeckConfig.GetValue(StringLookup.Get(1635248887), AppHelper.GetDefaultColorText())));
                        cardName = Convert.ToString(mConfigFile.GetValue(StringLookup.Get(1635248842), string.Empty));
                        BakName = Convert.ToString(mConfigFile.GetValue(StringLookup.Get(1635248493), string.Empty));
                        // When the stored deck image is empty or missing, the deck folder is
                        // searched for a fixed base name with each image extension. The first
                        // match is used; with no match, BakName keeps the stored value.
                        if (BakName == string.Empty || !System.IO.File.Exists(BakName))
                        {
                            string[] exts = AppHelper.GetImageExtensions();
                            string found = string.Empty;
                            string candidate = string.Empty;
                            for (int i = 0; i < exts.Length; i++)
                            {
                                candidate = string.Concat(AppHelper.GetUserDataRoot(), Path.DirectorySeparatorChar.ToString(), deck.GetDataDirName(), Path.DirectorySeparatorChar.ToString(), StringLookup.Get(1635248877), exts[i]);
                                if (System.IO.File.Exists(candidate))
                                {
                                    found = candidate;
                                    break;
                                }
                            }
                            if (found != string.Empty)
                                BakName = found;
                        }
                    }
                    else
                    {
                        BakName = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635248775), string.Empty));
                        string defaultColor = AppHelper.GetDefaultColorText();
                        BakColor = AppHelper.ParseColor(SettingsStore.GetValue(StringLookup.Get(1635249057), defaultColor));
                        cardName = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635249090), string.Empty));
                    }
                }
                else
                {
                    // When this is not the current GUI, no image is shown and the background is
                    // the system control colour.
                    BakName = string.Empty;
                    BakColor = System.Drawing.SystemColors.Control.ToArgb();
                    cardName = string.Empty;
                }

                // Only an existing file is shown. Otherwise a localized placeholder is shown and
                // the Tag is emptied.
                if (System.IO.File.Exists(BakName))
                {
                    System.IO.FileInfo fiBackName = new System.IO.FileInfo(BakName);
                    fileNameText.Text = fiBackName.Name;
                    fileNameText.Tag = fiBackName.FullName;
                }
                else
                {
                    fileNameText.Text = Localizer.GetString(StringLookup.Get(1635241405));
                    fileNameText.Tag = string.Empty;
                }

                SetBackColorImageSizeDesc();

                // The combo is enabled for any non-empty stored name, even when the file was not
                // found above.
                modeComboBox.IsEnabled = _IsCurrentGui && BakName != string.Empty;

                System.Windows.Media.Color mediaColor = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(BakColor));
                backgroundBorder.Background = new SolidColorBrush(mediaColor);
                // Only the path is stored here. cardImage.Source is set later, by
                // ApplyImg2LinkSub.
                cardImage.Tag = cardName;
            }
            catch (Exception ex)
            {
                // The error text joins the message, a looked-up separator, the stack trace and any
                // inner exception message.
                errorText = ex.Message + StringLookup.Get(1635250822) + ex.StackTrace;
                if (ex.InnerException != null)
                    errorText += ex.InnerException.Message;
                AppHelper.ShowError(GetOwnerWindow(), StringLookup.Get(1635249012) + errorText);
            }
        }

        /// <summary>
        /// Sets the button captions and the four mode captions, then rebuilds the combo so the new
        /// captions appear.
        /// </summary>
        internal void ApplyLocalization()
        {
            browseButton.Content = Localizer.GetString(StringLookup.Get(1635241392));
            colorButton.Content = Localizer.GetString(StringLookup.Get(1635249307));
            chooseImageButton.Content = Localizer.GetString(StringLookup.Get(1635248842));
            resetButton.Content = Localizer.GetString(StringLookup.Get(1635249284));
            applyButton.Content = Localizer.GetString(StringLookup.Get(1635241348));
            modeText0 = Localizer.GetString(StringLookup.Get(1635239205));
            modeText1 = Localizer.GetString(StringLookup.Get(1635249328));
            modeText2 = Localizer.GetString(StringLookup.Get(1635248857));
            modeText3 = Localizer.GetString(StringLookup.Get(1635249314));
            FillModeCombo();
        }

        /// <summary>
        /// Rebuilds the four mode entries and reselects the one whose key equals the stored mode,
        /// defaulting to the third entry's key. Example: if the stored key equals the third item's
        /// key, index 2 is selected. With no match the combo is left without a selection.
        /// </summary>
        private void FillModeCombo()
        {
            string WhatIExpected = string.Empty;

            if (_IsForTable)
                WhatIExpected = Convert.ToString(mDeckConfig.GetValue(StringLookup.Get(1635248831), StringLookup.Get(1635248857)));
            else
                WhatIExpected = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635249025), StringLookup.Get(1635248857)));

            modeComboBox.Items.Clear();
            modeComboBox.Items.Add(new ChoiceItem(modeText0, StringLookup.Get(1635239205)));
            modeComboBox.Items.Add(new ChoiceItem(modeText1, StringLookup.Get(1635249328)));
            modeComboBox.Items.Add(new ChoiceItem(modeText2, StringLookup.Get(1635248857)));
            modeComboBox.Items.Add(new ChoiceItem(modeText3, StringLookup.Get(1635249314)));

            // The bound of 4 matches the four items added just above.
            for (int i = 0; i < 4; i++)
            {
                ChoiceItem item = (ChoiceItem)modeComboBox.Items[i];
                if (item.GetEnumString() == WhatIExpected)
                {
                    try
                    {
                        // The flag is raised around the assignment and cleared in finally, so
                        // restoring the selection neither rewrites the setting nor redraws the
                        // preview, and the flag cannot stay set after an exception.
                        _IgnoreComboIndexChanged = true;
                        modeComboBox.SelectedIndex = i;
                    }
                    finally
                    {
                        _IgnoreComboIndexChanged = false;
                    }
                    break;
                }
            }
        }

        #endregion [----------------]

    }
}
