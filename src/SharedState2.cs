/// <summary>
/// Holds the current AppState in one static field shared across the process.
/// </summary>
internal sealed class SharedState2 {

    internal static AppState Current;
}
