/*
 * Draws a page of notes text: GetVisuals has the base class build NewPageView, then draws
 * NotesContent in black 14-point type inside the work area and returns that view as a one-element
 * array.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace MelviDor.DesignReport
{
    public class ReportNotesPage : DesignReportPage
    {
        public string NotesContent { get; set; } 
        public ReportNotesPage(string viewName)
        {
            ViewName = viewName;
        }

        internal override Visual[] GetVisuals()
        {
            List<ContainerVisual> visualList = new List<ContainerVisual>();

            // Runs before NewPageView is used below, so the text visual is added to the view it
            // prepares.
            GetVisual();

            DrawingVisual dV = new DrawingVisual();
            DrawingContext dC = dV.RenderOpen();


            // Null notes become an empty string, since FormattedText rejects null text.
            FormattedText ft = new FormattedText(string.IsNullOrEmpty(NotesContent) ? string.Empty : NotesContent, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, 
               new Typeface(new FontFamily(MelviDor.DesignReport.Properties.Resources.DESIGN_REPORT_FONT_FAMILY), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
               14, new SolidColorBrush(Color.FromArgb(255,(byte)0,(byte)0,(byte)0)));

            // Taking 6 off each size leaves a 3-unit margin on both sides to match the offset at
            // DrawText; a 500-wide area gives 494-wide text starting 3 in.
            ft.MaxTextWidth = checked(WorkAreaWidth - 6);
            ft.MaxTextHeight = checked(WorkAreaHeight - 6);

            dC.DrawText(ft, new Point(WorkAreaTopLeft.X + 3, WorkAreaTopLeft.Y + 3));

            // Closing the context commits the drawn text to dV before it is added to the page.
            dC.Close();

            NewPageView.Children.Add(dV);
            visualList.Add(NewPageView);

            return visualList.ToArray();
        }

        internal override void Dispose()
        {
        }
    }
}
