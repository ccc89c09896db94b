/*
 * Stores one card deck's notes in an in-memory DataSet of four tables: a single-row version
 * option, notes placed on pages, a single note-detail row, and page images. CreateDataSet defines
 * the columns of all four tables. The Insert, Set and Update methods write rows through _dataset
 * and then call SaveData(true), apart from UpdatePageAspects, which never saves. The Get methods
 * hand out DataViews over the same tables. Page rows and note rows are linked by NoteIndex, and a
 * single note is found by NoteIndex together with ChrID.
 */
using System;
using System.Data;
using System.Security.Cryptography;

internal sealed class NoteDatabase : CachedDataSetBase
{
	/// <summary>
	/// Table names come from StringLookup and are used both to build the schema and to find tables
	/// later, so every accessor depends on the same four values.
	/// </summary>
	private static readonly string strTableOption = StringLookup.Get(1635203344);
	private static readonly string strTableNotes = StringLookup.Get(1635203514);
	private static readonly string strTableNoteNTimeDate = StringLookup.Get(1635203559);
	private static readonly string strTableNoteImages = StringLookup.Get(1635203493);

	internal NoteDatabase() {}

	internal void InsertSetting(int ChrID, string NoteText, int NoteIndex,
		double X, double Y,
		bool Masked, int NoteScaled)
	{
		DataTable NotesTable = _dataset.Tables[strTableNotes];
		DataRow NoteRow = NotesTable.NewRow();

		// The row is attached to the table before its fields are filled, so each assignment below
		// edits a row that is already in the table.
		NotesTable.Rows.Add(NoteRow);

		NoteRow["ChrID"] = ChrID;
		NoteRow["NoteText"] = NoteText;
		NoteRow["NoteIndex"] = NoteIndex;
		// X and Y arrive as doubles but the columns are float, so the row converts them and they
		// are stored with float precision.
		NoteRow["X"] = X;
		NoteRow["Y"] = Y;
		NoteRow["Masked"] = Masked;
		NoteRow["NoteScaled"] = NoteScaled;

		this.SaveData(true);
	}

	internal void InsertPage(int NoteIndex, string NoteImage, string NoteMask,
		double Width, double WidthRatio, double Height, double Position, bool Locked)
	{
		DataTable tbl = _dataset.Tables[strTableNoteImages];

		DataRow row = tbl.NewRow();
		tbl.Rows.Add(row);

		row["NoteIndex"] = NoteIndex;
		row["Image"] = NoteImage;
		row["Mask"] = NoteMask;
		row["Width"] = Width;
		row["WidthRatio"] = WidthRatio;
		row["Height"] = Height;
		row["Position"] = Position;
		row["Locked"] = Locked;

		this.SaveData(true);
	}

	internal void InsertNote(string Note, string Warn, string NoteMask,
		string DateStr, string TimeStr, string Username, DateTime OID)
	{
		DataTable tbl = _dataset.Tables[strTableNoteNTimeDate];

		DataRow row = tbl.NewRow();
		tbl.Rows.Add(row);

		row["NoteText"] = Note;
		row["WarnText"] = Warn;
		row["Mask"] = NoteMask;
		row["SaveDate"] = DateStr;
		row["SaveTime"] = TimeStr;
		row["Username"] = Username;
		// The invariant culture makes the stored OID text the same whatever the user's regional
		// settings are.
		row["OID"] = OID.ToString(System.Globalization.CultureInfo.InvariantCulture);

		this.SaveData(true);
	}

	internal void InsertVersion(float Version)
	{
		DataTable tbl = _dataset.Tables[strTableOption];

		// Only an empty option table is written, so an existing version is never replaced here;
		// UpdateVersion overwrites it.
		if(tbl.Rows.Count == 0)
		{
			// The single value fills the table's only column, Version, by position.
			tbl.Rows.Add(Version);
			tbl.AcceptChanges();
			this.SaveData(true);
		}
	}

