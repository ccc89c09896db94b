using System.Windows.Forms;

/// <summary>
/// A scrolling panel that can take the focus, so the mouse wheel and the arrow keys scroll it once
/// its owner has focused it.
/// </summary>
internal sealed class ScrollablePanel : Panel
{
	internal ScrollablePanel()
	{
		this.SetStyle(ControlStyles.Selectable, true);
		this.TabStop = true;
	}
}
