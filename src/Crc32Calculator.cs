using System;

internal sealed class Crc32Calculator
{
	public Crc32Calculator()
	{
	}

	private static int[] crcTable = new int[256];

	private static int UpdateCrc(string data, int crc)
	{
		foreach (byte i in new System.Text.ASCIIEncoding().GetBytes(data))
		{
			var shifted = crc >> 8 & 0x00FFFFFF;
			var index = crc & 0xFF;
			index = index ^ i;
			var tableValue = crcTable[index];
			crc = shifted ^ tableValue;
		}
		return crc;
	}

	internal static string ComputeFileCrc(string path)
	{
		var reader = System.IO.File.OpenText(path);
		string data = reader.ReadToEnd();
		reader.Close();
		data = data.PadRight(32000, '\0');
		var crc = InitializeTable();
		crc = UpdateCrc(data, crc);
		return Convert.ToString(InvertBits(crc), 16);
	}

	private static int InvertBits(int value)
	{
		return (int) (value ^ 0xFFFFFFFF);
	}

	//Fills in the table with computations
	private static int BuildTable(uint polynomial, uint initialValue)
	{
		int i;
		var seed = (int) polynomial;
		int rc = (int) initialValue;
		for (i = 0; i <= 255; i++)
		{
			var entry = i;
			int j;
			for (j = 0; j <= 7; j++)
			{
				var shifted = entry >> 1;
				shifted &= 0x7FFFFFFF;
				if ((entry & 1) != 0)
				{
					entry = shifted ^ seed;
				}
				else
				{
					entry = shifted;
				}
			}
			crcTable[i] = entry;
		}

		return rc;
	}

	private static int InitializeTable()
	{
		return BuildTable(0xEDB88320u, 0xFFFFFFFFU);
	}
}
