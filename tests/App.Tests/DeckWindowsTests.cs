using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using static App.Tests.HiddenMembers;

namespace App.Tests
{
	/// <summary>
	/// The deck windows that run without WPF: the tree picker, the side windows' entry list and the
	/// card-name list dialog, on a data folder made here.
	/// </summary>
	[Collection("DataFolder")]
	public sealed class DeckWindowsTests : IDisposable
	{
		private static readonly char Separator = Path.DirectorySeparatorChar;

		private readonly string root = Path.Combine(Path.GetTempPath(), "DeckWindowsTests." + Guid.NewGuid().ToString("N"));

		private readonly string previousDataFolder = AppHelper.GetDataFolder();

		private readonly string data;

		public DeckWindowsTests()
		{
			this.data = Path.Combine(this.root, "Data");
			Directory.CreateDirectory(this.data);
			AppHelper.SetDataFolder(this.data + Separator);
			// The windows ask the start's culture whether to lay out right to left.
			FieldInfo culture = typeof(Program).GetField("currentCulture", BindingFlags.Static | BindingFlags.NonPublic);
			if (culture.GetValue(null) == null)
			{
				culture.SetValue(null, System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		public void Dispose()
		{
			AppHelper.SetDataFolder(this.previousDataFolder);
			Directory.Delete(this.root, true);
		}

		/// <summary>A deck folder under the data folder with cards 0 .. count-1 as small images.</summary>
		private string MakeDeck(string relativePath, int count)
		{
			string folder = Path.Combine(this.data, relativePath);
			Directory.CreateDirectory(folder);
			for (int i = 0; i < count; i++)
			{
				using (Bitmap bitmap = new Bitmap(4, 6))
				{
					bitmap.Save(Path.Combine(folder, i + ".png"), ImageFormat.Png);
				}
			}
			return folder;
		}

		private static void WriteFile(string file)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "x");
		}

		private static TreeNode Find(TreeNodeCollection nodes, string text)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text == text)
				{
					return node;
				}
			}
			return null;
		}

		private static void Select(TreeForm form, TreeNode node)
		{
			node.TreeView.SelectedNode = node;
			Call(form, "treeView_AfterSelect", node.TreeView, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
		}

		private static void Expand(TreeForm form, TreeNode node)
		{
			Call(form, "treeView_BeforeExpand", node.TreeView, new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
		}

		[Fact]
		public void BrowsingPicksADeckByItsPathUnderTheDecksFolder()
		{
			this.MakeDeck(Path.Combine("Group", "Deck"), 2);
			this.MakeDeck("Single", 1);
			Directory.CreateDirectory(Path.Combine(this.data, "Empty"));

			// As the tool strip's Browse button does: a deck picker, then the chosen path.
			using (TreeForm form = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Intuitive))
			{
				TreeView tree = Field<TreeView>(form, "activeTree");
				Assert.Equal(new[] { "Empty", "Group", "Single" }, new[] { tree.Nodes[0].Text, tree.Nodes[1].Text, tree.Nodes[2].Text });
				Button ok = Field<Button>(form, "button1");

				// A folder that is no deck cannot be chosen; its decks appear when it is opened.
				TreeNode group = Find(tree.Nodes, "Group");
				Select(form, group);
				Assert.False(ok.Enabled);
				Expand(form, group);
				TreeNode deck = Find(group.Nodes, "Deck");
				Assert.Empty(deck.Nodes);

				Select(form, deck);
				Assert.True(ok.Enabled);
				Assert.NotNull(Field<PictureBox>(form, "pictureBox1").Image);
				Call(form, "button1_Click", ok, EventArgs.Empty);
				Assert.Equal("Group" + Separator + "Deck", form.GetSelectedPath());

				Call(form, "button2_Click", ok, EventArgs.Empty);
				Assert.Equal(string.Empty, form.GetSelectedPath());
			}
		}

		[Fact]
		public void FileKindsListOnlyTheirFilesFromTheirOwnFolders()
		{
			WriteFile(Path.Combine(AppHelper.GetSpreadsFolder(), "Celtic.xml"));
			WriteFile(Path.Combine(AppHelper.GetSpreadsFolder(), "Old", "Three.xml"));
			WriteFile(Path.Combine(AppHelper.GetSelectionsFolder(), "Mine.xml"));
			this.MakeDeck("Deck", 1);
			WriteFile(Path.Combine(this.data, "Deck", "notes.txt"));

			using (TreeForm form = AppHelper.OpenTreeForm(TreeForm.TreeViewMode.OpenFile))
			{
				TreeView tree = Field<TreeView>(form, "activeTree");
				Assert.Equal(2, tree.Nodes.Count);
				TreeNode folder = Find(tree.Nodes, "Old");
				Select(form, folder);
				Assert.False(Field<Button>(form, "button1").Enabled);
				Expand(form, folder);
				Call(form, "treeView_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(Find(folder.Nodes, "Three.xml"), MouseButtons.Left, 2, 0, 0));
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("Old" + Separator + "Three.xml", form.GetSelectedFile());
			}

			// Value 6 is the saved deck selections.
			using (TreeForm form = AppHelper.CreateTreeForm((TreeForm.TreeViewMode)6))
			{
				TreeView tree = Field<TreeView>(form, "activeTree");
				Assert.Equal("Mine.xml", tree.Nodes[0].Text);
				Assert.Single(tree.Nodes);
			}

			// Card images (from the data folder when no card folder is chosen): only image files.
			using (TreeForm form = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.CardImages))
			{
				TreeView tree = Field<TreeView>(form, "activeTree");
				TreeNode deck = Find(tree.Nodes, "Deck");
				Expand(form, deck);
				Assert.Single(deck.Nodes);
				Assert.Equal("0.png", deck.Nodes[0].Text);
			}
		}

		[Fact]
		public void DeckListShowsTheSelectedDecksCardsAndSettings()
		{
			string deck = this.MakeDeck(Path.Combine("Group", "Deck"), 3);
			this.MakeDeck("Other", 1);
			ConfigDataStore settings = new ConfigDataStore();
			settings.Create(deck + StringLookup.Get(1635225813));
			settings.SaveSettings("x", 5, false, 0);

			using (ExplorerControl explorer = new ExplorerControl())
			{
				explorer.CreateControl();
				explorer.SetDragState(ExplorerControl.DragState.Thumbnails);
				explorer.LoadItems();
				ListView list = Field<ListView>(explorer, "itemList");
				Assert.Equal(2, list.Items.Count);
				Assert.Equal(string.Empty, explorer.GetSelectedPath());
				Assert.Equal(0, explorer.GetSelectedCardCount());

				list.Items["Group" + Separator + "Deck"].Selected = true;
				Assert.Equal("Group" + Separator + "Deck", explorer.GetSelectedPath());
				Assert.Equal(deck, explorer.GetSelectedFullPath());
				Assert.Equal(3, explorer.GetSelectedCardCount());
				Assert.False(explorer.IsSelectedDeckOnBlack());
				Assert.Equal(0.05f, explorer.GetSelectedCornerRatio());

				settings.SaveSettings("x", 5, true, 0);
				Assert.True(explorer.IsSelectedDeckOnBlack());
			}
		}

		[Fact]
		public void SpreadsAndStacksAreListedByTheirPathsInTheirFolders()
		{
			WriteFile(Path.Combine(AppHelper.GetSpreadsFolder(), "Old", "Three.xml"));
			WriteFile(Path.Combine(AppHelper.GetStacksFolder(), "Majors.stk"));
			this.MakeDeck("Deck", 1);

			using (ExplorerControl explorer = new ExplorerControl())
			{
				ListView list = Field<ListView>(explorer, "itemList");
				explorer.SetDragState(ExplorerControl.DragState.Spreads);
				explorer.LoadItems();
				Assert.Single(list.Items);
				Assert.Equal("Old" + Separator + "Three.xml", (string)list.Items[0].Tag);

				explorer.SetDragState(ExplorerControl.DragState.Subset);
				explorer.ApplySettings();
				explorer.LoadItems();
				Assert.Equal("Majors.stk", (string)list.Items[0].Tag);
				Assert.Single(list.Items);
			}
		}

		private static bool HasRed(FolderListBox list, FolderListBox.ListItem item)
		{
			list.Items.Clear();
			list.Items.Add(item);
			using (Bitmap bitmap = new Bitmap(200, 20))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.White);
					MethodInfo draw = typeof(FolderListBox).GetMethod("OnDrawItem", BindingFlags.Instance | BindingFlags.NonPublic);
					draw.Invoke(list, new object[] { new DrawItemEventArgs(graphics, new Font(FontFamily.GenericSansSerif, 12f), new Rectangle(0, 0, 200, 20), 0, DrawItemState.None, Color.Black, Color.White) });
				}
				for (int x = 0; x < bitmap.Width; x++)
				{
					for (int y = 0; y < bitmap.Height; y++)
					{
						Color pixel = bitmap.GetPixel(x, y);
						if (pixel.R > 200 && pixel.G < 80 && pixel.B < 80)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		[Fact]
		public void FolderListMarksEntriesWhoseFolderIsMissing()
		{
			using (FolderListBox list = new FolderListBox())
			{
				FolderListBox.ListItem item = new FolderListBox.ListItem();
				item.FolderName = "Group" + Separator + "Deck";
				item.DisplayName = "Deck";
				item.Exists = true;
				Assert.False(HasRed(list, item));
				item.Exists = false;
				Assert.True(HasRed(list, item));
			}
		}

		[Fact]
		public void RecentItemsWindowListsTheDecksTheRecentListHolds()
		{
			this.MakeDeck("Deck", 1);
			this.MakeDeck("Other", 1);
			MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(main);
			// As a deck window adds the deck it opens (OpenDeck).
			RecentItemsForm.RegisterConfigEntry("Deck", main);
			// The window's constructor hooks the options window, which is WPF: the form is built
			// without that hook, taking the trial's allowed decks as the constructor does.
			RecentItemsForm form = (RecentItemsForm)FormatterServices.GetUninitializedObject(typeof(RecentItemsForm));
			typeof(RoundedBackgroundForm).GetConstructor(Type.EmptyTypes).Invoke(form, null);
			using (form)
			{
				Call(form, "InitializeComponent");
				SetField(form, "allowedItems", main.GetAllowedItems(string.Empty));
				Call(form, "LoadBackLights");
				FolderListBox.ListItem item = (FolderListBox.ListItem)Assert.Single(Field<FolderListBox>(form, "lstBackLight").Items);
				Assert.Equal("Deck", item.FolderName);
				Assert.True(item.Exists);

				// A deck window opens another deck (OpenDeck): the list shows it too.
				main.AddRecentChangedHandler(form.OnRecentChanged);
				RecentItemsForm.RegisterConfigEntry("Other", main);
				Field<EventHandler>(main, "recentChangedHandler")(main, EventArgs.Empty);
				Assert.Equal(2, Field<FolderListBox>(form, "lstBackLight").Items.Count);
			}
		}

		[Fact]
		public void CardNameListBecomesTheTitlesOfTheDecksCardsOnOk()
		{
			MainForm owner = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(owner);
			typeof(MainForm).GetField("cardCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, 2);
			DataStore store = new DataStore();
			store.Create(Path.Combine(this.data, "lwb.xml"));
			store.SetCardText(0, "text 0", "old");

			using (PageListDialog dialog = new PageListDialog(store, owner))
			{
				dialog.SetNames(new[] { "Fool", "Magician", "Priestess" });
				// Listing alone changes nothing.
				Assert.Equal("old", store.GetCard(0)[StringLookup.Get(1635196186)]);

				Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Same(store, dialog.GetStore());
				Assert.Equal("Fool", store.GetCard(0)[StringLookup.Get(1635196186)]);
				Assert.Equal("text 0", store.GetCard(0)[StringLookup.Get(1635227688)]);
				Assert.Equal("Magician", store.GetCard(1)[StringLookup.Get(1635196186)]);
				// The deck has two cards: the third name is not used.
				Assert.Equal(2, store.GetTable().Rows.Count);
			}
		}

		[Fact]
		public void TheReportIsTheExportsNameEachCardWindowsSectionsByTheNotesLayoutAndItsStatus()
		{
			// The notes layout as its editor saves it in the data folder: the card's place in the
			// spread shown, the three note layers (read from the card editor, which is WPF) not.
			SettingsDataSetProvider layout = new SettingsDataSetProvider();
			layout.SetFileName(Path.Combine(this.data, StringLookup.Get(1635228264)));
			layout.SaveRecord("name", "status", 0, "lwb", false, false, 1, "personal", false, false, 2, "universal", false, false, 3, "result", "place", true);
			MainForm[] windows = new MainForm[2];
			for (int i = 0; i < 2; i++)
			{
				windows[i] = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
				GC.SuppressFinalize(windows[i]);
				SetField(windows[i], "notes", new ItemCollection());
			}
			NoteWindow[] cards = { new NoteWindow(3), new NoteWindow(7), new NoteWindow(1) };
			for (int i = 0; i < 3; i++)
			{
				SetField(cards[i], "myNote", windows[i / 2]);
				windows[i / 2].GetNoteWindows().AppendItem(cards[i]);
			}
			FileRecord record = new FileRecord();
			record.Name = "Name";
			record.Status = "Status";

			// Under the string stand-in the card's place reads as empty; its shown section leaves
			// its closing mark.
			string section = StringLookup.Get(1635228756);
			Assert.Equal(new[] { "Name", section, section, section, "Status" }, NotesLayout.BuildReport(record, windows));
			foreach (NoteWindow card in cards)
			{
				card.Dispose();
			}
		}
	}
}
