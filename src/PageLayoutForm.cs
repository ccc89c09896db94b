/*
 * A dialog that fills the slots of a layout config in a fixed order, one at a time, across several
 * pages. LoadPages must run first: it reads the config's page and slot rows, computes each slot's
 * rectangle in a preview scaled to the screen's aspect ratio, and caches each slot's text and
 * title. TryAddSlot appends a PageSlot for the current page and moves to the page that owns the
 * next slot, while undo steps back one slot. The preview paints the placed images and highlights
 * the next slot. OK is enabled only when every slot is filled, and it places notes on each page at
 * screen positions converted from percentages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

internal sealed class PageLayoutForm : Form
{
	/// <summary>
	/// One filled slot: the index passed to PlaceNote and GetSlotImage, a flag forwarded as their
	/// marker argument, and the page it belongs to.
	/// </summary>
	internal sealed class PageSlot
	{
		internal int slotIndex;

		internal bool hasMarker;

		internal MainForm page;
	}

	/// <summary>
	/// Number of slots filled so far, which is also the index of the next slot to fill and of the
	/// slot highlighted in the preview.
	/// </summary>
	private int placedCount;

	/// <summary>
	/// Total slot count from the config's slot view; it sizes slots, slotTexts, slotTitles and
	/// slotBounds.
	/// </summary>
	private int slotCount;

	/// <summary>
	/// Set when OK completes or through SetFinished; it suppresses the unfinished-layout
	/// confirmation on close.
	/// </summary>
	private bool finished;

	private ConfigNode layout;

	private ArrayList pages;

	private MainForm currentPage;

	/// <summary>
	/// Filled in order by TryAddSlot and cleared from the end by undo, so entries at or beyond
	/// placedCount are null.
	/// </summary>
	private PageSlot[] slots;

	private string[] slotTexts;

	private string[] slotTitles;

	/// <summary>
	/// Slot rectangles in preview-box coordinates, in the page-then-slot order that LoadPages,
	/// PreviewBox_Paint and OkButton_Click all walk.
	/// </summary>
	private Rectangle[] slotBounds;

	/// <summary>
	/// Created on first hover to show a slot's text, and closed when the form closes.
	/// </summary>
	private StartupForm previewWindow;

	private IContainer components = null;

	private PictureBox previewBox;

	private Button okButton;

	private Button undoButton;

	private CheckBox optionCheckBox;

	public PageLayoutForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Resizes the form so the preview's height follows the screen's height-to-width ratio while
	/// the border and the button strip keep their heights. Example: a 1920x1080 working area gives
	/// 0.5625, so a 451-pixel-wide preview becomes 253 pixels high.
	/// </summary>
	internal PageLayoutForm(MainForm host)
	{
		InitializeComponent();
		Screen screen = Screen.FromControl(this);
		float num = (float)screen.WorkingArea.Height / (float)screen.WorkingArea.Width;
		// Height of the border outside the client area, then the client height not taken by the
		// preview, which is the button strip.
		int num2 = Height - base.ClientSize.Height;
		int num3 = base.ClientSize.Height - previewBox.Height;
		int num4 = (int)((float)previewBox.Width * num);
		Height = num4 + num3 + num2;
		ApplyLocalization();
	}

	/// <summary>
	/// Largest rectangle with the screen's aspect ratio that fits in the preview box, centred in
	/// it. Example: a 451x306 box on a 1920x1080 screen gives a 451x253 area at offset (0, 26).
	/// </summary>
	private Rectangle GetPreviewArea()
	{
		Screen screen = Screen.FromControl(this);
		double num = (double)screen.WorkingArea.Height / (double)screen.WorkingArea.Width;
		int width = previewBox.Width;
		int num2 = (int)((double)width * num);
		// The area is too tall for the box, so the height is fixed and the width is derived from
		// the ratio instead.
		if (num2 > previewBox.Height)
		{
			num2 = previewBox.Height;
			width = (int)((double)num2 / num);
		}

		return new Rectangle((previewBox.Width - width) / 2, (previewBox.Height - num2) / 2, width, num2);
	}

	/// <summary>
	/// Returns the value only when it converts with invariant culture to a finite float in (0, 1].
	/// Null, DBNull, a failed conversion, NaN, infinity, zero, negatives and values above 1 all
	/// give the fallback. Example: 0.3 is kept, while 1.5 gives the fallback.
	/// </summary>
	private float ReadFraction(object value, float fallback)
	{
		if (value == null || value == DBNull.Value)
		{
			return fallback;
		}

		float num;
		try
		{
			num = Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}
		catch
		{
			return fallback;
		}

		if (float.IsNaN(num) || float.IsInfinity(num))
		{
			return fallback;
		}

		if (num <= 0f || num > 1f)
		{
			return fallback;
		}

		return num;
	}

	/// <summary>
	/// For each page, walks that page's slot rows filtered and sorted, and takes PageSlots from
	/// slots in sequence, so this order must match the order in which TryAddSlot filled them.
	/// Percent coordinates become screen pixels offset by the working area's top-left before they
	/// go to PlaceNote.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		try
		{
			DataView slotView = layout.GetSlotView();
			DataView pageView = layout.GetPageView();
			Screen screen = Screen.FromControl(this);
			int slotNumber = 0;
			for (int pageIndex = 0; pageIndex < pages.Count; pageIndex++)
			{
				MainForm page = (MainForm)pages[pageIndex];
				// Filter and sort keys come from StringLookup; the filter appends the page index.
				slotView.RowFilter = StringLookup.Get(1635249581) + pageIndex.ToString();
				slotView.Sort = StringLookup.Get(1635249827);
				// A non-empty title from the config replaces the page's title when the two differ.
				string title = Convert.ToString(pageView[pageIndex][StringLookup.Get(1635241541)]);
				if (title != string.Empty && title != page.GetTitle())
				{
					page.SetTitle(title);
				}

				for (int row = 0; row < slotView.Count; row++)
				{
					PageSlot slot = slots[slotNumber++];
					int left = screen.WorkingArea.Left + (int)ScreenPercentHelper.ScreenWidthFromPercent(Convert.ToDouble(slotView[row][StringLookup.Get(1635246437)]));
					int top = screen.WorkingArea.Top + (int)ScreenPercentHelper.ScreenHeightFromPercent(Convert.ToDouble(slotView[row][StringLookup.Get(1635246445)]));
					NoteWindow note = page.PlaceNote(slot.slotIndex, left, top, page.GetNoteSize(), slot.hasMarker);
					// A failed placement shows an error with the slot index substituted into the
					// message and stops. Notes already placed on earlier pages stay placed, and
					// the form stays open.
					if (note == null)
					{
						string message = Localizer.Translate(StringLookup.Get(1635190001));
						message = message.Replace(StringLookup.Get(1635226022), slot.slotIndex.ToString());
						AppHelper.ShowError(this, message);
						return;
					}

					note.SetParentIndex(row);
					note.Refresh();
					DataRowView rowView = slotView[row];
					Convert.ToString(rowView[StringLookup.Get(1635221577)]);
					string text = Convert.ToString(rowView[StringLookup.Get(1635221628)]);
					// The spread name is cleared first, then set to a XAML document built from the
					// trimmed slot text.
					note.SetSpreadName(string.Empty);
					string xaml = XamlTextHelper.BuildXamlDocument(text.Trim(), false);
					note.SetSpreadName(xaml);
				}

				if (page.NeedsRearrange())
				{
					page.RearrangeNotes();
				}
			}

			// finished is set before Close so the closing handler skips its confirmation.
			finished = true;
			Close();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Removes the last filled slot and returns to the page it belonged to, swapping the active
	/// page when that page differs. Undoing the final slot of a multi-page layout reactivates the
	/// same page, which TryAddSlot deactivated on completion. OK is disabled because the layout is
	/// no longer complete.
	/// </summary>
	private void UndoButton_Click(object sender, EventArgs e)
	{
		try
		{
			if (placedCount > 0)
			{
				placedCount--;
				MainForm previousPage = currentPage;
				currentPage = slots[placedCount].page;
				base.Text = currentPage.GetTitle();
				if (previousPage.GetId() != currentPage.GetId())
				{
					previousPage.DeactivatePage();
					currentPage.ActivatePage();
				}
				else if (placedCount == slotCount - 1 && pages.Count > 1)
				{
					currentPage.ActivatePage();
				}

				slots[placedCount] = null;
				previewBox.Refresh();
				okButton.Enabled = false;
				undoButton.Enabled = placedCount > 0;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
	{
	}

	internal void SetFinished(bool value)
	{
		finished = value;
	}

	/// <summary>
	/// While the form is visible, not finished and has empty slots, asks for confirmation and
	/// cancels the close on No. Otherwise it detaches this form from each page and closes the hover
	/// preview window.
	/// </summary>
	private void PageLayoutForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (Visible && !finished && Visible && placedCount < slotCount && AppHelper.AskYesNo(this, Localizer.Translate(StringLookup.Get(1635163326))) == DialogResult.No)
		{
			e.Cancel = true;
		}
		else
		{
			if (pages != null)
			{
				foreach (MainForm page in pages)
				{
					page?.SetLayoutForm(null);
				}
			}

			if (previewWindow != null)
			{
				previewWindow.Close();
				previewWindow = null;
			}
		}
	}

	/// <summary>
	/// Keys are forwarded together with the current page; nothing happens before LoadPages sets
	/// one.
	/// </summary>
	private void PageLayoutForm_KeyDown(object sender, KeyEventArgs e)
	{
		if (currentPage != null)
		{
			AppHelper.HandleKeyDown(currentPage, this, e);
		}
	}

	/// <summary>
	/// Accepts the slot only if it belongs to the current page, free slots remain, and the same
	/// slot index on the same page is not already placed. Otherwise it returns false, and it also
	/// returns false after showing the error when an exception occurs.
	/// </summary>
	internal bool TryAddSlot(PageSlot slot)
	{
		try
		{
			if (slot.page.GetId() != currentPage.GetId())
			{
				return false;
			}

			if (placedCount < slotCount)
			{
				for (int i = 0; i < placedCount; i++)
				{
					PageSlot placed = slots[i];
					if (placed.slotIndex == slot.slotIndex && placed.page.GetId() == slot.page.GetId())
					{
						return false;
					}
				}

				// Unfiltered view of the slot table, so index placedCount refers to the next slot
				// row in table order.
				DataView slotView = new DataView(layout.GetSlotTable());
				slots[placedCount] = slot;
				placedCount++;
				previewBox.Refresh();
				okButton.Enabled = placedCount == slotCount;
				undoButton.Enabled = placedCount > 0;
				MainForm previousPage = currentPage;
				if (placedCount != slotCount)
				{
					// Example: with three slots on pages 0, 0 and 1, adding the second slot reads
					// row 2 and switches to page 1, showing that page if it is hidden and centring
					// it.
					int pageIndex = Convert.ToInt32(slotView[placedCount][StringLookup.Get(1635246500)]);
					currentPage = (MainForm)pages[pageIndex];
					base.Text = currentPage.GetTitle();
					if (previousPage.GetId() != currentPage.GetId())
					{
						previousPage.DeactivatePage();
						if (!currentPage.Visible)
						{
							currentPage.GetHost().ShowPage(currentPage);
						}

						Screen screen = Screen.FromControl(this);
						// Centers the page in the working area, offset by the area's top-left.
						currentPage.Top = screen.WorkingArea.Top + screen.WorkingArea.Height / 2 - currentPage.Height / 2;
						currentPage.Left = screen.WorkingArea.Left + screen.WorkingArea.Width / 2 - currentPage.Width / 2;
						currentPage.ActivatePage();
					}
				}
				else if (pages.Count > 1)
				{
					// All slots are filled, so on a multi-page layout the last page is
					// deactivated; undo reactivates it.
					currentPage.DeactivatePage();
				}

				return true;
			}

			return false;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
			return false;
		}
	}

	/// <summary>
	/// Stores the pages and config, makes the first page current, and sizes the per-slot arrays.
	/// For each page row it derives a slot size from two fractions of the preview height, then
	/// places each of that page's slots at its percent position. Example: a 253-pixel-high area
	/// with the defaults 0.25 and 0.4 gives slots 25 wide by 63 high.
	/// </summary>
	internal void LoadPages(ArrayList pageList, ConfigNode config)
	{
		try
		{
			pages = pageList;
			currentPage = (MainForm)pages[0];
			base.Text = currentPage.GetTitle();
			slotCount = config.GetSlotView().Count;
			placedCount = 0;
			slots = new PageSlot[slotCount];
			slotTexts = new string[slotCount];
			slotTitles = new string[slotCount];
			slotBounds = new Rectangle[slotCount];
			layout = config;
			DataView pageView = new DataView(layout.GetPageTable());
			DataView slotView = new DataView(layout.GetSlotTable());
			int num = 0;
			Point empty = Point.Empty;
			Rectangle area = GetPreviewArea();
			for (int i = 0; i < pageView.Count; i++)
			{
				float num2 = ReadFraction(pageView[i][StringLookup.Get(1635246562)], 0.25f);
				float num3 = ReadFraction(pageView[i][StringLookup.Get(1635246365)], 0.4f);
				float num4 = (float)area.Height * num2;
				Size size = new Size((int)(num4 * num3), (int)num4);
				slotView.RowFilter = StringLookup.Get(1635249581) + i.ToString();
				for (int j = 0; j < slotView.Count; j++)
				{
					DataRowView dataRowView = slotView[j];
					// The casts unbox directly to float, so these columns must hold float values;
					// they are percentages of the preview area.
					float num5 = (float)dataRowView[StringLookup.Get(1635246437)];
					float num6 = (float)dataRowView[StringLookup.Get(1635246445)];
					empty.X = area.Left + (int)((float)area.Width * (num5 / 100f));
					empty.Y = area.Top + (int)((float)area.Height * (num6 / 100f));
					Rectangle rectangle = new Rectangle(empty, size);
					// num counts slots across all pages, matching the order used by painting and
					// by OK.
					slotBounds[num] = rectangle;
					string text = Convert.ToString(dataRowView[StringLookup.Get(1635221628)]);
					slotTexts[num] = text.Trim();
					string text2 = Convert.ToString(dataRowView[StringLookup.Get(1635221577)]);
					slotTitles[num] = text2.Trim();
					num++;
				}
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Uses the first slot rectangle under the pointer and shows that slot's text in the preview
	/// window near the slot's screen position. For a filled slot, the placed card's text is added
	/// to the title after a separator. With no slot under the pointer, or with empty text, the
	/// window is hidden, and exceptions are only logged.
	/// </summary>
	private void PreviewBox_MouseMove(object sender, MouseEventArgs e)
	{
		try
		{
			string text = string.Empty;
			string title = string.Empty;
			for (int i = 0; i < slotCount; i++)
			{
				if (!slotBounds[i].Contains(e.Location))
				{
					continue;
				}

				text = slotTexts[i];
				title = slotTitles[i];
				PageSlot slot = slots[i];
				if (slot != null)
				{
					string cardText = string.Empty;
					slot.page.GetDeck().GetCardText(slot.slotIndex, false, ColorProfile.Lwb, out cardText);
					if (cardText != string.Empty)
					{
						if (title == string.Empty)
						{
							title = cardText;
						}
						else
						{
							title = title + StringLookup.Get(1635228204) + cardText;
						}
					}
				}

				Rectangle rectangle = slotBounds[i];
				rectangle = new Rectangle(previewBox.PointToScreen(rectangle.Location), rectangle.Size);
				if (!(text != string.Empty))
				{
					break;
				}

				if (previewWindow == null)
				{
					previewWindow = new StartupForm(AppHelper.MainWindow.GetHost());
				}

				// Text with no visible content hides the window rather than showing an empty
				// preview.
				if (!XamlTextHelper.HasVisibleText(text))
				{
					previewWindow.Visible = false;
					break;
				}

				previewWindow.ShowContent(null, text, title, NoteFolder.SpreadNotesWizard, null);
				previewWindow.PlaceNear(new Rectangle(rectangle.Location, rectangle.Size));
				previewWindow.BringToFront();
				previewWindow.ShowPreview();
				break;
			}

			if (text == string.Empty && previewWindow != null)
			{
				previewWindow.HidePreview();
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.Log(StringLookup.Get(1635163359) + ex.Message);
		}
	}

	/// <summary>
	/// Fills the aspect-correct area and outlines every slot. Filled slots get their image, and the
	/// slot at placedCount gets a 3-pixel yellow frame drawn 3 pixels outside it to mark the next
	/// one to fill.
	/// </summary>
	private void PreviewBox_Paint(object sender, PaintEventArgs e)
	{
		try
		{
			Graphics graphics = e.Graphics;
			graphics.Clear(Color.Gray);
			if (layout == null || pages == null || slotBounds == null)
			{
				// Before LoadPages runs, only the gray background is drawn.
				return;
			}

			int num = 0;
			Rectangle area = GetPreviewArea();
			SolidBrush solidBrush = new SolidBrush(Color.DarkSlateGray);
			try
			{
				graphics.FillRectangle(solidBrush, area);
			}
			finally
			{
				solidBrush.Dispose();
			}

			DataView dataView = new DataView(layout.GetPageTable());
			try
			{
				DataView dataView2 = new DataView(layout.GetSlotTable());
				try
				{
					Pen pen = new Pen(Color.Yellow, 3f);
					try
					{
						for (int i = 0; i < dataView.Count; i++)
						{
							// Page rows beyond the page list are skipped, and the counter stops at
							// the array length.
							if (i >= pages.Count)
							{
								continue;
							}

							MainForm page = (MainForm)pages[i];
							dataView2.RowFilter = StringLookup.Get(1635249581) + i.ToString();
							for (int j = 0; j < dataView2.Count; j++)
							{
								if (num >= slotBounds.Length)
								{
									break;
								}

								Rectangle rectangle = slotBounds[num];
								graphics.DrawRectangle(Pens.White, rectangle);
								if (num < placedCount && slots[num] != null)
								{
									using (Image image = AppHelper.GetSlotImage(slots[num].slotIndex, page, slots[num].hasMarker, true, false))
									{
										if (image != null)
										{
											graphics.DrawImage(image, rectangle, new Rectangle(Point.Empty, image.Size), GraphicsUnit.Pixel);
											graphics.DrawRectangle(Pens.Black, rectangle);
										}
									}
								}

								if (num == placedCount)
								{
									Rectangle rect = new Rectangle(rectangle.X - 3, rectangle.Y - 3, rectangle.Width + 6, rectangle.Height + 6);
									graphics.DrawRectangle(pen, rect);
								}

								num++;
							}
						}
					}
					finally
					{
						pen.Dispose();
					}
				}
				finally
				{
					dataView2.Dispose();
				}
			}
			finally
			{
				dataView.Dispose();
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.Log(StringLookup.Get(1635163387) + ex.Message);
		}
	}

	/// <summary>
	/// Sets right-to-left layout from the culture and replaces the designer captions with
	/// translated text.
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

		okButton.Text = Localizer.Translate(StringLookup.Get(1635191383));
		undoButton.Text = Localizer.Translate(StringLookup.Get(1635163155));
		optionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635163166));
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
	/// Designer layout; the check box is created checked but hidden, and OK and undo start
	/// disabled.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PageLayoutForm));
		previewBox = new PictureBox();
		okButton = new Button();
		undoButton = new Button();
		optionCheckBox = new CheckBox();
		((ISupportInitialize)previewBox).BeginInit();
		SuspendLayout();
		previewBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		previewBox.BackColor = Color.Black;
		previewBox.Location = new Point(0, 0);
		previewBox.Name = StringLookup.Get(1635163150);
		previewBox.Size = new Size(451, 306);
		previewBox.TabIndex = 0;
		previewBox.TabStop = false;
		previewBox.Paint += PreviewBox_Paint;
		previewBox.MouseMove += PreviewBox_MouseMove;
		okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		okButton.Enabled = false;
		okButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635163198));
		okButton.ImageAlign = ContentAlignment.MiddleLeft;
		okButton.Location = new Point(10, 312);
		okButton.Name = StringLookup.Get(1635163220);
		okButton.Size = new Size(139, 26);
		okButton.TabIndex = 1;
		okButton.Text = StringLookup.Get(1635163208);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		undoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		undoButton.Enabled = false;
		undoButton.Image = (Image)componentResourceManager.GetObject(StringLookup.Get(1635163262));
		undoButton.ImageAlign = ContentAlignment.MiddleLeft;
		undoButton.Location = new Point(155, 312);
		undoButton.Name = StringLookup.Get(1635163538);
		undoButton.Size = new Size(134, 26);
		undoButton.TabIndex = 2;
		undoButton.Text = StringLookup.Get(1635163155);
		undoButton.UseVisualStyleBackColor = true;
		undoButton.Click += UndoButton_Click;
		optionCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		optionCheckBox.AutoSize = true;
		optionCheckBox.CheckAlign = ContentAlignment.MiddleRight;
		optionCheckBox.Checked = true;
		optionCheckBox.CheckState = CheckState.Checked;
		optionCheckBox.Location = new Point(355, 318);
		optionCheckBox.Name = StringLookup.Get(1635163548);
		optionCheckBox.Size = new Size(84, 17);
		optionCheckBox.TabIndex = 3;
		optionCheckBox.Text = StringLookup.Get(1635163571);
		optionCheckBox.UseVisualStyleBackColor = true;
		optionCheckBox.Visible = false;
		optionCheckBox.CheckedChanged += OptionCheckBox_CheckedChanged;
		AutoScaleMode = AutoScaleMode.None;
		BackColor = SystemColors.Control;
		base.ClientSize = new Size(451, 344);
		base.Controls.Add(optionCheckBox);
		base.Controls.Add(undoButton);
		base.Controls.Add(okButton);
		base.Controls.Add(previewBox);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		base.Icon = (Icon)componentResourceManager.GetObject(StringLookup.Get(1635197655));
		MaximizeBox = false;
		MinimizeBox = false;
		base.Name = StringLookup.Get(1635163553);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		FormClosing += PageLayoutForm_FormClosing;
		KeyDown += PageLayoutForm_KeyDown;
		((ISupportInitialize)previewBox).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
