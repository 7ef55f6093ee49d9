/*
 * Prints a design as a series of pages, one per section named in the list taken from an IPrintable
 * panel. On Load the user picks a printer, then each section title gets a bold heading and a
 * freshly built read-only display control on this form, and the form is printed as a window
 * through the PowerPacks PrintForm component. The control is then removed so the next page shows
 * only the next section. The PrinterSettings of that component are shared across all pages; some
 * sections switch them to landscape and restore the user's choice afterwards. The form closes
 * itself when printing ends or the dialog is cancelled.
 */
namespace EVTARIX.SwitcherPro.Desktop
{
    using Microsoft.VisualBasic.PowerPacks.Printing;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics;
    using EVTARIX.SwitcherPro.Desktop.Global;
    using EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl;
    using EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials;
    using EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency;
    using EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls;
    using EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl;
    using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;
    using EVTARIX.SwitcherPro.Desktop.WebControls.Stress;

    /// <summary>
    /// Serves only as a temporary canvas for printing. Its content is rebuilt for every page and
    /// the user is not meant to interact with it.
    /// </summary>
    public class PrintForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Print component bound to this form. Its PrinterSettings hold the printer, margins and
        /// orientation used by every PrintThis call.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.Printing.PrintForm printForm1;
        /// <summary>
        /// Sections to print, read by index so pages come out in the list's sorted key order. Each
        /// value's string form is both the heading text and the section selector.
        /// </summary>
        private System.Collections.SortedList ViewList;

