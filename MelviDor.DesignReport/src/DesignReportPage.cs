using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// One section of the design report. Every page is a fixed letter-size sheet (at 96 units an
    /// inch) with the report title and header content on top, the section name under them and the
    /// application name and page number at the foot; the section draws its content inside the work
    /// area between them.
    /// </summary>
    public abstract class DesignReportPage
    {
        #region Page geometry
        internal const double PageWidth = 816;
        internal const double PageHeight = 1056;
        private const double Margin = 48;
        private const double HeaderContentTop = 80;
        private const double ViewNameTop = 148;
        private const double WorkAreaTop = 184;
        private const double FooterTop = 992;
        #endregion

        #region Properties
        public string ViewName { get; set; }
        public int PageNumber { get; set; }
        public string HeaderContent { get; set; }
        public string ReportTitle { get; set; }
        public string FooterTitle { get; set; }

        /// <summary>
        /// The visual of the page last built by GetVisual; the section adds its content to it.
        /// </summary>
        public ContainerVisual NewPageView { get; private set; }

        public Point WorkAreaTopLeft { get { return new Point(Margin, WorkAreaTop); } }
        public Point WorkAreaBottomRight { get { return new Point(PageWidth - Margin, FooterTop - 8); } }
        public double WorkAreaWidth { get { return WorkAreaBottomRight.X - WorkAreaTopLeft.X; } }
        public double WorkAreaHeight { get { return WorkAreaBottomRight.Y - WorkAreaTopLeft.Y; } }
        #endregion

        #region Rendering
        /// <summary>
        /// The visuals of the pages of this section, one per printed page.
        /// </summary>
        internal abstract Visual[] GetVisuals();

        internal abstract void Dispose();

        /// <summary>
        /// Builds a new blank page with its header and footer into NewPageView.
        /// </summary>
        public ContainerVisual GetVisual()
        {
            NewPageView = new ContainerVisual();
            DrawingVisual dV = new DrawingVisual();
            DrawingContext dC = dV.RenderOpen();
            Pen rule = new Pen(Brushes.Gray, 1);

            dC.DrawRectangle(Brushes.White, null, new Rect(0, 0, PageWidth, PageHeight));
            dC.DrawText(GetText(ReportTitle, 18, FontWeights.Bold), new Point(Margin, Margin));

            List<KeyValuePair<int, int>> boldRuns = new List<KeyValuePair<int, int>>();
            FormattedText header = GetText(ReportLayout.StripBoldTags(HeaderContent, boldRuns), 12, FontWeights.Normal);
            foreach (KeyValuePair<int, int> run in boldRuns)
            {
                header.SetFontWeight(FontWeights.Bold, run.Key, run.Value);
            }
            header.MaxTextWidth = PageWidth - 2 * Margin;
            header.MaxTextHeight = ViewNameTop - HeaderContentTop;
            dC.DrawText(header, new Point(Margin, HeaderContentTop));

            dC.DrawText(GetText(ViewName, 14, FontWeights.Bold), new Point(Margin, ViewNameTop));
            dC.DrawLine(rule, new Point(Margin, WorkAreaTop - 8), new Point(PageWidth - Margin, WorkAreaTop - 8));

            dC.DrawLine(rule, new Point(Margin, FooterTop), new Point(PageWidth - Margin, FooterTop));
            dC.DrawText(GetText(FooterTitle, 10, FontWeights.Normal), new Point(Margin, FooterTop + 4));
            FormattedText page = GetText("Page " + PageNumber, 10, FontWeights.Normal);
            dC.DrawText(page, new Point(PageWidth - Margin - page.Width, FooterTop + 4));
            dC.Close();

            NewPageView.Children.Add(dV);
            return NewPageView;
        }

        /// <summary>
        /// Text in the report font; null text draws as empty.
        /// </summary>
        internal static FormattedText GetText(string text, double fontSize, FontWeight weight)
        {
            return new FormattedText(text ?? string.Empty, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                new Typeface(new FontFamily(MelviDor.DesignReport.Properties.Resources.DESIGN_REPORT_FONT_FAMILY), FontStyles.Normal, weight, FontStretches.Normal),
                fontSize, Brushes.Black);
        }

        /// <summary>
        /// A WPF copy of a GDI+ bitmap, so the bitmap (and the file it was loaded from) can be
        /// released once the pages are built.
        /// </summary>
        internal static BitmapSource GetBitmapSource(System.Drawing.Bitmap bitmap)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                stream.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
                image.Freeze();
                return image;
            }
        }

        /// <summary>
        /// Draws an image at the top left of the work area, shrunk to fit maxHeight and the work
        /// area width, and returns the height it takes.
        /// </summary>
        internal double DrawImage(DrawingContext dC, System.Drawing.Bitmap bitmap, double maxHeight)
        {
            BitmapSource image = GetBitmapSource(bitmap);
            double scale = ReportLayout.FitScale(image.PixelWidth, image.PixelHeight, WorkAreaWidth, maxHeight);
            Rect rect = new Rect(WorkAreaTopLeft, new Size(image.PixelWidth * scale, image.PixelHeight * scale));
            dC.DrawImage(image, rect);
            return rect.Height;
        }
        #endregion
    }
}
