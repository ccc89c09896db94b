using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media.Imaging;
using App;

internal sealed partial class MenuFactory
{
	/// <summary>
	/// Each menu is built once, on its first Show call, and then reused. The fields are static, so
	/// every window shares the same instances.
	/// </summary>
	private static ContextMenu mnuAnnotation;
	private static ContextMenu mnuZoom;
	private static ContextMenu mnuPage;
	private static ContextMenu mnuLibrary;
	private static ContextMenu mnuOverflow;
	private static ContextMenu mnuTools;
	private static ContextMenu mnuFile;
	private static ContextMenu mnuBookmark;
	private static ContextMenu mnuDisplay;
	private static ContextMenu mnuHelp;

	/// <summary>
	/// Builds the menu only while the field is null. This guard keeps the Click handlers from being
	/// subscribed again each time the menu is shown.
	/// </summary>
	private static void mnuFile_Load()
	{
		if (mnuFile == null)
		{
			mnuFile = new ContextMenu();

			// One variable is reused for each item. Each assignment creates a new MenuItem, so
			// items already added are unaffected.
			MenuItem mnuItem;

			// This item sets its header through Localizer and its icon from a URI, instead of
			// calling ApplyMenuText like the items below.
			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190727);
			mnuItem.Click += mnuOpen_Click;
			mnuItem.Header = Localizer.Translate(StringLookup.Get(1635190780));
			// The Uri is parsed while the menu is first built, so a malformed string raises from
			// ShowFileMenu, outside any handler's catch.
			mnuItem.Icon = new Image
			{
				Source = new BitmapImage(new Uri(StringLookup.Get(1635227596)))
			};
			mnuFile.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190545);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190540), ref mnuItem);
			mnuItem.Click += mnuExplorer_Click;
			mnuFile.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190561);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190540), ref mnuItem);
			mnuItem.Click += mnuClose_Click;
			mnuFile.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190622);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190540), ref mnuItem);
			mnuItem.Click += mnuCollection_Click;
			mnuFile.Items.Add(mnuItem);

			AddWindowItem(mnuFile, StringLookup.Get(1635160079), delegate { AppHelper.MainForm.OpenChildForm(typeof(PreviewForm), nameof(PreviewForm)); });
			AddWindowItem(mnuFile, string.Empty, delegate { AppHelper.MainForm.OpenChildForm(typeof(MainWindow2), nameof(MainWindow2)); });
			AddWindowItem(mnuFile, string.Empty, delegate { AppHelper.MainForm.OpenChildForm(typeof(RecentItemsForm), nameof(RecentItemsForm)); });
			AddWindowItem(mnuFile, StringLookup.Get(1635165068), delegate { new PreviewDialog().ShowDialog(AppHelper.MainForm); });
		}
	}
	/// <summary>
	/// Items appear in the drop-down in the order they are added here; the same holds for every
	/// menu below.
	/// </summary>
	private static void mnuDisplay_Load()
	{
		if (mnuDisplay == null)
		{
			mnuDisplay = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190631);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190941), ref mnuItem);
			mnuItem.Click += mnuFullScreen_Click;
			mnuDisplay.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190960);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190941), ref mnuItem);
			mnuItem.Click += mnuDisplayInfo_Click;
			mnuDisplay.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190952);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190941), ref mnuItem);
			mnuItem.Click += mnuDisplayTips_Click;
			mnuDisplay.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190983);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190941), ref mnuItem);
			mnuItem.Click += mnuSinglePage_Click;
			mnuDisplay.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191014);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190941), ref mnuItem);
			mnuItem.Click += mnuDoublePage_Click;
			mnuDisplay.Items.Add(mnuItem);

			AddWindowItem(mnuDisplay, StringLookup.Get(1635209753), delegate { AppHelper.MainForm.OpenChildForm(typeof(ImageViewerForm), nameof(ImageViewerForm)); });
			AddWindowItem(mnuDisplay, StringLookup.Get(1635211792), delegate { AppHelper.MainForm.OpenChildForm(typeof(MainForm7), nameof(MainForm7)); });
		}
	}
	private static void mnuBookmark_Load()
	{
		if (mnuBookmark == null)
		{
			mnuBookmark = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190790);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190841), ref mnuItem);
			mnuItem.Click += mnuAddBookmark_Click;
			mnuBookmark.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190831);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190841), ref mnuItem);
			mnuItem.Click += mnuRemoveBookmark_Click;
			mnuBookmark.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190852);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635190841), ref mnuItem);
			mnuItem.Click += mnuShowBookmarks_Click;
			mnuBookmark.Items.Add(mnuItem);
		}
	}
	private static void mnuPage_Load()
	{
		if (mnuPage == null)
		{
			mnuPage = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635190883);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191189), ref mnuItem);
			mnuItem.Click += mnuPageFirst_Click;
			mnuPage.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191173);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191189), ref mnuItem);
			mnuItem.Click += mnuPagePrevious_Click;
			mnuPage.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191224);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191189), ref mnuItem);
			mnuItem.Click += mnuPageNext_Click;
			mnuPage.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191251);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191189), ref mnuItem);
			mnuItem.Click += mnuPageGoTo_Click;
			mnuPage.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191240);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191189), ref mnuItem);
			mnuItem.Click += mnuPageRotate_Click;
			mnuPage.Items.Add(mnuItem);
		}
	}
	private static void mnuHelp_Load()
	{
		if (mnuHelp == null)
		{
			mnuHelp = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191273);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191071), ref mnuItem);
			mnuItem.Click += mnuAbout_Click;
			mnuHelp.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191049);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191071), ref mnuItem);
			mnuItem.Click += mnuHelpOnline_Click;
			mnuHelp.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191072);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191071), ref mnuItem);
			mnuItem.Click += mnuHelpFeedback_Click;
			mnuHelp.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191127);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191071), ref mnuItem);
			mnuItem.Click += mnuUpdates_Click;
			mnuHelp.Items.Add(mnuItem);

			AddWindowItem(mnuHelp, StringLookup.Get(1635208938), delegate { new EntryDialog().ShowDialog(AppHelper.MainForm); });
		}
	}
	private static void mnuTools_Load()
	{
		if (mnuTools == null)
		{
			mnuTools = new ContextMenu();

			MenuItem mnuItem;

			// Like the first file item, this one sets its header and icon directly.
			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191330);
			mnuItem.Click += mnuToolOpen_Click;
			mnuItem.Header = Localizer.Translate(StringLookup.Get(1635191383));
			mnuItem.Icon = new Image
			{
				Source = new BitmapImage(new Uri(StringLookup.Get(1635191364)))
			};
			mnuTools.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191739);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191727), ref mnuItem);
			mnuItem.Click += mnuToolsManage_Click;
			mnuTools.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191772);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191727), ref mnuItem);
			mnuItem.Click += mnuToolImport_Click;
			mnuTools.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191793);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191727), ref mnuItem);
			mnuItem.Click += mnuSpreads_Click;
			mnuTools.Items.Add(mnuItem);

			AddWindowItem(mnuTools, strings.FormCaption, delegate { AppHelper.MainForm.ShowSpreadLibrary(); });
			AddWindowItem(mnuTools, string.Empty, delegate { AppHelper.MainForm.ShowCardDataSearch(); });
			AddWindowItem(mnuTools, string.Empty, delegate { AppHelper.MainForm.ShowEditor(); });
			AddWindowItem(mnuTools, StringLookup.Get(1635206429), delegate { AppHelper.MainForm.OpenChildForm(typeof(MainWindow), nameof(MainWindow)); });
		}
	}
	private static void mnuAnnotation_Load()
	{
		if (mnuAnnotation == null)
		{
			mnuAnnotation = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191788);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191556), ref mnuItem);
			mnuItem.Click += mnuAnnotationAdd_Click;
			mnuAnnotation.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191605);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191556), ref mnuItem);
			mnuItem.Click += mnuAnnotationClear_Click;
			mnuAnnotation.Items.Add(mnuItem);

			AddWindowItem(mnuAnnotation, StringLookup.Get(1635212614), delegate { AppHelper.MainForm.ShowQuestionDialog(); });
			AddWindowItem(mnuAnnotation, StringLookup.Get(1635165902), delegate { AppHelper.MainForm.ChooseProfile(); });
		}
	}
	private static void mnuZoom_Load()
	{
		if (mnuZoom == null)
		{
			mnuZoom = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191639);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191666), ref mnuItem);
			mnuItem.Click += mnuZoomPage_Click;
			mnuZoom.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191676);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191666), ref mnuItem);
			mnuItem.Click += mnuZoomWidth_Click;
			mnuZoom.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635195903);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635191666), ref mnuItem);
			mnuItem.Click += mnuZoomCustom_Click;
			mnuZoom.Items.Add(mnuItem);
		}
	}
	private static void mnuLibrary_Load()
	{
		if (mnuLibrary == null)
		{
			mnuLibrary = new ContextMenu();

			MenuItem mnuItem;

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191960);
			mnuItem.Click += mnuLibraryOpen_Click;
			// The main form's resource image is converted so it can serve as the source of a WPF
			// Image.
			BitmapImage icon = WpfInteropHelper.ToBitmapImage(AppHelper.MainForm.GetResourceImage(StringLookup.Get(1635239248)));
			mnuItem.Icon = new Image
			{
				Source = icon
			};
			mnuItem.Header = Localizer.Translate(StringLookup.Get(1635191949));
			mnuLibrary.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635191970);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635192022), ref mnuItem);
			mnuItem.Click += mnuLibraryWindow_Click;
			mnuLibrary.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635192007);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635192022), ref mnuItem);
			mnuItem.Click += mnuLibraryReload_Click;
			mnuLibrary.Items.Add(mnuItem);

			mnuItem = new MenuItem();
			mnuItem.Name = StringLookup.Get(1635192056);
			AppHelper.MainForm.ApplyMenuText(StringLookup.Get(1635192022), ref mnuItem);
			mnuItem.Click += mnuSubset_Click;
			mnuLibrary.Items.Add(mnuItem);

			AddWindowItem(mnuLibrary, string.Empty, delegate { AppHelper.MainForm.ShowSharedDecks(); });
			AddWindowItem(mnuLibrary, StringLookup.Get(1635156901), delegate { AppHelper.MainForm.ShowProfiles(); });
		}
	}
	/// <summary>
	/// An item that opens a window, captioned with the title the window's designer sets (none where
	/// it sets no hidden string). Like the handlers below, it shows an error instead of raising it.
	/// </summary>
	private static void AddWindowItem(ContextMenu menu, string title, Action open)
	{
		MenuItem mnuItem = new MenuItem();
		mnuItem.Header = Localizer.Translate(title);
		mnuItem.Click += delegate(object ignore1, RoutedEventArgs ignore2)
		{
			try
			{
				open();
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(AppHelper.MainForm, ex.Message);
			}
		};
		menu.Items.Add(mnuItem);
	}
	/// <summary>
	/// Every handler below wraps its work in try/catch and passes only the exception message to
	/// ShowError, so an exception from the action is shown to the user instead of propagating out
	/// of the Click event.
	/// </summary>
	private static void mnuClose_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.CloseDocument();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuCollection_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.OpenChildForm(typeof(CollectionForm), StringLookup.Get(1635191831));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// The result of OpenChildForm is cast to ExplorerForm. If the cast fails, the
	/// InvalidCastException is reported like any other error.
	/// </summary>
	private static void mnuExplorer_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			((ExplorerForm)AppHelper.MainForm.OpenChildForm(typeof(ExplorerForm), StringLookup.Get(1635191857))).ShowFolder(string.Empty);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuDisplayInfo_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			// Process.Start shell-executes the looked-up string. If nothing can handle it, the
			// exception is caught and shown.
			System.Diagnostics.Process.Start(StringLookup.Get(1635191852));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuFullScreen_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ToggleFullScreen();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuDisplayTips_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			System.Diagnostics.Process.Start(StringLookup.Get(1635191887));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// The single-page and double-page items both call SetTwoPageView and differ only in the flag
	/// passed.
	/// </summary>
	private static void mnuSinglePage_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.SetTwoPageView(false);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuDoublePage_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.SetTwoPageView(true);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuAddBookmark_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.AddBookmark();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuRemoveBookmark_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.RemoveBookmark();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuShowBookmarks_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ShowBookmarks();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuPageRotate_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.RotatePage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuPageGoTo_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ShowGoToPage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuPageNext_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			// Any exception raised along the active-document chain is caught below and shown as a
			// message.
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ShowNextPage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuPagePrevious_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ShowPreviousPage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuPageFirst_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ShowFirstPage();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuAbout_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ShowAbout();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuHelpOnline_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			System.Diagnostics.Process.Start(StringLookup.Get(1635192252));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuHelpFeedback_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			System.Diagnostics.Process.Start(StringLookup.Get(1635192270));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuUpdates_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.CheckForUpdates();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// ShowDialog blocks until the tree form closes. An empty selection means nothing was chosen,
	/// and no document is opened.
	/// </summary>
	private static void mnuOpen_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			TreeForm tree = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Documents);
			tree.ShowDialog();
			if (tree.GetSelection() != string.Empty)
			{
				AppHelper.MainForm.OpenDocument(tree.GetSelection(), false);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuAnnotationAdd_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().AddAnnotation();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuAnnotationClear_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ClearAnnotations();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// The main form is passed both as the target and as the argument.
	/// </summary>
	private static void mnuZoomCustom_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ShowZoomDialog(AppHelper.MainForm);
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// SetFitWidth comes before ApplyZoom, so the zoom is applied after the fit mode has changed.
	/// </summary>
	private static void mnuZoomWidth_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().SetFitWidth(true);
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ApplyZoom();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// Same two steps as mnuZoomWidth_Click, with the flag false.
	/// </summary>
	private static void mnuZoomPage_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().SetFitWidth(false);
			AppHelper.MainForm.GetActiveDocumentForm().GetViewer().ApplyZoom();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// RunTool receives the selection as returned. Import below prefixes it with the preset folder
	/// instead.
	/// </summary>
	private static void mnuToolOpen_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			TreeForm tree = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Presets);
			tree.ShowDialog();
			if (tree.GetSelection() != string.Empty)
			{
				AppHelper.MainForm.RunTool(tree.GetSelection());
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuToolImport_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			TreeForm tree = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Presets);
			tree.ShowDialog();
			string path = string.Empty;
			if (tree.GetSelection() != string.Empty)
			{
				// The path is the preset folder, the platform separator, then the selection. For
				// example, folder C:\Presets and selection a.xml give C:\Presets\a.xml.
				path = AppHelper.GetPresetFolder() + System.IO.Path.DirectorySeparatorChar.ToString() + tree.GetSelection();
				AppHelper.MainForm.ImportPreset(path);
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// OpenChildForm is passed the window type and a lookup string; the collection and subset
	/// windows use the same pattern.
	/// </summary>
	private static void mnuSpreads_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.OpenChildForm(typeof(SpreadsWindow), StringLookup.Get(1635188908));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuToolsManage_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ManageTools();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuLibraryReload_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.ReloadLibrary();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuSubset_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			AppHelper.MainForm.OpenChildForm(typeof(SubsetWindow), StringLookup.Get(1635192084));
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	private static void mnuLibraryWindow_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			MainForm5 form = new MainForm5(AppHelper.MainForm, string.Empty);
			// The new window becomes an owned form of the active document form. Windows Forms
			// therefore keeps it in front of that form and minimizes and closes it together with
			// it.
			AppHelper.MainForm.GetActiveDocumentForm().AddOwnedForm(form);
			form.Show();
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// As with the document tree, an empty selection leaves the library unopened.
	/// </summary>
	private static void mnuLibraryOpen_Click(object ignore1, RoutedEventArgs ignore2)
	{
		try
		{
			TreeForm tree = AppHelper.CreateTreeForm(TreeForm.TreeViewMode.Libraries);
			tree.ShowDialog();
			if (tree.GetSelection() != string.Empty)
			{
				AppHelper.MainForm.OpenLibrary(tree.GetSelection());
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowError(AppHelper.MainForm, ex.Message);
		}
	}
	/// <summary>
	/// Load runs first because the field is null until then. Placement and PlacementTarget are set
	/// on every call because one static menu may be opened from different buttons.
	/// </summary>
	internal static void ShowFileMenu(Button button)
	{
		mnuFile_Load();
		mnuFile.Placement = PlacementMode.Bottom;
		mnuFile.PlacementTarget = button;
		mnuFile.IsOpen = true;
	}
	internal static void ShowDisplayMenu(Button button)
	{
		mnuDisplay_Load();
		mnuDisplay.Placement = PlacementMode.Bottom;
		mnuDisplay.PlacementTarget = button;
		mnuDisplay.IsOpen = true;
	}
	internal static void ShowBookmarkMenu(Button button)
	{
		mnuBookmark_Load();
		mnuBookmark.Placement = PlacementMode.Bottom;
		mnuBookmark.PlacementTarget = button;
		mnuBookmark.IsOpen = true;
	}
	internal static void ShowPageMenu(Button button)
	{
		mnuPage_Load();
		mnuPage.Placement = PlacementMode.Bottom;
		mnuPage.PlacementTarget = button;
		mnuPage.IsOpen = true;
	}
	internal static void ShowHelpMenu(Button button)
	{
		mnuHelp_Load();
		// The help menu is centered over its button instead of dropping below it like the others.
		mnuHelp.Placement = PlacementMode.Center;
		mnuHelp.PlacementTarget = button;
		mnuHelp.IsOpen = true;
	}
	internal static void ShowOverflowMenu(Button button)
	{
		mnuOverflow_Load();
		mnuOverflow.Placement = PlacementMode.Bottom;
		mnuOverflow.PlacementTarget = button;
		mnuOverflow.IsOpen = true;
	}
	internal static void ShowAnnotationMenu(Button button)
	{
		mnuAnnotation_Load();
		mnuAnnotation.Placement = PlacementMode.Bottom;
		mnuAnnotation.PlacementTarget = button;
		mnuAnnotation.IsOpen = true;
	}
	internal static void ShowZoomMenu(Button button)
	{
		mnuZoom_Load();
		mnuZoom.Placement = PlacementMode.Bottom;
		mnuZoom.PlacementTarget = button;
		mnuZoom.IsOpen = true;
	}
	internal static void ShowToolsMenu(Button button)
	{
		mnuTools_Load();
		mnuTools.Placement = PlacementMode.Bottom;
		mnuTools.PlacementTarget = button;
		mnuTools.IsOpen = true;
	}
	internal static void ShowLibraryMenu(Button button)
	{
		mnuLibrary_Load();
		mnuLibrary.Placement = PlacementMode.Bottom;
		mnuLibrary.PlacementTarget = button;
		mnuLibrary.IsOpen = true;
	}
}
