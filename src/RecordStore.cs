/// <summary>
/// A saved deck selection, read as it is: its first table lists the deck folders, with an
/// optional column naming a stack file. It has no schema of its own.
/// </summary>
internal sealed class RecordStore : CachedDataSetBase
{
	internal RecordStore()
	{
	}
}
