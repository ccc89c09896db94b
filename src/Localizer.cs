using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Translates program texts through the selected language's text file: the marker file of the
/// culture-named folder beside the program (see CultureSelectionForm), one "text<TAB>translation"
/// pair a line. A text with no translation comes back as it was given.
/// </summary>
internal static class Localizer
{
	private static readonly Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();

	internal static string Translate(string text)
	{
		if (text == null)
		{
			return text;
		}
		string translation;
		return GetTable(CultureInfo.CurrentUICulture).TryGetValue(text, out translation) ? translation : text;
	}

	internal static string afp(string text)
	{
		return Translate(text);
	}

	internal static string GetString(string text)
	{
		return Translate(text);
	}

	internal static string GetText(string text)
	{
		return Translate(text);
	}

	/// <summary>The culture code whose language folder exists: the name itself, else its neutral language; the name when neither has one.</summary>
	internal static string GetSupportedCulture(string name)
	{
		if (GetLanguageFile(name) != null)
		{
			return name;
		}
		string neutral = name.Split('-')[0];
		return GetLanguageFile(neutral) != null ? neutral : name;
	}

	private static string GetLanguageFile(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}
		string file = Path.Combine(Path.Combine(Application.StartupPath, name), StringLookup.GetResString(8384, ""));
		return File.Exists(file) ? file : null;
	}

	private static Dictionary<string, string> GetTable(CultureInfo culture)
	{
		lock (tables)
		{
			Dictionary<string, string> table;
			if (!tables.TryGetValue(culture.Name, out table))
			{
				table = new Dictionary<string, string>();
				string file = GetLanguageFile(culture.Name) ?? GetLanguageFile(culture.TwoLetterISOLanguageName);
				if (file != null)
				{
					foreach (string line in File.ReadAllLines(file))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0)
						{
							table[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
					}
				}
				tables[culture.Name] = table;
			}
			return table;
		}
	}
}
