using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

partial class TreeForm
{
	private const int ClosedFolderImage = 0;

	private const int OpenFolderImage = 1;

	private const int DeckImage = 2;

	private const int FileImage = 3;

	/// <summary>
	/// A picker of the given kind, its tree filled from the kind's folder.
	/// </summary>
	internal TreeForm(TreeViewMode mode)
		: this()
	{
		this.viewMode = mode;
		this.LoadTree();
	}

	/// <summary>
	/// The chosen entry relative to the picker's folder, empty when nothing was confirmed.
	/// </summary>
	internal string GetSelectedPath()
	{
		return this.selectedPath;
	}

	internal string GetSelection()
	{
		return this.GetSelectedPath();
	}

	internal string GetSelectedFile()
	{
		return this.GetSelectedPath();
	}

	internal string GetSelectedFolder()
	{
		return this.GetSelectedPath();
	}

	/// <summary>
	/// The folder the entries of a kind are listed from.
	/// </summary>
	private static string GetRootFolder(TreeViewMode mode)
	{
		switch (mode)
		{
			case TreeViewMode.Folders:
				return AppHelper.GetDataFolder();
			case TreeViewMode.CardImages:
				return AppHelper.GetCardFolder();
			case TreeViewMode.CardBacks:
				return AppHelper.GetBackFolder();
			case TreeViewMode.OpenFile:
				return AppHelper.GetSpreadsFolder();
			case TreeViewMode.DeckFiles:
				return AppHelper.GetStacksFolder();
			case TreeViewMode.Selections:
				return AppHelper.GetSelectionsFolder();
			case TreeViewMode.Documents:
				return AppHelper.GetDataFolder();
			case TreeViewMode.Presets:
				return AppHelper.GetPresetFolder();
			default:
				return AppHelper.GetDecksFolder();
		}
	}

	/// <summary>
	/// Whether a kind picks files; the others pick folders.
	/// </summary>
	private static bool PicksFiles(TreeViewMode mode)
	{
		return mode != TreeViewMode.Decks && mode != TreeViewMode.Folders;
	}

	/// <summary>
	/// Shows the tree of the view mode and fills its first level. Deeper levels are read when a
	/// folder is expanded.
	/// </summary>
	private void LoadTree()
	{
		switch (this.viewMode)
		{
			case TreeViewMode.Decks:
				this.activeTree = this.treeView1;
				break;
			case TreeViewMode.Folders:
				this.activeTree = this.treeView2;
				break;
			case TreeViewMode.CardImages:
			case TreeViewMode.CardBacks:
				this.activeTree = this.treeView3;
				break;
			case TreeViewMode.DeckFiles:
				this.activeTree = this.treeView5;
				break;
			default:
				this.activeTree = this.treeView4;
				break;
		}
		this.activeTree.Visible = true;
		string root = GetRootFolder(this.viewMode);
		this.label1.Text = root;
		this.activeTree.BeginUpdate();
		try
		{
			this.activeTree.Nodes.Clear();
			this.AddChildNodes(this.activeTree.Nodes, root, string.Empty);
		}
		finally
		{
			this.activeTree.EndUpdate();
		}
	}

