using System;

internal sealed partial class ContextMenuHelper2
{
    /// <summary>
    /// The menu's one item opens the reading view of the session ShowMenu was given, owned by the
    /// window that showed the menu.
    /// </summary>
    private static void OnMenuItemClick(object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            ReaderForm reader = new ReaderForm(SharedState.CurrentSession);
            reader.Show(SharedState.MainWindow);
        }
        catch (Exception ex)
        {
            ErrorReporter.Report(SharedState.MainWindow, ex.Message);
        }
    }
}
