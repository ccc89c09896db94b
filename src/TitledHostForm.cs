using System.Windows.Forms;
using App;

/// <summary>
/// Windows Forms shell around the WPF ConfirmationPanel; the message and the remembered flag live
/// in the panel.
/// </summary>
internal sealed class TitledHostForm : ShellForm
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components;
	private System.Windows.Forms.Integration.ElementHost elementHost;
	private ConfirmationPanel confirmationPanel;

	internal TitledHostForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitledHostForm));
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.confirmationPanel = new ConfirmationPanel();
		this.SuspendLayout();
		// 
		// elementHost
		// 
		this.elementHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
			| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.elementHost.Location = new System.Drawing.Point(2, 2);
		this.elementHost.Name = StringLookup.Get(1635197600);
		this.elementHost.Size = new System.Drawing.Size(481, 340);
		this.elementHost.TabIndex = 0;
		this.elementHost.Text = StringLookup.Get(1635197600);
		this.elementHost.Child = this.confirmationPanel;
		// 
		// TitledHostForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(485, 354);
		this.Controls.Add(this.elementHost);
		this.Font = new System.Drawing.Font(StringLookup.Get(1635223584), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringLookup.Get(1635210520);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.ResumeLayout(false);

	}
	#endregion

	internal string GetTitle()
	{
		return this.Text;
	}

	internal void SetTitle(string sTitle)
	{
		this.Text = sTitle;
	}

	/// <summary>
	/// Reads the panel's remembered state; this form keeps no copy of its own.
	/// </summary>
	internal bool GetFlag()
	{
		return confirmationPanel.IsRemembered();
	}

	internal void SetFlag(bool bFlag)
	{
		confirmationPanel.SetRemembered(bFlag);
	}

	internal string GetContent()
	{
		return confirmationPanel.GetMessage();
	}

	internal void SetContent(string sContent)
	{
		confirmationPanel.SetMessage(sContent);
	}

	internal static string GetDefaultTitle()
	{
		// Returns the default title only; it is not applied to Text.
		return StringLookup.Get(1635210547);
	}
}
