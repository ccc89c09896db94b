using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

public sealed class MainForm6 : RoundedBackgroundForm
{
    #region Fields
    private const int WM_KEYDOWN = 0x100;
    private const int WM_SYSKEYDOWN = 0x104;

    MainForm mainWindow;
    DataService spreadService;
    private string strResultado_sp = string.Empty;
    private string strResultado_e = string.Empty;

    int intTotalRows;
    int intBotonMenu = 1;
    int intBotonCol = 0;

    private IContainer components;
    private GroupBox grpUpload;
    private GroupBox grpSearch;
    private TextBox txtQuestion;
    private Label lblNumeroFilas;
    private Label lblQuestion;
    private NumericUpDown numRows;
    private ResultsGrid gridSpReadings;
    private Button btnSearch;
    private Button btnUploadSpReading;
    private Button btnOpenSpReading;
    private CheckBox chkRows;
    private CheckBox chkQuestion;
    private PictureBox pbSearch;
    private PictureBox pbSearchFrame;
    private Button btnDeleteSpReading;
    private Label lblTextCriterion;
    private CheckBox chkDescription;
    private TextBox txtDescription;
    private TableLayoutPanel butGroupPage;
    private Button btnPage2;
    private Button btnPage1;
    private Button bdMenos;
    private Button bdMas;
    private Button btnPage10;
    private Button btnPage9;
    private Button btnPage8;
    private Button btnPage7;
    private Button btnPage6;
    private Button btnPage5;
    private Button btnPage4;
    private Button btnPage3;
    private Label lblLanguage;
    private ComboBox cboLanguage;
    private Label lblDataCulture;
    private ComboBox cboDataCulture;
    private CheckBox chkDataCulture;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel txtSpReadingTimesE2;
    private ToolStripStatusLabel txtSpReadingTimesE1;
    private ToolStripStatusLabel lblProgress;
    private ToolStripProgressBar progressBar;
    private ToolStripStatusLabel lblStatus;
    private Label lblOrder;
    private ComboBox cboOrder;
    private System.Windows.Forms.Integration.ElementHost toolbarHost;
    private App.ToolbarControl toolbar;
    private Panel pnlStatus;
    #endregion

    #region Inicializar objetos
    internal MainForm6()
    {
        mainWindow = AppHelper.MainWindow;
        InitializeComponent();
        this.Text = Localizer.Translate(strings.OpenReadSpreads);
        toolbar.SetTitle(Text, App.ToolbarControl.IconKind.SPREADS_ICON);
        pbSearch.Image = Program.ThemeIcons.GetIdleImage();
        spreadService = new DataService();
        // Each of the four operations reports its completion to its own handler below.
        spreadService.AddSearchSpCompleted(new SearchSpCompletedEventHandler(OnSearchSpCompleted));
        spreadService.AddGetSearchSpResultsCompleted(new GetSearchSpResultsCompletedEventHandler(OnGetSearchSpResultsCompleted));
        spreadService.AddUploadSpReadingCompleted(new UploadSpReadingCompletedEventHandler(OnUploadSpReadingCompleted));
        spreadService.AddDeleteSpReadingCompleted(new DeleteSpReadingCompletedEventHandler(OnDeleteSpReadingCompleted));
        txtQuestion.Focus();
        ResizeFormChanges();
        // The culture column is painted through this handler.
        gridSpReadings.AddCellContentPainting(new System.Windows.Forms.DataGridViewCellPaintingEventHandler(sort_SpDataGridView));
    }
    #endregion
    #region Eventos de controles
    private void DeleteSpReadingEvent(object sender, EventArgs e)
    {
        try
        {
            if (!AppHelper.IsUserActive())
            {
                BrowserDialog frmNotActive = new BrowserDialog();
                AddOwnedForm(frmNotActive);
                frmNotActive.Show();
                return;
            }

            // With no row selected, nothing is deleted and no question is shown.
            if (gridSpReadings.SelectedRows.Count == 0) return;
            string spName = Convert.ToString(gridSpReadings.SelectedRows[0].Cells[strings.cPageName].Value);
            string message = Localizer.Translate(strings.PageDeletionQuestion);
            message = message.Replace(strings.Param1, spName);
            if (AppHelper.ShowQuestion(this, message) == DialogResult.Yes)
            {
                // The id is read only after the user confirms.
                int id = Convert.ToInt32(gridSpReadings.SelectedRows[0].Cells[strings.iSp_ID].Value);
                pbSearch.Image = Program.ThemeIcons.GetBusyImage();
                Cursor = Cursors.WaitCursor;
                // Each request carries a new GUID.
                spreadService.DeleteSpReadingAsync(id, AppHelper.GetCurrentUserId(), AppHelper.GetHardwareId(), Guid.NewGuid().ToString());
            }
        }
        catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
    }

    private void IncrementControlPageEvent(object sender, EventArgs e)
    {
        try
        {
            // This only moves the visible group of ten. No search is sent, and the page already
            // shown stays selected.
            intBotonCol += 1;
            UpdateButtonGroup();
        }
        catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
    }

    private void DecrementControlbPageEvent(object sender, EventArgs e)
    {
        try
        {
            intBotonCol -= 1;
            UpdateButtonGroup();
        }
        catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
    }

    private void PageButtonClick(object sender, EventArgs e)
    {
        try
        {
            int min;
            Button x;
            // Every page button's name starts with "btnPage", which is 7 characters, so the rest
            // of the name is its slot: "btnPage10" gives 10. This depends on the designer names
            // staying in that form.
            x = (Button)sender; min = Convert.ToInt32(x.Name.Substring(7));
            // Pages are numbered from 1 and come in groups of ten. With intBotonCol 2 and
            // btnPage3, the page requested is 2 * 10 + 3 = 23.
            intBotonMenu = intBotonCol * 10 + min;
            FillGridDetail(false);
        }
        catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
    }

    private void SearchButtonClickEvent(object sender, EventArgs e)
    {
        FillGridDetail(true);
    }

    private void OpenSpReadingButtonClickEvent(object sender, EventArgs e)
    {
        SearchSpresult();
    }

