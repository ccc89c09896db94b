using System.Data;
using System.Drawing;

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
	private static readonly string strPageRatio = StringLookup.Get(1635246365);
	private static readonly string strPageTitle = StringLookup.Get(1635241541);
	private static readonly string strSlotTitle = StringLookup.Get(1635221577);
	private static readonly string strSlotX = StringLookup.Get(1635246437);
	private static readonly string strSlotY = StringLookup.Get(1635246445);
	private static readonly string strSlotPage = StringLookup.Get(1635246500);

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

	/// <summary>
	/// Writes a new reading at path: the header row with the title, one page of the given
	/// proportions (height share and width ratio, as PageLayoutForm.LoadPages reads them) and one
	/// slot per place on that page, in deal order, with no note or title yet. A place is the
	/// slot's x and y in percents, stored as float because LoadPages unboxes them so.
	/// </summary>
	internal bool CreateReading(string path, string title, App.DocumentPage page, PointF[] places)
	{
		this.Create(path);
		DataTable header = this.Store.Tables.Add();
		header.Columns.Add(strHeaderTitle, typeof(string));
		header.Rows.Add(title);
		DataTable pages = this.Store.Tables.Add();
		pages.Columns.Add(strPageHeight, typeof(float));
		pages.Columns.Add(strPageRatio, typeof(float));
		pages.Columns.Add(strPageTitle, typeof(string));
		pages.Rows.Add((float)page.GetHeightRatio(), (float)page.GetAspectRatio(), string.Empty);
		DataTable slots = this.Store.Tables.Add();
		slots.Columns.Add(strSlotNote, typeof(string));
		slots.Columns.Add(strSlotTitle, typeof(string));
		slots.Columns.Add(strSlotX, typeof(float));
		slots.Columns.Add(strSlotY, typeof(float));
		slots.Columns.Add(strSlotPage, typeof(int));
		foreach (PointF place in places)
		{
			slots.Rows.Add(string.Empty, string.Empty, place.X, place.Y, 0);
		}
		return this.Save();
	}
}
