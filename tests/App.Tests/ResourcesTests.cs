using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
	/// <summary>The forms' embedded art (blank placeholders): found under each form's name and readable here.</summary>
	public class ResourcesTests
	{
		[Fact]
		public void FormsOpenWithTheirIconsPicturesAndImageLists()
		{
			using (InputDialog input = new InputDialog())
			using (PrioritySelectorForm priority = new PrioritySelectorForm())
			using (ImageGalleryForm gallery = new ImageGalleryForm())
			{
				Assert.Equal(new Size(16, 16), input.Icon.Size);
				Assert.Equal(3, ((ImageList)typeof(PrioritySelectorForm).GetField("imageList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(priority)).Images.Count);
				gallery.Show();
				Assert.Equal(new Size(445, 255), ((PictureBox)typeof(ImageGalleryForm).GetField("pictureBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gallery)).Image.Size);
			}

			// Every form's resources are named after the form and every entry reads as art. The
			// names are listed from the resources (less the XAML views): forms with WPF fields cannot be
			// loaded under Mono.
			Assembly app = typeof(RoundedBackgroundForm).Assembly;
			string[] names = app.GetManifestResourceNames().Where(n => n.EndsWith(".resources") && n != "App.g.resources").ToArray();
			Assert.Contains(typeof(RoundedBackgroundForm).FullName + ".resources", names);
			foreach (string name in names)
			{
				ResourceManager resources = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), app);
				foreach (DictionaryEntry entry in resources.GetResourceSet(CultureInfo.InvariantCulture, true, false))
				{
					Assert.True(entry.Value is Icon || entry.Value is Image || entry.Value is ImageListStreamer, name + " " + entry.Key);
				}
			}
		}
	}
}
