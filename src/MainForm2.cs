using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// The login and registration window: hosts the WPF App.LoginPanel, which closes this window
/// when it is done. The session it leaves behind holds the registration reply's pending table.
/// </summary>
internal sealed class MainForm2 : Form
{
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The host, typed as a plain control: where WPF is missing (Mono) a field of a WPF type keeps
	/// the whole class from loading, so only building the window may fail.
	/// </summary>
	private Control elementHost;

	internal MainForm2()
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
		// The WPF application (App2) holds the images and styles the hosted controls look up. This is
		// the first window the start builds with WPF in it, so it makes the application, once.
		if (System.Windows.Application.Current == null)
		{
			new App2();
		}
		System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.SuspendLayout();
		// 
		// elementHost
		// 
		elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		elementHost.Location = new System.Drawing.Point(0, 0);
		elementHost.Name = "elementHost";
		elementHost.Size = new System.Drawing.Size(480, 420);
		elementHost.TabIndex = 0;
		elementHost.Child = new App.LoginPanel();
		this.elementHost = elementHost;
		// 
		// MainForm2
		// 
		this.ClientSize = new System.Drawing.Size(480, 420);
		this.Controls.Add(this.elementHost);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "MainForm2";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}

	internal MainForm2 GetSession()
	{
		return this;
	}

	/// <summary>
	/// The table the registration reply sent back for the user to review (its second table), or
	/// null when there is none.
	/// </summary>
	internal DataTable GetPendingTable()
	{
		return ((LoginPanel)((ElementHost)this.elementHost).Child).GetResultTable();
	}
}
