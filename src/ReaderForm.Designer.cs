using System;
using System.IO;
using System.Text;
using System.Windows.Documents;
using System.Windows.Forms;
using App;

partial class ReaderForm
{
	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		this.ehtToolbar = new System.Windows.Forms.Integration.ElementHost();
		this.toolbar = new App.ToolbarControl();
		this.ehtContent = new System.Windows.Forms.Integration.ElementHost();
		this.contentPane = new App.ContentPane();
		this.pnlCtrlButtons = new System.Windows.Forms.Panel();
		this.btnSave = new System.Windows.Forms.Button();
		this.btnPrint = new System.Windows.Forms.Button();
		this.pnlCtrlButtons.SuspendLayout();
		this.SuspendLayout();
		// 
		// ehtToolbar
		// 
		this.ehtToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
		this.ehtToolbar.Location = new System.Drawing.Point(22, 22);
		this.ehtToolbar.Name = "ehtToolbar";
		this.ehtToolbar.Size = new System.Drawing.Size(100, 556);
		this.ehtToolbar.TabIndex = 0;
		this.ehtToolbar.Child = this.toolbar;
		// 
		// ehtContent
		// 
		this.ehtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.ehtContent.Location = new System.Drawing.Point(130, 22);
		this.ehtContent.Name = "ehtContent";
		this.ehtContent.Size = new System.Drawing.Size(628, 510);
		this.ehtContent.TabIndex = 1;
		this.ehtContent.Child = this.contentPane;
		// 
		// pnlCtrlButtons
		// 
		this.pnlCtrlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.pnlCtrlButtons.Controls.Add(this.btnSave);
		this.pnlCtrlButtons.Controls.Add(this.btnPrint);
		this.pnlCtrlButtons.Location = new System.Drawing.Point(130, 540);
		this.pnlCtrlButtons.Name = "pnlCtrlButtons";
		this.pnlCtrlButtons.Size = new System.Drawing.Size(628, 38);
		this.pnlCtrlButtons.TabIndex = 2;
		// 
		// btnSave
		// 
		this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnSave.Location = new System.Drawing.Point(384, 6);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(116, 27);
		this.btnSave.TabIndex = 0;
		this.btnSave.Text = StringLookup.Get(1635221895);
		this.btnSave.UseVisualStyleBackColor = true;
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		// 
		// btnPrint
		// 
		this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnPrint.Location = new System.Drawing.Point(508, 6);
		this.btnPrint.Name = "btnPrint";
		this.btnPrint.Size = new System.Drawing.Size(116, 27);
		this.btnPrint.TabIndex = 1;
		this.btnPrint.Text = StringLookup.Get(1635157991);
		this.btnPrint.UseVisualStyleBackColor = true;
		this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
		// 
		// ReaderForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(780, 600);
		this.Controls.Add(this.ehtToolbar);
		this.Controls.Add(this.ehtContent);
		this.Controls.Add(this.pnlCtrlButtons);
		this.MinimumSize = new System.Drawing.Size(600, 450);
		this.Name = "ReaderForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = StringLookup.Get(1635222799);
		this.Load += new System.EventHandler(this.ReaderForm_Load);
		this.Move += new System.EventHandler(this.ReaderForm_MoveOrResize);
		this.Resize += new System.EventHandler(this.ReaderForm_MoveOrResize);
		this.pnlCtrlButtons.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion

	private void ReaderForm_Load(object sender, EventArgs e)
	{
		AppHelper.RestoreWindowPosition(this);
		if (Program.IsRightToLeftCulture())
		{
			this.RightToLeft = RightToLeft.Yes;
		}
		else
		{
			this.RightToLeft = RightToLeft.No;
		}
		this.btnSave.Text = Localizer.Translate(StringLookup.Get(1635221895));
		this.btnPrint.Text = Localizer.Translate(StringLookup.Get(1635157991));
	}

	private void ReaderForm_MoveOrResize(object sender, EventArgs e)
	{
		AppHelper.SaveWindowPosition(this);
	}

	/// <summary>
	/// The caption names the kind of session, with the texts its menu item uses.
	/// </summary>
	private void SetLdgLabel()
	{
		if (this.deckStyle.GetKind() == DeckStyle.StyleKind.Custom)
		{
			this.Text = Localizer.Translate(StringLookup.Get(1635222845));
		}
		else
		{
			this.Text = Localizer.Translate(StringLookup.Get(1635222799));
		}
		this.toolbar.SetCaption(this.Text, ToolbarControl.IconKind.READING_ICON);
	}

	private void LoadData(object sender, EventArgs e)
	{
		this.LoadData();
	}

	/// <summary>
	/// Shows the session's pages in their order, one line each: the page's label and, when it has
	/// one, its notes title. Without a session the view stays empty. The text is read only.
	/// </summary>
	private void LoadData()
	{
		StringBuilder text = new StringBuilder();
		if (this.deckStyle != null)
		{
			foreach (PageThumbnail page in this.deckStyle.GetItems())
			{
				text.Append(page.GetLabel());
				if (page.NotesTitle() != null && page.NotesTitle() != string.Empty)
				{
					text.Append(StringLookup.Get(1635228204));
					text.Append(page.NotesTitle());
				}
				text.Append(Environment.NewLine);
			}
		}
		this.contentPane.SetText(text.ToString());
		this.contentPane.GetTextBox().IsReadOnly = true;
	}

	/// <summary>
	/// Writes the shown text to a file the user picks, as rich text.
	/// </summary>
	private void btnSave_Click(object sender, EventArgs e)
	{
		try
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.AddExtension = true;
				dialog.DefaultExt = "rtf";
				if (dialog.ShowDialog(this) != DialogResult.OK || dialog.FileName == string.Empty)
				{
					return;
				}
				FlowDocument document = this.contentPane.GetDocument();
				TextRange range = new TextRange(document.ContentStart, document.ContentEnd);
				using (FileStream stream = File.Create(dialog.FileName))
				{
					range.Save(stream, System.Windows.DataFormats.Rtf);
				}
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>
	/// Prints a copy of the shown text through the print dialog.
	/// </summary>
	private void btnPrint_Click(object sender, EventArgs e)
	{
		try
		{
			System.Windows.Controls.PrintDialog dialog = new System.Windows.Controls.PrintDialog();
			if (dialog.ShowDialog() != true)
			{
				return;
			}
			FlowDocument copy = XamlTextHelper.ParseFlowDocument(this.contentPane.GetXaml());
			dialog.PrintDocument(((IDocumentPaginatorSource)copy).DocumentPaginator, this.Text);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}
}
