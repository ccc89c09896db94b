/// <summary>
/// Window that browses decks through an ExplorerControl in thumbnail mode and previews one card of
/// the selected deck beside it. The constructor subscribes to the main form's language,
/// preview-setting and deck-change events, and Closing removes the same handlers. A selection
/// change sizes the scroll bar to the deck's card count. Both selection and scrolling lead to
/// ShowPreview, which loads the card at the scroll position, fills it on black or rotates it, and
/// fits it to the picture box. Opening an item or clicking the preview hands the deck to the main
/// form. Window position is restored on load and saved on every move or resize.
/// </summary>
internal sealed class PreviewForm : RoundedBackgroundForm {
    private System.Windows.Forms.PictureBox previewBorderPicture;
    private System.Windows.Forms.HScrollBar navigateScrollBar;
    private System.Windows.Forms.PictureBox previewPicture;
    private ExplorerControl explorer;
    private System.Windows.Forms.Integration.ElementHost toolbarHost;
    private App.ToolbarControl toolbar;
    private System.Windows.Forms.Panel navigatePanel;
    private MainForm mainForm;
    internal PreviewForm() {
        this.ResizeRedraw = true;
        // Every main-form call in the constructor and the handlers goes through this reference,
        // taken from AppHelper.MainWindow before the controls are built.
        this.mainForm = AppHelper.MainWindow;
        this.InitializeComponent();
        this.mainForm.GetSpreadForm().AddLanguageChanged(new System.EventHandler(this.MainForm_LanguageChanged));
        this.mainForm.GetSettings().GetSettingsPanel().AddPreviewChangedHandler(new System.EventHandler(this.MainForm_ContentChanged));
        this.mainForm.AddDecksChangedHandler(new System.EventHandler(this.MainForm_ContentChanged));
        this.explorer.SetDragState(ExplorerControl.DragState.Thumbnails);
        this.explorer.LoadItems();
        // The selection handler is attached after SetDragState and LoadItems run, so anything
        // those calls raise is not handled here.
        this.explorer.SetSelectionChangedHandler(new System.EventHandler(this.Explorer_SelectionChanged));
        // Runs after the explorer is loaded, because it calls explorer.RefreshTexts and sets the
        // toolbar title from the translated window text.
        this.ApplyLocalization();
        this.explorer.SetItemOpenedHandler(new System.EventHandler(this.Explorer_ItemOpened));
    }
    
