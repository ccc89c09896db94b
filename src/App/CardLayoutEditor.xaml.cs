/*
 * Edits a four-page card layout (Character, Present, Control and Outcome pages), two side panes
 * and a result editor, and keeps them in a settings file in the application folder. LoadData reads
 * that file into the fields, or builds defaults when the file is absent, then creates one
 * ChoicePage per state in stored position order and binds them to ItemList. SaveWizardSettings
 * copies the editor documents back into the fields and writes them with each page's position;
 * ReloadAll saves and then loads. PopulateResultBox and PopulatePreview rebuild NotesBox and
 * PreviewBox, mostly from the field strings. Dragging a page reorders the list, saves it and
 * reloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace App
{
  public sealed partial class CardLayoutEditor : UserControl
  {
    /// <summary>
    /// The pages bound to ItemList, in display order. LoadData replaces the collection on every
    /// call. WizDrop and SaveWizardSettings index it from 0 to 3, so they expect four pages.
    /// </summary>
    private ObservableCollection<ChoicePage> _items;

    /// <summary>
    /// Raw XAML for the left and right panes, as last loaded or saved.
    /// </summary>
    private string _charPromptSequence = string.Empty;
    private string _contPromptSequence = string.Empty;

    /// <summary>
    /// Texts set by ApplyLocalizedText. _quickStartNoParameter fills the notice frames, and
    /// _formatRequest and _quickStartYesParameter fill the two boxes in each quick-start table.
    /// </summary>
    private string _quickStartYesParameter = string.Empty;
    private string _quickStartNoParameter = string.Empty;
    private string _formatRequest = string.Empty;

    /// <summary>
    /// Header and footer formats for GetQuickStartHeader and GetQuickStartFooter. The header
    /// formats have a looked-up token replaced by the reading type's name.
    /// </summary>
    private string _quickStartYesFormat = string.Empty;
    private string _quickStartNoFormat = string.Empty;
    private string _quickStartDefaultCommentFormat = string.Empty;

    /// <summary>
    /// _cardNameText sits between two looked-up strings to form the caption suffix.
    /// _resultPromptSequence is the XAML of DetailEditor's document.
    /// </summary>
    private string _cardNameText = string.Empty;
    private string _resultPromptSequence = string.Empty;

    /// <summary>
    /// Position (0 to 3) of each page in ItemList and in the generated text. The loops over
    /// positions 0 to 3 decide output order from these values.
    /// </summary>
    private int _wizChar;
    private int _wizPres;
    private int _wizCont;
    private int _wizRes;

    /// <summary>
    /// Per-page settings. "Enabled" mirrors the page's secondary check box and decides whether the
    /// page appears in generated text. "FormatEnabled" mirrors the primary check box and adds the
    /// card name to the caption. "Format" is the page's XAML. The Character page has no
    /// FormatEnabled flag.
    /// </summary>
    private bool _qsCharEnabled;
    private string _qsCharFormat = string.Empty;

    private bool _qsPresEnabled;
    private bool _qsPresFormatEnabled;
    private string _qsPresFormat = string.Empty;

    private bool _qsContEnabled;
    private bool _qsContFormatEnabled;
    private string _qsContFormat = string.Empty;

    private bool _qsResEnabled;
    private bool _qsResFormatEnabled;
    private string _qsResFormat = string.Empty;

    /// <summary>
    /// _dirty is set by the change handlers and cleared by each load. While _loading is set, both
    /// populate methods return at once.
    /// </summary>
    private bool _dirty;
    private bool _loading;

    /// <summary>
    /// Left-press point recorded by WizPreviewMouseLeftButtonDown. WizMouseMove measures drag
    /// distance from it.
    /// </summary>
    private Point _startPoint;

    /// <summary>
    /// Sets three green border shades, the reload image and the localized texts. It subscribes to
    /// the spread form's settings-changed event so the container border colour follows the
    /// settings, then applies that colour once. Data is not loaded here; OnLoaded does that.
    /// </summary>
    public CardLayoutEditor()
    {
      InitializeComponent();

      // The three-argument FromArgb takes red, green and blue with full alpha. Lower red and blue
      // values give a stronger green, so wizColor is the deepest of the three.
      System.Drawing.Color darkWizColor = System.Drawing.Color.FromArgb(0xC0, 0xFF, 0xC0);
      System.Drawing.Color liteWizColor = System.Drawing.Color.FromArgb(0xA0, 0xFF, 0xA0);
      System.Drawing.Color wizColor = System.Drawing.Color.FromArgb(0x80, 0xFF, 0x80);

      AccentBorder.BorderBrush = new SolidColorBrush(WpfInteropHelper.ToMediaColor(liteWizColor));
      LeftBorder.BorderBrush = new SolidColorBrush(WpfInteropHelper.ToMediaColor(wizColor));
      AccentBorder.Background = new SolidColorBrush(WpfInteropHelper.ToMediaColor(darkWizColor));

      ReloadButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new BitmapImage(new Uri(StringLookup.Get(1635229542))));
      ApplyLocalizedText();
      // When there is no main window yet, the settings-changed subscription is skipped and colours
      // load only from the call below.
      if (AppHelper.MainWindow != null)
      {
        AppHelper.MainWindow.GetSpreadForm().AddSettingsChangedHandler(new EventHandler(ParagraphCallback));
      }

      LoadEditorColors();
    }

    /// <summary>
    /// Appends one paragraph to PreviewBox holding a black, 2-wide border around a wrapped
    /// TextBlock with 48 padding. The text is _quickStartNoParameter.
    /// </summary>
    private void AddNoticeFrame(bool atTop)
    {
      System.Windows.Documents.Paragraph promptParagraph = new System.Windows.Documents.Paragraph();
      TextBlock promptText = new TextBlock();
      promptText.Padding = new Thickness(48);
      promptText.TextWrapping = TextWrapping.Wrap;
      promptText.Text = _quickStartNoParameter;
      Border promptBorder = new Border();
      promptBorder.BorderBrush = Brushes.Black;
      promptBorder.BorderThickness = new Thickness(2);
      promptBorder.Child = promptText;
      promptParagraph.Inlines.Add(promptBorder);
      PreviewBox.Document.Blocks.Add(promptParagraph);
    }

    /// <summary>
    /// Chosen over the (object, EventArgs) overload by its single bool argument. It reads the live
    /// XAML of LeftPane (true) or RightPane (false), so unsaved pane edits show in the preview.
    /// Null blocks from the parser are skipped.
    /// </summary>
    private void ParagraphCallback(bool isCharTop)
    {
      string sequence = isCharTop ? LeftPane.GetXaml() : RightPane.GetXaml();
      System.Windows.Documents.Section promptSection = new System.Windows.Documents.Section();
      foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(sequence))
      {
        if (block == null) { continue; }
        promptSection.Blocks.Add(block);
      }
      PreviewBox.Document.Blocks.Add(promptSection);
    }

    /// <summary>
    /// Appends the result XAML as one section. Only when that XAML has visible text does it add a
    /// wrapped paragraph with the same looked-up caption text that the page loops use as charTop.
    /// </summary>
    private void ParagraphResultCallback()
    {
      System.Windows.Documents.Section resultPromptSection = new System.Windows.Documents.Section();
      foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_resultPromptSequence))
      {
        if (block == null) { continue; }
        resultPromptSection.Blocks.Add(block);
      }
      PreviewBox.Document.Blocks.Add(resultPromptSection);

      if (XamlTextHelper.HasVisibleText(_resultPromptSequence))
      {
        {
          System.Windows.Documents.Paragraph promptParagraph = new System.Windows.Documents.Paragraph();
          TextBlock promptText = new TextBlock();
          promptText.TextWrapping = TextWrapping.Wrap;
          promptText.Text = StringLookup.Get(1635252476);
          promptParagraph.Inlines.Add(promptText);
          PreviewBox.Document.Blocks.Add(promptParagraph);
        }
      }
    }

    /// <summary>
    /// Settings-changed handler registered in the constructor; it only reapplies the container
    /// border colour.
    /// </summary>
    private void ParagraphCallback(object sender, EventArgs e)
    {
      LoadEditorColors();
    }

    /// <summary>
    /// Reads a stored ARGB integer as a string, defaulting to DarkSlateGray's ARGB value. Any
    /// lookup, parse or conversion failure is swallowed and leaves the current brush in place.
    /// </summary>
    private void LoadEditorColors()
    {
      try
      {
        Color clr = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ParseInt(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
        ContainerBorder.BorderBrush = new SolidColorBrush(clr);
      }
      catch { }
    }

    /// <summary>
    /// Saves the editors, reloads them from the file, then rebuilds both output boxes from the
    /// freshly loaded fields.
    /// </summary>
    private void OnReloadButtonClick(object sender, RoutedEventArgs e)
    {
      ReloadAll(false);
      PopulateResultBox();
      PopulatePreview();
    }

    /// <summary>
    /// Rebuilds NotesBox from scratch: an empty paragraph sized to the current font comes first,
    /// then each enabled page's section and caption in position order. It does nothing while
    /// OnLoaded is still loading.
    /// </summary>
    private void PopulateResultBox()
    {
      if (_loading) { return; }

      NotesBox.Document.Blocks.Clear();
      NotesBox.Focus();

      System.Drawing.Font promptFont = AppHelper.GetCurrentFont();

      TextBlock promptText = new TextBlock();
      promptText.Text = string.Empty;
      promptText.FontSize = promptFont.Size;
      System.Windows.Documents.Paragraph promptParagraph = new System.Windows.Documents.Paragraph();
      promptParagraph.Inlines.Add(promptText);
      NotesBox.Document.Blocks.Add(promptParagraph);
      // The box's font follows the application's current System.Drawing font; its Size is passed
      // as the WPF font size unchanged.
      NotesBox.FontFamily = new FontFamily(promptFont.FontFamily.Name);
      NotesBox.FontSize = promptFont.Size;
      NotesBox.FontWeight = promptFont.Bold ? FontWeights.Bold : FontWeights.Regular;
      NotesBox.FontStyle = promptFont.Italic ? FontStyles.Italic : FontStyles.Normal;

      // charTop is the caption shared by every page. cardName is the card-name text placed between
      // two looked-up strings.
      string charTop = StringLookup.Get(1635252476);
      string cardName = StringLookup.Get(1635250987) + _cardNameText + StringLookup.Get(1635252232);
      TextBlock charTopText;
      System.Windows.Documents.Paragraph charTopParagraph;
      // Each position from 0 to 3 emits whichever enabled page holds it. With the defaults from a
      // missing file, Character is 0 and Present is 1, and only those two are enabled, so the
      // output is the Character section and caption, then the Present section and caption. If two
      // pages shared a position, both would appear in the fixed order Present, Control, Outcome,
      // Character.
      for (int ii = 0; ii < 4; ii++)
      {
        if (ii == _wizPres && _qsPresEnabled)
        {
          System.Windows.Documents.Section presSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsPresFormat))
          {
            if (block == null) { continue; }
            presSection.Blocks.Add(block);
          }
          NotesBox.Document.Blocks.Add(presSection);

          charTopText = new TextBlock();
          // The card name is appended only when the page's primary check box was set. The
          // Character caption below never gets it.
          charTopText.Text = charTop + (_qsPresFormatEnabled ? cardName : string.Empty);
          charTopText.TextWrapping = TextWrapping.Wrap;
          charTopParagraph = new System.Windows.Documents.Paragraph();
          charTopParagraph.Inlines.Add(charTopText);
          NotesBox.Document.Blocks.Add(charTopParagraph);
        }

        if (ii == _wizCont && _qsContEnabled)
        {
          System.Windows.Documents.Section contSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsContFormat))
          {
            if (block == null) { continue; }
            contSection.Blocks.Add(block);
          }
          NotesBox.Document.Blocks.Add(contSection);

          charTopText = new TextBlock();
          charTopText.Text = charTop + (_qsContFormatEnabled ? cardName : string.Empty);
          charTopText.TextWrapping = TextWrapping.Wrap;
          charTopParagraph = new System.Windows.Documents.Paragraph();
          charTopParagraph.Inlines.Add(charTopText);
          NotesBox.Document.Blocks.Add(charTopParagraph);
        }

        if (ii == _wizRes && _qsResEnabled)
        {
          System.Windows.Documents.Section resSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsResFormat))
          {
            if (block == null) { continue; }
            resSection.Blocks.Add(block);
          }
          NotesBox.Document.Blocks.Add(resSection);

          charTopText = new TextBlock();
          charTopText.Text = charTop + (_qsResFormatEnabled ? cardName : string.Empty);
          charTopText.TextWrapping = TextWrapping.Wrap;
          charTopParagraph = new System.Windows.Documents.Paragraph();
          charTopParagraph.Inlines.Add(charTopText);
          NotesBox.Document.Blocks.Add(charTopParagraph);
        }

        if (ii == _wizChar && _qsCharEnabled)
        {
          System.Windows.Documents.Section charSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsCharFormat))
          {
            if (block == null) { continue; }
            charSection.Blocks.Add(block);
          }
          NotesBox.Document.Blocks.Add(charSection);

          charTopText = new TextBlock();
          charTopText.Text = charTop;
          charTopText.TextWrapping = TextWrapping.Wrap;
          charTopParagraph = new System.Windows.Documents.Paragraph();
          charTopParagraph.Inlines.Add(charTopText);
          NotesBox.Document.Blocks.Add(charTopParagraph);
        }
      }
    }

    /// <summary>
    /// Rebuilds PreviewBox as paged output. The order is: spacer, notice frame, spacer, left pane,
    /// result text, three quick-start blocks (each starting a new page), right pane, notice frame,
    /// spacer.
    /// </summary>
    private void PopulatePreview()
    {
      if (_loading) { return; }
      // Returns while the preview box has not been created.
      if (PreviewBox == null) { return; }

      PreviewBox.Document.Blocks.Clear();
      PreviewBox.Focus();
      // Page size and padding come from the default layout preset. ColumnWidth is the preset's
      // content width and the gap is zero, giving one full-width column. QuickStartParagraph sizes
      // its table from this width, so these lines must run first.
      PreviewBox.Document.PageWidth = LayoutPreset.Default.GetSize().Width;
      PreviewBox.Document.PageHeight = LayoutPreset.Default.GetSize().Height;
      PreviewBox.Document.PagePadding = LayoutPreset.Default.GetPadding();
      PreviewBox.Document.ColumnWidth = LayoutPreset.Default.GetContentWidth();
      PreviewBox.Document.ColumnGap = 0;

      System.Drawing.Font previewFont = AppHelper.GetCurrentFont();
      PreviewBox.FontFamily = new FontFamily(previewFont.FontFamily.Name);
      PreviewBox.FontSize = previewFont.Size;
      PreviewBox.FontWeight = previewFont.Bold ? FontWeights.Bold : FontWeights.Regular;
      PreviewBox.FontStyle = previewFont.Italic ? FontStyles.Italic : FontStyles.Normal;

      System.Windows.Documents.Paragraph spacerParagraph = new System.Windows.Documents.Paragraph();
      spacerParagraph.Inlines.Add(string.Empty);
      PreviewBox.Document.Blocks.Add(spacerParagraph);
      AddNoticeFrame(true);

      spacerParagraph = new System.Windows.Documents.Paragraph();
      spacerParagraph.Inlines.Add(string.Empty);
      PreviewBox.Document.Blocks.Add(spacerParagraph);
      ParagraphCallback(true);
      ParagraphResultCallback();

      // Adds the same quick-start block three times; QuickStartParagraph builds identical content
      // for each argument.
      for (int ii = 0; ii < 3; ii++)
      {
        QuickStartParagraph(ii);
      }

      ParagraphCallback(false);
      AddNoticeFrame(false);

      spacerParagraph = new System.Windows.Documents.Paragraph();
      spacerParagraph.Inlines.Add(string.Empty);
      PreviewBox.Document.Blocks.Add(spacerParagraph);
      PreviewBox.ScrollToHome();
    }

    /// <summary>
    /// The control is hosted in a Windows Forms ElementHost. This finds the form that owns the host
    /// through the HwndSource window handle. It falls back to the spread form when the control is
    /// not yet presented or is not inside an ElementHost.
    /// </summary>
    internal System.Windows.Forms.Form FindOwnerForm()
    {
      HwndSource src = PresentationSource.FromVisual(this) as HwndSource;
      if (src == null)
      {
        return AppHelper.MainWindow.GetSpreadForm();
      }
      var host = System.Windows.Forms.Control.FromChildHandle(src.Handle) as System.Windows.Forms.Integration.ElementHost;
      if (host == null)
      {
        return AppHelper.MainWindow.GetSpreadForm();
      }
      return host.FindForm();
    }

    /// <summary>
    /// Returns an empty list when comments are off. Otherwise it returns one block from the yes or
    /// no format, with the looked-up token replaced by readingType.ToString().
    /// </summary>
    private List<System.Windows.Documents.Block> GetQuickStartHeader(bool showComments, bool yesBranch, ColorProfile readingType)
    {
      List<System.Windows.Documents.Block> quickStartHeaderBlocks = new List<System.Windows.Documents.Block>();
      if (showComments)
      {
        string nextString = string.Empty;

        if (yesBranch)
        {
          nextString = _quickStartYesFormat;
          nextString = nextString.Replace(StringLookup.Get(1635226022), readingType.ToString());
          quickStartHeaderBlocks.Add(XamlTextHelper.ParseBlock(nextString));
        }
        else
        {
          nextString = _quickStartNoFormat;
          nextString = nextString.Replace(StringLookup.Get(1635226022), readingType.ToString());
          quickStartHeaderBlocks.Add(XamlTextHelper.ParseBlock(nextString));
        }
      }
      return quickStartHeaderBlocks;
    }

    /// <summary>
    /// Returns an empty list when comments are off. Otherwise the comment block comes first, and
    /// only if the message is not the empty string, followed by the default guidance block in every
    /// case.
    /// </summary>
    private List<System.Windows.Documents.Block> GetQuickStartFooter(bool showComments, string commentMessage)
    {
      List<System.Windows.Documents.Block> quickStartFooterBlocks = new List<System.Windows.Documents.Block>();
      if (showComments)
      {
        if (commentMessage != string.Empty)
        {
          quickStartFooterBlocks.Add(XamlTextHelper.ParseBlock(commentMessage));
        }

        string generalGuidance = _quickStartDefaultCommentFormat;
        quickStartFooterBlocks.Add(XamlTextHelper.ParseBlock(generalGuidance));
      }
      return quickStartFooterBlocks;
    }

    /// <summary>
    /// Fills the fields and editors from the settings file, or from translated defaults when the
    /// file is missing, and marks that case as created. It then rebuilds DetailEditor and the four
    /// pages. An exception inside the try is shown to the user, but the rest of the method still
    /// runs with whatever fields were set before it. On the created path, the page documents are
    /// re-read into the fields after RunActions.
    /// </summary>
    internal void LoadData()
    {
      string wizFname;
      bool created;

      List<ChoicePage> wizardItems = new List<ChoicePage>();
      string appPath = AppHelper.GetAppPath();
      char sep = System.IO.Path.DirectorySeparatorChar;
      wizFname = appPath + sep.ToString() + StringLookup.Get(1635228264);

      created = false;
      try
      {
        DataView settingsDataView;
        SettingsDataSetProvider configFileInfo = new SettingsDataSetProvider();

        if (System.IO.File.Exists(wizFname))
        {
          // Logs the read with the current date, time and file path.
          string[] logMessageChunks = { StringLookup.Get(1635252273), DateTime.Now.ToShortDateString(), StringLookup.Get(1635225698), DateTime.Now.ToShortTimeString(), StringLookup.Get(1635252264), wizFname };
          ErrorReporter.Report(string.Concat(logMessageChunks));

          configFileInfo.Load(wizFname);
          settingsDataView = configFileInfo.CreateView();

          // Every value comes from the first row of the view. An empty view throws here, and the
          // catch below handles it.
          _charPromptSequence = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635252316)]);
          List<System.Windows.Documents.Block> charPromptBlocks = XamlTextHelper.ParseBlocks(_charPromptSequence);
          // A stored pane with no content falls back to the translated default text, the same text
          // used when the file is missing.
          if (XamlConverter.HasContent(charPromptBlocks))
          {
            LeftPane.SetDocument(XamlTextHelper.ToFlowDocument(charPromptBlocks));
          }
          else
          {
            charPromptBlocks = XamlTextHelper.ParseBlocks(Localizer.Translate(StringLookup.Get(1635252301)));
            LeftPane.SetDocument(XamlTextHelper.ToFlowDocument(charPromptBlocks));
          }

          _contPromptSequence = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635252332)]);
          List<System.Windows.Documents.Block> contPromptBlocks = XamlTextHelper.ParseBlocks(_contPromptSequence);
          if (XamlConverter.HasContent(contPromptBlocks))
          {
            RightPane.SetDocument(XamlTextHelper.ToFlowDocument(contPromptBlocks));
          }
          else
          {
            contPromptBlocks = XamlTextHelper.ParseBlocks(Localizer.Translate(StringLookup.Get(1635252637)));
            RightPane.SetDocument(XamlTextHelper.ToFlowDocument(contPromptBlocks));
          }

          _qsPresFormat = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635228578)]);
          _qsContFormat = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635228650)]);
          _qsResFormat = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635228510)]);
          _qsCharFormat = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635228851)]);
          _resultPromptSequence = AppHelper.ToText(settingsDataView[0][StringLookup.Get(1635252668)]);

          // A missing or unreadable position becomes -1 through the default argument.
          _wizPres = AppHelper.ToInt(settingsDataView[0][StringLookup.Get(1635228550)], -1);
          _qsPresEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228593)]);
          _qsPresFormatEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228626)]);
          _wizCont = AppHelper.ToInt(settingsDataView[0][StringLookup.Get(1635228608)], -1);
          _qsContEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228660)]);
          _qsContFormatEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228447)]);
          _wizRes = AppHelper.ToInt(settingsDataView[0][StringLookup.Get(1635228470)], -1);
          _qsResEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228459)]);
          _qsResFormatEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228517)]);
          _wizChar = AppHelper.ToInt(settingsDataView[0][StringLookup.Get(1635228829)], -1);
          _qsCharEnabled = BoolParser.Parse(settingsDataView[0][StringLookup.Get(1635228838)]);

          // One missing position resets all four to the default order, so a partial order is
          // dropped. Other values, such as duplicates or numbers above 3, are kept. A page whose
          // position falls outside 0 to 3 then gets no ChoicePage in the loop below.
          if (_wizPres == -1 || _wizCont == -1 || _wizRes == -1 || _wizChar == -1)
          {
            _wizChar = 0;
            _wizPres = 1;
            _wizCont = 2;
            _wizRes = 3;
          }
        }
        else
        {
          string[] createLogMessageChunks = { StringLookup.Get(1635252273), DateTime.Now.ToShortDateString(), StringLookup.Get(1635225698), DateTime.Now.ToShortTimeString(), StringLookup.Get(1635252698), wizFname };
          ErrorReporter.Report(string.Concat(createLogMessageChunks));

          List<System.Windows.Documents.Block> charPromptBlocks = XamlTextHelper.ParseBlocks(Localizer.Translate(StringLookup.Get(1635252301)));
          LeftPane.SetDocument(XamlTextHelper.ToFlowDocument(charPromptBlocks));

          List<System.Windows.Documents.Block> contPromptBlocks = XamlTextHelper.ParseBlocks(Localizer.Translate(StringLookup.Get(1635252637)));
          RightPane.SetDocument(XamlTextHelper.ToFlowDocument(contPromptBlocks));

          // Defaults for a new file: Character and Present are enabled, Control and Outcome are
          // disabled, and no page adds the card name.
          _wizChar = 0;
          _qsCharFormat = Localizer.Translate(StringLookup.Get(1635228886));
          _resultPromptSequence = Localizer.Translate(StringLookup.Get(1635252722));
          _qsCharEnabled = true;

          _wizPres = 1;
          _qsPresFormat = Localizer.Translate(StringLookup.Get(1635228876));
          _qsPresEnabled = true;
          _qsPresFormatEnabled = false;

          _wizCont = 2;
          _qsContFormat = Localizer.Translate(StringLookup.Get(1635228903));
          _qsContEnabled = false;
          _qsContFormatEnabled = false;

          _wizRes = 3;
          _qsResFormat = Localizer.Translate(StringLookup.Get(1635228675));
          _qsResEnabled = false;
          _qsResFormatEnabled = false;

          created = true;
        }
      }
      catch (Exception exc)
      {
        AppHelper.ShowError(FindOwnerForm(), StringLookup.Get(1635228732) + exc.Message);
      }

      // DetailEditor is put in the Result state and reports edits to OnPageChanged, the same
      // handler the four pages use.
      DetailEditor.ApplyState(ChoicePage.PageState.Result);
      DetailEditor.AddChangedHandler(new EventHandler(OnPageChanged));

      // The result document is replaced only when stored content exists; otherwise DetailEditor
      // keeps the document it already had.
      List<System.Windows.Documents.Block> savedBlocks = XamlTextHelper.ParseBlocks(_resultPromptSequence);
      if (XamlConverter.HasContent(savedBlocks))
      {
        DetailEditor.GetActions().SetDocument(XamlTextHelper.ToFlowDocument(savedBlocks));
      }

      // For a new file, the field is re-read from the editor after RunActions, so the next save
      // and preview use the editor's document rather than the raw default text.
      if (created)
      {
        DetailEditor.RunActions();
        _resultPromptSequence = XamlConverter.FlowDocumentToXaml(DetailEditor.GetActions().GetDocument());
      }

      // Builds pages in position order. Because this is an else-if chain, a position claimed by
      // several pages creates only the first of Character, Present, Control, Outcome. With the
      // default order, Character, Present, Control and Outcome are created in that order.
      for (int ii = 0; ii < 4; ii++)
      {
        if (ii == _wizChar)
        {
          ChoicePage charPromptBox = new ChoicePage();
          charPromptBox.ApplyState(ChoicePage.PageState.Character);
          charPromptBox.SetSecondaryChecked(_qsCharEnabled);
          // The Character page has no stored primary flag, so its primary check box always starts
          // cleared.
          charPromptBox.SetPrimaryChecked(false);
          charPromptBox.AddChangedHandler(new EventHandler(OnPageChanged));
          charPromptBox.HorizontalAlignment = HorizontalAlignment.Stretch;
          wizardItems.Add(charPromptBox);

          List<System.Windows.Documents.Block> charBlocks = XamlTextHelper.ParseBlocks(_qsCharFormat);
          if (XamlConverter.HasContent(charBlocks))
          {
            charPromptBox.GetActions().SetDocument(XamlTextHelper.ToFlowDocument(charBlocks));
          }
          if (created)
          {
            charPromptBox.RunActions();
            _qsCharFormat = XamlConverter.FlowDocumentToXaml(charPromptBox.GetActions().GetDocument());
          }
        }

        else if (ii == _wizPres)
        {
          ChoicePage presentPromptBox = new ChoicePage();
          presentPromptBox.ApplyState(ChoicePage.PageState.Present);
          presentPromptBox.SetSecondaryChecked(_qsPresEnabled);
          presentPromptBox.SetPrimaryChecked(_qsPresFormatEnabled);
          presentPromptBox.AddChangedHandler(new EventHandler(OnPageChanged));
          presentPromptBox.HorizontalAlignment = HorizontalAlignment.Stretch;
          wizardItems.Add(presentPromptBox);

          List<System.Windows.Documents.Block> presPromptBlocks = XamlTextHelper.ParseBlocks(_qsPresFormat);
          if (XamlConverter.HasContent(presPromptBlocks))
          {
            presentPromptBox.GetActions().SetDocument(XamlTextHelper.ToFlowDocument(presPromptBlocks));
          }
          if (created)
          {
            presentPromptBox.RunActions();
            _qsPresFormat = XamlConverter.FlowDocumentToXaml(presentPromptBox.GetActions().GetDocument());
          }
        }

        else if (ii == _wizCont)
        {
          ChoicePage contPromptBox = new ChoicePage();
          contPromptBox.ApplyState(ChoicePage.PageState.Control);
          contPromptBox.SetSecondaryChecked(_qsContEnabled);
          contPromptBox.SetPrimaryChecked(_qsContFormatEnabled);
          contPromptBox.AddChangedHandler(new EventHandler(OnPageChanged));
          contPromptBox.HorizontalAlignment = HorizontalAlignment.Stretch;
          wizardItems.Add(contPromptBox);

          List<System.Windows.Documents.Block> contBlocks = XamlTextHelper.ParseBlocks(_qsContFormat);
          if (XamlConverter.HasContent(contBlocks))
          {
            contPromptBox.GetActions().SetDocument(XamlTextHelper.ToFlowDocument(contBlocks));
          }
          if (created)
          {
            contPromptBox.RunActions();
            _qsContFormat = XamlConverter.FlowDocumentToXaml(contPromptBox.GetActions().GetDocument());
          }
        }

        else if (ii == _wizRes)
        {
          ChoicePage resPromptBox = new ChoicePage();
          resPromptBox.ApplyState(ChoicePage.PageState.Outcome);
          resPromptBox.SetSecondaryChecked(_qsResEnabled);
          resPromptBox.SetPrimaryChecked(_qsResFormatEnabled);
          resPromptBox.AddChangedHandler(new EventHandler(OnPageChanged));
          resPromptBox.HorizontalAlignment = HorizontalAlignment.Stretch;
          wizardItems.Add(resPromptBox);

          List<System.Windows.Documents.Block> resBlocks = XamlTextHelper.ParseBlocks(_qsResFormat);
          if (XamlConverter.HasContent(resBlocks))
          {
            resPromptBox.GetActions().SetDocument(XamlTextHelper.ToFlowDocument(resBlocks));
          }
          if (created)
          {
            resPromptBox.RunActions();
            _qsResFormat = XamlConverter.FlowDocumentToXaml(resPromptBox.GetActions().GetDocument());
          }
        }
      }
      // A new collection on each load means earlier pages are no longer shown and drag indices
      // refer to the new ones.
      _items = new ObservableCollection<ChoicePage>();

      for (int ii = 0; ii < wizardItems.Count; ii++)
      {
        _items.Add(wizardItems[ii]);
      }
      ItemList.ItemsSource = _items;

      // A completed load counts as saved: no pending changes, reload disabled, status hidden.
      _dirty = false;
      ReloadButton.IsEnabled = false;
      StatusLabel.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// Appends one quick-start block to PreviewBox. It starts with a page-breaking section holding
    /// a two-column table: a 210-wide label column with a light-blue 200×360 rounded box showing
    /// _formatRequest, and a column filling the rest with a yellow 200×100 box showing
    /// _quickStartYesParameter. The enabled pages then follow, in position order, as in
    /// PopulateResultBox.
    /// </summary>
    private void QuickStartParagraph(int qsSelection)
    {
      System.Windows.Documents.Section promptSection;
      TextBlock promptText;
      System.Windows.Documents.Table promptTable;
      System.Windows.Documents.Paragraph promptParagraph;

      int jj;

      System.Windows.Documents.Paragraph labelParagraph = new System.Windows.Documents.Paragraph();
      System.Windows.Documents.Paragraph descParagraph = null;
      {
        Border typeICon = new Border();
        typeICon.MinWidth = 200;
        typeICon.MinHeight = 360;
        typeICon.Background = Brushes.LightBlue;
        typeICon.CornerRadius = new CornerRadius(10);
        {
          promptText = new TextBlock();
          promptText.Text = _formatRequest;
          typeICon.Child = promptText;
        }
        labelParagraph.Inlines.Add(typeICon);

        Border uAsCon = new Border();
        uAsCon.MinWidth = 200;
        uAsCon.MinHeight = 100;
        uAsCon.Background = Brushes.Yellow;
        uAsCon.CornerRadius = new CornerRadius(10);
        {
          promptText = new TextBlock();
          promptText.Text = _quickStartYesParameter;
          uAsCon.Child = promptText;
        }
        descParagraph = new System.Windows.Documents.Paragraph();
        descParagraph.Inlines.Add(uAsCon);

        promptTable = new System.Windows.Documents.Table();
        promptTable.Columns.Add(new System.Windows.Documents.TableColumn());
        promptTable.Columns[0].Width = new GridLength(210, GridUnitType.Pixel);
        promptTable.Columns.Add(new System.Windows.Documents.TableColumn());
        // The second column takes the content width minus the first column. A 600 content width,
        // for example, gives 390. GridLength rejects negative values, so a content width under 210
        // throws here.
        promptTable.Columns[1].Width = new GridLength(PreviewBox.Document.ColumnWidth - 210, GridUnitType.Pixel);
        promptTable.RowGroups.Add(new System.Windows.Documents.TableRowGroup());
        promptTable.RowGroups[0].Rows.Add(new System.Windows.Documents.TableRow());
        promptTable.RowGroups[0].Rows[0].Cells.Add(new System.Windows.Documents.TableCell());
        System.Windows.Documents.TableCell contLabelCell = promptTable.RowGroups[0].Rows[0].Cells[0];
        promptTable.RowGroups[0].Rows[0].Cells.Add(new System.Windows.Documents.TableCell());
        System.Windows.Documents.TableCell contTextCell = promptTable.RowGroups[0].Rows[0].Cells[1];
        contTextCell.TextAlignment = TextAlignment.Left;

        contLabelCell.Blocks.Add(labelParagraph);
        contTextCell.Blocks.Add(descParagraph);

        promptSection = new System.Windows.Documents.Section();
        promptSection.BreakPageBefore = true;
        promptSection.Blocks.Add(promptTable);
        PreviewBox.Document.Blocks.Add(promptSection);
      }

      // Same captions and same per-position rules as PopulateResultBox, but written into
      // PreviewBox.
      string charTop = StringLookup.Get(1635252476);
      string cardName = StringLookup.Get(1635250987) + _cardNameText + StringLookup.Get(1635252232);
      for (jj = 0; jj < 4; jj++)
      {
        if (jj == _wizPres && _qsPresEnabled)
        {
          promptSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsPresFormat))
          {
            if (block == null) { continue; }
            promptSection.Blocks.Add(block);
          }
          PreviewBox.Document.Blocks.Add(promptSection);

          promptText = new TextBlock();
          promptText.Text = charTop + (_qsPresFormatEnabled ? cardName : string.Empty);
          promptText.TextWrapping = TextWrapping.Wrap;
          promptParagraph = new System.Windows.Documents.Paragraph();
          promptParagraph.Inlines.Add(promptText);
          PreviewBox.Document.Blocks.Add(promptParagraph);
        }

        if (jj == _wizCont && _qsContEnabled)
        {
          promptSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsContFormat))
          {
            if (block == null) { continue; }
            promptSection.Blocks.Add(block);
          }
          PreviewBox.Document.Blocks.Add(promptSection);

          promptText = new TextBlock();
          promptText.Text = charTop + (_qsContFormatEnabled ? cardName : string.Empty);
          promptText.TextWrapping = TextWrapping.Wrap;
          promptParagraph = new System.Windows.Documents.Paragraph();
          promptParagraph.Inlines.Add(promptText);
          PreviewBox.Document.Blocks.Add(promptParagraph);
        }

        if (jj == _wizRes && _qsResEnabled)
        {
          promptSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsResFormat))
          {
            if (block == null) { continue; }
            promptSection.Blocks.Add(block);
          }
          PreviewBox.Document.Blocks.Add(promptSection);

          promptText = new TextBlock();
          promptText.Text = charTop + (_qsResFormatEnabled ? cardName : string.Empty);
          promptText.TextWrapping = TextWrapping.Wrap;
          promptParagraph = new System.Windows.Documents.Paragraph();
          promptParagraph.Inlines.Add(promptText);
          PreviewBox.Document.Blocks.Add(promptParagraph);
        }

        if (jj == _wizChar && _qsCharEnabled)
        {
          promptSection = new System.Windows.Documents.Section();
          foreach (System.Windows.Documents.Block block in XamlTextHelper.ParseBlocks(_qsCharFormat))
          {
            if (block == null) { continue; }
            promptSection.Blocks.Add(block);
          }
          PreviewBox.Document.Blocks.Add(promptSection);

          promptText = new TextBlock();
          promptText.Text = charTop;
          promptText.TextWrapping = TextWrapping.Wrap;
          promptParagraph = new System.Windows.Documents.Paragraph();
          promptParagraph.Inlines.Add(promptText);
          PreviewBox.Document.Blocks.Add(promptParagraph);
        }
      }
    }

    /// <summary>
    /// True from the first page, result or text change until the next load.
    /// </summary>
    internal bool HasChanges()
    {
      return _dirty;
    }

    /// <summary>
    /// Drop handler for ItemList. It moves the dragged page to the side of the target page where it
    /// was dropped, saves with the new order, writes the new positions, reloads, and then rebuilds
    /// NotesBox. A wait cursor is shown for the whole operation.
    /// </summary>
    private void WizDrop(object sender, DragEventArgs e)
    {
      try
      {
        Mouse.OverrideCursor = Cursors.Wait;

        // Only drops carrying the page data format are handled; others are ignored.
        if (e.Data.GetDataPresent(StringLookup.Get(1635252499)))
        {
          System.Console.WriteLine(StringLookup.Get(1635252482));
          ChoicePage draggedPage = e.Data.GetData(StringLookup.Get(1635252499)) as ChoicePage;
          ChoicePage target_item;

          // The drop point is hit-tested in ItemList coordinates. A miss, or a hit outside any
          // page, ends the drop without changes.
          System.Windows.Media.HitTestResult hit = System.Windows.Media.VisualTreeHelper.HitTest(ItemList, e.GetPosition(ItemList));
          if (hit == null) { return; }
          target_item = FindAncestor(hit.VisualHit);
          if (target_item == null) { return; }

          if (target_item != null && draggedPage != null)
          {
            // Equal states mean the page was dropped on itself. Returning here also guarantees
            // that sourceIndex and targetIndex differ below. The finally block still clears the wait cursor.
            if (draggedPage.GetState() == target_item.GetState())
            {
              return;
            }

            int oIndex = -1;
            int dIndex = -1;
            int pIndex = -1;
            int cIndex = -1;

            int sourceIndex = -1, targetIndex = -1;
            // This assumes exactly four pages, one per state. Any state other than the first three
            // counts as the Outcome page. targetIndex is recorded only for the target's state, never for
            // the dragged one.
            for (int ii = 0; ii < 4; ii++)
            {
              ChoicePage promptWiz = _items[ii];
              if (promptWiz.GetState() == ChoicePage.PageState.Character)
              {
                oIndex = ii;
              }
              else if (promptWiz.GetState() == ChoicePage.PageState.Present)
              {
                dIndex = ii;
              }
              else if (promptWiz.GetState() == ChoicePage.PageState.Control)
              {
                pIndex = ii;
              }
              else
              {
                cIndex = ii;
              }

              if (promptWiz.GetState() == draggedPage.GetState())
              {
                sourceIndex = ii;
              }
              else if (promptWiz.GetState() == target_item.GetState())
              {
                targetIndex = ii;
              }
            }

            // The page is removed by reference before inserting, so the move never duplicates it.
            _items.Remove(draggedPage);

            // The drop point relative to the target decides the side: the lower half of the
            // target's height inserts after it.
            System.Windows.Point tPt = e.GetPosition(target_item);
            int afterOffset = 0;
            if (tPt.Y > target_item.ActualHeight / 2) { afterOffset = 1; }

            // Removing the source first shifts every later index down by one, so when the source
            // sat before the target, the target's old index is one too high. afterOffset then moves the
            // insert after the target when the drop lands in its lower half. With pages A,B,C,D:
            // dragging A onto the lower half of C removes A (leaving B,C,D) and inserts at
            // 2-1+1=2, giving B,C,A,D. Dragging D onto the upper half of B inserts at 1, giving
            // A,D,B,C.
            if (sourceIndex < targetIndex)
            {
              _items.Insert(targetIndex - 1 + afterOffset, draggedPage);
            }
            else
            {
              _items.Insert(targetIndex + afterOffset, draggedPage);
            }

            // Positions are recomputed from the new order so SetBounds below writes where each
            // page now sits.
            for (int ii = 0; ii < 4; ii++)
            {
              ChoicePage promptWiz = _items[ii];
              if (promptWiz.GetState() == ChoicePage.PageState.Character)
              {
                oIndex = ii;
              }
              else if (promptWiz.GetState() == ChoicePage.PageState.Present)
              {
                dIndex = ii;
              }
              else if (promptWiz.GetState() == ChoicePage.PageState.Control)
              {
                pIndex = ii;
              }
              else
              {
                cIndex = ii;
              }
            }

            string iniFname;
            string appPath = AppHelper.GetAppPath();
            char sep = System.IO.Path.DirectorySeparatorChar;
            iniFname = appPath + sep.ToString() + StringLookup.Get(1635228264);

            // Pending editor text is written with the new order before the file is read back.
            SaveWizardSettings();

            SettingsDataSetProvider configFileInfo = new SettingsDataSetProvider();
            configFileInfo.SetFileName(iniFname);
            // Writes the four new positions to the settings file before LoadData reads it back.
            configFileInfo.SetBounds(oIndex, dIndex, pIndex, cIndex);

            LoadData();
          }
          // Runs after a completed move, and also when the dragged data is not a ChoicePage. It
          // saves and reloads again and rebuilds NotesBox; PreviewBox is not rebuilt here.
          ReloadAll(false);
          PopulateResultBox();
        }
      }
      catch (Exception exc)
      {
        // Any failure is reported against the owning form. The cursor is reset in finally whatever
        // the outcome.
        ErrorReporter.Report(FindOwnerForm(), exc.Message);
      }
      finally
      {
        Mouse.OverrideCursor = null;
      }
    }

    /// <summary>
    /// Refuses the drop when the data lacks the page format or the drag came from the element
    /// itself. Otherwise the offered effects stand.
    /// </summary>
    private void WizDragEnter(object sender, DragEventArgs e)
    {
      if (!e.Data.GetDataPresent(StringLookup.Get(1635252499)) || sender == e.Source)
      {
        e.Effects = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Records where the left press happened. A point with a negative coordinate is ignored, and
    /// the earlier start point is kept.
    /// </summary>
    private void WizPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      System.Windows.Point pt = e.GetPosition((UIElement)sender);
      if (pt.X < 0 || pt.Y < 0)
      {
        return;
      }

      _startPoint = (new System.Windows.Point(pt.X, pt.Y));
    }

    /// <summary>
    /// Moving with the left button down farther than the system drag distance from the press
    /// starts dragging the page under the mouse, for WizDrop to place.
    /// </summary>
    private void WizMouseMove(object sender, MouseEventArgs e)
    {
      Vector moved = _startPoint - e.GetPosition(ItemList);
      if (e.LeftButton != MouseButtonState.Pressed ||
          (Math.Abs(moved.X) <= SystemParameters.MinimumHorizontalDragDistance &&
           Math.Abs(moved.Y) <= SystemParameters.MinimumVerticalDragDistance))
      {
        return;
      }

      // A source that is not a DependencyObject becomes null here, so FindAncestor returns null
      // and no drag starts.
      ChoicePage page = FindAncestor(e.OriginalSource as DependencyObject);
      if (page == null) { return; }
      DragDrop.DoDragDrop(ItemList, new DataObject(StringLookup.Get(1635252499), page), DragDropEffects.Move);
    }

    /// <summary>
    /// The page that holds the element, or null when the element is in none.
    /// </summary>
    private static ChoicePage FindAncestor(DependencyObject current)
    {
      while (current != null)
      {
        if (current is ChoicePage page) { return page; }
        // Content elements such as those inside flow documents are not Visuals, so their parents
        // come from the logical tree rather than the visual tree.
        current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
      }
      return null;
    }

    /// <summary>
    /// Any page or result edit enables reload and shows the unsaved status.
    /// </summary>
    private void OnPageChanged(object sender, EventArgs e)
    {
      _dirty = true;
      ReloadButton.IsEnabled = true;
      StatusLabel.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Text edits mark the editor as changed in the same way page edits do.
    /// </summary>
    private void rtf_TextChanged(object sender, EventArgs e)
    {
      _dirty = true;
      ReloadButton.IsEnabled = true;
      StatusLabel.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Saves and then reloads from the file. SaveWizardSettings reports its own errors and does not
    /// rethrow, so a failed save still reaches LoadData, which rereads the file over the editors.
    /// The overWrite argument does not change what happens.
    /// </summary>
    internal void ReloadAll(bool overWrite)
    {
      try
      {
        SaveWizardSettings();

        _dirty = false;
        LoadData();

        ReloadButton.IsEnabled = false;
        StatusLabel.Visibility = Visibility.Hidden;
      }
      catch (Exception exc)
      {
        AppHelper.ShowError(FindOwnerForm(), exc.Message);
      }
    }

    /// <summary>
    /// _formatRequest and _quickStartYesParameter take the StringLookup text directly, without the
    /// Localizer lookup the others use.
    /// </summary>
    internal void ApplyLocalizedText()
    {
      FirstTabHeader.Text = Localizer.Translate(StringLookup.Get(1635252530));
      SecondTabHeader.Text = Localizer.Translate(StringLookup.Get(1635252524));
      ReloadButton.Content = Localizer.Translate(StringLookup.Get(1635221895));
      // These fields are read later when the preview and quick-start headers are built; texts
      // already shown change only at the next populate.
      _quickStartNoParameter = Localizer.Translate(StringLookup.Get(1635252552));
      _quickStartYesFormat = Localizer.Translate(StringLookup.Get(1635252590));
      _quickStartNoFormat = Localizer.Translate(StringLookup.Get(1635252874));
      _quickStartDefaultCommentFormat = Localizer.Translate(StringLookup.Get(1635252907));
      _cardNameText = Localizer.Translate(StringLookup.Get(1635252939));
      _formatRequest = StringLookup.Get(1635252960);
      _quickStartYesParameter = StringLookup.Get(1635252756);
    }

    /// <summary>
    /// Copies every editor document into its field and writes one record with the panes, each
    /// page's position, XAML and check-box states, and the result text. The four pages are found by
    /// state; a state with no page leaves its variable null, and the dereference below then throws
    /// into the catch, which reports the error.
    /// </summary>
    private void SaveWizardSettings()
    {
      try
      {
        SettingsDataSetProvider configFileInfo = new SettingsDataSetProvider();
        string appPath = AppHelper.GetAppPath();
        char sep = System.IO.Path.DirectorySeparatorChar;
        string settingsFile = appPath + sep.ToString() + StringLookup.Get(1635228264);
        configFileInfo.SetFileName(settingsFile);

        string[] logMessageChunks = { StringLookup.Get(1635252751), DateTime.Now.ToShortDateString(), StringLookup.Get(1635225698), DateTime.Now.ToShortTimeString(), StringLookup.Get(1635252780), settingsFile };
        ErrorReporter.Report(string.Concat(logMessageChunks));

        ChoicePage presentPage = null;
        ChoicePage controlPage = null;
        ChoicePage characterPage = null;
        ChoicePage outcomePage = null;
        int charIndex = -1;
        int presIndex = -1;
        int contIndex = -1;
        int resIndex = -1;
        // A page's position is its index in _items. Any state other than the first three is taken
        // to be the Outcome page.
        for (int ii = 0; ii < 4; ii++)
        {
          ChoicePage promptWiz = _items[ii];
          if (promptWiz.GetState() == ChoicePage.PageState.Character)
          {
            characterPage = promptWiz;
            charIndex = ii;
          }
          else if (promptWiz.GetState() == ChoicePage.PageState.Present)
          {
            presentPage = promptWiz;
            presIndex = ii;
          }
          else if (promptWiz.GetState() == ChoicePage.PageState.Control)
          {
            controlPage = promptWiz;
            contIndex = ii;
          }
          else
          {
            outcomePage = promptWiz;
            resIndex = ii;
          }
        }

        // The fields are updated before the record is written, so they hold the editor text even
        // when SaveRecord then fails.
        _charPromptSequence = XamlConverter.FlowDocumentToXaml(LeftPane.GetDocument());
        _contPromptSequence = XamlConverter.FlowDocumentToXaml(RightPane.GetDocument());
        _qsPresFormat = XamlConverter.FlowDocumentToXaml(presentPage.GetActions().GetDocument());
        _qsContFormat = XamlConverter.FlowDocumentToXaml(controlPage.GetActions().GetDocument());
        _qsResFormat = XamlConverter.FlowDocumentToXaml(outcomePage.GetActions().GetDocument());
        _resultPromptSequence = XamlConverter.FlowDocumentToXaml(DetailEditor.GetActions().GetDocument());
        _qsCharFormat = XamlConverter.FlowDocumentToXaml(characterPage.GetActions().GetDocument());

        // The Character page passes only its secondary flag; it has no primary setting to store.
        configFileInfo.SaveRecord(_charPromptSequence, _contPromptSequence,
          presIndex, _qsPresFormat, presentPage.GetSecondaryChecked(), presentPage.GetPrimaryChecked(),
          contIndex, _qsContFormat, controlPage.GetSecondaryChecked(), controlPage.GetPrimaryChecked(),
          resIndex, _qsResFormat, outcomePage.GetSecondaryChecked(), outcomePage.GetPrimaryChecked(),
          charIndex, _resultPromptSequence, _qsCharFormat, characterPage.GetSecondaryChecked());
      }
      catch (Exception exc)
      {
        ErrorReporter.Report(FindOwnerForm(), exc.Message);
      }
    }

    /// <summary>
    /// Skips all work in the designer. While LoadData runs, _loading makes both populate methods
    /// return at once. It is cleared before they run here, and cleared again in finally so an
    /// exception in LoadData does not leave it set.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
      if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
      {
        return;
      }

      try
      {
        _loading = true;
        LoadData();
        _loading = false;
        PopulateResultBox();
        PopulatePreview();
      }
      catch (Exception exc)
      {
        ErrorReporter.Report(FindOwnerForm(), exc.Message);
      }
      finally
      {
        _loading = false;
      }
    }
  }
}
