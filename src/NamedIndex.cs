/// <summary>
/// Mutable pair of a name and an integer index, defaulting to an empty name and -1. ToString
/// returns the name, so anything that formats the object shows it.
/// </summary>
internal sealed class NamedIndex
{
	private string name = string.Empty;

	private int index = -1;

	internal NamedIndex()
	{
	}

	internal NamedIndex(string name, int index)
	{
		this.name = name;
		this.index = index;
	}

	internal string GetName()
	{
		return name;
	}

	internal void SetName(string value)
	{
		name = value;
	}

	internal int GetIndex()
	{
		return index;
	}

	internal void SetIndex(int value)
	{
		index = value;
	}

	public override string ToString()
	{
		return name;
	}
}
