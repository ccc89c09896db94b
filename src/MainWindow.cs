using System;
using System.Windows.Forms;
using App;

public sealed class MainWindow : Form
{
	private const int WM_KEYDOWN = 0x0100;
	private const int WM_SYSKEYDOWN = 0x0104;

	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Integration.ElementHost elementHost;
	private CardLayoutEditor layoutEditor;

	public MainWindow()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
		ApplyLanguage();

		// Subscribed here and removed on FormClosed, so a closed window stops reacting to language
		// changes.
		AppHelper.MainWindow.GetSpreadForm().AddLanguageChanged(new EventHandler(LanguageChanged));
		FormClosed += new FormClosedEventHandler(MainWindow_FormClosed);
	}

	private void LanguageChanged(object sender, EventArgs e)
	{
		ApplyLanguage();
	}

	private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (AppHelper.MainWindow != null && AppHelper.MainWindow.GetSpreadForm() != null)
		{
			AppHelper.MainWindow.GetSpreadForm().RemoveLanguageChanged(new EventHandler(LanguageChanged));
		}
	}

	private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Only user-initiated closes with layout changes prompt. The close is never cancelled; the
		// answer only decides whether ReloadAll(false) runs first.
		if (e.CloseReason == CloseReason.UserClosing && layoutEditor.HasChanges())
		{
			string sMessage = Localizer.Translate(StringLookup.Get(1635157238));
			if (AppHelper.AskYesNo(this, sMessage) == DialogResult.Yes)
			{
				layoutEditor.ReloadAll(false);
			}
		}
	}

	private void MainWindow_MoveOrResize(object sender, EventArgs e)
	{
		// Both Move and Resize save the position, so it is saved on every change.
		AppHelper.SaveWindowPosition(this);
	}

	private void MainWindow_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Only key-down messages are forwarded. The base result is still returned, so forwarding
		// never marks a key as handled.
		if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
		{
			KeyEventArgs keyArgs = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void ApplyLanguage()
	{
		// Needs layoutEditor, so it must run after InitializeComponent.
		layoutEditor.ApplyLocalizedText();
		this.Text = Localizer.Translate(StringLookup.Get(1635247000));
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.layoutEditor = new CardLayoutEditor();
		this.SuspendLayout();
		// 
		// elementHost
		// 
		this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.elementHost.Location = new System.Drawing.Point(0, 0);
		this.elementHost.Name = StringLookup.Get(1635197600);
		this.elementHost.Size = new System.Drawing.Size(987, 786);
		this.elementHost.TabIndex = 0;
		this.elementHost.Text = StringLookup.Get(1635197600);
		this.elementHost.Child = this.layoutEditor;
		// 
		// MainWindow
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(987, 786);
		this.Controls.Add(this.elementHost);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MinimumSize = new System.Drawing.Size(700, 770);
		this.Name = StringLookup.Get(1635157008);
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = StringLookup.Get(1635206429);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
		this.Load += new System.EventHandler(this.MainWindow_Load);
		this.Move += new System.EventHandler(this.MainWindow_MoveOrResize);
		this.Resize += new System.EventHandler(this.MainWindow_MoveOrResize);
		this.ResumeLayout(false);

	}
	#endregion
}
