/*
 * A borderless popup for picking one of four ColorProfile values from rows drawn in a picture box.
 * The caller sets the start value with SetPriority, shows the form and reads GetPriority after it
 * closes. Tab, Shift+Tab, Up and Down cycle the selection with wraparound, and Return or F8 close
 * the form. A mouse press or a left-button drag selects the row under the pointer, and releasing
 * the button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class PrioritySelectorForm : Form
{
	private ColorProfile selectedProfile;

	private string lwbText = string.Empty;

	private string personalText = string.Empty;

	private string universalText = string.Empty;

	private string suppressAllText = string.Empty;

	private MainForm mainForm;

	private IContainer components;

	private KeyAwarePictureBox pictureBox;

	private ImageList imageList;

	internal PrioritySelectorForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// With ClientSize 207 by 129 and no border, the box becomes 203 by 125 at (2,2), leaving a
	/// two-pixel frame of black form background. The parameterless constructor keeps the designer
	/// size and leaves the row texts empty.
	/// </summary>
	internal PrioritySelectorForm(MainForm owner)
	{
		this.InitializeComponent();
		this.mainForm = owner;
		this.pictureBox.Location = new Point(2, 2);
		this.pictureBox.Size = new Size(base.Width - 4, base.Height - 4);
		this.ApplyLocalization();
	}

	private void PrioritySelectorForm_KeyDown(object sender, KeyEventArgs e)
	{
		try
		{
			// Other keys leave step at 0, so the selection stays the same but the box is still
			// repainted.
			int step = 0;
			if (e.KeyCode == Keys.Tab)
			{
				if (e.Shift)
				{
					step = -1;
				}
				else
				{
					step = 1;
				}
			}
			else if (e.KeyCode == Keys.Down)
			{
				step = 1;
			}
			else if (e.KeyCode == Keys.Up)
			{
				step = -1;
			}
			else
			{
				if (e.KeyCode == Keys.Return)
				{
					base.Close();
					return;
				}
				if (e.KeyCode == Keys.F8)
				{
					base.Close();
					return;
				}
			}
			// The forward order is Lwb, Personal, Universal, SuppressAll and back to Lwb. A step
			// of -1 walks the same ring backward.
			if (step == 1)
			{
				switch (this.selectedProfile)
				{
				case ColorProfile.Lwb:
					this.selectedProfile = ColorProfile.Personal;
					break;
				case ColorProfile.Personal:
					this.selectedProfile = ColorProfile.Universal;
					break;
				case ColorProfile.Universal:
					this.selectedProfile = ColorProfile.SuppressAll;
					break;
				case ColorProfile.SuppressAll:
					this.selectedProfile = ColorProfile.Lwb;
					break;
				}
			}
			if (step == -1)
			{
				switch (this.selectedProfile)
				{
				case ColorProfile.Lwb:
					this.selectedProfile = ColorProfile.SuppressAll;
					break;
				case ColorProfile.Personal:
					this.selectedProfile = ColorProfile.Lwb;
					break;
				case ColorProfile.Universal:
					this.selectedProfile = ColorProfile.Personal;
					break;
				case ColorProfile.SuppressAll:
					this.selectedProfile = ColorProfile.Universal;
					break;
				}
			}
			this.pictureBox.Refresh();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private ColorProfile GetProfileAt(float y)
	{
		// Each boundary belongs to the upper row. For a 125-pixel box rowHeight is 31.25, so y of
		// 40 gives Personal. Points above the box map to Lwb and points below it to SuppressAll,
		// which covers drags past the edges.
		float rowHeight = this.pictureBox.Height / 4f;
		ColorProfile result;
		if (y <= rowHeight)
		{
			result = ColorProfile.Lwb;
		}
		else if (y <= rowHeight * 2f)
		{
			result = ColorProfile.Personal;
		}
		else if (y <= rowHeight * 3f)
		{
			result = ColorProfile.Universal;
		}
		else
		{
			result = ColorProfile.SuppressAll;
		}
		return result;
	}

	private void pictureBox_Paint(object sender, PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		graphics.Clear(Color.White);
		float margin = 3f;
		float highlightTop = 20f;
		float rowHeight = this.pictureBox.Height / 4f;
		// Only the SuppressAll text is measured, and its height centers all four rows. For
		// example, row 3 text starts at 93.75 - 15.625 - h/2.
		SizeF textSize = graphics.MeasureString(this.suppressAllText, this.Font);
		using (SolidBrush solidBrush = new SolidBrush(SystemColors.ControlText))
		{
			graphics.DrawString(this.lwbText, this.Font, solidBrush, margin + 20f, rowHeight - rowHeight / 2f - textSize.Height / 2f);
			graphics.DrawString(this.personalText, this.Font, solidBrush, margin + 20f, rowHeight * 2f - rowHeight / 2f - textSize.Height / 2f);
			graphics.DrawString(this.universalText, this.Font, solidBrush, margin + 20f, rowHeight * 3f - rowHeight / 2f - textSize.Height / 2f);
			graphics.DrawString(this.suppressAllText, this.Font, solidBrush, margin + 20f, rowHeight * 4f - rowHeight / 2f - textSize.Height / 2f);
		}
		ImageList icons = this.imageList;
		switch (this.selectedProfile)
		{
		case ColorProfile.Lwb:
			highlightTop = rowHeight * 0f + 3f;
			break;
		case ColorProfile.Personal:
			highlightTop = rowHeight + 3f;
			break;
		case ColorProfile.Universal:
			highlightTop = rowHeight * 2f + 3f;
			break;
		case ColorProfile.SuppressAll:
			highlightTop = rowHeight * 3f + 3f;
			break;
		}
		// Only the first three rows get an icon, drawn 7 pixels below the row top. The text starts
		// 20 pixels right of the margin to leave room for the icons.
		icons.Draw(graphics, new Point((int)margin + 2, 7), 0);
		icons.Draw(graphics, new Point((int)margin + 2, (int)rowHeight + 7), 1);
		icons.Draw(graphics, new Point((int)margin + 2, (int)(rowHeight * 2f) + 7), 2);
		// The highlight is inset 3 pixels at top and bottom and spans the width minus 7. For
		// Universal in a 125-pixel box it starts at y 65.5 with height 25.25, and it gets a faint
		// alpha-20 fill and an outline.
		RectangleF rect = new RectangleF(new PointF(margin, highlightTop), new SizeF(this.pictureBox.Width - (2f * margin + 1f), rowHeight - 6f));
		using (SolidBrush solidBrush = new SolidBrush(Color.FromArgb(20, SystemColors.Highlight.R, SystemColors.Highlight.G, SystemColors.Highlight.B)))
		{
			graphics.FillRectangle(solidBrush, rect);
		}
		using (Pen pen = new Pen(SystemColors.Highlight))
		{
			graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
		}
	}

	internal ColorProfile GetPriority()
	{
		return this.selectedProfile;
	}

	internal void SetPriority(ColorProfile profile)
	{
		this.selectedProfile = profile;
	}

	private void pictureBox_MouseDown(object sender, MouseEventArgs e)
	{
		float y = e.Y;
		this.selectedProfile = this.GetProfileAt(y);
		this.pictureBox.Refresh();
	}

	private void pictureBox_MouseMove(object sender, MouseEventArgs e)
	{
		if (Control.MouseButtons == MouseButtons.Left)
		{
			ColorProfile previous = this.selectedProfile;
			float y = e.Y;
			this.selectedProfile = this.GetProfileAt(y);
			// Repaints only when the row actually changes, not on every move during a drag.
			if (this.selectedProfile != previous)
			{
				this.pictureBox.Refresh();
			}
		}
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs keyArgs = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyArgs, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	private void pictureBox_MouseUp(object sender, MouseEventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Sets the reading direction from the culture and loads the four captions that
	/// pictureBox_Paint draws.
	/// </summary>
	private void ApplyLocalization()
	{
		if (Program.IsRightToLeftCulture())
		{
			base.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			base.RightToLeft = RightToLeft.No;
		}
		this.lwbText = Localizer.Translate(StringLookup.Get(1635195626));
		this.personalText = Localizer.Translate(StringLookup.Get(1635195422));
		this.universalText = Localizer.Translate(StringLookup.Get(1635195447));
		this.suppressAllText = Localizer.Translate(StringLookup.Get(1635195437));
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The image list is created on the components container, so Dispose releases it. KeyPreview
	/// lets the form's KeyDown see keys before the picture box does.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(PrioritySelectorForm));
		this.imageList = new ImageList(this.components);
		this.pictureBox = new KeyAwarePictureBox();
		((ISupportInitialize)this.pictureBox).BeginInit();
		base.SuspendLayout();
		this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.Get(1635165872));
		this.imageList.TransparentColor = Color.Transparent;
		this.imageList.Images.SetKeyName(0, StringLookup.Get(1635165904));
		this.imageList.Images.SetKeyName(1, StringLookup.Get(1635198873));
		this.imageList.Images.SetKeyName(2, StringLookup.Get(1635199129));
		this.pictureBox.BackColor = Color.White;
		this.pictureBox.Location = new Point(2, 3);
		this.pictureBox.Name = StringLookup.Get(1635165918);
		this.pictureBox.Size = new Size(162, 103);
		this.pictureBox.TabIndex = 0;
		this.pictureBox.TabStop = false;
		this.pictureBox.Paint += this.pictureBox_Paint;
		this.pictureBox.MouseDown += this.pictureBox_MouseDown;
		this.pictureBox.MouseMove += this.pictureBox_MouseMove;
		this.pictureBox.MouseUp += this.pictureBox_MouseUp;
		base.AutoScaleMode = AutoScaleMode.None;
		base.BackColor = Color.Black;
		base.ClientSize = new Size(207, 129);
		base.Controls.Add(this.pictureBox);
		base.Font = new Font(StringLookup.Get(1635209487), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.FormBorderStyle = FormBorderStyle.None;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringLookup.Get(1635165902);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringLookup.Get(1635165902);
		base.KeyDown += this.PrioritySelectorForm_KeyDown;
		((ISupportInitialize)this.pictureBox).EndInit();
		base.ResumeLayout(false);
	}
}
