using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono's X11 driver does not bear forms made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace App.Tests
{
	/// <summary>The settings store, the language file and the error log are process-wide: these tests run one at a time.</summary>
	[Collection("process state")]
	public class FoundationTests
	{
		[Fact]
		public void SettingsGiveDefaultsBeforeLoadAndRoundTripThroughTheirFile()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings.xml");
			Assert.Equal("fallback", SettingsStore.GetValue("Never" + Guid.NewGuid(), "fallback"));
			SettingsStore.SetValue("BeforeLoad", 7);
			SettingsStore.Load(file);
			SettingsStore.SetValue("Colour", -16777216);
			SettingsStore.Load(file);
			Assert.Equal("-16777216", SettingsStore.GetValue("Colour"));
			Assert.Equal("7", SettingsStore.GetValue("BeforeLoad", null));
			File.WriteAllText(file, "<settings><setting key=\"Colour\">12</setting></settings>");
			SettingsStore.Load(file);
			Assert.Equal("12", SettingsStore.GetValue("Colour", null));
			SettingsStore.ResetAll();
			Assert.Equal("none", SettingsStore.GetValue("Colour", "none"));
			SettingsStore.Load(file);
			Assert.Equal("none", SettingsStore.GetValue("Colour", "none"));
		}

		[Fact]
		public void TranslationComesFromTheLanguageFileOrGivesTheTextBack()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
			string folder = Path.Combine(Application.StartupPath, "fr-FR");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, StringLookup.GetResString(8384, "")), "1635227585\tTranslated\n");
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
				Assert.Equal("Translated", Localizer.Translate(StringLookup.Get(1635227585)));
				Assert.Equal("1635227605", Localizer.Translate(StringLookup.Get(1635227605)));
				Assert.Equal("fr-FR", Localizer.GetSupportedCulture("fr-FR"));
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
				Assert.Equal("1635227585", Localizer.Translate(StringLookup.Get(1635227585)));
				Assert.Equal("de-DE", Localizer.GetSupportedCulture("de-DE"));
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = saved;
				Directory.Delete(folder, true);
			}
		}
	}
}
