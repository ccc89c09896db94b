using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Owner-drawn list of folders. Each entry shows its display name; an entry whose folder is missing
/// is drawn in red.
/// </summary>
internal sealed class FolderListBox : ListBox
{
	internal FolderListBox()
	{
		this.DrawMode = DrawMode.OwnerDrawFixed;
	}

	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		e.DrawBackground();
		if (e.Index >= 0 && e.Index < this.Items.Count)
		{
			object entry = this.Items[e.Index];
			ListItem item = entry as ListItem;
			string text = (item != null) ? item.DisplayName : Convert.ToString(entry);
			Color color;
			if (item != null && !item.Exists)
			{
				color = Color.Red;
			}
			else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				color = SystemColors.HighlightText;
			}
			else
			{
				color = this.ForeColor;
			}
			using (SolidBrush brush = new SolidBrush(color))
			{
				e.Graphics.DrawString(text, e.Font, brush, e.Bounds, StringFormat.GenericDefault);
			}
		}
		e.DrawFocusRectangle();
		base.OnDrawItem(e);
	}

	/// <summary>
	/// One entry: the folder relative to its root, the text shown, and whether the folder exists.
	/// </summary>
	internal sealed class ListItem
	{
		internal string FolderName = string.Empty;

		internal string DisplayName = string.Empty;

		internal bool Exists;

		public override string ToString()
		{
			return this.DisplayName;
		}
	}
}
