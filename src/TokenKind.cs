/// <summary>
/// The kinds of token HtmlTokenizer reads: Next() gives Eof, BeginElement ("&lt;"), BeginEndElement ("&lt;/"),
/// Text and Comment; NextChar() gives EndElement ("&gt;"), EndSelfClosingElement ("/&gt;"), Name and Atom;
/// SkipEquals() gives EqualSign and ReadValue() Atom.
/// </summary>
internal enum TokenKind
{
	Eof,
	BeginElement,
	BeginEndElement,
	EndElement,
	EndSelfClosingElement,
	Name,
	Text,
	Comment,
	EqualSign,
	Atom
}
