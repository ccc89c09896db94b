/*
 * Lets the user choose which cards of a deck's image folder go into a stack file: they tick cards
 * in a checkable list, preview one card and save the choice through DeckLoader. LoadItemSource
 * starts everything. It fills the source combo and then prepares an empty new stack, loads an
 * existing file through LoadFromFile, or marks the page failed, and Event_OpenPageInit then sets
 * the buttons to match. FillItemList rebuilds the list from the folder in PathText.Tag and the
 * kind chosen in SourceCombo, Event_SelectVariation ticks index ranges, and SaveCurrentFile writes
 * the ticked indices. The members share two markers. _EventsOn makes the combo handlers return
 * early while code changes the combos itself, and a red PathText foreground marks a stored folder
 * that no longer exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Drawing2D = System.Drawing.Drawing2D;
using Forms = System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Interaction logic for AddStacks.xaml
    /// </summary>
    public sealed partial class ImageSelectionPanel : UserControl
    {
        /// <summary>
        /// Path of the stack file being edited, or of the file most recently created by
        /// InitNewStackFile; it stays empty for a new stack until the first save.
        /// </summary>
        private string _CurrentFile = string.Empty;
        /// <summary>
        /// Set by edits such as ticking a card or picking a new folder, and cleared after a
        /// successful save or a confirmed cancel; HasChanges reports it to the host.
        /// </summary>
        private bool _CurrentFileIsChanged;
        /// <summary>
        /// While true, the combo selection handlers return at once and checkbox clicks do not mark
        /// the file changed, so changes made by code do not re-enter FillItemList or
        /// Event_SelectVariation.
        /// </summary>
        private bool _EventsOn;
        /// <summary>
        /// Decides whether OK and save create a new file (new_) or rewrite _CurrentFile (edit);
        /// failed disables most buttons.
        /// </summary>
        private ImageSelectionPanel.SourceState _OpenPage;

        /// <summary>
        /// The combos and list stay empty until the host calls LoadItemSource.
        /// </summary>
        public ImageSelectionPanel()
        {
            this.InitializeComponent();
            // The border colour is re-applied whenever the theme changes, and applied once now for
            // the current settings.
            if (AppHelper.MainWindow != null)
                AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(new EventHandler(this.OnThemeChanged));
            this.ApplyBorderColor();
        }

        private void OnThemeChanged(object x, EventArgs y) => this.ApplyBorderColor();

        private void ApplyBorderColor()
        {
            try
            {
                // The stored value is an ARGB integer kept as text, with DarkSlateGray's ARGB as
                // the default. Any parse or conversion failure is swallowed, and the brush the
                // border already has is kept.
                Color color = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), (object)System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
                this.PreviewBorder.BorderBrush = (Brush)new SolidColorBrush(color);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the user point the stack at a different deck folder through a TreeForm in deck
        /// mode. The list is then refilled, and if the old folder was missing, the card indices
        /// stored in the file are ticked again.
        /// </summary>
        private void Event_EditStack(object x, RoutedEventArgs y)
        {
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;
                TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Decks);
                treeForm.ShowDialog();
                // An empty path means the dialog closed without a choice, and then nothing
                // changes.
                if (treeForm.GetSelectedPath() != string.Empty)
                {
                    // Red is set by LoadFromFile when the stored folder did not exist. In that
                    // case the list could not be ticked from the file, so it has to be ticked
                    // again below.
                    bool flag = this.PathText.Foreground == System.Windows.Media.Brushes.Red;
                    string str1 = treeForm.GetSelectedPath();
                    this.PathText.Tag = (object)str1;
                    this.PathText.Text = str1;
                    this.PathText.Foreground = (Brush)new SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.ControlText));
                    try
                    {
                        // Suppression covers the combo item replacement and index change, so
                        // FillItemList runs once here rather than again from
                        // Event_TypeStackChanged.
                        this._EventsOn = true;
                        this.SourceCombo.Items[3] = (object)str1;
                        this.SourceCombo.SelectedIndex = 0;
                        this.FillItemList();
                    }
                    finally
                    {
                        this._EventsOn = false;
                    }
                    // After the loop, index holds the value from the last row read, so the preview
                    // shows that card; if nothing was re-ticked, the preview shows card 0.
                    int index = 0;
                    if (flag)
                    {
                        DeckLoader deckLoader = new DeckLoader();
                        deckLoader.Load(this._CurrentFile);
                        foreach (DataRow row in deckLoader.GetCards().Rows)
                        {
                            index = Convert.ToInt32(row[StringLookup.Get(1635227538)]);
                            // Stored indices at or beyond the new list's length are skipped, so a
                            // smaller deck drops those cards silently.
                            if (index < this.ItemList.Items.Count)
                                ((CheckableItem<string>)this.ItemList.Items[index]).IsChecked = true;
                        }
                    }
                    this.Event_SelectPicFile(index);
                    this._CurrentFileIsChanged = true;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
            finally
            {
                System.Windows.Input.Mouse.OverrideCursor = (Cursor)null;
            }
        }

        /// <summary>
        /// Closes the host form with DialogResult.Cancel. When there are unsaved changes, it first
        /// asks, and any answer other than Yes keeps the form open.
        /// </summary>
        private void Event_Cancel(object x, RoutedEventArgs y)
        {
            try
            {
                if (this._CurrentFileIsChanged)
                {
                    string c = Localizer.Translate(StringLookup.Get(1635192896));
                    if (AppHelper.AskYesNo(this.GetHostForm(), c) != Forms.DialogResult.Yes)
                        return;
                    this._CurrentFileIsChanged = false;
                    this.GetHostForm().DialogResult = Forms.DialogResult.Cancel;
                    this.GetHostForm().Close();
                }
                else
                {
                    this.GetHostForm().DialogResult = Forms.DialogResult.Cancel;
                    this.GetHostForm().Close();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Requires at least one ticked card. A new stack then gets a file name and is saved. If
        /// the user then answers Yes, the ticks are cleared and the form stays open for another
        /// stack; otherwise it closes with OK. In edit mode, _CurrentFile is reloaded, rewritten
        /// and the form closes.
        /// </summary>
        private void Event_Okay(object x, RoutedEventArgs y)
        {
            string c = string.Empty;
            bool flag = false;
            for (int num = 0; num < this.ItemList.Items.Count; ++num)
            {
                if (((CheckableItem<string>)this.ItemList.Items[num]).IsChecked)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                c = Localizer.Translate(StringLookup.Get(1635192953));
                AppHelper.ShowError(this.GetHostForm(), c);
                return;
            }
            // _OpenPage is not switched to edit after the save, so another OK on this panel asks
            // for another file name.
            if (this._OpenPage == ImageSelectionPanel.SourceState.new_)
            {
                if (this.InitNewStackFile())
                {
                    c = Localizer.Translate(StringLookup.Get(1635193234));
                    if (AppHelper.AskYesNo(this.GetHostForm(), c) == Forms.DialogResult.Yes)
                    {
                        this.Event_ClearAllItems();
                        return;
                    }
                    this.GetHostForm().DialogResult = Forms.DialogResult.OK;
                    this.GetHostForm().Close();
                }
            }
            else
            {
                DeckLoader deckLoader = new DeckLoader();
                deckLoader.Load(this._CurrentFile);
                if (this.SaveCurrentFile(deckLoader))
                {
                    c = Localizer.Translate(StringLookup.Get(1635193265));
                    AppHelper.ShowInfo(this.GetHostForm(), c);
                    this.GetHostForm().DialogResult = Forms.DialogResult.OK;
                    this.GetHostForm().Close();
                }
            }
        }

        /// <summary>
        /// Saves the current selection under a name the user picks. It updates _CurrentFile and
        /// sets the host form's title to that file name without its extension. The host form must
        /// be a MainForm5 for the cast to succeed.
        /// </summary>
        private void Event_SaveAs(object x, RoutedEventArgs y)
        {
            try
            {
                if (this.InitNewStackFile())
                {
                    string Title = Path.GetFileNameWithoutExtension(this._CurrentFile);
                    ((MainForm5)(object)this.GetHostForm()).SetTitle(Title);
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Runs when the user picks an entry in RangeCombo, and is ignored while code refills that
        /// combo.
        /// </summary>
        private void Event_SelectVariationChanged(object x, SelectionChangedEventArgs y)
        {
            try
            {
                if (this._EventsOn)
                    return;
                this.Event_SelectVariation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Runs when the source kind changes, and rebuilds the list for the new kind unless code
        /// made the change.
        /// </summary>
        private void Event_TypeStackChanged(object x, SelectionChangedEventArgs y)
        {
            if (this._EventsOn)
                return;
            this.FillItemList();
        }

        /// <summary>
        /// Handler for an item's checkbox, whose Tag holds the card index. The card is always
        /// previewed, but only a user click, with _EventsOn false, counts as a change.
        /// </summary>
        private void Event_CancelSelection(object x, RoutedEventArgs y)
        {
            CheckBox checkBox = (CheckBox)x;
            this.Event_SelectPicFile(Convert.ToInt32(checkBox.Tag));
            if (this._EventsOn)
                return;
            this._CurrentFileIsChanged = true;
        }

        /// <summary>
        /// Unticks every item and enables Browse again, ready for a fresh selection after a save
        /// from Event_Okay.
        /// </summary>
        private void Event_ClearAllItems()
        {
            for (int index = 0; index < this.ItemList.Items.Count; ++index)
                ((CheckableItem<string>)this.ItemList.Items[index]).IsChecked = false;
            this.BrowseButton.IsEnabled = true;
        }

        /// <summary>
        /// Ticks an inclusive index range chosen by SourceCombo and RangeCombo and unticks
        /// everything else. For example, Tarot with range 2 ticks indices 22 to 35, 14 items. When
        /// first is 0 and last is -1, no index qualifies, so every item is unticked.
        /// </summary>
        private void Event_SelectVariation()
        {
            try
            {
                int first = 0;
                int last = 0;
                // A combination not listed here, such as RangeCombo at -1, leaves first and last
                // at 0, so only item 0 ends up ticked.
                switch ((SourceKind)this.SourceCombo.SelectedIndex)
                {
                    case SourceKind.Tarot:
                        switch (this.RangeCombo.SelectedIndex)
                        {
                            case 0:
                                first = 0;
                                last = 21;
                                break;
                            case 1:
                                first = 22;
                                last = 77;
                                break;
                            case 2:
                                first = 22;
                                last = 35;
                                break;
                            case 3:
                                first = 36;
                                last = 49;
                                break;
                            case 4:
                                first = 50;
                                last = 63;
                                break;
                            case 5:
                                first = 64;
                                last = 77;
                                break;
                            case 6:
                                first = 0;
                                last = 77;
                                break;
                            case 7:
                                first = 0;
                                last = -1;
                                break;
                        }
                        break;
                    case SourceKind.PlayingCards:
                        switch (this.RangeCombo.SelectedIndex)
                        {
                            case 0:
                                first = 0;
                                last = 12;
                                break;
                            case 1:
                                first = 13;
                                last = 25;
                                break;
                            case 2:
                                first = 26;
                                last = 38;
                                break;
                            case 3:
                                first = 39;
                                last = 51;
                                break;
                            case 4:
                                first = 0;
                                last = 53;
                                break;
                            case 5:
                                first = 0;
                                last = -1;
                                break;
                        }
                        break;
                    case SourceKind.Numbered:
                    case SourceKind.DeckNames:
                        switch (this.RangeCombo.SelectedIndex)
                        {
                            case 0:
                                first = 0;
                                // For numbered and deck-name lists, range 0 covers the whole
                                // current list, however long it is.
                                last = this.ItemList.Items.Count - 1;
                                break;
                            case 1:
                                first = 0;
                                last = -1;
                                break;
                        }
                        break;
                }
                for (int index = 0; index < this.ItemList.Items.Count; ++index)
                {
                    CheckableItem<string> checkableItem = (CheckableItem<string>)this.ItemList.Items[index];
                    // Items beyond last are unticked, so a range past the list's end ticks only
                    // the items that exist.
                    if (index >= first && index <= last)
                        checkableItem.IsChecked = true;
                    else
                        checkableItem.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Asks for a file name, creates that file through DeckLoader and writes the selection into
        /// it. An empty name from a cancelled dialog returns false before anything is created.
        /// </summary>
        private bool InitNewStackFile()
        {
            DeckLoader deckLoader = new DeckLoader();
            string fileNameToSave = this.GetFileNameToSave();
            if (fileNameToSave == string.Empty)
                return false;
            deckLoader.Create(fileNameToSave);
            if (this.SaveCurrentFile(deckLoader))
            {
                // Only after a successful save does the main window get told that the deck list
                // changed, and does _CurrentFile switch to the new path.
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.DeckListChanged);
                this._CurrentFile = fileNameToSave;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves in the way the current mode needs, either as a new file or over _CurrentFile. It
        /// shows any exception and reports it as false, so ConfirmUnsavedChanges can treat a failed
        /// save as "do not close".
        /// </summary>
        private bool CreateNewDeckForUserData()
        {
            bool flag;
            try
            {
                if (this._OpenPage == ImageSelectionPanel.SourceState.new_)
                {
                    flag = this.InitNewStackFile();
                }
                else
                {
                    DeckLoader deckLoader = new DeckLoader();
                    deckLoader.Load(this._CurrentFile);
                    flag = this.SaveCurrentFile(deckLoader);
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Writes the ticked cards into file and returns true on success. With nothing ticked, it
        /// shows the same error as Event_Okay and leaves file untouched.
        /// </summary>
        private bool SaveCurrentFile(DeckLoader file)
        {
            string c = string.Empty;
            int num1 = 0;
            for (int num2 = 0; num2 < this.ItemList.Items.Count; ++num2)
            {
                if (((CheckableItem<string>)this.ItemList.Items[num2]).IsChecked)
                    ++num1;
            }
            if (num1 == 0)
            {
                c = Localizer.Translate(StringLookup.Get(1635192953));
                AppHelper.ShowError(this.GetHostForm(), c);
                return false;
            }
            try
            {
                // The calls run in this order: Clear() first, then one call per ticked index in list
                // order, then the path, then the count and kind.
                file.Clear();
                for (int index = 0; index < this.ItemList.Items.Count; ++index)
                {
                    CheckableItem<string> checkableItem = (CheckableItem<string>)this.ItemList.Items[index];
                    if (checkableItem.IsChecked)
                        file.AddCard(checkableItem.Index);
                }
                // An empty Tag, as when the stored folder was missing, leaves the deck folder out
                // of this write.
                if (Convert.ToString(this.PathText.Tag) != string.Empty)
                    file.SetDeckFolder(Convert.ToString(this.PathText.Tag));
                // The ticked count and the SourceCombo position cast to SourceKind are saved
                // together. On failure, DeckLoader reports the failure itself, and the changed
                // flag stays set.
                if (!file.SaveSummary(num1, (SourceKind)this.SourceCombo.SelectedIndex))
                {
                    file.ReportSaveFailure(this.GetHostForm());
                    return false;
                }
                this._CurrentFileIsChanged = false;
                return true;
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
                return false;
            }
        }

        internal Forms.Form GetHostForm()
        {
            // Outside an ElementHost, with no window handle yet or a different host, the form
            // returned by AppHelper.MainWindow.GetSpreadForm() is used as owner.
            HwndSource presentationSource = PresentationSource.FromVisual((Visual)this) as HwndSource;
            if (presentationSource == null)
                return AppHelper.MainWindow.GetSpreadForm();
            if (!(Forms.Control.FromChildHandle(presentationSource.Handle) is Forms.Integration.ElementHost elementHost))
                return AppHelper.MainWindow.GetSpreadForm();
            // Inside an ElementHost, the Windows Forms form that contains that host owns the
            // dialogs and message boxes.
            return elementHost.FindForm();
        }

        /// <summary>
        /// Shows a save dialog that starts in the stacks folder. It returns the chosen path, or an
        /// empty string when the user cancels, which callers take as "stop".
        /// </summary>
        private string GetFileNameToSave()
        {
            Forms.SaveFileDialog saveFileDialog = new Forms.SaveFileDialog();
            saveFileDialog.InitialDirectory = AppHelper.GetStacksFolder();
            saveFileDialog.DefaultExt = StringLookup.Get(1635221802);
            saveFileDialog.Filter = StringLookup.Get(1635249602);
            saveFileDialog.AddExtension = true;
            return saveFileDialog.ShowDialog((Forms.IWin32Window)this.GetHostForm()) == Forms.DialogResult.Cancel ? string.Empty : saveFileDialog.FileName;
        }

        /// <summary>
        /// Sets up the panel for a host. The source combo gets four entries, and the mode comes
        /// from FileName: empty means a new stack, an existing file means edit, and a missing file
        /// means failed.
        /// </summary>
        internal void LoadItemSource(MainForm deck, string FileName)
        {
            try
            {
                this._EventsOn = true;
                // The first three entries are localised labels, and the fourth is the deck name
                // from GetDeckFolderName(). RefreshLabels relies on this layout.
                this.SourceCombo.Items.Add((object)Localizer.Translate(StringLookup.Get(1635228144)));
                this.SourceCombo.Items.Add((object)Localizer.Translate(StringLookup.Get(1635228156)));
                this.SourceCombo.Items.Add((object)Localizer.Translate(StringLookup.Get(1635193257)));
                this.SourceCombo.Items.Add((object)deck.GetDeckFolderName());
                this.SourceCombo.SelectedIndex = 0;
                // A new stack starts on the host deck's folder, so its list can be filled at once.
                if (FileName == string.Empty)
                {
                    this._OpenPage = ImageSelectionPanel.SourceState.new_;
                    this.PathText.Text = deck.GetDeckFolderName();
                    this.PathText.Tag = (object)deck.GetDeckFolderName();
                    this.FillItemList();
                }
                else if (File.Exists(FileName))
                {
                    this._CurrentFile = FileName;
                    this._OpenPage = ImageSelectionPanel.SourceState.edit;
                    this.LoadFromFile();
                }
                else
                    this._OpenPage = ImageSelectionPanel.SourceState.failed;
                // PreviewImage.Tag is the folder Event_SelectPicFile falls back to when
                // PathText.Tag is null.
                this.PreviewImage.Tag = (object)deck.GetDeckFolderName();
                this.Event_OpenPageInit(this._OpenPage);
                this.Event_LocalisePage();
            }
            catch (Exception ex)
            {
                ErrorReporter.ShowError(this.GetHostForm(), ex.Message);
            }
            finally
            {
                this._EventsOn = false;
            }
        }

        internal bool HasChanges() => this._CurrentFileIsChanged;

        /// <summary>
        /// In edit mode, restores the source kind, folder and ticked cards from _CurrentFile and
        /// previews card 0. Any exception switches the page to failed, and the finally block
        /// applies the matching button state.
        /// </summary>
        internal void LoadFromFile()
        {
            try
            {
                if (this._OpenPage != ImageSelectionPanel.SourceState.edit)
                    return;
                DeckLoader deckLoader = new DeckLoader();
                deckLoader.Load(this._CurrentFile);
                // GetSourceKind's value doubles as the SourceCombo position, since the combo order
                // follows SourceKind.
                int kind = (int)deckLoader.GetSourceKind();
                string str1 = deckLoader.GetDeckFolder();
                if (str1 != string.Empty)
                {
                    string path1 = AppHelper.GetDecksFolder();
                    char directorySeparatorChar = Path.DirectorySeparatorChar;
                    string path2_1 = directorySeparatorChar.ToString();
                    // The stored folder is relative to the decks folder; for example, a stored
                    // name is checked as the decks folder, a separator, then that name.
                    if (Directory.Exists(path1 + path2_1 + str1))
                    {
                        this.PathText.Tag = (object)str1;
                        this.PathText.Text = str1;
                        this.PathText.Foreground = (Brush)new SolidColorBrush(WpfInteropHelper.ToMediaColor(System.Drawing.SystemColors.WindowText));
                        this.SourceCombo.Items[3] = (object)str1;
                    }
                    else
                    {
                        // An empty Tag makes FillItemList return early, so for a missing folder
                        // the list stays empty and the ticks below all fall outside it.
                        this.PathText.Tag = (object)string.Empty;
                        this.PathText.Text = str1;
                        this.PathText.Foreground = (Brush)System.Windows.Media.Brushes.Red;
                    }
                }
                this.SourceCombo.SelectedIndex = kind;
                this.FillItemList();
                DataTable dataTable = deckLoader.GetCards();
                this._EventsOn = true;
                foreach (DataRow row in dataTable.Rows)
                {
                    // Each row names a card index in the column given by the lookup key; indices
                    // past the list's end are ignored.
                    int index = Convert.ToInt32(row[StringLookup.Get(1635227538)]);
                    if (index < this.ItemList.Items.Count)
                        ((CheckableItem<string>)this.ItemList.Items[index]).IsChecked = true;
                }
                this.Event_SelectPicFile(0);
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
                this._OpenPage = ImageSelectionPanel.SourceState.failed;
            }
            finally
            {
                this._EventsOn = false;
                this.Event_OpenPageInit(this._OpenPage);
            }
        }

        private void Event_ItemSelected(object x, SelectionChangedEventArgs y)
        {
            this.Event_SelectPicFile(this.ItemList.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds the list for the folder in PathText.Tag and the kind in SourceCombo, and keeps
        /// ticks by position. If the old list had 5 and 60 ticked and the new one holds 54 items,
        /// only 5 stays ticked. Without a folder, nothing changes.
        /// </summary>
        private void FillItemList()
        {
            try
            {
                int count;
                if (this.PathText.Tag != null && Convert.ToString(this.PathText.Tag) != string.Empty)
                    count = AppHelper.GetCardCount(Convert.ToString(this.PathText.Tag));
                else
                    return;
                List<int> checkedIndexes = new List<int>();
                for (int index = 0; index < this.ItemList.Items.Count; ++index)
                {
                    if (((CheckableItem<string>)this.ItemList.Items[index]).IsChecked)
                        checkedIndexes.Add(index);
                }
                // The RangeCombo choices are reset by each Fill method through SetRangeChoices.
                this.ItemList.Items.Clear();
                switch ((SourceKind)this.SourceCombo.SelectedIndex)
                {
                    case SourceKind.DeckNames:
                        this.FillDeckItems(count);
                        break;
                    case SourceKind.Tarot:
                        this.FillTarotItems(count);
                        break;
                    case SourceKind.PlayingCards:
                        this.FillPlayingCardItems(count);
                        break;
                    case SourceKind.Numbered:
                        this.FillNumberedItems(count);
                        break;
                }
                foreach (int index in checkedIndexes)
                {
                    if (index < this.ItemList.Items.Count)
                        ((CheckableItem<string>)this.ItemList.Items[index]).IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Lists cards by the names the deck itself provides. It falls back to plain numbers when
        /// the folder is marked missing (red) or no name list comes back; a blank name shows its
        /// index.
        /// </summary>
        private void FillDeckItems(int count)
        {
            try
            {
                if (this.PathText.Foreground == System.Windows.Media.Brushes.Red)
                {
                    this.FillNumberedItems(count);
                    return;
                }
                string[] names = CardCatalog.GetDeckCardNames(Convert.ToString(this.PathText.Tag));
                if (names == null)
                {
                    this.FillNumberedItems(count);
                    return;
                }
                // The length of the name array, not count, sets how many items appear here.
                for (int index = 0; index < names.Length; ++index)
                    this.AddItem(names[index] != string.Empty ? names[index] : index.ToString(), index);
                this.SetRangeChoices(StringLookup.Get(1635193307), StringLookup.Get(1635193291));
            }
            catch (Exception ex)
            {
                AppHelper.ShowError(this.GetHostForm(), ex.Message);
            }
        }

        /// <summary>
        /// Lists count items, using the traditional names where the catalog has one and the index
        /// text beyond that.
        /// </summary>
        private void FillPlayingCardItems(int count)
        {
            string[] names = CardCatalog.GetTraditionalNames();
            for (int index = 0; index < count; ++index)
                this.AddItem(index < names.Length ? names[index] : index.ToString(), index);
            this.SetRangeChoices(
                StringLookup.Get(1635193337),
                StringLookup.Get(1635193322),
                StringLookup.Get(1635193111),
                StringLookup.Get(1635193094),
                StringLookup.Get(1635193307),
                StringLookup.Get(1635193291));
        }

        /// <summary>
        /// Same as FillPlayingCardItems, with the standard name set and eight range choices that
        /// match the eight Tarot cases in Event_SelectVariation.
        /// </summary>
        private void FillTarotItems(int count)
        {
            string[] names = CardCatalog.GetStandardNames();
            for (int index = 0; index < count; ++index)
                this.AddItem(index < names.Length ? names[index] : index.ToString(), index);
            this.SetRangeChoices(
                StringLookup.Get(1635193138),
                StringLookup.Get(1635193151),
                StringLookup.Get(1635193128),
                StringLookup.Get(1635193172),
                StringLookup.Get(1635193155),
                StringLookup.Get(1635193164),
                StringLookup.Get(1635193307),
                StringLookup.Get(1635193291));
        }

        /// <summary>
        /// Lists count items labelled 0 to count-1 with two range choices. It clears the list
        /// itself because FillDeckItems can call it after other work.
        /// </summary>
        private void FillNumberedItems(int count)
        {
            this.ItemList.Items.Clear();
            for (int index = 0; index < count; ++index)
                this.AddItem(index.ToString(), index);
            this.SetRangeChoices(StringLookup.Get(1635193307), StringLookup.Get(1635193291));
        }

        private void AddItem(string text, int index)
        {
            CheckableItem<string> checkableItem = new CheckableItem<string>();
            checkableItem.Item = text;
            checkableItem.Index = index;
            this.ItemList.Items.Add(checkableItem);
        }

        /// <summary>
        /// Replaces RangeCombo's entries with the translated keys. The order of keys must match the
        /// RangeCombo indices that Event_SelectVariation switches on.
        /// </summary>
        private void SetRangeChoices(params string[] keys)
        {
            try
            {
                this._EventsOn = true;
                this.RangeCombo.Items.Clear();
                foreach (string key in keys)
                    this.RangeCombo.Items.Add((object)Localizer.Translate(key));
                // No range is selected after a refill, so no entry is pre-chosen and the user's
                // next pick always raises a change.
                this.RangeCombo.SelectedIndex = -1;
            }
            finally
            {
                this._EventsOn = false;
            }
        }

        /// <summary>
        /// Shows card indx of the current folder in the preview, with its corners blacked out when
        /// the deck's config sets a corner percent and the user setting does not turn rounding off.
        /// </summary>
        private void Event_SelectPicFile(int indx)
        {
            string str = string.Empty;
            // A null Tag falls back to PreviewImage.Tag; an empty string Tag is used as it is.
            if (this.PathText.Tag != null)
                str = Convert.ToString(this.PathText.Tag);
            else
                str = Convert.ToString(this.PreviewImage.Tag);
            System.Drawing.Image img = AppHelper.LoadCardImage(str, indx);
            // A card the loader cannot supply clears the preview instead of showing the last card.
            if (img == null)
            {
                this.PreviewImage.Source = (ImageSource)null;
                return;
            }
            string path = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar.ToString() + str + Path.DirectorySeparatorChar.ToString() + StringLookup.Get(1635193556);
            float cornerPercent = 0f;
            if (File.Exists(path))
            {
                ConfigDataStore configDataStore = new ConfigDataStore();
                configDataStore.Load(path);
                // The stored percent is an integer; its default comes from the second lookup key
                // when the config has no entry.
                cornerPercent = Convert.ToInt16(configDataStore.GetValue(StringLookup.Get(1635229030), StringLookup.Get(1635229709))) / 100f;
            }
            bool skipRounding = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635229300), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585);
            if (cornerPercent != 0f && !skipRounding)
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(img))
                {
                    System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(System.Drawing.Point.Empty, img.Size);
                    System.Drawing.RectangleF rect = new System.Drawing.RectangleF((float)rectangle.Left, (float)rectangle.Top, (float)rectangle.Width, (float)rectangle.Height);
                    // The radius is width × percent / 100; percent was already divided by 100.
                    // A stored 10 on a 300-pixel card gives 300 × 0.1 = 30.
                    using (Drawing2D.GraphicsPath graphicsPath = RoundedPathFactory.CreateRoundedRectangle(rect, rectangle.Width * cornerPercent))
                    using (Drawing2D.GraphicsPath path1 = new Drawing2D.GraphicsPath())
                    {
                        path1.AddRectangle(rect);
                        // Both shapes sit in one path, and GraphicsPath fills with the alternate
                        // rule by default. So only the area between the outer rectangle and the
                        // rounded one, the four corners, is painted black.
                        path1.AddPath(graphicsPath, false);
                        graphics.FillPath(System.Drawing.Brushes.Black, path1);
                    }
                }
            }
            BitmapImage bitmapImage = WpfInteropHelper.ToBitmapImage(img);
            this.PreviewImage.Source = (ImageSource)bitmapImage;
        }

        /// <summary>
        /// Asks whether to save before the host closes. It returns true when closing may go ahead,
        /// after No, after a successful save, or for any other result, and false after Cancel or a
        /// failed save.
        /// </summary>
        internal bool ConfirmUnsavedChanges()
        {
            // The host form is made visible first, so the message box has a shown owner.
            if (!this.GetHostForm().Visible)
                this.GetHostForm().Visible = true;
            string text = Localizer.Translate(StringLookup.Get(1635193208));
            // The first placeholder in the message becomes the current file path; the second is
            // replaced by another fixed lookup value.
            text = text.Replace(StringLookup.Get(1635226022), this._CurrentFile);
            text = text.Replace(StringLookup.Get(1635193193), StringLookup.Get(1635225698));
            Forms.DialogResult dialogResult = MessageDialog.Show((Forms.IWin32Window)this.GetHostForm(), text, AppHelper.GetAppTitle(), Forms.MessageBoxButtons.YesNoCancel, Forms.MessageBoxIcon.Question);
            bool flag;
            switch (dialogResult)
            {
                case Forms.DialogResult.Yes:
                    try
                    {
                        flag = this.CreateNewDeckForUserData();
                    }
                    catch (Exception ex)
                    {
                        string message = StringLookup.Get(1635193494) + ex.Message;
                        ErrorReporter.ShowError(this.GetHostForm(), message);
                        flag = false;
                    }
                    break;
                case Forms.DialogResult.No:
                    return true;
                case Forms.DialogResult.Cancel:
                    return false;
                default:
                    return true;
            }
            return flag;
        }

        /// <summary>
        /// Re-translates all visible text after a language change. It keeps entry 3 of SourceCombo
        /// (the deck name), the chosen source and, where it still exists, the selected list row.
        /// </summary>
        internal void RefreshLabels()
        {
            try
            {
                this._EventsOn = true;
                this.Event_LocalisePage();
                int selectedIndex1 = this.SourceCombo.SelectedIndex;
                int selectedIndex2 = this.ItemList.SelectedIndex;
                // The count guard covers a panel that LoadItemSource has not filled yet.
                if (this.SourceCombo.Items.Count > 2)
                {
                    this.SourceCombo.Items[0] = (object)Localizer.Translate(StringLookup.Get(1635228144));
                    this.SourceCombo.Items[1] = (object)Localizer.Translate(StringLookup.Get(1635228156));
                    this.SourceCombo.Items[2] = (object)Localizer.Translate(StringLookup.Get(1635193257));
                }
                this.SourceCombo.SelectedIndex = selectedIndex1;
                this.FillItemList();
                // The list is rebuilt, so the old row is only restored if that position still
                // exists.
                if (selectedIndex2 >= 0 && selectedIndex2 < this.ItemList.Items.Count)
                    this.ItemList.SelectedIndex = selectedIndex2;
            }
            finally
            {
                this._EventsOn = false;
            }
        }

        private void Event_LocalisePage()
        {
            this.OkButton.Content = (object)Localizer.Translate(StringLookup.Get(1635221895));
            this.SaveButton.Content = (object)Localizer.Translate(StringLookup.Get(1635249893));
            this.CancelButton.Content = (object)Localizer.Translate(StringLookup.Get(1635227000));
            this.SourceLabel.Text = Localizer.Translate(StringLookup.Get(1635193522));
            this.TitleText.Text = Localizer.Translate(StringLookup.Get(1635226516));
            this.HintText.Text = Localizer.Translate(StringLookup.Get(1635193505));
        }

        /// <summary>
        /// Records the mode and sets the buttons for it. A new stack cannot use Save because there
        /// is no file yet, and a failed load keeps only Cancel usable.
        /// </summary>
        private void Event_OpenPageInit(ImageSelectionPanel.SourceState page)
        {
            this._OpenPage = page;
            switch (page)
            {
                case ImageSelectionPanel.SourceState.new_:
                    this.SaveButton.IsEnabled = false;
                    break;
                case ImageSelectionPanel.SourceState.edit:
                    this.SaveButton.IsEnabled = true;
                    break;
                case ImageSelectionPanel.SourceState.failed:
                    this.SaveButton.IsEnabled = false;
                    this.OkButton.IsEnabled = false;
                    this.BrowseButton.IsEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// Mode of the panel; LoadItemSource sets it and LoadFromFile can turn it into failed.
        /// </summary>
        private enum SourceState
        {
            new_ = 0,
            edit = 1,
            failed = 2,
        }
    }
}
