/*
 * Displays one document page as a WPF thumbnail control backed by a System.Drawing bitmap, which
 * either RenderPage draws or LoadImage reads from a file or creates blank. The control owns that
 * bitmap, disposing the old one whenever it is replaced, and pushes each new bitmap into
 * pageImageBrush as a WPF ImageSource. Hovering opens a notes popup laid over the control's screen
 * rectangle, and while it is visible, wheel turns are forwarded to it as scroll steps. The host
 * DeckStyle stores the control's index, so Index, ZIndex and sorting all read from it.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace App;
public sealed partial class PageThumbnail : System.Windows.Controls.UserControl, System.IComparable
{
	/// <summary>
	/// Replaced only through SetBitmap, which disposes the previous bitmap, so an image returned
	/// earlier by GetImage becomes unusable after the next replacement.
	/// </summary>
	private System.Drawing.Bitmap bitmap;

	private bool isColor;

	private int rotation;

	private int pageIndex;

	/// <summary>
	/// A negative value turns RenderPage into a no-op.
	/// </summary>
	private int resolution;

	private DocumentPage page;

	private string notesTitle = string.Empty;

	private string notesPath = string.Empty;

	/// <summary>
	/// Created on the first hover and reused after that.
	/// </summary>
	private StartupForm notesPopup;

	private int offsetX;

	private int offsetY;

	private double scaleX;

	private double scaleY;

	private DeckStyle host;

	private NoteWindow notes;

	private string label = string.Empty;

	public PageThumbnail(DeckStyle deck, DocumentPage documentPage)
	{
		host = deck;
		page = documentPage;
		InitializeComponent();
		// The debug badge and its border appear only when a debugger is attached.
		badgeText.Visibility = (Debugger.IsAttached ? Visibility.Visible : Visibility.Collapsed);
		badgeBorder.Visibility = badgeText.Visibility;
		// A translucent yellow overlay (alpha 100 of 255) that stays hidden until
		// SetHighlightVisible(true).
		highlightRectangle.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(100, 255, 255, 0));
		highlightRectangle.Visibility = Visibility.Hidden;
		MouseWheel += new MouseWheelEventHandler(HandleMouseWheel);
	}

	internal void SetResolution(int value)
	{
		resolution = value;
	}

	internal int Resolution()
	{
		return resolution;
	}

	internal void SetPageIndex(int value)
	{
		pageIndex = value;
		// The label is one-based, so index 0 shows "1".
		pageLabel.Text = (pageIndex + 1).ToString();
	}

	internal int PageIndex()
	{
		return pageIndex;
	}

	public int CompareTo(object obj)
	{
		// The operands are reversed, so sorting puts higher host indexes first: with ZIndex 3 here
		// and 5 in obj, 5.CompareTo(3) is positive and this control sorts after obj. A
		// non-PageThumbnail argument makes the cast throw.
		return ((PageThumbnail)obj).ZIndex.CompareTo(ZIndex);
	}

	internal void SetCornerRadius(int value)
	{
		contentBorder.CornerRadius = new System.Windows.CornerRadius((double)value);
	}

	internal int CornerRadius()
	{
		// Only the top-left radius is read back; it matches the input because SetCornerRadius sets
		// all four corners to the same value.
		return (int)contentBorder.CornerRadius.TopLeft;
	}

	internal System.Drawing.Image GetImage()
	{
		return bitmap;
	}

	private void SetBitmap(System.Drawing.Bitmap value)
	{
		// Comparing references first keeps a bitmap that is set again from being disposed while it
		// is still in use.
		if ((object)bitmap == (object)value)
		{
			return;
		}
		System.Drawing.Bitmap previous = bitmap;
		bitmap = value;
		// The previous bitmap is disposed only after the field has been switched, so the field
		// never holds a disposed bitmap.
		if (previous != null)
		{
			previous.Dispose();
		}
	}

	internal void ClearBitmap()
	{
		// The brush keeps its last ImageSource, because only the bitmap field is cleared here.
		SetBitmap(null);
	}

	internal void RenderPage(string value)
	{
		string y = value;
		// A negative resolution leaves both the current bitmap and the displayed image untouched.
		if (resolution >= 0)
		{
			SetBitmap(AppHelper.CreateBitmap(resolution, y, isColor, true, false, 0, 0, false));
			pageImageBrush.ImageSource = (ImageSource)WpfInteropHelper.ToBitmapImage(bitmap);
		}
	}

	internal void SetRotation(int value)
	{
		rotation = value;
	}

	internal int Rotation()
	{
		return rotation;
	}

	internal double GetScaleX()
	{
		return scaleX;
	}

	internal void SetScaleX(double value)
	{
		scaleX = value;
	}

	internal double GetScaleY()
	{
		return scaleY;
	}

	internal void SetScaleY(double value)
	{
		scaleY = value;
	}

	internal System.Windows.Forms.Form GetOwnerForm()
	{
		// Looks for the WinForms form that hosts this control through an ElementHost; if the
		// control has no HwndSource or no such host, it falls back to the main window's spread
		// form.
		if (!(PresentationSource.FromVisual((Visual)this) is System.Windows.Interop.HwndSource hwndSource))
		{
			return AppHelper.MainWindow.GetSpreadForm();
		}
		if (System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) is System.Windows.Forms.Integration.ElementHost elementHost)
		{
			return elementHost.FindForm();
		}
		return AppHelper.MainWindow.GetSpreadForm();
	}

	internal int OffsetX()
	{
		return offsetX;
	}

	internal void SetOffsetX(int value)
	{
		offsetX = value;
	}

	internal int OffsetY()
	{
		return offsetY;
	}

	internal void SetOffsetY(int value)
	{
		offsetY = value;
	}

	internal void SetColorMode(bool value)
	{
		isColor = value;
	}

	internal bool IsColor()
	{
		return isColor;
	}

	internal void SetNotesPath(string value)
	{
		notesPath = value;
	}

	internal string NotesPath()
	{
		return notesPath;
	}

	internal DocumentPage GetPageSource()
	{
		return page;
	}

	internal void SetNotesTitle(string value)
	{
		notesTitle = value;
	}

	internal string NotesTitle()
	{
		return notesTitle;
	}

	internal void LoadImage(string fileName)
	{
		if (fileName != string.Empty)
		{
			SetBitmap((System.Drawing.Bitmap)AppHelper.LoadImageFile(fileName));
		}
		else
		{
			// Gives a blank page in colour when the stored setting equals the looked-up default
			// string.
			bool bColor = AppHelper.ToText(SettingsStore.GetValue(StringLookup.Get(1635229174), StringLookup.Get(1635227585))) == StringLookup.Get(1635227585);
			// The height is the height ratio times 768 and the width is that height times the
			// aspect ratio: a ratio of 1.0 with an aspect of 0.75 gives 576 by 768 after
			// truncation.
			double num = GetPageSource().GetHeightRatio() * 768.0;
			double width = num * GetPageSource().GetAspectRatio();
			SetBitmap(AppHelper.CreateBitmap(new System.Drawing.Rectangle(0, 0, (int)width, (int)num), bColor));
		}
		pageImageBrush.ImageSource = (ImageSource)WpfInteropHelper.ToBitmapImage(bitmap);
	}

	private void ToggleNotes(bool show)
	{
		try
		{
			if (notesPopup == null)
			{
				notesPopup = new StartupForm(AppHelper.MainWindow.GetSpreadForm());
			}
			// If the notes have no visible text, the popup is hidden whether show is true or
			// false.
			if (!XamlTextHelper.HasVisibleText(notesPath))
			{
				notesPopup.Visible = false;
			}
			else if (show)
			{
				// The Double layout passes the reading-notes folder and the note window; the
				// Single layout passes the spread-notes folder and null. Any other layout shows
				// nothing.
				if (host.GetSpreadLayout() == DeckStyle.SpreadLayout.Double)
				{
					notesPopup.SetSource(this);
					notesPopup.SetSource(host);
					notesPopup.ShowNote(GetImage(), notesPath, notesTitle, NoteFolder.ReadingNotesWizard, Notes());
					// The popup is placed at the control's top-left screen point and sized to the
					// border's actual size.
					System.Windows.Point point = PointToScreen(new System.Windows.Point(0.0, 0.0));
					double x2 = point.X;
					double y = point.Y;
					System.Drawing.Point location = new System.Drawing.Point((int)x2, (int)y);
					System.Drawing.Size size = new System.Drawing.Size((int)contentBorder.ActualWidth, (int)contentBorder.ActualHeight);
					System.Drawing.Rectangle gphiRect = new System.Drawing.Rectangle(location, size);
					notesPopup.ShowWindow(gphiRect);
					notesPopup.BringToFront();
					notesPopup.ShowNotes();
				}
				else if (host.GetSpreadLayout() == DeckStyle.SpreadLayout.Single)
				{
					notesPopup.SetSource(this);
					notesPopup.SetSource(host);
					notesPopup.ShowNote(GetImage(), notesPath, notesTitle, NoteFolder.SpreadNotesWizard, null);
					System.Windows.Point point2 = PointToScreen(new System.Windows.Point(0.0, 0.0));
					double x3 = point2.X;
					double y2 = point2.Y;
					System.Drawing.Point location2 = new System.Drawing.Point((int)x3, (int)y2);
					System.Drawing.Size size2 = new System.Drawing.Size((int)contentBorder.ActualWidth, (int)contentBorder.ActualHeight);
					System.Drawing.Rectangle gphiRect2 = new System.Drawing.Rectangle(location2, size2);
					notesPopup.ShowWindow(gphiRect2);
					notesPopup.BringToFront();
					notesPopup.ShowNotes();
				}
			}
			else
			{
				notesPopup.HideNotes();
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(GetOwnerForm(), ex.Message);
		}
	}

	private void HandleMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
	{
		try
		{
			if (notesPopup != null && notesPopup.Visible)
			{
				// Only the sign of the delta is forwarded: +120 gives 1, -120 gives -1 and 0 gives
				// 0.
				int num = 0;
				if (e.Delta != 0)
				{
					num = ((e.Delta <= 0) ? (-1) : 1);
				}
				notesPopup.ReadingNoteMouseWheel(num);
			}
		}
		catch (System.Exception ex)
		{
			AppHelper.ShowError(GetOwnerForm(), ex.Message);
		}
	}

	internal NoteWindow Notes()
	{
		return notes;
	}

	internal void SetNotes(NoteWindow value)
	{
		notes = value;
		// The notes path is rebuilt from the note window, replacing any value set earlier through
		// SetNotesPath.
		SetNotesPath(NotesLayout.BuildNotesText(notes));
	}

	internal System.Windows.Controls.Border GetContentBorder()
	{
		return contentBorder;
	}

	internal DeckStyle GetHost()
	{
		return host;
	}

	internal void SetHighlightVisible(bool visible)
	{
		highlightRectangle.Visibility = (visible ? Visibility.Visible : Visibility.Hidden);
	}

	private void HandleMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
	{
		// The popup does not open while the host is editing, but leaving always hides it.
		if (!host.IsEditing())
		{
			ToggleNotes(show: true);
		}
	}

	private void HandleMouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
	{
		ToggleNotes(show: false);
	}

	internal string GetLabel()
	{
		return label;
	}

	internal void SetLabel(string value)
	{
		label = value;
	}

	internal int Index()
	{
		return host.GetIndex(this);
	}

	internal void SetIndex(int value)
	{
		host.SetIndex(this, value);
		// The badge shows the index the host reports after storing it, not the value passed in.
		badgeText.Text = Index().ToString();
	}

	internal void RefreshBadge()
	{
		badgeText.Text = Index().ToString();
	}

	/// <summary>
	/// Reads the same host index as Index, so CompareTo orders controls by their position in the
	/// host.
	/// </summary>
	internal int ZIndex => host.GetIndex(this);
}
