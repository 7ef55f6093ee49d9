using System.Collections.Generic;
using System.Windows.Media;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// One page per image, each image shrunk to fit the work area.
    /// </summary>
    public class SchematicReportPage : DesignReportPage
    {
        public System.Drawing.Bitmap[] SchematicImages { private get; set; }

        public SchematicReportPage(string viewName)
        {
            ViewName = viewName;
        }

        internal override Visual[] GetVisuals()
        {
            List<ContainerVisual> visualList = new List<ContainerVisual>();
            int firstPageNumber = PageNumber;
            for (int i = 0; i < SchematicImages.Length; i++)
            {
                PageNumber = checked(firstPageNumber + i);
                GetVisual();

                DrawingVisual dV = new DrawingVisual();
                DrawingContext dC = dV.RenderOpen();
                DrawImage(dC, SchematicImages[i], WorkAreaHeight);
                dC.Close();

                NewPageView.Children.Add(dV);
                visualList.Add(NewPageView);
            }
            PageNumber = firstPageNumber;
            return visualList.ToArray();
        }

        /// <summary>
        /// Releases the images and with them the files they were loaded from.
        /// </summary>
        internal override void Dispose()
        {
            foreach (System.Drawing.Bitmap image in SchematicImages)
            {
                image.Dispose();
            }
        }
    }
}
