/*
 * Mutable holder for a bitmap, a text label and a MainForm.ViewMode. The bitmap starts null, the
 * label starts empty, and the mode starts as enum value 2.
 */
using System.Drawing;

internal sealed class PictureState
{
	private Bitmap picture;

	private string label = string.Empty;

	private MainForm.ViewMode mode = (MainForm.ViewMode)2;

	internal Bitmap GetPicture()
	{
		return picture;
	}

	internal void SetPicture(Bitmap value)
	{
		picture = value;
	}

	internal MainForm.ViewMode GetMode()
	{
		return mode;
	}

	internal void SetMode(MainForm.ViewMode value)
	{
		mode = value;
	}

	internal string GetLabel()
	{
		return label;
	}

	internal void SetLabel(string value)
	{
		label = value;
	}
}
