using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

/// <summary>
/// The style sheet of a parsed HTML tree: the rules of its style elements, in sheet order. A selector is an
/// element name, or a descendant chain of element names ("a b"); other selectors match nothing.
/// </summary>
internal sealed class CssStylesheet
{
	private List<KeyValuePair<string, string>> rules;	// Selector and its declarations

	// Reads the rules of every style element under htmlRoot (their text and comment content).
	internal CssStylesheet(XmlElement htmlRoot)
	{
		this.rules = new List<KeyValuePair<string, string>>();
		StringBuilder sheet = new StringBuilder();
		foreach (XmlElement style in htmlRoot.GetElementsByTagName(StringLookup.Get(1635228314), "http://www.w3.org/1999/xhtml"))
		{
			foreach (XmlNode node in style.ChildNodes)
			{
				if (node is XmlText || node is XmlComment)
				{
					sheet.Append(node.Value).Append(' ');
				}
			}
		}
		string text = Regex.Replace(sheet.ToString(), @"/\*.*?\*/", " ", RegexOptions.Singleline);
		foreach (string rule in text.Split('}'))
		{
			int brace = rule.IndexOf('{');
			if (brace < 0)
			{
				continue;
			}
			string declarations = rule.Substring(brace + 1).Trim();
			foreach (string selector in rule.Substring(0, brace).Split(','))
			{
				this.rules.Add(new KeyValuePair<string, string>(selector.Trim().ToLower(), declarations));
			}
		}
	}

	// The declarations of every rule that applies to an element of this name inside the given ancestors
	// (outermost first), joined in sheet order so later ones win; null when no rule applies.
	internal string GetDeclarations(string elementName, List<XmlElement> sourceContext)
	{
		StringBuilder found = null;
		foreach (KeyValuePair<string, string> rule in this.rules)
		{
			string[] names = rule.Key.Split(new char[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (names.Length == 0 || names[names.Length - 1] != elementName)
			{
				continue;
			}
			int context = sourceContext.Count - 1;
			int level = names.Length - 2;
			for (; level >= 0 && context >= 0; context--)
			{
				if (sourceContext[context].LocalName == names[level])
				{
					level--;
				}
			}
			if (level < 0)
			{
				found = found == null ? new StringBuilder() : found.Append(';');
				found.Append(rule.Value);
			}
		}
		return found == null ? null : found.ToString();
	}
}
