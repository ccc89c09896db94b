using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using Svg;
using App;

public sealed partial class ReaderForm : RoundedBackgroundForm
{
	private DeckStyle deckStyle;

	private System.ComponentModel.IContainer components;

	private ElementHost ehtToolbar;
	private ToolbarControl toolbar;
	private ElementHost ehtContent;
	private ContentPane contentPane;

	private System.Windows.Forms.Panel pnlCtrlButtons;
	private System.Windows.Forms.Button btnSave;
	private System.Windows.Forms.Button btnPrint;

	public ReaderForm()
	{
		InitializeComponent();
		// Set after InitializeComponent, which creates the toolbar.
		toolbar.SetCaption(this.Text, ToolbarControl.IconKind.READING_ICON);
		LoadData(this, new EventArgs());
	}
	public ReaderForm(DeckStyle style)
	{
		InitializeComponent();
		deckStyle = style;
		toolbar.SetCaption(this.Text, ToolbarControl.IconKind.READING_ICON);
		SetLdgLabel();
		LoadData();
	}
	#region HotKeys
	protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
	{
		// Only WM_KEYDOWN (0x100) and WM_SYSKEYDOWN (0x104) are forwarded, so Alt combinations
		// reach the application too; key-up messages are not.
		if (msg.Msg == (int)(0x100) || msg.Msg == (int)(0x104))
		{
			KeyEventArgs args = new KeyEventArgs(keyData);
			AppHelper.HandleKey(AppHelper.MainForm, (Form)this, args, true);
		}
		// The base call still runs, so the form's own shortcut handling is kept.
		return base.ProcessCmdKey(ref msg, keyData);
	}
	#endregion
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
