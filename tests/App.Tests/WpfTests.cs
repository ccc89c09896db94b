using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace App.Tests
{
	public class WpfTests
	{
		/// <summary>The stack editor ticks list entries from code; its check boxes follow only through these notifications.</summary>
		[Fact]
		public void CheckableItemTellsBindingsOfEachChange()
		{
			CheckableItem<string> item = new CheckableItem<string>();
			List<string> changed = new List<string>();
			item.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
			{
				Assert.Same(item, sender);
				changed.Add(e.PropertyName);
			};
			item.Item = "12";
			item.Index = 12;
			item.IsChecked = true;
			Assert.Equal(new[] { "Item", "Index", "IsChecked" }, changed);
			Assert.True(item.IsChecked);
		}
	}
}
