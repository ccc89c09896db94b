using System;
using System.Globalization;
using System.Text;

/// <summary>
/// Reads HTML text as tokens for MarkupTreeBuilder. Next() reads content (tag starts, text, comments),
/// NextChar() reads inside a tag, SkipEquals() and ReadValue() read an attribute's '=' and value.
/// Character entities (&amp;#NNN;) and named entities (through HtmlFilterRules) are decoded as characters
/// are read; a decoded character never acts as markup or as white space to fold.
/// </summary>
internal sealed class HtmlTokenizer
{
	private string text;				// The HTML text
	private int position;				// Index of the first character not read yet
	private char current;				// The character read last, not yet taken into a token
	private bool currentIsEntity;		// current was decoded from an entity
	private bool atEnd;					// No character is left
	private bool skipLeadingSpace;		// White space at the start of the text gives no token
	private bool sawEquals;				// SkipEquals found '=', so a value follows
	private TokenKind currentToken;
	private string currentValue;

	internal HtmlTokenizer(string s)
	{
		this.text = s;
		this.position = 0;
		this.skipLeadingSpace = true;
		this.currentToken = TokenKind.Text;
		this.currentValue = "";
		this.ReadChar();
	}

	internal TokenKind CurrentToken
	{
		get { return this.currentToken; }
	}

	internal string CurrentValue
	{
		get { return this.currentValue; }
	}

	// Reads the next content token: BeginElement, BeginEndElement, Text (white space folded), Comment or Eof.
	// Declarations (<!...>) and processing instructions (<?...>) are skipped.
	internal void Next()
	{
		if (this.skipLeadingSpace)
		{
			this.SkipWhiteSpace();
			this.skipLeadingSpace = false;
		}
		while (true)
		{
			this.currentValue = "";
			if (this.atEnd)
			{
				this.currentToken = TokenKind.Eof;
				return;
			}
			if (!this.AtMarkup())
			{
				break;
			}
			char next = this.Peek(0);
			if (next == '/')
			{
				this.ReadChar();
				this.ReadChar();
				this.currentToken = TokenKind.BeginEndElement;
				this.currentValue = "</";
				return;
			}
			if (next == '!' && this.Peek(1) == '-' && this.Peek(2) == '-')
			{
				int start = this.position + 3;
				int end = this.text.IndexOf("-->", start, StringComparison.Ordinal);
				this.currentValue = end < 0 ? this.text.Substring(start) : this.text.Substring(start, end - start);
				this.position = end < 0 ? this.text.Length : end + 3;
				this.ReadChar();
				this.currentToken = TokenKind.Comment;
				return;
			}
			if (next == '!' || next == '?')
			{
				int end = this.text.IndexOf('>', this.position);
				this.position = end < 0 ? this.text.Length : end + 1;
				this.ReadChar();
				continue;
			}
			this.ReadChar();
			this.currentToken = TokenKind.BeginElement;
			this.currentValue = "<";
			return;
		}

		StringBuilder sb = new StringBuilder();
		bool lastWasSpace = false;
		while (!this.atEnd && !this.AtMarkup())
		{
			if (!this.currentIsEntity && char.IsWhiteSpace(this.current))
			{
				if (!lastWasSpace)
				{
					sb.Append(' ');
				}
				lastWasSpace = true;
			}
			else
			{
				sb.Append(this.current);
				lastWasSpace = false;
			}
			this.ReadChar();
		}
		this.currentToken = TokenKind.Text;
		this.currentValue = sb.ToString();
	}

	// Reads the next token inside a tag: EndElement, EndSelfClosingElement, Name, a single character as Atom,
	// or Eof.
	internal void NextChar()
	{
		this.SkipWhiteSpace();
		if (this.atEnd)
		{
			this.currentToken = TokenKind.Eof;
			this.currentValue = "";
		}
		else if (this.current == '>' && !this.currentIsEntity)
		{
			this.ReadChar();
			this.currentToken = TokenKind.EndElement;
			this.currentValue = ">";
		}
		else if (this.current == '/' && !this.currentIsEntity && this.Peek(0) == '>')
		{
			this.ReadChar();
			this.ReadChar();
			this.currentToken = TokenKind.EndSelfClosingElement;
			this.currentValue = "/>";
		}
		else if (!this.currentIsEntity && IsNameStart(this.current))
		{
			StringBuilder sb = new StringBuilder();
			while (!this.atEnd && !this.currentIsEntity && (IsNameStart(this.current) || this.current == '.' || this.current == '-' || this.current == ':'))
			{
				sb.Append(this.current);
				this.ReadChar();
			}
			this.currentToken = TokenKind.Name;
			this.currentValue = sb.ToString();
		}
		else
		{
			this.currentValue = this.current.ToString();
			this.ReadChar();
			this.currentToken = TokenKind.Atom;
		}
	}

