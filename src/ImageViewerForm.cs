using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

/// <summary>
/// Viewer window that follows the main card viewer's deck and card. currentImage is a panel-sized
/// bitmap owned by this form, and crop, rotate and save all work on it.
/// </summary>
internal sealed class ImageViewerForm : RoundedBackgroundForm
{
	private System.Windows.Forms.PictureBox pictureBox;

	private System.Windows.Forms.Label deckLabel;

	private System.Windows.Forms.ListBox cardListBox;

	private FolderListBox deckListBox;

	private System.Windows.Forms.Label namingLabel;

	private System.Windows.Forms.ComboBox namingComboBox;

	private System.Windows.Forms.ContextMenuStrip contextMenu;

	private System.Windows.Forms.ToolStripMenuItem saveMenuItem;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.ToolStripMenuItem rotateMenuItem;

	private System.Collections.ArrayList allowedDecks;

	private MainForm mainForm;

	private System.Drawing.Image currentImage;

	/// <summary>
	/// While true, the card list and naming combo handlers ignore index changes, so lists filled by
	/// code do not load a card part-way through.
	/// </summary>
	private bool isUpdating;

	/// <summary>
	/// Drag rectangle in picture box coordinates. Width and height go negative when dragging up or
	/// left. Empty means no selection.
	/// </summary>
	private System.Drawing.RectangleF selectionRect = System.Drawing.RectangleF.Empty;

	/// <summary>
	/// Where the card sits inside currentImage. SaveImage uses it to cut off the black margins.
	/// </summary>
	private System.Drawing.Rectangle imageBounds = System.Drawing.Rectangle.Empty;

	private string saveMenuText = string.Empty;

	/// <summary>
	/// Cleared when the main viewer changes card while this window may be hidden, so becoming
	/// visible redraws only when needed.
	/// </summary>
	private bool imageUpToDate = true;

