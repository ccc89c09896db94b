using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Xunit;

namespace App.Tests
{
	/// <summary>The HTML reader: tokenizer and tree builder, the wrapped-fragment header, element styles.</summary>
	public class HtmlTests
	{
		// Tag names as the program's tables hold them: two kinds of container, an inline kind, an empty element,
		// a list item (closes on the next one), the style element; and the entity name for '&'.
		static readonly string Div = StringLookup.Get(1635232953), Li = StringLookup.Get(1635231307);
		static readonly string Span = StringLookup.Get(1635232684), Br = StringLookup.Get(1635232857);
		static readonly string Style = StringLookup.Get(1635228314), Amp = StringLookup.Get(1635233291);
		static readonly string Color = StringLookup.Get(1635237391), Back = StringLookup.Get(1635237489);

		// The tree as name[attributes](children), comments as !text.
		static string Show(XmlNode node)
		{
			if (node is XmlComment)
			{
				return "!" + node.Value;
			}
			if (!(node is XmlElement))
			{
				return node.Value;
			}
			string attributes = string.Concat(node.Attributes.Cast<XmlAttribute>().Select(a => "[" + a.Name + "=" + a.Value + "]"));
			return node.LocalName + attributes + "(" + string.Join(",", node.ChildNodes.Cast<XmlNode>().Select(Show)) + ")";
		}

		[Fact]
		public void HtmlIsReadIntoTheTreeWithEntitiesCommentsAttributesAndUnclosedElements()
		{
			string html = " \n <" + Div + " title='a &#38; b' w=5 hidden>x<!-- note --><" + Span + ">y \n\t &" + Amp + ";  &#60;z</" + Span + "><" + Br + "><" + Li + ">1<" + Li + ">2</" + Div + ">tail &bogus; & <? pi ?>";
			Assert.Equal("body(" + Div + "[title=a & b][w=5][hidden=](x,! note ," + Span + "(y & <z)," + Br + "()," + Li + "(1)," + Li + "(2)),tail &bogus; & )",
				Show(MarkupTreeBuilder.Parse(html)));

			// An inline element left open across a container is closed before it and reopened inside and after it.
			Assert.Equal("body(" + Span + "(a)," + Div + "(" + Span + "(b))," + Span + "(c))",
				Show(MarkupTreeBuilder.Parse("<" + Span + ">a<" + Div + ">b</" + Div + ">c")));
		}

		[Fact]
		public void WrappedHtmlGivesBackTheSameFragment()
		{
			string html = "<html><body class=\"x\"><p>one</p></body></html>";
			string wrapped = MarkupTreeBuilder.WrapHtml(html);
			Assert.Equal(html, MarkupTreeBuilder.ExtractFragment(wrapped));
			Assert.Equal(html, wrapped.Substring(wrapped.Length - html.Length));
			Assert.Equal("", MarkupTreeBuilder.ExtractFragment(html));
		}

		[Fact]
		public void ElementStylesComeFromSheetRulesThenTheInlineStyle()
		{
			string html = "<" + Style + "><!-- " + Span + " { " + Color + ": #00ff00; " + Back + ":#0000FF; } /* x */ " + Div + " " + Span + " {" + Back + ":#123456;} " + Li + "," + Br + " {" + Color + ":#111111} --></" + Style + ">"
				+ "<" + Div + "><" + Span + " " + Style + "=\"; " + Color + ": '#FF0000'\">x</" + Span + "></" + Div + ">";
			// Sheet and inline text are joined by a hidden string (a number under the stand-in): the ';' on both
			// sides of it keeps it out of the declarations.
			XmlElement root = MarkupTreeBuilder.Parse(html);
			CssStylesheet sheet = new CssStylesheet(root);
			XmlElement span = (XmlElement)root.GetElementsByTagName(Span, "http://www.w3.org/1999/xhtml")[0];
			Hashtable properties = new Hashtable();
			StyleParser.ParseElementStyles(span, Span, sheet, properties, new List<XmlElement> { root, (XmlElement)span.ParentNode });
			Assert.Equal("#ff0000", properties[Color]);
			Assert.Equal("#123456", properties[Back]);

			// Outside the container only the plain rule applies; the list rule matches either name; no rule: null.
			properties.Clear();
			StyleParser.ParseElementStyles(span, Span, sheet, properties, new List<XmlElement> { root });
			Assert.Equal("#0000ff", properties[Back]);
			Assert.Equal(Color + ":#111111", sheet.GetDeclarations(Br, new List<XmlElement>()));
			Assert.Null(sheet.GetDeclarations(Div, new List<XmlElement> { root }));

			// A colour word shorter than three letters is no colour: the sheet's stays, and the declarations after it apply.
			span.SetAttribute(Style, "; " + Color + ": ab; " + Back + ": #654321");
			properties.Clear();
			StyleParser.ParseElementStyles(span, Span, sheet, properties, new List<XmlElement> { root });
			Assert.Equal("#00ff00", properties[Color]);
			Assert.Equal("#654321", properties[Back]);
		}
	}
}
