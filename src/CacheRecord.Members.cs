/// <summary>
/// The missing half of CacheRecord.
/// </summary>
internal sealed partial class CacheRecord
{
	/// <summary>
	/// Where a cached record came from. No code reads or sets a value, so none is named.
	/// </summary>
	internal enum OriginKind
	{
	}
}
