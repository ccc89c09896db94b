using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Base of the data stores. Each store keeps one DataSet, built empty by CreateDataSet, and the
/// XML file it is read from and written to. The file holds the data with its schema.
/// </summary>
internal abstract class CachedDataSetBase
{
	private DataSet dataSet;

	private string fileName = string.Empty;

	private string lastError = string.Empty;

	protected CachedDataSetBase()
	{
		this.dataSet = this.CreateDataSet();
	}

	/// <summary>
	/// The live DataSet.
	/// </summary>
	protected DataSet Store
	{
		get { return this.dataSet; }
	}

	protected DataSet _dataset => this.Store;

	/// <summary>
	/// Builds the empty schema. A store without an override reads whatever tables its file holds.
	/// </summary>
	protected virtual DataSet CreateDataSet()
	{
		return new DataSet();
	}

	internal DataSet GetDataSet()
	{
		return this.Store;
	}


	/// <summary>
	/// Remembers path and reads the file into a new empty schema. A missing file leaves the empty
	/// schema, and the first save creates the file.
	/// </summary>
	internal void Load(string path)
	{
		this.fileName = path;
		this.dataSet = this.CreateDataSet();
		if (File.Exists(path))
		{
			this.dataSet.ReadXml(path);
		}
	}


	internal void LoadFile(string path) => this.Load(path);

	internal void LoadFromFile(string path) => this.Load(path);

	internal void Open(string path) => this.Load(path);


	internal void SetFileName(string path) => this.Load(path);

	/// <summary>
	/// Starts a new file at path from the empty schema and writes it at once.
	/// </summary>
	internal void Create(string path)
	{
		this.fileName = path;
		this.dataSet = this.CreateDataSet();
		this.Save();
	}


	/// <summary>
	/// Writes the DataSet to the remembered file. With acceptChanges the pending edits are ended
	/// and accepted first. A failure is kept for ReportSaveFailure and returns false.
	/// </summary>
	internal bool Save(bool acceptChanges)
	{
		try
		{
			if (acceptChanges)
			{
				this.dataSet.AcceptChanges();
			}
			this.dataSet.WriteXml(this.fileName, XmlWriteMode.WriteSchema);
			this.lastError = string.Empty;
			return true;
		}
		catch (Exception ex)
		{
			this.lastError = ex.Message;
			return false;
		}
	}

	internal bool Save() => this.Save(true);

	internal bool Commit(bool acceptChanges) => this.Save(acceptChanges);

	internal bool SaveData(bool acceptChanges) => this.Save(acceptChanges);


	/// <summary>
	/// Shows the error of the last failed save.
	/// </summary>
	internal void ReportSaveFailure(Form owner)
	{
		ErrorReporter.ShowError(owner, this.lastError);
	}

	/// <summary>
	/// DBNull and null read as 0.
	/// </summary>
	internal static int ToInt(object value)
	{
		if (value == null || value == DBNull.Value)
		{
			return 0;
		}
		return Convert.ToInt32(value);
	}

	/// <summary>
	/// DBNull and null read as false.
	/// </summary>
	internal static bool ToBool(object value)
	{
		if (value == null || value == DBNull.Value)
		{
			return false;
		}
		return Convert.ToBoolean(value);
	}
}
