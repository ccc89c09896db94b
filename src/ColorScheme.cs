using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The colours of the owner-drawn menus, taken from the system colours when asked for, so a
/// changed Windows theme shows at the next GetCurrent.
/// </summary>
internal sealed class ColorScheme
{
	private readonly Color menuBackColor;

	private readonly Color marginColor;

	private readonly Color selectionColor;

	private readonly Color borderColor;

	private ColorScheme(Color menuBackColor, Color marginColor, Color selectionColor, Color borderColor)
	{
		this.menuBackColor = menuBackColor;
		this.marginColor = marginColor;
		this.selectionColor = selectionColor;
		this.borderColor = borderColor;
	}

	internal static ColorScheme GetCurrent()
	{
		return new ColorScheme(SystemColors.Menu, SystemColors.Control, ControlPaint.LightLight(SystemColors.Highlight), SystemColors.Highlight);
	}

	internal Color GetMenuBackColor()
	{
		return this.menuBackColor;
	}

	internal Color GetMarginColor()
	{
		return this.marginColor;
	}

	internal Color GetSelectionColor()
	{
		return this.selectionColor;
	}

	internal Color GetBorderColor()
	{
		return this.borderColor;
	}
}
