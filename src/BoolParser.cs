using System;
using System.Globalization;

/// <summary>Converts DataSet cells and setting values; an empty cell (DBNull) reads as false or 0.</summary>
internal static class BoolParser
{
	internal static bool Parse(object value)
	{
		return value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
	}

	internal static bool ToBoolean(object value)
	{
		return Parse(value);
	}

	internal static int ToInt32(object value)
	{
		return value == null || value is DBNull ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}
}
