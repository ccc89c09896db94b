/*
 * Provides the options panel: a WPF user control, hosted inside a Windows Forms window, that shows
 * global settings from SettingsStore and per-deck settings from the deck's configuration files,
 * and writes changes back from its click, check and change handlers. A caller first passes in the
 * deck window through ucOptions_Initialize_Form; the Loaded handler then fills the controls, and
 * both raise mblnInitializing while they assign values so the change handlers skip writing those
 * values back. Handlers update SettingsStore or the deck config in mlstrReadingConfig, ask the
 * shell or deck window to reload and redraw, and raise the panel's internal events so subscribed
 * windows can follow. Deck metadata and slider values are written together by ucOptions_SaveGrids,
 * which also runs before the panel switches to another deck.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using TarotNamespace;

    /// <summary>
    /// Interaction logic for SettingsPanel.xaml
    /// </summary>
    public sealed partial class SettingsPanel : System.Windows.Controls.UserControl
    {
        #region members
        /// <summary>
        /// Raised after ucOptions_Generate_Preview has put a new thumbnail into imgPreview, from
        /// the refresh button and after a file is chosen in ucOptions_BrowseForDeck, so subscribers
        /// react to a preview that is already updated.
        /// </summary>
        internal event EventHandler PreviewChanged;
        /// <summary>
        /// Raised when a deck or global option changed in a way the host should redraw for; several
        /// raisers fire it only when ucOptions_Validate_Is_Different_From returns true, so an
        /// unchanged value raises nothing.
        /// </summary>
        internal event EventHandler OptionsChanged;
        /// <summary>
        /// Raised only after AppHelper.ChangeDataFolder returns true, and before txtDataFolder
        /// shows the new path.
        /// </summary>
        internal event EventHandler DataFolderChanged;
        /// <summary>
        /// This event and the three below are raised by ucOptions_Select_Folder once the new folder
        /// is stored and the matching AppHelper reload has run; a new layout folder reloads layouts
        /// but raises none of them.
        /// </summary>
        internal event EventHandler CardFolderChanged;
        internal event EventHandler BackFolderChanged;
        internal event EventHandler BackgroundFolderChanged;
        internal event EventHandler SoundFolderChanged;
        /// <summary>
        /// Raised only through RaiseRefreshRequested; nothing in this control raises it on its own.
        /// </summary>
        internal event EventHandler RefreshRequested;

        #region private
        /// <summary>
        /// True while code, not the user, assigns control values: in Loaded,
        /// ucOptions_Initialize_Form, ucOptions_LoadOptions and the list refill in
        /// ucOptions_Localize. The change handlers test it and skip their writes, so loading never
        /// rewrites the stores with the values just read. Each place that sets it clears it in a
        /// finally block, so an exception during loading cannot leave the handlers switched off.
        /// </summary>
        private bool mblnInitializing;

        /// <summary>
        /// Labels showing the folder of each shortcut
        /// </summary>
        private System.Collections.ArrayList mcolShortcutFolders;
        /// <summary>
        /// Labels showing the file of each shortcut
        /// </summary>
        private System.Collections.ArrayList mcolShortcutFiles;

        #region other objects
        /// <summary>
        /// Deck window whose settings are edited; assigned only in ucOptions_Initialize_Form.
        /// Loaded returns early while it is null, and ucOptions_LoadDeck, ucOptions_Localize, the
        /// size buttons and the preview code all dereference it, so the initializer has to run
        /// before the panel is shown.
        /// </summary>
        private MainForm mtarDeck;
        /// <summary>
        /// Deck-level settings read from a file in the deck folder by ucOptions_LoadDeck, and
        /// replaced by a new instance on every load. Fixed height, fixed layout, transparency, the
        /// slider value and the use-deck-images flag are written here rather than into
        /// SettingsStore.
        /// </summary>
        private ConfigDataStore mlstrReadingConfig;
        /// <summary>
        /// Second deck-folder file, loaded next to mlstrReadingConfig and handed to both image
        /// pickers together with it.
        /// </summary>
        private ConfigFile mlstrCardnames;
        /// <summary>
        /// Result of the last missing-card scan. ucOptions_Refresh_Missing_Cards replaces it, and
        /// the show-details button does nothing while it is null or empty.
        /// </summary>
        private System.Collections.Generic.List<CardCollection.CardEntry> mcolCardNames;
        #endregion

        #region flags
        /// <summary>
        /// True from the start to the end of a drag on sldRotationsPerSecond. While it is set,
        /// ValueChanged only updates the label and corner preview, and DragCompleted writes the
        /// final value once, so a drag makes one config write instead of one per slider tick.
        /// </summary>
        private bool mblnCardOpacityAdjusting;
        /// <summary>
        /// Same drag guard for sldDisplayScale, where each save also refreshes every card and the
        /// host display, so skipping the intermediate values avoids a redraw per tick.
        /// </summary>
        private bool mblnDisplayScaleAdjusting;
        #endregion

        #region localized texts
        /// <summary>
        /// Localized item texts for cboBackground, plus the text shown when no fixed size is set.
        /// They start empty and are filled by ucOptions_Localize, which therefore has to run before
        /// ucOptions_Fill_Background_Types or ucOptions_Show_Fixed_Size uses them.
        /// </summary>
        private string mstrBackgroundSecondText = string.Empty;
        private string mstrBackgroundThirdText = string.Empty;
        private string mstrBackgroundDefaultText = string.Empty;
        private string mstrNoFixedSizeText = string.Empty;
        #endregion
        #endregion
        #endregion

        #region constructors
        public SettingsPanel()
            : base()
        {
            this.InitializeComponent();

            int intButtonLayout;

            // The stored button layout goes through Convert.ToInt32, so it has to be numeric text.
            // It is the same index that ucOptions_cboButtonLayout_SelectedIndexChanged writes back
            // as text.
            intButtonLayout = System.Convert.ToInt32(SettingsStore.GetValue(StringLookup.GetString(1635237926), StringLookup.GetString(1635231128)));

            // set button layout
            cboButtonLayout.SelectedIndex = intButtonLayout;

            // get background color... convert from String -> Drawing.Color -> Windows.Color
            System.Windows.Media.Color objColor = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ParseInt(SettingsStore.GetValue(StringLookup.GetString(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));

            // set background color
            bdrSelectedTarotDeck.BorderBrush = new System.Windows.Media.SolidColorBrush(objColor);
            // Both brushes come from the stored ARGB integer. When nothing is stored the default
            // is DarkSlateGray, whose ToArgb() is -13676721 (0xFF2F4F4F), the same integer form
            // that ucOptions_cmdBackgroundColor_Click stores.
            bdrBackgroundColor.Background = new System.Windows.Media.SolidColorBrush(objColor);

            // set button images
            try
            {
                // Each icon is a BitmapImage built from a URI lookup string. All the calls share
                // one empty catch, so a failure on one image leaves that button and every later
                // button in this list without an icon, while the control still finishes
                // constructing. The two refresh buttons use the same URI lookup.
                this.btnAutoFit.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635237976))));
                this.btnAutoSizeCardOpacity.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238286))));
                this.btnAutoSizeText.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238397))));
                this.btnOpenInPropertyGrid.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238225))));
                this.btnReflectOptionsSizeColorChanges.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238528))));
                this.btnRefreshApplicationGui.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238641))));
                this.btnRefreshGraphicsOptions.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238641))));
                this.btnRefreshSymbolOptions.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635229542))));
                this.btnPreviewImageLayoutSettings.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635226623))));
                this.btnDrawingFolder.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635238433))));
                this.btnSelectPictureFile.SetValue(clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.GetString(1635229488))));
            }
            catch
            {
            }
        }
        #endregion

        #region event handlers

        #region local events

        /// <summary>
        /// Applies the culture name held as the second value of the selected LabelPair, set up by
        /// ucOptions_Fill_Languages, to the shell, with the wait cursor shown meanwhile. The apply
        /// button is disabled only if ApplyLanguage returns without throwing. The finally block
        /// restores the cursor either way, and the callers catch the exception and check beforehand
        /// that an item is selected.
        /// </summary>
        private void ucOptions_Select_Language()
        {
            LabelPair objLanguage = (LabelPair)this.lstSelectedTarotDecks.SelectedItem;
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                AppHelper.HostForm.GetShell().ApplyLanguage(objLanguage.GetSecond());
                this.btnApplyLanguage.IsEnabled = false;
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Writes the sldRotationsPerSecond value into the deck config. If the linked-deck setting
        /// holds the on value and the slider is not 0, the user is first asked whether to uncheck
        /// cmdUseDealingDeckLinkedToQuestionDeck. A No answer leaves the box checked, and the write
        /// below goes ahead in every case.
        /// </summary>
        private void ucOptions_cmdListPreviewImagesInRotationForQuestionResults_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                if ((string)SettingsStore.GetValue(StringLookup.GetString(1635229300), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585) &&
                    (int)sldRotationsPerSecond.Value != 0)
                {
                    String msg = Localizer.Translate(StringLookup.GetString(1635238808));

                    if (AppHelper.AskYesNo(this.GetParentForm(), msg) == System.Windows.Forms.DialogResult.Yes)
                        cmdUseDealingDeckLinkedToQuestionDeck.IsChecked = false;
                }

                // OptionsChanged and the card preview refresh follow only when the config write
                // returns true. Pressing the button again with an unchanged slider does not
                // redraw, provided WriteValue reports no change for the same value.
                if (ucOptions_Validate_Is_Different_From(StringLookup.GetString(1635229030), (int)sldRotationsPerSecond.Value))
                {
                    if (this.OptionsChanged != null)
                        this.OptionsChanged(this, new System.EventArgs());

                    ucOptions_ShowTarotCardImages();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Regenerates the thumbnail before raising PreviewChanged, so subscribers handle the event
        /// with imgPreview already showing the new capture.
        /// </summary>
        private void ucOptions_cmdRefreshApplicationGui_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Generate_Preview();

                if (this.PreviewChanged != null)
                    PreviewChanged(this, new System.EventArgs());
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdApplyLanguage_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                if (this.lstSelectedTarotDecks.SelectedItem != null)
                {
                    ucOptions_Select_Language();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdSaveGrids_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_SaveGrids();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Runs ucOptions_BrowseForDeck, which picks a file, stores its path, rebuilds the preview
        /// and raises PreviewChanged.
        /// </summary>
        private void ucOptions_cmdPreviewImageLayoutSettings_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_BrowseForDeck();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Grows the deck window by 20 through ResizeHeight, so a height of 600 becomes 620, then
        /// may show the resize note. ucOptions_cmdDecreaseHeight_Click is the mirror image with
        /// -20.
        /// </summary>
        private void ucOptions_cmdIncreaseHeight_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                this.mtarDeck.ResizeHeight(this.mtarDeck.Height + 20, true, true);
                ucOptions_Show_Resize_Note();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a deck folder under the data folder for txtBackgroundImageFile.
        /// Before the tree dialog opens, the data folder's own name joined with the current text is
        /// stored under a lookup key; with a data folder named Decks and the text Classic, the
        /// stored value is Decks followed by the separator and Classic.
        /// </summary>
        private void ucOptions_cmdBrowseForFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                String strKey = StringLookup.GetString(1635238846);
                String strDataFolderName = new System.IO.DirectoryInfo(AppHelper.GetDataFolder()).Name;
                String strFolder;
                TreeForm objTreeForm;
                String msg;

                SettingsStore.SetValue(strKey, strDataFolderName + System.IO.Path.DirectorySeparatorChar + this.txtBackgroundImageFile.Text);
                objTreeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.FOLDERS);
                objTreeForm.ShowDialog();

                // An empty string from GetSelectedFolder leaves the text box and the settings
                // unchanged.
                if (objTreeForm.GetSelectedFolder() != String.Empty)
                {
                    strFolder = objTreeForm.GetSelectedFolder();
                    // The choice is accepted only if AppHelper.IsDeckFolder approves the folder
                    // resolved under the data folder. The text box and the setting then change
                    // together. radNoBackgroundXOpacity writes its fixed value to the same
                    // setting, and Loaded reads it back.
                    if (AppHelper.IsDeckFolder(new System.IO.DirectoryInfo(AppHelper.GetDataFolder() + System.IO.Path.DirectorySeparatorChar + strFolder)))
                    {
                        this.txtBackgroundImageFile.Text = strFolder;
                        SettingsStore.SetValue(StringLookup.GetString(1635238864), strFolder);

                        // The user is asked whether to open the chosen deck only when it differs
                        // from the deck being edited and the edited window is the host window
                        // itself.
                        if (strFolder != this.mtarDeck.GetDeckFolderName() && this.mtarDeck == AppHelper.HostForm)
                        {
                            msg = Localizer.Translate(StringLookup.GetString(1635238859));
                            msg = msg.Replace(StringLookup.GetString(1635226022), strFolder);
                            if (AppHelper.AskYesNo(this.GetParentForm(), msg) == System.Windows.Forms.DialogResult.Yes)
                                this.mtarDeck.OpenDeck(strFolder);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Asks CardCollection for the missing cards and shows their names in lblMissingCards. The
        /// border is hidden when the list is empty or the scan throws; a throw is only logged.
        /// Every name after the first is preceded by a separator: the last name gets a final
        /// separator and the others a general one. A, B and C give A, general separator, B, final
        /// separator, C, while two names get only the final separator.
        /// </summary>
        private void ucOptions_Refresh_Missing_Cards()
        {
            try
            {
                this.mcolCardNames = CardCollection.GetMissingCards();
                if (this.mcolCardNames.Count == 0)
                {
                    this.bdrMissingCards.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }

                String strNames = String.Empty;
                for (int intIndex = 0; intIndex < this.mcolCardNames.Count; intIndex++)
                {
                    if (intIndex > 0)
                        strNames += intIndex == this.mcolCardNames.Count - 1 ? StringLookup.GetString(1635238891) : StringLookup.GetString(1635238882);
                    strNames += this.mcolCardNames[intIndex].Name;
                }

                // The names replace a placeholder in the translated template. The same placeholder
                // lookup is used by several other messages in this control.
                this.lblMissingCards.Text = Localizer.Translate(StringLookup.GetString(1635238673)).Replace(StringLookup.GetString(1635226022), strNames);
                this.bdrMissingCards.Visibility = System.Windows.Visibility.Visible;
            }
            catch (System.Exception e)
            {
                ErrorReporter.Log(StringLookup.GetString(1635238670) + e.Message);
                this.bdrMissingCards.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void ucOptions_cmdRefreshMissingCards_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Refresh_Missing_Cards();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Shows a modal HTML view of the last scan stored in mcolCardNames, which
        /// ucOptions_Refresh_Missing_Cards fills and ucOptions_Localize also triggers. With no scan
        /// or an empty one, the button does nothing.
        /// </summary>
        private void ucOptions_cmdShowMissingCards_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                if (this.mcolCardNames == null || this.mcolCardNames.Count == 0)
                    return;

                SettingsDialogForm objDialog = new SettingsDialogForm();
                objDialog.Text = AppHelper.GetAppTitle();
                System.Windows.Forms.Screen objScreen = System.Windows.Forms.Screen.FromControl(this.GetParentForm());
                System.Windows.Forms.Form objOwner;
                // X centres the dialog in the working area: left 0, width 1920 and a dialog 600
                // wide give 660. Y is half the working-area height minus half the dialog height,
                // with no top offset added: a height of 1040 and a dialog 400 high give 320.
                System.Drawing.Point objLocation = new System.Drawing.Point(
                    objScreen.WorkingArea.Left + objScreen.WorkingArea.Width / 2 - objDialog.Width / 2,
                    objScreen.WorkingArea.Height / 2 - objDialog.Height / 2);
                objDialog.Location = objLocation;
                objDialog.SetAcknowledgeVisible(false);
                objDialog.SetHtml(BuildMissingCardsHtml(this.mcolCardNames));

                // Modal to the parent form when one is found, otherwise shown without an owner.
                objOwner = this.GetParentForm();
                if (objOwner != null)
                    objDialog.ShowDialog(objOwner);
                else
                    objDialog.ShowDialog();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Builds one block per card: the encoded card name, then one row per CardFlags entry
        /// holding a state text, the encoded expected name and the encoded found name. The joined
        /// blocks and the formatted expected-card count are then put into a translated outer
        /// template through two placeholder replacements.
        /// </summary>
        private static string BuildMissingCardsHtml(List<CardCollection.CardEntry> colCards)
        {
            System.Text.StringBuilder objHtml = new System.Text.StringBuilder();
            string strState;

            foreach (CardCollection.CardEntry objCard in colCards)
            {
                objHtml.Append(StringLookup.GetString(1635238741));
                objHtml.Append(EncodeHtml(objCard.Name));
                objHtml.Append(StringLookup.GetString(1635238732));
                objHtml.Append(StringLookup.GetString(1635238780));
                objHtml.Append(StringLookup.GetString(1635239099));

                foreach (CardCollection.CardFlags objFlags in objCard.Entries)
                {
                    // Missing entries get a different opening string from all other entries.
                    objHtml.Append(objFlags.IsMissing ? StringLookup.GetString(1635239140) : StringLookup.GetString(1635239113));

                    // The state is the missing text for a missing entry. The invalid text is added
                    // for an invalid one, after a separator when the missing text is already
                    // there. A third text is used when neither flag is set. State texts are
                    // translated but not passed through EncodeHtml.
                    strState = string.Empty;
                    if (objFlags.IsMissing)
                        strState = Localizer.Translate(StringLookup.GetString(1635238961));

                    if (objFlags.IsInvalid)
                    {
                        if (strState != string.Empty)
                            strState += StringLookup.GetString(1635239002);
                        strState += Localizer.Translate(StringLookup.GetString(1635238982));
                    }

                    if (strState == string.Empty)
                        strState = Localizer.Translate(StringLookup.GetString(1635239022));

                    objHtml.Append(strState);
                    objHtml.Append(StringLookup.GetString(1635239344));
                    objHtml.Append(EncodeHtml(objFlags.ExpectedName));
                    objHtml.Append(StringLookup.GetString(1635239328));
                    objHtml.Append(EncodeHtml(objFlags.FoundName));
                    objHtml.Append(StringLookup.GetString(1635239379));
                }

                objHtml.Append(StringLookup.GetString(1635239364));
            }

            return Localizer.Translate(StringLookup.GetString(1635239421))
                .Replace(StringLookup.GetString(1635226022), FormatCount(CardCollection.GetExpectedCount()))
                .Replace(StringLookup.GetString(1635227118), objHtml.ToString());
        }

        /// <summary>
        /// Turns a count into display text: 0 and 1 each get their own lookup string, and any other
        /// value becomes the number followed by a suffix lookup, so 5 gives 5 plus the suffix.
        /// </summary>
        private static string FormatCount(int intCount)
        {
            if (intCount == 0)
                return StringLookup.GetString(1635242013);

            if (intCount == 1)
                return StringLookup.GetString(1635239198);

            return intCount.ToString() + StringLookup.GetString(1635239179);
        }

        /// <summary>
        /// Null returns an empty string. Otherwise three lookup replacements run in sequence, each
        /// on the output of the one before, so text produced by one replacement can be matched
        /// again by a later one.
        /// </summary>
        private static string EncodeHtml(string strText)
        {
            if (strText == null)
                return string.Empty;

            return strText.Replace(StringLookup.GetString(1635225693), StringLookup.GetString(1635223355))
                .Replace(StringLookup.GetString(1635223550), StringLookup.GetString(1635223539))
                .Replace(StringLookup.GetString(1635223533), StringLookup.GetString(1635223526));
        }

        /// <summary>
        /// Runs AppHelper.ChangeDataFolder for the host window under a wait cursor. Only when it
        /// returns true are DataFolderChanged subscribers notified, and they run before
        /// txtDataFolder shows the new path. The finally block resets the cursor after errors too.
        /// </summary>
        private void ucOptions_cmdChangeDataFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                if (AppHelper.ChangeDataFolder(AppHelper.HostForm))
                {
                    if (this.DataFolderChanged != null)
                        this.DataFolderChanged(this, new System.EventArgs());

                    this.txtDataFolder.Text = AppHelper.GetDataFolder();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        private void ucOptions_cmdBackgroundColor_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                System.Windows.Media.Color objColor;
                // The current colour is read back from the swatch brush's string form, parsed by
                // ColorConverter and turned into a System.Drawing colour so the picker can start
                // from it.
                System.Drawing.Color objCurrent = WpfInteropHelper.ToDrawingColor((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.bdrBackgroundColor.Background.ToString()));
                System.Nullable<System.Drawing.Color> objNew = AppHelper.PickColor(this.GetParentForm(), objCurrent);

                // A cancelled picker returns no value and nothing changes. Otherwise the ARGB
                // integer is stored, the swatch is repainted, the shell applies the colour, and
                // the deck-list border is repainted to match.
                if (objNew.HasValue)
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635225788), objNew.Value.ToArgb());
                    objColor = WpfInteropHelper.ToMediaColor(objNew.Value);
                    this.bdrBackgroundColor.Background = new System.Windows.Media.SolidColorBrush(objColor);
                    AppHelper.HostForm.GetShell().ApplyBackgroundColor();
                    this.bdrSelectedTarotDeck.BorderBrush = new System.Windows.Media.SolidColorBrush(objColor);
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// The five folder buttons differ only in the lookup key they pass; ucOptions_Select_Folder
        /// uses that key to choose the label, the default folder, the reload call and the event.
        /// </summary>
        private void ucOptions_cmdBackgroundFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Select_Folder(StringLookup.GetString(1635239220));
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdLayoutFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Select_Folder(StringLookup.GetString(1635239205));
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdSoundFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Select_Folder(StringLookup.GetString(1635239248));
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdBackFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Select_Folder(StringLookup.GetString(1635221975));
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdCardFolder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                ucOptions_Select_Folder(StringLookup.GetString(1635239261));
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Starts a FontDialog from the family and size of txtSampleFont. On OK, it copies the
        /// choice to the sample and stores name, size and style. The size is written with the
        /// invariant culture, so 12.5 is stored as 12.5 in any locale. Cancel returns before
        /// ApplyFont and ReloadDefaultFont, so only an accepted choice reaches the shell.
        /// </summary>
        private void ucOptions_cmdSetFonts_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                using (System.Windows.Forms.FontDialog objFontDialog = new System.Windows.Forms.FontDialog())
                {
                    // Set the font to last used by this custom control
                    using (System.Drawing.Font font = new System.Drawing.Font(this.txtSampleFont.FontFamily.ToString(), (float)this.txtSampleFont.FontSize))
                    {
                        objFontDialog.ShowEffects = true;
                        objFontDialog.Font = font;

                        if (objFontDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            return;

                        using (System.Drawing.Font newFont = objFontDialog.Font)
                        {
                            this.txtSampleFont.FontFamily = new System.Windows.Media.FontFamily(newFont.FontFamily.Name);
                            this.txtSampleFont.FontSize = newFont.Size;

                            SettingsStore.SetValue(StringLookup.GetString(1635239246), newFont.Name);
                            SettingsStore.SetValue(StringLookup.GetString(1635239264), newFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            SettingsStore.SetValue(StringLookup.GetString(1635239578), newFont.Style);
                        }
                    }
                }

                this.mtarDeck.GetShell().ApplyFont();
                XamlTextHelper.ReloadDefaultFont();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdFixSize_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            // Stores the deck window's current height as the fixed height in the deck config.
            // ucOptions_Show_Fixed_Size runs only when SetValue returns true, and it treats any
            // stored value above 0 as fixed: a height of 700 shows the width, a separator and 700.
            if (this.mlstrReadingConfig.SetValue(StringLookup.GetString(1635239565), this.mtarDeck.Height))
                ucOptions_Show_Fixed_Size();
        }

        /// <summary>
        /// Each shortcut button carries its index, 0 to 9, in Tag. The index picks the file and
        /// folder labels from the lists built by ucOptions_Load_Shortcuts, which runs at the end of
        /// Loaded. On OK both values are stored under their prefix keys with the index appended, so
        /// index 3 uses each prefix followed by 3.
        /// </summary>
        private void ucOptions_cmdShortcut_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                FileSelectionForm objDialog;
                String strFile, strFolder;
                int intIndex = System.Convert.ToInt32(((System.Windows.Controls.Button)objSender).Tag);
                System.Windows.Controls.TextBlock lblFile = (System.Windows.Controls.TextBlock)this.mcolShortcutFiles[intIndex];
                System.Windows.Controls.TextBlock lblFolder = (System.Windows.Controls.TextBlock)this.mcolShortcutFolders[intIndex];

                strFile = lblFile.Text;
                strFolder = lblFolder.Text;

                objDialog = new FileSelectionForm();
                objDialog.SetSelectedIndex(intIndex);
                objDialog.SetSelectedFile(strFile);
                objDialog.SetSelectedFolder(strFolder);

                if (objDialog.ShowDialog(this.GetParentForm()) == System.Windows.Forms.DialogResult.OK)
                {
                    strFile = objDialog.GetSelectedFile();
                    strFolder = objDialog.GetSelectedFolder();

                    SettingsStore.SetValue(StringLookup.GetString(1635239586) + intIndex.ToString(), strFile);
                    SettingsStore.SetValue(StringLookup.GetString(1635239596) + intIndex.ToString(), strFolder);

                    // The host refreshes its shortcuts only when the file text changed. A change
                    // to the folder alone is stored and shown without that refresh.
                    if (lblFile.Text != strFile)
                    {
                        lblFile.Text = strFile;
                        AppHelper.HostForm.RefreshShortcuts();
                    }

                    lblFolder.Text = strFolder;
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Asks with No as the default button, and any answer other than No goes ahead. After
        /// SettingsStore.ResetAll and an information message, the host window closes and the
        /// application exits, so no control is refreshed from the reset values.
        /// </summary>
        private void ucOptions_cmdResetSettings_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                String msg = Localizer.Translate(StringLookup.GetString(1635239644));
                if (AppHelper.AskYesNo(this.GetParentForm(), msg, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    return;

                SettingsStore.ResetAll();

                msg = Localizer.Translate(StringLookup.GetString(1635239673));
                AppHelper.ShowInfo(this.GetParentForm(), msg);

                AppHelper.HostForm.Close();
                System.Windows.Forms.Application.Exit();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdDecreaseHeight_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                this.mtarDeck.ResizeHeight(this.mtarDeck.Height - 20, true, true);
                ucOptions_Show_Resize_Note();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdSwapOrder_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                // A missing value counts as the on value. The flag is flipped, stored, and passed
                // to ucOptions_Show_Order, so a stored off value becomes on and the two order
                // labels trade texts.
                bool blnFirst = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635239451), StringLookup.GetString(1635227585))) == StringLookup.GetString(1635227585);
                blnFirst = !blnFirst;

                SettingsStore.SetValue(StringLookup.GetString(1635239451), blnFirst ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
                ucOptions_Show_Order(blnFirst);
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdSwapCards_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                // Resolves the image files for cards 8 and 11 of the open deck, the same pair
                // previewed by ucOptions_ShowTarotCardImages. An empty path for either stops with
                // an error before any file is touched.
                String strFirst = AppHelper.GetCardImageFile(this.mtarDeck.GetDeckFolderName(), 8, false);
                String strSecond = AppHelper.GetCardImageFile(this.mtarDeck.GetDeckFolderName(), 11, false);

                if (strFirst == String.Empty || strSecond == String.Empty)
                {
                    AppHelper.ShowError(this.GetParentForm(), Localizer.Translate(StringLookup.GetString(1635239434)));
                    return;
                }

                if (!ucOptions_Swap_Files(strFirst, strSecond))
                    return;

                // After a successful swap the previews are rebuilt, then the deck's layout is
                // reloaded before the redraw.
                ucOptions_ShowTarotCardImages();
                this.mtarDeck.GetLayout().Reload();
                this.mtarDeck.RedrawDeck();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Swaps two card files through a temporary name, keeping each file's extension with its
        /// contents and placing both results in the first file's folder. With a.jpg and b.png:
        /// a.jpg moves to the temp name with .jpg, b.png becomes a.png, and the temp file becomes
        /// b.jpg. Returns false after showing the error when any move fails.
        /// </summary>
        private bool ucOptions_Swap_Files(string strFirst, string strSecond)
        {
            string strFolder = System.IO.Path.GetDirectoryName(strFirst);
            string strFirstName = System.IO.Path.GetFileNameWithoutExtension(strFirst);
            string strSecondName = System.IO.Path.GetFileNameWithoutExtension(strSecond);
            string strFirstExtension = System.IO.Path.GetExtension(strFirst);
            string strSecondExtension = System.IO.Path.GetExtension(strSecond);
            string strNewFirst = strFolder + System.IO.Path.DirectorySeparatorChar + strSecondName + strFirstExtension;
            string strNewSecond = strFolder + System.IO.Path.DirectorySeparatorChar + strFirstName + strSecondExtension;
            string strTemp = strFolder + System.IO.Path.DirectorySeparatorChar + StringLookup.GetString(1635239485) + strFirstExtension;
            int intStep;
            bool blnResult;

            // Any file already at the temp path is deleted first, because File.Move throws when
            // the destination exists.
            if (System.IO.File.Exists(strTemp))
                System.IO.File.Delete(strTemp);

            // intStep counts completed moves, so the catch knows which of them to undo.
            intStep = 0;
            try
            {
                System.IO.File.Move(strFirst, strTemp);
                intStep = 1;
                System.IO.File.Move(strSecond, strNewSecond);
                intStep = 2;
                System.IO.File.Move(strTemp, strNewFirst);
                intStep = 3;
                blnResult = true;
            }
            catch (System.Exception e)
            {
                // undo the moves that already happened
                try
                {
                    // Undo runs in reverse order: after two moves the renamed second file goes
                    // back first, then the temp file returns to the first name. A failure during
                    // undo is only logged, and the original error is still shown.
                    if (intStep >= 2)
                        System.IO.File.Move(strNewSecond, strSecond);
                    if (intStep >= 1)
                        System.IO.File.Move(strTemp, strFirst);
                }
                catch (System.Exception eRollback)
                {
                    ErrorReporter.Log(StringLookup.GetString(1635239468) + eRollback.Message);
                }

                AppHelper.ShowError(this.GetParentForm(), e.Message);
                blnResult = false;
            }

            return blnResult;
        }

        private void ucOptions_chkUseDeckImages_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                if (!this.mblnInitializing)
                {
                    // Writes the box to the deck config. When SetValue returns true, the deck
                    // image picker is reloaded with the new flag and the shell reloads and redraws
                    // its images. Skipped while loading, because ucOptions_LoadOptions sets this
                    // box under mblnInitializing.
                    bool blnUseDeckImages = this.chkUseDeckImages.IsChecked.GetValueOrDefault();
                    if (this.mlstrReadingConfig.SetValue(StringLookup.GetString(1635239540), blnUseDeckImages))
                    {
                        this.ucDeckImagePicker.LoadConfiguration(this.mtarDeck, true, this.mlstrReadingConfig, this.mlstrCardnames, blnUseDeckImages);
                        this.mtarDeck.GetShell().ReloadImages();
                        this.mtarDeck.GetShell().RedrawCards();
                    }
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdFreeSize_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            try
            {
                // -1 in the fixed-height key means no fixed size. ucOptions_Show_Fixed_Size treats
                // 0 or below as free, enabling the property-grid button and showing
                // mstrNoFixedSizeText.
                if (this.mlstrReadingConfig.SetValue(StringLookup.GetString(1635239565), -1))
                    ucOptions_Show_Fixed_Size();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cmdOpenInPropertyGrid_Click(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            // When AppHelper reports no editor, a BrowserDialog is shown modeless, owned by the
            // parent form, outside the try block. Otherwise a RecordEditorDialog opens modeless on
            // the deck folder path, owned by the shell window.
            if (!AppHelper.IsEditorAvailable())
            {
                BrowserDialog objProps = new BrowserDialog();
                this.GetParentForm().AddOwnedForm(objProps);
                objProps.Show();
                return;
            }

            try
            {
                RecordEditorDialog objPGForm;

                objPGForm = new RecordEditorDialog(AppHelper.GetDataFolder() + System.IO.Path.DirectorySeparatorChar
                    + this.mtarDeck.GetDeckFolderName(), String.Empty,
                    0, false);

                AppHelper.HostForm.GetShell().AddOwnedForm(objPGForm);
                objPGForm.AddClosedHandler(new EventHandler(this.ucOptions_PropertyGridForm_Closed));
                objPGForm.Show();
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_cboButtonLayout_SelectedIndexChanged(object objSender,
            System.Windows.Controls.SelectionChangedEventArgs objEventArgs)
        {
            // Nothing runs in the designer. A non-negative index is stored as text under the key
            // the constructor reads and is copied into the start panel's view-mode combo. Cast to
            // StartPanel.ViewMode, row and column modes switch the shell layout, and any other
            // index is only stored and mirrored.
            if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                return;

            if (this.cboButtonLayout.SelectedIndex >= 0)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635237926), System.Convert.ToString(this.cboButtonLayout.SelectedIndex));

                StartPanel.ViewMode Variation = (StartPanel.ViewMode)cboButtonLayout.SelectedIndex;
                AppHelper.HostForm.GetShell().GetStartPanel().GetViewModeCombo().SelectedIndex = cboButtonLayout.SelectedIndex;

                if (Variation == StartPanel.ViewMode.TOP_DECK_ROW)
                {
                    AppHelper.HostForm.GetShell().ShowRowLayout();
                    return;
                }

                if (Variation == StartPanel.ViewMode.TOP_DECK_COLUMN)
                {
                    AppHelper.HostForm.GetShell().ShowColumnLayout();
                }
            }
        }

        private void ucOptions_cboBackground_SelectedIndexChanged(object objSender,
            System.Windows.Controls.SelectionChangedEventArgs objEventArgs)
        {
            if (this.mblnInitializing)
                return;

            if (this.cboBackground.SelectedIndex < 0)
                return;

            String msg = String.Empty;

            // The index maps to one of three lookup values. ucOptions_Fill_Background_Types maps
            // the stored value back to an index, so the two mappings must stay in the same order.
            switch (this.cboBackground.SelectedIndex)
            {
                case 0:
                    msg = StringLookup.GetString(1635239533);
                    break;
                case 1:
                    msg = StringLookup.GetString(1635239839);
                    break;
                case 2:
                    msg = StringLookup.GetString(1635239856);
                    break;
            }

            SettingsStore.SetValue(StringLookup.GetString(1635239850), msg);  // Background Type
        }

        private void ucOptions_cboDrawingQuestionResults_SelectedIndexChanged(object objSender,
            System.Windows.Controls.SelectionChangedEventArgs objEventArgs)
        {
            if (this.mblnInitializing)
                return;

            if (this.cboDrawingColorQuestionResults.SelectedIndex < 0)
                return;

            String msg = String.Empty;

            // Indexes 0 and 1 store the same lookup values that ucOptions_Fill_Drawing_Colors
            // compares against when it restores this combo.
            switch (this.cboDrawingColorQuestionResults.SelectedIndex)
            {
                case 0:
                    msg = StringLookup.GetString(1635239876);
                    break;
                case 1:
                    msg = StringLookup.GetString(1635239923);
                    break;
            }

            SettingsStore.SetValue(StringLookup.GetString(1635239935), msg);
        }

        private void ucOptions_cboDrawingColorsOtherTarotTabs_SelectedItemChanged(object objSender,
            System.Windows.Controls.SelectionChangedEventArgs objEventArgs)
        {
            if (this.mblnInitializing)
                return;

            if (this.cboDrawingColorsOtherTarotTabs.SelectedIndex < 0)
                return;

            String msg = String.Empty;

            // Index 1 stores a value whose item text comes from a different lookup string;
            // ucOptions_Fill_Drawing_Colors matches on the stored value, not on the text, so this
            // pairing has to stay in step with it.
            switch (this.cboDrawingColorsOtherTarotTabs.SelectedIndex)
            {
            case 0:
                msg = StringLookup.GetString(1635239876);
                break;
            case 1:
                msg = StringLookup.GetString(1635227194);
                break;
            case 2:
                msg = StringLookup.GetString(1635239923);
                break;
            }

            SettingsStore.SetValue(StringLookup.GetString(1635239710), msg);
        }

        /// <summary>
        /// Opens a file picker in the folder of the last chosen file if that file still exists,
        /// otherwise in the documents folder. Cancel or an empty file name returns inside the try,
        /// and the finally still disposes the dialog. Only an actual choice is stored, previewed
        /// and announced through PreviewChanged.
        /// </summary>
        private void ucOptions_BrowseForDeck()
        {
            System.String strPath = String.Empty;
            String strLastDeckFound = String.Empty;

            System.Windows.Forms.OpenFileDialog objDialog = new System.Windows.Forms.OpenFileDialog();
            try
            {
                // get last path used
                strLastDeckFound = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635239742), String.Empty));
                String filter;
                // if no path, or if path doesn't exist, then...
                if (strLastDeckFound != string.Empty && System.IO.File.Exists(strLastDeckFound))
                {
                    System.IO.FileInfo objLastDeck = new System.IO.FileInfo(strLastDeckFound);
                    objDialog.InitialDirectory = objLastDeck.Directory.FullName;
                }
                else
                {
                    objDialog.InitialDirectory = AppHelper.GetDocumentsFolder();
                }

                // The filter is six lookup segments joined with no separator added between them,
                // so each segment carries its own delimiters.
                filter = StringLookup.GetString(1635239760);
                filter += StringLookup.GetString(1635240096);
                filter += StringLookup.GetString(1635240182);
                filter += StringLookup.GetString(1635239973);
                filter += StringLookup.GetString(1635240052);
                filter += StringLookup.GetString(1635240344);

                objDialog.Filter = filter;
                objDialog.AddExtension = true;
                if (objDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel || objDialog.FileName == String.Empty)
                    return;
                strPath = objDialog.FileName;
            }
            finally
            {
                objDialog.Dispose();
            }

            SettingsStore.SetValue(StringLookup.GetString(1635239742), strPath);

            ucOptions_Generate_Preview();

            if (this.PreviewChanged != null)
                this.PreviewChanged(this, new System.EventArgs());
        }

        private void ucOptions_chkShowTarotCardEdge_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Stores the on or off lookup value for the box and refreshes nothing. Loaded
                // reads this key back with the off value as default.
                SettingsStore.SetValue(StringLookup.GetString(1635240375), this.chkShowTarotCardEdge.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkShowTarotCardEdgeOffTarotTabLayouts_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240400), this.chkShowTarotCardEdgeOffTarotTabLayouts.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkShowTarotCardEdgeOnQuestionResults_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Unlike the plain edge boxes, this one also pushes the flag into AppHelper, then
                // refreshes the shell cards and the host display at once.
                AppHelper.SetShowCardEdge(this.chkShowTarotCardEdgeOnQuestionResults.IsChecked.GetValueOrDefault());
                SettingsStore.SetValue(StringLookup.GetString(1635240394), this.chkShowTarotCardEdgeOnQuestionResults.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));

                // refresh form
                AppHelper.HostForm.GetShell().RefreshCards();
                AppHelper.HostForm.RefreshDisplay();
            }
        }

        private void ucOptions_chkPrintFormsOnlySymbolCards_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Stores the box, then raises OptionsChanged. Loaded reads the key with the on
                // value as default, so a fresh store shows this box checked.
                if (this.chkPrintFormsOnlySymbolCards.IsChecked.GetValueOrDefault())
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240444), StringLookup.GetString(1635227585));
                }
                else
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240444), StringLookup.GetString(1635227605));
                }

                // fire a custom event that will cause the host to redraw
                if (this.OptionsChanged != null)
                    OptionsChanged(this, new System.EventArgs());
            }
        }

        private void ucOptions_chkAnimateCards_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240425), this.chkAnimateCards.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkLinkCardsToSymbols_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Reads cmdUseDealingDeckLinkedToQuestionDeck and writes the key that the
                // rotations button checks before offering to uncheck that box, then raises
                // OptionsChanged.
                SettingsStore.SetValue(StringLookup.GetString(1635229300), this.cmdUseDealingDeckLinkedToQuestionDeck.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
                if (this.OptionsChanged != null)
                    this.OptionsChanged(this, new System.EventArgs());
            }
        }

        private void ucOptions_chkDefaultTransparency_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            // The slider's enabled state and background follow the box even while loading, so the
            // assignment in Loaded sets the slider's look. Only the stored value is skipped during
            // initialization.
            if (this.chkDefaultTransparency.IsChecked.GetValueOrDefault())
            {
                this.sldDefaultTransparency.IsEnabled = true;
                this.sldDefaultTransparency.Background = new System.Windows.Media.SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.Window));
                if (!this.mblnInitializing)
                    SettingsStore.SetValue(StringLookup.GetString(1635240196), StringLookup.GetString(1635227585));
            }
            else
            {
                this.sldDefaultTransparency.IsEnabled = false;
                this.sldDefaultTransparency.Background = new System.Windows.Media.SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.Control));
                if (!this.mblnInitializing)
                    SettingsStore.SetValue(StringLookup.GetString(1635240196), StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkUseTransparency_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            // Enables and shades sldTransparency to match the box.
            if (this.chkUseTransparency.IsChecked.GetValueOrDefault())
            {
                this.sldTransparency.IsEnabled = true;
                this.sldTransparency.Background = new System.Windows.Media.SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.Window));
            }
            else
            {
                this.sldTransparency.IsEnabled = false;
                this.sldTransparency.Background = new System.Windows.Media.SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.Control));
            }

            // Outside loading, the box is written to the deck config under the same key that the
            // default-transparency box writes in SettingsStore. The deck window's transparency is
            // switched only when that write returns true.
            if (!this.mblnInitializing && ucOptions_Validate_Is_Different_From(StringLookup.GetString(1635240196), this.chkUseTransparency.IsChecked))
                this.mtarDeck.SetTransparency(this.chkUseTransparency.IsChecked.GetValueOrDefault());
        }

        private void ucOptions_chkRememberWindow_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240254), this.chkRememberWindow.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkConfirmExit_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240276), this.chkConfirmExit.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkShowToolbar_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240304), this.chkShowToolbar.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkShowStatusBar_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240300), this.chkShowStatusBar.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkCheckForUpdates_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Besides storing the value, passes the state to Program.SetPendingUpdate.
                SettingsStore.SetValue(StringLookup.GetString(1635240589), this.chkCheckForUpdates.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
                Program.SetPendingUpdate(this.chkCheckForUpdates.IsChecked.GetValueOrDefault());
            }
        }

        private void ucOptions_chkUseGlobalImages_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                if (this.chkUseGlobalImages.IsChecked.GetValueOrDefault())
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240611), StringLookup.GetString(1635227585));
                    return;
                }

                SettingsStore.SetValue(StringLookup.GetString(1635240611), StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkSingleWindow_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Checking stores the on value for this key and the off value for a second key,
                // and unchecks remember-window. Whether checked or not, remember-window stays
                // enabled only while single-window is unchecked, the same rule Loaded applies.
                if (this.chkSingleWindow.IsChecked.GetValueOrDefault())
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240664), StringLookup.GetString(1635227585));
                    SettingsStore.SetValue(StringLookup.GetString(1635240650), StringLookup.GetString(1635227605));
                    this.chkRememberWindow.IsChecked = false;
                }
                else
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240664), StringLookup.GetString(1635227605));
                }

                this.chkRememberWindow.IsEnabled = this.chkSingleWindow.IsChecked == false;
            }
        }

        private void ucOptions_chkFixedLayout_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Stores 1 or 0 in the deck config under the key that ucOptions_LoadDeck reads
                // with BoolParser.ToInt32 and compares to 1. OptionsChanged fires only when the
                // write returns true.
                if (ucOptions_Validate_Is_Different_From(StringLookup.GetString(1635229001), this.chkFixedLayout.IsChecked.GetValueOrDefault() ? 1 : 0) &&
                    this.OptionsChanged != null)
                    this.OptionsChanged(this, new System.EventArgs());
            }
        }

        private void ucOptions_chkShowTips_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                SettingsStore.SetValue(StringLookup.GetString(1635240673), this.chkShowTips.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_chkDisplayNumeralCardsInLayouts_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                if (this.chkDisplayNumeralCardsInLayouts.IsChecked.GetValueOrDefault())
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635240476), StringLookup.GetString(1635227585));
                    return;
                }

                SettingsStore.SetValue(StringLookup.GetString(1635240476), StringLookup.GetString(1635227605));
            }
        }

        private void ucOptions_lstSelectedTarotDecks_SelectedItemChanged(object objSender,
            System.Windows.Controls.SelectionChangedEventArgs objEventArgs)
        {
            // Any new selection re-enables the apply button; ucOptions_Select_Language disables it
            // again after a language is applied.
            this.btnApplyLanguage.IsEnabled = true;
        }

        private void ucOptions_lstSelectedTarotDecks_MouseDoubleClick(object objSender,
            System.Windows.Input.MouseButtonEventArgs objEventArgs)
        {
            try
            {
                if (this.lstSelectedTarotDecks.SelectedItem != null)
                {
                    ucOptions_Select_Language();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Re-translates the captions and refills the two combos, so their items use the new
        /// localized texts; the current selections are restored from SettingsStore.
        /// </summary>
        internal void ucOptions_Language_Changed(object objSender, System.EventArgs objEventArgs)
        {
            this.ucOptions_Localize(true);
        }

        private void ucOptions_PropertyGridForm_Closed(object objSender, System.EventArgs objEventArgs)
        {
        }

        private void ucOptions_GlobalImagePicker_Changed(object objSender, System.EventArgs objEventArgs)
        {
            try
            {
                // While the deck config's use-deck-images value, lowercased, equals the on value,
                // a change in the global picker is not reloaded and a message is shown instead.
                // Otherwise the shell reloads and redraws its images.
                if (System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635239540), StringLookup.GetString(1635227605))).ToLower() == StringLookup.GetString(1635227585))
                {
                    String msg = Localizer.Translate(StringLookup.GetString(1635240542));
                    MessageDialog.Show(this.GetParentForm(), msg, AppHelper.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    AppHelper.HostForm.GetShell().ReloadImages();
                    AppHelper.HostForm.GetShell().RedrawCards();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_DeckImagePicker_Changed(object objSender, System.EventArgs objEventArgs)
        {
            try
            {
                // Reloads only when the deck being edited is the host window; edits for another
                // deck window do not touch the shell.
                if (this.mtarDeck == AppHelper.HostForm)
                {
                    AppHelper.HostForm.GetShell().ReloadImages();
                    AppHelper.HostForm.GetShell().RedrawCards();
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        private void ucOptions_radLayoutOption_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Both layout radios share this handler. The stored value follows
                // radLayoutOptionOn alone, so checking Off stores the off value.
                SettingsStore.SetValue(StringLookup.GetString(1635240893), this.radLayoutOptionOn.IsChecked.GetValueOrDefault() ? StringLookup.GetString(1635227585) : StringLookup.GetString(1635227605));
                if (this.OptionsChanged != null)
                    this.OptionsChanged(this, new System.EventArgs());
            }
        }

        private void ucOptions_radHostOption_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Passes the On radio's state to the host window instead of writing SettingsStore.
                // Loaded takes the starting state from a SettingsStore key that defaults to on.
                AppHelper.HostForm.SetHostOption(this.radHostOptionOn.IsChecked.GetValueOrDefault());
            }
        }

        private void ucOptions_radBackgroundImage_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Stores one lookup value when the colour radio is checked and another otherwise.
                // Loaded checks the colour radio only for the first value and the tiled radio for
                // anything else.
                SettingsStore.SetValue(StringLookup.GetString(1635240912), this.radBackgroundImageColor.IsChecked.GetValueOrDefault() ?
                    StringLookup.GetString(1635240931) : StringLookup.GetString(1635240909));
            }
        }

        private void ucOptions_radNoBackgroundXOpacity_Checked(object objSender,
            System.Windows.RoutedEventArgs objEventArgs)
        {
            if (!this.mblnInitializing)
            {
                // Writes the fixed lookup value that Loaded recognises as no background deck into
                // the same key the folder browser uses, disables browsing and clears the text.
                // Unchecking only re-enables the browse button and keeps the stored value.
                if (this.radNoBackgroundXOpacity.IsChecked.GetValueOrDefault())
                {
                    SettingsStore.SetValue(StringLookup.GetString(1635238864), StringLookup.GetString(1635240720));
                    this.btnBrowseBackgroundFolder.IsEnabled = false;
                    this.txtBackgroundImageFile.Text = string.Empty;
                    return;
                }

                this.btnBrowseBackgroundFolder.IsEnabled = true;
            }
        }

        /// <summary>
        /// Fills every control from SettingsStore, the deck config and AppHelper. It does nothing
        /// in the designer or before ucOptions_Initialize_Form has supplied a deck window. Any
        /// exception is shown in a WPF message box and ends the load at that point.
        /// </summary>
        private void ucOptions_Loaded(object objSender, System.Windows.RoutedEventArgs objEventArgs)
        {
            System.Drawing.Font objFont;
            String strError;

            try
            {
                if (WpfInteropHelper.IsInDesignMode())
                    return;

                if (this.mtarDeck == null)
                    return;

                // Each picker handler is passed to RemoveChanged before AddChanged, so a second
                // Loaded event leaves a single subscription, provided removal matches an equal
                // delegate.
                this.ucDeckImagePicker.RemoveChanged(new System.EventHandler(this.ucOptions_DeckImagePicker_Changed));
                this.ucGlobalImagePicker.RemoveChanged(new System.EventHandler(this.ucOptions_GlobalImagePicker_Changed));
                this.ucDeckImagePicker.AddChanged(new System.EventHandler(this.ucOptions_DeckImagePicker_Changed));
                this.ucGlobalImagePicker.AddChanged(new System.EventHandler(this.ucOptions_GlobalImagePicker_Changed));

                // LoadDeck has to run before the global picker and LoadOptions, because both read
                // mlstrReadingConfig and mlstrCardnames. Localize(false) has to run before the
                // list fills below, because it sets the localized combo texts they add.
                this.ucGlobalImagePicker.IsEnabled = true;
                ucOptions_LoadDeck();
                this.ucGlobalImagePicker.LoadConfiguration(AppHelper.HostForm, false, this.mlstrReadingConfig, this.mlstrCardnames, true);
                ucOptions_LoadOptions();
                ucOptions_Localize(false);

                try
                {
                    this.mblnInitializing = true;

                    // Assignments in this block fire the controls' handlers, which see
                    // mblnInitializing and skip their writes. The slider handlers still update
                    // their labels.
                    this.sldRotationsPerSecond.Value = System.Convert.ToDouble(this.mtarDeck.GetCardOpacity());
                    this.lblRotationsPerSecondValue.Text = this.sldRotationsPerSecond.Value.ToString();
                    this.bdrCardCorner.CornerRadius = new System.Windows.CornerRadius(this.sldRotationsPerSecond.Value);
                    this.chkFixedLayout.IsChecked = this.mtarDeck.GetFixedLayout();

                    // Each box compares the stored text with the on value, and a missing key
                    // yields the default given. On a fresh store, print-forms and update-check
                    // start checked, while toolbar and status bar start unchecked.
                    this.chkPrintFormsOnlySymbolCards.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240444), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.chkCheckForUpdates.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240589), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.chkDefaultTransparency.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240196), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    // The default-transparency level goes through BoolParser.ToInt32 with a lookup
                    // default before it becomes the slider value.
                    this.sldDefaultTransparency.Value = BoolParser.ToInt32(SettingsStore.GetValue(StringLookup.GetString(1635250660), StringLookup.GetString(1635250508)));
                    this.chkUseTransparency.IsChecked = this.mtarDeck.GetTransparency();
                    this.sldTransparency.Value = System.Convert.ToDouble(this.mtarDeck.GetTransparencyLevel());

                    this.radLayoutOptionOn.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240893), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.radLayoutOptionOff.IsChecked = !this.radLayoutOptionOn.IsChecked;

                    this.radHostOptionOn.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635250548), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.radHostOptionOff.IsChecked = !this.radHostOptionOn.IsChecked;

                    this.chkUseGlobalImages.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240611), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkDisplayNumeralCardsInLayouts.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240476), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkSingleWindow.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240664), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkRememberWindow.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240254), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.chkAnimateCards.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240425), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.cmdUseDealingDeckLinkedToQuestionDeck.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635229300), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkRememberWindow.IsEnabled = this.chkSingleWindow.IsChecked == false;

                    this.chkShowToolbar.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240304), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkShowStatusBar.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240300), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkShowTips.IsChecked = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635240673), StringLookup.GetString(1635227585))) == StringLookup.GetString(1635227585);
                    this.chkShowTarotCardEdge.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240375), StringLookup.GetString(1635227605)) == StringLookup.GetString(1635227585);
                    this.chkShowTarotCardEdgeOffTarotTabLayouts.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240400), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.chkShowTarotCardEdgeOnQuestionResults.IsChecked = (string)SettingsStore.GetValue(StringLookup.GetString(1635240394), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585);
                    this.chkConfirmExit.IsChecked = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635240276), StringLookup.GetString(1635227605))) == StringLookup.GetString(1635227585);

                    String strImageMode = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635240912), StringLookup.GetString(1635240931)));
                    this.radBackgroundImageColor.IsChecked = strImageMode == StringLookup.GetString(1635240931);
                    this.radBackgroundImageTiled.IsChecked = strImageMode != StringLookup.GetString(1635240931);

                    bool blnFirst = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635239451), StringLookup.GetString(1635227585))) == StringLookup.GetString(1635227585);
                    ucOptions_Show_Order(blnFirst);

                    // The stored default deck is compared with a fixed lookup value, the same one
                    // radNoBackgroundXOpacity writes. A match selects the none radio with browsing
                    // disabled, and anything else is shown as a folder name.
                    String strDefaultDeck = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635238864), StringLookup.GetString(1635240720)));
                    if (strDefaultDeck == StringLookup.GetString(1635240720))
                    {
                        this.radNoBackgroundXOpacity.IsChecked = true;
                        this.btnBrowseBackgroundFolder.IsEnabled = false;
                        this.txtBackgroundImageFile.Text = string.Empty;
                    }
                    else
                    {
                        this.radBackgroundFolder.IsChecked = true;
                        this.btnBrowseBackgroundFolder.IsEnabled = true;
                        this.txtBackgroundImageFile.Text = strDefaultDeck;
                    }

                    // Stored text is converted to an int. A non-numeric value throws into the
                    // outer catch, which skips the folder, font, preview and shortcut setup below.
                    this.sldDisplayScale.Value = System.Convert.ToInt32(System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635250462), StringLookup.GetString(1635236337))));

                    ucOptions_Fill_Languages();
                    ucOptions_Fill_Background_Types();
                    ucOptions_Fill_Drawing_Colors();
                }
                finally
                {
                    this.mblnInitializing = false;
                }

                // The folder text boxes are filled after initialization ends; these are plain text
                // assignments and write no settings.
                this.txtDataFolder.Text = AppHelper.GetDataFolder();
                this.txtCardFolder.Text = AppHelper.GetCardFolder();
                this.txtBackFolder.Text = AppHelper.GetBackFolder();
                this.txtBackgroundFolder.Text = AppHelper.GetBackgroundFolder();
                this.txtSoundFolder.Text = AppHelper.GetSoundFolder();
                this.txtLayoutFolder.Text = AppHelper.GetLayoutFolder();

                objFont = AppHelper.GetCardFont();
                this.txtSampleFont.FontFamily = new System.Windows.Media.FontFamily(objFont.FontFamily.Name);
                // Only exact Regular, Bold or Italic styles are mapped. A combined style such as
                // Bold plus Italic matches no case, and the sample keeps its current weight and
                // style.
                switch (objFont.Style)
                {
                    case System.Drawing.FontStyle.Regular:
                        this.txtSampleFont.FontWeight = System.Windows.FontWeights.Normal;
                        this.txtSampleFont.FontStyle = System.Windows.FontStyles.Normal;
                        break;
                    case System.Drawing.FontStyle.Bold:
                        this.txtSampleFont.FontWeight = System.Windows.FontWeights.Bold;
                        this.txtSampleFont.FontStyle = System.Windows.FontStyles.Normal;
                        break;
                    case System.Drawing.FontStyle.Italic:
                        this.txtSampleFont.FontWeight = System.Windows.FontWeights.Normal;
                        this.txtSampleFont.FontStyle = System.Windows.FontStyles.Italic;
                        break;
                }
                this.txtSampleFont.FontSize = objFont.Size;

                // The preview and the shortcut label lists come last. The shortcut buttons index
                // into those lists, so they work only after Loaded reaches this point.
                ucOptions_Generate_Preview();
                ucOptions_Load_Shortcuts();
            }
            catch (System.Exception e)
            {
                // The message joins the exception message, a separator, the stack trace and, if
                // present, the inner exception's message.
                strError = e.Message + StringLookup.GetString(1635250822) + e.StackTrace;
                if (e.InnerException != null)
                    strError += e.InnerException.Message;
                System.Windows.MessageBox.Show(StringLookup.GetString(1635250874) + strError);
            }
        }

        #endregion

        #region sliders
        private void sldFolderLimit_ValueChanged(object objSender,
            System.Windows.RoutedPropertyChangedEventArgs<double> objEventArgs)
        {
        }

        private void sldRotationsPerSecond_DragStarted(object objSender,
            System.Windows.Controls.Primitives.DragStartedEventArgs objEventArgs)
        {
            this.mblnCardOpacityAdjusting = true;
        }

        /// <summary>
        /// Saves the released value once, then clears the flag; ValueChanged events during the drag
        /// skipped their saves.
        /// </summary>
        private void sldRotationsPerSecond_DragCompleted(object objSender,
            System.Windows.Controls.Primitives.DragCompletedEventArgs objEventArgs)
        {
            ucOptions_Save_Rotations(((System.Windows.Controls.Slider)objSender).Value);
            this.mblnCardOpacityAdjusting = false;
        }

        /// <summary>
        /// Does nothing before the control is loaded. The label shows the truncated integer, so
        /// 37.8 shows 37, while the corner radius uses the exact double. The save is skipped
        /// mid-drag and during loading.
        /// </summary>
        private void ucOptions_sldRotationsPerSecond_ValueChanged(object objSender,
            System.Windows.RoutedPropertyChangedEventArgs<double> objEventArgs)
        {
            if (!this.IsLoaded)
                return;

            this.lblRotationsPerSecondValue.Text = ((int)this.sldRotationsPerSecond.Value).ToString();
            this.bdrCardCorner.CornerRadius = new System.Windows.CornerRadius(this.sldRotationsPerSecond.Value);

            if (this.mblnCardOpacityAdjusting)
                return;

            if (this.mblnInitializing)
                return;

            ucOptions_Save_Rotations(((System.Windows.Controls.Slider)objSender).Value);
        }

        /// <summary>
        /// Ignores whether the write changed anything, so slider moves never raise OptionsChanged;
        /// the rotations button is the path that does.
        /// </summary>
        private void ucOptions_Save_Rotations(double dblValue)
        {
            ucOptions_Validate_Is_Different_From(StringLookup.GetString(1635229030), (int)dblValue);
        }

        private void ucOptions_sldTransparency_ValueChanged(object objSender,
            System.Windows.RoutedPropertyChangedEventArgs<double> objEventArgs)
        {
            if (!this.IsLoaded)
                return;

            this.lblTransparencyValue.Text = ((int)this.sldTransparency.Value).ToString() + StringLookup.GetString(1635236589);

            // The level goes to the deck config, while the default-transparency slider writes the
            // same key to SettingsStore. OptionsChanged follows only a reported change.
            if (!this.mblnInitializing && ucOptions_Validate_Is_Different_From(StringLookup.GetString(1635250660), (int)this.sldTransparency.Value) &&
                this.OptionsChanged != null)
                this.OptionsChanged(this, new System.EventArgs());
        }

        private void ucOptions_sldDefaultTransparency_ValueChanged(object objSender,
            System.Windows.RoutedPropertyChangedEventArgs<double> objEventArgs)
        {
            if (!this.IsLoaded)
                return;

            // The label shows the truncated percentage with a suffix. Outside loading, the value
            // is stored in SettingsStore as text.
            this.lblDefaultTransparencyValue.Text = ((int)this.sldDefaultTransparency.Value).ToString() + StringLookup.GetString(1635236589);

            if (this.mblnInitializing)
                return;

            SettingsStore.SetValue(StringLookup.GetString(1635250660), System.Convert.ToString((int)this.sldDefaultTransparency.Value));
        }

        private void sldDisplayScale_DragStarted(object objSender,
            System.Windows.Controls.Primitives.DragStartedEventArgs objEventArgs)
        {
            this.mblnDisplayScaleAdjusting = true;
        }

        private void sldDisplayScale_DragCompleted(object objSender,
            System.Windows.Controls.Primitives.DragCompletedEventArgs objEventArgs)
        {
            // Saves once at release and then clears the flag, so one drag gives one card refresh.
            ucOptions_Save_Display_Scale(((System.Windows.Controls.Slider)objSender).Value);
            this.mblnDisplayScaleAdjusting = false;
        }

        private void ucOptions_sldDisplayScale_ValueChanged(object objSender,
            System.Windows.RoutedPropertyChangedEventArgs<double> objEventArgs)
        {
            if (!this.IsLoaded)
                return;

            if (this.mblnDisplayScaleAdjusting)
                return;

            if (this.mblnInitializing)
                return;

            // Uses NewValue from the event; skipped mid-drag and while loading.
            ucOptions_Save_Display_Scale(objEventArgs.NewValue);
        }

        private void ucOptions_Save_Display_Scale(double dblValue)
        {
            // The scale is stored as a truncated int, so 125.6 is stored as 125. The shell cards
            // and the host display are refreshed right away.
            SettingsStore.SetValue(StringLookup.GetString(1635250462), (int)dblValue);
            AppHelper.HostForm.GetShell().RefreshCards();
            AppHelper.HostForm.RefreshDisplay();
        }
        #endregion

        private void ucOptions_txtDeckInfo_TextChanged(object objSender,
            System.Windows.Controls.TextChangedEventArgs objEventArgs)
        {
            // The refresh-symbol button is enabled here and disabled by ucOptions_SaveGrids after
            // a successful write, so it stays enabled from an edit until the next save.
            this.btnRefreshSymbolOptions.IsEnabled = true;
        }

        #endregion

        #region other system
        internal MainForm GetHostForm()
        {
            return this.mtarDeck;
        }

        internal int GetSelectedTabIndex()
        {
            return this.mTarotTabControl.SelectedIndex;
        }

        internal int GetSelectedDeckTabIndex()
        {
            return this.mOtherTarotTabControl.SelectedIndex;
        }

        internal int GetSelectedGlobalTabIndex()
        {
            return this.mMiscellaneousTabControl.SelectedIndex;
        }

        /// <summary>
        /// Finds the Windows Forms window that hosts this WPF control. It goes from the control's
        /// HwndSource to the owning ElementHost and then to that host's form, and falls back to the
        /// shell window when the control has no source yet or is not inside an ElementHost.
        /// </summary>
        internal System.Windows.Forms.Form GetParentForm()
        {
            System.Windows.Interop.HwndSource objSource;
            objSource = System.Windows.PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (objSource == null)
                return AppHelper.HostForm.GetShell();

            System.Windows.Forms.Integration.ElementHost objElementHost;
            objElementHost = System.Windows.Forms.Control.FromChildHandle(objSource.Handle) as
                System.Windows.Forms.Integration.ElementHost;
            if (objElementHost == null)
                return AppHelper.HostForm.GetShell();

            return objElementHost.FindForm();
        }

        internal System.Windows.Controls.ComboBox GetViewModeCombo()
        {
            return this.cboButtonLayout;
        }

        // Subscriptions of the windows that follow these changes (PreviewForm, SpreadsWindow,
        // CollectionForm, SubsetWindow).
        internal void AddPreviewChangedHandler(EventHandler handler)
        {
            this.PreviewChanged += handler;
        }

        internal void AddOptionsChangedHandler(EventHandler handler)
        {
            this.OptionsChanged += handler;
        }

        internal void AddCardFolderChangedHandler(EventHandler handler)
        {
            this.CardFolderChanged += handler;
        }

        internal void AddBackFolderChangedHandler(EventHandler handler)
        {
            this.BackFolderChanged += handler;
        }

        // Each window removes its subscription when it closes.
        internal void RemovePreviewChangedHandler(EventHandler handler)
        {
            this.PreviewChanged -= handler;
        }

        internal void RemoveOptionsChangedHandler(EventHandler handler)
        {
            this.OptionsChanged -= handler;
        }

        internal void RemoveCardFolderChangedHandler(EventHandler handler)
        {
            this.CardFolderChanged -= handler;
        }

        internal void RemoveBackFolderChangedHandler(EventHandler handler)
        {
            this.BackFolderChanged -= handler;
        }

        /// <summary>
        /// Points the panel at another deck window. Returns without changes if that deck's folder
        /// does not exist under the data folder. Otherwise it saves the current deck's edits,
        /// switches mtarDeck, reloads the deck files and options, and resets the sliders, boxes,
        /// titles and card previews for the new deck.
        /// </summary>
        internal void ucOptions_Initialize_Form(MainForm enmTarotDeck)
        {
            try
            {
                String strPath = AppHelper.GetDataFolder();
                if (!System.IO.Directory.Exists(strPath + System.IO.Path.DirectorySeparatorChar + enmTarotDeck.GetDeckFolderName()))
                    return;

                // Set before the save and reloads so the control assignments below do not write
                // back. The early return above also passes through the finally, which clears the
                // flag again.
                this.mblnInitializing = true;

                // save the current deck settings before switching
                if (this.mlstrReadingConfig != null)
                    this.ucOptions_SaveGrids();

                // save reference to deck
                this.mtarDeck = enmTarotDeck;

                // load deck data
                this.ucOptions_LoadDeck();
                // LoadDeck and LoadOptions run after mtarDeck is reassigned because both read the
                // new deck's folder and config. The old deck's values were saved just before,
                // whenever a config was already loaded; on the first call there is none and the
                // save is skipped.
                this.ucOptions_LoadOptions();

                this.sldRotationsPerSecond.Value = System.Convert.ToDouble(enmTarotDeck.GetCardOpacity());
                this.bdrCardCorner.CornerRadius = new System.Windows.CornerRadius(this.sldRotationsPerSecond.Value);

                // set checkboxes
                this.chkFixedLayout.IsChecked = enmTarotDeck.GetFixedLayout();
                this.chkUseTransparency.IsChecked = enmTarotDeck.GetTransparency();

                this.sldTransparency.Value = System.Convert.ToDouble(enmTarotDeck.GetTransparencyLevel());

                // The fixed-size display and subtitle use the new deck's config and folder name,
                // so they follow the reloads.
                this.ucOptions_Show_Fixed_Size();
                this.ucToolbar.SetTitle(Localizer.Translate(StringLookup.GetString(1635240496)), ToolbarControl.IconKind.OPTIONS_ICON);
                this.lblDeckSubtitle.Text = Localizer.Translate(StringLookup.GetString(1635240482)).Replace(StringLookup.GetString(1635226022), this.mtarDeck.GetDeckFolderName());
                this.ucOptions_ShowTarotCardImages();
            }
            finally
            {
                this.mblnInitializing = false;
            }
        }

        internal void RaiseRefreshRequested()
        {
            if (this.RefreshRequested != null)
                this.RefreshRequested(this, new System.EventArgs());
        }

        #endregion

        #region private functions

        /// <summary>
        /// Lists the languages found as subfolders of the startup folder and selects the entry for
        /// the current culture. An error while listing is shown together with a lookup prefix.
        /// </summary>
        private void ucOptions_Fill_Languages()
        {
            try
            {
                this.lstSelectedTarotDecks.Items.Clear();

                System.IO.DirectoryInfo objStartupFolder = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                foreach (System.IO.DirectoryInfo objFolder in objStartupFolder.GetDirectories())
                {
                    // A folder qualifies when its name is not exactly two characters and it holds
                    // a marker file named by a lookup string; a folder named fr-FR can qualify, fr
                    // never does.
                    if (objFolder.Name.Length != 2 &&
                        System.IO.File.Exists(objFolder.FullName + System.IO.Path.DirectorySeparatorChar + StringLookup.GetString(1635240568)))
                    {
                        try
                        {
                            // A name that CreateSpecificCulture rejects is skipped silently. Each
                            // item shows the parent culture's NativeName and keeps the culture
                            // name as its value for ucOptions_Select_Language.
                            System.Globalization.CultureInfo objCulture = System.Globalization.CultureInfo.CreateSpecificCulture(objFolder.Name);
                            this.lstSelectedTarotDecks.Items.Add(new LabelPair(objCulture.Parent.NativeName, objCulture.Name));

                            if (objCulture.Name == Program.GetCurrentCulture().Name)
                                this.lstSelectedTarotDecks.SelectedItem = this.lstSelectedTarotDecks.Items[this.lstSelectedTarotDecks.Items.Count - 1];
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), StringLookup.GetString(1635240854) + e.Message);
            }
        }

        /// <summary>
        /// Rebuilds the three combo items from the localized texts and selects the index that
        /// matches the stored lookup value. A missing or unknown value falls back to index 0. The
        /// default passed to GetValue is the localized text itself, which matches no case and so
        /// also ends at index 0.
        /// </summary>
        private void ucOptions_Fill_Background_Types()
        {
            String strType = (string)SettingsStore.GetValue(StringLookup.GetString(1635239850), this.mstrBackgroundDefaultText);

            this.cboBackground.Items.Clear();
            this.cboBackground.Items.Add(this.mstrBackgroundDefaultText);
            this.cboBackground.Items.Add(this.mstrBackgroundSecondText);
            this.cboBackground.Items.Add(this.mstrBackgroundThirdText);

            if (strType == StringLookup.GetString(1635239533))
            {
                this.cboBackground.SelectedIndex = 0;
                return;
            }

            if (strType == StringLookup.GetString(1635239839))
            {
                this.cboBackground.SelectedIndex = 1;
                return;
            }

            if (strType == StringLookup.GetString(1635239856))
            {
                this.cboBackground.SelectedIndex = 2;
                return;
            }

            this.cboBackground.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds both colour combos with translated items and restores each selection from its
        /// stored lookup value. A value that matches no case leaves the combo with no selection,
        /// since Items.Clear removed the previous one.
        /// </summary>
        private void ucOptions_Fill_Drawing_Colors()
        {
            String strColor = (string)SettingsStore.GetValue(StringLookup.GetString(1635239935), StringLookup.GetString(1635239876));

            this.cboDrawingColorQuestionResults.Items.Clear();
            this.cboDrawingColorQuestionResults.Items.Add(Localizer.Translate(StringLookup.GetString(1635239876)));
            this.cboDrawingColorQuestionResults.Items.Add(Localizer.Translate(StringLookup.GetString(1635239923)));

            if (strColor == StringLookup.GetString(1635239876))
                this.cboDrawingColorQuestionResults.SelectedIndex = 0;
            else if (strColor == StringLookup.GetString(1635239923))
                this.cboDrawingColorQuestionResults.SelectedIndex = 1;

            strColor = (string)SettingsStore.GetValue(StringLookup.GetString(1635239710), StringLookup.GetString(1635239876));

            this.cboDrawingColorsOtherTarotTabs.Items.Clear();
            this.cboDrawingColorsOtherTarotTabs.Items.Add(Localizer.Translate(StringLookup.GetString(1635239876)));
            this.cboDrawingColorsOtherTarotTabs.Items.Add(Localizer.Translate(StringLookup.GetString(1635240880)));
            this.cboDrawingColorsOtherTarotTabs.Items.Add(Localizer.Translate(StringLookup.GetString(1635239923)));

            if (strColor == StringLookup.GetString(1635239876))
            {
                this.cboDrawingColorsOtherTarotTabs.SelectedIndex = 0;
                return;
            }

            if (strColor == StringLookup.GetString(1635227194))
            {
                this.cboDrawingColorsOtherTarotTabs.SelectedIndex = 1;
                return;
            }

            if (strColor == StringLookup.GetString(1635239923))
                this.cboDrawingColorsOtherTarotTabs.SelectedIndex = 2;
        }

        /// <summary>
        /// Reads the deck's two files from its folder, builds the path with a trailing separator
        /// and replaces both config objects, then copies the metadata and the fixed-layout flag
        /// into the text boxes and checkbox. Any failure, such as a missing file, is logged and
        /// leaves the controls as they were.
        /// </summary>
        private void ucOptions_LoadDeck()
        {
            try
            {
                String strFile = String.Empty;
                String strDeckFolder = AppHelper.GetDataFolder() + System.IO.Path.DirectorySeparatorChar
                    + this.mtarDeck.GetDeckFolderName() + System.IO.Path.DirectorySeparatorChar;
                String strTitle, strDescription, strAuthor, strCopyright, strWebsite, strVersion;
                int intFixedLayout;

                strFile = strDeckFolder + StringLookup.GetString(1635229018);
                this.mlstrReadingConfig = new ConfigDataStore();
                this.mlstrReadingConfig.Load(strFile);

                strFile = strDeckFolder + StringLookup.GetString(1635240709);
                this.mlstrCardnames = new ConfigFile();
                this.mlstrCardnames.Load(strFile);

                strTitle = String.Empty;
                strDescription = String.Empty;
                strAuthor = String.Empty;
                strCopyright = String.Empty;
                strWebsite = String.Empty;
                strVersion = String.Empty;
                intFixedLayout = 0;

                // The reads run in order inside one try, so a failure on one read leaves that
                // field and every later one at its empty or 0 default, while earlier fields keep
                // what they read.
                try
                {
                    strTitle = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225801), String.Empty));
                    strDescription = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225848), String.Empty));
                    strAuthor = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225832), String.Empty));
                    strCopyright = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225621), String.Empty));
                    strWebsite = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225611), String.Empty));
                    strVersion = System.Convert.ToString(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635225649), String.Empty));
                    intFixedLayout = BoolParser.ToInt32(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635229001), false));
                }
                catch (System.Exception e)
                {
                    ErrorReporter.Log(StringLookup.GetString(1635225633) + e.Message);
                }

                this.txtDeckTitle.Text = strTitle;
                this.txtDeckDescription.Text = strDescription;
                this.txtDeckAuthor.Text = strAuthor;
                this.txtDeckCopyright.Text = strCopyright;
                this.txtDeckWebsite.Text = strWebsite;
                this.txtDeckVersion.Text = strVersion;
                this.chkFixedLayout.IsChecked = intFixedLayout == 1;
            }
            catch (System.Exception e)
            {
                ErrorReporter.Log(StringLookup.GetString(1635240736) + e.Message);
            }
        }

        private void ucOptions_SaveGrids()
        {
            try
            {
                // Writes the metadata and the slider values in one call. The rotations value is
                // cast with (int), which truncates, so 42.9 gives 42. The transparency value goes
                // through Convert.ToInt32, which rounds halves to even, so 42.5 gives 42 and 43.5
                // gives 44. A failure is only logged, and the refresh button then stays enabled.
                this.mlstrReadingConfig.SaveAllSettings(this.txtDeckTitle.Text, this.txtDeckDescription.Text, this.txtDeckAuthor.Text,
                    this.txtDeckCopyright.Text, this.txtDeckWebsite.Text, this.txtDeckVersion.Text,
                    (int)this.sldRotationsPerSecond.Value, this.chkFixedLayout.IsChecked.GetValueOrDefault(),
                    this.chkUseTransparency.IsChecked.GetValueOrDefault(), System.Convert.ToInt32(this.sldTransparency.Value));
                this.btnRefreshSymbolOptions.IsEnabled = false;
            }
            catch (System.Exception e)
            {
                ErrorReporter.Log(StringLookup.GetString(1635240773) + e.Message);
            }
        }

        /// <summary>
        /// Captures the deck window, using the fixed width and current height from the origin when
        /// the deck has a fixed size and the client rectangle otherwise. It scales the capture to a
        /// 120 by 180 thumbnail for imgPreview. Both bitmaps are disposed in the finally block; a
        /// failure is only logged and the previous preview stays.
        /// </summary>
        private void ucOptions_Generate_Preview()
        {
            System.Drawing.Image objScreen = null;
            System.Drawing.Image objThumbnail = null;

            try
            {
                System.Drawing.Rectangle objArea = System.Drawing.Rectangle.Empty;
                if (this.mtarDeck.IsFixedSize())
                    objArea = new System.Drawing.Rectangle(System.Drawing.Point.Empty, new System.Drawing.Size(this.mtarDeck.GetFixedWidth(), this.mtarDeck.Height));
                else
                    objArea = this.mtarDeck.ClientRectangle;

                objScreen = AppHelper.CaptureScreen(objArea, false);
                objThumbnail = AppHelper.ResizeImage(objScreen, new System.Drawing.Rectangle(0, 0, 120, 180), 3, 0f);
                this.imgPreview.Source = WpfInteropHelper.ToBitmapImage(objThumbnail);
            }
            catch (System.Exception e)
            {
                ErrorReporter.Log(StringLookup.GetString(1635240814) + e.Message);
            }
            finally
            {
                if (objScreen != null)
                    objScreen.Dispose();
                if (objThumbnail != null)
                    objThumbnail.Dispose();
            }
        }

        /// <summary>
        /// Builds the two label lists in index order, so position i holds the labels for shortcut
        /// i, which the shortcut buttons depend on through their Tag. It then shows each stored
        /// file and folder; an empty stored value leaves the label's existing text.
        /// </summary>
        private void ucOptions_Load_Shortcuts()
        {
            this.mcolShortcutFiles = new System.Collections.ArrayList(10);
            this.mcolShortcutFiles.Add(this.lblShortcut0File);
            this.mcolShortcutFiles.Add(this.lblShortcut1File);
            this.mcolShortcutFiles.Add(this.lblShortcut2File);
            this.mcolShortcutFiles.Add(this.lblShortcut3File);
            this.mcolShortcutFiles.Add(this.lblShortcut4File);
            this.mcolShortcutFiles.Add(this.lblShortcut5File);
            this.mcolShortcutFiles.Add(this.lblShortcut6File);
            this.mcolShortcutFiles.Add(this.lblShortcut7File);
            this.mcolShortcutFiles.Add(this.lblShortcut8File);
            this.mcolShortcutFiles.Add(this.lblShortcut9File);

            this.mcolShortcutFolders = new System.Collections.ArrayList(10);
            this.mcolShortcutFolders.Add(this.lblShortcut0Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut1Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut2Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut3Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut4Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut5Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut6Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut7Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut8Folder);
            this.mcolShortcutFolders.Add(this.lblShortcut9Folder);

            String strFile = String.Empty;
            String strFolder = String.Empty;

            for (int intIndex = 0; intIndex < this.mcolShortcutFiles.Count; intIndex++)
            {
                strFile = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635239586) + intIndex.ToString(), String.Empty));
                if (strFile != String.Empty)
                    ((System.Windows.Controls.TextBlock)this.mcolShortcutFiles[intIndex]).Text = strFile;

                strFolder = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635239596) + intIndex.ToString(), String.Empty));
                if (strFolder != String.Empty)
                    ((System.Windows.Controls.TextBlock)this.mcolShortcutFolders[intIndex]).Text = strFolder;
            }
        }

        /// <summary>
        /// Sets every caption from translated lookup strings. It also refreshes the missing-card
        /// list and the fixed-size text, and refills the two combos when asked. Loaded passes false
        /// because it fills those combos itself afterwards; the language-change handler passes
        /// true.
        /// </summary>
        internal void ucOptions_Localize(bool blnFillLists)
        {
            Program.IsRightToLeftCulture();

            this.lblLayoutOption.Text = Localizer.Translate(StringLookup.GetString(1635241098));
            this.lblHostOption.Text = Localizer.Translate(StringLookup.GetString(1635241145));
            this.lblLanguage.Text = Localizer.Translate(StringLookup.GetString(1635241133));
            this.chkPrintFormsOnlySymbolCards.Content = Localizer.Translate(StringLookup.GetString(1635241181));
            this.chkDefaultTransparency.Content = Localizer.Translate(StringLookup.GetString(1635241202));
            this.chkUseTransparency.Content = Localizer.Translate(StringLookup.GetString(1635241202));
            this.chkRememberWindow.Content = Localizer.Translate(StringLookup.GetString(1635240254));
            this.chkShowToolbar.Content = Localizer.Translate(StringLookup.GetString(1635240304));
            this.chkShowStatusBar.Content = Localizer.Translate(StringLookup.GetString(1635240300));
            this.chkCheckForUpdates.Content = Localizer.Translate(StringLookup.GetString(1635240978));
            this.chkConfirmExit.Content = Localizer.Translate(StringLookup.GetString(1635240276));
            this.radLayoutOptionOff.Content = Localizer.Translate(StringLookup.GetString(1635240967));
            this.radLayoutOptionOn.Content = Localizer.Translate(StringLookup.GetString(1635241015));
            this.radHostOptionOn.Content = Localizer.Translate(StringLookup.GetString(1635240444));
            this.radHostOptionOff.Content = Localizer.Translate(StringLookup.GetString(1635240999));
            this.radNoBackgroundXOpacity.Content = Localizer.Translate(StringLookup.GetString(1635241046));
            this.lblWindowHeight.Text = Localizer.Translate(StringLookup.GetString(1635241029));
            this.lblCardFont.Text = Localizer.Translate(StringLookup.GetString(1635241083));
            this.btnAutoSizeCardOpacity.Content = Localizer.Translate(StringLookup.GetString(1635241065));
            this.btnAutoSizeText.Content = Localizer.Translate(StringLookup.GetString(1635241370));
            this.btnApplyLanguage.Content = Localizer.Translate(StringLookup.GetString(1635241348));
            this.btnPreviewImageLayoutSettings.Content = Localizer.Translate(StringLookup.GetString(1635241392));
            this.txtSampleFont.Text = Localizer.Translate(StringLookup.GetString(1635241405));
            this.lblBackground.Text = Localizer.Translate(StringLookup.GetString(1635241390));
            this.lblButtonLayout.Text = Localizer.Translate(StringLookup.GetString(1635241437));
            this.radBackgroundFolder.Content = Localizer.Translate(StringLookup.GetString(1635238864));
            this.chkUseGlobalImages.Content = Localizer.Translate(StringLookup.GetString(1635241457));
            this.chkDisplayNumeralCardsInLayouts.Content = Localizer.Translate(StringLookup.GetString(1635241452));
            this.chkAnimateCards.Content = Localizer.Translate(StringLookup.GetString(1635240425));
            this.cmdUseDealingDeckLinkedToQuestionDeck.Content = Localizer.Translate(StringLookup.GetString(1635229300));
            this.chkSingleWindow.Content = Localizer.Translate(StringLookup.GetString(1635240664));
            this.btnAutoFit.Content = Localizer.Translate(StringLookup.GetString(1635241348));
            this.chkUseDeckImages.Content = Localizer.Translate(StringLookup.GetString(1635241220));
            this.lblCardOpacity.Text = Localizer.Translate(StringLookup.GetString(1635241274));
            // These texts have to be set before the combo refill below and before
            // ucOptions_Show_Fixed_Size, which read them.
            this.mstrBackgroundSecondText = Localizer.Translate(StringLookup.GetString(1635241259));
            this.mstrBackgroundThirdText = Localizer.Translate(StringLookup.GetString(1635241311));
            this.mstrBackgroundDefaultText = Localizer.Translate(StringLookup.GetString(1635239533));
            this.mstrNoFixedSizeText = Localizer.Translate(StringLookup.GetString(1635241328));
            this.btnOpenInPropertyGrid.Content = Localizer.Translate(StringLookup.GetString(1635223007));
            this.btnReflectOptionsSizeColorChanges.Content = Localizer.Translate(StringLookup.GetString(1635241315));
            this.chkShowTarotCardEdge.Content = Localizer.Translate(StringLookup.GetString(1635240375));
            this.chkShowTarotCardEdgeOffTarotTabLayouts.Content = Localizer.Translate(StringLookup.GetString(1635240400));
            this.lblDisplayScale.Text = Localizer.Translate(StringLookup.GetString(1635241327));
            this.lblShortcutsHint.Text = Localizer.Translate(StringLookup.GetString(1635241605));
            this.lblBackgroundImage.Text = Localizer.Translate(StringLookup.GetString(1635241662));
            this.radBackgroundImageTiled.Content = Localizer.Translate(StringLookup.GetString(1635241688));
            this.radBackgroundImageColor.Content = Localizer.Translate(StringLookup.GetString(1635240931));

            // The refill runs under mblnInitializing so that restoring the selections does not
            // write the same values back through the SelectionChanged handlers.
            if (blnFillLists)
            {
                try
                {
                    this.mblnInitializing = true;
                    ucOptions_Fill_Background_Types();
                    ucOptions_Fill_Drawing_Colors();
                }
                finally
                {
                    this.mblnInitializing = false;
                }
            }

            this.lblDataFolder.Text = Localizer.Translate(StringLookup.GetString(1635241714));
            this.lblCardFolder.Text = Localizer.Translate(StringLookup.GetString(1635241696));
            this.lblBackFolder.Text = Localizer.Translate(StringLookup.GetString(1635241492));
            this.lblBackgroundFolder.Text = Localizer.Translate(StringLookup.GetString(1635241481));
            this.lblSoundFolder.Text = Localizer.Translate(StringLookup.GetString(1635241504));
            this.lblLayoutFolder.Text = Localizer.Translate(StringLookup.GetString(1635241559));
            this.lblDeckTitleCaption.Text = Localizer.Translate(StringLookup.GetString(1635241541));
            this.lblDeckAuthorCaption.Text = Localizer.Translate(StringLookup.GetString(1635241588));
            this.lblDeckDescriptionCaption.Text = Localizer.Translate(StringLookup.GetString(1635225848));
            this.lblDeckCopyrightCaption.Text = Localizer.Translate(StringLookup.GetString(1635225621));
            this.lblDeckWebsiteCaption.Text = Localizer.Translate(StringLookup.GetString(1635241574));
            this.lblDeckVersionCaption.Text = Localizer.Translate(StringLookup.GetString(1635225649));
            this.lblDrawingColors.Text = Localizer.Translate(StringLookup.GetString(1635241872));
            this.btnRefreshSymbolOptions.Content = Localizer.Translate(StringLookup.GetString(1635221895));
            this.chkFixedLayout.Content = Localizer.Translate(StringLookup.GetString(1635241871));
            this.chkShowTips.Content = Localizer.Translate(StringLookup.GetString(1635241890));
            this.chkShowTarotCardEdgeOnQuestionResults.Content = Localizer.Translate(StringLookup.GetString(1635241936));
            this.lblFixedSize.Text = Localizer.Translate(StringLookup.GetString(1635241934));

            ucOptions_Show_Fixed_Size();

            this.lblFolderLimit.Text = Localizer.Translate(StringLookup.GetString(1635241980));
            this.lblDeckImagesTitle.Text = Localizer.Translate(StringLookup.GetString(1635230011));
            this.lblGlobalImagesTitle.Text = Localizer.Translate(StringLookup.GetString(1635230011));
            this.lblPreviewTitle.Text = Localizer.Translate(StringLookup.GetString(1635223694));
            this.lblGlobalTitle.Text = Localizer.Translate(StringLookup.GetString(1635241748));
            this.lblDeckTitle.Text = Localizer.Translate(StringLookup.GetString(1635241737));
            this.lblDeckLayoutTitle.Text = Localizer.Translate(StringLookup.GetString(1635223694));
            this.lblDeckInfoTitle.Text = Localizer.Translate(StringLookup.GetString(1635241791));
            this.lblFoldersTitle.Text = Localizer.Translate(StringLookup.GetString(1635241770));
            this.lblShortcutsTitle.Text = Localizer.Translate(StringLookup.GetString(1635241822));
            this.lblLanguageTitle.Text = Localizer.Translate(StringLookup.GetString(1635241133));
            this.lblGeneralTitle.Text = Localizer.Translate(StringLookup.GetString(1635241797));
            this.lblDisplayTitle.Text = Localizer.Translate(StringLookup.GetString(1635223694));
            this.lblDisplayOptions.Text = Localizer.Translate(StringLookup.GetString(1635241847));
            this.lblPrinting.Text = Localizer.Translate(StringLookup.GetString(1635241832));
            this.lblMiscellaneous.Text = Localizer.Translate(StringLookup.GetString(1635250334));
            this.lblDrawingColorQuestionResults.Text = Localizer.Translate(StringLookup.GetString(1635250317));
            this.lblDrawingColorsOtherTarotTabs.Text = Localizer.Translate(StringLookup.GetString(1635250365));
            this.btnSelectPictureFile.Content = Localizer.Translate(StringLookup.GetString(1635250386));
            this.btnRefreshApplicationGui.Content = Localizer.Translate(StringLookup.GetString(1635250379));
            this.lblPreviewCards.Text = Localizer.Translate(StringLookup.GetString(1635250422));
            this.lblCardOrder.Text = Localizer.Translate(StringLookup.GetString(1635250422));
            this.lblCardOrderHint.Text = Localizer.Translate(StringLookup.GetString(1635250408));
            this.lblGlobalSubtitle.Text = Localizer.Translate(StringLookup.GetString(1635250185));
            // Depends on mtarDeck, so this method cannot run before ucOptions_Initialize_Form has
            // set a deck window.
            this.lblDeckSubtitle.Text = Localizer.Translate(StringLookup.GetString(1635240482)).Replace(StringLookup.GetString(1635226022), this.mtarDeck.GetDeckFolderName());
            this.cbiButtonLayoutTopRow.Content = Localizer.Translate(StringLookup.GetString(1635250218));
            this.cbiButtonLayoutMiddle.Content = Localizer.Translate(StringLookup.GetString(1635250260));
            this.cbiButtonLayoutTopColumn.Content = Localizer.Translate(StringLookup.GetString(1635250247));

            this.ucGlobalImagePicker.ApplyLocalization();
            this.ucDeckImagePicker.ApplyLocalization();

            this.btnShowMissingCards.Content = Localizer.Translate(StringLookup.GetString(1635250290));
            this.btnRefreshMissingCards.Content = Localizer.Translate(StringLookup.GetString(1635222957));

            ucOptions_Refresh_Missing_Cards();
        }

        /// <summary>
        /// Reads the use-deck-images flag from the deck config, sets the checkbox under
        /// mblnInitializing so its handler does not write the value back, then loads the deck image
        /// picker with that flag. Requires ucOptions_LoadDeck to have loaded the config first.
        /// </summary>
        internal void ucOptions_LoadOptions()
        {
            bool blnUseDeckImages = BoolParser.ToBoolean(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635239540), false));

            try
            {
                this.mblnInitializing = true;
                this.chkUseDeckImages.IsChecked = blnUseDeckImages;
            }
            finally
            {
                this.mblnInitializing = false;
            }

            this.ucDeckImagePicker.LoadConfiguration(this.mtarDeck, true, this.mlstrReadingConfig, this.mlstrCardnames, blnUseDeckImages);
        }

        /// <summary>
        /// Passes the order flag to CardCatalog.SetSwapped, then shows the two order texts,
        /// second-lookup-first when the flag is off.
        /// </summary>
        private void ucOptions_Show_Order(bool blnFirst)
        {
            CardCatalog.SetSwapped(blnFirst);

            if (blnFirst)
            {
                this.lblFirstOrder.Text = Localizer.Translate(StringLookup.GetString(1635250283));
                this.lblSecondOrder.Text = Localizer.Translate(StringLookup.GetString(1635250581));
                return;
            }

            this.lblFirstOrder.Text = Localizer.Translate(StringLookup.GetString(1635250581));
            this.lblSecondOrder.Text = Localizer.Translate(StringLookup.GetString(1635250283));
        }

        /// <summary>
        /// Handles a folder button for the given lookup key. An unknown key returns before any
        /// dialog appears. It picks a folder, checks its image count, stores it, reloads that kind
        /// of content and raises the matching event.
        /// </summary>
        private void ucOptions_Select_Folder(string strKey)
        {
            System.Windows.Controls.TextBlock lblFolder = null;
            string strDefaultFolder = string.Empty;
            string strNewFolder;
            string strSelectedPath = string.Empty;

            if (strKey == StringLookup.GetString(1635239261))
            {
                lblFolder = this.txtCardFolder;
                strDefaultFolder = AppHelper.GetCardFolder();
            }
            else if (strKey == StringLookup.GetString(1635221975))
            {
                lblFolder = this.txtBackFolder;
                strDefaultFolder = AppHelper.GetBackFolder();
            }
            else if (strKey == StringLookup.GetString(1635239248))
            {
                lblFolder = this.txtSoundFolder;
                strDefaultFolder = AppHelper.GetSoundFolder();
            }
            else if (strKey == StringLookup.GetString(1635239220))
            {
                lblFolder = this.txtBackgroundFolder;
                strDefaultFolder = AppHelper.GetBackgroundFolder();
            }
            else if (strKey == StringLookup.GetString(1635239205))
            {
                lblFolder = this.txtLayoutFolder;
                strDefaultFolder = AppHelper.GetLayoutFolder();
            }
            else
            {
                return;
            }

            using (System.Windows.Forms.FolderBrowserDialog objDialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                // The dialog starts from a last-browsed path shared by all five buttons and falls
                // back to the key's current folder. Any OK choice is stored as that shared path,
                // even when it is then ignored.
                objDialog.SelectedPath = System.Convert.ToString(SettingsStore.GetValue(StringLookup.GetString(1635250564), strDefaultFolder));
                if (objDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

                strSelectedPath = objDialog.SelectedPath;
                SettingsStore.SetValue(StringLookup.GetString(1635250564), strSelectedPath);
            }

            strNewFolder = strSelectedPath;
            // Picking the folder already in use stops here, with no count, reload or event.
            if (strNewFolder == strDefaultFolder)
                return;

            string strOldText = lblFolder.Text;
            try
            {
                lblFolder.Text = Localizer.Translate(StringLookup.GetString(1635250620));
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                System.IO.DirectoryInfo objFolder = new System.IO.DirectoryInfo(strNewFolder);
                string msg;
                // The limit defaults to 300. With that limit, a count of 301 asks the user, and a
                // No answer restores the previous label text and changes nothing else.
                int intLimit = System.Convert.ToInt32(SettingsStore.GetValue(StringLookup.GetString(1635250646), 300));
                int intCount = AppHelper.CountImageFiles(objFolder, intLimit);

                if (intCount > intLimit)
                {
                    msg = Localizer.Translate(StringLookup.GetString(1635250628));
                    msg = msg.Replace(StringLookup.GetString(1635226022), intCount.ToString());
                    if (AppHelper.AskYesNo(this.GetParentForm(), msg) == System.Windows.Forms.DialogResult.No)
                    {
                        lblFolder.Text = strOldText;
                        return;
                    }
                }

                lblFolder.Text = strNewFolder;
                System.Windows.Input.Mouse.OverrideCursor = null;
                // The new folder is stored under the button's key plus a fixed suffix lookup, and
                // the label already shows it. The wait cursor is reset before the reloads below,
                // and again in the finally block.
                SettingsStore.SetValue(strKey + StringLookup.GetString(1635250683), strNewFolder);

                if (strKey == StringLookup.GetString(1635239261))
                {
                    AppHelper.ReloadCards();
                    if (this.CardFolderChanged != null)
                        this.CardFolderChanged(this, new System.EventArgs());
                }
                else if (strKey == StringLookup.GetString(1635221975))
                {
                    AppHelper.ReloadBacks();
                    if (this.BackFolderChanged != null)
                        this.BackFolderChanged(this, new System.EventArgs());
                }
                else if (strKey == StringLookup.GetString(1635239248))
                {
                    AppHelper.ReloadSounds();
                    if (this.SoundFolderChanged != null)
                        this.SoundFolderChanged(this, new System.EventArgs());
                }
                else if (strKey == StringLookup.GetString(1635239220))
                {
                    AppHelper.ReloadBackgrounds();
                    if (this.BackgroundFolderChanged != null)
                        this.BackgroundFolderChanged(this, new System.EventArgs());
                }
                else if (strKey == StringLookup.GetString(1635239205))
                {
                    // Layouts are reloaded without raising an event; only the other four kinds
                    // notify subscribers.
                    AppHelper.ReloadLayouts();
                }
            }
            catch (System.Exception e)
            {
                MessageDialog.Show(this.GetParentForm(), e.Message, AppHelper.GetAppTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Shows the resize note while its setting holds the on value, which is also the default.
        /// If the user sets the dialog's flag, the off value is stored, so later resizes skip the
        /// note.
        /// </summary>
        private void ucOptions_Show_Resize_Note()
        {
            if ((string)SettingsStore.GetValue(StringLookup.GetString(1635250488), StringLookup.GetString(1635227585)) == StringLookup.GetString(1635227585))
            {
                String msg = Localizer.Translate(StringLookup.GetString(1635250515));
                using (TitledHostForm objNote = new TitledHostForm())
                {
                    objNote.SetContent(msg);
                    objNote.SetTitle(AppHelper.GetAppTitle());
                    objNote.ShowDialog();

                    if (objNote.GetFlag())
                        SettingsStore.SetValue(StringLookup.GetString(1635250488), StringLookup.GetString(1635227605));
                }
            }
        }

        /// <summary>
        /// Reads the fixed height from the deck config; a read failure leaves -1. Above 0 means
        /// fixed: the width and height are shown and the reflect button is enabled. 0 or below
        /// means free: the property-grid button is enabled and mstrNoFixedSizeText is shown.
        /// </summary>
        private void ucOptions_Show_Fixed_Size()
        {
            int intHeight = -1;
            try
            {
                intHeight = System.Convert.ToInt32(this.mlstrReadingConfig.GetValue(StringLookup.GetString(1635239565), -1));
            }
            catch
            {
            }

            if (intHeight > 0)
            {
                this.btnReflectOptionsSizeColorChanges.IsEnabled = true;
                this.btnOpenInPropertyGrid.IsEnabled = false;
                this.lblFixedSizeValue.Text = this.mtarDeck.Width.ToString() + StringLookup.GetString(1635250502) + this.mtarDeck.Height.ToString();
                return;
            }

            this.btnReflectOptionsSizeColorChanges.IsEnabled = false;
            this.btnOpenInPropertyGrid.IsEnabled = true;
            this.lblFixedSizeValue.Text = this.mstrNoFixedSizeText;
        }

        /// <summary>
        /// Writes the value to the deck config and returns WriteValue's result; every caller treats
        /// true as meaning the stored value changed and uses it to decide on redraws and events.
        /// </summary>
        private bool ucOptions_Validate_Is_Different_From(string strKey, object objValue)
        {
            return this.mlstrReadingConfig.WriteValue(strKey, objValue);
        }

        private void ucOptions_ShowTarotCardImages()
        {
            try
            {
                // The preview always shows cards 8 and 11, the pair that
                // ucOptions_cmdSwapCards_Click exchanges on disk.
                this.imgFirstCard.Source = ucOptions_Get_Card_Image(8);
                this.imgSecondCard.Source = ucOptions_Get_Card_Image(11);
            }
            catch (System.Exception e)
            {
                // Messsage box shows the error
                AppHelper.ShowError(this.GetParentForm(), e.Message);
            }
        }

        /// <summary>
        /// Loads a card image for the edited deck and scales it to an 80 by 140 thumbnail. The last
        /// argument is the slider value divided by 100, so 75 passes 0.75. Returns null when no
        /// image loads. Both bitmaps are disposed in the finally block after conversion.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage ucOptions_Get_Card_Image(int intCard)
        {
            System.Drawing.Bitmap objCard = null;
            System.Drawing.Bitmap objThumbnail = null;

            try
            {
                objCard = AppHelper.LoadCardImage(intCard, this.mtarDeck, false, true, false);
                if (objCard == null)
                    return null;

                objThumbnail = AppHelper.ResizeImage(objCard, new System.Drawing.Rectangle(0, 0, 80, 140), 0, (float)this.sldRotationsPerSecond.Value / 100f);
                return WpfInteropHelper.ToBitmapImage(objThumbnail);
            }
            finally
            {
                if (objCard != null)
                    objCard.Dispose();
                if (objThumbnail != null)
                    objThumbnail.Dispose();
            }
        }

        #endregion
    }
}
