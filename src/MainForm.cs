/*
 * Builds the application's main window and its secondary copies, joining settings, the tray icon,
 * card bitmaps and a shared spread form. The parameterless constructor builds the primary window.
 * It registers the window as AppHelper.MainWindow, runs the Prepare steps, creates the tray icon
 * and the spread form that owns the window, reads options from SettingsStore, loads memberships
 * and starts a background loader thread. The second constructor builds further windows that borrow
 * the primary window's spread form and overlay, so it can run only after the primary window
 * exists. Reorder sorts a reading by card id and clears each card's inverted flag.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

internal sealed partial class MainForm : Form
{
	private ContextMenu trayMenu;

	private PictureBox picMain;

	private NotifyIcon notifyIcon;

	private System.ComponentModel.IContainer trayContainer;

	private ToolStripMenuItem toolStripMenuItem1;

	private ToolStripMenuItem toolStripMenuItem2;

	private ToolStripMenuItem toolStripMenuItem3;

	private ToolStripMenuItem toolStripMenuItem4;

	private ToolStripMenuItem toolStripMenuItem5;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripMenuItem toolStripMenuItem6;

	private ToolStripMenuItem toolStripMenuItem7;

	private ToolStripMenuItem toolStripMenuItem8;

	private ToolStripMenuItem toolStripMenuItem9;

	private ToolStripMenuItem toolStripMenuItem10;

	private ToolStripMenuItem toolStripMenuItem11;

	private ToolStripMenuItem toolStripMenuItem12;

	private ToolStripMenuItem toolStripMenuItem13;

	private ToolStripMenuItem toolStripMenuItem14;

	private ToolStripMenuItem toolStripMenuItem15;

	private ToolStripMenuItem toolStripMenuItem16;

	private ToolStripMenuItem toolStripMenuItem17;

	private ToolStripMenuItem toolStripMenuItem18;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripMenuItem toolStripMenuItem19;

	private ToolStripMenuItem toolStripMenuItem20;

	private ToolStripMenuItem toolStripMenuItem21;

	private ToolStripMenuItem toolStripMenuItem22;

	private ToolStripMenuItem toolStripMenuItem23;

	private ContextMenuStrip mainContextMenu;

	private ToolStripMenuItem toolStripMenuItem24;

	private ToolStripMenuItem toolStripMenuItem25;

	private ToolStripMenuItem toolStripMenuItem26;

	private ToolStripMenuItem toolStripMenuItem27;

	private ToolStripMenuItem toolStripMenuItem28;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripMenuItem toolStripMenuItem29;

	private ToolStripMenuItem toolStripMenuItem30;

	private ToolStripMenuItem toolStripMenuItem31;

	private ToolStripMenuItem toolStripMenuItem32;

	private ToolStripMenuItem mnuIncludeStatistics;

	private ToolStripMenuItem toolStripMenuItem33;

	private ToolStripMenuItem toolStripMenuItem34;

	private ToolStripMenuItem toolStripMenuItem35;

	private ToolStripMenuItem toolStripMenuItem36;

	private ToolStripMenuItem toolStripMenuItem37;

	private ToolStripMenuItem toolStripMenuItem38;

	private ToolStripSeparator toolStripSeparator4;

	private ToolStripMenuItem toolStripMenuItem39;

	private ToolStripMenuItem toolStripMenuItem40;

	private ToolStripMenuItem toolStripMenuItem41;

	private ToolStripMenuItem toolStripMenuItem42;

	private ToolStripMenuItem toolStripMenuItem43;

	private ToolStripMenuItem toolStripMenuItem44;

	private ToolStripMenuItem toolStripMenuItem45;

	private ToolStripMenuItem toolStripMenuItem46;

	private ToolStripMenuItem toolStripMenuItem47;

	private ToolStripMenuItem toolStripMenuItem48;

	private ToolStripMenuItem toolStripMenuItem49;

	private ToolStripMenuItem toolStripMenuItem50;

	private ToolStripMenuItem toolStripMenuItem51;

	private ToolStripMenuItem toolStripMenuItem52;

	private ToolStripMenuItem toolStripMenuItem53;

	private ToolStripSeparator toolStripSeparator5;

	private ToolStripSeparator toolStripSeparator6;

	private ToolStripMenuItem toolStripMenuItem54;

	private ToolStripMenuItem toolStripMenuItem55;

	private ToolStripMenuItem toolStripMenuItem56;

	private ToolStripSeparator toolStripSeparator7;

	private ToolStripSeparator toolStripSeparator8;

	private ToolStripMenuItem toolStripMenuItem57;

	private ToolStripMenuItem toolStripMenuItem58;

	private ImageList imageList1;

	private PictureBox pictureBox1;

	private ToolStripMenuItem toolStripMenuItem59;

	private ToolStripMenuItem toolStripMenuItem60;

	private ToolStripMenuItem toolStripMenuItem61;

	private ToolStripSeparator toolStripSeparator9;

	private ToolStripSeparator toolStripSeparator10;

	private PictureBox pictureBox2;

	private PictureBox pictureBox3;

	private PictureBox picUnchecked;

	private ToolStripMenuItem toolStripMenuItem62;

	private ToolStripMenuItem toolStripMenuItem63;

	private ToolStripMenuItem toolStripMenuItem64;

	private ToolStripMenuItem toolStripMenuItem65;

	private ToolStripMenuItem toolStripMenuItem66;

	private PictureBox pictureBox4;

	private ToolStripMenuItem toolStripMenuItem67;

	private ToolStripMenuItem toolStripMenuItem68;

	private ToolStripSeparator toolStripSeparator11;

	private ToolStripSeparator toolStripSeparator12;

	private ToolStripMenuItem toolStripMenuItem69;

	private ToolStripMenuItem toolStripMenuItem70;

	private ToolStripMenuItem toolStripMenuItem71;

	private ToolStripMenuItem toolStripMenuItem72;

	private ToolStripMenuItem toolStripMenuItem73;

	private PictureBox pictureBox5;

	private ToolStripMenuItem toolStripMenuItem74;

	private ToolStripMenuItem toolStripMenuItem75;

	private ToolStripSeparator toolStripSeparator13;

	private ToolStripMenuItem toolStripMenuItem76;

	private ToolStripMenuItem toolStripMenuItem77;

	private ToolStripMenuItem toolStripMenuItem78;

	private ToolStripMenuItem toolStripMenuItem79;

	private PictureBox pictureBox6;

	private ToolStripMenuItem toolStripMenuItem80;

	private ToolStripMenuItem toolStripMenuItem81;

	private ToolStripMenuItem toolStripMenuItem82;

	private ToolStripMenuItem toolStripMenuItem83;

	private ToolStripMenuItem toolStripMenuItem84;

	private ToolStripSeparator toolStripSeparator14;

	private ToolStripMenuItem toolStripMenuItem85;

	private ShareHelperClient shareClient;

	private DateTime sessionStart;

	/// <summary>
	/// This is Normal for the primary window. The second constructor takes it from its caller.
	/// </summary>
	private SessionMode sessionMode;

	/// <summary>
	/// Cast directly from the integer DimmerDelay setting. It keeps its previous value when that
	/// setting can't be converted.
	/// </summary>
	private ColorProfile dimmerSetting;

	private PictureState cards;

	private NavigationHistory history;

	private ConfigStore configStore;

	private EventHandler savingHandler;

	private EventHandler sessionChangedHandler;

	private EventHandler selectionChangedHandler;

	private EventHandler cardChangedHandler;

	private EventHandler decksChangedHandler;

	private EventHandler recentChangedHandler;

	private EventHandler eventHandler7;

	private EventHandler eventHandler8;

	internal string currentFileName;

	internal int currentIndex;

	private SpreadForm spreadForm;

	private SplashOverlay overlay;

	private MainForm8 readingForm;

	private StartupForm startupForm;

	private NoteWindow noteWindow;

	private EventRouter eventRouter;

	private PageLayoutForm pageLayoutForm;

	private InputDialog inputDialog;

	private MainForm6 secondaryForm;

	private PagedGridForm pagedGridForm;

	private IItemOpener itemOpener;

	private ProfileEditorForm profileEditor;

	private bool isLoading;

	private bool disableCloseWhenSaving;

	private bool isClosing;

	private bool useDashboardSize;

	private bool isSaving;

	private bool startWithWindows;

	private bool verifyResults;

	private bool isModified;

	private bool isPrinting;

	private bool isMinimised;

	/// <summary>
	/// True only for Translation and Proof sessions, and set only by the second constructor.
	/// </summary>
	private bool preventSave;

	private bool isExporting;

	/// <summary>
	/// Set true only by the parameterless constructor. Windows built with a SessionMode keep the
	/// default false.
	/// </summary>
	private bool isPrimaryWindow;

	private bool isReady;

	private Task<string> pendingTask;

	private string lastQuestion;

	private string lastLayout;

	private ArrayList readings;

	private int cardCount;

	private int rowCount;

	private int columnCount;

	private int selectedCard;

	private int scrollOffset;

	private int zoomLevel;

	private int lastWidth;

	private Bitmap previewBitmap;

	private Bitmap thumbnailBitmap;

	private System.ComponentModel.BackgroundWorker backgroundWorker;

	private ArrayList recentFiles;

	/// <summary>
	/// Each window gets a fresh GUID string, so no two instances share an id.
	/// </summary>
	private string requestId;

	private ConfigNode configNode;

	private DeckLoader deckLoader;

	/// <summary>
	/// Imports the Win32 SetForegroundWindow from user32.dll, which brings the window with the
	/// given handle to the front and returns false when the system refuses.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
	private static extern bool SetForegroundWindow(IntPtr hWnd);

	private object syncRoot = new object();

	private bool showHints = true;

	/// <summary>
	/// Stays DateTime.MinValue when the stored SplashDisplayed value is missing or can't be parsed.
	/// </summary>
	private DateTime lastSplashTime = DateTime.MinValue;

	private DateTime startTime = DateTime.MinValue;

	private DateTime lastSaveTime = DateTime.MinValue;

	private TimeSpan elapsedTime = TimeSpan.MinValue;

	private TimeSpan idleTime = TimeSpan.MinValue;

	private string statusText = string.Empty;

	private string displayTitle = string.Empty;

	private string lastSavedPath = string.Empty;

	private string lastExportPath = string.Empty;

	private int autoSaveMinutes = 5;

	private int selectedIndex = -1;

	private Cursor defaultCursor = Cursors.Default;

	internal MainForm()
	{
		this.isPrimaryWindow = true;

		// Set before anything else so that every secondary window's constructor can find the
		// primary window through AppHelper.MainWindow.
		AppHelper.MainWindow = this;

		this.sessionMode = SessionMode.Normal;

		this.requestId = Guid.NewGuid().ToString();

		// The splash writes this value with the invariant culture, so it is parsed back the same
		// way. The empty default makes Parse throw, and the empty catch then leaves lastSplashTime
		// at DateTime.MinValue.
		string lasttime = Convert.ToString(SettingsStore.GetValue("SplashDisplayed", string.Empty));
		try
		{
			this.lastSplashTime = DateTime.Parse(lasttime, System.Globalization.CultureInfo.InvariantCulture);
		}
		catch
		{
		}

		this.startTime = DateTime.Now;
		// Stored in invariant format so that it parses the same under any user locale.
		string now = this.startTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
		SettingsStore.SetValue("CurrentDateTime", now);

		// Double buffering with all painting done in WM_PAINT reduces flicker. Both styles are set
		// before the designer code builds the controls.
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		this.InitializeComponent();

		// Pumps pending window messages so the UI keeps responding between the slow startup
		// stages. The same call follows each later stage.
		Application.DoEvents();

		this.history = new NavigationHistory();
		this.history.SetUseAbsoluteUri(true);

		try
		{
			// The Prepare steps run in this order. An UnauthorizedAccessException is rethrown to
			// the caller, and other exception types pass through uncaught.
			AppHelper.PrepareEnvironment();
			AppHelper.PrepareSettings();
			AppHelper.PrepareResources();
			AppHelper.PrepareDecks();
			AppHelper.PrepareLayouts();
			AppHelper.PrepareProfiles();

			// sessionMode was set to Normal above, so this constructor prepares the default
			// session here.
			if (this.sessionMode == SessionMode.Normal)
			{
				AppHelper.PrepareDefaultSession();
			}

			// Trial mode is on when the Trial setting equals SettingValues.Yes. It is also on when
			// the setting is absent, because Yes is the default.
			AppHelper.SetTrialMode(((Convert.ToString(SettingsStore.GetValue("Trial", SettingValues.Yes)) == SettingValues.Yes)));
		}
		catch (UnauthorizedAccessException ex)
		{
			throw ex;
		}

		this.InitialiseEditor();

		// Notification Icon
		this.trayContainer = new System.ComponentModel.Container();
		// A failure building the tray icon is only reported, so the window still starts without an
		// icon. The card, form, option, subscription, menu, preference and membership stages below
		// instead wrap their errors in a new Exception and abort construction.
		try
		{
			this.notifyIcon = new NotifyIcon(this.trayContainer);
			this.notifyIcon.Text = AppHelper.GetAppTitle();
			this.notifyIcon.Visible = true;
			this.notifyIcon.MouseDown += new MouseEventHandler(this.notifyIcon_MouseDown);
			this.notifyIcon.Icon = this.Icon;

			// The menu has two entries, Show Subscription and Exit, with translated captions, and
			// it is mirrored for right-to-left cultures.
			this.trayMenu = new ContextMenu(new MenuItem[] { new MenuItem(Localizer.Translate("Show Subscription"), new EventHandler(this.mnuShowSubscription_Click)), new MenuItem(Localizer.Translate("Exit"), new EventHandler(this.mnuExit_Click)) });
			if (Program.IsRightToLeftCulture())
			{
				this.trayMenu.RightToLeft = RightToLeft.Yes;
			}

			this.trayMenu.Popup += new EventHandler(this.trayMenu_Popup);
			this.notifyIcon.ContextMenu = this.trayMenu;
		}
		catch (Exception ex)
		{
			ErrorReporter.ReportException("There was an error initialising the notification icon, details: " + ex.Message);
		}

		Application.DoEvents();

		// Cards (bitmaps for the GUI)
		try
		{
			this.cards = new PictureState();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create cards! - " + ex.Message);
		}

		Application.DoEvents();

		// Forms
		try
		{
			// The spread form owns this window and the overlay, so both stay above it and minimise
			// with it. It exists already when the card editor made above asked for it.
			this.spreadForm = this.GetSpreadForm();

			this.spreadForm.AddOwnedForm(this);
			this.spreadForm.Text = AppHelper.GetAppTitle();

			this.overlay = new SplashOverlay(true);
			this.spreadForm.AddOwnedForm(this.overlay);

			this.spreadForm.Focus();

			// Only the primary constructor passes true here. Secondary windows call this with
			// false.
			this.AttachToSpreadForm(true);
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create cards2gui window! - " + ex.Message);
		}

		Application.DoEvents();

		// Various controls and whatnot
		try
		{
			// The (string) cast throws if the stored value isn't a string, while
			// IncludeStatisticsWithReport goes through Convert.ToString. Any exception in this
			// block is rewrapped with the registry-options message.
			string c = (string)SettingsStore.GetValue("DisableCloseButtonWhenSaving", SettingValues.Yes);
			this.disableCloseWhenSaving = c == SettingValues.Yes;

			c = Convert.ToString(SettingsStore.GetValue("IncludeStatisticsWithReport", SettingValues.No));
			if (c == SettingValues.Yes)
			{
				this.mnuIncludeStatistics.Checked = true;
				// A checked item shows no image, and an unchecked item borrows the image of
				// picUnchecked.
				this.mnuIncludeStatistics.Image = null;
			}
			else
			{
				this.mnuIncludeStatistics.Checked = false;
				this.mnuIncludeStatistics.Image = this.picUnchecked.Image;
			}

			c = (string)SettingsStore.GetValue("StartPPTEWithWindows", SettingValues.No);
			this.startWithWindows = c == SettingValues.Yes;

			c = (string)SettingsStore.GetValue("VerifyReadingResultsWhenDivinationCompleted", SettingValues.Yes);
			this.verifyResults = c == SettingValues.Yes;
		}
		catch (Exception ex)
		{
			throw new Exception("failed to read registry options! - " + ex.Message);
		}

		Application.DoEvents();

		try
		{
			this.InitialiseSubscriptionDialog();
			if (Program.IsRightToLeftCulture())
			{
				this.mainContextMenu.RightToLeft = RightToLeft.Yes;
			}
		}
		catch (Exception ex)
		{
			throw new Exception("cannot initialise subscription dialog - " + ex.Message);
		}

		try
		{
			this.InitialiseTrayMenu();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot initialise tray menu! - " + ex.Message);
		}

		try
		{
			this.InitialisePreferences();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create preferences! - " + ex.Message);
		}

		try
		{
			this.LoadMemberships(true);
			// Runs after LoadMemberships. An exception from either call is reported as a
			// membership failure.
			this.readingForm.ReloadSession();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create or load memberships! - " + ex.Message);
		}

		int dimmer;
		// A non-numeric setting is ignored. A number is cast to ColorProfile with no range check,
		// so 7 becomes (ColorProfile)7 even if no member has that value.
		try
		{
			dimmer = Convert.ToInt32(SettingsStore.GetValue("DimmerDelay", SettingValues.DefaultDimmerDelay));
			this.dimmerSetting = (ColorProfile)dimmer;
		}
		catch
		{
		}

		// LoadInBackground runs on its own thread while construction continues, so it can overlap
		// with UpdateControls, UpdateMenus and CompleteStartup below.
		Thread th = new Thread(this.LoadInBackground);
		th.Start();

		Application.DoEvents();

		this.UpdateControls();
		this.UpdateMenus();

		this.picMain.MouseMove += new MouseEventHandler(this.picMain_MouseMove);

		this.eventRouter = new EventRouter(this);

		string finish = System.DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture);
		// AppEnd is stamped in invariant format before CompleteStartup. AppLoad is reset to No
		// only after CompleteStartup returns.
		SettingsStore.SetValue("AppEnd", finish);

		this.CompleteStartup();

		SettingsStore.SetValue("AppLoad", SettingValues.No);

		// Fetched after CompleteStartup. The secondary constructor fetches the note popup the same
		// way at its end.
		this.startupForm = this.spreadForm.GetNotePopup();

		// The primary window hooks the wheel on picMain, while secondary windows hook it on the
		// form itself.
		this.picMain.MouseWheel += new MouseEventHandler(this.HandleMouseWheel);
	}

	/// <summary>
	/// Builds a secondary window for the given mode. An empty membership loads all memberships, and
	/// any other value loads only that one.
	/// </summary>
	internal MainForm(SessionMode mode, string membership = "")
	{
		this.SetStyle(ControlStyles.DoubleBuffer, true);
		this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		this.InitializeComponent();

		// d is null if no primary window has been built, and the next line would then throw a
		// NullReferenceException.
		MainForm d = AppHelper.MainWindow;

		this.overlay = d.GetSplashOverlay();
		// The shared spread form owns this window, so it stays above that form and minimises with
		// it, like the primary window.
		d.GetSpreadForm().AddOwnedForm(this);
		this.spreadForm = d.GetSpreadForm();

		this.AttachToSpreadForm(false);

		// Create a unique request id
		this.requestId = Guid.NewGuid().ToString();

		// If it's a translation form or a proof form then prevent it being saved
		this.preventSave = mode == SessionMode.Translation || mode == SessionMode.Proof;

		this.sessionMode = mode;

		this.history = new NavigationHistory();
		this.history.SetUseAbsoluteUri(true);

		try
		{
			this.cards = new PictureState();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create cards! - " + ex.Message);
		}

		try
		{
			string c;
			// Reads the same three options as the primary constructor. IncludeStatisticsWithReport
			// is not read here, so mnuIncludeStatistics is not set.
			c = (string)SettingsStore.GetValue("DisableCloseButtonWhenSaving", SettingValues.Yes);
			this.disableCloseWhenSaving = c == SettingValues.Yes;

			c = (string)SettingsStore.GetValue("StartPPTEWithWindows", SettingValues.No);
			this.startWithWindows = c == SettingValues.Yes;

			c = (string)SettingsStore.GetValue("VerifyReadingResultsWhenDivinationCompleted", SettingValues.Yes);
			this.verifyResults = c == SettingValues.Yes;
		}
		catch (Exception ex)
		{
			throw new Exception("failed to read registry options! - " + ex.Message);
		}

		try
		{
			this.InitialiseTrayMenu();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot initialise tray menu! - " + ex.Message);
		}

		try
		{
			this.InitialisePreferences();
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create preferences! - " + ex.Message);
		}

		try
		{
			if (membership == string.Empty)
			{
				this.LoadMemberships(true);
			}
			else
			{
				this.LoadMembership(membership);
			}
		}
		catch (Exception ex)
		{
			throw new Exception("cannot create or load memberships! - " + ex.Message);
		}

		try
		{
			this.InitialiseSubscriptionDialog();

			if (Program.IsRightToLeftCulture())
			{
				this.mainContextMenu.RightToLeft = RightToLeft.Yes;
			}
		}
		catch (Exception ex)
		{
			throw new Exception("cannot initialise subscription dialog - " + ex.Message);
		}

		// Unlike the primary constructor, this one does not call UpdateMenus and creates no tray
		// icon, background thread or event router.
		this.UpdateControls();

		int dimmer;
		try
		{
			dimmer = Convert.ToInt32(SettingsStore.GetValue("DimmerDelay", SettingValues.DefaultDimmerDelay));
			this.dimmerSetting = (ColorProfile)dimmer;
		}
		catch
		{
		}

		this.startupForm = this.spreadForm.GetNotePopup();

		this.MouseWheel += new MouseEventHandler(this.HandleMouseWheel);
	}

	/// <summary>
	/// Releases the tray icon, its container and the preview bitmap only when called with true.
	/// previewBitmap is set to null, so a second call skips it. The base Dispose runs in both
	/// cases.
	/// </summary>
	protected override void Dispose(bool dist)
	{
		if (dist == true)
		{
			if (this.notifyIcon != null)
			{
				this.notifyIcon.Dispose();
			}

			if (this.trayContainer != null)
			{
				this.trayContainer.Dispose();
			}

			if (this.previewBitmap != null)
			{
				this.previewBitmap.Dispose();
				this.previewBitmap = null;
			}
		}

		base.Dispose(dist);
	}

	/// <summary>
	/// Sorts a reading by "cardid", in descending order when descending is true and ascending otherwise,
	/// then clears Inverted on every card. A null list is reported and left alone.
	/// </summary>
	private void Reorder(bool descending, ArrayList rx)
	{
		if (rx == null)
		{
			ErrorReporter.Report("Method request received to sort invalid reading via \"Reorder(reading)\" - reading object is null on entry!");

			return;
		}

		// When useDashboardSize is set, card sizes are recomputed from the current form width
		// before sorting.
		if (this.useDashboardSize)
		{
			// We use the dashboard cardsize
			this.ResizeCards(this.Width);
		}

		// Sort it first
		if (rx.Count > 1)
		{
			// Lists of zero or one item skip the sort but still have their Inverted flags cleared
			// below.
			string sortstring;

			if (descending)
			{
				sortstring = "descending";
			}
			else
			{
				sortstring = "ascending";
			}

			TarotNamespace.clsGenericSorting rs = new TarotNamespace.clsGenericSorting("cardid", sortstring);
			// If the comparer throws, the error is reported and the flag loop below still runs.
			try
			{
				rx.Sort(rs);
			}
			catch (Exception ex)
			{
				ErrorReporter.ReportException("Method request received to sort invalid reading via \"Reorder(reading)\" - Exception - \"" + ex.Message);
			}
		}

		int a;
		for (a = 0; a < rx.Count; a++)
		{
			// Each item is unboxed into cd and written back through rx[a] = cd. If CardData is a
			// struct, setting Inverted on the local copy alone would leave the list unchanged.
			TarotNamespace.CardData cd = (TarotNamespace.CardData)rx[a];

			cd.Inverted = false;

			rx[a] = cd;
		}
	}

	/// <summary>
	/// Returns displayTitle and adds a translated suffix whenever statusText is non-empty, for
	/// example "Reading (Modified)".
	/// </summary>
	public override string ToString()
	{
		string title = string.Empty;

		title = this.displayTitle;
		if (this.statusText != string.Empty)
		{
			title = title + " (" + Localizer.Translate("Modified") + ")";
		}

		return title;
	}

	private delegate void UpdateHandler();

	private delegate void DataSetHandler(DataSet data);
}
