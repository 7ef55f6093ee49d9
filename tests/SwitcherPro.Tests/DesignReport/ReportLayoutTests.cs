using System.Collections.Generic;
using MelviDor.DesignReport;
using Xunit;

namespace SwitcherPro.Tests.DesignReport
{
    /// <summary>
    /// The layout rules of the design report pages; the WPF drawing itself does not run under Mono.
    /// </summary>
    public class ReportLayoutTests
    {
        [Fact]
        public void HeaderContent_BoldTagsBecomeBoldRunsOfThePlainText()
        {
            var runs = new List<KeyValuePair<int, int>>();
            string text = ReportLayout.StripBoldTags("<b>Part: </b>X\t<b>Vin: </b>5\n<b>Vout", runs);

            Assert.Equal("Part: X\tVin: 5\nVout", text);
            // The last run is never closed and lasts to the end.
            Assert.Equal(new[] { Run(0, 6), Run(8, 5), Run(15, 4) }, runs);
        }

        [Fact]
        public void Table_RowsThatDoNotFitGoOnANewPageUnderTheRepeatedHeader_AndAnOversizedRowGetsAPageOfItsOwn()
        {
            // Header 10 + rows of 10 with 1 between: 11 + 11 + 11 = 33 fits in 35, the third row does not.
            Assert.Equal(new[] { 0, 2, 4 }, ReportLayout.PageBreaks(new double[] { 10, 10, 10, 10, 10 }, 10, 35, 1));
            Assert.Equal(new[] { 0, 1, 2 }, ReportLayout.PageBreaks(new double[] { 100, 10, 100 }, 10, 50, 0));
        }

        private static KeyValuePair<int, int> Run(int start, int length)
        {
            return new KeyValuePair<int, int>(start, length);
        }
    }
}
