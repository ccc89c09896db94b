/*
 * Extends DataGridView with custom cell painting that callers hook into through four handler
 * chains: column header, cell background, row header and cell content. OnCellPainting runs them in
 * that order on a copied event args object. Around them it draws the default fill, grid lines, the
 * header bevel, a selection box and truncated text, then marks the cell handled. The Add and
 * Remove methods change each chain without locks. OnCreateControl makes the grid read-only with
 * single full-row selection, and an optional flag enlarges the selected row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App;

public sealed class ResultsGrid
    : DataGridView
{
    /// <summary>
    /// OnCellPainting reads and invokes each of these chains directly; the Add and Remove methods
    /// below are the only places that change them.
    /// </summary>
    DataGridViewCellPaintingEventHandler cellContentPainting;
    DataGridViewCellPaintingEventHandler cellBackgroundPainting;
    DataGridViewCellPaintingEventHandler rowHeaderPainting;
    DataGridViewCellPaintingEventHandler columnHeaderPainting;
    /// <summary>
    /// When true, OnCellPainting draws a line in the grid color along each cell's bottom and right
    /// edges; it is on by default.
    /// </summary>
    Boolean showGridLines = true;
    Boolean expandSelectedRow;

    public ResultsGrid()
        : base()
    {
    }

    /// <summary>
    /// Builds the combined chain and swaps it in with Interlocked.CompareExchange, retrying when
    /// another thread changed the field between the read and the swap, so concurrent adds are not
    /// lost. The other Add and Remove methods use the same loop; Remove uses Delegate.Remove, which
    /// leaves the chain as it is when the handler was never added.
    /// </summary>
    public void AddCellContentPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = cellContentPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Combine(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref cellContentPainting, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveCellContentPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = cellContentPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Remove(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref cellContentPainting, combined, previous);
        }
        while (current != previous);
    }

    public void AddCellBackgroundPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = cellBackgroundPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Combine(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref cellBackgroundPainting, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveCellBackgroundPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = cellBackgroundPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Remove(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref cellBackgroundPainting, combined, previous);
        }
        while (current != previous);
    }

    public void AddRowHeaderPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = rowHeaderPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Combine(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref rowHeaderPainting, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveRowHeaderPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = rowHeaderPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Remove(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref rowHeaderPainting, combined, previous);
        }
        while (current != previous);
    }

    public void AddColumnHeaderPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = columnHeaderPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Combine(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref columnHeaderPainting, combined, previous);
        }
        while (current != previous);
    }

    public void RemoveColumnHeaderPainting(DataGridViewCellPaintingEventHandler handler)
    {
        var current = columnHeaderPainting;
        DataGridViewCellPaintingEventHandler previous;
        do
        {
            previous = current;
            var combined = (DataGridViewCellPaintingEventHandler)(Delegate.Remove(previous, handler));
            current = System.Threading.Interlocked.CompareExchange(ref columnHeaderPainting, combined, previous);
        }
        while (current != previous);
    }

    internal Boolean GetShowGridLines()
    {
        return showGridLines;
    }

    internal void SetShowGridLines(Boolean value)
    {
        showGridLines = value;
    }

    internal Boolean GetExpandSelectedRow()
    {
        return expandSelectedRow;
    }

    internal void SetExpandSelectedRow(Boolean value)
    {
        expandSelectedRow = value;
    }

    /// <summary>
    /// With MultiSelect off and full-row selection, SelectedRows[0] is the single selected row. It
    /// gets height 120 and every other painted row gets 22; with no selection, all rows get 22.
    /// Heights change only while expandSelectedRow is set.
    /// </summary>
    protected override void OnRowPrePaint(DataGridViewRowPrePaintEventArgs e)
    {
        if (expandSelectedRow)
        {
            if (SelectedRows.Count == 0 || e.RowIndex != SelectedRows[0].Index)
            {
                Rows[e.RowIndex].Height = 22;
            }
            else
            {
                Rows[e.RowIndex].Height = 120;
            }
        }

        base.OnRowPrePaint(e);
    }

    /// <summary>
    /// Applies a fixed look once the control is created: double buffering, bold fonts derived from
    /// the current Font, one full-row selection at a time, read-only cells and no wrapping. These
    /// settings replace any values assigned before creation.
    /// </summary>
    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        DoubleBuffered = true;

        DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
        ColumnHeadersDefaultCellStyle.Font = new Font(Font, FontStyle.Bold);

        SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        MultiSelect = false;
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        AllowUserToResizeColumns = true;
        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        AllowUserToResizeRows = false;
        ReadOnly = true;
        ShowCellToolTips = false;
        ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        DefaultCellStyle.WrapMode = DataGridViewTriState.False;
        RowHeadersWidth = 20;
    }

    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        // With no rows, every cell, headers included, keeps the default painting because e.Handled
        // stays false.
        if (Rows.Count == 0)
        {
            return;
        }

        Graphics graphics = e.Graphics;
        String text;
        DataGridViewCellPaintingEventArgs args;

        Rectangle bounds = e.CellBounds;

        // Handlers receive this copy rather than e, so their Handled flag is read from args and
        // reaches e only where the code below copies it.
        args = new DataGridViewCellPaintingEventArgs(this, graphics, e.ClipBounds, e.CellBounds, e.RowIndex, e.ColumnIndex, e.State, e.Value, e.FormattedValue, e.ErrorText, e.CellStyle, e.AdvancedBorderStyle, e.PaintParts);

        // Column headers have row index -1. With no column header handler, the method returns
        // before anything is created and the default header painting applies. When the handler
        // sets Handled, painting stops and e is marked handled.
        if (e.RowIndex == -1)
        {
            if (columnHeaderPainting != null)
            {
                columnHeaderPainting(this, args);
            }
            else
            {
                return;
            }
            if (args.Handled)
            {
                e.Handled = true;
                return;
            }
        }

        // These pens and brushes are created for each painted cell and disposed near the end of
        // the method; no return lies between here and that disposal.
        Brush gridBrush = new SolidBrush(GridColor);
        Brush backBrush = new SolidBrush(e.CellStyle.BackColor);
        Brush selectionBrush = new SolidBrush(Color.FromArgb(50, Color.Blue));

        Pen gridPen = new Pen(gridBrush);
        Pen lightPen = new Pen(SystemColors.ControlLightLight);
        Pen darkPen = new Pen(SystemColors.ControlDark);
        Pen selectionPen = new Pen(Color.Blue);

        if (cellBackgroundPainting != null)
        {
            cellBackgroundPainting(this, args);
        }

        // A background handler that sets Handled replaces the default fill with its own drawing.
        if (!args.Handled)
        {
            //fill entire cell
            graphics.FillRectangle(backBrush, bounds);
        }

        // Row headers have column index -1; this handler runs after the background, so it draws on
        // top of the fill.
        if (e.ColumnIndex == -1 && rowHeaderPainting != null)
        {
            rowHeaderPainting(this, args);
        }

        // The lines run along Bottom - 1 and Right - 1, the last pixels inside the cell bounds.
        if (showGridLines)
        {
            //bottom line: left to right
            graphics.DrawLine(gridPen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);

            //right line: top to bottom
            graphics.DrawLine(gridPen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
        }

        // Gives row header cells a raised look: light lines along the top and one pixel in from
        // the left, and a dark line on the left edge.
        if (e.ColumnIndex == -1)
        {
            //top line: left to right
            graphics.DrawLine(lightPen, bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);

            //left highlight: top to bottom
            graphics.DrawLine(lightPen, bounds.Left + 1, bounds.Top, bounds.Left + 1, bounds.Bottom - 2);

            //left line: top to bottom
            graphics.DrawLine(darkPen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
        }

        //highlight the selected row
        if (SelectedCells.Count > 0 && SelectedCells[0].RowIndex == e.RowIndex)
        {
            // Every cell in the row of SelectedCells[0], row header included, gets this box. It is
            // inset by one pixel at the top and left and shrunk by four, e.g. a 100 by 22 cell at
            // (0, 0) gets a 96 by 18 box at (1, 1), filled with translucent blue and outlined in
            // solid blue.
            Rectangle recSelectedCell = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 4, bounds.Height - 4);

            graphics.FillRectangle(selectionBrush, recSelectedCell);

            graphics.DrawRectangle(selectionPen, recSelectedCell);
        }

        //text alignment paint

        text = String.Empty;

        // Cleared so that a Handled set by the background handler cannot suppress the text; only
        // the content handler decides whether the built-in text is drawn.
        args.Handled = false;

        if (cellContentPainting != null)
        {
            cellContentPainting(this, args);
        }

        // Null values draw no text. Decimals are converted to double and shown with two decimal
        // places, e.g. 3.456 becomes 3.46. Dates use the cell style's Format, or the short date
        // form when Format is empty; all other types use FormattedValue.
        if (!args.Handled && e.Value != null)
        {
            //investigate what value(cell to paint, or object sent by event handler to format)
            if (e.Value.GetType() == typeof(Decimal))
            {
                //in case it's a decimal value, convert to double and format as 0.00
                text = Convert.ToDouble(e.Value).ToString("0.00");
            }
            else if (e.Value.GetType() == typeof(DateTime))
            {
                //in case it's a datetime value, rely on its format or use shortdatestring property otherwise
                DateTime date = Convert.ToDateTime(e.Value);

                if (e.CellStyle.Format == String.Empty)
                {
                    text = date.ToShortDateString();
                }
                else
                {
                    text = date.ToString(e.CellStyle.Format);
                }
            }
            else if (e.Value.GetType() == typeof(String))
            {
                //for strings, send the formatted value
                text = Convert.ToString(e.FormattedValue);
            }
            else
            {
                //other types, just send value
                text = Convert.ToString(e.FormattedValue);
            }

            using (Brush brush = new SolidBrush(Color.Black))
            {
                // Two pixels are kept free. Characters are dropped from the end one at a time
                // until the width measured with DefaultCellStyle.Font fits, e.g. a 50-pixel cell
                // allows 48 pixels of text. No ellipsis is added.
                Single singleTextWidth = bounds.Width - 2;

                SizeF sizefMeasuredString = graphics.MeasureString(text, DefaultCellStyle.Font);
                Single singleMeasuredWidth = sizefMeasuredString.Width;

                while (singleMeasuredWidth > singleTextWidth)
                {
                    text = text.Substring(0, text.Length - 1);

                    sizefMeasuredString = graphics.MeasureString(text, DefaultCellStyle.Font);
                    singleMeasuredWidth = sizefMeasuredString.Width;
                }

                // The height is measured with the cell's own font, which is also the font used for
                // drawing.
                SizeF sizefTextHeight = graphics.MeasureString(text, e.CellStyle.Font);
                StringFormat format = StringFormat.GenericDefault;

                // Only MiddleCenter centers the text; every other alignment, right alignments
                // included, is drawn left-aligned.
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                {
                    //centered
                    format.Alignment = StringAlignment.Center;
                }
                else
                {
                    //left aligned
                    format.Alignment = StringAlignment.Near;
                }

                Rectangle location = e.CellBounds;
                // Centers the text vertically. location.Height / 2 is integer division, so a
                // 22-pixel cell with 14-pixel text puts the top at Y + 11 - 7 = Y + 4. The left
                // edge is at X + 2.
                RectangleF rect = new RectangleF(location.X + 2, (Single)location.Y + (Single)(location.Height / 2) - (sizefTextHeight.Height) / 2, location.Width, location.Height);

                //text print
                graphics.DrawString(text, e.CellStyle.Font, brush, rect, format);
            }
        }

        selectionBrush.Dispose();
        gridPen.Dispose();
        backBrush.Dispose();
        selectionPen.Dispose();
        darkPen.Dispose();
        lightPen.Dispose();
        gridBrush.Dispose();

        // Marking the cell handled stops the grid from painting it again. base.OnCellPainting
        // still raises the CellPainting event, and its subscribers see Handled already true.
        e.Handled = true;

        base.OnCellPainting(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
    }
}
