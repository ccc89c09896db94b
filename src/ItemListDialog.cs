/*
 * Dialog that lists the rows of a DataTable and shows a multi-line description of the selected
 * row. LoadItems stores the table and adds one list entry per row, in row order. Because of that
 * order, the selection handler can use the list box's selected index as the row index. Key-down
 * messages are also forwarded to AppHelper.HandleKeyDown along with the main window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ItemListDialog : RoundedBackgroundForm
{
	private DataTable items;

	private IContainer components;

	private Button okButton;

	private FolderListBox itemListBox;

	private Label detailsLabel;

	private Label headerLabel;

	public ItemListDialog()
	{
		InitializeComponent();
		Localize();
	}

	internal void LoadItems(DataTable table)
	{
		try
		{
			items = table;
			foreach (DataRow row in items.Rows)
			{
				FolderListBox.ListItem item = new FolderListBox.ListItem();
				string displayText = Convert.ToString(row[StringLookup.Get(1635241541)]);
				string fallbackText = Convert.ToString(row[StringLookup.Get(1635239248)]);
				// Convert.ToString turns DBNull into an empty string. A null or empty first column
				// therefore falls back to the second column, and then to a localized placeholder.
				item.DisplayName = ((displayText != string.Empty) ? displayText : fallbackText);
				if (item.DisplayName == string.Empty)
				{
					item.DisplayName = Localizer.Translate(StringLookup.Get(1635226942));
				}
				// An entry is marked as existing only when the third column is empty.
				item.Exists = Convert.ToString(row[StringLookup.Get(1635204960)]) == string.Empty;
				itemListBox.Items.Add(item);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void DetailsLabel_Click(object sender, EventArgs e)
	{
	}

	private void ItemListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			if (itemListBox.SelectedIndex != -1)
			{
				// This lookup is valid only while the list entries match the table rows one for
				// one.
				DataRow dataRow = items.Rows[itemListBox.SelectedIndex];
				string details = Localizer.Translate(StringLookup.Get(1635192972)) + StringLookup.Get(1635228204) + Convert.ToString(dataRow[StringLookup.Get(1635241541)]) + Environment.NewLine;
				details = details + Localizer.Translate(StringLookup.Get(1635239248)) + StringLookup.Get(1635228204) + Convert.ToString(dataRow[StringLookup.Get(1635239248)]) + Environment.NewLine;
				string extra = Convert.ToString(dataRow[StringLookup.Get(1635204960)]);
				// The extra line is added only when that column has a value.
				if (extra != string.Empty)
				{
					details = details + StringLookup.Get(1635160966) + extra + Environment.NewLine;
				}
				detailsLabel.Text = details;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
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

	private void Localize()
	{
		headerLabel.Text = Localizer.Translate(StringLookup.Get(1635161008));
		okButton.Text = Localizer.Translate(StringLookup.Get(1635226995));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		okButton = new Button();
		detailsLabel = new Label();
		headerLabel = new Label();
		itemListBox = new FolderListBox();
		SuspendLayout();
		okButton.DialogResult = DialogResult.OK;
		okButton.Location = new Point(120, 392);
		okButton.Name = StringLookup.Get(1635210006);
		okButton.Size = new Size(129, 28);
		okButton.TabIndex = 1;
		okButton.Text = StringLookup.Get(1635226995);
		okButton.UseVisualStyleBackColor = true;
		detailsLabel.BorderStyle = BorderStyle.Fixed3D;
		detailsLabel.Location = new Point(32, 225);
		detailsLabel.Name = StringLookup.Get(1635161007);
		detailsLabel.Size = new Size(311, 153);
		detailsLabel.TabIndex = 3;
		detailsLabel.Click += new EventHandler(DetailsLabel_Click);
		headerLabel.Location = new Point(35, 22);
		headerLabel.Name = StringLookup.Get(1635161055);
		headerLabel.Size = new Size(307, 42);
		headerLabel.TabIndex = 4;
		headerLabel.Text = StringLookup.Get(1635161072);
		itemListBox.DrawMode = DrawMode.OwnerDrawFixed;
		itemListBox.FormattingEnabled = true;
		itemListBox.Location = new Point(31, 68);
		itemListBox.Name = StringLookup.Get(1635160898);
		itemListBox.Size = new Size(313, 147);
		itemListBox.TabIndex = 2;
		itemListBox.SelectedIndexChanged += new EventHandler(ItemListBox_SelectedIndexChanged);
		AutoScaleMode = AutoScaleMode.None;
		ClientSize = new Size(378, 446);
		Controls.Add(headerLabel);
		Controls.Add(detailsLabel);
		Controls.Add(itemListBox);
		Controls.Add(okButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringLookup.Get(1635160946);
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringLookup.Get(1635160930);
		ResumeLayout(false);
	}
}
