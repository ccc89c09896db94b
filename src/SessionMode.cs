/// <summary>
/// The kind of session a deck window holds. Translation and proof windows are never saved.
/// </summary>
internal enum SessionMode
{
	Normal,
	Translation,
	Proof
}
