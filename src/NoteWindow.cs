/*
 * Shows one card in a borderless window that is attached to a host MainForm. It paints either a
 * full image or a masked alternate image into a docked PictureBox. SetHost must run before the
 * window loads, because it subscribes to the host's events, fetches the shared note popup and
 * builds the cursors, and nearly every handler uses the host. Host events about building,
 * displaying, moving and masking call RenderImage and ShowNoteImage, which rebuild the bitmaps and
 * the window's Region. A left drag moves the window, Shift with a left click switches to the
 * secondary text, a right click switches views, and hovering fills the shared popup with the
 * card's text. Moving the window onto the host or the note set can close it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using Svg;

internal sealed class NoteWindow : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components; // required for designer support

	private System.Windows.Forms.PictureBox PictureBox;
	private System.Windows.Forms.ToolTip ToolTipManager;
	internal int marker;
	private int _intNoteID;
	private MainForm myNote;

	/// <summary>
	/// The masked bitmap always belongs to this form. The full bitmap may instead be the host's
	/// picture, and bmpFullNeedDispose records whether it is owned and must be disposed when
	/// replaced.
	/// </summary>
	private Bitmap bmpFullImage, bmpMaskedImage;
	private bool bmpFullNeedDispose = false;
	private bool bolAltView = false;
	private bool bolShowNoteText = false;
	private bool bolHandCursor = false;

	private Cursor crsDefault;
	private Cursor crsNewCursor;

	private StartupForm m_notePopup;
	/// <summary>
	/// Stays -1 until the window is first activated, which sets it to 0.
	/// </summary>
	private int m_intZIndex = -1;
	private string m_strNoteText1 = string.Empty;
	private string m_strNoteText2 = string.Empty;
	private string m_strPersonalNote = string.Empty;
	private string m_strLwbNote = string.Empty;
	private string m_strReadingNote = string.Empty;
	private string m_strChrName = string.Empty;
	private int m_intChrID = -1;
	/// <summary>
	/// DateTime.MinValue has zero ticks, so TimeActivated returns 0 for a window that was never
	/// activated.
	/// </summary>
	private DateTime m_dtmTimeActivated = DateTime.MinValue;
	/// <summary>
	/// Remembers the last accepted right click, so MouseUp can ignore repeats that come within 300
	/// ms.
	/// </summary>
	private DateTime _lastRightClickTime = DateTime.MinValue;

	public NoteWindow()
	{
		InitializeComponent();
	}

	internal NoteWindow(int NoteID)
	{
		_intNoteID = NoteID;
		InitializeComponent();

		// Only this constructor hooks the wheel handler, so a window built with the parameterless
		// constructor never passes wheel scrolling on to the popup.
		PictureBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.picBackground_MouseWheel);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
			// Passing null releases both bitmaps; the full bitmap is disposed only if this form
			// owns it.
			SetMaskedImage(null);
			SetFullImage(null, false);

			// Event delegates keep references to this form, so the host would otherwise keep
			// calling handlers of a disposed window.
			if (myNote != null)
			{
				myNote.NoteBuilding -= new System.EventHandler(this.frmNoteImageGeneric_OnNoteBuilding);
				myNote.NoteItemMoved -= new System.EventHandler(this.myNote_OnNoteItemMoved);
				myNote.NoteDisplayed -= new System.EventHandler(this.frmNoteImageGeneric_OnNoteDisplayed);
				myNote.MaskChanged -= new System.EventHandler(this.OnRegionRefresh);
				myNote.CursorChanged -= new System.EventHandler(this.frmNoteImageGeneric_OnCursorChanged);
				myNote.FormOverNote -= new System.EventHandler(this.myNote_OnFormOverNote);
			}
		}
		base.Dispose(disposing);

	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteWindow));
		this.PictureBox = new System.Windows.Forms.PictureBox();
		this.ToolTipManager = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// PictureBox
		// 
		this.PictureBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(220)), ((System.Byte)(220)), ((System.Byte)(220)));
		this.PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.PictureBox.Location = new System.Drawing.Point(0, 0);
		this.PictureBox.Name = "PictureBox";
		this.PictureBox.Size = new System.Drawing.Size(341, 339);
		this.PictureBox.TabIndex = 0;
		this.PictureBox.TabStop = false;
		this.PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.picBackground_Paint);
		this.PictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmNoteImage_MouseDown);
		this.PictureBox.MouseEnter += new System.EventHandler(this.frmNoteImage_MouseEnter);
		this.PictureBox.MouseLeave += new System.EventHandler(this.frmNoteImage_MouseLeave);
		this.PictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmNoteImage_MouseOver);
		this.PictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmNoteImage_MouseUp);
		this.PictureBox.DoubleClick += new System.EventHandler(this.frmNoteImage_DoubleClick);
		// 
		// ToolTipManager
		// 
		this.ToolTipManager.AutoPopDelay = 50000;
		this.ToolTipManager.InitialDelay = 500;
		this.ToolTipManager.ReshowDelay = 0;
		// 
		// frmNoteImage
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(341, 339);
		this.Controls.AddRange(new System.Windows.Forms.Control[] { this.PictureBox});
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.Name = "frmNoteImage";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Activated += new System.EventHandler(this.frmNoteImage_Activated);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.frmNoteImage_Closing);
		this.Load += new System.EventHandler(this.frmNoteImage_Load);
		this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.frmGenericNote_Scroll);
		this.LocationChanged += new System.EventHandler(this.frmNoteImage_LocationChanged);
		this.DoubleClick += new System.EventHandler(this.frmNoteImage_DoubleClick);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNoteImage_KeyDown);
		((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	internal Image GetDisplayImage()
	{
		// The returned bitmap stays owned by this form or by the host, and the next render may
		// replace or dispose it.
		if (bolAltView)
			return bmpMaskedImage;
		else
			return bmpFullImage;
	}

	internal MainForm GetHost()
	{
		return myNote;
	}

	internal void SetHost(MainForm value)
	{
		if (myNote != null)
		{
			myNote.NoteBuilding -= new System.EventHandler(this.frmNoteImageGeneric_OnNoteBuilding);
			myNote.NoteItemMoved -= new System.EventHandler(this.myNote_OnNoteItemMoved);
			myNote.NoteDisplayed -= new System.EventHandler(this.frmNoteImageGeneric_OnNoteDisplayed);
			myNote.MaskChanged -= new System.EventHandler(this.OnRegionRefresh);
			myNote.CursorChanged -= new System.EventHandler(this.frmNoteImageGeneric_OnCursorChanged);
			myNote.FormOverNote -= new System.EventHandler(this.myNote_OnFormOverNote);
		}

		myNote = value;

		// Each host event is added once; the removals here and in Dispose match them. value must
		// not be null.
		myNote.NoteBuilding += new System.EventHandler(this.frmNoteImageGeneric_OnNoteBuilding);
		myNote.NoteItemMoved += new System.EventHandler(this.myNote_OnNoteItemMoved);
		myNote.NoteDisplayed += new System.EventHandler(this.frmNoteImageGeneric_OnNoteDisplayed);
		myNote.MaskChanged += new System.EventHandler(this.OnRegionRefresh);
		myNote.CursorChanged += new System.EventHandler(this.frmNoteImageGeneric_OnCursorChanged);
		myNote.FormOverNote += new System.EventHandler(this.myNote_OnFormOverNote);

		// The popup is shared through the host's note set and starts hidden.
		m_notePopup = myNote.GetNoteSet().GetNotePopup();
		m_notePopup.Visible = false;

		System.IO.MemoryStream clipStream = new System.IO.MemoryStream(IconProvider.GetResourceByteArray());
		// The hand cursor comes from the resource bytes, while crsDefault follows the host's
		// cursor.
		crsNewCursor = new Cursor(clipStream);

		crsDefault = myNote.Cursor;
		this.Cursor = crsDefault;
	}

	private void ShowNoteImage()
	{
		// When the looked-up setting matches and the host is not in integral mode, the Region is
		// cleared and the window stays a plain rectangle. In integral mode this method does
		// nothing, and RenderImage shapes the window from the card image instead.
		if ((string)SettingsStore.GetValue(StringLookup.Get(1635229300), "False") == StringLookup.Get(1635227585) && !myNote.IntegralMode())
		{
			this.Region = null;
			return;
		}
		if (!myNote.IntegralMode())
		{
			try
			{
				if (myNote.GetCardOpacity() > 0)
				{
					// The opacity is treated as a percentage of the width. An opacity of 20 on a
					// window 300 pixels wide passes 60 to the rounded-path factory.
					float fPercent = myNote.GetCardOpacity() / 100f;
					using (System.Drawing.Drawing2D.GraphicsPath clip = RoundedPathFactory.GetInflatedRoundedRectanglePath(
						new RectangleF(0, 0, this.Width, this.Height), this.Width * fPercent))
					{
						this.Region = new Region(clip);
					}
				}
				else
				{
					RectangleF ClipRectangle = new RectangleF(0, 0, this.Width, this.Height);
					System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
					try
					{
						path.AddRectangle(ClipRectangle);
						this.Region = new Region(path);
					}
					finally
					{
						path.Dispose();
					}
				}
			}
			catch { } // ignore
		}
	}

	internal void MoveWithArrowKeys(System.Windows.Forms.KeyEventArgs e)
	{
		Keys CtrlKey = System.Windows.Forms.Control.ModifierKeys;
		if (e.KeyCode == System.Windows.Forms.Keys.Up)
		{
			// Modifiers must equal Control exactly, so Ctrl plus Shift moves only 1 pixel instead
			// of 10.
			if (CtrlKey == System.Windows.Forms.Keys.Control)
				Top = Top - 10;
			else
				Top = Top - 1;
		}
		else if (e.KeyCode == System.Windows.Forms.Keys.Down)
		{
			if (CtrlKey == System.Windows.Forms.Keys.Control)
				Top = Top + 10;
			else
				Top = Top + 1;
		}
		else if (e.KeyCode == System.Windows.Forms.Keys.Left)
		{
			if (CtrlKey == System.Windows.Forms.Keys.Control)
				Left = Left - 10;
			else
				Left = Left - 1;
		}
		else if (e.KeyCode == System.Windows.Forms.Keys.Right)
		{
			if (CtrlKey == System.Windows.Forms.Keys.Control)
				Left = Left + 10;
			else
				Left = Left + 1;
		}
	}

	internal bool GetIsAltView()
	{
		return bolAltView;
	}

	internal void SetIsAltView(bool value)
	{
		bolAltView = value;
	}

	private void frmNoteImage_Activated(object sender, System.EventArgs e)
	{
		// Activation selects this card in the host, resets the z index to 0 and stamps the time
		// used by TimeActivated.
		myNote.SelectCard(GetNoteIndex());
		m_intZIndex = 0;
		myNote.SetActiveNote(this);
		m_dtmTimeActivated = System.DateTime.Now;
	}

	private void frmNoteImage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
	}

	/// <summary>Opens the card's notes of the deck window's note profile in the note editor, then reads them again.</summary>
	private void frmNoteImage_DoubleClick(object sender, System.EventArgs e)
	{
		// Any profile other than Lwb or Personal falls through to the universal notes.
		NoteFolder folder = myNote.GetNoteType() == ColorProfile.Lwb ? NoteFolder.LwbNotes : (myNote.GetNoteType() == ColorProfile.Personal ? NoteFolder.PersonalNotes : NoteFolder.UniversalNotes);
		NotesForm form = new NotesForm();
		form.LoadNote(this, folder, GetDisplayImage());
		form.ShowDialog(this);
		// The dialog is modal, so texts and image are reloaded only after the editor closes.
		RefreshAll();
	}

	private void frmNoteImage_Load(object sender, System.EventArgs e)
	{
		try
		{
			// The window takes the host's width and height before the region and texts are built.
			Size = new Size(myNote.GetWidth(), myNote.Height);
			ShowNoteImage();
			LoadNoteTexts();
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
		return;
	}

	private void frmNoteImage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		try
		{
			// Arrow keys move the window and still go on to HandleKeyDown. Space opens the host menu
			// and stops there.
			MoveWithArrowKeys(e);
			if (e.KeyCode == Keys.Space)
			{
				if (!myNote.HasMenuVisible())
					myNote.ShowMenuManually();
				return;
			}
			AppHelper.HandleKeyDown(myNote, this, e);
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
		return;
	}

	/// <summary>
	/// When either this form or the NoteSet form are moved,
	/// determine if we need to close this form.
	/// </summary>
	private void frmNoteImage_LocationChanged(object sender, System.EventArgs e)
	{
		try
		{
			// The checks run when the full view is shown, or when the host reports a visible menu
			// but has no menu object.
			if ((!bolAltView) ||
				(myNote.HasMenuVisible() && myNote.GetVisibleMenu() == null))
			{
				if (myNote.Visible)
				{
					// Is this form touching the Note region?
					System.Drawing.Rectangle rctThisForm = new System.Drawing.Rectangle(
						this.Left, this.Top, this.Width, this.Height);
					System.Drawing.Rectangle rctNoteBounds = myNote.GetRectangle();
					// Overlap with the host hides the reading note when a menu is showing and
					// Control is not held. AreRectanglesInvalid then decides whether the window
					// closes.
					if (rctThisForm.IntersectsWith(rctNoteBounds) == true)
					{
						if (myNote.HasMenuVisible() &&
							Control.ModifierKeys != System.Windows.Forms.Keys.Control)
							myNote.HideReadingNote();
						// Should we stay open?
						if (AppHelper.AreRectanglesInvalid(rctThisForm, rctNoteBounds) == true)
						{
							// Close this form.
							myNote.RemoveNote(this);
							Close();
						}
					}
				}
				else
				{
					System.Drawing.Rectangle thisFormBounds = new System.Drawing.Rectangle(this.Left, this.Top, this.Width, this.Height);
					System.Drawing.Rectangle setBounds = myNote.GetNoteSet().GetNoteBounds(true);
					// While the host is hidden, the window closes when either rectangle wholly
					// contains the other; a partial overlap keeps it open.
					if (setBounds.Contains(thisFormBounds) || thisFormBounds.Contains(setBounds))
					{
						// Close this form.
						myNote.RemoveNote(this);
						Close();
					}
				}
			}
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
		return;
	}

	internal string GetTitle()
	{
		return m_strChrName;
	}

	internal string GetDisplayText()
	{
		string NoteValue = string.Empty;
		if (bolShowNoteText)
		{
			// Secondary text is used only when it is switched on and not empty; otherwise the
			// primary text is shown.
			if (m_strNoteText2 != string.Empty)
				NoteValue = m_strNoteText2;
			else
				NoteValue = m_strNoteText1;
		}
		else
		{
			NoteValue = m_strNoteText1;
		}
		return NoteValue;
	}

	private void frmGenericNote_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	{
	}

	internal bool GetShowSecondaryText()
	{
		return bolShowNoteText;
	}

	internal void SetShowSecondaryText(bool value)
	{
		bolShowNoteText = value;
	}

	internal bool GetIsHandCursor()
	{
		return bolHandCursor;
	}

	internal void SetIsHandCursor(bool value)
	{
		bolHandCursor = value;
		// crsNewCursor is null until SetHost has run.
		if (bolHandCursor == true)
			this.Cursor = crsNewCursor;
		else
			this.Cursor = crsDefault;
	}

	internal int GetNoteIndex()
	{
		return _intNoteID;
	}

	private void myNote_OnNoteItemMoved(object sender, System.EventArgs e)
	{
		// In the alternate view a moved item changes nothing; only the full image is rebuilt.
		if (bolAltView)
			return;
		RenderImage();
	}

	private void myNote_OnFormOverNote(object sender, System.EventArgs e)
	{
		LoadNoteTexts();
		string strNote;
		// Unlike GetDisplayText, the secondary text is used here even when it is empty.
		if (GetShowSecondaryText())
			strNote = m_strNoteText2;
		else
			strNote = m_strNoteText1;

		NoteFolder noteType;
		string note = string.Empty;
		// A non-empty spread name is put before the text and selects the spread folder. Otherwise
		// the host's profile picks the folder, and an unknown profile throws.
		if (m_strPersonalNote != string.Empty)
		{
			note = m_strPersonalNote + ", " + strNote;
			noteType = NoteFolder.SpreadNotesRuntime;
		}
		else
		{
			note = strNote;
			ColorProfile profile = myNote.GetNoteType();
			switch (profile)
			{
				case ColorProfile.Lwb:
					noteType = NoteFolder.LwbNotes;
					break;
				case ColorProfile.Personal:
					noteType = NoteFolder.PersonalNotes;
					break;
				case ColorProfile.Universal:
					noteType = NoteFolder.UniversalNotes;
					break;
				default:
					throw new Exception(StringLookup.Get(1635198236) + myNote.GetNoteType().ToString());
			}
		}
		m_notePopup.ShowNote(GetDisplayImage(), note, m_strChrName, noteType, this);
	}

	private void frmNoteImageGeneric_OnCursorChanged(object sender, System.EventArgs e)
	{
		// Following the host's cursor also replaces the hand cursor if it was set.
		crsDefault = myNote.Cursor;
		this.Cursor = crsDefault;
	}

	internal void OnRegionRefresh(object sender, System.EventArgs e)
	{
		ShowNoteImage();
	}

	private void frmNoteImageGeneric_OnNoteDisplayed(object sender, System.EventArgs e)
	{
		// Both bitmaps are dropped first, so RenderImage builds them fresh for the newly displayed
		// card.
		SetMaskedImage(null);
		SetFullImage(null, false);
		if (Size != myNote.Size)
		{
			int oldWidth = this.Width;
			int oldHeight = this.Height;
			Size = new Size(myNote.GetWidth(), myNote.Height);
			// Half the change in size is added to the position, which keeps the centre still. A
			// width going from 300 to 200 moves Left by 50.
			this.Left += (int)((oldWidth - this.Width) * 0.5);
			this.Top += (int)((oldHeight - this.Height) * 0.5);
		}
		RenderImage();
		ShowNoteImage();
		LoadNoteTexts();
	}

	private void frmNoteImageGeneric_OnNoteBuilding(object sender, System.EventArgs e)
	{
		// Resizes and re-renders like OnNoteDisplayed, but runs every time, keeps the current
		// bitmaps and does not reload the texts.
		int oldWidth = this.Width;
		int oldHeight = this.Height;
		Size = new Size(myNote.GetWidth(), myNote.Height);
		this.Left += (int)((oldWidth - this.Width) * 0.5);
		this.Top += (int)((oldHeight - this.Height) * 0.5);
		RenderImage();
		ShowNoteImage();
	}

	/// <summary>
	/// Tell the Note to move.
	/// </summary>
	private void frmNoteImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			if (e.Button == MouseButtons.Left)
			{
				if (Control.ModifierKeys == Keys.Shift)
				{
					bolShowNoteText = !bolShowNoteText;
					RenderImage();
				}
				else
				{
					// Capture is released and a non-client press on the caption is sent to this
					// form, so Windows drags the borderless window as if its title bar were held.
					PictureBox.Capture = false;
					IntPtr WParam = new System.IntPtr(2 /*HTCAPTION*/);
					IntPtr LParam = new System.IntPtr(0);
					System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(this.Handle, 0xA1 /*WM_NCLBUTTONDOWN*/, WParam, LParam);
					this.WndProc(ref m);
				}
			}
			// Runs for every button, after the toggle or the drag.
			myNote.InteractWithNote();
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
		return;
	}

	private void frmNoteImage_MouseEnter(object sender, System.EventArgs e)
	{
		// The popup shows only when the background mode is not 2, and only in the alternate view
		// or when UseCursor is anything other than "False".
		if (Convert.ToInt32(SettingsStore.GetValue("NoteOption_NoteBackgroundMode", StringLookup.Get(1635229709))) != 2)
			if (!(!bolAltView && Convert.ToString(SettingsStore.GetValue("UseCursor", "False")) == "False"))
				ShowNoteInfoWindow(true);
	}

	private void frmNoteImage_MouseLeave(object sender, System.EventArgs e)
	{
		ShowNoteInfoWindow(false);
	}

	private void frmNoteImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Right)
		{
			// A right click within 300 ms of the last accepted one is ignored, and the timestamp
			// moves only when a click is accepted.
			if ((DateTime.Now - _lastRightClickTime).TotalMilliseconds < 300)
				return; // ignore rapid subsequent right-clicks

			bolAltView = !bolAltView;
			RenderImage();
			this.Refresh();
			System.Console.WriteLine("Toggle cast: " + System.DateTime.Now.ToLongTimeString());

			_lastRightClickTime = DateTime.Now;
		}
	}

	private void frmNoteImage_MouseOver(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		myNote.NoteMouseOver(e);
	}

	private void picBackground_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			if (m_notePopup.Visible)
				m_notePopup.ReadingNoteMouseWheel(e.Delta);
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
		return;
	}

	private void picBackground_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		try
		{
			Graphics g = e.Graphics;
			if (bolAltView)
			{
				// The chosen bitmap is stretched to fill the PictureBox; with no bitmap, only the
				// back color shows.
				if (bmpMaskedImage == null) return;
				System.Drawing.Rectangle destination = new System.Drawing.Rectangle(
					0, 0, PictureBox.Width, PictureBox.Height);
				System.Drawing.Rectangle source = new System.Drawing.Rectangle(
					0, 0, bmpMaskedImage.Width, bmpMaskedImage.Height);
				g.DrawImage(bmpMaskedImage, destination, source, System.Drawing.GraphicsUnit.Pixel);
			}
			else
			{
				if (bmpFullImage == null) return;
				System.Drawing.Rectangle destination = new System.Drawing.Rectangle(
					0, 0, PictureBox.Width, PictureBox.Height);
				System.Drawing.Rectangle source = new System.Drawing.Rectangle(
					0, 0, bmpFullImage.Width, bmpFullImage.Height);
				g.DrawImage(bmpFullImage, destination, source, System.Drawing.GraphicsUnit.Pixel);
			}
		}
		catch (Exception Exc)
		{
			// Errors are only logged, so a paint that keeps failing never raises a message on each
			// repaint.
			ErrorReporter.WriteDebugMessage("Error in frmNoteImage.PictureBox_Paint: " +
				Exc.Message + StringLookup.Get(1635225698) +
				Exc.StackTrace);
		}
	}

	internal void SetFolderName(string value)
	{
		// This value goes in front of the character name in the popup title when a spread name is
		// set.
		m_strLwbNote = value;
	}

	internal string GetFolderName()
	{
		return m_strLwbNote;
	}

	internal void SetReadingKey(string value)
	{
		m_strReadingNote = value;
	}

	internal string GetReadingKey()
	{
		return m_strReadingNote;
	}

	internal void RefreshAll()
	{
		LoadNoteTexts();
		RenderImage();
		PictureBox.Refresh();
	}

	internal void LoadNoteTexts()
	{
		// Both calls write m_strChrName, and the second call's value is the one kept.
		m_strNoteText2 = myNote.GetNoteCollectionText(_intNoteID, true, out m_strChrName);
		m_strNoteText1 = myNote.GetNoteCollectionText(_intNoteID, false, out m_strChrName);
	}

	private void SetMaskedImage(Bitmap newImage)
	{
		// Returning on the same instance stops the method from disposing the bitmap it has just
		// been given.
		if (bmpMaskedImage == newImage)
			return;

		Bitmap old = bmpMaskedImage;
		bmpMaskedImage = newImage;

		if (old != null)
			old.Dispose();
	}

	private void SetFullImage(Bitmap newImage, bool NeedDispose)
	{
		if (bmpFullImage == newImage)
			return;

		Bitmap old = bmpFullImage;
		bool oldNeedResetDispose = bmpFullNeedDispose;

		bmpFullImage = newImage;
		bmpFullNeedDispose = NeedDispose;

		// The old bitmap is disposed only if this form owned it, so the host's picture is never
		// disposed here.
		if (old!=null && oldNeedResetDispose==true)
			old.Dispose();
	}

	internal bool RenderImage()
	{
		try
		{
			Bitmap theImage;
			System.Drawing.Region ClipRegion;
			bool bolDisplayNote = true;

			// Set the Masked Image
			if (bolAltView)
			{
				/*********************************************
		     * Set Masked Image
		     *********************************************/
				theImage = AppHelper.LoadCardImage(_intNoteID, myNote, bolShowNoteText, bolAltView, true);
				// In the alternate view a missing image clears the old one and repaints empty
				// before reporting false.
				if (theImage == null)
				{
					SetMaskedImage(null);
					PictureBox.Refresh();
					return false;
				}
				else
				{
					this.SetMaskedImage(theImage);
				}

			}
			else
			{
				/*********************************************
		     * Set Full Image
		     *********************************************/
				Bitmap fullbmp = AppHelper.GetNoteCardImage(myNote, bolShowNoteText, bolAltView);				
				// A generated card image belongs to this form; the host's picture is only
				// borrowed.
				if (fullbmp != null)
					this.SetFullImage(fullbmp, true);
				else
					this.SetFullImage(myNote.GetPicture(), false);
			}


			/*********************************************
		   * Set Form
		   *********************************************/
			if (myNote.IntegralMode())
			{
				// Integral mode loads the card image a second time just to cut the window's shape
				// from it, and disposes that copy afterwards.
				theImage = AppHelper.LoadCardImage(_intNoteID, myNote, bolShowNoteText, bolAltView, true);
				// Returns false here without repainting the PictureBox.
				if (theImage == null) return false;

				try
				{
					ClipRegion = AppHelper.CreateClipRegion(theImage);
					if (ClipRegion != null)
						this.Region = ClipRegion;
				}
				finally
				{
					theImage.Dispose();
				}
			}

			PictureBox.Refresh();

			// True is returned whenever no step failed; failures return false or show the error.
			return bolDisplayNote;
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
			return false;
		}
	}

	private void ShowNoteInfoWindow(bool bolMouse)
	{
		try
		{
			if (m_notePopup == null) return;

			string strNote;
			if (bolShowNoteText)
				if (m_strNoteText2 != string.Empty)
					strNote = m_strNoteText2;
				else
					strNote = m_strNoteText1;
			else
				strNote = m_strNoteText1;

			if (bolMouse)
			{
				// When the host is not reading, the popup hides if there is neither a spread name
				// nor text. When it is reading, an empty reading note hides it.
				if (!myNote.IsReading())
				{
					if (m_strPersonalNote == string.Empty && strNote == string.Empty)
					{
						m_notePopup.Visible = false;
						return;
					}
				}
				else if (m_strReadingNote == string.Empty)
				{
					m_notePopup.Visible = false;
					return;
				}

				if (myNote.IsReading())
				{
					// Text with nothing visible returns without hiding, so the popup keeps
					// whatever it showed before.
					if (!XamlTextHelper.HasVisibleText(m_strReadingNote))
						return;
					m_notePopup.ShowNote(GetDisplayImage(), m_strReadingNote, m_strChrName, NoteFolder.ReadingNotesRuntime, this);
				}
				else
				{
					// Display Personal note by default.
					string note = string.Empty;
					string note1 = string.Empty;
					if (m_strPersonalNote != string.Empty)
					{
						note = m_strPersonalNote;
						// The title joins folder name and character name and trims the ends, so an
						// empty folder name leaves just the name.
						note1 = (m_strLwbNote + " " + m_strChrName).Trim();
						if (strNote != string.Empty)
						{
							note += ", ";
							note += strNote;
						}
					}
					else
					{
						note1 = m_strChrName;
						note = strNote;
					}
					if (!XamlTextHelper.HasVisibleText(note))
						return;
					NoteFolder noteType;
					// Any last spread name on the main window takes priority over the host's
					// profile.
					if (AppHelper.MainWindow.GetLastSpreadName() != string.Empty)
						noteType = NoteFolder.SpreadNotesRuntime;
					else if (myNote.GetNoteType() == ColorProfile.Lwb)
						noteType = NoteFolder.LwbNotes;
					else if (myNote.GetNoteType() == ColorProfile.Personal)
						noteType = NoteFolder.PersonalNotes;
					else
						noteType = NoteFolder.UniversalNotes;
					m_notePopup.ShowNote(GetDisplayImage(), note, note1, noteType, this);
				}
				// The popup is placed against this window's bounds, raised above other windows and
				// centred on the card.
				m_notePopup.ShowWindow(new System.Drawing.Rectangle(Location, Size));
				m_notePopup.BringToFront();
				m_notePopup.CenterMeWithNote();
			}
			else
				m_notePopup.HideMe();
		}
		catch (Exception Exc)
		{
			AppHelper.ShowErrorMessage(this, Exc.Message);
		}
	}

	internal void SetParentIndex(int value)
	{
		m_intChrID = value;
	}

	internal int GetParentIndex()
	{
		return m_intChrID;
	}

	internal void SetSpreadName(string value)
	{
		// The value is stored as a XAML document, so GetSpreadName returns the converted text and
		// not what was passed in.
		m_strPersonalNote = XamlTextHelper.BuildXamlDocument(value, false);
	}

	internal string GetSpreadName()
	{
		return m_strPersonalNote;
	}

	public long TimeActivated()
	{
		// Ticks let callers order windows by their last activation.
		return m_dtmTimeActivated.Ticks;
	}

	/// <summary>
	/// Activation resets this to 0, and callers may set any other value.
	/// </summary>
	internal int ZIndex
	{
		get
		{
			return m_intZIndex;
		}
		set
		{
			m_intZIndex = value;
		}
	}
}
