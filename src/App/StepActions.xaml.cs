using System.Windows.Controls;

namespace App
{
    /// <summary>
    /// One editable value of a record; its text box is the value.
    /// </summary>
    public sealed partial class StepActions : UserControl
    {
        public StepActions()
        {
            InitializeComponent();
        }

        internal TextBox GetTextBox()
        {
            return this.ValueBox;
        }

        internal void SelectText(string text)
        {
            this.ValueBox.Text = text;
        }

        internal string GetSelectedText()
        {
            return this.ValueBox.Text;
        }
    }
}
