using System;
using System.Collections;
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
	/// The WinForms parts of the card windows, spreads and small dialogs that run without WPF. A
	/// deck window can't be built here (its shell is WPF): a page is one that was never built,
	/// answering its id and title. The settings are process-wide.
	/// </summary>
	[Collection("process state")]
	public sealed class NotesWindowsTests
	{
		public NotesWindowsTests()
		{
			// The forms read the program's culture, which Program.Main sets.
			if (Program.GetCurrentCulture() == null)
			{
				Program.SetCulture("en-US");
			}
		}

		private static MainForm NewPage(string id)
		{
			MainForm page = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(page);
			typeof(MainForm).GetField("requestId", Hidden).SetValue(page, id);
			typeof(MainForm).GetField("displayTitle", Hidden).SetValue(page, id);
			return page;
		}

		private static PageLayoutForm.PageSlot Slot(MainForm page, int card)
		{
			PageLayoutForm.PageSlot slot = new PageLayoutForm.PageSlot();
			slot.page = page;
			slot.slotIndex = card;
			return slot;
		}

		[Fact]
		public void DealingTakesOneNewCardPerSlotFromTheCurrentPageAndUndoFreesTheLastSlot()
		{
			MainForm page = NewPage("page");
			MainForm other = NewPage("other");
			// A new reading of three cards, written as its surface writes it, loaded as
			// MainForm.DealSpread loads a spread. Its page row is dropped here: the stand-in's ids
			// make no valid row filter for that page's slots.
			string file = Path.Combine(Path.GetTempPath(), "NotesWindowsTests." + Guid.NewGuid().ToString("N"));
			Assert.True(new ConfigNode().CreateReading(file, "reading", new DocumentPage(0.25, 0.4), new PointF[3]));
			ConfigNode layout = new ConfigNode();
			layout.Load(file);
			File.Delete(file);
			layout.GetPageTable().Rows.Clear();
			using (PageLayoutForm form = new PageLayoutForm(page))
			{
				form.LoadPages(new ArrayList { page }, layout);
				Button ok = Field<Button>(form, "okButton");
				Button undo = Field<Button>(form, "undoButton");
				Assert.Equal("page", form.Text);

				Assert.False(form.TryAddSlot(Slot(other, 1)));
				Assert.True(form.TryAddSlot(Slot(page, 4)));
				Assert.False(form.TryAddSlot(Slot(page, 4)));
				Assert.True(undo.Enabled);
				Assert.True(form.TryAddSlot(Slot(page, 7)));
				Assert.False(ok.Enabled);
				Assert.True(form.TryAddSlot(Slot(page, 2)));
				Assert.True(ok.Enabled);
				Assert.False(form.TryAddSlot(Slot(page, 9)));

				form.GetType().GetMethod("UndoButton_Click", Hidden).Invoke(form, new object[] { undo, EventArgs.Empty });
				Assert.False(ok.Enabled);
				Assert.True(form.TryAddSlot(Slot(page, 9)));
				Assert.Equal(new int[] { 4, 7, 9 }, Array.ConvertAll(Field<PageLayoutForm.PageSlot[]>(form, "slots"), s => s.slotIndex));
			}
		}

		[Fact]
		public void CardWindowMovesWithTheArrowKeysAndRightClickFlipsToItsCardsAlternateView()
		{
			string deck = Path.Combine(Path.GetTempPath(), "NotesWindowsTests." + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(deck);
			using (Bitmap card = new Bitmap(20, 20))
			{
				card.Save(Path.Combine(deck, "0.png"), ImageFormat.Png);
			}
			using (Bitmap card = new Bitmap(30, 40))
			{
				card.Save(Path.Combine(deck, "5.png"), ImageFormat.Png);
			}
			// The host shows the deck; SetHost would also take its shell's note popup, which is WPF.
			MainForm host = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(host);
			typeof(MainForm).GetField("deckFolder", Hidden).SetValue(host, deck);
			try
			{
				using (NoteWindow note = new NoteWindow(5))
				{
					typeof(NoteWindow).GetField("myNote", Hidden).SetValue(note, host);
					note.Location = new Point(300, 200);
					Raise(note, "OnKeyDown", new KeyEventArgs(Keys.Up));
					Raise(note, "OnKeyDown", new KeyEventArgs(Keys.Right));
					Assert.Equal(new Point(301, 199), note.Location);

					Control picture = Field<Control>(note, "PictureBox");
					Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					Assert.True(note.GetIsAltView());
					Assert.Equal(new Size(30, 40), note.GetDisplayImage().Size);
					// A second right-click within 300 ms is dropped.
					Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
					Assert.True(note.GetIsAltView());
				}
			}
			finally
			{
				Directory.Delete(deck, true);
			}
		}

		[Fact]
		public void ProfileChooserCyclesWithKeysPicksRowsWithTheMouseAndClosesOnEnter()
		{
			using (PrioritySelectorForm chooser = new PrioritySelectorForm(null))
			{
				chooser.SetPriority(ColorProfile.Universal);
				Raise(chooser, "OnKeyDown", new KeyEventArgs(Keys.Down));
				Assert.Equal(ColorProfile.SuppressAll, chooser.GetPriority());
				Raise(chooser, "OnKeyDown", new KeyEventArgs(Keys.Tab));
				Assert.Equal(ColorProfile.Lwb, chooser.GetPriority());
				Raise(chooser, "OnKeyDown", new KeyEventArgs(Keys.Tab | Keys.Shift));
				Assert.Equal(ColorProfile.SuppressAll, chooser.GetPriority());
				Raise(chooser, "OnKeyDown", new KeyEventArgs(Keys.Up));
				Assert.Equal(ColorProfile.Universal, chooser.GetPriority());

				// Four rows share the 125-pixel box: y 40 lies in the second.
				Control box = Field<Control>(chooser, "pictureBox");
				Raise(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 40, 0));
				Assert.Equal(ColorProfile.Personal, chooser.GetPriority());

				chooser.Show();
				Raise(chooser, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.True(chooser.IsDisposed);
				Assert.Equal(ColorProfile.Personal, chooser.GetPriority());
			}
		}

		[Fact]
		public void QuestionBoxOpensWhereItWasLastMovedAndClosingOnlyHidesIt()
		{
			string key = StringLookup.Get(1635158449);
			SettingsStore.SetValue(key, "120X80");
			using (InputDialog box = new InputDialog(null))
			{
				Assert.Equal(new Point(120, 80), box.Location);
				box.Location = new Point(200, 150);
				Assert.Equal("200X150", SettingsStore.GetValue(key));

				box.Show();
				box.Close();
				Assert.False(box.Visible);
				Assert.False(box.IsDisposed);
			}
			SettingsStore.SetValue(key, "not a position");
			using (InputDialog box = new InputDialog(null))
			{
				Assert.Equal(new Point(0, 0), box.Location);
			}
		}

		[Fact]
		public void HelpPageFollowsTheWindowTypeAndTheMainWindowsReading()
		{
			MethodInfo page = typeof(FormHelpLinks).GetMethod("GetHelpPage", BindingFlags.Static | BindingFlags.NonPublic);
			MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(main);
			using (PrioritySelectorForm chooser = new PrioritySelectorForm(null))
			using (Form plain = new Form())
			{
				Assert.Equal(StringLookup.Get(1635202732), page.Invoke(null, new object[] { chooser }));
				Assert.Equal(StringLookup.Get(1635192739), page.Invoke(null, new object[] { plain }));
				Assert.Equal(StringLookup.Get(1635192739), page.Invoke(null, new object[] { null }));
				main.ReadingNotesFile = string.Empty;
				Assert.Equal(StringLookup.Get(1635192739), page.Invoke(null, new object[] { main }));
				main.ReadingNotesFile = "notes.xml";
				Assert.Equal(StringLookup.Get(1635201352), page.Invoke(null, new object[] { main }));
			}
		}

		[Fact]
		public void CardWindowsOfferSpreadNotesOnlyWithAReadingFileAndReadingNotesOnlyWithTheirFile()
		{
			MainForm main = NewPage("main");
			SetField(main, "lastLayout", "spread");
			main.ReadingNotesFile = string.Empty;
			main.currentFileName = string.Empty;
			Assert.Equal(string.Empty, main.GetLastSpreadName());
			main.currentFileName = "reading.xml";
			Assert.Equal("spread", main.GetLastSpreadName());
			Assert.False(main.IsReading());
		}
	}
}
