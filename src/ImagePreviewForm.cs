/*
 * Shows a screen image in a resizable preview where the user can drag a rectangle to crop it, draw
 * a file's picture over it, save it, print it or mail it with a message. The image comes from the
 * main form's document collection: ReloadImage swaps it in whenever the form becomes visible or is
 * reset. The mouse handlers on displayPB record m_cropRect in display coordinates, the paint
 * handler outlines it, and CropButton_Click maps it back to image pixels. ResizeDisplay keeps
 * displayPB's aspect ratio matched to the image and centred inside borderPB. m_fileName links
 * open, save, send and reset.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using App;
using Win32Mapi;

internal sealed class ImagePreviewForm : RoundedBackgroundForm
{
	/// <summary>
	/// Image being previewed and edited, owned by the form: ReloadImage and CropButton_Click
	/// dispose the previous instance when they replace it, and loading a file draws into it at its
	/// current size.
	/// </summary>
	private Image m_image;

	private MainForm m_app;

	/// <summary>
	/// Path of the last file opened or saved, empty when none; SendButton_Click asks for a save
	/// location only when it is empty, and Reset asks for confirmation only when it is not.
	/// </summary>
	private string m_fileName = string.Empty;

	/// <summary>
	/// Localized texts refreshed by UpdateUI: m_message for a missing recipient, m_errorMessage for
	/// a failed load and m_resetPrompt for the reset confirmation.
	/// </summary>
	private string m_message = string.Empty;

	private string m_errorMessage = string.Empty;

	private string m_errorFilePath = string.Empty;

	private string m_resetPrompt = string.Empty;

	/// <summary>
	/// Selection in displayPB client coordinates; Width and Height go negative when dragged up or
	/// left, so every reader normalizes with Math.Min and Math.Abs. Empty means no selection.
	/// </summary>
	private RectangleF m_cropRect = RectangleF.Empty;

	private RectangleF m_validRect = RectangleF.Empty;

	private IContainer components;

	private Button sendButton;

	private TextBox txtRecipient;

	private Button resetButton;

	private Button saveButton;

	private Button printButton;

	private Button openButton;

	private Label recipientLabel;

	private TabControl tabControl1;

	private TabPage tabPage1;

	private TabPage tabPage2;

	private TextBox msgTxt;

	private Button cropButton;

	private PictureBox borderPB;

	private PictureBox displayPB;

	private System.Windows.Forms.Integration.ElementHost elementHost1;

	private ToolbarControl hostControl1;

	public ImagePreviewForm()
	{
		InitializeComponent();
	}

	internal ImagePreviewForm(MainForm app)
	{
		m_app = app;
		// Registers for language changes so the labels and layout direction are refreshed through
		// UpdateUI.
		m_app.GetDocumentCollection().AddLanguageChangedHandler(ConfigValueChangedCallback);
		// InitializeComponent must run before UpdateUI, which sets texts on the controls it
		// creates.
		InitializeComponent();
		UpdateUI();
		ResizeRedraw = true;
		try
		{
			// With borderPB as parent, the Left and Top set by ResizeDisplay are in borderPB's
			// coordinates, which border_pnl_Paint relies on to frame the preview.
			displayPB.Parent = borderPB;
			Microsoft.Win32.SystemEvents.DisplaySettingsChanged += this_DisplaySettingsChanged;
		}
		catch (Exception e)
		{
			ErrorReporter.TraceError(StringLookup.Get(1635197551) + e.Message);
		}
		// Restores the recipient under the same settings key that SendButton_Click writes.
		txtRecipient.Text = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635157523), string.Empty));
	}

	/// <summary>
	/// Divides the normalized selection by the display-to-image scale. Example: a 1000x500 image
	/// shown at 500x250 gives 0.5 per axis; a drag from (100,50) to (40,20) has size -60x-30,
	/// normalizes to (40,20,60,30) and maps to image rectangle (80,40,120,60).
	/// </summary>
	private void CropButton_Click(object sender, EventArgs e)
	{
		if (m_cropRect != RectangleF.Empty)
		{
			float left = Math.Min(m_cropRect.X, m_cropRect.X + m_cropRect.Width);
			float top = Math.Min(m_cropRect.Y, m_cropRect.Y + m_cropRect.Height);
			float width = Math.Abs(m_cropRect.Width);
			float height = Math.Abs(m_cropRect.Height);
			float scaleX = (float)displayPB.Width / (float)m_image.Width;
			float scaleY = (float)displayPB.Height / (float)m_image.Height;
			left /= scaleX;
			top /= scaleY;
			width /= scaleX;
			height /= scaleY;
			Rectangle rectangle = new Rectangle((int)left, (int)top, (int)width, (int)height);
			// A selection that truncates to zero pixels on either axis changes nothing, and the
			// selection stays.
			if (rectangle.Width <= 0 || rectangle.Height <= 0)
			{
				return;
			}
			// The display takes the crop's aspect ratio first; the old bitmap is copied into the
			// new one and disposed only after drawing.
			ResizeDisplay(rectangle);
			Image image = m_image;
			m_image = new Bitmap(rectangle.Width, rectangle.Height);
			Rectangle destRect = new Rectangle(0, 0, m_image.Width, m_image.Height);
			Graphics graphics = Graphics.FromImage(m_image);
			try
			{
				graphics.Clear(Color.Black);
				graphics.DrawImage(image, destRect, rectangle, GraphicsUnit.Pixel);
			}
			finally
			{
				if (graphics != null)
				{
					graphics.Dispose();
				}
			}
			image.Dispose();
			// Clearing the selection stops display_pb_Paint from drawing the dotted outline.
			m_cropRect = RectangleF.Empty;
			displayPB.Refresh();
		}
	}

	private void OpenButton_Click(object sender, EventArgs e)
	{
		FileInfo fileInfo = null;
		string filter;
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// Starts in the folder remembered from the last open or save, defaulting to the user's
			// documents folder.
			string initialDirectory = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635157504), folderPath));
			openFileDialog.InitialDirectory = initialDirectory;
			filter = string.Empty;
			filter += StringLookup.Get(1635163819);
			filter += StringLookup.Get(1635240096);
			filter += StringLookup.Get(1635239973);
			filter += StringLookup.Get(1635240052);
			filter += StringLookup.Get(1635240344);
			openFileDialog.Filter = filter;
			openFileDialog.AddExtension = true;
			DialogResult dialogResult = openFileDialog.ShowDialog(this);
			// Processes pending window messages, such as repaints under the closed dialog, before
			// loading.
			Application.DoEvents();
			if (dialogResult != DialogResult.OK)
			{
				return;
			}
			string text = string.Empty;
			Image image = null;
			try
			{
				text = openFileDialog.FileName;
				image = AppHelper.LoadImage(text);
			}
			catch
			{
				MessageDialog.Show(this, m_errorMessage, AppHelper.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			m_fileName = text;
			try
			{
				// The loaded picture is scaled into the existing bitmap, so m_image keeps its size
				// and a file with another aspect ratio is stretched to fit.
				Rectangle destRect = new Rectangle(Point.Empty, m_image.Size);
				Rectangle srcRect = new Rectangle(Point.Empty, image.Size);
				Graphics graphics = Graphics.FromImage(m_image);
				try
				{
					graphics.DrawImage(image, destRect, srcRect, GraphicsUnit.Pixel);
				}
				finally
				{
					if (graphics != null)
					{
						graphics.Dispose();
					}
				}
			}
			finally
			{
				// The temporary image is disposed even if drawing throws.
				if (image != null)
				{
					image.Dispose();
				}
			}
			displayPB.Refresh();
			fileInfo = new FileInfo(text);
			SettingsStore.SetValue(StringLookup.Get(1635157504), fileInfo.Directory.FullName);
		}
		finally
		{
			openFileDialog.Dispose();
		}
	}

	private void PrintButton_Click(object sender, EventArgs e)
	{
		try
		{
			// Prints one landscape page; pg_PrintPage does the drawing.
			PrintDocument printDocument = new PrintDocument
			{
				DefaultPageSettings = 
				{
					Landscape = true
				},
				DocumentName = AppHelper.ProductName() + StringLookup.Get(1635157566)
			};
			printDocument.PrintPage += pg_PrintPage;
			printDocument.Print();
		}
		catch (Exception ex)
		{
			MessageDialog.Show(this, StringLookup.Get(1635157586) + ex.Message, AppHelper.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void ResetButton_Click(object sender, EventArgs e)
	{
		FitDisplay();
		Reset();
	}

	private void SaveButton_Click(object sender, EventArgs e)
	{
		ShowSaveDialog();
	}

	/// <summary>
	/// Returns true only when the image was written; cancel, an empty name, an unsupported
	/// extension or a save error return false, which makes SendButton_Click stop.
	/// </summary>
	private bool ShowSaveDialog()
	{
		FileInfo fileInfo = null;
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		try
		{
			string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string initialDirectory = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635157504), folderPath));
			saveFileDialog.InitialDirectory = initialDirectory;
			saveFileDialog.FileName = AppHelper.ProductName() + StringLookup.Get(1635157618);
			string filter = string.Empty;
			filter += StringLookup.Get(1635163819);
			filter += StringLookup.Get(1635240096);
			filter += StringLookup.Get(1635239973);
			filter += StringLookup.Get(1635240052);
			filter += StringLookup.Get(1635240344);
			saveFileDialog.Filter = filter;
			saveFileDialog.AddExtension = true;
			DialogResult dialogResult = saveFileDialog.ShowDialog(this);
			Application.DoEvents();
			if (dialogResult != DialogResult.Cancel && saveFileDialog.FileName != string.Empty)
			{
				try
				{
					m_fileName = saveFileDialog.FileName;
					fileInfo = new FileInfo(m_fileName);
					// The format follows the lower-cased typed extension, not the chosen filter
					// entry; three extensions select JPEG.
					string extension = fileInfo.Extension.ToLower();
					if (extension == StringLookup.Get(1635189181))
					{
						m_image.Save(m_fileName, ImageFormat.Gif);
					}
					else if (extension == StringLookup.Get(1635189169) || extension == StringLookup.Get(1635246258) || extension == StringLookup.Get(1635157604))
					{
						m_image.Save(m_fileName, ImageFormat.Jpeg);
					}
					else if (extension == StringLookup.Get(1635189160))
					{
						m_image.Save(m_fileName, ImageFormat.Png);
					}
					else if (extension == StringLookup.Get(1635221835))
					{
						m_image.Save(m_fileName, ImageFormat.Bmp);
					}
					else
					{
						// The extension is substituted into the message, and m_fileName is cleared
						// so a later send asks again.
						string text = Localizer.Translate(StringLookup.Get(1635157904));
						text = text.Replace(StringLookup.Get(1635226022), fileInfo.Extension);
						MessageDialog.Show(this, text, AppHelper.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						m_fileName = string.Empty;
						return false;
					}
					// The folder is remembered only after a successful save.
					SettingsStore.SetValue(StringLookup.Get(1635157504), fileInfo.Directory.FullName);
					return true;
				}
				catch (Exception ex)
				{
					string text2 = StringLookup.Get(1635157897) + ex.Message;
					ErrorReporter.ShowError(this, text2);
					return false;
				}
			}
			return false;
		}
		finally
		{
			saveFileDialog.Dispose();
		}
	}

	private void SendButton_Click(object sender, EventArgs e)
	{
		if (m_image == null)
		{
			return;
		}
		// An empty recipient shows m_message and moves focus to the box instead of sending.
		if (txtRecipient.Text == string.Empty)
		{
			MessageDialog.Show(this, m_message, AppHelper.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			txtRecipient.Focus();
			return;
		}
		// Stored before sending so the constructor can restore it next time.
		SettingsStore.SetValue(StringLookup.Get(1635157523), txtRecipient.Text);
		// Short-circuit: the save dialog appears only when no file is known yet, and cancelling it
		// stops the send.
		if (m_fileName == string.Empty && !ShowSaveDialog())
		{
			return;
		}
		string fileName = m_fileName;
		try
		{
			// Writes the current image, crops included, as JPEG to m_fileName whatever its
			// extension, replacing that file's contents before attaching it.
			m_image.Save(fileName, ImageFormat.Jpeg);
			ArrayList arrayList = new ArrayList();
			arrayList.Add(fileName);
			string[] attachments = new string[arrayList.Count];
			for (int i = 0; i < attachments.Length; i++)
			{
				attachments[i] = (string)arrayList[i];
			}
			// When the setting read here equals the compared lookup value, one lookup string in
			// the message text is replaced by another before sending.
			bool flag = (string)SettingsStore.GetValue(StringLookup.Get(1635240476), StringLookup.Get(1635227605)) == StringLookup.Get(1635227585);
			string appMessage = msgTxt.Text;
			if (flag)
			{
				appMessage = appMessage.Replace(StringLookup.Get(1635226029), StringLookup.Get(1635157924));
			}
			string appSubject = Localizer.Translate(StringLookup.Get(1635246244));
			SimpleMapi simpleMapi = new SimpleMapi();
			// The recipient text serves as both display name and address.
			simpleMapi.AddRecipient(txtRecipient.Text, txtRecipient.Text, false);
			foreach (string attachment in attachments)
			{
				simpleMapi.Attach(attachment);
			}
			// A false result from Send shows a lookup message; exceptions anywhere above show
			// their own message.
			if (!simpleMapi.Send(appSubject, appMessage, true))
			{
				AppHelper.ShowMessage(this, StringLookup.Get(1635157969));
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowMessage(this, ex.Message);
		}
	}

	private void ReloadImage()
	{
		// Takes the image from the document collection, discarding crops and loaded files, and
		// disposes the old one only after the new reference is held.
		Image image = m_image;
		m_image = (Bitmap)m_app.GetDocumentCollection().GetImageReference();
		if (image != null)
		{
			image.Dispose();
		}
	}

	internal void InitRecipientText(string txt)
	{
		txtRecipient.Text = txt;
	}

	private void ImagePreviewForm_Closing(object sender, FormClosingEventArgs e)
	{
		// While visible, closing by the user only hides the form so the same instance can be shown
		// again. VisibleChanged then refits and reloads the image.
		if (base.Visible && e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			base.Visible = false;
			Application.DoEvents();
		}
	}

	private void ImagePreviewForm_KeyDown(object sender, KeyEventArgs e)
	{
		// F5 resets at any time; other keys go to the shared handler unless the recipient box has
		// focus, so typing there isn't intercepted. KeyPreview lets the form see them first.
		if (e.KeyCode == Keys.F5)
		{
			Reset();
		}
		else if (!txtRecipient.Focused)
		{
			AppHelper.DefaultKeyDownHandler(m_app, this, e);
		}
	}

	private void ImagePreviewForm_Resize(object sender, EventArgs e)
	{
		// Minimizing is skipped; otherwise the current image's size sets the aspect ratio, falling
		// back to the original image rectangle.
		if (base.WindowState != FormWindowState.Minimized)
		{
			if (m_image != null)
			{
				ResizeDisplay(new Rectangle(Point.Empty, m_image.Size));
			}
			else
			{
				FitDisplay();
			}
		}
	}

	private void ImagePreviewForm_VisibleChanged(object sender, EventArgs e)
	{
		if (base.Visible)
		{
			// Fits to the original image rectangle before reloading, since the reload discards any
			// crop.
			FitDisplay();
			ReloadImage();
		}
	}

	private void ConfigValueChangedCallback(object sender, EventArgs e)
	{
		UpdateUI();
	}

	private void pg_PrintPage(object sender, PrintPageEventArgs ev)
	{
		Graphics graphics = ev.Graphics;
		// Frames the image inside the visible page area inset by 50 on each side, with the date
		// right-aligned and a build-date text left-aligned at the frame's bottom edge. Example: a
		// 1100x850 area gives a 1000x750 frame at (50,50) and text at y 800.
		Rectangle rectangle = new Rectangle(50, 50, (int)graphics.VisibleClipBounds.Width - 100, (int)graphics.VisibleClipBounds.Height - 100);
		graphics.DrawImage(m_image, rectangle, new Rectangle(Point.Empty, m_image.Size), GraphicsUnit.Pixel);
		graphics.DrawRectangle(Pens.Black, rectangle);
		ev.HasMorePages = false;
		string text = DateTime.Now.ToLongDateString();
		Font font = new Font(FontFamily.GenericSansSerif, 10f);
		float width = graphics.MeasureString(text, font).Width;
		graphics.DrawString(text, font, Brushes.Blue, rectangle.Left + rectangle.Width - width, rectangle.Top + rectangle.Height);
		text = Localizer.Translate(StringLookup.Get(1635157965));
		text = text.Replace(StringLookup.Get(1635226022), AppHelper.BuildDate());
		graphics.DrawString(text, font, Brushes.Blue, rectangle.Left, rectangle.Top + rectangle.Height);
	}

	private void border_pnl_Paint(object sender, PaintEventArgs e)
	{
		Graphics graphics = e.Graphics;
		graphics.Clear(Color.DarkSlateGray);
		Pen pen = new Pen(Color.White, 2f);
		try
		{
			// Draws a white frame 2 units outside displayPB, using its borderPB-relative position.
			graphics.DrawRectangle(pen, displayPB.Left - 2, displayPB.Top - 2, displayPB.Width + 4, displayPB.Height + 4);
		}
		finally
		{
			pen.Dispose();
		}
	}

	private void display_pb_MouseDown(object sender, MouseEventArgs e)
	{
		// Any button starts a new selection at the press point with zero size, hiding the previous
		// outline.
		m_cropRect.Location = new Point(e.X, e.Y);
		m_cropRect.Size = Size.Empty;
		displayPB.Refresh();
	}

	private void display_pb_MouseMove(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			// Only a left-button drag extends it; the end point is capped at the display's width
			// and height so the selection cannot pass its right or bottom edge.
			int x = Math.Min(displayPB.Width, e.X);
			int y = Math.Min(displayPB.Height, e.Y);
			float width = x - m_cropRect.X;
			float height = y - m_cropRect.Y;
			m_cropRect.Width = width;
			m_cropRect.Height = height;
			displayPB.Refresh();
		}
	}

	private void display_pb_Paint(object sender, PaintEventArgs e)
	{
		if (m_image == null)
		{
			return;
		}
		Graphics graphics = e.Graphics;
		graphics.Clear(Color.Black);
		RectangleF destRect = new Rectangle(Point.Empty, displayPB.Size);
		RectangleF srcRect = new RectangleF(0f, 0f, m_image.Width, m_image.Height);
		// The whole image is stretched into the display, matching the scale CropButton_Click
		// divides by.
		graphics.DrawImage(m_image, destRect, srcRect, GraphicsUnit.Pixel);
		if (!(m_cropRect == RectangleF.Empty))
		{
			Pen pen = new Pen(Color.White, 2f);
			try
			{
				pen.DashStyle = DashStyle.Dot;
				Rectangle rect = new Rectangle((int)Math.Min(m_cropRect.X, m_cropRect.X + m_cropRect.Width), (int)Math.Min(m_cropRect.Y, m_cropRect.Y + m_cropRect.Height), (int)Math.Abs(m_cropRect.Width), (int)Math.Abs(m_cropRect.Height));
				graphics.DrawRectangle(pen, rect);
			}
			finally
			{
				pen.Dispose();
			}
		}
	}

	private void Reset()
	{
		// Reloads without asking when no file is open or saved; otherwise only a No answer keeps
		// the current image.
		if (!(m_fileName != string.Empty) || MessageDialog.Show(this, m_resetPrompt, AppHelper.ProductName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
		{
			m_fileName = string.Empty;
			ReloadImage();
			displayPB.Refresh();
		}
	}

	private void FitDisplay()
	{
		Rectangle srcRect = m_app.GetDocumentCollection().GetOriginalImageRect();
		ResizeDisplay(srcRect);
	}

	private void ResizeDisplay(Rectangle srcRect)
	{
		// Fills borderPB's width minus 20, then shrinks to its height minus 20 if too tall, and
		// centres with a 3 unit offset. Example: a 1080x1920 image in a 615x447 border gives
		// height 427, width 240, Left 184 and Top 7.
		float ratio = (float)srcRect.Height / (float)srcRect.Width;
		int width = borderPB.Width - 20;
		int height = (int)(width * ratio);
		if (height > borderPB.Height - 20)
		{
			height = borderPB.Height - 20;
			width = (int)(height / ratio);
		}
		displayPB.Width = width;
		displayPB.Height = height;
		displayPB.Left = (int)Math.Floor((double)(borderPB.Width / 2f - displayPB.Width / 2f)) - 3;
		displayPB.Top = (int)Math.Floor((double)(borderPB.Height / 2f - displayPB.Height / 2f)) - 3;
		borderPB.Refresh();
	}

	private void UpdateUI()
	{
		// Layout direction follows the current culture before the texts are set.
		if (Program.IsRightToLeftCulture())
		{
			base.RightToLeft = RightToLeft.Yes;
			tabControl1.RightToLeftLayout = true;
		}
		else
		{
			base.RightToLeft = RightToLeft.No;
			tabControl1.RightToLeftLayout = false;
		}
		printButton.Text = Localizer.Translate(StringLookup.Get(1635157991));
		resetButton.Text = Localizer.Translate(StringLookup.Get(1635222957));
		saveButton.Text = Localizer.Translate(StringLookup.Get(1635221895));
		sendButton.Text = Localizer.Translate(StringLookup.Get(1635157779));
		openButton.Text = Localizer.Translate(StringLookup.Get(1635157207));
		cropButton.Text = Localizer.Translate(StringLookup.Get(1635157790));
		tabPage1.Text = Localizer.Translate(StringLookup.Get(1635195584));
		tabPage2.Text = Localizer.Translate(StringLookup.Get(1635157765));
		recipientLabel.Text = Localizer.Translate(StringLookup.Get(1635157815));
		m_message = Localizer.Translate(StringLookup.Get(1635157800));
		m_errorFilePath = Localizer.Translate(StringLookup.Get(1635157855));
		m_errorMessage = Localizer.Translate(StringLookup.Get(1635157837));
		m_resetPrompt = Localizer.Translate(StringLookup.Get(1635157856));
		Text = Localizer.Translate(StringLookup.Get(1635195584));
		// The toolbar is re-initialized with the new title on each language change.
		hostControl1.InitControl(Text, ToolbarControl.IconKind.SCREEN_IMAGE_ICON);
	}

	private void this_DisplaySettingsChanged(object sender, EventArgs e)
	{
		try
		{
			// Refits and resets after a display change; any exception here is ignored.
			FitDisplay();
			Reset();
		}
		catch
		{
		}
	}

	protected override void WndProc(ref Message m)
	{
		// For the message and parameter values tested here, when the setting matches, the form
		// fills the bounds of the screen it is on and the message is not passed to the base
		// handler.
		if (m.Msg == 274 && ((int)m.WParam == 61488 || (int)m.WParam == 61490) && Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635193734), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585))
		{
			Screen screen = Screen.FromControl(this);
			SetBounds(screen.Bounds.X, screen.Bounds.Y, screen.Bounds.Width, screen.Bounds.Height, BoundsSpecified.All);
		}
		else
		{
			base.WndProc(ref m);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout: the first tab holds borderPB with displayPB above it, the second holds
	/// the message box, recipient and send button, and the toolbar is hosted at the left.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ImagePreviewForm));
		borderPB = new PictureBox();
		sendButton = new Button();
		txtRecipient = new TextBox();
		resetButton = new Button();
		saveButton = new Button();
		printButton = new Button();
		recipientLabel = new Label();
		openButton = new Button();
		tabControl1 = new TabControl();
		tabPage1 = new TabPage();
		displayPB = new PictureBox();
		tabPage2 = new TabPage();
		msgTxt = new TextBox();
		cropButton = new Button();
		elementHost1 = new System.Windows.Forms.Integration.ElementHost();
		hostControl1 = new ToolbarControl();
		((ISupportInitialize)borderPB).BeginInit();
		tabControl1.SuspendLayout();
		tabPage1.SuspendLayout();
		((ISupportInitialize)displayPB).BeginInit();
		tabPage2.SuspendLayout();
		SuspendLayout();
		borderPB.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		borderPB.BackColor = SystemColors.Control;
		borderPB.BorderStyle = BorderStyle.Fixed3D;
		borderPB.Cursor = Cursors.Default;
		borderPB.Location = new Point(8, 8);
		borderPB.Name = StringLookup.Get(1635197834);
		borderPB.Size = new Size(615, 447);
		borderPB.TabIndex = 0;
		borderPB.TabStop = false;
		borderPB.Paint += border_pnl_Paint;
		sendButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		sendButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		sendButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635162176));
		sendButton.ImageAlign = ContentAlignment.MiddleLeft;
		sendButton.Location = new Point(519, 417);
		sendButton.Name = StringLookup.Get(1635162228);
		sendButton.Size = new Size(80, 24);
		sendButton.TabIndex = 6;
		sendButton.Text = StringLookup.Get(1635158161);
		sendButton.UseVisualStyleBackColor = false;
		sendButton.Click += SendButton_Click;
		txtRecipient.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		txtRecipient.Location = new Point(215, 419);
		txtRecipient.Name = StringLookup.Get(1635162162);
		txtRecipient.Size = new Size(296, 20);
		txtRecipient.TabIndex = 5;
		resetButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		resetButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		resetButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635158173));
		resetButton.ImageAlign = ContentAlignment.MiddleLeft;
		resetButton.Location = new Point(565, 28);
		resetButton.Name = StringLookup.Get(1635158196);
		resetButton.Size = new Size(91, 24);
		resetButton.TabIndex = 2;
		resetButton.Text = StringLookup.Get(1635222957);
		resetButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		resetButton.UseVisualStyleBackColor = false;
		resetButton.Click += ResetButton_Click;
		saveButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		saveButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635209773));
		saveButton.ImageAlign = ContentAlignment.MiddleLeft;
		saveButton.Location = new Point(230, 28);
		saveButton.Name = StringLookup.Get(1635209793);
		saveButton.Size = new Size(91, 24);
		saveButton.TabIndex = 1;
		saveButton.Text = StringLookup.Get(1635221895);
		saveButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		saveButton.UseVisualStyleBackColor = false;
		saveButton.Click += SaveButton_Click;
		printButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		printButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		printButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635158181));
		printButton.ImageAlign = ContentAlignment.MiddleLeft;
		printButton.Location = new Point(662, 28);
		printButton.Name = StringLookup.Get(1635158238);
		printButton.Size = new Size(91, 24);
		printButton.TabIndex = 3;
		printButton.Text = StringLookup.Get(1635157991);
		printButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		printButton.UseVisualStyleBackColor = false;
		printButton.Click += PrintButton_Click;
		recipientLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		recipientLabel.Font = new Font(StringLookup.Get(1635209487), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		recipientLabel.ImageAlign = ContentAlignment.MiddleLeft;
		recipientLabel.Location = new Point(79, 411);
		recipientLabel.Name = StringLookup.Get(1635158217);
		recipientLabel.Size = new Size(136, 32);
		recipientLabel.TabIndex = 5;
		recipientLabel.Text = StringLookup.Get(1635158268);
		recipientLabel.TextAlign = ContentAlignment.MiddleRight;
		openButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		openButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635157169));
		openButton.ImageAlign = ContentAlignment.MiddleLeft;
		openButton.Location = new Point(133, 28);
		openButton.Name = StringLookup.Get(1635157157);
		openButton.Size = new Size(91, 24);
		openButton.TabIndex = 0;
		openButton.Text = StringLookup.Get(1635157207);
		openButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		openButton.UseVisualStyleBackColor = false;
		openButton.Click += OpenButton_Click;
		tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		tabControl1.Controls.Add(tabPage1);
		tabControl1.Controls.Add(tabPage2);
		tabControl1.Location = new Point(131, 58);
		tabControl1.Name = StringLookup.Get(1635198625);
		tabControl1.SelectedIndex = 0;
		tabControl1.Size = new Size(631, 482);
		tabControl1.TabIndex = 9;
		tabPage1.Controls.Add(displayPB);
		tabPage1.Controls.Add(borderPB);
		tabPage1.Location = new Point(4, 23);
		tabPage1.Name = StringLookup.Get(1635158038);
		tabPage1.Size = new Size(623, 455);
		tabPage1.TabIndex = 0;
		tabPage1.Text = StringLookup.Get(1635206971);
		displayPB.Location = new Point(18, 18);
		displayPB.Name = StringLookup.Get(1635158017);
		displayPB.Size = new Size(528, 375);
		displayPB.TabIndex = 1;
		displayPB.TabStop = false;
		displayPB.Paint += display_pb_Paint;
		displayPB.MouseDown += display_pb_MouseDown;
		displayPB.MouseMove += display_pb_MouseMove;
		tabPage2.Controls.Add(msgTxt);
		tabPage2.Controls.Add(sendButton);
		tabPage2.Controls.Add(recipientLabel);
		tabPage2.Controls.Add(txtRecipient);
		tabPage2.Location = new Point(4, 23);
		tabPage2.Name = StringLookup.Get(1635158070);
		tabPage2.Size = new Size(623, 455);
		tabPage2.TabIndex = 1;
		tabPage2.Text = StringLookup.Get(1635157765);
		msgTxt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		msgTxt.Font = new Font(StringLookup.Get(1635223584), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		msgTxt.Location = new Point(8, 8);
		msgTxt.Multiline = true;
		msgTxt.Name = StringLookup.Get(1635158055);
		msgTxt.Size = new Size(610, 405);
		msgTxt.TabIndex = 0;
		cropButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		cropButton.BackColor = Color.FromArgb(0, 236, 233, 216);
		cropButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635158100));
		cropButton.ImageAlign = ContentAlignment.MiddleLeft;
		cropButton.Location = new Point(468, 28);
		cropButton.Name = StringLookup.Get(1635158089);
		cropButton.Size = new Size(91, 24);
		cropButton.TabIndex = 9;
		cropButton.Text = StringLookup.Get(1635157790);
		cropButton.TextImageRelation = TextImageRelation.ImageBeforeText;
		cropButton.UseVisualStyleBackColor = false;
		cropButton.Click += CropButton_Click;
		elementHost1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
		elementHost1.Location = new Point(21, 24);
		elementHost1.Name = StringLookup.Get(1635197600);
		elementHost1.Size = new Size(100, 516);
		elementHost1.TabIndex = 10;
		elementHost1.Text = StringLookup.Get(1635197600);
		elementHost1.Child = hostControl1;
		AutoScaleDimensions = new SizeF(6f, 14f);
		ClientSize = new Size(784, 561);
		Controls.Add(elementHost1);
		Controls.Add(tabControl1);
		Controls.Add(openButton);
		Controls.Add(printButton);
		Controls.Add(saveButton);
		Controls.Add(resetButton);
		Controls.Add(cropButton);
		Font = new Font(StringLookup.Get(1635223584), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		Icon = (Icon)componentResourceManager.GetObject(StringLookup.Get(1635197655));
		KeyPreview = true;
		MinimumSize = new Size(800, 600);
		Name = StringLookup.Get(1635158136);
		Text = StringLookup.Get(1635158419);
		FormClosing += ImagePreviewForm_Closing;
		VisibleChanged += ImagePreviewForm_VisibleChanged;
		KeyDown += ImagePreviewForm_KeyDown;
		Resize += ImagePreviewForm_Resize;
		((ISupportInitialize)borderPB).EndInit();
		tabControl1.ResumeLayout(false);
		tabPage1.ResumeLayout(false);
		((ISupportInitialize)displayPB).EndInit();
		tabPage2.ResumeLayout(false);
		tabPage2.PerformLayout();
		ResumeLayout(false);
	}
}