	internal ImageViewerForm()
	{
		this.InitializeComponent();
		this.mainForm = AppHelper.MainWindow;
		this.mainForm.GetCardViewer().AddSelectionChangedHandler(new System.EventHandler(MainForm_SelectionChanged));
		this.mainForm.GetCardViewer().AddCardChangedHandler(new System.EventHandler(MainForm_CardChanged));
		this.mainForm.GetCardViewer().AddDecksChangedHandler(new System.EventHandler(MainForm_DecksChanged));
		AppHelper.RestoreWindowPosition((System.Windows.Forms.Form)this);
		if (!AppHelper.IsFullVersion())
		{
			this.allowedDecks = this.mainForm.GetAllowedDecks(string.Empty);
		}
		// Stays true until Load finishes, so adding combo items cannot start FillCardList before
		// the deck list exists.
		this.isUpdating = true;
		// Item order is fixed: 0 standard, 1 traditional, 2 the deck's own names. FillCardList
		// switches on these indexes.
		this.namingComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635228144)));
		this.namingComboBox.Items.Add(Localizer.Translate(StringLookup.Get(1635228156)));
		this.namingComboBox.Items.Add(this.mainForm.GetCardViewer().GetActiveDeck().GetDeckName());
		this.namingComboBox.SelectedIndex = 0;
		this.isUpdating = true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			// Disposes the panel bitmap.
			this.ReplaceCurrentImage(null);
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewerForm));
		this.pictureBox = new System.Windows.Forms.PictureBox();
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.rotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deckLabel = new System.Windows.Forms.Label();
		this.cardListBox = new System.Windows.Forms.ListBox();
		this.deckListBox = new FolderListBox();
		this.namingLabel = new System.Windows.Forms.Label();
		this.namingComboBox = new System.Windows.Forms.ComboBox();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
		this.contextMenu.SuspendLayout();
		base.SuspendLayout();
		this.pictureBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.pictureBox.BackColor = System.Drawing.Color.Black;
		this.pictureBox.ContextMenuStrip = this.contextMenu;
		this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
		this.pictureBox.Location = new System.Drawing.Point(25, 25);
		this.pictureBox.Name = StringLookup.Get(1635165927);
		this.pictureBox.Size = new System.Drawing.Size(593, 598);
		this.pictureBox.TabIndex = 0;
		this.pictureBox.TabStop = false;
		this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(pictureBox_Paint);
		this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(pictureBox_MouseDown);
		this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(pictureBox_MouseMove);
		this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(pictureBox_MouseUp);
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.saveMenuItem,
			this.rotateMenuItem
		});
		this.contextMenu.Name = StringLookup.Get(1635223647);
		this.contextMenu.Size = new System.Drawing.Size(115, 48);
		this.saveMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringLookup.Get(1635165719));
		this.saveMenuItem.Name = StringLookup.Get(1635165708);
		this.saveMenuItem.Size = new System.Drawing.Size(114, 22);
		this.saveMenuItem.Text = StringLookup.Get(1635221895);
		this.saveMenuItem.Click += new System.EventHandler(saveMenuItem_Click);
		this.rotateMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringLookup.Get(1635165731));
		this.rotateMenuItem.Name = StringLookup.Get(1635165791);
		this.rotateMenuItem.Size = new System.Drawing.Size(114, 22);
		this.rotateMenuItem.Text = StringLookup.Get(1635165809);
		this.rotateMenuItem.Click += new System.EventHandler(rotateMenuItem_Click);
		this.deckLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.deckLabel.Location = new System.Drawing.Point(631, 25);
		this.deckLabel.Name = StringLookup.Get(1635165795);
		this.deckLabel.Size = new System.Drawing.Size(212, 15);
		this.deckLabel.TabIndex = 2;
		this.deckLabel.Text = StringLookup.Get(1635161538);
		this.cardListBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.cardListBox.FormattingEnabled = true;
		this.cardListBox.Location = new System.Drawing.Point(631, 299);
		this.cardListBox.Name = StringLookup.Get(1635166100);
		this.cardListBox.Size = new System.Drawing.Size(212, 316);
		this.cardListBox.TabIndex = 3;
		this.cardListBox.SelectedIndexChanged += new System.EventHandler(cardListBox_SelectedIndexChanged);
		this.deckListBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.deckListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.deckListBox.FormattingEnabled = true;
		this.deckListBox.Location = new System.Drawing.Point(631, 43);
		this.deckListBox.Name = StringLookup.Get(1635161375);
		this.deckListBox.Size = new System.Drawing.Size(212, 199);
		this.deckListBox.TabIndex = 6;
		this.deckListBox.SelectedIndexChanged += new System.EventHandler(deckListBox_SelectedIndexChanged);
		this.namingLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.namingLabel.Location = new System.Drawing.Point(632, 255);
		this.namingLabel.Name = StringLookup.Get(1635166087);
		this.namingLabel.Size = new System.Drawing.Size(211, 13);
		this.namingLabel.TabIndex = 539;
		this.namingLabel.Text = StringLookup.Get(1635204923);
		this.namingComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.namingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.namingComboBox.FormattingEnabled = true;
		this.namingComboBox.Location = new System.Drawing.Point(631, 272);
		this.namingComboBox.Name = StringLookup.Get(1635199735);
		this.namingComboBox.Size = new System.Drawing.Size(212, 21);
		this.namingComboBox.TabIndex = 538;
		this.namingComboBox.SelectedIndexChanged += new System.EventHandler(namingComboBox_SelectedIndexChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.BackColor = System.Drawing.SystemColors.Control;
		base.ClientSize = new System.Drawing.Size(868, 645);
		base.Controls.Add(this.namingLabel);
		base.Controls.Add(this.namingComboBox);
		base.Controls.Add(this.deckListBox);
		base.Controls.Add(this.cardListBox);
		base.Controls.Add(this.deckLabel);
		base.Controls.Add(this.pictureBox);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringLookup.Get(1635197655));
		base.KeyPreview = true;
		this.MinimumSize = new System.Drawing.Size(800, 600);
		base.Name = StringLookup.Get(1635218359);
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = StringLookup.Get(1635209753);
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ImageViewerForm_FormClosing);
		base.Load += new System.EventHandler(ImageViewerForm_Load);
		base.VisibleChanged += new System.EventHandler(ImageViewerForm_VisibleChanged);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(ImageViewerForm_KeyDown);
		base.Move += new System.EventHandler(ImageViewerForm_Move);
		base.Resize += new System.EventHandler(ImageViewerForm_Resize);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
		this.contextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// Changing the deck selection refills the card list through deckListBox_SelectedIndexChanged,
	/// and only then is the card index applied.
	/// </summary>
	private void MainForm_SelectionChanged(object sender, System.EventArgs e)
	{
		this.imageUpToDate = false;
		this.SelectCurrentDeck();
		this.SelectMainCard();
	}

	private void MainForm_CardChanged(object sender, System.EventArgs e)
	{
		// Errors are swallowed, for example an index beyond the card list's length.
		try
		{
			this.imageUpToDate = false;
			this.cardListBox.SelectedIndex = this.mainForm.GetCardViewer().GetActiveDeck().GetSelectedCardIndex();
		}
		catch
		{
		}
	}

	private void MainForm_DecksChanged(object sender, System.EventArgs e)
	{
		this.LoadDecks();
		this.SelectCurrentDeck();
		this.SelectMainCard();
	}

	/// <summary>
	/// Selects the main window's card, unless the list is too short for it (the active deck is not
	/// listed): then the selection stays.
	/// </summary>
	private void SelectMainCard()
	{
		int cardIndex = this.mainForm.GetCardViewer().GetActiveDeck().GetSelectedCardIndex();
		if (cardIndex < this.cardListBox.Items.Count)
		{
			this.cardListBox.SelectedIndex = cardIndex;
		}
	}

	private void namingComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (this.isUpdating)
		{
			return;
		}
		this.FillCardList();
	}

	/// <summary>
	/// Closing by the user only hides the window while it is visible, so the same instance and its
	/// event subscriptions are reused.
	/// </summary>
	private void ImageViewerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		if (base.Visible && e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
		{
			base.Visible = false;
			System.Windows.Forms.Application.DoEvents();
			e.Cancel = true;
			return;
		}
	}

	private void ImageViewerForm_Load(object sender, System.EventArgs e)
	{
		try
		{
			this.LoadDecks();
			this.SelectCurrentDeck();
			this.cardListBox.SelectedIndex = this.mainForm.GetCardViewer().GetActiveDeck().GetSelectedCardIndex();
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		finally
		{
			this.isUpdating = false;
		}
	}

	/// <summary>
	/// Escape reloads the card, which drops any crop or rotation.
	/// </summary>
	private void ImageViewerForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == System.Windows.Forms.Keys.Escape)
		{
			this.ShowSelectedCard();
			return;
		}
		AppHelper.HandleKeyDown(this.mainForm, this, e);
	}

	private void ImageViewerForm_Move(object sender, System.EventArgs e)
	{
		this.SavePosition();
	}

	/// <summary>
	/// The bitmap is sized to the picture box, so it has to be rebuilt after a resize.
	/// </summary>
	private void ImageViewerForm_Resize(object sender, System.EventArgs e)
	{
		this.SavePosition();
		this.ShowSelectedCard();
	}

	private void ImageViewerForm_VisibleChanged(object sender, System.EventArgs e)
	{
		try
		{
			if (base.Visible && !this.imageUpToDate)
			{
				this.ShowSelectedCard();
				this.imageUpToDate = true;
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		finally
		{
			this.isUpdating = false;
		}
	}

	internal System.Drawing.Image GetCurrentImage()
	{
		return this.currentImage;
	}

	/// <summary>
	/// Unlike ReplaceCurrentImage, this does not dispose the previous image.
	/// </summary>
	internal void SetCurrentImage(System.Drawing.Image image)
	{
		this.currentImage = image;
	}

	/// <summary>
	/// Disposes the old image only after the swap. Passing the current image does nothing, so the
	/// image in use is never disposed.
	/// </summary>
	private void ReplaceCurrentImage(System.Drawing.Image image)
	{
		if (this.currentImage == image)
		{
			return;
		}
		System.Drawing.Image oldImage = this.currentImage;
		this.currentImage = image;
		if (oldImage != null)
		{
			oldImage.Dispose();
		}
	}

	/// <summary>
	/// Scales image to fit the picture box, keeping its aspect ratio, and centres it in a new
	/// panel-sized bitmap. The caller keeps ownership of image. Example: a 400x800 image (ratio 2)
	/// in a 593x598 panel gives width 593 and height 1186, which is too tall. Height becomes 598
	/// and width 299, placed at (147, 0).
	/// </summary>
	internal void FitImageToPanel(System.Drawing.Image image)
	{
		if (image == null)
		{
			return;
		}

		System.Drawing.Image source;
		float height;
		float width;
		System.Drawing.Bitmap background = null;
		try
		{
			float ratio = 0f;
			source = image;
			System.Drawing.Graphics graphics;
			System.Drawing.Bitmap copy;
			// The background version is drawn instead of the original and disposed in the finally
			// block once drawing is done.
			if (this.mainForm.UsesBackgroundColor())
			{
				copy = new System.Drawing.Bitmap(source);
				try
				{
					background = AppHelper.ApplyBackgroundColor(copy, System.Drawing.Color.Black);
				}
				finally
				{
					copy.Dispose();
				}
				source = background;
			}
			ratio = (float)source.Height / (float)source.Width;
			width = 0f;
			height = 0f;
			width = (float)this.pictureBox.Width;
			height = width * ratio;
			if (height > (float)this.pictureBox.Height)
			{
				height = (float)this.pictureBox.Height;
				width = height / ratio;
			}
			PointF location = new PointF(((float)this.pictureBox.Width - width) / 2f, ((float)this.pictureBox.Height - height) / 2f);
			Rectangle sourceRect = new Rectangle(System.Drawing.Point.Empty, source.Size);
			// Position and size are truncated to whole pixels.
			Rectangle targetRect = new Rectangle(new Point((int)location.X, (int)location.Y), new System.Drawing.Size((int)width, (int)height));
			// Recorded for SaveImage, which copies exactly this area.
			this.imageBounds = targetRect;
			this.ReplaceCurrentImage(new System.Drawing.Bitmap(this.pictureBox.Width, this.pictureBox.Height));
			graphics = System.Drawing.Graphics.FromImage(this.currentImage);
			try
			{
				graphics.DrawImage(source, targetRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);
			}
			finally
			{
				graphics?.Dispose();
			}
			this.pictureBox.Refresh();
		}
		catch (System.Exception ex)
		{
			throw new System.Exception(StringLookup.Get(1635166135) + ex.Message);
		}
		finally
		{
			background?.Dispose();
		}
		try
		{
			// saveMenuText is filled only here. The right-click menu takes its text from it.
			this.ApplyLanguage();
		}
		catch (System.Exception ex)
		{
			throw new System.Exception(StringLookup.Get(1635166163) + ex.Message);
		}
	}

	private void cardListBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (this.isUpdating)
		{
			return;
		}
		// A hidden window does not load the card.
		if (!base.Visible)
		{
			return;
		}
		this.ShowSelectedCard();
	}

	private void deckListBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.FillCardList();
	}

	private void rotateMenuItem_Click(object sender, System.EventArgs e)
	{
		try
		{
			System.Windows.Forms.Application.DoEvents();
			// Turns the panel bitmap in place. The centred card lands within a pixel of
			// imageBounds, so saving still frames it. Example: panel 593, card 299 at x 147 maps
			// to 593-147-299 = 147.
			this.currentImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
			this.pictureBox.Refresh();
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void saveMenuItem_Click(object sender, System.EventArgs e)
	{
		try
		{
			System.Windows.Forms.Application.DoEvents();
			this.SaveImage();
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Left button starts a selection. Any other button opens the context menu.
		if (e.Button == System.Windows.Forms.MouseButtons.Left)
		{
			this.selectionRect.Location = new System.Drawing.Point(e.X, e.Y);
			return;
		}
		this.saveMenuItem.Text = this.saveMenuText;
		this.contextMenu.Show(this.pictureBox, new System.Drawing.Point(e.X, e.Y));
	}

	private void pictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Checks the live button state rather than e.Button.
		if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
		{
			// May go negative. Paint and MouseUp normalise it.
			this.selectionRect.Width = (float)e.X - this.selectionRect.X;
			this.selectionRect.Height = (float)e.Y - this.selectionRect.Y;
			this.pictureBox.Refresh();
		}
	}

	private void pictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			if (!(this.selectionRect == Rectangle.Empty))
			{
				int width = (int)Math.Abs(this.selectionRect.Width);
				int height = (int)Math.Abs(this.selectionRect.Height);
				// A click without a drag gives zero size, so nothing is cropped.
				if (width == 0 || height == 0)
				{
					return;
				}
				System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
				try
				{
					using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
					{
						// Normalises the drag. Example: from (200,150) to (120,90) gives origin
						// (120,90) and size 80x60.
						RectangleF sourceRect = new RectangleF((float)Math.Min(this.selectionRect.X, this.selectionRect.X + this.selectionRect.Width), (float)Math.Min(this.selectionRect.Y, this.selectionRect.Y + this.selectionRect.Height), (float)width, (float)height);
						RectangleF targetRect = new RectangleF(0f, 0f, (float)width, (float)height);
						// Picture box coordinates equal currentImage pixels because Paint draws it
						// 1:1 at the origin.
						graphics.DrawImage(this.currentImage, targetRect, sourceRect, System.Drawing.GraphicsUnit.Pixel);
					}
					// The crop is scaled up to fill the panel. FitImageToPanel copies it, so the
					// bitmap can be disposed here.
					this.FitImageToPanel(bitmap);
				}
				finally
				{
					bitmap?.Dispose();
				}
				this.selectionRect = Rectangle.Empty;
				this.Refresh();
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		if (this.currentImage == null)
		{
			return;
		}
		System.Drawing.Graphics graphics = e.Graphics;
		// Drawn unscaled at the origin, which keeps mouse coordinates and bitmap pixels aligned.
		RectangleF destRect = new RectangleF(0f, 0f, (float)this.currentImage.Width, (float)this.currentImage.Height);
		RectangleF srcRect = new RectangleF(0f, 0f, (float)this.currentImage.Width, (float)this.currentImage.Height);
		graphics.DrawImage(this.currentImage, destRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
		if (!(this.selectionRect == RectangleF.Empty))
		{
			System.Drawing.Pen pen = new System.Drawing.Pen(Color.White, 3f);
			try
			{
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				Rectangle rect = new Rectangle((int)Math.Min(this.selectionRect.X, this.selectionRect.X + this.selectionRect.Width), (int)Math.Min(this.selectionRect.Y, this.selectionRect.Y + this.selectionRect.Height), (int)Math.Abs(this.selectionRect.Width), (int)Math.Abs(this.selectionRect.Height));
				graphics.DrawRectangle(pen, rect);
			}
			finally
			{
				pen?.Dispose();
			}
		}
	}

	private void FillCardList()
	{
		try
		{
			this.isUpdating = true;
			FolderListBox.ListItem item = (FolderListBox.ListItem)this.deckListBox.SelectedItem;
			// The current card index is remembered so switching naming scheme or deck keeps the
			// same card where possible.
			int previousIndex = -1;
			if (this.cardListBox.SelectedIndex != -1)
			{
				previousIndex = this.cardListBox.SelectedIndex;
			}
			this.cardListBox.Items.Clear();
			if (item == null || !item.Exists)
			{
				return;
			}
			int cardCount = AppHelper.GetCardCount(item.FolderName);
			int selectedIndex = this.namingComboBox.SelectedIndex;
			if (selectedIndex != 0)
			{
				if (selectedIndex != 1)
				{
					if (selectedIndex == 2)
					{
						// Uses the active deck's names, not necessarily the deck selected in this
						// list.
						this.FillDeckCardNames();
					}
				}
				else
				{
					this.FillTraditionalNames(cardCount);
				}
			}
			else
			{
				this.FillStandardNames(cardCount);
			}
			// Turned off before reselecting, so the selection below loads the card.
			this.isUpdating = false;
			// Order of choice: the previous index, then the main form's card if it is the same
			// deck, then the first card.
			if (previousIndex != -1 && this.cardListBox.Items.Count > previousIndex)
			{
				this.cardListBox.SelectedIndex = previousIndex;
			}
			else if (this.mainForm.GetSelectedCardIndex() != -1 && item.FolderName == this.mainForm.GetDeckName() && this.cardListBox.Items.Count > this.mainForm.GetSelectedCardIndex())
			{
				this.cardListBox.SelectedIndex = this.mainForm.GetSelectedCardIndex();
			}
			else if (this.cardListBox.Items.Count > 0)
			{
				this.cardListBox.SelectedIndex = 0;
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
		finally
		{
			this.isUpdating = false;
		}
	}

	private void FillDeckCardNames()
	{
		this.cardListBox.Items.Clear();
		string[] array = CardCatalog.GetDeckCardNames(this.mainForm.GetCardViewer().GetActiveDeck().GetDeckName());
		for (int i = 0; i < array.Length; i++)
		{
			this.cardListBox.Items.Add(array[i]);
		}
	}

	private void FillTraditionalNames(int count)
	{
		this.cardListBox.Items.Clear();
		string[] array = CardCatalog.GetTraditionalNames();
		for (int i = 0; i < count; i++)
		{
			// Cards beyond the names catalogue are listed by their index number.
			if (i < array.Length)
			{
				this.cardListBox.Items.Add(array[i]);
			}
			else
			{
				this.cardListBox.Items.Add(i.ToString());
			}
		}
	}

	private void FillStandardNames(int count)
	{
		this.cardListBox.Items.Clear();
		string[] array = CardCatalog.GetStandardNames();
		for (int i = 0; i < count; i++)
		{
			if (i < array.Length)
			{
				this.cardListBox.Items.Add(array[i]);
			}
			else
			{
				this.cardListBox.Items.Add(i.ToString());
			}
		}
	}

	private void FillNumbers(int count)
	{
		this.cardListBox.Items.Clear();
		for (int i = 0; i < count; i++)
		{
			this.cardListBox.Items.Add(i.ToString());
		}
	}

	private void LoadDecks()
	{
		try
		{
			this.deckListBox.Items.Clear();
			string fileName = AppHelper.GetDataFolder() + Path.DirectorySeparatorChar.ToString() + StringLookup.Get(1635195303);
			RecentItemList recentItems = new RecentItemList();
			if (File.Exists(fileName))
			{
				recentItems.LoadFromFile(fileName);
			}
			else
			{
				// With no recent-decks file, the deck list stays empty.
				return;
			}
			System.Data.DataView dataView = recentItems.GetView();
			for (int i = 0; i < dataView.Count; i++)
			{
				string text = System.Convert.ToString(dataView[i][StringLookup.Get(1635247212)]);
				// Empty names are skipped. Without the full version, only decks in allowedDecks
				// are listed.
				if (!(text != string.Empty) || (!AppHelper.IsFullVersion() && !this.allowedDecks.Contains(text)))
				{
					continue;
				}
				FolderListBox.ListItem item = new FolderListBox.ListItem();
				item.FolderName = text;
				if (text.IndexOf(Path.DirectorySeparatorChar) != -1)
				{
					// Shows only the last path segment, for example a\b\Deck shows as Deck.
					item.DisplayName = text.Substring(text.LastIndexOf(Path.DirectorySeparatorChar) + 1);
				}
				else
				{
					item.DisplayName = text;
				}
				// A folder name already listed is skipped, so the first occurrence wins.
				bool found = false;
				for (int j = 0; j < this.deckListBox.Items.Count; j++)
				{
					if (((FolderListBox.ListItem)this.deckListBox.Items[j]).FolderName == item.FolderName)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					string deckFolder = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar.ToString() + item.FolderName;
					// FillCardList leaves the card list empty for decks whose folder is missing.
					item.Exists = Directory.Exists(deckFolder);
					this.deckListBox.Items.Add(item);
				}
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void SaveImage()
	{
		try
		{
			if (this.currentImage != null && this.imageBounds != Rectangle.Empty)
			{
				string str = (string)SettingsStore.GetValue(StringLookup.Get(1635166157), AppHelper.GetPicturesFolder());
				System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				saveFileDialog.InitialDirectory = str;
				saveFileDialog.Filter = StringLookup.Get(1635166182);
				saveFileDialog.AddExtension = true;
				if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel && !(saveFileDialog.FileName == string.Empty))
				{
					string fileName = saveFileDialog.FileName;
					string text;
					try
					{
						System.Drawing.Imaging.ImageFormat imgFmt = null;
						FileInfo fileInfo = new FileInfo(fileName);
						string extension = fileInfo.Extension.ToLower();
						if (extension == StringLookup.Get(1635189160))
						{
							imgFmt = System.Drawing.Imaging.ImageFormat.Png;
						}
						else if (extension == StringLookup.Get(1635221835))
						{
							imgFmt = System.Drawing.Imaging.ImageFormat.Bmp;
						}
						else if (extension == StringLookup.Get(1635189169) || extension == StringLookup.Get(1635246258))
						{
							imgFmt = System.Drawing.Imaging.ImageFormat.Jpeg;
						}
						else if (extension == StringLookup.Get(1635189181))
						{
							imgFmt = System.Drawing.Imaging.ImageFormat.Gif;
						}
						// Only the card area is saved, including any crop or rotation, without the
						// black margins.
						System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(this.imageBounds.Width, this.imageBounds.Height);
						try
						{
							Rectangle destRect = new Rectangle(0, 0, this.imageBounds.Width, this.imageBounds.Height);
							System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage((Image)bitmap);
							try
							{
								graphics.DrawImage(this.currentImage, destRect, this.imageBounds, System.Drawing.GraphicsUnit.Pixel);
							}
							finally
							{
								graphics?.Dispose();
							}
							bitmap.Save(fileName, imgFmt);
						}
						finally
						{
							bitmap?.Dispose();
						}
						// The folder is remembered for the next save only after the write
						// succeeds.
						SettingsStore.SetValue(StringLookup.Get(1635166157), fileInfo.DirectoryName);
					}
					catch (System.Exception ex)
					{
						text = StringLookup.Get(1635166070) + ex.Message;
						ErrorReporter.Report(this, text);
					}
				}
				return;
			}
		}
		catch (System.Exception ex2)
		{
			AppHelper.ShowError(this, ex2.Message);
		}
	}

	private void SelectCurrentDeck()
	{
		for (int i = 0; i < this.deckListBox.Items.Count; i++)
		{
			// Decks are matched by folder name. If the active deck is not listed, the selection is
			// left unchanged.
			if (((FolderListBox.ListItem)this.deckListBox.Items[i]).FolderName == this.mainForm.GetCardViewer().GetActiveDeck().GetDeckName())
			{
				this.deckListBox.SelectedIndex = i;
				// Keeps the third naming choice labelled with the active deck's name.
				this.namingComboBox.Items[2] = this.mainForm.GetCardViewer().GetActiveDeck().GetDeckName();
				break;
			}
		}
	}

	private void ApplyLanguage()
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
		}
		this.saveMenuText = Localizer.Translate(StringLookup.Get(1635166058));
		this.deckLabel.Text = Localizer.Translate(StringLookup.Get(1635161376));
		this.namingLabel.Text = Localizer.Translate(StringLookup.Get(1635204923));
	}

	private void ShowSelectedCard()
	{
		try
		{
			if (this.deckListBox.SelectedItems.Count == 0 || this.cardListBox.SelectedItems.Count == 0)
			{
				return;
			}
			FolderListBox.ListItem item = (FolderListBox.ListItem)this.deckListBox.SelectedItem;
			string filename = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar.ToString() + item.FolderName + Path.DirectorySeparatorChar.ToString() + StringLookup.Get(1635193556);
			float cornerRatio = 0f;
			bool hasOwnCorners = false;
			if (File.Exists(filename))
			{
				ConfigDataStore config = new ConfigDataStore();
				config.LoadFile(filename);
				// The setting is a percentage. Example: 5 gives 0.05, and on a 300 px wide card a
				// radius argument of 15.
				cornerRatio = (float)Convert.ToInt16(config.GetValue(StringLookup.Get(1635229030), StringLookup.Get(1635229709))) / 100f;
				hasOwnCorners = (bool)config.GetValue(StringLookup.Get(1635193547), false);
			}
			bool squareCorners = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635229300), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585);
			System.Drawing.Image image = AppHelper.LoadCardImage(this.cardListBox.SelectedIndex, item.FolderName, false, false, true, this.pictureBox.Width, this.pictureBox.Height, hasOwnCorners);
			try
			{
				// Corners are blacked out only when the deck gives a ratio, does not draw its own
				// corners, and square corners are not chosen.
				if (!(cornerRatio == 0f) && !hasOwnCorners && !squareCorners)
				{
					System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
					try
					{
						Rectangle rectangle = new Rectangle(System.Drawing.Point.Empty, image.Size);
						RectangleF rect = new RectangleF(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
						System.Drawing.Drawing2D.GraphicsPath roundedPath = RoundedPathFactory.CreateRoundedRectangle(rect, (float)rectangle.Width * cornerRatio);
						try
						{
							System.Drawing.Drawing2D.GraphicsPath cornerPath = new System.Drawing.Drawing2D.GraphicsPath();
							try
							{
								cornerPath.AddRectangle(rect);
								// Under the path's default alternate fill mode the overlap cancels
								// out, so only the area outside the rounded outline is painted
								// black.
								cornerPath.AddPath(roundedPath, false);
								graphics.FillPath(System.Drawing.Brushes.Black, cornerPath);
							}
							finally
							{
								cornerPath?.Dispose();
							}
						}
						finally
						{
							roundedPath?.Dispose();
						}
					}
					finally
					{
						graphics?.Dispose();
					}
				}
				// FitImageToPanel copies the image, so the loaded image is disposed afterwards.
				this.FitImageToPanel(image);
			}
			finally
			{
				image?.Dispose();
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void SavePosition()
	{
		AppHelper.SaveWindowPosition(this);
	}
}
