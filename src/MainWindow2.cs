using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed class MainWindow2 : RoundedBackgroundForm
{
	private System.ComponentModel.Container components = null;
	private ExplorerControl explorer;
	private System.Windows.Forms.Integration.ElementHost elementHost;
	private App.ToolbarControl toolbar;
	private MainForm mainForm;

	internal MainWindow2()
	{
		this.ResizeRedraw = true;
		InitializeComponent();
		mainForm = AppHelper.MainWindow;
		mainForm.GetSpreadForm().AddLanguageChanged(new EventHandler(OnInterfaceChanged));
		mainForm.GetSettings().AddConfigChangedHandler(new EventHandler(OnSettingsChanged));
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow2));
		this.explorer = new ExplorerControl();
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.toolbar = new App.ToolbarControl();
		this.SuspendLayout();
		// 
		// trvGnosis_XPF_Tarot_Topics
		// 
		this.explorer.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
		this.explorer.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.explorer.Location = new System.Drawing.Point(130, 22);
		this.explorer.Name = "trvGnosis_XPF_Tarot_Topics";
		this.explorer.Size = new System.Drawing.Size(731, 572);
		this.explorer.TabIndex = 530;
		// 
		// TarotTopicView1
		// 
		this.elementHost.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left);
		this.elementHost.Location = new System.Drawing.Point(22, 22);
		this.elementHost.Name = "TarotTopicView1";
		this.elementHost.Size = new System.Drawing.Size(100, 572);
		this.elementHost.TabIndex = 531;
		this.elementHost.Text = "TarotTopicView1";
		this.elementHost.Child = this.toolbar;
		// 
		// frmFilterListManual
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(885, 617);
		this.Controls.Add(this.explorer);
		this.Controls.Add(this.elementHost);
		this.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
		this.KeyPreview = true;
		this.MinimumSize = new System.Drawing.Size(800, 600);
		this.Name = "frmFilterListManual";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "AudioNotes OCP Basic Menu";
		this.Closing += new CancelEventHandler(HandleClosing);
		this.Load += new System.EventHandler(HandleLoad);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleKeyDown);
		this.Move += new System.EventHandler(HandleMoveOrResize);
		this.Resize += new System.EventHandler(HandleMoveOrResize);
		this.ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void OpenSelectedPath(object sender, EventArgs e)
	{
		if (explorer.GetSelectedPath() != string.Empty)
		{
			mainForm.OpenDeck(explorer.GetSelectedPath());
		}
	}

	private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		AppHelper.HandleFormKeyDown(mainForm, this, e);
	}

	private void HandleLoad(object sender, EventArgs e)
	{
		try
		{
			AppHelper.RestoreWindowPosition(this);
			RefreshInterface();
			explorer.SetDoubleClickHandler(new EventHandler(OpenSelectedPath));
			explorer.SetDragState(ExplorerControl.DragState.Enabled);
			explorer.LoadItems();
		}
		catch (Exception x)
		{
			AppHelper.ShowError(this, x.Message);
		}
	}

	private void HandleMoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	private void HandleClosing(object sender, CancelEventArgs e)
	{
		if (this.Visible)
		{
			mainForm.OnChildFormClosed(MainForm.ChildFormReason.FormClosed);
		}
		// The handlers the constructor added go, so the closed window is no longer kept and
		// reloaded.
		mainForm.GetSpreadForm().RemoveLanguageChanged(new EventHandler(OnInterfaceChanged));
		mainForm.GetSettings().RemoveConfigChangedHandler(new EventHandler(OnSettingsChanged));
	}

	private void OnInterfaceChanged(object sender, EventArgs e)
	{
		RefreshInterface();
	}


	private void OnSettingsChanged(object sender, EventArgs e)
	{
		explorer.ApplySettings();
		explorer.LoadItems();
	}

	private void RefreshInterface()
	{

		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
		}
		this.Text = Localizer.Translate(System.Windows.Forms.Application.ProductName);
		this.toolbar.SetTitle(this.Text, App.ToolbarControl.IconKind.READING_ICON);
		explorer.RefreshTexts();
	}

	protected override void WndProc(ref Message m)
	{
		if (m.Msg == 0x0112)
		{
			if ((int) m.WParam == 0xF030 || (int) m.WParam == 0xF032)
			{
				if (Convert.ToString(SettingsStore.GetValue("app_args", "MaxmZed")) == "Maxm")
				{
					var scrn = Screen.FromControl(this);
					this.SetBounds(scrn.Bounds.X, scrn.Bounds.Y, scrn.Bounds.Width, scrn.Bounds.Height, System.Windows.Forms.BoundsSpecified.All);
					return;
				}
			}
		}
		base.WndProc(ref m);
	}

	private delegate void RefreshAction();
}
