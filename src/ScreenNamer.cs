using System.Globalization;
using System.Windows.Forms;

/// <summary>Names a screen by its display number, as Windows numbers the displays.</summary>
internal static class ScreenNamer
{
	/// <summary>
	/// The digits that end the device name ("\\.\DISPLAY2" gives "2"); a name without them gives
	/// the screen's place in Screen.AllScreens, counted from 1.
	/// </summary>
	internal static string GetScreenNumber(Screen screen)
	{
		string name = screen.DeviceName ?? string.Empty;
		int start = name.Length;
		while (start > 0 && char.IsDigit(name[start - 1]))
		{
			start--;
		}
		if (start < name.Length)
		{
			return name.Substring(start);
		}
		return (System.Array.IndexOf(Screen.AllScreens, screen) + 1).ToString(CultureInfo.InvariantCulture);
	}
}
