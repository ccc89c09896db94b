using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// The options window: hosts the WPF App.SettingsPanel for the deck window that last opened it.
/// One instance is shared by all deck windows; closing it only hides it while hideOnClose is set.
/// </summary>
internal sealed class SplashOverlay : Form
{
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The host, typed as a plain control: where WPF is missing (Mono) a field of a WPF type keeps
	/// the whole class from loading, so only building the window may fail.
	/// </summary>
	private Control elementHost;

	private bool hideOnClose;

	internal SplashOverlay(bool hideOnClose)
	{
		this.hideOnClose = hideOnClose;
		this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.SuspendLayout();
		// 
		// elementHost
		// 
		elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		elementHost.Location = new System.Drawing.Point(0, 0);
		elementHost.Name = "elementHost";
		elementHost.Size = new System.Drawing.Size(800, 600);
		elementHost.TabIndex = 0;
		elementHost.Child = new App.SettingsPanel();
		this.elementHost = elementHost;
		// 
		// SplashOverlay
		// 
		this.ClientSize = new System.Drawing.Size(800, 600);
		this.Controls.Add(this.elementHost);
		this.KeyPreview = true;
		this.Name = "SplashOverlay";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashOverlay_FormClosing);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SplashOverlay_KeyDown);
		this.Load += new System.EventHandler(this.SplashOverlay_Load);
		this.Move += new System.EventHandler(this.SplashOverlay_MoveOrResize);
		this.Resize += new System.EventHandler(this.SplashOverlay_MoveOrResize);
		this.ResumeLayout(false);
	}

	private void SplashOverlay_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.hideOnClose && e.CloseReason == CloseReason.UserClosing)
		{
			this.Visible = false;
			e.Cancel = true;
		}
	}

	private void SplashOverlay_KeyDown(object sender, KeyEventArgs e)
	{
		AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e);
	}

	private void SplashOverlay_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
	}

	private void SplashOverlay_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	/// <summary>Points the options at a deck window: its deck settings are the ones edited.</summary>
	internal void Initialise(MainForm deck)
	{
		this.GetSettingsPanel().ucOptions_Initialize_Form(deck);
	}

	internal SettingsPanel GetSettingsPanel()
	{
		return (SettingsPanel)((ElementHost)this.elementHost).Child;
	}

	/// <summary>Asks every window that follows the options to refresh.</summary>
	internal void RaiseRefresh()
	{
		this.GetSettingsPanel().RaiseRefreshRequested();
	}

	internal void AddConfigChangedHandler(EventHandler handler)
	{
		this.GetSettingsPanel().OptionsChanged += handler;
	}

	internal void RemoveConfigChangedHandler(EventHandler handler)
	{
		this.GetSettingsPanel().OptionsChanged -= handler;
	}

	/// <summary>The notes of one profile were saved: each deck window's editor reads that profile's file again, and the deck windows show it.</summary>
	internal void SetProfile(ColorProfile profile)
	{
		foreach (Form form in AppHelper.MainWindow.GetSpreadForm().OwnedForms)
		{
			if (form is MainForm deck)
			{
				deck.GetEditor().EnsureDataFile(profile);
				deck.SetProfile(profile);
			}
		}
	}

	/// <summary>The selected tab, and the selected inner tab of the deck and global pages (help pages).</summary>
	internal int GetSelectedTab()
	{
		return this.GetSettingsPanel().GetSelectedTabIndex();
	}

	internal int GetSelectedDeckTab()
	{
		return this.GetSettingsPanel().GetSelectedDeckTabIndex();
	}

	internal int GetSelectedGlobalTab()
	{
		return this.GetSettingsPanel().GetSelectedGlobalTabIndex();
	}
}
