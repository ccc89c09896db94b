/// <summary>
/// Converts between pixels and percentages, either of the working area of the screen holding the
/// main window or of a given rectangle's size. On a 1920 px wide working area,
/// PercentOfScreenWidth(480) gives 25 and ScreenWidthFromPercent(25) gives 480.
/// </summary>
internal sealed class ScreenPercentHelper
{
	internal ScreenPercentHelper(){}
	
	
	internal static double PercentOfScreenWidth(double x)
  {
   double screenWidth  = global::System.Windows.Forms.Screen.FromControl(AppHelper.MainWindow).WorkingArea.Width;

			return x*100 / screenWidth;
  }

	internal static double PercentOfScreenHeight(double x)
  {
   double screenHeight = global::System.Windows.Forms.Screen.FromControl(AppHelper.MainWindow).WorkingArea.Height;
			return x*100 / screenHeight;
		}

		internal static double ScreenWidthFromPercent(double x)
  {
   double screenWidth = global::System.Windows.Forms.Screen.FromControl(AppHelper.MainWindow).WorkingArea.Width;
			
			return (x/100) * screenWidth;
		}

		/// <summary>
		/// Returns x percent of the rectangle's width in pixels, so 50 with width 300 gives 150;
		/// PercentOfRectHeight does the same for height.
		/// </summary>
		internal static double PercentOfRectWidth(double x,System.Drawing.Rectangle y)
  {
   double Rect_AreaWidth = (float)y.Width;

			return (x/100) * Rect_AreaWidth;
		}

		internal static double ScreenHeightFromPercent(double x)
  {
   double screenHeight = global::System.Windows.Forms.Screen.FromControl(AppHelper.MainWindow).WorkingArea.Height;

			return (x/100) * screenHeight;
		}

		internal static double PercentOfRectHeight(double x,System.Drawing.Rectangle y)
  {
   double Rect_AreaHeight = y.Height;

			return (x/100) * Rect_AreaHeight;
		}
}