	// Reads the '=' after an attribute name, if there is one.
	internal void SkipEquals()
	{
		this.SkipWhiteSpace();
		this.sawEquals = !this.atEnd && this.current == '=' && !this.currentIsEntity;
		if (this.sawEquals)
		{
			this.ReadChar();
		}
		this.currentToken = TokenKind.EqualSign;
		this.currentValue = this.sawEquals ? "=" : "";
	}

	// Reads an attribute value as Atom: a quoted value without its quotes, or a bare one up to white space or
	// '>'. An attribute without '=' has the empty value.
	internal void ReadValue()
	{
		StringBuilder sb = new StringBuilder();
		if (this.sawEquals)
		{
			this.SkipWhiteSpace();
			if (!this.atEnd && !this.currentIsEntity && (this.current == '"' || this.current == '\''))
			{
				char quote = this.current;
				this.ReadChar();
				while (!this.atEnd && (this.current != quote || this.currentIsEntity))
				{
					sb.Append(this.current);
					this.ReadChar();
				}
				this.ReadChar();
			}
			else
			{
				while (!this.atEnd && (this.currentIsEntity || (!char.IsWhiteSpace(this.current) && this.current != '>')))
				{
					sb.Append(this.current);
					this.ReadChar();
				}
			}
		}
		this.sawEquals = false;
		this.currentToken = TokenKind.Atom;
		this.currentValue = sb.ToString();
	}

	// Names start with a letter, a digit (the string table's stand-in gives tag names as digits) or '_'.
	private static bool IsNameStart(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	// Is current a '<' that starts a tag, an end tag, a comment or a declaration?
	private bool AtMarkup()
	{
		if (this.current != '<' || this.currentIsEntity)
		{
			return false;
		}
		char next = this.Peek(0);
		return next == '/' || next == '!' || next == '?' || IsNameStart(next);
	}

	// The raw character offset places after current, or '\0' past the end.
	private char Peek(int offset)
	{
		int index = this.position + offset;
		return index < this.text.Length ? this.text[index] : '\0';
	}

	private void SkipWhiteSpace()
	{
		while (!this.atEnd && !this.currentIsEntity && char.IsWhiteSpace(this.current))
		{
			this.ReadChar();
		}
	}

	// Reads the next character into current; "&#NNN;" (up to 7 digits) and "&name;" (up to 10 letters or
	// digits, known to HtmlFilterRules) are read as the one character they stand for.
	private void ReadChar()
	{
		this.currentIsEntity = false;
		if (this.position >= this.text.Length)
		{
			this.atEnd = true;
			this.current = '\0';
			return;
		}
		this.current = this.text[this.position];
		this.position++;
		if (this.current != '&')
		{
			return;
		}
		int end = this.position;
		if (end < this.text.Length && this.text[end] == '#')
		{
			end++;
			while (end < this.text.Length && end - this.position <= 7 && this.text[end] >= '0' && this.text[end] <= '9')
			{
				end++;
			}
			if (end > this.position + 1 && end < this.text.Length && this.text[end] == ';')
			{
				this.current = (char)int.Parse(this.text.Substring(this.position + 1, end - this.position - 1), CultureInfo.InvariantCulture);
				this.currentIsEntity = true;
				this.position = end + 1;
			}
		}
		else
		{
			while (end < this.text.Length && end - this.position < 10 && char.IsLetterOrDigit(this.text[end]))
			{
				end++;
			}
			if (end > this.position && end < this.text.Length && this.text[end] == ';' && HtmlFilterRules.IsEntity(this.text.Substring(this.position, end - this.position)))
			{
				this.current = HtmlFilterRules.GetEntityChar(this.text.Substring(this.position, end - this.position));
				this.currentIsEntity = true;
				this.position = end + 1;
			}
		}
	}
}
