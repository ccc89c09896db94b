using System;
using System.Data;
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
	/// The card image viewer and the card-data search results, on a data folder made here. The
	/// viewer follows a main window that was never built (its shell is WPF); the folders are
	/// process-wide.
	/// </summary>
	[Collection("DataFolder")]
	public sealed class ViewerResultsTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "ViewerResultsTests." + Guid.NewGuid().ToString("N"));

		private readonly string previousDataFolder = AppHelper.GetDataFolder();

		private readonly MainForm previousMain = AppHelper.MainWindow;

		public ViewerResultsTests()
		{
			Directory.CreateDirectory(this.root);
			AppHelper.SetDataFolder(this.root + Path.DirectorySeparatorChar);
			if (Program.GetCurrentCulture() == null)
			{
				Program.SetCulture("en-US");
			}
		}

		public void Dispose()
		{
			AppHelper.MainWindow = this.previousMain;
			AppHelper.SetDataFolder(this.previousDataFolder);
			Directory.Delete(this.root, true);
		}

		/// <summary>A main window showing card index of deck, and its shell; neither built (WPF).</summary>
		private static MainForm NewMain(string deck, int index)
		{
			MainForm main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
			GC.SuppressFinalize(main);
			SpreadForm shell = (SpreadForm)FormatterServices.GetUninitializedObject(typeof(SpreadForm));
			GC.SuppressFinalize(shell);
			SetField(main, "spreadForm", shell);
			SetField(main, "deckFolder", deck);
			SetField(main, "selectedCard", index);
			return main;
		}

		/// <summary>
		/// Mono's RichTextBox keeps no back colour per run, so this one notes the runs that were
		/// marked: the results window reads Text before each run it adds, while the run before is
		/// still selected with its colours.
		/// </summary>
		private sealed class MarkRecorder : RichTextBox
		{
			internal string Marked = string.Empty;

			private int last;

			public override string Text
			{
				get
				{
					string text = base.Text;
					if (this.SelectionBackColor.ToArgb() == Color.Yellow.ToArgb() && text.Length > this.last)
					{
						this.Marked += text.Substring(this.last) + "|";
					}
					this.last = text.Length;
					return text;
				}
			}
		}

		private void SaveCard(string deck, int index, Color left, Color right)
		{
			Directory.CreateDirectory(Path.Combine(this.root, deck));
			using (Bitmap card = new Bitmap(40, 60))
			{
				using (Graphics graphics = Graphics.FromImage(card))
				{
					graphics.Clear(left);
					graphics.FillRectangle(new SolidBrush(right), 20, 0, 20, 60);
				}
				card.Save(Path.Combine(this.root, deck, index + ".png"), ImageFormat.Png);
			}
		}

		private static Color Pixel(ImageViewerForm viewer, float x)
		{
			Rectangle bounds = Field<Rectangle>(viewer, "imageBounds");
			return ((Bitmap)viewer.GetCurrentImage()).GetPixel(bounds.Left + (int)(bounds.Width * x), bounds.Top + bounds.Height / 2);
		}

		[Fact]
		public void ViewerListsRecentDecksFollowsTheMainCardCropsToTheDragAndRotates()
		{
			this.SaveCard("Deck", 0, Color.Red, Color.Blue);
			this.SaveCard("Deck", 1, Color.Lime, Color.Lime);
			this.SaveCard("Unused", 0, Color.Lime, Color.Lime);
			RecentItemList recent = new RecentItemList();
			recent.Create(Path.Combine(this.root, StringLookup.Get(1635195303)));
			recent.SaveRecentItem("Missing");
			recent.SaveRecentItem("Deck");
			MainForm main = NewMain("Deck", 1);
			AppHelper.MainWindow = main;

			// As the Display menu opens it.
			using (ImageViewerForm viewer = new ImageViewerForm())
			{
				viewer.Show();
				// The trial lists only recent entries that are decks in the decks folder.
				ListBox decks = Field<ListBox>(viewer, "deckListBox");
				Assert.Equal("Deck", Assert.Single(decks.Items).ToString());
				ListBox cards = Field<ListBox>(viewer, "cardListBox");
				Assert.Equal(2, cards.Items.Count);
				Assert.Equal(CardCatalog.GetStandardNames()[1], cards.SelectedItem);
				Assert.Equal(Color.Lime.ToArgb(), Pixel(viewer, 0.5f).ToArgb());

				// The main window turns to card 0: the viewer shows it, fitted to the panel.
				SetField(main, "selectedCard", 0);
				Field<EventHandler>(main, "cardChangedHandler")(main, EventArgs.Empty);
				Rectangle card = Field<Rectangle>(viewer, "imageBounds");
				Assert.Equal(Color.Red.ToArgb(), Pixel(viewer, 0.25f).ToArgb());

				// Dragging up and left across the middle (MouseMove sizes the drag while the button is
				// held, which a test can't hold) crops to that area and fills the panel with it.
				Control picture = Field<Control>(viewer, "pictureBox");
				int middle = card.Left + card.Width / 2;
				Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, middle + 20, card.Top + 60, 0));
				RectangleF drag = Field<RectangleF>(viewer, "selectionRect");
				drag.Size = new SizeF(-60f, -40f);
				SetField(viewer, "selectionRect", drag);
				Raise(picture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, middle - 40, card.Top + 20, 0));
				Rectangle crop = Field<Rectangle>(viewer, "imageBounds");
				Assert.Equal(40f / 60f, (float)crop.Height / crop.Width, 1);
				Assert.Equal(Color.Red.ToArgb(), Pixel(viewer, 0.1f).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), Pixel(viewer, 0.9f).ToArgb());
				Assert.Equal(RectangleF.Empty, Field<RectangleF>(viewer, "selectionRect"));

				// Rotating turns the crop half round; Escape shows the whole card again.
				Field<ToolStripMenuItem>(viewer, "rotateMenuItem").PerformClick();
				Assert.Equal(Color.Blue.ToArgb(), Pixel(viewer, 0.1f).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), Pixel(viewer, 0.9f).ToArgb());
				Raise(viewer, "OnKeyDown", new KeyEventArgs(Keys.Escape));
				Assert.Equal(card, Field<Rectangle>(viewer, "imageBounds"));
				Assert.Equal(Color.Red.ToArgb(), Pixel(viewer, 0.25f).ToArgb());

				// The main window turns to a card of a deck the list lacks: the viewer keeps its card.
				SetField(main, "deckFolder", "Unused");
				SetField(main, "selectedCard", 5);
				Field<EventHandler>(main, "selectionChangedHandler")(main, EventArgs.Empty);
				Assert.Equal(CardCatalog.GetStandardNames()[0], cards.SelectedItem);

				// Closing by the user only hides the viewer; an application exit closes it.
				FormClosingEventArgs close = new FormClosingEventArgs(CloseReason.UserClosing, false);
				viewer.GetType().GetMethod("ImageViewerForm_FormClosing", Hidden).Invoke(viewer, new object[] { viewer, close });
				Assert.True(close.Cancel);
				Assert.False(viewer.Visible);
				viewer.Show();
				FormClosingEventArgs exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
				viewer.GetType().GetMethod("ImageViewerForm_FormClosing", Hidden).Invoke(viewer, new object[] { viewer, exit });
				Assert.False(exit.Cancel);

				// Once closed, the main window's theme event no longer holds the viewer.
				SpreadForm shell = Field<SpreadForm>(main, "spreadForm");
				Assert.NotNull(Field<EventHandler>(shell, "themeChanged"));
				viewer.GetType().GetMethod("OnFormClosed", Hidden).Invoke(viewer, new object[] { new FormClosedEventArgs(CloseReason.ApplicationExitCall) });
				Assert.Null(Field<EventHandler>(shell, "themeChanged"));
			}
		}

		[Fact]
		public void ResultsMarkEachMatchOfTheTermInItsOwnCaseAndTheEntryListShowsDetails()
		{
			DataSet results = new DataSet();
			// The card rows are picked by a row filter made of hidden strings, which the stand-in's
			// ids don't make: only the heading shows here.
			results.Tables.Add(StringLookup.Get(1635226804)).Columns.Add(StringLookup.Get(1635209789));

			// As the search window opens an entry's results; they are filled again here into a box
			// that notes the marked runs.
			using (ResultsForm form = new ResultsForm(results, "SUN", "Sun and sunrise, the sUn"))
			{
				MarkRecorder box = new MarkRecorder();
				SetField(form, "resultsTextBox", box);
				form.GetType().GetMethod("FillResults", Hidden).Invoke(form, new object[] { "Sun and sunrise, the sUn" });
				Assert.EndsWith("Sun and sunrise, the sUn", box.Text);
				Assert.Equal("Sun|sun|sUn|", box.Marked);
			}

			// The entry list shows the name, else the second column, else a placeholder; picking an
			// entry shows its details, with the third column's line only when it has text.
			using (ItemListDialog dialog = new ItemListDialog())
			{
				DataTable items = new DataTable();
				items.Columns.AddRange(new[] { new DataColumn(StringLookup.Get(1635241541)), new DataColumn(StringLookup.Get(1635239248)), new DataColumn(StringLookup.Get(1635204960)) });
				items.Rows.Add("Name", "Alt", string.Empty);
				items.Rows.Add(string.Empty, "Other", "gone");
				items.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);
				dialog.LoadItems(items);
				ListBox list = Field<ListBox>(dialog, "itemListBox");
				Assert.Equal(new[] { "Name", "Other", Localizer.Translate(StringLookup.Get(1635226942)) }, new[] { list.Items[0].ToString(), list.Items[1].ToString(), list.Items[2].ToString() });
				Assert.False(((FolderListBox.ListItem)list.Items[1]).Exists);
				Assert.True(((FolderListBox.ListItem)list.Items[2]).Exists);
				list.SelectedIndex = 1;
				Assert.EndsWith(StringLookup.Get(1635160966) + "gone" + Environment.NewLine, Field<Label>(dialog, "detailsLabel").Text);
				list.SelectedIndex = 0;
				Assert.DoesNotContain(StringLookup.Get(1635160966), Field<Label>(dialog, "detailsLabel").Text);
			}
		}
	}
}
