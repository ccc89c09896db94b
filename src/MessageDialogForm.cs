using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// The program's message box: hosts the WPF App.MessageBoxControl, whose buttons set this
/// window's DialogResult. MessageDialog.Show fills it through the setters below.
/// </summary>
internal sealed class MessageDialogForm : Form
{
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The host, typed as a plain control: where WPF is missing (Mono) a field of a WPF type keeps
	/// the whole class from loading, so only building the window may fail.
	/// </summary>
	private Control elementHost;

	internal MessageDialogForm()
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
		this.SuspendLayout();
		// 
		// elementHost
		// 
		elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		elementHost.Location = new System.Drawing.Point(0, 0);
		elementHost.Name = "elementHost";
		elementHost.Size = new System.Drawing.Size(420, 200);
		elementHost.TabIndex = 0;
		elementHost.Child = new App.MessageBoxControl();
		this.elementHost = elementHost;
		// 
		// MessageDialogForm
		// 
		this.ClientSize = new System.Drawing.Size(420, 200);
		this.Controls.Add(this.elementHost);
		this.ControlBox = false;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = "MessageDialogForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.TopMost = true;
		this.ResumeLayout(false);
	}

	private MessageBoxControl GetMessageBoxControl()
	{
		return (MessageBoxControl)((ElementHost)this.elementHost).Child;
	}

	internal void SetMessage(string text)
	{
		this.GetMessageBoxControl().SetMessage(text);
	}

	internal void SetDefaultButton(MessageBoxDefaultButton defaultButton)
	{
		this.GetMessageBoxControl().SetDefaultButton(defaultButton);
	}

	internal void SetIcon(MessageBoxIcon icon)
	{
		this.GetMessageBoxControl().SetIcon(icon);
	}

	internal void SetButtons(MessageBoxButtons buttons)
	{
		this.GetMessageBoxControl().SetButtons(buttons);
	}
}
