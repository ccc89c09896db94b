using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using App;

partial class ExplorerForm
{
	private const int ClosedFolderImage = 0;

	private const int OpenFolderImage = 1;

	private const int DeckImage = 2;

	/// <summary>
	/// Fills the folder tree: the decks folder and, below it, every folder that is not a deck.
	/// </summary>
	private void LoadTree()
	{
		this.isRefreshing = true;
		this.treeView1.BeginUpdate();
		try
		{
			this.treeView1.Nodes.Clear();
			DirectoryInfo root = new DirectoryInfo(AppHelper.GetDecksFolder());
			TreeNode rootNode = new TreeNode(root.Name, OpenFolderImage, OpenFolderImage);
			rootNode.Tag = string.Empty;
			this.treeView1.Nodes.Add(rootNode);
			if (root.Exists)
			{
				this.AddFolderNodes(rootNode, root, string.Empty);
			}
			rootNode.Expand();
		}
		finally
		{
			this.treeView1.EndUpdate();
			this.isRefreshing = false;
		}
	}

	private void AddFolderNodes(TreeNode parent, DirectoryInfo folder, string relativeFolder)
	{
		DirectoryInfo[] directories = folder.GetDirectories();
		Array.Sort(directories, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
		foreach (DirectoryInfo directory in directories)
		{
			if (AppHelper.IsDeckFolder(directory))
			{
				continue;
			}
			string relativePath = relativeFolder == string.Empty ? directory.Name : relativeFolder + Path.DirectorySeparatorChar + directory.Name;
			TreeNode node = new TreeNode(directory.Name, ClosedFolderImage, OpenFolderImage);
			node.Tag = relativePath;
			parent.Nodes.Add(node);
			this.AddFolderNodes(node, directory, relativePath);
		}
	}

	private static TreeNode FindFolderNode(TreeNodeCollection nodes, string folder)
	{
		foreach (TreeNode node in nodes)
		{
			if ((string)node.Tag == folder)
			{
				return node;
			}
			TreeNode found = FindFolderNode(node.Nodes, folder);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	/// <summary>
	/// Selects a folder (relative to the decks folder; empty for the decks folder itself) and lists
	/// its decks.
	/// </summary>
	internal void ShowFolder(string folder)
	{
		TreeNode node = FindFolderNode(this.treeView1.Nodes, folder);
		if (node == null)
		{
			return;
		}
		this.isRefreshing = true;
		try
		{
			this.treeView1.SelectedNode = node;
			node.EnsureVisible();
		}
		finally
		{
			this.isRefreshing = false;
		}
		this.ListFolderDecks(folder);
	}

	/// <summary>
	/// Lists the decks of a folder; with the second filter, the decks of its sub-folders too.
	/// Without the full version only the allowed decks are listed.
	/// </summary>
	private void ListFolderDecks(string folder)
	{
		this.navigationState = NavigationState.Folder;
		this.currentText = folder;
		string root = AppHelper.GetDecksFolder();
		DirectoryInfo directory = new DirectoryInfo(folder == string.Empty ? root : root + Path.DirectorySeparatorChar + folder);
		this.Text = directory.Name;
		this.toolbar.SetTitle(this.Text, ToolbarControl.IconKind.DECKS_ICON);
		this.treeView2.BeginUpdate();
		try
		{
			this.treeView2.Nodes.Clear();
			if (directory.Exists)
			{
				this.AddDeckNodes(directory, folder, this.filterComboBox.SelectedIndex == 1);
			}
		}
		finally
		{
			this.treeView2.EndUpdate();
		}
		this.ShowDeckInfo(null);
	}

	private void AddDeckNodes(DirectoryInfo folder, string relativeFolder, bool withSubFolders)
	{
		DirectoryInfo[] directories = folder.GetDirectories();
		Array.Sort(directories, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
		foreach (DirectoryInfo directory in directories)
		{
			string relativePath = relativeFolder == string.Empty ? directory.Name : relativeFolder + Path.DirectorySeparatorChar + directory.Name;
			if (AppHelper.IsDeckFolder(directory))
			{
				if (AppHelper.IsFullVersion() || this.items == null || this.items.Contains(relativePath))
				{
					this.AddDeckNode(relativePath, withSubFolders ? relativePath : directory.Name);
				}
			}
			else if (withSubFolders)
			{
				this.AddDeckNodes(directory, relativePath, true);
			}
		}
	}

	private void AddDeckNode(string relativePath, string text)
	{
		TreeNode node = new TreeNode(text, DeckImage, DeckImage);
		node.Tag = relativePath;
		this.treeView2.Nodes.Add(node);
	}

	/// <summary>
	/// Lists the decks given as deck-tree paths, which start with the decks folder's own name (as
	/// the compare-cards window sends them).
	/// </summary>
	internal void ListDecks(string[] paths)
	{
		this.navigationState = NavigationState.Selection;
		this.treeView2.BeginUpdate();
		try
		{
			this.treeView2.Nodes.Clear();
			foreach (string path in paths)
			{
				string relativePath = path.Substring(path.IndexOf(Path.DirectorySeparatorChar) + 1);
				this.AddDeckNode(relativePath, relativePath);
			}
		}
		finally
		{
			this.treeView2.EndUpdate();
		}
		this.ShowDeckInfo(null);
	}

	/// <summary>
	/// Shows a deck's first card, path and card count; null clears them.
	/// </summary>
	private void ShowDeckInfo(string deck)
	{
		Image oldImage = this.pictureBox1.Image;
		this.pictureBox1.Image = null;
		if (oldImage != null)
		{
			oldImage.Dispose();
		}
		if (deck == null)
		{
			this.groupBox1.Text = string.Empty;
			this.label3.Text = string.Empty;
			this.label4.Text = string.Empty;
			this.infoLabel.Text = string.Empty;
			return;
		}
		string folder = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + deck;
		this.groupBox1.Text = new DirectoryInfo(folder).Name;
		this.label3.Text = deck;
		this.label4.Text = AppHelper.GetCardCount(deck).ToString(CultureInfo.CurrentCulture);
		this.infoLabel.Text = folder;
		string file = AppHelper.GetCardImagePath(deck, 0, true);
		if (file != string.Empty)
		{
			this.pictureBox1.Image = AppHelper.LoadImage(file);
		}
	}

	private void ExplorerForm_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
	}

	private void ExplorerForm_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
	{
		if (this.isRefreshing)
		{
			return;
		}
		try
		{
			this.ListFolderDecks((string)e.Node.Tag);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
	{
		try
		{
			this.ShowDeckInfo((string)e.Node.Tag);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Opens the deck in the main window.
	/// </summary>
	private void treeView2_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		try
		{
			this.mainForm.OpenDeck((string)e.Node.Tag);
			this.mainForm.BringToFront();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void filterComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.isInitializing || this.navigationState != NavigationState.Folder)
		{
			return;
		}
		try
		{
			this.ListFolderDecks(this.currentText);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// What the deck list shows: the decks of the selected folder, or decks sent by another window.
	/// </summary>
	internal enum NavigationState
	{
		Folder,
		Selection
	}
}
