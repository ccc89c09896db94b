using System;
using System.Windows;
using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// One section of the notes layout: its state, the rich text it adds, a "show" tick
    /// (secondary) and a "both/format" tick (primary). Handlers added with AddChangedHandler hear
    /// every edit of the text and every tick.
    /// </summary>
    public sealed partial class ChoicePage : UserControl
    {
        private PageState state;

        private EventHandler changed;

        public ChoicePage()
        {
            InitializeComponent();
            this.ActionsPane.TextChanged += this.OnTextChanged;
        }

        internal void ApplyState(PageState value)
        {
            this.state = value;
            this.HeaderText.Text = Localizer.Translate(value.ToString());
        }

        internal PageState GetState()
        {
            return this.state;
        }

        internal void AddChangedHandler(EventHandler handler)
        {
            this.changed = (EventHandler)Delegate.Combine(this.changed, handler);
        }

        internal ContentPane GetActions()
        {
            return this.ActionsPane;
        }

        /// <summary>
        /// Gives the editor's document the form a save and a later load give it, so text taken
        /// from it now is the text that is read back.
        /// </summary>
        internal void RunActions()
        {
            this.ActionsPane.SetContent(this.ActionsPane.GetXaml());
        }

        internal void SetPrimaryChecked(bool value)
        {
            this.PrimaryBox.IsChecked = value;
        }

        internal bool GetPrimaryChecked()
        {
            return this.PrimaryBox.IsChecked == true;
        }

        internal void SetSecondaryChecked(bool value)
        {
            this.SecondaryBox.IsChecked = value;
        }

        internal bool GetSecondaryChecked()
        {
            return this.SecondaryBox.IsChecked == true;
        }

        private void OnCheckChanged(object sender, RoutedEventArgs e)
        {
            this.RaiseChanged();
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            this.RaiseChanged();
        }

        private void RaiseChanged()
        {
            if (this.changed != null)
            {
                this.changed(this, EventArgs.Empty);
            }
        }

        internal enum PageState
        {
            Result,
            Character,
            Present,
            Control,
            Outcome
        }
    }
}
