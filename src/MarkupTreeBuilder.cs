using System;
using System.Linq;
using System.Xml;

/// <summary>
/// Builds an XHTML body from tokens. childNodesStack holds open elements, and its top is the
/// current parent. selfClosingNodesStack holds block elements waiting to be placed until content
/// arrives.
/// </summary>
internal sealed class MarkupTreeBuilder
{
	XmlDocument xDoc;			// A temporary variable used to construct the xHTML Document Fragment
	System.Collections.Generic.Stack<XmlElement> childNodesStack;		// A stack of child nodes we've encountered
	System.Collections.Generic.Stack<XmlElement> selfClosingNodesStack; // A stack of elements waiting to be reopened
	private HtmlTokenizer obP;				// The Parser we're using to parse our HTML Document

	// Constructor
	private MarkupTreeBuilder(string s)
	{
		xDoc = new XmlDocument();
		childNodesStack = new System.Collections.Generic.Stack<XmlElement>();
		selfClosingNodesStack = new System.Collections.Generic.Stack<XmlElement>();
		obP = new HtmlTokenizer(s);
		
		// Primes the tokenizer so CurrentToken is valid when the parse loop starts.
		obP.Next();
	}

	// Parse the HTML into an xHTML body fragment
	internal static XmlElement Parse(string s)
	{
		MarkupTreeBuilder obPr = new MarkupTreeBuilder(s);
		return obPr.GetBodyFragmentFromHtmlDoc();
	}

	// Extract the content between the body markers written by WrapHtml
	internal static string ExtractFragment(string sHTML)
	{
		int nBodyStart = sHTML.IndexOf("<_htmlbodystart>", StringComparison.Ordinal);
		// Missing markers or an out-of-range start give an empty string; an end past the text is
		// clamped to its length.
		if (nBodyStart < 0)
		{
			return "";
		}
		int nBodyOpenTagEnd = int.Parse(sHTML.Substring(nBodyStart + 16, 10));
		if (nBodyOpenTagEnd < 0 || nBodyOpenTagEnd > sHTML.Length)
		{
			return "";
		}
		int nBodyEnd = sHTML.IndexOf("<_htmlbodyend>", StringComparison.Ordinal);
		if (nBodyEnd < 0)
		{
			return "";
		}
		nBodyEnd = int.Parse(sHTML.Substring(nBodyEnd + 14, 10));
		if (nBodyEnd > sHTML.Length)
		{
			nBodyEnd = sHTML.Length;
		}
		return sHTML.Substring(nBodyOpenTagEnd, nBodyEnd - nBodyOpenTagEnd);
	}

	// ---------------------------------------------------------------------------
	// Static function: Used to return a well-formed HTML document
	// ---------------------------------------------------------------------------
	internal static string WrapHtml(string sHTML)
	{
		int nBodyStart;
		int nBodyOpenTagEnd;
		int nBodyEnd;

		// Set the start of the body: the header below is 288 characters long
		nBodyStart = 288;

		// Where does the body begin now?
		int nContentStart = nBodyStart + sHTML.Length;

		// Find several locations in the document
		nBodyOpenTagEnd = sHTML.IndexOf("<body", 0, StringComparison.Ordinal);
		if (nBodyOpenTagEnd >= 0)
		{
			nBodyOpenTagEnd = nBodyStart + sHTML.IndexOf('>', nBodyOpenTagEnd) + 1;
		}
		else
		{
			nBodyOpenTagEnd = nBodyStart;
		}

		nBodyEnd = sHTML.IndexOf("</body>", 0, StringComparison.Ordinal);
		if (nBodyEnd >= 0)
		{
			// For example, a "</body>" at index 40 gives 288 + 40 = 328; without one, the end is
			// 288 + sHTML.Length.
			nBodyEnd = nBodyStart + nBodyEnd;
		}
		else
		{
			nBodyEnd = nContentStart;
		}

		//
		// Return an XHTML document
		//
		return string.Format("<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:space=\"default\"><head><title/></head><_htmlbodystart>{0:0000000000}</_htmlbodystart><_htmlbodyend>{1:0000000000}</_htmlbodyend><_htmlbodystartok>{2:0000000000}</_htmlbodystartok><_htmlbodyendok>{3:0000000000}</_htmlbodyendok><body bgcolor=\"{4:0000000000}\"><div>", new object[] { nBodyStart, nContentStart, nBodyOpenTagEnd, nBodyEnd, nBodyOpenTagEnd, nBodyEnd }) + sHTML;
	}

	// Is the specified exception true?  If not, throw it
	private void TrueException(bool y, string sErrorMessage)
	{
		if (!y)
		{
			// Callers get a plain Exception; the only marker is the "ParseException: " prefix in
			// the message.
			throw new Exception("ParseException: " + sErrorMessage);
		}
	}

