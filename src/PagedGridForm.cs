using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

/// <summary>
/// Card-data search: the WPF App.OptionsPanel on the left holds the search and upload options, the
/// grid shows one page of the card-data service's results. Browse searches, Show opens the
/// selected entry in a ResultsForm, the upload button sends a deck's card-text file.
/// </summary>
public sealed class PagedGridForm : RoundedBackgroundForm
{
	private const int PageSize = 100;

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// The ElementHost of the options panel, typed as a plain control: where WPF is missing (Mono)
	/// a field of a WPF type keeps the whole class from loading.
	/// </summary>
	private Control optionsHost;
	private ResultsGrid resultsGrid;
	private Button previousButton;
	private Button nextButton;

	private PagePresenter service;

	private int pageNumber = 1;

	private string searchText = string.Empty;

	internal PagedGridForm()
	{
		this.InitializeComponent();
		this.Text = AppHelper.GetAppTitle();
		this.previousButton.Text = Localizer.Translate(strings.PagePrevious);
		this.nextButton.Text = Localizer.Translate(strings.PageNext);
		this.service = new PagePresenter();
		this.service.AddGetCardDataForList2016WithOrderByKeyCompleted(new GetCardDataForList2016WithOrderByKeyCompletedEventHandler(this.OnPageLoaded));
		this.service.AddGetSingleCardDataCompleted(new GetSingleCardDataCompletedEventHandler(this.OnEntryLoaded));
		this.service.AddInsertCardDataWithTextDumpCompleted(new InsertCardDataWithTextDumpCompletedEventHandler(this.OnUploaded));
	}

	internal DataGridView GetResultsGrid()
	{
		return this.resultsGrid;
	}

	/// <summary>
	/// Asks for one page of card data with the panel's options: a new search starts at page 1,
	/// paging keeps the page number set by the previous/next buttons.
	/// </summary>
	internal void LoadPageData(bool newSearch)
	{
		try
		{
			App.OptionsPanel options = (App.OptionsPanel)((ElementHost)this.optionsHost).Child;
			if (newSearch)
			{
				this.pageNumber = 1;
			}
			this.searchText = options.GetFilterText();
			this.service.GetCardDataForList2016WithOrderByKeyAsync(options.GetExcludeText(), this.pageNumber, PageSize, this.searchText, options.GetLanguageCode(), options.GetCountValue(), Guid.NewGuid().ToString());
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	/// <summary>Fetches the selected entry; OnEntryLoaded shows it. The id is the row's first column.</summary>
	internal void ConfirmSelectedAction()
	{
		this.service.GetSingleCardDataAsync(Convert.ToInt32(this.resultsGrid.SelectedRows[0].Cells[0].Value), Guid.NewGuid().ToString());
	}

	/// <summary>
	/// Uploads the card-text file the panel read (under the data folder), in the panel's second
	/// language, for its source name and with its description.
	/// </summary>
	internal void ExportReport()
	{
		try
		{
			App.OptionsPanel options = (App.OptionsPanel)((ElementHost)this.optionsHost).Child;
			DataSet cardData = new DataSet();
			cardData.ReadXml(AppHelper.GetDataFolder() + Path.DirectorySeparatorChar + options.GetPathText());
			cardData.Locale = new CultureInfo(options.GetSecondLanguageCode());
			this.service.InsertCardDataWithTextDumpAsync(cardData, options.GetSourceText(), options.GetCustomText(), AppHelper.GetUserId(), Guid.NewGuid().ToString());
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void OnPageLoaded(object sender, DataSetOperationEventArgs e)
	{
		if (this.IsDisposed)
		{
			return;
		}
		try
		{
			DataTable page = e.GetResult().Tables[0];
			this.resultsGrid.DataSource = page;
			this.previousButton.Enabled = this.pageNumber > 1;
			// A full page may have a next one; a short page is the last.
			this.nextButton.Enabled = page.Rows.Count == PageSize;
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void OnEntryLoaded(object sender, DataSetResultEventArgs e)
	{
		try
		{
			ResultsForm form = new ResultsForm(e.GetDataSet(), this.searchText, string.Empty);
			AppHelper.MainWindow.GetSpreadForm().AddOwnedForm(form);
			form.Show();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainWindow, ex.Message);
		}
	}

	private void OnUploaded(object sender, InsertCardDataWithTextDumpCompletedEventArgs e)
	{
		if (this.IsDisposed)
		{
			return;
		}
		try
		{
			AppHelper.ShowInfo(this, e.GetString());
			((App.OptionsPanel)((ElementHost)this.optionsHost).Child).ResetFields();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(this, ex.Message);
		}
	}

	private void previousButton_Click(object sender, EventArgs e)
	{
		this.pageNumber--;
		this.LoadPageData(false);
	}

	private void nextButton_Click(object sender, EventArgs e)
	{
		this.pageNumber++;
		this.LoadPageData(false);
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (msg.Msg == 256 || msg.Msg == 260)
		{
			KeyEventArgs e = new KeyEventArgs(keyData);
			AppHelper.HandleKeyDown(AppHelper.MainWindow, this, e, true);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ElementHost optionsHost = new ElementHost();
		this.resultsGrid = new ResultsGrid();
		this.previousButton = new System.Windows.Forms.Button();
		this.nextButton = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// optionsHost
		// 
		optionsHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
		optionsHost.Location = new System.Drawing.Point(20, 20);
		optionsHost.Name = "optionsHost";
		optionsHost.Size = new System.Drawing.Size(300, 560);
		optionsHost.TabIndex = 0;
		optionsHost.Child = new App.OptionsPanel();
		this.optionsHost = optionsHost;
		// 
		// resultsGrid
		// 
		this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.resultsGrid.Location = new System.Drawing.Point(330, 20);
		this.resultsGrid.Name = "resultsGrid";
		this.resultsGrid.Size = new System.Drawing.Size(550, 525);
		this.resultsGrid.TabIndex = 1;
		// 
		// previousButton
		// 
		this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.previousButton.Enabled = false;
		this.previousButton.Location = new System.Drawing.Point(330, 555);
		this.previousButton.Name = "previousButton";
		this.previousButton.Size = new System.Drawing.Size(100, 25);
		this.previousButton.TabIndex = 2;
		this.previousButton.UseVisualStyleBackColor = true;
		this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
		// 
		// nextButton
		// 
		this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.nextButton.Enabled = false;
		this.nextButton.Location = new System.Drawing.Point(780, 555);
		this.nextButton.Name = "nextButton";
		this.nextButton.Size = new System.Drawing.Size(100, 25);
		this.nextButton.TabIndex = 3;
		this.nextButton.UseVisualStyleBackColor = true;
		this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
		// 
		// PagedGridForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(900, 600);
		this.Controls.Add(this.optionsHost);
		this.Controls.Add(this.resultsGrid);
		this.Controls.Add(this.previousButton);
		this.Controls.Add(this.nextButton);
		this.Name = "PagedGridForm";
		this.ShowInTaskbar = false;
		((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
		this.ResumeLayout(false);
	}
}
