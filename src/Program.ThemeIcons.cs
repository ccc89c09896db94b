using System.Drawing;

internal sealed partial class Program
{
	/// <summary>
	/// The splash picture and the busy and idle status pictures, taken from the hidden picture
	/// form that Main keeps in sessionState.
	/// </summary>
	internal static class ThemeIcons
	{
		internal static Image GetSplashImage()
		{
			return Program.sessionState.GetMainPhoto();
		}

		internal static Image GetBusyImage()
		{
			return Program.sessionState.GetTopLeftIcon();
		}

		internal static Image GetIdleImage()
		{
			return Program.sessionState.GetTopRightIcon();
		}
	}
}
