/*
 * Starts the desktop application and keeps one running copy unless the stored setting
 * PMS_BackLight_Setting is "true". A later copy that finds the named mutex already created calls
 * the running copy over IPC remoting, warns the user and exits. The first copy then works in a
 * fixed order: it builds the session object, resets the stored lock fields, adjusts one system
 * parameter, picks a UI culture, shows the login form and finally runs MainForm. A failing startup
 * step logs the error and sets a flag that ends the run before MainForm. The static fields carry
 * startup results such as culture, OS text and the prompt flag to the rest of the program through
 * the accessor methods.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class Program
{
	[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
	private static extern int SystemParametersInfo(int action, int param, ref int value, int winIni);

	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern int GetTickCount();

	/// <summary>
	/// Named mutex that Main requests with initial ownership; a later launch that opens the same
	/// name gets createdNew false and takes the second-instance path.
	/// </summary>
	private static Mutex instanceMutex;

	private static IChannel remotingChannel;

	/// <summary>
	/// In a second copy this is the client proxy; in the first copy it is the object published at
	/// objectUri once MainForm exists.
	/// </summary>
	private static RemoteHookHandler remoteHook;

	/// <summary>
	/// Set only while a debugger is attached, and true only when the machine name equals the one
	/// compared in Main.
	/// </summary>
	internal static bool isDebugMachine;

	private static string[] startupArgs;

	private static bool legacyMode;

	private static CultureInfo currentCulture;

	private static string osInfo;

	/// <summary>
	/// Loaded from PMS_AutoLoginPrompt during startup; it is true when that setting is missing or
	/// holds "true". HasPendingUpdate and SetPendingUpdate read and change it.
	/// </summary>
	private static bool pendingUpdate;

	/// <summary>
	/// Created first in Main; if its constructor throws, startup is marked failed and MainForm
	/// never runs.
	/// </summary>
	internal static ImageGalleryForm sessionState;

	internal Program()
	{
	}

	[STAThread]
	private static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		AppHelper.Initialize();
		ServicePointManager.Expect100Continue = false;
		Program.startupArgs = args;
		bool createdNew;
		// The first process to create this name gets createdNew true; false means another copy
		// created it first.
		Program.instanceMutex = new Mutex(true, "PMS_Rack_X_3167BDD2-4F1F-4E5C-9CF1-C1EAE2939B49", out createdNew);
		string portName = "d2dac6bf-f341-455f-b0f1-b33fc9e3edee";
		string objectUri = "6114ac02-6c15-458d-8636-5d8a3f91c6bc";
		string remoteUrl = string.Concat(new string[]
		{
			"ipc://",
			portName,
			"/",
			objectUri
		});
		// Only the exact string "true" allows several copies; with it set, the mutex result is
		// ignored and no IPC server is published.
		bool allowMultiple = (string)SettingsStore.GetValue("PMS_BackLight_Setting", "false") == "true";
		if (!createdNew && !allowMultiple)
		{
			// Client channel only: this copy never serves requests, it only calls RunRemoteAction
			// on the running copy before warning the user.
			Program.remotingChannel = new IpcClientChannel();
			ChannelServices.RegisterChannel(Program.remotingChannel, false);
			Program.remoteHook = (RemoteHookHandler)Activator.GetObject(typeof(RemoteHookHandler), remoteUrl);
			try
			{
				Program.remoteHook.RunRemoteAction();
			}
			catch (RemotingException)
			{
				// The running copy has not registered its server yet; the warning below still applies.
			}
			MessageBox.Show((IWin32Window)null, "PMS_Rack is already running!!\r\nSee the Taskbar notification icons.", "PMS Backlight", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// Action codes passed to SystemParametersInfo: 38 reads the value into actionValue and 37
		// writes it. settingChanged records whether startup wrote it, so the end of Main can write
		// 0 back.
		int setAction = 37;
		int getAction = 38;
		int actionValue = 0;
		bool settingChanged = false;
		bool startupFailed = false;
		try
		{
			Program.sessionState = new ImageGalleryForm();
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("Database Load: " + ex.Message + "\r\n\r\n " + ex.StackTrace);
			startupFailed = true;
		}
		if (Debugger.IsAttached)
		{
			Program.isDebugMachine = (Environment.MachineName == "FENRELIA-DEVELOPMENT");
		}
		try
		{
			string lockTimeKey = "DB_Last_Lock_Time";
			DateTime time = DateTime.MinValue;
			// With no stored stamp the default is DateTime.MinValue, which is earlier than any
			// boot time, so a first run stores DB_Is_Locked as "true".
			string value = Convert.ToString(SettingsStore.GetValue(lockTimeKey, time.ToString(CultureInfo.InvariantCulture)));
			DateTime lastLockTime = DateTime.Parse(value, CultureInfo.InvariantCulture);
			// Uptime in milliseconds times 10,000 gives ticks, so Now minus it is the boot time.
			// Example: 2 hours of uptime at 12:00 puts boot at 10:00, and a last lock at 09:00
			// yields true.
			// Environment.TickCount is GetTickCount's value and is there on every platform.
			long uptimeTicks = Environment.TickCount * 10000L;
			bool lockedBeforeBoot = DateTime.Now - new TimeSpan(uptimeTicks) > lastLockTime;
			time = DateTime.Now;
			value = time.ToString(CultureInfo.InvariantCulture);
			// The new stamp is written after the comparison, so the next launch compares against
			// this start time; the lock owner fields are cleared in every case.
			SettingsStore.SetValue("DB_Last_Lock_Time", value);
			SettingsStore.SetValue("DB_Locked_By", string.Empty);
			SettingsStore.SetValue("DB_Locked_MAC", string.Empty);
			SettingsStore.SetValue("DB_Is_Locked", lockedBeforeBoot ? "true" : "false");
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("Resetting Lock: " + ex.Message + "\r\n\r\n " + ex.StackTrace);
		}
		try
		{
			// The value is written only when the read returns 0, so a value that is already set is
			// left alone and is not reset at exit.
			SystemParametersInfo(getAction, 1, ref actionValue, 0);
			if (actionValue == 0)
			{
				SystemParametersInfo(setAction, 1, ref actionValue, 0);
				settingChanged = true;
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("Disabling key close: " + ex.Message + "\r\n\r\n " + ex.StackTrace);
		}
		try
		{
			Program.osInfo = Program.GetOsVersionString();
			string defaultLanguage = string.Empty;
			string language = string.Empty;
			defaultLanguage = Localizer.GetSupportedCulture(CultureInfo.CurrentCulture.Name);
			language = SettingsStore.GetValue("LOGINLANG", defaultLanguage).ToString();
			string savedLanguage = language;
			CultureSelectionForm cultureForm = new CultureSelectionForm(savedLanguage);
			// The culture dialog appears only when the startup folder has no language file for the
			// saved code; for example, a saved "fr-FR" looks for "fr-FRLanguage.txt".
			if (!File.Exists(Path.Combine(Application.StartupPath, savedLanguage + "Language.txt")))
			{
				cultureForm.TopMost = true;
				Cursor.Show();
				cultureForm.ShowDialog();
				language = cultureForm.GetSelectedCultureCode();
			}
			// CreateSpecificCulture turns a neutral code such as "fr" into a specific culture like
			// fr-FR before it becomes the UI culture.
			Program.currentCulture = CultureInfo.CreateSpecificCulture(language);
			Thread.CurrentThread.CurrentUICulture = Program.currentCulture;
			SettingsStore.SetValue("LOGINLANG", language);
			// The order matters: the data folder comes from the culture form, the settings file is
			// loaded from that folder, and only then is the culture code read back through
			// AppHelper.
			AppHelper.SetDataFolder(cultureForm.BuildFolderPath());
			SettingsStore.Load(AppHelper.GetSettingsFile());
			SettingsStore.Save();
			CultureSelectionForm.SetSelectedCulture(AppHelper.GetCultureCode());
			Program.pendingUpdate = (Convert.ToString(SettingsStore.GetValue("PMS_AutoLoginPrompt", "true")) == "true");
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("Startup: " + ex.Message + "\r\n\r\n " + ex.StackTrace);
			startupFailed = true;
		}
		try
		{
			// If MainForm2's constructor throws, loginForm stays null and the else branch reports
			// that no user accounts exist.
			MainForm2 loginForm = null;
			try
			{
				loginForm = new MainForm2();
			}
			catch (Exception ex)
			{
				ErrorReporter.LogError("Debugging, autologin DB setting: " + ex.Message);
			}
			if (loginForm != null)
			{
				// Each inner failure is rethrown with a prefix that names the step, so the outer
				// catch logs which stage broke and marks startup failed.
				try
				{
					AppHelper.SetActiveForm(loginForm);
				}
				catch (Exception ex)
				{
					throw new Exception("bbTrans set 1 - " + ex.Message + ex.StackTrace);
				}
				try
				{
					// In single-user mode the login dialog is skipped, but the active form is
					// still set and the pending table is still checked.
					if (!AppHelper.IsSingleUser())
					{
						loginForm.TopMost = true;
						loginForm.ShowDialog();
						Application.DoEvents();
					}
				}
				catch (Exception ex)
				{
					throw new Exception("bbLogin Form - " + ex.Message + ex.StackTrace);
				}
				try
				{
					AppHelper.SetActiveForm(loginForm);
					// A pending table left by the login session is opened in TableEditDialog
					// before MainForm appears.
					if (loginForm.GetSession().GetPendingTable() != null)
					{
						TableEditDialog tableDialog = new TableEditDialog(loginForm.GetSession().GetPendingTable());
						tableDialog.ShowDialog();
					}
				}
				catch (Exception ex)
				{
					throw new Exception("frmMain - " + ex.Message + ex.StackTrace);
				}
			}
			else
			{
				AppHelper.ClearLogin();
				string noUsersMessage = Localizer.Translate(" There are no User accounts set up for this database.");
				MessageDialog.Show(null, noUsersMessage, AppHelper.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.LogError("Startup: " + ex.Message + "\r\n\r\n " + ex.StackTrace);
			startupFailed = true;
		}
		// A failed step ends the run here, before MainForm is built or the IPC server is
		// published.
		if (startupFailed)
		{
			string restartMessage = Localizer.Translate(" You must Restart the application to close it. ");
			MessageDialog.Show(null, restartMessage, AppHelper.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			Application.Exit();
			return;
		}
		try
		{
			Application.DoEvents();
			MainForm mainForm = new MainForm();
			if (!allowMultiple)
			{
				// Server side of the address that the second copy uses. It is published only after
				// MainForm is constructed, so a copy started before then gets the
				// RemotingException handled above.
				Program.remotingChannel = new IpcServerChannel(portName);
				ChannelServices.RegisterChannel(Program.remotingChannel, false);
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteHookHandler), objectUri, WellKnownObjectMode.Singleton);
				Program.remoteHook = new RemoteHookHandler();
				RemotingServices.Marshal(Program.remoteHook, objectUri);
			}
			if (!allowMultiple)
			{
				// Keeps the mutex object reachable until Application.Run returns, so it is not
				// collected during the session.
				GC.KeepAlive(Program.instanceMutex);
			}
			Application.Run(mainForm);
		}
		catch (UnauthorizedAccessException)
		{
			string systemDrive = AppHelper.GetSystemDrive();
			string defaultFolder = systemDrive + Path.DirectorySeparatorChar.ToString() + "Program Files\\ - PMS Interface Development\\";
			string installFolderKey = "Program_Files_Install_LOC";
			string installFolder = Convert.ToString(SettingsStore.GetValue(installFolderKey, defaultFolder));
			string adminMessage = Localizer.Translate(" In order to save your settings you must run this program as an Administrator. \r\n\r\nThis may be because for security reasons you need to be logged into Windows with Administrative privileges, or because the folder {0} is read-only.\r\n\r\nAmend one or both of those requirements and try again.");
			adminMessage = adminMessage.Replace("{0}", installFolder);
			AppHelper.ShowError(null, adminMessage);
		}
		catch (Exception ex)
		{
			// The reporting code is wrapped so that a failure while translating, showing or
			// copying the message cannot escape Main. Answering Yes appends the stack trace before
			// copying to the clipboard, and the stored lock flag is cleared afterwards.
			try
			{
				Cursor.Show();
				string errorMessage = Localizer.Translate("Application errored - please copy the message and inform support.\r\n\r\nError: {0}\r\n{1}\r\n{2}");
				errorMessage = errorMessage.Replace("{0}", ex.Message);
				errorMessage = errorMessage.Replace("{1}", Program.GetOsVersionString());
				errorMessage = errorMessage.Replace("{2}", Program.GetProductVersion());
				if (MessageDialog.Show(null, errorMessage, AppHelper.GetAppTitle(), MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					errorMessage = errorMessage + "\r\n" + ex.StackTrace;
					Clipboard.SetDataObject(errorMessage, true);
				}
				SettingsStore.SetValue("DB_Is_Locked", "false");
			}
			catch
			{
			}
		}
		finally
		{
			Cursor.Show();
		}
		// Writes back through action 37 with 0 only when startup changed the value from 0.
		if (settingChanged)
		{
			try
			{
				SystemParametersInfo(setAction, 0, ref actionValue, 0);
			}
			catch
			{
			}
		}
	}

	internal static string[] GetStartupArgs()
	{
		return Program.startupArgs;
	}

	internal static CultureInfo GetCurrentCulture()
	{
		return Program.currentCulture;
	}

	internal static bool IsLegacyMode()
	{
		return Program.legacyMode;
	}

	/// <summary>
	/// Returns the OSVersion text plus a family label chosen from the major and minor numbers
	/// alone. Example: NT version 10.0 has minor 0 and gets the Windows 2000 label, NT 6.1 gets the
	/// XP label, and non-NT 4.90 gets ME. Any exception returns "Error".
	/// </summary>
	private static string GetOsVersionString()
	{
		string result;
		try
		{
			OperatingSystem os = Environment.OSVersion;
			Version version = os.Version;
			int major = version.Major;
			int minor = version.Minor;
			string text = string.Empty;
			if (os.ToString().IndexOf("Microsoft Windows NT") >= 0)
			{
				if (major <= 4)
				{
					text = "Microsoft Windows NT";
				}
				else if (minor == 0)
				{
					text = "Microsoft Windows 2000";
				}
				else
				{
					text = "Microsoft Windows XP";
				}
			}
			else if (minor == 0)
			{
				text = "Microsoft Windows 95";
			}
			else if (minor < 90)
			{
				text = "Microsoft Windows 98";
			}
			else
			{
				text = "Microsoft Windows ME";
			}
			text = os.ToString() + " (" + text + ")";
			result = text;
		}
		catch
		{
			result = "Error";
		}
		return result;
	}

	internal static string GetProductVersion()
	{
		string result;
		try
		{
			result = Application.ProductVersion;
		}
		catch
		{
			result = "Version Error";
		}
		return result;
	}

	internal static bool IsDebugMachine()
	{
		return Program.isDebugMachine;
	}

	/// <summary>
	/// Only the Arabic two-letter code counts. currentCulture must already be set by Main or
	/// SetCulture.
	/// </summary>
	internal static bool IsRightToLeftCulture()
	{
		return Program.GetCurrentCulture().TwoLetterISOLanguageName.ToLower() == "ar";
	}

	internal static string GetCachedOsInfo()
	{
		return Program.osInfo;
	}

	/// <summary>
	/// Maps ar-001 to the neutral "ar" before building the culture, so that code is stored and
	/// applied as plain Arabic. Unlike Main, this method keeps neutral cultures as given.
	/// </summary>
	internal static void SetCulture(string culture)
	{
		if (culture == "ar-001")
		{
			culture = "ar";
		}
		Program.currentCulture = new CultureInfo(culture);
		SettingsStore.SetValue("LOGINLANG", culture);
		Thread.CurrentThread.CurrentUICulture = Program.currentCulture;
	}

	internal static bool HasPendingUpdate()
	{
		return Program.pendingUpdate;
	}

	internal static void SetPendingUpdate(bool value)
	{
		Program.pendingUpdate = value;
	}
}
