using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The rest of RecordEditorDialog: sharing a local deck. Share checks the name with the service,
/// zips the deck folder through FileHelper and uploads it with a thumbnail of its card picture.
/// After a successful upload the handlers given to AddClosedHandler run; when they leave the dialog
/// open, it tells the user and closes.
/// </summary>
public sealed partial class RecordEditorDialog
{
	private string cardFileName = string.Empty;

	private string uploadReply = string.Empty;

	/// <summary>
	/// Adds a handler raised after a successful upload.
	/// </summary>
	internal void AddClosedHandler(EventHandler handler)
	{
		this.changedHandler = (EventHandler)Delegate.Combine(this.changedHandler, handler);
	}

	internal void RemoveChangedHandler(EventHandler handler)
	{
		this.changedHandler = (EventHandler)Delegate.Remove(this.changedHandler, handler);
	}

	/// <summary>
	/// Marks the local deck folder as shared: the marker file that deleting the shared deck
	/// (ItemBrowserForm) removes again, holding the service's reply to the upload.
	/// </summary>
	internal void WriteSharedMarker()
	{
		File.WriteAllText(this.filePath + Path.DirectorySeparatorChar.ToString() + StringLookup.Get(1635158664), this.uploadReply);
	}

	private void OnLanguageChanged(object sender, EventArgs e)
	{
		this.ApplyLanguage();
	}

