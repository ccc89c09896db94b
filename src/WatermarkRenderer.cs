/*
 * Draws a black panel image with a text watermark and, in CreateWatermark, a column of small icon
 * cells along the right edge. The text is rotated a quarter turn and drawn three times, in white,
 * dim gray and near-black, each copy shifted along the text line by the measured text width. A
 * static timer raises the shared refresh handlers every 100 ms so subscribers can redraw. In
 * colored mode each CreateWatermark call recolors one random cell of the strip cached in the
 * PictureBox's Tag, so the pattern changes gradually.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

internal sealed class WatermarkRenderer
{
    /// <summary>
    /// Shared by all callers; each StartTimer call assigns a new timer here.
    /// </summary>
    private static System.Timers.Timer timer;
    /// <summary>
    /// Subscribers called on each tick and once more when StopTimer runs; changed only through the
    /// compare-and-swap loops below.
    /// </summary>
    private static EventHandler refreshHandler;
    /// <summary>
    /// Edge length in pixels of one strip cell; the text layer is narrowed by this amount.
    /// </summary>
    private static int cellSize = 10;


    /// <summary>
    /// Combines the handler into the current list and publishes it with CompareExchange. If another
    /// thread changed the field in the meantime, the loop retries with the newer value, so no
    /// concurrent addition is lost.
    /// </summary>
    internal static void AddRefreshHandler(EventHandler handler) {
        EventHandler current = WatermarkRenderer.refreshHandler;
        EventHandler previous;
        do {
            previous = current;
            EventHandler combined = (EventHandler) Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref WatermarkRenderer.refreshHandler, combined, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Same retry loop as AddRefreshHandler, but it removes the handler; removing one that is not
    /// present leaves the list unchanged.
    /// </summary>
    internal static void RemoveRefreshHandler(EventHandler handler) {
        EventHandler current = WatermarkRenderer.refreshHandler;
        EventHandler previous;
        do {
            previous = current;
            EventHandler remaining = (EventHandler) Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref WatermarkRenderer.refreshHandler, remaining, previous);
        }
        while (current != previous);
    }


    /// <summary>
    /// Elapsed fires every 100 ms. System.Timers.Timer without a synchronizing object raises it on
    /// a thread pool thread, so handlers must marshal to the UI thread themselves.
    /// </summary>
    internal static void StartTimer() {
        WatermarkRenderer.timer = new System.Timers.Timer();
        WatermarkRenderer.timer.Enabled = true;
        WatermarkRenderer.timer.Interval = 100d;
        WatermarkRenderer.timer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
        WatermarkRenderer.timer.Start();
    }

    /// <summary>
    /// Calls the handlers one last time before stopping; does nothing if StartTimer never ran.
    /// </summary>
    internal static void StopTimer() {
        if(WatermarkRenderer.timer != null) {
            if(WatermarkRenderer.refreshHandler != null) {
                WatermarkRenderer.refreshHandler(null, new EventArgs());
            }
            WatermarkRenderer.timer.Stop();
        }
    }

    private static void OnTimerElapsed(object sender, ElapsedEventArgs e) {
        if(WatermarkRenderer.refreshHandler != null) {
            // Handlers receive a null sender and empty arguments.
            WatermarkRenderer.refreshHandler(null, new EventArgs());
        }
    }

    /// <summary>
    /// Returns a new bitmap the caller owns, or null on any failure. The strip bitmap in
    /// pictureBox.Tag is managed here: when it is rebuilt, the old one is disposed and replaced.
    /// </summary>
    internal static Bitmap CreateWatermark(PictureBox pictureBox, string text) {
        Bitmap stripBitmap;
        Graphics textGraphics;
        Rectangle cellRect;
        Random random;
        Bitmap textBitmap;
        Graphics stripGraphics, grayGraphics, resultGraphics, cellGraphics;
        int red, green, blue;
        StringFormat format;
        System.Drawing.Font font;
        int row, grayRow;
        Image icon;
        int cellCount;
        bool rebuild;
        float offset;
        Bitmap result;
        RectangleF textRect;
        Brush whiteBrush, grayBrush, darkBrush;
        SolidBrush colorBrush, cellBrush;
        Bitmap returnValue;

        try {
            // Colored mode is on only when the stored setting string equals this lookup value;
            // otherwise the gray strip is rebuilt on every call.
            bool colored = (string) SettingsStore.GetValue(StringLookup.Get(1635192716), StringLookup.Get(1635227605)) == StringLookup.Get(1635227585);
            result = new Bitmap(pictureBox.Width, pictureBox.Height);
            resultGraphics = Graphics.FromImage(result);
            try {
                resultGraphics.Clear(System.Drawing.Color.Black);
                // The text layer is cellSize pixels narrower than the box, which leaves the right
                // edge for the strip.
                textBitmap = new Bitmap(pictureBox.Width - WatermarkRenderer.cellSize, pictureBox.Height);
                textGraphics = Graphics.FromImage(textBitmap);
                try {
                    format = StringFormat.GenericDefault;
                    font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20f);
                    System.Drawing.SizeF textSize = textGraphics.MeasureString(text, font);
                    textRect = new RectangleF(0f, 0f, textSize.Width, textSize.Height);
                    System.Drawing.Drawing2D.GraphicsState state = textGraphics.Save();
                    // Right-to-left cultures rotate clockwise around a point 20 pixels from the
                    // right edge, so text runs downward; other cultures rotate counterclockwise
                    // from the bottom-left corner, so text runs upward.
                    if(Program.IsRightToLeftCulture()) {
                        format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        textRect = new RectangleF(0f, 0f, textSize.Width, textSize.Height);
                        textGraphics.TranslateTransform((float) (pictureBox.Width-20), 0f);
                        textGraphics.RotateTransform(90f);
                        offset = textSize.Width;
                    } else {
                        textRect = new RectangleF(0f, 0f, textSize.Width, textSize.Height);
                        textGraphics.TranslateTransform(0f, (float) pictureBox.Height);
                        textGraphics.RotateTransform(-90f);
                        offset = textSize.Width;
                    }
                    whiteBrush = new SolidBrush(System.Drawing.Color.White);
                    try {
                        grayBrush = new SolidBrush(System.Drawing.Color.DimGray);
                        try {
                            darkBrush = new SolidBrush(System.Drawing.Color.FromArgb(20, 20, 20));
                            try {
                                textGraphics.DrawString(text, font, whiteBrush, textRect, format);
                                // Each copy is moved along the text direction by one text width,
                                // so the three copies sit end to end.
                                textGraphics.TranslateTransform(offset, 0f);
                                textGraphics.DrawString(text, font, grayBrush, textRect, format);
                                textGraphics.TranslateTransform(offset, 0f);
                                textGraphics.DrawString(text, font, darkBrush, textRect, format);
                                // Restoring the saved state undoes the rotation before the
                                // straight divider line is drawn.
                                textGraphics.Restore(state);
                                textGraphics.DrawLine(Pens.DimGray, (float) pictureBox.Width - 1, 0f, (float) pictureBox.Width - 1, (float) pictureBox.Height - 1);
                            } finally {
                                darkBrush.Dispose();
                            }
                        } finally {
                            grayBrush.Dispose();
                        }
                    } finally {
                        whiteBrush.Dispose();
                    }
                } finally {
                    textGraphics.Dispose();
                }
                Rectangle destRect = new Rectangle(0, 0, textBitmap.Width, textBitmap.Height);
                Rectangle sourceRect = new Rectangle(0, 0, textBitmap.Width, textBitmap.Height);
                resultGraphics.DrawImage(textBitmap, destRect, sourceRect, GraphicsUnit.Pixel);
                textBitmap.Dispose();
                cellRect = Rectangle.Empty;
                icon = IconProvider.GetCellIcon();
                random = new Random();
                red = 0;
                green = 0;
                blue = 0;
                stripBitmap = null;
                // Allows one cell more than fits in full, so a partial cell covers the bottom; a
                // height of 95 gives 10 cells spanning 0 to 99.
                cellCount = pictureBox.Height / WatermarkRenderer.cellSize + 1;
                rebuild = false;
                // The strip is rebuilt when none is cached or when the box height has changed
                // since it was cached.
                if(pictureBox.Tag == null) {
                    rebuild = true;
                } else {
                    stripBitmap = (Bitmap) pictureBox.Tag;
                    if(stripBitmap.Height != pictureBox.Height) {
                        rebuild = true;
                    }
                }
                if(colored) {
                    if(rebuild) {
                        // The strip is 11 pixels wide because a 10 pixel cell plus its outline,
                        // drawn one pixel past the right edge, needs 11 columns.
                        stripBitmap = new Bitmap(11, pictureBox.Height);
                        stripGraphics = Graphics.FromImage(stripBitmap);
                        try {
                            stripGraphics.Clear(System.Drawing.Color.White);
                            for(row = 0; row < cellCount; row++) {
                                // Random.Next excludes the upper bound, so each channel lies in 50
                                // to 254 and cells are never very dark.
                                red = random.Next(50, 255);
                                green = random.Next(50, 255);
                                blue = random.Next(50, 255);
                                cellRect = new Rectangle(0, row * WatermarkRenderer.cellSize, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize);
                                colorBrush = new SolidBrush(System.Drawing.Color.FromArgb(red, green, blue));
                                try {
                                    stripGraphics.FillRectangle(colorBrush, cellRect);
                                    stripGraphics.DrawRectangle(Pens.Black, cellRect);
                                    stripGraphics.DrawImage(icon, cellRect, new Rectangle(0, 0, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize), GraphicsUnit.Pixel);
                                } finally {
                                    colorBrush.Dispose();
                                }
                            }
                        } finally {
                            stripGraphics.Dispose();
                        }
                        // The previously cached strip is disposed before the new one takes its
                        // place.
                        if(pictureBox.Tag != null) { ((Bitmap) pictureBox.Tag).Dispose(); }
                        pictureBox.Tag = stripBitmap;
                    } else {
                        // With a valid cached strip only one randomly chosen cell is repainted, so
                        // repeated calls change the pattern one cell at a time.
                        stripBitmap = (Bitmap) pictureBox.Tag;
                        cellGraphics = Graphics.FromImage(stripBitmap);
                        try {
                            red = random.Next(50, 255);
                            green = random.Next(50, 255);
                            blue = random.Next(50, 255);
                            int randomRow = random.Next(0, cellCount);
                            cellRect = new Rectangle(0, randomRow * WatermarkRenderer.cellSize, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize);
                            cellBrush = new SolidBrush(System.Drawing.Color.FromArgb(red, green, blue));
                            try {
                                cellGraphics.FillRectangle(cellBrush, cellRect);
                                cellGraphics.DrawRectangle(Pens.Black, cellRect);
                                cellGraphics.DrawImage(icon, cellRect, new Rectangle(0, 0, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize), GraphicsUnit.Pixel);
                            } finally {
                                cellBrush.Dispose();
                            }
                        } finally {
                            cellGraphics.Dispose();
                        }
                    }
                } else {
                    // Gray mode rebuilds the strip on every call and still caches it in Tag.
                    stripBitmap = new Bitmap(11, pictureBox.Height);
                    grayGraphics = Graphics.FromImage(stripBitmap);
                    try {
                        grayGraphics.Clear(System.Drawing.Color.White);
                        for(grayRow = 0; grayRow < cellCount; grayRow++) {
                            cellRect = new Rectangle(0, grayRow * WatermarkRenderer.cellSize, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize);
                            grayGraphics.FillRectangle(Brushes.Gray, cellRect);
                            grayGraphics.DrawRectangle(Pens.Black, cellRect);
                            grayGraphics.DrawImage(icon, cellRect, new Rectangle(0, 0, WatermarkRenderer.cellSize, WatermarkRenderer.cellSize), GraphicsUnit.Pixel);
                        }
                    } finally {
                        grayGraphics.Dispose();
                    }
                    if(pictureBox.Tag != null) { ((Bitmap) pictureBox.Tag).Dispose(); }
                    pictureBox.Tag = stripBitmap;
                }
                if(stripBitmap != null) {
                    // The strip starts cellSize plus 2 pixels from the right edge; with cellSize
                    // 10 and a width of 300, it starts at x 288.
                    destRect = new Rectangle(pictureBox.Width - (WatermarkRenderer.cellSize+2), 0, stripBitmap.Width, stripBitmap.Height);
                    sourceRect = new Rectangle(0, 0, stripBitmap.Width, stripBitmap.Height);
                    resultGraphics.DrawImage(stripBitmap, destRect, sourceRect, GraphicsUnit.Pixel);
                }
            } finally {
                resultGraphics.Dispose();
            }
            returnValue = result;
        } catch {
            // Any failure yields null instead of an exception.
            returnValue = null;
        }
        return returnValue;
    }

    /// <summary>
    /// Paints only the three-copy text layer directly onto a supplied Graphics, with no cell strip
    /// and no right-to-left handling; an invisible box is skipped and any failure is swallowed.
    /// </summary>
    internal static void DrawWatermark(Graphics graphics, PictureBox pictureBox, string text) {
        try {
            if(!pictureBox.Visible) {
                return;
            }
            graphics.Clear(System.Drawing.Color.Black);
            Graphics textGraphics;
            // Same narrowed layer as in CreateWatermark, drawn off-screen and then copied in one
            // DrawImage.
            Bitmap textBitmap = new Bitmap(pictureBox.Width - WatermarkRenderer.cellSize, pictureBox.Height);
            textGraphics = Graphics.FromImage(textBitmap);
            Rectangle destRect, sourceRect;
            Brush whiteBrush, grayBrush, darkBrush;
            try {
                PointF location = new PointF(0f, 0f);
                System.Drawing.Font font;
                font = new System.Drawing.Font(FontFamily.GenericSansSerif, 20f);
                System.Drawing.SizeF textSize = textGraphics.MeasureString(text, font);
                System.Drawing.Drawing2D.GraphicsState state = textGraphics.Save();
                textGraphics.TranslateTransform(0f, (float) pictureBox.Height);
                textGraphics.RotateTransform(-90f);
                whiteBrush = new SolidBrush(System.Drawing.Color.White);
                try {
                    grayBrush = new SolidBrush(System.Drawing.Color.DimGray);
                    try {
                        darkBrush = new SolidBrush(System.Drawing.Color.FromArgb(20, 20, 20));
                        try {
                            textGraphics.DrawString(text, font, whiteBrush, location);
                            // Each copy is drawn at the origin of a frame shifted by one text
                            // width, so the copies again sit end to end.
                            textGraphics.TranslateTransform(textSize.Width, 0f);
                            textGraphics.DrawString(text, font, grayBrush, location);
                            textGraphics.TranslateTransform(textSize.Width, 0f);
                            textGraphics.DrawString(text, font, darkBrush, location);
                            textGraphics.Restore(state);
                            textGraphics.DrawLine(Pens.DimGray, (float) pictureBox.Width - 1, 0f, (float) pictureBox.Width - 1, (float) pictureBox.Height - 1);
                        } finally {
                            darkBrush.Dispose();
                        }
                    } finally {
                        grayBrush.Dispose();
                    }
                } finally {
                    whiteBrush.Dispose();
                }
            } finally {
                textGraphics.Dispose();
            }
            destRect = new Rectangle(0, 0, textBitmap.Width, textBitmap.Height);
            sourceRect = new Rectangle(0, 0, textBitmap.Width, textBitmap.Height);
            graphics.DrawImage(textBitmap, destRect, sourceRect, GraphicsUnit.Pixel);
            textBitmap.Dispose();
        } catch {
        }
    }

}
