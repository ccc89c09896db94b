/// <summary>
/// Dialog for choosing a card image file and a card-back folder, with OK, Cancel and a button that
/// clears both choices. Each browse button opens a TreeForm in a matching mode and copies a
/// non-empty selection into a field and its path label. The back choice is cut to the text before
/// the last occurrence of a looked-up string. Callers set the file, folder and index before showing
/// the dialog and read them back afterwards; the index appears only in the title, set on Load. Key
/// presses are also passed to AppHelper.HandleKeyDown with the main window.
/// </summary>
internal sealed class FileSelectionForm : RoundedBackgroundForm {
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Label cardImageLabel;
    private System.Windows.Forms.Label backImageLabel;
    private System.Windows.Forms.Button cancelButton;
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Label cardImagePathLabel;
    private System.Windows.Forms.Button cardImagePathButton;
    private System.Windows.Forms.Button backImagePathButton;
    private System.Windows.Forms.Label backImagePathLabel;
    private System.Windows.Forms.Button noImageButton;
    private int selectedIndex;
    private string selectedFile = string.Empty;
    private string selectedFolder = string.Empty;
    internal FileSelectionForm() {
        this.InitializeComponent();
        this.ApplyLocalization();
        // Both path labels start with the same translated placeholder until a setter or a browse
        // result replaces it.
        this.cardImagePathLabel.Text = Localizer.Translate(StringLookup.Get(1635231263));
        this.backImagePathLabel.Text = Localizer.Translate(StringLookup.Get(1635231263));
    }
    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSelectionForm));
        this.okButton = new System.Windows.Forms.Button();
        this.cardImageLabel = new System.Windows.Forms.Label();
        this.backImageLabel = new System.Windows.Forms.Label();
        this.cancelButton = new System.Windows.Forms.Button();
        this.cardImagePathLabel = new System.Windows.Forms.Label();
        this.backImagePathLabel = new System.Windows.Forms.Label();
        this.cardImagePathButton = new System.Windows.Forms.Button();
        this.backImagePathButton = new System.Windows.Forms.Button();
        this.noImageButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        this.okButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635161317))));
        this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.okButton.Location = new System.Drawing.Point(32, 145);
        this.okButton.Name = StringLookup.Get(1635210006);
        this.okButton.Size = new System.Drawing.Size(80, 24);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringLookup.Get(1635226995);
        this.okButton.UseVisualStyleBackColor = false;
        this.cardImageLabel.Location = new System.Drawing.Point(32, 34);
        this.cardImageLabel.Name = StringLookup.Get(1635161735);
        this.cardImageLabel.Size = new System.Drawing.Size(232, 20);
        this.cardImageLabel.TabIndex = 4;
        this.cardImageLabel.Text = StringLookup.Get(1635161777);
        this.cardImageLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.backImageLabel.Location = new System.Drawing.Point(32, 82);
        this.backImageLabel.Name = StringLookup.Get(1635161771);
        this.backImageLabel.Size = new System.Drawing.Size(232, 20);
        this.backImageLabel.TabIndex = 5;
        this.backImageLabel.Text = StringLookup.Get(1635161819);
        this.backImageLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635211020))));
        this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cancelButton.Location = new System.Drawing.Point(120, 145);
        this.cancelButton.Name = StringLookup.Get(1635209986);
        this.cancelButton.Size = new System.Drawing.Size(80, 24);
        this.cancelButton.TabIndex = 6;
        this.cancelButton.Text = StringLookup.Get(1635227000);
        this.cancelButton.UseVisualStyleBackColor = false;
        this.cardImagePathLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.cardImagePathLabel.Location = new System.Drawing.Point(32, 57);
        this.cardImagePathLabel.Name = StringLookup.Get(1635161843);
        this.cardImagePathLabel.Size = new System.Drawing.Size(232, 16);
        this.cardImagePathLabel.TabIndex = 7;
        this.backImagePathLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.backImagePathLabel.Location = new System.Drawing.Point(32, 105);
        this.backImagePathLabel.Name = StringLookup.Get(1635161829);
        this.backImagePathLabel.Size = new System.Drawing.Size(232, 16);
        this.backImagePathLabel.TabIndex = 8;
        this.cardImagePathButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.cardImagePathButton.Location = new System.Drawing.Point(272, 53);
        this.cardImagePathButton.Name = StringLookup.Get(1635161629);
        this.cardImagePathButton.Size = new System.Drawing.Size(24, 24);
        this.cardImagePathButton.TabIndex = 9;
        this.cardImagePathButton.Text = StringLookup.Get(1635247515);
        this.cardImagePathButton.UseVisualStyleBackColor = false;
        this.cardImagePathButton.Click += new System.EventHandler(this.CardImagePathButton_Click);
        this.backImagePathButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.backImagePathButton.Location = new System.Drawing.Point(272, 101);
        this.backImagePathButton.Name = StringLookup.Get(1635161654);
        this.backImagePathButton.Size = new System.Drawing.Size(24, 24);
        this.backImagePathButton.TabIndex = 10;
        this.backImagePathButton.Text = StringLookup.Get(1635247515);
        this.backImagePathButton.UseVisualStyleBackColor = false;
        this.backImagePathButton.Click += new System.EventHandler(this.BackImagePathButton_Click);
        this.noImageButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.noImageButton.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635161641))));
        this.noImageButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.noImageButton.Location = new System.Drawing.Point(208, 145);
        this.noImageButton.Name = StringLookup.Get(1635161666);
        this.noImageButton.Size = new System.Drawing.Size(80, 24);
        this.noImageButton.TabIndex = 11;
        this.noImageButton.Text = StringLookup.Get(1635249284);
        this.noImageButton.UseVisualStyleBackColor = false;
        this.noImageButton.Click += new System.EventHandler(this.NoImageButton_Click);
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.ClientSize = new System.Drawing.Size(335, 205);
        this.Controls.Add(this.noImageButton);
        this.Controls.Add(this.backImagePathButton);
        this.Controls.Add(this.cardImagePathButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.backImagePathLabel);
        this.Controls.Add(this.cardImagePathLabel);
        this.Controls.Add(this.backImageLabel);
        this.Controls.Add(this.cardImageLabel);
        this.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(1635197655))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.Get(1635161677);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringLookup.Get(1635241822);
        this.Load += new System.EventHandler(this.FileSelectionForm_Load);
        this.ResumeLayout(false);
    }
    
    private void CardImagePathButton_Click(object sender, System.EventArgs e) {
        try
        {
            TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.CardImages);
            treeForm.ShowDialog();
            // Messages queued while the tree dialog was open are processed before its result is
            // read.
            System.Windows.Forms.Application.DoEvents();
            // An empty selected path leaves the previous file and label untouched.
            if ((treeForm.GetSelectedPath() != string.Empty)) {
                this.selectedFile = treeForm.GetSelectedPath();
                this.cardImagePathLabel.Text = this.selectedFile;
            }
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    private void BackImagePathButton_Click(object sender, System.EventArgs e) {
        try
        {
            TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.CardBacks);
            treeForm.ShowDialog();
            System.Windows.Forms.Application.DoEvents();
            if ((treeForm.GetSelectedPath() != string.Empty)) {
                this.selectedFolder = treeForm.GetSelectedPath();
                // Keeps the text before the last occurrence of the looked-up string. If that
                // string is absent, LastIndexOf gives -1 and Substring throws. The error is shown,
                // and the field keeps the full path assigned just above while the label stays
                // unchanged.
                this.selectedFolder = this.selectedFolder.Substring(0, this.selectedFolder.LastIndexOf(StringLookup.Get(1635222384)));
                this.backImagePathLabel.Text = this.selectedFolder;
            }
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }
    
    private void NoImageButton_Click(object sender, System.EventArgs e) {
        try
        {
            // Clears both choices. The dialog stays open because this button has no DialogResult.
            this.selectedFile = string.Empty;
            this.cardImagePathLabel.Text = string.Empty;
            this.selectedFolder = string.Empty;
            this.backImagePathLabel.Text = string.Empty;
        }
        catch (System.Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    internal string GetSelectedFile() {
        return this.selectedFile;
    }

    internal void SetSelectedFile(string file) {
        // Updates the label as well as the field, so a value set before showing is visible at
        // once.
        this.selectedFile = file;
        this.cardImagePathLabel.Text = this.selectedFile;
    }
    
    private void FileSelectionForm_Load(object sender, System.EventArgs e) {
        // The title is built on Load, so SetSelectedIndex must run before the form is shown for
        // the index to appear.
        this.Text = (StringLookup.Get(1635161696) + this.selectedIndex.ToString());
    }

    internal int GetSelectedIndex() {
        return this.selectedIndex;
    }

    internal void SetSelectedIndex(int index) {
        this.selectedIndex = index;
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
        // 256 is WM_KEYDOWN and 260 is WM_SYSKEYDOWN. The keys are forwarded, and then base
        // processing still runs and decides the return value.
        if (((msg.Msg == 256) 
                    || (msg.Msg == 260))) {
            System.Windows.Forms.KeyEventArgs keyArgs = new System.Windows.Forms.KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    
    private void ApplyLocalization() {
        // Layout direction follows the culture, and the fixed texts set in InitializeComponent are
        // replaced by translated ones.
        if (Program.IsRightToLeftCulture()) {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }
        else {
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        }
        this.cardImageLabel.Text = Localizer.Translate(StringLookup.Get(1635192972));
        this.backImageLabel.Text = Localizer.Translate(StringLookup.Get(1635239261));
        this.okButton.Text = Localizer.Translate(StringLookup.Get(1635226995));
        this.cancelButton.Text = Localizer.Translate(StringLookup.Get(1635227000));
        this.noImageButton.Text = Localizer.Translate(StringLookup.Get(1635249284));
    }

    internal string GetSelectedFolder() {
        return this.selectedFolder;
    }

    internal void SetSelectedFolder(string folder) {
        this.selectedFolder = folder;
        this.backImagePathLabel.Text = this.selectedFolder;
    }
}
