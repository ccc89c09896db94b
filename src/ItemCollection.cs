using System.Collections;

internal sealed class ItemCollection : CollectionBase
{
	internal void AppendItem(NoteWindow item)
	{
		List.Add(item);
	}

	internal void RemoveItemAt(int index)
	{
		// An out-of-range index shows a message and returns without throwing, unlike GetItem.
		if (index > Count - 1 || index < 0)
		{
			MessageDialog.Show(AppHelper.MainWindow, StringLookup.Get(1635196568));
			return;
		}
		List.RemoveAt(index);
	}

	internal NoteWindow GetItem(int index)
	{
		return (NoteWindow)List[index];
	}
}
