using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TarotNamespace;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{

    public sealed partial class StartPanel : UserControl
    {
        private ArrayList allowedItems;
        private bool updateAvailable;
        private bool isLayingOut;
        private ViewMode viewMode = ViewMode.UnderTray;
        private string summaryFormat = string.Empty;
        private string alertMessage = string.Empty;
        private bool isLoadingOpacity = true;

        public StartPanel()
        {
            this.InitializeComponent();
            int num = Convert.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635237926), StringLookup.Get(1635231128)));
            this.viewMode = (ViewMode)num;
            this.viewModeCombo.SelectedIndex = (int)this.viewMode;
            this.infoButton.SetValue(clsButtonProperties.ImageProperty, this.FindResource(StringLookup.Get(1635193747)) as DrawingImage);
            if (Operators.CompareString(Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635193734), StringLookup.Get(1635227605))), StringLookup.Get(1635227585), false) == 0)
            {
                this.themeButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635227303))));
            }
            else
            {
                this.themeButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635193783))));
            }
            this.reportButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635193834))));
            this.printButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635193664))));
            this.saveButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194039))));
            this.exitButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194093))));
            this.removeButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635193925))));
            this.moveUpButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194297))));
            this.moveDownButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194345))));
            this.browseButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194201))));
            this.exportButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194510))));
            this.deleteButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194623))));
            this.refreshButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194415))));
            this.aboutButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194756))));
            this.updateButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194877))));
            this.checkButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635194710))));
            this.configButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635195022))));
            this.diagnoseButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635226415))));
            this.syncButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635195104))));
            this.layoutButton.SetValue(clsButtonProperties.ImageProperty, this.FindResource(StringLookup.Get(1635194965)) as DrawingImage);
            BitmapImage bitmap = WpfInteropHelper.ToBitmapImage(AppHelper.MainWindow.GetResourceImage(StringLookup.Get(1635239248)));
            this.openFolderButton.SetValue(clsButtonProperties.ImageProperty, bitmap);
            BitmapImage bitmap2 = WpfInteropHelper.ToBitmapImage(AppHelper.MainWindow.GetResourceImage(StringLookup.Get(1635239261)));
            this.copyButton.SetValue(clsButtonProperties.ImageProperty, bitmap2);
            BitmapImage bitmap3 = WpfInteropHelper.ToBitmapImage(AppHelper.MainWindow.GetResourceImage(StringLookup.Get(1635194949)));
            this.imageButton.SetValue(clsButtonProperties.ImageProperty, bitmap3);
            if (!AppHelper.ghf())
            {
                this.allowedItems = AppHelper.MainWindow.GetAllowedDecks(string.Empty);
            }
            this.ApplyLocalizedText();
            this.LoadRecentFiles();
            this.SyncPrivacyCombo();
            this.ApplyBorderColors();
        }

        internal void ApplyBorderColors()
        {
            try
            {
                Color color = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
                this.toolsBorder.BorderBrush = new SolidColorBrush(color);
                this.folderBorder.BorderBrush = new SolidColorBrush(color);
                this.recentBorder.BorderBrush = new SolidColorBrush(color);
                this.progressBorder.BorderBrush = new SolidColorBrush(color);
                this.listBorder.BorderBrush = new SolidColorBrush(color);
                this.tipsBorder.BorderBrush = new SolidColorBrush(color);
                this.privacyBorder.BorderBrush = new SolidColorBrush(color);
                this.reportBorder.BorderBrush = new SolidColorBrush(color);
                this.secondaryBorder.BorderBrush = new SolidColorBrush(color);
                this.primaryBorder.BorderBrush = new SolidColorBrush(color);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void AboutButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.ShowAbout();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void DiagnoseButton_Click(object sender, RoutedEventArgs e)
        {
            MenuFactory.ShowBookmarkMenu(this.diagnoseButton);
        }

        private void ImageButton_Click(object sender, RoutedEventArgs e)
        {
            MenuFactory.ShowDisplayMenu(this.imageButton);
        }

        private void LayoutButton_Click(object sender, RoutedEventArgs e)
        {
            MenuFactory.ShowHelpMenu(this.layoutButton);
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.GetHostWindow().Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.Windows7);
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.Windows11);
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.Windows8);
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.Windows10);
                AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.Windows2025);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.GetHostWindow().Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void CheckButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.ShowScreenImage();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ConfigButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.ShowOptions();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowFileMenu(this.exportButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ColumnsButton_Click(object sender, RoutedEventArgs e)
        {
            Border[] array = new Border[] { this.toolsBorder, this.folderBorder, this.recentBorder, this.progressBorder, this.listBorder, this.tipsBorder, this.privacyBorder, this.reportBorder, this.secondaryBorder, this.primaryBorder };
            ContextMenu contextMenu = new ContextMenu();
            Border[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                Border border = array2[i];
                if (object.ReferenceEquals(border, this.primaryBorder))
                {
                    break;
                }
                MenuItem menuItem = new MenuItem();
                menuItem.Name = StringLookup.Get(1635194997) + border.Name.Substring(3);
                menuItem.Header = Localizer.Translate(border.Name);
                menuItem.IsChecked = border.Visibility == Visibility.Visible;
                menuItem.Click += this.GroupMenuItem_Click;
                contextMenu.Items.Add(menuItem);
            }
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            contextMenu.PlacementTarget = this.columnsButton;
            contextMenu.IsOpen = true;
        }

        /// <summary>
        /// Shows or hides the group of the clicked menu item, stores the choice LayoutToolbar reads
        /// and lays the toolbar out again.
        /// </summary>
        private void GroupMenuItem_Click(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = (MenuItem)sender;
            menuItem.IsChecked = !menuItem.IsChecked;
            Border[] array = new Border[] { this.toolsBorder, this.folderBorder, this.recentBorder, this.progressBorder, this.listBorder, this.tipsBorder, this.privacyBorder, this.reportBorder, this.secondaryBorder };
            foreach (Border border in array)
            {
                if (Operators.CompareString(StringLookup.Get(1635194997) + border.Name.Substring(3), menuItem.Name, false) == 0)
                {
                    SettingsStore.SetValue(border.Name + StringLookup.Get(1635194985), menuItem.IsChecked ? StringLookup.Get(1635250218) : StringLookup.Get(1635196046));
                }
            }
            this.LayoutToolbar();
        }

        private void MoveUpButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.MoveReadingCard(-1);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void MoveDownButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.MoveReadingCard(1);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.RemoveReadingCard();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ReportButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((SpreadForm)this.GetHostWindow()).GetPrimaryCard().ReportReading();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(this.GetHostWindow(), ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ThemeButton_Click(object sender, RoutedEventArgs e)
        {
            if (AppHelper.MainWindow.ToggleTheme())
            {
                this.themeButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635227303))));
            }
            else
            {
                this.themeButton.SetValue(clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635193783))));
            }
        }

        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Intuitive);
                treeForm.ShowDialog();
                if (Operators.CompareString(treeForm.GetSelectedPath(), string.Empty, false) != 0)
                {
                    AppHelper.MainWindow.OpenDeck(treeForm.GetSelectedPath());
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowPageMenu(this.exitButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void CloseWindowButton_Click(object sender, RoutedEventArgs e)
        {
            this.GetHostWindow().Close();
        }

        private void OpenFolderButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowLibraryMenu(this.openFolderButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowOverflowMenu(this.deleteButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowToolsMenu(this.copyButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void SyncButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.SyncWith(AppHelper.MainWindow);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void InfoButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.ShowDeckInfo();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(this.GetHostWindow(), ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ViewModeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.viewMode = (ViewMode)this.viewModeCombo.SelectedIndex;
            SettingsStore.SetValue(StringLookup.Get(1635237926), Convert.ToString((int)this.viewMode));
            if (AppHelper.MainWindow.GetSettings() != null)
            {
                AppHelper.MainWindow.GetSettings().GetSettingsPanel().GetViewModeCombo().SelectedIndex = this.viewModeCombo.SelectedIndex;
            }
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowAnnotationMenu(this.printButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(this.GetHostWindow(), ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                MenuFactory.ShowZoomMenu(this.saveButton);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(this.GetHostWindow(), ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AppHelper.MainWindow.CheckForUpdates();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                AppHelper.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void PrivacyCombo_DropDownClosed(object sender, EventArgs e)
        {
            ColorProfile flag = ColorProfile.Lwb;
            int num = 0;
            switch (this.privacyCombo.SelectedIndex)
            {
                case 1:
                    flag = ColorProfile.Personal;
                    num = 1;
                    break;
                case 2:
                    flag = ColorProfile.Universal;
                    num = 3;
                    break;
                case 3:
                    flag = ColorProfile.SuppressAll;
                    num = 2;
                    break;
            }
            SettingsStore.SetValue(StringLookup.Get(1635195319), num);
            AppHelper.MainWindow.SetProfile(flag);
            AppHelper.MainWindow.GetSettings().RaiseRefresh();
            ComboBoxItem comboBoxItem = (ComboBoxItem)this.privacyCombo.SelectedItem;
            this.privacyCombo.Background = comboBoxItem.Background;
        }

        internal System.Windows.Forms.Form GetHostWindow()
        {
            HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            if (hwndSource == null)
            {
                return AppHelper.MainWindow.GetSpreadForm();
            }
            ElementHost elementHost = System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) as ElementHost;
            if (elementHost == null)
            {
                return AppHelper.MainWindow.GetSpreadForm();
            }
            return elementHost.FindForm();
        }

        private void RecentList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.recentList.SelectedItem != null)
            {
                string text = Convert.ToString((this.recentList.SelectedItem as TextBlock).Tag);
                AppHelper.MainWindow.OpenDeck(text);
            }
        }

        internal void LoadRecentFiles()
        {
            this.recentList.Items.Clear();
            RecentItemList recentItems = new RecentItemList();
            string listFile = AppHelper.GetDataFolder() + Conversions.ToString(Path.DirectorySeparatorChar) + StringLookup.Get(1635195303);
            if (!File.Exists(listFile))
            {
                return;
            }
            recentItems.Load(listFile);
            DataView dataView = recentItems.GetView();
            for (int i = 0; i < dataView.Count; i++)
            {
                string text = Convert.ToString(dataView[i][StringLookup.Get(1635247212)]);
                if (Operators.CompareString(text, string.Empty, false) != 0 && (AppHelper.ghf() || this.allowedItems.Contains(text)))
                {
                    TextBlock textBlock = new TextBlock();
                    textBlock.Tag = text;
                    if (text.IndexOf(Path.DirectorySeparatorChar) != -1)
                    {
                        textBlock.Text = text.Substring(text.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    }
                    else
                    {
                        textBlock.Text = text;
                    }
                    bool flag = false;
                    int j = 0;
                    while (j < this.recentList.Items.Count)
                    {
                        if (object.Equals(((TextBlock)this.recentList.Items[j]).Tag, textBlock.Tag))
                        {
                            flag = true;
                            break;
                        }
                        else
                        {
                            j++;
                        }
                    }
                    if (!flag)
                    {
                        string text2 = AppHelper.GetDecksFolder();
                        char directorySeparatorChar = Path.DirectorySeparatorChar;
                        string text3 = text2 + Conversions.ToString(directorySeparatorChar) + Conversions.ToString(textBlock.Tag);
                        if (Directory.Exists(text3))
                        {
                            textBlock.Foreground = Brushes.Black;
                        }
                        else
                        {
                            textBlock.Foreground = Brushes.Red;
                        }
                        this.recentList.Items.Add(textBlock);
                    }
                }
            }
        }

        internal void ApplyLocalizedText()
        {
            this.summaryFormat = Localizer.Translate(StringLookup.Get(1635195353));
            this.infoButton.ToolTip = Localizer.Translate(StringLookup.Get(1635240496));
            this.themeButton.Content = Localizer.Translate(StringLookup.Get(1635193734));
            this.reportButton.Content = Localizer.Translate(StringLookup.Get(1635241145));
            this.printButton.Content = Localizer.Translate(StringLookup.Get(1635239533));
            this.saveButton.Content = Localizer.Translate(StringLookup.Get(1635195336));
            this.exitButton.Content = Localizer.Translate(StringLookup.Get(1635195383));
            this.syncButton.Content = Localizer.Translate(StringLookup.Get(1635195365));
            this.titleText.Text = Localizer.Translate(StringLookup.Get(1635195157));
            this.browseButton.Content = Localizer.Translate(StringLookup.Get(1635195145));
            this.nameText.Text = Localizer.Translate(StringLookup.Get(1635195198));
            this.moveUpButton.Content = Localizer.Translate(StringLookup.Get(1635195180));
            this.moveDownButton.Content = Localizer.Translate(StringLookup.Get(1635195227));
            this.removeButton.Content = Localizer.Translate(StringLookup.Get(1635195208));
            this.openFolderButton.Content = Localizer.Translate(StringLookup.Get(1635195256));
            this.deleteButton.Content = Localizer.Translate(StringLookup.Get(1635195241));
            this.copyButton.Content = Localizer.Translate(StringLookup.Get(1635195551));
            this.exportButton.Content = Localizer.Translate(StringLookup.Get(1635195532));
            this.refreshButton.Content = Localizer.Translate(StringLookup.Get(1635222957));
            this.aboutButton.Content = Localizer.Translate(StringLookup.Get(1635195558));
            this.updateButton.Content = Localizer.Translate(StringLookup.Get(1635195605));
            this.checkButton.Content = Localizer.Translate(StringLookup.Get(1635195584));
            this.configButton.Content = Localizer.Translate(StringLookup.Get(1635195638));
            this.lwbItem.Content = Localizer.Translate(StringLookup.Get(1635195626));
            this.personalItem.Content = Localizer.Translate(StringLookup.Get(1635195422));
            this.universalItem.Content = Localizer.Translate(StringLookup.Get(1635195447));
            this.suppressItem.Content = Localizer.Translate(StringLookup.Get(1635195437));
            this.diagnoseButton.Content = Localizer.Translate(StringLookup.Get(1635195462));
            this.labelText.Text = Localizer.Translate(StringLookup.Get(1635195198));
            this.infoText.Text = Localizer.Translate(StringLookup.Get(1635222507));
            this.noteText.Text = Localizer.Translate(StringLookup.Get(1635195509));
            this.imageButton.Content = Localizer.Translate(StringLookup.Get(1635194949));
            this.layoutButton.ToolTip = Localizer.Translate(StringLookup.Get(1635195493));
            this.statusText.Text = Localizer.Translate(StringLookup.Get(1635195792));
            this.createdLabel.Text = Localizer.Translate(StringLookup.Get(1635195783));
            this.hintText.Text = Localizer.Translate(StringLookup.Get(1635241437));
            this.gridViewItem.Content = Localizer.Translate(StringLookup.Get(1635250218));
            this.listViewItem.Content = Localizer.Translate(StringLookup.Get(1635250260));
            this.detailViewItem.Content = Localizer.Translate(StringLookup.Get(1635250247));
            this.columnsButton.Content = Localizer.Translate(StringLookup.Get(1635195832));
            this.closeWindowButton.Content = Localizer.Translate(StringLookup.Get(1635195816));
            this.footerText.Text = Localizer.Translate(StringLookup.Get(1635241871));
            this.opacitySlider.ToolTip = Localizer.Translate(StringLookup.Get(1635241871));
            this.LoadOpacity();
            StartPanel.AddShortcutToolTip(this.infoButton, StringLookup.Get(1635195863));
            StartPanel.AddShortcutToolTip(this.reportButton, StringLookup.Get(1635195844));
            StartPanel.AddShortcutToolTip(this.syncButton, StringLookup.Get(1635195903));
            StartPanel.AddShortcutToolTip(this.moveUpButton, StringLookup.Get(1635195665));
            StartPanel.AddShortcutToolTip(this.moveDownButton, StringLookup.Get(1635195652));
            StartPanel.AddShortcutToolTip(this.removeButton, StringLookup.Get(1635195705));
            StartPanel.AddShortcutToolTip(this.aboutButton, StringLookup.Get(1635195730));
            StartPanel.AddShortcutToolTip(this.updateButton, StringLookup.Get(1635195716));
            StartPanel.AddShortcutToolTip(this.checkButton, StringLookup.Get(1635195771));
            StartPanel.AddShortcutToolTip(this.configButton, StringLookup.Get(1635196049));
            this.LayoutToolbar();
            if (Operators.CompareString(this.alertMessage, string.Empty, false) != 0)
            {
                this.UpdateAlert();
            }
        }

        internal void SetProgress(int percent)
        {
            this.progressBar.Value = percent;
            this.progressLabel.Text = Conversions.ToString(percent) + StringLookup.Get(1635236589);
        }

        internal void SetCounts(int recentCount, int totalCount)
        {
            this.recentCountText.Text = Conversions.ToString(recentCount);
            this.totalCountText.Text = Conversions.ToString(totalCount);
        }

        internal void ShowFileInfo(string fileName, string filePath, string summary, MainForm mainForm)
        {
            this.fileNameText.Text = fileName;
            this.filePathText.Text = filePath;
            this.summaryText.Text = this.summaryFormat.Replace(StringLookup.Get(1635226022), summary);
            if (mainForm.DeckExists())
            {
                this.statusText.Foreground = Brushes.LightGreen;
                this.fileNameText.Foreground = Brushes.LightGreen;
                this.filePathText.Foreground = Brushes.LightGreen;
                this.summaryText.Foreground = Brushes.LightGreen;
            }
            else
            {
                this.statusText.Foreground = Brushes.Gray;
                this.fileNameText.Foreground = Brushes.Gray;
                this.filePathText.Foreground = Brushes.Gray;
                this.summaryText.Foreground = Brushes.Gray;
            }
        }

        private double MeasureWidth(Border border)
        {
            border.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
            return border.DesiredSize.Width;
        }

        internal void LayoutToolbar()
        {
            if (this.isLayingOut)
            {
                return;
            }
            try
            {
                this.isLayingOut = true;
                double num = this.ActualWidth;
                if (num <= 0.0)
                {
                    return;
                }
                this.primaryBorder.Visibility = Visibility.Visible;
                double num2 = this.MeasureWidth(this.primaryBorder);
                this.secondaryBorder.Visibility = Visibility.Visible;
                double num3 = this.MeasureWidth(this.secondaryBorder);
                if (num2 + num3 > num)
                {
                    this.secondaryBorder.Visibility = Visibility.Collapsed;
                }
                else
                {
                    num2 += num3;
                }
                Border[] array = new Border[] { this.toolsBorder, this.folderBorder, this.recentBorder, this.progressBorder, this.listBorder, this.tipsBorder, this.privacyBorder, this.reportBorder };
                bool flag = false;
                foreach (Border border in array)
                {
                    if (Operators.CompareString(Convert.ToString(SettingsStore.GetValue(border.Name + StringLookup.Get(1635194985), StringLookup.Get(1635250218))), StringLookup.Get(1635196046), false) == 0 || flag)
                    {
                        border.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        border.Visibility = Visibility.Visible;
                        double num4 = this.MeasureWidth(border);
                        if (num2 + num4 > num)
                        {
                            border.Visibility = Visibility.Collapsed;
                            flag = true;
                        }
                        else
                        {
                            num2 += num4;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorReporter.LogError(StringLookup.Get(1635196094) + ex.Message);
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.isLayingOut = false;
            }
        }

        internal void ShowWarning(string message)
        {
            if (message != string.Empty)
            {
                this.warningText.Visibility = Visibility.Visible;
                this.warningText.Text = Localizer.Translate(StringLookup.Get(1635239261)) + StringLookup.Get(1635228204) + message;
                return;
            }
            this.warningText.Visibility = Visibility.Collapsed;
            this.warningText.Text = Localizer.Translate(StringLookup.Get(1635239261)) + StringLookup.Get(1635228204);
        }

        internal void ShowDates(string size, string owner, DateTime modified)
        {
            if (size != string.Empty)
            {
                this.createdLabel.Visibility = Visibility.Visible;
                this.sizeLabel.Visibility = Visibility.Visible;
                this.ownerLabel.Visibility = Visibility.Visible;
                this.modifiedLabel.Visibility = Visibility.Visible;
                this.sizeLabel.Text = Localizer.Translate(StringLookup.Get(1635223377)) + StringLookup.Get(1635228204) + size;
                this.ownerLabel.Text = Localizer.Translate(StringLookup.Get(1635223362)) + StringLookup.Get(1635228204) + owner;
                this.modifiedLabel.Text = Localizer.Translate(StringLookup.Get(1635223421)) + StringLookup.Get(1635228204) + modified.ToShortDateString();
                return;
            }
            this.createdLabel.Visibility = Visibility.Collapsed;
            this.sizeLabel.Visibility = Visibility.Collapsed;
            this.ownerLabel.Visibility = Visibility.Collapsed;
            this.modifiedLabel.Visibility = Visibility.Collapsed;
            this.sizeLabel.Text = Localizer.Translate(StringLookup.Get(1635223377)) + StringLookup.Get(1635228204);
            this.ownerLabel.Text = Localizer.Translate(StringLookup.Get(1635223362)) + StringLookup.Get(1635228204);
            this.modifiedLabel.Text = Localizer.Translate(StringLookup.Get(1635223421)) + StringLookup.Get(1635228204);
        }

        internal void SetDimensions(int width, int height, int depth)
        {
            this.widthText.Text = Conversions.ToString(width);
            this.heightText.Text = Conversions.ToString(height);
            this.depthText.Text = Conversions.ToString(depth);
        }

        internal void SetAlert(bool isUpdate, string message)
        {
            this.updateAvailable = isUpdate;
            this.alertMessage = message;
            this.UpdateAlert();
        }

        private void UpdateAlert()
        {
            string text = string.Empty;
            if (this.updateAvailable)
            {
                this.alertText.MouseDown -= this.AlertText_MouseDown;
                this.alertText.MouseDown += this.AlertText_MouseDown;
                this.alertText.Cursor = System.Windows.Input.Cursors.Hand;
                text = Localizer.Translate(StringLookup.Get(1635196118));
                this.alertBorder.BorderBrush = Brushes.Black;
                this.alertBorder.Background = Brushes.Yellow;
                this.alertText.Background = Brushes.Yellow;
                this.alertText.Foreground = Brushes.Black;
                this.alertText.ToolTip = Localizer.Translate(StringLookup.Get(1635196105)).Replace(StringLookup.Get(1635226022), System.Windows.Forms.Application.ProductVersion).Replace(StringLookup.Get(1635227107), this.alertMessage);
            }
            else
            {
                text = Localizer.Translate(StringLookup.Get(1635196138)).Replace(StringLookup.Get(1635226022), this.alertMessage);
                this.alertBorder.BorderBrush = Brushes.LightBlue;
                this.alertText.Background = Brushes.Black;
                this.alertText.Foreground = Brushes.White;
            }
            this.alertText.Text = text;
        }

        internal ComboBox GetViewModeCombo()
        {
            return this.viewModeCombo;
        }

        public ViewMode GetViewMode()
        {
            return this.viewMode;
        }

        public void SetViewMode(ViewMode mode)
        {
            this.viewMode = mode;
        }

        private void AlertText_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                string text = Localizer.Translate(StringLookup.Get(1635195935));
                if (AppHelper.AskYesNo(this.GetHostWindow(), text) == System.Windows.Forms.DialogResult.Yes)
                {
                    Process.Start(StringLookup.Get(1635226365));
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ErrorReporter.ShowError(AppHelper.MainWindow, ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        internal void SyncPrivacyCombo()
        {
            ColorProfile flag = (ColorProfile)Convert.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635195319), StringLookup.Get(1635229709)));
            switch (flag)
            {
                case ColorProfile.Lwb:
                    this.privacyCombo.SelectedIndex = 0;
                    return;
                case ColorProfile.Personal:
                    this.privacyCombo.SelectedIndex = 1;
                    return;
                case ColorProfile.Universal:
                    this.privacyCombo.SelectedIndex = 2;
                    return;
                case ColorProfile.SuppressAll:
                    this.privacyCombo.SelectedIndex = 3;
                    return;
                default:
                    return;
            }
        }

        internal void SetBackgroundImage(System.Drawing.Image image)
        {
            try
            {
                if (image == null)
                {
                    this.backgroundBorder.Background = SystemColors.ControlLightBrush;
                    return;
                }
                BitmapImage bitmapImage = WpfInteropHelper.ToBitmapImage(image);
                if (bitmapImage == null)
                {
                    return;
                }
                ImageBrush imageBrush = new ImageBrush(bitmapImage);
                imageBrush.Stretch = Stretch.Fill;
                this.backgroundBorder.Background = imageBrush;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ErrorReporter.LogError(StringLookup.Get(1635195957) + ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void OpacitySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (this.isLoadingOpacity)
                {
                    return;
                }
                int num = (int)this.opacitySlider.Value;
                SettingsStore.SetValue(StringLookup.Get(1635195984), Conversions.ToString(num));
                this.ApplyOpacity(num);
                if (AppHelper.MainWindow != null && AppHelper.MainWindow.GetSpreadForm() != null)
                {
                    AppHelper.MainWindow.GetSpreadForm().CapturePreviewRegion();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ErrorReporter.LogError(StringLookup.Get(1635195972) + ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void ApplyOpacity(int percent)
        {
            this.opacityGrid.Opacity = (double)percent / 100.0;
        }

        private void LoadOpacity()
        {
            try
            {
                int num = AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635195984), 100.ToString()));
                if (num < this.opacitySlider.Minimum || num > this.opacitySlider.Maximum)
                {
                    num = 100;
                }
                this.opacitySlider.Value = num;
                this.ApplyOpacity(num);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ErrorReporter.LogError(StringLookup.Get(1635196014) + ex2.Message);
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.isLoadingOpacity = false;
            }
        }

        private static void AddShortcutToolTip(FrameworkElement element, string resourceName)
        {
            try
            {
                if (element == null || AppHelper.MainWindow == null)
                {
                    return;
                }
                string text = AppHelper.MainWindow.GetShortcutText(resourceName);
                if (Operators.CompareString(text, string.Empty, false) == 0)
                {
                    return;
                }
                string str = string.Empty;
                ContentControl contentControl = element as ContentControl;
                if (contentControl != null && contentControl.Content != null)
                {
                    str = Convert.ToString(contentControl.Content);
                }
                if (Operators.CompareString(str, string.Empty, false) == 0 && element.ToolTip != null)
                {
                    str = Convert.ToString(element.ToolTip);
                }
                if (Operators.CompareString(str, string.Empty, false) == 0)
                {
                    element.ToolTip = text;
                }
                else
                {
                    element.ToolTip = str + StringLookup.Get(1635250987) + text + StringLookup.Get(1635251024);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ErrorReporter.LogError(StringLookup.Get(1635196292) + ex2.Message);
                ProjectData.ClearProjectError();
            }
        }

        private void StartPanel_Loaded(object sender, RoutedEventArgs e)
        {
            this.LayoutToolbar();
        }

        private void StartPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.LayoutToolbar();
        }

        private void HostKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            MainForm mainWindow = AppHelper.MainWindow;
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                mainWindow.DrawCard();
                mainWindow.Focus();
            }
            else
            {
                AppHelper.HandleKeyDown(mainWindow, this.GetHostWindow(), e, true);
            }
        }

        public enum ViewMode
        {
            TOP_DECK_ROW,
            UnderTray,
            TOP_DECK_COLUMN,
            UnderMouse
        }
    }

}
