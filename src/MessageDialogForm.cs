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

	private ElementHost elementHost;

	private MessageBoxControl messageBoxControl;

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
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.messageBoxControl = new App.MessageBoxControl();
		this.SuspendLayout();
		// 
		// elementHost
		// 
		this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.elementHost.Location = new System.Drawing.Point(0, 0);
		this.elementHost.Name = "elementHost";
		this.elementHost.Size = new System.Drawing.Size(420, 200);
		this.elementHost.TabIndex = 0;
		this.elementHost.Child = this.messageBoxControl;
		// 
		// MessageDialogForm
		// 
		this.ClientSize = new System.Drawing.Size(420, 200);
		this.Controls.Add(this.elementHost);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "MessageDialogForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.TopMost = true;
		this.ResumeLayout(false);
	}

	internal void SetMessage(string text)
	{
		this.messageBoxControl.SetMessage(text);
	}

	internal void SetDefaultButton(MessageBoxDefaultButton defaultButton)
	{
		this.messageBoxControl.SetDefaultButton(defaultButton);
	}

	internal void SetIcon(MessageBoxIcon icon)
	{
		this.messageBoxControl.SetIcon(icon);
	}

	internal void SetButtons(MessageBoxButtons buttons)
	{
		this.messageBoxControl.SetButtons(buttons);
	}
}
