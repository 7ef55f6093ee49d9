using System.Windows;
using System.Windows.Media;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// A chart image with a legend of its series under it, then a note.
    /// </summary>
    public class GraphWithLegendReportPage : DesignReportPage
    {
        private const double LegendLineHeight = 20;
        private const double Gap = 10;

        /// <summary>
        /// One legend entry: the line colour of a series and its name.
        /// </summary>
        public class SeriesInformation
        {
            private System.Drawing.Color _color;
            private string _name;
            public SeriesInformation(System.Drawing.Color color, string name)
            {
                _color = color;
                _name = name;
            }
            internal System.Drawing.Color Color { get { return _color; } }
            internal string Name { get { return _name; } }
        }

        private System.Drawing.Bitmap _graph;
        private string _note;
        private SeriesInformation[] _seriesInformation;

        public GraphWithLegendReportPage(string viewName, System.Drawing.Bitmap graph, string note, SeriesInformation[] seriesInformation)
        {
            ViewName = viewName;
            _graph = graph;
            _note = note;
            _seriesInformation = seriesInformation;
        }

        internal override Visual[] GetVisuals()
        {
            GetVisual();

            DrawingVisual dV = new DrawingVisual();
            DrawingContext dC = dV.RenderOpen();

            FormattedText note = GetText(_note, 12, FontWeights.Normal);
            note.MaxTextWidth = WorkAreaWidth;
            double legendHeight = _seriesInformation.Length * LegendLineHeight;
            // The chart takes what the legend and the note leave of the work area.
            double y = WorkAreaTopLeft.Y + DrawImage(dC, _graph, WorkAreaHeight - legendHeight - note.Height - 2 * Gap) + Gap;

            double x = WorkAreaTopLeft.X;
            foreach (SeriesInformation series in _seriesInformation)
            {
                Pen pen = new Pen(new SolidColorBrush(Color.FromArgb(series.Color.A, series.Color.R, series.Color.G, series.Color.B)), 3);
                dC.DrawLine(pen, new Point(x, y + LegendLineHeight / 2), new Point(x + 30, y + LegendLineHeight / 2));
                dC.DrawText(GetText(series.Name, 12, FontWeights.Normal), new Point(x + 40, y + 2));
                y += LegendLineHeight;
            }

            dC.DrawText(note, new Point(x, y + Gap));
            dC.Close();

            NewPageView.Children.Add(dV);
            return new Visual[] { NewPageView };
        }

        /// <summary>
        /// Releases the chart bitmap and with it the file it was loaded from.
        /// </summary>
        internal override void Dispose()
        {
            _graph.Dispose();
        }
    }
}
