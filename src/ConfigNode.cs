using System.Data;

/// <summary>
/// A spread or reading file, read as it is. Its tables are found by a column each holds: the
/// header by the title column, the pages by the page height column, the slots (the cards laid
/// out, with their position title and note) by the note column.
/// </summary>
internal sealed class ConfigNode : CachedDataSetBase
{
	private static readonly string strHeaderTitle = StringLookup.Get(1635247212);
	private static readonly string strPageHeight = StringLookup.Get(1635246562);
	private static readonly string strSlotNote = StringLookup.Get(1635221628);

	/// <summary>
	/// The culture column, under the name the spread library's language table uses (MainForm6).
	/// </summary>
	private const string CultureColumn = "culture";

	internal ConfigNode()
	{
	}

	private DataTable FindTable(string column)
	{
		foreach (DataTable table in this.Store.Tables)
		{
			if (table.Columns.Contains(column))
			{
				return table;
			}
		}
		return null;
	}

	internal DataView GetHeaderView()
	{
		return new DataView(this.FindTable(strHeaderTitle));
	}

	internal DataTable GetPageTable()
	{
		return this.FindTable(strPageHeight);
	}

	internal DataView GetPageView()
	{
		return new DataView(this.GetPageTable());
	}

	internal DataTable GetSlotTable()
	{
		return this.FindTable(strSlotNote);
	}

	internal DataView GetSlotView()
	{
		return new DataView(this.GetSlotTable());
	}

	internal DataView GetCardsView() => this.GetSlotView();

	/// <summary>
	/// Marks every header row with the culture, in memory only; the file is not written.
	/// </summary>
	internal void SetCulture(string culture)
	{
		DataTable header = this.FindTable(strHeaderTitle);
		if (!header.Columns.Contains(CultureColumn))
		{
			header.Columns.Add(CultureColumn, typeof(string));
		}
		foreach (DataRow row in header.Rows)
		{
			row[CultureColumn] = culture;
		}
	}

	/// <summary>
	/// Writes the note of the card at parentIndex in spread spreadIndex, the row NotesForm shows
	/// through the same filter, and saves the file. Without such a row nothing changes.
	/// </summary>
	internal bool SaveCardNote(int spreadIndex, int parentIndex, string xaml)
	{
		DataView view = this.GetSlotView();
		view.RowFilter = StringLookup.Get(1635249581) + spreadIndex.ToString() + StringLookup.Get(1635205109) + parentIndex.ToString();
		if (view.Count == 0)
		{
			return false;
		}
		view[0][strSlotNote] = xaml;
		return this.Save();
	}
}
