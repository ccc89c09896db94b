/*
 * Dialog that submits the entered text through the client's asynchronous RequestUnlockCodeAsync
 * call and shows the error or the returned string when the completion callback fires. The
 * constructor builds and localizes the controls and subscribes the callback before any click can
 * start a request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class EntryDialog : RoundedBackgroundForm
{
	private IContainer components;

	private TextBox entryTextBox;

	private Label promptLabel;

	private Button submitButton;

	private GroupBox entryGroupBox;

	private Em2013SoapClient client = new Em2013SoapClient();

	public EntryDialog()
	{
		InitializeComponent();
		Localize();
		client.SubscribeRequestUnlockCodeCompleted(new CompletedCallback(OnRequestUnlockCodeCompleted));
	}

	private void SubmitButton_Click(object sender, EventArgs e)
	{
		try
		{
			// Text without the looked-up substring is rejected with a localized message, and no
			// request is sent.
			if (entryTextBox.Text.IndexOf(StringLookup.aav(1635254129)) == -1)
			{
				string message = Localizer.afp(StringLookup.aav(1635254137));
				AppHelper.ght(this, message);
				return;
			}
			string culture = string.Empty;
			string setting = string.Empty;
			culture = System.Globalization.CultureInfo.CurrentCulture.ToString();
			setting = SettingsStore.bkb(StringLookup.aav(1635251618), culture).ToString();
			// Each call gets a fresh GUID as its user state.
			string requestId = Guid.NewGuid().ToString();
			client.RequestUnlockCodeAsync(setting, entryTextBox.Text, 0, requestId);
		}
		catch (Exception ex)
		{
			AppHelper.ght(this, ex.Message);
		}
	}

	private void OnRequestUnlockCodeCompleted(object sender, StringCompletedEventArgs e)
	{
		// The reply can arrive after the dialog has closed, so it is shown only while the form is
		// undisposed and has a window handle.
		if (this != null && !IsDisposed && !Disposing && IsHandleCreated)
		{
			if (e.Error != null)
			{
				AppHelper.ght(this, e.Error.Message);
			}
			else
			{
				AppHelper.dbo(this, e.GetString());
			}
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// 256 and 260 are WM_KEYDOWN and WM_SYSKEYDOWN. The key is forwarded and then still passed
		// to base processing.
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs e = new KeyEventArgs(keyData);
			AppHelper.dbm(AppHelper.dbi, this, e, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void Localize()
	{
		if (Program.IsRightToLeftCulture())
		{
			RightToLeft = RightToLeft.Yes;
		}
		else
		{
			RightToLeft = RightToLeft.No;
		}
		promptLabel.Text = Localizer.afp(StringLookup.aav(1635247239));
		submitButton.Text = Localizer.afp(StringLookup.aav(1635162339));
		Text = Localizer.afp(StringLookup.aav(1635162129));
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(EntryDialog));
		entryTextBox = new TextBox();
		promptLabel = new Label();
		submitButton = new Button();
		entryGroupBox = new GroupBox();
		entryGroupBox.SuspendLayout();
		SuspendLayout();
		entryTextBox.Location = new Point(15, 67);
		entryTextBox.Name = StringLookup.aav(1635162162);
		entryTextBox.Size = new Size(234, 20);
		entryTextBox.TabIndex = 0;
		promptLabel.Location = new Point(14, 41);
		promptLabel.Name = StringLookup.aav(1635162173);
		promptLabel.Size = new Size(235, 22);
		promptLabel.TabIndex = 1;
		promptLabel.Text = StringLookup.aav(1635162156);
		promptLabel.TextAlign = ContentAlignment.BottomLeft;
		submitButton.Image = (Image)componentResourceManager.GetObject(StringLookup.aav(1635162176));
		submitButton.ImageAlign = ContentAlignment.MiddleLeft;
		submitButton.Location = new Point(52, 112);
		submitButton.Name = StringLookup.aav(1635162228);
		submitButton.Size = new Size(147, 25);
		submitButton.TabIndex = 2;
		submitButton.Text = StringLookup.aav(1635162214);
		submitButton.UseVisualStyleBackColor = true;
		submitButton.Click += new EventHandler(SubmitButton_Click);
		entryGroupBox.Controls.Add(submitButton);
		entryGroupBox.Controls.Add(promptLabel);
		entryGroupBox.Controls.Add(entryTextBox);
		entryGroupBox.Location = new Point(27, 21);
		entryGroupBox.Name = StringLookup.aav(1635211036);
		entryGroupBox.Size = new Size(267, 179);
		entryGroupBox.TabIndex = 3;
		entryGroupBox.TabStop = false;
		AutoScaleMode = AutoScaleMode.None;
		ClientSize = new Size(321, 224);
		Controls.Add(entryGroupBox);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)componentResourceManager.GetObject(StringLookup.aav(1635197655));
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringLookup.aav(1635162517);
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringLookup.aav(1635208938);
		entryGroupBox.ResumeLayout(false);
		entryGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
