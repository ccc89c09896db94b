/// <summary>
/// Holds two strings, both empty by default, with get and set methods; ToString returns only the
/// first, so list controls display that one.
/// </summary>
internal sealed class LabelPair
{
	private string first = string.Empty;

	private string second = string.Empty;

	internal LabelPair()
	{
	}

	internal LabelPair(string first, string second)
	{
		this.first = first;
		this.second = second;
	}

	internal string GetSecond()
	{
		return second;
	}

	internal void SetSecond(string value)
	{
		second = value;
	}

	internal string GetFirst()
	{
		return first;
	}

	internal void SetFirst(string value)
	{
		first = value;
	}

	public override string ToString()
	{
		return first;
	}
}