	internal void UpdatePageAspects(float Width, float DefaultRatio)
	{
		float Percentage;
		DataTable tbl = _dataset.Tables[strTableNoteImages];
		bool bolException = false;
		Percentage = 0;
		try
		{
			// The unboxing cast throws when the first page has no ratio (DBNull) or when there is
			// no page at all. Only that failure lets recalculation go ahead; a stored ratio ends
			// the method at once.
			Percentage = (float) tbl.Rows[0]["WidthRatio"];
		}
		catch
		{
			bolException = true;
		}

		if(!bolException)
			return;

		foreach(DataRow row in tbl.Rows)
		{
			string filename = Convert.ToString(row["Image"]);

			System.Drawing.Bitmap thisNoteImage;
			try
			{
				// Ratio is width over height, so an 800 by 600 image gives 1.333; any load or
				// division failure falls back to DefaultRatio.
				thisNoteImage = AppHelper.CreateBitmapFromFile(0, filename, false, false, false, -1, -1, false);
				Percentage = (float) thisNoteImage.Width / (float) thisNoteImage.Height;
			}
			catch
			{
				Percentage = DefaultRatio;
			}
			// Every page receives the same Width, while each page gets its own ratio.
			row["Width"] = Width;
			row["WidthRatio"] = Percentage;
			// Changes are accepted in memory only, because this method never calls SaveData.
			tbl.AcceptChanges();
		}

		return;
	}

