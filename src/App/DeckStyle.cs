using System.Collections.Generic;
using System.Globalization;

namespace App
{
    /// <summary>
    /// A shown spread of pages: the pages in their order (a page's index is its place in that
    /// order), the current page, a position and a speed, and how the pages are laid out.
    /// </summary>
    public sealed class DeckStyle
    {
        private readonly List<PageThumbnail> items = new List<PageThumbnail>();

        private int current;

        private double position;

        private SpeedMode speed = SpeedMode.Slow;

        private StyleKind kind = StyleKind.Standard;

        private SpreadLayout layout = SpreadLayout.Single;

        private bool editing;

        internal List<PageThumbnail> GetItems()
        {
            return this.items;
        }

        internal int GetCurrent()
        {
            return this.current;
        }

        internal double GetPosition()
        {
            return this.position;
        }

        internal void Step(double delta, double from)
        {
            this.position = from + delta;
        }

        /// <summary>
        /// Moves to the previous or the next page; it stays on the first or the last one.
        /// </summary>
        internal void Seek(SeekMode mode)
        {
            if (mode == SeekMode.Backward)
            {
                if (this.current > 0)
                {
                    this.current--;
                }
            }
            else if (this.current < this.items.Count - 1)
            {
                this.current++;
            }
        }

        internal void SetSpeed(SpeedMode mode)
        {
            this.speed = mode;
        }

        /// <summary>
        /// Logs the page count, the current page, the position and the speed.
        /// </summary>
        internal void RunDiagnostics()
        {
            ErrorReporter.LogError(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", this.items.Count, this.current, this.position, this.speed));
        }

        internal StyleKind GetKind()
        {
            return this.kind;
        }

        internal SpreadLayout GetSpreadLayout()
        {
            return this.layout;
        }

        internal bool IsEditing()
        {
            return this.editing;
        }

        internal int GetIndex(PageThumbnail page)
        {
            return this.items.IndexOf(page);
        }

        internal void SetIndex(PageThumbnail page, int index)
        {
            this.items.Remove(page);
            this.items.Insert(index, page);
        }

        public enum NavigationDirection
        {
            Left,
            Enter,
            Right,
            Down,
            Up
        }

        public enum SeekMode
        {
            Backward,
            Forward
        }

        public enum SpeedMode
        {
            Fast,
            Slow
        }

        public enum SpreadLayout
        {
            Single,
            Double
        }

        public enum StyleKind
        {
            Standard,
            Custom
        }
    }
}
