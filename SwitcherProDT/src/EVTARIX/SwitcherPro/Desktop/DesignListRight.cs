/*
 * Shows one selected design in a tab strip above a bottom-docked message bar, with a full-pane
 * overlay that covers both while no design is selected. A user tab click, Update, and the DesignID
 * setter (in design view) all run DesignTabStrip_TabSelected. That handler maps the selected tab's
 * Name to a DesignListRightTabs value and hands it to RefreshDesignControl. RefreshDesignControl
 * writes the tab's printable name at key 0 and reloads the child control only while that tab's
 * dirty flag is set. Settings changes to DesignIDSelected or SetControlsDirty reach the DesignID
 * setter, which sets every flag and toggles the overlay. The analysis and stress controls are
 * built on first view and disposed in Dispose.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EVTARIX.SwitcherPro.Desktop.DesignTabs.Schematics;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency;
using EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse;
using EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls;
using Telerik.WinControls.UI;
using EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials;
using EVTARIX.SwitcherPro.Desktop.WebControls.Messages;
using EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl;
using EVTARIX.SwitcherPro.Desktop.WebControls.Stress;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.BusinessLayer; 

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    /// Right-hand pane that shows one design across eight tabs. Each tab keeps its own dirty flag,
    /// and a tab reloads only when it is selected while that flag is set.
    /// </summary>
    public class DesignListRight : UserControl, IPrintable
    {
        #region Fields (15)

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SchematicControl schematicControl1;
        private Telerik.WinControls.UI.TabItem TabSchematic;
        private Telerik.WinControls.UI.TabItem TabInfo;
        private Telerik.WinControls.UI.TabItem TabAnalysis;
        private Telerik.WinControls.UI.TabItem TabStress;
        private Telerik.WinControls.UI.TabItem TabEfficiency;
        private Telerik.WinControls.UI.TabItem TabLoop;
        private Telerik.WinControls.UI.TabItem TabBOM;
        private Telerik.WinControls.UI.TabItem TabLayout;
        private EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls.DesignInfoControl designInfoControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency.EfficiencyControl efficiencyControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseControl loopResponseControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials.BillOfMaterialsControl billOfMaterialsControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.Messages.DesignMessagesControl designMessagesControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl.LayoutControl layoutControl1;
        /// <summary>
        /// Public so other code can change the selection. Once the constructor has subscribed
        /// TabSelected, SetActiveTab relies on a SelectedTab assignment running the reload path for
        /// that tab.
        /// </summary>
        public Telerik.WinControls.UI.RadTabStrip DesignTabStrip;
        private Telerik.WinControls.RadThemeManager radThemeManagerGrid;
        private EVTARIX.SwitcherPro.Desktop.WebControls.AnalysisControl.AnalysisControl analysisControl1;
        private EVTARIX.SwitcherPro.Desktop.WebControls.Stress.StressControl stressControl1;

        /// <summary>
        /// Shared by the constructor, ShowFriendlyMessage and the SizeChanged handler. It is null
        /// until the constructor creates it after InitializeComponent.
        /// </summary>
        private FriendlyMessage frndMsg;

        #region Control sizes
        private int AnalysisControlOriginalWidth = 792;
        private int AnalysisControlOriginalHeight = 500;

        private int StressControlOriginalWidth = 791;
        private int StressControlOriginalHeight = 527;

        private int BOMControlOriginalWidth = 792;
        private int BOMControlOriginalHeight = 522;
        #endregion

        /// <summary>
        /// Holds at most one entry, at key 0. RefreshDesignControl clears it before each Add, which
        /// matters because SortedList.Add throws ArgumentException on a duplicate key.
        /// </summary>
        private SortedList _PrintableControlNames;

        #region DirtyFlags
        /// <summary>
        /// All flags start true so the first visit to each tab loads it. A flag is cleared only
        /// after its tab's refresh finishes without throwing, so a failed load is retried on the
        /// next visit.
        /// </summary>
        private bool TabAnalysisIsDirty = true;
        private bool TabBOMIsDirty = true;
        private bool TabSchematicIsDirty = true;
        private bool TabLoopIsDirty = true;
        private bool TabEfficiencyIsDirty = true;
        private bool TabStressIsDirty = true;
        private bool TabInfoIsDirty = true;
        private bool TabLayoutIsDirty = true;
        #endregion

        #endregion Fields

        #region Constructors (1)
        /// <summary>
        /// Initializes a new instance of the <see cref="DesignListRight"/> class.
        /// </summary>
        public DesignListRight()
        {
            InputValidation.SetEnglishOnly();

            // Must come first, because the lines below use controls created here. It also
            // subscribes the Load and SizeChanged handlers.
            InitializeComponent();
            // Created before any tab refresh can run, because RefreshDesignControl calls Clear on
            // it and would throw on null.
            PrintableControlsNames = new SortedList();

            // This runs before TabSelected is subscribed on the next line, so choosing the
            // schematic tab here loads nothing. It also overrides TabInfo.IsSelected set in
            // InitializeComponent.
            DesignTabStrip.SelectedTab = TabSchematic;

            DesignTabStrip.TabSelected += new TabEventHandler(DesignTabStrip_TabSelected);

            schematicControl1.Parent = TabSchematic.ContentPanel;

            // Seeds the ID so the DesignID getter reports the current selection before the
            // schematic tab has ever refreshed.
            schematicControl1.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;
            schematicControl1.Invalidate();

            //Instead of adding the friendly message to the schematic tab,
            //add it to the DesignListRight
            frndMsg = new FriendlyMessage("Design Schematic");
            // The overlay is added to the pane itself, not to a tab, so it covers the tab strip
            // and the message bar. The 2000 x 2000 size is replaced by the pane size in
            // ShowFriendlyMessage and on resize.
            this.Controls.Add( frndMsg );
            frndMsg.Location = new System.Drawing.Point(0, 0 );
            frndMsg.Height = 2000;
            frndMsg.Width = 2000;
            frndMsg.Parent = this;
            // Starts hidden; the ID check below decides whether to show it.
            frndMsg.Visible = false;

            // A DesignIDSelected of 0 means no design is selected.
            if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
            {
                ShowFriendlyMessage(true);
            }
            else
            {
                ShowFriendlyMessage(false);
            }

            // This fires for every settings property. Default_PropertyChanged acts on only two
            // names.
            EVTARIX.SwitcherPro.Desktop.Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);
        }
        #endregion Constructors

        #region Properties (3)

        /// <summary>
        /// Gets the efficiency control.
        /// </summary>
        /// <value>The efficiency control.</value>
        public EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency.EfficiencyControl EfficiencyControl
        {
            get
            {
                // Returns the designer-built control itself, so callers act on the instance shown
                // in the efficiency tab.
                return efficiencyControl1;
            }
        }

        /// <summary>
        /// The setter never reads value. What gets loaded follows
        /// Program.MainWindow.UserProfile.DesignIDSelected, which is also what
        /// Default_PropertyChanged assigns, so the two agree on that path.
        /// </summary>
        public int DesignID
        {
            // Returns the schematic control's ID, which is set in the constructor and when the
            // schematic tab refreshes.
            get
            {
                return schematicControl1.SelectedDesignID;
            }
            set
            {
                // Marks every tab dirty, then reloads only the visible one. The others reload when
                // next selected.
                this.SuspendLayout();
                // The wait cursor covers only the flag reset, the message bar and the overlay.
                // TabSelected sets its own cursor for the reload.
                this.UseWaitCursor = true;

                TabAnalysisIsDirty = true;
                TabBOMIsDirty = true;
                TabSchematicIsDirty = true;
                TabLoopIsDirty = true;
                TabEfficiencyIsDirty = true;
                TabStressIsDirty = true;
                TabInfoIsDirty = true;
                TabLayoutIsDirty = true;
				
                // The message bar is refreshed on every ID change, while the tabs wait for a
                // selection or for Update.
                this.designMessagesControl1.Update();

                // Only zero shows the overlay. A negative ID such as -1 hides it, yet
                // TabSelected's greater-than-zero test then loads no tab, so the tabs keep what
                // they last showed.
                if (Program.MainWindow.UserProfile.DesignIDSelected == 0)
                {
                    ShowFriendlyMessage(true);
                }
                else
                {
                    ShowFriendlyMessage(false);
                }

                this.UseWaitCursor = false;
                // Layout resumes before the reload below, so the tab refresh runs with layout
                // active.
                this.ResumeLayout();

                // Outside the design view nothing is reloaded here. The visible tab waits for
                // Update() or a tab selection.
                if (Program.MainWindow.CurrentView == ApplicationState.DesktopGUIView.DesignView)
                {
                    // Null sender and args are fine because the handler reads only
                    // DesignTabStrip.SelectedTab.
                    this.DesignTabStrip_TabSelected(null, null);
                }
            }
        }

        /// <summary>
        /// Key 0 maps to the printable name of the tab last refreshed. The list is empty when no
        /// tab has been refreshed.
        /// </summary>
        public SortedList PrintableControlsNames
        {
            get
            {
                return _PrintableControlNames;
            }
            // Setting this to null makes the next tab refresh throw on Clear. TabSelected catches
            // that and shows its error box.
            set
            {
                _PrintableControlNames = value;
            }
        }

        #endregion Properties

        #region Methods (9)

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // These two controls are created outside the components container, so they are
            // disposed here. They are null if their tab was never shown.
            if (analysisControl1 != null && !analysisControl1.Disposing)
            {
                analysisControl1.Dispose();
            }

            // As with the analysis check above, Disposing is tested so that a control already part
            // way through its own disposal is not disposed a second time.
            if (stressControl1 != null && !stressControl1.Disposing)
            {
                stressControl1.Dispose();
            }

            // Base disposal runs after the two hand-built controls are released.
            base.Dispose(disposing);
        }

        // Public Methods (4)
        /// <summary>
        /// Initializes the component.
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
            this.designMessagesControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.Messages.DesignMessagesControl();
            this.schematicControl1 = new SchematicControl();
            this.efficiencyControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.Efficiency.EfficiencyControl();
            this.loopResponseControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.LoopResponse.LoopResponseControl();
            this.billOfMaterialsControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.BillOfMaterials.BillOfMaterialsControl();
            this.layoutControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.LayoutControl.LayoutControl();
            this.designInfoControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.InfoControls.DesignInfoControl();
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
            this.DesignTabStrip.TabScrollButtonsPosition = Telerik.WinControls.UI.TabScrollButtonsPosition.BothAtRight;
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
            this.TabSchematic.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabSchematic.ContentPanel.CausesValidation = true;
            this.TabSchematic.ContentPanel.Controls.Add(this.schematicControl1);
            this.TabSchematic.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabSchematic.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabSchematic.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_schematic;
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
            this.TabAnalysis.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabAnalysis.ContentPanel.CausesValidation = true;
            this.TabAnalysis.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabAnalysis.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabAnalysis.ContentPanel.SizeChanged += new System.EventHandler(this.TabAnalysis_ContentPanel_SizeChanged);
            this.TabAnalysis.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_analysis;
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
            this.TabStress.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabStress.ContentPanel.CausesValidation = true;
            this.TabStress.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabStress.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabStress.ContentPanel.SizeChanged += new System.EventHandler(this.TabStress_ContentPanel_SizeChanged);
            this.TabStress.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_stress;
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
            this.TabEfficiency.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabEfficiency.ContentPanel.CausesValidation = true;
            this.TabEfficiency.ContentPanel.Controls.Add(this.efficiencyControl1);
            this.TabEfficiency.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabEfficiency.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabEfficiency.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_efficiency;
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
            this.TabLoop.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabLoop.ContentPanel.CausesValidation = true;
            this.TabLoop.ContentPanel.Controls.Add(this.loopResponseControl1);
            this.TabLoop.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabLoop.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabLoop.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_loop;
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
            this.TabBOM.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabBOM.ContentPanel.CausesValidation = true;

            this.TabBOM.ContentPanel.Controls.Add(this.billOfMaterialsControl1);
            this.TabBOM.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabBOM.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabBOM.ContentPanel.SizeChanged += new System.EventHandler(this.TabBOM_ContentPanel_SizeChanged);
            this.TabBOM.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_bom;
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
            this.TabLayout.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabLayout.ContentPanel.CausesValidation = true;
            this.TabLayout.ContentPanel.Controls.Add(this.layoutControl1);
            this.TabLayout.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabLayout.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabLayout.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_layout;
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
            this.TabInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.TabInfo.CanFocus = true;
            this.TabInfo.Class = "TabItem";
            // 
            // TabInfo.ContentPanel
            // 
            this.TabInfo.ContentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.TabInfo.ContentPanel.CausesValidation = true;
            this.TabInfo.ContentPanel.Controls.Add(this.designInfoControl1);
            this.TabInfo.ContentPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TabInfo.ContentPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TabInfo.Image = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.switcherpro_tab_bar_notes;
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

        /// <summary>
        /// This only marks the tabs. Call Update() afterwards to reload the visible tab.
        /// </summary>
        public void SetAllTabsDirty()
        {
            // Unlike the DesignID setter, this leaves the overlay, the message bar and the cursor
            // untouched.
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
        /// Called externally to set the active tab index after load
        /// </summary>
        /// <param name="tab"></param>
        public void SetActiveTab(DesignListRightTabs tab)
        {
            // Each assignment below goes through TabSelected, so the chosen tab reloads if it is
            // dirty. BOM and NONE match no case, and for them the selection stays as it is.
            switch (tab)
            {
                case DesignListRightTabs.Analysis: this.DesignTabStrip.SelectedTab = this.TabAnalysis; break;
                case DesignListRightTabs.Efficiency: this.DesignTabStrip.SelectedTab = this.TabEfficiency; break;
                case DesignListRightTabs.Layout: this.DesignTabStrip.SelectedTab = this.TabLayout; break;
                case DesignListRightTabs.LoopResponse: this.DesignTabStrip.SelectedTab = this.TabLoop; break;
                case DesignListRightTabs.Notes: this.DesignTabStrip.SelectedTab = this.TabInfo; break;
                case DesignListRightTabs.Schematic: this.DesignTabStrip.SelectedTab = this.TabSchematic; break;
                case DesignListRightTabs.Stress: this.DesignTabStrip.SelectedTab = this.TabStress; break;

            }
        }

        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // These strings must match the settings property names exactly. Any other change is
            // ignored.
            if (e.PropertyName == "DesignIDSelected" || e.PropertyName == "SetControlsDirty")
            {
                // The ID is read from the user profile, not from the settings object that raised
                // the event. A SetControlsDirty change with the same ID still dirties every tab
                // and, in design view, reloads the visible one.
                this.DesignID = Program.MainWindow.UserProfile.DesignIDSelected;
            }
        }

        /// <summary>
        /// When _show is true the overlay is resized to cover the whole pane; when false it is
        /// hidden.
        /// </summary>
        private void ShowFriendlyMessage(bool _show)
        {
            if (_show)
            {
                // The overlay is sized to the pane now, because it may have been hidden through
                // earlier resizes.
                frndMsg.Height = this.Height;
                frndMsg.Width = this.Width;
                frndMsg.Visible = true;
                // Brought to the front so it covers the tab strip and the message bar.
                frndMsg.BringToFront();
            }
            else
            {
                frndMsg.Visible = false;
                // Besides being hidden, it moves to the back of the z-order; the show path's
                // BringToFront raises it again.
                frndMsg.SendToBack();
            }

        }

        private void DesignListRight_Load(object sender, System.EventArgs e)
        {
            // The message bar is filled in on load only when a design is selected.
            if (Program.MainWindow.UserProfile.DesignIDSelected > 0)
            {
                // With an ID of zero or below, the message bar stays unfilled until the DesignID
                // setter runs.
                designMessagesControl1.Update();
            }
        }

        /// <summary>
        /// This hides Control.Update, which is not virtual. A call through a Control reference runs
        /// the base method and not this one. It reloads only the selected tab, and only if that tab
        /// is dirty.
        /// </summary>
        public void Update()
        {
            // Takes the same path as a user tab click, with its wait cursor, its greater-than-zero
            // ID test and its error box.
            this.DesignTabStrip_TabSelected(null, null);
         }

        /// <summary>
        /// Refereshes the design control.
        /// </summary>
        /// <param name="Tab">The tab.</param>
        private void RefreshDesignControl(DesignListRightTabs Tab)
        {
            //Update the print list.  It'll help to know what we printed
            this.PrintableControlsNames.Clear();

            // Each case adds its name before the dirty check, so the print list names the visible
            // tab even when nothing reloads. For example, a second visit to a clean BOM tab adds
            // "Bill Of Materials" but skips the Update call.
            switch (Tab)
            {
                case DesignListRightTabs.Analysis:

                    // The analysis and stress controls are not built in InitializeComponent. They
                    // are created on first view, so they stay null until their tab has been shown
                    // once.
                    if (this.analysisControl1 == null)
                    {
                        this.analysisControl1 = new AnalysisControl();
                        // Removes anything already on the panel so the new control is its only
                        // child.
                        TabAnalysis.ContentPanel.Controls.Clear();
                        this.analysisControl1.Location = new System.Drawing.Point(0, 0);
                        TabAnalysis.ContentPanel.Controls.Add(this.analysisControl1);
                    }

                    this.PrintableControlsNames.Add(0, "Analysis");

                    if (TabAnalysisIsDirty)
                    {

                        // Resets the analysis control's inner tab to MainTab before its Update
                        // call. Both calls run only while the flag is set.
                        this.analysisControl1.SetActiveTab(AnalysisActvieTab.MainTab, false);

                        this.analysisControl1.Update(false);

                        this.TabAnalysisIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.BOM:

                    // Unlike analysis and stress, the BOM control is built in InitializeComponent,
                    // so it needs no null check.
                    this.PrintableControlsNames.Add(0, "Bill Of Materials");

                    if (TabBOMIsDirty)
                    {
                        billOfMaterialsControl1.Update();
                        this.TabBOMIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.Schematic:

                    this.PrintableControlsNames.Add(0, "Schematic");

                    if (TabSchematicIsDirty)
                    {
                        // Re-reads the selected ID from the profile. This keeps the DesignID
                        // getter, which reads this control, in step with the selection.
                        schematicControl1.SelectedDesignID = Program.MainWindow.UserProfile.DesignIDSelected;
                        schematicControl1.Invalidate();
                        // Refresh repaints at once, so the new design is drawn before the icon
                        // update below runs.
                        schematicControl1.Refresh();
                        // The flag is cleared before the icon update. If that update throws, the
                        // error box appears, but the schematic still counts as loaded on the next
                        // visit.
                        this.TabSchematicIsDirty = false;

                        //the evm icon will show up if it is evm is true
                        if (Program.MainWindow.UserProfile.DesignIDSelectedIsEVM == false)
                        {

                            // Update the icon here
                            ((DesignListLeft)Program.MainWindow.GetSection(MainWnd.SectionID.DesignList).Left).UpdateDesignNodeIcon(Program.MainWindow.UserProfile.DesignIDSelected);
                        }
                    }

                    break;

                case DesignListRightTabs.LoopResponse:

                    this.PrintableControlsNames.Add(0, "Loop Response");

                    if (TabLoopIsDirty)
                    {
                        // The control is hidden while its sub-tab is reset to OUTPUT1 and redrawn.
                        // It is shown again only once the redraw returns.
                        loopResponseControl1.Visible = false;
                        loopResponseControl1.SetActiveTab(LoopResponseTabs.OUTPUT1, false);
                        loopResponseControl1.ReDraw();
                        // If ReDraw throws, this line is skipped and the control stays hidden. The
                        // flag also stays set, so the next visit hides, resets and redraws it
                        // again.
                        loopResponseControl1.Visible = true;
                        this.TabLoopIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.Efficiency:

                    this.PrintableControlsNames.Add(0, "Efficiency");

                    if (TabEfficiencyIsDirty)
                    {
                        // Follows the same hide, reset to OUTPUT1, redraw and show order as the
                        // loop tab, with the same hidden result if ReDraw throws.
                        efficiencyControl1.Visible = false;
                        efficiencyControl1.SetActiveTab(EfficiencyTabs.OUTPUT1, false);
                        efficiencyControl1.ReDraw();
                        efficiencyControl1.Visible = true;
                        this.TabEfficiencyIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.Stress:

                    if (this.stressControl1 == null)
                    {
                        // Unlike the analysis panel, the stress panel is not cleared before the
                        // new control is added to it.
                        this.stressControl1 = new EVTARIX.SwitcherPro.Desktop.WebControls.Stress.StressControl();
                        this.stressControl1.Location = new System.Drawing.Point(0, 0);
                        this.stressControl1.BackColor = System.Drawing.Color.Transparent;
                        TabStress.ContentPanel.Controls.Add(this.stressControl1);
                    }

                    this.PrintableControlsNames.Add(0, "Stress");

                    if (this.TabStressIsDirty)
                    {
                        this.stressControl1.Update();
                        TabStressIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.Notes:

                    // The notes tab is listed for printing under the name Info.
                    this.PrintableControlsNames.Add(0, "Info");

                    if (TabInfoIsDirty)
                    {
                        designInfoControl1.Update();
                        this.TabInfoIsDirty = false;
                    }

                    break;

                case DesignListRightTabs.Layout:

                    this.PrintableControlsNames.Add(0, "Layout");

                    if (TabLayoutIsDirty)
                    {

                        // The layout control is docked Fill in InitializeComponent, so no size is
                        // set here.
                        this.layoutControl1.Update();
                        TabLayoutIsDirty = false;
                    }

                    break;

            }
        }

        /// <summary>
        /// Handles the DesignTabStrip tab selected
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Args</param>
        private void DesignTabStrip_TabSelected(object sender, TabEventArgs args)
        {
            try
            {
                // Sets Cursor directly, whereas the DesignID setter uses UseWaitCursor around its
                // own work.
                this.Cursor = Cursors.WaitCursor;

                // Nothing loads unless a design is selected (ID greater than 0). With no design,
                // the flags stay set and each tab loads once a design appears.
                if (DesignTabStrip.SelectedTab.Name != "" && Program.MainWindow.UserProfile.DesignIDSelected > 0)
                {
                    // If the tab name matches no case, NONE is passed on, and RefreshDesignControl
                    // then only empties the print list.
                    DesignListRightTabs tab = DesignListRightTabs.NONE;

                    // Matches the Name strings set in InitializeComponent. Renaming a TabItem
                    // there without changing this switch maps its tab to NONE.
                    switch (DesignTabStrip.SelectedTab.Name)
                    {
                        case "TabAnalysis":
                            tab = DesignListRightTabs.Analysis;
                            break;
                        case "TabBOM":
                            tab = DesignListRightTabs.BOM;
                            break;
                        case "TabSchematic":
                            tab = DesignListRightTabs.Schematic;
                            break;
                        case "TabLoop":
                            tab = DesignListRightTabs.LoopResponse;
                            break;
                        case "TabEfficiency":
                            tab = DesignListRightTabs.Efficiency;
                            break;
                        case "TabStress":
                            tab = DesignListRightTabs.Stress;
                            break;
                        case "TabInfo":
                            tab = DesignListRightTabs.Notes;
                            break;
                        case "TabLayout":
                            tab = DesignListRightTabs.Layout;
                            break;
                    }

                    this.RefreshDesignControl(tab);
                }
            }
            catch (System.Exception)
            {
                
                // Tells the splash screen to close before the error box is shown.
                MainWnd.SplashScreenStatus = MainWnd.SplashScreenStates.NeedsToComeDown;

                // Only the selected tab's Name is shown; the exception's type and message are
                // discarded.
                MessageBox.Show("Error loading " + this.DesignTabStrip.SelectedTab.Name, "Error Loading Design List Right", MessageBoxButtons.OK, MessageBoxIcon.Error );
            }

            // This runs after the catch, so the cursor is restored whether the load succeeds or
            // fails.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles the SizeChanged event of the DesignListRight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void DesignListRight_SizeChanged(object sender, System.EventArgs e)
        {
            // frndMsg is created after InitializeComponent, so it can be null if the pane resizes
            // before then.
            if (this.frndMsg != null)
            {
                frndMsg.Width = this.Width;
                // The overlay is kept at the pane's full size even while it is hidden.
                frndMsg.Height = this.Height;
            }

            // The tab strip fills what the bottom-docked message bar leaves. For example, 640 - 64
            // = 576, which matches the bar's designer position at y = 576.
            DesignTabStrip.Height = this.Height - designMessagesControl1.Height;
        }
        #endregion Methods

        #region Unused Code

        private void AnalysisTabSizeChanged()
        {

        }

        /// <summary>
        /// This is wired to SizeChanged in InitializeComponent. Removing it means removing that
        /// subscription too.
        /// </summary>
        private void TabAnalysis_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
         }    

        private void StressTabSizeChanged()
        {
        }

        /// <summary>
        /// Subscribed to TabStress.ContentPanel.SizeChanged in InitializeComponent; resizing the
        /// stress panel runs it, and it changes nothing.
        /// </summary>
        private void TabStress_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
        }

        private void BOMTabSizeChanged()
        {
        }

        /// <summary>
        /// Subscribed to TabBOM.ContentPanel.SizeChanged in InitializeComponent; deleting this
        /// method means deleting that subscription as well.
        /// </summary>
        private void TabBOM_ContentPanel_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }

}