        /// <summary>
        /// The print component was created with the components container, so disposing the
        /// container also disposes printForm1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The printer settings loaded from resources here are replaced in PrintForm_Load by the
        /// ones chosen in the print dialog, before anything is printed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.printForm1 = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm(this.components);
            base.SuspendLayout();
            this.printForm1.DocumentName = "document";
            this.printForm1.Form = this;
            this.printForm1.PrintAction = PrintAction.PrintToPrinter;
            this.printForm1.PrinterSettings = (PrinterSettings) resources.GetObject("printForm1.PrinterSettings");
            this.printForm1.PrintFileName = null;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x2d3, 0x2bf);
            base.Name = "PrintForm";
            this.Text = "PrintForm";
            base.Load += new EventHandler(this.PrintForm_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the form without a section list. The public overload is the one that fills
        /// ViewList.
        /// </summary>
        private PrintForm()
        {
            InputValidation.SetEnglishOnly();
            this.InitializeComponent();
        }

        /// <summary>
        /// Both constructors call InputValidation.SetEnglishOnly before building the components.
        /// </summary>
        public PrintForm(IPrintable panel)
        {
            InputValidation.SetEnglishOnly();
            this.InitializeComponent();
            this.ViewList = panel.PrintableControlsNames;
        }

        /// <summary>
        /// Does all the printing synchronously inside the Load event, then closes the form. The
        /// wait cursor is shown for the whole run.
        /// </summary>
        private void PrintForm_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int top = 0;
            int vdis = 10;
            int pN = 1;
            // The date and time label is added once and never removed. It therefore appears at x
            // 550, y 10 on every printed page.
            Label label1 = new Label();
            label1.Text = System.DateTime.Now.ToShortDateString() + "     " + System.DateTime.Now.ToShortTimeString();
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(550, 10);
            this.Controls.Add(label1);
            PrintDialog pd = new PrintDialog();
            // Cancelling the printer choice closes the form before any page is built.
            if (pd.ShowDialog() != DialogResult.OK) { this.Close(); return; }
            this.printForm1.PrinterSettings = pd.PrinterSettings;
            // Margins are in hundredths of an inch, in left, right, top, bottom order. This gives
            // a tenth of an inch at the sides and a twentieth at top and bottom.
            this.printForm1.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(10, 10, 5, 5);
            // Each pass adds a heading and prints one or more pages for that section, then removes
            // the heading. A section with several pages reuses the same heading.
            for (int i = 0; i < this.ViewList.Count; i++)
            {
                // Resetting top each pass puts every heading at the same spot. For example, 22
                // plus vdis 10 places it at y 32, and the section control goes just below the
                // heading's measured height.
                top = 22;
                string s = this.ViewList.GetByIndex(i).ToString();
                top += vdis;
                pN++;
                Label label2 = new Label();
                label2.Text = s;
                label2.AutoSize = true;
                label2.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
                label2.AutoSize = true;
                label2.Location = new Point(0, top);
                this.Controls.Add(label2);
                top += label2.Size.Height;
                // Remembers the orientation chosen in the dialog, so sections that force landscape
                // can put it back for later sections.
                bool defLandscape = this.printForm1.PrinterSettings.DefaultPageSettings.Landscape;
                // Matching is exact and case-sensitive. A title with no case still gets its
                // heading added and removed, but no page is printed for it.
                switch (this.ViewList.GetByIndex(i).ToString())
                {
                    case "Notes":
                        {
                            DesignInfoControl controlInfo1 = new DesignInfoControl();
                            controlInfo1.Location = new Point(0, top);
                            this.Controls.Add(controlInfo1);
                            controlInfo1.IsReadOnly = true;
                            controlInfo1.Update(true);
                            top += controlInfo1.Size.Height + vdis;
                            // Lets pending window messages, including paint, run so the new
                            // control is drawn before the window is captured for printing.
                            Application.DoEvents();
                            this.PrintThis();
                            // Removing the control after printing keeps it out of the next
                            // section's page.
                            this.Controls.Remove(controlInfo1);
                        }
                        break;

                    case "Schematic":
                        {
                            SchematicControl schematicControl1 = new SchematicControl();
                            schematicControl1.Location = new Point(0, top);
                            schematicControl1.IsReadOnly = true;
                            top += schematicControl1.Size.Height + vdis;
                            this.Controls.Add(schematicControl1);
                            schematicControl1.Update(Program.MainWindow.UserProfile.DesignIDSelected, true);
                            schematicControl1.Invalidate();
                            Application.DoEvents();
                            // Schematic, Analysis and Stress pages are forced to landscape.
                            // Sections without such a line print in whatever orientation is
                            // current, normally the user's choice.
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
                            this.PrintThis();
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = defLandscape;
                            this.Controls.Remove(schematicControl1);
                        }
                        break;

                    case "Analysis":
                        {
                            int channelCount = 0;
                            AnalysisControl analysisControl4;
                            analysisControl4 = new AnalysisControl();
                            analysisControl4.Location = new Point(0, top);
                            analysisControl4.SetActiveTab(AnalysisActvieTab.MainTab, true);
                            analysisControl4.Update(false);
                            analysisControl4.Invalidate();
                            analysisControl4.IsReadOnly = true;
                            this.Controls.Add(analysisControl4);
                            // The channel count is read from the first control and decides whether
                            // an Output2 page is printed later.
                            channelCount = analysisControl4.ChannelCount;
                            Application.DoEvents();
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
                            this.PrintThis();
                            this.Controls.Remove(analysisControl4);
                            AnalysisControl analysisControl1;
                            analysisControl1 = new AnalysisControl();
                            this.Controls.Add(analysisControl1);
                            analysisControl1.Location = new Point(0, top);
                            analysisControl1.IsReadOnly = true;
                            analysisControl1.Update(false);
                            analysisControl1.SetActiveTab(AnalysisActvieTab.Output1, true);
                            analysisControl1.Invalidate();
                            Application.DoEvents();
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
                            this.PrintThis();
                            this.Controls.Remove(analysisControl1);
                            // With channelCount 2, Analysis prints three pages (main tab, Output1,
                            // Output2). With 1 or 0 it prints two. The third page is still
                            // landscape because the setting is restored only after this block.
                            if (channelCount > 1)
                            {
                                AnalysisControl analysisControl2;
                                analysisControl2 = new AnalysisControl();
                                analysisControl2.Location = new Point(0, top);
                                analysisControl2.IsReadOnly = true;
                                analysisControl2.Update(false);
                                analysisControl2.SetActiveTab(AnalysisActvieTab.Output2, true);
                                analysisControl2.Invalidate();
                                this.Controls.Add(analysisControl2);
                                Application.DoEvents();
                                this.PrintThis();
                                this.Controls.Remove(analysisControl2);
                            }
                            // Restores the user's orientation after all Analysis pages, so the
                            // following sections are unaffected.
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = defLandscape;
                        }
                        break;

                    case "Stress":
                        {
                            StressControl stressControl1 = new StressControl();
                            stressControl1.Location = new Point(0, top);
                            this.Controls.Add(stressControl1);
                            stressControl1.IsReadOnly = true;
                            stressControl1.Update();
                            Application.DoEvents();
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = true;
                            this.PrintThis();
                            this.Controls.Remove(stressControl1);
                            this.printForm1.PrinterSettings.DefaultPageSettings.Landscape = defLandscape;
                        }
                        break;

                    case "Efficiency":
                        {
                            EfficiencyControl controlEff1 = new EfficiencyControl();
                            controlEff1.Location = new Point(0, top);
                            controlEff1.IsReadOnly = true;
                            controlEff1.SetActiveTab(EfficiencyTabs.OUTPUT1, true);
                            this.Controls.Add(controlEff1);
                            controlEff1.ReDraw();
                            // The Output1 tab is selected again after ReDraw, before the control
                            // is painted and printed.
                            controlEff1.SetActiveTab(EfficiencyTabs.OUTPUT1, true);
                            Application.DoEvents();
                            controlEff1.Invalidate();
                            Application.DoEvents();
                            // As with Analysis, a count above one adds a second page showing the
                            // Output2 tab on a new control instance.
                            int channelCount = controlEff1.ChannelCount;
                            Application.DoEvents();
                            this.PrintThis();
                            this.Controls.Remove(controlEff1);
                            if (channelCount > 1)
                            {
                                EfficiencyControl controlEff2 = new EfficiencyControl();
                                controlEff2.Location = new Point(0, top);
                                this.Controls.Add(controlEff2);
                                controlEff2.ReDraw();
                                controlEff2.IsReadOnly = true;
                                controlEff2.SetActiveTab(EfficiencyTabs.OUTPUT2, true);
                                Application.DoEvents();
                                controlEff2.Invalidate();
                                Application.DoEvents();
                                this.PrintThis();
                                this.Controls.Remove(controlEff2);
                            }
                        }
                        break;

                    case "Loop Response":
                        {
                            LoopResponseControl controlLoop1 = new LoopResponseControl();
                            controlLoop1.Location = new Point(0, top);
                            this.Controls.Add(controlLoop1);
                            controlLoop1.IsReadOnly = true;
                            controlLoop1.ReDraw();
                            controlLoop1.SetActiveTab(LoopResponseTabs.OUTPUT1, true);
                            Application.DoEvents();
                            controlLoop1.Invalidate();
                            Application.DoEvents();
                            // Loop Response follows the same pattern: an Output1 page, plus an
                            // Output2 page when the first control reports more than one channel.
                            int channelCount = controlLoop1.ChannelCount;
                            Application.DoEvents();
                            this.PrintThis();
                            this.Controls.Remove(controlLoop1);
                            if (channelCount > 1)
                            {
                                LoopResponseControl controlLoop2 = new LoopResponseControl();
                                controlLoop2.Location = new Point(0, top);
                                controlLoop2.IsReadOnly = true;
                                top = vdis;
                                this.Controls.Add(controlLoop2);
                                controlLoop2.ReDraw();
                                controlLoop2.SetActiveTab(LoopResponseTabs.OUTPUT2, true);
                                Application.DoEvents();
                                controlLoop2.Invalidate();
                                Application.DoEvents();
                                this.PrintThis();
                                this.Controls.Remove(controlLoop2);
                            }
                        }
                        break;

                    case "Bill Of Materials":
                        {
                            // The bill of materials is updated before AutoSize is set and before
                            // its height is added to top.
                            BillOfMaterialsControl bomc1 = new BillOfMaterialsControl();
                            bomc1.IsReadOnly = true;
                            bomc1.Update();
                            bomc1.Location = new Point(0, top);
                            bomc1.AutoSize = true;
                            top += bomc1.Size.Height + vdis;
                            this.Controls.Add(bomc1);
                            Application.DoEvents();
                            this.PrintThis();
                            this.Controls.Remove(bomc1);
                        }
                        break;

                    case "Layout":
                        {
                            LayoutControl layoutControl1;
                            layoutControl1 = new LayoutControl();
                            layoutControl1.Location = new Point(0, top);
                            layoutControl1.IsReadOnly = true;
                            layoutControl1.AutoSize = true;
                            top += layoutControl1.Size.Height + vdis;
                            this.Controls.Add(layoutControl1);
                            layoutControl1.Update();
                            Application.DoEvents();
                            // Layout is the one section printed through its own layoutDescription
                            // member rather than PrintThis. The printer and orientation chosen
                            // here are not passed to it in this code.
                            layoutControl1.layoutDescription.Print();
                            this.Controls.Remove(layoutControl1);
                        }
                        break;
                }
                // The heading is removed only after all of the section's pages have been printed,
                // so it appears on each of them.
                this.Controls.Remove(label2);
            }
            this.Cursor = Cursors.Default;
            // Closing after the last section ends the print run. The form is never left open for
            // the user.
            this.Close();
        }

        /// <summary>
        /// Sends one page to the printer by capturing the whole window, using the FullWindow
        /// option, together with the current printForm1 settings.
        /// </summary>
        private void PrintThis()
        {
            this.printForm1.Print(this, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.FullWindow);
        }
    }
}
