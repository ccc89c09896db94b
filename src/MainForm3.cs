/*
 * Hosts an EditorView inside a Windows Forms window and passes document loading, titles, closing
 * and key presses to it and to the main window. The constructor builds the view and places it in
 * the host control the designer created. LoadDocument and SetTitle pass data into the view. Moving
 * or resizing the window saves its position, which is restored on load.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Interop;
using App;

public sealed partial class MainForm3 : Form
{
	private FileRecord mRecord;
	private List<WorkspaceItem> mPages;
	private string mRecordPath;
	private EditorView mVisualizationWindow;

	public MainForm3()
	{
		InitializeComponent();

		if (DesignMode)
			return;

		mVisualizationWindow = new EditorView();
		mVisualizationHost.Child = mVisualizationWindow;
	}


	void AnalyzeCopyForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// If the view answers Cancel, the form stays open and the main window is not notified.
		if (mVisualizationWindow.CloseWindow() == DialogResult.Cancel)
		{
			e.Cancel = true;
			return;
		}

		AppHelper.MainWindow.OnChildFormClosed(MainForm.ChildFormReason.CopyCat);
	}

	internal void LoadDocument(FileRecord record, List<WorkspaceItem> pages)
	{
		mRecord = record;
		mPages = pages;
		mVisualizationWindow.Initialize(mRecord, mPages);
	}

	internal void SetTitle(string recordPath)
	{
		mRecordPath = recordPath;
		mVisualizationWindow.Initialize(mRecordPath);
	}

	private void AnalyzeCopyForm_Load(object sender, System.EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this, "Application");
	}

	private void AnalyzeCopyForm_Shown(object sender, System.EventArgs e)
	{
	}

	private void AnalyzeCopyForm_Move(object sender, System.EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	protected override bool ProcessCmdKey(ref Message message, Keys keys)
	{
		// Keyboard shortcut handling

		if (message.Msg == 0x100 || message.Msg == 0x104)
		{
			// Only key-down and system-key-down messages reach the shared shortcut handler, and
			// base processing still runs afterward.
			KeyEventArgs args = new KeyEventArgs(keys);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, args, true);
		}

		return base.ProcessCmdKey(ref message, keys);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
