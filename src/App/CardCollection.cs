using System.Collections.Generic;
using System.IO;

namespace App
{
    /// <summary>
    /// Checks the open deck's card images against the tarot card list: a card whose image file
    /// is missing, or is not a readable image, is reported with its name.
    /// </summary>
    internal static class CardCollection
    {
        internal sealed class CardFlags
        {
            internal bool IsMissing;

            internal bool IsInvalid;

            /// <summary>
            /// The card number the image file stands for.
            /// </summary>
            internal string ExpectedName = string.Empty;

            /// <summary>
            /// The image file found for it; empty when none was.
            /// </summary>
            internal string FoundName = string.Empty;
        }

        internal sealed class CardEntry
        {
            internal string Name = string.Empty;

            internal List<CardFlags> Entries = new List<CardFlags>();
        }

        internal static int GetExpectedCount()
        {
            return CardCatalog.GetStandardNames().Length;
        }

        internal static List<CardEntry> GetMissingCards()
        {
            List<CardEntry> cards = new List<CardEntry>();
            string[] names = CardCatalog.GetStandardNames();
            string deck = AppHelper.MainForm.GetDeckFolderName();
            for (int index = 0; index < names.Length; index++)
            {
                CardFlags flags = new CardFlags();
                flags.ExpectedName = index.ToString();
                string file = AppHelper.GetCardImageFile(deck, index, false);
                if (file == string.Empty)
                {
                    flags.IsMissing = true;
                }
                else
                {
                    flags.FoundName = Path.GetFileName(file);
                    flags.IsInvalid = !IsReadableImage(file);
                }
                if (flags.IsMissing || flags.IsInvalid)
                {
                    CardEntry card = new CardEntry();
                    card.Name = names[index];
                    card.Entries.Add(flags);
                    cards.Add(card);
                }
            }
            return cards;
        }

        private static bool IsReadableImage(string file)
        {
            try
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(file))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
