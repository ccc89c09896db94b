using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows a spread fetched from the online library: each table of its data set, row by row, each
/// value after its column name. Where the highlight text occurs it is marked yellow.
/// </summary>
internal sealed class ResultViewerForm : RoundedBackgroundForm
{
	private DataSet dataSet;

	private string highlight = string.Empty;

	private IContainer components;

	private RichTextBox resultsTextBox;

	internal ResultViewerForm(DataSet dataSet, string highlight)
	{
		this.dataSet = dataSet;
		this.highlight = highlight.ToLower();
		this.InitializeComponent();
		this.ApplyLanguage();
		this.FillResults();
	}

	private void FillResults()
	{
		this.resultsTextBox.Text = string.Empty;
		foreach (DataTable table in this.dataSet.Tables)
		{
			foreach (DataRow row in table.Rows)
			{
				foreach (DataColumn column in table.Columns)
				{
					this.AppendColored(column.ColumnName + StringLookup.Get(1635228204), SystemColors.WindowText, SystemColors.Window);
					this.AppendHighlighted(Convert.ToString(row[column]));
					this.AppendColored(Environment.NewLine, SystemColors.WindowText, SystemColors.Window);
				}
				this.AppendColored(Environment.NewLine, SystemColors.WindowText, SystemColors.Window);
			}
		}
		this.resultsTextBox.SelectionStart = 0;
		this.resultsTextBox.SelectionLength = 0;
	}

	/// <summary>
	/// Appends the value with every occurrence of the highlight text (any case) marked.
	/// </summary>
	private void AppendHighlighted(string value)
	{
		int start = 0;
		int found = (this.highlight == string.Empty) ? -1 : value.ToLower().IndexOf(this.highlight, StringComparison.Ordinal);
		while (found != -1)
		{
			this.AppendColored(value.Substring(start, found - start), SystemColors.WindowText, SystemColors.Window);
			this.AppendColored(value.Substring(found, this.highlight.Length), SystemColors.WindowText, Color.Yellow);
			start = found + this.highlight.Length;
			found = value.ToLower().IndexOf(this.highlight, start, StringComparison.Ordinal);
		}
		this.AppendColored(value.Substring(start), SystemColors.WindowText, SystemColors.Window);
	}

	private void AppendColored(string value, Color foreColor, Color backColor)
	{
		int textLength = this.resultsTextBox.TextLength;
		this.resultsTextBox.AppendText(value);
		this.resultsTextBox.SelectionStart = textLength;
		this.resultsTextBox.SelectionLength = value.Length;
		this.resultsTextBox.SelectionColor = foreColor;
		this.resultsTextBox.SelectionBackColor = backColor;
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
		this.Text = AppHelper.GetAppTitle();
	}

	private void ResultViewerForm_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
	}

	private void ResultViewerForm_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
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
		this.resultsTextBox = new System.Windows.Forms.RichTextBox();
		this.SuspendLayout();
		// 
		// resultsTextBox
		// 
		this.resultsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.resultsTextBox.BackColor = System.Drawing.SystemColors.Window;
		this.resultsTextBox.Location = new System.Drawing.Point(26, 27);
		this.resultsTextBox.Name = "resultsTextBox";
		this.resultsTextBox.ReadOnly = true;
		this.resultsTextBox.Size = new System.Drawing.Size(636, 596);
		this.resultsTextBox.TabIndex = 0;
		this.resultsTextBox.Text = string.Empty;
		// 
		// ResultViewerForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(689, 650);
		this.Controls.Add(this.resultsTextBox);
		this.MinimumSize = new System.Drawing.Size(400, 300);
		this.Name = "ResultViewerForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Load += new System.EventHandler(this.ResultViewerForm_Load);
		this.Move += new System.EventHandler(this.ResultViewerForm_MoveOrResize);
		this.Resize += new System.EventHandler(this.ResultViewerForm_MoveOrResize);
		this.ResumeLayout(false);
	}
}
