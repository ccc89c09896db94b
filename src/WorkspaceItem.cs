using System.Data;
using System.IO;

public sealed class WorkspaceItem
{
	public int Rank;

	private int itemSize;

	private string folderPath = string.Empty;

	private string filePath = string.Empty;

	private string displayName = string.Empty;

	private string textColor = StringLookup.Get(1635228228);

	public int GetItemSize()
	{
		return this.itemSize;
	}

	public string GetFolderPath()
	{
		return this.folderPath;
	}

	public void SetFolderPath(string path)
	{
		this.folderPath = path;
		// The AppHelper.GetDefaultDeckFolder() folder gets size 32767 and a localized name, and is
		// never looked up on disk.
		if (this.folderPath == AppHelper.GetDefaultDeckFolder())
		{
			this.itemSize = 32767;
			this.displayName = Localizer.Translate(StringLookup.Get(1635226942));
		}
		else
		{
			// Other folders resolve under AppHelper.GetDecksFolder(). A missing directory still yields its
			// name, and the size comes from GetCardCount.
			DirectoryInfo directoryInfo = new DirectoryInfo(AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + this.GetFolderPath());
			this.itemSize = AppHelper.GetCardCount(directoryInfo);
			this.displayName = directoryInfo.Name;
		}
	}

	public string DisplayName
	{
		get
		{
			if (this.folderPath == AppHelper.GetDefaultDeckFolder())
			{
				return Localizer.Translate(StringLookup.Get(1635226942));
			}
			return this.displayName;
		}
	}

	public string GetFilePath()
	{
		return this.filePath;
	}

	public void SetFilePath(string path)
	{
		this.filePath = path;
		// An empty path leaves size, folder and name unchanged.
		if (this.filePath != string.Empty)
		{
			string fullPath = AppHelper.GetStacksFolder() + Path.DirectorySeparatorChar + this.GetFilePath();
			if (File.Exists(fullPath))
			{
				DeckLoader deckLoader = new DeckLoader();
				deckLoader.Load(fullPath);
				DataTable dataTable = deckLoader.GetCards();
				this.itemSize = dataTable.Rows.Count;
				// The deck's own folder replaces folderPath, and the size becomes the deck's row
				// count.
				this.folderPath = deckLoader.GetDeckFolder();
				this.displayName = Path.GetFileNameWithoutExtension(fullPath);
			}
			else
			{
				// A missing deck file only changes the name; size and folder keep their previous
				// values.
				this.displayName = StringLookup.Get(1635228272);
			}
		}
	}

	public string TextColor
	{
		get
		{
			return this.textColor;
		}
		set
		{
			this.textColor = value;
		}
	}

	public bool IsFolder()
	{
		// True only when no file is set and the folder is not the GetDefaultDeckFolder() folder.
		return this.folderPath != AppHelper.GetDefaultDeckFolder() && this.filePath == string.Empty;
	}

	public bool HasFile()
	{
		return this.filePath != string.Empty;
	}
}
