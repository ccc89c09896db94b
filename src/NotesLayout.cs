using System.Collections.Generic;
using System.Data;
using System.IO;

/// <summary>
/// The notes layout (the data file that App.CardLayoutEditor edits) applied to cards: a card
/// window's sections for App.PageThumbnail's notes popup, and the report of deck windows' readings
/// that App.EditorControl shows and writes.
/// </summary>
internal sealed class NotesLayout
{
	/// <summary>
	/// The report's texts in page order, as the notes layout's preview lays them out: the export's
	/// Name first, then each card window of each deck window in turn with its sections, and its
	/// Status last. Each text is one section of the report.
	/// </summary>
	internal static List<string> BuildReport(FileRecord record, MainForm[] items)
	{
		List<string> report = new List<string>();
		report.Add(record.Name);
		foreach (MainForm item in items)
		{
			foreach (NoteWindow card in item.GetNoteWindows())
			{
				report.Add(BuildNotesText(card));
			}
		}
		report.Add(record.Status);
		return report;
	}

	/// <summary>
	/// A card window's sections in the layout's slot order: each shown note layer's title and the
	/// card's text in it, and the card's place in the spread. A layout that can't be read is
	/// reported over the card window.
	/// </summary>
	internal static string BuildNotesText(NoteWindow noteWindow)
	{
		string text = string.Empty;
		int lwbOrder = 0;
		string lwbTitle = string.Empty;
		bool showLwb = false;
		bool lwbBoth = false;
		int personalOrder = 0;
		string personalTitle = string.Empty;
		bool showPersonal = false;
		bool personalBoth = false;
		int universalOrder = 0;
		string universalTitle = string.Empty;
		bool showUniversal = false;
		bool universalBoth = false;
		int spreadOrder = 0;
		string spreadTitle = string.Empty;
		bool showSpread = false;
		string path = AppHelper.GetDataFolder() + System.IO.Path.DirectorySeparatorChar + StringLookup.Get(1635228264);
		try
		{
			if (File.Exists(path))
			{
				SettingsDataSetProvider reader = new SettingsDataSetProvider();
				reader.Load(path);
				DataView view = reader.CreateView();
				lwbOrder = System.Convert.ToInt32(view[0][StringLookup.Get(1635228550)]);
				showLwb = BoolParser.Parse(view[0][StringLookup.Get(1635228593)]);
				lwbTitle = (showLwb ? XamlTextHelper.BuildXamlDocument(System.Convert.ToString(view[0][StringLookup.Get(1635228578)]), false) : string.Empty);
				lwbBoth = BoolParser.Parse(view[0][StringLookup.Get(1635228626)]);
				personalOrder = System.Convert.ToInt32(view[0][StringLookup.Get(1635228608)]);
				showPersonal = BoolParser.Parse(view[0][StringLookup.Get(1635228660)]);
				personalTitle = (showPersonal ? XamlTextHelper.BuildXamlDocument(System.Convert.ToString(view[0][StringLookup.Get(1635228650)]), false) : string.Empty);
				personalBoth = BoolParser.Parse(view[0][StringLookup.Get(1635228447)]);
				// A null universal order falls back to 3, and a null title falls back to the
				// localized default, matching the no-file defaults.
				if (view[0][StringLookup.Get(1635228470)] != System.DBNull.Value)
				{
					universalOrder = System.Convert.ToInt32(view[0][StringLookup.Get(1635228470)]);
				}
				else
				{
					universalOrder = 3;
				}
				showUniversal = BoolParser.Parse(view[0][StringLookup.Get(1635228459)]);
				if (view[0][StringLookup.Get(1635228510)] != System.DBNull.Value)
				{
					universalTitle = (showUniversal ? XamlTextHelper.BuildXamlDocument(System.Convert.ToString(view[0][StringLookup.Get(1635228510)]), false) : string.Empty);
				}
				else
				{
					universalTitle = (showUniversal ? XamlTextHelper.BuildXamlDocument(Localizer.GetText(StringLookup.Get(1635228528)), false) : string.Empty);
				}
				universalBoth = BoolParser.Parse(view[0][StringLookup.Get(1635228517)]);
				spreadOrder = System.Convert.ToInt32(view[0][StringLookup.Get(1635228829)]);
				spreadTitle = XamlTextHelper.BuildXamlDocument(System.Convert.ToString(view[0][StringLookup.Get(1635228851)]), false);
				showSpread = BoolParser.Parse(view[0][StringLookup.Get(1635228838)]);
			}
			else
			{
				// Defaults with no settings file: spread 0, lwb 1, personal 2, universal 3. Only
				// spread and lwb are shown.
				spreadOrder = 0;
				spreadTitle = XamlTextHelper.BuildXamlDocument(Localizer.GetText(StringLookup.Get(1635228886)), true);
				showSpread = true;
				lwbOrder = 1;
				lwbTitle = XamlTextHelper.BuildXamlDocument(Localizer.GetText(StringLookup.Get(1635228876)), true);
				showLwb = true;
				lwbBoth = false;
				personalOrder = 2;
				personalTitle = XamlTextHelper.BuildXamlDocument(Localizer.GetText(StringLookup.Get(1635228903)), true);
				showPersonal = false;
				personalBoth = false;
				universalOrder = 3;
				universalTitle = XamlTextHelper.BuildXamlDocument(Localizer.GetText(StringLookup.Get(1635228675)), true);
				showUniversal = false;
				universalBoth = false;
			}
		}
		catch (System.Exception ex)
		{
			// Values read before the failure are kept. The rest stay at order 0 and not shown, so
			// they add nothing.
			AppHelper.ShowError(noteWindow, StringLookup.Get(1635228732) + ex.Message);
		}
		// Four slots, 0 to 3. A source appears at the slot matching its order, so an order outside
		// 0-3 drops it. Sources sharing a slot come out as lwb, personal, universal, then spread.
		for (int position = 0; position < 4; position++)
		{
			if (position == lwbOrder)
			{
				text += BuildScopeText(showLwb, lwbBoth, lwbTitle, noteWindow, ColorProfile.Lwb);
				if (showLwb)
				{
					text += StringLookup.Get(1635228756);
				}
			}
			if (position == personalOrder)
			{
				text += BuildScopeText(showPersonal, personalBoth, personalTitle, noteWindow, ColorProfile.Personal);
				if (showPersonal)
				{
					text += StringLookup.Get(1635228756);
				}
			}
			if (position == universalOrder)
			{
				text += BuildScopeText(showUniversal, universalBoth, universalTitle, noteWindow, ColorProfile.Universal);
				if (showUniversal)
				{
					text += StringLookup.Get(1635228756);
				}
			}
			if (position == spreadOrder)
			{
				text += BuildSpreadText(showSpread, spreadTitle, noteWindow);
				if (showSpread)
				{
					text += StringLookup.Get(1635228756);
				}
			}
		}
		return text;
	}

