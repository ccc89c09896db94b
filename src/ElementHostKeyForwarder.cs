/*
 * Intercepts arrow and Enter keys before the normal key handling of the hosted content and turns
 * them into Navigate calls on the hosted EditorView. Other keys follow the default ElementHost
 * path.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using App;

public sealed class ElementHostKeyForwarder : ElementHost
{
	public ElementHostKeyForwarder()
	{
	}

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
	public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (Child == null)
		{
			return false;
		}
		// The cast throws InvalidCastException if the hosted child is not an EditorView.
		EditorView editorView = (EditorView)(object)Child;
		// Returning true marks the key as handled, so it goes no further.
		switch (keyData)
		{
		case Keys.Left:
			editorView.Navigate(DeckStyle.NavigationDirection.Left);
			return true;
		case Keys.Return:
			editorView.Navigate(DeckStyle.NavigationDirection.Enter);
			return true;
		case Keys.Right:
			editorView.Navigate(DeckStyle.NavigationDirection.Right);
			return true;
		case Keys.Down:
			editorView.Navigate(DeckStyle.NavigationDirection.Down);
			return true;
		case Keys.Up:
			editorView.Navigate(DeckStyle.NavigationDirection.Up);
			return true;
		default:
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