	/// <summary>
	/// Adds the entries of one folder: its sub-folders, then its files when the kind picks files.
	/// A deck folder is an entry of its own in the deck kind and is not opened further. Each node's
	/// Tag is its path relative to the root; a folder still to be read holds one empty node.
	/// </summary>
	private void AddChildNodes(TreeNodeCollection nodes, string root, string relativeFolder)
	{
		DirectoryInfo folder = new DirectoryInfo(relativeFolder == string.Empty ? root : root + Path.DirectorySeparatorChar + relativeFolder);
		if (!folder.Exists)
		{
			return;
		}
		DirectoryInfo[] directories = folder.GetDirectories();
		Array.Sort(directories, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
		foreach (DirectoryInfo directory in directories)
		{
			string relativePath = relativeFolder == string.Empty ? directory.Name : relativeFolder + Path.DirectorySeparatorChar + directory.Name;
			TreeNode node;
			if (this.viewMode == TreeViewMode.Decks && AppHelper.IsDeckFolder(directory))
			{
				node = new TreeNode(directory.Name, DeckImage, DeckImage);
			}
			else
			{
				node = new TreeNode(directory.Name, ClosedFolderImage, OpenFolderImage);
				node.Nodes.Add(new TreeNode());
			}
			node.Tag = relativePath;
			nodes.Add(node);
		}
		if (!PicksFiles(this.viewMode))
		{
			return;
		}
		FileInfo[] files = folder.GetFiles();
		Array.Sort(files, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
		string[] imageExtensions = AppHelper.GetImageExtensions();
		foreach (FileInfo file in files)
		{
			if ((this.viewMode == TreeViewMode.CardImages || this.viewMode == TreeViewMode.CardBacks) && Array.IndexOf(imageExtensions, file.Extension.ToLowerInvariant()) < 0)
			{
				continue;
			}
			TreeNode node = new TreeNode(file.Name, FileImage, FileImage);
			node.Tag = relativeFolder == string.Empty ? file.Name : relativeFolder + Path.DirectorySeparatorChar + file.Name;
			nodes.Add(node);
		}
	}

	/// <summary>
	/// Whether a node is an entry the kind picks: a deck, any folder, or a file.
	/// </summary>
	private bool IsChoosable(TreeNode node)
	{
		if (node == null || node.Tag == null)
		{
			return false;
		}
		switch (this.viewMode)
		{
			case TreeViewMode.Decks:
				return node.ImageIndex == DeckImage;
			case TreeViewMode.Folders:
				return true;
			default:
				return node.ImageIndex == FileImage;
		}
	}

	/// <summary>
	/// Replaces the preview. The old bitmap is disposed; null with false hides the preview.
	/// </summary>
	private void SetPreview(Bitmap bitmap, bool visible)
	{
		Bitmap oldBitmap = this.previewBitmap;
		this.previewBitmap = bitmap;
		this.previewVisible = visible;
		this.pictureBox1.Image = bitmap;
		this.pictureBox1.Visible = visible;
		this.pictureBox2.Visible = visible;
		if (oldBitmap != null && oldBitmap != bitmap)
		{
			oldBitmap.Dispose();
		}
	}

	/// <summary>
	/// The picture of a chosen entry: a deck's first card or an image file. Null when there is none.
	/// </summary>
	private Bitmap LoadPreview(string relativePath)
	{
		string file;
		if (this.viewMode == TreeViewMode.Decks)
		{
			file = AppHelper.GetCardImagePath(GetRootFolder(this.viewMode) + Path.DirectorySeparatorChar + relativePath, 0, true);
		}
		else if (this.viewMode == TreeViewMode.CardImages || this.viewMode == TreeViewMode.CardBacks)
		{
			file = GetRootFolder(this.viewMode) + Path.DirectorySeparatorChar + relativePath;
		}
		else
		{
			return null;
		}
		if (file == string.Empty)
		{
			return null;
		}
		return (Bitmap)AppHelper.LoadImage(file);
	}

	private void TreeForm_Load(object sender, EventArgs e)
	{
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
		this.Text = AppHelper.GetAppTitle();
		this.button1.Text = Localizer.Translate(StringLookup.Get(1635226995));
		this.button2.Text = Localizer.Translate(StringLookup.Get(1635227000));
	}

	/// <summary>
	/// A folder is read the first time it is opened.
	/// </summary>
	private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
	{
		if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
		{
			e.Node.Nodes.Clear();
			this.AddChildNodes(e.Node.Nodes, GetRootFolder(this.viewMode), (string)e.Node.Tag);
		}
	}

	private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
	{
		bool choosable = this.IsChoosable(e.Node);
		this.button1.Enabled = choosable;
		this.label2.Text = choosable ? (string)e.Node.Tag : string.Empty;
		Bitmap bitmap = null;
		if (choosable)
		{
			try
			{
				bitmap = this.LoadPreview((string)e.Node.Tag);
			}
			catch (Exception ex)
			{
				ErrorReporter.LogError(ex.Message);
			}
		}
		this.SetPreview(bitmap, bitmap != null);
	}

	/// <summary>
	/// Double-clicking an entry the kind picks confirms it, as OK does.
	/// </summary>
	private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		if (this.IsChoosable(e.Node))
		{
			this.selectedPath = (string)e.Node.Tag;
			this.DialogResult = DialogResult.OK;
		}
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (this.IsChoosable(this.activeTree.SelectedNode))
		{
			this.selectedPath = (string)this.activeTree.SelectedNode.Tag;
		}
	}

	private void button2_Click(object sender, EventArgs e)
	{
		this.selectedPath = string.Empty;
	}

	/// <summary>
	/// What the picker lists, and from which folder (GetRootFolder). Some kinds are called by two
	/// or more names; those names share one value. Value 6 is the saved deck selections.
	/// </summary>
	internal enum TreeViewMode
	{
		Decks = 0,
		Folders = 1,
		CardImages = 2,
		CardBacks = 3,
		OpenFile = 4,
		DeckFiles = 5,
		Selections = 6,
		Documents = 7,
		Presets = 8,
		Intuitive = Decks,
		Up = Decks,
		gap = Decks,
		SelectFolder = Decks,
		FOLDERS = Folders,
		Libraries = DeckFiles
	}
}