	internal bool CheckVersion()
	{
		DataTable tbl;
		float Versions;
		bool bolValue = true;
		string[] Ver;
		bool bolBadOption;
		try
		{
			tbl = _dataset.Tables[strTableOption];
			Ver = System.Windows.Forms.Application.ProductVersion.Split('.');
			string ver = Ver[0] + "." + Ver[1];
			Versions = 0;
			try
			{
				Versions = float.Parse(ver, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				bolBadOption = true;
				return bolBadOption;
			}
			// A new database is stamped with the running version and counts as compatible.
			if(tbl.Rows.Count==0)
			{
				tbl.Rows.Add(Versions);
				tbl.AcceptChanges();
				this.SaveData(true);
			}
			else
			{
				float tblVersion = (float) tbl.Rows[0]["Version"];
				// A stored version above 6.5 returns true at once, without comparing it to the
				// application version.
				if(tblVersion > 6.5)
				{
					bolBadOption = true;
					return bolBadOption;
				}
				// False comes only from a stored version that is newer than the application's. For
				// example, stored 6.4 against application 6.2 gives false.
				if(tblVersion > Versions)
					bolValue = false;
			}
		}
		catch(Exception Exc)
		{
			ErrorReporter.WriteDebugMessage("Failed CompareVersionNumber(): " + Exc.Message);
		}
		return bolValue;
	}

	protected override System.Data.DataSet CreateDataSet()
	{
		System.Data.DataSet NoteDataSet = new System.Data.DataSet();
		DataTable tblOption, tblNotes, tblNoteImages, tblNoteNTimeDate;

		// Application Version.
		tblOption = NoteDataSet.Tables.Add(strTableOption);
		// Version must stay the first and only column, because InsertVersion, CheckVersion and
		// UpdateVersion add rows by position.
		tblOption.Columns.Add("Version", typeof(float));
		tblOption.AcceptChanges();

		// Note Text, name, etc.
		tblNotes = NoteDataSet.Tables.Add(strTableNotes);
		tblNotes.Columns.Add("ChrID", typeof(int));
		tblNotes.Columns.Add("NoteText", typeof(string));
		tblNotes.Columns.Add("NoteIndex", typeof(int));
		tblNotes.Columns.Add("X", typeof(float));
		tblNotes.Columns.Add("Y", typeof(float));
		tblNotes.Columns.Add("Masked", typeof(bool));
		tblNotes.Columns.Add("NoteScaled", typeof(int));
		tblNotes.AcceptChanges();

		// Save the note date and time.
		tblNoteNTimeDate = NoteDataSet.Tables.Add(strTableNoteNTimeDate);
		tblNoteNTimeDate.Columns.Add("WarnText", typeof(string));
		tblNoteNTimeDate.Columns.Add("NoteText", typeof(string));
		tblNoteNTimeDate.Columns.Add("Mask", typeof(string));
		tblNoteNTimeDate.Columns.Add("OID", typeof(string));
		tblNoteNTimeDate.Columns.Add("SaveDate", typeof(string));
		tblNoteNTimeDate.Columns.Add("SaveTime", typeof(string));
		tblNoteNTimeDate.Columns.Add("Username", typeof(string));
		// Script holds the preview bytes read and written by GetPreviewBytes and SetPreviewBytes,
		// always on the first row.
		tblNoteNTimeDate.Columns.Add("Script", typeof(byte[]));

		// Note filenames.
		tblNoteImages = NoteDataSet.Tables.Add(strTableNoteImages);
		tblNoteImages.Columns.Add("NoteIndex", typeof(int));
		tblNoteImages.Columns.Add("Image", typeof(string));
		tblNoteImages.Columns.Add("Mask", typeof(string));
		tblNoteImages.Columns.Add("Width", typeof(float));
		tblNoteImages.Columns.Add("WidthRatio", typeof(float));
		tblNoteImages.Columns.Add("Height", typeof(float));
		tblNoteImages.Columns.Add("Position", typeof(float));
		tblNoteImages.Columns.Add("Locked", typeof(bool));

		return NoteDataSet;
	}

	internal DataView GetNoteView()
	{
		return new DataView(_dataset.Tables[strTableNotes]);
	}

	internal void EnsureDefaultPage(string XSpread, string YSpread, float Width, float WidthRatio, float Height, float Position, bool Locked)
	{
		// A page is added only when none exists: page 0, with XSpread as its image and YSpread as
		// its mask. Otherwise nothing at all changes.
		if(_dataset.Tables[strTableNoteImages].Rows.Count == 0)
			this.InsertPage(0, XSpread, YSpread, Width, WidthRatio, Height, Position, Locked);
		else
			return;

		foreach(DataRow row in _dataset.Tables[strTableNotes].Rows)
		{
			// Every note is moved to page 0 so that it points at the page just created.
			row["NoteIndex"] = 0;
		}
		this.SaveData(true);
	}

	internal DataView GetNotesView(int NoteIndex)
	{
		DataView theDataView = new DataView(_dataset.Tables[strTableNotes]);
		// Passing -1 removes the filter, so the view shows the notes of every page.
		if (NoteIndex != - 1) theDataView.RowFilter = "NoteIndex = " + NoteIndex.ToString();
		return theDataView;
	}

	internal DataView GetPagesView()
	{
		return new DataView(_dataset.Tables[strTableNoteImages]);
	}

	internal DataView GetNoteDetailsView()
	{
		return new DataView(_dataset.Tables[strTableNoteNTimeDate]);
	}

	internal DataView GetVersionView()
	{
		return new DataView(_dataset.Tables[strTableOption]);
	}

	internal byte[] GetPreviewBytes()
	{
		System.Data.DataTable dtbl = _dataset.Tables[strTableNoteNTimeDate];
		if (dtbl == null || dtbl.Rows.Count == 0)
			return null;

		// Only the first detail row is read; a missing table, an empty table or a DBNull value all
		// give null.
		object theValue = dtbl.Rows[0]["Script"];
		if (theValue == null || theValue == System.DBNull.Value)
			return null;

		return (byte[]) theValue;
	}

	internal void SetPreviewBytes(byte[] Script)
	{
		System.Data.DataTable dtbl = _dataset.Tables[strTableNoteNTimeDate];
		// Without a detail row, for example before InsertNote has run, the bytes are dropped
		// silently.
		if (dtbl == null || dtbl.Rows.Count == 0) return;

		dtbl.Rows[0]["Script"] = Script;

		dtbl.AcceptChanges();
		this.SaveData(true);
	}

	internal void SetNoteTitle(int ChrID, int NoteIndex, string NoteText)
	{
		DataView theDataView = new DataView(_dataset.Tables[strTableNotes]);
		theDataView.RowFilter = "NoteIndex = " + NoteIndex.ToString() +
			" AND ChrID = " + ChrID;
		// Exactly one note must match. Zero matches or duplicates throw before anything is saved.
		if(theDataView.Count == 1)
			theDataView[0]["NoteText"] = NoteText;
		else
			throw new Exception("In UpdateNote, DataView does not equal 1 for ChrID and NoteID.");

		this.SaveData(true);
	}

	internal void SetNoteZOrder(int ChrID, int NoteIndex, int NoteScaled)
	{
		DataView theDataView = new DataView(_dataset.Tables[strTableNotes]);
		theDataView.RowFilter = "NoteIndex = " + NoteIndex.ToString() +
			" AND ChrID = " + ChrID;
		// Uses the same exactly-one rule as SetNoteTitle, but writes the NoteScaled column.
		if(theDataView.Count == 1)
			theDataView[0]["NoteScaled"] = NoteScaled;
		else
			throw new Exception("In UpdateNote, DataView does not equal 1 for ChrID and NoteID.");

		this.SaveData(true);
	}

	internal void SetPageName(int NoteIndex, string filename)
	{
		DataView theDataView = new DataView(_dataset.Tables[strTableNoteImages]);
		theDataView.RowFilter = "NoteIndex = " + NoteIndex.ToString();
		// The page must be unique for its NoteIndex, otherwise the method throws and nothing is
		// saved.
		if (theDataView.Count == 1)
		{
			theDataView[0]["NoteIndex"] = NoteIndex;
			theDataView[0]["Image"] = filename;
		}
		else
			throw new Exception("In UpdateNoteImage, DataView does not equal 1 for NoteID.");

		this.SaveData(true);
	}

	internal void SetPageSize(int NoteIndex, float Width, float WidthRatio)
	{
		DataView theDataView = new DataView(_dataset.Tables[strTableNoteImages]);
		theDataView.RowFilter = "NoteIndex = " + NoteIndex.ToString();
		// Only Width and WidthRatio change; Height and Position keep their stored values.
		if (theDataView.Count == 1)
		{
			theDataView[0]["Width"] = Width;
			theDataView[0]["WidthRatio"] = WidthRatio;
		}
		else
			throw new Exception("In UpdateNoteImage, DataView does not equal 1 for NoteID.");

		this.SaveData(true);
	}

	internal void UpdateNote(string Note, string Warn, string NoteMask,
		string DateStr, string TimeStr, string Username, DateTime OID)
	{
		System.Data.DataTable dtbl = _dataset.Tables[strTableNoteNTimeDate];
		// The detail row is edited in place and must already exist; on an empty table Rows[0]
		// throws before anything is saved.
		dtbl.Rows[0]["NoteText"] = Note;
		dtbl.Rows[0]["WarnText"] = Warn;
		dtbl.Rows[0]["Mask"] = NoteMask;
		dtbl.Rows[0]["SaveDate"] = DateStr;
		dtbl.Rows[0]["SaveTime"] = TimeStr;
		dtbl.Rows[0]["Username"] = Username;
		dtbl.Rows[0]["OID"] = OID.ToString(System.Globalization.CultureInfo.InvariantCulture);

		this.SaveData(true);
	}

	internal void UpdateVersion(float Version)
	{
		DataTable tbl = _dataset.Tables[strTableOption];
		// Unlike InsertVersion, an existing version is overwritten here.
		if(tbl.Rows.Count == 0)
		{
			tbl.Rows.Add(Version);
		}
		else
			tbl.Rows[0]["Version"] = Version;

		tbl.AcceptChanges();
		this.SaveData(true);
	}
}
