/*
 * Lets a user browse other users' profiles in a grid and an embedded browser, and edit their own
 * profile on a second tab. On load, a background thread creates the SOAP client, subscribes three
 * completion handlers and requests the user list. When that list arrives it is bound to the grid,
 * and for a logged-in user a second request fetches their own record, which FillForm copies into
 * the editing controls. The completion handlers pass all control work to the UI thread through
 * Invoke. The hasChanges flag, set by every edit and cleared after a load or a successful save,
 * drives the save prompt on close.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Web;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using SD = System.Drawing;
using System.Windows.Forms.Integration;
using App;

/// <summary>
/// Form shell for the two tabs; all network work goes through soapClient and lands back here
/// through the completion handlers.
/// </summary>
public sealed class ProfileEditorForm : RoundedBackgroundForm
{
    /// <summary>
    /// Assigned in LoadUsers on the background thread and reused by SaveProfile, so saving only
    /// works once Load has started that thread; a null client throws inside SaveProfile's try and
    /// is shown as an error.
    /// </summary>
    Em2013SoapClient soapClient;

    /// <summary>
    /// Tracks the same image the avatar picture box shows; SetAvatarImage keeps the two in step.
    /// </summary>
    Image avatarImage;

    /// <summary>
    /// Set by text, color, image and clear edits; cleared at the end of FillForm and after the
    /// server confirms a save.
    /// </summary>
    bool hasChanges;

    /// <summary>
    /// Set once closing goes ahead, so late completion handlers return early instead of touching a
    /// closing form.
    /// </summary>
    bool isClosing;

    private IContainer components;

    private TextBox userNameTextBox;

    private Label userNameLabel;

    private Label fullNameLabel;

    private TextBox fullNameTextBox;

    private PictureBox avatarPictureBox;

    private PictureBox avatarFramePictureBox;

    private Label backColorLabel;

    private Label foreColorLabel;

    private ComboBox backColorComboBox;

    private ComboBox foreColorComboBox;

    private Label colorPreviewLabel;

    private Label noteLabel;

    private TextBox bioTextBox;

    private Label bioLabel;

    private GroupBox profileGroupBox;

    private Label extraInfoLabel;

    private TextBox extraInfoTextBox;

    private CheckBox optionCheckBox;

    private PictureBox statusPictureBox;

    private PictureBox statusFramePictureBox;

    private Button saveButton;

    private Button browseImageButton;

    private TabControl tabControl;

    private TabPage usersTabPage;

    private TabPage profileTabPage;

    private WebBrowser profileBrowser;

    private Label hintLabel;

    /// <summary>
    /// Grid of users; three flag columns are painted as icons and one text column as a
    /// hover-underlined link by ResultsGrid_CellPainting.
    /// </summary>
    private ResultsGrid resultsGrid;

    /// <summary>
    /// Its three image keys are set in InitializeComponent to the same lookup strings as the flag
    /// column names, so a column's Name picks its icon.
    /// </summary>
    private ImageList columnImageList;

    private Label remainingCharsLabel;

    private CheckBox extraOptionCheckBox;

    private Button clearImageButton;

    private Label imageSizeLabel;

    private ElementHost toolbarHost;
    private ToolbarControl toolbar;

    /// <summary>
    /// Builds the controls only, leaving the grid and the selected tab at their designer settings.
    /// </summary>
    public ProfileEditorForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Hides grid lines and locks column widths, then opens the profile tab (index 1) when asked,
    /// otherwise the users tab (index 0).
    /// </summary>
    public ProfileEditorForm(bool showProfileTab)
    {
        InitializeComponent();
        resultsGrid.SetShowGridLines(false);
        resultsGrid.AllowUserToResizeColumns = false;
        if (showProfileTab)
        {
            tabControl.SelectedIndex = 1;
            return;
        }
        tabControl.SelectedIndex = 0;
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        SaveProfile();
    }

    /// <summary>
    /// Marks the avatar as removed: Tag holds the lookup marker string that SaveProfile treats as
    /// "image changed, no bytes", which differs from a null Tag, meaning untouched.
    /// </summary>
    private void ClearImageButton_Click(object sender, EventArgs e)
    {
        SetAvatarImage(null);
        avatarPictureBox.Tag = StringLookup.Get(1635163781);
        clearImageButton.Enabled = false;
        imageSizeLabel.Text = string.Empty;
        hasChanges = true;
    }

    /// <summary>
    /// Swaps the shown image and disposes the old one unless it is the same instance, so the
    /// picture box owns whatever image it currently displays.
    /// </summary>
    private void SetAvatarImage(Image image)
    {
        Image previousImage = avatarPictureBox.Image;
        avatarPictureBox.Image = image;
        avatarImage = image;
        if (previousImage != null && previousImage != image)
        {
            previousImage.Dispose();
        }
    }

    /// <summary>
    /// Loads a chosen file, shows its original size, displays a copy scaled with a 130 argument to
    /// fit the 130x130 picture box, and stores the file path in Tag so SaveProfile can reread the
    /// full image.
    /// </summary>
    private void BrowseImageButton_Click(object sender, EventArgs e)
    {
        try
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            try
            {
                openFileDialog.Title = Localizer.Translate(StringLookup.Get(1635163831));
                string filter = string.Empty;
                filter += StringLookup.Get(1635163819);
                openFileDialog.Filter = filter;
                openFileDialog.AddExtension = true;
                DialogResult dialogResult = openFileDialog.ShowDialog(this);
                // Processes pending window messages, such as repaints of the area the dialog
                // covered, before the image work starts.
                System.Windows.Forms.Application.DoEvents();
                if (dialogResult != DialogResult.Cancel && openFileDialog.FileName != string.Empty)
                {
                    Bitmap bitmap;
                    using (Image image = AppHelper.LoadImage(openFileDialog.FileName))
                    {
                        // The label gets the source width and height joined by a lookup separator,
                        // taken before resizing, so an 800 by 600 file reports 800 and 600 even
                        // though a smaller copy is shown.
                        imageSizeLabel.Text = string.Concat(image.Width.ToString(), StringLookup.Get(1635250502), image.Height.ToString());
                        // The resized copy is used after the using block disposes the source, so
                        // it must be a separate image; ownership passes to the picture box.
                        bitmap = AppHelper.ResizeImage(image, 130);
                    }
                    SetAvatarImage(bitmap);
                    avatarPictureBox.Tag = openFileDialog.FileName;
                    clearImageButton.Enabled = true;
                    hasChanges = true;
                }
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// The combo lists hold KnownColor names, so FromName maps the selected item back to that color
    /// for the preview label.
    /// </summary>
    private void BackColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            colorPreviewLabel.BackColor = Color.FromName(backColorComboBox.SelectedItem.ToString());
            hasChanges = true;
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    private void ForeColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            colorPreviewLabel.ForeColor = Color.FromName(foreColorComboBox.SelectedItem.ToString());
            hasChanges = true;
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Hover styling is computed from the mouse position while painting, so the grid is repainted
    /// whenever the pointer moves between cells or the view scrolls.
    /// </summary>
    private void ResultsGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
    {
        resultsGrid.Refresh();
    }

    private void ResultsGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
    {
        resultsGrid.Refresh();
    }

    /// <summary>
    /// Custom painting for two kinds of column. The three flag columns draw their 18x18 icon only
    /// when the value converts to true, and mark the event handled whether or not an icon was
    /// drawn. The link column draws its text in blue.
    /// </summary>
    private void ResultsGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        if (e.ColumnIndex == resultsGrid.Columns[StringLookup.Get(1635163673)].Index || e.ColumnIndex == resultsGrid.Columns[StringLookup.Get(1635163656)].Index || e.ColumnIndex == resultsGrid.Columns[StringLookup.Get(1635196398)].Index)
        {
            if (e.Value != null && e.Value != DBNull.Value)
            {
                Graphics graphics = e.Graphics;
                SD.Rectangle cellBounds = e.CellBounds;
                // The icon sits 3 pixels in from the cell's top-left corner; the source rectangle
                // takes the full 18x18 image.
                SD.Rectangle targetRectangle = new SD.Rectangle(cellBounds.X + 3, cellBounds.Y + 3, 18, 18);
                SD.Rectangle sourceRectangle = new SD.Rectangle(0, 0, 18, 18);
                if (Convert.ToBoolean(e.Value))
                {
                    Image icon = columnImageList.Images[resultsGrid.Columns[e.ColumnIndex].Name];
                    graphics.DrawImage(icon, targetRectangle, sourceRectangle, GraphicsUnit.Pixel);
                }
            }
            e.Handled = true;
            return;
        }
        if (e.ColumnIndex == resultsGrid.Columns[StringLookup.Get(1635163702)].Index)
        {
            Graphics graphics = e.Graphics;
            string userName = Convert.ToString(resultsGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            StringFormat stringFormat = StringFormat.GenericDefault;
            SizeF textSize = graphics.MeasureString(userName, e.CellStyle.Font);
            SD.Rectangle cellBounds = e.CellBounds;
            // Centres the text vertically: for a cell at Y=100 with Height=23 and text 13 high, Y
            // is 100 + 11 (integer half of 23) - 6.5 = 104.5; X is indented 2 pixels.
            System.Drawing.RectangleF textRectangle = new System.Drawing.RectangleF((float)cellBounds.X + 2f, (float)cellBounds.Y + (float)(cellBounds.Height / 2) - textSize.Height / 2f, (float)cellBounds.Width, (float)cellBounds.Height);
            SD.Point screenPoint = new SD.Point((int)textRectangle.X, (int)textRectangle.Y);
            // The text rectangle is in grid coordinates, so it is converted to screen coordinates
            // before being compared with Control.MousePosition.
            screenPoint = resultsGrid.PointToScreen(screenPoint);
            SD.Rectangle screenRectangle = new SD.Rectangle(screenPoint.X, screenPoint.Y, (int)textRectangle.Width, (int)textRectangle.Height);
            Font font = e.CellStyle.Font;
            if (screenRectangle.Contains(Control.MousePosition))
            {
                // Hovering switches to bold and underlined text; otherwise the cell style's font
                // is used unchanged.
                font = new Font(font, FontStyle.Bold | FontStyle.Underline);
            }
            SolidBrush solidBrush = new SolidBrush(Color.Blue);
            try
            {
                graphics.DrawString(userName, font, solidBrush, textRectangle, stringFormat);
            }
            finally
            {
                solidBrush.Dispose();
            }
            e.Handled = true;
        }
    }

    private void ResultsGrid_Scroll(object sender, ScrollEventArgs e)
    {
        resultsGrid.Refresh();
    }

    /// <summary>
    /// Shows the selected user's page: the cell value used as the user name is URL-encoded and
    /// appended to a lookup prefix, and the browser navigates there. With no selected row, nothing
    /// happens.
    /// </summary>
    private void ResultsGrid_SelectionChanged(object sender, EventArgs e)
    {
        if (resultsGrid.SelectedRows.Count == 0)
        {
            return;
        }
        string userName = Convert.ToString(resultsGrid.SelectedRows[0].Cells[StringLookup.Get(1635163702)].Value);
        string url = string.Concat(StringLookup.Get(1635163681), HttpUtility.UrlEncode(userName));
        profileBrowser.Navigate(url);
    }

    /// <summary>
    /// Only a user-initiated close with unsaved edits prompts. Yes starts an asynchronous save and
    /// lets the form close, No closes without saving, and Cancel keeps the form open and leaves
    /// isClosing false.
    /// </summary>
    private void ProfileEditorForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (hasChanges && e.CloseReason == CloseReason.UserClosing)
        {
            string question = Localizer.Translate(StringLookup.Get(1635221718));
            DialogResult dialogResult = AppHelper.AskYesNoCancel(this, question);
            if (dialogResult == DialogResult.Yes)
            {
                SaveProfile();
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }
        isClosing = true;
    }

    private void ProfileEditorForm_KeyPress(object sender, KeyPressEventArgs e)
    {

    }

    /// <summary>
    /// KeyPreview is on, so F5 reloads the browser page even when another control has focus.
    /// </summary>
    private void ProfileEditorForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
        {
            profileBrowser.Refresh();
        }
    }

    /// <summary>
    /// Order matters: localization runs before the toolbar title is read from Text, and the color
    /// lists are filled before FillForm can select items in them. LoadUsers then runs on a new
    /// thread while the wait cursor shows until a completion handler resets it.
    /// </summary>
    private void ProfileEditorForm_Load(object sender, EventArgs e)
    {
        try
        {
            AppHelper.RestoreWindowPosition(this);
            ApplyLocalization();
            statusPictureBox.Image = Program.ThemeIcons.GetBusyImage();
            toolbar.SetTitle(Text, ToolbarControl.IconKind.PROFILE_ICON);
            resultsGrid.AddCellContentPainting(new DataGridViewCellPaintingEventHandler(ResultsGrid_CellPainting));
            FillColorLists();
            statusPictureBox.Image = Program.ThemeIcons.GetBusyImage();
            Cursor = Cursors.WaitCursor;
            Thread thread = new Thread(new ThreadStart(LoadUsers));
            thread.Start();
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Wired to both Move and Resize, so every change of position or size is saved.
    /// </summary>
    private void ProfileEditorForm_MoveOrResize(object sender, EventArgs e)
    {
        AppHelper.SaveWindowPosition(this);
    }

    private void ProfileEditorForm_Shown(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Runs on the background thread. The handlers are subscribed before the first request, so the
    /// users-list completion always finds them attached; each request carries a new GUID string as
    /// its last argument.
    /// </summary>
    private void LoadUsers()
    {
        soapClient = AppHelper.CreateSoapClient();
        soapClient.SubscribeGetUserForUserWithThumbCompleted(new GetUserForUserWithThumbCompletedEventHandler(OnGetUserCompleted));
        soapClient.SubscribeUpdateUserPlusWithImagesCompleted(new UpdateUserPlusWithImagesCompletedEventHandler(OnUpdateUserCompleted));
        soapClient.SubscribeGetUsersCompleted(new GetUsersCompletedEventHandler(OnGetUsersCompleted));
        soapClient.GetUsersAsync(Guid.NewGuid().ToString());
    }

    /// <summary>
    /// Delivers the current user's record to FillForm on the UI thread; any failure shows a generic
    /// translated message. The cursor and status icon are always reset afterwards.
    /// </summary>
    private void OnGetUserCompleted(object sender, GetUserForUserWithThumbCompletedEventArgs e)
    {
        if (this == null || base.IsDisposed || Disposing || isClosing)
        {
            return;
        }
        try
        {
            DataSet dataSet = e.GetDataSet();
            object[] arguments = new object[1];
            arguments[0] = dataSet;
            Invoke(new FillFormCallback(FillForm), arguments);
        }
        catch
        {
            string message = Localizer.Translate(StringLookup.Get(1635200381));
            ShowErrorOnUiThread(message);
        }
        finally
        {
            Invoke(new ResetCursorCallback(ResetCursor));
        }
    }

    /// <summary>
    /// Only a true result shows the success message and clears hasChanges; a false result leaves
    /// the edits marked unsaved without any message.
    /// </summary>
    private void OnUpdateUserCompleted(object sender, BoolCompletedEventArgs e)
    {
        if (this == null || base.IsDisposed || Disposing || isClosing)
        {
            return;
        }
        try
        {
            if (e.GetBoolResult())
            {
                string message = Localizer.Translate(StringLookup.Get(1635193265));
                AppHelper.ShowInfo(this, message);
                hasChanges = false;
            }
        }
        catch
        {
            string message = Localizer.Translate(StringLookup.Get(1635200381));
            ShowErrorOnUiThread(message);
        }
        finally
        {
            Invoke(new ResetCursorCallback(ResetCursor));
        }
    }

    /// <summary>
    /// Binds the list on the UI thread, then chains the request for the logged-in user's own
    /// record. This finally resets the cursor before that second request finishes; its own handler
    /// resets it again.
    /// </summary>
    private void OnGetUsersCompleted(object sender, GetUsersCompletedEventArgs e)
    {
        if (this == null || base.IsDisposed || Disposing || isClosing)
        {
            return;
        }
        try
        {
            DataSet dataSet = e.GetDataSet();
            object[] arguments = new object[1];
            arguments[0] = dataSet;
            Invoke(new BindGridCallback(BindUsersGrid), arguments);
            if (AppHelper.IsLoggedIn())
            {
                soapClient.GetUserForUserWithThumbAsync(AppHelper.GetUserName(), AppHelper.GetUserId(), Guid.NewGuid().ToString());
            }
        }
        catch (Exception exception)
        {
            Console.WriteLine(exception.Message);
            string message = Localizer.Translate(StringLookup.Get(1635200381));
            ShowErrorOnUiThread(message);
        }
        finally
        {
            Invoke(new ResetCursorCallback(ResetCursor));
        }
    }

    /// <summary>
    /// Expects the first table to contain the four columns named here; one gets width 220 and a
    /// translated header, and the other three are narrow 23-pixel icon columns with blank headers.
    /// </summary>
    private void BindUsersGrid(DataSet dataSet)
    {
        resultsGrid.DataSource = dataSet.Tables[0];
        resultsGrid.Columns[StringLookup.Get(1635190104)].Width = 220;
        resultsGrid.Columns[StringLookup.Get(1635163747)].Width = 23;
        resultsGrid.Columns[StringLookup.Get(1635163656)].Width = 23;
        resultsGrid.Columns[StringLookup.Get(1635196398)].Width = 23;
        resultsGrid.Columns[StringLookup.Get(1635190104)].HeaderText = Localizer.Translate(StringLookup.Get(1635163702));
        resultsGrid.Columns[StringLookup.Get(1635163747)].HeaderText = string.Empty;
        resultsGrid.Columns[StringLookup.Get(1635163656)].HeaderText = string.Empty;
        resultsGrid.Columns[StringLookup.Get(1635196398)].HeaderText = string.Empty;
    }

    /// <summary>
    /// 256 and 260 are the Win32 key-down and system-key-down messages, so application-wide
    /// shortcuts see every key press, including Alt combinations, before normal processing
    /// continues.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message message, Keys keys)
    {
        if (message.Msg == 256 || message.Msg == 260)
        {
            KeyEventArgs keyEventArgs = new KeyEventArgs(keys);
            AppHelper.HandleKeyDown(AppHelper.MainWindow, this, keyEventArgs, true);
        }
        return base.ProcessCmdKey(ref message, keys);
    }

    /// <summary>
    /// Builds the image arguments from Tag: null sends no bytes with imageChanged false, the clear
    /// marker sends null bytes with imageChanged true, and a file path is reread from disk and
    /// encoded as a full PNG plus a PNG thumbnail resized with a 130 argument. Both color combos
    /// need a selection, or ToString throws and the catch shows the error.
    /// </summary>
    private void SaveProfile()
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            statusPictureBox.Image = Program.ThemeIcons.GetBusyImage();
            byte[] imageBytes = null;
            byte[] thumbnailBytes = null;
            bool imageChanged = false;
            if (avatarPictureBox.Tag != null)
            {
                imageChanged = true;
                if (Convert.ToString(avatarPictureBox.Tag) != StringLookup.Get(1635163781))
                {
                    Image image = AppHelper.LoadImage(Convert.ToString(avatarPictureBox.Tag));
                    try
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            image.Save(memoryStream, ImageFormat.Png);
                            imageBytes = memoryStream.ToArray();
                        }
                        using (Image thumbnail = AppHelper.ResizeImage(image, 130))
                        {
                            using (MemoryStream thumbnailStream = new MemoryStream())
                            {
                                thumbnail.Save(thumbnailStream, ImageFormat.Png);
                                thumbnailBytes = thumbnailStream.ToArray();
                            }
                        }
                    }
                    finally
                    {
                        if (image != null)
                        {
                            image.Dispose();
                        }
                    }
                }
            }
            soapClient.UpdateUserPlusWithImagesAsync(AppHelper.GetUserId(), AppHelper.GetUserName(), fullNameTextBox.Text, userNameTextBox.Text, extraInfoTextBox.Text, optionCheckBox.Checked, foreColorComboBox.SelectedItem.ToString(), backColorComboBox.SelectedItem.ToString(), bioTextBox.Text, extraOptionCheckBox.Checked, imageBytes, thumbnailBytes, imageChanged, Guid.NewGuid().ToString());
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// Undoes the wait cursor and busy icon set by Load and SaveProfile; called through Invoke from
    /// the completion handlers.
    /// </summary>
    private void ResetCursor()
    {
        Cursor = Cursors.Default;
        statusPictureBox.Image = Program.ThemeIcons.GetIdleImage();
    }

    /// <summary>
    /// Mirrors the layout for right-to-left cultures, tab headers included, and replaces the
    /// designer texts with translated ones.
    /// </summary>
    private void ApplyLocalization()
    {
        if (Program.IsRightToLeftCulture())
        {
            RightToLeft = RightToLeft.Yes;
            tabControl.RightToLeftLayout = true;
        }
        else
        {
            RightToLeft = RightToLeft.No;
            tabControl.RightToLeftLayout = false;
        }
        userNameLabel.Text = Localizer.Translate(StringLookup.Get(1635163702));
        fullNameLabel.Text = Localizer.Translate(StringLookup.Get(1635247239));
        noteLabel.Text = Localizer.Translate(StringLookup.Get(1635164050));
        optionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635164035));
        bioLabel.Text = Localizer.Translate(StringLookup.Get(1635164081));
        extraInfoLabel.Text = Localizer.Translate(StringLookup.Get(1635241574));
        foreColorLabel.Text = Localizer.Translate(StringLookup.Get(1635164065));
        backColorLabel.Text = Localizer.Translate(StringLookup.Get(1635164113));
        colorPreviewLabel.Text = Localizer.Translate(StringLookup.Get(1635241405));
        saveButton.Text = Localizer.Translate(StringLookup.Get(1635221895));
        browseImageButton.Text = Localizer.Translate(StringLookup.Get(1635164097));
        extraOptionCheckBox.Text = Localizer.Translate(StringLookup.Get(1635164145));
        Text = Localizer.Translate(StringLookup.Get(1635216379));
        profileTabPage.Text = Localizer.Translate(StringLookup.Get(1635216366));
        usersTabPage.Text = Localizer.Translate(StringLookup.Get(1635216379));
        hintLabel.Text = Localizer.Translate(StringLookup.Get(1635164142));
    }

    /// <summary>
    /// Adds the named colors from AliceBlue through YellowGreen in enum order, which excludes the
    /// system colors listed before and after that range. Both combos receive the same list in the
    /// same order, which FillForm relies on.
    /// </summary>
    private void FillColorLists()
    {
        for (int i = Convert.ToInt32(KnownColor.AliceBlue); i <= Convert.ToInt32(KnownColor.YellowGreen); i++)
        {
            KnownColor knownColor = (KnownColor)i;
            ((ComboBox.ObjectCollection)backColorComboBox.Items).Add(knownColor.ToString());
            ((ComboBox.ObjectCollection)foreColorComboBox.Items).Add(knownColor.ToString());
        }
    }

    private void ShowError(string message)
    {
        AppHelper.ShowError(this, message);
    }

    /// <summary>
    /// Marshals an error message from a completion handler to the UI thread; a disposed form is
    /// skipped because Invoke would fail on it.
    /// </summary>
    private void ShowErrorOnUiThread(string message)
    {
        if (base.IsDisposed)
        {
            return;
        }
        object[] arguments = new object[1];
        arguments[0] = message;
        Invoke(new ShowErrorCallback(ShowError), arguments);
    }

    /// <summary>
    /// Copies the first row of the first table into the controls; an empty table set or an empty
    /// first table leaves the form untouched.
    /// </summary>
    private void FillForm(DataSet dataSet)
    {
        if (((DataTableCollection)dataSet.Tables).Count == 0)
        {
            return;
        }
        if (((DataRowCollection)dataSet.Tables[0].Rows).Count > 0)
        {
            DataRow dataRow = ((DataRowCollection)dataSet.Tables[0].Rows)[0];
            Convert.ToString(dataRow[StringLookup.Get(1635163933)]);
            string foreColorName = Convert.ToString(dataRow[StringLookup.Get(1635164065)]);
            string backColorName = Convert.ToString(dataRow[StringLookup.Get(1635164113)]);
            // Defaults used when a stored color name is empty; a DBNull field converts to an empty
            // string, so it also ends up as white text on black.
            Color foreColor = Color.White;
            Color backColor = Color.Black;
            string bio = Convert.ToString(dataRow[StringLookup.Get(1635164081)]);
            string userName = Convert.ToString(dataRow[StringLookup.Get(1635190104)]);
            string extraInfo = Convert.ToString(dataRow[StringLookup.Get(1635163747)]);
            string fullName = Convert.ToString(dataRow[StringLookup.Get(1635247239)]);
            optionCheckBox.Checked = Convert.ToBoolean(dataRow[StringLookup.Get(1635164035)]);
            extraOptionCheckBox.Checked = Convert.ToBoolean(dataRow[StringLookup.Get(1635163916)]);
            try
            {
                if (foreColorName != string.Empty)
                {
                    foreColor = Color.FromName(foreColorName);
                }
                if (backColorName != string.Empty)
                {
                    backColor = Color.FromName(backColorName);
                }
            }
            catch
            {
            }
            // One index walks both lists, valid because FillColorLists fills them identically. A
            // name matching no item leaves that combo's selection unchanged.
            for (int i = 0; i < ((ComboBox.ObjectCollection)foreColorComboBox.Items).Count; i++)
            {
                if (((ComboBox.ObjectCollection)foreColorComboBox.Items)[i].ToString() == foreColor.Name)
                {
                    foreColorComboBox.SelectedIndex = i;
                }
                if (((ComboBox.ObjectCollection)backColorComboBox.Items)[i].ToString() == backColor.Name)
                {
                    backColorComboBox.SelectedIndex = i;
                }
            }
            userNameTextBox.Text = userName;
            fullNameTextBox.Text = fullName;
            bioTextBox.Text = bio;
            extraInfoTextBox.Text = extraInfo;
            // The stream is left open because GDI+ needs the source stream for as long as the
            // image is in use. Tag is not set, so a later save sends no image unless the user
            // changes it.
            if (dataRow[StringLookup.Get(1635163938)] != DBNull.Value)
            {
                byte[] imageData = (byte[])dataRow[StringLookup.Get(1635163938)];
                Image image = System.Drawing.Image.FromStream(new MemoryStream(imageData));
                SetAvatarImage(image);
                clearImageButton.Enabled = true;
            }
            // Cleared last because selecting colors and setting texts above fire the change
            // handlers, which set hasChanges.
            hasChanges = false;
        }
    }

    /// <summary>
    /// Leaving the profile tab selected while logged out shows an error and switches back to the
    /// users tab.
    /// </summary>
    private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (tabControl.SelectedIndex == 1 && !AppHelper.IsLoggedIn())
        {
            string message = Localizer.Translate(StringLookup.Get(1635163949));
            AppHelper.ShowError(this, message);
            tabControl.SelectedIndex = 0;
            System.Windows.Forms.Application.DoEvents();
        }
    }

    /// <summary>
    /// Shows how many characters remain under the 2000 limit that matches bioTextBox.MaxLength; 150
    /// typed characters display 1850.
    /// </summary>
    private void BioTextBox_TextChanged(object sender, EventArgs e)
    {
        remainingCharsLabel.Text = (2000 - bioTextBox.Text.Length).ToString();
        hasChanges = true;
    }

    private void Field_TextChanged(object sender, EventArgs e)
    {
        hasChanges = true;
    }

    private void BioLabel_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Keeps navigation in the embedded browser only when the lowercased URL contains the lookup
    /// string. Any other navigation is cancelled, and http, https and mailto links go to the
    /// system's default handler instead.
    /// </summary>
    private void ProfileBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
        try
        {
            if (!e.Url.ToString().ToLower().Contains(StringLookup.Get(1635161529)))
            {
                e.Cancel = true;
                string scheme = e.Url.Scheme;
                if (scheme == Uri.UriSchemeHttp || scheme == Uri.UriSchemeHttps || scheme == Uri.UriSchemeMailto)
                {
                    Process.Start(e.Url.ToString());
                }
            }
        }
        catch (Exception exception)
        {
            AppHelper.ShowError(this, exception.Message);
        }
    }

    /// <summary>
    /// The components container holds the image list; controls added to the form are disposed by
    /// the base class.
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
    /// Creates and lays out all controls, sets the text limits (50 for the user name, 100 for the
    /// full name and extra info, 2000 for the bio) and wires every event handler. KeyPreview lets
    /// the form see keys before the focused control.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProfileEditorForm));
        DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
        userNameTextBox = new TextBox();
        userNameLabel = new Label();
        fullNameLabel = new Label();
        fullNameTextBox = new TextBox();
        avatarPictureBox = new PictureBox();
        avatarFramePictureBox = new PictureBox();
        backColorLabel = new Label();
        foreColorLabel = new Label();
        backColorComboBox = new ComboBox();
        foreColorComboBox = new ComboBox();
        colorPreviewLabel = new Label();
        noteLabel = new Label();
        bioTextBox = new TextBox();
        bioLabel = new Label();
        profileGroupBox = new GroupBox();
        imageSizeLabel = new Label();
        clearImageButton = new Button();
        remainingCharsLabel = new Label();
        browseImageButton = new Button();
        saveButton = new Button();
        extraInfoLabel = new Label();
        extraInfoTextBox = new TextBox();
        optionCheckBox = new CheckBox();
        statusPictureBox = new PictureBox();
        statusFramePictureBox = new PictureBox();
        tabControl = new TabControl();
        usersTabPage = new TabPage();
        profileBrowser = new WebBrowser();
        hintLabel = new Label();
        resultsGrid = new ResultsGrid();
        profileTabPage = new TabPage();
        extraOptionCheckBox = new CheckBox();
        columnImageList = new ImageList(components);
        toolbarHost = new ElementHost();
        toolbar = new ToolbarControl();
        ((ISupportInitialize)avatarPictureBox).BeginInit();
        ((ISupportInitialize)avatarFramePictureBox).BeginInit();
        profileGroupBox.SuspendLayout();
        ((ISupportInitialize)statusPictureBox).BeginInit();
        ((ISupportInitialize)statusFramePictureBox).BeginInit();
        tabControl.SuspendLayout();
        usersTabPage.SuspendLayout();
        ((ISupportInitialize)resultsGrid).BeginInit();
        profileTabPage.SuspendLayout();
        SuspendLayout();
        userNameTextBox.Location = new SD.Point(29, 33);
        userNameTextBox.MaxLength = 50;
        userNameTextBox.Name = StringLookup.Get(1635163980);
        userNameTextBox.Size = new System.Drawing.Size(195, 20);
        userNameTextBox.TabIndex = 0;
        userNameTextBox.TextChanged += new EventHandler(Field_TextChanged);
        userNameLabel.Location = new SD.Point(26, 16);
        userNameLabel.Name = StringLookup.Get(1635164002);
        userNameLabel.Size = new System.Drawing.Size(198, 16);
        userNameLabel.TabIndex = 1;
        userNameLabel.Text = StringLookup.Get(1635163702);
        fullNameLabel.Location = new SD.Point(250, 16);
        fullNameLabel.Name = StringLookup.Get(1635162173);
        fullNameLabel.Size = new System.Drawing.Size(255, 16);
        fullNameLabel.TabIndex = 3;
        fullNameLabel.Text = StringLookup.Get(1635156112);
        fullNameTextBox.Location = new SD.Point(251, 33);
        fullNameTextBox.MaxLength = 100;
        fullNameTextBox.Name = StringLookup.Get(1635162162);
        fullNameTextBox.Size = new System.Drawing.Size(254, 20);
        fullNameTextBox.TabIndex = 2;
        fullNameTextBox.TextChanged += new EventHandler(Field_TextChanged);
        avatarPictureBox.BackColor = Color.Black;
        avatarPictureBox.Location = new SD.Point(28, 41);
        avatarPictureBox.Name = StringLookup.Get(1635211305);
        avatarPictureBox.Size = new System.Drawing.Size(130, 130);
        avatarPictureBox.TabIndex = 7;
        avatarPictureBox.TabStop = false;
        avatarFramePictureBox.BackColor = Color.Black;
        avatarFramePictureBox.BorderStyle = BorderStyle.Fixed3D;
        avatarFramePictureBox.Location = new SD.Point(14, 27);
        avatarFramePictureBox.Name = StringLookup.Get(1635200817);
        avatarFramePictureBox.Size = new System.Drawing.Size(163, 172);
        avatarFramePictureBox.TabIndex = 9;
        avatarFramePictureBox.TabStop = false;
        backColorLabel.Location = new SD.Point(236, 250);
        backColorLabel.Name = StringLookup.Get(1635156100);
        backColorLabel.Size = new System.Drawing.Size(135, 16);
        backColorLabel.TabIndex = 12;
        backColorLabel.Text = StringLookup.Get(1635156155);
        foreColorLabel.Location = new SD.Point(234, 305);
        foreColorLabel.Name = StringLookup.Get(1635156137);
        foreColorLabel.Size = new System.Drawing.Size(137, 14);
        foreColorLabel.TabIndex = 13;
        foreColorLabel.Text = StringLookup.Get(1635156188);
        backColorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        backColorComboBox.FormattingEnabled = true;
        backColorComboBox.Location = new SD.Point(237, 269);
        backColorComboBox.Name = StringLookup.Get(1635156210);
        backColorComboBox.Size = new System.Drawing.Size(134, 22);
        backColorComboBox.TabIndex = 14;
        backColorComboBox.SelectedIndexChanged += new EventHandler(BackColorComboBox_SelectedIndexChanged);
        foreColorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        foreColorComboBox.FormattingEnabled = true;
        foreColorComboBox.Location = new SD.Point(237, 322);
        foreColorComboBox.Name = StringLookup.Get(1635156193);
        foreColorComboBox.Size = new System.Drawing.Size(134, 22);
        foreColorComboBox.TabIndex = 15;
        foreColorComboBox.SelectedIndexChanged += new EventHandler(ForeColorComboBox_SelectedIndexChanged);
        colorPreviewLabel.BorderStyle = BorderStyle.Fixed3D;
        colorPreviewLabel.Font = new Font(StringLookup.Get(1635223584), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        colorPreviewLabel.Location = new SD.Point(398, 264);
        colorPreviewLabel.Name = StringLookup.Get(1635155988);
        colorPreviewLabel.Size = new System.Drawing.Size(134, 28);
        colorPreviewLabel.TabIndex = 16;
        colorPreviewLabel.Text = StringLookup.Get(1635241405);
        noteLabel.AutoSize = true;
        noteLabel.Location = new SD.Point(511, 39);
        noteLabel.Name = StringLookup.Get(1635155972);
        noteLabel.Size = new System.Drawing.Size(151, 14);
        noteLabel.TabIndex = 17;
        noteLabel.Text = StringLookup.Get(1635156024);
        bioTextBox.Location = new SD.Point(237, 41);
        bioTextBox.MaxLength = 2000;
        bioTextBox.Multiline = true;
        bioTextBox.Name = StringLookup.Get(1635156063);
        bioTextBox.Size = new System.Drawing.Size(436, 127);
        bioTextBox.TabIndex = 18;
        bioTextBox.TextChanged += new EventHandler(BioTextBox_TextChanged);
        bioLabel.Location = new SD.Point(236, 16);
        bioLabel.Name = StringLookup.Get(1635156040);
        bioLabel.Size = new System.Drawing.Size(279, 18);
        bioLabel.TabIndex = 19;
        bioLabel.Text = StringLookup.Get(1635163656);
        bioLabel.Click += new EventHandler(BioLabel_Click);
        profileGroupBox.Controls.Add((Control)imageSizeLabel);
        profileGroupBox.Controls.Add((Control)clearImageButton);
        profileGroupBox.Controls.Add((Control)remainingCharsLabel);
        profileGroupBox.Controls.Add((Control)browseImageButton);
        profileGroupBox.Controls.Add((Control)saveButton);
        profileGroupBox.Controls.Add((Control)extraInfoLabel);
        profileGroupBox.Controls.Add((Control)extraInfoTextBox);
        profileGroupBox.Controls.Add((Control)bioLabel);
        profileGroupBox.Controls.Add((Control)bioTextBox);
        profileGroupBox.Controls.Add((Control)colorPreviewLabel);
        profileGroupBox.Controls.Add((Control)foreColorComboBox);
        profileGroupBox.Controls.Add((Control)avatarPictureBox);
        profileGroupBox.Controls.Add((Control)avatarFramePictureBox);
        profileGroupBox.Controls.Add((Control)backColorComboBox);
        profileGroupBox.Controls.Add((Control)foreColorLabel);
        profileGroupBox.Controls.Add((Control)backColorLabel);
        profileGroupBox.Location = new SD.Point(14, 78);
        profileGroupBox.Name = StringLookup.Get(1635156085);
        profileGroupBox.Size = new System.Drawing.Size(688, 373);
        profileGroupBox.TabIndex = 20;
        profileGroupBox.TabStop = false;
        imageSizeLabel.BackColor = Color.Black;
        imageSizeLabel.ForeColor = Color.White;
        imageSizeLabel.Location = new SD.Point(37, 174);
        imageSizeLabel.Name = StringLookup.Get(1635156074);
        imageSizeLabel.Size = new System.Drawing.Size(114, 18);
        imageSizeLabel.TabIndex = 27;
        imageSizeLabel.TextAlign = ContentAlignment.MiddleCenter;
        clearImageButton.Enabled = false;
        clearImageButton.Image = resources.GetObject(StringLookup.Get(1635156377)) as Image;
        clearImageButton.ImageAlign = ContentAlignment.MiddleLeft;
        clearImageButton.Location = new SD.Point(23, 252);
        clearImageButton.Name = StringLookup.Get(1635156407);
        clearImageButton.Size = new System.Drawing.Size(143, 28);
        clearImageButton.TabIndex = 26;
        clearImageButton.Text = StringLookup.Get(1635156395);
        clearImageButton.UseVisualStyleBackColor = true;
        clearImageButton.Click += new EventHandler(ClearImageButton_Click);
        remainingCharsLabel.AutoSize = true;
        remainingCharsLabel.Location = new SD.Point(642, 171);
        remainingCharsLabel.Name = StringLookup.Get(1635156441);
        remainingCharsLabel.Size = new System.Drawing.Size(31, 14);
        remainingCharsLabel.TabIndex = 24;
        remainingCharsLabel.Text = StringLookup.Get(1635156428);
        remainingCharsLabel.TextAlign = ContentAlignment.TopRight;
        browseImageButton.Image = resources.GetObject(StringLookup.Get(1635156475)) as Image;
        browseImageButton.ImageAlign = ContentAlignment.MiddleLeft;
        browseImageButton.Location = new SD.Point(23, 218);
        browseImageButton.Name = StringLookup.Get(1635156240);
        browseImageButton.Size = new System.Drawing.Size(143, 28);
        browseImageButton.TabIndex = 23;
        browseImageButton.Text = StringLookup.Get(1635156231);
        browseImageButton.UseVisualStyleBackColor = true;
        browseImageButton.Click += new EventHandler(BrowseImageButton_Click);
        saveButton.Image = resources.GetObject(StringLookup.Get(1635209773)) as Image;
        saveButton.ImageAlign = ContentAlignment.MiddleLeft;
        saveButton.Location = new SD.Point(398, 318);
        saveButton.Name = StringLookup.Get(1635209793);
        saveButton.Size = new System.Drawing.Size(146, 28);
        saveButton.TabIndex = 22;
        saveButton.Text = StringLookup.Get(1635156282);
        saveButton.UseVisualStyleBackColor = true;
        saveButton.Click += new EventHandler(SaveButton_Click);
        extraInfoLabel.Location = new SD.Point(237, 185);
        extraInfoLabel.Name = StringLookup.Get(1635156263);
        extraInfoLabel.Size = new System.Drawing.Size(315, 14);
        extraInfoLabel.TabIndex = 21;
        extraInfoLabel.Text = StringLookup.Get(1635196924);
        extraInfoTextBox.Location = new SD.Point(237, 202);
        extraInfoTextBox.MaxLength = 100;
        extraInfoTextBox.Name = StringLookup.Get(1635156308);
        extraInfoTextBox.Size = new System.Drawing.Size(436, 20);
        extraInfoTextBox.TabIndex = 20;
        extraInfoTextBox.TextChanged += new EventHandler(Field_TextChanged);
        optionCheckBox.AutoSize = true;
        optionCheckBox.Location = new SD.Point(29, 75);
        optionCheckBox.Name = StringLookup.Get(1635156293);
        optionCheckBox.Size = new System.Drawing.Size(136, 18);
        optionCheckBox.TabIndex = 21;
        optionCheckBox.Text = StringLookup.Get(1635156350);
        optionCheckBox.UseVisualStyleBackColor = true;
        statusPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        statusPictureBox.BackColor = Color.Black;
        statusPictureBox.Location = new SD.Point(792, 22);
        statusPictureBox.Name = StringLookup.Get(1635200770);
        statusPictureBox.Size = new System.Drawing.Size(47, 52);
        statusPictureBox.TabIndex = 22;
        statusPictureBox.TabStop = false;
        statusFramePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        statusFramePictureBox.BackColor = Color.Black;
        statusFramePictureBox.BorderStyle = BorderStyle.Fixed3D;
        statusFramePictureBox.Location = new SD.Point(790, 20);
        statusFramePictureBox.Name = StringLookup.Get(1635160696);
        statusFramePictureBox.Size = new System.Drawing.Size(53, 57);
        statusFramePictureBox.TabIndex = 23;
        statusFramePictureBox.TabStop = false;
        tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        tabControl.Controls.Add((Control)usersTabPage);
        tabControl.Controls.Add((Control)profileTabPage);
        tabControl.Location = new SD.Point(125, 22);
        tabControl.Name = StringLookup.Get(1635156635);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new System.Drawing.Size(655, 576);
        tabControl.TabIndex = 24;
        tabControl.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
        usersTabPage.BackColor = SystemColors.Control;
        usersTabPage.Controls.Add((Control)profileBrowser);
        usersTabPage.Controls.Add((Control)hintLabel);
        usersTabPage.Controls.Add((Control)resultsGrid);
        usersTabPage.Location = new SD.Point(4, 23);
        usersTabPage.Name = StringLookup.Get(1635156617);
        usersTabPage.Padding = new System.Windows.Forms.Padding(3);
        usersTabPage.Size = new System.Drawing.Size(647, 549);
        usersTabPage.TabIndex = 0;
        usersTabPage.Text = StringLookup.Get(1635156671);
        profileBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        profileBrowser.Location = new SD.Point(369, 10);
        profileBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        profileBrowser.Name = StringLookup.Get(1635163266);
        profileBrowser.Size = new System.Drawing.Size(255, 512);
        profileBrowser.TabIndex = 533;
        profileBrowser.Navigating += new WebBrowserNavigatingEventHandler(ProfileBrowser_Navigating);
        hintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        hintLabel.Location = new SD.Point(9, 524);
        hintLabel.Name = StringLookup.Get(1635156655);
        hintLabel.Size = new System.Drawing.Size(354, 20);
        hintLabel.TabIndex = 532;
        hintLabel.Text = StringLookup.Get(1635156701);
        hintLabel.TextAlign = ContentAlignment.BottomLeft;
        resultsGrid.AllowUserToAddRows = false;
        resultsGrid.AllowUserToDeleteRows = false;
        resultsGrid.AllowUserToResizeRows = false;
        resultsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerCellStyle.BackColor = SystemColors.Control;
        headerCellStyle.Font = new Font(StringLookup.Get(1635223584), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        headerCellStyle.ForeColor = SystemColors.WindowText;
        headerCellStyle.SelectionBackColor = SystemColors.Highlight;
        headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
        headerCellStyle.WrapMode = DataGridViewTriState.False;
        resultsGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
        resultsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        resultsGrid.Location = new SD.Point(6, 7);
        resultsGrid.MultiSelect = false;
        resultsGrid.Name = StringLookup.Get(1635156490);
        resultsGrid.ReadOnly = true;
        resultsGrid.RowHeadersWidth = 20;
        resultsGrid.RowTemplate.Height = 23;
        resultsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        resultsGrid.ShowCellToolTips = false;
        resultsGrid.Size = new System.Drawing.Size(357, 515);
        resultsGrid.TabIndex = 531;
        resultsGrid.CellMouseEnter += new DataGridViewCellEventHandler(ResultsGrid_CellMouseEnter);
        resultsGrid.CellMouseLeave += new DataGridViewCellEventHandler(ResultsGrid_CellMouseLeave);
        resultsGrid.Scroll += new ScrollEventHandler(ResultsGrid_Scroll);
        resultsGrid.SelectionChanged += new EventHandler(ResultsGrid_SelectionChanged);
        profileTabPage.BackColor = SystemColors.Control;
        profileTabPage.Controls.Add((Control)extraOptionCheckBox);
        profileTabPage.Controls.Add((Control)userNameLabel);
        profileTabPage.Controls.Add((Control)userNameTextBox);
        profileTabPage.Controls.Add((Control)fullNameTextBox);
        profileTabPage.Controls.Add((Control)optionCheckBox);
        profileTabPage.Controls.Add((Control)fullNameLabel);
        profileTabPage.Controls.Add((Control)profileGroupBox);
        profileTabPage.Controls.Add((Control)noteLabel);
        profileTabPage.Location = new SD.Point(4, 23);
        profileTabPage.Name = StringLookup.Get(1635156533);
        profileTabPage.Padding = new System.Windows.Forms.Padding(3);
        profileTabPage.Size = new System.Drawing.Size(647, 549);
        profileTabPage.TabIndex = 1;
        profileTabPage.Text = StringLookup.Get(1635156521);
        extraOptionCheckBox.Location = new SD.Point(252, 59);
        extraOptionCheckBox.Name = StringLookup.Get(1635156574);
        extraOptionCheckBox.Size = new System.Drawing.Size(253, 18);
        extraOptionCheckBox.TabIndex = 22;
        extraOptionCheckBox.Text = StringLookup.Get(1635156595);
        extraOptionCheckBox.UseVisualStyleBackColor = true;
        columnImageList.ImageStream = resources.GetObject(StringLookup.Get(1635156890)) as ImageListStreamer;
        columnImageList.TransparentColor = Color.Transparent;
        columnImageList.Images.SetKeyName(0, StringLookup.Get(1635163673));
        columnImageList.Images.SetKeyName(1, StringLookup.Get(1635163656));
        columnImageList.Images.SetKeyName(2, StringLookup.Get(1635196398));
        toolbarHost.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        toolbarHost.Location = new SD.Point(20, 22);
        toolbarHost.Name = StringLookup.Get(1635197600);
        toolbarHost.Size = new System.Drawing.Size(100, 576);
        toolbarHost.TabIndex = 25;
        toolbarHost.Text = StringLookup.Get(1635197600);
        toolbarHost.Child = toolbar;
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(864, 621);
        Controls.Add((Control)toolbarHost);
        Controls.Add((Control)tabControl);
        Controls.Add((Control)statusPictureBox);
        Controls.Add((Control)statusFramePictureBox);
        Font = new Font(StringLookup.Get(1635223584), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Icon = resources.GetObject(StringLookup.Get(1635197655)) as Icon;
        KeyPreview = true;
        MinimumSize = new System.Drawing.Size(880, 645);
        Name = StringLookup.Get(1635156912);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringLookup.Get(1635156901);
        FormClosing += new FormClosingEventHandler(ProfileEditorForm_FormClosing);
        Load += new EventHandler(ProfileEditorForm_Load);
        Shown += new EventHandler(ProfileEditorForm_Shown);
        KeyDown += new KeyEventHandler(ProfileEditorForm_KeyDown);
        KeyPress += new KeyPressEventHandler(ProfileEditorForm_KeyPress);
        Move += new EventHandler(ProfileEditorForm_MoveOrResize);
        Resize += new EventHandler(ProfileEditorForm_MoveOrResize);
        ((ISupportInitialize)avatarPictureBox).EndInit();
        ((ISupportInitialize)avatarFramePictureBox).EndInit();
        profileGroupBox.ResumeLayout(false);
        profileGroupBox.PerformLayout();
        ((ISupportInitialize)statusPictureBox).EndInit();
        ((ISupportInitialize)statusFramePictureBox).EndInit();
        tabControl.ResumeLayout(false);
        usersTabPage.ResumeLayout(false);
        ((ISupportInitialize)resultsGrid).EndInit();
        profileTabPage.ResumeLayout(false);
        profileTabPage.PerformLayout();
        ResumeLayout(false);
    }

    /// <summary>
    /// Delegates used with Invoke to run UI work from the completion handlers on the form's thread.
    /// </summary>
    private delegate void ResetCursorCallback();

    private delegate void BindGridCallback(DataSet dataSet);

    private delegate void ShowErrorCallback(string message);

    private delegate void FillFormCallback(DataSet dataSet);
}
