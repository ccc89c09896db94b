/*
 * Hosts a WPF message box inside a Windows Forms form and returns the clicked button as a WinForms
 * DialogResult. The caller configures it through SetMessage, SetButtons, SetIcon, SetDefaultButton
 * and SetButtonLabels. It then reads GetResult after the host form closes. The buttons field, set
 * by SetButtons, is state shared with the three click handlers, which map each button position to
 * a result for the current layout. A click writes that result to the host form's DialogResult.
 * Setting DialogResult on a form shown with ShowDialog ends the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Forms.Integration;
using DialogResult = System.Windows.Forms.DialogResult;
using Form = System.Windows.Forms.Form;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace App;

public sealed partial class MessageBoxControl : UserControl
{
    private string message;

    /// <summary>
    /// Starts as Cancel, so a form closed without any button click reports Cancel.
    /// </summary>
    private DialogResult result = DialogResult.Cancel;

    private MessageBoxButtons buttons;

    /// <summary>
    /// Keeps the override cursor that was active at construction, such as a wait cursor, because
    /// the constructor clears it so the dialog shows the normal pointer.
    /// </summary>
    private Cursor savedCursor;

    private string yesText;

    private string noText;

    private string cancelText;

    private string okText;

    public MessageBoxControl()
    {
        InitializeComponent();
        // Runs before SetButtons can be called, because SetButtons copies these cached texts onto
        // the buttons.
        LoadButtonTexts();
        if (Mouse.OverrideCursor != null)
        {
            savedCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = null;
        }
        if (AppHelper.MainWindow != null)
        {
            // Only when AppHelper.MainWindow exists is the handler registered, so without it the border
            // color is applied once and not refreshed.
            AppHelper.MainWindow.GetSpreadForm().AddThemeChanged(OnBorderColorChanged);
        }
        // Applies the colour once at construction; later theme changes reach OnBorderColorChanged
        // only through the handler registered above.
        ApplyBorderColor();
    }

    private void OnBorderColorChanged(object sender, EventArgs e)
    {
        ApplyBorderColor();
    }

    private void ApplyBorderColor()
    {
        try
        {
            // Reads the stored colour as an ARGB integer string. When the setting is absent, the
            // default is DarkSlateGray.ToArgb(), which is 0xFF2F4F4F, stored as "-13676721" and
            // converted back to the same colour. A value that fails to parse or convert throws,
            // and the empty catch leaves the previous brush in place.
            global::System.Windows.Media.Color borderColor = WpfInteropHelper.ToMediaColor(global::System.Drawing.Color.FromArgb(AppHelper.ToInt(SettingsStore.GetValue(StringLookup.Get(1635225788), global::System.Drawing.Color.DarkSlateGray.ToArgb().ToString()))));
            frameBorder.BorderBrush = new SolidColorBrush(borderColor);
        }
        catch
        {
        }
    }

    private void Button1_Click(object sender, RoutedEventArgs e)
    {
        // Button1 is always the affirmative choice: OK, Yes or Retry. Any other enum value leaves
        // result unchanged.
        switch (buttons)
        {
        case MessageBoxButtons.OK:
        case MessageBoxButtons.OKCancel:
            result = DialogResult.OK;
            break;
        case MessageBoxButtons.YesNoCancel:
        case MessageBoxButtons.YesNo:
            result = DialogResult.Yes;
            break;
        case MessageBoxButtons.RetryCancel:
            result = DialogResult.Retry;
            break;
        }
        // This write is what closes a modal host form; GetResult later returns the same value.
        FindHostForm().DialogResult = result;
    }

    private void Button2_Click(object sender, RoutedEventArgs e)
    {
        // For an OK layout button2 is collapsed, so the switch has no OK case.
        switch (buttons)
        {
        case MessageBoxButtons.OKCancel:
            result = DialogResult.Cancel;
            break;
        case MessageBoxButtons.YesNoCancel:
        case MessageBoxButtons.YesNo:
            result = DialogResult.No;
            break;
        case MessageBoxButtons.RetryCancel:
            result = DialogResult.Cancel;
            break;
        }
        FindHostForm().DialogResult = result;
    }

    private void Button3_Click(object sender, RoutedEventArgs e)
    {
        // SetButtons keeps button3 visible only for YesNoCancel; for any other layout the click
        // reports whatever result already holds.
        if (buttons == MessageBoxButtons.YesNoCancel)
        {
            result = DialogResult.Cancel;
        }
        FindHostForm().DialogResult = result;
    }

    /// <summary>
    /// When the control is not hosted through an ElementHost, AppHelper.MainWindow.GetSpreadForm()
    /// is used as the form to close, and AppHelper.MainWindow must then be non-null.
    /// </summary>
    internal Form FindHostForm()
    {
        // The WPF content of an ElementHost lives in an HwndSource whose handle is a child window
        // of that host. Resolving the handle back to the ElementHost gives the containing WinForms
        // form.
        if (PresentationSource.FromVisual(this) is not HwndSource hwndSource)
        {
            return AppHelper.MainWindow.GetSpreadForm();
        }
        if (System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) is not ElementHost elementHost)
        {
            return AppHelper.MainWindow.GetSpreadForm();
        }
        return elementHost.FindForm();
    }

    internal void SetMessage(string text)
    {
        message = text;
        messageTextBlock.Text = message;
    }

    internal DialogResult GetResult()
    {
        return result;
    }

    internal void SetButtonLabels(string first, string second, string third)
    {
        // These labels replace those chosen by SetButtons only when called after it, because
        // SetButtons overwrites Content.
        button1.Content = first;
        button2.Content = second;
        button3.Content = third;
    }

    internal void SetDefaultButton(MessageBoxDefaultButton defaultButton)
    {
        // Gives keyboard focus to the chosen button and draws the yellow highlight on its border.
        // A value outside Button1 to Button3 leaves focus and colours unchanged.
        switch (defaultButton)
        {
        case MessageBoxDefaultButton.Button1:
            button1.Focus();
            button1Border.BorderBrush = System.Windows.Media.Brushes.Yellow;
            button1Border.Background = System.Windows.Media.Brushes.PaleGoldenrod;
            break;
        case MessageBoxDefaultButton.Button2:
            button2.Focus();
            button2Border.BorderBrush = System.Windows.Media.Brushes.Yellow;
            button2Border.Background = System.Windows.Media.Brushes.PaleGoldenrod;
            break;
        case MessageBoxDefaultButton.Button3:
            button3Border.BorderBrush = System.Windows.Media.Brushes.Yellow;
            button3Border.Background = System.Windows.Media.Brushes.PaleGoldenrod;
            button3.Focus();
            break;
        }
    }

    private void LoadButtonTexts()
    {
        // Each label is translated first; any translation containing the marker string from
        // StringLookup is replaced with a fixed string instead.
        yesText = Localizer.Translate(StringLookup.Get(1635246024));
        noText = Localizer.Translate(StringLookup.Get(1635246069));
        okText = Localizer.Translate(StringLookup.Get(1635226995));
        cancelText = Localizer.Translate(StringLookup.Get(1635227000));
        if (yesText.IndexOf(StringLookup.Get(1635246050)) != -1)
        {
            yesText = StringLookup.Get(1635246060);
        }
        if (noText.IndexOf(StringLookup.Get(1635246050)) != -1)
        {
            noText = StringLookup.Get(1635246069);
        }
        if (okText.IndexOf(StringLookup.Get(1635246050)) != -1)
        {
            okText = StringLookup.Get(1635226995);
        }
        if (cancelText.IndexOf(StringLookup.Get(1635246050)) != -1)
        {
            cancelText = StringLookup.Get(1635227000);
        }
    }

    internal void SetButtons(MessageBoxButtons messageBoxButtons)
    {
        // Stored for the click handlers, which need the same layout to map positions to results.
        buttons = messageBoxButtons;
        switch (messageBoxButtons)
        {
        case MessageBoxButtons.OK:
            button2.Visibility = Visibility.Collapsed;
            button3.Visibility = Visibility.Collapsed;
            button1.Content = okText;
            break;
        case MessageBoxButtons.OKCancel:
            button3.Visibility = Visibility.Collapsed;
            button1.Content = okText;
            button2.Content = cancelText;
            break;
        case MessageBoxButtons.YesNo:
            button3.Visibility = Visibility.Collapsed;
            button1.Content = yesText;
            button2.Content = noText;
            break;
        case MessageBoxButtons.RetryCancel:
            // The Retry label is translated here each time and not cached with the others. It is
            // used without the marker-string check.
            button1.Content = Localizer.Translate(StringLookup.Get(1635245850));
            button2.Content = cancelText;
            button3.Visibility = Visibility.Collapsed;
            break;
        case MessageBoxButtons.YesNoCancel:
            button1.Content = yesText;
            button2.Content = noText;
            button3.Content = cancelText;
            break;
        }
    }

    internal void SetIcon(MessageBoxIcon icon)
    {
        // The aliases Error and Stop share the value of Hand, Warning that of Exclamation, and
        // Information that of Asterisk, so those values are covered too. None leaves the image
        // unchanged.
        switch (icon)
        {
        case MessageBoxIcon.Hand:
        {
            // FindResource throws when the key is missing; the type test only skips a resource
            // that is not a DrawingImage.
            if (FindResource(StringLookup.Get(1635245913)) is DrawingImage handImage)
            {
                iconImage.Source = handImage;
            }
            break;
        }
        case MessageBoxIcon.Question:
        {
            if (FindResource(StringLookup.Get(1635245861)) is DrawingImage questionImage)
            {
                iconImage.Source = questionImage;
            }
            break;
        }
        case MessageBoxIcon.Exclamation:
        {
            if (FindResource(StringLookup.Get(1635245878)) is DrawingImage exclamationImage)
            {
                iconImage.Source = exclamationImage;
            }
            break;
        }
        case MessageBoxIcon.Asterisk:
        {
            if (FindResource(StringLookup.Get(1635245830)) is DrawingImage asteriskImage)
            {
                iconImage.Source = asteriskImage;
            }
            break;
        }
        }
    }
}
