using System.Drawing;
using System.IO;

/// <summary>
/// Small art the program loaded from its resources. The art itself is not part of the source, so
/// each piece is a blank placeholder of the right kind and size.
/// </summary>
internal static class IconProvider
{
	/// <summary>
	/// The note windows' hand cursor as .cur file bytes: a blank (fully transparent) 32 x 32
	/// monochrome cursor with its hot spot at the top left.
	/// </summary>
	internal static byte[] GetResourceByteArray()
	{
		using (MemoryStream stream = new MemoryStream())
		using (BinaryWriter writer = new BinaryWriter(stream))
		{
			// File header: reserved, type 2 (cursor), one image.
			writer.Write((short)0);
			writer.Write((short)2);
			writer.Write((short)1);
			// Directory entry: 32 x 32, no palette count, hot spot (0, 0), size and offset of the image.
			writer.Write((byte)32);
			writer.Write((byte)32);
			writer.Write((byte)0);
			writer.Write((byte)0);
			writer.Write((short)0);
			writer.Write((short)0);
			writer.Write(40 + 8 + 128 + 128);
			writer.Write(22);
			// Bitmap header: the height counts the colour and the mask bitmaps, one bit a pixel.
			writer.Write(40);
			writer.Write(32);
			writer.Write(64);
			writer.Write((short)1);
			writer.Write((short)1);
			writer.Write(0);
			writer.Write(256);
			writer.Write(0);
			writer.Write(0);
			writer.Write(0);
			writer.Write(0);
			// Palette: black and white.
			writer.Write(0x00000000);
			writer.Write(0x00FFFFFF);
			// Colour bits all black, mask bits all set: every pixel shows what is under it.
			writer.Write(new byte[128]);
			byte[] mask = new byte[128];
			for (int i = 0; i < mask.Length; i++)
			{
				mask[i] = 0xFF;
			}
			writer.Write(mask);
			writer.Flush();
			return stream.ToArray();
		}
	}

	/// <summary>The 10 x 10 icon drawn in each cell of the watermark strip: a transparent bitmap.</summary>
	internal static Image GetCellIcon()
	{
		return new Bitmap(10, 10);
	}
}
