/*
 * Shows a message box. Each shorter overload fills in one default and passes on: the app title as
 * caption, an OK button, the asterisk icon and the first button as default. The full overload
 * chooses between the system MessageBox and the app's own MessageDialogForm.
 */
using System;
using System.Windows.Forms;

internal sealed class MessageDialog
{
	internal MessageDialog()
	{
	}

	internal static DialogResult Show(IWin32Window owner, string text)
	{
		return MessageDialog.Show(owner, text, AppHelper.GetAppTitle());
	}

	internal static DialogResult Show(IWin32Window owner, string text, string caption)
	{
		return MessageDialog.Show(owner, text, caption, MessageBoxButtons.OK);
	}

	internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
	{
		return MessageDialog.Show(owner, text, caption, buttons, MessageBoxIcon.Asterisk);
	}

	internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		return MessageDialog.Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
	}

	internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
	{
		DialogResult result;
		// When the culture's lowercased language code equals the looked-up string, the system box
		// is shown right-aligned with right-to-left reading.
		if (Program.GetCurrentCulture().TwoLetterISOLanguageName.ToLower() == StringLookup.Get(1635251791))
		{
			result = MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
		}
		else
		{
			// Texts of up to 499 characters use the custom form, and longer ones fall back to the
			// system box. If the custom form throws, the message goes to the console and the
			// result is Cancel.
			if (text.Length < 500)
			{
				try
				{
					MessageDialogForm dialog = new MessageDialogForm();
					dialog.Text = caption;
					dialog.SetMessage(text);
					dialog.SetDefaultButton(defaultButton);
					dialog.SetIcon(icon);
					dialog.SetButtons(buttons);
					result = dialog.ShowDialog(owner);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					result = DialogResult.Cancel;
				}
			}
			else
			{
				result = MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
			}
		}
		return result;
	}
}
