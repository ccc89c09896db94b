using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class ResultsForm : RoundedBackgroundForm
{
	private MainForm mainForm;

	private DataSet dataSet;

	private string headingText = string.Empty;

	private string savedMessage = string.Empty;

	private string noteHeading = string.Empty;

	private string searchText = string.Empty;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button saveButton;
	private System.Windows.Forms.RichTextBox resultsTextBox;

	public ResultsForm() => this.InitializeComponent();

	internal ResultsForm(DataSet dataSet, string searchText, string header)
	{
		this.mainForm = AppHelper.MainWindow;
		this.dataSet = dataSet;
		this.searchText = searchText.ToLower();
		this.InitializeComponent();
		this.ApplyLanguage();
		this.resultsTextBox.Text = string.Empty;
		this.FillResults(header);
	}

	private void AppendHighlighted(string value)
	{
		try
		{
			if (this.searchText == string.Empty)
			{
				this.AppendPlain(value);
				return;
			}
			string text = string.Empty;
			string str = string.Empty;
			int num = value.ToLower().IndexOf(this.searchText);
			if (num == -1)
			{
				this.AppendPlain(value);
			}
			else
			{
				str = value;
				while (num != -1)
				{
					if (num == 0)
					{
						text = str.Substring(0, this.searchText.Length);
						this.AppendColored(text, SystemColors.WindowText, Color.Yellow);
						str = str.Substring(this.searchText.Length);
					}
					else
					{
						text = str.Substring(0, num);
						this.AppendPlain(text);
						str = str.Substring(num);
					}
					num = str.ToLower().IndexOf(this.searchText);
					if (num == -1)
					{
						this.AppendPlain(str);
					}
				}
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
	}

	private void AppendPlain(string value)
	{
		this.AppendColored(value, SystemColors.WindowText, SystemColors.Window);
	}

	private void AppendColored(string value, Color foreColor, Color backColor)
	{
		int textLength = this.resultsTextBox.Text.Length;
		this.resultsTextBox.AppendText(value);
		this.resultsTextBox.SelectionStart = textLength;
		this.resultsTextBox.SelectionLength = value.Length;
		this.resultsTextBox.SelectionColor = foreColor;
		this.resultsTextBox.SelectionBackColor = backColor;
	}

	private void saveButton_Click(object sender, EventArgs e)
	{
		if (!AppHelper.ghf())
		{
			BrowserDialog browserDialog = new BrowserDialog();
			this.AddOwnedForm(browserDialog);
			browserDialog.Show();
			return;
		}
		try
		{
			TreeForm treeForm = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.SelectFolder);
			treeForm.ShowDialog();
			if (treeForm.DialogResult != DialogResult.OK || treeForm.GetSelectedPath() == string.Empty)
			{
				return;
			}
			string basePath = AppHelper.GetDecksFolder();
			char separator = Path.DirectorySeparatorChar;
			string text = basePath + separator + treeForm.GetSelectedPath();
			string text2 = string.Empty;
			string destFileName = text + Path.DirectorySeparatorChar + StringLookup.Get(1635226753);
			if (File.Exists(destFileName))
			{
				text2 = Localizer.Translate(StringLookup.Get(1635209864));
				text2 = text2.Replace(StringLookup.Get(1635226022), text);
				DialogResult dialogResult = MessageDialog.Show(this, text2, AppHelper.GetAppTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				Application.DoEvents();
				if (dialogResult == DialogResult.Yes)
				{
					try
					{
						string destFileName2 = text + Path.DirectorySeparatorChar + StringLookup.Get(1635209894) + DateTime.Now.ToString(StringLookup.Get(1635209945)) + StringLookup.Get(1635221802);
						File.Copy(destFileName, destFileName2, overwrite: true);
					}
					catch (Exception ex)
					{
						string messageBoxCaption = StringLookup.Get(1635209970) + ex.Message;
						MessageDialog.Show(this, messageBoxCaption, AppHelper.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}
			MainForm targetForm = null;
			int num = 0;
			while (num < AppHelper.MainWindow.GetSpreadForm().OwnedForms.Length)
			{
				MainForm ownedForm = AppHelper.MainWindow.GetSpreadForm().OwnedForms[num] as MainForm;
				if (ownedForm != null && ownedForm.GetDeckFolderName() == treeForm.GetSelectedPath())
				{
					targetForm = ownedForm;
					break;
				}
				num++;
			}
			if (targetForm != null)
			{
				targetForm.GetEditor().ImportPages(this.dataSet.Tables[StringLookup.Get(1635226804)]);
			}
			else
			{
				DataSet copy = this.dataSet.Copy();
				copy.Tables.Remove(copy.Tables[copy.Tables.Count - 1]);
				copy.WriteXml(destFileName);
			}
			AppHelper.MainWindow.ShowMessage(this.savedMessage);
		}
		catch (Exception ex2)
		{
			AppHelper.ShowError(this, ex2.Message);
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
		this.saveButton.Text = Localizer.Translate(StringLookup.Get(1635209966));
		this.headingText = Localizer.Translate(StringLookup.Get(1635209753));
		this.savedMessage = Localizer.Translate(StringLookup.Get(1635209732));
		this.noteHeading = StringLookup.Get(1635199611);
	}

	private void FillResults(string header)
	{
		try
		{
			DataView dataView = new DataView(this.dataSet.Tables[StringLookup.Get(1635226804)]);
			dataView.Sort = StringLookup.Get(1635209789);
			string text = StringLookup.Get(1635226029);
			if (header != string.Empty)
			{
				this.AppendPlain(text);
				this.AppendHighlighted(header);
			}
			for (int i = 0; i < dataView.Count; i++)
			{
				try
				{
					dataView.RowFilter = StringLookup.Get(1635203243) + i;
					DataRowView dataRowView = dataView[0];
					if (header != string.Empty || i != 0)
					{
						this.AppendPlain(text);
						this.AppendPlain(text);
					}
					this.AppendPlain(this.headingText + StringLookup.Get(1635228204));
					this.AppendPlain(dataRowView[StringLookup.Get(1635227538)].ToString());
					this.AppendPlain(text);
					this.AppendHighlighted(dataRowView[StringLookup.Get(1635227688)].ToString());
					this.AppendPlain(text);
					try
					{
						string text2 = dataRowView[StringLookup.Get(1635196165)].ToString();
						if (text2 != string.Empty)
						{
							this.AppendPlain(text);
							this.AppendPlain(this.noteHeading + StringLookup.Get(1635228204));
							this.AppendHighlighted(text2);
							this.AppendPlain(text);
						}
					}
					catch
					{
					}
					dataView.RowFilter = null;
				}
				catch
				{
				}
			}
			this.resultsTextBox.SelectionStart = 0;
			this.resultsTextBox.SelectionLength = 0;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
		this.saveButton = new System.Windows.Forms.Button();
		this.resultsTextBox = new System.Windows.Forms.RichTextBox();
		base.SuspendLayout();
		this.saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.saveButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringLookup.Get(1635209773));
		this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.saveButton.Location = new System.Drawing.Point(255, 600);
		this.saveButton.Name = StringLookup.Get(1635209793);
		this.saveButton.Size = new System.Drawing.Size(165, 27);
		this.saveButton.TabIndex = 537;
		this.saveButton.Text = StringLookup.Get(1635209843);
		this.saveButton.UseVisualStyleBackColor = true;
		this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
		this.resultsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right));
		this.resultsTextBox.BackColor = System.Drawing.SystemColors.Window;
		this.resultsTextBox.Font = new System.Drawing.Font(StringLookup.Get(1635209487), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.resultsTextBox.Location = new System.Drawing.Point(26, 27);
		this.resultsTextBox.Name = StringLookup.Get(1635209827);
		this.resultsTextBox.ReadOnly = true;
		this.resultsTextBox.Size = new System.Drawing.Size(636, 567);
		this.resultsTextBox.TabIndex = 538;
		this.resultsTextBox.Text = string.Empty;
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.ClientSize = new System.Drawing.Size(689, 650);
		base.Controls.Add(this.resultsTextBox);
		base.Controls.Add(this.saveButton);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringLookup.Get(1635197655));
		base.Name = StringLookup.Get(1635210130);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = StringLookup.Get(1635210122);
		base.ResumeLayout(false);
	}
}
