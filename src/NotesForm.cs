/*
 * Shows one note in a borderless form stretched over the main window's screen, drawn over a
 * whitened snapshot of the desktop, with a notes pane and a card pane that stays visible only for
 * spread notes loaded while a reading file is open. LoadNote records the owner window and folder
 * kind, sets colours and headings, and calls LoadNoteText, which reads the note from a
 * reading-notes database, a reading's data file or the owner window and puts it into the panes
 * through ShowXaml. Both panes start read-only; an Edit button enables a pane, and its Save button
 * writes the pane's XAML to the store that the folder kind and host profile select, then locks the
 * pane again. Text changes set per-pane unsaved flags, which suppressChangeEvents keeps clear
 * during loading and which ConfirmClose checks before a user close.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Documents;
using System.Windows.Forms;
using System.IO;
using App;

public sealed class NotesForm : Form
{
    /// <summary>
    /// Set only for ReadingNotesRuntime: this database file, together with layoutNumber and
    /// cellNumber below, addresses the note row that LoadNoteText reads and SaveNotesClick writes.
    /// </summary>
    private string readingNotesFile;
    private int layoutNumber;
    private int cellNumber;
    /// <summary>
    /// Set only for a spread note while the main form has a reading file; a non-empty value
    /// switches LoadNoteText and SaveNotesClick to that reading's data file, addressed by
    /// spreadIndex and parentIndex.
    /// </summary>
    private string readingFileName;
    private int parentIndex;
    private int spreadIndex;
    /// <summary>
    /// With noteIndex and showSecondaryText, picks the settings subfolder, the note slot and which
    /// of the slot's two texts is loaded and saved.
    /// </summary>
    private string folderName;
    private int noteIndex;
    private bool showSecondaryText;
    /// <summary>
    /// Owner window and folder kind recorded by LoadNote; both save handlers and LoadNoteText
    /// dereference them.
    /// </summary>
    private NoteWindow note;
    private NoteFolder folder;
    /// <summary>
    /// Whitened desktop snapshot drawn by PaintBackground; FreeBackground disposes it and sets it
    /// to null, which PaintBackground then skips.
    /// </summary>
    private Bitmap background;
    /// <summary>
    /// Drawn scaled into cardPicture by PaintCardImage; null draws nothing.
    /// </summary>
    private Image cardImage;

    /// <summary>
    /// Set by the panes' TextChanged handlers; a successful save clears its own pane's flag, and
    /// ConfirmClose asks before a user close while either is set.
    /// </summary>
    private bool notesChanged;
    private bool cardChanged;
    /// <summary>
    /// Mirror the enabled state set by SetNotesEditable and SetCardEditable.
    /// </summary>
    private bool notesEditable;
    private bool cardEditable;
    /// <summary>
    /// True while LoadNoteText fills the panes, so programmatic text does not mark them unsaved.
    /// </summary>
    private bool suppressChangeEvents;

    /// <summary>
    /// WPF editors placed in notesHost and cardHost by the constructor; their XAML is what the save
    /// handlers write.
    /// </summary>
    private ContentPane notesBox;
    private ContentPane cardBox;

    /// <summary>
    /// Localised headings filled by LocaliseControls in the constructor and put on the header
    /// labels by LoadNote.
    /// </summary>
    private string lwbHeading;
    private string personalHeading;
    private string readingHeading;
    private string spreadHeading;
    private string universalHeading;

    private System.ComponentModel.IContainer components;
    private Button saveNotesButton;
    private Label notesTitleLabel;
    private Button saveCardButton;
    private Label cardTitleLabel;
    private Panel notesPanel;
    private Panel cardPanel;
    private Panel framePanel;
    private Button closeButton;
    private Label notesSubtitleLabel;
    private Label cardSubtitleLabel;
    private PictureBox cardPicture;
    private PictureBox sidePicture;
    private Label notesHeaderLabel;
    private Label cardHeaderLabel;
    private Button editNotesButton;
    private Button editCardButton;
    private System.Windows.Forms.Integration.ElementHost notesHost;
    private System.Windows.Forms.Integration.ElementHost cardHost;

    public NotesForm()
    {
        // Capture the desktop and lighten it with a translucent white overlay
        Screen screen = Screen.FromControl(this);
        // Sized to the working area of the screen that Screen.FromControl picks for the form,
        // which is not yet shown or placed at this point.
        background = new Bitmap(screen.WorkingArea.Width, screen.WorkingArea.Height);

        using (Graphics g = Graphics.FromImage(background))
        {
            // Copies a block of the bitmap's size starting at screen coordinate (0, 0) into the
            // bitmap's origin.
            g.CopyFromScreen(0, 0, 0, 0, background.Size);

            // White at alpha 200 of 255 over the copy: a black pixel ends at about 255 × 200 / 255
            // = 200 grey, and a white one stays white.
            using (var brush = new SolidBrush(Color.FromArgb(200, 255, 255, 255)))
            {
                g.FillRectangle(brush, new Rectangle(Point.Empty, background.Size));
            }
        }

        // Creates the controls, so it must precede LocaliseControls, which sets their texts, and
        // the Child assignments below, which need the hosts.
        InitializeComponent();

        LocaliseControls();

        // The editors are made here because InitializeComponent leaves both hosts without a child;
        // their TextChanged handlers feed the unsaved flags.
        notesBox = new ContentPane();
        notesBox.TextChanged += new System.EventHandler(NotesTextChanged);
        notesHost.Child = notesBox;

        cardBox = new ContentPane();
        cardBox.TextChanged += new System.EventHandler(CardTextChanged);
        cardHost.Child = cardBox;

        // Releases the snapshot bitmap once the form has closed.
        FormClosed += new FormClosedEventHandler(FreeBackground);
    }

    private void CloseButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Writes the card pane's XAML into the note slot of the host's current profile, then records
    /// that profile in the host settings and saves the host. Lwb and Personal notes live in the
    /// folderName subfolder of the settings folder, Universal notes directly under it; any other
    /// profile throws, and every exception is shown as an error with the pane left editable.
    /// </summary>
    private void SaveCardClick(object sender, EventArgs e)
    {
        try
        {
            string directoryName = string.Empty;
            NoteWindow owner;

            switch (note.GetHost().GetProfile())
            {
                case ColorProfile.Lwb:
                    directoryName = AppHelper.GetSettingsFolder() +
                                    Path.DirectorySeparatorChar +
                                    folderName +
                                    Path.DirectorySeparatorChar +
                                    StringLookup.Get(1635226753);
                    break;
                case ColorProfile.Personal:
                    directoryName = AppHelper.GetSettingsFolder() +
                                    Path.DirectorySeparatorChar +
                                    folderName +
                                    Path.DirectorySeparatorChar +
                                    StringLookup.Get(1635199914);
                    break;
                case ColorProfile.Universal:
                    directoryName = AppHelper.GetSettingsFolder() +
                                    Path.DirectorySeparatorChar +
                                    StringLookup.Get(1635199937);
                    break;
                default:
                    throw new Exception(StringLookup.Get(1635198236) + folder.ToString());
            }

            DataStore store = new DataStore();
            // If opening or writing fails, the message is shown and the pane stays editable with
            // cardChanged still set.
            store.Open(directoryName);

            // showSecondaryText, copied from the owner in LoadNote, picks which of the slot's two
            // texts is replaced.
            if (showSecondaryText)
            {
                string fileContents = cardBox.GetXaml();
                if (!store.SaveSecondaryNote(noteIndex, fileContents))
                {
                    store.ReportSaveFailure(this);
                    return;
                }
            }
            else
            {
                string fileContents = cardBox.GetXaml();
                if (!store.SaveNote(noteIndex, fileContents))
                {
                    store.ReportSaveFailure(this);
                    return;
                }
            }

            // Cleared before the host save below, so an exception from that save is reported while
            // the card no longer counts as unsaved for ConfirmClose.
            cardChanged = false;

            owner = note;

            // Records the same profile that chose the folder in the host settings, so the Save
            // call below persists it with the host.
            switch (note.GetHost().GetProfile())
            {
                case ColorProfile.Lwb:
                    owner.GetHost().GetSettings().SetProfile(ColorProfile.Lwb);
                    break;
                case ColorProfile.Personal:
                    owner.GetHost().GetSettings().SetProfile(ColorProfile.Personal);
                    break;
                case ColorProfile.Universal:
                    owner.GetHost().GetSettings().SetProfile(ColorProfile.Universal);
                    break;
                default:
                    throw new Exception(StringLookup.Get(1635198236) + folder.ToString());
            }

            owner.GetHost().Save();

            // Reached only when every step above succeeded; the catch below leaves the pane
            // editable.
            SetCardEditable(false);
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    /// <summary>
    /// Writes the notes pane to one of three stores chosen by folder and readingFileName as
    /// LoadNote set them: the reading-notes database row for the cell and layout, the open
    /// reading's data file, or a settings-folder note slot. Exceptions are shown as errors and
    /// leave the pane editable with its flag set.
    /// </summary>
    private void SaveNotesClick(object sender, EventArgs e)
    {
        try
        {
            if (folder == NoteFolder.ReadingNotesRuntime)
            {
                NoteDatabase database = new NoteDatabase();

                // On this path failures surface only as exceptions, which the catch below reports.
                database.Open(readingNotesFile);

                string fileContents = notesBox.GetXaml();

                database.SetNoteTitle(cellNumber, layoutNumber, fileContents);
                // The owner window also receives the new XAML through SetReadingKey.
                note.SetReadingKey(notesBox.GetXaml());
            }
            else
            {
                string directoryName = string.Empty;

                // A spread note loaded with a reading file open is saved into that reading's data
                // file under the spread and parent index, not into the settings folders.
                if (!string.IsNullOrEmpty(readingFileName))
                {
                    // The note goes into the window's own copy of the reading, so the window's save
                    // that follows writes it too, not the copy it loaded at open.
                    ConfigNode reading = AppHelper.MainForm.GetReading();

                    // Built from the data folder and the reading file name; the extension from
                    // StringLookup is appended when the lower-cased path does not already end with
                    // it.
                    directoryName = AppHelper.GetDataFolder() +
                                    Path.DirectorySeparatorChar +
                                    readingFileName;

                    if (!directoryName.ToLower().EndsWith(StringLookup.Get(1635221802)))
                    {
                        directoryName += StringLookup.Get(1635221802);
                    }

                    reading.Open(directoryName);

                    string fileContents = notesBox.GetXaml();
                    if (!reading.SaveCardNote(spreadIndex, parentIndex, fileContents))
                    {
                        reading.ReportSaveFailure(this);
                        return;
                    }

                    NoteWindow owner = note;
                    // The owner receives the saved XAML through SetSpreadName before its host is
                    // saved.
                    owner.SetSpreadName(fileContents);
                    owner.GetHost().Save();
                }
                else
                {
                    // Otherwise the folder kind selects the settings subfolder, mirroring
                    // SaveCardClick; a spread note without a reading file shows the card's note of
                    // the host's profile, so it is saved as that profile's note.
                    DataStore store = new DataStore();
                    // Worked case: folder SpreadNotesRuntime with host profile Personal gives
                    // PersonalNotes, and any profile other than Lwb or Personal gives
                    // UniversalNotes; the three settings kinds pass through unchanged.
                    NoteFolder kind = folder != NoteFolder.SpreadNotesRuntime ? folder : (note.GetHost().GetProfile() == ColorProfile.Lwb ? NoteFolder.LwbNotes : (note.GetHost().GetProfile() == ColorProfile.Personal ? NoteFolder.PersonalNotes : NoteFolder.UniversalNotes));

                    if (kind == NoteFolder.LwbNotes)
                    {
                        directoryName = AppHelper.GetSettingsFolder() +
                                        Path.DirectorySeparatorChar +
                                        folderName +
                                        Path.DirectorySeparatorChar +
                                        StringLookup.Get(1635226753);
                    }
                    else if (kind == NoteFolder.PersonalNotes)
                    {
                        directoryName = AppHelper.GetSettingsFolder() +
                                        Path.DirectorySeparatorChar +
                                        folderName +
                                        Path.DirectorySeparatorChar +
                                        StringLookup.Get(1635199914);
                    }
                    else if (kind == NoteFolder.UniversalNotes)
                    {
                        directoryName = AppHelper.GetSettingsFolder() +
                                        Path.DirectorySeparatorChar +
                                        StringLookup.Get(1635199937);
                    }
                    else
                    {
                        // Reached only when folder itself is none of the three settings kinds,
                        // since a spread note always maps to one; the message names folder rather
                        // than kind.
                        throw new Exception(StringLookup.Get(1635198236) + folder.ToString());
                    }

                    store.Open(directoryName);

                    if (showSecondaryText)
                    {
                        string fileContents = notesBox.GetXaml();
                        if (!store.SaveSecondaryNote(noteIndex, fileContents))
                        {
                            store.ReportSaveFailure(this);
                            return;
                        }
                    }
                    else
                    {
                        string fileContents = notesBox.GetXaml();
                        if (!store.SaveNote(noteIndex, fileContents))
                        {
                            store.ReportSaveFailure(this);
                            return;
                        }
                    }

                    NoteWindow owner = note;

                    // Stores the chosen kind's profile in the host settings before the host is
                    // saved; the throw above has already ruled out any other kind.
                    if (kind == NoteFolder.LwbNotes)
                    {
                        owner.GetHost().GetSettings().SetProfile(ColorProfile.Lwb);
                    }
                    else if (kind == NoteFolder.PersonalNotes)
                    {
                        owner.GetHost().GetSettings().SetProfile(ColorProfile.Personal);
                    }
                    else if (kind == NoteFolder.UniversalNotes)
                    {
                        owner.GetHost().GetSettings().SetProfile(ColorProfile.Universal);
                    }

                    owner.GetHost().Save();
                }
            }

            // Reached only when every write above succeeded; otherwise edit mode and the unsaved
            // flag stay.
            notesChanged = false;

            SetNotesEditable(false);
        }
        catch (Exception ex)
        {
            AppHelper.ShowError(this, ex.Message);
        }
    }

    /// <summary>
    /// Enables the card pane and its Save button and disables this Edit button through
    /// SetCardEditable.
    /// </summary>
    private void EditCardClick(object sender, EventArgs e)
    {
        SetCardEditable(true);
    }

    private void EditNotesClick(object sender, EventArgs e)
    {
        SetNotesEditable(true);
    }

    /// <summary>
    /// The null check makes a repeated call harmless.
    /// </summary>
    private void FreeBackground(object sender, FormClosedEventArgs e)
    {
        if (background != null)
        {
            background.Dispose();
            background = null;
        }
    }

    /// <summary>
    /// Asks only when a pane has unsaved text, the form is visible and the close came from the
    /// user; any other CloseReason closes without asking and the edits are dropped.
    /// </summary>
    private void ConfirmClose(object sender, FormClosingEventArgs e)
    {
        if (notesChanged || cardChanged)
        {
            if (Visible && (e.CloseReason == CloseReason.UserClosing))
            {
                string msg = Localizer.Translate(StringLookup.Get(1635192896));

                // Button2 is passed as the default button; answering No cancels the close and
                // keeps both flags.
                if (AppHelper.AskYesNo(this, msg, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                // Answering Yes discards the edits; clearing the flags keeps a repeated closing
                // event from asking again.
                notesChanged = false;
                cardChanged = false;
            }
        }
    }

    /// <summary>
    /// Stretches the form over the working area of the screen holding the main form, then locks
    /// both panes so editing starts from the Edit buttons.
    /// </summary>
    private void FormLoad(object sender, EventArgs e)
    {
        Screen screen = Screen.FromControl(AppHelper.MainForm);

        Size = screen.WorkingArea.Size;
        Location = screen.WorkingArea.Location;

        SetCardEditable(false);
        SetNotesEditable(false);
    }

    /// <summary>
    /// Draws the snapshot at the form's top-left corner; after FreeBackground has run there is
    /// nothing to draw.
    /// </summary>
    private void PaintBackground(object sender, PaintEventArgs e)
    {
        if (background == null)
        {
            return;
        }

        e.Graphics.DrawImage(background, Point.Empty);
    }

    /// <summary>
    /// Records the owner, folder kind and card image, copies the addressing values the load and
    /// save paths need for that kind, sets colours and headings, and ends with LoadNoteText, which
    /// reads those fields. A folder kind not listed throws before anything is loaded.
    /// </summary>
    internal void LoadNote(NoteWindow owner, NoteFolder noteFolder, Image image)
    {
        note = owner;
        folder = noteFolder;
        cardImage = image;

        switch (folder)
        {
            case NoteFolder.ReadingNotesRuntime:
                HideCardPanel(true);

                // The owner's marker is the cell; with the host's layout number and the main
                // form's reading-notes file it addresses the database row.
                cellNumber = owner.marker;
                layoutNumber = owner.GetHost().LayoutNumber;
                readingNotesFile = AppHelper.MainForm.ReadingNotesFile;

                notesTitleLabel.BackColor = Color.FromArgb(192, 255, 192);
                notesSubtitleLabel.BackColor = Color.FromArgb(192, 255, 192);

                notesHeaderLabel.Text = readingHeading;
                break;

            case NoteFolder.SpreadNotesRuntime:
                folderName = owner.GetHost().GetFolderName();
                noteIndex = owner.GetNoteIndex();
                showSecondaryText = owner.GetShowSecondaryText();

                // The card pane is kept only when the main form reports a reading file;
                // readingFileName is set only here, and it later routes loads and saves to that
                // reading.
                if (AppHelper.MainForm.GetReadingFileName() != string.Empty)
                {
                    // Passing false leaves the panel as designed; HideCardPanel never shows a
                    // hidden panel again.
                    HideCardPanel(false);

                    parentIndex = owner.GetParentIndex();
                    spreadIndex = AppHelper.MainForm.GetSpreadIndex(owner);
                    readingFileName = AppHelper.MainForm.GetReadingFileName();

                    notesTitleLabel.BackColor = Color.LightBlue;
                    notesSubtitleLabel.BackColor = Color.LightBlue;
                    notesHeaderLabel.Text = spreadHeading;

                    // The card side shows the host's note profile, the one SaveCardClick saves to.
                    ColorProfile profile = owner.GetHost().GetProfile();
                    if (profile == ColorProfile.Lwb)
                    {
                        cardTitleLabel.BackColor = AppHelper.GetLwbColour();
                        cardSubtitleLabel.BackColor = AppHelper.GetLwbColour();
                        cardHeaderLabel.Text = lwbHeading;
                    }
                    else if (profile == ColorProfile.Personal)
                    {
                        cardTitleLabel.BackColor = AppHelper.GetPersonalColour();
                        cardSubtitleLabel.BackColor = AppHelper.GetPersonalColour();
                        cardHeaderLabel.Text = personalHeading;
                    }
                    else if (profile == ColorProfile.Universal)
                    {
                        cardTitleLabel.BackColor = AppHelper.GetUniversalColour();
                        cardSubtitleLabel.BackColor = AppHelper.GetUniversalColour();
                        cardHeaderLabel.Text = universalHeading;
                    }
                }
                else
                {
                    HideCardPanel(true);
                }
                break;

            // The three settings kinds show only the notes pane, coloured and headed after the
            // kind.
            case NoteFolder.LwbNotes:
            case NoteFolder.PersonalNotes:
            case NoteFolder.UniversalNotes:
                folderName = owner.GetHost().GetFolderName();
                noteIndex = owner.GetNoteIndex();
                showSecondaryText = owner.GetShowSecondaryText();

                HideCardPanel(true);

                if (folder == NoteFolder.LwbNotes)
                {
                    notesTitleLabel.BackColor = AppHelper.GetLwbColour();
                    notesSubtitleLabel.BackColor = AppHelper.GetLwbColour();
                    notesHeaderLabel.Text = lwbHeading;
                }
                else if (folder == NoteFolder.PersonalNotes)
                {
                    notesTitleLabel.BackColor = AppHelper.GetPersonalColour();
                    notesSubtitleLabel.BackColor = AppHelper.GetPersonalColour();
                    notesHeaderLabel.Text = personalHeading;
                }
                else
                {
                    notesTitleLabel.BackColor = AppHelper.GetUniversalColour();
                    notesSubtitleLabel.BackColor = AppHelper.GetUniversalColour();
                    notesHeaderLabel.Text = universalHeading;
                }
                break;

            default:
                throw new Exception(StringLookup.Get(1635198236) + folder.ToString());
        }

        LoadNoteText();
    }

    /// <summary>
    /// Hiding stretches the notes panel down to where the card panel ended: with the designer
    /// layout, top 40 and card bottom 332 + 314 = 646, its height goes from 293 to 606, and the
    /// anchored notes host grows with it.
    /// </summary>
    private void HideCardPanel(bool hide)
    {
        if (hide)
        {
            cardPanel.Visible = false;
            notesPanel.Height = cardPanel.Bottom - notesPanel.Top;
        }
    }

    /// <summary>
    /// Fills labels and panes from the store that LoadNote's fields select, with
    /// suppressChangeEvents set so the filling marks nothing unsaved. Any exception replaces the
    /// notes pane's text with the error message, disables that pane and both Save buttons, and
    /// clears the unsaved flags.
    /// </summary>
    private void LoadNoteText()
    {
        try
        {
            suppressChangeEvents = true;

            if (folder == NoteFolder.ReadingNotesRuntime)
            {
                NoteDatabase database = new NoteDatabase();
                database.Open(readingNotesFile);

                notesTitleLabel.Text = Path.GetFileNameWithoutExtension(readingNotesFile);
                // The subtitle puts the cell number first and the layout number second; the row
                // filter below uses the same two numbers in the other order.
                notesSubtitleLabel.Text = StringLookup.Get(1635160098) + cellNumber.ToString() + StringLookup.Get(1635160110) + layoutNumber.ToString();

                DataView view = database.GetNoteView();
                view.RowFilter = StringLookup.Get(1635249581) +
                                 layoutNumber.ToString() +
                                 StringLookup.Get(1635203386) +
                                 cellNumber.ToString();

                // Only the first matching row is shown; with no match the notes pane is left
                // untouched.
                if (view.Count > 0)
                {
                    DataRowView row = view[0];
                    ShowXaml(Convert.ToString(row[StringLookup.Get(1635227688)]), true);
                }
            }
            else
            {
                string path = string.Empty;

                if (!string.IsNullOrEmpty(readingFileName))
                {
                    // A fresh ConfigNode is opened here, separate from the main form's reading
                    // that SaveNotesClick writes to.
                    ConfigNode reading = new ConfigNode();

                    path = AppHelper.GetDataFolder() +
                           Path.DirectorySeparatorChar +
                           readingFileName;

                    // The last four characters, lower-cased, are compared with the extension, and
                    // it is appended when they differ.
                    if (path.ToLower().Substring(path.Length - 4) != StringLookup.Get(1635221802))
                    {
                        path += StringLookup.Get(1635221802);
                    }

                    reading.Open(path);

                    DataView view = reading.GetHeaderView();

                    if (view.Count > 0)
                    {
                        DataRowView header = view[0];
                        notesTitleLabel.Text = Convert.ToString(header[StringLookup.Get(1635247212)]);
                    }

                    // Filtered to the row for spreadIndex and parentIndex; its first row gives the
                    // notes subtitle and the notes pane's text.
                    view = reading.GetCardsView();
                    view.RowFilter = StringLookup.Get(1635249581) +
                                     spreadIndex.ToString() +
                                     StringLookup.Get(1635205109) +
                                     parentIndex.ToString();

                    if (view.Count > 0)
                    {
                        DataRowView row = view[0];
                        notesSubtitleLabel.Text = Convert.ToString(row[StringLookup.Get(1635221577)]);
                        ShowXaml(Convert.ToString(row[StringLookup.Get(1635221628)]), true);
                    }
                }

                Label titleLabel;
                bool notesSide;

                // For a spread note loaded with a reading file open, the owner's note text belongs
                // on the card side; otherwise on the notes side.
                if (!string.IsNullOrEmpty(readingFileName))
                {
                    titleLabel = cardSubtitleLabel;
                    notesSide = false;
                }
                else
                {
                    titleLabel = notesSubtitleLabel;
                    notesSide = true;
                }

                string title = string.Empty;
                string text = string.Empty;

                // Only an object whose exact type is NoteWindow supplies title and text; anything
                // else returns here, leaving labels and panes as far as they were filled.
                if (note.GetType() == typeof(NoteWindow))
                {
                    NoteWindow owner = note;

                    title = owner.GetTitle();
                    text = owner.GetDisplayText();
                }
                else
                {
                    return;
                }

                // set the label
                if (title != string.Empty)
                {
                    titleLabel.Text = title;
                }
                else
                {
                    // With an empty title, the label is built from a translated lookup word, a
                    // lookup separator and noteIndex.
                    titleLabel.Text = Localizer.Translate(StringLookup.Get(1635160155)) + StringLookup.Get(1635225698) + noteIndex.ToString();
                }

                // A pair of lookup strings around a translated word then marks whether the
                // secondary or the primary text is shown.
                if (showSecondaryText)
                {
                    titleLabel.Text = titleLabel.Text + StringLookup.Get(1635250987) + Localizer.Translate(StringLookup.Get(1635199611)) + StringLookup.Get(1635251024);
                }
                else
                {
                    titleLabel.Text = titleLabel.Text + StringLookup.Get(1635250987) + Localizer.Translate(StringLookup.Get(1635160139)) + StringLookup.Get(1635251024);
                }

                // set the contents
                if (showSecondaryText)
                {
                    ShowXaml(text, notesSide);
                }
                else
                {
                    ShowXaml(text, notesSide);
                }
            }
        }
        catch (Exception ex)
        {
            // SetText runs while changes are still suppressed, so the error message itself does
            // not count as an edit.
            cardChanged = false;
            notesChanged = false;

            notesBox.SetText(ex.Message);
            notesBox.IsEnabled = false;
            saveNotesButton.Enabled = false;
            saveCardButton.Enabled = false;
        }
        finally
        {
            // Reset in finally so later typing counts even after an error or the early return.
            suppressChangeEvents = false;
        }
    }

    /// <summary>
    /// Scales cardImage to fill cardPicture by width or by height, as FitsWidth decides, keeping
    /// its aspect ratio, then shrinks it to 90 percent and centres it. For a 400 × 600 image when
    /// FitsWidth returns false: height 260 and width 260 × 0.667 ≈ 173.3, shrunk to 156 × 234,
    /// placed at x = (213 − 156) / 2 = 28.5 and y = (260 − 234) / 2 = 13.
    /// </summary>
    private void PaintCardImage(object sender, PaintEventArgs e)
    {
        float scaledWidth;
        float scaledHeight;
        Graphics g = e.Graphics;

        if (cardImage != null)
        {
            RectangleF source = new RectangleF(0.0f, 0.0f, cardImage.Width, cardImage.Height);
            float aspectRatio = source.Width / source.Height;

            scaledWidth = 0.0f;
            scaledHeight = 0.0f;
            float x = 0.0f;
            float y = 0.0f;

            if (AppHelper.FitsWidth(new RectangleF(0.0f, 0.0f, cardPicture.Width, cardPicture.Height), source))
            {
                scaledWidth = cardPicture.Width;
                scaledHeight = scaledWidth / aspectRatio;
            }
            else
            {
                scaledHeight = cardPicture.Height;
                scaledWidth = scaledHeight * aspectRatio;
            }

            // Shrink the image by 10 percent
            scaledWidth *= 0.9f;
            scaledHeight *= 0.9f;

            // Half the leftover space on each side centres the image in the picture box.
            x = (cardPicture.Width - scaledWidth) * 0.5f;
            y = (cardPicture.Height - scaledHeight) * 0.5f;

            RectangleF renderRectangle = new RectangleF(x, y, scaledWidth, scaledHeight);

            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(cardImage, renderRectangle, source, GraphicsUnit.Pixel);
        }
    }

    /// <summary>
    /// Hands each key-down message, 0x100 (WM_KEYDOWN) or 0x104 (WM_SYSKEYDOWN), to the
    /// application's shared key handler along with the main form, then lets the base class process
    /// the key as usual.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (msg.Msg == 0x100 || msg.Msg == 0x104)
        {
            KeyEventArgs keyEvent = new KeyEventArgs(keyData);

            AppHelper.HandleKeyDown(AppHelper.MainForm, this, keyEvent, true);
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Sets the reading direction from the program's culture check, caches the five headings that
    /// LoadNote later puts on the header labels, and translates the button captions; both panes
    /// share one lookup for Save and one for Edit.
    /// </summary>
    private void LocaliseControls()
    {
        if (Program.IsRightToLeftCulture())
        {
            RightToLeft = RightToLeft.Yes;
        }
        else
        {
            RightToLeft = RightToLeft.No;
        }

        lwbHeading = Localizer.Translate(StringLookup.Get(1635253130));
        personalHeading = Localizer.Translate(StringLookup.Get(1635253173));
        readingHeading = Localizer.Translate(StringLookup.Get(1635221904));
        spreadHeading = Localizer.Translate(StringLookup.Get(1635221938));
        universalHeading = Localizer.Translate(StringLookup.Get(1635228528));

        closeButton.Text = Localizer.Translate(StringLookup.Get(1635227194));
        saveCardButton.Text = Localizer.Translate(StringLookup.Get(1635221895));
        saveNotesButton.Text = Localizer.Translate(StringLookup.Get(1635221895));
        editCardButton.Text = Localizer.Translate(StringLookup.Get(1635223934));
        editNotesButton.Text = Localizer.Translate(StringLookup.Get(1635223934));
    }

    /// <summary>
    /// Turns content into XAML with BuildXamlDocument, wraps it in an opening and a closing lookup
    /// string when its first 13 characters, lower-cased, differ from the expected start, parses it
    /// into a FlowDocument and sets it on the chosen pane. A result shorter than 13 characters
    /// makes Substring throw, which LoadNoteText's catch then handles.
    /// </summary>
    private void ShowXaml(string content, bool notesSide)
    {
        string xaml = XamlTextHelper.BuildXamlDocument(content, false);

        if (xaml.Substring(0, 13).ToLower() != StringLookup.Get(1635230163))
        {
            xaml = StringLookup.Get(1635160181) + xaml + StringLookup.Get(1635230200);
        }

        FlowDocument flow = XamlTextHelper.ParseFlowDocument(xaml);

        if (notesSide)
        {
            notesBox.SetDocument(flow);
            return;
        }

        cardBox.SetDocument(flow);
    }

    /// <summary>
    /// Ignored during LoadNoteText; otherwise any change marks the card unsaved, even one that is
    /// undone later.
    /// </summary>
    private void CardTextChanged(object sender, EventArgs e)
    {
        if (!suppressChangeEvents)
        {
            cardChanged = true;
        }
    }

    private void NotesTextChanged(object sender, EventArgs e)
    {
        if (!suppressChangeEvents)
        {
            notesChanged = true;
        }
    }

    /// <summary>
    /// Keeps the pane, its Save button and the inverse Edit button in step, so after this call
    /// exactly one of Save and Edit is enabled.
    /// </summary>
    private void SetCardEditable(bool editable)
    {
        cardEditable = editable;

        cardBox.IsEnabled = cardEditable;
        saveCardButton.Enabled = cardEditable;
        editCardButton.Enabled = !cardEditable;
    }

    private void SetNotesEditable(bool editable)
    {
        notesEditable = editable;

        notesBox.IsEnabled = notesEditable;
        saveNotesButton.Enabled = notesEditable;
        editNotesButton.Enabled = !notesEditable;
    }

    /// <summary>
    /// components is disposed only when disposing and set; the base call then disposes the form and
    /// its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the fixed 648 × 648 frame holding a tall side picture, the card picture, the notes
    /// panel above the card panel, and the close button, and wires the buttons, the card picture's
    /// paint and the form's closing, load and paint events. The frame has no anchors, so when
    /// FormLoad resizes the form it moves by half of the size change and keeps its offset from the
    /// centre.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(NotesForm));
        saveNotesButton = new Button();
        notesTitleLabel = new Label();
        saveCardButton = new Button();
        cardTitleLabel = new Label();
        notesPanel = new Panel();
        notesHost = new System.Windows.Forms.Integration.ElementHost();
        editNotesButton = new Button();
        notesHeaderLabel = new Label();
        notesSubtitleLabel = new Label();
        cardPanel = new Panel();
        cardHost = new System.Windows.Forms.Integration.ElementHost();
        editCardButton = new Button();
        cardHeaderLabel = new Label();
        cardSubtitleLabel = new Label();
        framePanel = new Panel();
        cardPicture = new PictureBox();
        closeButton = new Button();
        sidePicture = new PictureBox();
        notesPanel.SuspendLayout();
        cardPanel.SuspendLayout();
        framePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)cardPicture).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sidePicture).BeginInit();
        SuspendLayout();
        //
        // saveNotesButton
        //
        saveNotesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        saveNotesButton.Image = (Image)resources.GetObject(StringLookup.Get(1635160548));
        saveNotesButton.ImageAlign = ContentAlignment.MiddleLeft;
        saveNotesButton.Location = new Point(320, 256);
        saveNotesButton.Name = StringLookup.Get(1635160351);
        saveNotesButton.Size = new Size(94, 30);
        saveNotesButton.TabIndex = 2;
        saveNotesButton.Text = StringLookup.Get(1635221895);
        saveNotesButton.UseVisualStyleBackColor = true;
        saveNotesButton.Click += new EventHandler(SaveNotesClick);
        //
        // notesTitleLabel
        //
        notesTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        notesTitleLabel.BackColor = Color.LightBlue;
        notesTitleLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        notesTitleLabel.ForeColor = Color.Black;
        notesTitleLabel.Location = new Point(21, 35);
        notesTitleLabel.Name = StringLookup.Get(1635160332);
        notesTitleLabel.Size = new Size(393, 23);
        notesTitleLabel.TabIndex = 1;
        notesTitleLabel.Text = StringLookup.Get(1635160382);
        notesTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // saveCardButton
        //
        saveCardButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        saveCardButton.Image = (Image)resources.GetObject(StringLookup.Get(1635160400));
        saveCardButton.ImageAlign = ContentAlignment.MiddleLeft;
        saveCardButton.Location = new Point(319, 278);
        saveCardButton.Name = StringLookup.Get(1635160398);
        saveCardButton.Size = new Size(94, 30);
        saveCardButton.TabIndex = 4;
        saveCardButton.Text = StringLookup.Get(1635221895);
        saveCardButton.UseVisualStyleBackColor = true;
        saveCardButton.Click += new EventHandler(SaveCardClick);
        //
        // cardTitleLabel
        //
        cardTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cardTitleLabel.BackColor = Color.LightBlue;
        cardTitleLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        cardTitleLabel.ForeColor = Color.Black;
        cardTitleLabel.Location = new Point(21, 33);
        cardTitleLabel.Name = StringLookup.Get(1635160418);
        cardTitleLabel.Size = new Size(392, 26);
        cardTitleLabel.TabIndex = 3;
        cardTitleLabel.Text = StringLookup.Get(1635160723);
        cardTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // notesPanel
        //
        notesPanel.Controls.Add(notesHost);
        notesPanel.Controls.Add(editNotesButton);
        notesPanel.Controls.Add(notesHeaderLabel);
        notesPanel.Controls.Add(notesSubtitleLabel);
        notesPanel.Controls.Add(saveNotesButton);
        notesPanel.Controls.Add(notesTitleLabel);
        notesPanel.Location = new Point(213, 40);
        notesPanel.Name = StringLookup.Get(1635160711);
        notesPanel.Size = new Size(435, 293);
        notesPanel.TabIndex = 5;
        //
        // notesHost
        //
        notesHost.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        notesHost.Location = new Point(21, 88);
        notesHost.Name = StringLookup.Get(1635197600);
        notesHost.Size = new Size(392, 162);
        notesHost.TabIndex = 6;
        notesHost.Text = StringLookup.Get(1635197600);
        notesHost.Child = null;
        //
        // editNotesButton
        //
        editNotesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        editNotesButton.Image = (Image)resources.GetObject(StringLookup.Get(1635160752));
        editNotesButton.ImageAlign = ContentAlignment.MiddleLeft;
        editNotesButton.Location = new Point(220, 256);
        editNotesButton.Name = StringLookup.Get(1635160745);
        editNotesButton.Size = new Size(94, 30);
        editNotesButton.TabIndex = 5;
        editNotesButton.Text = StringLookup.Get(1635223934);
        editNotesButton.UseVisualStyleBackColor = true;
        editNotesButton.Click += new EventHandler(EditNotesClick);
        //
        // notesHeaderLabel
        //
        notesHeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        notesHeaderLabel.BackColor = Color.Black;
        notesHeaderLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        notesHeaderLabel.ForeColor = Color.White;
        notesHeaderLabel.Location = new Point(0, 8);
        notesHeaderLabel.Name = StringLookup.Get(1635160796);
        notesHeaderLabel.Size = new Size(435, 23);
        notesHeaderLabel.TabIndex = 4;
        notesHeaderLabel.Text = StringLookup.Get(1635160783);
        notesHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // notesSubtitleLabel
        //
        notesSubtitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        notesSubtitleLabel.BackColor = Color.LightBlue;
        notesSubtitleLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        notesSubtitleLabel.ForeColor = Color.Black;
        notesSubtitleLabel.Location = new Point(21, 61);
        notesSubtitleLabel.Name = StringLookup.Get(1635160825);
        notesSubtitleLabel.Size = new Size(393, 23);
        notesSubtitleLabel.TabIndex = 3;
        notesSubtitleLabel.Text = StringLookup.Get(1635160382);
        notesSubtitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // cardPanel
        //
        cardPanel.Controls.Add(cardHost);
        cardPanel.Controls.Add(editCardButton);
        cardPanel.Controls.Add(cardHeaderLabel);
        cardPanel.Controls.Add(cardSubtitleLabel);
        cardPanel.Controls.Add(cardTitleLabel);
        cardPanel.Controls.Add(saveCardButton);
        cardPanel.Location = new Point(213, 332);
        cardPanel.Name = StringLookup.Get(1635160811);
        cardPanel.Size = new Size(434, 314);
        cardPanel.TabIndex = 6;
        //
        // cardHost
        //
        cardHost.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        cardHost.Location = new Point(21, 93);
        cardHost.Name = StringLookup.Get(1635198510);
        cardHost.Size = new Size(392, 179);
        cardHost.TabIndex = 7;
        cardHost.Text = StringLookup.Get(1635198510);
        cardHost.Child = null;
        //
        // editCardButton
        //
        editCardButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        editCardButton.Image = (Image)resources.GetObject(StringLookup.Get(1635160603));
        editCardButton.ImageAlign = ContentAlignment.MiddleLeft;
        editCardButton.Location = new Point(219, 278);
        editCardButton.Name = StringLookup.Get(1635160631);
        editCardButton.Size = new Size(94, 30);
        editCardButton.TabIndex = 6;
        editCardButton.Text = StringLookup.Get(1635223934);
        editCardButton.UseVisualStyleBackColor = true;
        editCardButton.Click += new EventHandler(EditCardClick);
        //
        // cardHeaderLabel
        //
        cardHeaderLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cardHeaderLabel.BackColor = Color.Black;
        cardHeaderLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        cardHeaderLabel.ForeColor = Color.White;
        cardHeaderLabel.Location = new Point(0, 6);
        cardHeaderLabel.Name = StringLookup.Get(1635160617);
        cardHeaderLabel.Size = new Size(434, 23);
        cardHeaderLabel.TabIndex = 5;
        cardHeaderLabel.Text = StringLookup.Get(1635160783);
        cardHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // cardSubtitleLabel
        //
        cardSubtitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        cardSubtitleLabel.BackColor = Color.LightBlue;
        cardSubtitleLabel.Font = new Font(StringLookup.Get(1635209487), 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        cardSubtitleLabel.ForeColor = Color.Black;
        cardSubtitleLabel.Location = new Point(21, 62);
        cardSubtitleLabel.Name = StringLookup.Get(1635160664);
        cardSubtitleLabel.Size = new Size(392, 26);
        cardSubtitleLabel.TabIndex = 5;
        cardSubtitleLabel.Text = StringLookup.Get(1635160723);
        cardSubtitleLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // framePanel
        //
        framePanel.Anchor = AnchorStyles.None;
        framePanel.BorderStyle = BorderStyle.FixedSingle;
        framePanel.Controls.Add(cardPicture);
        framePanel.Controls.Add(notesPanel);
        framePanel.Controls.Add(closeButton);
        framePanel.Controls.Add(cardPanel);
        framePanel.Controls.Add(sidePicture);
        framePanel.Location = new Point(185, 44);
        framePanel.Name = StringLookup.Get(1635198666);
        framePanel.Size = new Size(648, 648);
        framePanel.TabIndex = 7;
        //
        // cardPicture
        //
        cardPicture.BackColor = Color.Black;
        cardPicture.Location = new Point(0, 150);
        cardPicture.Name = StringLookup.Get(1635229395);
        cardPicture.Size = new Size(213, 260);
        cardPicture.TabIndex = 8;
        cardPicture.TabStop = false;
        cardPicture.Paint += new PaintEventHandler(PaintCardImage);
        //
        // closeButton
        //
        closeButton.Location = new Point(531, 3);
        closeButton.Name = StringLookup.Get(1635160649);
        closeButton.Size = new Size(112, 36);
        closeButton.TabIndex = 7;
        closeButton.Text = StringLookup.Get(1635227194);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += new EventHandler(CloseButtonClick);
        //
        // sidePicture
        //
        sidePicture.BackColor = Color.Black;
        sidePicture.Location = new Point(0, 0);
        sidePicture.Name = StringLookup.Get(1635160696);
        sidePicture.Size = new Size(213, 668);
        sidePicture.TabIndex = 9;
        sidePicture.TabStop = false;
        //
        // NotesForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1132, 756);
        Controls.Add(framePanel);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon)resources.GetObject(StringLookup.Get(1635197655));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringLookup.Get(1635160686);
        StartPosition = FormStartPosition.Manual;
        FormClosing += new FormClosingEventHandler(ConfirmClose);
        Load += new EventHandler(FormLoad);
        Paint += new PaintEventHandler(PaintBackground);
        notesPanel.ResumeLayout(false);
        cardPanel.ResumeLayout(false);
        framePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)cardPicture).EndInit();
        ((System.ComponentModel.ISupportInitialize)sidePicture).EndInit();
        ResumeLayout(false);
    }
}
