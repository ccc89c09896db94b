/// <summary>
/// What names a stack file's cards. The order is that of the source combo box, whose index is
/// cast to this type.
/// </summary>
public enum SourceKind
{
	Tarot,
	PlayingCards,
	Numbered,
	DeckNames
}
