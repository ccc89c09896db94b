/// <summary>The texts that stored yes/no settings hold, and the defaults of numeric settings.</summary>
internal static class SettingValues
{
	internal static readonly string Yes = StringLookup.Get(1635227585);

	internal static readonly string No = StringLookup.Get(1635227605);

	/// <summary>Read back as a ColorProfile: 0 is Lwb.</summary>
	internal const int DefaultDimmerDelay = 0;
}
