/*
 * Edits one FileRecord inside a Windows Forms dialog. LoadRecord copies the input into a private
 * record, fills the date, three text boxes and three pickers, and then clears the modified flag.
 * Text changes in the pickers set the flag again, and GetRecord writes the controls back into that
 * private copy. OK stores the three text-box values in settings and closes the parent form with
 * DialogResult.OK; Cancel closes it with Cancel. The border color comes from a stored setting and
 * is reloaded whenever the host's spread form reports a color change.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TarotNamespace;

namespace App
{
    /// <summary>
    /// Interaction logic for EntryEditorPanel.xaml
    /// </summary>
    public sealed partial class EntryEditorPanel : UserControl
    {
        /// <summary>
        /// Private copy built by LoadRecord. GetRecord writes into it, so LoadRecord must run
        /// first, because this field is only assigned there.
        /// </summary>
        private FileRecord record;
        /// <summary>
        /// Set by the text-change handlers below, and cleared by LoadRecord and by
        /// SetModified(false).
        /// </summary>
        private bool isModified;

        public EntryEditorPanel()
        {
            InitializeComponent();

            // Labels 
            initLabel();

            // The pickers expose their inner text boxes, so typing in any of the three marks the
            // entry modified.
            ThirdPicker.GetTextBox().TextChanged += OnThirdPickerTextChanged;
            FirstPicker.GetTextBox().TextChanged += OnPickerTextChanged;
            SecondPicker.GetTextBox().TextChanged += OnPickerTextChanged;

            CancelButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229488))));
            OkButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635229542))));
            // Without a host, no color-change subscription is made, but the color is still loaded
            // once below.
            if (AppHelper.Host != null)
            {
                AppHelper.Host.GetSpreadForm().AddColorChangedHandler(new System.EventHandler(loadClientColor));
            }
            loadClientColor();
        }

        /// <summary>
        /// Adapter with the EventHandler signature that the color-changed subscription needs.
        /// </summary>
        private void loadClientColor(object x, System.EventArgs y)
        {
            loadClientColor();
        }
        
        /// <summary>
        /// loads the frame color and applies it to the border
        /// </summary>
        private void loadClientColor()
        {
            // Reads the stored ARGB integer, using DarkSlateGray's ARGB as a string by default,
            // and converts it to a WPF color. Any exception returns silently and leaves the
            // previous border brush in place.
            try
            {
                // load color
                System.Drawing.Color clientCol = System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString())));
                System.Windows.Media.Color col = WpfInteropHelper.ToMediaColor(clientCol);

                ColorBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(col);
               
            }
            catch (Exception)
            {
                return;
            }
        }

        private void OkClick(object x, System.Windows.RoutedEventArgs y)
        {
            // The three text boxes are saved under separate keys, and only on OK; CancelClick
            // stores nothing.
            SettingsStore.SetValue(StringLookup.Get(1635246919), this.SecondValueBox.Text);
            SettingsStore.SetValue(StringLookup.Get(1635246974), this.FirstValueBox.Text);

            SettingsStore.SetValue(StringLookup.Get(1635246956), this.ThirdValueBox.Text);

            // DialogResult is set before Close so the code that showed the form can read OK.
            this.GetParentForm().DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GetParentForm().Close();
        }

        private void CancelClick(object x, System.Windows.RoutedEventArgs y)
        {
            this.GetParentForm().DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.GetParentForm().Close();            
        }

        internal System.Windows.Forms.Form GetParentForm()
        {
            // Same lookup as the other panels: with no presentation source or no owning
            // ElementHost, the host's spread form is returned.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            ElementHost host = System.Windows.Forms.Control.FromChildHandle(source.Handle) as ElementHost;
            if (host == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            return host.FindForm();
        }

        internal FileRecord GetRecord()
        {
            // CreatedAt is overwritten only when a date is picked; with no date, the value copied
            // in LoadRecord stays.
            if (DateInput.SelectedDate.HasValue)
            {
                record.CreatedAt = DateInput.SelectedDate.Value;
            }

            // Control values replace the copy's fields, and the same instance is returned every
            // time, so a later GetRecord call changes the object an earlier caller received.
            record.Location = SecondValueBox.Text;
            record.Reference = FirstValueBox.Text;
            record.Tag = ThirdValueBox.Text;
                                   
            record.Subject = FirstPicker.GetSelectedText();
            record.Notes = SecondPicker.GetSelectedText();
            record.Status = ThirdPicker.GetSelectedText();
            return record;
        }

        internal bool IsModified()
        {
            return isModified;
        }

        internal void SetModified(bool data)
        {
            isModified = data;
        }

        /// <summary>
        /// Shared by FirstPicker and SecondPicker; ThirdPicker has its own handler with the same
        /// effect.
        /// </summary>
        private void OnPickerTextChanged(object x, System.EventArgs y)
        {
            isModified = true;
        }

        private void OnThirdPickerTextChanged(object x, System.EventArgs y)
        {
            isModified = true;
        }

        /// <summary>
        /// Takes TextChangedEventArgs, matching the WPF TextBox.TextChanged signature, and marks
        /// the entry modified.
        /// </summary>
        private void tbx_changedEventHandler(object x, TextChangedEventArgs y)
        {
            isModified = true;
        }

        private void initLabel()
        {
            // Each label gets the translation of a looked-up key.
            TitleLabel.Text = Localizer.Translate(StringLookup.Get(1635223421));
            FirstLabel.Text = Localizer.Translate(StringLookup.Get(1635223362));
            SecondLabel.Text = Localizer.Translate(StringLookup.Get(1635223377));
            ThirdLabel.Text = Localizer.Translate(StringLookup.Get(1635247239));
            FourthLabel.Text = Localizer.Translate(StringLookup.Get(1635221920));
            ThirdPickerLabel.Text = Localizer.Translate(StringLookup.Get(1635221953));
            FirstPickerLabel.Text = Localizer.Translate(StringLookup.Get(1635253161));
        }

        internal void LoadRecord(FileRecord input)
        {
            // A fresh instance keeps the editor apart from the caller's object: GetRecord changes
            // this copy and never changes input.
            record = new FileRecord();

            record.Source = input.Source;
            record.Reference = input.Reference;
            record.Tag = input.Tag;
            record.Location = input.Location;
            record.CreatedAt = input.CreatedAt;

            record.Status = input.Status;
            record.Notes = input.Notes;
            record.Subject = input.Subject;

            record.Description = input.Description;
            record.Category = input.Category;
            record.Title = input.Title;
            record.Description = input.Description;

            
            //zugeordnete Listenfelder
            DateInput.SelectedDate = input.CreatedAt;
            // The text boxes are filled directly from input; OkClick and GetRecord read them back
            // later.
            SecondValueBox.Text = input.Location;
            FirstValueBox.Text = input.Reference;
            ThirdValueBox.Text = input.Tag;

            // A null value skips SelectText and clears the picker's text, so nothing from the
            // previous record remains.
            if (input.Subject != null) FirstPicker.SelectText(input.Subject); else FirstPicker.GetTextBox().Text = string.Empty;
            if (input.Status != null) ThirdPicker.SelectText(input.Status); else ThirdPicker.GetTextBox().Text = string.Empty;
            if (input.Notes != null) SecondPicker.SelectText(input.Notes); else SecondPicker.GetTextBox().Text = string.Empty;

            // Cleared last because setting the pickers' text above can raise TextChanged, which
            // sets the flag. This way a freshly loaded record reads as unmodified.
            isModified = false;
        }


    }
}
