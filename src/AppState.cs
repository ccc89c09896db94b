/// <summary>
/// The value of SharedState2.Current; nothing in the program reads or fills it.
/// </summary>
internal sealed class AppState
{
}
