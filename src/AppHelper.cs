using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// The program-wide helper: the main window, the shared key dispatcher, window placement, message
/// boxes, edition and user, folders, card images and conversions. Short names that callers use
/// are one-line members beside the readable ones.
/// </summary>
internal static class AppHelper
{
	private static string dataFolder = Application.StartupPath;

	private static bool trialMode = true;

	private static bool showCardEdge;

	private static MainForm2 activeLoginForm;

	private static string machineKey;

	private static readonly Random random = new Random();

	#region Main window

	/// <summary>The main deck window; MainForm's constructor sets it.</summary>
	internal static MainForm MainWindow { get; set; }

	internal static MainForm dbi => MainWindow;
	internal static MainForm MainForm => MainWindow;
	internal static MainForm Host => MainWindow;
	internal static MainForm HostForm => MainWindow;

	#endregion

	#region Keys

	/// <summary>
	/// Runs the main window's shortcuts for a key pressed in any window. F1 opens the help page of
	/// that window; every other key goes to the main window's shortcut handling. Before the main
	/// window exists nothing happens. fromCommandKey is true where the caller forwards from
	/// ProcessCmdKey; such callers run their own base handling afterwards whatever happens here.
	/// </summary>
	internal static void HandleKeyDown(MainForm main, Form form, KeyEventArgs e, bool fromCommandKey)
	{
		if (main == null || e == null)
		{
			return;
		}
		if (e.KeyCode == Keys.F1)
		{
			FormHelpLinks.OpenHelpPage(main, form);
			e.Handled = true;
			return;
		}
		main.HandleShortcut(form, e);
	}

	internal static void HandleKeyDown(MainForm main, Form form, KeyEventArgs e)
	{
		HandleKeyDown(main, form, e, false);
	}

	/// <summary>The split form of the key: the modifiers are joined to the key code.</summary>
	internal static void ProcessKeyDown(MainForm main, Form form, Keys keyCode, bool shift, bool alt, bool control)
	{
		Keys keyData = keyCode;
		if (shift)
		{
			keyData |= Keys.Shift;
		}
		if (alt)
		{
			keyData |= Keys.Alt;
		}
		if (control)
		{
			keyData |= Keys.Control;
		}
		HandleKeyDown(main, form, new KeyEventArgs(keyData), false);
	}

	internal static void dbm(MainForm main, Form form, KeyEventArgs e, bool fromCommandKey) => HandleKeyDown(main, form, e, fromCommandKey);
	internal static void KeyEvent(MainForm main, Form form, KeyEventArgs e, bool fromCommandKey) => HandleKeyDown(main, form, e, fromCommandKey);
	internal static void HandleKey(MainForm main, Form form, KeyEventArgs e, bool fromCommandKey) => HandleKeyDown(main, form, e, fromCommandKey);
	internal static void HandleFormKeyDown(MainForm main, Form form, KeyEventArgs e) => HandleKeyDown(main, form, e);
	internal static void DefaultKeyDownHandler(MainForm main, Form form, KeyEventArgs e) => HandleKeyDown(main, form, e);

	#endregion

	#region Window placement

	/// <summary>
	/// Puts the form where it was last saved: the location always, the size only for a sizable
	/// form. A form never saved keeps its own placement.
	/// </summary>
	internal static void RestoreWindowPosition(Form form)
	{
		string stored = Convert.ToString(SettingsStore.GetValue(GetPlacementKey(form), string.Empty), CultureInfo.InvariantCulture);
		string[] parts = stored.Split(',');
		if (parts.Length != 4)
		{
			return;
		}
		form.StartPosition = FormStartPosition.Manual;
		form.Location = new Point(ToInt(parts[0]), ToInt(parts[1]));
		if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
		{
			form.Size = new Size(ToInt(parts[2]), ToInt(parts[3]));
		}
	}

