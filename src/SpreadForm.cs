using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// The shell: the top window that owns every deck window and hosts the WPF tool strip
/// (App.StartPanel). It carries the program-wide language and theme events and passes display
/// changes on to the deck windows it owns.
/// </summary>
internal sealed class SpreadForm : Form
{
	private System.ComponentModel.IContainer components;

	// Typed as a plain Control, as in MainForm2: Mono cannot load a class with a WPF-typed field,
	// and every window's theme hook names this class.
	private Control elementHost;

	private StartupForm overlay;

	private EventHandler languageChanged;

	private EventHandler themeChanged;

	private EventHandler notified;

	internal SpreadForm()
	{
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
		this.elementHost = elementHost;
		this.SuspendLayout();
		// 
		// elementHost
		// 
		this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.elementHost.Location = new System.Drawing.Point(0, 0);
		this.elementHost.Name = "elementHost";
		this.elementHost.Size = new System.Drawing.Size(1024, 120);
		this.elementHost.TabIndex = 0;
		elementHost.Child = new App.StartPanel();
		// 
		// SpreadForm
		// 
		this.ClientSize = new System.Drawing.Size(1024, 120);
		this.Controls.Add(this.elementHost);
		this.KeyPreview = true;
		this.Name = "SpreadForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpreadForm_KeyDown);
		this.Load += new System.EventHandler(this.SpreadForm_Load);
		this.Move += new System.EventHandler(this.SpreadForm_MoveOrResize);
		this.Resize += new System.EventHandler(this.SpreadForm_MoveOrResize);
		this.ResumeLayout(false);
	}

	private void SpreadForm_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
	}

	private void SpreadForm_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	private void SpreadForm_KeyDown(object sender, KeyEventArgs e)
	{
		AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e);
	}

	/// <summary>The one note popup the deck windows share, made on first use.</summary>
	internal StartupForm GetNotePopup()
	{
		if (this.overlay == null || this.overlay.IsDisposed)
		{
			this.overlay = new StartupForm(this);
		}
		return this.overlay;
	}

	internal StartPanel GetStartPanel()
	{
		return (StartPanel)((ElementHost)this.elementHost).Child;
	}

	/// <summary>The primary deck window, the one the tool strip's buttons act on.</summary>
	internal MainForm GetPrimaryCard()
	{
		return AppHelper.MainWindow;
	}

	internal void AddLanguageChanged(EventHandler handler)
	{
		this.languageChanged = (EventHandler)Delegate.Combine(this.languageChanged, handler);
	}

	internal void RemoveLanguageChanged(EventHandler handler)
	{
		this.languageChanged = (EventHandler)Delegate.Remove(this.languageChanged, handler);
	}

	/// <summary>Theme: the border colour or the display settings changed.</summary>
	internal void AddThemeChanged(EventHandler handler)
	{
		this.themeChanged = (EventHandler)Delegate.Combine(this.themeChanged, handler);
	}

	internal void RemoveThemeChanged(EventHandler handler)
	{
		this.themeChanged = (EventHandler)Delegate.Remove(this.themeChanged, handler);
	}

	internal void AddNotifiedHandler(EventHandler handler)
	{
		this.notified = (EventHandler)Delegate.Combine(this.notified, handler);
	}

	/// <summary>Switches the program's language and tells every window to relabel itself.</summary>
	internal void ApplyLanguage(string culture)
	{
		Program.SetCulture(culture);
		this.GetStartPanel().ApplyLocalizedText();
		if (this.languageChanged != null)
		{
			this.languageChanged(this, EventArgs.Empty);
		}
	}

	/// <summary>The border colour changed: every window that drew it draws it again.</summary>
	internal void ApplyBackgroundColor()
	{
		this.GetStartPanel().ApplyBorderColors();
		if (this.themeChanged != null)
		{
			this.themeChanged(this, EventArgs.Empty);
		}
	}

	internal void ApplyFont()
	{
		this.RedrawCards();
	}

	internal void ShowRowLayout()
	{
		this.ApplyLayout(StartPanel.ViewMode.TOP_DECK_ROW);
	}

	internal void ShowColumnLayout()
	{
		this.ApplyLayout(StartPanel.ViewMode.TOP_DECK_COLUMN);
	}

	/// <summary>A row lies along the top of the working area, a column down its left side.</summary>
	private void ApplyLayout(StartPanel.ViewMode mode)
	{
		Rectangle area = Screen.FromControl(this).WorkingArea;
		int thickness = Math.Min(this.Width, this.Height);
		this.GetStartPanel().SetViewMode(mode);
		if (mode == StartPanel.ViewMode.TOP_DECK_ROW)
		{
			this.Bounds = new Rectangle(area.Left, area.Top, area.Width, thickness);
		}
		else
		{
			this.Bounds = new Rectangle(area.Left, area.Top, thickness, area.Height);
		}
		this.GetStartPanel().LayoutToolbar();
	}

	/// <summary>The display scale changed: each deck window lays its cards out again.</summary>
	internal void RefreshCards()
	{
		foreach (Form form in this.OwnedForms)
		{
			if (form is MainForm deck)
			{
				deck.RefreshDisplay();
			}
		}
	}

	/// <summary>The card, back or background images changed on disk: each deck reloads them.</summary>
	internal void ReloadImages()
	{
		foreach (Form form in this.OwnedForms)
		{
			if (form is MainForm deck)
			{
				deck.LoadMembership(deck.GetDeckFolderName());
			}
		}
	}

	internal void RedrawCards()
	{
		foreach (Form form in this.OwnedForms)
		{
			if (form is MainForm deck)
			{
				deck.RedrawDeck();
			}
		}
	}

	/// <summary>
	/// The tool strip is drawn see-through at the chosen opacity: it takes the screen beneath it as
	/// its background.
	/// </summary>
	internal void CapturePreviewRegion()
	{
		this.GetStartPanel().SetBackgroundImage(AppHelper.CaptureScreen(this.Bounds, false));
	}

	internal void AddColorChangedHandler(EventHandler handler) => this.AddThemeChanged(handler);
	internal void AttachRefreshHandler(EventHandler handler) => this.AddThemeChanged(handler);
	internal void AddSettingsChangedHandler(EventHandler handler) => this.AddThemeChanged(handler);
}
