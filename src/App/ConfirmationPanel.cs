/*
 * A WPF panel, hosted inside a Windows Forms window, that shows a message, an OK button and a
 * remember check box. Clicking OK sets its owner form's DialogResult to OK, which ends a modally
 * shown dialog. The constructor localizes the labels, sets the button image and paints the frame
 * border from a stored colour setting. When a host exists, it also subscribes to the main form's
 * refresh event so the border is repainted on every refresh. Callers fill and read the message and
 * the remember state through the internal accessors after construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WinForms = System.Windows.Forms;



namespace App
{
    /// <summary>
    /// Interaction logic for update_user_app_registration_dialog.xaml
    /// </summary>

    public sealed partial class ConfirmationPanel : UserControl
    {

        public ConfirmationPanel()
        {
            InitializeComponent();
           
            this.OkButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new  System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635227303))));

            this.set_language();

            this.OkButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635226090))));

           
                    if (AppHelper.Host != null)
                    {
                        // Without a host no handler is attached, and the border colour is applied
                        // only once, by the call below.
                        AppHelper.Host.GetMainForm().AttachRefreshHandler(new System.EventHandler(control_BackGround_UI));
                    }
                
             
            // The refresh handler fires only on later refreshes, so the colour is applied here
            // once for the first display.
            control_BackGround_UI();            
        }

        private void control_BackGround_UI(object o, EventArgs e)
        {
            this.control_BackGround_UI();
        }

        private void control_BackGround_UI()
        {
            try
            {
                // The setting holds an ARGB integer as text; when it is absent the default is
                // DarkSlateGray's ARGB value converted to a string. That text goes through ToInt,
                // then FromArgb, then conversion to a WPF colour.
                System.Windows.Media.Color background_color = WpfInteropHelper.ToDrawingColor(System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
                // Any failure in reading or converting the colour is swallowed by the empty catch,
                // so the border keeps whatever brush it already had.
                this.FrameBorder.BorderBrush = new System.Windows.Media.SolidColorBrush(background_color);
            }
            catch
            {
            }
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {           
           this.GetOwnerForm().DialogResult = System.Windows.Forms.DialogResult.OK;            
        }

        internal bool IsRemembered()
        {
                   // An indeterminate (null) check state counts as not remembered.
                   return this.RememberCheck.IsChecked.GetValueOrDefault();            
        }

        internal void SetRemembered( bool checked_by_user)
        {
            this.RememberCheck.IsChecked = checked_by_user;
        }

        internal WinForms.Form GetOwnerForm()
        {
            // The panel has no presentation source until it is shown, and then the main form is
            // used as the owner.
            System.Windows.Interop.HwndSource hwnd_source = System.Windows.PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (hwnd_source == null)
            {
                return AppHelper.Host.GetMainForm();
            }

            // Looks up the WinForms ElementHost that owns the WPF window handle, so the form that
            // actually contains the panel is returned rather than the main form.
            System.Windows.Forms.Integration.ElementHost host = System.Windows.Forms.Control.FromChildHandle(hwnd_source.Handle) as System.Windows.Forms.Integration.ElementHost;
            
            if (host == null)
            {
                return AppHelper.Host.GetMainForm();
            }
         
            return host.FindForm();
        }

        internal string GetMessage()
        {
            return this.MessageText.Text;
        }

        internal void SetMessage(string text)
        {
            this.MessageText.Text = text;
        }

        private void set_language()
        {
            this.RememberCheck.Content = Localizer.GetString(StringLookup.Get(1635227157));
            this.OkButton.Content = Localizer.GetString(StringLookup.Get(1635227194));
        }
    }
}
