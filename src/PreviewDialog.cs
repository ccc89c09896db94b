/*
 * A fixed dialog, centered on screen, that hosts a ReadingWizardPage in an ElementHost anchored to
 * all four edges. Its resize, closing and child-changed handlers do nothing, and key presses go to
 * AppHelper.HandleKeyDown before base processing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

public sealed class PreviewDialog : Form
{
	private IContainer components;

	private ElementHost host;

	private ReadingWizardPage wizardPage;

	public PreviewDialog()
	{
		this.InitializeComponent();
	}

	private void PreviewDialog_Resize(object sender, EventArgs e)
	{
	}

	private void PreviewDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
	}

	private void host_ChildChanged(object sender, ChildChangedEventArgs e)
	{
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs keyArgs = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// ChildChanged is subscribed before Child is assigned, so the handler also runs for the
	/// initial page.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(PreviewDialog));
		this.host = new ElementHost();
		this.wizardPage = new ReadingWizardPage();
		base.SuspendLayout();
		this.host.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom | AnchorStyles.Top);
		this.host.Location = new Point(1, -2);
		this.host.Name = StringLookup.Get(1635198510);
		this.host.Size = new Size(583, 416);
		this.host.TabIndex = 1;
		this.host.Text = StringLookup.Get(1635198510);
		this.host.ChildChanged += this.host_ChildChanged;
		this.host.Child = this.wizardPage;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(584, 411);
		base.Controls.Add(this.host);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)resources.GetObject(StringLookup.Get(1635197655));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.MinimumSize = new Size(400, 300);
		base.Name = StringLookup.Get(1635165074);
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(1635165068);
		base.FormClosing += this.PreviewDialog_FormClosing;
		base.Resize += this.PreviewDialog_Resize;
		base.ResumeLayout(false);
	}
}