    private void UploadSpReadingButtonClickEvent(object sender, EventArgs e)
    {
        TreeForm dialog;
        string fileName, culture, question;
        if (!AppHelper.IsUserActive())
        {
            BrowserDialog frmNotActive = new BrowserDialog();
            AddOwnedForm(frmNotActive);
            frmNotActive.Show();
            return;
        }
        try
        {
            dialog = AppHelper.OpenTreeForm(TreeForm.TreeViewMode.OpenFile);
            dialog.ShowDialog();
            // Pending messages are processed so the form repaints after the dialog closes, before
            // the file is read.
            Application.DoEvents();
            // The upload stops if the dialog was cancelled or no file was chosen.
            if (dialog.DialogResult != DialogResult.OK || dialog.GetSelectedFile() == string.Empty) { return; }
            fileName = string.Empty;
            string fullPath = string.Empty;
            if (dialog.GetSelectedFile() != string.Empty)
            {
                fileName = dialog.GetSelectedFile();
                string folder = AppHelper.GetSpreadsFolder();
                fullPath = string.Concat(folder, Path.DirectorySeparatorChar.ToString(), fileName);
                DataRowView row = (DataRowView)cboLanguage.SelectedItem;
                culture = Convert.ToString(row["culture"]);
                string language = Convert.ToString(row[strings.csLanguage]);
                question = Localizer.Translate(strings.UploadQuestion);
                question = question.Replace(strings.Param1, fileName + strings.NameSeparator + language);
                if (AppHelper.ShowQuestion(this, question) == DialogResult.Yes)
                {
                    // The culture is padded to five characters before ConfigNode gets it, so "en"
                    // becomes "en   ".
                    culture = culture.PadRight(5, ' ');
                    ConfigNode node = new ConfigNode();
                    node.LoadFile(fullPath);
                    node.SetCulture(culture);
                    DataSet data = node.GetDataSet();
                    // The spread is uploaded under the file name without its extension.
                    string spName = Path.GetFileNameWithoutExtension(fileName);
                    Cursor = Cursors.WaitCursor;
                    pbSearch.Image = Program.ThemeIcons.GetBusyImage();
                    spreadService.UploadSpReadingAsync(spName, data, AppHelper.GetCurrentUserId(), Guid.NewGuid().ToString());
                    Cursor = Cursors.WaitCursor;
                }
            }
        }
        catch (Exception ex) { AppHelper.ShowError(this, ex.Message); }
    }

    private void DataCultureCheckedChangedEvent(object sender, EventArgs e)
    {
        cboDataCulture.Enabled = chkDataCulture.Checked;
    }

    private void QuestionCheckedChangedEvent(object sender, EventArgs e)
    {
        txtQuestion.Enabled = chkQuestion.Checked;
        if (!chkQuestion.Checked) { txtQuestion.Text = string.Empty; } 
        else { txtQuestion.Focus(); }
    }

    private void RowsCheckedChangedEvent(object sender, EventArgs e)
    {
        numRows.Enabled = chkRows.Checked;
    }

    private void DescriptionCheckedChangedEvent(object sender, EventArgs e)
    {
        txtDescription.Enabled = chkDescription.Checked;
        if (!chkDescription.Checked) { txtDescription.Text = string.Empty; }
        else { txtDescription.Focus(); }
    }

    private void LanguageSelectedIndexChangedEvent(object sender, EventArgs e)
    {
        try
        {
            // Both combo boxes are bound to the same table and share one binding position. Reading
            // cboLanguage therefore reflects a change made in either box.
            string culture = Convert.ToString(((DataRowView)cboLanguage.SelectedItem)["culture"]);
            SettingsStore.Write(strings.prefresCulture, culture);
        }
        catch { }
    }

