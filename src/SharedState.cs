/*
 * Static fields hold process-wide references, null until some code assigns them.
 */
using System.Windows.Forms;
using App;

internal sealed class SharedState
{
	internal static PageThumbnail CurrentDocument;

	internal static DocumentPage CurrentProfile;

	internal static DeckStyle CurrentSession;

	internal static Form MainWindow;

	public SharedState()
	{
	}
}
