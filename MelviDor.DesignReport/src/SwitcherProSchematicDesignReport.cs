using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// One instance expands into one numbered page per supplied drawing.
    /// </summary>
    public class SwitcherProSchematicDesignReport : DesignReportPage
    {
        #region Properties
        public enum MessageType
        {
            Warning,
            Error,
            Info,
            None,
            Explanation,
            HTMLAlert,
            RecommendedDesign,
            // The report names a failed design check Failed; it is the Error type, drawn with the error icon.
            Failed = Error
        };

        public class DesignMessage
        {
            private string _message;
            private MessageType _messageType;
            public string Message { get { return _message; } set { _message = value; } }
            public MessageType MessageType { get { return _messageType; } set { _messageType = value; } }
            public DesignMessage(MessageType messageType, string message)
            {
                _message = message;
                _messageType = messageType;
            }
        };

        private List<DrawingVisual> _drawingVisuals;
        /// <summary>
        /// Must be set before GetVisuals, since a null list throws there. An empty list yields no
        /// pages.
        /// </summary>
        public List<DrawingVisual> DrawingVisuals { set { _drawingVisuals = value; } }
        #endregion

        #region C'tors
        public SwitcherProSchematicDesignReport(string viewName)
        {
            ViewName = viewName;
        }

        /// <summary>
        /// Creates a new isntance of this very same class, with the exact same report and header properties.
        /// </summary>
        private SwitcherProSchematicDesignReport Clone(int pageNumber)
        {
            SwitcherProSchematicDesignReport newPage = new SwitcherProSchematicDesignReport(ViewName);
            // The number comes from the caller, so each copy keeps its own page number.
            newPage.PageNumber = pageNumber;
            newPage.HeaderContent = HeaderContent;

            newPage.ReportTitle = ReportTitle;
            newPage.FooterTitle = FooterTitle;

            return newPage;
        }
        #endregion

        #region Rendering
        /// <summary>
        /// Turns every drawing into a page visual of its own, numbered on from this page.
        /// </summary>
        /// <returns>an array of visuals</returns>
        internal override Visual[] GetVisuals()
        {
            List<ContainerVisual> visualList = new List<ContainerVisual>();
            // The first drawing takes this page's number. With PageNumber 5 and three drawings,
            // the pages are 5, 6 and 7.
            int pgNumber = PageNumber;
            foreach (DrawingVisual drawingVisual in _drawingVisuals)
            {
                SwitcherProSchematicDesignReport newPage = Clone(pgNumber);
                // Throws OverflowException rather than wrapping to a negative page number.
                pgNumber = checked(pgNumber + 1);

                newPage.GetVisual();

                DrawingVisual dV = new DrawingVisual();
                DrawingContext dC = dV.RenderOpen();

                newPage.NewPageView.Children.Add(dV);

                dC.Close();

                // add the design workspace
                DrawingVisual workspace = drawingVisual;
                // The supplied visual itself is attached. A WPF visual may have only one parent,
                // so a drawing already in a tree cannot be added.
                newPage.NewPageView.Children.Add(workspace);

                visualList.Add(newPage.NewPageView);
            }
            return visualList.ToArray();
        }

        internal override void Dispose()
        {
        }
        #endregion
    };
}
