/// <summary>
/// Whose card notes are shown. The values are stored as ints in the settings, so they must keep
/// these numbers.
/// </summary>
public enum ColorProfile
{
	Lwb = 0,
	Personal = 1,
	SuppressAll = 2,
	Universal = 3
}
