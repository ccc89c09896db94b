using System.Data;

/// <summary>
/// A stack file: the chosen card indexes, and one summary row with the deck folder the cards
/// come from, their count and the SourceKind that names them. The table and summary column
/// names are not used by any caller, so they are left to the DataSet's defaults.
/// </summary>
internal sealed class DeckLoader : CachedDataSetBase
{
	private const int DeckColumn = 0;
	private const int CountColumn = 1;
	private const int KindColumn = 2;

	internal DeckLoader()
	{
	}

	protected override DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet();
		DataTable cards = dataSet.Tables.Add();
		cards.Columns.Add(StringLookup.Get(1635227538), typeof(int));
		DataTable summary = dataSet.Tables.Add();
		summary.Columns.Add(string.Empty, typeof(string));
		summary.Columns.Add(string.Empty, typeof(int));
		summary.Columns.Add(string.Empty, typeof(int));
		dataSet.AcceptChanges();
		return dataSet;
	}

	internal DataTable GetCards()
	{
		return this.Store.Tables[0];
	}


	private DataTable GetSummaryTable()
	{
		return this.Store.Tables[1];
	}

	/// <summary>
	/// The summary row, added when the file has none.
	/// </summary>
	private DataRow GetSummary()
	{
		DataTable summary = this.GetSummaryTable();
		if (summary.Rows.Count == 0)
		{
			summary.Rows.Add(string.Empty, 0, (int)SourceKind.Tarot);
		}
		return summary.Rows[0];
	}

	/// <summary>
	/// The deck folder, relative to the decks root; empty when none was written.
	/// </summary>
	internal string GetDeckFolder()
	{
		if (this.GetSummaryTable().Rows.Count == 0)
		{
			return string.Empty;
		}
		object value = this.GetSummaryTable().Rows[0][DeckColumn];
		return value == System.DBNull.Value ? string.Empty : (string)value;
	}


	internal SourceKind GetSourceKind()
	{
		if (this.GetSummaryTable().Rows.Count == 0)
		{
			return SourceKind.Tarot;
		}
		return (SourceKind)CachedDataSetBase.ToInt(this.GetSummaryTable().Rows[0][KindColumn]);
	}


	/// <summary>
	/// Empties the cards and the summary before a new stack is written.
	/// </summary>
	internal void Clear()
	{
		this.GetCards().Rows.Clear();
		this.GetSummaryTable().Rows.Clear();
	}


	internal void AddCard(int index)
	{
		this.GetCards().Rows.Add(index);
	}


	internal void SetDeckFolder(string folder)
	{
		this.GetSummary()[DeckColumn] = folder;
	}


	/// <summary>
	/// Writes the card count and kind, the last step of writing a stack, and saves the file.
	/// </summary>
	internal bool SaveSummary(int count, SourceKind kind)
	{
		DataRow summary = this.GetSummary();
		summary[CountColumn] = count;
		summary[KindColumn] = (int)kind;
		return this.Save();
	}

}
