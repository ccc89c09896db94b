/*
 * A WPF panel, hosted in Windows Forms, that displays rich text parsed by XamlTextHelper in a flow
 * document, with a title, icons, an optional sidebar and colours supplied by the caller.
 * LoadDocument appends the parsed blocks to the document already shown. LoadTitledDocument sets
 * the title and replaces the document with a new one built from the blocks. Text with no visible
 * content, or text that parses to null, leaves the view unchanged. Exceptions raised while loading
 * are reported against the owning form, which falls back to the spread form when the panel is not
 * inside an ElementHost.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System;
using System.Collections.Generic;

using WinForms = System.Windows.Forms;


namespace App
{
    
    public sealed partial class DocumentPanel : UserControl
    {

        public DocumentPanel()
        {
            InitializeComponent();
           
            System.Drawing.Font title_font = AppHelper.GetTitleFont();
            this.TitleText.FontFamily = new System.Windows.Media.FontFamily(title_font.FontFamily.Name);
            // WinForms font sizes are in points, but WPF FontSize uses 1/96-inch units. A 12 pt
            // title font therefore becomes 12 × 96 / 72 = 16.
            this.TitleText.FontSize = title_font.Size * 96f / 72f;

            this.HeaderIcon.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(StringLookup.Get(1635250714)));
        }

        internal void LoadDocument(string text)
        {
            try
            {
                // Empty or whitespace-only text returns early, leaving the current document as it
                // is.
                if (!XamlTextHelper.HasVisibleText(text))
                {
                    return;
                }

                List<Block> blocks = XamlTextHelper.ParseBlocks(text);
                if (blocks == null)
                {
                    return;
                }

                // Reuses the existing document, so blocks from earlier calls stay and new ones are
                // added after them; ClearDocument is the way to start over.
                FlowDocument document = this.DocumentView.Document;
                foreach (Block block in blocks)
                {
                    // Null entries in the parsed list are skipped rather than added.
                    if (block != null)
                    {
                        document.Blocks.Add(block);
                    }
                }

                this.DocumentView.HorizontalAlignment = HorizontalAlignment.Left;
                this.DocumentView.Document = document;
            }
            catch (System.Exception ex)
            {
                // Parse and layout errors are reported with the owning form as parent instead of
                // being thrown to the caller.
                ErrorReporter.Report(this.GetOwnerForm(), ex.Message);
            }
        }

        internal void ClearDocument()
        {
            // Replaces the document with an empty one, so the next LoadDocument call starts from a
            // blank view.
            this.DocumentView.Document = new FlowDocument();
        }

        /// <summary>
        /// Moves the view by a fixed step of 20 units: Down adds to the current vertical offset,
        /// and any other value subtracts from it.
        /// </summary>
        internal void ScrollBy(ScrollDirection direction)
        {
            if (direction == ScrollDirection.Down)
            {
                this.DocumentView.ScrollToVerticalOffset(this.DocumentView.VerticalOffset + 20d);
                return;
            }

            this.DocumentView.ScrollToVerticalOffset(this.DocumentView.VerticalOffset - 20d);
        }

        internal bool IsSidebarVisible()
        {
            return this.SidebarGrid.Visibility == Visibility.Visible;
        }

        internal WinForms.Form GetOwnerForm()
        {
            System.Windows.Interop.HwndSource hwndSource = System.Windows.PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
            if (hwndSource == null)
            {
                // Unlike the other panels, this one falls back to the spread form rather than the
                // main form when it has no hosting window yet.
                return AppHelper.Host.GetSpreadForm();

            }
            System.Windows.Forms.Integration.ElementHost host = System.Windows.Forms.Control.FromChildHandle(hwndSource.Handle) as System.Windows.Forms.Integration.ElementHost;
            if (host == null)
            {
                return AppHelper.Host.GetSpreadForm();

            }
           
            return host.FindForm();
        }

        internal void ApplyColors(System.Drawing.Color background_color, System.Drawing.Color border_color, System.Drawing.Color toolbar_border_color)
        {
            // The same background colour is given to both the root grid and the document view so
            // the two match.
            this.RootGrid.Background = new SolidColorBrush(WpfInteropHelper.ToMediaColor(background_color));
            this.ContentBorder.BorderBrush = new SolidColorBrush(WpfInteropHelper.ToMediaColor(border_color));
            this.ToolbarBorder.BorderBrush = new SolidColorBrush(WpfInteropHelper.ToMediaColor(toolbar_border_color));
            this.DocumentView.Background = new SolidColorBrush(WpfInteropHelper.ToMediaColor(background_color));
        }

        internal void SetSidebarVisible(bool visible)
        {
            // Collapsed removes the sidebar from layout entirely, so the remaining columns can
            // take its space.
            this.SidebarGrid.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        internal void LoadTitledDocument(string text, string title)
        {
            try
            {
                if (!XamlTextHelper.HasVisibleText(text))
                {
                    return;
                }

                List<Block> blocks = XamlTextHelper.ParseBlocks(text);
                if (blocks == null)
                {
                    return;
                }

                // The title changes only after the text has passed both early-exit checks, so
                // rejected input leaves the old title in place.
                this.TitleText.Text = title;

                // Builds a new FlowDocument, so this call replaces the previous content instead of
                // appending to it as LoadDocument does.
                FlowDocument document = new FlowDocument();
                foreach (Block block in blocks)
                {
                    if (block != null)
                    {
                        document.Blocks.Add(block);
                    }
                }

                this.DocumentView.HorizontalAlignment = HorizontalAlignment.Left;
                this.DocumentView.Document = document;
            }
            catch (System.Exception ex)
            {
                ErrorReporter.Report(this.GetOwnerForm(), ex.Message);
            }
        }

        internal void SetIcon( System.Windows.Media.Imaging.BitmapImage by_objBitmapImage)
        {
            this.IconImage.Source = by_objBitmapImage;
        }

        /// <summary>
        /// Direction argument for ScrollBy; only Down is tested there, so Up and any other value
        /// scroll upward.
        /// </summary>
        internal enum ScrollDirection
        {
            Down,
            Up
        }
    }
}
