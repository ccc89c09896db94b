/*
 * Picture box that treats the arrow keys as input, so its key handlers receive them.
 */
using System.Windows.Forms;

internal sealed class KeyAwarePictureBox : PictureBox
{
	protected override bool IsInputKey(Keys keyData)
	{
		switch (keyData)
		{
		case Keys.Left:
		case Keys.Right:
		case Keys.Up:
		case Keys.Down:
			return true;
		default:
			return base.IsInputKey(keyData);
		}
	}
}
