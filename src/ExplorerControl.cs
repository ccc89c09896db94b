using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The entry list of a side window. What it lists is set by its DragState: the decks with their
/// first card as a picture (Thumbnails), the decks (Enabled, and RELATED_PARTIES for the deck
/// collection), the spread files (Spreads) or the stack files (Subset). An entry is named by its
/// path relative to the folder of its kind.
/// </summary>
internal sealed class ExplorerControl : UserControl
{
	private ListView itemList;

	private ImageList thumbnailImages;

	private DragState dragState = DragState.Enabled;

	private EventHandler doubleClickHandler;

	private EventHandler itemOpenedHandler;

	private EventHandler selectionChangedHandler;

	internal ExplorerControl()
	{
		this.InitializeComponent();
	}

	private void InitializeComponent()
	{
		this.itemList = new System.Windows.Forms.ListView();
		this.thumbnailImages = new System.Windows.Forms.ImageList();
		this.SuspendLayout();
		// 
		// thumbnailImages
		// 
		this.thumbnailImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.thumbnailImages.ImageSize = new System.Drawing.Size(64, 96);
		// 
		// itemList
		// 
		this.itemList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.itemList.HideSelection = false;
		this.itemList.LargeImageList = this.thumbnailImages;
		this.itemList.Location = new System.Drawing.Point(0, 0);
		this.itemList.MultiSelect = false;
		this.itemList.Name = "itemList";
		this.itemList.Size = new System.Drawing.Size(400, 400);
		this.itemList.Sorting = System.Windows.Forms.SortOrder.Ascending;
		this.itemList.TabIndex = 0;
		this.itemList.UseCompatibleStateImageBehavior = false;
		this.itemList.View = System.Windows.Forms.View.List;
		this.itemList.ItemActivate += new System.EventHandler(this.itemList_ItemActivate);
		this.itemList.SelectedIndexChanged += new System.EventHandler(this.itemList_SelectedIndexChanged);
		// 
		// ExplorerControl
		// 
		this.Controls.Add(this.itemList);
		this.Name = "ExplorerControl";
		this.Size = new System.Drawing.Size(400, 400);
		this.ResumeLayout(false);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.thumbnailImages.Dispose();
		}
		base.Dispose(disposing);
	}

	internal void SetDragState(DragState state)
	{
		this.dragState = state;
		this.itemList.View = (state == DragState.Thumbnails) ? View.LargeIcon : View.List;
	}

	internal DragState GetDragState()
	{
		return this.dragState;
	}

	/// <summary>
	/// Run when an entry is opened by a double-click or Enter.
	/// </summary>
	internal void SetDoubleClickHandler(EventHandler handler)
	{
		this.doubleClickHandler = handler;
	}

	/// <summary>
	/// Run when an entry is opened by a double-click or Enter.
	/// </summary>
	internal void SetItemOpenedHandler(EventHandler handler)
	{
		this.itemOpenedHandler = handler;
	}

	/// <summary>
	/// Run when the selected entry changes.
	/// </summary>
	internal void SetSelectionChangedHandler(EventHandler handler)
	{
		this.selectionChangedHandler = handler;
	}

	/// <summary>
	/// The folder the entries of a kind are listed from.
	/// </summary>
	private static string GetRootFolder(DragState state)
	{
		switch (state)
		{
			case DragState.Spreads:
				return AppHelper.GetSpreadsFolder();
			case DragState.Subset:
				return AppHelper.GetStacksFolder();
			default:
				return AppHelper.GetDecksFolder();
		}
	}

	/// <summary>
	/// Fills the list with the entries of the kind found in its folder and below.
	/// </summary>
	internal void LoadItems()
	{
		this.itemList.BeginUpdate();
		try
		{
			this.itemList.Items.Clear();
			DirectoryInfo root = new DirectoryInfo(GetRootFolder(this.dragState));
			if (root.Exists)
			{
				this.AddItems(root, string.Empty);
			}
		}
		finally
		{
			this.itemList.EndUpdate();
		}
	}

	private void AddItems(DirectoryInfo folder, string relativeFolder)
	{
		bool listsDecks = this.dragState != DragState.Spreads && this.dragState != DragState.Subset;
		foreach (DirectoryInfo directory in folder.GetDirectories())
		{
			string relativePath = relativeFolder == string.Empty ? directory.Name : relativeFolder + Path.DirectorySeparatorChar + directory.Name;
			if (listsDecks && AppHelper.IsDeckFolder(directory))
			{
				this.AddItem(relativePath, directory.Name, directory.FullName);
			}
			else
			{
				this.AddItems(directory, relativePath);
			}
		}
		if (listsDecks)
		{
			return;
		}
		foreach (FileInfo file in folder.GetFiles())
		{
			string relativePath = relativeFolder == string.Empty ? file.Name : relativeFolder + Path.DirectorySeparatorChar + file.Name;
			this.AddItem(relativePath, Path.GetFileNameWithoutExtension(file.Name), file.FullName);
		}
	}

	private void AddItem(string relativePath, string text, string fullPath)
	{
		ListViewItem item = new ListViewItem(text);
		item.Name = relativePath;
		item.Tag = relativePath;
		item.ToolTipText = relativePath;
		if (this.dragState == DragState.Thumbnails)
		{
			try
			{
				string file = AppHelper.GetCardImagePath(fullPath, 0, true);
				if (file != string.Empty)
				{
					using (Image image = AppHelper.LoadImage(file))
					{
						this.thumbnailImages.Images.Add(relativePath, AppHelper.ResizeImage(image, new Rectangle(Point.Empty, this.thumbnailImages.ImageSize), 2, 0f));
					}
					item.ImageKey = relativePath;
				}
			}
			catch (Exception ex)
			{
				ErrorReporter.LogError(ex.Message);
			}
		}
		this.itemList.Items.Add(item);
	}

	/// <summary>
	/// Forgets the listed entries and their pictures, so the next LoadItems reads everything again.
	/// </summary>
	internal void ApplySettings()
	{
		this.itemList.Items.Clear();
		this.thumbnailImages.Images.Clear();
	}

	internal void RefreshTexts()
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
			this.itemList.RightToLeftLayout = true;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
			this.itemList.RightToLeftLayout = false;
		}
	}

	/// <summary>
	/// The selected entry relative to the folder of its kind; empty when none is selected.
	/// </summary>
	internal string GetSelectedPath()
	{
		if (this.itemList.SelectedItems.Count == 0)
		{
			return string.Empty;
		}
		return (string)this.itemList.SelectedItems[0].Tag;
	}

	/// <summary>
	/// The selected entry with the folder of its kind in front; empty when none is selected.
	/// </summary>
	internal string GetSelectedFullPath()
	{
		string selected = this.GetSelectedPath();
		if (selected == string.Empty)
		{
			return string.Empty;
		}
		return GetRootFolder(this.dragState) + Path.DirectorySeparatorChar + selected;
	}

	/// <summary>
	/// The number of cards of the selected deck; 0 when none is selected.
	/// </summary>
	internal int GetSelectedCardCount()
	{
		string selected = this.GetSelectedFullPath();
		if (selected == string.Empty)
		{
			return 0;
		}
		return AppHelper.GetCardCount(selected);
	}

	/// <summary>
	/// Whether the selected deck's settings file asks for its cards on black.
	/// </summary>
	internal bool IsSelectedDeckOnBlack()
	{
		ConfigDataStore settings = this.LoadDeckSettings();
		return settings != null && settings.IsEnabled();
	}

	/// <summary>
	/// The rounded-corner share of the selected deck's cards, from its settings file (a percentage
	/// there): 5 gives 0.05. 0 without a settings file.
	/// </summary>
	internal float GetSelectedCornerRatio()
	{
		ConfigDataStore settings = this.LoadDeckSettings();
		if (settings == null)
		{
			return 0f;
		}
		return AppHelper.ToInt(settings.GetValue(StringLookup.Get(1635229030), 0)) / 100f;
	}

	private ConfigDataStore LoadDeckSettings()
	{
		string deck = this.GetSelectedFullPath();
		if (deck == string.Empty)
		{
			return null;
		}
		string file = deck + StringLookup.Get(1635225813);
		if (!File.Exists(file))
		{
			return null;
		}
		ConfigDataStore settings = new ConfigDataStore();
		settings.Load(file);
		return settings;
	}

	/// <summary>
	/// Whether the list itself uses the key: moving in the list and Enter, without Alt or Ctrl.
	/// Such keys are not passed on to the program's shortcuts.
	/// </summary>
	internal static bool IsListKey(KeyEventArgs e)
	{
		if (e.Alt || e.Control)
		{
			return false;
		}
		switch (e.KeyCode)
		{
			case Keys.Up:
			case Keys.Down:
			case Keys.Left:
			case Keys.Right:
			case Keys.Home:
			case Keys.End:
			case Keys.PageUp:
			case Keys.PageDown:
			case Keys.Enter:
				return true;
			default:
				return false;
		}
	}

	private void itemList_ItemActivate(object sender, EventArgs e)
	{
		if (this.doubleClickHandler != null)
		{
			this.doubleClickHandler(this, e);
		}
		if (this.itemOpenedHandler != null)
		{
			this.itemOpenedHandler(this, e);
		}
	}

	private void itemList_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.selectionChangedHandler != null)
		{
			this.selectionChangedHandler(this, e);
		}
	}

	/// <summary>
	/// What the control lists (see the class summary).
	/// </summary>
	internal enum DragState
	{
		Thumbnails,
		RELATED_PARTIES,
		Spreads,
		Subset,
		Enabled
	}
}
