using System;
using System.ComponentModel;
using System.Windows.Forms;

internal class ShellForm : Form
{
	private Container components = null;

	internal ShellForm()
	{
		InitializeComponent();
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellForm));
		this.SuspendLayout();
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(400, 269);
		this.Icon = (System.Drawing.Icon) (resources.GetObject("$this.Icon"));
		this.Name = "frmFilterListManual";
		this.Text = "Favorites Configuration Manual";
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
}