	/// <summary>
	/// Stores the form's bounds as "left,top,width,height" under its type name. Only a shown form
	/// in the normal state is stored, so the moves and resizes of its construction and a minimized
	/// or maximized window do not replace the placement.
	/// </summary>
	internal static void SaveWindowPosition(Form form)
	{
		if (!form.Visible || form.WindowState != FormWindowState.Normal)
		{
			return;
		}
		Rectangle bounds = form.Bounds;
		SettingsStore.SetValue(GetPlacementKey(form), string.Join(",", new string[] {
			bounds.Left.ToString(CultureInfo.InvariantCulture),
			bounds.Top.ToString(CultureInfo.InvariantCulture),
			bounds.Width.ToString(CultureInfo.InvariantCulture),
			bounds.Height.ToString(CultureInfo.InvariantCulture)
		}));
	}

	/// <summary>
	/// The form named group restores the same placement: the form saves it under its type name
	/// whatever group it was loaded with.
	/// </summary>
	internal static void RestoreWindowPosition(Form form, string group)
	{
		RestoreWindowPosition(form);
	}

	/// <summary>
	/// A shown form that lies on no screen's working area is centred on the main window's screen
	/// (the primary one before the main window exists).
	/// </summary>
	internal static void KeepOnScreen(Form form)
	{
		foreach (Screen screen in Screen.AllScreens)
		{
			if (screen.WorkingArea.IntersectsWith(form.Bounds))
			{
				return;
			}
		}
		Rectangle area = (MainWindow != null ? Screen.FromControl(MainWindow) : Screen.PrimaryScreen).WorkingArea;
		form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
	}

	private static string GetPlacementKey(Form form)
	{
		return "WindowPosition." + form.GetType().Name;
	}

	internal static void LoadFormPosition(Form form) => RestoreWindowPosition(form);
	internal static void SaveFormPosition(Form form) => SaveWindowPosition(form);

	#endregion

	#region Messages

	internal static string GetAppTitle()
	{
		return Application.ProductName;
	}

