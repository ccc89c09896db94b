/*
 * Returns every culture of the requested types as a list sorted by the nested singleton's
 * CompareCultures, creating that comparison delegate once and caching it in a static field for
 * later calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

internal sealed partial class CultureLister
{
	public static IEnumerable<CultureInfo> GetSortedCultures(CultureTypes cultureTypes)
	{
		List<CultureInfo> list = CultureInfo.GetCultures(cultureTypes).ToList();
		Comparison<CultureInfo> comparison;
		if ((comparison = ComparerCache.CachedComparison) == null)
		{
			comparison = (ComparerCache.CachedComparison = ComparerCache.Instance.CompareCultures);
		}

		// List<T>.Sort is not stable, so cultures the comparison ranks as equal may come out in
		// any order.
		list.Sort(comparison);
		return list;
	}

	[Serializable]
	private sealed partial class ComparerCache
	{
		public static Comparison<CultureInfo> CachedComparison;

		public static readonly ComparerCache Instance = new ComparerCache();
	}
}
