/*
 * A modal Windows Forms window that hosts an EntryEditor WPF control and passes a FileRecord to
 * and from it. When the window is closing while the editor is unconfirmed but has edited text, the
 * user gets a Yes/No/Cancel prompt. Yes marks the result OK, Cancel keeps the window open, and No
 * closes it with its current result. Key-down messages are also passed to the shared shortcut
 * handler.
 */
using System.Windows.Forms;
using App;

public sealed class ConfirmCloseForm : Form
{
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.Integration.ElementHost elementHost_1;
	private EntryEditor entryEditor;

	public ConfirmCloseForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	internal FileRecord GetCardSet()
	{
		return this.entryEditor.BuildRecord();
	}

	internal void SetCardSet(FileRecord query)
	{
		this.entryEditor.LoadRecord(query);
	}

	/// <summary>
	/// The prompt appears only when both conditions hold, so a confirmed editor or unedited text
	/// closes without asking.
	/// </summary>
	private void ConfirmCloseForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) 
	{
		if (this.entryEditor.WasConfirmed() == false && this.entryEditor.IsTextEdited() == true)
		{
			string msg = Localizer.Translate(StringLookup.Get(1635221718));
			DialogResult res = AppHelper.AskYesNoCancel(this.FindForm(),msg, System.Windows.Forms.MessageBoxDefaultButton.Button1);
		
			if (res == System.Windows.Forms.DialogResult.Yes)
			{
				this.DialogResult =System.Windows.Forms.DialogResult.OK;
			}
			else if (res == System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}
	}
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Handles only key-down and system key-down (Alt) messages; the base call still runs
		// afterwards.
		if (msg.Msg == 0x100/*WM_KEYDOWN*/ || msg.Msg == 0x104 /*WM_SYSKEYDOWN*/)
		{
			KeyEventArgs e = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
		}

		return base.ProcessCmdKey(ref msg, keyData);
	}
	#region Windows Form Designer generated code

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

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.elementHost_1 = new System.Windows.Forms.Integration.ElementHost();
		this.entryEditor = new App.EntryEditor();
		this.SuspendLayout();
		// 
		// elementHost_1
		// 
		this.elementHost_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		this.elementHost_1.Location = new System.Drawing.Point(2, 0);
		this.elementHost_1.Name = StringLookup.Get(1635197600);
		this.elementHost_1.Size = new System.Drawing.Size(663, 616);
		this.elementHost_1.TabIndex = 0;
		this.elementHost_1.Text = StringLookup.Get(1635197600);
		this.elementHost_1.Child = this.entryEditor;
		// 
		// ConfirmCloseForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(668, 618);
		this.Controls.Add(this.elementHost_1);
		this.Name = StringLookup.Get(1635164785);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(1635157038);

		this.FormClosing +=new System.Windows.Forms.FormClosingEventHandler(this.ConfirmCloseForm_FormClosing);

		this.ResumeLayout(false);

	}
	#endregion
}
