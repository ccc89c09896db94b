/// <summary>
/// Has no fields or behavior beyond an empty parameterless constructor.
/// </summary>
internal sealed class EmptyHelper
{
	public EmptyHelper()
	{
	}
}
