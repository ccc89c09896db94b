using System;
using System.Windows.Forms;

/// <summary>
/// Routes the window events of a deck window the way every other window handles its own: the
/// stored placement on load, saving it on move and resize, and keys to the shared key handler.
/// </summary>
internal sealed class EventRouter
{
	private MainForm mainForm;

	internal EventRouter(MainForm mainForm)
	{
		this.mainForm = mainForm;
		this.mainForm.KeyPreview = true;
		this.mainForm.Load += new EventHandler(this.OnLoad);
		this.mainForm.Move += new EventHandler(this.OnMoveOrResize);
		this.mainForm.Resize += new EventHandler(this.OnMoveOrResize);
		this.mainForm.KeyDown += new KeyEventHandler(this.OnKeyDown);
	}

	private void OnLoad(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this.mainForm);
	}

	private void OnMoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this.mainForm);
	}

	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		AppHelper.HandleKeyDown(this.mainForm, this.mainForm, e);
	}
}
