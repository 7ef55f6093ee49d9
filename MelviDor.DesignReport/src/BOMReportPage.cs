/*
 * Renders ContentTable as a grid of cells that can span several pages, with the column names as a
 * bold header row on a light grey background. Every cell text is measured first, and each column
 * takes the width of its widest text, capped by MaxColumnWidth. WrapRow then fixes each cell's
 * wrap width, and the row heights follow from the wrapped text. ReportLayout.PageBreaks splits the
 * rows into pages. For each page, the code draws the header and that page's rows into the page
 * view produced after GetVisual.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Media;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// A table page: ContentTable drawn as a grid with its column names as the header row. A table
    /// longer than the work area goes on over further pages, each repeating the header row.
    /// </summary>
    public class BOMReportPage : DesignReportPage
    {
        #region Properties
        public DataTable ContentTable { get; set; }
        /// <summary>
        /// Offset of the table from the top left of the work area.
        /// </summary>
        public double PushX { get; set; }
        public double PushY { get; set; }
        public double ContentFontSize { get; set; }
        public double HeaderFontSize { get; set; }
        public double SpaceBetweenCells { get; set; }
        /// <summary>
        /// A column is as wide as its widest text up to this width; longer text wraps.
        /// </summary>
        public double MaxColumnWidth { get; set; }
        public double CellPadding { get; set; }
        #endregion

        public BOMReportPage(string viewName)
        {
            ViewName = viewName;
        }

        #region Rendering
        internal override Visual[] GetVisuals()
        {
            int columnCount = ContentTable.Columns.Count;
            int rowCount = ContentTable.Rows.Count;
            FormattedText[] header = new FormattedText[columnCount];
            FormattedText[][] rows = new FormattedText[rowCount][];
            double[] columnWidths = new double[columnCount];
            for (int c = 0; c < columnCount; c++)
            {
                header[c] = GetText(ContentTable.Columns[c].ColumnName, HeaderFontSize, FontWeights.Bold);
                columnWidths[c] = header[c].Width;
            }
            for (int r = 0; r < rowCount; r++)
            {
                rows[r] = new FormattedText[columnCount];
                for (int c = 0; c < columnCount; c++)
                {
                    rows[r][c] = GetText(ContentTable.Rows[r][c].ToString(), ContentFontSize, FontWeights.Normal);
                    columnWidths[c] = Math.Max(columnWidths[c], rows[r][c].Width);
                }
            }
            for (int c = 0; c < columnCount; c++)
            {
                // Adds the padding after rounding up, then applies the cap. With padding 4 and cap
                // 100, text 80.3 wide gives 81 + 8 = 89. Text 120 wide gives 128, which is capped
                // to 100, so that text wraps at 92.
                columnWidths[c] = Math.Min(Math.Ceiling(columnWidths[c]) + 2 * CellPadding, MaxColumnWidth);
            }

            // Heights must be taken after the widths are final, because WrapRow changes each
            // text's MaxTextWidth and therefore its Height.
            double headerHeight = WrapRow(header, columnWidths);
            double[] rowHeights = new double[rowCount];
            for (int r = 0; r < rowCount; r++)
            {
                rowHeights[r] = WrapRow(rows[r], columnWidths);
            }

            // The height available for rows is the work area height minus the top offset PushY.
            List<int> pageStarts = ReportLayout.PageBreaks(rowHeights, headerHeight, WorkAreaHeight - PushY, SpaceBetweenCells);
            List<ContainerVisual> visualList = new List<ContainerVisual>();
            int firstPageNumber = PageNumber;
            for (int p = 0; p < pageStarts.Count; p++)
            {
                // Raises an OverflowException instead of wrapping around if the page numbers pass
                // int.MaxValue.
                PageNumber = checked(firstPageNumber + p);
                GetVisual();

                DrawingVisual dV = new DrawingVisual();
                DrawingContext dC = dV.RenderOpen();
                double y = WorkAreaTopLeft.Y + PushY;
                DrawRow(dC, header, columnWidths, y, headerHeight, Brushes.LightGray);
                y += headerHeight + SpaceBetweenCells;
                // A page ends where the next page starts; the last page runs to the final row.
                int end = p + 1 < pageStarts.Count ? pageStarts[p + 1] : rowCount;
                for (int r = pageStarts[p]; r < end; r++)
                {
                    DrawRow(dC, rows[r], columnWidths, y, rowHeights[r], Brushes.White);
                    y += rowHeights[r] + SpaceBetweenCells;
                }
                dC.Close();

                // The drawing is added to NewPageView as it stands after this page's GetVisual
                // call.
                NewPageView.Children.Add(dV);
                visualList.Add(NewPageView);
            }
            // Restores the starting number, so calling GetVisuals again numbers its pages the same
            // way.
            PageNumber = firstPageNumber;
            return visualList.ToArray();
        }

        /// <summary>
        /// Wraps each cell text to its column and returns the height of the row.
        /// </summary>
        private double WrapRow(FormattedText[] cells, double[] columnWidths)
        {
            double height = 0;
            for (int c = 0; c < cells.Length; c++)
            {
                // The wrap width stays at least 1 even when MaxColumnWidth is less than twice the
                // padding.
                cells[c].MaxTextWidth = Math.Max(1, columnWidths[c] - 2 * CellPadding);
                height = Math.Max(height, cells[c].Height);
            }
            // Padding is added above and below the tallest wrapped cell.
            return height + 2 * CellPadding;
        }

        private void DrawRow(DrawingContext dC, FormattedText[] cells, double[] columnWidths, double y, double height, Brush background)
        {
            Pen border = new Pen(Brushes.Gray, 0.5);
            double x = WorkAreaTopLeft.X + PushX;
            for (int c = 0; c < cells.Length; c++)
            {
                dC.DrawRectangle(background, border, new Rect(x, y, columnWidths[c], height));
                // Text is inset by the padding from the cell's top left corner.
                dC.DrawText(cells[c], new Point(x + CellPadding, y + CellPadding));
                // Cells are separated horizontally by the same gap that separates rows vertically.
                x += columnWidths[c] + SpaceBetweenCells;
            }
        }

        internal override void Dispose()
        {
        }
        #endregion
    }
}
