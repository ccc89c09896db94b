using System;

internal sealed partial class ContextMenuHelper2
{
    private static System.Windows.Controls.ContextMenu contextMenu;

    public ContextMenuHelper2()
    {
    }

    internal static System.Collections.Generic.List<System.Windows.Controls.MenuItem> CreateMenuItems()
    {
        System.Collections.Generic.List<System.Windows.Controls.MenuItem> list = new System.Collections.Generic.List<System.Windows.Controls.MenuItem>();
        System.Windows.Controls.MenuItem item = new System.Windows.Controls.MenuItem();
        if (SharedState.CurrentSession.GetKind() == App.DeckStyle.StyleKind.Custom)
        {
            item.Header = Localizer.Translate(StringLookup.Get(1635222845));
        }
        else
        {
            item.Header = Localizer.Translate(StringLookup.Get(1635222799));
        }
        item.Icon = new System.Windows.Controls.Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635253100))) };
        list.Add(item);
        list[0].Click += new System.Windows.RoutedEventHandler(ContextMenuHelper2.OnMenuItemClick);
        return list;
    }

    private static void EnsureMenu()
    {
        if (contextMenu == null)
        {
            contextMenu = new System.Windows.Controls.ContextMenu();
            System.Collections.Generic.List<System.Windows.Controls.MenuItem> list = CreateMenuItems();
            for (int i = 0; i < list.Count; i++)
            {
                if (Convert.ToString(list[i].Header) == StringLookup.Get(1635203020))
                {
                    contextMenu.Items.Add(new System.Windows.Controls.Separator());
                }
                else
                {
                    contextMenu.Items.Add(list[i]);
                }
            }
        }
    }

    internal static void ShowMenu(System.Windows.Forms.Form owner, App.DeckStyle session, App.DocumentPage page)
    {
        SharedState.MainWindow = owner;
        SharedState.CurrentSession = session;
        SharedState.CurrentProfile = page;
        EnsureMenu();
        contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
        contextMenu.IsOpen = true;
    }
}
