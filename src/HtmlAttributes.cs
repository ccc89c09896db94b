using System;
using System.Xml;

/// <summary>
/// The attribute and value helpers StyleParser uses on the tree MarkupTreeBuilder builds.
/// </summary>
internal static class HtmlAttributes
{
	// The value of the element's attribute of that name (compared without case, as HTML names are), or null
	// when the element has no such attribute.
	internal static string GetAttribute(XmlElement element, string attributeName)
	{
		foreach (XmlAttribute attribute in element.Attributes)
		{
			if (string.Equals(attribute.Name, attributeName, StringComparison.OrdinalIgnoreCase))
			{
				return attribute.Value;
			}
		}
		return null;
	}

	// The value without one pair of surrounding quotes (" or ').
	internal static string Unquote(string value)
	{
		if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
		{
			return value.Substring(1, value.Length - 2);
		}
		return value;
	}
}
