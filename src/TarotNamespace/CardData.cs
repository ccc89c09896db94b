namespace TarotNamespace
{
    /// <summary>
    /// One card of a reading: the card's number in the deck and whether it lies inverted.
    /// </summary>
    internal sealed class CardData
    {
        internal int CardID;

        internal bool Inverted;
    }
}
