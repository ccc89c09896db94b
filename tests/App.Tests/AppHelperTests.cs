using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace App.Tests
{
	/// <summary>
	/// AppHelper and its companions: card files of a deck folder made here, the image helpers on
	/// generated bitmaps and the edition check.
	/// </summary>
	[Collection("DataFolder")]
	public sealed class AppHelperTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "AppHelperTests." + Guid.NewGuid().ToString("N"));

		public AppHelperTests()
		{
			Directory.CreateDirectory(this.root);
		}

		public void Dispose()
		{
			Directory.Delete(this.root, true);
		}

		private static void SaveImage(string file, int width, int height, Color color)
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(color);
				}
				bitmap.Save(file, ImageFormat.Png);
			}
		}

		[Fact]
		public void CardFilesAreFoundByIndexAndLoaded()
		{
			string deck = Path.Combine(this.root, "Deck");
			Directory.CreateDirectory(deck);
			SaveImage(Path.Combine(deck, "0.png"), 40, 80, Color.Red);
			SaveImage(Path.Combine(deck, "1.png"), 40, 80, Color.Green);
			SaveImage(Path.Combine(deck, "3.png"), 40, 80, Color.Blue);
			SaveImage(Path.Combine(deck, StringLookup.Get(1635193061) + ".png"), 40, 80, Color.Gray);
			string empty = Path.Combine(this.root, "Empty");
			Directory.CreateDirectory(empty);

			// Cards count from 0 up to the first missing index.
			Assert.Equal(2, AppHelper.GetCardCount(deck));
			Assert.True(AppHelper.IsDeckFolder(new DirectoryInfo(deck)));
			Assert.False(AppHelper.IsDeckFolder(new DirectoryInfo(empty)));
			Assert.False(AppHelper.IsDeckFolder(new DirectoryInfo(Path.Combine(this.root, "Missing"))));
			Assert.Equal(4, AppHelper.CountImageFiles(new DirectoryInfo(this.root), 10));
			Assert.Equal(3, AppHelper.CountImageFiles(new DirectoryInfo(this.root), 2));

			Assert.Equal(Path.Combine(deck, "1.png"), AppHelper.GetCardImageFile(deck, 1, false));
			Assert.Equal(string.Empty, AppHelper.GetCardImageFile(deck, 2, false));
			// A missing card falls back to the deck's back image only when asked to.
			Assert.Equal(Path.Combine(deck, StringLookup.Get(1635193061) + ".png"), AppHelper.GetCardImagePath(deck, 2, true));

			using (Image card = AppHelper.LoadCardImage(deck, 1))
			{
				Assert.Equal(Color.Green.ToArgb(), ((Bitmap)card).GetPixel(20, 40).ToArgb());
			}
			using (Bitmap fitted = AppHelper.LoadCardImage(3, deck, false, false, true, 100, 100, false))
			{
				Assert.Equal(new Size(100, 100), fitted.Size);
				Assert.Equal(Color.Blue.ToArgb(), fitted.GetPixel(50, 50).ToArgb());
				Assert.Equal(0, fitted.GetPixel(5, 50).A);
			}
			// A file path is loaded as it is; no card image gives null.
			using (Bitmap file = AppHelper.CreateBitmapFromFile(0, Path.Combine(deck, "0.png"), false, false, false, -1, -1, false))
			{
				Assert.Equal(new Size(40, 80), file.Size);
			}
			Assert.Null(AppHelper.LoadCardImage(0, empty, false, false, false, 0, 0, false));
			Assert.Throws<FileNotFoundException>(() => AppHelper.LoadImage(Path.Combine(deck, "9.png")));
		}

		[Fact]
		public void ImageHelpersFitFillRoundAndClip()
		{
			using (Bitmap half = new Bitmap(20, 10))
			{
				using (Graphics graphics = Graphics.FromImage(half))
				{
					graphics.FillRectangle(Brushes.Red, 0, 0, 10, 10);
				}
				using (Bitmap filled = AppHelper.FillBackground(half, Color.Black))
				{
					Assert.Equal(Color.Red.ToArgb(), filled.GetPixel(5, 5).ToArgb());
					Assert.Equal(Color.Black.ToArgb(), filled.GetPixel(15, 5).ToArgb());
				}
				using (Region region = AppHelper.CreateClipRegion(half))
				{
					Assert.True(region.IsVisible(5, 5));
					Assert.False(region.IsVisible(15, 5));
				}
			}

			using (Bitmap wide = new Bitmap(200, 100))
			{
				using (Graphics graphics = Graphics.FromImage(wide))
				{
					graphics.Clear(Color.Red);
				}
				// 200x100 into 100x100 less a 10 px margin: 80x40, centred at rows 30 to 70.
				using (Bitmap thumb = AppHelper.ResizeImage(wide, new Rectangle(0, 0, 100, 100), 10, 0f))
				{
					Assert.Equal(new Size(100, 100), thumb.Size);
					Assert.Equal(Color.Red.ToArgb(), thumb.GetPixel(50, 50).ToArgb());
					Assert.Equal(0, thumb.GetPixel(50, 25).A);
					Assert.Equal(0, thumb.GetPixel(5, 50).A);
				}
				// Rounded corners leave the corner pixels transparent.
				using (Bitmap rounded = AppHelper.ResizeImage(wide, new Rectangle(0, 0, 200, 100), 0, 0.2f))
				{
					Assert.Equal(0, rounded.GetPixel(1, 1).A);
					Assert.Equal(Color.Red.ToArgb(), rounded.GetPixel(100, 50).ToArgb());
				}
			}

			Assert.True(AppHelper.FitsByWidth(new RectangleF(0, 0, 100, 100), new RectangleF(0, 0, 200, 100)));
			Assert.False(AppHelper.FitsByWidth(new RectangleF(0, 0, 100, 100), new RectangleF(0, 0, 300, 500)));
			Assert.True(AppHelper.AreRectanglesInvalid(new Rectangle(10, 10, 20, 20), new Rectangle(0, 0, 40, 40)));
			Assert.False(AppHelper.AreRectanglesInvalid(new Rectangle(30, 30, 20, 20), new Rectangle(0, 0, 40, 40)));
			using (System.Drawing.Drawing2D.GraphicsPath plain = RoundedPathFactory.CreateRoundedRectangle(new RectangleF(0, 0, 10, 10), 0f))
			{
				Assert.True(plain.IsVisible(0.5f, 0.5f));
			}
		}

		[Fact]
		public void TrialWithNoRegistrationStored()
		{
			Assert.Equal(string.Empty, SettingsStore.GetValue(StringLookup.Get(1635247772)));
			Assert.False(AppHelper.IsFullVersion());
			Assert.False(AppHelper.IsSingleUser());
			Assert.False(AppHelper.IsUserActive());
		}
	}
}
