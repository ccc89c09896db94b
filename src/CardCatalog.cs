using System;
using System.Data;
using System.IO;

/// <summary>
/// The card-name lists: the 78 tarot cards (22 trumps, then Wands, Cups, Swords and Pentacles,
/// Ace to King), the 54 playing cards (Clubs, Diamonds, Hearts and Spades, Ace to King, then two
/// jokers), and a deck's own names, the card titles of its card-text file. Names are shown
/// through Localizer.
/// </summary>
internal static class CardCatalog
{
	private static readonly string[] trumps = new string[] {
		"The Fool", "The Magician", "The High Priestess", "The Empress", "The Emperor",
		"The Hierophant", "The Lovers", "The Chariot", "Strength", "The Hermit",
		"Wheel of Fortune", "Justice", "The Hanged Man", "Death", "Temperance", "The Devil",
		"The Tower", "The Star", "The Moon", "The Sun", "Judgement", "The World" };

	private static readonly string[] tarotSuits = new string[] { "Wands", "Cups", "Swords", "Pentacles" };

	private static readonly string[] tarotRanks = new string[] {
		"Ace", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
		"Page", "Knight", "Queen", "King" };

	private static readonly string[] playingSuits = new string[] { "Clubs", "Diamonds", "Hearts", "Spades" };

	private static readonly string[] playingRanks = new string[] {
		"Ace", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
		"Jack", "Queen", "King" };

	/// <summary>
	/// Set by the card-order option: trumps 8 and 11 (Strength and Justice) change places.
	/// </summary>
	private static bool swapped;

	internal static void SetSwapped(bool value)
	{
		swapped = value;
	}

	/// <summary>
	/// The tarot names, in card order.
	/// </summary>
	internal static string[] GetStandardNames()
	{
		string[] names = new string[trumps.Length + tarotSuits.Length * tarotRanks.Length];
		trumps.CopyTo(names, 0);
		if (swapped)
		{
			names[8] = trumps[11];
			names[11] = trumps[8];
		}
		int index = trumps.Length;
		foreach (string suit in tarotSuits)
		{
			foreach (string rank in tarotRanks)
			{
				names[index++] = rank + " of " + suit;
			}
		}
		return Translate(names);
	}


	internal static string[] GetPrimaryCards() => GetStandardNames();

	/// <summary>
	/// The playing-card names, in card order.
	/// </summary>
	internal static string[] GetTraditionalNames()
	{
		string[] names = new string[playingSuits.Length * playingRanks.Length + 2];
		int index = 0;
		foreach (string suit in playingSuits)
		{
			foreach (string rank in playingRanks)
			{
				names[index++] = rank + " of " + suit;
			}
		}
		names[index++] = "Joker";
		names[index] = "Joker";
		return Translate(names);
	}


	internal static string[] GetSecondaryCards() => GetTraditionalNames();

	/// <summary>
	/// The card titles of a deck folder's card-text file, by card index; a card without a title
	/// has an empty name. Null when the deck has no such file.
	/// </summary>
	internal static string[] GetDeckCardNames(string deck)
	{
		string path = AppHelper.GetDecksFolder() + Path.DirectorySeparatorChar + deck + Path.DirectorySeparatorChar + StringLookup.Get(1635226753);
		if (!File.Exists(path))
		{
			return null;
		}
		DataStore store = new DataStore();
		store.Load(path);
		DataTable table = store.GetTable();
		int count = 0;
		foreach (DataRow row in table.Rows)
		{
			count = Math.Max(count, CachedDataSetBase.ToInt(row[StringLookup.Get(1635227538)]) + 1);
		}
		string[] names = new string[count];
		for (int index = 0; index < count; index++)
		{
			names[index] = string.Empty;
		}
		foreach (DataRow row in table.Rows)
		{
			int index = CachedDataSetBase.ToInt(row[StringLookup.Get(1635227538)]);
			if (index >= 0 && row[StringLookup.Get(1635196186)] != DBNull.Value)
			{
				names[index] = (string)row[StringLookup.Get(1635196186)];
			}
		}
		return names;
	}


	private static string[] Translate(string[] names)
	{
		for (int index = 0; index < names.Length; index++)
		{
			names[index] = Localizer.Translate(names[index]);
		}
		return names;
	}
}
