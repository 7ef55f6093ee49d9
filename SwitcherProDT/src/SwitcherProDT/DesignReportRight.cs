/*
 * Builds a printable design report for the design currently selected in the user profile and shows
 * it in a hosted WPF report viewer. A companion selector raises events that add or remove section
 * names in a SortedList keyed by order. Global settings changes set a dirty flag. The public
 * Update rebuilds only when that flag is set. A rebuild takes the header from a refreshed input
 * bar, then walks the sorted list and drives preloaded tab controls in read-only mode to capture
 * tables, message lists or chart images saved as JPEG files in the user's temp folder. The pages
 * are rendered to a timestamped XPS file and handed to the viewer; a design ID of 0 shows the help
 * panel instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProFramework.ProTools.Elements.WPFBase.Printing;
using Proframework.DesignReport;
using SwitcherProDT.DesignTabs.Schematics;
using SwitcherProDT.WebControls.AnalysisControl;
using SwitcherProDT.WebControls.BillOfMaterials;
using SwitcherProDT.WebControls.Efficiency;
using SwitcherProDT.WebControls.InfoControls;
using SwitcherProDT.WebControls.InputBar;
using SwitcherProDT.WebControls.LayoutControl;
using SwitcherProDT.WebControls.LoopResponse;
using SwitcherProDT.WebControls.Stress;
using Telerik.WinControls.UI;
using System.Windows.Media;
using SwitcherPro.Global;
using SwitcherPro.BusinessLayer.Mathematics;
using SwitcherPro.BusinessLayer.Design;

namespace SwitcherProDT
{
    /// <summary>
    /// User control implementing IPrintable whose visible content is either the report viewer panel
    /// or the help panel, chosen in InitControl.
    /// </summary>
    public class DesignReportRight : UserControl, IPrintable
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.Panel BOMPanel;
        private System.Windows.Forms.Panel SchematicPanel;
        private System.Windows.Forms.Panel AnalysisPanel;
        private System.Windows.Forms.Label AnalysisLabel;
        private System.Windows.Forms.Panel StressPanel;
        private System.Windows.Forms.Label StressLabel;
        private System.Windows.Forms.Panel EfficiencyPanel;
        private System.Windows.Forms.Panel LoopResponsePanel;
        private System.Windows.Forms.Label LoopResponsePanelLabel;
        private System.Windows.Forms.Panel LayoutPanel;
        private System.Windows.Forms.Label LayoutLabel;
        private System.Windows.Forms.Label EfficiencyLabel;
        private System.Windows.Forms.Label SchematicLabel;
        private System.Windows.Forms.Label BOMLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel NoDesignSelectedPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel PanelDesignReport;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private Proframework.WPFReportViewer.ReportViewer reportViewer1;

        /// <summary>
        /// Section names to print, keyed by their order key so that index order is page order.
        /// Stays null until InitializePrintlist runs on the first build with a design selected.
        /// </summary>
        System.Collections.SortedList _PrintableControlNames;
        /// <summary>
        /// The report from the most recent build; CreateDesignReport replaces it on each rebuild
        /// and calls Dispose on it after passing it to the viewer.
        /// </summary>
        private DesignReport _designReport;
        private DesignInfoControl dc;
        private SchematicControl scc;
        private AnalysisControl ac;
        private StressControl sc;
        private EfficiencyControl ec;
        /// <summary>
        /// Second efficiency control, used only for output 2 when the design has more than one
        /// channel, so ec can stay on the output 1 tab.
        /// </summary>
        private EfficiencyControl ec1;
        private LoopResponseControl lc;
        /// <summary>
        /// Second loop response control, used only for output 2 in multi-channel designs, in the
        /// same way as ec1.
        /// </summary>
        private LoopResponseControl lc1;
        private BillOfMaterialsControl bc;
        private LayoutControl lcc;
        private InputBar inputBar;
        /// <summary>
        /// Not created in the constructor; GetSchematicReportPage assigns a fresh instance on every
        /// schematic build, so it may still be null when Dispose runs.
        /// </summary>
        private WebControls.Messages.DesignMessagesControl dmc;
        /// <summary>
        /// Starts true so the first Update call builds the report even if no settings change has
        /// been seen yet.
        /// </summary>
        bool _isDirty = true;

        /// <summary>
        /// Releases the designer container, the current report, the input bar, every preloaded tab
        /// control and the messages control, checking each for null, and then the report viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_designReport != null)
            {
                _designReport.Dispose();
            }
            if (inputBar != null)
            {
                inputBar.Dispose();
            }
            if (dc != null)
            {
                dc.Dispose();
            }
            if (dmc != null)
            {
                dmc.Dispose();
            }
            if (scc != null)
            {
                scc.Dispose();
            }
            if (ac != null)
            {
                ac.Dispose();
            }
            if (ec != null)
            {
                ec.Dispose();
            }
            if (ec1 != null)
            {
                ec1.Dispose();
            }
            if (lc != null)
            {
                lc.Dispose();
            }
            if (lc1 != null)
            {
                lc1.Dispose();
            }
            if (sc != null)
            {
                sc.Dispose();
            }
            if (bc != null)
            {
                bc.Dispose();
            }
            if (lcc != null)
            {
                lcc.Dispose();
            }
            reportViewer1.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. The section panels sit in flowLayoutPanel1 inside the help panel, and
        /// InitControl keeps that flow panel hidden in both branches. What the user sees is
        /// PanelDesignReport, which fills the control and hosts the WPF report viewer through
        /// elementHost1, or NoDesignSelectedPanel with its help image.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignReportRight));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.InfoPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SchematicPanel = new System.Windows.Forms.Panel();
            this.SchematicLabel = new System.Windows.Forms.Label();
            this.AnalysisPanel = new System.Windows.Forms.Panel();
            this.AnalysisLabel = new System.Windows.Forms.Label();
            this.StressPanel = new System.Windows.Forms.Panel();
            this.StressLabel = new System.Windows.Forms.Label();
            this.EfficiencyPanel = new System.Windows.Forms.Panel();
            this.EfficiencyLabel = new System.Windows.Forms.Label();
            this.LoopResponsePanel = new System.Windows.Forms.Panel();
            this.LoopResponsePanelLabel = new System.Windows.Forms.Label();
            this.BOMPanel = new System.Windows.Forms.Panel();
            this.BOMLabel = new System.Windows.Forms.Label();
            this.LayoutPanel = new System.Windows.Forms.Panel();
            this.LayoutLabel = new System.Windows.Forms.Label();
            this.NoDesignSelectedPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PanelDesignReport = new System.Windows.Forms.Panel();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.reportViewer1 = new Proframework.WPFReportViewer.ReportViewer();
            this.flowLayoutPanel1.SuspendLayout();
            this.InfoPanel.SuspendLayout();
            this.SchematicPanel.SuspendLayout();
            this.AnalysisPanel.SuspendLayout();
            this.StressPanel.SuspendLayout();
            this.EfficiencyPanel.SuspendLayout();
            this.LoopResponsePanel.SuspendLayout();
            this.BOMPanel.SuspendLayout();
            this.LayoutPanel.SuspendLayout();
            this.NoDesignSelectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PanelDesignReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Gainsboro;
            this.flowLayoutPanel1.Controls.Add(this.InfoPanel);
            this.flowLayoutPanel1.Controls.Add(this.SchematicPanel);
            this.flowLayoutPanel1.Controls.Add(this.AnalysisPanel);
            this.flowLayoutPanel1.Controls.Add(this.StressPanel);
            this.flowLayoutPanel1.Controls.Add(this.EfficiencyPanel);
            this.flowLayoutPanel1.Controls.Add(this.LoopResponsePanel);
            this.flowLayoutPanel1.Controls.Add(this.BOMPanel);
            this.flowLayoutPanel1.Controls.Add(this.LayoutPanel);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(193, 102);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(984, 9545);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.Visible = false;
            // 
            // InfoPanel
            // 
            this.InfoPanel.AutoSize = true;
            this.InfoPanel.Controls.Add(this.label1);
            this.InfoPanel.Location = new System.Drawing.Point(3, 3);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new System.Drawing.Size(66, 29);
            this.InfoPanel.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Notes";
            // 
            // SchematicPanel
            // 
            this.SchematicPanel.AutoSize = true;
            this.SchematicPanel.Controls.Add(this.SchematicLabel);
            this.SchematicPanel.Location = new System.Drawing.Point(3, 38);
            this.SchematicPanel.Name = "SchematicPanel";
            this.SchematicPanel.Size = new System.Drawing.Size(103, 24);
            this.SchematicPanel.TabIndex = 11;
            // 
            // SchematicLabel
            // 
            this.SchematicLabel.AutoSize = true;
            this.SchematicLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SchematicLabel.Location = new System.Drawing.Point(7, 4);
            this.SchematicLabel.Name = "SchematicLabel";
            this.SchematicLabel.Size = new System.Drawing.Size(93, 20);
            this.SchematicLabel.TabIndex = 1;
            this.SchematicLabel.Text = "Schematic";
            // 
            // AnalysisPanel
            // 
            this.AnalysisPanel.AutoSize = true;
            this.AnalysisPanel.Controls.Add(this.AnalysisLabel);
            this.AnalysisPanel.Location = new System.Drawing.Point(3, 68);
            this.AnalysisPanel.Name = "AnalysisPanel";
            this.AnalysisPanel.Size = new System.Drawing.Size(85, 28);
            this.AnalysisPanel.TabIndex = 12;
            // 
            // AnalysisLabel
            // 
            this.AnalysisLabel.AutoSize = true;
            this.AnalysisLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AnalysisLabel.Location = new System.Drawing.Point(7, 8);
            this.AnalysisLabel.Name = "AnalysisLabel";
            this.AnalysisLabel.Size = new System.Drawing.Size(75, 20);
            this.AnalysisLabel.TabIndex = 0;
            this.AnalysisLabel.Text = "Analysis";
            // 
            // StressPanel
            // 
            this.StressPanel.AutoSize = true;
            this.StressPanel.Controls.Add(this.StressLabel);
            this.StressPanel.Location = new System.Drawing.Point(3, 102);
            this.StressPanel.Name = "StressPanel";
            this.StressPanel.Size = new System.Drawing.Size(76, 29);
            this.StressPanel.TabIndex = 13;
            // 
            // StressLabel
            // 
            this.StressLabel.AutoSize = true;
            this.StressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StressLabel.Location = new System.Drawing.Point(7, 9);
            this.StressLabel.Name = "StressLabel";
            this.StressLabel.Size = new System.Drawing.Size(66, 20);
            this.StressLabel.TabIndex = 0;
            this.StressLabel.Text = "Stress ";
            // 
            // EfficiencyPanel
            // 
            this.EfficiencyPanel.AutoSize = true;
            this.EfficiencyPanel.Controls.Add(this.EfficiencyLabel);
            this.EfficiencyPanel.Location = new System.Drawing.Point(3, 137);
            this.EfficiencyPanel.Name = "EfficiencyPanel";
            this.EfficiencyPanel.Size = new System.Drawing.Size(97, 28);
            this.EfficiencyPanel.TabIndex = 14;
            // 
            // EfficiencyLabel
            // 
            this.EfficiencyLabel.AutoSize = true;
            this.EfficiencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EfficiencyLabel.Location = new System.Drawing.Point(7, 8);
            this.EfficiencyLabel.Name = "EfficiencyLabel";
            this.EfficiencyLabel.Size = new System.Drawing.Size(87, 20);
            this.EfficiencyLabel.TabIndex = 2;
            this.EfficiencyLabel.Text = "Efficiency";
            // 
            // LoopResponsePanel
            // 
            this.LoopResponsePanel.AutoSize = true;
            this.LoopResponsePanel.Controls.Add(this.LoopResponsePanelLabel);
            this.LoopResponsePanel.Location = new System.Drawing.Point(3, 171);
            this.LoopResponsePanel.Name = "LoopResponsePanel";
            this.LoopResponsePanel.Size = new System.Drawing.Size(145, 30);
            this.LoopResponsePanel.TabIndex = 15;
            // 
            // LoopResponsePanelLabel
            // 
            this.LoopResponsePanelLabel.AutoSize = true;
            this.LoopResponsePanelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoopResponsePanelLabel.Location = new System.Drawing.Point(7, 10);
            this.LoopResponsePanelLabel.Name = "LoopResponsePanelLabel";
            this.LoopResponsePanelLabel.Size = new System.Drawing.Size(135, 20);
            this.LoopResponsePanelLabel.TabIndex = 0;
            this.LoopResponsePanelLabel.Text = "Loop Response";
            // 
            // BOMPanel
            // 
            this.BOMPanel.AutoSize = true;
            this.BOMPanel.Controls.Add(this.BOMLabel);
            this.BOMPanel.Location = new System.Drawing.Point(3, 207);
            this.BOMPanel.Name = "BOMPanel";
            this.BOMPanel.Size = new System.Drawing.Size(142, 33);
            this.BOMPanel.TabIndex = 10;
            // 
            // BOMLabel
            // 
            this.BOMLabel.AutoSize = true;
            this.BOMLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BOMLabel.Location = new System.Drawing.Point(7, 13);
            this.BOMLabel.Name = "BOMLabel";
            this.BOMLabel.Size = new System.Drawing.Size(132, 20);
            this.BOMLabel.TabIndex = 9;
            this.BOMLabel.Text = "Bill of Materials";
            // 
            // LayoutPanel
            // 
            this.LayoutPanel.AutoSize = true;
            this.LayoutPanel.Controls.Add(this.LayoutLabel);
            this.LayoutPanel.Location = new System.Drawing.Point(3, 246);
            this.LayoutPanel.Name = "LayoutPanel";
            this.LayoutPanel.Size = new System.Drawing.Size(73, 31);
            this.LayoutPanel.TabIndex = 16;
            // 
            // LayoutLabel
            // 
            this.LayoutLabel.AutoSize = true;
            this.LayoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LayoutLabel.Location = new System.Drawing.Point(7, 11);
            this.LayoutLabel.Name = "LayoutLabel";
            this.LayoutLabel.Size = new System.Drawing.Size(63, 20);
            this.LayoutLabel.TabIndex = 0;
            this.LayoutLabel.Text = "Layout";
            // 
            // NoDesignSelectedPanel
            // 
            this.NoDesignSelectedPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.NoDesignSelectedPanel.Controls.Add(this.label2);
            this.NoDesignSelectedPanel.Controls.Add(this.flowLayoutPanel1);
            this.NoDesignSelectedPanel.Controls.Add(this.pictureBox1);
            this.NoDesignSelectedPanel.Location = new System.Drawing.Point(0, 0);
            this.NoDesignSelectedPanel.Name = "NoDesignSelectedPanel";
            this.NoDesignSelectedPanel.Size = new System.Drawing.Size(810, 582);
            this.NoDesignSelectedPanel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Help";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(804, 368);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // PanelDesignReport
            // 
            this.PanelDesignReport.Controls.Add(this.elementHost1);
            this.PanelDesignReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDesignReport.Location = new System.Drawing.Point(0, 0);
            this.PanelDesignReport.Name = "PanelDesignReport";
            this.PanelDesignReport.Size = new System.Drawing.Size(817, 680);
            this.PanelDesignReport.TabIndex = 2;
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(817, 680);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.reportViewer1;
            // 
            // DesignReportRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.PanelDesignReport);
            this.Controls.Add(this.NoDesignSelectedPanel);
            this.Name = "DesignReportRight";
            this.Size = new System.Drawing.Size(817, 680);
            this.Load += new System.EventHandler(this.PrintViewRight_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            this.SchematicPanel.ResumeLayout(false);
            this.SchematicPanel.PerformLayout();
            this.AnalysisPanel.ResumeLayout(false);
            this.AnalysisPanel.PerformLayout();
            this.StressPanel.ResumeLayout(false);
            this.StressPanel.PerformLayout();
            this.EfficiencyPanel.ResumeLayout(false);
            this.EfficiencyPanel.PerformLayout();
            this.LoopResponsePanel.ResumeLayout(false);
            this.LoopResponsePanel.PerformLayout();
            this.BOMPanel.ResumeLayout(false);
            this.BOMPanel.PerformLayout();
            this.LayoutPanel.ResumeLayout(false);
            this.LayoutPanel.PerformLayout();
            this.NoDesignSelectedPanel.ResumeLayout(false);
            this.NoDesignSelectedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PanelDesignReport.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Wires the control to the section selector and to global settings, then creates every tab
        /// control once so that each rebuild reuses them instead of constructing new ones.
        /// </summary>
        public DesignReportRight(IDesignReportLeft printView)
        {
            // Set the culture so prints of design reports are always in English
            SwitcherPro.Global.InputValidation.SetEnglishOnly();

            // The culture is set before the designer code runs so the labels, and the later number
            // formatting and Convert calls, all use the English culture.
            InitializeComponent();
            // Section toggles from the selector arrive here; each one updates the hidden panel and
            // the print list.
            printView.RaisePrintViewChangedEvent += new EventHandler<PrintViewChangedEventArgs>(HandlePrintViewChangedEvent);

            // Settings changes are the only path that sets _isDirty, so this subscription is what
            // triggers rebuilds.
            SwitcherProDT.Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);

            // Preload the Info Tab
            dc = new DesignInfoControl();

            // Preload the Schematic Tab
            scc = new SchematicControl();

            // Preload the Analysis Tab
            ac = new AnalysisControl();

            // Preload the Stress Tab
            sc = new StressControl();

            // Preload the Efficiency Tab
            ec = new EfficiencyControl();
            // Output 1 and output 2 each get their own instance so that capturing one output does
            // not switch the tab of the other.
            ec1 = new EfficiencyControl();

            // Preload the Loop Response Tab
            lc = new LoopResponseControl();
            lc1 = new LoopResponseControl();

            // Preload the Bill Of Materials Tab
            bc = new BillOfMaterialsControl();

            // Preload the Layout Tab
            lcc = new LayoutControl();

            // Preload the Input Bar
            inputBar = new InputBar();
        }

        /// <summary>
        /// Sets the dirty flag on three named settings and then, if the print view is the current
        /// main-window section, calls Update. Example: "DesignUpdated" raised while another section
        /// is active sets the flag only, and the rebuild waits for the next Update call.
        /// </summary>
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any other property name leaves the flag as it is, so the Update call below rebuilds
            // only if an earlier change had already set it.
            if (e.PropertyName == "DesignIDSelected" || e.PropertyName == "SetControlsDirty" || e.PropertyName == "DesignUpdated")
            {
                _isDirty = true;
            }

            // Trigger an update if the print tab is currently active
            if (Program.MainWindow.CurrentView == MainWnd.SectionID.PrintView)
            {
                // Calls this class's own Update, not Control.Update, because the compile-time type
                // is DesignReportRight.
                this.Update();
            }
        }

        /// <summary>
        /// Mirrors one section toggle into the hidden panel and the print list. The event's ViewID
        /// must match the exact strings used here and in CreateDesignReport, such as "Loop
        /// Response" and "Bill Of Materials".
        /// </summary>
        private void HandlePrintViewChangedEvent(object sender, PrintViewChangedEventArgs e)
        {
            // With no design selected the toggle is dropped entirely, so neither the panels nor
            // the list record it.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                return;
            }

            // Unknown view IDs fall through without changing any panel but are still added to or
            // removed from the list below.
            switch (e.ViewID)
            {
                case "Notes":
                    InfoPanel.Visible = e.IsSelected;
                    break;
                case "Schematic":
                    SchematicPanel.Visible = e.IsSelected;
                    break;
                case "Analysis":
                    AnalysisPanel.Visible = e.IsSelected;
                    break;
                case "Stress":
                    StressPanel.Visible = e.IsSelected;
                    break;
                case "Efficiency":
                    EfficiencyPanel.Visible = e.IsSelected;
                    break;
                case "Loop Response":
                    LoopResponsePanel.Visible = e.IsSelected;
                    break;
                case "Bill Of Materials":
                    this.BOMPanel.Visible = e.IsSelected;
                    break;
                case "Layout":
                    this.LayoutPanel.Visible = e.IsSelected;
                    break;
            }

            // The list is matched by value, so a section appears at most once whatever order key
            // it was added under.
            if (e.IsSelected == false)
            {
                if (this.PrintableControlsNames.ContainsValue(e.ViewID))
                {
                    // IndexOfValue gives the position in sorted order, which RemoveAt uses to drop
                    // that entry.
                    this.PrintableControlsNames.RemoveAt(this.PrintableControlsNames.IndexOfValue(e.ViewID));
                }
            }
            else
            {
                if (this.PrintableControlsNames.ContainsValue(e.ViewID) == false)
                {
                    // SortedList.Add throws ArgumentException if another section already holds
                    // this order key, so each section needs its own key.
                    this.PrintableControlsNames.Add(e.ViewOrderKey, e.ViewID); 
                }
            }
        }

        #region IPrintable Members

        /// <summary>
        /// Null until the first build with a design selected; after that it holds the section names
        /// in page order.
        /// </summary>
        public System.Collections.SortedList PrintableControlsNames
        {
            get { return _PrintableControlNames; }
        }

        #endregion

        /// <summary>
        /// Exposes the last built report, which CreateDesignReport has already passed to Dispose
        /// before this getter can return it.
        /// </summary>
        public DesignReport DesignReport
        {
            get { return _designReport; }
        }

        /// <summary>
        /// Creates the default selection once. Later calls find the list already set and keep
        /// whatever sections the user has toggled since.
        /// </summary>
        private void InitializePrintlist()
        {
            if (this.PrintableControlsNames == null)
            {
                this._PrintableControlNames = new System.Collections.SortedList();

                // Keys 0 to 7 set the default page order, with Schematic first and Notes last;
                // CreateDesignReport reads the list by index in this order.
                this.PrintableControlsNames.Add(0, "Schematic");
                this.PrintableControlsNames.Add(1, "Analysis");
                this.PrintableControlsNames.Add(2, "Stress");
                this.PrintableControlsNames.Add(3, "Efficiency");
                this.PrintableControlsNames.Add(4, "Loop Response");
                this.PrintableControlsNames.Add(5, "Bill Of Materials");
                this.PrintableControlsNames.Add(6, "Layout");
                this.PrintableControlsNames.Add(7, "Notes");

            }
        }

        private void InitControl()
        {
            // Design ID 0 means nothing is selected: the help panel is raised and no report is
            // built.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                NoDesignSelectedPanel.Visible = true;
                flowLayoutPanel1.Visible = false;
                PanelDesignReport.Visible = false;
                NoDesignSelectedPanel.BringToFront();
                return;
            }
            else
            {
                NoDesignSelectedPanel.Visible = false;
                // The flow panel of section headings is hidden here as well, so only the viewer
                // panel is shown for a selected design.
                flowLayoutPanel1.Visible = false;
                PanelDesignReport.Visible = true;
                PanelDesignReport.BringToFront();
            }

            this.Cursor = Cursors.WaitCursor;

            // The list must exist before CreateDesignReport iterates it, so it is created first.
            InitializePrintlist();
            CreateDesignReport();
            
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds the header markup from the input bar's labels. It uses &lt;b&gt; tags for
        /// captions, tabs between values and two newlines after the part number. Voltages and
        /// currents go through Formatter with the matching electrical unit.
        /// </summary>
        private string GetReportHeaderContent()
        {
            // Refreshes the input bar first so its labels hold the selected design's values and
            // not those of an earlier design.
            inputBar.Update();
            StringBuilder headerContent = new StringBuilder(string.Empty);

            headerContent.Append("<b>Design Name: </b>");
            headerContent.Append(inputBar.designNameLbl.Text + "\t\t\t\t");
            headerContent.Append("<b>Part: </b>" + inputBar.PartNumberLabel.Text +  "\n\n");

            headerContent.Append("<b>VinMin: </b>" + Formatter.ConvertToUserFriendlyValue(inputBar.VinMinLabel.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Volt) + "\t");
            headerContent.Append("<b>VinMax: </b>" + Formatter.ConvertToUserFriendlyValue(inputBar.VinMaxLabel.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Volt) + "\t");
            headerContent.Append("<b>Vout: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.VoutLabel.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Volt) + "\t");
            headerContent.Append("<b>Iout: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.IoutLabel.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Amp));

            // The phase count is added only when its label is visible and has text beyond
            // whitespace.
            if (string.IsNullOrEmpty(inputBar.PhaseLabel.Text.Trim()) == false && inputBar.PhaseLabel.Visible == true)
            {
                headerContent.Append("\t<b>Phases: </b> " + inputBar.PhaseLabel.Text);
            }

            // Vout2 is skipped when the label is hidden, blank, or holds only its caption.
            // Example: a label reading "Vout2:" compares equal after trimming, so no second output
            // value is printed.
            if (string.IsNullOrEmpty(inputBar.VoutLabel2.Text.Trim()) == false && string.Compare((inputBar.VoutLabel2.Text).Trim(), "Vout2:") != 0 && inputBar.VoutLabel2.Visible == true)
            {
                headerContent.Append("\t<b>Vout2: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.VoutLabel2.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Volt));
            }

            if (string.IsNullOrEmpty(inputBar.IoutLabel2.Text.Trim()) == false && string.Compare((inputBar.IoutLabel2.Text).Trim(), "Iout2:") != 0 && inputBar.IoutLabel2.Visible == true)
            {
                headerContent.Append("\t<b>Iout2: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.IoutLabel2.Text, SwitcherPro.BusinessLayer.Enumerations.ElectricalUnitTypes.Amp));
            }

            return headerContent.ToString();
        }

        private SwitcherProSchematicDesignReport GetSchematicReportPage()
        {
            // The control is switched to read-only and refreshed for the selected design before
            // any data is taken from it.
            scc.IsReadOnly = true;
            scc.Update(Program.MainWindow.UserProfile.DesignIDSelected, true);

            SwitcherProSchematicDesignReport schematicRptPage = new SwitcherProSchematicDesignReport("Schematic");
            SwitcherPro.BusinessLayer.Design.DesignEngine de = new SwitcherPro.BusinessLayer.Design.DesignEngine();

            // A new messages control is made on every schematic build and stored in dmc, so
            // Dispose can release the latest one.
            dmc = new WebControls.Messages.DesignMessagesControl();

            dmc.Update();
            DesignMessage[] designMessages = dmc.GetDesignMessages();
            List<SwitcherProSchematicDesignReport.DesignMessage> schematicMessages = new List<SwitcherProSchematicDesignReport.DesignMessage>();
            // Maps each design message to the schematic report's message type one to one. A type
            // outside the four cases leaves schematicMessageObj null, and that null is still added
            // to the list.
            for (int i = 0; i < designMessages.Length; i++)
            {
                SwitcherProSchematicDesignReport.DesignMessage schematicMessageObj = null;
                switch (designMessages[i].Type)
                {
                    case DesignMessage.DesignMessageTypes.Design :
                        schematicMessageObj = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Design, designMessages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.Information :
                        schematicMessageObj = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Information, designMessages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.Warning:
                        schematicMessageObj = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Warning, designMessages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.Error :
                        schematicMessageObj = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Error, designMessages[i].Text);
                        break;
                }
                schematicMessages.Add(schematicMessageObj);
            }

            Design d;
            // The design engine draws the schematic and the converted messages as visuals sized to
            // the page's work area, from its top-left to its bottom-right corner.
            List<DrawingVisual> schematicVirtuals = de.GetDesignSchematicVisualsForReport(Program.MainWindow.UserProfile.DesignIDSelected, out d, new System.Windows.Rect(schematicRptPage.WorkAreaTopLeft, schematicRptPage.WorkAreaBottomRight), schematicMessages);

            schematicRptPage.DrawingVisuals = schematicVirtuals;

            return schematicRptPage;
        }

        /// <summary>
        /// Turns the analysis table into one page for the main rows, one for output 1 and, for
        /// multi-channel designs, one for output 2. Each page starts from a fresh copy of the
        /// merged table and keeps only the rows of one Channel value.
        /// </summary>
        private DesignReportPage[] GetAnalysisReportPages()
        {
            List<DesignReportPage> analysisReportPages = new List<DesignReportPage>();

            ac.IsReadOnly = true;
            ac.Update(true);
            ac.SetActiveTab(AnalysisActvieTab.MainTab, true);

            BOMReportPage output0Report = new BOMReportPage("Analysis - Main");
            DataTable output0AnalysisTable = null;
            DataTable output1AnalysisTable = null;

            DataTable analysisData = ac.GetAnalysisData();
            // Works on a copy so the analysis control's own table is left unchanged.
            output1AnalysisTable = analysisData.Copy();
            // Folds the unit columns into Parameter. Example: Parameter "Duty", Units "Percent"
            // and UnitAbreviation "%" become "Duty", a line break, then "Percent - %". A null unit
            // column adds nothing.
            foreach (DataRow dr in output1AnalysisTable.Rows)
            {
                if (dr["Units"] != DBNull.Value)
                {
                    dr["Parameter"] = dr["Parameter"].ToString() + "\n" + dr["Units"].ToString();
                }
                if (dr["UnitAbreviation"] != DBNull.Value)
                {
                    dr["Parameter"] = dr["Parameter"].ToString() + " - " + dr["UnitAbreviation"].ToString();
                }
            }
            // The header is renamed to describe the merged column, and the two unit columns are
            // then removed.
            output1AnalysisTable.Columns["Parameter"].ColumnName = "Parameter " + "\n" + "Units-Symbol";
            output1AnalysisTable.Columns.Remove("Units");
            output1AnalysisTable.Columns.Remove("UnitAbreviation");
            // Despite its name, output1AnalysisTable holds every channel's rows and serves as the
            // master copy for all three pages.
            output0AnalysisTable = output1AnalysisTable.Copy();
            // Keeps only rows whose Channel is 100, which form the main page. The i-- after
            // RemoveAt makes the loop look again at the row that moved into the freed index.
            // Example: Channel values 100, 0, 1 leave only the 100 row.
            for (int i = 0; i < output0AnalysisTable.Rows.Count; i++)
            {
                if (Convert.ToDecimal(output0AnalysisTable.Rows[i]["Channel"], System.Globalization.CultureInfo.CurrentCulture) != 100)
                {
                    output0AnalysisTable.Rows.RemoveAt(i);
                    i--;
                }
            }

            output0AnalysisTable.Columns.Remove("Channel");
            output0Report.ContentTable = output0AnalysisTable;
            output0Report.PushX = 5;
            output0Report.PushY = 5;
            output0Report.ContentFontSize = 12;
            output0Report.HeaderFontSize = 13;
            output0Report.SpaceBetweenCells = 0;
            output0Report.MaxColumnWidth = 105;
            output0Report.CellPadding = 2;
            analysisReportPages.Add(output0Report);

            BOMReportPage output1Report = new BOMReportPage("Analysis - Output1");
            // Fresh copy of the master table; this time only Channel 0 rows are kept for output 1.
            output0AnalysisTable = output1AnalysisTable.Copy();
            for (int i = 0; i < output0AnalysisTable.Rows.Count; i++)
            {
                if (Convert.ToDecimal(output0AnalysisTable.Rows[i]["Channel"], System.Globalization.CultureInfo.CurrentCulture) != 0)
                {
                    output0AnalysisTable.Rows.RemoveAt(i);
                    i--;
                }
            }

            output0AnalysisTable.Columns.Remove("Channel");
            output1Report.ContentTable = output0AnalysisTable;
            output1Report.PushX = 5;
            output1Report.PushY = 5;
            output1Report.ContentFontSize = 12;
            output1Report.HeaderFontSize = 13;
            output1Report.SpaceBetweenCells = 0;
            output1Report.MaxColumnWidth = 105;
            output1Report.CellPadding = 2;
            analysisReportPages.Add(output1Report);

            // The third page exists only when the analysis control reports more than one channel;
            // it keeps Channel 1 rows.
            if (ac.ChannelCount > 1)
            {
                BOMReportPage output2Report = new BOMReportPage( "Analysis - Output2");
                output0AnalysisTable = output1AnalysisTable.Copy();
                for (int i = 0; i < output0AnalysisTable.Rows.Count; i++)
                {
                    if (Convert.ToDecimal(output0AnalysisTable.Rows[i]["Channel"], System.Globalization.CultureInfo.CurrentCulture) != 1)
                    {
                        output0AnalysisTable.Rows.RemoveAt(i);
                        i--;
                    }
                }
                output0AnalysisTable.Columns.Remove("Channel");
                output2Report.ContentTable = output0AnalysisTable;
                // This page's content is offset by 10 instead of the 5 used on the other analysis
                // pages.
                output2Report.PushX = 10;
                output2Report.PushY = 10;
                output2Report.ContentFontSize = 12;
                output2Report.HeaderFontSize = 13;
                output2Report.SpaceBetweenCells = 0;
                output2Report.MaxColumnWidth = 105;
                output2Report.CellPadding = 2;
                analysisReportPages.Add(output2Report);
            }
            return analysisReportPages.ToArray();
        }

        /// <summary>
        /// Captures the efficiency chart of output 1, and of output 2 when present, as images with
        /// a legend of series colours and names. The EVM label text is added only when the design
        /// engine reports that efficiency is not calculated.
        /// </summary>
        private DesignReportPage[] GetEfficiencyReportPages()
        {
            List<DesignReportPage> efficiencyReportPages = new List<DesignReportPage>();
            ec.InitControl();
            ec.SetActiveTab(EfficiencyTabs.OUTPUT1, true);
            ec.IsReadOnly = true;
            ec.Update(true);
            ec.Invalidate();

            string evmMessage = string.Empty;
            List<GraphWithLegendReportPage.SeriesInformation> seriesInformation1 = new List<GraphWithLegendReportPage.SeriesInformation>();
            GraphWithLegendReportPage.SeriesInformation seriInfo1;
            // The chart is found by the child name "radChart1", so renaming that control in the
            // efficiency control would break this lookup.
            foreach (Telerik.Charting.ChartSeries lps in ((RadChart)ec.Controls["radChart1"]).Series)
            {
                seriInfo1 = new GraphWithLegendReportPage.SeriesInformation(lps.Appearance.LineSeriesAppearance.Color, lps.Name);
                seriesInformation1.Add(seriInfo1);
            }

            // Reads the user-scope temp variable and writes to a fixed file name, so each rebuild
            // overwrites the previous capture.
            string tempfilename1 = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User) + "\\efficiency1.jpeg";
            ((RadChart)ec.Controls["radChart1"]).Save(tempfilename1, System.Drawing.Imaging.ImageFormat.Jpeg);
            Bitmap img = new Bitmap(tempfilename1);
            string channelNameString = string.Empty;
            if (ec.ChannelCount > 1)
            {
                channelNameString = "Efficiency - Output1";
            }
            else
            {
                channelNameString = "Efficiency";
            }
            DesignEngine de = new DesignEngine();
            // When efficiency is calculated the note is blank; otherwise the output 1 EVM label
            // text is used, and the output 2 page reuses it.
            if (de.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected) == false)
            {
                evmMessage = ec.lblEVMOutput1.Text;
            }
            else
            {
                evmMessage = string.Empty;
            }
            GraphWithLegendReportPage rptPageEfficiency = new GraphWithLegendReportPage(channelNameString, img, evmMessage, seriesInformation1.ToArray());
            efficiencyReportPages.Add(rptPageEfficiency);

            // Output 2 uses the second control on the OUTPUT2 tab but reuses the legend read from
            // output 1's chart.
            if (ec.ChannelCount > 1)
            {
                this.ec1.InitControl();
                this.ec1.SetActiveTab(EfficiencyTabs.OUTPUT2, true);
                ec1.IsReadOnly = true;
                ec1.Update(true);
                ec1.Invalidate();
                string tempfilename2 = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User) + "\\efficiency2.jpeg";
                ((RadChart)ec1.Controls["radChart1"]).Save(tempfilename2, System.Drawing.Imaging.ImageFormat.Jpeg);
                Bitmap img2 = new Bitmap(tempfilename2);
                GraphWithLegendReportPage rptPageEfficiency2 = new GraphWithLegendReportPage("Efficiency - Output2", img2, evmMessage, seriesInformation1.ToArray());
                efficiencyReportPages.Add(rptPageEfficiency2);
            }
            return efficiencyReportPages.ToArray();
        }

        private DesignReportPage[] GetLoopReponseReportPages()
        {
            List<DesignReportPage> loopResponseReportPages = new List<DesignReportPage>();
            DesignEngine de = new DesignEngine();

            // Pages are built unless loop calculations are skipped and no measured data is shown.
            // Otherwise an empty array is returned and the report has no loop section. The skip
            // test reads the design ID from settings; the other calls read it from the user
            // profile.
            if (de.SkipLoopCalculations(SwitcherProDT.Properties.Settings.Default.DesignIDSelected) == false || de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected) == true)
            {
                lc.InitControl();
                lc.SetActiveTab(LoopResponseTabs.OUTPUT1, true);
                lc.IsReadOnly = true;
                lc.Update(true);

                lc.Invalidate();

                List<GraphWithLegendReportPage.SeriesInformation> seriesInformation = new List<GraphWithLegendReportPage.SeriesInformation>();
                GraphWithLegendReportPage.SeriesInformation seriInfo;
                foreach (Telerik.Charting.ChartSeries cs in ((RadChart)lc.Controls["loopPanel"].Controls["radChart"]).Series)
                {
                    seriInfo = new GraphWithLegendReportPage.SeriesInformation(cs.Appearance.LineSeriesAppearance.Color, cs.Name);
                    // With measured data only the "Total Phase" and "Total Gain" series go into
                    // the legend; otherwise every series of the chart is listed.
                    if (de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected) == true)
                    {
                        // Only capture Total Phase and Total Gain when measured data is displayed
                        if (cs.Name == "Total Phase" || cs.Name == "Total Gain")
                        {
                            seriesInformation.Add(seriInfo);
                        }
                    }
                    else
                    {
                        seriesInformation.Add(seriInfo);
                    }
                }
                
                string conditionsString;
                // The measured-data conditions label is printed under the graph only when measured
                // data is displayed.
                if (de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected) == true)
                {
                    conditionsString = lc.lbMeasuredDataConditions.Text;
                }
                else
                {
                    conditionsString = string.Empty; 
                }

                // The chart sits inside the child "loopPanel" and is saved to a fixed temp file,
                // which is overwritten on each rebuild.
                string tempfilename1 = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User) + "\\loop1.jpeg";
                ((RadChart)lc.Controls["loopPanel"].Controls["radChart"]).Save(tempfilename1, System.Drawing.Imaging.ImageFormat.Jpeg);
                Bitmap img = new Bitmap(tempfilename1);
                string channelNameString = "";
                if (lc.ChannelCount > 1)
                {
                    channelNameString = "Loop Response - Output1";
                }
                else
                {
                    channelNameString = "Loop Response";
                }
                GraphWithLegendReportPage rptPageLoopResponse = new GraphWithLegendReportPage(channelNameString, img, conditionsString, seriesInformation.ToArray());
                loopResponseReportPages.Add(rptPageLoopResponse);

                // Output 2 has its own chart capture but reuses the output 1 legend and conditions
                // text.
                if (lc.ChannelCount > 1)
                {
                    this.lc1.InitControl();
                    this.lc1.SetActiveTab(LoopResponseTabs.OUTPUT2, true);
                    lc1.IsReadOnly = true;
                    lc1.Update(true);

                    lc1.Invalidate();

                    string tempfilename2 = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User) + "\\loop2.jpeg";
                    ((RadChart)lc1.Controls["loopPanel"].Controls["radChart"]).Save(tempfilename2, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Bitmap img2 = new Bitmap(tempfilename2);
                    GraphWithLegendReportPage rptPageLoopResponse2 = new GraphWithLegendReportPage("Loop Response - Output2", img2, conditionsString, seriesInformation.ToArray());
                    loopResponseReportPages.Add(rptPageLoopResponse2);
                }
            }
            return loopResponseReportPages.ToArray();
        }

        /// <summary>
        /// Builds every selected section in list order, renders the report to XPS and hands it to
        /// the viewer. Default order: Schematic, Analysis, Stress, Efficiency, Loop Response, Bill
        /// Of Materials, Layout, Notes.
        /// </summary>
        private void CreateDesignReport()
        {
            /* Create a list of DesignReportPages and add the images of the 
             * components that need to be printed in the above ListViews */
            string reportHeader = "SwitcherPro Design Report";
            // The header content is read from the input bar here, once per build, before any
            // section page is added.
            _designReport = new DesignReport(reportHeader, GetReportHeaderContent(), "SwitcherPro");

            // GetByIndex follows sorted key order, so a section's order key decides where its
            // pages appear.
            for(int i = 0; i < PrintableControlsNames.Count; i++)
            {
                string selectedView = PrintableControlsNames.GetByIndex(i).ToString();

                switch (selectedView)
                {
                        case "Notes":
                        dc.IsReadOnly = true;
                        dc.Update(true);
                        string notes = dc.Comment;
                        // Notes that are empty or whitespace add no page.
                        if (string.IsNullOrEmpty(notes.Trim()) == true)
                        {
                            // This continue belongs to the for loop, so it moves straight on to
                            // the next section.
                            continue;
                        }
                        ReportNotesPage notesPage = new ReportNotesPage("Design Notes");
                        notesPage.NotesContent = notes;
                        _designReport.ReportPages.Add(notesPage);
                        break;
                        
                        case "Schematic":
                        _designReport.ReportPages.Add(this.GetSchematicReportPage());
                        break;

                        case "Analysis":
                            DesignReportPage[] analysisReportPages = GetAnalysisReportPages();
                            foreach (DesignReportPage drp in analysisReportPages)
                            {
                                _designReport.ReportPages.Add(drp);
                            }
                            break;

                        case "Stress":
                            sc.IsReadOnly = true;
                            sc.Update();
                            BOMReportPage stressRptPage = new BOMReportPage("Stress Results");
                            DataTable stressTable = sc.GetStressData();
                            stressRptPage.ContentTable = stressTable;
                            stressRptPage.PushX = 5;
                            stressRptPage.PushY = 5;
                            stressRptPage.ContentFontSize = 12;
                            stressRptPage.HeaderFontSize = 13;
                            stressRptPage.SpaceBetweenCells = 0;
                            stressRptPage.MaxColumnWidth = 105;
                            stressRptPage.CellPadding = 2;
                            _designReport.ReportPages.Add(stressRptPage);
                            break;

                        case "Efficiency":
                            DesignReportPage[] efficiencyReportPages = GetEfficiencyReportPages();
                            foreach (DesignReportPage drp in efficiencyReportPages)
                            {
                                _designReport.ReportPages.Add(drp);
                            }
                            break;

                        case "Loop Response":
                            DesignReportPage[] loopReponseReportPages = GetLoopReponseReportPages();
                            foreach (DesignReportPage drp in loopReponseReportPages)
                            {
                                _designReport.ReportPages.Add(drp);
                            }
                            break;

                        case "Bill Of Materials":
                            bc.IsReadOnly = true;
                            bc.Update();
                            BOMReportPage bomReportPage = new BOMReportPage("Bill of Materials");
                            DataTable bomTable = bc.BOMTable;
                            bomReportPage.ContentTable = bomTable;
                            bomReportPage.ContentFontSize = 12;
                            bomReportPage.HeaderFontSize = 13;
                            bomReportPage.SpaceBetweenCells = 0;
                            bomReportPage.PushX = 5;
                            bomReportPage.PushY = 5;
                            bomReportPage.CellPadding = 2;
                            // The bill of materials allows columns up to 180 wide, compared with
                            // 105 on the analysis and stress tables.
                            bomReportPage.MaxColumnWidth = 180;
                            _designReport.ReportPages.Add(bomReportPage);
                            break;

                        case "Layout":
                            this.lcc.IsReadOnly = true;
                            this.lcc.Update();
                            string layoutFilename = this.lcc.LayoutFilePath;
                            // The layout image is loaded from the path the layout control exposes
                            // after its Update, and it is shown on a schematic-style image page.
                            Bitmap layoutImg = new Bitmap(layoutFilename);
                            Bitmap[] layoutImages = new Bitmap[] { layoutImg };
                            string layoutHeader = "Layout";
                            SchematicReportPage layoutRptPage = new SchematicReportPage(layoutHeader);
                            // set schematic images
                            layoutRptPage.SchematicImages = layoutImages;
                            _designReport.ReportPages.Add(layoutRptPage);
                            ReportNotesPage layoutNotesPage = new ReportNotesPage("Layout Notes");
                            // Turns the layout description's HTML into plain text in four passes.
                            // Example: "<p> Use  wide traces </p><p>Keep short</p>" first has its
                            // whitespace runs collapsed, then loses the spaces next to tags, then
                            // gets a newline for each closing p, and finally has its tags removed,
                            // giving "Use wide traces", a newline, "Keep short" and a newline.
                            Regex regex = new Regex(@"\s+");
                            // Replace all consecutive whitespace characters (space, tab, form feed, line feed and carriage return) with a single white space 
                            string stripped = regex.Replace(this.lcc.LayoutDescription, " ");
                            System.Text.RegularExpressions.RegexOptions options = RegexOptions.Singleline;
                            // Removes whitespace on both sides of each tag so that tag removal
                            // does not leave stray spaces at line starts or ends.
                            Regex regex1 = new Regex(@"\s*(<[^>]+>)\s*", options);
                            string stripped1 = regex1.Replace(stripped, "$1");
                            // Closing paragraph tags become line breaks before all other tags are
                            // dropped, so paragraph breaks survive as newlines.
                            stripped1 = stripped1.Replace("</p>", "\n");
                            stripped1 = System.Text.RegularExpressions.Regex.Replace(stripped1, "<[^>]*>", string.Empty);
                            layoutNotesPage.NotesContent = stripped1;
                            _designReport.ReportPages.Add(layoutNotesPage);
                            break;
                }
            }

            // Names the XPS file after the current long date and time in the user temp folder.
            // Colons are replaced because Windows file names cannot contain them; for example,
            // 3:05:12 PM becomes 3 05 12 PM.
            string cTimeStampedFileName = Environment.GetEnvironmentVariable("temp", EnvironmentVariableTarget.User) + "\\" + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString().Replace(":", " ") + ".xps";
            _designReport.GenerateReport(cTimeStampedFileName);
            this.reportViewer1.DesignReport = _designReport;
            // Disposal comes after the viewer has been given the report.
            _designReport.Dispose();
        }

        /// <summary>
        /// Attached to Load by the designer code but empty, so building starts only from Update.
        /// </summary>
        private void PrintViewRight_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides Control.Update without overriding it, so the dirty check runs only when the call
        /// is made through a DesignReportRight reference. It rebuilds when the flag is set.
        /// </summary>
        public void Update()
        {
            if (_isDirty)
            {
                InitControl();
            }

            // The flag is cleared even when InitControl stopped early because no design was
            // selected; selecting a design raises DesignIDSelected, which sets it again.
            _isDirty = false;
        }

        /// <summary>
        /// Stored only. The build reads the selected design from the user profile and settings, not
        /// from this property.
        /// </summary>
        private int _designId;
        public int DesignId
        {
            get { return _designId; }
            set { _designId = value; }
        }
    }
}
