using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using App;

/// <summary>
/// One static menu is built on first show and reused. Handlers act on SharedState.CurrentSession,
/// which ShowMenu sets.
/// </summary>
internal sealed class ContextMenuHelper
{
	private static ContextMenu menu;

	// Build the items of the deck menu; the last one is only shown while debugging
	internal static List<MenuItem> BuildMenuItems()
	{
		List<MenuItem> items = new List<MenuItem>();
		// The order is fixed; the handler wiring below and ShowMenu address items by index 0–6.
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246711)), StringLookup.Get(1635253299)));
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246693)), StringLookup.Get(1635253348)));
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246844)), StringLookup.Get(1635253720)));
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246828)), StringLookup.Get(1635253517)));
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246621)), StringLookup.Get(1635253607)));
		items.Add(CreateItem(Localizer.Translate(StringLookup.Get(1635246650)), StringLookup.Get(1635253979)));

		MenuItem debugItem = CreateItem(StringLookup.Get(1635203060), StringLookup.Get(1635253979));
		// Visibility is decided once when the menu is built, so attaching a debugger later does
		// not reveal this item.
		debugItem.Visibility = Debugger.IsAttached ? Visibility.Visible : Visibility.Collapsed;
		items.Add(debugItem);

		items[0].Click += new RoutedEventHandler(StepForward_Click);
		items[1].Click += new RoutedEventHandler(StepBack_Click);
		items[2].Click += new RoutedEventHandler(SeekBackward_Click);
		items[3].Click += new RoutedEventHandler(SeekForward_Click);
		items[4].Click += new RoutedEventHandler(SpeedSlow_Click);
		items[5].Click += new RoutedEventHandler(SpeedFast_Click);
		items[6].Click += new RoutedEventHandler(Diagnostics_Click);
		return items;
	}

	private static MenuItem CreateItem(string sHeader, string sIconUri)
	{
		MenuItem item = new MenuItem();
		item.Header = sHeader;
		item.Icon = new Image() { Source = new BitmapImage(new Uri(sIconUri)) };
		return item;
	}

	private static void EnsureMenu()
	{
		if (menu == null)
		{
			menu = new ContextMenu();
			List<MenuItem> items = BuildMenuItems();
			for (int i = 0; i < items.Count; i++)
			{
				// A separator takes the item's place, so positions in menu.Items still match the
				// list indices.
				if (Convert.ToString(items[i].Header) == StringLookup.Get(1635203020))
				{
					menu.Items.Add(new Separator());
				}
				else
				{
					menu.Items.Add(items[i]);
				}
			}
		}
	}

	private static void StepForward_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			// Steps 10 units from the current position; StepBack uses -10.
			SharedState.CurrentSession.Step(10d, SharedState.CurrentSession.GetPosition());
		}
		catch (Exception ex)
		{
			// Errors are reported to the main window rather than thrown into the WPF dispatcher.
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void StepBack_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.Step(-10d, SharedState.CurrentSession.GetPosition());
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void SeekBackward_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.Seek(DeckStyle.SeekMode.Backward);
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void SeekForward_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.Seek(DeckStyle.SeekMode.Forward);
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void SpeedFast_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.SetSpeed(DeckStyle.SpeedMode.Fast);
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void SpeedSlow_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.SetSpeed(DeckStyle.SpeedMode.Slow);
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	private static void Diagnostics_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			SharedState.CurrentSession.RunDiagnostics();
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}

	// Show the deck menu at the mouse position
	internal static void ShowMenu(DeckStyle deck)
	{
		try
		{
			// Set before showing so the handlers act on this deck; it remains set after the menu
			// closes.
			SharedState.CurrentSession = deck;
			EnsureMenu();
			((MenuItem)menu.Items[0]).Visibility = Visibility.Collapsed;
			((MenuItem)menu.Items[1]).Visibility = Visibility.Collapsed;
			((MenuItem)menu.Items[2]).IsEnabled = deck.GetItems().Count > 1;
			((MenuItem)menu.Items[3]).IsEnabled = deck.GetItems().Count > 1;
			((MenuItem)menu.Items[4]).IsEnabled = deck.GetItems().Count > 1;
			((MenuItem)menu.Items[5]).IsEnabled = deck.GetItems().Count > 1;
			menu.Placement = PlacementMode.MousePoint;
			// Opens at the current mouse point; a failure here is reported like the handler
			// errors.
			menu.IsOpen = true;
		}
		catch (Exception ex)
		{
			ErrorReporter.Report(SharedState.MainWindow, ex.Message);
		}
	}
}
