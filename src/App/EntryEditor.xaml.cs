using System;
using System.Windows;
using System.Windows.Controls;

namespace App
{
	public sealed partial class EntryEditor : UserControl
	{
		private bool confirmed;

		private bool textEdited;

		public EntryEditor()
		{
			InitializeComponent();
			// Edits in the content pane's inner text box also count as edits, not only the name
			// and value boxes.
			Source.GetTextBox().TextChanged += OnValueChanged;
			if (AppHelper.MainWindow != null)
			{
				AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(OnThemeChanged);
			}
			ApplyTheme();
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			ApplyTheme();
		}

		private void ApplyTheme()
		{
			try
			{
				// The colour setting holds an ARGB integer as text, defaulting to DarkSlateGray;
				// any failure leaves the current border brush unchanged.
				System.Windows.Media.Color color = WpfInteropHelper.ToMediaColor(System.Drawing.Color.FromArgb(AppHelper.ToInt32(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
				FrameBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(color);
			}
			catch
			{
			}
		}

		private void OnCancelClick(object sender, RoutedEventArgs e)
		{
			GetOwnerForm().DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void OnOkClick(object sender, RoutedEventArgs e)
		{
			// Set before DialogResult so the flag is already true when the modal form returns.
			confirmed = true;
			GetOwnerForm().DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		internal System.Windows.Forms.Form GetOwnerForm()
		{
			// Resolves the WinForms form hosting this control through its ElementHost; if there is
			// no HWND source or no ElementHost, the main form is used instead.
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

		internal FileRecord BuildRecord()
		{
			return new FileRecord
			{
				Title = NameBox.Text,
				Description = Source.GetXaml(),
				Category = ValueBox.Text,
				Source = PathLabel.Text
			};
		}

		internal bool IsTextEdited()
		{
			return textEdited;
		}

		internal bool WasConfirmed()
		{
			return confirmed;
		}

		internal void LoadRecord(FileRecord record)
		{
			ValueBox.Text = record.Category;
			NameBox.Text = record.Title;
			PathLabel.Text = record.Source;
			// A null description leaves the pane's current content in place.
			if (record.Description != null)
			{
				Source.SetContent(record.Description);
			}
			// Setting the texts above raises TextChanged, which sets this flag, so it must be
			// cleared last or every loaded record would count as edited.
			textEdited = false;
		}

		private void OnNameChanged(object sender, TextChangedEventArgs e)
		{
			textEdited = true;
		}

		private void OnValueChanged(object sender, TextChangedEventArgs e)
		{
			textEdited = true;
		}
	}
}
