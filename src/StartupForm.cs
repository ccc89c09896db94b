using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// The note popup: a borderless window beside a card showing the card's picture, its title and
/// its note text (XAML or plain). It is reused: the content is set, the window placed, then shown
/// or hidden.
/// </summary>
internal sealed class StartupForm : Form
{
	private System.ComponentModel.IContainer components;

	private PictureBox pictureBox;

	private Label titleLabel;

	private ElementHost elementHost;

	private ContentPane contentPane;

	private Rectangle noteBounds;

	private NoteFolder folder;

	private NoteWindow owner;

	private object source;

	internal StartupForm(Form ownerForm)
	{
		this.InitializeComponent();
		if (ownerForm != null)
		{
			ownerForm.AddOwnedForm(this);
		}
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
		this.pictureBox = new System.Windows.Forms.PictureBox();
		this.titleLabel = new System.Windows.Forms.Label();
		this.elementHost = new System.Windows.Forms.Integration.ElementHost();
		this.contentPane = new App.ContentPane();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// pictureBox
		// 
		this.pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
		this.pictureBox.Location = new System.Drawing.Point(0, 0);
		this.pictureBox.Name = "pictureBox";
		this.pictureBox.Size = new System.Drawing.Size(120, 300);
		this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pictureBox.TabIndex = 0;
		this.pictureBox.TabStop = false;
		this.pictureBox.Click += new System.EventHandler(this.OnNoteClick);
		// 
		// titleLabel
		// 
		this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
		this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.titleLabel.Location = new System.Drawing.Point(120, 0);
		this.titleLabel.Name = "titleLabel";
		this.titleLabel.Size = new System.Drawing.Size(280, 24);
		this.titleLabel.TabIndex = 1;
		this.titleLabel.Click += new System.EventHandler(this.OnNoteClick);
		// 
		// elementHost
		// 
		this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
		this.elementHost.Location = new System.Drawing.Point(120, 24);
		this.elementHost.Name = "elementHost";
		this.elementHost.Size = new System.Drawing.Size(280, 276);
		this.elementHost.TabIndex = 2;
		this.elementHost.Child = this.contentPane;
		// 
		// StartupForm
		// 
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(400, 300);
		this.Controls.Add(this.elementHost);
		this.Controls.Add(this.titleLabel);
		this.Controls.Add(this.pictureBox);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "StartupForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.TopMost = true;
		((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Sets what the popup shows: the picture (none hides the picture column), the note text, the
	/// title, where the note comes from and the card window it belongs to (may be null).
	/// </summary>
	internal void ShowNote(Image image, string text, string title, NoteFolder noteFolder, NoteWindow noteWindow)
	{
		this.folder = noteFolder;
		this.owner = noteWindow;
		this.pictureBox.Image = image;
		this.pictureBox.Visible = image != null;
		this.titleLabel.Text = title;
		this.contentPane.SetContent(text);
	}

	/// <summary>
	/// A click on the picture or the title opens the note in the note editor; the card window then
	/// reads its notes again. A note of no card window has no editor.
	/// </summary>
	private void OnNoteClick(object sender, EventArgs e)
	{
		if (this.owner == null)
		{
			return;
		}
		this.HideMe();
		NotesForm form = new NotesForm();
		form.LoadNote(this.owner, this.folder, this.pictureBox.Image);
		form.ShowDialog(this.owner);
		this.owner.RefreshAll();
	}

	/// <summary>The bounds of the card the popup belongs to; the popup goes beside it, on screen.</summary>
	internal void ShowWindow(Rectangle bounds)
	{
		this.noteBounds = bounds;
		this.Location = new Point(bounds.Right, bounds.Top);
		if (!Screen.FromRectangle(bounds).WorkingArea.Contains(new Rectangle(this.Location, this.Size)))
		{
			this.Location = new Point(bounds.Left - this.Width, bounds.Top);
		}
		AppHelper.KeepOnScreen(this);
	}

	/// <summary>Centres the popup vertically on the card set by ShowWindow.</summary>
	internal void CenterMeWithNote()
	{
		this.Top = this.noteBounds.Top + this.noteBounds.Height / 2 - this.Height / 2;
		AppHelper.KeepOnScreen(this);
		this.Visible = true;
	}

	internal void ShowNotes()
	{
		this.Visible = true;
	}

	internal void HideMe()
	{
		this.Visible = false;
	}

	/// <summary>Empties the popup, so stale content never shows with the next card.</summary>
	internal void ClearNote()
	{
		this.ShowNote(null, string.Empty, string.Empty, this.folder, null);
	}

	/// <summary>A wheel turn scrolls the note text: up for a positive delta, down otherwise.</summary>
	internal void ReadingNoteMouseWheel(int delta)
	{
		if (delta > 0)
		{
			this.contentPane.GetTextBox().LineUp();
		}
		else
		{
			this.contentPane.GetTextBox().LineDown();
		}
	}

	/// <summary>Keeps the element (thumbnail or session) the popup was opened for.</summary>
	internal void SetSource(object value)
	{
		this.source = value;
	}

	internal void ShowContent(Image image, string text, string title, NoteFolder noteFolder, NoteWindow noteWindow) => this.ShowNote(image, text, title, noteFolder, noteWindow);
	internal void PlaceNear(Rectangle bounds) => this.ShowWindow(bounds);
	internal void ShowPreview() => this.ShowNotes();
	internal void HidePreview() => this.HideMe();
	internal void HideNotes() => this.HideMe();
}
