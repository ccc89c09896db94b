/*
 * Serializes WPF flow content to XAML text by placing it in a FlowDocument and saving a TextRange
 * over the whole document. It also converts XAML to RTF through a RichTextBox. Each serializer
 * returns an empty string when the range cannot be saved as XAML. The block-based methods add the
 * given blocks to a temporary document, which makes that document their parent. Only HasContent
 * removes them again afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml;

internal sealed class XamlConverter
{
	internal static string BlockToXaml(Block block)
	{
		FlowDocument flowDocument = new FlowDocument();
		string result = string.Empty;
		if (block != null)
		{
			flowDocument.Blocks.Add(block);
		}
		TextRange textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);
		if (textRange.CanSave(System.Windows.DataFormats.Xaml))
		{
			using (MemoryStream stream = new MemoryStream())
			{
				textRange.Save(stream, System.Windows.DataFormats.Xaml);
				// Saving leaves the position at the end of the stream, so it is rewound before
				// reading.
				stream.Seek(0L, SeekOrigin.Begin);
				using (StreamReader streamReader = new StreamReader(stream))
				{
					result = streamReader.ReadToEnd();
				}
			}
		}
		return result;
	}

	internal static string BlocksToXaml(List<Block> blocks)
	{
		FlowDocument flowDocument = new FlowDocument();
		string result = string.Empty;
		// A null list throws here, while null entries are skipped.
		foreach (Block item in blocks)
		{
			if (item != null)
			{
				flowDocument.Blocks.Add(item);
			}
		}
		TextRange textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);
		if (textRange.CanSave(System.Windows.DataFormats.Xaml))
		{
			using (MemoryStream stream = new MemoryStream())
			{
				textRange.Save(stream, System.Windows.DataFormats.Xaml);
				stream.Seek(0L, SeekOrigin.Begin);
				using (StreamReader streamReader = new StreamReader(stream))
				{
					result = streamReader.ReadToEnd();
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns empty for empty input, and returns the input unchanged unless its first character
	/// equals the looked-up string. Otherwise it parses the input as XML, which throws on malformed
	/// text, loads it as XAML into a RichTextBox and returns the document as RTF, not XAML. A null
	/// argument throws at Substring.
	/// </summary>
	internal static string NormalizeXaml(string xaml)
	{
		if (xaml == string.Empty)
		{
			return string.Empty;
		}
		if (xaml.Substring(0, 1) != StringLookup.Get(1635223550))
		{
			return xaml;
		}
		RichTextBox richTextBox = new RichTextBox();
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.LoadXml(xaml);
		TextRange textRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
		using (MemoryStream inputStream = new MemoryStream())
		{
			using (StreamWriter streamWriter = new StreamWriter(inputStream))
			{
				streamWriter.Write(xaml);
				// Flushing before rewinding puts the written text into the stream for Load to
				// read.
				streamWriter.Flush();
				inputStream.Seek(0L, SeekOrigin.Begin);
				textRange.Load(inputStream, System.Windows.DataFormats.Xaml);
			}
		}
		using (MemoryStream outputStream = new MemoryStream())
		{
			textRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
			textRange.Save(outputStream, System.Windows.DataFormats.Rtf);
			outputStream.Seek(0L, SeekOrigin.Begin);
			using (StreamReader streamReader = new StreamReader(outputStream))
			{
				return streamReader.ReadToEnd();
			}
		}
	}

	internal static string FlowDocumentToXaml(FlowDocument flowDocument)
	{
		string result = string.Empty;
		TextRange textRange = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd);
		if (textRange.CanSave(System.Windows.DataFormats.Xaml))
		{
			using (MemoryStream stream = new MemoryStream())
			{
				textRange.Save(stream, System.Windows.DataFormats.Xaml);
				stream.Seek(0L, SeekOrigin.Begin);
				using (StreamReader streamReader = new StreamReader(stream))
				{
					result = streamReader.ReadToEnd();
				}
			}
		}
		return result;
	}

	internal static bool HasContent(List<Block> blocks)
	{
		if (blocks == null || blocks.Count == 0)
		{
			return false;
		}
		FlowDocument flowDocument = new FlowDocument();
		foreach (Block item in blocks)
		{
			if (item != null)
			{
				flowDocument.Blocks.Add(item);
			}
		}
		string text = new TextRange(flowDocument.ContentStart, flowDocument.ContentEnd).Text;
		// Clearing detaches the blocks so the caller can add them to another document.
		flowDocument.Blocks.Clear();
		return text.Trim() != string.Empty;
	}
}