	// The entry point function - reads and parses all tokens
	// in the HTML Document and builds the xHTML Body Fragment
	// from them.  This function is the "driver"
	// function for the parser.
	private XmlElement GetBodyFragmentFromHtmlDoc()
	{
		// Create an HTML body to hold all well-formed top-level elements
		XmlElement xHtmlBody = xDoc.CreateElement("body", "http://www.w3.org/1999/xhtml");

		// The root body is the first context, and CloseCurrentElement pops only while more than
		// one context remains.
		OpenNewElementIntoBody(xHtmlBody);

		while (obP.CurrentToken != TokenKind.Eof)
		{
			switch (obP.CurrentToken)
			{
				// We can see:
				// 1. start tags
				// 2. end tags
				// 3. text
				// 4. comments
				case TokenKind.BeginElement: // <
					obP.NextChar(); // First, read the character...
					if (obP.CurrentToken == TokenKind.Name)
					{
						// ...and at the point we see "<x", where "<" is the tag 
						//open character and "x" is a name, it's a new tag begin
						//with a tag with name "x"
						string sElementName = obP.CurrentValue.ToLower();


						obP.NextChar(); // Then read another token

						// Just start a new element in its own right
						XmlElement xhtmlNew = xDoc.CreateElement(sElementName, "http://www.w3.org/1999/xhtml");

						// Read the attributes of the tag
						AddAttributesAndContent(xhtmlNew);

						// Self-closing tags are added without opening a context for them
						if (obP.CurrentToken == TokenKind.EndSelfClosingElement || HtmlFilterRules.IsSafeTag(sElementName))
						{
							AddSelfClosingElement(xhtmlNew);
						}
						else if (HtmlFilterRules.IsBlockTag(sElementName))
						{
							OpenNewElement(xhtmlNew);
						}
						else if (HtmlFilterRules.IsInlineTag(sElementName) || HtmlFilterRules.IsVoidTag(sElementName))
						{
							OpenNewElementIntoBody(xhtmlNew);
						}
					}
					break;
				case TokenKind.BeginEndElement: // </
					obP.NextChar();
					if (obP.CurrentToken == TokenKind.Name)
					{
						string closingTagName = obP.CurrentValue.ToLower();
						obP.NextChar();

						CloseCurrentElement(closingTagName);
					}
					break;
				case TokenKind.Text:

					AddTextNode(this.obP.CurrentValue);

					break;
				case TokenKind.Comment:
					AddCommentNode(this.obP.CurrentValue);
					break;
			}

			// Read the next token
			obP.Next();
		}

		// If the body holds nothing but a body element, use that one
		if ((xHtmlBody.FirstChild is XmlElement) && (xHtmlBody.FirstChild == xHtmlBody.LastChild))
		{
			if (xHtmlBody.FirstChild.LocalName.ToLower() == "body")
			{
				xHtmlBody = (XmlElement)xHtmlBody.FirstChild;
			}
		}

		// Return the completed xHTML Document Fragment
		return xHtmlBody;
	}

	// Return a new tag with the name and attributes of the given tag
	private XmlElement CloneTagWithSameName(XmlElement element)
	{
		// Clone the tag with the name supplied
		// but don't duplicate its content
		XmlElement xReturn = xDoc.CreateElement(element.LocalName, "http://www.w3.org/1999/xhtml");

		// Set attributes on the tag
		for (int i = 0; i < element.Attributes.Count; i++)
		{
			XmlAttribute attribute = element.Attributes[i];
			xReturn.SetAttribute(attribute.Name, attribute.Value);
		}

		// Return the new tag (an exact replica except for children)
		return xReturn;
	}

	// Close the current element
	private void CloseCurrentElement(string closingTagName)
	{
		TrueException(childNodesStack.Count > 0, "CloseElement failed due to no element being present");

		// A waiting element with this name is placed where it stands
		if (selfClosingNodesStack.Count > 0 && selfClosingNodesStack.Peek().LocalName == closingTagName)
		{
			XmlElement xWaiting = selfClosingNodesStack.Pop();
			TrueException(childNodesStack.Count > 0, "CloseElement failed due to no element being present");
			childNodesStack.Peek().AppendChild(xWaiting);
			return;
		}

		// If the node exists in the current tag context
		if (HasOpenElementInContext(closingTagName))
		{
			// Pop elements until the closed one is found; block
			// elements closed on the way are reopened later
			while (childNodesStack.Count > 1)
			{
				XmlElement xInCurrentTag = childNodesStack.Pop();
				if (xInCurrentTag.LocalName == closingTagName)
				{
					break;
				}
				else if (HtmlFilterRules.IsBlockTag(xInCurrentTag.LocalName))
				{
					selfClosingNodesStack.Push(CloneTagWithSameName(xInCurrentTag));
				}
			}
		}
	}

