/*
 * Provides a navigation bar, hosted in a Windows Forms window, that pages through the parent
 * MainForm7's deck. Its buttons move the current page back, forward or to a random index, or
 * trigger a preview rebuild or a push of the selected paths, and most follow a page change with a
 * preview refresh. Every handler reaches that form through GetParentForm, which goes from this WPF
 * visual to its HwndSource, then to the ElementHost owning that handle, then to its Form, and
 * falls back to the host's spread form. GetSelectedMode, GetResult, SetResult, UpdatePosition and
 * UpdateButtons are internal entry points that let outside code read the mode and result and set
 * the button states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using TarotNamespace;

namespace App
{
    /// <summary>
    /// Interaction logic for DeckNavigationPanel.xaml
    /// </summary>
    public sealed partial class DeckNavigationPanel : UserControl
    {
        public DeckNavigationPanel()
        {
            //als erstes Resource laden sonst get failure
            InitializeComponent();

            //in designer würfe an dieser stelle exception aus, daher
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime || System.Diagnostics.Process.GetCurrentProcess().ProcessName == StringLookup.Get(1635227534)) 
            {
                // Returning here in the designer, or in the process matched by the looked-up name,
                // leaves only the XAML layout and skips the settings read, the labels and the
                // button images below.
                return;
            }

            // The box is checked only when the stored value equals the looked-up 'on' string. The
            // default passed to GetValue is the same string BlipEditorCheckChanged writes when the
            // box is unchecked.
            RememberCheck.IsChecked = System.Convert.ToString(SettingsStore.GetValue(StringLookup.Get(1635227579), StringLookup.Get(1635227605))) == StringLookup.Get(1635227585) ? true : false;
            
            
            // Label
            ApplyLabels();
                            
            // Bilder für Buttons
            RecallButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.Get(1635227596))));
            DrawButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.Get(1635227453))));

            // Unlike the other buttons, whose images load from URIs, the random button's image is
            // fetched from the host and converted to a BitmapImage.
            System.Windows.Media.Imaging.BitmapImage imgpic = WpfInteropHelper.ToBitmapImage(AppHelper.Host.GetImage(StringLookup.Get(1635227794)));
            RandomButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, imgpic);
            NextButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.Get(1635227807))));
            PrevButton.SetValue(TarotNamespace.clsButtonProperties.ImageProperty, new System.Windows.Media.Imaging.BitmapImage(new System.Uri(StringLookup.Get(1635227894))));            
        }

        /// <summary>
        /// Steps the parent form one page back and refreshes its previews. Without a MainForm7
        /// parent the click does nothing.
        /// </summary>
        private void BackBackward(object x, RoutedEventArgs y)
        {
            MainForm7 m = (this.GetParentForm() as MainForm7);
            if (m != null)
            {
                m.SetCurrentPage(m.GetCurrentPage() - 1);
                m.RefreshPreviewPages();
            }
        }
        
        private void BackForward(object x, RoutedEventArgs y)
        {
            MainForm7 m = (this.GetParentForm() as MainForm7);
            if (m != null)
            {
                m.SetCurrentPage(m.GetCurrentPage() + 1);
                m.RefreshPreviewPages();
            }
        }       

        /// <summary>
        /// Picks a page from 0 to count minus 1, seeded with the millisecond part of the clock (0
        /// to 999). A page count of 0 makes Next return 0.
        /// </summary>
        private void BackRandom(object x, RoutedEventArgs y)
        {
            MainForm7 m = (this.GetParentForm() as MainForm7);
            if (m != null)
            {
                System.Random random = new System.Random(System.DateTime.Now.Millisecond);
                int pageIndex = random.Next(m.GetPageCount());
                m.SetCurrentPage(pageIndex);
                m.RefreshPreviewPages();
            }
        }

        /// <summary>
        /// Only asks the parent form to rebuild its preview; no image data is handled here.
        /// </summary>
        private void InvertImage(object x, RoutedEventArgs y)
        {
            MainForm7 m = (this.GetParentForm() as MainForm7);
            if (m != null)
            {
                m.RebuildPreview();
            }
        }

        /// <summary>
        /// Hands the form's selected paths to the host; without a MainForm7 parent nothing happens.
        /// </summary>
        private void RecallSelection(object x, RoutedEventArgs y)
        {
            MainForm7 m = (this.GetParentForm() as MainForm7);
            if (m != null)
            {
                m.PushSelectedPathsToHost();
            }
        }
        
        /// <summary>
        /// Radio buttons are checked in order: ModeOneRadio gives 2, ModeTwoRadio gives 3, and
        /// anything else, including ModeThreeRadio or no selection, gives 4.
        /// </summary>
        internal int GetSelectedMode()
        {
            if (ModeOneRadio.IsChecked.GetValueOrDefault()) return 2;
            if (ModeTwoRadio.IsChecked.GetValueOrDefault()) return 3;

            return 4;
        }

        /// <summary>
        /// Writes the key the constructor reads, storing the 'on' string when checked and the
        /// constructor's default string otherwise, so the choice is restored the next time the
        /// control is built.
        /// </summary>
        private void BlipEditorCheckChanged(object x, RoutedEventArgs y)
        {
            SettingsStore.SetValue(StringLookup.Get(1635227579), RememberCheck.IsChecked.GetValueOrDefault() ? StringLookup.Get(1635227585) : StringLookup.Get(1635227605));
        }

        internal void SetResult(string x)
        {
            ResultText.Text = x;
        }

        internal string GetResult()
        {
            return ResultText.Text;
        }

        //ermittelt Windows auf dem unser User Control eingebunden ist 
        internal System.Windows.Forms.Form GetParentForm()
        {
            // PresentationSource is null until the control sits in a presented window, so the
            // host's spread form is used then. Otherwise the ElementHost owning the window handle
            // is looked up and the Form containing it is returned.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            if (source == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            ElementHost host = System.Windows.Forms.Control.FromChildHandle(source.Handle) as ElementHost;
            if (host == null)
            {
                return AppHelper.Host.GetSpreadForm();
            }
            return host.FindForm();
        }

        internal void UpdatePosition(int j)
        {
            // j is shown through a looked-up format string, and the same j then drives the enable
            // states.
            PositionLabel.Text = (j).ToString(StringLookup.Get(1635227755));
            // Prev is disabled at the first page and Next at the last page of the host's deck.
            MainForm7 m = this.GetParentForm() as MainForm7;
            PrevButton.IsEnabled = j != 0;
            // Example: with 5 pages, j = 4 fails 4 < 4 and disables Next, while j = 3 keeps it
            // enabled. Without a MainForm7 parent, Next is disabled.
            NextButton.IsEnabled = m != null && j < m.GetPageCount() - 1;
        }

        internal void UpdateButtons(int j)
        {
            // Random and recall need more than one item: j = 1 disables both buttons, and j = 2
            // enables them.
            RandomButton.IsEnabled = j > 1;
            RecallButton.IsEnabled = j > 1;
        }

        //Labels ausfüllen
        internal void ApplyLabels()
        {
            // Each caption is the translation of a looked-up key, so calling this again reapplies
            // whatever Translate returns at that time.
            RememberCheck.Content = Localizer.Translate(StringLookup.Get(1635227688));

            HeaderLabel.Text = Localizer.Translate(StringLookup.Get(1635227732));
            ModeOneRadio.Content = Localizer.Translate(StringLookup.Get(1635227722));
            ModeTwoRadio.Content = Localizer.Translate(StringLookup.Get(1635227760));
            ModeThreeRadio.Content = Localizer.Translate(StringLookup.Get(1635227772));
        }

        #region Event

        private void rb_Rating_Click(object x, RoutedEventArgs y)
        {
            // Any exception from the refresh is shown as an error on the parent form instead of
            // leaving the click handler.
            try
            {
                MainForm7 m = this.GetParentForm() as MainForm7;
                if (m != null)
                {
                    m.RefreshPreviewPages();
                }
            }
            catch (System.Exception exp)
            {
                AppHelper.ShowError(GetParentForm(), exp.Message);
            }
        }
        #endregion
    }
}
