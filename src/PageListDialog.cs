using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Shows a list of card names against a deck's cards and, on OK, makes them the cards' titles in
/// the deck's text store.
/// </summary>
internal sealed class PageListDialog : RoundedBackgroundForm
{
	private DataStore store;

	private MainForm mainForm;

	private string[] names = new string[0];

	private IContainer components;

	private Label headerLabel;

	private ListBox namesListBox;

	private Button okButton;

	private Button cancelButton;

	internal PageListDialog(DataStore store, MainForm mainForm)
	{
		this.store = store;
		this.mainForm = mainForm;
		this.InitializeComponent();
		this.ApplyLanguage();
	}

	/// <summary>
	/// The names to apply, in card order. One line per card of the deck: its number and the name it
	/// gets; cards past the end of the list keep their titles.
	/// </summary>
	internal void SetNames(string[] names)
	{
		this.names = names;
		this.namesListBox.Items.Clear();
		int count = this.GetCount();
		for (int i = 0; i < count; i++)
		{
			this.namesListBox.Items.Add((i + 1).ToString(CultureInfo.CurrentCulture) + StringLookup.Get(1635228204) + names[i]);
		}
	}

	/// <summary>
	/// The store the titles were written to.
	/// </summary>
	internal DataStore GetStore()
	{
		return this.store;
	}

	private int GetCount()
	{
		return Math.Min(this.names.Length, this.mainForm.GetCardCount());
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		try
		{
			int count = this.GetCount();
			for (int i = 0; i < count; i++)
			{
				this.store.GetCard(i)[StringLookup.Get(1635196186)] = this.names[i];
			}
			this.DialogResult = DialogResult.OK;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void ApplyLanguage()
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
		this.Text = Localizer.Translate(StringLookup.Get(1635200061));
		this.headerLabel.Text = Localizer.Translate(StringLookup.Get(1635196186));
		this.okButton.Text = Localizer.Translate(StringLookup.Get(1635226995));
		this.cancelButton.Text = Localizer.Translate(StringLookup.Get(1635227000));
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs e = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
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

	private void InitializeComponent()
	{
		this.headerLabel = new System.Windows.Forms.Label();
		this.namesListBox = new System.Windows.Forms.ListBox();
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// headerLabel
		// 
		this.headerLabel.Location = new System.Drawing.Point(24, 22);
		this.headerLabel.Name = "headerLabel";
		this.headerLabel.Size = new System.Drawing.Size(330, 16);
		this.headerLabel.TabIndex = 0;
		// 
		// namesListBox
		// 
		this.namesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.namesListBox.FormattingEnabled = true;
		this.namesListBox.IntegralHeight = false;
		this.namesListBox.Location = new System.Drawing.Point(24, 42);
		this.namesListBox.Name = "namesListBox";
		this.namesListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
		this.namesListBox.Size = new System.Drawing.Size(330, 360);
		this.namesListBox.TabIndex = 1;
		// 
		// okButton
		// 
		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.Location = new System.Drawing.Point(114, 414);
		this.okButton.Name = "okButton";
		this.okButton.Size = new System.Drawing.Size(116, 27);
		this.okButton.TabIndex = 2;
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.okButton_Click);
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(238, 414);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(116, 27);
		this.cancelButton.TabIndex = 3;
		this.cancelButton.UseVisualStyleBackColor = true;
		// 
		// PageListDialog
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(378, 462);
		this.Controls.Add(this.headerLabel);
		this.Controls.Add(this.namesListBox);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PageListDialog";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.ResumeLayout(false);
	}
}
