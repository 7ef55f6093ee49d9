using System.IO;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;

namespace MelviDor.DesignReport.WPFReportViewer
{
    /// <summary>
    /// Shows the XPS file of a generated design report in a DocumentViewer.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly DocumentViewer _documentViewer = new DocumentViewer();
        private XpsDocument _xpsDocument;
        private DesignReport _designReport;

        public ReportViewer()
        {
            Content = _documentViewer;
        }

        /// <summary>
        /// The report shown; it must have been generated.
        /// </summary>
        public DesignReport DesignReport
        {
            get { return _designReport; }
            set
            {
                Dispose();
                _designReport = value;
                _xpsDocument = new XpsDocument(value.FileName, FileAccess.Read);
                _documentViewer.Document = _xpsDocument.GetFixedDocumentSequence();
            }
        }

        /// <summary>
        /// Closes the file of the report shown.
        /// </summary>
        public void Dispose()
        {
            _documentViewer.Document = null;
            if (_xpsDocument != null)
            {
                _xpsDocument.Close();
                _xpsDocument = null;
            }
        }
    }
}
