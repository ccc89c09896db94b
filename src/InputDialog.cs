/// <summary>
/// With the parameterless constructor themeNames stays null, so a submit throws inside its try and
/// the message goes to AppHelper.ShowError.
/// </summary>
internal sealed class InputDialog : RoundedBackgroundForm {
    
    private System.Windows.Forms.TextBox text;
    
    private System.Windows.Forms.Button btnCancel;
    
    private System.Windows.Forms.Button btnOK;
    
    private System.Windows.Forms.Label lblTitle;
    
    private System.ComponentModel.Container components = null;
    
    /// <summary>
    /// Receives the entered text through SetQuestion on submit.
    /// </summary>
    private MainForm themeNames;

    /// <summary>
    /// Unlike the other constructor, this skips KeyPreview, the position restore and Translate.
    /// </summary>
    public InputDialog() {
        this.InitializeComponent();
    }

    internal InputDialog(MainForm themeNames) {
        this.themeNames = themeNames;
        this.InitializeComponent();

        // Lets the form's key handler see keys before the text box does.
        this.KeyPreview = true;

        try {
            System.Drawing.Rectangle rc = System.Windows.Forms.Screen.GetWorkingArea(this);
            // The default value ends in the working-area height minus the form height, for example
            // 1040 minus 270 gives 770.
            string str = StringLookup.Get(1635158408) + System.Convert.ToString((rc.Height - this.Height));
            string ls = ((string)(SettingsStore.GetValue(StringLookup.Get(1635158449), str)));
            char[] arX = new char[1] { 'X' };
            // The value is split at the first X only, as ScreenPosition writes it. A value without
            // X sets Left and then throws at ar[1]. The empty catch swallows any parse or lookup
            // failure and keeps the position as far as it got.
            string[] ar = ls.Split(arX, 2);
            this.Left = System.Convert.ToInt32(ar[0]);
            this.Top = System.Convert.ToInt32(ar[1]);
        }
        catch {
        }

        // Runs after InitializeComponent because it replaces texts the designer set.
        this.Translate();
    }

    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDialog));
        this.lblTitle = new System.Windows.Forms.Label();
        this.text = new System.Windows.Forms.TextBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOK = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = System.Drawing.SystemColors.Control;
        this.lblTitle.Font = new System.Drawing.Font(StringLookup.Get(1635223584), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblTitle.Location = new System.Drawing.Point(33, 27);
        this.lblTitle.Name = StringLookup.Get(1635212176);
        this.lblTitle.Size = new System.Drawing.Size(264, 48);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringLookup.Get(1635158480);
        // 
        // text
        // 
        this.text.Location = new System.Drawing.Point(33, 67);
        this.text.Multiline = true;
        this.text.Name = StringLookup.Get(1635158300);
        this.text.Size = new System.Drawing.Size(264, 112);
        this.text.TabIndex = 0;
        this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextKeyDown);
        // 
        // btnCancel
        // 
        this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635211020))));
        this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnCancel.Location = new System.Drawing.Point(182, 187);
        this.btnCancel.Name = StringLookup.Get(1635209986);
        this.btnCancel.Size = new System.Drawing.Size(83, 24);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = StringLookup.Get(1635227000);
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.CancelClick);
        // 
        // btnOK
        // 
        this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
        this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635161317))));
        this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnOK.Location = new System.Drawing.Point(74, 187);
        this.btnOK.Name = StringLookup.Get(1635210006);
        this.btnOK.Size = new System.Drawing.Size(80, 24);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = StringLookup.Get(1635226995);
        this.btnOK.UseVisualStyleBackColor = false;
        this.btnOK.Click += new System.EventHandler(this.TextKeyDown);
        // 
        // InputDialog
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(333, 235);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.text);
        this.Controls.Add(this.lblTitle);
        this.Font = new System.Drawing.Font(StringLookup.Get(1635223584), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(1635197655))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.Get(1635158286);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = StringLookup.Get(1635212614);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CancelClick);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CancelClick);
        this.Move += new System.EventHandler(this.ScreenPosition);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
    
    /// <summary>
    /// Close raises FormClosing, and that handler hides a visible dialog and cancels the close. The
    /// Cancel button therefore hides the form rather than closing it.
    /// </summary>
    private void CancelClick(object sender, System.EventArgs e) {
        this.Close();
    }

    /// <summary>
    /// OK button handler. The dialog hides and pumps messages before SetQuestion runs, so it is gone from
    /// the screen first. The later Close then passes the FormClosing check because Visible is
    /// false.
    /// </summary>
    private void TextKeyDown(object sender, System.EventArgs e) {
        try {
            this.Visible = false;
            System.Windows.Forms.Application.DoEvents();
            this.themeNames.SetQuestion(this.text.Text);
            this.Close();
        }
        catch (System.Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    /// <summary>
    /// Every close attempt while visible, including from the title bar, only hides the form and is
    /// cancelled. The form closes for real only once it is already hidden.
    /// </summary>
    private void CancelClick(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        if (this.Visible) {
            this.Visible = false;
            System.Windows.Forms.Application.DoEvents();
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Ctrl alone with C, X or V, and the plus and minus keys, stay with the text box. Ctrl+Shift+V
    /// does not match. Every other key goes to AppHelper.HandleKeyDown.
    /// </summary>
    private void CancelClick(object sender, System.Windows.Forms.KeyEventArgs e) {
        System.Windows.Forms.Keys mk = System.Windows.Forms.Control.ModifierKeys;
        bool allow = false;
        if ((mk == System.Windows.Forms.Keys.Control)) {
            if (((e.KeyCode == System.Windows.Forms.Keys.C) 
                        || ((e.KeyCode == System.Windows.Forms.Keys.X) 
                        || (e.KeyCode == System.Windows.Forms.Keys.V)))) {
                allow = true;
            }
        }
        // These stay with the text box whatever modifiers are held.
        if (((e.KeyCode == System.Windows.Forms.Keys.Add) 
                    || ((e.KeyCode == System.Windows.Forms.Keys.Subtract) 
                    || ((e.KeyCode == System.Windows.Forms.Keys.Oemplus) 
                    || (e.KeyCode == System.Windows.Forms.Keys.OemMinus))))) {
            allow = true;
        }
        if ((allow == false)) {
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e);
        }
    }

    /// <summary>
    /// Runs on every Move and saves the position in the format the constructor parses. For example,
    /// Left 120 and Top 340 are stored as 120X340.
    /// </summary>
    private void ScreenPosition(object sender, System.EventArgs e) {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(System.Convert.ToString(this.Left));
        sb.Append('X');
        sb.Append(System.Convert.ToString(this.Top));
        SettingsStore.SetValue(StringLookup.Get(1635158449), sb.ToString());
    }

    /// <summary>
    /// Sets right-to-left layout from the culture and translates the Cancel and title texts. The OK
    /// text keeps its designer value.
    /// </summary>
    private void Translate() {
        if (Program.IsRightToLeftCulture()) {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }
        else {
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        }
        this.btnCancel.Text = Localizer.Translate(StringLookup.Get(1635227000));
        this.lblTitle.Text = Localizer.Translate(StringLookup.Get(1635158305));
    }

    /// <summary>
    /// Pressing Return in the text box submits the same way as the OK button. With KeyPreview set,
    /// the form's key handler sees Return first and passes it to AppHelper.HandleKeyDown before
    /// this runs.
    /// </summary>
    private void TextKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        try {
            if ((e.KeyCode == System.Windows.Forms.Keys.Return)) {
                this.Visible = false;
                System.Windows.Forms.Application.DoEvents();
                this.themeNames.SetQuestion(this.text.Text);
                this.Close();
            }
        }
        catch (System.Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }
}
