using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class SettingsForm : RoundedBackgroundForm
{
	private EventHandler settingsChanged;

	private bool loading;

	private IItemOpener itemOpener;

	private string checkedText = string.Empty;

	private string uncheckedText = string.Empty;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.CheckBox secondOptionCheckBox;
	private System.Windows.Forms.CheckBox switchCheckBox;
	private System.Windows.Forms.GroupBox optionsGroupBox;
	private System.Windows.Forms.Label countLabel;
	private System.Windows.Forms.NumericUpDown countUpDown;
	private System.Windows.Forms.CheckBox subOptionCheckBox;
	private System.Windows.Forms.CheckBox lastOptionCheckBox;
	private System.Windows.Forms.CheckBox mainOptionCheckBox;

	public SettingsForm()
	{
		this.InitializeComponent();
	}

	public SettingsForm(IItemOpener itemOpener)
	{
		this.itemOpener = itemOpener;
		this.InitializeComponent();
		this.ApplyLanguage();
		try
		{
			this.loading = true;
			bool switchOn = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635169103), StringLookup.Get(1635227585))) == StringLookup.Get(1635227585);
			this.switchCheckBox.Text = switchOn ? this.checkedText : this.uncheckedText;
			this.switchCheckBox.Checked = switchOn;
			this.secondOptionCheckBox.Checked = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635169396), StringLookup.Get(1635227585))) == StringLookup.Get(1635227585);
			this.subOptionCheckBox.Checked = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635240673), StringLookup.Get(1635227585))) == StringLookup.Get(1635227585);
			this.mainOptionCheckBox.Checked = (string)SettingsStore.GetValue(StringLookup.Get(1635159813), StringLookup.Get(1635227585)) == StringLookup.Get(1635227585);
			this.lastOptionCheckBox.Checked = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635216875), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585);
		}
		finally
		{
			this.loading = false;
		}
		this.countUpDown.Value = Convert.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635169271), StringLookup.Get(1635169258)));
	}

	internal void AddSettingsChanged(EventHandler handler)
	{
		EventHandler eventHandler = this.settingsChanged;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.settingsChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	internal void RemoveSettingsChanged(EventHandler handler)
	{
		EventHandler eventHandler = this.settingsChanged;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
            EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.settingsChanged, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	private void secondOptionCheckBox_Click(object sender, EventArgs e)
	{
		SettingsStore.SetValue(StringLookup.Get(1635169396), (this.secondOptionCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605)));
	}

	private void lastOptionCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SettingsStore.SetValue(StringLookup.Get(1635216875), (this.lastOptionCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605)));
	}

	private void subOptionCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		SettingsStore.SetValue(StringLookup.Get(1635240673), (this.subOptionCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605)));
	}

	private void switchCheckBox_Click(object sender, EventArgs e)
	{
		if (this.switchCheckBox.Checked)
		{
			this.switchCheckBox.Text = this.checkedText;
		}
		else
		{
			this.switchCheckBox.Text = this.uncheckedText;
		}
		SettingsStore.SetValue(StringLookup.Get(1635169103), (this.switchCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605)));
		if (this.settingsChanged != null)
		{
			this.settingsChanged(this, new EventArgs());
		}
	}

	private void mainOptionCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (!this.loading)
		{
			SettingsStore.SetValue(StringLookup.Get(1635159813), (this.mainOptionCheckBox.Checked ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605)));
			if (!this.mainOptionCheckBox.Checked)
			{
				this.subOptionCheckBox.Checked = false;
			}
			this.subOptionCheckBox.Enabled = this.mainOptionCheckBox.Checked;
		}
	}

	private void countUpDown_ValueChanged(object sender, EventArgs e)
	{
		SettingsStore.SetValue(StringLookup.Get(1635169271), Convert.ToString(this.countUpDown.Value));
		this.itemOpener.SetPageSize((int)this.countUpDown.Value);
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
		this.checkedText = Localizer.Translate(StringLookup.Get(1635169975));
		this.uncheckedText = Localizer.Translate(StringLookup.Get(1635169962));
		this.secondOptionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635170826));
		this.subOptionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635241890));
		this.mainOptionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635170879));
		this.Text = Localizer.Translate(StringLookup.Get(1635240496));
		this.lastOptionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635170861));
		this.optionsGroupBox.Text = Localizer.Translate(StringLookup.Get(1635170894));
		this.countLabel.Text = Localizer.Translate(StringLookup.Get(1635170914));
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
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
		this.secondOptionCheckBox = new System.Windows.Forms.CheckBox();
		this.switchCheckBox = new System.Windows.Forms.CheckBox();
		this.optionsGroupBox = new System.Windows.Forms.GroupBox();
		this.lastOptionCheckBox = new System.Windows.Forms.CheckBox();
		this.mainOptionCheckBox = new System.Windows.Forms.CheckBox();
		this.subOptionCheckBox = new System.Windows.Forms.CheckBox();
		this.countUpDown = new System.Windows.Forms.NumericUpDown();
		this.countLabel = new System.Windows.Forms.Label();
		this.optionsGroupBox.SuspendLayout();
		this.countUpDown.BeginInit();
		base.SuspendLayout();
		this.secondOptionCheckBox.Location = new System.Drawing.Point(14, 48);
		this.secondOptionCheckBox.Name = StringLookup.Get(1635171217);
		this.secondOptionCheckBox.Size = new System.Drawing.Size(332, 23);
		this.secondOptionCheckBox.TabIndex = 21;
		this.secondOptionCheckBox.Text = StringLookup.Get(1635171210);
		this.secondOptionCheckBox.UseVisualStyleBackColor = true;
		this.secondOptionCheckBox.Click += new System.EventHandler(this.secondOptionCheckBox_Click);
		this.switchCheckBox.Location = new System.Drawing.Point(14, 27);
		this.switchCheckBox.Name = StringLookup.Get(1635171257);
		this.switchCheckBox.Size = new System.Drawing.Size(332, 18);
		this.switchCheckBox.TabIndex = 20;
		this.switchCheckBox.Text = StringLookup.Get(1635171245);
		this.switchCheckBox.UseVisualStyleBackColor = true;
		this.switchCheckBox.Click += new System.EventHandler(this.switchCheckBox_Click);
		this.optionsGroupBox.Controls.Add(this.lastOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.mainOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.subOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.countUpDown);
		this.optionsGroupBox.Controls.Add(this.countLabel);
		this.optionsGroupBox.Controls.Add(this.secondOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.switchCheckBox);
		this.optionsGroupBox.Location = new System.Drawing.Point(20, 21);
		this.optionsGroupBox.Name = StringLookup.Get(1635171269);
		this.optionsGroupBox.Size = new System.Drawing.Size(364, 201);
		this.optionsGroupBox.TabIndex = 22;
		this.optionsGroupBox.TabStop = false;
		this.optionsGroupBox.Text = StringLookup.Get(1635171324);
		this.lastOptionCheckBox.Location = new System.Drawing.Point(14, 119);
		this.lastOptionCheckBox.Name = StringLookup.Get(1635171089);
		this.lastOptionCheckBox.Size = new System.Drawing.Size(332, 23);
		this.lastOptionCheckBox.TabIndex = 26;
		this.lastOptionCheckBox.Text = StringLookup.Get(1635171121);
		this.lastOptionCheckBox.UseVisualStyleBackColor = true;
		this.lastOptionCheckBox.CheckedChanged += new System.EventHandler(this.lastOptionCheckBox_CheckedChanged);
		this.mainOptionCheckBox.Location = new System.Drawing.Point(14, 72);
		this.mainOptionCheckBox.Name = StringLookup.Get(1635171163);
		this.mainOptionCheckBox.Size = new System.Drawing.Size(332, 20);
		this.mainOptionCheckBox.TabIndex = 26;
		this.mainOptionCheckBox.Text = StringLookup.Get(1635171148);
		this.mainOptionCheckBox.CheckedChanged += new System.EventHandler(this.mainOptionCheckBox_CheckedChanged);
		this.subOptionCheckBox.Location = new System.Drawing.Point(14, 94);
		this.subOptionCheckBox.Name = StringLookup.Get(1635171457);
		this.subOptionCheckBox.Size = new System.Drawing.Size(332, 23);
		this.subOptionCheckBox.TabIndex = 25;
		this.subOptionCheckBox.Text = StringLookup.Get(1635171510);
		this.subOptionCheckBox.UseVisualStyleBackColor = true;
		this.subOptionCheckBox.CheckedChanged += new System.EventHandler(this.subOptionCheckBox_CheckedChanged);
		this.countUpDown.Location = new System.Drawing.Point(256, 159);
		this.countUpDown.Maximum = new decimal(new int[]
		{
			500,
			0,
			0,
			0
		});
		this.countUpDown.Minimum = new decimal(new int[]
		{
			10,
			0,
			0,
			0
		});
		this.countUpDown.Name = StringLookup.Get(1635171526);
		this.countUpDown.Size = new System.Drawing.Size(89, 20);
		this.countUpDown.TabIndex = 24;
		this.countUpDown.Value = new decimal(new int[]
		{
			50,
			0,
			0,
			0
		});
		this.countUpDown.ValueChanged += new System.EventHandler(this.countUpDown_ValueChanged);
		this.countLabel.Location = new System.Drawing.Point(25, 161);
		this.countLabel.Name = StringLookup.Get(1635171575);
		this.countLabel.Size = new System.Drawing.Size(225, 17);
		this.countLabel.TabIndex = 23;
		this.countLabel.Text = StringLookup.Get(1635171556);
		this.countLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		base.ClientSize = new System.Drawing.Size(408, 246);
		base.Controls.Add(this.optionsGroupBox);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringLookup.Get(1635197655));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringLookup.Get(1635171353);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(1635240496);
		this.optionsGroupBox.ResumeLayout(false);
		this.countUpDown.EndInit();
		base.ResumeLayout(false);
	}
}
