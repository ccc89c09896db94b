// Stand-in for the program's hidden string table. The encoded strings are not part of the source,
// so every lookup returns the id's invariant decimal text: keys and file names built from ids stay
// distinct and stable, and text shown to a person reads as numbers. No table, no decoding.
using System.Globalization;

internal static class StringLookup
{
	internal static string Get(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}

	internal static string aav(int id)
	{
		return Get(id);
	}

	internal static string GetString(int id)
	{
		return Get(id);
	}

	internal static string GetResString(int id)
	{
		return Get(id);
	}

	internal static string GetResString(int id, string unused)
	{
		return Get(id);
	}
}
