/*
 * Hosts a WPF editor and a side toolbar in a Windows Forms window that shows a report, either from
 * a file path or from a record with items. The window position is restored on load and saved on
 * every move and resize. Closing notifies the main window before the editor may veto the close.
 * Errors from loading are reported through AppHelper.ShowError instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

public sealed class MainForm4 : Form
{
	private EditorControl editor;

	private IContainer components;

	private ElementHost editorHost;

	private ElementHost toolbarHost;

	private ToolbarControl toolbar;

	public MainForm4()
	{
		this.InitializeComponent();
		// In the designer the editor is not created, so editorHost stays empty.
		if (base.DesignMode)
		{
			return;
		}
		this.editor = new EditorControl();
		this.editorHost.Child = this.editor;
		this.ClearState();
	}

	private void MainForm4_FormClosing(object sender, FormClosingEventArgs e)
	{
		// The main window is notified before the veto check, so it is told even when the close is
		// then cancelled.
		AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.ReadingWindow);
		// Only user-initiated closes can be vetoed, when the editor's ConfirmClose returns Cancel. Every
		// other close reason goes through.
		if (e.CloseReason == CloseReason.UserClosing && this.editor.ConfirmClose() == DialogResult.Cancel)
		{
			e.Cancel = true;
		}
	}

	private void MainForm4_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this, StringLookup.Get(1635189907));
	}

	private void MainForm4_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	internal void LoadItems(FileRecord record, MainForm[] items)
	{
		try
		{
			this.toolbar.SetTitle(Localizer.Translate(StringLookup.Get(1635215917)), ToolbarControl.IconKind.READING_ICON);
			this.editor.ShowReport(record, items);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	internal void LoadFile(string path)
	{
		try
		{
			this.toolbar.SetTitle(Localizer.Translate(StringLookup.Get(1635222799)), ToolbarControl.IconKind.READING_ICON);
			// The title is set before loading, so it stays even when LoadReport throws and the error is
			// shown.
			this.Text = Path.GetFileNameWithoutExtension(path);
			this.editor.LoadReport(path);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs keyArgs = new KeyEventArgs(keyData);
			// The handler's outcome is ignored, and base processing still decides whether the key
			// is consumed.
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	internal void ClearState()
	{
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm4));
		this.editorHost = new ElementHost();
		this.toolbarHost = new ElementHost();
		this.toolbar = new ToolbarControl();
		base.SuspendLayout();
		this.editorHost.Dock = DockStyle.Fill;
		this.editorHost.Location = new Point(100, 0);
		this.editorHost.Name = StringLookup.Get(1635197600);
		this.editorHost.Size = new Size(859, 584);
		this.editorHost.TabIndex = 529;
		this.editorHost.Text = StringLookup.Get(1635198510);
		this.editorHost.Child = null;
		this.toolbarHost.Dock = DockStyle.Left;
		this.toolbarHost.Location = new Point(0, 0);
		this.toolbarHost.Name = StringLookup.Get(1635198510);
		this.toolbarHost.Size = new Size(100, 584);
		this.toolbarHost.TabIndex = 530;
		this.toolbarHost.Text = StringLookup.Get(1635198510);
		this.toolbarHost.Child = this.toolbar;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(959, 584);
		base.Controls.Add(this.editorHost);
		base.Controls.Add(this.toolbarHost);
		base.Icon = (Icon)resources.GetObject(StringLookup.Get(1635197655));
		base.MinimumSize = new Size(800, 600);
		base.Name = StringLookup.Get(1635188918);
		base.StartPosition = FormStartPosition.Manual;
		this.Text = StringLookup.Get(1635157119);
		base.FormClosing += this.MainForm4_FormClosing;
		base.Load += this.MainForm4_Load;
		base.Move += this.MainForm4_MoveOrResize;
		base.Resize += this.MainForm4_MoveOrResize;
		base.ResumeLayout(false);
	}
}
