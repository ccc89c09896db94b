/// <summary>
/// Shows a fixed-size dialog with an embedded web browser inside a scroll panel, plus one button
/// that closes it. On Load the panel takes focus and scrolls to the top-left. On Shown,
/// NavigateEnable loads a looked-up address with enteringCardName set. WebBrowserNavigating cancels
/// any other navigation whose address contains a looked-up fragment and passes a separate looked-up
/// target to Process.Start. Handler errors go to AppHelper.ShowError.
/// </summary>
public sealed class BrowserDialog : RoundedBackgroundForm {
    
    /// <summary>
    /// True only while NavigateEnable's Navigate call runs. Only navigations raised while it is
    /// true get past the check in WebBrowserNavigating.
    /// </summary>
    private bool enteringCardName;
    
    private System.ComponentModel.IContainer components = null;
    
    private ScrollablePanel panelMain;
    
    private System.Windows.Forms.Button buttonBrowse;
    
    private System.Windows.Forms.WebBrowser webBrowser;

    public BrowserDialog() {
        this.InitializeComponent();
        this.Translate();
    }

    private void CloseClick(object sender, System.EventArgs e) {
        this.Close();
    }

    private void WebBrowserNavigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e) {
        try {
            // The whole URL is lowercased, so the fragment matches regardless of case. A match
            // cancels the embedded navigation.
            if ((e.Url.ToString().ToLower().Contains(StringLookup.Get(1635161529)) 
                        && (this.enteringCardName == false))) {
                e.Cancel = true;
                System.Diagnostics.Process.Start(StringLookup.Get(1635215336));
            }
        }
        catch (System.Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserDialog));
        this.buttonBrowse = new System.Windows.Forms.Button();
        this.panelMain = new ScrollablePanel();
        this.webBrowser = new System.Windows.Forms.WebBrowser();
        this.panelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonBrowse
        // 
        this.buttonBrowse.Image = ((System.Drawing.Image)(resources.GetObject(StringLookup.Get(1635161317))));
        this.buttonBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonBrowse.Location = new System.Drawing.Point(268, 374);
        this.buttonBrowse.Name = StringLookup.Get(1635210006);
        this.buttonBrowse.Size = new System.Drawing.Size(124, 25);
        this.buttonBrowse.TabIndex = 4;
        this.buttonBrowse.Text = StringLookup.Get(1635226995);
        this.buttonBrowse.UseVisualStyleBackColor = true;
        this.buttonBrowse.Click += new System.EventHandler(this.CloseClick);
        // 
        // panelMain
        // 
        this.panelMain.AutoScroll = true;
        this.panelMain.BackColor = System.Drawing.SystemColors.Control;
        this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panelMain.Controls.Add(this.webBrowser);
        this.panelMain.Location = new System.Drawing.Point(29, 27);
        this.panelMain.Name = StringLookup.Get(1635162991);
        this.panelMain.Size = new System.Drawing.Size(640, 341);
        this.panelMain.TabIndex = 3;
        // 
        // webBrowser
        // 
        this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser.Location = new System.Drawing.Point(0, 0);
        this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser.Name = StringLookup.Get(1635163266);
        this.webBrowser.Size = new System.Drawing.Size(636, 337);
        this.webBrowser.TabIndex = 0;
        this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WebBrowserNavigating);
        // 
        // BrowserDialog
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(699, 423);
        this.Controls.Add(this.buttonBrowse);
        this.Controls.Add(this.panelMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(1635197655))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.Get(1635163277);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringLookup.Get(1635251218);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CloseClick);
        this.Load += new System.EventHandler(this.NavigateEnableShown);
        this.Shown += new System.EventHandler(this.NavigateEnable);
        this.panelMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
    
    /// <summary>
    /// Wired to FormClosing but empty, so closing is never cancelled here.
    /// </summary>
    private void CloseClick(object sender, System.Windows.Forms.FormClosingEventArgs e) {
    }

    /// <summary>
    /// Runs on Load, before NavigateEnable, which runs on Shown.
    /// </summary>
    private void NavigateEnableShown(object sender, System.EventArgs e) {
        try {
            this.panelMain.Focus();
            this.panelMain.AutoScrollPosition = new System.Drawing.Point(0, 0);
        }
        catch (System.Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message m, System.Windows.Forms.Keys keyData) {
        // 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN. Keys go to AppHelper.HandleKeyDown, and base
        // processing runs either way.
        if (((m.Msg == 256) 
                    || (m.Msg == 260))) {
            System.Windows.Forms.KeyEventArgs eventArgs = new System.Windows.Forms.KeyEventArgs(keyData);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, eventArgs, true);
        }
        return base.ProcessCmdKey(ref m, keyData);
    }

    private void NavigateEnable(object sender, System.EventArgs e) {
        try {
            this.enteringCardName = true;
            this.panelMain.AutoScrollPosition = new System.Drawing.Point(0, 0);
            // The flag is set before this call and reset in finally, so it is false again even if
            // Navigate throws.
            this.webBrowser.Navigate(StringLookup.Get(1635162971));
        }
        catch (System.Exception ex) {
            AppHelper.ShowError(this, ex.Message);
        }
        finally {
            this.enteringCardName = false;
        }
    }

    /// <summary>
    /// Called after InitializeComponent, because it overwrites the button text the designer set and
    /// needs the controls to exist.
    /// </summary>
    private void Translate() {
        if (Program.IsRightToLeftCulture()) {
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        }
        else {
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        }
        this.buttonBrowse.Text = Localizer.Translate(StringLookup.Get(1635226995));
    }
}
