using System;
using System.Windows;
using System.Windows.Controls;
using App;

internal sealed partial class MenuFactory
{
	/// <summary>
	/// The overflow button's menu: one item for each of the toolbar's menus, captioned like its
	/// toolbar button, which opens that menu at the overflow button. The toolbar hides its button
	/// groups when it is too narrow, and these items still reach their menus.
	/// </summary>
	private static void mnuOverflow_Load()
	{
		if (mnuOverflow == null)
		{
			mnuOverflow = new ContextMenu();

			AddOverflowItem(1635195532, ShowFileMenu);
			AddOverflowItem(1635194949, ShowDisplayMenu);
			AddOverflowItem(1635195462, ShowBookmarkMenu);
			AddOverflowItem(1635195383, ShowPageMenu);
			AddOverflowItem(1635195551, ShowToolsMenu);
			AddOverflowItem(1635239533, ShowAnnotationMenu);
			AddOverflowItem(1635195336, ShowZoomMenu);
			AddOverflowItem(1635195256, ShowLibraryMenu);
			AddOverflowItem(1635195493, ShowHelpMenu);
		}
	}

	private static void AddOverflowItem(int headerId, Action<Button> showMenu)
	{
		MenuItem mnuItem = new MenuItem();
		mnuItem.Header = Localizer.Translate(StringLookup.Get(headerId));
		mnuItem.Click += delegate(object ignore1, RoutedEventArgs ignore2)
		{
			try
			{
				showMenu((Button)mnuOverflow.PlacementTarget);
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(AppHelper.MainForm, ex.Message);
			}
		};
		mnuOverflow.Items.Add(mnuItem);
	}
}