	internal static void ShowError(IWin32Window owner, string text)
	{
		MessageBox.Show(owner, text, GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	internal static void ShowInfo(IWin32Window owner, string text)
	{
		MessageBox.Show(owner, text, GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	internal static DialogResult AskYesNo(IWin32Window owner, string text, MessageBoxDefaultButton defaultButton)
	{
		return MessageBox.Show(owner, text, GetAppTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
	}

	internal static DialogResult AskYesNo(IWin32Window owner, string text)
	{
		return AskYesNo(owner, text, MessageBoxDefaultButton.Button1);
	}

	internal static DialogResult AskYesNoCancel(IWin32Window owner, string text, MessageBoxDefaultButton defaultButton)
	{
		return MessageBox.Show(owner, text, GetAppTitle(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defaultButton);
	}

	internal static DialogResult AskYesNoCancel(IWin32Window owner, string text)
	{
		return AskYesNoCancel(owner, text, MessageBoxDefaultButton.Button1);
	}

	/// <summary>The colour dialog, starting at current; null when it is cancelled.</summary>
	internal static Color? PickColor(IWin32Window owner, Color current)
	{
		using (ColorDialog dialog = new ColorDialog())
		{
			dialog.Color = current;
			dialog.FullOpen = true;
			if (dialog.ShowDialog(owner) != DialogResult.OK)
			{
				return null;
			}
			return dialog.Color;
		}
	}

	internal static string ProductName() => GetAppTitle();
	internal static void ght(IWin32Window owner, string text) => ShowError(owner, text);
	internal static void dbo(IWin32Window owner, string text) => ShowInfo(owner, text);
	internal static void ShowErrorMessage(IWin32Window owner, string text) => ShowError(owner, text);
	internal static void ShowMessage(IWin32Window owner, string text) => ShowInfo(owner, text);
	internal static DialogResult ShowQuestion(IWin32Window owner, string text) => AskYesNo(owner, text);
	internal static Color? PromptForColor(IWin32Window owner, Color current) => PickColor(owner, current);

	#endregion

	#region Edition and user

	/// <summary>
	/// The full edition: the stored registration key is the hash of this machine's key and the
	/// program key, as App.LoginPanel.CanProceed checks it, or a key is stored and reading the
	/// machine key timed out. With nothing stored it is the trial.
	/// </summary>
	internal static bool IsFullVersion()
	{
		string stored = SettingsStore.GetValue(StringLookup.Get(1635247772));
		if (stored == string.Empty)
		{
			return false;
		}
		if (ComputeRegistrationHash(MachineInfo.CombineText(GetMachineKey(), GetProgramKey())) == stored)
		{
			return true;
		}
		return MachineInfo.IsTimedOut();
	}

	private static string GetMachineKey()
	{
		if (machineKey == null)
		{
			string key;
			MachineInfo.GetMachineKey(out key);
			machineKey = key;
		}
		return machineKey;
	}

	private static string ComputeRegistrationHash(string text)
	{
		using (System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed())
		{
			return Convert.ToBase64String(sha1.ComputeHash(new System.Text.ASCIIEncoding().GetBytes(text)));
		}
	}

	/// <summary>Trial mode is on unless the stored "Trial" setting says otherwise (MainForm).</summary>
	internal static void SetTrialMode(bool trial)
	{
		trialMode = trial;
	}

	internal static string GetTrialKeyId()
	{
		return GetHardwareId();
	}

	/// <summary>
	/// The program's own token, the program half of the registration hash. Not inlined, so the
	/// token's caller check always sees this assembly.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static string GetProgramKey()
	{
		return AssemblyTokenProvider.ComputeToken().ToString(CultureInfo.InvariantCulture);
	}

	internal static string GetHardwareId()
	{
		return MachineInfo.GetHardwareId();
	}

	/// <summary>The registered name (App.LoginPanel stores it), the "unlock name" of the web services.</summary>
	internal static string GetUserName()
	{
		return SettingsStore.GetValue(StringLookup.Get(1635247552));
	}

	/// <summary>The number the registration server returned, stored by App.LoginPanel; 0 when none.</summary>
	internal static int GetUserId()
	{
		return ToInt(SettingsStore.GetValue(StringLookup.Get(1635247653), 0));
	}

	internal static bool IsLoggedIn()
	{
		return GetUserName() != string.Empty && GetUserId() > 0;
	}

	/// <summary>A signed-in user of the full edition.</summary>
	internal static bool IsUserActive()
	{
		return IsLoggedIn() && IsFullVersion();
	}

	internal static void SetActiveForm(MainForm2 loginForm)
	{
		activeLoginForm = loginForm;
	}

	internal static void ClearLogin()
	{
		activeLoginForm = null;
	}

	/// <summary>The client's own constructor takes its URL from the settings.</summary>
	internal static Em2013SoapClient CreateSoapClient()
	{
		return new Em2013SoapClient();
	}

	internal static Em2013SoapClient CreateRegistrationClient()
	{
		return new Em2013SoapClient();
	}

	internal static bool ghf() => IsFullVersion();
	internal static bool IsSingleUser() => IsFullVersion();
	internal static bool IsFeatureEnabled() => IsFullVersion();
	internal static bool IsEditorAvailable() => IsFullVersion();
	internal static bool IsOfflineMode() => IsFullVersion();
	internal static int GetCurrentUserId() => GetUserId();

	#endregion

	#region Start-up

	/// <summary>
	/// The data folder starts where the start puts it (the program's name under the documents
	/// folder), and its stored settings are read at once: the start reads and sets keys before it
	/// loads that file again.
	/// </summary>
	internal static void Initialize()
	{
		SetDataFolder(typeof(AppHelper).Assembly.GetName().Name);
		SettingsStore.Load(GetSettingsFile());
		trialMode = true;
	}

	/// <summary>A relative folder is taken under the user's documents folder.</summary>
	internal static void SetDataFolder(string folder)
	{
		if (!Path.IsPathRooted(folder))
		{
			folder = Path.Combine(GetDocumentsFolder(), folder);
		}
		dataFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar);
	}

	internal static string GetSettingsFile()
	{
		return Path.Combine(GetSettingsFolder(), "Settings.xml");
	}

	/// <summary>The language code chosen at start (LOGINLANG), else the UI culture's.</summary>
	internal static string GetCultureCode()
	{
		return Convert.ToString(SettingsStore.GetValue("LOGINLANG", System.Threading.Thread.CurrentThread.CurrentUICulture.Name), CultureInfo.InvariantCulture);
	}

	/// <summary>The system drive without a trailing separator ("C:"), empty where there is none.</summary>
	internal static string GetSystemDrive()
	{
		return Environment.GetEnvironmentVariable("SystemDrive") ?? string.Empty;
	}

	internal static void PrepareEnvironment()
	{
		Directory.CreateDirectory(GetDataFolder());
	}

	internal static void PrepareSettings()
	{
		if (SettingsStore.FileName == null)
		{
			SettingsStore.Load(GetSettingsFile());
		}
	}

	internal static void PrepareResources()
	{
		Directory.CreateDirectory(GetPresetFolder());
	}

	internal static void PrepareDecks()
	{
		Directory.CreateDirectory(GetDecksFolder());
		Directory.CreateDirectory(GetStacksFolder());
		Directory.CreateDirectory(GetSelectionsFolder());
	}

	internal static void PrepareLayouts()
	{
		Directory.CreateDirectory(GetSpreadsFolder());
	}

	/// <summary>The note profiles keep their files in the deck folders: nothing to make here.</summary>
	internal static void PrepareProfiles()
	{
	}

	/// <summary>The default session needs no files of its own.</summary>
	internal static void PrepareDefaultSession()
	{
	}

	/// <summary>
	/// Lets the user pick another data folder. The settings move with it: the new folder's
	/// settings file is read over the current values and written back. False when cancelled or
	/// unchanged.
	/// </summary>
	internal static bool ChangeDataFolder(MainForm owner)
	{
		using (FolderBrowserDialog dialog = new FolderBrowserDialog())
		{
			dialog.SelectedPath = GetDataFolder();
			if (dialog.ShowDialog(owner) != DialogResult.OK || dialog.SelectedPath == GetDataFolder())
			{
				return false;
			}
			SetDataFolder(dialog.SelectedPath);
		}
		SettingsStore.Load(GetSettingsFile());
		SettingsStore.Save();
		return true;
	}

	internal static void ReloadCards()
	{
		ReloadImages();
	}

	internal static void ReloadBacks()
	{
		ReloadImages();
	}

	internal static void ReloadBackgrounds()
	{
		ReloadImages();
	}

	/// <summary>Sounds are read when played: nothing is held to reload.</summary>
	internal static void ReloadSounds()
	{
	}

	/// <summary>Layouts are read when a spread opens: nothing is held to reload.</summary>
	internal static void ReloadLayouts()
	{
	}

	private static void ReloadImages()
	{
		if (MainWindow != null)
		{
			MainWindow.GetShell().ReloadImages();
			MainWindow.GetShell().RedrawCards();
		}
	}

	internal static void SetShowCardEdge(bool show)
	{
		showCardEdge = show;
	}

	/// <summary>The day the program file was built (its last write), in the short date form.</summary>
	internal static string BuildDate()
	{
		return File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location).ToShortDateString();
	}

	#endregion

	#region Folders

	/// <summary>The data folder; the deck folders are directly in it.</summary>
	internal static string GetDataFolder()
	{
		return dataFolder;
	}

	internal static string GetDecksFolder()
	{
		return GetDataFolder();
	}

	internal static string GetSettingsFolder()
	{
		return GetDataFolder();
	}

	internal static string GetDatabaseFolder()
	{
		return GetDataFolder();
	}

	internal static string GetUserDataRoot()
	{
		return GetDataFolder();
	}

	/// <summary>The folder that holds the data folder.</summary>
	internal static string GetDataRoot()
	{
		return Path.GetDirectoryName(GetDataFolder()) ?? GetDataFolder();
	}

	/// <summary>The data root with a trailing separator: it plus a deck tree path gives the deck folder.</summary>
	internal static string GetDecksParentFolder()
	{
		return GetDataRoot().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
	}

	internal static string GetSpreadsFolder()
	{
		return Path.Combine(GetDataRoot(), "Spreads");
	}

	internal static string GetStacksFolder()
	{
		return Path.Combine(GetDataRoot(), "Stacks");
	}

	internal static string GetSelectionsFolder()
	{
		return Path.Combine(GetDataRoot(), "Selections");
	}

	internal static string GetPresetFolder()
	{
		return Path.Combine(GetDataRoot(), "Presets");
	}

	internal static string GetPicturesFolder()
	{
		return Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
	}

	internal static string GetDocumentsFolder()
	{
		return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
	}

	/// <summary>Stands for "the default deck" in a workspace item; "*" is never a folder name.</summary>
	internal static string GetDefaultDeckFolder()
	{
		return "*";
	}

	internal static string GetCardFolder()
	{
		return GetChosenFolder(1635239261, GetDataFolder());
	}

	internal static string GetBackFolder()
	{
		return GetChosenFolder(1635221975, GetDataFolder());
	}

	internal static string GetBackgroundFolder()
	{
		return GetChosenFolder(1635239220, GetPicturesFolder());
	}

	internal static string GetSoundFolder()
	{
		return GetChosenFolder(1635239248, Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
	}

	internal static string GetLayoutFolder()
	{
		return GetChosenFolder(1635239205, GetSpreadsFolder());
	}

	/// <summary>A folder the options store under its kind's key plus the folder suffix.</summary>
	private static string GetChosenFolder(int kindId, string defaultFolder)
	{
		return Convert.ToString(SettingsStore.GetValue(StringLookup.Get(kindId) + StringLookup.Get(1635250683), defaultFolder), CultureInfo.InvariantCulture);
	}

	internal static string GetAppPath() => GetDataFolder();

	#endregion

	#region Decks and card files

	internal static string[] GetImageExtensions()
	{
		return new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };
	}

	/// <summary>A deck folder given by name is under the decks folder; a rooted path is taken as it is.</summary>
	private static string GetDeckPath(string deck)
	{
		if (Path.IsPathRooted(deck))
		{
			return deck;
		}
		return GetDecksFolder() + Path.DirectorySeparatorChar + deck;
	}

	/// <summary>
	/// The image file named name in the deck folder, with the first extension that exists; empty
	/// when there is none. With useBack a missing card gives the deck's back image instead.
	/// </summary>
	internal static string GetCardImageFile(string deck, string name, bool useBack)
	{
		string folder = GetDeckPath(deck);
		foreach (string extension in GetImageExtensions())
		{
			string file = folder + Path.DirectorySeparatorChar + name + extension;
			if (File.Exists(file))
			{
				return file;
			}
		}
		if (useBack && name != StringLookup.Get(1635193061))
		{
			return GetCardImageFile(deck, StringLookup.Get(1635193061), false);
		}
		return string.Empty;
	}

	/// <summary>A card's image is named by its index: card 8 is "8" with an image extension.</summary>
	internal static string GetCardImageFile(string deck, int index, bool useBack)
	{
		return GetCardImageFile(deck, index.ToString(CultureInfo.InvariantCulture), useBack);
	}

	/// <summary>The cards of a deck folder: the image files named 0, 1, 2 ... up to the first missing.</summary>
	internal static int GetCardCount(DirectoryInfo folder)
	{
		if (!folder.Exists)
		{
			return 0;
		}
		int count = 0;
		while (GetCardImageFile(folder.FullName, count, false) != string.Empty)
		{
			count++;
		}
		return count;
	}

	internal static int GetCardCount(string deck)
	{
		return GetCardCount(new DirectoryInfo(GetDeckPath(deck)));
	}

	internal static bool IsDeckFolder(DirectoryInfo folder)
	{
		return GetCardCount(folder) > 0;
	}

	/// <summary>Image files in the folder and below, counted up to one past limit.</summary>
	internal static int CountImageFiles(DirectoryInfo folder, int limit)
	{
		string[] extensions = GetImageExtensions();
		int count = 0;
		foreach (FileInfo file in folder.EnumerateFiles("*", SearchOption.AllDirectories))
		{
			if (Array.IndexOf(extensions, file.Extension.ToLowerInvariant()) >= 0)
			{
				count++;
				if (count > limit)
				{
					break;
				}
			}
		}
		return count;
	}

	/// <summary>A random index from 0 to max - 1.</summary>
	internal static int GetRandomIndex(int max)
	{
		lock (random)
		{
			return random.Next(max);
		}
	}

	/// <summary>A new tree picker of the given kind.</summary>
	internal static TreeForm CreateTreeForm(TreeForm.TreeViewMode mode)
	{
		return new TreeForm(mode);
	}

	internal static string GetCardImagePath(string deck, int index, bool useBack) => GetCardImageFile(deck, index, useBack);
	internal static bool IsValidDeckFolder(DirectoryInfo folder) => IsDeckFolder(folder);
	internal static TreeForm OpenTreeForm(TreeForm.TreeViewMode mode) => CreateTreeForm(mode);

	#endregion

	#region Images

	/// <summary>Reads an image file into memory, so the file stays free; throws when it cannot be read.</summary>
	internal static Image LoadImage(string path)
	{
		using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
		using (Image image = Image.FromStream(stream))
		{
			return new Bitmap(image);
		}
	}

	/// <summary>
	/// A card image: path is an image file or a deck folder (by name or rooted) whose card index
	/// is taken. fillBackground paints the transparent parts black. With a width and height above
	/// 0 the image is fitted into that box, keeping its aspect. Null when the deck has no image
	/// for the card. The deck's corners are drawn by the callers, so ownCorners changes nothing here.
	/// </summary>
	internal static Bitmap LoadCardImage(int index, string path, bool fillBackground, bool keepAspect, bool fitToBox, int width, int height, bool ownCorners)
	{
		string file = File.Exists(path) ? path : GetCardImageFile(path, index, false);
		if (file == string.Empty)
		{
			return null;
		}
		Bitmap bitmap = (Bitmap)LoadImage(file);
		if (fillBackground)
		{
			Bitmap filled = FillBackground(bitmap, Color.Black);
			bitmap.Dispose();
			bitmap = filled;
		}
		if (width > 0 && height > 0)
		{
			Bitmap fitted = ResizeImage(bitmap, new Rectangle(0, 0, width, height), 0, 0f);
			bitmap.Dispose();
			bitmap = fitted;
		}
		return bitmap;
	}

	internal static Image LoadCardImage(string deck, int index)
	{
		return LoadCardImage(index, deck, false, false, false, 0, 0, false);
	}

	/// <summary>Card index of the deck shown in a deck window.</summary>
	internal static Bitmap LoadCardImage(int index, MainForm deck, bool marked, bool useDeckSettings, bool masked)
	{
		return LoadCardImage(index, deck.GetDeckFolderName(), false, false, false, 0, 0, false);
	}

	/// <summary>The image of the card a note window shows: its host's selected card.</summary>
	internal static Bitmap GetNoteCardImage(MainForm note, bool showText, bool altView)
	{
		return LoadCardImage(note.GetSelectedCardIndex(), note, showText, altView, false);
	}

	/// <summary>A blank page of the size given: white when coloured, black otherwise.</summary>
	internal static Bitmap CreateBitmap(Rectangle bounds, bool color)
	{
		Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.Clear(color ? Color.White : Color.Black);
		}
		return bitmap;
	}

	/// <summary>A copy of the image on a background of the colour given.</summary>
	internal static Bitmap FillBackground(Bitmap image, Color color)
	{
		Bitmap result = new Bitmap(image.Width, image.Height);
		using (Graphics graphics = Graphics.FromImage(result))
		{
			graphics.Clear(color);
			graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
		}
		return result;
	}

	/// <summary>A square thumbnail of size by size with the image fitted in it.</summary>
	internal static Bitmap ResizeImage(Image image, int size)
	{
		return ResizeImage(image, new Rectangle(0, 0, size, size), 0, 0f);
	}

	/// <summary>
	/// A bitmap of the box's size with the image fitted inside the box less margin on each side,
	/// keeping its aspect and centred. A corner ratio above 0 rounds the corners with a radius of
	/// that share of the drawn width; outside them the bitmap stays transparent.
	/// </summary>
	internal static Bitmap ResizeImage(Image image, Rectangle box, int margin, float cornerRatio)
	{
		Bitmap result = new Bitmap(box.Width, box.Height);
		RectangleF space = new RectangleF(margin, margin, box.Width - 2 * margin, box.Height - 2 * margin);
		if (space.Width <= 0f || space.Height <= 0f)
		{
			return result;
		}
		RectangleF source = new RectangleF(0f, 0f, image.Width, image.Height);
		float scale = FitsByWidth(space, source) ? space.Width / source.Width : space.Height / source.Height;
		SizeF size = new SizeF(source.Width * scale, source.Height * scale);
		RectangleF target = new RectangleF(space.X + (space.Width - size.Width) / 2f, space.Y + (space.Height - size.Height) / 2f, size.Width, size.Height);
		using (Graphics graphics = Graphics.FromImage(result))
		{
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			if (cornerRatio > 0f)
			{
				using (GraphicsPath path = RoundedPathFactory.CreateRoundedRectangle(target, target.Width * cornerRatio))
				{
					graphics.SetClip(path);
					graphics.DrawImage(image, target);
				}
			}
			else
			{
				graphics.DrawImage(image, target);
			}
		}
		return result;
	}

	/// <summary>True when the source, fitted to the box's width, fits its height too.</summary>
	internal static bool FitsByWidth(RectangleF box, RectangleF source)
	{
		return source.Width / source.Height >= box.Width / box.Height;
	}

	/// <summary>The screen under the given part of the main window's client area.</summary>
	internal static Image CaptureScreen(Rectangle area, bool withCursor)
	{
		Point origin = MainWindow != null ? MainWindow.PointToScreen(area.Location) : area.Location;
		Bitmap bitmap = new Bitmap(area.Width, area.Height);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.CopyFromScreen(origin, Point.Empty, area.Size);
		}
		return bitmap;
	}

	/// <summary>
	/// The background of the size given: the chosen colour under the chosen picture, stretched.
	/// With appSettings the program's options give them, otherwise the deck's settings file and
	/// the deck folder's background picture.
	/// </summary>
	internal static Image RenderBackground(string deck, Rectangle bounds, bool appSettings, bool preview)
	{
		int color;
		string picture = string.Empty;
		if (appSettings)
		{
			color = ParseColor(SettingsStore.GetValue(StringLookup.Get(1635249057), GetDefaultColorText()));
			picture = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635248775), string.Empty), CultureInfo.InvariantCulture);
		}
		else
		{
			color = ParseColor(GetDefaultColorText());
			string settingsFile = GetDeckPath(deck) + StringLookup.Get(1635225813);
			if (File.Exists(settingsFile))
			{
				ConfigDataStore settings = new ConfigDataStore();
				settings.Load(settingsFile);
				color = ParseColor(settings.GetValue(StringLookup.Get(1635248887), GetDefaultColorText()));
			}
			picture = GetCardImageFile(deck, StringLookup.Get(1635248877), false);
		}
		Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height);
		using (Graphics graphics = Graphics.FromImage(bitmap))
		{
			graphics.Clear(Color.FromArgb(color));
			if (picture != string.Empty && File.Exists(picture))
			{
				using (Image image = LoadImage(picture))
				{
					graphics.DrawImage(image, new Rectangle(0, 0, bounds.Width, bounds.Height));
				}
			}
		}
		return bitmap;
	}

	/// <summary>The region of the bitmap's pixels that are not fully transparent.</summary>
	internal static Region CreateClipRegion(Bitmap image)
	{
		Region region = new Region(Rectangle.Empty);
		using (Bitmap copy = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
		{
			using (Graphics graphics = Graphics.FromImage(copy))
			{
				graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
			}
			BitmapData data = copy.LockBits(new Rectangle(0, 0, copy.Width, copy.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try
			{
				int[] row = new int[copy.Width];
				for (int y = 0; y < copy.Height; y++)
				{
					System.Runtime.InteropServices.Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, copy.Width);
					int x = 0;
					while (x < copy.Width)
					{
						while (x < copy.Width && ((row[x] >> 24) & 0xFF) == 0)
						{
							x++;
						}
						int start = x;
						while (x < copy.Width && ((row[x] >> 24) & 0xFF) != 0)
						{
							x++;
						}
						if (x > start)
						{
							region.Union(new Rectangle(start, y, x - start, 1));
						}
					}
				}
			}
			finally
			{
				copy.UnlockBits(data);
			}
		}
		return region;
	}

	/// <summary>True when the window's centre lies on the note: the window is dropped onto it.</summary>
	internal static bool AreRectanglesInvalid(Rectangle window, Rectangle note)
	{
		return note.Contains(new Point(window.Left + window.Width / 2, window.Top + window.Height / 2));
	}

	internal static Image LoadImageFile(string path) => LoadImage(path);
	internal static Bitmap CreateBitmapFromFile(int index, string path, bool fillBackground, bool keepAspect, bool fitToBox, int width, int height, bool ownCorners) => LoadCardImage(index, path, fillBackground, keepAspect, fitToBox, width, height, ownCorners);
	internal static Bitmap CreateBitmap(int index, string path, bool fillBackground, bool keepAspect, bool fitToBox, int width, int height, bool ownCorners) => LoadCardImage(index, path, fillBackground, keepAspect, fitToBox, width, height, ownCorners);
	internal static Bitmap GetSlotImage(int index, MainForm deck, bool marked, bool useDeckSettings, bool masked) => LoadCardImage(index, deck, marked, useDeckSettings, masked);
	internal static Bitmap ApplyBackgroundColor(Bitmap image, Color color) => FillBackground(image, color);
	internal static bool FitsWidth(RectangleF box, RectangleF source) => FitsByWidth(box, source);

	#endregion

	#region Colours, fonts and conversions

	internal static Color GetLwbColour()
	{
		return Color.LightGoldenrodYellow;
	}

	internal static Color GetPersonalColour()
	{
		return Color.PaleGreen;
	}

	internal static Color GetUniversalColour()
	{
		return Color.LightPink;
	}

	/// <summary>A colour stored as its ARGB number, as the options write it.</summary>
	internal static int ParseColor(object value)
	{
		return ToInt(value);
	}

	internal static string GetDefaultColorText()
	{
		return Color.Black.ToArgb().ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>The card font of the options (name, size and style keys), else the system's default font.</summary>
	internal static Font GetCardFont()
	{
		Font defaultFont = SystemFonts.DefaultFont;
		string name = Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635239246), defaultFont.Name), CultureInfo.InvariantCulture);
		float size = Convert.ToSingle(SettingsStore.GetValue(StringLookup.Get(1635239264), defaultFont.Size), CultureInfo.InvariantCulture);
		FontStyle style = (FontStyle)Enum.Parse(typeof(FontStyle), Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635239578), FontStyle.Regular), CultureInfo.InvariantCulture));
		return new Font(name, size, style);
	}

	/// <summary>A number from a cell or text; def for null, DBNull and text that is no number.</summary>
	internal static int ToInt(object value, int def)
	{
		if (value == null || value is DBNull)
		{
			return def;
		}
		if (value is string)
		{
			string text = ((string)value).Trim();
			int number;
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
			{
				return number;
			}
			double real;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
			{
				return (int)real;
			}
			return def;
		}
		return Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	internal static int ToInt(object value)
	{
		return ToInt(value, 0);
	}

	/// <summary>The text of a cell or value; empty for null and DBNull.</summary>
	internal static string ToText(object value)
	{
		return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
	}

	internal static Font GetTitleFont() => GetCardFont();
	internal static Font GetCurrentFont() => GetCardFont();
	internal static int ParseInt(object value) => ToInt(value);
	internal static int ToInt32(object value) => ToInt(value);

	#endregion
}
