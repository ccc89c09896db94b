/*
 * Substitutes each character found in an alphabet using a repeating, lowercased key, through a
 * table of the alphabet rotated by every offset. Characters outside the alphabet are copied
 * unchanged. The first constructor takes its alphabet from StringLookup and the second from the
 * caller, and ComputeChecksum is a separate static helper.
 */
using System;

internal sealed class VigenereCipher
{
	private string[] rotatedAlphabets;

	private int alphabetLength;

	private string key = string.Empty;

	private string alphabet = string.Empty;

	internal VigenereCipher(string key)
	{
		this.key = key.ToLower();
		this.alphabet = StringLookup.Get(1635192111);
		this.alphabetLength = this.alphabet.Length;
		this.rotatedAlphabets = new string[this.alphabetLength];
		// Entry i starts at alphabet[i], so for alphabet abcd the table is abcd, bcda, cdab, dabc.
		for (int i = 0; i < this.alphabetLength; i++)
		{
			string head = this.alphabet.Substring(0, i);
			string tail = this.alphabet.Substring(i);
			this.rotatedAlphabets[i] = tail + head;
		}
	}

	internal VigenereCipher(string key, string alphabet)
	{
		this.key = key.ToLower();
		this.alphabet = alphabet;
		this.alphabetLength = this.alphabet.Length;
		this.rotatedAlphabets = new string[this.alphabetLength];
		for (int i = 0; i < this.alphabetLength; i++)
		{
			string head = this.alphabet.Substring(0, i);
			string tail = this.alphabet.Substring(i);
			this.rotatedAlphabets[i] = tail + head;
		}
	}

	internal string Encrypt(string text)
	{
		int keyIndex = 0;
		string output = string.Empty;
		string result = string.Empty;
		int length = text.Length;
		int i;
		string character;
		for (i = 0; i < length; i++)
		{
			character = text.Substring(i, 1);
			int position = this.alphabet.IndexOf(character);
			if (position != -1)
			{
				string keyChar = this.key.Substring(keyIndex, 1);
				// The row j whose character at the text position p equals the key character k
				// gives alphabet[j], which is alphabet[(k - p) mod n]. With abcd, text b and key d
				// give c.
				for (int j = 0; j < this.alphabetLength; j++)
				{
					if (this.rotatedAlphabets[j].Substring(position, 1) == keyChar)
					{
						output = this.rotatedAlphabets[j].Substring(0, 1);
						break;
					}
				}
			}
			else
			{
				output = character;
			}
			result += output;
			// The key advances for every character, including those copied unchanged.
			keyIndex++;
			if (keyIndex == this.key.Length)
			{
				keyIndex = 0;
			}
		}
		return result;
	}

	internal static int ComputeChecksum(string text)
	{
		int code = 0;
		int sum = 0;
		char[] chars = text.ToCharArray();
		for (int i = 0; i < text.Length; i++)
		{
			code = chars[i];
			sum += code;
		}
		// Sums the UTF-16 code units, then multiplies: ab gives (97 + 98) * 666 = 129870. Large
		// sums wrap in an unchecked context.
		return sum * 666;
	}
}
