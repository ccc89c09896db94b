/*
 * Provides a WPF panel, hosted inside a Windows Forms window, that collects the details for an
 * export: folder, file name, date, user, project and note. The constructor localizes the labels,
 * sets the button images and subscribes to theme changes. OnLoaded then fills in default values,
 * and Browse lets the user pick a target path. Export saves the user, project and note fields to
 * settings, builds Record and raises the exported handlers. Confirm only raises the confirmed
 * handlers, so the host decides what each button does.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace App
{
	public sealed partial class ExportDialog : UserControl
	{
		/// <summary>
		/// Callers change this list only through AddConfirmed and RemoveConfirmed; OnConfirmClick
		/// invokes it.
		/// </summary>
		private EventHandler confirmedHandler;

		private EventHandler exportedHandler;

		/// <summary>
		/// Replaced on every export that gets past the overwrite prompt, just before the exported
		/// handlers run, so those handlers can read it; null until the first such export.
		/// </summary>
		internal FileRecord Record;

		public ExportDialog()
		{
			// Must come first, because every later step touches controls defined in the markup.
			InitializeComponent();
			LocalizeTexts();
			StatusPanel.SetTitle(Localizer.Translate(StringLookup.Get(1635221975)), ToolbarControl.IconKind.READING_ICON);
			// Typed input is filtered by OnFileNamePreviewTextInput, so pasting needs its own hook
			// to get the same check.
			DataObject.AddPastingHandler(FileNameBox, OnFileNamePasting);
			ConfirmButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229488))));
			ExportButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229542))));
			if (AppHelper.MainWindow != null)
			{
				AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(OnThemeChanged);
			}
			// Runs once here so the border is coloured even if no theme change ever fires.
			ApplyTheme();
		}

		/// <summary>
		/// Adds without a lock: it builds a combined list from the current value and stores it only
		/// if the field is still that value, retrying otherwise. Adding the same handler twice
		/// makes it run twice.
		/// </summary>
		internal void AddConfirmed(EventHandler handler)
		{
			EventHandler eventHandler = confirmedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref confirmedHandler, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same retry pattern as AddConfirmed; removing a handler that is not present leaves the
		/// list as it was.
		/// </summary>
		internal void RemoveConfirmed(EventHandler handler)
		{
			EventHandler eventHandler = confirmedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref confirmedHandler, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same lock-free add as AddConfirmed, applied to the exported list.
		/// </summary>
		internal void AddExported(EventHandler handler)
		{
			EventHandler eventHandler = exportedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref exportedHandler, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		/// <summary>
		/// Same lock-free remove as RemoveConfirmed, applied to the exported list.
		/// </summary>
		internal void RemoveExported(EventHandler handler)
		{
			EventHandler eventHandler = exportedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
				eventHandler = Interlocked.CompareExchange(ref exportedHandler, value, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			ApplyTheme();
		}

		private void ApplyTheme()
		{
			try
			{
				// The setting holds an ARGB integer as text and defaults to DarkSlateGray; if
				// reading or converting fails, the empty catch leaves the border brush unchanged.
				System.Windows.Media.Color color = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
				FrameBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(color);
			}
			catch
			{
			}
		}

		private void OnBrowseClick(object sender, RoutedEventArgs e)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			// Falls back to the data folder when the typed folder does not exist.
			saveFileDialog.InitialDirectory = ((!Directory.Exists(FolderBox.Text)) ? AppHelper.GetDataFolder() : FolderBox.Text);
			saveFileDialog.DefaultExt = StringLookup.Get(1635221865);
			saveFileDialog.Filter = StringLookup.Get(1635247359);
			saveFileDialog.AddExtension = true;
			string fileNamePrefix = StringLookup.Get(1635254124);
			DateTime now = DateTime.Now;
			saveFileDialog.FileName = fileNamePrefix + now.ToString(StringLookup.Get(1635247109));
			if (saveFileDialog.ShowDialog(GetOwnerForm()) == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}
			// The full file path is wrapped so that Parent is its folder; for example, picking
			// C:\Out\a plus the extension sets FolderBox to C:\Out and FileNameBox to a.
			DirectoryInfo directoryInfo = new DirectoryInfo(saveFileDialog.FileName);
			FolderBox.Text = directoryInfo.Parent.FullName;
			FileNameBox.Text = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
		}

		private void OnExportClick(object sender, RoutedEventArgs e)
		{
			try
			{
				// Stored before the overwrite prompt, so these values are kept even when the user
				// declines; OnLoaded reads them back.
				SettingsStore.SetValue(StringLookup.Get(1635246919), UserBox.Text);
				SettingsStore.SetValue(StringLookup.Get(1635246974), ProjectBox.Text);
				SettingsStore.SetValue(StringLookup.Get(1635246956), NoteBox.Text);
				string text = FolderBox.Text;
				System.Windows.Controls.TextBox textBox = FileNameBox;
				char directorySeparatorChar = Path.DirectorySeparatorChar;
				// Plain concatenation of folder, separator, name and extension; folder C:\Out and
				// name x give C:\Out\x followed by the extension.
				string path = text + directorySeparatorChar + textBox.Text + StringLookup.Get(1635221865);
				// Any answer but Yes returns before Record is replaced or any handler runs.
				if (File.Exists(path) && AppHelper.AskYesNo(GetOwnerForm(), Localizer.Translate(StringLookup.Get(1635247167)).Replace(StringLookup.Get(1635226022), FileNameBox.Text)) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
				Record = new FileRecord();
				Record.Source = path;
				Record.CreatedAt = DateBox.SelectedDate.Value;
				Record.Location = UserBox.Text;
				Record.Reference = ProjectBox.Text;
				Record.Tag = NoteBox.Text;
				string text2 = AppHelper.GetDataFolder();
				char directorySeparatorChar2 = Path.DirectorySeparatorChar;
				string text3 = text2 + directorySeparatorChar2 + StringLookup.Get(1635228264);
				// Name and Status come from the first row of the data-folder settings file when it
				// exists; otherwise they fall back to translated defaults.
				if (File.Exists(text3))
				{
					SettingsDataSetProvider reader = new SettingsDataSetProvider();
					reader.Load(text3);
					System.Data.DataView dataView = reader.CreateView();
					Record.Name = dataView[0][StringLookup.Get(1635252316)].ToString();
					Record.Status = dataView[0][StringLookup.Get(1635252332)].ToString();
				}
				else
				{
					Record.Name = Localizer.Translate(StringLookup.Get(1635252301));
					Record.Status = Localizer.Translate(StringLookup.Get(1635252637));
				}
				// The handlers run inside the try, so their exceptions are also reported through
				// ShowError.
				if (exportedHandler != null)
				{
					exportedHandler(this, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				AppHelper.ShowError(GetOwnerForm(), StringLookup.Get(1635247188) + ex.Message);
			}
		}

		private void OnConfirmClick(object sender, RoutedEventArgs e)
		{
			if (confirmedHandler != null)
			{
				confirmedHandler(this, new EventArgs());
			}
		}

		/// <summary>
		/// Walks from this visual to its window handle, then to the ElementHost that owns it, then
		/// to that host's form; it uses the main spread form when the panel is not shown yet or not
		/// hosted that way.
		/// </summary>
		internal System.Windows.Forms.Form GetOwnerForm()
		{
			if (!(PresentationSource.FromVisual(this) is System.Windows.Interop.HwndSource hwndSource))
			{
				return AppHelper.MainWindow.GetSpreadForm();
			}
			if (!(System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) is System.Windows.Forms.Integration.ElementHost elementHost))
			{
				return AppHelper.MainWindow.GetSpreadForm();
			}
			return elementHost.FindForm();
		}

		internal void ResetState()
		{
		}

		private void LocalizeTexts()
		{
			FolderBox.Text = Localizer.Translate(StringLookup.Get(1635247229));
			FileLabel.Text = Localizer.Translate(StringLookup.Get(1635247212));
			HeaderLabel.Text = Localizer.Translate(StringLookup.Get(1635223421));
			DateLabel.Text = Localizer.Translate(StringLookup.Get(1635223377));
			UserLabel.Text = Localizer.Translate(StringLookup.Get(1635223362));
			ProjectLabel.Text = Localizer.Translate(StringLookup.Get(1635247239));
			BrowseButton.Content = StringLookup.Get(1635247515);
			ConfirmButton.Content = Localizer.Translate(StringLookup.Get(1635227000));
			ExportButton.Content = Localizer.Translate(StringLookup.Get(1635221895));
		}

		private void OnFileNameLostFocus(object sender, RoutedEventArgs e)
		{
		}

		private void OnFileNamePreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
		}

		private void OnFileNamePreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
		{
			// Marking the event handled stops the typed text from reaching the box.
			if (!IsValidFileName(e.Text))
			{
				e.Handled = true;
			}
		}

		private void OnFileNamePasting(object sender, DataObjectPastingEventArgs e)
		{
			// Non-text clipboard data gives null, which IsValidFileName rejects, so that paste is
			// cancelled.
			string text = e.DataObject.GetData(DataFormats.Text) as string;
			if (!IsValidFileName(text))
			{
				e.CancelCommand();
			}
		}

		/// <summary>
		/// Returns false for null; an empty string passes because it contains no invalid
		/// characters.
		/// </summary>
		private bool IsValidFileName(string text)
		{
			if (text == null)
			{
				return false;
			}
			return text.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Runs on every Loaded event, overwriting anything entered earlier; the user name
			// falls back to the Windows account name.
			DateBox.SelectedDate = DateTime.Now.Date;
			UserBox.Text = (string)SettingsStore.GetValue(StringLookup.Get(1635246919), Environment.UserName);
			ProjectBox.Text = (string)SettingsStore.GetValue(StringLookup.Get(1635246974), string.Empty);
			NoteBox.Text = (string)SettingsStore.GetValue(StringLookup.Get(1635246956), string.Empty);
			System.Windows.Controls.TextBox textBox = FolderBox;
			string path = AppHelper.GetDataFolder();
			char directorySeparatorChar = Path.DirectorySeparatorChar;
			textBox.Text = path + directorySeparatorChar;
			// Uses the same prefix and time format as the Browse suggestion.
			FileNameBox.Text = StringLookup.Get(1635254124) + DateTime.Now.ToString(StringLookup.Get(1635247109));
		}
	}
}
