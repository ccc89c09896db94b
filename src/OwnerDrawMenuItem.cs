using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class OwnerDrawMenuItem : System.Windows.Forms.MenuItem
{
	private static int itemHeight;
	private Bitmap icon;
	private bool rightToLeft;
	private string shortcutText = string.Empty;

	internal OwnerDrawMenuItem()
	{
		OwnerDraw = true;
	}
	internal OwnerDrawMenuItem(string text) : base(text)
	{
		OwnerDraw = true;
	}
	internal OwnerDrawMenuItem(string text, EventHandler onClick) : base(text, onClick)
	{
		OwnerDraw = true;
	}
	internal OwnerDrawMenuItem(string text, EventHandler onClick, Shortcut shortcut) : base(text, onClick, shortcut)
	{
		OwnerDraw = true;
	}
	internal OwnerDrawMenuItem(string text, EventHandler onClick, Bitmap bitmapShortcut, Shortcut shortcut, bool enabled, bool visible) : base(text, onClick, shortcut)
	{
		OwnerDraw = true;
		icon = bitmapShortcut;
		Enabled = enabled;
		Visible = visible;
	}

	private static ColorScheme colorScheme = ColorScheme.GetCurrent();
	private static Color menuBackColor = colorScheme.GetMenuBackColor();
	private static Color marginColor = colorScheme.GetMarginColor();
	private static Color selectionColor = colorScheme.GetSelectionColor();
	private static Color borderColor = colorScheme.GetBorderColor();
	private static int iconWidth = System.Windows.Forms.SystemInformation.SmallIconSize.Width + 5;
	private static bool colorsDirty = false;
	private static int glyphSize = 16;
	private static int marginWidth = iconWidth + 5;

	internal Bitmap GetIcon()
	{
		return icon;
	}

	internal void SetIcon(Bitmap value)
	{
		icon = value;
	}

	internal bool GetRightToLeft()
	{
		return rightToLeft;
	}

	internal void SetRightToLeft(bool value)
	{
		rightToLeft = value;
	}

	internal string GetShortcutText()
	{
		return shortcutText;
	}

	internal void SetShortcutText(string value)
	{
		shortcutText = value;
	}

	private void RefreshColors()
	{
		var scheme = ColorScheme.GetCurrent();
		menuBackColor = scheme.GetMenuBackColor();
		marginColor = scheme.GetMarginColor();
		selectionColor = scheme.GetSelectionColor();
		borderColor = scheme.GetBorderColor();
		colorsDirty = false;
	}

	private void DrawBackground(System.Drawing.Graphics graphics, Rectangle bounds, DrawItemState state, bool isMainMenu, bool isIconChecked)
	{
		bool isSelected = ((state & DrawItemState.Selected) > 0);
		Brush marginBrush = new SolidBrush(marginColor);
		try
		{
			Brush selectionBrush = new SolidBrush(selectionColor);
			try
			{
				Brush backBrush = new SolidBrush(menuBackColor);
				try
				{
					if (isSelected || (state & DrawItemState.HotLight) > 0)
					{
						if (isMainMenu && isSelected)
						{
							bounds.Inflate(-1, 0);
							graphics.FillRectangle(marginBrush, bounds);
							ControlPaint.DrawBorder3D(graphics, bounds.Left, bounds.Top, bounds.Width, bounds.Height, Border3DStyle.Flat, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right);
						}
						else if (Enabled)
						{
							graphics.FillRectangle(selectionBrush, bounds);
							graphics.DrawRectangle(new Pen(borderColor), bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
						}
						else
						{
							if (!rightToLeft)
							{
								graphics.FillRectangle(marginBrush, bounds);
								bounds.X += marginWidth;
								bounds.Width -= marginWidth;
								graphics.FillRectangle(backBrush, bounds);
							}
							else
							{
								graphics.FillRectangle(backBrush, bounds);
								bounds.X = bounds.Width - marginWidth;
								bounds.Width = marginWidth;
								graphics.FillRectangle(marginBrush, bounds);
							}
						}
					}
					else
					{
						if (!isMainMenu)
						{
							if (!rightToLeft)
							{
								graphics.FillRectangle(marginBrush, bounds);
								bounds.X += marginWidth;
								bounds.Width -= marginWidth;
								graphics.FillRectangle(backBrush, bounds);
							}
							else
							{
								graphics.FillRectangle(backBrush, bounds);
								bounds.X = bounds.Width - marginWidth;
								bounds.Width = marginWidth;
								graphics.FillRectangle(marginBrush, bounds);
							}
						}
						else
						{
							graphics.FillRectangle(SystemBrushes.Control, bounds);
						}
					}
				}
				finally
				{
					((IDisposable) backBrush).Dispose();
				}
			}
			finally
			{
				((IDisposable) selectionBrush).Dispose();
			}
		}
		finally
		{
			((IDisposable) marginBrush).Dispose();
		}
	}

	private void DrawCheckMark(Graphics graphics, Rectangle bounds, bool state)
	{
		int top = 0;
		int left = 0;
		if (!rightToLeft)
		{
			top = bounds.Top + (itemHeight - glyphSize) / 2;
			left = bounds.Left + (marginWidth - glyphSize) / 2;
		}
		else
		{
			top = bounds.Top + (itemHeight - glyphSize) / 2;
			left = bounds.Width - marginWidth + (marginWidth - glyphSize) / 2;
		}
		ControlPaint.DrawMenuGlyph(graphics, new Rectangle(left, top, glyphSize, glyphSize), MenuGlyph.Checkmark);
		graphics.DrawRectangle(new Pen(borderColor), left - 1, top - 1, glyphSize + 1, glyphSize + 1);
	}

	private void DrawIcon(Graphics graphics, Rectangle bounds, bool state)
	{
		Color transparentColor = Color.FromArgb(0, 128, 128);
		icon.MakeTransparent(transparentColor);
		int top = 0;
		int left = 0;
		if (!rightToLeft)
		{
			top = bounds.Top + (itemHeight - glyphSize) / 2;
			left = bounds.Left + (marginWidth - glyphSize) / 2;
		}
		else
		{
			top = bounds.Top + (itemHeight - glyphSize) / 2;
			left = bounds.Width - marginWidth + (marginWidth - glyphSize) / 2;
		}
		if (Enabled)
		{
			if (state)
			{
				ControlPaint.DrawImageDisabled(graphics, icon, left + 1, top, Color.Black);
				graphics.DrawImage(icon, left, top - 1);
			}
			else
			{
				graphics.DrawImage(icon, left + 1, top);
			}
		}
		else
		{
			ControlPaint.DrawImageDisabled(graphics, icon, left + 1, top, SystemColors.HighlightText);
		}
	}

	private void DrawSeparator(Graphics graphics, Rectangle bounds)
	{
		int y = bounds.Y + (bounds.Height / 2);
		graphics.DrawLine(new Pen(SystemColors.ControlDark), bounds.X + iconWidth + 7, y, bounds.X + bounds.Width - 2, y);
	}

	private void DrawText(Graphics graphics, Rectangle bounds, string shortcut, bool topLevel, DrawItemState state)
	{
		string text;
		Brush brush;
		StringFormat format = new StringFormat();
		text = Text;
		int x;
		int y;
		Color color;
		bool white;
		bool black;
		int start;
		int top;
		bool noAccelerator = ((state & DrawItemState.NoAccelerator) > 0);
		format.HotkeyPrefix = (noAccelerator ? System.Drawing.Text.HotkeyPrefix.Hide : System.Drawing.Text.HotkeyPrefix.Show);
		black = false;
		white = false;
		color = SystemColors.Control;
		int controlArgb = color.ToArgb();
		color = Color.FromArgb(255, 0, 0, 0);
		if (controlArgb == color.ToArgb())
		{
			black = true;
		}
		color = SystemColors.Control;
		int controlArgbWhite = color.ToArgb();
		color = Color.FromArgb(255, 255, 255, 255);
		if (controlArgbWhite == color.ToArgb())
		{
			white = true;
		}
		string originalText = text;
		if (topLevel)
		{
			start = text.IndexOf("&");
			if (start != -1)
			{
				text = text.Remove(start, 1);
			}
		}
		int textWidth = (int) graphics.MeasureString(text, System.Windows.Forms.SystemInformation.MenuFont).Width;
		if (!rightToLeft)
		{
			if (topLevel)
			{
				x = bounds.Left + ((bounds.Width - textWidth) / 2);
			}
			else
			{
				x = bounds.Left + (iconWidth + 10);
			}
		}
		else if (topLevel)
		{
			x = bounds.Width - iconWidth - 10;
		}
		else
		{
			x = bounds.Width - iconWidth - 10;
		}
		if (topLevel)
		{
			y = 2;
		}
		else
		{
			y = 4;
		}
		top = bounds.Top + y;
		brush = null;
		if (!Enabled)
		{
			brush = new SolidBrush(Color.FromArgb(120, System.Drawing.SystemColors.MenuText));
		}
		else if (black)
		{
			brush = new SolidBrush(Color.FromArgb(255, System.Drawing.SystemColors.MenuText));
		}
		else
		{
			brush = new SolidBrush(Color.Black);
		}
		if (white)
		{
			if (((state & DrawItemState.HotLight) > 0) || (((state & DrawItemState.Selected) > 0) && !topLevel))
			{
				brush = new SolidBrush(Color.FromArgb(255, Color.White));
			}
		}
		if (topLevel)
		{
			text = originalText;
		}
		if (!rightToLeft)
		{
			graphics.DrawString(text, SystemInformation.MenuFont, brush, x, top, format);
		}
		else
		{
			format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			graphics.DrawString(text, System.Windows.Forms.SystemInformation.MenuFont, brush, x, top, format);
		}
		if (!topLevel)
		{
			if (!rightToLeft)
			{
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
				graphics.DrawString(shortcut, System.Windows.Forms.SystemInformation.MenuFont, brush, bounds.Width - 10, bounds.Top + y, format);
			}
			else
			{
				graphics.DrawString(shortcut, System.Windows.Forms.SystemInformation.MenuFont, brush, 10, bounds.Top + y);
			}
		}
	}

	internal static void MarkColorsDirty()
	{
		colorsDirty = true;
	}


	protected override void OnMeasureItem(System.Windows.Forms.MeasureItemEventArgs e)
	{
		base.OnMeasureItem(e);

		if (Shortcut != Shortcut.None)
		{
			string keyText = string.Empty;
			int shortVal = (int) Shortcut;
			int shortKey = shortVal & 0xFF;
			if ((0x20000 & shortVal) > 0)
			{
				keyText += "Shift+";
			}
			if ((0x10000 & shortVal) > 0)
			{
				keyText += "Ctrl+";
			}
			if ((0x40000 & shortVal) > 0)
			{
				keyText += "Alt+";
			}
			if (shortKey >= 0x70 && shortKey <= 0x7B) // F1-F12
			{
				keyText += "F" + (shortKey - 0x70 + 1);
			}
			else if (Shortcut == Shortcut.Del)
			{
				keyText += "Del";
			}
			else
			{
				keyText += (char) shortKey;
			}

			shortcutText = keyText;
		}

		if (Text == "-")
		{
			e.ItemHeight = 8;
			e.ItemWidth = 4;
			return;
		}

		bool isMainMenu = (Parent == Parent.GetMainMenu());
		string str = shortcutText;
		if (isMainMenu)
		{
			str = string.Empty;
		}

		int width = (int) e.Graphics.MeasureString(Text + str, SystemInformation.MenuFont).Width;

		e.ItemHeight = System.Windows.Forms.SystemInformation.MenuHeight + 4;
		if (isMainMenu)
		{
			e.ItemWidth = width - 5;
		}
		else
		{
			e.ItemWidth = Math.Max(160, width + 50);
		}

		itemHeight = e.ItemHeight;
	}

	protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
	{
		if (colorsDirty)
		{
			RefreshColors();
		}

		base.OnDrawItem(e);
		System.Drawing.Graphics graphics = e.Graphics;
		System.Drawing.Rectangle bounds = e.Bounds;
		bool isSelected = ((e.State & DrawItemState.Selected) > 0);
		bool isMainMenu= (Parent == Parent.GetMainMenu());
		bool hasIcon = icon != null;
		DrawBackground(graphics, bounds, e.State, isMainMenu, hasIcon);

		if (hasIcon)
		{
			DrawIcon(graphics, bounds, isSelected);
		}
		else if (Checked)
		{
			DrawCheckMark(graphics, bounds, isSelected);
		}

		if (Text == "-")
		{
			DrawSeparator(graphics, bounds);
			return;
		}

		DrawText(graphics, bounds, shortcutText, isMainMenu, e.State);
	}
}
