using System.Windows.Controls;
using System.Windows.Media;

namespace App
{
    /// <summary>
    /// Title strip of a window: an icon and the window's title. The icon is the application
    /// resource named after the IconKind value.
    /// </summary>
    public sealed partial class ToolbarControl : UserControl
    {
        public ToolbarControl()
        {
            InitializeComponent();
        }

        internal void SetTitle(string text, IconKind icon)
        {
            this.TitleText.Text = text;
            this.IconImage.Source = this.TryFindResource(icon.ToString()) as ImageSource;
        }

        internal void SetCaption(string text, IconKind icon)
        {
            this.SetTitle(text, icon);
        }

        internal void InitControl(string text, IconKind icon)
        {
            this.SetTitle(text, icon);
        }

        public enum IconKind
        {
            READING_ICON,
            SUBSET_ICON,
            COMPARE_CARDS_ICON,
            DECKS_ICON,
            SPREADS_ICON,
            COLLECTION_ICON,
            SCREEN_IMAGE_ICON,
            PROFILE_ICON,
            OPTIONS_ICON
        }
    }
}
