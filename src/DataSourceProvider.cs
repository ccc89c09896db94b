using System.Windows.Forms;

/// <summary>
/// A window of the deck-sharing dialogs. RecordEditorDialog keeps a field of this type and
/// FormHelpLinks gives it a help page; nothing in the program opens one.
/// </summary>
internal sealed class DataSourceProvider : RoundedBackgroundForm
{
	internal DataSourceProvider()
	{
	}
}
