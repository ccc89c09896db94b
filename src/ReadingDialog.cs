using System;
using System.Windows.Forms;
using App;

public sealed class ReadingDialog : Form
{
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.Integration.ElementHost elementHost_1;
	private ExportDialog exportDialog;

	public ReadingDialog()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		// Each hosted-dialog event closes this modal form by setting DialogResult: the confirmed
		// event yields Cancel and the exported event yields OK.
		this.exportDialog.AddConfirmed(new EventHandler(this.exportDialog_CancelEvt));
		this.exportDialog.AddExported(new EventHandler(this.exportDialog_OkEvt));

		this.Text = Localizer.Translate(StringLookup.Get(1635219471));
	}

	/// <summary>
	/// Shortcuts are offered on key-down and system key-down (Alt combinations) only. The base call
	/// still runs afterwards, so normal key handling goes on whatever HandleKeyDown does.
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 0x100/*WM_KEYDOWN*/ || msg.Msg == 0x104 /*WM_SYSKEYDOWN*/)
		{
			KeyEventArgs e = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
		}

		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void exportDialog_OkEvt(object sender, System.EventArgs e)
	{
		DialogResult =	System.Windows.Forms.DialogResult.OK;
	}

	private void exportDialog_CancelEvt(object sender, System.EventArgs e)
	{
		DialogResult =	System.Windows.Forms.DialogResult.Cancel;
	}

	/// <summary>
	/// Reads the hosted dialog's record as it stands, whatever DialogResult is.
	/// </summary>
	internal FileRecord GetCardSet()
	{
		return this.exportDialog.Record;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadingDialog));
		this.elementHost_1 = new System.Windows.Forms.Integration.ElementHost();
		this.exportDialog = new App.ExportDialog();
		this.SuspendLayout();
		// 
		// elementHost_1
		// 
		this.elementHost_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
		this.elementHost_1.Location = new System.Drawing.Point(1, 1);
		this.elementHost_1.Name = StringLookup.Get(1635197600);
		this.elementHost_1.Size = new System.Drawing.Size(583, 411);
		this.elementHost_1.TabIndex = 0;
		this.elementHost_1.Text = StringLookup.Get(1635197600);
		this.elementHost_1.Child = this.exportDialog;
		// 
		// ReadingDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(584, 411);
		this.Controls.Add(this.elementHost_1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.Get(1635197655))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringLookup.Get(1635157059);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(1635221975);
		this.ResumeLayout(false);

	}
	#endregion
}
