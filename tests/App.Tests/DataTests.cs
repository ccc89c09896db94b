using System;
using System.Data;
using System.IO;
using Xunit;

namespace App.Tests
{
	/// <summary>The data stores: each keeps one DataSet in an XML file through CachedDataSetBase.</summary>
	public class DataTests : IDisposable
	{
		// Column names as the program looks them up: card title, text and notes; card index.
		static readonly string Title = StringLookup.Get(1635196186), Text = StringLookup.Get(1635227688);
		static readonly string Notes = StringLookup.Get(1635196165), Index = StringLookup.Get(1635227538);

		readonly string folder = Path.Combine(Path.GetTempPath(), "DataTests" + Guid.NewGuid().ToString("N"));

		public DataTests()
		{
			Directory.CreateDirectory(this.folder);
		}

		public void Dispose()
		{
			Directory.Delete(this.folder, true);
		}

		string PathOf(string name)
		{
			return Path.Combine(this.folder, name);
		}

		[Fact]
		public void CardTextsEditedInTheDeckWindowAreSavedAndReadBackFromTheirFile()
		{
			// As MainForm8 does: create the missing file, write a card, save; then as the hover and NotesForm read it.
			string path = PathOf("cards.xml");
			DataStore store = new DataStore();
			store.Create(path);
			Assert.True(System.IO.File.Exists(path));
			store.SetCardText(3, "text", "title");
			store.SetCardNotes(3, "notes", "title2");
			Assert.True(store.Save());

			DataStore reader = new DataStore();
			reader.Load(path);
			DataRowView card = reader.GetCard(3);
			Assert.Equal(new object[] { 3, "title2", "text", "notes" }, new[] { card[Index], card[Title], card[Text], card[Notes] });
			// A card without a row reads as an empty one; NotesForm's saves write the file at once.
			Assert.Equal(DBNull.Value, reader.GetCard(7)[Text]);
			reader.SaveNote(7, "upright");
			reader.SaveSecondaryNote(7, "reversed");
			DataStore again = new DataStore();
			again.Open(path);
			Assert.Equal(new object[] { "upright", "reversed" }, new[] { again.GetCard(7)[Text], again.GetCard(7)[Notes] });
		}

		[Fact]
		public void AMissingFileLoadsAsTheEmptySchemaAndAFailedSaveIsReported()
		{
			string path = PathOf("recent.xml");
			RecentItemList recent = new RecentItemList();
			recent.Load(path);
			Assert.Equal(0, recent.GetView().Count);
			Assert.True(recent.SaveRecentItem("a"));
			Assert.True(recent.SaveRecentItem("b"));
			RecentItemList reader = new RecentItemList();
			reader.LoadFromFile(path);
			Assert.Equal(10, reader.GetView().Count);
			Assert.Equal("b", reader.GetView()[0][1]);

			RecentItemList lost = new RecentItemList();
			lost.Create(Path.Combine(this.folder, "missing", "recent.xml"));
			Assert.False(lost.SaveRecentItem("a"));
		}

		[Fact]
		public void DeckSettingsNotesAndLayoutStoresKeepTheirRowsInTheirFiles()
		{
			// Per-deck settings: nothing to set before the row is saved; a set value is committed and saved.
			string settings = PathOf("deck.xml");
			ConfigDataStore deck = new ConfigDataStore();
			deck.Load(settings);
			Assert.False(deck.SetValue(StringLookup.Get(1635229030), 5));
			Assert.True(deck.SaveSettings("title", 25, true, 0));
			Assert.True(deck.SetValue(StringLookup.Get(1635229030), 7));
			ConfigDataStore deckReader = new ConfigDataStore();
			deckReader.Load(settings);
			Assert.True(deckReader.IsEnabled());
			Assert.Equal(7, deckReader.GetValue(StringLookup.Get(1635229030), 0));

			// The deck's image settings: the first set adds the row.
			string images = PathOf("images.xml");
			ConfigFile imageSettings = new ConfigFile();
			imageSettings.Load(images);
			Assert.Equal("none", imageSettings.GetValue(StringLookup.Get(1635248493), "none"));
			imageSettings.SetValue(StringLookup.Get(1635248493), "back.png");
			ConfigFile imageReader = new ConfigFile();
			imageReader.Load(images);
			Assert.Equal("back.png", imageReader.GetValue(StringLookup.Get(1635248493), "none"));

			// Reading notes.
			string notes = PathOf("notes.xml");
			NoteDatabase database = new NoteDatabase();
			database.Open(notes);
			database.InsertSetting(2, "xaml", 0, 1, 2, false, 0);
			NoteDatabase notesReader = new NoteDatabase();
			notesReader.Open(notes);
			Assert.Equal("xaml", notesReader.GetNoteView()[0]["NoteText"]);

			// Reading-wizard layout: SetFileName loads the saved row, so SetBounds right after it finds it.
			string layout = PathOf("layout.xml");
			SettingsDataSetProvider writer = new SettingsDataSetProvider();
			writer.SetFileName(layout);
			writer.SaveRecord("a", "b", 1, "c", true, false, 2, "d", true, true, 3, "e", false, false, 4, "f", "g", true);
			SettingsDataSetProvider reorder = new SettingsDataSetProvider();
			reorder.SetFileName(layout);
			reorder.SetBounds(40, 10, 20, 30);
			SettingsDataSetProvider layoutReader = new SettingsDataSetProvider();
			layoutReader.Load(layout);
			DataRowView row = layoutReader.CreateView()[0];
			Assert.Equal(new object[] { 1, "a", 10, 20, 30, 40 }, new[] { row[0], row[1], row[3], row[7], row[11], row[15] });
		}

