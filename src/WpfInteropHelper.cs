/// <summary>
/// Bridges System.Drawing and WPF. It converts images and colors both ways, measures elements in
/// device pixels, scales sizes by screen DPI, pumps the WPF dispatcher and caches a design-mode
/// check. All members are static, and isInDesignMode is the only state kept between calls.
/// </summary>
internal sealed class WpfInteropHelper {
    
    private static bool? isInDesignMode;
    
    /// <summary>
    /// Blocks until the dispatcher runs the no-op at Background priority, which comes after queued
    /// work of higher priority such as layout and render. Does nothing when no WPF Application
    /// exists.
    /// </summary>
    public static void InvokeBackground() {
        if ((System.Windows.Application.Current != null)) {
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new System.Threading.ThreadStart(WpfInteropHelper.NoOp));
        }
    }

    private static void NoOp() {
    }
    
    /// <summary>
    /// Returns the desired size in device pixels. An element with no presentation source borrows
    /// the transform of a temporary HwndSource that is disposed at once. At 120 DPI the transform
    /// scales by 1.25, so 100 by 40 becomes 125 by 50.
    /// </summary>
    public static System.Windows.Size MeasureDesiredSize(System.Windows.UIElement element) {
        System.Windows.Media.Matrix transformToDevice;
        System.Windows.PresentationSource source = System.Windows.PresentationSource.FromVisual(element);
        if ((source != null)) {
            transformToDevice = source.CompositionTarget.TransformToDevice;
        }
        else {
            using (System.Windows.Interop.HwndSource hwndSource = new System.Windows.Interop.HwndSource(new System.Windows.Interop.HwndSourceParameters())) {
                transformToDevice = hwndSource.CompositionTarget.TransformToDevice;
            }
        }
        // A zero size is taken as not yet measured and is measured with unlimited space. An
        // element that truly measures 0 by 0 is measured again on each call.
        if ((element.DesiredSize == default(System.Windows.Size))) {
            element.Measure(new System.Windows.Size(double.PositiveInfinity, double.PositiveInfinity));
        }
        // Transforming a Vector applies only the matrix's scale and skew, not its translation.
        return ((System.Windows.Size)(transformToDevice.Transform(((System.Windows.Vector)(element.DesiredSize)))));
    }

    internal static System.Windows.Media.Imaging.BitmapImage ToBitmapImage(System.Drawing.Image image) {
        // Save to a memory stream...
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        try {
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.Position = 0;
            System.Windows.Media.Imaging.BitmapImage ret = new System.Windows.Media.Imaging.BitmapImage();
            ret.BeginInit();
            // OnLoad decodes the whole stream during EndInit, so the bitmap stays usable after the
            // stream is disposed in finally.
            ret.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            ret.StreamSource = ms;
            ret.EndInit();
            return ret;
        } finally {
            ms.Dispose();
        }
    }

    /// <summary>
    /// Encodes to BMP, decodes with GDI+, then copies into a new Bitmap. The result then no longer
    /// depends on the stream or the decoded image, both of which are disposed.
    /// </summary>
    internal static System.Drawing.Image ToImage(System.Windows.Media.ImageSource wpfImage) {
        System.IO.MemoryStream ms = new System.IO.MemoryStream();
        try {
            System.Windows.Media.Imaging.BmpBitmapEncoder encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(wpfImage as System.Windows.Media.Imaging.BitmapSource));
            encoder.Save(ms);
            ms.Flush();
            ms.Position = 0;
            using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms)) {
                return new System.Drawing.Bitmap(streamImage);
            }
        } finally {
            ms.Dispose();
        }
    }

    internal static System.Windows.Media.Color ToMediaColor(System.Drawing.Color color) {
        return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    // The name the registration panels (LoginPanel, ConfirmationPanel, left as they are) call ToMediaColor by.
    internal static System.Windows.Media.Color ToDrawingColor(System.Drawing.Color color) => ToMediaColor(color);

    /// <summary>
    /// Channel bytes are copied unchanged in both directions.
    /// </summary>
    internal static System.Drawing.Color ToDrawingColor(System.Windows.Media.Color color) {
        return System.Drawing.Color.FromArgb(((int)(color.A)), ((int)(color.R)), ((int)(color.G)), ((int)(color.B)));
    }
    
    /// <summary>
    /// The first call reads the default of the design-mode property's metadata for FrameworkElement
    /// and caches it. Later calls return the cached value.
    /// </summary>
    public static bool IsInDesignMode() {
        if ((!WpfInteropHelper.isInDesignMode.HasValue)) {
            System.Windows.DependencyProperty prop = System.ComponentModel.DesignerProperties.IsInDesignModeProperty;
            WpfInteropHelper.isInDesignMode = ((bool)(System.ComponentModel.DependencyPropertyDescriptor.FromProperty(prop, typeof(System.Windows.FrameworkElement)).Metadata.DefaultValue));
        }
        return WpfInteropHelper.isInDesignMode.Value;
    }
    
    /// <summary>
    /// Scales by DPI/96 from the screen's device context, so at 144 DPI a width of 100 gives 150.
    /// The cast truncates, so 1.25 times 99 is 123.75 and becomes 123.
    /// </summary>
    public static void ScaleToDpi(double width, double height, out int pixelWidth, out int pixelHeight) {
        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero)) {
            pixelWidth = ((int)(((graphics.DpiX / 96F) * width)));
            pixelHeight = ((int)(((graphics.DpiY / 96F) * height)));
        }
    }
}