	private void RecordEditorDialog_Load(object sender, EventArgs e)
	{
		try
		{
			this.isLoading = true;
			this.ApplyLanguage();
			this.comboBox1.SelectedIndex = FileHelper.GetDefaultCode();
			if (this.filePath != string.Empty)
			{
				this.ShowCardPicture(FileHelper.PickFilePath(this.filePath, this, false, true));
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		finally
		{
			this.isLoading = false;
		}
	}

	private void ShowCardPicture(string fileName)
	{
		if (fileName == string.Empty)
		{
			return;
		}
		Image image = AppHelper.LoadImage(fileName);
		this.pictureBox1.Image = image;
		if (this.previewImage != null)
		{
			this.previewImage.Dispose();
		}
		this.previewImage = image;
		this.cardFileName = fileName;
		this.label4.Text = Path.GetFileName(fileName);
	}

	private void Button2_Click(object sender, EventArgs e)
	{
		try
		{
			this.ShowCardPicture(FileHelper.PickFilePath(this.filePath, this, true, false));
			this.isModified = true;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void Field_Changed(object sender, EventArgs e)
	{
		if (!this.isLoading)
		{
			this.isModified = true;
		}
	}

	/// <summary>
	/// Share: a name the service already holds is refused; otherwise the upload starts in
	/// OnDuplicatesChecked.
	/// </summary>
	private void Button1_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.shareClient == null)
			{
				this.shareClient = new ShareHelperClient();
				this.shareClient.AddCheckDeckForDuplicatesCompleted(new CheckDeckForDuplicatesCompletedEventHandler(this.OnDuplicatesChecked));
				this.shareClient.AddUploadDeckCompleted(new UploadDeckCompletedEventHandler(this.OnUploadCompleted));
			}
			this.SetBusy(true);
			this.shareClient.CheckDeckForDuplicatesAsync(this.fileNameTextBox.Text, Guid.NewGuid().ToString());
		}
		catch (Exception ex)
		{
			this.SetBusy(false);
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void OnDuplicatesChecked(object sender, IntResultCompletedEventArgs e)
	{
		if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
		{
			return;
		}
		try
		{
			if (e.GetIntResult() > 0)
			{
				this.SetBusy(false);
				AppHelper.ShowError(this, string.Empty);
				return;
			}
			this.UploadDeck();
		}
		catch (Exception ex)
		{
			this.SetBusy(false);
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Zips the deck folder (the card data file only when its box is ticked) with the chosen card
	/// picture, and sends it with a 130-pixel PNG thumbnail of that picture.
	/// </summary>
	private void UploadDeck()
	{
		bool fontIncluded;
		string deckName = this.fileNameTextBox.Text;
		string zipFileName = FileHelper.CreateZipArchive(this.filePath, deckName, this.cardFileName, this.checkBox3.Checked, out fontIncluded);
		byte[] fileBytes = File.ReadAllBytes(zipFileName);
		File.Delete(zipFileName);
		byte[] thumbnailBytes = null;
		if (this.previewImage != null)
		{
			using (Image thumbnail = AppHelper.ResizeImage(this.previewImage, 130))
			{
				using (MemoryStream stream = new MemoryStream())
				{
					thumbnail.Save(stream, ImageFormat.Png);
					thumbnailBytes = stream.ToArray();
				}
			}
		}
		this.shareClient.UploadDeckAsync(AppHelper.GetUserId(), AppHelper.GetUserName(), fileBytes, thumbnailBytes, deckName, this.textBox1.Text, AppHelper.GetUserName(), this.comboBox1.SelectedIndex, this.checkBox1.Checked, fileBytes.Length, this.checkBox2.Checked, this.checkBox3.Checked, this.textBox2.Text, Guid.NewGuid().ToString());
	}

	private void OnUploadCompleted(object sender, UploadDeckCompletedEventArgs e)
	{
		if (this.IsDisposed || this.Disposing || !this.IsHandleCreated)
		{
			return;
		}
		try
		{
			this.uploadReply = e.GetString();
			this.SetBusy(false);
			this.isModified = false;
			if (this.changedHandler != null)
			{
				this.changedHandler(this, EventArgs.Empty);
			}
			if (!this.IsDisposed)
			{
				this.WriteSharedMarker();
				AppHelper.ShowInfo(this, Localizer.Translate(StringLookup.Get(1635200522)));
				this.Close();
			}
		}
		catch (Exception ex)
		{
			this.SetBusy(false);
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void SetBusy(bool busy)
	{
		this.button1.Enabled = !busy;
		this.Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
		this.pictureBox2.Image = busy ? Program.ThemeIcons.GetBusyImage() : Program.ThemeIcons.GetIdleImage();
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
		this.Text = Localizer.Translate(StringLookup.Get(1635159420));
		this.button1.Text = Localizer.Translate(StringLookup.Get(1635159420));
		this.groupBox1.Text = Localizer.Translate(StringLookup.Get(1635192972));
		int selected = this.comboBox1.SelectedIndex;
		this.comboBox1.Items.Clear();
		this.comboBox1.Items.Add(Localizer.Translate(StringLookup.Get(1635228144)));
		this.comboBox1.SelectedIndex = selected;
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		this.fileNameTextBox = new TextBox();
		this.groupBox1 = new GroupBox();
		this.label1 = new Label();
		this.comboBox1 = new ComboBox();
		this.label2 = new Label();
		this.textBox1 = new TextBox();
		this.label3 = new Label();
		this.textBox2 = new TextBox();
		this.checkBox1 = new CheckBox();
		this.checkBox2 = new CheckBox();
		this.checkBox3 = new CheckBox();
		this.groupBox2 = new GroupBox();
		this.pictureBox1 = new PictureBox();
		this.label4 = new Label();
		this.button2 = new Button();
		this.button1 = new Button();
		this.pictureBox2 = new PictureBox();
		this.toolTip = new ToolTip(this.components);
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		((ISupportInitialize)this.pictureBox1).BeginInit();
		((ISupportInitialize)this.pictureBox2).BeginInit();
		this.SuspendLayout();
		this.fileNameTextBox.Location = new Point(20, 16);
		this.fileNameTextBox.Name = "fileNameTextBox";
		this.fileNameTextBox.ReadOnly = true;
		this.fileNameTextBox.Size = new Size(520, 20);
		this.fileNameTextBox.TabIndex = 0;
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.comboBox1);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.textBox1);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.textBox2);
		this.groupBox1.Controls.Add(this.checkBox1);
		this.groupBox1.Controls.Add(this.checkBox2);
		this.groupBox1.Controls.Add(this.checkBox3);
		this.groupBox1.Location = new Point(20, 48);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new Size(330, 290);
		this.groupBox1.TabIndex = 1;
		this.groupBox1.TabStop = false;
		this.label1.Location = new Point(12, 24);
		this.label1.Name = "label1";
		this.label1.Size = new Size(110, 21);
		this.label1.TabIndex = 0;
		this.label1.TextAlign = ContentAlignment.MiddleLeft;
		this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBox1.Location = new Point(128, 24);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new Size(186, 21);
		this.comboBox1.TabIndex = 1;
		this.comboBox1.SelectedIndexChanged += new EventHandler(this.Field_Changed);
		this.label2.Location = new Point(12, 54);
		this.label2.Name = "label2";
		this.label2.Size = new Size(110, 20);
		this.label2.TabIndex = 2;
		this.label2.TextAlign = ContentAlignment.MiddleLeft;
		this.textBox1.Location = new Point(128, 54);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new Size(186, 20);
		this.textBox1.TabIndex = 3;
		this.textBox1.TextChanged += new EventHandler(this.Field_Changed);
		this.label3.Location = new Point(12, 84);
		this.label3.Name = "label3";
		this.label3.Size = new Size(300, 20);
		this.label3.TabIndex = 4;
		this.label3.TextAlign = ContentAlignment.MiddleLeft;
		this.textBox2.Location = new Point(12, 106);
		this.textBox2.MaxLength = 2000;
		this.textBox2.Multiline = true;
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new Size(302, 90);
		this.textBox2.TabIndex = 5;
		this.textBox2.TextChanged += new EventHandler(this.Field_Changed);
		this.checkBox1.Location = new Point(12, 204);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new Size(302, 22);
		this.checkBox1.TabIndex = 6;
		this.checkBox1.UseVisualStyleBackColor = true;
		this.checkBox1.CheckedChanged += new EventHandler(this.Field_Changed);
		this.checkBox2.Location = new Point(12, 230);
		this.checkBox2.Name = "checkBox2";
		this.checkBox2.Size = new Size(302, 22);
		this.checkBox2.TabIndex = 7;
		this.checkBox2.UseVisualStyleBackColor = true;
		this.checkBox2.CheckedChanged += new EventHandler(this.Field_Changed);
		this.checkBox3.Location = new Point(12, 256);
		this.checkBox3.Name = "checkBox3";
		this.checkBox3.Size = new Size(302, 22);
		this.checkBox3.TabIndex = 8;
		this.checkBox3.UseVisualStyleBackColor = true;
		this.checkBox3.CheckedChanged += new EventHandler(this.Field_Changed);
		this.groupBox2.Controls.Add(this.pictureBox1);
		this.groupBox2.Controls.Add(this.label4);
		this.groupBox2.Controls.Add(this.button2);
		this.groupBox2.Location = new Point(362, 48);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new Size(178, 290);
		this.groupBox2.TabIndex = 2;
		this.groupBox2.TabStop = false;
		this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
		this.pictureBox1.Location = new Point(24, 24);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new Size(130, 190);
		this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
		this.pictureBox1.TabIndex = 0;
		this.pictureBox1.TabStop = false;
		this.label4.Location = new Point(12, 220);
		this.label4.Name = "label4";
		this.label4.Size = new Size(154, 20);
		this.label4.TabIndex = 1;
		this.label4.TextAlign = ContentAlignment.MiddleCenter;
		this.button2.Location = new Point(24, 246);
		this.button2.Name = "button2";
		this.button2.Size = new Size(130, 30);
		this.button2.TabIndex = 2;
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new EventHandler(this.Button2_Click);
		this.button1.Location = new Point(390, 350);
		this.button1.Name = "button1";
		this.button1.Size = new Size(150, 35);
		this.button1.TabIndex = 3;
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new EventHandler(this.Button1_Click);
		this.pictureBox2.Location = new Point(20, 353);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new Size(30, 30);
		this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
		this.pictureBox2.TabIndex = 4;
		this.pictureBox2.TabStop = false;
		this.AutoScaleMode = AutoScaleMode.None;
		this.ClientSize = new Size(560, 400);
		this.Controls.Add(this.fileNameTextBox);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.pictureBox2);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "RecordEditorDialog";
		this.StartPosition = FormStartPosition.CenterParent;
		this.Load += new EventHandler(this.RecordEditorDialog_Load);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		((ISupportInitialize)this.pictureBox1).EndInit();
		((ISupportInitialize)this.pictureBox2).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