		[Fact]
		public void StackFileIsWrittenAndReadBackAndRewrittenWhole()
		{
			// As ImageSelectionPanel writes a new stack and WorkspaceItem reads it.
			string path = PathOf("stack.xml");
			DeckLoader writer = new DeckLoader();
			writer.Create(path);
			writer.Clear();
			writer.AddCard(2);
			writer.AddCard(7);
			writer.SetDeckFolder("Deck");
			Assert.True(writer.SaveSummary(2, SourceKind.PlayingCards));

			DeckLoader reader = new DeckLoader();
			reader.Load(path);
			Assert.Equal(new[] { 2, 7 }, new[] { (int)reader.GetCards().Rows[0][Index], (int)reader.GetCards().Rows[1][Index] });
			Assert.Equal("Deck", reader.GetDeckFolder());
			Assert.Equal(SourceKind.PlayingCards, reader.GetSourceKind());

			// Saving again without a deck drops the old cards and deck.
			reader.Clear();
			reader.AddCard(4);
			reader.SaveSummary(1, SourceKind.Numbered);
			DeckLoader again = new DeckLoader();
			again.Load(path);
			Assert.Equal(1, again.GetCards().Rows.Count);
			Assert.Equal(string.Empty, again.GetDeckFolder());
			Assert.Equal(SourceKind.Numbered, again.GetSourceKind());
		}

		[Fact]
		public void AReadingIsWrittenAsASpreadFileAndReadBackThroughItsViews()
		{
			// As the reading surface writes a new reading; then as NotesForm, PageLayoutForm and MainForm6 read it.
			string path = PathOf("reading.xml");
			Assert.True(new ConfigNode().CreateReading(path, "title", new App.DocumentPage(0.5, 0.4), new[] { new System.Drawing.PointF(10, 37), new System.Drawing.PointF(60, 37) }));

			ConfigNode node = new ConfigNode();
			node.LoadFile(path);
			Assert.Equal("title", node.GetHeaderView()[0][StringLookup.Get(1635247212)]);
			Assert.Equal(new object[] { 0.5f, 0.4f }, new[] { node.GetPageView()[0][StringLookup.Get(1635246562)], node.GetPageView()[0][StringLookup.Get(1635246365)] });
			Assert.Same(node.GetPageTable(), node.GetPageView().Table);
			// Slots in deal order, on page 0, their places single-precision as LoadPages unboxes them.
			DataView slots = node.GetCardsView();
			Assert.Equal(new object[] { 60f, 37f, 0, string.Empty }, new[] { slots[1][StringLookup.Get(1635246437)], slots[1][StringLookup.Get(1635246445)], slots[1][StringLookup.Get(1635246500)], slots[1][StringLookup.Get(1635221628)] });
			Assert.Same(node.GetSlotTable(), node.GetSlotView().Table);

			node.SetCulture("en   ");
			Assert.Equal("en   ", node.GetHeaderView()[0]["culture"]);
			ConfigNode reader = new ConfigNode();
			reader.Open(path);
			Assert.False(reader.GetHeaderView().Table.Columns.Contains("culture"));
		}
	}
}
