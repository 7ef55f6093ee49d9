/*
 * Shows the right-hand design panel: a tab strip of eight views of the selected design, a messages
 * bar docked below it, and a full-size message that covers everything when no design is selected.
 * Each tab has a dirty flag, and refreshing is lazy. A design change arrives through the settings
 * PropertyChanged event or the DesignID setter, and marks every flag dirty. Selecting a tab then
 * refreshes only that tab's control, and only if its flag is set, and clears the flag. The
 * IPrintable name list holds just the name of the tab refreshed last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SwitcherPro.Global;
using Telerik.WinControls.UI;
using SwitcherProDT.WebControls.Stress;
using SwitcherProDT.WebControls.AnalysisControl;
using SwitcherProDT.DesignTabs.Schematics;
using SwitcherProDT.WebControls.InfoControls;
using SwitcherProDT.WebControls.LayoutControl;
using SwitcherProDT.WebControls.Efficiency;
using SwitcherProDT.WebControls.LoopResponse;
using SwitcherProDT.WebControls.BillOfMaterials;
using SwitcherProDT.WebControls.Messages;
using SwitcherProDT.Properties;

namespace SwitcherProDT
{
    public class DesignListRight : UserControl, IPrintable
    {
        /// <summary>
        /// One flag per tab; true means the tab's control shows stale data and must be refreshed
        /// the next time RefreshDesignControl runs for that tab. All start true so each tab
        /// refreshes the first time it is shown.
        /// </summary>
        private bool TabAnalysisIsDirty = true;
        private bool TabBOMIsDirty = true;
        private bool TabSchematicIsDirty = true;
        private bool TabLoopIsDirty = true;
        private bool TabEfficiencyIsDirty = true;
        private bool TabStressIsDirty = true;
        private bool TabInfoIsDirty = true;
        private bool TabLayoutIsDirty = true;

        /// <summary>
        /// Save that constant original width/height of the AnalysisControl so that we can adjust it later
        /// </summary>
        private int AnalysisControlOriginalWidth = 792;
        private int AnalysisControlOriginalHeight = 500;

        /// <summary>
        /// Save that constant original width/height of the StressControl so that we can adjust it later
        /// </summary>
        private int StressControlOriginalWidth = 791;
        private int StressControlOriginalHeight = 527;

        /// <summary>
        /// Save that constant original width/height of the BOMControl so that we can adjust it later
        /// </summary>
        private int BOMControlOriginalWidth = 792;
        private int BOMControlOriginalHeight = 522;

        /// <summary>
        /// Method that sets all tabs dirty so that they are refreshed the next time they are shown
        /// </summary>
        public void SetAllTabsDirty()
        {
            this.TabAnalysisIsDirty = true;
            this.TabBOMIsDirty = true;
            this.TabSchematicIsDirty = true;
            this.TabLoopIsDirty = true;
            this.TabEfficiencyIsDirty = true;
            this.TabStressIsDirty = true;
            this.TabInfoIsDirty = true;
            this.TabLayoutIsDirty = true;

        }
        /// <summary>
        /// Selects the matching TabItem. Enum values with no case here, such as BOM, leave the
        /// current selection unchanged.
        /// </summary>
        public void SetActiveTab(DesignListRightTabs tab)
        {
            switch (tab)
            {
                case DesignListRightTabs.Analysis:
                    this.DesignTabStrip.SelectedTab = this.TabAnalysis;
                    break;
                case DesignListRightTabs.Efficiency:
                    this.DesignTabStrip.SelectedTab = this.TabEfficiency;
                    break;
                case DesignListRightTabs.Layout:
                    this.DesignTabStrip.SelectedTab = this.TabLayout;
                    break;
                case DesignListRightTabs.LoopResponse:
                    this.DesignTabStrip.SelectedTab = this.TabLoop;
                    break;
                case DesignListRightTabs.Notes:
                    this.DesignTabStrip.SelectedTab = this.TabInfo;
                    break;
                case DesignListRightTabs.Schematic:
                    this.DesignTabStrip.SelectedTab = this.TabSchematic;
                    break;
                case DesignListRightTabs.Stress:
                    this.DesignTabStrip.SelectedTab = this.TabStress;
                    break;

            }
        }

        private Telerik.WinControls.RadThemeManager radThemeManagerGrid;
        /// <summary>
        /// Public so other code can reach the strip. The tab-selected handler maps the selected
        /// TabItem's Name to a DesignListRightTabs value.
        /// </summary>
        public RadTabStrip DesignTabStrip;
        private TabItem TabSchematic;
        private TabItem TabInfo;
        private TabItem TabAnalysis;
        private TabItem TabStress;
        /// <summary>
        /// Analysis and Stress controls are not built in InitializeComponent; they stay null until
        /// RefreshDesignControl first shows their tab.
        /// </summary>
        private AnalysisControl analysisControl1;
        private StressControl stressControl1;
        private TabItem TabEfficiency;
        private TabItem TabLoop;
        private TabItem TabBOM;
        private TabItem TabLayout;
        private EfficiencyControl efficiencyControl1;
        private LoopResponseControl loopResponseControl1;
        private BillOfMaterialsControl billOfMaterialsControl1;
        private DesignMessagesControl designMessagesControl1;

        #region IPrintable Members

        /// <summary>
        /// Backing list for IPrintable. RefreshDesignControl clears it and adds one entry under key
        /// 0, so it holds at most one name at a time.
        /// </summary>
        private SortedList _PrintableControlNames;
        

        public SortedList PrintableControlsNames
        {
            get { return _PrintableControlNames; }
            set { _PrintableControlNames = value; }
        }
        #endregion

        /// <summary>
        /// SetEnglishOnly runs before InitializeComponent. Schematic is selected before the
        /// TabSelected handler is attached, so this first selection does not go through the refresh
        /// path.
        /// </summary>
        public DesignListRight()
        {
            InputValidation.SetEnglishOnly();
            InitializeComponent();
            this.PrintableControlsNames = new SortedList();

            this.DesignTabStrip.SelectedTab = this.TabSchematic;

            this.DesignTabStrip.TabSelected += new TabEventHandler(DesignTabStrip_TabSelected);
            this.schematicControl1.Parent = TabSchematic.ContentPanel;
            this.schematicControl1.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;

            this.schematicControl1.Invalidate();

            // The friendly message starts hidden at 2000 by 2000. ShowFriendlyMessage resizes it
            // to this control's size whenever it is shown.
            this.frndMsg = new FriendlyMessage("Design Schematic");

            this.Controls.Add(frndMsg);
            this.frndMsg.Location = new System.Drawing.Point(0, 0);
            this.frndMsg.Height = 2000;
            this.frndMsg.Width = 2000;
            this.frndMsg.Parent = this;
            this.frndMsg.Visible = false;
            // A selected design ID of 0 means no design, so the message covers the tabs from the
            // start.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                ShowFriendlyMessage(true);
            }
            else
            {
                ShowFriendlyMessage(false);

            }

            // Set an event handler for the Default properties to listen to see if the DesignIDSelected or set control dirty change
            // Update the control with the change
            SwitcherProDT.Properties.Settings.Default.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Default_PropertyChanged);

        }

        public WebControls.Efficiency.EfficiencyControl EfficiencyControl
        {
            get
            {
                return efficiencyControl1;
            }
        }

        /// <summary>
        /// Method to receive notifications when the properties in the Default file changes
        /// Here we are only interested if the designID selected or setcontoldirty has changed
        /// then we need to update the control with the information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Default_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Both settings cause the same reaction: assigning DesignID runs its setter, which
            // marks every tab dirty and refreshes the visible one.
            if (e.PropertyName == "DesignIDSelected" || e.PropertyName == "SetControlsDirty")
            {
                // Update the design id so that it gets updated in each UC
                DesignID = Program.MainWindow.UserProfile.DesignIDSelected;
            }
        }

        /// <summary>
        /// Simple method to show or hide the Friendly Message
        /// </summary>
        /// <param name="_show"></param>
        private void ShowFriendlyMessage(bool _show)
        {
            // Showing resizes the message to the current control size and brings it in front of
            // the tab strip. Hiding also sends it to the back so the tabs are on top.
            if (_show)
            {
                frndMsg.Height = this.Height;
                frndMsg.Width = this.Width;
                frndMsg.Visible = true;
                frndMsg.BringToFront();
            }
            else
            {
                frndMsg.Visible = false;
                frndMsg.SendToBack();
            }
        }
        /// <summary>
        /// The designID of the design that is currently selected.
        /// Setting it marks all tabs dirty, updates the design messages
        /// and refreshes the selected tab when the design view is shown.
        /// </summary>
        public int DesignID
        {
            get
            {
                // Reads the ID last pushed into the schematic control. That happens in the
                // constructor and when the Schematic tab is refreshed.
                return this.schematicControl1.SelectedDesignID;

            }
            // The assigned value is not stored; the setter works from
            // Program.MainWindow.UserProfile.DesignIDSelected. Its job is to invalidate every tab,
            // update the messages bar and toggle the friendly message. Layout is suspended and a
            // wait cursor shown around this work.
            set
            {
                this.SuspendLayout();
                this.UseWaitCursor = true;
                this.TabAnalysisIsDirty = true;
                this.TabBOMIsDirty = true;
                this.TabSchematicIsDirty = true;
                this.TabLoopIsDirty = true;
                this.TabEfficiencyIsDirty = true;
                this.TabStressIsDirty = true;
                this.TabInfoIsDirty = true;
                this.TabLayoutIsDirty = true;
                this.designMessagesControl1.Update();

                if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
                {
                    ShowFriendlyMessage(true);
                }
                else
                {
                    ShowFriendlyMessage(false);

                }

                this.UseWaitCursor = false;

                this.ResumeLayout();
                // Only while the design view is current is the selected tab refreshed at once. In
                // other views the flags stay dirty until a later tab selection or Update call.
                if (Program.MainWindow.CurrentView == CurrentView.Design)
                {
                    DesignTabStrip_TabSelected(null, null);
                }
            }
        }

        private void DesignListRight_Load(object sender, EventArgs e)
        {
            // Messages are loaded only for a real design, with ID above 0.
            if (Program.MainWindow.UserProfile.DesignIDSelected > 0)
            {
                this.designMessagesControl1.Update();
            }

        }

        private FriendlyMessage frndMsg;
        private System.ComponentModel.IContainer components;
        private DesignTabs.Schematics.SchematicControl schematicControl1;
        private WebControls.InfoControls.DesignInfoControl designInfoControl1;
        private LayoutControl layoutControl1;
        

        /// <summary>
        /// Hides the inherited Control.Update. Instead of repainting, it reruns the tab-selected
        /// handler, which refreshes the selected tab if it is dirty.
        /// </summary>
        public void Update()
        {
            this.DesignTabStrip_TabSelected(null, null);

        }

        /// <summary>
        /// Method that causes the selection of a tab to refresh that tabs control.
        /// </summary>
        /// <param name="Tab"></param>
        
        private void RefreshDesignControl(DesignListRightTabs Tab)
        { 

            // Cleared first because SortedList.Add throws on a duplicate key, and every case below
            // adds key 0.
            this.PrintableControlsNames.Clear();
            switch (Tab)
            {
                case DesignListRightTabs.Analysis:
                    // The Analysis control is created on first use. The content panel is emptied
                    // before it is added so the panel holds only this control.
                    if (this.analysisControl1 == null)
                    {
                        this.analysisControl1 = new AnalysisControl();

                        TabAnalysis.ContentPanel.Controls.Clear();

                        this.analysisControl1.Location = new Point(0, 0);
                        this.TabAnalysis.ContentPanel.Controls.Add(this.analysisControl1);

                    }

                    this.PrintableControlsNames.Add(0, "Analysis");
                    // The dirty flag is cleared only after the refresh calls return. If one
                    // throws, the flag stays true and the refresh is tried again on the next
                    // selection.
                    if (this.TabAnalysisIsDirty)
                    {
                        this.analysisControl1.SetActiveTab(AnalysisActvieTab.MainTab, false);
                        this.analysisControl1.Update(false);
                        this.TabAnalysisIsDirty = false;
                    }

                    break;
                case DesignListRightTabs.BOM:
                    this.PrintableControlsNames.Add(0, "Bill Of Materials");
                    if (this.TabBOMIsDirty)
                    {
                        this.billOfMaterialsControl1.Update();
                        this.TabBOMIsDirty = false;
                    }

                    break;
                case DesignListRightTabs.Schematic:
                    this.PrintableControlsNames.Add(0, "Schematic");
                    if (this.TabSchematicIsDirty)
                    {
                        // Pushes the profile's selected ID into the schematic control. Invalidate
                        // plus Refresh then repaint it immediately rather than waiting for the
                        // next paint cycle.
                        this.schematicControl1.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;
                        this.schematicControl1.Invalidate();
                        this.schematicControl1.Refresh();
                        this.TabSchematicIsDirty = false;
                        // Unless the selected design is flagged as EVM, the left design list is
                        // asked to update that design's node icon. This relies on the DesignList
                        // section's Left part being a DesignListLeft.
                        if (!Program.MainWindow.UserProfile.DesignIDSelectedIsEVM)
                        {
                            ((DesignListLeft)Program.MainWindow.GetSection(MainWnd.SectionID.DesignList).Left).UpdateDesignNodeIcon(Program.MainWindow.UserProfile.DesignIDSelected);

                        }
                    }

                    break;

                case DesignListRightTabs.LoopResponse:
                    this.PrintableControlsNames.Add(0, "Loop Response"); 
                    if (this.TabLoopIsDirty)
                    {
                        // The control is hidden while its inner tab is reset to the first output
                        // and redrawn, then shown again. The Efficiency case below does the same.
                        this.loopResponseControl1.Visible = false;
                        this.loopResponseControl1.SetActiveTab(LoopResponse.LoopResponseTabs.OUTPUT1, false);
                        this.loopResponseControl1.ReDraw();
                        this.loopResponseControl1.Visible = true;
                        this.TabLoopIsDirty = false;
                    }

                    break;
                case DesignListRightTabs.Efficiency:
                    this.PrintableControlsNames.Add(0, "Efficiency");
                    if (this.TabEfficiencyIsDirty)
                    {
                        this.efficiencyControl1.Visible = false;
                        this.efficiencyControl1.SetActiveTab(EfficiencyTabs.OUTPUT1, false);
                        this.efficiencyControl1.ReDraw();
                        this.efficiencyControl1.Visible = true;
                        this.TabEfficiencyIsDirty = false;
                    }

                    break;
                case DesignListRightTabs.Stress:
                    // Created on first use with a transparent background, then kept and reused for
                    // later refreshes.
                    if (this.stressControl1 == null)
                    {
                        this.stressControl1 = new StressControl();
                        this.stressControl1.Location = new Point(0, 0);
                        this.stressControl1.BackColor = Color.Transparent;
                        TabStress.ContentPanel.Controls.Add(this.stressControl1);

                    }

                    
                    this.PrintableControlsNames.Add(0, "Stress");
                    if (this.TabStressIsDirty)
                    {
                        this.stressControl1.Update();

                        this.TabStressIsDirty = false;
                    }

                    break;
                case DesignListRightTabs.Notes:
                    this.PrintableControlsNames.Add(0, "Info");
                    if (this.TabInfoIsDirty)
                    {
                        this.designInfoControl1.Update();
                        this.TabInfoIsDirty = false;
                    }
                    break;
                
                case DesignListRightTabs.Layout:
                    this.PrintableControlsNames.Add(0, "Layout");
                    if (this.TabLayoutIsDirty)
                    {
                        this.layoutControl1.Update();
                        this.TabLayoutIsDirty = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Event Handler for Selecting a Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void DesignTabStrip_TabSelected(object sender, TabEventArgs args)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Nothing is refreshed when the selected tab has an empty name or no design is
                // selected (ID below 1). The arguments are not used, so callers pass null.
                if (this.DesignTabStrip.SelectedTab.Name != "" &&
                    Program.MainWindow.UserProfile.DesignIDSelected >= 1)
                {
                    DesignListRightTabs RightPanelTab = DesignListRightTabs.NONE;
                    // The strings must match the TabItem Name values set in InitializeComponent.
                    // An unmatched name leaves NONE, which RefreshDesignControl skips, so only the
                    // printable list is cleared.
                    switch (this.DesignTabStrip.SelectedTab.Name)
                    {
                        case "TabAnalysis":
                            RightPanelTab = DesignListRightTabs.Analysis;
                            break;
                        case "TabBOM":
                            RightPanelTab = DesignListRightTabs.BOM;
                            break;
                        case "TabSchematic":
                            RightPanelTab = DesignListRightTabs.Schematic;
                            break;
                        case "TabLoop":
                            RightPanelTab = DesignListRightTabs.LoopResponse;
                            break;
                        case "TabEfficiency":
                            RightPanelTab = DesignListRightTabs.Efficiency;
                            break;
                        case "TabStress":
                            RightPanelTab = DesignListRightTabs.Stress;
                            break;
                        case "TabInfo":
                            RightPanelTab = DesignListRightTabs.Notes;
                            break;
                        case "TabLayout":
                            RightPanelTab = DesignListRightTabs.Layout;
                            break;
                    }
                    this.RefreshDesignControl(RightPanelTab);
                }
            }
            catch (Exception)
            {
                // Any exception from a refresh is caught here. It signals that the splash screen
                // should come down and shows an error naming the selected tab. The cursor is reset
                // after both paths.
                MainWnd.SplashScreenStatus = MainWnd.SplashScreenStates.NeedsToComeDown;
                MessageBox.Show("Error loading " + this.DesignTabStrip.SelectedTab.Name, "Error Loading Design List Right", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Keeps the friendly message covering the whole control. frndMsg is created in the
        /// constructor after InitializeComponent, hence the null check. The strip takes the height
        /// left above the messages bar, e.g. 640 - 64 = 576.
        /// </summary>
        public void DesignListRight_SizeChanged(object sender, EventArgs e)
        {
            if (this.frndMsg != null)
            {
                this.frndMsg.Width = this.Width;
                this.frndMsg.Height = this.Height;
            }
            this.DesignTabStrip.Height = this.Height - designMessagesControl1.Height;

        }

        private void AnalysisTabSizeChanged()
        {
        }
        private void TabAnalysis_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
        }

        private void StressTabSizeChanged()
        {
        }
        private void TabStress_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
        }

        private void BOMTabSizeChanged()
        {
        }
        private void TabBOM_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
        }

        #region Dispose
        /// <summary>
        /// Besides the designer container, the two lazily created controls are disposed here unless
        /// they are already disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // analysisControl1 is null if the Analysis tab was never shown, hence the check.
            if (this.analysisControl1 != null && !this.analysisControl1.Disposing)
            {
                this.analysisControl1.Dispose();
            }


            if (this.stressControl1 != null && !this.stressControl1.Disposing)
            {
                this.stressControl1.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Builds the tab strip with its tabs in display order: Schematic, Analysis, Stress,
        /// Efficiency, Loop, BOM, Layout, Notes. It places the schematic, efficiency, loop, BOM,
        /// layout and info controls in their content panels. The Analysis and Stress panels are
        /// left empty for RefreshDesignControl to fill. TabInfo is marked selected here, but the
        /// constructor then selects Schematic. The messages control is docked to the bottom and the
        /// strip to the top.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.ThemeSource themeSource1 = new Telerik.WinControls.ThemeSource();
            this.DesignTabStrip = new Telerik.WinControls.UI.RadTabStrip();
            this.TabSchematic = new Telerik.WinControls.UI.TabItem();
            this.TabAnalysis = new Telerik.WinControls.UI.TabItem();
            this.TabStress = new Telerik.WinControls.UI.TabItem();
            this.TabEfficiency = new Telerik.WinControls.UI.TabItem();
            this.TabLoop = new Telerik.WinControls.UI.TabItem();
            this.TabBOM = new Telerik.WinControls.UI.TabItem();
            this.TabLayout = new Telerik.WinControls.UI.TabItem();
            this.TabInfo = new Telerik.WinControls.UI.TabItem();
            this.radThemeManagerGrid = new Telerik.WinControls.RadThemeManager();
            this.designMessagesControl1 = new SwitcherProDT.WebControls.Messages.DesignMessagesControl();
            this.schematicControl1 = new SwitcherProDT.DesignTabs.Schematics.SchematicControl();
            this.efficiencyControl1 = new SwitcherProDT.WebControls.Efficiency.EfficiencyControl();
            this.loopResponseControl1 = new SwitcherProDT.WebControls.LoopResponse.LoopResponseControl();
            this.billOfMaterialsControl1 = new SwitcherProDT.WebControls.BillOfMaterials.BillOfMaterialsControl();
            this.layoutControl1 = new SwitcherProDT.WebControls.LayoutControl.LayoutControl();
            this.designInfoControl1 = new SwitcherProDT.WebControls.InfoControls.DesignInfoControl();
            ((System.ComponentModel.ISupportInitialize)(this.DesignTabStrip)).BeginInit();
            this.DesignTabStrip.SuspendLayout();
            this.TabSchematic.ContentPanel.SuspendLayout();
            this.TabEfficiency.ContentPanel.SuspendLayout();
            this.TabLoop.ContentPanel.SuspendLayout();
            this.TabBOM.ContentPanel.SuspendLayout();
            this.TabLayout.ContentPanel.SuspendLayout();
            this.TabInfo.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DesignTabStrip
            // 
            this.DesignTabStrip.AllTabsEqualHeight = false;
            this.DesignTabStrip.AutoScroll = true;
            this.DesignTabStrip.BackColor = System.Drawing.Color.Transparent;
            this.DesignTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.DesignTabStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DesignTabStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.TabSchematic,
            this.TabAnalysis,
            this.TabStress,
            this.TabEfficiency,
            this.TabLoop,
            this.TabBOM,
            this.TabLayout,
            this.TabInfo});
            this.DesignTabStrip.ItemsOffset = 0;
            this.DesignTabStrip.Location = new System.Drawing.Point(0, 0);
            this.DesignTabStrip.Name = "DesignTabStrip";
            this.DesignTabStrip.ScrollOffsetStep = 5;
            this.DesignTabStrip.Size = new System.Drawing.Size(806, 570);
            this.DesignTabStrip.TabIndex = 1;
            this.DesignTabStrip.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.RightBottom;
            this.DesignTabStrip.Text = "radTabStrip1";
            this.DesignTabStrip.ThemeName = "Telerik_NDW";
            // 
            // TabSchematic
            // 
            this.TabSchematic.AccessibleName = "TabSchematic";
            this.TabSchematic.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabSchematic.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.TabSchematic.CanFocus = true;
            this.TabSchematic.Class = "TabItem";
            // 
            // TabSchematic.ContentPanel
            // 
            this.TabSchematic.ContentPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.TabSchematic.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabSchematic.ContentPanel.CausesValidation = true;
            this.TabSchematic.ContentPanel.Controls.Add(this.schematicControl1);
            this.TabSchematic.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabSchematic.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabSchematic.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_schematic;
            this.TabSchematic.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabSchematic.Name = "TabSchematic";
            this.TabSchematic.StretchHorizontally = false;
            this.TabSchematic.StretchVertically = false;
            this.TabSchematic.Text = "Schematic";
            this.TabSchematic.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabSchematic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabAnalysis
            // 
            this.TabAnalysis.AccessibleName = "TabAnalysis";
            this.TabAnalysis.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabAnalysis.CanFocus = true;
            this.TabAnalysis.Class = "TabItem";
            // 
            // TabAnalysis.ContentPanel
            // 
            this.TabAnalysis.ContentPanel.AutoScroll = true;
            this.TabAnalysis.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabAnalysis.ContentPanel.CausesValidation = true;
            this.TabAnalysis.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabAnalysis.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabAnalysis.ContentPanel.SizeChanged += new System.EventHandler(this.TabAnalysis_ContentPanel_SizeChanged);
            this.TabAnalysis.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_analysis;
            this.TabAnalysis.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabAnalysis.Name = "TabAnalysis";
            this.TabAnalysis.StretchHorizontally = false;
            this.TabAnalysis.StretchVertically = false;
            this.TabAnalysis.Text = "Analysis";
            this.TabAnalysis.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabAnalysis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabStress
            // 
            this.TabStress.AccessibleName = "TabStress";
            this.TabStress.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabStress.CanFocus = true;
            this.TabStress.Class = "TabItem";
            // 
            // TabStress.ContentPanel
            // 
            this.TabStress.ContentPanel.AutoScroll = true;
            this.TabStress.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabStress.ContentPanel.CausesValidation = true;
            this.TabStress.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabStress.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabStress.ContentPanel.SizeChanged += new System.EventHandler(this.TabStress_ContentPanel_SizeChanged);
            this.TabStress.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_stress;
            this.TabStress.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabStress.Name = "TabStress";
            this.TabStress.StretchHorizontally = false;
            this.TabStress.StretchVertically = false;
            this.TabStress.Text = "Stress";
            this.TabStress.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabStress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabEfficiency
            // 
            this.TabEfficiency.AccessibleName = "TabEfficiency";
            this.TabEfficiency.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabEfficiency.CanFocus = true;
            this.TabEfficiency.Class = "TabItem";
            // 
            // TabEfficiency.ContentPanel
            // 
            this.TabEfficiency.ContentPanel.AutoScroll = true;
            this.TabEfficiency.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabEfficiency.ContentPanel.CausesValidation = true;
            this.TabEfficiency.ContentPanel.Controls.Add(this.efficiencyControl1);
            this.TabEfficiency.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabEfficiency.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabEfficiency.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_efficiency;
            this.TabEfficiency.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabEfficiency.Name = "TabEfficiency";
            this.TabEfficiency.StretchHorizontally = false;
            this.TabEfficiency.StretchVertically = false;
            this.TabEfficiency.Text = "Efficiency";
            this.TabEfficiency.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabEfficiency.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabLoop
            // 
            this.TabLoop.AccessibleName = "TabLoop";
            this.TabLoop.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabLoop.CanFocus = true;
            this.TabLoop.Class = "TabItem";
            // 
            // TabLoop.ContentPanel
            // 
            this.TabLoop.ContentPanel.AutoScroll = true;
            this.TabLoop.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabLoop.ContentPanel.CausesValidation = true;
            this.TabLoop.ContentPanel.Controls.Add(this.loopResponseControl1);
            this.TabLoop.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabLoop.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabLoop.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_loop;
            this.TabLoop.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabLoop.Name = "TabLoop";
            this.TabLoop.StretchHorizontally = false;
            this.TabLoop.StretchVertically = false;
            this.TabLoop.Text = "Loop";
            this.TabLoop.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabLoop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabBOM
            // 
            this.TabBOM.AccessibleName = "TabBOM";
            this.TabBOM.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabBOM.CanFocus = true;
            this.TabBOM.Class = "TabItem";
            // 
            // TabBOM.ContentPanel
            // 
            this.TabBOM.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabBOM.ContentPanel.CausesValidation = true;
            this.TabBOM.ContentPanel.Controls.Add(this.billOfMaterialsControl1);
            this.TabBOM.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabBOM.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabBOM.ContentPanel.SizeChanged += new System.EventHandler(this.TabBOM_ContentPanel_SizeChanged);
            this.TabBOM.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_bom;
            this.TabBOM.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabBOM.Name = "TabBOM";
            this.TabBOM.StretchHorizontally = false;
            this.TabBOM.StretchVertically = false;
            this.TabBOM.Text = "BOM";
            this.TabBOM.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabBOM.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabLayout
            // 
            this.TabLayout.AccessibleName = "TabLayout";
            this.TabLayout.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabLayout.CanFocus = true;
            this.TabLayout.Class = "TabItem";
            // 
            // TabLayout.ContentPanel
            // 
            this.TabLayout.ContentPanel.AutoScroll = true;
            this.TabLayout.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabLayout.ContentPanel.CausesValidation = true;
            this.TabLayout.ContentPanel.Controls.Add(this.layoutControl1);
            this.TabLayout.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabLayout.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabLayout.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_layout;
            this.TabLayout.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabLayout.Name = "TabLayout";
            this.TabLayout.StretchHorizontally = false;
            this.TabLayout.StretchVertically = false;
            this.TabLayout.Text = "Layout";
            this.TabLayout.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TabInfo
            // 
            this.TabInfo.AccessibleName = "TabInfo";
            this.TabInfo.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.TabInfo.BackColor = System.Drawing.Color.FromArgb(96, 96, 96);
            this.TabInfo.CanFocus = true;
            this.TabInfo.Class = "TabItem";
            // 
            // TabInfo.ContentPanel
            // 
            this.TabInfo.ContentPanel.BackColor = System.Drawing.Color.FromArgb(242, 241, 241);
            this.TabInfo.ContentPanel.CausesValidation = true;
            this.TabInfo.ContentPanel.Controls.Add(this.designInfoControl1);
            this.TabInfo.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabInfo.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabInfo.Image = global::SwitcherProDT.Properties.Resources.switcherpro_tab_bar_notes;
            this.TabInfo.IsSelected = true;
            this.TabInfo.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.TabInfo.Name = "TabInfo";
            this.TabInfo.StretchHorizontally = false;
            this.TabInfo.StretchVertically = false;
            this.TabInfo.Text = "Notes";
            this.TabInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TabInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // radThemeManagerGrid
            // 
            themeSource1.ThemeLocation = "~\\ThemeControls\\TelerikTheme_NewDesignWizard.xml";
            this.radThemeManagerGrid.LoadedThemes.AddRange(new Telerik.WinControls.ThemeSource[] {
            themeSource1});
            // 
            // designMessagesControl1
            // 
            this.designMessagesControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.designMessagesControl1.BackColor = System.Drawing.Color.Gray;
            this.designMessagesControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.designMessagesControl1.Location = new System.Drawing.Point(0, 576);
            this.designMessagesControl1.Name = "designMessagesControl1";
            this.designMessagesControl1.Size = new System.Drawing.Size(806, 64);
            this.designMessagesControl1.TabIndex = 2;
            // 
            // schematicControl1
            // 
            this.schematicControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.schematicControl1.BackColor = System.Drawing.Color.Transparent;
            this.schematicControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schematicControl1.IsReadOnly = false;
            this.schematicControl1.Location = new System.Drawing.Point(0, 0);
            this.schematicControl1.Name = "schematicControl1";
            this.schematicControl1.SelectedDesignID = 0;
            this.schematicControl1.Size = new System.Drawing.Size(804, 540);
            this.schematicControl1.TabIndex = 0;
            // 
            // efficiencyControl1
            // 
            this.efficiencyControl1.BackColor = System.Drawing.Color.Transparent;
            this.efficiencyControl1.IsReadOnly = false;
            this.efficiencyControl1.Location = new System.Drawing.Point(0, 0);
            this.efficiencyControl1.Name = "efficiencyControl1";
            this.efficiencyControl1.Size = new System.Drawing.Size(800, 522);
            this.efficiencyControl1.TabIndex = 0;
            // 
            // loopResponseControl1
            // 
            this.loopResponseControl1.BackColor = System.Drawing.Color.Transparent;
            this.loopResponseControl1.IsReadOnly = false;
            this.loopResponseControl1.IsWhatIfAnalysisLoop = false;
            this.loopResponseControl1.Location = new System.Drawing.Point(0, 0);
            this.loopResponseControl1.LoopResponseDetails = null;
            this.loopResponseControl1.Name = "loopResponseControl1";
            this.loopResponseControl1.ShowDutyCycle = false;
            this.loopResponseControl1.ShowInductorPeakToPeak = false;
            this.loopResponseControl1.Size = new System.Drawing.Size(800, 522);
            this.loopResponseControl1.TabIndex = 0;
            // 
            // billOfMaterialsControl1
            // 
            this.billOfMaterialsControl1.AutoSize = true;
            this.billOfMaterialsControl1.IsReadOnly = false;
            this.billOfMaterialsControl1.Location = new System.Drawing.Point(0, 0);
            this.billOfMaterialsControl1.Name = "billOfMaterialsControl1";
            this.billOfMaterialsControl1.Size = new System.Drawing.Size(805, 534);
            this.billOfMaterialsControl1.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.IsReadOnly = false;
            this.layoutControl1.LayoutDescription = null;
            this.layoutControl1.LayoutFilePath = null;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Size = new System.Drawing.Size(804, 540);
            this.layoutControl1.TabIndex = 0;
            // 
            // designInfoControl1
            // 
            this.designInfoControl1.BackColor = System.Drawing.Color.Transparent;
            this.designInfoControl1.Comment = null;
            this.designInfoControl1.IsReadOnly = false;
            this.designInfoControl1.Location = new System.Drawing.Point(0, 0);
            this.designInfoControl1.Name = "designInfoControl1";
            this.designInfoControl1.Size = new System.Drawing.Size(800, 354);
            this.designInfoControl1.TabIndex = 0;
            // 
            // DesignListRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.designMessagesControl1);
            this.Controls.Add(this.DesignTabStrip);
            this.Name = "DesignListRight";
            this.Size = new System.Drawing.Size(806, 640);
            this.Load += new System.EventHandler(this.DesignListRight_Load);
            this.SizeChanged += new System.EventHandler(this.DesignListRight_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DesignTabStrip)).EndInit();
            this.DesignTabStrip.ResumeLayout(false);
            this.TabSchematic.ContentPanel.ResumeLayout(false);
            this.TabEfficiency.ContentPanel.ResumeLayout(false);
            this.TabLoop.ContentPanel.ResumeLayout(false);
            this.TabBOM.ContentPanel.ResumeLayout(false);
            this.TabBOM.ContentPanel.PerformLayout();
            this.TabLayout.ContentPanel.ResumeLayout(false);
            this.TabInfo.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
