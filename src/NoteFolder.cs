/// <summary>
/// Where a note shown in the notes popup or edited in NotesForm comes from.
/// </summary>
public enum NoteFolder
{
	SpreadNotesWizard,
	SpreadNotesRuntime,
	ReadingNotesRuntime,
	ReadingNotesWizard,
	LwbNotes,
	PersonalNotes,
	UniversalNotes,
	CompareCards
}