    private void txtQuestion_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) { FillGridDetail(true); }
    }

    private void txtQuestion_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter has already started the search in KeyDown. Marking the key handled stops the box
        // from processing it again.
        if (e.KeyChar == '\r') { e.Handled = true; }
    }

    private void txtDescription_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) { FillGridDetail(true); }
    }

    private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r') { e.Handled = true; }
    }
    #endregion

    #region Eventos Generales
    private void gridSpReadings_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { SearchSpresult(); }

    private void sort_SpDataGridView(object sender, DataGridViewCellPaintingEventArgs e)
    {
        try
        {
            // This paints only the culture column. It draws the culture's display name in place of
            // the stored code.
            if (e.RowIndex >= 0 && e.ColumnIndex == gridSpReadings.Columns["culture"].Index)
            {
                System.Drawing.Graphics x = e.Graphics;
                string xText = Convert.ToString(gridSpReadings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                xText = xText.Trim();
                if (xText.StartsWith(Environment.NewLine))
                {
                    xText = xText.Substring(Environment.NewLine.Length);
                }
                // A code that CreateSpecificCulture rejects throws. The catch logs it, e.Handled
                // stays false, and the cell keeps its default painting.
                xText = System.Globalization.CultureInfo.CreateSpecificCulture(xText).DisplayName;

                System.Drawing.Rectangle tmpR = e.CellBounds;
                System.Drawing.Font tmpF = e.CellStyle.Font;
                System.Drawing.SizeF tmpS = x.MeasureString(xText, tmpF);
                System.Drawing.StringFormat tmpSF = new System.Drawing.StringFormat();
                // The text sits 2 px in from the left and is centred vertically. A 22 px cell with
                // 13 px text starts at Y + 11 - 6.5 = Y + 4.5.
                System.Drawing.RectangleF tmpRF = new System.Drawing.RectangleF(tmpR.X + 2, tmpR.Y + tmpR.Height / 2 - tmpS.Height / 2, tmpR.Width, tmpR.Height);
                x.DrawString(xText, e.CellStyle.Font, System.Drawing.Brushes.Black, tmpRF, tmpSF);
                e.Handled = true;
            }
        }
        catch (Exception ex) { ErrorReporter.WriteLogFile("ControlTarot->SearchSPReading.sort_SpDataGridView(): " + ex.Message); }
    }

    private void SelectionChanged(object sender, EventArgs e)
    {
        // Open needs exactly one selected row. Delete is enabled only when the row's user id is
        // the current user's and that user is active.
        btnOpenSpReading.Enabled = (gridSpReadings.SelectedRows.Count == 1);
        if (gridSpReadings.SelectedRows.Count > 0)
        {
            int intActiveUser = Convert.ToInt32(gridSpReadings.SelectedRows[0].Cells[strings.cReadingUserID].Value);
            btnDeleteSpReading.Enabled = (intActiveUser == AppHelper.GetCurrentUserId() ? AppHelper.IsUserActive() : false);
        }
        else { btnDeleteSpReading.Enabled = false; }
    }

    private void MainForm6_Load(object sender, EventArgs e)
    {
        AppHelper.LoadFormPosition(this);
        FillControlList();
        cboOrder.Items.Add(Localizer.Translate(strings.OrderOption1));
        cboOrder.Items.Add(Localizer.Translate(strings.OrderOption2));
        cboOrder.SelectedIndex = 0;
        FillGridDetail(true);
    }

    private void FormMoveOrResize(object sender, EventArgs e)
    {
        AppHelper.SaveFormPosition(this);
    }
    #endregion

    #region Metodos generales
    void FillGridDetail(bool x)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            pbSearch.Image = Program.ThemeIcons.GetBusyImage();

            // A new search starts again at page 1. Paging passes false to keep intBotonMenu.
            if (x) { intBotonMenu = 1; }
            string sp = !chkQuestion.Checked ? string.Empty : Convert.ToString(txtQuestion.Text);
            string description = !chkDescription.Checked ? string.Empty : Convert.ToString(txtDescription.Text);
            string language = string.Empty;
            if (chkDataCulture.Checked)
            {
                // The filter reads cboLanguage. Because of the shared binding, this is the same
                // row cboDataCulture shows.
                language = Convert.ToString(((DataRowView)cboLanguage.SelectedItem)["culture"]);
            }
            int rx;
            // -1 is sent when the card-count filter is off.
            if (chkRows.Checked) { rx = (int)numRows.Value; } else { rx = -1; }
            // The order index is sent 1-based: the first option sends 1.
            int so = cboOrder.SelectedIndex + 1;
            spreadService.SearchSpAsync(rx, sp, intBotonMenu, 100, description, language, so, Guid.NewGuid().ToString());
        }
        catch (Exception e)
        {
            AppHelper.ShowError(this, e.Message);
        }
    }

    private void OnUploadSpReadingCompleted(object sender, AsyncCompletedEventArgs e)
    {
        // These handlers are called off the UI thread and marshal through Invoke. Invoke needs a
        // live window handle, so a reply that arrives after the form closes is dropped here.
        if (this == null || this.IsDisposed || this.Disposing || !this.IsHandleCreated) return;
        try
        {
            object[] parameters = new object[1];
            parameters[0] = Localizer.Translate(strings.OutOfTime);
            ShowMessageDelegate messageDelegate = new ShowMessageDelegate(showMessage);
            this.Invoke(messageDelegate, parameters);
            // The same array is reused for the second call. Passing false reruns the search
            // without resetting intBotonMenu, so the current page stays.
            parameters[0] = false;
            SetBusyDelegate searchDelegate = new SetBusyDelegate(FillGridDetail);
            this.Invoke(searchDelegate, parameters);
            return;
        }
        catch
        {
            var x = Localizer.Translate(strings.ServerError);
            ShowErrorSafe(x);
            return;
        }
        finally
        {
            Cursor = Cursors.Default;
            pbSearch.Image = Program.ThemeIcons.GetIdleImage();
        }
    }

    private void OnGetSearchSpResultsCompleted(object sender, LegacyDataSetCompletedEventArgs e)
    {
        if (this == null || this.IsDisposed || this.Disposing || !this.IsHandleCreated) return;
        try
        {
            System.Data.DataSet result = e.GetDataSet();
            object[] parameters = { result };
            ShowResultDelegate f = new ShowResultDelegate(ShowSpResult);
            this.Invoke(f, parameters);
            return;
        }
        catch
        {
            var x = Localizer.Translate(strings.ServerError);
            ShowErrorSafe(x);
            return;
        }
        finally
        {
            Cursor = Cursors.Default;
            pbSearch.Image = Program.ThemeIcons.GetIdleImage();
        }
    }

    private void OnSearchSpCompleted(object sender, ExportCompletedEventArgs e)
    {
        if (this == null || this.IsDisposed || this.Disposing || !this.IsHandleCreated) return;
        try
        {
            // The error is rethrown so the catch below can sort it by its message text.
            if (e.Error != null) { throw new Exception(e.Error.Message); }
            object[] parameters = { e.GetDataSet() };
            BindGridDelegate f = new BindGridDelegate(gridSetDataSp);
            this.Invoke(f, parameters);
        }
        catch (Exception ex)
        {
            // The message is lowercased before the test, so a match only happens if
            // CriticalErrorMessage and ErrorUpdatingMessage are lowercase.
            bool xIsCriticalError = ex.Message.ToLower().Contains(strings.CriticalErrorMessage);
            bool xIsErrorInUpdate = ex.Message.ToLower().Contains(strings.ErrorUpdatingMessage);
            object[] parameters = new object[1];
            if (xIsCriticalError)
            {
                var message = Localizer.Translate(strings.InvalidStructureMessage);
                parameters = new object[] { message };
                // BeginInvoke queues the message and returns without waiting for the dialog to
                // close.
                this.BeginInvoke(new ShowMessageDelegate(showMessage), parameters);    
            }
            else if (xIsErrorInUpdate)
            {
                var message = Localizer.Translate(strings.ErrorUpdatedMessage);
                parameters = new object[] { message };
                this.BeginInvoke(new ShowMessageDelegate(showMessage), parameters);
            }
            else
            {
                var message = Localizer.Translate(strings.ServerError);
                ShowErrorSafe(message);
                ErrorReporter.WriteLogFile("ControlTarot->SearchSPReading.CompletedGetDecompress(): " + ex.Message);
            }
            return;
        }
        finally
        {
            Cursor = Cursors.Default;
            pbSearch.Image = Program.ThemeIcons.GetIdleImage();
        }
    }

    private void OnDeleteSpReadingCompleted(object sender, DeleteSpReadingCompletedEventArgs e)
    {
        if (this == null || this.IsDisposed || this.Disposing || !this.IsHandleCreated) return;
        try
        {
            Cursor = Cursors.Default;
            string result = e.GetValue();
            string message = string.Empty;
            // Only an exact DeleteOk result counts as success. Any other string is reported as a
            // server error.
            if (result == strings.DeleteOk)
            {
                message = Localizer.Translate(strings.PageSuccessfullyDeleted);
                ShowMessageSafe(message);
                // false keeps the current page, so the grid refreshes in place after a delete.
                object[] parameters = { false };
                SetBusyDelegate searchDelegate = new SetBusyDelegate(FillGridDetail);
                this.Invoke(searchDelegate, parameters);
            }
            else
            {
                message = Localizer.Translate(strings.ServerError);
                ShowErrorSafe(message);
            }
            return;
        }
        catch
        {
            var x = Localizer.Translate(strings.ServerError);
            ShowErrorSafe(x);
            return;
        }
        finally
        {
            Cursor = Cursors.Default;
            pbSearch.Image = Program.ThemeIcons.GetIdleImage();
        }
    }

    private void ShowSpResult(System.Data.DataSet x)
    { 
        if (x != null)
        {
            try
            {
                // The viewer is owned by the main window's shell, so it outlives this window.
                ResultViewerForm resultViewer = new ResultViewerForm(x, txtDescription.Text);
                mainWindow.GetSpreadForm().AddOwnedForm(resultViewer);
                resultViewer.Show();
            }
            catch { }
        }
    }

    private void gridSetDataSp(DataSet x)
    {
        try
        {
            DataTable spReadings = x.Tables[0];
            DataTable spCount;
            spCount = x.Tables[1];
            // Table 1, row 0 carries the counters. intTotalRows must be set before
            // UpdateButtonGroup, which enables buttons from it.
            intTotalRows = Convert.ToInt32(spCount.Rows[0][strings.RecordsRead]);
            UpdateButtonGroup();

            gridSpReadings.DataSource = spReadings;
            // Every column is hidden first, so only the five columns named below show, whatever
            // else the result holds.
            for (int i = 0; i < gridSpReadings.Columns.Count; i++) { gridSpReadings.Columns[i].Visible = false; }
            gridSpReadings.Columns[strings.cPageName].Visible = true;
            gridSpReadings.Columns[strings.cUserName].Visible = true;
            gridSpReadings.Columns[strings.cReadingName].Visible = true;
            gridSpReadings.Columns[strings.cCardsName].Visible = true;
            gridSpReadings.Columns["culture"].Visible = true;

            gridSpReadings.Columns[strings.cPageName].HeaderText = Localizer.Translate(strings.titleSpName);
            gridSpReadings.Columns[strings.cUserName].HeaderText = Localizer.Translate(strings.cUserName);
            gridSpReadings.Columns[strings.cReadingName].HeaderText = Localizer.Translate(strings.ReadingHeaderText);
            gridSpReadings.Columns[strings.cCardsName].HeaderText = Localizer.Translate(strings.cCardsName);
            gridSpReadings.Columns["culture"].HeaderText = Localizer.Translate(strings.LanguageText);

            gridSpReadings.Columns[strings.cPageName].Width = 280;
            gridSpReadings.Columns[strings.cCardsName].Width = 50;
            gridSpReadings.Columns[strings.cUserName].Width = 100;
            gridSpReadings.Columns["culture"].Width = 180;
            gridSpReadings.Columns[strings.cReadingName].Width = 180;

            // The columns display in this order: name, cards, reading, language, user.
            gridSpReadings.Columns[strings.cPageName].DisplayIndex = 0;
            gridSpReadings.Columns[strings.cCardsName].DisplayIndex = 1;
            gridSpReadings.Columns[strings.cReadingName].DisplayIndex = 2;
            gridSpReadings.Columns["culture"].DisplayIndex = 3;
            gridSpReadings.Columns[strings.cUserName].DisplayIndex = 4;

            string strMostrar = Localizer.Translate(strings.ShowRecords);
            string strTotal = Localizer.Translate(strings.TotalRecords);
            int intTotal = Convert.ToInt32(spCount.Rows[0][strings.TotalState]);
            int intMostrar = Convert.ToInt32(spCount.Rows[0][strings.RecordsShown]);

            txtSpReadingTimesE1.Text = strTotal.Replace(strings.Param1, intTotal.ToString());
            txtSpReadingTimesE2.Text = strMostrar.Replace(strings.Param1, intMostrar.ToString());
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    void SearchSpresult()
    {
        if (gridSpReadings.SelectedRows.Count == 0) { return; }
        int intId_sp = Convert.ToInt32(gridSpReadings.SelectedRows[0].Cells[strings.iSp_ID].Value);
        Cursor = Cursors.WaitCursor;
        pbSearch.Image = Program.ThemeIcons.GetBusyImage();
        spreadService.GetSearchSpResultsAsync(intId_sp, Guid.NewGuid().ToString());
    }

    void UpdateButtonGroup()
    {
        try
        {
            // Slot N is enabled only while intTotalRows is at least its page number. With
            // intTotalRows 23 and intBotonCol 2, pages 21–23 are enabled and 24–30 are not.
            btnPage1.Enabled = intTotalRows >= intBotonCol * 10 + 1;
            btnPage2.Enabled = intTotalRows >= intBotonCol * 10 + 2;
            btnPage3.Enabled = intTotalRows >= intBotonCol * 10 + 3;
            btnPage4.Enabled = intTotalRows >= intBotonCol * 10 + 4;
            btnPage5.Enabled = intTotalRows >= intBotonCol * 10 + 5;
            btnPage6.Enabled = intTotalRows >= intBotonCol * 10 + 6;
            btnPage7.Enabled = intTotalRows >= intBotonCol * 10 + 7;
            btnPage8.Enabled = intTotalRows >= intBotonCol * 10 + 8;
            btnPage9.Enabled = intTotalRows >= intBotonCol * 10 + 9;
            btnPage10.Enabled = intTotalRows >= intBotonCol * 10 + 10;

            btnPage1.Text = (intBotonCol * 10 + 1).ToString();
            btnPage2.Text = (intBotonCol * 10 + 2).ToString();
            btnPage3.Text = (intBotonCol * 10 + 3).ToString();
            btnPage4.Text = (intBotonCol * 10 + 4).ToString();
            btnPage5.Text = (intBotonCol * 10 + 5).ToString();
            btnPage6.Text = (intBotonCol * 10 + 6).ToString();
            btnPage7.Text = (intBotonCol * 10 + 7).ToString();
            btnPage8.Text = (intBotonCol * 10 + 8).ToString();
            btnPage9.Text = (intBotonCol * 10 + 9).ToString();
            btnPage10.Text = (intBotonCol * 10 + 10).ToString();

            bdMenos.Enabled = intBotonCol > 0;
            // This is the index of the last group of ten. (23 - 1) / 10 = 2, so Next turns off at
            // group 2. When intTotalRows is 0, integer division gives 0, and Next stays off.
            int intC = (intTotalRows - 1) / 10;
            bdMas.Enabled = intBotonCol < intC;
            Font tmpFn = new System.Drawing.Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font tmpFs = new System.Drawing.Font(tmpFn, FontStyle.Bold | FontStyle.Underline);

            // Every control in the panel is cast to Button. The previous and next buttons have
            // text that does not parse as a number, so the catch skips them.
            foreach (Button x in butGroupPage.Controls)
            {
                int intC1 = -1;
                try { intC1 = Convert.ToInt32(x.Text); }
                catch { continue; }
                // The button of the page last requested is shown bold and underlined.
                if (intC1 == intBotonMenu) { x.Font = tmpFs; }
                else { x.Font = tmpFn; }
            }
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Key-downs with Alt (WM_SYSKEYDOWN) are forwarded too. The base call still runs, so
        // normal shortcut handling continues afterwards.
        if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
        {
            KeyEventArgs e = new KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing);
    }
    #endregion

    #region Metodos de control
    void FillControlList()
    {
        try
        {
            IEnumerable<CultureInfo> _cultures = CultureLister.GetSortedCultures(CultureTypes.NeutralCultures);
            DataTable dt = new DataTable();
            dt.Columns.Add("culture", typeof(string));
            dt.Columns.Add(strings.csLanguage, typeof(string));
            object[] x = new object[2];
            int selectedIndex = 0; int index = 0;
            DataRow dr;
            // With no saved preference, the default is the first two letters of the current
            // culture name. "es-ES" gives "es".
            string lang = Convert.ToString(SettingsStore.Read(strings.prefresCulture, System.Globalization.CultureInfo.CurrentCulture.Name.Substring(0, 2))); 

            foreach (System.Globalization.CultureInfo c in _cultures)
            {
                x[0] = c.Name; x[1] = c.DisplayName;
                // If no neutral culture matches, selectedIndex stays 0 and the first entry is selected.
                if (c.Name == lang) { selectedIndex = index; }
                dr = dt.NewRow();
                dr.ItemArray = x;
                dt.Rows.Add(dr);
                index++;
            }
            cboDataCulture.DataSource = dt;
            cboDataCulture.DisplayMember = strings.csLanguage;
            cboDataCulture.SelectedIndex = selectedIndex;
            cboLanguage.DataSource = dt;
            cboLanguage.DisplayMember = strings.csLanguage;
            cboLanguage.SelectedIndex = selectedIndex;
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    void ResizeFormChanges()
    {
        // Layout direction follows the program's culture before the labels are translated.
        if (Program.IsRightToLeftCulture()) { RightToLeft = System.Windows.Forms.RightToLeft.Yes; }
        else { RightToLeft = System.Windows.Forms.RightToLeft.No; }
        lblQuestion.Text = Localizer.Translate(strings.QuestionCriterionText);
        btnSearch.Text = Localizer.Translate(strings.SearchText);
        btnOpenSpReading.Text = Localizer.Translate(strings.OpenFileText);
        grpUpload.Text = Localizer.Translate(strings.UploadText);
        btnUploadSpReading.Text = Localizer.Translate(strings.UploadText);
        strResultado_sp = Localizer.Translate(strings.ResultSpText);
        strResultado_e = Localizer.Translate(strings.ResultEText);
        grpSearch.Text = Localizer.Translate(strings.SearchText);
        lblLanguage.Text = Localizer.Translate(strings.LanguageText);
        lblDataCulture.Text = Localizer.Translate(strings.LanguageText);
        lblNumeroFilas.Text = Localizer.Translate(strings.cCardsName);
        lblTextCriterion.Text = Localizer.Translate(strings.lblTextCriterionText);
    }

    void showError(string x)
    {
        AppHelper.ShowError(this, x);
    }

    void ShowErrorSafe(string x)
    {
        object[] tmpS = { x };
        ErrorDelegate tmpA = new ErrorDelegate(showError);
        this.Invoke(tmpA, tmpS);
    }

    void showMessage(string x)
    {
        AppHelper.ShowInfo(this, x);
    }

    void ShowMessageSafe(string x)
    {
        object[] tmpS = { x };
        ErrorDelegate tmpA = new ErrorDelegate(showMessage);
        this.Invoke(tmpA, tmpS);
    }
    #endregion

    #region Diseñador
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm6));
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        grpUpload = new GroupBox();
        lblLanguage = new Label();
        cboLanguage = new ComboBox();
        btnDeleteSpReading = new Button();
        btnUploadSpReading = new Button();
        grpSearch = new GroupBox();
        lblOrder = new Label();
        cboOrder = new ComboBox();
        chkDataCulture = new CheckBox();
        lblDataCulture = new Label();
        cboDataCulture = new ComboBox();
        lblTextCriterion = new Label();
        chkDescription = new CheckBox();
        txtDescription = new TextBox();
        chkRows = new CheckBox();
        chkQuestion = new CheckBox();
        btnSearch = new Button();
        lblNumeroFilas = new Label();
        lblQuestion = new Label();
        numRows = new NumericUpDown();
        txtQuestion = new TextBox();
        btnOpenSpReading = new Button();
        pbSearch = new PictureBox();
        pbSearchFrame = new PictureBox();
        butGroupPage = new TableLayoutPanel();
        btnPage2 = new Button();
        btnPage1 = new Button();
        bdMenos = new Button();
        bdMas = new Button();
        btnPage10 = new Button();
        btnPage9 = new Button();
        btnPage8 = new Button();
        btnPage7 = new Button();
        btnPage6 = new Button();
        btnPage5 = new Button();
        btnPage4 = new Button();
        btnPage3 = new Button();
        statusStrip = new StatusStrip();
        txtSpReadingTimesE2 = new ToolStripStatusLabel();
        txtSpReadingTimesE1 = new ToolStripStatusLabel();
        lblProgress = new ToolStripStatusLabel();
        progressBar = new ToolStripProgressBar();
        lblStatus = new ToolStripStatusLabel();
        gridSpReadings = new ResultsGrid();
        toolbarHost = new System.Windows.Forms.Integration.ElementHost();
        toolbar = new App.ToolbarControl();
        pnlStatus = new Panel();
        grpUpload.SuspendLayout();
        grpSearch.SuspendLayout();
        ((ISupportInitialize)numRows).BeginInit();
        ((ISupportInitialize)pbSearch).BeginInit();
        ((ISupportInitialize)pbSearchFrame).BeginInit();
        butGroupPage.SuspendLayout();
        statusStrip.SuspendLayout();
        ((ISupportInitialize)gridSpReadings).BeginInit();
        pnlStatus.SuspendLayout();
        this.SuspendLayout();
        // grpUpload
        grpUpload.Controls.Add(lblLanguage);
        grpUpload.Controls.Add(cboLanguage);
        grpUpload.Controls.Add(btnDeleteSpReading);
        grpUpload.Controls.Add(btnUploadSpReading);
        grpUpload.Location = new Point(517, 29);
        grpUpload.Margin = new Padding(2, 3, 2, 3);
        grpUpload.Name = "grpUpload";
        grpUpload.Padding = new Padding(2, 3, 2, 3);
        grpUpload.Size = new Size(262, 163);
        grpUpload.TabIndex = 0;
        grpUpload.TabStop = false;
        grpUpload.Text = strings.UploadCaption;
        // lblLanguage
        lblLanguage.AutoSize = true;
        lblLanguage.Location = new Point(12, 41);
        lblLanguage.Margin = new Padding(2, 0, 2, 0);
        lblLanguage.Name = "lblLanguage";
        lblLanguage.Size = new Size(55, 13);
        lblLanguage.TabIndex = 12;
        lblLanguage.Text = strings.LanguageCaption;
        // cboLanguage
        cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
        cboLanguage.FormattingEnabled = true;
        cboLanguage.Location = new Point(15, 59);
        cboLanguage.Name = "cboLanguage";
        cboLanguage.Size = new Size(226, 21);
        cboLanguage.TabIndex = 9;
        cboLanguage.SelectedIndexChanged += new EventHandler(LanguageSelectedIndexChangedEvent);
        // btnDeleteSpReading
        btnDeleteSpReading.Enabled = false;
        btnDeleteSpReading.Image = (Image)resources.GetObject("btnDeleteSpReading.Image");
        btnDeleteSpReading.ImageAlign = ContentAlignment.MiddleLeft;
        btnDeleteSpReading.Location = new Point(157, 93);
        btnDeleteSpReading.Margin = new Padding(2, 3, 2, 3);
        btnDeleteSpReading.Name = "btnDeleteSpReading";
        btnDeleteSpReading.Size = new Size(84, 25);
        btnDeleteSpReading.TabIndex = 8;
        btnDeleteSpReading.Text = strings.DeleteCaption;
        btnDeleteSpReading.UseVisualStyleBackColor = true;
        btnDeleteSpReading.Click += new EventHandler(DeleteSpReadingEvent);
        // btnUploadSpReading
        btnUploadSpReading.Image = (Image)resources.GetObject("btnUploadSpReading.Image");
        btnUploadSpReading.ImageAlign = ContentAlignment.MiddleLeft;
        btnUploadSpReading.Location = new Point(15, 93);
        btnUploadSpReading.Margin = new Padding(2, 3, 2, 3);
        btnUploadSpReading.Name = "btnUploadSpReading";
        btnUploadSpReading.Size = new Size(134, 25);
        btnUploadSpReading.TabIndex = 7;
        btnUploadSpReading.Text = strings.UploadCaption;
        btnUploadSpReading.UseVisualStyleBackColor = true;
        btnUploadSpReading.Click += new EventHandler(UploadSpReadingButtonClickEvent);
        // grpSearch
        grpSearch.Controls.Add(lblOrder);
        grpSearch.Controls.Add(cboOrder);
        grpSearch.Controls.Add(chkDataCulture);
        grpSearch.Controls.Add(lblDataCulture);
        grpSearch.Controls.Add(cboDataCulture);
        grpSearch.Controls.Add(lblTextCriterion);
        grpSearch.Controls.Add(chkDescription);
        grpSearch.Controls.Add(txtDescription);
        grpSearch.Controls.Add(chkRows);
        grpSearch.Controls.Add(chkQuestion);
        grpSearch.Controls.Add(btnSearch);
        grpSearch.Controls.Add(lblNumeroFilas);
        grpSearch.Controls.Add(lblQuestion);
        grpSearch.Controls.Add(numRows);
        grpSearch.Controls.Add(txtQuestion);
        grpSearch.Location = new Point(132, 29);
        grpSearch.Margin = new Padding(2, 3, 2, 3);
        grpSearch.Name = "grpSearch";
        grpSearch.Padding = new Padding(2, 3, 2, 3);
        grpSearch.Size = new Size(377, 163);
        grpSearch.TabIndex = 1;
        grpSearch.TabStop = false;
        grpSearch.Text = strings.SearchCaption;
        // lblOrder
        lblOrder.Location = new Point(195, 68);
        lblOrder.Name = "lblOrder";
        lblOrder.Size = new Size(179, 14);
        lblOrder.TabIndex = 112;
        lblOrder.Text = strings.OrderCaption;
        // cboOrder
        cboOrder.DropDownStyle = ComboBoxStyle.DropDownList;
        cboOrder.FormattingEnabled = true;
        cboOrder.Location = new Point(195, 85);
        cboOrder.Name = "cboOrder";
        cboOrder.Size = new Size(179, 21);
        cboOrder.TabIndex = 111;
        // chkDataCulture
        chkDataCulture.AutoSize = true;
        chkDataCulture.Location = new Point(141, 113);
        chkDataCulture.Margin = new Padding(2, 3, 2, 3);
        chkDataCulture.Name = "chkDataCulture";
        chkDataCulture.Size = new Size(15, 14);
        chkDataCulture.TabIndex = 15;
        chkDataCulture.UseVisualStyleBackColor = true;
        chkDataCulture.CheckedChanged += new EventHandler(DataCultureCheckedChangedEvent);
        // lblDataCulture
        lblDataCulture.Location = new Point(159, 113);
        lblDataCulture.Margin = new Padding(2, 0, 2, 0);
        lblDataCulture.Name = "lblDataCulture";
        lblDataCulture.Size = new Size(207, 16);
        lblDataCulture.TabIndex = 14;
        lblDataCulture.Text = strings.LanguageCaption;
        // cboDataCulture
        cboDataCulture.DropDownStyle = ComboBoxStyle.DropDownList;
        cboDataCulture.Enabled = false;
        cboDataCulture.FormattingEnabled = true;
        cboDataCulture.Location = new Point(141, 132);
        cboDataCulture.Name = "cboDataCulture";
        cboDataCulture.Size = new Size(225, 21);
        cboDataCulture.TabIndex = 13;
        cboDataCulture.SelectedIndexChanged += new EventHandler(LanguageSelectedIndexChangedEvent);
        // lblTextCriterion
        lblTextCriterion.Location = new Point(29, 68);
        lblTextCriterion.Margin = new Padding(2, 0, 2, 0);
        lblTextCriterion.Name = "lblTextCriterion";
        lblTextCriterion.Size = new Size(337, 14);
        lblTextCriterion.TabIndex = 11;
        lblTextCriterion.Text = strings.DescriptionCaption;
        // chkDescription
        chkDescription.AutoSize = true;
        chkDescription.Location = new Point(8, 67);
        chkDescription.Margin = new Padding(2, 3, 2, 3);
        chkDescription.Name = "chkDescription";
        chkDescription.Size = new Size(15, 14);
        chkDescription.TabIndex = 10;
        chkDescription.UseVisualStyleBackColor = true;
        chkDescription.CheckedChanged += new EventHandler(DescriptionCheckedChangedEvent);
        // txtDescription
        txtDescription.Enabled = false;
        txtDescription.Location = new Point(8, 85);
        txtDescription.Margin = new Padding(2, 3, 2, 3);
        txtDescription.Name = "txtDescription";
        txtDescription.Size = new Size(182, 20);
        txtDescription.TabIndex = 9;
        txtDescription.KeyDown += new KeyEventHandler(txtDescription_KeyDown);
        txtDescription.KeyPress += new KeyPressEventHandler(txtDescription_KeyPress);
        // chkRows
        chkRows.AutoSize = true;
        chkRows.Location = new Point(8, 113);
        chkRows.Margin = new Padding(2, 3, 2, 3);
        chkRows.Name = "chkRows";
        chkRows.Size = new Size(15, 14);
        chkRows.TabIndex = 8;
        chkRows.UseVisualStyleBackColor = true;
        chkRows.CheckedChanged += new EventHandler(RowsCheckedChangedEvent);
        // chkQuestion
        chkQuestion.AutoSize = true;
        chkQuestion.Location = new Point(8, 23);
        chkQuestion.Margin = new Padding(2, 3, 2, 3);
        chkQuestion.Name = "chkQuestion";
        chkQuestion.Size = new Size(15, 14);
        chkQuestion.TabIndex = 7;
        chkQuestion.UseVisualStyleBackColor = true;
        chkQuestion.CheckedChanged += new EventHandler(QuestionCheckedChangedEvent);
        // btnSearch
        btnSearch.Image = (Image)resources.GetObject("btnSearch.Image");
        btnSearch.ImageAlign = ContentAlignment.MiddleLeft;
        btnSearch.Location = new Point(253, 22);
        btnSearch.Margin = new Padding(2, 3, 2, 3);
        btnSearch.Name = "btnSearch";
        btnSearch.Size = new Size(113, 39);
        btnSearch.TabIndex = 4;
        btnSearch.Text = strings.SearchText;
        btnSearch.UseVisualStyleBackColor = true;
        btnSearch.Click += new EventHandler(SearchButtonClickEvent);
        // lblNumeroFilas
        lblNumeroFilas.AutoSize = true;
        lblNumeroFilas.Location = new Point(24, 113);
        lblNumeroFilas.Margin = new Padding(2, 0, 2, 0);
        lblNumeroFilas.Name = "lblNumeroFilas";
        lblNumeroFilas.Size = new Size(86, 13);
        lblNumeroFilas.TabIndex = 3;
        lblNumeroFilas.Text = strings.RowsCaption;
        // lblQuestion
        lblQuestion.Location = new Point(30, 23);
        lblQuestion.Margin = new Padding(2, 0, 2, 0);
        lblQuestion.Name = "lblQuestion";
        lblQuestion.Size = new Size(205, 14);
        lblQuestion.TabIndex = 2;
        lblQuestion.Text = strings.QuestionCaption;
        // numRows
        numRows.Enabled = false;
        numRows.Location = new Point(8, 132);
        numRows.Margin = new Padding(2, 3, 2, 3);
        numRows.Name = "numRows";
        numRows.Size = new Size(102, 20);
        numRows.TabIndex = 1;
        // txtQuestion
        txtQuestion.Enabled = false;
        txtQuestion.Location = new Point(8, 40);
        txtQuestion.Margin = new Padding(2, 3, 2, 3);
        txtQuestion.Name = "txtQuestion";
        txtQuestion.Size = new Size(227, 20);
        txtQuestion.TabIndex = 0;
        txtQuestion.KeyDown += new KeyEventHandler(txtQuestion_KeyDown);
        txtQuestion.KeyPress += new KeyPressEventHandler(txtQuestion_KeyPress);
        // btnOpenSpReading
        btnOpenSpReading.Anchor = AnchorStyles.Bottom;
        btnOpenSpReading.Enabled = false;
        btnOpenSpReading.Image = (Image)resources.GetObject("btnOpenSpReading.Image");
        btnOpenSpReading.ImageAlign = ContentAlignment.MiddleLeft;
        btnOpenSpReading.Location = new Point(368, 480);
        btnOpenSpReading.Margin = new Padding(2, 3, 2, 3);
        btnOpenSpReading.Name = "btnOpenSpReading";
        btnOpenSpReading.Size = new Size(162, 38);
        btnOpenSpReading.TabIndex = 6;
        btnOpenSpReading.Text = strings.OpenCaption;
        btnOpenSpReading.UseVisualStyleBackColor = true;
        btnOpenSpReading.Click += new EventHandler(OpenSpReadingButtonClickEvent);
        // pbSearch
        pbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        pbSearch.BackColor = Color.Black;
        pbSearch.Location = new Point(790, 20);
        pbSearch.Margin = new Padding(2, 3, 2, 3);
        pbSearch.Name = "pbSearch";
        pbSearch.Size = new Size(47, 48);
        pbSearch.TabIndex = 7;
        pbSearch.TabStop = false;
        // pbSearchFrame
        pbSearchFrame.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        pbSearchFrame.BackColor = Color.Black;
        pbSearchFrame.BorderStyle = BorderStyle.Fixed3D;
        pbSearchFrame.Location = new Point(790, 20);
        pbSearchFrame.Margin = new Padding(2, 3, 2, 3);
        pbSearchFrame.Name = "pbSearchFrame";
        pbSearchFrame.Size = new Size(53, 53);
        pbSearchFrame.TabIndex = 8;
        pbSearchFrame.TabStop = false;
        // butGroupPage
        butGroupPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        butGroupPage.ColumnCount = 12;
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333332f));
        butGroupPage.Controls.Add(btnPage2, 0, 0);
        butGroupPage.Controls.Add(btnPage1, 0, 0);
        butGroupPage.Controls.Add(bdMenos, 0, 0);
        butGroupPage.Controls.Add(bdMas, 9, 0);
        butGroupPage.Controls.Add(btnPage10, 8, 0);
        butGroupPage.Controls.Add(btnPage9, 7, 0);
        butGroupPage.Controls.Add(btnPage8, 6, 0);
        butGroupPage.Controls.Add(btnPage7, 5, 0);
        butGroupPage.Controls.Add(btnPage6, 4, 0);
        butGroupPage.Controls.Add(btnPage5, 3, 0);
        butGroupPage.Controls.Add(btnPage4, 2, 0);
        butGroupPage.Controls.Add(btnPage3, 1, 0);
        butGroupPage.Location = new Point(132, 445);
        butGroupPage.Margin = new Padding(2, 3, 2, 3);
        butGroupPage.Name = "butGroupPage";
        butGroupPage.RowCount = 1;
        butGroupPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        butGroupPage.Size = new Size(696, 29);
        butGroupPage.TabIndex = 530;
        // btnPage2
        btnPage2.Dock = DockStyle.Fill;
        btnPage2.Enabled = false;
        btnPage2.Location = new Point(118, 3);
        btnPage2.Margin = new Padding(2, 3, 2, 3);
        btnPage2.Name = "btnPage2";
        btnPage2.Size = new Size(54, 23);
        btnPage2.TabIndex = 11;
        btnPage2.Text = strings.PageCaption2;
        btnPage2.UseVisualStyleBackColor = true;
        btnPage2.Click += new EventHandler(PageButtonClick);
        // btnPage1
        btnPage1.Dock = DockStyle.Fill;
        btnPage1.Enabled = false;
        btnPage1.Location = new Point(60, 3);
        btnPage1.Margin = new Padding(2, 3, 2, 3);
        btnPage1.Name = "btnPage1";
        btnPage1.Size = new Size(54, 23);
        btnPage1.TabIndex = 10;
        btnPage1.Text = strings.PageCaption1;
        btnPage1.UseVisualStyleBackColor = true;
        btnPage1.Click += new EventHandler(PageButtonClick);
        // bdMenos
        bdMenos.Dock = DockStyle.Fill;
        bdMenos.Enabled = false;
        bdMenos.Location = new Point(2, 3);
        bdMenos.Margin = new Padding(2, 3, 2, 3);
        bdMenos.Name = "bdMenos";
        bdMenos.Size = new Size(54, 23);
        bdMenos.TabIndex = 9;
        bdMenos.Text = strings.PagePrevious;
        bdMenos.UseVisualStyleBackColor = true;
        bdMenos.Click += new EventHandler(DecrementControlbPageEvent);
        // bdMas
        bdMas.Dock = DockStyle.Fill;
        bdMas.Enabled = false;
        bdMas.Location = new Point(640, 3);
        bdMas.Margin = new Padding(2, 3, 2, 3);
        bdMas.Name = "bdMas";
        bdMas.Size = new Size(54, 23);
        bdMas.TabIndex = 8;
        bdMas.Text = strings.PageNext;
        bdMas.UseVisualStyleBackColor = true;
        bdMas.Click += new EventHandler(IncrementControlPageEvent);
        // btnPage10
        btnPage10.Dock = DockStyle.Fill;
        btnPage10.Enabled = false;
        btnPage10.Location = new Point(582, 3);
        btnPage10.Margin = new Padding(2, 3, 2, 3);
        btnPage10.Name = "btnPage10";
        btnPage10.Size = new Size(54, 23);
        btnPage10.TabIndex = 7;
        btnPage10.Text = strings.PageCaption10;
        btnPage10.UseVisualStyleBackColor = true;
        btnPage10.Click += new EventHandler(PageButtonClick);
        // btnPage9
        btnPage9.Dock = DockStyle.Fill;
        btnPage9.Enabled = false;
        btnPage9.Location = new Point(524, 3);
        btnPage9.Margin = new Padding(2, 3, 2, 3);
        btnPage9.Name = "btnPage9";
        btnPage9.Size = new Size(54, 23);
        btnPage9.TabIndex = 6;
        btnPage9.Text = strings.PageCaption9;
        btnPage9.UseVisualStyleBackColor = true;
        btnPage9.Click += new EventHandler(PageButtonClick);
        // btnPage8
        btnPage8.Dock = DockStyle.Fill;
        btnPage8.Enabled = false;
        btnPage8.Location = new Point(466, 3);
        btnPage8.Margin = new Padding(2, 3, 2, 3);
        btnPage8.Name = "btnPage8";
        btnPage8.Size = new Size(54, 23);
        btnPage8.TabIndex = 5;
        btnPage8.Text = strings.PageCaption8;
        btnPage8.UseVisualStyleBackColor = true;
        btnPage8.Click += new EventHandler(PageButtonClick);
        // btnPage7
        btnPage7.Dock = DockStyle.Fill;
        btnPage7.Enabled = false;
        btnPage7.Location = new Point(408, 3);
        btnPage7.Margin = new Padding(2, 3, 2, 3);
        btnPage7.Name = "btnPage7";
        btnPage7.Size = new Size(54, 23);
        btnPage7.TabIndex = 4;
        btnPage7.Text = strings.PageCaption7;
        btnPage7.UseVisualStyleBackColor = true;
        btnPage7.Click += new EventHandler(PageButtonClick);
        // btnPage6
        btnPage6.Dock = DockStyle.Fill;
        btnPage6.Enabled = false;
        btnPage6.Location = new Point(350, 3);
        btnPage6.Margin = new Padding(2, 3, 2, 3);
        btnPage6.Name = "btnPage6";
        btnPage6.Size = new Size(54, 23);
        btnPage6.TabIndex = 3;
        btnPage6.Text = strings.PageCaption6;
        btnPage6.UseVisualStyleBackColor = true;
        btnPage6.Click += new EventHandler(PageButtonClick);
        // btnPage5
        btnPage5.Dock = DockStyle.Fill;
        btnPage5.Enabled = false;
        btnPage5.Location = new Point(292, 3);
        btnPage5.Margin = new Padding(2, 3, 2, 3);
        btnPage5.Name = "btnPage5";
        btnPage5.Size = new Size(54, 23);
        btnPage5.TabIndex = 2;
        btnPage5.Text = strings.PageCaption5;
        btnPage5.UseVisualStyleBackColor = true;
        btnPage5.Click += new EventHandler(PageButtonClick);
        // btnPage4
        btnPage4.Dock = DockStyle.Fill;
        btnPage4.Enabled = false;
        btnPage4.Location = new Point(234, 3);
        btnPage4.Margin = new Padding(2, 3, 2, 3);
        btnPage4.Name = "btnPage4";
        btnPage4.Size = new Size(54, 23);
        btnPage4.TabIndex = 1;
        btnPage4.Text = strings.PageCaption4;
        btnPage4.UseVisualStyleBackColor = true;
        btnPage4.Click += new EventHandler(PageButtonClick);
        // btnPage3
        btnPage3.Dock = DockStyle.Fill;
        btnPage3.Enabled = false;
        btnPage3.Location = new Point(176, 3);
        btnPage3.Margin = new Padding(2, 3, 2, 3);
        btnPage3.Name = "btnPage3";
        btnPage3.Size = new Size(54, 23);
        btnPage3.TabIndex = 0;
        btnPage3.Text = strings.PageCaption3;
        btnPage3.UseVisualStyleBackColor = true;
        btnPage3.Click += new EventHandler(PageButtonClick);
        // statusStrip
        statusStrip.Items.AddRange(new ToolStripItem[] { txtSpReadingTimesE2, txtSpReadingTimesE1, lblProgress, progressBar, lblStatus });
        statusStrip.Location = new Point(0, 1);
        statusStrip.Name = "statusStrip";
        statusStrip.Size = new Size(714, 24);
        statusStrip.TabIndex = 531;
        statusStrip.Text = strings.StatusCaption;
        // txtSpReadingTimesE2
        txtSpReadingTimesE2.BorderSides = ToolStripStatusLabelBorderSides.All;
        txtSpReadingTimesE2.BorderStyle = Border3DStyle.SunkenOuter;
        txtSpReadingTimesE2.Name = "txtSpReadingTimesE2";
        txtSpReadingTimesE2.Size = new Size(112, 19);
        txtSpReadingTimesE2.Text = strings.ShownCaption;
        // txtSpReadingTimesE1
        txtSpReadingTimesE1.BorderSides = ToolStripStatusLabelBorderSides.All;
        txtSpReadingTimesE1.BorderStyle = Border3DStyle.SunkenOuter;
        txtSpReadingTimesE1.Name = "txtSpReadingTimesE1";
        txtSpReadingTimesE1.Size = new Size(105, 19);
        txtSpReadingTimesE1.Text = strings.TotalCaption;
        // lblProgress
        lblProgress.Name = "lblProgress";
        lblProgress.Size = new Size(116, 19);
        lblProgress.Text = strings.ProgressCaption;
        lblProgress.Visible = false;
        // progressBar
        progressBar.Name = "progressBar";
        progressBar.Size = new Size(100, 18);
        progressBar.Visible = false;
        // lblStatus
        lblStatus.BorderSides = ToolStripStatusLabelBorderSides.All;
        lblStatus.BorderStyle = Border3DStyle.SunkenOuter;
        lblStatus.Name = "lblStatus";
        lblStatus.Size = new Size(482, 19);
        lblStatus.Spring = true;
        lblStatus.TextAlign = ContentAlignment.MiddleRight;
        // gridSpReadings
        gridSpReadings.AllowUserToAddRows = false;
        gridSpReadings.AllowUserToDeleteRows = false;
        gridSpReadings.AllowUserToResizeRows = false;
        gridSpReadings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(strings.FontName, 8.25f, FontStyle.Bold);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.False;
        gridSpReadings.ColumnHeadersDefaultCellStyle = headerStyle;
        gridSpReadings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font(strings.FontName, 8.25f, FontStyle.Bold);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Highlight;
        cellStyle.SelectionForeColor = SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        gridSpReadings.DefaultCellStyle = cellStyle;
        gridSpReadings.Location = new Point(132, 207);
        gridSpReadings.Margin = new Padding(2, 3, 2, 3);
        gridSpReadings.MultiSelect = false;
        gridSpReadings.Name = "gridSpReadings";
        gridSpReadings.ReadOnly = true;
        gridSpReadings.RowHeadersWidth = 20;
        gridSpReadings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gridSpReadings.ShowCellToolTips = false;
        gridSpReadings.Size = new Size(696, 235);
        gridSpReadings.TabIndex = 5;
        gridSpReadings.CellDoubleClick += new DataGridViewCellEventHandler(gridSpReadings_CellDoubleClick);
        gridSpReadings.SelectionChanged += new EventHandler(SelectionChanged);
        // toolbarHost
        toolbarHost.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        toolbarHost.Location = new Point(20, 23);
        toolbarHost.Name = "toolbarHost";
        toolbarHost.Size = new Size(100, 519);
        toolbarHost.TabIndex = 532;
        toolbarHost.Text = "toolbarHost";
        toolbarHost.Child = toolbar;
        // pnlStatus
        pnlStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pnlStatus.Controls.Add(statusStrip);
        pnlStatus.Location = new Point(123, 519);
        pnlStatus.Name = "pnlStatus";
        pnlStatus.Size = new Size(714, 25);
        pnlStatus.TabIndex = 533;
        // MainForm6
        this.AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(864, 561);
        this.Controls.Add(pnlStatus);
        this.Controls.Add(toolbarHost);
        this.Controls.Add(butGroupPage);
        this.Controls.Add(btnOpenSpReading);
        this.Controls.Add(pbSearch);
        this.Controls.Add(pbSearchFrame);
        this.Controls.Add(grpSearch);
        this.Controls.Add(gridSpReadings);
        this.Controls.Add(grpUpload);
        this.Font = new Font(strings.FontName, 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(2, 3, 2, 3);
        this.MinimumSize = new Size(880, 600);
        this.Name = "MainForm6";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        this.Text = strings.FormCaption;
        Load += new EventHandler(MainForm6_Load);
        this.Move += new EventHandler(FormMoveOrResize);
        this.Resize += new EventHandler(FormMoveOrResize);
        grpUpload.ResumeLayout(false);
        grpUpload.PerformLayout();
        grpSearch.ResumeLayout(false);
        grpSearch.PerformLayout();
        ((ISupportInitialize)numRows).EndInit();
        ((ISupportInitialize)pbSearch).EndInit();
        ((ISupportInitialize)pbSearchFrame).EndInit();
        butGroupPage.ResumeLayout(false);
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ((ISupportInitialize)gridSpReadings).EndInit();
        pnlStatus.ResumeLayout(false);
        pnlStatus.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    private delegate void ShowMessageDelegate(string message);
    private delegate void SetBusyDelegate(bool value);
    private delegate void ShowResultDelegate(DataSet data);
    private delegate void ErrorDelegate(string message);
    private delegate void BindGridDelegate(DataSet data);
}