    protected override void Dispose(bool disposing) {
        base.Dispose(disposing);
    }
    
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
        this.navigatePanel = new System.Windows.Forms.Panel();
        this.navigateScrollBar = new System.Windows.Forms.HScrollBar();
        this.toolbarHost = new System.Windows.Forms.Integration.ElementHost();
        this.toolbar = new App.ToolbarControl();
        this.explorer = new ExplorerControl();
        this.previewPicture = new System.Windows.Forms.PictureBox();
        this.previewBorderPicture = new System.Windows.Forms.PictureBox();
        this.navigatePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.previewBorderPicture)).BeginInit();
        this.SuspendLayout();
        this.navigatePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.navigatePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.navigatePanel.Controls.Add(this.navigateScrollBar);
        this.navigatePanel.Location = new System.Drawing.Point(680, 269);
        this.navigatePanel.Name = StringLookup.Get(1635198856);
        this.navigatePanel.Size = new System.Drawing.Size(184, 24);
        this.navigatePanel.TabIndex = 529;
        this.navigateScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.navigateScrollBar.LargeChange = 5;
        this.navigateScrollBar.Location = new System.Drawing.Point(4, 1);
        this.navigateScrollBar.Name = StringLookup.Get(1635160312);
        this.navigateScrollBar.Size = new System.Drawing.Size(174, 17);
        this.navigateScrollBar.TabIndex = 17;
        this.navigateScrollBar.ValueChanged += new System.EventHandler(this.NavigateScrollBar_ValueChanged);
        this.toolbarHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left))));
        this.toolbarHost.Location = new System.Drawing.Point(21, 22);
        this.toolbarHost.Name = StringLookup.Get(1635197600);
        this.toolbarHost.Size = new System.Drawing.Size(100, 572);
        this.toolbarHost.TabIndex = 528;
        this.toolbarHost.Text = StringLookup.Get(1635197600);
        this.toolbarHost.Child = this.toolbar;
        this.explorer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
        this.explorer.Font = new System.Drawing.Font(StringLookup.Get(1635223584), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.explorer.Location = new System.Drawing.Point(127, 22);
        this.explorer.Name = StringLookup.Get(1635210560);
        this.explorer.Size = new System.Drawing.Size(538, 572);
        this.explorer.TabIndex = 527;
        this.previewPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.previewPicture.BackColor = System.Drawing.Color.Black;
        this.previewPicture.Cursor = System.Windows.Forms.Cursors.Hand;
        this.previewPicture.Location = new System.Drawing.Point(688, 39);
        this.previewPicture.Name = StringLookup.Get(1635160303);
        this.previewPicture.Size = new System.Drawing.Size(168, 216);
        this.previewPicture.TabIndex = 13;
        this.previewPicture.TabStop = false;
        this.previewPicture.Click += new System.EventHandler(this.PreviewPicture_Click);
        this.previewBorderPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.previewBorderPicture.BackColor = System.Drawing.Color.Black;
        this.previewBorderPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.previewBorderPicture.Location = new System.Drawing.Point(680, 31);
        this.previewBorderPicture.Name = StringLookup.Get(1635160095);
        this.previewBorderPicture.Size = new System.Drawing.Size(184, 232);
        this.previewBorderPicture.TabIndex = 15;
        this.previewBorderPicture.TabStop = false;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(889, 614);
        this.Controls.Add(this.navigatePanel);
        this.Controls.Add(this.toolbarHost);
        this.Controls.Add(this.explorer);
        this.Controls.Add(this.previewPicture);
        this.Controls.Add(this.previewBorderPicture);
        this.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(1635197655))));
        this.KeyPreview = true;
        this.MinimumSize = new System.Drawing.Size(800, 600);
        this.Name = StringLookup.Get(1635216644);
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = StringLookup.Get(1635160079);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.PreviewForm_Closing);
        this.Load += new System.EventHandler(this.PreviewForm_Load);
        this.Move += new System.EventHandler(this.PreviewForm_MoveOrResize);
        this.Resize += new System.EventHandler(this.PreviewForm_MoveOrResize);
        this.navigatePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.previewBorderPicture)).EndInit();
        this.ResumeLayout(false);
        
    }
    
    private void PreviewForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
        try
        {
            // Only a visible form touches the main form; OnChildFormClosed gets None and then
            // WebView, in that order.
            if (this.Visible) {
                string rootFolder = AppHelper.GetDecksFolder();
                char separator = System.IO.Path.DirectorySeparatorChar;
                
                // Checks the folder formed by the root, one separator and GetDeckFolderName();
                // ReloadDefaultDeck runs only when it is missing.
                if (!System.IO.Directory.Exists((rootFolder + (separator + this.mainForm.GetDeckFolderName())))) {
                    this.mainForm.ReloadDefaultDeck();
                }
                
                this.mainForm.OnChildFormClosed(MainForm.ChildFormReason.None);
                this.mainForm.OnChildFormClosed(MainForm.ChildFormReason.WebView);
            }
            // The handlers the constructor added go, so the closed window is no longer kept and
            // reloaded.
            this.mainForm.GetSpreadForm().RemoveLanguageChanged(new System.EventHandler(this.MainForm_LanguageChanged));
            this.mainForm.GetSettings().GetSettingsPanel().RemovePreviewChangedHandler(new System.EventHandler(this.MainForm_ContentChanged));
            this.mainForm.RemoveDecksChangedHandler(new System.EventHandler(this.MainForm_ContentChanged));
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    private void PreviewForm_Load(object sender, System.EventArgs e) {
        // StartPosition is Manual, so the location restored here is kept instead of being replaced
        // by a default placement.
        AppHelper.RestoreWindowPosition(this);
    }
    
    private void PreviewForm_MoveOrResize(object sender, System.EventArgs e) {
        // Move and Resize both save, so the stored position follows every drag or resize.
        AppHelper.SaveWindowPosition(this);
    }
    
    private void Explorer_SelectionChanged(object sender, System.EventArgs e) {
        try
        {
            if ((this.explorer.GetDragState() == ExplorerControl.DragState.Thumbnails)) {
                // Range 0 to card count minus 1: with 3 cards Maximum is 2, and a value of 4 is
                // clamped to 2. With no cards Maximum becomes -1, the value ends at -1, and
                // ShowPreview returns early. Assigning Value raises ValueChanged, which also calls
                // ShowPreview when the value changes.
                this.navigateScrollBar.Minimum = 0;
                this.navigateScrollBar.SmallChange = 1;
                this.navigateScrollBar.LargeChange = 1;
                this.navigateScrollBar.Maximum = (this.explorer.GetSelectedCardCount() - 1);
                this.navigateScrollBar.Value = System.Math.Min(this.navigateScrollBar.Value, this.navigateScrollBar.Maximum);
                this.ShowPreview();
            }
            else {
                // Outside thumbnail mode there is no card to show, so the preview is cleared.
                this.previewPicture.Image = null;
                this.previewPicture.Refresh();
            }
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    private void Explorer_ItemOpened(object sender, System.EventArgs e) {
        // Removes the decks-folder prefix and one separator. For example, root "C:\Decks" (8
        // characters) and "C:\Decks\Fantasy" give "Fantasy".
        string relativePath = this.explorer.GetSelectedFullPath().Substring((AppHelper.GetDecksFolder().Length + 1));
        this.mainForm.OpenDeck(relativePath);
    }
    
    private void MainForm_LanguageChanged(object sender, System.EventArgs e) {
        this.ApplyLocalization();
    }
    
    private void MainForm_ContentChanged(object sender, System.EventArgs e) {
        // A settings or deck change drops the shown card, then reapplies settings before reloading
        // the items.
        this.previewPicture.Image = null;
        this.previewPicture.Refresh();
        this.explorer.ApplySettings();
        this.explorer.LoadItems();
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
        // Same forwarding as in other forms: WM_KEYDOWN or WM_SYSKEYDOWN go to HandleKeyDown, and
        // base processing decides the result.
        if (((msg.Msg == 256) 
                    || (msg.Msg == 260))) {
            System.Windows.Forms.KeyEventArgs keyArgs = new System.Windows.Forms.KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }
    
    private void NavigateScrollBar_ValueChanged(object sender, System.EventArgs e) {
        this.ShowPreview();
    }

    private void PreviewPicture_Click(object sender, System.EventArgs e) {
        try
        {
            // Unlike Explorer_ItemOpened, the selected path is passed to OpenDeck unchanged.
            string path = this.explorer.GetSelectedPath();

            this.mainForm.OpenDeck(path);
            this.mainForm.BringToFront();
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    private void ApplyLocalization() {
        if (Program.IsRightToLeftCulture()) {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }
        else {
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        }

        this.Text = Localizer.Translate(StringLookup.Get(1635219883));
        this.explorer.RefreshTexts();
        this.toolbar.SetTitle(this.Text, App.ToolbarControl.IconKind.DECKS_ICON);
    }
    
    private void ShowPreview() {
        try
        {
            // A value of -1 means the selected deck has no cards.
            if ((this.navigateScrollBar.Value < 0)) {
                return;
            }

            // Loads the card at the scroll position from the selected deck's full path; the
            // remaining arguments are fixed.
            System.Drawing.Image image = AppHelper.LoadCardImage(this.navigateScrollBar.Value, this.explorer.GetSelectedFullPath(), false, true, false, 0, 0, false);

            if ((image == null)) {
                return;
            }

            float angle = 0F;
            
            // When IsSelectedDeckOnBlack() is true the image is converted against black and the angle stays 0;
            // rotation applies only otherwise.
            if (this.explorer.IsSelectedDeckOnBlack()) {
                // A new Bitmap copy of the image is filled against black.
                image = AppHelper.FillBackground(new System.Drawing.Bitmap(image), System.Drawing.Color.Black);
            }
            else if ((this.explorer.GetSelectedCornerRatio() != 0F)) {
                angle = this.explorer.GetSelectedCornerRatio();
            }
            
            // Fits the image to the picture box's client area, rotated by the angle chosen above
            // (0 when the deck is on black).
            this.previewPicture.Image = AppHelper.ResizeImage(image, this.previewPicture.ClientRectangle, 0, angle);
            this.previewPicture.Refresh();
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    protected override void WndProc(ref System.Windows.Forms.Message m) {
        // 274 is WM_SYSCOMMAND; 61488 and 61490 are maximize commands. When the stored setting
        // matches, the form is sized to cover its screen and the message is swallowed, so it does
        // not enter the maximized state.
        if ((m.Msg == 274)) {
            if ((((int)(m.WParam)) 
                        == 61488) 
                        || (((int)(m.WParam)) 
                        == 61490))
            {
                // The setting is read as a string with a looked-up default. When it does not
                // match, the maximize command goes on to base handling.
                if ((System.Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635193734), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585)))
                {
                    System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);
                    this.SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height, System.Windows.Forms.BoundsSpecified.All);
                    return;
                }
            }
        }
        
        base.WndProc(ref m);
    }
}
