/*
 * A print-view pane that builds a SwitcherPro design report and shows it in a WPF report viewer
 * hosted inside this WinForms control. The constructor subscribes to the left pane's
 * print-view-changed event and to Settings.Default.PropertyChanged. Both handlers mark the report
 * stale and call Update, which rebuilds only while _isDirty is set. A rebuild walks the sorted
 * list of section names in key order. For each name it drives a hidden section control in
 * read-only mode and turns its table, chart image or text into report pages. It then writes an XPS
 * file to the temp folder and hands the report to the viewer. The section controls and the print
 * list live for the whole life of the control and are reused on every rebuild.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Ink;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.Properties;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using System.Text.RegularExpressions;
using System.Text;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics;
namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// This right pane user control added to print view panel, to display a particular design output for print.
    /// </summary>
    public class DesignReportRight : UserControl, IPrintable
    {
        #region Member Variables
        /// <summary>
        /// Container variable for the user controls to be added to print list
        /// </summary>
        SortedList _PrintableControlNames;
        /// <summary>
        /// the design report created from the control
        /// </summary>
        private MelviDor.DesignReport.DesignReport _designReport;
        #endregion

        #region Disposable
        /// <summary>
        /// Releases the designer components first, then the last report built and every section
        /// control. The messages control is only created once a schematic page has been built, so
        /// it can still be null here; the null checks cover that case. reportViewer1 is created in
        /// InitializeComponent, so it is disposed without a check.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_designReport != null) { _designReport.Dispose(); }
            if (inputBar != null) { inputBar.Dispose(); }
            if (dc != null) { dc.Dispose(); }
            if (dmc != null) { dmc.Dispose(); }
            if (scc != null) { scc.Dispose(); }
            if (ac != null) { ac.Dispose(); }
            if (ec != null) { ec.Dispose(); }
            if (ec1 != null) { ec1.Dispose(); }
            if (lc != null) { lc.Dispose(); }
            if (lc1 != null) { lc1.Dispose(); }
            if (sc != null) { sc.Dispose(); }
            if (bc != null) { bc.Dispose(); }
            if (lcc != null) { lcc.Dispose(); }
            
            reportViewer1.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Holds one titled panel per section, stacked top-down, and sits inside
        /// NoDesignSelectedPanel. It starts hidden, and InitControl sets it hidden in both of its
        /// branches. HandlePrintViewChangedEvent still toggles the visibility of its child panels.
        /// </summary>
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
        /// <summary>
        /// Shown in place of the report whenever no design is selected. It holds the help label,
        /// the help picture and the flow panel.
        /// </summary>
        private System.Windows.Forms.Panel NoDesignSelectedPanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Docked to fill the whole control. It is brought to the front, above
        /// NoDesignSelectedPanel, when a design is selected.
        /// </summary>
        private System.Windows.Forms.Panel PanelDesignReport;
        /// <summary>
        /// Bridges WinForms and WPF. Its Child is the WPF ReportViewer, which receives each
        /// finished report in CreateDesignReport.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private MelviDor.DesignReport.WPFReportViewer.ReportViewer reportViewer1;

        /// <summary>
        /// The section controls are created once in the constructor and reused for every rebuild.
        /// This class never adds them to its Controls collection, so they serve only as sources of
        /// data and chart images for report pages.
        /// </summary>
        EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls.DesignInfoControl dc;
        EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics.SchematicControl scc;
        EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl.AnalysisControl ac;
        EVTARIX.SwitcherPro.Desktop.WebControls.Stress.StressControl sc;
        EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency.EfficiencyControl ec;
        /// <summary>
        /// A second EfficiencyControl, set to the Output2 tab, so that its chart image is rendered
        /// separately from the Output1 control.
        /// </summary>
        EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency.EfficiencyControl ec1;
        EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseControl lc;
        /// <summary>
        /// A second LoopResponseControl, used in the same way for the Output2 loop chart.
        /// </summary>
        EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseControl lc1;
        EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials.BillOfMaterialsControl bc;
        EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl.LayoutControl lcc;
        /// <summary>
        /// Supplies the label texts that GetReportHeaderContent copies into the report header.
        /// </summary>
        EVTARIX.SwitcherPro.Desktop.WebControls.InputBar.InputBar inputBar;

        //Maintain this alphabetic order this items will get printed in this order
        /// <summary>
        /// Property. Container to pass the user controlled printable elements name to the print
        /// process. 
        /// </summary>
        public SortedList PrintableControlsNames { get { return _PrintableControlNames; } }
        
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Method. Initializes the Form elements.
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
            this.reportViewer1 = new MelviDor.DesignReport.WPFReportViewer.ReportViewer();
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

        /// <summary>
        /// Starts true so that the first Update builds a report. Setting changes and section ticks
        /// set it true again, and Update clears it after every call.
        /// </summary>
        private bool _isDirty = true;

        /// <summary>
        /// InitializeComponent must run before the subscriptions and the control creation, because
        /// the handlers touch the panels it creates. The print list is not built here;
        /// InitializePrintlist creates it on the first InitControl call that finds a selected
        /// design.
        /// </summary>
        public DesignReportRight(IDesignReportLeft printView)
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            printView.RaisePrintViewChangedEvent += new EventHandler<PrintViewChangedEventArgs>(HandlePrintViewChangedEvent);
            Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
            
            // Each section control is created exactly once here and lives until Dispose.
            dc = new WebControls.InfoControls.DesignInfoControl();
            scc = new DesignTabs.Schematics.SchematicControl();
            ac = new WebControls.AnalysisControl.AnalysisControl();
            sc = new WebControls.Stress.StressControl();
            ec = new WebControls.Efficiency.EfficiencyControl();
            ec1 = new WebControls.Efficiency.EfficiencyControl();
            lc = new WebControls.LoopResponse.LoopResponseControl();
            lc1 = new WebControls.LoopResponse.LoopResponseControl();
            bc = new WebControls.BillOfMaterials.BillOfMaterialsControl();
            lcc = new WebControls.LayoutControl.LayoutControl();
            inputBar = new WebControls.InputBar.InputBar();
        }

        /// <summary>
        /// Only the three property names below mark the report stale. Any other property change
        /// still calls Update while the print view is current, but Update does no work when
        /// _isDirty is false. Example: "DesignUpdated" raised while another view is current sets
        /// _isDirty, and the rebuild waits for the next Update call.
        /// </summary>
        void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DesignIDSelected"||e.PropertyName=="SetControlsDirty"||e.PropertyName=="DesignUpdated")
            {
                //when design id changed set the control to dirty, so that recalc happens, no need to recalc when design not changed.
                _isDirty = true;
            }
            // Update here resolves to this class's own IPrintable method, which hides
            // Control.Update. It rebuilds the report; it is not the WinForms repaint.
            if (Program.MainWindow.CurrentView == MainWnd.SectionID.PrintView)
            {
                Update();
            }
        }

        /// <summary>
        /// Handles one ticked or unticked section from the left pane. When no design is selected
        /// the event is ignored entirely: no panel changes, no change to the list and no rebuild.
        /// The ViewID strings must match those in InitializePrintlist and CreateDesignReport
        /// exactly, including the capital in "Bill Of Materials". An ID matched by no case skips
        /// the switch but still enters the print list.
        /// </summary>
        private void HandlePrintViewChangedEvent(object sender, PrintViewChangedEventArgs e)
        {
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                return;
            }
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
                    BOMPanel.Visible = e.IsSelected;
                    break;
                case "Layout":
                    LayoutPanel.Visible = e.IsSelected;
                    break;

            }

            // Entries are found by value, not by key. Unticking "Stress" removes whichever entry
            // holds that name, at index 2 in the default list.
            if (!e.IsSelected)
            {
                if (PrintableControlsNames.ContainsValue(e.ViewID))
                {
                    PrintableControlsNames.RemoveAt(PrintableControlsNames.IndexOfValue(e.ViewID));
                }
            }
            else
            {
                // A ticked name already in the list is not added twice. ViewOrderKey must compare
                // with the int keys already present and must not already be in use, because
                // SortedList.Add throws on a duplicate key or on keys that cannot be compared.
                if (!PrintableControlsNames.ContainsValue(e.ViewID))
                {
                    PrintableControlsNames.Add(e.ViewOrderKey, e.ViewID);
                }
            }
            // The report is built from the print list only when marked stale, so it is rebuilt
            // here: the report viewed and saved holds the ticked sections.
            _isDirty = true;
            // Every tick or untick rebuilds the whole report, so the cost of a click grows with
            // the number of sections selected.
            Update();
        }
        /// <summary>
        /// Gets the design report.
        /// </summary>
        /// <value>The design report.</value>
        public DesignReport DesignReport
        {
            // Null until the first report is built. After that it returns the report from the most
            // recent CreateDesignReport call.
            get
            {
                return _designReport;
            }
        }
        /// <summary>
        /// Initializes the printlist. This list controls what gets printed.
        /// </summary>
        private void InitializePrintlist()
        {
            // Builds the list only once. Later calls keep whatever ticks and unticks have changed
            // since then.
            if (PrintableControlsNames == null)
            {
                //note: ordering of items is enforced by the SortedList : Class type

                _PrintableControlNames = new SortedList();
                // SortedList orders entries by key, so CreateDesignReport's walk by index prints
                // Schematic first and Notes last at key 7. That holds even though the Notes panel
                // comes first in the flow panel.
                _PrintableControlNames.Add(0, "Schematic");
                _PrintableControlNames.Add(1, "Analysis");
                _PrintableControlNames.Add(2, "Stress");
                _PrintableControlNames.Add(3, "Efficiency");
                _PrintableControlNames.Add(4, "Loop Response");
                _PrintableControlNames.Add(5, "Bill Of Materials");
                _PrintableControlNames.Add(6, "Layout");
                _PrintableControlNames.Add(7, "Notes");
            }
        }
        /// <summary>
        /// Initializes the control. Adds all the elements to be printed in the right order.
        /// </summary>
        private void InitControl()
        {
            // With no design selected the build is skipped. Update still clears _isDirty
            // afterwards, so a later change to the DesignIDSelected setting is what marks the
            // report stale again and lets the next Update build it.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                //there is no design selected so just show no design screen.
                NoDesignSelectedPanel.Visible = true;
                flowLayoutPanel1.Visible = false;
                PanelDesignReport.Visible = false;
                NoDesignSelectedPanel.BringToFront();
                return;
            }
            else
            {
                // The flow panel stays hidden here too. What the user sees is PanelDesignReport
                // with the WPF viewer.
                NoDesignSelectedPanel.Visible = false;
                flowLayoutPanel1.Visible = false;
                PanelDesignReport.Visible = true;
                PanelDesignReport.BringToFront();
            }
            // The wait cursor covers the whole build. If a section builder throws, the reset below
            // it is not reached.
            this.Cursor = Cursors.WaitCursor;
            // Creates the list on the first build only, and before CreateDesignReport reads it.
            InitializePrintlist();

            //Maintain this alphabetic order otherwise items will get printed in this order
            CreateDesignReport();
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Gets the content for the report header 
        /// </summary>
        /// <returns></returns>
        private string GetReportHeaderContent()
        {

            //Update the input bar so that the values are synched with what the user has seen.
            inputBar.Update();
            // The header mixes <b> tags with tab and newline characters in a single string, which
            // is handed to the DesignReport constructor.
            StringBuilder sb = new StringBuilder(string.Empty);

            sb.Append( "<b>Design Name: </b>");
            sb.Append(inputBar.designNameLbl.Text + "\t\t\t\t");
            sb.Append( "<b>Part: </b>" + inputBar.PartNumberLabel.Text + "\n\n");
            // Each raw label text is passed to Formatter with its unit type: volts for the input
            // and output voltages, amps for the current.
            sb.Append("<b>VinMin: </b>" + Formatter.ConvertToUserFriendlyValue(inputBar.VinMinLabel.Text, ElectricalUnitTypes.Volts) + "\t");
            sb.Append("<b>VinMax: </b>" + Formatter.ConvertToUserFriendlyValue(inputBar.VinMaxLabel.Text, ElectricalUnitTypes.Volts) + "\t");
            sb.Append("<b>Vout: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.VoutLabel.Text, ElectricalUnitTypes.Volts) + "\t");
            sb.Append("<b>Iout: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.IoutLabel.Text, ElectricalUnitTypes.Amps));
           
            // Optional fields are appended only when their label is visible and holds non-blank
            // text.
            if (!string.IsNullOrEmpty(inputBar.PhaseLabel.Text.Trim()) && inputBar.PhaseLabel.Visible)
            {
                sb.Append("\t<b>Phases: </b> " + inputBar.PhaseLabel.Text);
            }
            // Vout2 and Iout2 are also skipped when the label shows only its bare caption,
            // "Vout2:" or "Iout2:", with nothing after it.
            if (!string.IsNullOrEmpty(inputBar.VoutLabel2.Text.Trim()) && inputBar.VoutLabel2.Text.Trim() != "Vout2:" && inputBar.VoutLabel2.Visible)
            {
                sb.Append("\t<b>Vout2: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.VoutLabel2.Text, ElectricalUnitTypes.Volts));
            }
            if(!string.IsNullOrEmpty(inputBar.IoutLabel2.Text.Trim())&& inputBar.IoutLabel2.Text.Trim()!="Iout2:" && inputBar.IoutLabel2.Visible)
            {
                sb.Append("\t<b>Iout2: </b> " + Formatter.ConvertToUserFriendlyValue(inputBar.IoutLabel2.Text, ElectricalUnitTypes.Amps));
            }
            return sb.ToString();
        }

        /// <summary>
        /// gets the Schematic report page.
        /// </summary>
        /// <returns></returns>
        private SwitcherProSchematicDesignReport GetSchematicReportPage()
        {
            // The control is set read-only and then updated for the selected design, so that its
            // state matches that design before the engine draws the schematic.
            scc.IsReadOnly = true;

            scc.Update(Program.MainWindow.UserProfile.DesignIDSelected,true);
            // The page is created first because its work-area corners define the rectangle the
            // engine draws into.
            SwitcherProSchematicDesignReport schPage = new SwitcherProSchematicDesignReport("Schematic");
            
            DesignEngine designEngine = new DesignEngine();

            // A new messages control is created on every call. It is stored in the field so that
            // Dispose can release the last one.
            dmc = new WebControls.Messages.DesignMessagesControl();
            dmc.Update();
            Design d;
            // Each engine message type is mapped to the report's own type: Info to Info, HtmlAlert
            // to HTMLAlert, RecommendedAlert to RecommendedDesign, Warning to Warning and Error to
            // Failed.
            DesignMessage[] messages = dmc.GetDesignMessages();
            List<SwitcherProSchematicDesignReport.DesignMessage> msgs = new List<SwitcherProSchematicDesignReport.DesignMessage>();
            for (int i = 0; i < messages.Length; i++)
            {
                // None has no report type: m stays null and the message is left out of msgs.
                SwitcherProSchematicDesignReport.DesignMessage m = null;
                switch (messages[i].Type)
                {
                    case DesignMessage.DesignMessageTypes.Info:
                        m = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Info, messages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.HtmlAlert:
                        m = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.HTMLAlert, messages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.None:

                        break;
                    case DesignMessage.DesignMessageTypes.RecommendedAlert:
                        m = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.RecommendedDesign, messages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.Warning:
                        m = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Warning, messages[i].Text);
                        break;
                    case DesignMessage.DesignMessageTypes.Error:
                        m = new SwitcherProSchematicDesignReport.DesignMessage(SwitcherProSchematicDesignReport.MessageType.Failed, messages[i].Text);
                        break;
                    // Any type not listed above also leaves m null, so the message is dropped in
                    // the same way as None.
                    default:
                        break;
                }
                if (m != null)
                    msgs.Add(m);
            }

            // The engine returns one DrawingVisual per schematic image, drawn to fit the page's
            // work area, together with the kept messages.
            List < DrawingVisual> schematicImages =
               designEngine.GetDesignSchematicVisualsForReport(Program.MainWindow.UserProfile.DesignIDSelected,out d,new Rect (schPage.WorkAreaTopLeft,schPage.WorkAreaBottomRight),msgs );
            schPage.DrawingVisuals = schematicImages;
            return schPage;
        }


        SwitcherPro.Desktop.WebControls.Messages.DesignMessagesControl dmc;
        /// <summary>
        /// Gets the Analysis report pages
        /// </summary>
        /// <returns></returns>
        private BOMReportPage[] GetAnalysisReportPages()
        {
            // Builds a main page and an Output1 page every time, and adds an Output2 page only for
            // designs with more than one channel.
            List<BOMReportPage> analysisPages = new List<BOMReportPage>();
            
            //get the analysis from anlaysis control
            ac.IsReadOnly = true;

            // Update(true) and the main-tab switch must run before GetAnalysisData, so the table
            // reflects the selected design.
            ac.Update(true);
            ac.SetActiveTab(WebControls.AnalysisControl.AnalysisActvieTab.MainTab, true);
            //analysis page can break multiple pages so mark the first page as the main page
            //when the page break works and no space left in this main page then the page will be added in a new page.
            BOMReportPage mainPage = new BOMReportPage("Analysis - Main");
            DataTable dt = null;
            DataTable dt1 = null;
            // The table is copied so that the edits to Parameter and the column removals below do
            // not change the table the control holds.
            dt1 = ac.GetAnalysisData().Copy();
            // Folds the unit columns into Parameter. Example: Parameter "P", Units "U" and
            // UnitAbreviation "A" become "P\nU - A". With Units null and UnitAbreviation "A" the
            // result is "P - A".
            foreach (DataRow row in dt1.Rows)
            {
                if (row["Units"] != DBNull.Value)
                {
                    row["Parameter"] = row["Parameter"].ToString() + "\n" + row["Units"].ToString();
                }
                if (row["UnitAbreviation"] != DBNull.Value)
                {
                    row["Parameter"] = row["Parameter"].ToString() + " - " + row["UnitAbreviation"].ToString();
                }
            }
            // The renamed header shows on two lines to match the folded cell text.
            dt1.Columns["Parameter"].ColumnName = "Parameter \nUnits-Symbol";

            dt1.Columns.Remove("Units");
            dt1.Columns.Remove("UnitAbreviation");

            // Every page starts from a fresh copy of the folded table, so filtering one page never
            // removes rows from another.
            dt = dt1.Copy();
            //get the main table to print
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Keeps only rows whose Channel equals 100. After RemoveAt the later rows shift
                // down by one, so i-- makes the loop test the row that moved into slot i. Example:
                // Channel values [100, 0, 100] keep rows 0 and 2. Every row needs a Channel value,
                // because Convert.ToDecimal throws on DBNull.
                if (Convert.ToDecimal(dt.Rows[i]["Channel"]) != 100)
                {
                    dt.Rows.RemoveAt(i);
                    i--;
                }
            }
            // Channel is dropped only after filtering, because the filter reads it.
            dt.Columns.Remove("Channel");
            mainPage.ContentTable = dt;
            // The main and Output1 pages use the same layout values as the stress page. The
            // Output2 page uses 10 instead of 5 for PushX and PushY.
            mainPage.PushX = 5;
            mainPage.PushY = 5;
            //format the analysis page acccordingly.
            mainPage.ContentFontSize = 12;
            mainPage.HeaderFontSize = 13;
            mainPage.SpaceBetweenCells = 0;
            mainPage.MaxColumnWidth = 105;
            mainPage.CellPadding = 2; 

            analysisPages.Add(mainPage);

            //Channel1
            BOMReportPage c1Page = new BOMReportPage("Analysis - Output1");
            dt = dt1.Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Same filter as above, keeping rows whose Channel equals 0.
                if (Convert.ToDecimal(dt.Rows[i]["Channel"]) != 0)
                {
                    dt.Rows.RemoveAt(i);
                    i--;
                }
            }
            dt.Columns.Remove("Channel");

            c1Page.ContentTable = dt;
            c1Page.PushX = 5;
            c1Page.PushY = 5;
            c1Page.ContentFontSize = 12;
            c1Page.HeaderFontSize = 13;
            c1Page.SpaceBetweenCells = 0;
            c1Page.MaxColumnWidth = 105;
            c1Page.CellPadding = 2;

            analysisPages.Add(c1Page);
            //Channel2
            if (ac.ChannelCount > 1)
            {
                BOMReportPage c2Page = new BOMReportPage("Analysis - Output2");
                dt = dt1.Copy();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Same filter again, keeping rows whose Channel equals 1.
                    if (Convert.ToDecimal(dt.Rows[i]["Channel"]) != 1)
                    {
                        dt.Rows.RemoveAt(i);
                        i--;
                    }
                }
                dt.Columns.Remove("Channel");

                c2Page.ContentTable = dt;
                c2Page.PushX = 10;
                c2Page.PushY = 10;
                c2Page.ContentFontSize = 12;
                c2Page.HeaderFontSize = 13;
                c2Page.SpaceBetweenCells = 0;
                c2Page.MaxColumnWidth = 105;
                c2Page.CellPadding = 2;
                analysisPages.Add(c2Page);
            }
            return analysisPages.ToArray();

        }
        /// <summary>
        /// Gets the efficiency pages.
        /// </summary>
        /// <returns></returns>
        private DesignReportPage[] GetEfficiencyReportPages()
        {
            // Returns one efficiency page, or two when the design has more than one channel. Each
            // page is a chart image with a legend and an optional note.
            List<DesignReportPage> reportPages = new List<DesignReportPage>();
            //since this is a print control they always show the user selected top graph else there visibility is invisible
            //so need not worry about the selected tabs though we have a call in the control to be sure of this scenario.
            ec.InitControl();
            // InitControl and the tab switch come before Update(true), so the chart is redrawn for
            // Output1 of the selected design.
            ec.SetActiveTab(WebControls.Efficiency.EfficiencyTabs.OUTPUT1, true);

            ec.IsReadOnly = true;
            ec.Update(true);
            ec.Invalidate();
            string note = string.Empty;
            // Legend entries come from the Output1 chart's series, with each line colour read
            // through a StyleBorder cast. The same list is reused for the Output2 page.
            List<GraphWithLegendReportPage.SeriesInformation> seriesInfoList = new List<GraphWithLegendReportPage.SeriesInformation>();
            GraphWithLegendReportPage.SeriesInformation info;
            // The chart is found by its child name "radChart1"; renaming that child in
            // EfficiencyControl breaks this lookup.
            foreach (Telerik.Charting.ChartSeries series in ((Telerik.WinControls.UI.RadChart)ec.Controls["radChart1"]).Series)
            {
                info = new GraphWithLegendReportPage.SeriesInformation(((Telerik.Charting.Styles.StyleBorder)series.Appearance.LineSeriesAppearance).Color,series.Name);
                seriesInfoList.Add(info);
            }

            //for output1

            string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "efficiency1.jpeg");
            ((Telerik.WinControls.UI.RadChart)ec.Controls["radChart1"]).Save(fileName, ImageFormat.Jpeg);
            // Each chart is saved as a JPEG under a fixed name in the folder named by the
            // temp folder and is overwritten on every report. A Bitmap loaded from
            // a file keeps that file open for as long as the Bitmap lives.
            Bitmap efficiencyImage = new Bitmap(fileName);
            // The "- Output1" suffix is added only when an Output2 page follows.
            string pageName = string.Empty;
            if (ec.ChannelCount > 1)
            {
                pageName = "Efficiency - Output1";
            }
            else
            {
                pageName = "Efficiency";
            }

            DesignEngine engine = new DesignEngine();
            // When the engine reports that efficiency is not calculated, the note is taken from
            // the control's lblEVMOutput1 label text. The same note is reused on the Output2 page.
            if (!engine.IsEfficiencyCalculated(Program.MainWindow.UserProfile.DesignIDSelected))
            {

                note = ec.lblEVMOutput1.Text;
            }
            else
            {
                note = string.Empty;
            }
            GraphWithLegendReportPage efficiencyPage1 = new GraphWithLegendReportPage(pageName, efficiencyImage, note, seriesInfoList.ToArray());

            

            reportPages.Add(efficiencyPage1);

            //now for output2
            if (ec.ChannelCount > 1)
            {
                // Uses the second control so that the Output2 chart is rendered and saved
                // separately from Output1.
                ec1.InitControl();
                ec1.SetActiveTab(WebControls.Efficiency.EfficiencyTabs.OUTPUT2, true);
                ec1.IsReadOnly = true;
                ec1.Update(true);
                ec1.Invalidate();
              string  fileName1 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "efficiency2.jpeg");

              ((Telerik.WinControls.UI.RadChart)ec1.Controls["radChart1"]).Save(fileName1, ImageFormat.Jpeg);
                 Bitmap efficiencyImage1 = new Bitmap(fileName1);
                GraphWithLegendReportPage efficiencyPage2 = new GraphWithLegendReportPage("Efficiency - Output2", efficiencyImage1, note, seriesInfoList.ToArray());
                reportPages.Add(efficiencyPage2);
            }

            return reportPages.ToArray();
        
        }
        /// <summary>
        /// Gets the loop reponse report pages.
        /// </summary>
        /// <returns></returns>
        private DesignReportPage[] GetLoopReponseReportPages()
        {
            // Returns an empty array, and so adds no loop pages, when loop calculations are
            // skipped and measured loop data is not shown.
            List<DesignReportPage> reportPages = new List<DesignReportPage>();
            DesignEngine de = new DesignEngine();

            // Measured data overrides the skip: if DisplayLoopMeasuredData is true, the pages are
            // built even when SkipLoopCalculations is true.
            if (!de.SkipLoopCalculations(Settings.Default.DesignIDSelected) || de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected))
            {

                lc.InitControl();
                lc.SetActiveTab(SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseTabs.OUTPUT1, true);

                lc.IsReadOnly = true;
                lc.Update(true);
                lc.Invalidate();
                //since this is a print control they always show the user selected top graph else there visibility is invisible
                //so need not worry about the selected tabs though we have a call in the control to be sure of this scenario.

                List<GraphWithLegendReportPage.SeriesInformation> seriesInfoList = new List<GraphWithLegendReportPage.SeriesInformation>();
                GraphWithLegendReportPage.SeriesInformation info;
                // The chart is reached through the child named "loopPanel" and its child
                // "radChart"; both names must stay as they are in LoopResponseControl.
                foreach (Telerik.Charting.ChartSeries series in ((Telerik.WinControls.UI.RadChart)lc.Controls["loopPanel"].Controls["radChart"]).Series)
                {
                    info = new GraphWithLegendReportPage.SeriesInformation(((Telerik.Charting.Styles.StyleBorder)series.Appearance.LineSeriesAppearance).Color, series.Name);


                    // With measured data, the legend keeps only the "Total Phase" and "Total Gain"
                    // series; otherwise every series gets a legend entry.
                    if (de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected))
                    {
                        // remove stability margins and crossover Freuqnecy
                        if (series.Name == "Total Phase" || series.Name == "Total Gain")
                        {
                            seriesInfoList.Add(info);
                        }
                    }
                    else
                    {
                        seriesInfoList.Add(info);
                    }
                }


                string note;
                // The measured-data conditions label supplies the note; without measured data the
                // page has no note.
                if (de.DisplayLoopMeasuredData(Program.MainWindow.UserProfile.DesignIDSelected))
                {
                    note = lc.lbMeasuredDataConditions.Text;
                }
                else
                {
                    note = string.Empty;
                }

                // Like the efficiency charts, the loop chart is saved to a fixed temp file name
                // and read back as a Bitmap that keeps the file open.
                string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "loop1.jpeg");

                ((Telerik.WinControls.UI.RadChart)lc.Controls["loopPanel"].Controls["radChart"]).Save(fileName, ImageFormat.Jpeg);
                Bitmap loopImage = new Bitmap(fileName);

                string pageName = "";
                // The "- Output1" suffix is added only when an Output2 page follows.
                if (lc.ChannelCount > 1)
                {
                    pageName = "Loop Response - Output1";
                }
                else
                {
                    pageName = "Loop Response";
                }

                GraphWithLegendReportPage loopResponsePage1 = new GraphWithLegendReportPage(pageName, loopImage, note, seriesInfoList.ToArray());

                reportPages.Add(loopResponsePage1);
                //now for output2
                if (lc.ChannelCount > 1)
                {
                    // The Output2 page reuses the Output1 legend list and note.
                    lc1.InitControl();
                    lc1.SetActiveTab(SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseTabs.OUTPUT2, true);

                    lc1.IsReadOnly = true;
                    lc1.Update(true);
                    lc1.Invalidate();
                    string fileName1 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "loop2.jpeg");

                    ((Telerik.WinControls.UI.RadChart)lc1.Controls["loopPanel"].Controls["radChart"]).Save(fileName1, ImageFormat.Jpeg);
                    Bitmap image1 = new Bitmap(fileName1);
                    GraphWithLegendReportPage loopResponsePage2 = new GraphWithLegendReportPage("Loop Response - Output2", image1, note, seriesInfoList.ToArray());
                    reportPages.Add(loopResponsePage2);
                }
            }
            return reportPages.ToArray();
        }

        /// <summary>
        /// Creates the design report.
        /// </summary>
        private void CreateDesignReport()
        {
            string title = "SwitcherPro Design Report";
            // GetReportHeaderContent runs first, so the input bar is refreshed before any section
            // control is updated.
            _designReport = new DesignReport(title, GetReportHeaderContent(), "SwitcherPro");

            // Walks the list by index, which is key order. With the default list that is
            // Schematic, Analysis, Stress, Efficiency, Loop Response, Bill Of Materials, Layout
            // and then Notes. A name matched by no branch adds nothing.
            for (int i = 0; i < PrintableControlsNames.Count; i++)
            {
                string cName = PrintableControlsNames.GetByIndex(i).ToString();


                if (cName == "Notes")
                {


                    dc.IsReadOnly = true;
                    dc.Update(true);
                    string designComment = dc.Comment;
                    // A blank or whitespace-only comment adds no Notes page at all.
                    if (string.IsNullOrEmpty(designComment.Trim()))
                    {
                        continue;
                    }
                    ReportNotesPage notespage = new ReportNotesPage("Design Notes");

                    notespage.NotesContent = designComment;
                    _designReport.ReportPages.Add(notespage);
                }
                else if (cName == "Schematic")
                {
                    _designReport.ReportPages.Add(GetSchematicReportPage());
                }
                else if (cName == "Analysis")
                {
                    DesignReportPage[] arr = GetAnalysisReportPages();
                    foreach (DesignReportPage page in arr)
                    {
                        _designReport.ReportPages.Add(page);
                    }
                }
                else if (cName == "Stress")
                {
                    // The stress table is used as the control returns it, without the copying and
                    // filtering applied to the analysis table.
                    sc.IsReadOnly = true;
                    sc.Update();
                    BOMReportPage stressPage = new BOMReportPage("Stress Results");

                    DataTable dt = sc.GetStressData();
                    stressPage.ContentTable = dt;

                    stressPage.PushX = 5;
                    stressPage.PushY = 5;
                    stressPage.ContentFontSize = 12;
                    stressPage.HeaderFontSize = 13;
                    stressPage.SpaceBetweenCells = 0;
                    stressPage.MaxColumnWidth = 105;
                    stressPage.CellPadding = 2;
                    _designReport.ReportPages.Add(stressPage);
                }
                else if (cName == "Efficiency")
                {
                    DesignReportPage[] arr = GetEfficiencyReportPages();
                    foreach (DesignReportPage page in arr)
                    {
                        _designReport.ReportPages.Add(page);
                    }

                }
                else if (cName == "Loop Response")
                {
                    DesignReportPage[] arr = GetLoopReponseReportPages();
                    foreach (DesignReportPage page in arr)
                    {
                        _designReport.ReportPages.Add(page);
                    }
                }
                else if (cName == "Bill Of Materials")
                {
                    // The BOM page uses a MaxColumnWidth of 180, wider than the 105 on the
                    // analysis and stress pages.
                    bc.IsReadOnly = true;
                    bc.Update();
                    BOMReportPage bomPage = new BOMReportPage("Bill of Materials");

                    DataTable dt = bc.BOMTable;
                    bomPage.ContentTable = dt;

                    bomPage.ContentFontSize = 12;
                    bomPage.HeaderFontSize = 13;
                    bomPage.SpaceBetweenCells = 0;
                    bomPage.PushX = 5;
                    bomPage.PushY = 5;
                    bomPage.CellPadding = 2;
                    bomPage.MaxColumnWidth = 180;
                    _designReport.ReportPages.Add(bomPage);
                }
                else if (cName == "Layout")
                {
                    lcc.IsReadOnly = true;
                    lcc.Update();
                    string fName = lcc.LayoutFilePath;
                    // The layout image is loaded from the control's file path; the Bitmap keeps
                    // that file open for as long as it lives.
                    Bitmap layoutImage = new Bitmap(fName);
                    Bitmap[] layoutImages = new Bitmap[1];
                    layoutImages[0] = layoutImage;
                    string title1 = "Layout";
                    // A SchematicReportPage is reused to carry the single layout image.
                    SchematicReportPage layoutPage = new SchematicReportPage(title1)
                        {
                            SchematicImages = layoutImages
                        };
                    _designReport.ReportPages.Add(layoutPage);
                    // The notes are built from the HTML layout description. Example: "<p> Keep
                    // traces\n short </p><p>Use vias</p>" becomes "<p> Keep traces short
                    // </p><p>Use vias</p>", then "<p>Keep traces short</p><p>Use vias</p>", then
                    // "<p>Keep traces short\n<p>Use vias\n", and finally "Keep traces short\nUse
                    // vias\n". The "</p>" match is case-sensitive, so "</P>" gives no line break.
                    ReportNotesPage layoutNotesPage = new ReportNotesPage("Layout Notes");

                    //Declare the Expresions
                    Regex reg = new Regex(@"\s+");


                    //remove all white spaces
                    String set = reg.Replace(lcc.LayoutDescription, " ");

                    //remove all spaces between tags
                    set = Regex.Replace(set, @"\s*(<[^>]+>)\s*", "$1", RegexOptions.Singleline);

                    //add linefeed after every tag.
                    set = set.Replace("</p>", "\n");
                    set = Regex.Replace(set, "<[^>]*>", string.Empty);

                    layoutNotesPage.NotesContent = set;
                    _designReport.ReportPages.Add(layoutNotesPage);

                }
            }
            // The name is built from the current long date and long time, with colons replaced by
            // spaces because Windows file names cannot contain them. A rebuild within the same
            // second produces the same name.
            string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString().Replace(":", " ") + ".xps");

            // Every page must be added before GenerateReport receives the path.
            _designReport.GenerateReport(fileName);
           

            // The viewer gets the report before Dispose runs, and the field keeps pointing to this
            // report until the next build.
            reportViewer1.DesignReport = _designReport;
            _designReport.Dispose();

        }

        /// <summary>
        /// Wired to Load in InitializeComponent. Nothing runs here, so the first report is built
        /// only through Update.
        /// </summary>
        private void PrintViewRight_Load(object sender, EventArgs e)
        {
            
        }
        #endregion


        #region IPrintable Members

        /// <summary>
        /// Update the control. Update GUI.
        /// </summary>
        public void Update()
        {
            // Example: a tick sets _isDirty, Update calls InitControl and the report is rebuilt. A
            // second Update with no change in between does nothing.
            if (_isDirty )
            {
                InitControl();
            }
            // The flag is cleared after the no-design path too, not only after a build.
            _isDirty = false;
        }
        private int _designId;
        /// <summary>
        /// Only stores and returns _designId. The report build reads the selected design from the
        /// user profile.
        /// </summary>
        public int DesignId
        {
            get
            {
                return _designId;
            }
            set
            {
                _designId = value;
            }
        }
        #endregion
    }
}