	private static string BuildScopeText(bool show, bool both, string title, NoteWindow noteWindow, ColorProfile scope)
	{
		string id = string.Empty;
		// noteWindow must be non-null even when show is false, since GetHost is called first.
		MainForm mainForm = noteWindow.GetHost();
		string firstText;
		string secondText;
		string extra = string.Empty;
		if (show)
		{
			// Primary text comes first, then secondary. Secondary is skipped when it equals
			// primary.
			if (both)
			{
				firstText = mainForm.GetNotes().GetNoteText(noteWindow.GetNoteIndex(), false, scope, out extra);
				secondText = mainForm.GetNotes().GetNoteText(noteWindow.GetNoteIndex(), true, scope, out extra);
				if (XamlTextHelper.HasVisibleText(firstText))
				{
					id = firstText;
				}
				if (XamlTextHelper.HasVisibleText(secondText) && secondText != firstText)
				{
					id += secondText;
				}
			}
			else
			{
				firstText = mainForm.GetNotes().GetNoteText(noteWindow.GetNoteIndex(), false, scope, out extra);
				secondText = mainForm.GetNotes().GetNoteText(noteWindow.GetNoteIndex(), true, scope, out extra);
				// Without the secondary flag only primary is used. With it, secondary is preferred
				// and primary is the fallback.
				if (!noteWindow.GetShowSecondaryText())
				{
					if (XamlTextHelper.HasVisibleText(firstText))
					{
						id = firstText;
					}
				}
				else if (XamlTextHelper.HasVisibleText(secondText))
				{
					id = secondText;
				}
				else if (XamlTextHelper.HasVisibleText(firstText))
				{
					id += firstText;
				}
			}
		}
		if (id != string.Empty)
		{
			// The title is prefixed only when there is note text and the title itself has visible
			// text.
			if (XamlTextHelper.HasVisibleText(title))
			{
				id = title + StringLookup.Get(1635228783) + id;
			}
			id += StringLookup.Get(1635228783);
		}
		return id;
	}

	private static string BuildSpreadText(bool show, string title, NoteWindow noteWindow)
	{
		string text = string.Empty;
		if (show && XamlTextHelper.HasVisibleText(noteWindow.GetSpreadName()))
		{
			if (XamlTextHelper.HasVisibleText(title))
			{
				text = title;
				text += StringLookup.Get(1635228783);
			}
			text += noteWindow.GetSpreadName();
		}
		return text;
	}
}
