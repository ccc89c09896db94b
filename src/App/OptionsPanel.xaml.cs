/*
 * Collects options for a PagedGridForm window: a source path chosen through a folder dialog,
 * optional filter, exclude and language values, a count choice and custom text. Each value is read
 * back through the internal Get methods. Choosing a folder reads an XML file under the data
 * folder, counts the rows of one table that pass a row filter, and enables the source radios and
 * dependent controls; ResetFields disables most of them again. The action buttons find the parent
 * form through GetParentForm and, when it is a PagedGridForm, ask it to confirm the selection,
 * load page data or export a report.
 */
using System.Windows.Controls;
using System.Windows;
using System.Data;
using System.IO;
using System;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using TarotNamespace;
using System.Linq;

namespace App
{
    /// <summary>
    /// Interaction logic for OptionsPanel.xaml
    /// </summary>
    public sealed partial class OptionsPanel : UserControl
    {
        public OptionsPanel()
        {
            InitializeComponent();

            // Combobox mit Sprachen füllen
            LoadComboLanguage();

            //Sprache in input-text festlegen
            LoadLanguageText();

            FilterTextBox.Focus();

            // ResultLabel starts disabled and is enabled only after a folder has been loaded in
            // SelFolder.
            ResultLabel.IsEnabled = false;


            // Two translated entries; GetCountValue turns index 0 or 1 into 1 or 2.
            CountCombo.Items.Add(Localizer.Translate(StringLookup.Get(1635226231)));
            CountCombo.Items.Add(Localizer.Translate(StringLookup.Get(1635226516)));
            CountCombo.SelectedIndex = 0;

            
            ShowButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635226505))));
            BrowseButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635226623))));
            ClearButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635226415))));
            
        }

        #region Events

        private void SelFolder(object x, RoutedEventArgs y)
        {
            try
            {
                TreeForm folderDlg = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Folders);
                folderDlg.ShowDialog();
                // Proceeds only on OK with a non-empty selected path.
                if ((folderDlg.DialogResult == System.Windows.Forms.DialogResult.OK) && !(folderDlg.GetSelectedPath() == string.Empty))
                {
                    // PathText holds the chosen folder plus a fixed looked-up file name. The file
                    // actually read is that text appended under the data folder.
                    PathText.Text = folderDlg.GetSelectedPath() + System.IO.Path.DirectorySeparatorChar + StringLookup.Get(1635226753);
                    string path = AppHelper.GetDataFolder() + System.IO.Path.DirectorySeparatorChar + PathText.Text;

                    FileInfo info = new FileInfo(path);

                    // Shows the name of the directory that contains the file, which is the last
                    // folder in the combined path.
                    SourceCountLabel.Text = info.Directory.Name;

                    // Read XML-File and count the records
                    System.Data.DataSet var_Source = new DataSet();

                    // ReadXml throws if the file is missing or malformed. PathText and
                    // SourceCountLabel are already updated by then, but the catch below skips the
                    // count and the enable steps.
                    var_Source.ReadXml(path);

                    // Rows of the looked-up table are counted after a looked-up row filter
                    // expression is applied.
                    var dv = new DataView(var_Source.Tables[StringLookup.Get(1635226804)]);
                    dv.RowFilter = StringLookup.Get(1635226794);
                    var numRecords = System.Convert.ToInt32(dv.Count);

                    string info1 = Localizer.Translate(StringLookup.Get(1635226840));
                    // The row count replaces a placeholder in the translated text; for example, 12
                    // matching rows put 12 in place of the placeholder.
                    info1 = info1.Replace(StringLookup.Get(1635226022), numRecords.ToString());
                    SummaryLabel.Text = info1;

                    SourceRadioB.IsEnabled = true;
                    SourceRadioA.IsEnabled = true;
                    // Setting false and then true raises Checked even when SourceRadioA was
                    // already checked, so its handlers run again for the new file.
                    SourceRadioA.IsChecked = false;
                    SourceRadioA.IsChecked = true;
                    ClearButton.IsEnabled = true;

                    CustomTextBox.IsEnabled = true;
                    ResultLabel.IsEnabled = true;
                    SecondLanguageTitle.IsEnabled = true;
                    SecondLanguageCombo.IsEnabled = true;
                }
            }
            catch (Exception exp)
            {
                AppHelper.ShowError(GetParentForm(), exp.Message);
            }
        }

        private void RestoreClient(object x, RoutedEventArgs y)
        {
            // When the feature check fails, a BrowserDialog owned by the parent form is shown
            // modelessly and nothing else runs.
            if (!AppHelper.IsFeatureEnabled())
            {
                BrowserDialog dialog = new BrowserDialog();
                GetParentForm().AddOwnedForm(dialog);
                dialog.Show();
                return;
            }
            var currentWindow = GetParentForm() as PagedGridForm;
            if (currentWindow != null)
            {
                // With no selected grid rows the action is skipped without a message; exceptions
                // from the action are shown as errors on the parent form.
                if (currentWindow.GetResultsGrid().SelectedRows.Count == 0)
                {
                    return;
                }
                try
                {
                    currentWindow.ConfirmSelectedAction();
                }
                catch (Exception exp)
                {
                    AppHelper.ShowError(GetParentForm(), exp.Message);
                }
            }
        }

        private void GetBackupManually(object x, RoutedEventArgs y)
        {
            var currentWindow = GetParentForm() as PagedGridForm;
            if (currentWindow != null)
            {
                // Asks the form to load its page data, passing true. Nothing happens when the
                // parent is not a PagedGridForm.
                currentWindow.LoadPageData(true);
            }
        }

        private void OnExportReport(object x, RoutedEventArgs y)
        {
            var currentWindow = GetParentForm() as PagedGridForm;
            if (currentWindow != null)
            {
                currentWindow.ExportReport();
            }
        }

        private void OnBackupSourceChanged(object x, RoutedEventArgs y)
        {
            // LanguageCombo follows UseLanguageCheck. SecondLanguageCombo is enabled separately,
            // in SelFolder.
            LanguageCombo.IsEnabled = UseLanguageCheck.IsChecked.GetValueOrDefault();
        }

        private void OnShowPassword(object x, RoutedEventArgs y)
        {
            // Unchecking disables and empties the filter box; checking enables it and gives it
            // focus.
            FilterTextBox.IsEnabled = UseFilterCheck.IsChecked.GetValueOrDefault();
            if (UseFilterCheck.IsChecked == false)
            {
                FilterTextBox.Text = string.Empty;
                return;

            }           
            FilterTextBox.Focus();
        }

        private void OnUseExcludeChanged(object x, RoutedEventArgs y)
        {
            // Same pattern as the filter box, applied to the exclude box and its check box.
            ExcludeTextBox.IsEnabled = UseExcludeCheck.IsChecked.GetValueOrDefault();
            if (UseExcludeCheck.IsChecked == false)
            {
                ExcludeTextBox.Text = string.Empty;
                return;
            }
            ExcludeTextBox.Focus();
        }

        #endregion

        #region Funcions

        internal void ResetFields()
        {
            // Returns the folder-dependent controls to their startup state. ShowButton, the
            // filter, exclude and language controls, SecondLanguageTitle and SecondLanguageCombo
            // are left as they are.
            ClearButton.IsEnabled = false;
            PathText.Text = string.Empty;
            SourceCountLabel.Text = string.Empty;
            SummaryLabel.Text = string.Empty;
            CustomTextBox.Text = string.Empty;
            CustomTextBox.IsEnabled = false; 
            SourceRadioA.IsEnabled = false;
            SourceRadioB.IsEnabled = false;
            ResultLabel.IsEnabled = false;
        }

        internal bool IsShowButtonEnabled()
        {
            return ShowButton.IsEnabled;
        }

        internal void SetShowButtonEnabled(bool x)
        {
            ShowButton.IsEnabled = x;
        }

        internal System.Windows.Forms.Form GetParentForm()
        {
            // Uses the same fallback to the host's spread form when no presentation source or
            // owning ElementHost is found.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            ElementHost host = System.Windows.Forms.Control.FromChildHandle(source.Handle) as ElementHost;
            if (host == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            return host.FindForm();
        }

        internal string GetFilterText()
        {
            // Returns empty while filtering is off, whatever text the box still holds.
            if (!UseFilterCheck.IsChecked.GetValueOrDefault())
            {
                return string.Empty;
            }
            return FilterTextBox.Text;
        }

        internal string GetExcludeText()
        {
            if (!UseExcludeCheck.IsChecked.GetValueOrDefault())
            {
                return string.Empty;
            }
            return ExcludeTextBox.Text;
        }

        internal string GetLanguageCode()
        {
            string backupData = string.Empty;

            // The selected language's ISO code is returned only when UseLanguageCheck is checked;
            // otherwise the result is empty.
            if (UseLanguageCheck.IsChecked.GetValueOrDefault())
            {
                backupData = ((CultureItem)LanguageCombo.SelectedItem).GetIsoCode();
            }

            return backupData;
        }

        internal int GetCountValue()
        {
            // Index 0 gives 1 and index 1 gives 2; with no selection, index -1 gives 0.
            return CountCombo.SelectedIndex + 1;
        }

        internal string GetSourceText()
        {
            // With SourceRadioA checked, the directory name from SelFolder is returned; otherwise
            // the count summary text is returned.
            if (!SourceRadioA.IsChecked.GetValueOrDefault())
            {
                return SummaryLabel.Text;
            }
            return SourceCountLabel.Text;
        }

        internal string GetPathText()
        {
            return PathText.Text;
        }

        internal string GetSecondLanguageCode()
        {
            string backupData = string.Empty;

            // The second language is also gated by UseLanguageCheck rather than by a check box of
            // its own.
            if (UseLanguageCheck.IsChecked.GetValueOrDefault())
            {
                backupData = ((CultureItem)SecondLanguageCombo.SelectedItem).GetIsoCode();
            }

            return backupData;
        }

        internal string GetSecondLanguageName()
        {
            string backupData = string.Empty;

            if (UseLanguageCheck.IsChecked.GetValueOrDefault())
            {
                // Returns the display name rather than the ISO code.
                backupData = ((CultureItem)SecondLanguageCombo.SelectedItem).DisplayName;
            }

            return backupData;
        }

        internal string GetCustomText()
        {
            return CustomTextBox.Text;
        }

        //Sprachen in Combo laden
        private void LoadComboLanguage()
        {
            // Gets the list of .NET known languages. Neutral cultures are parent languages.
            // Example: "fr" French that can be a parent of "fr-CH" and "fr-FR".
            try
            {
                var listCultures = CultureLister.GetSortedCultures(System.Globalization.CultureTypes.NeutralCultures);
                var listLanguages = new List<CultureItem>();

                // comboList1 is the index to preselect and comboList2 is the running index of each
                // culture as it is added. With no match, comboList1 stays 0, the first language.
                int comboList1 = 0;
                int comboList2 = 0;

                // Get the stored language to select default language in Combo
                string cultureNameTemp = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635226831), System.Globalization.CultureInfo.CurrentCulture.Name.Substring(0, 2)));

                // List the languages in the combo-box
                foreach (var culture in listCultures)
                {
                    var languages = new CultureItem();
                    languages.SetIsoCode(culture.TwoLetterISOLanguageName);
                    languages.DisplayName = culture.DisplayName;

                    // Neutral culture names are two-letter codes, so the stored value can match
                    // one of them. The default is the first two characters of the current culture
                    // name. Example: de-DE gives 'de', and if 'de' is the sixth culture listed,
                    // comboList1 becomes 5.
                    if (culture.Name == cultureNameTemp)
                    {
                        comboList1 = comboList2;
                    }

                    listLanguages.Add(languages);
                    comboList2 += 1;
                }
                // ToList builds a second list with the same items, so each combo gets its own
                // collection; both start on the same index.
                var retlist = listLanguages.ToList();
                LanguageCombo.ItemsSource = listLanguages;
                SecondLanguageCombo.ItemsSource = retlist;
                LanguageCombo.SelectedIndex = comboList1;
                SecondLanguageCombo.SelectedIndex = comboList1;
            }
            catch (Exception exp)
            {
                // A failure while building the list is shown as an error, and the combos stay
                // empty.
                AppHelper.ShowError(GetParentForm(), exp.Message);
            }
        }

        //Texte aus Sprachdatei laden
        private void LoadLanguageText()
        {
            // BrowseButton and FilterLabel share one key, as do LanguageLabel and
            // SecondLanguageTitle, so each pair shows the same text. SecondLanguageLabel reuses
            // the key of the second CountCombo entry.
            HintLabel.Text = Localizer.Translate(StringLookup.Get(1635226859));
            BrowseButton.Content = Localizer.Translate(StringLookup.Get(1635226648));
            SourceLabel.Text = Localizer.Translate(StringLookup.Get(1635226629));
            FilterLabel.Text = Localizer.Translate(StringLookup.Get(1635226648));
            ClearButton.Content = Localizer.Translate(StringLookup.Get(1635226686));
            PathLabel.Text = Localizer.Translate(StringLookup.Get(1635226667));
            ResultLabel.Text = Localizer.Translate(StringLookup.Get(1635225621));
            LanguageLabel.Text = Localizer.Translate(StringLookup.Get(1635226716)); // Label Sprache
            SecondLanguageTitle.Text = Localizer.Translate(StringLookup.Get(1635226716)); // Label Sprache
            ShowButton.Content = Localizer.Translate(StringLookup.Get(1635226739));
            SecondLanguageLabel.Text = Localizer.Translate(StringLookup.Get(1635226516));
        }

        #endregion

    }
}
