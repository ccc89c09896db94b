using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The rest of DocumentForm (DocumentForm.cs): one shared deck of the library with its details, its comments
/// and a box to add one. Both service replies arrive in OnCommentServiceCompleted.
/// </summary>
public sealed partial class DocumentForm
{
	/// <summary>
	/// Shows a shared deck and asks the service for its comments. The comment box opens once they
	/// are listed.
	/// </summary>
	internal void ShowDeck(int deckId, string deckName, string deckDetail, int deckValue, int deckCount, long deckSize)
	{
		this.documentId = deckId;
		this.Text = deckName;
		this.titleLabel.Text = deckName;
		this.label2.Text = string.Concat(deckDetail, Environment.NewLine, deckValue.ToString(), " / ", deckCount.ToString(), " / ", deckSize.ToString());
		this.LoadComments();
	}

	private void LoadComments()
	{
		this.shareClient.GetCommentsAsync((int)this.documentId, Guid.NewGuid().ToString());
	}

	/// <summary>
	/// GetComments replies with the comments; InsertComment replies with nothing, and the list is
	/// asked for again. Replies after the window closed are dropped.
	/// </summary>
	private void OnCommentServiceCompleted(object sender, AsyncCompletedEventArgs e)
	{
		if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
		{
			return;
		}
		try
		{
			DataSetLoadCompletedEventArgs comments = e as DataSetLoadCompletedEventArgs;
			if (comments != null)
			{
				DataTable table = comments.GetDataSet().Tables[0];
				this.BeginInvoke(new DocumentForm.TableCallback(this.FillComments), new object[] { table });
				return;
			}
			if (e.Error != null)
			{
				throw e.Error;
			}
			this.BeginInvoke(new DocumentForm.LoadCallback(this.OnCommentSent));
		}
		catch (Exception ex)
		{
			this.BeginInvoke(new DocumentForm.TextCallback(this.ShowError), new object[] { ex.Message });
		}
	}

	/// <summary>
	/// One paragraph per comment, one line per column.
	/// </summary>
	private void FillComments(DataTable table)
	{
		this.richTextBox.Clear();
		foreach (DataRow row in table.Rows)
		{
			foreach (object value in row.ItemArray)
			{
				this.richTextBox.AppendText(Convert.ToString(value) + Environment.NewLine);
			}
			this.richTextBox.AppendText(Environment.NewLine);
		}
		this.commentTextBox.Enabled = true;
		this.sendCommentButton.Enabled = true;
	}

	private void OnCommentSent()
	{
		this.commentTextBox.Text = string.Empty;
		this.LoadComments();
	}

	private void SendCommentButton_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.commentTextBox.Text.Trim() == string.Empty)
			{
				return;
			}
			this.sendCommentButton.Enabled = false;
			this.shareClient.InsertCommentAsync(AppHelper.GetUserId(), AppHelper.GetUserName(), (int)this.documentId, this.commentTextBox.Text, Guid.NewGuid().ToString());
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void ShowError(string message)
	{
		this.sendCommentButton.Enabled = this.commentTextBox.Enabled;
		AppHelper.ShowError(this, message);
	}

	private void InitializeState()
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		this.panel1 = new Panel();
		this.titleLabel = new Label();
		this.label2 = new Label();
		this.richTextBox = new RichTextBox();
		this.panel2 = new Panel();
		this.commentTextBox = new TextBox();
		this.sendCommentButton = new Button();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.SuspendLayout();
		this.panel1.Controls.Add(this.label2);
		this.panel1.Controls.Add(this.titleLabel);
		this.panel1.Dock = DockStyle.Top;
		this.panel1.Location = new Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new Size(560, 64);
		this.panel1.TabIndex = 0;
		this.titleLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold);
		this.titleLabel.Location = new Point(12, 8);
		this.titleLabel.Name = "titleLabel";
		this.titleLabel.Size = new Size(536, 20);
		this.titleLabel.TabIndex = 0;
		this.label2.Location = new Point(12, 30);
		this.label2.Name = "label2";
		this.label2.Size = new Size(536, 30);
		this.label2.TabIndex = 1;
		this.richTextBox.Dock = DockStyle.Fill;
		this.richTextBox.Location = new Point(0, 64);
		this.richTextBox.Name = "richTextBox";
		this.richTextBox.ReadOnly = true;
		this.richTextBox.Size = new Size(560, 316);
		this.richTextBox.TabIndex = 1;
		this.richTextBox.Text = string.Empty;
		this.panel2.Controls.Add(this.sendCommentButton);
		this.panel2.Controls.Add(this.commentTextBox);
		this.panel2.Dock = DockStyle.Bottom;
		this.panel2.Location = new Point(0, 380);
		this.panel2.Name = "panel2";
		this.panel2.Size = new Size(560, 80);
		this.panel2.TabIndex = 2;
		this.commentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.commentTextBox.Location = new Point(12, 8);
		this.commentTextBox.MaxLength = 2000;
		this.commentTextBox.Multiline = true;
		this.commentTextBox.Name = "commentTextBox";
		this.commentTextBox.Size = new Size(420, 64);
		this.commentTextBox.TabIndex = 0;
		this.sendCommentButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.sendCommentButton.Location = new Point(444, 8);
		this.sendCommentButton.Name = "sendCommentButton";
		this.sendCommentButton.Size = new Size(104, 30);
		this.sendCommentButton.TabIndex = 1;
		this.sendCommentButton.UseVisualStyleBackColor = true;
		this.sendCommentButton.Click += new EventHandler(this.SendCommentButton_Click);
		this.AutoScaleMode = AutoScaleMode.None;
		this.ClientSize = new Size(560, 460);
		this.Controls.Add(this.richTextBox);
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.panel1);
		this.MinimumSize = new Size(400, 300);
		this.Name = "DocumentForm";
		this.StartPosition = FormStartPosition.CenterParent;
		this.panel1.ResumeLayout(false);
		this.panel2.ResumeLayout(false);
		this.panel2.PerformLayout();
		this.ResumeLayout(false);
	}

	private delegate void LoadCallback();
}
