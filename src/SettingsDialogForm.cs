using System;
using System.Windows.Forms;

internal sealed class SettingsDialogForm : RoundedBackgroundForm
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private CheckBox chkDontShow;
	private Button btnOK;
	private Timer tmrDebounce;
	private System.ComponentModel.IContainer components;
	private WebBrowser webBrowser;

	internal SettingsDialogForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		ApplyLanguage();

		// FB 1786 - Disable keyboard shortcuts block key "F5" 
		webBrowser.WebBrowserShortcutsEnabled = false;
		webBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(Shared_PreviewKeyDown);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialogForm));
		this.chkDontShow = new System.Windows.Forms.CheckBox();
		this.btnOK = new System.Windows.Forms.Button();
		this.tmrDebounce = new System.Windows.Forms.Timer(this.components);
		this.webBrowser = new System.Windows.Forms.WebBrowser();
		this.SuspendLayout();
		// 
		// chkDontShow
		// 
		this.chkDontShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.chkDontShow.Location = new System.Drawing.Point(33, 453);
		this.chkDontShow.Name = "chkDontShow";
		this.chkDontShow.Size = new System.Drawing.Size(232, 23);
		this.chkDontShow.TabIndex = 1;
		this.chkDontShow.Text = "Don\'t Show Again";
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnOK.BackColor = System.Drawing.Color.FromArgb(0, 245, 245, 245);
		this.btnOK.Location = new System.Drawing.Point(473, 447);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(112, 24);
		this.btnOK.TabIndex = 0;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = false;
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// tmrDebounce
		// 
		this.tmrDebounce.Interval = 10000;
		this.tmrDebounce.Tick += new System.EventHandler(this.tmrDebounce_Tick);
		// 
		// wbr
		// 
		this.webBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		this.webBrowser.Location = new System.Drawing.Point(30, 30);
		this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		this.webBrowser.Name = "wbr";
		this.webBrowser.Size = new System.Drawing.Size(557, 411);
		this.webBrowser.TabIndex = 2;
		this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.wbr_Navigating);
		// 
		// SettingsDialogForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.BackColor = System.Drawing.Color.WhiteSmoke;
		this.ClientSize = new System.Drawing.Size(617, 501);
		this.Controls.Add(this.webBrowser);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.chkDontShow);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PromptBrowser";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Closing += new System.ComponentModel.CancelEventHandler(PromptBrowser_Closing);
		this.Load += new System.EventHandler(this.PromptBrowserHost_Activated);
		this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// Hides both controls and starts the 10000 ms timer; each tick only reveals OK, so the
	/// checkbox stays hidden unless SetAcknowledgeVisible(true) is called.
	/// </summary>
	internal void StartCountdown()
	{
		btnOK.Visible = false;
		chkDontShow.Visible = false;
		tmrDebounce.Enabled = true;
		tmrDebounce.Start();
	}

	private void wbr_Navigating(object sender, WebBrowserNavigatingEventArgs e)
	{
		try
		{
			// Launch any external links in the user's own browser.
			if (e.Url.ToString().ToLower().Contains("http://"))
			{
				// Cancel is set before launching, so the page is not replaced even when
				// Process.Start throws.
				e.Cancel = true;
				System.Diagnostics.Process.Start(e.Url.ToString());
			}
		}
		catch (Exception ex)
		{
			// A failed launch is shown to the user and not rethrown out of the event.
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		Close();
	}

	internal Boolean IsAcknowledged()
	{
		return chkDontShow.Checked;
	}

	internal void SetAcknowledged(Boolean check)
	{
		chkDontShow.Checked = check;
	}

	private void Shared_PreviewKeyDown(object Obj, PreviewKeyDownEventArgs e)
	{
		AppHelper.ProcessKeyDown(AppHelper.MainWindow, this, e.KeyCode, e.Shift, e.Alt, e.Control);
	}

	private void PromptBrowser_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{

	}

	private void PromptBrowserHost_Activated(object sender, EventArgs e)
	{
		// Focus goes to the browser on load, so key presses pass through Shared_PreviewKeyDown.
		webBrowser.Focus();
	}

	internal void SetHtml(string sText)
	{
		webBrowser.DocumentText = sText;
	}

	internal void SetAcknowledgeVisible(bool Show)
	{
		chkDontShow.Visible = Show;
	}

	private void ApplyLanguage()
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
		chkDontShow.Text = Localizer.Translate(StringLookup.Get(1635227157));
		btnOK.Text = Localizer.Translate("OK");
	}

	private void tmrDebounce_Tick(object sender, EventArgs e)
	{
		btnOK.Visible = true;
	}

}
