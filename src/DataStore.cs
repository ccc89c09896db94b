using System.Data;

/// <summary>
/// A deck's card texts: one row per card index with the card's title, text and notes. The
/// setters keep the change in memory; SaveNote and SaveSecondaryNote also write the file.
/// </summary>
internal sealed class DataStore : CachedDataSetBase
{
	private static readonly string strTableCards = StringLookup.Get(1635226804);
	private static readonly string strIndex = StringLookup.Get(1635227538);
	private static readonly string strTitle = StringLookup.Get(1635196186);
	private static readonly string strText = StringLookup.Get(1635227688);
	private static readonly string strNotes = StringLookup.Get(1635196165);

	internal DataStore()
	{
	}

	protected override DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet();
		DataTable table = dataSet.Tables.Add(strTableCards);
		table.Columns.Add(strIndex, typeof(int));
		table.Columns.Add(strTitle, typeof(string));
		table.Columns.Add(strText, typeof(string));
		table.Columns.Add(strNotes, typeof(string));
		table.AcceptChanges();
		return dataSet;
	}

	internal DataTable GetTable()
	{
		return this.Store.Tables[strTableCards];
	}


	/// <summary>
	/// The row of card index. A card without a row gets an empty one, so every card can be shown
	/// and written.
	/// </summary>
	internal DataRowView GetCard(int index)
	{
		DataRowView card = this.FindCard(index);
		if (card == null)
		{
			DataRow row = this.GetTable().NewRow();
			row[strIndex] = index;
			this.GetTable().Rows.Add(row);
			card = this.FindCard(index);
		}
		return card;
	}


	private DataRowView FindCard(int index)
	{
		DataView view = new DataView(this.GetTable());
		for (int i = 0; i < view.Count; i++)
		{
			if (CachedDataSetBase.ToInt(view[i][strIndex]) == index)
			{
				return view[i];
			}
		}
		return null;
	}

	internal void SetCardText(int index, string text, string title)
	{
		DataRowView card = this.GetCard(index);
		card[strText] = text;
		card[strTitle] = title;
	}


	internal void SetCardNotes(int index, string notes, string title)
	{
		DataRowView card = this.GetCard(index);
		card[strNotes] = notes;
		card[strTitle] = title;
	}



	/// <summary>
	/// Writes the card's text and saves the file.
	/// </summary>
	internal bool SaveNote(int index, string xaml)
	{
		this.GetCard(index)[strText] = xaml;
		return this.Save();
	}

	/// <summary>
	/// Writes the card's notes and saves the file.
	/// </summary>
	internal bool SaveSecondaryNote(int index, string xaml)
	{
		this.GetCard(index)[strNotes] = xaml;
		return this.Save();
	}
}
