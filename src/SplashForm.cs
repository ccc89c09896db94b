/*
 * Shows a borderless splash image with a block progress bar that fills on a timer, fades the form
 * out and then hands over to the main window. Once the form is shown, it starts a thread that
 * stamps SplashDisplayed in settings and starts a 10 ms System.Timers.Timer. Each timer tick runs
 * on a pool thread, so it sends UI work through Invoke: it redraws the bar, starts fading from
 * step 48 and calls CloseWhenReady from step 68. CloseWhenReady waits until the main window's
 * spread form exists, then hides the splash and shows AppHelper.MainWindow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class SplashForm : Form
{
	private PictureBox pctLogo;

	private PictureBox pctProgress;

	private Label lblWait;

	private int progressStep;

	private Bitmap backgroundImage;

	private Color borderColor;

	internal static System.Threading.Thread loaderThread;

	private System.Timers.Timer progressTimer;

	internal SplashForm()
	{
		this.DoubleBuffered = true;
		this.InitializeComponent();

		this.borderColor = Color.Black;
		this.backgroundImage = (Bitmap)Program.ThemeIcons.GetSplashImage();
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
		this.pctLogo = new PictureBox();
		this.pctProgress = new PictureBox();
		this.lblWait = new Label();
		((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pctProgress)).BeginInit();
		this.SuspendLayout();
		// 
		// pctLogo
		// 
		this.pctLogo.Dock = DockStyle.Fill;
		this.pctLogo.Location = new System.Drawing.Point(0, 0);
		this.pctLogo.Name = "pctLogo";
		this.pctLogo.Size = new System.Drawing.Size(443, 254);
		this.pctLogo.TabIndex = 0;
		this.pctLogo.TabStop = false;
		this.pctLogo.Click += new EventHandler(this.pctLogo_Click);
		this.pctLogo.Paint += new PaintEventHandler(this.pctLogo_Paint);
		// 
		// pctProgress
		// 
		this.pctProgress.BackColor = Color.White;
		this.pctProgress.Location = new System.Drawing.Point(12, 226);
		this.pctProgress.Name = "pctProgress";
		this.pctProgress.Size = new System.Drawing.Size(416, 14);
		this.pctProgress.TabIndex = 1;
		this.pctProgress.TabStop = false;
		this.pctProgress.Paint += new PaintEventHandler(this.pctProgress_Paint);
		// 
		// lblWait
		// 
		this.lblWait.BackColor = Color.Yellow;
		this.lblWait.BorderStyle = BorderStyle.FixedSingle;
		this.lblWait.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.lblWait.Location = new System.Drawing.Point(134, 3);
		this.lblWait.Name = "lblWait";
		this.lblWait.Size = new System.Drawing.Size(169, 20);
		this.lblWait.TabIndex = 99;
		this.lblWait.Text = "Please wait, initialising...";
		this.lblWait.TextAlign = ContentAlignment.MiddleCenter;
		this.lblWait.Visible = false;
		// 
		// frmSplash
		// 
		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.LightSteelBlue;
		this.ClientSize = new System.Drawing.Size(443, 254);
		this.ControlBox = false;
		this.Controls.Add(this.lblWait);
		this.Controls.Add(this.pctProgress);
		this.Controls.Add(this.pctLogo);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmSplash";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Load += new EventHandler(this.frmSplash_Load);
		this.Shown += new EventHandler(this.frmSplash_Shown);
		this.VisibleChanged += new EventHandler(this.frmSplash_VisibleChanged);
		((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pctProgress)).EndInit();
		this.ResumeLayout(false);

	}

	protected override void Dispose(bool dist)
	{
		base.Dispose(dist);
	}

	private void frmSplash_Load(object sender, EventArgs e)
	{
	}

	private void frmSplash_Shown(object sender, EventArgs e)
	{
		loaderThread = new System.Threading.Thread(this.RunLoader);

		loaderThread.Start();
	}

	private void frmSplash_VisibleChanged(object sender, EventArgs e)
	{
	}

	internal void CloseWhenReady()
	{
		// Loops without sleeping until the spread form exists. It reads AppHelper.MainWindow on
		// every pass, so the main window must already be registered.
		do
		{
		}
		while (AppHelper.MainWindow.GetSpreadForm() == null);

		if (this == null)
		{
			return;
		}

		if (this.IsDisposed)
		{
			return;
		}

		this.Visible = false;
		this.Close();

		AppHelper.MainWindow.Visible = true;
		AppHelper.MainWindow.Focus();
	}

	private void pctLogo_Paint(object sender, PaintEventArgs e)
	{
		Graphics g = e.Graphics;

		g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

		Rectangle dest = new Rectangle(Point.Empty, this.Size);
		Rectangle src = new Rectangle(Point.Empty, this.backgroundImage.Size);

		g.DrawImage(this.backgroundImage, dest, src, GraphicsUnit.Pixel);
	}

	private void pctLogo_Click(object sender, EventArgs e)
	{
		this.CloseWhenReady();
	}

	private void pctProgress_Paint(object sender, PaintEventArgs e)
	{
		Graphics g = e.Graphics;

		try
		{
			// The bar's own position on the form is the source rectangle, so the part of the
			// background behind the bar is drawn into it before the translucent white wash.
			Rectangle src = new Rectangle(this.pctProgress.Location, this.pctProgress.Size);

			Rectangle prect = new Rectangle(Point.Empty, this.pctProgress.Size);

			g.DrawImage(this.backgroundImage, prect, src, GraphicsUnit.Pixel);

			using (Brush blurb = new SolidBrush(Color.FromArgb(50, Color.White)))
			{
				g.FillRectangle(blurb, prect);
			}

			using (Brush a = new SolidBrush(Color.LightGreen))
			{
				using (Pen border = new Pen(this.borderColor))
				{
					for (int i = 0; i < this.progressStep; i++)
					{
						// Each block is 7 px wide on a 9 px pitch starting at x = 2, so step 10
						// draws its last block at x = 83. The 416 px bar holds 46 whole blocks.
						RectangleF r = new RectangleF((i * 9) + 2, 1, 7, 12);
						g.FillRectangle(a, r);
						g.DrawRectangle(border, r.X, r.Y, r.Width, r.Height - 1);
					}
				}
			}
		}
		catch (Exception ex)
		{
			Console.WriteLine(ex.Message);
		}
	}

	private void FadeStep()
	{
		// Starting from full opacity, 20 ticks of 0.05 (steps 48 to 67) take the form down to 0.
		this.Opacity -= 0.05;
	}

	private void RefreshProgress()
	{
		this.pctProgress.Refresh();
		Application.DoEvents();
	}

	private void RunLoader()
	{
		Application.DoEvents();

		SettingsStore.SetValue("SplashDisplayed", DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture));

		this.progressTimer = new System.Timers.Timer();
		this.progressTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.progressTimer_Elapsed);
		this.progressTimer.Interval = 10;
		this.progressTimer.Enabled = true;
		this.progressTimer.Start();
	}

	private void progressTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
	{
		try
		{
			if (this == null)
			{
				return;
			}

			if (this.IsDisposed)
			{
				return;
			}

			++this.progressStep;

			this.Invoke(new SplashForm.TickHandler(this.RefreshProgress));

			if (this.progressStep >= 48)
			{
				this.Invoke(new SplashForm.FadeHandler(this.FadeStep));

				// From step 68 on, each tick runs both the fade and the close. Exceptions from
				// Invoke, such as those raised once the form is disposed, are swallowed by the
				// empty catch.
				if (this.progressStep >= 68)
				{
					this.Invoke(new SplashForm.CloseHandler(this.CloseWhenReady));
				}
			}
		}
		catch
		{
		}
	}

	private delegate void TickHandler();

	private delegate void CloseHandler();

	private delegate void FadeHandler();
}
