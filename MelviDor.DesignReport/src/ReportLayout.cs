using System;
using System.Collections.Generic;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// The layout rules of the report pages that need no WPF: header markup, table page breaks and
    /// image fitting.
    /// </summary>
    internal static class ReportLayout
    {
        private const string BoldStart = "<b>";
        private const string BoldEnd = "</b>";

        /// <summary>
        /// Removes the &lt;b&gt; and &lt;/b&gt; tags of the header content and returns the plain text.
        /// Each bold run is added to boldRuns as (start, length) in the plain text; a run left open
        /// lasts to the end of the text.
        /// </summary>
        internal static string StripBoldTags(string markup, List<KeyValuePair<int, int>> boldRuns)
        {
            string rest = markup ?? string.Empty;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            int boldFrom = -1;
            while (rest.Length > 0)
            {
                string tag = boldFrom < 0 ? BoldStart : BoldEnd;
                int index = rest.IndexOf(tag, StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                {
                    text.Append(rest);
                    break;
                }
                text.Append(rest, 0, index);
                rest = rest.Substring(index + tag.Length);
                if (boldFrom < 0)
                {
                    boldFrom = text.Length;
                }
                else
                {
                    boldRuns.Add(new KeyValuePair<int, int>(boldFrom, text.Length - boldFrom));
                    boldFrom = -1;
                }
            }
            if (boldFrom >= 0 && text.Length > boldFrom)
            {
                boldRuns.Add(new KeyValuePair<int, int>(boldFrom, text.Length - boldFrom));
            }
            return text.ToString();
        }

        /// <summary>
        /// Splits the rows of a table over pages. Every page repeats the header row; a row goes to a
        /// new page when it does not fit under the rows already on the page, and a row taller than a
        /// whole page still gets a page of its own. Returns the index of the first row of each page
        /// (a table without rows makes one page holding the header).
        /// </summary>
        internal static List<int> PageBreaks(double[] rowHeights, double headerHeight, double availableHeight, double spaceBetweenRows)
        {
            List<int> pageStarts = new List<int> { 0 };
            double used = headerHeight + spaceBetweenRows;
            int rowsOnPage = 0;
            for (int row = 0; row < rowHeights.Length; row++)
            {
                if (rowsOnPage > 0 && used + rowHeights[row] > availableHeight)
                {
                    pageStarts.Add(row);
                    used = headerHeight + spaceBetweenRows;
                    rowsOnPage = 0;
                }
                used += rowHeights[row] + spaceBetweenRows;
                rowsOnPage++;
            }
            return pageStarts;
        }

        /// <summary>
        /// The scale that fits an image into the given area keeping its proportions. Images are
        /// only shrunk, never enlarged.
        /// </summary>
        internal static double FitScale(double width, double height, double maxWidth, double maxHeight)
        {
            return Math.Min(1, Math.Min(maxWidth / width, maxHeight / height));
        }
    }
}
