using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// Rounded rectangle outlines for card corners and note window regions. The radius is that of
/// each corner arc, as in RoundedBackgroundForm.CreateRoundedPath; a radius of 0 or less gives the
/// plain rectangle, and a radius past half the shorter side is cut to it.
/// </summary>
internal static class RoundedPathFactory
{
	internal static GraphicsPath CreateRoundedRectangle(RectangleF bounds, float radius)
	{
		GraphicsPath path = new GraphicsPath();
		float limit = System.Math.Min(bounds.Width, bounds.Height) / 2f;
		if (radius > limit)
		{
			radius = limit;
		}
		if (radius <= 0f)
		{
			path.AddRectangle(bounds);
			return path;
		}
		float diameter = radius * 2f;
		path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180f, 90f);
		path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270f, 90f);
		path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0f, 90f);
		path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90f, 90f);
		path.CloseFigure();
		return path;
	}

	/// <summary>
	/// The rounded outline one pixel larger on each side, so that a window region made from it
	/// keeps the edge pixels of the bounds.
	/// </summary>
	internal static GraphicsPath GetInflatedRoundedRectanglePath(RectangleF bounds, float radius)
	{
		return CreateRoundedRectangle(RectangleF.Inflate(bounds, 1f, 1f), radius);
	}

}
