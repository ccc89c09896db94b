using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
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

			// Every form's resources are named after the form and every entry reads as art.
			Assembly app = typeof(RoundedBackgroundForm).Assembly;
			Type[] forms = app.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t) && app.GetManifestResourceInfo(t.FullName + ".resources") != null).ToArray();
			Assert.Contains(typeof(RoundedBackgroundForm), forms);
			foreach (Type form in forms)
			{
				ComponentResourceManager resources = new ComponentResourceManager(form);
				foreach (DictionaryEntry entry in resources.GetResourceSet(CultureInfo.InvariantCulture, true, false))
				{
					object value = resources.GetObject((string)entry.Key);
					Assert.True(value is Icon || value is Image || value is ImageListStreamer, form.Name + " " + entry.Key);
				}
			}
		}
	}
}
