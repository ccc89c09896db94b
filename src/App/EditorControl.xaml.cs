using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace App
{
	/// <summary>
	/// The report of a reading (MainForm4): built from the deck windows' card windows by the notes
	/// layout and written as RTF to the export's file, or a report read back from its file.
	/// </summary>
	public sealed partial class EditorControl : UserControl
	{
		/// <summary>
		/// The file the report is written to; edits made since the last write leave it unsaved.
		/// </summary>
		private string path = string.Empty;

		private bool modified;

		public EditorControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each text of the report becomes one section, as the notes layout's preview adds its texts;
		/// the report is written at once to the export's file.
		/// </summary>
		internal void ShowReport(FileRecord record, MainForm[] items)
		{
			FlowDocument document = new FlowDocument();
			foreach (string text in NotesLayout.BuildReport(record, items))
			{
				Section section = new Section();
				foreach (Block block in XamlTextHelper.ParseBlocks(text))
				{
					section.Blocks.Add(block);
				}
				document.Blocks.Add(section);
			}
			this.ReportBox.Document = document;
			this.path = record.Source;
			this.Save();
		}

		internal void LoadReport(string path)
		{
			TextRange range = new TextRange(this.ReportBox.Document.ContentStart, this.ReportBox.Document.ContentEnd);
			using (FileStream stream = File.OpenRead(path))
			{
				range.Load(stream, DataFormats.Rtf);
			}
			this.path = path;
			this.modified = false;
		}

		private void Save()
		{
			File.WriteAllText(this.path, XamlConverter.NormalizeXaml(XamlConverter.FlowDocumentToXaml(this.ReportBox.Document)));
			this.modified = false;
		}

		private void OnReportChanged(object sender, TextChangedEventArgs e)
		{
			this.modified = true;
		}

		/// <summary>
		/// An edited report asks as the other editors do: Yes writes it, No closes without, and
		/// Cancel keeps the window open.
		/// </summary>
		internal System.Windows.Forms.DialogResult ConfirmClose()
		{
			if (!this.modified)
			{
				return System.Windows.Forms.DialogResult.OK;
			}
			System.Windows.Forms.DialogResult answer = AppHelper.AskYesNoCancel(System.Windows.Forms.Form.ActiveForm, Localizer.Translate(StringLookup.Get(1635221718)));
			if (answer == System.Windows.Forms.DialogResult.Yes)
			{
				this.Save();
			}
			return answer;
		}
	}
}
