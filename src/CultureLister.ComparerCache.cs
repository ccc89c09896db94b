using System;
using System.Globalization;

internal sealed partial class CultureLister
{
	private sealed partial class ComparerCache
	{
		/// <summary>Orders cultures by the name the lists show, in the current culture's order.</summary>
		internal int CompareCultures(CultureInfo x, CultureInfo y)
		{
			return string.Compare(x.DisplayName, y.DisplayName, StringComparison.CurrentCulture);
		}
	}
}
