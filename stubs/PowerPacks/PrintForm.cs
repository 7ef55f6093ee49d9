// Stand-in for Microsoft.VisualBasic.PowerPacks.Printing.PrintForm: takes an image of a form
// and prints it through System.Drawing.Printing, scaled to fit the page margins.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public enum PrintOption { ClientAreaOnly, FullWindow, Scrollable }

        public PrintForm()
        {
            DocumentName = "document";
        }

        public PrintForm(IContainer container) : this()
        {
            container.Add(this);
        }

        public string DocumentName { get; set; }
        public Form Form { get; set; }
        public PrintAction PrintAction { get; set; }
        public PrinterSettings PrinterSettings { get; set; }
        public string PrintFileName { get; set; }

        /// <summary>Prints the window (or its client area) as it is drawn now, on one page.</summary>
        public void Print(Form printForm, PrintOption printFormOption)
        {
            using (Bitmap window = new Bitmap(Math.Max(1, printForm.Width), Math.Max(1, printForm.Height)))
            {
                printForm.DrawToBitmap(window, new Rectangle(Point.Empty, window.Size));
                Point client = printForm.PointToScreen(Point.Empty);
                // Scrollable is handled like ClientAreaOnly here and gives only the visible client
                // area, unlike PowerPacks, whose Scrollable option also prints the part of the
                // form scrolled out of view.
                Rectangle area = printFormOption == PrintOption.FullWindow ? new Rectangle(Point.Empty, window.Size)
                    : Rectangle.Intersect(new Rectangle(client.X - printForm.Left, client.Y - printForm.Top, printForm.ClientSize.Width, printForm.ClientSize.Height), new Rectangle(Point.Empty, window.Size));
                using (Bitmap image = window.Clone(area, window.PixelFormat))
                    Print(image);
            }
        }

        private void Print(Bitmap image)
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.DocumentName = DocumentName;
                if (PrinterSettings != null)
                {
                    document.PrinterSettings = PrinterSettings;
                    document.DefaultPageSettings = (PageSettings)PrinterSettings.DefaultPageSettings.Clone();
                }
                if (PrintAction == PrintAction.PrintToFile)
                {
                    document.PrinterSettings.PrintToFile = true;
                    document.PrinterSettings.PrintFileName = PrintFileName;
                }
                document.PrintController = new StandardPrintController();
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    Rectangle bounds = e.MarginBounds;
                    float scale = Math.Min(1f, Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height));
                    e.Graphics.DrawImage(image, bounds.X, bounds.Y, image.Width * scale, image.Height * scale);
                };
                if (PrintAction == PrintAction.PrintToPreview)
                    using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document })
                        preview.ShowDialog();
                else
                    document.Print();
            }
        }
    }
}
