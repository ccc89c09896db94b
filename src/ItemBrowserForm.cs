/*
 * A window lists the decks shared on a remote service in a grid and lets the user open, share or
 * delete one. The constructor wires the service client's completion events and then requests the
 * list. OnDataLoaded runs when the reply arrives, stores its first table and marshals BindGrid
 * onto the UI thread with BeginInvoke. Sharing picks a folder in a tree dialog and opens an editor
 * whose completion calls WriteSharedMarker and reloads the list. Deleting asks for confirmation,
 * calls the service, and on success reloads the list and removes a marker file from matching local
 * deck folders.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

public sealed class ItemBrowserForm : RoundedBackgroundForm {
    /// <summary>
    /// Service proxy, created only by the constructor that takes an opener; it stays null when the
    /// parameterless constructor is used.
    /// </summary>
    private ShareHelperClient shareClient;
    /// <summary>
    /// First table of the latest list reply; it is written in the completion callback and read by
    /// BindGrid on the UI thread.
    /// </summary>
    private DataTable deckTable;
    private IContainer components;
    private ImageList imageList;
    private Button deleteButton;
    private Button shareButton;
    /// <summary>
    /// Receives the selected deck's values when Open is clicked.
    /// </summary>
    private IItemOpener itemOpener;
    /// <summary>
    /// Localized header captions filled by ApplyLocalization; they reach the columns only when
    /// BindGrid next runs, so a language change relabels a bound grid only after the list is
    /// reloaded.
    /// </summary>
    private string firstHeaderText;
    private string secondHeaderText;
    private string thirdHeaderText;
    private string fourthHeaderText;
    private ResultsGrid resultsGrid;
    private Button openButton;

    /// <summary>
    /// Builds the controls only; no service client exists and no list is requested.
    /// </summary>
    public ItemBrowserForm() {
        this.InitializeComponent();
    }

    public ItemBrowserForm(IItemOpener opener) {
        this.InitializeComponent();
        itemOpener = opener;
        shareClient = new ShareHelperClient();
        // Completion handlers are attached before the first request below, so its reply is not
        // missed.
        shareClient.AddDeleteDeckCompleted(new DeleteDeckCompletedEventHandler(this.OnDeleteCompleted));
        shareClient.AddGetSharedDecks2016Completed(new GetSharedDecks2016CompletedEventHandler(this.OnDataLoaded));
        shareButton.Enabled = true;
        deleteButton.Enabled = false;
        ApplyLocalization();
        // OnFormClosed removes this subscription so the closed form is no longer called on
        // language changes.
        AppHelper.MainWindow.GetSpreadForm().AddLanguageChanged(new EventHandler(this.OnLanguageChanged));
        FormClosed += new FormClosedEventHandler(this.OnFormClosed);
        // Each request passes a new GUID string as its user state, so no two calls share one state
        // object.
        shareClient.GetSharedDecks2016Async(AppHelper.GetUserId(), AppHelper.GetUserName(), Guid.NewGuid().ToString());
        this.resultsGrid.AddCellBackgroundPainting(new DataGridViewCellPaintingEventHandler(this.OnGridCellPainting));
    }

    private void OnOpenClick(object sender, EventArgs e) {
        try {
            // Nothing happens when no row is selected; MultiSelect is off, so at most one row can
            // be selected.
            if (this.resultsGrid.SelectedRows.Count == 0) {
                return;
            }
            DataGridViewRow row = this.resultsGrid.SelectedRows[0];
            // Values are read by column name from the bound table; a missing column or a
            // non-numeric value throws and is shown through the catch.
            int deckId = Convert.ToInt32(((row.Cells[StringLookup.Get(1635159321)].Value)));
            string deckName = Convert.ToString(row.Cells[StringLookup.Get(1635200623)].Value);
            string deckDetail = Convert.ToString(row.Cells[StringLookup.Get(1635190657)].Value);
            int deckValue = Convert.ToInt32(row.Cells[StringLookup.Get(1635159306)].Value);
            int deckCount = Convert.ToInt32(row.Cells[StringLookup.Get(1635159356)].Value);
            // The size is converted as a 32-bit integer and then widened, so a value above
            // Int32.MaxValue throws here.
            long deckSize = (long) Convert.ToInt32(row.Cells[StringLookup.Get(1635159383)].Value);
            // When local decks match this name, the first match's name replaces the shared name
            // passed to the opener.
            System.Collections.ArrayList localNames = AppHelper.MainWindow.GetLocalDecks(deckName);
            if (localNames.Count != 0) {
                deckName = Convert.ToString(localNames[0]);
            }
            this.itemOpener.ShowDeck(deckId, deckName, deckDetail, deckValue, deckCount, deckSize);
        } catch(Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnShareClick(object sender, EventArgs e) {
        try {
            TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.gap);
            treeForm.ShowDialog();
            Application.DoEvents();
            // The tree dialog is modal; an empty selected path means nothing was chosen, and then
            // no editor opens.
            if (treeForm.GetSelectedPath() != string.Empty) {
                this.OpenEditor(treeForm.GetSelectedPath());
            }
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnDeleteClick(object sender, EventArgs e) {
        try {
            DeleteSelected();
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnGridCellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
        Graphics graphics = e.Graphics;
        // Column 0 keeps default painting; other cells get alternating backgrounds, e.g. row 0
        // khaki, row 1 white, row 2 khaki.
        if (e.ColumnIndex > 0) {
            if ((e.RowIndex % 2 == 1)) {
                graphics.FillRectangle(Brushes.White, e.CellBounds);
            } else {
                graphics.FillRectangle(Brushes.Khaki, e.CellBounds);
            }
            // Marking the event handled stops the grid's default painting for this cell.
            e.Handled = true;
        }
    }

    private void OnGridSelectionChanged(object sender, EventArgs e) {
        // Delete is enabled only while a row is selected; the constructor disables it until then.
        this.deleteButton.Enabled = (this.resultsGrid.SelectedRows.Count > 0);
    }

    private void OnEditorCompleted(object sender, EventArgs e) {
        try {
            // The sender is the editor opened by OpenEditor; a sender of any other type throws and
            // lands in the catch.
            RecordEditorDialog editor = (RecordEditorDialog) sender;
            editor.WriteSharedMarker();
            string message = Localizer.Translate(StringLookup.Get(1635200522));
            AppHelper.ShowInfo(this, message);
            editor.RemoveChangedHandler(new EventHandler(this.OnEditorCompleted));
            editor.Close();
            // Reloads the list so the newly shared deck appears.
            shareClient.GetSharedDecks2016Async(AppHelper.GetUserId(), AppHelper.GetUserName(), Guid.NewGuid().ToString());
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e) {
        // The null checks let the form close after the main window is gone. Removal finds the
        // earlier handler because delegates with the same target and method compare equal.
        if (AppHelper.MainWindow != null && AppHelper.MainWindow.GetSpreadForm() != null) {
            AppHelper.MainWindow.GetSpreadForm().RemoveLanguageChanged(new EventHandler(OnLanguageChanged));
        }
    }

    private void OnFormLoad(object sender, EventArgs e) {
        try {
            // The position is restored on load and saved on every move or resize by
            // OnFormMoveOrResize.
            AppHelper.RestoreWindowPosition(this);
        } catch (Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    private void OnFormMoveOrResize(object sender, EventArgs e) {
        AppHelper.SaveWindowPosition(this);
    }

    private void OnDeleteCompleted(object sender, DeleteDeckCompletedEventArgs e) {
        // The reply can arrive after the form has closed or before its handle exists; it is then
        // ignored.
        if (this == null || IsDisposed || Disposing || IsHandleCreated == false) {
            return;
        }
        if (e.Error != null) {
            AppHelper.ShowError(this, e.Error.Message);
            return;
        }
        // Only a reply text equal to this lookup value counts as success; any other text is
        // ignored without a message.
        if (e.ResultText() == StringLookup.Get(1635200541)) {
            try {
                this.shareClient.GetSharedDecks2016Async(AppHelper.GetUserId(), AppHelper.GetUserName(), Guid.NewGuid().ToString());
                AppHelper.ShowInfo(this, Localizer.Translate(StringLookup.Get(1635200327)));
                MainForm mainForm = AppHelper.MainWindow;
                string deckName = Convert.ToString(e.UserState);
                // UserState was built in DeleteSelected as a GUID, the separator and the deck
                // name; this keeps everything after the first character of the first separator
                // match. If the separator is absent, IndexOf gives -1 and the whole string is
                // kept.
                deckName = deckName.Substring(deckName.IndexOf(StringLookup.Get(1635159366)) + 1);
                System.Collections.ArrayList localNames = mainForm.GetLocalDecks(deckName);
                for (int index = 0; index < localNames.Count; index++) {
                    string localName = Convert.ToString(localNames[index]);
                    string folder = AppHelper.GetDecksFolder() + localName;
                    DirectoryInfo directory = new DirectoryInfo(folder);
                    // Only folders whose last path segment equals the deck name lose their marker
                    // file; other local matches are left alone.
                    if (directory.Name == deckName) {
                        string markerFile = System.Convert.ToString(string.Concat(folder + Path.DirectorySeparatorChar.ToString(), StringLookup.Get(1635158664)));
                        if (File.Exists(markerFile)) {
                            File.Delete(markerFile);
                        }
                    }
                }
            } catch(Exception ex) {
                AppHelper.ShowError(this, ex.Message);
            }
        }
    }

    private void OnDataLoaded(object sender, GetSharedDecks2016CompletedEventArgs e) {
        try {
            // Runs when the list request completes; failures are reported through BeginInvoke so
            // the message box is shown on the UI thread.
            DataSet dataSet = e.GetDataSet();
            // Only the first table of the reply is used; a reply with no tables throws and is
            // reported.
            this.deckTable = dataSet.Tables[0];
            BeginInvoke(new BindGridCallback(this.BindGrid));
        } catch (Exception ex) {
            object[] args = new object[]
            {
                ex.Message
            };
            BeginInvoke(new ErrorCallback(this.ShowError), args);
        }
    }

    private void OnLanguageChanged(object sender, EventArgs e) {
        ApplyLocalization();
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        // For these two message codes the key is also passed to AppHelper.HandleKeyDown with the
        // main window; base processing always runs afterwards and decides the return value.
        if (msg.Msg == 256 || msg.Msg == 260) {
            KeyEventArgs keyArgs = new KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void BindGrid() {
        try {
            // Binding must come before the column lookups because the columns are created from
            // deckTable. The id column stays hidden, but OnOpenClick still reads it.
            this.resultsGrid.DataSource = this.deckTable;

            this.resultsGrid.Columns[StringLookup.Get(1635159321)].Visible = false;
            this.resultsGrid.Columns[StringLookup.Get(1635200623)].HeaderText = this.firstHeaderText;
            this.resultsGrid.Columns[StringLookup.Get(1635190657)].HeaderText = this.secondHeaderText;
            this.resultsGrid.Columns[StringLookup.Get(1635159374)].HeaderText = this.thirdHeaderText;
            this.resultsGrid.Columns[StringLookup.Get(1635159356)].HeaderText = this.fourthHeaderText;

            this.resultsGrid.Columns[StringLookup.Get(1635200623)].Width = 200;
            this.resultsGrid.Columns[StringLookup.Get(1635190657)].Width = 200;
            this.resultsGrid.Columns[StringLookup.Get(1635159374)].Width = 200;
            this.resultsGrid.Columns[StringLookup.Get(1635159356)].Width = 100;
            this.resultsGrid.Columns[StringLookup.Get(1635159306)].Width = 100;
            this.resultsGrid.Columns[StringLookup.Get(1635159383)].Width = 100;
            this.resultsGrid.Columns[StringLookup.Get(1635159374)].Width = 100;

            this.resultsGrid.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.resultsGrid.Columns[StringLookup.Get(1635159356)].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resultsGrid.Columns[StringLookup.Get(1635159306)].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resultsGrid.Columns[StringLookup.Get(1635159383)].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // These two captions are translated at bind time rather than stored by
            // ApplyLocalization.
            this.resultsGrid.Columns[StringLookup.Get(1635159306)].HeaderText = Localizer.Translate(StringLookup.Get(1635159306));
            this.resultsGrid.Columns[StringLookup.Get(1635159383)].HeaderText = Localizer.Translate(StringLookup.Get(1635159383));
        } catch (EncoderFallbackException ex) {
            this.InvokeShowError(ex.Message);
        }
    }

    private void ApplyLocalization() {
        // Layout direction follows the current culture on each call, including calls made after a
        // language change.
        if (Program.IsRightToLeftCulture()) {
            RightToLeft = RightToLeft.Yes;
        } else {
            RightToLeft = RightToLeft.No;
        }
        this.shareButton.Text = Localizer.Translate(StringLookup.Get(1635159420));
        this.deleteButton.Text = Localizer.Translate(StringLookup.Get(1635159696));
        this.firstHeaderText = Localizer.Translate(StringLookup.Get(1635192972));
        this.secondHeaderText = Localizer.Translate(StringLookup.Get(1635190657));
        this.fourthHeaderText = Localizer.Translate(StringLookup.Get(1635159690));
        this.thirdHeaderText = Localizer.Translate(StringLookup.Get(1635159374));
        this.Text = Localizer.Translate(StringLookup.Get(1635159740));
    }

    private void OpenEditor(string deckName) {
        try {
            RecordEditorDialog editor;
            // The editor opens modeless on the chosen folder under the decks folder and is owned
            // by this form, so it closes and minimizes with it.
            editor = new RecordEditorDialog(AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar.ToString() + deckName, string.Empty, 0, false);
            editor.StartPosition = FormStartPosition.WindowsDefaultLocation;
            AddOwnedForm(editor);
            editor.AddClosedHandler(new EventHandler(this.OnEditorCompleted));
            editor.Show();
        } catch (Exception exception) {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    private void ShowError(string message) {
        AppHelper.ShowError(this, message);
    }

    /// <summary>
    /// Synchronous counterpart of the BeginInvoke path in OnDataLoaded; it blocks until ShowError
    /// returns.
    /// </summary>
    private void InvokeShowError(string message) {
        object[] args = new object[]
        {
            message
        };
        ErrorCallback callback = new ErrorCallback(this.ShowError);
        Invoke(callback, args);
    }

    private void DeleteSelected() {
        try {
            if (this.resultsGrid.SelectedRows.Count == 0) {
                return;
            }
            string deckName = Convert.ToString(this.resultsGrid.SelectedRows[0].Cells[StringLookup.Get(1635200623)].Value);
            string question = Localizer.Translate(StringLookup.Get(1635158766));
            // The placeholder in the translated question is replaced by the deck name before
            // asking.
            question = question.Replace(StringLookup.Get(1635226022), deckName);
            if (AppHelper.AskYesNo(this, question) == System.Windows.Forms.DialogResult.Yes) {
                // The user state carries a fresh GUID, the separator and the deck name, which
                // OnDeleteCompleted splits to find local folders.
                this.shareClient.DeleteDeckAsync(AppHelper.GetUserId(), AppHelper.GetUserName(), deckName, Guid.NewGuid().ToString() + StringLookup.Get(1635159366) + deckName);
            }
        } catch(Exception exception) {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    protected override void Dispose(bool disposing) {
        // The designer container owns imageList, so disposing it releases the images.
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds three buttons stacked at x 600 (share at y 24, open at 64, delete at 104), a
    /// read-only single-row-select grid on the left, and the click, selection, load, move and
    /// resize handlers. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the settings so
    /// the grid and the layout apply them once.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemBrowserForm));
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        this.imageList = new ImageList(this.components);
        this.deleteButton = new Button();
        this.shareButton = new Button();
        this.openButton = new Button();
        this.resultsGrid = new ResultsGrid();
        ((ISupportInitialize) this.resultsGrid).BeginInit();
        this.SuspendLayout();

        this.imageList.ImageStream = (ImageListStreamer) resources.GetObject(StringLookup.Get(1635224787));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringLookup.Get(1635224818));
        this.imageList.Images.SetKeyName(1, StringLookup.Get(1635224805));
        this.imageList.Images.SetKeyName(2, StringLookup.Get(1635159760));
        this.imageList.Images.SetKeyName(3, StringLookup.Get(1635159749));
        this.imageList.Images.SetKeyName(4, StringLookup.Get(1635159798));
        this.imageList.Images.SetKeyName(5, StringLookup.Get(1635209070));

        this.deleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.deleteButton.Image = (Image) resources.GetObject(StringLookup.Get(1635159777));
        this.deleteButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.deleteButton.Location = new Point(600, 104);
        this.deleteButton.Name = StringLookup.Get(1635159580);
        this.deleteButton.Size = new Size(161, 35);
        this.deleteButton.TabIndex = 2;
        this.deleteButton.Text = StringLookup.Get(1635159601);
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.OnDeleteClick);

        this.shareButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.shareButton.Image = (Image) resources.GetObject(StringLookup.Get(1635159588));
        this.shareButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.shareButton.Location = new Point(600, 24);
        this.shareButton.Name = StringLookup.Get(1635159645);
        this.shareButton.Size = new Size(161, 35);
        this.shareButton.TabIndex = 3;
        this.shareButton.Text = StringLookup.Get(1635159664);
        this.shareButton.UseVisualStyleBackColor = true;
        this.shareButton.Click += new EventHandler(this.OnShareClick);

        this.openButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.openButton.Image = (Image) resources.GetObject(StringLookup.Get(1635159652));
        this.openButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.openButton.Location = new Point(600, 64);
        this.openButton.Name = StringLookup.Get(1635159967);
        this.openButton.Size = new Size(161, 35);
        this.openButton.TabIndex = 5;
        this.openButton.Text = StringLookup.Get(1635159948);
        this.openButton.UseVisualStyleBackColor = true;
        this.openButton.Click += new EventHandler(this.OnOpenClick);

        this.resultsGrid.AllowUserToAddRows = false;
        this.resultsGrid.AllowUserToDeleteRows = false;
        this.resultsGrid.AllowUserToResizeRows = false;
        this.resultsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25f, FontStyle.Bold);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.False;
        this.resultsGrid.ColumnHeadersDefaultCellStyle = headerStyle;
        this.resultsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25f, FontStyle.Bold);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Highlight;
        cellStyle.SelectionForeColor = SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.resultsGrid.DefaultCellStyle = cellStyle;
        this.resultsGrid.Location = new Point(25, 23);
        this.resultsGrid.MultiSelect = false;
        this.resultsGrid.Name = StringLookup.Get(1635159975);
        this.resultsGrid.ReadOnly = true;
        this.resultsGrid.RowHeadersWidth = 20;
        this.resultsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.resultsGrid.ShowCellToolTips = false;
        this.resultsGrid.Size = new Size(565, 413);
        this.resultsGrid.TabIndex = 4;
        this.resultsGrid.SelectionChanged += new EventHandler(this.OnGridSelectionChanged);

        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(784, 461);
        this.Controls.Add(this.openButton);
        this.Controls.Add(this.resultsGrid);
        this.Controls.Add(this.shareButton);
        this.Controls.Add(this.deleteButton);
        this.Icon = (Icon) resources.GetObject(StringLookup.Get(1635197655));
        this.MinimumSize = new Size(800, 500);
        this.Name = StringLookup.Get(1635160024);
        this.StartPosition = FormStartPosition.Manual;
        this.Text = StringLookup.Get(1635160059);
        this.Load += new EventHandler(this.OnFormLoad);
        this.Move += new EventHandler(this.OnFormMoveOrResize);
        this.Resize += new EventHandler(this.OnFormMoveOrResize);
        ((ISupportInitialize) this.resultsGrid).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Lets OnDataLoaded marshal BindGrid onto the UI thread.
    /// </summary>
    private delegate void BindGridCallback();

    /// <summary>
    /// Carries an error message to ShowError across threads.
    /// </summary>
    private delegate void ErrorCallback(string p0);
}
