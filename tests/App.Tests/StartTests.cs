using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using static App.Tests.HiddenMembers;

namespace App.Tests
{
	/// <summary>
	/// The start's WinForms steps that run without WPF: the language picker, the splash's stored
	/// time and the language switch. The settings are process-wide.
	/// </summary>
	[Collection("process state")]
	public sealed class StartTests
	{
		private static bool ClosingCancelled(CultureSelectionForm form)
		{
			CancelEventArgs e = new CancelEventArgs();
			Call(form, "CultureSelectionForm_Closing", form, e);
			return e.Cancel;
		}

		[Fact]
		public void LanguagePickerOffersTheLanguageFoldersAndClosesWhenThereIsNone()
		{
			string folder = Path.Combine(Application.StartupPath, "nl");
			using (CultureSelectionForm form = new CultureSelectionForm("nl-BE"))
			{
				// No list read yet: nothing to choose, so the picker closes with the culture it was given.
				Assert.False(ClosingCancelled(form));
				Assert.Equal("nl-BE", form.GetSelectedCultureCode());
				Assert.False(Path.IsPathRooted(form.BuildFolderPath()));
				Assert.NotEqual(string.Empty, form.BuildFolderPath());

				Directory.CreateDirectory(folder);
				File.WriteAllText(Path.Combine(folder, StringLookup.GetResString(8384, "")), string.Empty);
				try
				{
					Call(form, "CultureList");
				}
				finally
				{
					Directory.Delete(folder, true);
				}
				ListBox list = (ListBox)typeof(CultureSelectionForm).GetField("culture_list", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				int index = -1;
				for (int i = 0; i < list.Items.Count; i++)
				{
					if (((LabelPair)list.Items[i]).GetSecond() == "nl-NL")
					{
						index = i;
					}
				}
				Assert.NotEqual(-1, index);
				Assert.True(ClosingCancelled(form));
				list.SelectedIndex = index;
				Assert.False(ClosingCancelled(form));
				Assert.Equal("nl-NL", form.GetSelectedCultureCode());
			}
		}

		[Fact]
		public void SplashStoresTheTimeItWasShown()
		{
			if (Program.sessionState == null)
			{
				Program.sessionState = new ImageGalleryForm();
			}
			SettingsStore.SetValue("SplashDisplayed", string.Empty);
			using (SplashForm splash = new SplashForm())
			{
				Call(splash, "RunLoader");
				((System.Timers.Timer)typeof(SplashForm).GetField("progressTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(splash)).Dispose();
			}
			DateTime shown = DateTime.Parse(SettingsStore.GetValue("SplashDisplayed"), CultureInfo.InvariantCulture);
			Assert.True((DateTime.Now - shown).TotalMinutes < 1);
		}

		[Fact]
		public void LanguageSwitchKeepsArabicNeutralAndRightToLeft()
		{
			CultureInfo saved = System.Threading.Thread.CurrentThread.CurrentUICulture;
			object savedLanguage = SettingsStore.GetValue("LOGINLANG", null);
			try
			{
				Program.SetCulture("ar-001");
				Assert.Equal("ar", SettingsStore.GetValue("LOGINLANG"));
				Assert.True(Program.IsRightToLeftCulture());
				Program.SetCulture("en-GB");
				Assert.False(Program.IsRightToLeftCulture());
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = saved;
				SettingsStore.SetValue("LOGINLANG", savedLanguage ?? string.Empty);
			}
		}

		/// <summary>
		/// Program.Main as the README starts it, in its own process with its own documents folder
		/// (home) under the locale given; the console's text, or null when the start had not ended
		/// within a minute (a picker waiting for a choice) and was stopped.
		/// </summary>
		private static string Start(string home, string locale)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.exe");
			System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("mono", "\"" + exe + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables["HOME"] = home;
			start.EnvironmentVariables["LC_ALL"] = locale;
			start.EnvironmentVariables["LANG"] = locale;
			using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(start))
			{
				System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
				if (!process.WaitForExit(60000))
				{
					process.Kill();
					return null;
				}
				return output.Result;
			}
		}

		private static string Setting(string home, string key)
		{
			System.Xml.XmlDocument settings = new System.Xml.XmlDocument();
			settings.Load(Path.Combine(home, "App", "Settings.xml"));
			return settings.SelectSingleNode("/settings/setting[@key='" + key + "']").InnerText;
		}

		/// <summary>
		/// The start's settings, lock reset and language run, the registration window is due in the
		/// trial, and the start stops with the program's own messages where the first window hosts WPF.
		/// </summary>
		[Fact]
		public void StartRunsItsWinFormsStepsAndStopsAtTheFirstWpfWindow()
		{
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			// A language file beside the program skips the picker for the invariant culture.
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"), string.Empty);
			Assert.Contains("WindowsFormsIntegration", Start(home, "C"));
			string settings = File.ReadAllText(Path.Combine(home, "App", "Settings.xml"));
			Assert.Contains("\"DB_Last_Lock_Time\"", settings);
			Assert.Contains("\"DB_Locked_By\"", settings);
			Assert.Contains("\"LOGINLANG\"", settings);
			Assert.Contains("Debugging, autologin DB setting", File.ReadAllText(Path.Combine(home, "App", "error.log")));
		}

		/// <summary>
		/// A new user's language is the one the second start begins with: no picker (only the
		/// French language file lies beside the program, so a picker would wait for a choice), and
		/// the second start's lock reset, made before it loads its settings, is what they keep.
		/// </summary>
		[Fact]
		public void LanguageAndLockResetAreKeptAcrossTwoStarts()
		{
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			string french = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fr-FRLanguage.txt");
			File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"));
			File.WriteAllText(french, string.Empty);
			try
			{
				Assert.NotNull(Start(home, "fr_FR.UTF-8"));
				Assert.Equal("fr-FR", Setting(home, "LOGINLANG"));
				string locked = Setting(home, "DB_Last_Lock_Time");
				// The lock time is kept to the second.
				System.Threading.Thread.Sleep(1100);
				Assert.NotNull(Start(home, "C"));
				Assert.Equal("fr-FR", Setting(home, "LOGINLANG"));
				Assert.NotEqual(locked, Setting(home, "DB_Last_Lock_Time"));
			}
			finally
			{
				File.Delete(french);
				Directory.Delete(home, true);
			}
		}
	}

	/// <summary>The main window's deck lists, over a data folder made here (process-wide).</summary>
	[Collection("DataFolder")]
	public sealed class StartDeckTests
	{
		[Fact]
		public void DeckListsHoldTheDeckFoldersOnly()
		{
			string previous = AppHelper.GetDataFolder();
			string root = Path.Combine(Path.GetTempPath(), "StartTests." + Guid.NewGuid().ToString("N"));
			foreach (string deck in new string[] { "Tarot", Path.Combine("Shared", "Tarot"), Path.Combine("Shared", "Other") })
			{
				Directory.CreateDirectory(Path.Combine(root, deck));
				File.WriteAllText(Path.Combine(root, deck, "0.png"), string.Empty);
			}
			Directory.CreateDirectory(Path.Combine(root, "Empty"));
			// The deck lists need no window: a main window that was never shown (nor built) answers them.
			MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(main);
			try
			{
				AppHelper.SetDataFolder(root);
				Assert.Equal(new object[] { "Tarot" }, main.GetAllowedDecks(string.Empty).ToArray());
				ArrayList shared = main.GetAllowedDecks("Shared");
				shared.Sort();
				Assert.Equal(new object[] { Path.Combine("Shared", "Other"), Path.Combine("Shared", "Tarot") }, shared.ToArray());
				ArrayList named = main.GetLocalDecks("Tarot");
				named.Sort();
				Assert.Equal(new object[] { Path.Combine("Shared", "Tarot"), "Tarot" }, named.ToArray());
				Assert.Empty(main.GetLocalDecks("Missing"));
			}
			finally
			{
				AppHelper.SetDataFolder(previous);
				Directory.Delete(root, true);
			}
		}
	}
}
