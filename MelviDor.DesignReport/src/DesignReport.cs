using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace MelviDor.DesignReport
{
    /// <summary>
    /// A report made of pages: GenerateReport lays the pages out as a fixed document in an XPS
    /// file, which the viewer shows and the Save methods store as XPS or PDF. Pages are numbered
    /// from 1 in the order they were added; a page that expands into several sheets takes several
    /// numbers.
    /// </summary>
    public class DesignReport : IDisposable
    {
        /// <summary>
        /// The resolution of the page images in the PDF file.
        /// </summary>
        private const double PdfDpi = 150;

        private readonly string _title;
        private readonly string _headerContent;
        private readonly string _application;
        private readonly List<DesignReportPage> _reportPages = new List<DesignReportPage>();
        private string _fileName;
        private FixedDocument _document;

        public DesignReport(string title, string headerContent, string application)
        {
            _title = title;
            _headerContent = headerContent;
            _application = application;
        }

        public List<DesignReportPage> ReportPages { get { return _reportPages; } }

        /// <summary>
        /// The XPS file written by GenerateReport.
        /// </summary>
        internal string FileName { get { return _fileName; } }

        /// <summary>
        /// Builds every page and writes the report to fileName as an XPS document.
        /// </summary>
        public void GenerateReport(string fileName)
        {
            Size pageSize = new Size(DesignReportPage.PageWidth, DesignReportPage.PageHeight);
            FixedDocument document = new FixedDocument();
            document.DocumentPaginator.PageSize = pageSize;
            int pageNumber = 1;
            foreach (DesignReportPage page in _reportPages)
            {
                page.ReportTitle = _title;
                page.HeaderContent = _headerContent;
                page.FooterTitle = _application;
                page.PageNumber = pageNumber;
                foreach (Visual visual in page.GetVisuals())
                {
                    FixedPage fixedPage = new FixedPage();
                    fixedPage.Width = pageSize.Width;
                    fixedPage.Height = pageSize.Height;
                    fixedPage.Children.Add(new VisualHost(visual));
                    fixedPage.Measure(pageSize);
                    fixedPage.Arrange(new Rect(pageSize));
                    fixedPage.UpdateLayout();
                    PageContent pageContent = new PageContent();
                    ((IAddChild)pageContent).AddChild(fixedPage);
                    document.Pages.Add(pageContent);
                    pageNumber = checked(pageNumber + 1);
                }
            }

            using (Package package = Package.Open(fileName, FileMode.Create))
            using (XpsDocument xpsDocument = new XpsDocument(package))
            {
                XpsDocument.CreateXpsDocumentWriter(xpsDocument).Write(document);
            }
            _fileName = fileName;
            _document = document;
        }

        public void SaveDesignReportAsXps(string fileName)
        {
            File.Copy(_fileName, fileName, true);
        }

        /// <summary>
        /// Writes the generated report as a PDF file with one image per page.
        /// </summary>
        public void SaveDesignReportAsPdf(string fileName)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                foreach (PageContent pageContent in _document.Pages)
                {
                    FixedPage fixedPage = pageContent.Child;
                    Size size = new Size(fixedPage.Width, fixedPage.Height);
                    RenderTargetBitmap bitmap = new RenderTargetBitmap((int)(size.Width * PdfDpi / 96), (int)(size.Height * PdfDpi / 96),
                        PdfDpi, PdfDpi, PixelFormats.Pbgra32);
                    bitmap.Render(fixedPage);
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bitmap));
                    using (MemoryStream stream = new MemoryStream())
                    {
                        encoder.Save(stream);
                        stream.Position = 0;
                        PdfPage pdfPage = pdf.AddPage();
                        pdfPage.Width = XUnit.FromPresentation(size.Width);
                        pdfPage.Height = XUnit.FromPresentation(size.Height);
                        using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
                        {
                            graphics.DrawImage(XImage.FromStream(stream), 0, 0, pdfPage.Width.Point, pdfPage.Height.Point);
                        }
                    }
                }
                pdf.Save(fileName);
            }
        }

        /// <summary>
        /// Releases what the pages hold (their images). The generated file and document stay, so
        /// the report can still be shown and saved.
        /// </summary>
        public void Dispose()
        {
            foreach (DesignReportPage page in _reportPages)
            {
                page.Dispose();
            }
        }

        /// <summary>
        /// Puts a page visual on a fixed page.
        /// </summary>
        private class VisualHost : FrameworkElement
        {
            private readonly Visual _visual;

            public VisualHost(Visual visual)
            {
                _visual = visual;
                AddVisualChild(visual);
            }

            protected override int VisualChildrenCount { get { return 1; } }

            protected override Visual GetVisualChild(int index)
            {
                return _visual;
            }
        }
    }
}
