using System;

internal sealed partial class CacheRecord
{
	internal int Rank;
	internal OriginKind Origin;
	internal DocumentForm Payload;
	/// <summary>
	/// Text fields start as empty strings, not null.
	/// </summary>
	internal string Name = string.Empty;
	internal string Location = string.Empty;
	internal string Tag = string.Empty;
	private DateTime createdAt = DateTime.MinValue;

	internal CacheRecord()
	{
		createdAt = DateTime.Now;
	}
}