	private void AddTextNode(string sText)
	{
		// Waiting elements are placed first, so a deferred block enters the tree only once content
		// arrives.
		FinalizeResumableNodes();
		TrueException(childNodesStack.Count > 0, "AddTextNode failed due to no element being present");
		XmlElement xCurrentElement = childNodesStack.Peek();

		XmlText xml = xDoc.CreateTextNode(sText);
		xCurrentElement.AppendChild(xml);
	}

	private void AddCommentNode(string sComment)
	{
		FinalizeResumableNodes();
		TrueException(childNodesStack.Count > 0, "AddCommentNode failed due to no element being present");
		XmlElement xCurrentElement = childNodesStack.Peek();

		XmlComment xml = xDoc.CreateComment(sComment);
		xCurrentElement.AppendChild(xml);
	}

	// Reopen the waiting elements into the current context
	private void FinalizeResumableNodes()
	{
		if (selfClosingNodesStack.Count > 0)
		{
			// The top element is popped before recursing, so the earliest waiting element is
			// attached first. If B was pushed and then C, the result is B containing C.
			XmlElement xClone = selfClosingNodesStack.Pop();
			FinalizeResumableNodes();
			TrueException(childNodesStack.Count > 0, "AddCommentNode failed due to no element being present");
			childNodesStack.Peek().AppendChild(xClone);
			childNodesStack.Push(xClone);
		}
	}

	// Is an element with this name open in the current context?
	private bool HasOpenElementInContext(string sTagName)
	{
		// The whole stack is searched, including the root body.
		return childNodesStack.Any(contextNode => contextNode.LocalName == sTagName);
	}

	// Read attributes of a particular element
	private void AddAttributesAndContent(XmlElement xhtmlNew)
	{
		// Read attributes of the tag
		while (obP.CurrentToken != TokenKind.Eof && obP.CurrentToken != TokenKind.EndElement && obP.CurrentToken != TokenKind.EndSelfClosingElement)
		{
			if (obP.CurrentToken == TokenKind.Name)
			{
				string sAttributeName = obP.CurrentValue;
				obP.SkipEquals();
				obP.ReadValue();


				string sAttributeValue = obP.CurrentValue;

				// SetAttribute overwrites, so a repeated attribute name keeps its last value.
				xhtmlNew.SetAttribute(sAttributeName, sAttributeValue);
			}

			// Tokens other than names are skipped until ">", "/>" or end of input.
			obP.NextChar();
		}
	}

	private void OpenNewElement(XmlElement xhtmlNew)
	{
		// Keep the element waiting until content is added to it
		selfClosingNodesStack.Push(xhtmlNew);
	}

	// Append the new tag to the current context and make it the current tag
	private void OpenNewElementIntoBody(XmlElement xhtmlNew)
	{
		// An inline element closes the block elements around it;
		// they are reopened later
		if (HtmlFilterRules.IsInlineTag(xhtmlNew.LocalName))
		{
			// An inline element closes the block contexts around it, and clones of them are
			// reopened for later content.
			while (childNodesStack.Count > 0 && HtmlFilterRules.IsBlockTag(childNodesStack.Peek().LocalName))
			{
				XmlElement xBlock = childNodesStack.Pop();
				TrueException(childNodesStack.Count > 0, StringLookup.Get(1635231861));
				selfClosingNodesStack.Push(CloneTagWithSameName(xBlock));
			}
		}

		// If something is in the current context, append this element
		// to that
		if (childNodesStack.Count > 0)
		{
			XmlElement xCurrentElement = childNodesStack.Peek();
			// When the rule matches the parent and the new name, the parent is popped so the new
			// element is added as a sibling.
			if (HtmlFilterRules.IsAllowedAttribute(xCurrentElement.LocalName, xhtmlNew.LocalName))
			{
				childNodesStack.Pop();
				xCurrentElement = childNodesStack.Count > 0 ? childNodesStack.Peek() : null;
			}
			if (xCurrentElement != null)
			{
				xCurrentElement.AppendChild(xhtmlNew);
			}
		}

		// Set its parent to be the current tag in context
		childNodesStack.Push(xhtmlNew);
	}

	// Add a completely parsable xHTML element
	private void AddSelfClosingElement(XmlElement xhtmlNew)
	{
		TrueException(childNodesStack.Count > 0, "AddSelfClosingElement failed due to no element being present");

		// Appended without being pushed, so the content that follows goes beside it, not inside
		// it.
		childNodesStack.Peek().AppendChild(xhtmlNew);
	}
}
