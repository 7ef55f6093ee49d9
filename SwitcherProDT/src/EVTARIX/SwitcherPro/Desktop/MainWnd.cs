#region

using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using MelviDor.Desktop.AppUpdater;
using MelviDor.Desktop.EventLogger;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Netlister;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using EVTARIX.SwitcherPro.Desktop.Global;
using EVTARIX.SwitcherPro.Desktop.NewDesignWizard;
using EVTARIX.SwitcherPro.Desktop.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DesignElementsTableAdapter = EVTARIX.SwitcherPro.DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter;

#endregion

namespace EVTARIX.SwitcherPro.Desktop
{
    /// <summary>
    ///   Summary description for MainWnd.
    /// </summary>
    public class MainWnd : Form
    {
        #region Variables

        /// <summary>
        /// Static lock shared by the SplashScreenStatus property and SpawnSplashThread, because the
        /// splash thread and the UI thread both read and change the status.
        /// </summary>
        private static object splashStatusLock = new object();
        /// <summary>
        /// Backing value of SplashScreenStatus, starting at None; SpawnSplashThread changes it
        /// directly under splashStatusLock instead of going through the property.
        /// </summary>
        private static SplashScreenStates _splashScreenActive = SplashScreenStates.None;
        /// <summary>
        /// Holds the thread that Load starts when the splash runs on its own thread; nothing in
        /// this class joins or stops it, so the thread ends when its splash dialog closes.
        /// </summary>
        private static Thread splashThread = null;
        /// <summary>
        /// Set to true at the start of MainWnd_FormClosing, before any section is disposed; this
        /// class never sets it back to false.
        /// </summary>
        public bool IsClosing;

        /// <summary>
        /// Backing field of Wizard; null until Wizard is first read, and set back to null by
        /// FormClosing through the Wizard setter.
        /// </summary>
        private NewDesign _designWizard;
        /// <summary>
        /// Backing field of HelpProcess; holds the hh.exe process most recently started by
        /// LaunchHelp, so the next call can end it.
        /// </summary>
        private Process _helpProcess;
        /// <summary>
        /// Backing field of SplashScreen, used only on the path where Load shows the splash on the
        /// UI thread.
        /// </summary>
        private Splash _splashScreen;

        #endregion

        #region Form Controls

        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Built with the components container in InitializeComponent, so Dispose releases it along
        /// with components; polling is off there, and the constructor also stops the poller and the
        /// downloader.
        /// </summary>
        private AppUpdater appUpdater1;
        private RadMenu mainMenu;
        private RadMenuItem mainMenuItemFile;
        private RadTabStrip tabStrip;
        /// <summary>
        /// Panel1 holds the panel bar and is the fixed panel, so resizing the window changes only
        /// Panel2, which hosts one section's right control at a time.
        /// </summary>
        private SplitContainer splitContainer;
        private RadToggleButtonElement radToggleButtonElement1;
        /// <summary>
        /// The Name values of its four groups are the strings that panelBar_PanelBarGroupSelected
        /// switches on; renaming a group in the designer stops its case from matching.
        /// </summary>
        private RadPanelBar panelBar;
        /// <summary>
        /// The design list group; SetActiveGroupBar and FocusedSection select it directly, and
        /// GetSection adds the design list's left control to its content panel.
        /// </summary>
        private RadPanelBarGroupElement panelBarGroupDesignList;
        private RadMenuItem menuItem_File_New;
        private RadMenuItem menuItem_File_New_SimpleInputs;
        /// <summary>
        /// The design report group; its Name is the one tested against the Mono runtime check
        /// before any report view is built.
        /// </summary>
        private RadPanelBarGroupElement panelBarGroupPrintView;
        private RadPanelBarGroupElement panelBarGroupWhatIfView;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private Panel panel1;
        private RadMenuItem radMenuItem_File_Close;
        private RadMenuItem radMenuItemOnlineTools;
        private RadMenuItem radMenuItemOnlineTools_OrderSamples;
        private RadMenuItem radMenuItemOnlineTools_OrdersEvm;
        private RadMenuItem radMenuItemHelp;
        private RadMenuItem radMenuItemHelp_GettingStarted;
        private RadMenuItem radMenuItemHelp_Topics;
        private RadMenuItem radMenuItemHelp_Licensing;
        private RadMenuItem radMenuItemHelp_About;
        private ToolStripStatusLabel toolStripStatusProductLabel;
        private ToolStripStatusLabel toolStripStatusFiller;
        private ToolStripStatusLabel toolStripStatusTIName;
        private RadMenuSeparatorItem radMenuSeparatorItem1;
        private RadMenuSeparatorItem radMenuSeparatorItem2;
        private RadMenuSeparatorItem radMenuSeparatorItem3;
        private RadMenuItem radMenuItem2;
        private RadMenuSeparatorItem radMenuSeparatorItem4;
        /// <summary>
        /// Collapsed in InitializeComponent, so printing is reached through Ctrl+P, the Print key
        /// or the Save Design Report item.
        /// </summary>
        private RadMenuItem RadMenuItemPrint;
        private RadMenuSeparatorItem radMenuSeparatorItem5;
        private RadMenuItem radMenuItemTools;
        private RadMenuItem radMenuItemTools_NewDesign;
        private RadMenuItem radMenuItemOnlineTools_TIHome;
        private RadMenuItem radMenuItem5;
        private RadMenuItem radMenuItemHelp_TIHome;
        private RadMenuSeparatorItem radMenuSeparatorItem6;
        private RadMenuItem radMenuItemHelp_eLabCommunity;
        private RadMenuItem radMenuItemHelp_Links;
        private RadMenuSeparatorItem radMenuSeparatorItem7;
        private Label debugLabel;
        /// <summary>
        /// Public so that code outside the form can write status text; it is set to Spring in the
        /// designer, so it takes whatever width the other status labels leave.
        /// </summary>
        public ToolStripStatusLabel StatusBarStatusLabel;
        private RadMenuSeparatorItem radMenuSeparatorItem8;
        private RadMenuItem radMenuItemHelp_Features;
        private RadMenuComboItem radMenuComboItem1;
        private RadMenuItem radMenuItem1;
        private RadMenuItem radMenuItemLinks_ElabHome;
        private RadMenuItem radMenuItemLinks_PowerManagement;
        private RadMenuItem radMenuItemLinks_DCDCExternal;
        private RadMenuItem radMenuItemLinks_DCDCInternal;
        private RadMenuItem radMenuItemLinks_PowerManagementReferenceDesigns;
        private RadMenuItem radMenuItemLinks_PowerManagementTraining;
        private RadMenuItem radMenuItemLinks_PowerManagementBlockDiagrams;
        private ToolStripButton toolstripbutton_PDW;
        private ToolStripSeparator toolStripSeparatorPDW;
        private ToolStripButton toolStripButton_NDWSI;
        private ToolStripButton toolStripButton_NDWAI;
        private ToolStripButton toolStripButton_NDWPN;
        private ToolStripButton toolStripButton_NDWCopyEVM;
        /// <summary>
        /// Shown and hidden together with the two order buttons by OrderProductsVisible.
        /// </summary>
        private ToolStripSeparator toolStripSeparator_OrderSamples;
        private ToolStripButton toolStripButton_OrderSamples;
        private ToolStripButton toolStripButton_orderEVM;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Help;
        private ToolStripButton toolStripButton_print;
        private ToolStripSeparator toolStripSeparator_print;
        private RadThemeManager radThemeManager1;
        /// <summary>
        /// Named with a capital P, and that exact spelling is what the library manager case in
        /// panelBar_PanelBarGroupSelected compares against.
        /// </summary>
        private RadPanelBarGroupElement PanelBarGroupLibraryManager;
        /// <summary>
        /// Collapsed whenever the panel bar changes section, and shown again only by the PrintView
        /// branch, together with radMenuSeparatorItem5.
        /// </summary>
        private RadMenuItem radMenuItem_File_SaveDesignReport;
        /// <summary>
        /// Hidden in the designer, made visible by each download progress event, and hidden again
        /// when the updater reports completion.
        /// </summary>
        private ToolStripStatusLabel statusStripDownloadStatusLabel;
        /// <summary>
        /// SetNetlistMenuState shows or collapses it according to NetlistLicenseExists.
        /// </summary>
        private RadMenuItem radMenuItemNetlist;
        /// <summary>
        /// Disabled in the designer; SetNetlistMenuState enables it only when the netlist menu is
        /// visible and a design is selected, which the export handler needs because it reads the
        /// selected design from the cache.
        /// </summary>
        private RadMenuItem radMenuItemExportToPspice;
        #endregion

        #region IProfile Properties

        /// <summary>
        /// Created on first access. It is used only when the splash is shown without its own
        /// thread.
        /// </summary>
        public Splash SplashScreen
        {
            get
            {
                if (_splashScreen == null)
                    _splashScreen = new Splash();

                return _splashScreen;
            }
        }

        public IProfile UserProfile
        {
            // Returns the profile obtained in the constructor, the same instance this form reads
            // DesignIDSelected, DesignName and the startup wizard flag from.
            get { return Profile; }
        }

        /// <summary>
        /// Static, so the value is shared by all MainWnd instances and can be reached without a
        /// form reference; the expected order is Active from Load, MainWndShown from Shown,
        /// NeedsToComeDown from the timer tick, and then Down.
        /// </summary>
        public static SplashScreenStates SplashScreenStatus
        {
            get
            {
                // The status is read and written from both the splash thread and the UI thread, so
                // every access goes through the lock.
                lock (splashStatusLock)
                {
                    return _splashScreenActive;
                }
            }
            set
            {
                lock (splashStatusLock)
                {
                    _splashScreenActive = value;
                }
            }
        }

        /// <summary>
        /// Process generated by the launch of the chm file.
        /// </summary>
        public Process HelpProcess
        {
            get { return _helpProcess; }
            // Assigning a value replaces the process that the next LaunchHelp call will kill and
            // wait for.
            set { _helpProcess = value; }
        }

        /// <summary>
        /// Assigned in the constructor from GetProfileInstace; throughout this class a
        /// DesignIDSelected of 0 means no design is selected.
        /// </summary>
        private IProfile Profile;

        /// <summary>
        /// Created on first access, so every caller shares one NewDesign instance until it is set
        /// to null.
        /// </summary>
        public NewDesign Wizard
        {
            get
            {
                if (_designWizard == null)
                    _designWizard = new NewDesign();


                return _designWizard;
            }
            set
            {
                // Setting null disposes the current wizard. Any non-null value replaces it without
                // disposing the old one.
                if (value == null && _designWizard != null)
                    _designWizard.Dispose();

                _designWizard = value;
            }
        }

        #endregion

        #region AppSection class

        /// <summary>
        /// Pairs a section's left navigation control with its right content control; the Selected
        /// flag marks the section that FocusedSection returns, and panelBar_PanelBarGroupSelected
        /// clears every flag before it sets one.
        /// </summary>
        public class AppSection
        {
            #region Private Variables

            private UserControl ucLeft;
            private UserControl ucRight;
            /// <summary>
            /// False for a new section until FocusedSection or the panel bar handler sets it.
            /// </summary>
            private bool bSelected;

            #endregion

            #region Properties

            public UserControl Left
            {
                get { return ucLeft; }
                set { ucLeft = value; }
            }

            public UserControl Right
            {
                get { return ucRight; }
                set { ucRight = value; }
            }

            public bool Selected
            {
                get { return bSelected; }
                set { bSelected = value; }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Leaves both controls null; code in this class creates sections only through the
            /// two-argument constructor, because the swap, resize and dispose code uses Left and
            /// Right without null checks.
            /// </summary>
            public AppSection()
            {
                ucLeft = null;
                ucRight = null;
            }

            /// <param name="left"> Left User Control </param>
            /// <param name="right"> Right User Control </param>
            public AppSection(UserControl left, UserControl right)
            {
                // Assigns through the properties with no checks, so null controls are accepted
                // here.
                Left = left;
                Right = right;
            }

            #endregion
        }

        /// <summary>
        /// The non-negative values double as indexes into the five-slot appSections array, so
        /// reordering the members moves sections into other slots; LibraryManger keeps its spelling
        /// wherever it is used.
        /// </summary>
        public enum SectionID
        {
            DesignList,
            QuickDesign,
            PrintView,
            WhatIfView,
            LibraryManger,
            None = -1
        } ;

        /// <summary>
        /// Steps of the startup handshake between the splash and the main window; MainWndTimer_Tick
        /// acts only in MainWndShown, and then waits for Down.
        /// </summary>
        public enum SplashScreenStates
        {
            Active,
            MainWndShown,
            NeedsToComeDown,
            Down,
            None
        }
        #endregion

        /// <summary>
        /// Five slots, one for each non-negative SectionID value. None (-1) must never be used as
        /// an index.
        /// </summary>
        private AppSection[] appSections = new AppSection[5];

        /// <summary>
        /// Returns the array itself rather than a copy, so callers can read or replace the slots
        /// that GetSection caches.
        /// </summary>
        public AppSection[] Sections
        {
            get { return appSections; }
        }

        /// <summary>
        ///   Current section instance
        /// </summary>
        private SectionID currentSection;

        /// <summary>
        ///   Selected AppSection object
        /// </summary>
        private AppSection sectionInstance = null; // Selected Section
        /// <summary>
        ///   Get the current section
        /// </summary>
        public SectionID CurrentView
        {
            // Updated only when a known group is chosen in panelBar_PanelBarGroupSelected, and the
            // QuickDesign branch leaves the previous value in place; before any selection it holds
            // the default 0, which is DesignList.
            get { return currentSection; }
        }


        /// <summary>
        /// Starting values only; during Load, InitializeSections overwrites both with the measured
        /// size of the docked design list.
        /// </summary>
        private int RIGHTSECTIONORIGINALWIDTH = 792;
        private int RIGHTSECTIONORIGINALHEIGHT = 522;

        #region Constructor

        public MainWnd()
        {
            // GetProfileInstace replaces the profile just constructed.
            Profile = new DesktopProfile();
            Profile = Profile.GetProfileInstace();
            // Necessary for get help request
            KeyPreview = true;
            Visible = false;

            InputValidation.SetEnglishOnly();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The updater is stopped right after construction so that no polling or download
            // starts before CheckForNewInstallations decides to start it.
            appUpdater1.Poller.DownloadOnDetection = false;
            appUpdater1.Poller.Stop();
            appUpdater1.Downloader.Stop();
            // A missing IsQAVersion key converts to 0 and selects the production URL. A missing
            // URL key throws here.
            if (Convert.ToInt16(ConfigurationManager.AppSettings["IsQAVersion"]) == 1)
            {
                appUpdater1.UpdateUrl = ConfigurationManager.AppSettings["QAUpdateURL"].ToString();
            }
            else
            {
                appUpdater1.UpdateUrl = ConfigurationManager.AppSettings["UpdateURL"].ToString();
            }

            // Must run after InitializeComponent, because it writes into the status label that
            // method creates.
            UpdateVersionLabel();
        }

        #endregion
        private void UpdateVersionLabel()
        {
            toolStripStatusProductLabel.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Handle properties changes notifications.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of the selected design refreshes the netlist menu, title and order
            // controls.
            if (e.PropertyName != "DesignIDSelected") return;
            SetNetlistMenuState();
            UpdateTitle();
            OrderProductsVisible();
        }

        /// <summary>
        /// Called from MainWnd_Shown and Default_PropertyChanged, and it reads only
        /// DesignIDSelected, so any nonzero id shows the order controls; OrderEVM and OrderSamples
        /// then report a lookup error if no part number can be found.
        /// </summary>
        private void OrderProductsVisible()
        {
            // online order buttons
            radMenuItemOnlineTools.Visibility = ElementVisibility.Visible;
            toolStripButton_orderEVM.Visible = true;
            toolStripButton_OrderSamples.Visible = true;
            toolStripSeparator_OrderSamples.Visible = true;
            // The order controls are shown first and hidden again only when no design is selected.
            // This keeps the menu and toolbar in step.
            if (Profile.DesignIDSelected == 0)
            {
                radMenuItemOnlineTools.Visibility = ElementVisibility.Collapsed;
                toolStripButton_orderEVM.Visible = false;
                toolStripSeparator_OrderSamples.Visible = false;
                toolStripButton_OrderSamples.Visible = false;
            }
        }

        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            // Focus moves to the right panel once the drag ends, and the drag cursor is reset.
            splitContainer.Panel2.Focus();
        }

        private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // The I-beam cursor is shown only while the drag is in progress;
            // splitContainer_SplitterMoved puts the default cursor back.
            Cursor.Current = Cursors.IBeam;
        }

        /// <summary>
        ///   Set the groupNav to selected state 
        /// </summary>
        /// <param name="section"> The section ID </param>
        public void SetActiveGroupBar(SectionID section)
        {
            // Only DesignList builds event args. Any other id passes null to the handler.
            PanelBarGroupEventArgs args = null;
            switch (section)
            {
                case SectionID.DesignList:
                    args = new PanelBarGroupEventArgs(panelBarGroupDesignList);
                    panelBarGroupDesignList.Selected = true;
                    panelBarGroupDesignList.Expanded = true;
                    break;
            } //switch

            // The handler is called directly, without relying on the panel bar to raise
            // PanelBarGroupSelected, so the right panel is switched within this same call.
            panelBar_PanelBarGroupSelected(this, args);
        }

        /// <summary>
        ///   Event fired when a navigation section is clicked
        /// </summary>
        private void panelBar_PanelBarGroupSelected(object sender, PanelBarGroupEventArgs args)
        {
            // Nothing happens until the design list section exists. InitializeSections creates it
            // during Load, so selections raised earlier are ignored.
            if (Sections[0] == null)
                return;
            // The report view is WPF, which Mono does not run: the message is shown and the panel bar
            // goes back to the group of the view the user was in (the check Program makes for DPAPI).
            if (args.Group.Name == "panelBarGroupPrintView" && Type.GetType("Mono.Runtime") != null)
            {
                MessageBox.Show("The design report needs Windows.", "SwitcherPro Design Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                foreach (RadPanelBarGroupElement group in panelBar.Items)
                    group.Selected = group.ContentPanel.Contains(FocusedSection().Left);
                return;
            }

            try
            {
                // The wait cursor covers GetSection, which builds a section's user controls the
                // first time that section is visited.
                Cursor = Cursors.WaitCursor;
                // The save report menu item and its separator are hidden on every switch. Only the
                // PrintView branch shows them again.
                radMenuItem_File_SaveDesignReport.Visibility = ElementVisibility.Collapsed;
                radMenuSeparatorItem5.Visibility = ElementVisibility.Collapsed;
                // Every Selected flag is cleared so that FocusedSection finds only the section
                // chosen below.
                foreach (AppSection section in Sections)
                {
                    if (section != null)
                        section.Selected = false;
                }

                Cursor = Cursors.WaitCursor;
                // Layout is held until the right control is docked and the left control resized,
                // then resumed once with a layout pass at ResumeLayout(true).
                SuspendLayout();
                // Each case compares the group Name exactly as InitializeComponent sets it, so a
                // typo or a renamed group falls through to the default design list branch.
                switch (args.Group.Name)
                {
                    case "panelBarGroupDesignList":
                        // The design list's right view is refreshed on every visit, not only when
                        // GetSection first creates it.
                        sectionInstance = GetSection(SectionID.DesignList);
                        ((DesignListRight) sectionInstance.Right).Update();
                        currentSection = SectionID.DesignList;
                        break;
                    case "panelBarGroupQuickDesign":
                        // GetSection has no case for QuickDesign and returns null for it.
                        sectionInstance = GetSection(SectionID.QuickDesign);
                        break;
                    case "panelBarGroupPrintView":
                        sectionInstance = GetSection(SectionID.PrintView);
                        // The report is handed the current DesignIDSelected on every visit, so
                        // coming back after picking another design passes the new id.
                        UpdateDesignReport(sectionInstance.Right);
                        currentSection = SectionID.PrintView;
                        radMenuItem_File_SaveDesignReport.Visibility = ElementVisibility.Visible;
                        radMenuSeparatorItem5.Visibility = ElementVisibility.Visible;
                        break;
                    case "panelBarGroupWhatIfView":
                        sectionInstance = (AppSection) GetSection(SectionID.WhatIfView);
                        // The what-if and library manager right views are both redrawn on every
                        // visit, after currentSection has been updated.
                        currentSection = SectionID.WhatIfView;
                        ((WhatIfRightView) sectionInstance.Right).Draw();
                        break;
                    case "PanelBarGroupLibraryManager":
                        sectionInstance = (AppSection) GetSection(SectionID.LibraryManger);
                        currentSection = SectionID.LibraryManger;
                        ((LibraryManagerRightView)sectionInstance.Right).Draw();
                        break;
                    default:
                        // Reads the cached slot directly instead of calling GetSection; the guard
                        // at the top of this method ensures that slot is filled.
                        sectionInstance = Sections[(int) SectionID.DesignList];
                        currentSection = SectionID.DesignList;
                        break; // new design list
                } //switch

                sectionInstance.Selected = true;
                // Only one right-hand control is hosted at a time. The previous one is removed
                // from the panel but stays alive in Sections for reuse.
                splitContainer.Panel2.Controls.Clear();
                splitContainer.Panel2.Controls.Add(sectionInstance.Right);
                sectionInstance.Right.Parent = splitContainer.Panel2;
                sectionInstance.Right.Size = splitContainer.Panel2.ClientSize;
                sectionInstance.Right.BackColor = Color.Transparent;
                sectionInstance.Right.Dock = DockStyle.Fill;
                // ResizeLeftSection works on the section just marked Selected, so it sizes the
                // left control of the group now shown.
                ResizeLeftSection();
                splitContainer.Panel2.AutoScroll = true;
                ResumeLayout(true);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block puts the default cursor back even when a branch throws.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sections are created lazily, once each, and cached at the index equal to their
        /// SectionID. Each left control is added to its panel bar group's content panel.
        /// QuickDesign and None return null.
        /// </summary>
        public AppSection GetSection(SectionID section)
        {
            AppSection ret = null;

            switch (section)
            {
                case SectionID.DesignList:
                    ret = Sections[(int) SectionID.DesignList];
                    if (ret == null)
                    {
                        // No previous design list created. New one require
                        Sections[(int) SectionID.DesignList] = ret = new AppSection(new DesignListLeft(), new DesignListRight());
                        // Only the right control moves between sections; the left control stays in
                        // its group's content panel for the life of the section.
                        panelBarGroupDesignList.ContentPanel.Controls.Add(ret.Left);
                    }
                    break;
                case SectionID.PrintView:
                    ret = Sections[(int) SectionID.PrintView];
                    if (ret == null)
                    {
                        // No previous design report created. New one require
                        DesignReportLeft designReportLeft = new DesignReportLeft();
                        // The report's right view is given its left control at construction, so
                        // both must be created together.
                        Sections[(int) SectionID.PrintView] = ret = new AppSection(designReportLeft,
                                                                                   NewDesignReportRight(designReportLeft));

                        panelBarGroupPrintView.ContentPanel.Controls.Add(ret.Left);
                    }
                    break;
                case SectionID.WhatIfView:
                    ret = Sections[(int) SectionID.WhatIfView];
                    if (ret == null)
                    {
                        WhatIfLeftView whatifLeft = new WhatIfLeftView();
                        // Layout is suspended while both views are built and wired up, then
                        // resumed once.
                        whatifLeft.SuspendLayout();
                        // The right view receives the left view in its constructor, so the left
                        // one has to be built first.
                        WhatIfRightView whatIfViewRight = new WhatIfRightView(whatifLeft);
                        whatIfViewRight.SuspendLayout();
                        Sections[(int) SectionID.WhatIfView] = ret = new AppSection(whatifLeft, whatIfViewRight);
                        panelBarGroupWhatIfView.ContentPanel.Controls.Add(ret.Left);
                        ret.Left.Parent = panelBarGroupWhatIfView.ContentPanel;
                        // ResumeLayout(false) leaves sizing of these views to the next layout
                        // pass, whereas the library manager branch below resumes with an immediate
                        // layout.
                        whatifLeft.ResumeLayout(false);
                        whatIfViewRight.ResumeLayout(false);
                    }
                    break;

                case SectionID.LibraryManger:
                    ret = Sections[(int)SectionID.LibraryManger];
                    if (ret == null)
                    {
                        // Both library manager views receive this form's profile, and the tree
                        // selection below uses that profile's SelectedLibraryIndex.
                        var libraryManagerLeftView = new LibraryManagerLeftView(this.Profile);
                        libraryManagerLeftView.SuspendLayout();
                        var libraryManagerRightView = new LibraryManagerRightView(libraryManagerLeftView,this.Profile);
                        libraryManagerRightView.SuspendLayout();
                        Sections[(int)SectionID.LibraryManger] = ret = new AppSection(libraryManagerLeftView, libraryManagerRightView);
                        PanelBarGroupLibraryManager.ContentPanel.Controls.Add(ret.Left);
                        ret.Left.Parent = PanelBarGroupLibraryManager.ContentPanel;
                        // Selects the tree node whose key equals the stored library index. If no
                        // node has that key, this throws IndexOutOfRangeException.
                        libraryManagerLeftView.treeViewLibManager.SelectedNode = libraryManagerLeftView.treeViewLibManager.Nodes.Find(Profile.SelectedLibraryIndex.ToString(),true)[0];
                        libraryManagerLeftView.ResumeLayout(true);
                        libraryManagerRightView.ResumeLayout(true);
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The design report's right view is built apart from GetSection: it holds WPF controls, and
        /// a runtime without WPF (Mono) then fails only when the report view is opened.
        /// </summary>
        private static UserControl NewDesignReportRight(DesignReportLeft designReportLeft)
        {
            return new DesignReportRight(designReportLeft);
        }

        /// <summary>
        /// Kept apart from panelBar_PanelBarGroupSelected for the same reason as NewDesignReportRight.
        /// </summary>
        private void UpdateDesignReport(UserControl right)
        {
            ((DesignReportRight) right).DesignId = Profile.DesignIDSelected;
            ((DesignReportRight) right).Update();
        }

        /// <summary>
        ///   Initialize tabSections
        /// </summary>
        private void InitializeSections()
        {
            // No Selected flag is set here; the ResizeLeftSection call that follows in Load
            // reaches FocusedSection, whose fallback then marks the design list as selected.
            AppSection section = GetSection(SectionID.DesignList);
            // Clearing first leaves Panel2 holding only the design list's right control, the same
            // one-control state that panelBar_PanelBarGroupSelected keeps later on.
            splitContainer.Panel2.Controls.Clear();
            section.Right.Dock = DockStyle.Fill;
            splitContainer.Panel2.Controls.Add(section.Right);

            // The docked design list size is recorded as the threshold used by
            // splitContainer_Panel2_SizeChanged.
            RIGHTSECTIONORIGINALHEIGHT = section.Right.Height;
            RIGHTSECTIONORIGINALWIDTH = section.Right.Width;
        }

        /// <summary>
        /// Returns the first section marked Selected. If none is marked, it falls back to the
        /// design list and marks it. It returns null only before the design list exists.
        /// </summary>
        public AppSection FocusedSection()
        {
            AppSection ret = null;
            foreach (AppSection section in Sections)
            {
                // Slots are scanned in SectionID order, so if more than one section were marked
                // Selected, the lowest id would win.
                if (section != null && section.Selected)
                {
                    ret = section;
                    break;
                }
            }

            // If not so focused section found then the only section is DesignList
            if (ret == null)
            {
                ret = Sections[(int) SectionID.DesignList];
                if (ret == null)
                    return null;
                // Click on the appropriate navigation button
                panelBarGroupDesignList.Selected = true;
                ret.Selected = true;
            }
            return ret;
        }

        /// <summary>
        ///   Adjust the size of the focused left section
        /// </summary>
        public void ResizeLeftSection()
        {
            // get the selected Section, and resize
            AppSection section = FocusedSection();
            if (section == null)
            {
                return; // Nothing to resize
            }

            // Horizontal scrolling is turned off so the left control fills the panel width without
            // a scrollbar.
            splitContainer.Panel1.HorizontalScroll.Visible = false;
            splitContainer.Panel1.HorizontalScroll.Enabled = false;
            Size size = splitContainer.Panel1.ClientSize;
            // The left control is kept 84 px shorter than the panel's client area, e.g. 658
            // becomes 574.
            size.Height -= 84;
            section.Left.Size = size;
        }

        private void panelBar_SizeChanged(object sender, EventArgs e)
        {
            // The panel bar fills Panel1, so its size changes whenever Panel1's does, and the left
            // control is fitted again.
            ResizeLeftSection();
        }

        private void menuItem_File_New_DesignWizard_Click(object sender, EventArgs e)
        {
            // Ctrl+N in MainWnd_KeyDown reaches the same parameterless NewDesign, which opens on
            // the Simple Inputs tab.
            NewDesign();
        }

        private void RadMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Print acts only while the design report is the focused section; in any other view
            // this click has no effect.
            Print();
        }

        private void spDesign_Wizard(object sender, EventArgs e)
        {
            // Does the same as the Power Design Wizard toolbar button and Ctrl+W.
            LaunchWizard();
        }

        private void radMenuItemHelp_About_Click(object sender, EventArgs e)
        {
            AboutBox dlg = new AboutBox();
            dlg.Icon = Resources.Generic_TI_Pro_Tools_Icon_Right_Align;
            dlg.ShowDialog();
        }

        private void splitContainer_Panel2_SizeChanged(object sender, EventArgs e)
        {
            // Type.GetType with a bare name only finds types in the calling assembly or mscorlib.
            // The design list is widened only when Panel2 grows past the recorded width.
            if (splitContainer.Panel2.Width > RIGHTSECTIONORIGINALWIDTH && sectionInstance != null &&
                sectionInstance.Right.GetType() == Type.GetType(@"EVTARIX.SwitcherPro.Desktop.DesignListRight"))
            {
                // The design list's own size handler is called with a null sender and null event
                // args, so that handler must not depend on either.
                sectionInstance.Right.Width = splitContainer.Panel2.Width;
                ((DesignListRight) sectionInstance.Right).DesignListRight_SizeChanged(null, null);
            }
        }

        private void MainWnd_Shown(object sender, EventArgs e)
        {
            // These refreshes run at show time because Default_PropertyChanged reacts only to
            // later changes of the selected design.
            UpdateTitle();
            OrderProductsVisible();
            WindowState = FormWindowState.Normal;
            SetNetlistMenuState();
            // Must come after the refreshes and before the timer starts, because the tick checks
            // for MainWndShown.
            SplashScreenStatus = SplashScreenStates.MainWndShown;
            // A 500 ms one-shot timer lets Shown return and the window paint before the blocking
            // startup sequence in MainWndTimer_Tick begins.
            MainWndTimer = new System.Windows.Forms.Timer();
            // A new timer is created on each Shown event, and the tick stops it after its first
            // run.
            MainWndTimer.Tick += new System.EventHandler(MainWndTimer_Tick);
            MainWndTimer.Interval = 500;
            MainWndTimer.Start();
        }

        void UpdateTitle()
        {
            // Id 0 gives the bare product title; any other id adds the design name and the id.
            if (Profile.DesignIDSelected == 0)
                Text = "SwitcherPro Desktop";
            else
            {
                // For example, "SwitcherPro Desktop - Buck1 - 42".
                Text = string.Format("SwitcherPro Desktop - {0} - {1}", Profile.DesignName, Profile.DesignIDSelected);
            }
        }

        private void radMenuItem_File_Close_Click(object sender, EventArgs e)
        {
            // Closes through Program.MainWindow rather than through this, so FormClosing runs on
            // whichever form Program holds as its main window.
            Program.MainWindow.Close();
        }

        private void radMenuItemHelp_Licensing_Click(object sender, EventArgs e)
        {
            // Topic names are pages inside the help file, passed to hh.exe in the "::/" suffix
            // form.
            LaunchHelp("UserAgreement.htm");
        }

        /// <summary>
        ///   Check to see if the help is already running, if it is, kill it before opening a new one
        /// </summary>
        public void LaunchHelp(string topicFile)
        {
            // hh.exe and the .chm help file are Windows-only (the check Program makes for DPAPI).
            if (Type.GetType("Mono.Runtime") != null)
            {
                MessageBox.Show("The help needs Windows.", "SwitcherPro Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only one help viewer is kept. The previous one is killed and awaited before a new
            // one starts. Kill fails harmlessly if it already exited.
            if (HelpProcess != null)
            {
                try
                {
                    HelpProcess.Kill();
                }
                catch (Exception)
                {
                    // if the process has ended we are unable to kill it.
                }
                // WaitForExit has no timeout, so the UI thread waits until the old viewer has
                // ended before the new one starts.
                HelpProcess.WaitForExit();
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The bare file name is resolved by the system when the process starts, with shell
            // execute left at its default.
            startInfo.FileName = "hh.exe";
            // With no topic, the help file path is relative to the working directory. A topic uses
            // the install folder and the "file.chm::/page" form, e.g.
            // "…\Helpfiles\SwitcherProDT.chm::/Features.htm".
            startInfo.Arguments = "HelpFiles/SwitcherProDT.chm";
            if (!String.IsNullOrEmpty(topicFile))
            {
                startInfo.Arguments = string.Format("{0}Helpfiles\\SwitcherProDT.chm::/{1}",
                                                    AppDomain.CurrentDomain.BaseDirectory, topicFile);
            }
            HelpProcess = new Process();
            HelpProcess.StartInfo = startInfo;
            // Errors from Start, such as hh.exe not being found, are not caught here and reach the
            // caller.
            HelpProcess.Start();
        }

        private void radMenuItemHelp_Topics_Click(object sender, EventArgs e)
        {
            // An empty topic opens the help file at its default page, using the relative help
            // path.
            LaunchHelp(string.Empty);
        }

        private void radMenuItemHelp_GettingStarted_Click(object sender, EventArgs e)
        {
            LaunchHelp("GettingStarted.htm");
        }

        private void radMenuItemHelp_Features_Click(object sender, EventArgs e)
        {
            LaunchHelp("Features.htm");
        }

        private void radMenuItemHelp_TIHome_Click(object sender, EventArgs e)
        {
            // Help.ShowHelp with a URL string hands the URL to the system to open; each link item
            // below does the same with its own resource string.
            Help.ShowHelp(this, Resources.TI_HOMEPAGE);
        }

        private void radMenuItemHelp_eLabCommunity_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.SUPPORT_FORUM_URL);
        }

        private void radMenuItemLinks_ElabHome_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.ANALOG_ELAB_HOMEPAGE);
        }

        private void radMenuItemLinks_PowerManagement_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.POWER_MANAGEMENT_URL);
        }

        private void radMenuItemLinks_DCDCExternal_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.DCDC_CONTROLLERS_EXTERNAL_SWITCH_HOMEPAGE);
        }

        private void radMenuItemLinks_DCDCInternal_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.DCDC_CONTROLLERS_INTERNAL_SWITCH_HOMEPAGE);
        }

        private void radMenuItemLinks_PowerManagementReferenceDesigns_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.POWER_MANAGEMENT_REFERENCE_DESIGNS_URL);
        }

        private void radMenuItemLinks_PowerManagementTraining_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.POWER_MANAGEMENT_TRAINING_URL);
        }

        private void radMenuItemLinks_PowerManagementBlockDiagrams_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Resources.POWER_MANAGEMENT_BLOCK_DIAGRAMS_URL);
        }

        private void MainWnd_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 help requests that reach the form open the help file at its default page, the
            // same as the Help toolbar button.
            LaunchHelp(string.Empty);
        }

        private void MainWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler is attached while closing so that exceptions raised during teardown
            // reach Program's handler.
            Application.ThreadException += Program.Application_ThreadException;
            // Set before disposal, so code reached while the sections are torn down can check it.
            IsClosing = true;
            // All five slots are visited, and empty ones are skipped.
            foreach (AppSection section in Sections)
            {
                if (section != null)
                {
                    try
                    {
                        // Disposal errors for a section are swallowed so the remaining sections
                        // are still disposed.
                        section.Left.Dispose();
                        section.Right.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
            // Assigning null disposes the wizard through the Wizard setter.
            Wizard = null;
        }

         private void radMenuItemOnlineTools_OrderSamples_Click(object sender, EventArgs e)
         {
             // The menu item and the toolbar button both end in OrderSamples, which checks for a
             // part number first.
             OrderSamples();
         }

        private void radMenuItemOnlineTools_OrdersEvm_Click(object sender, EventArgs e)
        {
            OrderEVM();
        }

        /// <summary>
        /// The part number comes from the design element at position 0 and is lower-cased. No
        /// design, no such row, or any lookup error gives an empty string.
        /// </summary>
        private string PartNumberForDesign()
        {
            var partnumber = string.Empty;
            if (Profile.DesignIDSelected == 0)
            {
                return string.Empty;
            }
            try
            {
                // A new adapter is created for each call, and the query returns every element of
                // the selected design.
                var tableAdapter = new DesignElementsTableAdapter();
                DesignElementDataSet.DesignElementsDataTable dt = tableAdapter.GetData(Profile.DesignIDSelected);
                // If several elements have position 0, the first row returned by Select supplies
                // the part number.
                DataRow[] dr = dt.Select("ElementPosition = 0");
                // For example, "ABC123" becomes "abc123" before it is placed into an order URL.
                partnumber = dr[0]["ElementPartNumber"].ToString().ToLower();
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return partnumber;
        }

        private void toolStripButton_print_Click(object sender, EventArgs e)
        {
            // Forwards to the menu handler, so both paths end in Print.
            RadMenuItemPrint_Click(sender, e);
        }

        private void toolstripbutton_PDW_Click(object sender, EventArgs e)
        {
            // Does the same as Tools > Design Wizard and Ctrl+W.
            LaunchWizard();
        }

        private void toolStripButton_NDWSI_Click(object sender, EventArgs e)
        {
            // Each of the four new-design toolbar buttons opens the shared NewDesign wizard on a
            // different tab through the internal overload.
            NewDesign(DesignTabSelection.SIMPLE_INPUTS);
        }

        private void toolStripButton_NDWAI_Click(object sender, EventArgs e)
        {
            NewDesign(DesignTabSelection.ADVANCED_INPUTS);
        }

        private void toolStripButton_NDWPN_Click(object sender, EventArgs e)
        {
            NewDesign(DesignTabSelection.PART_NUMBER);
        }

        private void toolStripButton_NDWCopyEVM_Click(object sender, EventArgs e)
        {
            NewDesign(DesignTabSelection.EVM_DESIGN);
        }


        private void toolStripButton_Help_Click(object sender, EventArgs e)
        {
            LaunchHelp(string.Empty);
        }

        /// <summary>
        /// Acts only when the focused right view is the design report (DesignListRight is IPrintable
        /// too, and saves no report). FilterIndex is 1-based: 1 saves PDF and 2 saves XPS.
        /// </summary>
        private void Print()
        {
            // Reads the focused section, which after Load is at least the design list.
            AppSection section = FocusedSection();
            UserControl cntl = section.Right;
            // The section is compared by reference with the cached PrintView slot, so only the
            // report's right view qualifies.
            if (cntl is IPrintable && section == Sections[(int) SectionID.PrintView])
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.DefaultExt = "pdf";
                // The filter order fixes the index: the first pair is PDF and the second is XPS.
                saveFileDialog1.Filter = "PDF files (*.pdf)|*.pdf|XPS files (*.xps)|*.xps";
                saveFileDialog1.InitialDirectory =
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog1.OverwritePrompt = true;
                // Puts the process working directory back after the dialog closes.
                saveFileDialog1.RestoreDirectory = true;
                saveFileDialog1.Title = "Save Design Report";
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // If saving throws, the confirmation below is not shown and the exception
                    // reaches the caller.
                    SaveDesignReport(cntl, saveFileDialog1);

                    // The message shows the full path the user chose.
                    MessageBox.Show("Design report saved to " + saveFileDialog1.FileName, "SwitcherPro Design Report",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Kept apart from Print for the same reason as NewDesignReportRight.
        /// </summary>
        private static void SaveDesignReport(UserControl cntl, SaveFileDialog saveFileDialog1)
        {
            if (saveFileDialog1.FilterIndex == 1)
            {
                ((DesignReportRight)cntl).DesignReport.SaveDesignReportAsPdf(saveFileDialog1.FileName);
            }
            else if (saveFileDialog1.FilterIndex == 2)
            {
                ((DesignReportRight)cntl).DesignReport.SaveDesignReportAsXps(saveFileDialog1.FileName);
            }
        }

        private void LaunchWizard()
        {
            // One DesignWizard instance is reused across launches. It is reset to its default
            // panel each time.
            if (DesignWiz == null)
            {
                DesignWiz = new DesignWizard();
            }

            // TopMost is cleared so the modal wizard is not hidden behind this window.
            if (TopMost)
                TopMost = false;

            DesignWiz.SetDefaultPanelActive();
            // ShowDialog blocks until the wizard closes, and LaunchWizard returns only after that.
            DesignWiz.ShowDialog();
        }

        /// <summary>
        /// Public and created on demand; LaunchWizard and the startup tick create it when it is
        /// null and reuse it afterwards.
        /// </summary>
        public DesignWizard DesignWiz;

        /// <summary>
        /// The shared NewDesign wizard is owned by this form and opened on the Simple Inputs tab.
        /// </summary>
        private void NewDesign()
        {
            // The wait cursor stays on while the modal wizard is open, and is reset only after
            // ShowDialog returns.
            Cursor = Cursors.WaitCursor;
            // Setting Owner ties the wizard to this form, so it stays above this form.
            Wizard.Owner = this;
            Wizard.DesignTab = DesignTabSelection.SIMPLE_INPUTS;
            Wizard.ShowDialog();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Internal overload used by the toolbar buttons; the parameterless NewDesign makes the
        /// same call fixed to SIMPLE_INPUTS.
        /// </summary>
        internal void NewDesign(DesignTabSelection designTab)
        {
            Cursor = Cursors.WaitCursor;
            Wizard.Owner = this;
            Wizard.DesignTab = designTab;
            Wizard.ShowDialog();
            Cursor = Cursors.Default;
        }

       private void MainWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+P and similar combinations
            // fall through to Handled = false.
            if (e.KeyCode == Keys.Print)
            {
                e.Handled = true;
                Print();
            }
            else
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
                {
                    e.Handled = true;
                    Print();
                }
                else
                {
                    if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                    {
                        // Matches the Ctrl+N hint shown on File > New > Design.
                        e.Handled = true;
                        NewDesign();
                    }
                    else
                    {
                        if (ModifierKeys == Keys.Control && e.KeyCode == Keys.W)
                        {
                            // Matches the Ctrl+W hint on Tools > Design Wizard.
                            e.Handled = true;
                            LaunchWizard();
                        }
                        else e.Handled = false;
                    }
                }
        }

        private void toolStripButton_OrderSamples_Click(object sender, EventArgs e)
        {
            OrderSamples();
        }

        private void toolStripButton_orderEVM_Click(object sender, EventArgs e)
        {
            OrderEVM();
        }

        /// <summary>
        /// An empty part number stops the order with a message, so the order URL is never built
        /// with an empty part.
        /// </summary>
        private void OrderEVM()
        {
            // PartNumberForDesign returns an empty string both when no design is selected and when
            // the lookup fails, so either case reaches this message.
            string partnumber = PartNumberForDesign();
            if (String.IsNullOrEmpty(partnumber))
            {
                MessageBox.Show("Unable to determine part number for design", "Lookup Error", MessageBoxButtons.OK);
                return;
            }
            // ORDER_EVM_URL is used as a format string, and its {0} receives the lower-cased part
            // number.
            Help.ShowHelp(this, String.Format(Resources.ORDER_EVM_URL, partnumber));
        }

        private void OrderSamples()
         {
             String partnumber = PartNumberForDesign();
             if (String.IsNullOrEmpty(partnumber))
             {
                 MessageBox.Show("Unable to determine part number for design", "Lookup Error", MessageBoxButtons.OK);
                 return;
             }
             // The samples URL is built the same way, from ORDER_SAMPLES_URL.
             Help.ShowHelp(this, String.Format(Resources.ORDER_SAMPLES_URL , partnumber));
         }

        private void MainWnd_Load(object sender, EventArgs e)
        {
            // If a design is remembered but no part number can be found for it, the selection is
            // reset to 0. This hides the order and netlist commands for it.
            if (Profile.DesignIDSelected > 0 && String.IsNullOrEmpty(PartNumberForDesign()))
                Profile.DesignIDSelected = 0;

            // Active is set before the splash starts, so on this path SpawnSplashThread's None
            // check finds nothing to change.
            SplashScreenStatus = SplashScreenStates.Active;
            // A missing config key means the splash runs on its own thread. Only an explicit false
            // value shows it on the UI thread, owned by this form.
            if (ConfigurationManager.AppSettings.Get("UseThreadingForSplashScreen") == null ||
                Convert.ToBoolean(ConfigurationManager.AppSettings["UseThreadingForSplashScreen"]))
            {
                // A new Thread is a foreground thread by default, so an open splash keeps the
                // process alive.
                splashThread = new Thread(SpawnSplashThread);
                splashThread.Start();
            }
            else
            {
                // On this path the splash is a modeless window owned by this form, using the
                // SplashScreen instance created on first access.
                SplashScreen.Show(this);
            }

            // Panel1 scrolling is turned off so the left control, which ResizeLeftSection sizes,
            // shows no scrollbars.
            splitContainer.Panel1.AutoScroll = false;

            splitContainer.Panel1.VerticalScroll.Visible = false;
            splitContainer.VerticalScroll.Visible = false;
            splitContainer.Panel1.VerticalScroll.Visible = false;


            // The sections must exist before ResizeLeftSection runs; without them it finds no
            // focused section and returns without sizing anything.
            InitializeSections();
            ResizeLeftSection();

            // From here on, a change of DesignIDSelected in the application settings refreshes the
            // title, the order controls and the netlist controls through Default_PropertyChanged.
            EVTARIX.SwitcherPro.Desktop.Properties.Settings.Default.PropertyChanged += new PropertyChangedEventHandler(Default_PropertyChanged);

            // The cache is loaded last, on the UI thread, while the splash is up.
            Caching.LoadCache();
        }

        private void SpawnSplashThread()
        {
            // Only a None status is moved to Active; a status the UI thread has already advanced
            // is left alone.
            lock (splashStatusLock)
            {
                if (_splashScreenActive == SplashScreenStates.None)
                    _splashScreenActive = SplashScreenStates.Active;
            }
            // The splash is created on this thread, so its window belongs to this thread's own
            // message loop.
            Splash designFlowSplash = new Splash();
            designFlowSplash.TopMost = false;
            designFlowSplash.BringToFront();
            // ShowDialog runs a separate message loop on the splash thread, so this thread lives
            // until the splash closes.
            designFlowSplash.ShowDialog();
        }

        /// <summary>
        /// Created in MainWnd_Shown and not added to components.
        /// </summary>
        System.Windows.Forms.Timer MainWndTimer;


        private void MainWndTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the startup work below runs once, even though the tick
            // handler blocks for a long time.
            MainWndTimer.Stop();
            // Any other status makes the tick return without doing anything, and because the timer
            // is already stopped, it is not retried.
            if (SplashScreenStatus == SplashScreenStates.MainWndShown)
            {
                 // The two clauses together hold whenever ShowWizardAtStartUp is true, so the
                 // selected design id does not change the outcome. The wizard is only constructed
                 // here and is shown after the update check.
                 if ((Profile.DesignIDSelected == 0 && Profile.ShowWizardAtStartUp) || Profile.ShowWizardAtStartUp)
                {
                    // Created before the wait so the wizard is ready when LaunchWizard runs after
                    // the update check.
                    if (DesignWiz == null)
                        DesignWiz = new DesignWizard();
                }
                // Setting NeedsToComeDown is the signal this loop waits on. The status must be
                // MainWndShown before this point, or the tick does nothing at all.
                SplashScreenStatus = SplashScreenStates.NeedsToComeDown;
                // wait until splash screen comes down
               
                TopMost = true;
                Cursor = Cursors.WaitCursor;
                // DoEvents processes pending messages once, so the cursor and TopMost changes take
                // effect before the blocking loop.
                Application.DoEvents();
                // Only code outside this class sets the status to Down. Until it does, this loop
                // blocks the UI thread in 300 ms steps, so the main window cannot repaint or
                // respond meanwhile.
                while (SplashScreenStatus != SplashScreenStates.Down)
                {
                    Thread.Sleep(300);
                }

                Cursor = Cursors.Default;
                // The main window stops being topmost once the splash is gone, so later dialogs
                // can appear over it.
                TopMost = false;

                // The update check runs only after the splash is down, so its dialogs are not
                // covered by the splash.
                CheckForNewInstallations();

                if (Profile.DesignIDSelected == 0 && Profile.ShowWizardAtStartUp || Profile.ShowWizardAtStartUp)
                {
                    // LaunchWizard reuses the DesignWiz instance created above and shows it
                    // modally.
                    LaunchWizard();

                }
            }
        }

        /// <summary>
        /// Runs when the updater finishes. Only the first file in the download folder is used. It
        /// is copied over the saved installer path and verified before the user is asked to
        /// install.
        /// </summary>
        private void appUpdater1_OnUpdateComplete(object sender, UpdateCompleteEventArgs e)
        {
            // The progress label is hidden whether or not the update succeeded.
            statusStripDownloadStatusLabel.Visible = false;
            if (e.UpdateSucceeded)
            {
                // An empty download folder throws IndexOutOfRangeException here.
                string downloadedInstaller = Directory.GetFiles(e.DownloadedLocation)[0];
                // The download is copied over the path stored by UpdateMsiProperties, replacing
                // any file already there.
                File.Copy(downloadedInstaller, Settings.Default.MSI_FILE_FULLPATH, true);
                // The file is checked against the checksum stored before the download began; on a
                // mismatch nothing is shown to the user.
                if (!IsMsiFileCorrupted(Settings.Default.MSI_FILE_FULLPATH, Settings.Default.MSI_CHECKSUM))
                {
                    if (GetUserPermissionForInstallation() == DialogResult.Yes)
                    {
                        LaunchMsiInstaller();
                    }
                }
            }
        }

        private void appUpdater1_OnDownStatusUpdated(object sender, DownloadStatusEventArgs e)
        {
            statusStripDownloadStatusLabel.Visible = true;
            // For example, 3,500,000 of 10,000,000 bytes gives 35 and "Downloaded 35%"; Math.Round
            // on a decimal rounds halves to even, so 12.5 shows as 12. The division is done in
            // decimal, so a total size of 0 raises DivideByZeroException.
            statusStripDownloadStatusLabel.Text = "Downloaded " +
                                                  Math.Round(((Convert.ToDecimal(e.PartiallyDownloadedSize)/Convert.ToDecimal(e.TotalDownloadSize))*100),0).ToString() + "%";

            // Invalidate asks the label to repaint with the new text.
            statusStripDownloadStatusLabel.Invalidate();
        }

        private void radMenuItem_File_SaveDesignReport_Click(object sender, EventArgs e)
        {
            // The Save Design Report item calls Print, which is where the report gets saved.
            Print();
        }

        /// <summary>
        /// The Netlist menu appears only when NetlistLicenseExists is true. Export is also enabled
        /// only when a design is selected.
        /// </summary>
        private void SetNetlistMenuState()
        {
            // The license check runs on every call, so each change of selection costs a file
            // lookup and a domain lookup.
            if (!NetlistLicenseExists())
            {
                radMenuItemNetlist.Visibility = ElementVisibility.Collapsed;
                radMenuItemExportToPspice.Enabled = false;
                return;
            }
            radMenuItemNetlist.Visibility = ElementVisibility.Visible;
            if (Profile.DesignIDSelected != 0)
            {
                // enable the Pspice.
                radMenuItemExportToPspice.Enabled = true;
            }
            else
            {
                radMenuItemExportToPspice.Enabled = false;
            }
        }

        private bool NetlistLicenseExists()
        {
            // The program's folder, e.g. "C:\App\SwitcherProDT.exe" gives "C:\App".
            string strAppLocation =
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The single & does not short-circuit, so the domain lookup runs even when the license
            // file is absent. Both conditions must hold.
            bool blnFileExistInTIDomain = ((File.Exists(Path.Combine(strAppLocation, "SwitcherProLicense.lic"))) & IsInTIDomain());
            return blnFileExistInTIDomain;
        }

        /// <summary>
        /// In the configured branch the containment test is case-sensitive, while the default
        /// branch lower-cases the domain first; for example, a configured "CORP" does not contain a
        /// machine domain of "corp". A machine that belongs to no domain has an empty DomainName,
        /// and Contains returns true for any configured value.
        /// </summary>
        private bool IsInTIDomain()
        {
            // check the app config key first to accommodate those with VPN.
            if (ConfigurationManager.AppSettings["DomainName"] != null)
            {
                // The configured value is checked first, so machines joined over VPN can be listed
                // explicitly. The test is whether the configured string contains the machine's
                // domain name.
                return ConfigurationManager.AppSettings["DomainName"].ToString().Contains(
                                                  IPGlobalProperties.GetIPGlobalProperties().
                                                      DomainName);
            }
            else
            {
                // if no key, then check the domain name
                return IPGlobalProperties.GetIPGlobalProperties().
                                                 DomainName.ToLower().Contains("corp.example") ||
                       IPGlobalProperties.GetIPGlobalProperties().
                                                 DomainName.ToLower().Contains("devnet.example");

            }
        }

        /// <summary>
        ///   This function is for netlist only.
        /// </summary>
        private void radMenuItemExportToPspice_Click(object sender, EventArgs e)
        {
            // For example, "C:\App\Netlister\NetlistTemplates" when the program runs from
            // "C:\App".
            string strNetlistTemplatesPath = Path.Combine(Path.GetDirectoryName(
                                                 Assembly.GetExecutingAssembly().Location), "Netlister", "NetlistTemplates");

            // The design must already be cached under "DesignObject" plus its id, e.g.
            // "DesignObject42". A cache miss gives null and the next line throws.
            Design design = (Design) HttpRuntime.Cache["DesignObject" + Profile.DesignIDSelected];
            // Only the first component's part number decides whether the design can be netlisted
            // and which model is looked up.
            var partNumber = design.Channels.getComponents()[0].PartNumber;
            // IsNetlistable decides from the part number and the templates folder whether an
            // export is possible.
            if (!Netlister.IsNetlistable(partNumber,strNetlistTemplatesPath))
            {
                MessageBox.Show(Resources.CANNOT_NETLIST_FEATURE_UNVAILABLE_FOR_THIS_PART, "SwitcherProDT Pspice Netlist Exporter", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A missing SPICE model only asks the user. The default button is No, so pressing
            // Enter cancels the export.
            if (!Model.Exists(partNumber, Model.SimulatorType.PSPICE, Model.ModelType.Pspice) && MessageBox.Show(Resources.TIPART_SPICEMODEL_UNAVAILABLE_DO_YOU_WANT_TO_CONTINUE,"SwitcherProDT Pspice Netlist Exporter", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // The adapter decides the output format, and the builder is given the same templates
            // folder that the check above used.
            Netlister netlister = new Netlister(new PspiceNetlistAdapter(), strNetlistTemplatesPath);
            bool modelsMissing = false;
             // The files are built from the design id, not from the cached Design object, and the
             // builder sets modelsMissing through the ref argument.
             string[] netListFiles = netlister.BuildNetlistFiles(Profile.DesignIDSelected, ref modelsMissing);
             // Missing models only inform the user; the export continues with whatever files were
             // built.
             if (modelsMissing)
             {
                 MessageBox.Show(Resources.NETLIST_MISSING_MODELS_INFORMATION,"SwitcherProDT Pspice Netlist Exporter", MessageBoxButtons.OK, MessageBoxIcon.Information);
             }

            // The zip is built in the temp folder first, named "DesignName(id).zip", e.g.
            // "Buck(42).zip". The user's choice only receives a copy.
            String tempZipFilePath = Path.Combine(Path.GetTempPath(),Profile.DesignName + "("+ Profile.DesignIDSelected +").zip");
             using (ZipFile zipfile = new ZipFile())
             {
                 
                 foreach(var f in netListFiles)
                 {
                     // The "\" directory places every netlist file at the root of the archive, so
                     // files with the same name collide.
                     zipfile.AddFile(f
                                     , @"\");
                     
                 }
                 zipfile.Save(tempZipFilePath);
             }
            
             SaveFileDialog ofd = new SaveFileDialog();
             ofd.Filter = @"Netlist Zip Files |*.zip";
             ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
             // The suggested name matches the name of the temp archive.
             ofd.FileName = Profile.DesignName + "(" + Profile.DesignIDSelected + ").zip";
             // With RestoreDirectory false, the process working directory can stay at the folder
             // the user picked.
             ofd.RestoreDirectory = false;

             // A cancelled dialog leaves only the temp archive behind.
             if (ofd.ShowDialog() == DialogResult.OK && !ofd.FileName.Equals(string.Empty))
             {
                 // Overwrites an existing file at the chosen path. The temp zip is left in place.
                 File.Copy(tempZipFilePath, ofd.FileName, true);
             }
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds appUpdater1, because that updater was constructed with this
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated setup: creates and lays out the menu, toolbar, status strip and split
        /// container, sets the group names that panelBar_PanelBarGroupSelected switches on,
        /// configures appUpdater1 with polling off and a 12000 ms poll interval, and attaches this
        /// form's event handlers. Changes belong in the designer, which regenerates this method.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWnd));
            ThemeSource themeSource1 = new ThemeSource();
            mainMenu = new RadMenu();
            mainMenuItemFile = new RadMenuItem();
            menuItem_File_New = new RadMenuItem();
            menuItem_File_New_SimpleInputs = new RadMenuItem();
            radMenuItemNetlist = new RadMenuItem();
            radMenuItemExportToPspice = new RadMenuItem();
            radMenuSeparatorItem4 = new RadMenuSeparatorItem();
            radMenuItem_File_SaveDesignReport = new RadMenuItem();
            RadMenuItemPrint = new RadMenuItem();
            radMenuSeparatorItem5 = new RadMenuSeparatorItem();
            radMenuItem_File_Close = new RadMenuItem();
            radMenuSeparatorItem1 = new RadMenuSeparatorItem();
            radMenuSeparatorItem2 = new RadMenuSeparatorItem();
            radMenuItemTools = new RadMenuItem();
            radMenuItemTools_NewDesign = new RadMenuItem();
            radMenuItemOnlineTools = new RadMenuItem();
            radMenuItemOnlineTools_OrderSamples = new RadMenuItem();
            radMenuItemOnlineTools_OrdersEvm = new RadMenuItem();
            radMenuItemHelp = new RadMenuItem();
            radMenuItemHelp_Topics = new RadMenuItem();
            radMenuSeparatorItem8 = new RadMenuSeparatorItem();
            radMenuItemHelp_GettingStarted = new RadMenuItem();
            radMenuItemHelp_Features = new RadMenuItem();
            radMenuItemHelp_Licensing = new RadMenuItem();
            radMenuSeparatorItem6 = new RadMenuSeparatorItem();
            radMenuItemHelp_TIHome = new RadMenuItem();
            radMenuItemHelp_eLabCommunity = new RadMenuItem();
            radMenuItemHelp_Links = new RadMenuItem();
            radMenuItemLinks_ElabHome = new RadMenuItem();
            radMenuItemLinks_PowerManagement = new RadMenuItem();
            radMenuItemLinks_DCDCExternal = new RadMenuItem();
            radMenuItemLinks_DCDCInternal = new RadMenuItem();
            radMenuItemLinks_PowerManagementReferenceDesigns = new RadMenuItem();
            radMenuItemLinks_PowerManagementTraining = new RadMenuItem();
            radMenuItemLinks_PowerManagementBlockDiagrams = new RadMenuItem();
            radMenuSeparatorItem7 = new RadMenuSeparatorItem();
            radMenuItemHelp_About = new RadMenuItem();
            debugLabel = new Label();
            tabStrip = new RadTabStrip();
            splitContainer = new SplitContainer();
            panelBar = new RadPanelBar();
            panelBarGroupDesignList = new RadPanelBarGroupElement();
            panelBarGroupPrintView = new RadPanelBarGroupElement();
            panelBarGroupWhatIfView = new RadPanelBarGroupElement();
            PanelBarGroupLibraryManager = new RadPanelBarGroupElement();
            radToggleButtonElement1 = new RadToggleButtonElement();
            statusStrip1 = new StatusStrip();
            toolStripStatusProductLabel = new ToolStripStatusLabel();
            toolStripStatusFiller = new ToolStripStatusLabel();
            StatusBarStatusLabel = new ToolStripStatusLabel();
            statusStripDownloadStatusLabel = new ToolStripStatusLabel();
            toolStripStatusTIName = new ToolStripStatusLabel();
            toolStrip1 = new ToolStrip();
            toolstripbutton_PDW = new ToolStripButton();
            toolStripSeparatorPDW = new ToolStripSeparator();
            toolStripButton_NDWSI = new ToolStripButton();
            toolStripButton_NDWAI = new ToolStripButton();
            toolStripButton_NDWPN = new ToolStripButton();
            toolStripButton_NDWCopyEVM = new ToolStripButton();
            toolStripSeparator_print = new ToolStripSeparator();
            toolStripButton_print = new ToolStripButton();
            toolStripSeparator_OrderSamples = new ToolStripSeparator();
            toolStripButton_OrderSamples = new ToolStripButton();
            toolStripButton_orderEVM = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButton_Help = new ToolStripButton();
            panel1 = new Panel();
            radMenuSeparatorItem3 = new RadMenuSeparatorItem();
            radMenuItem2 = new RadMenuItem();
            radMenuItemOnlineTools_TIHome = new RadMenuItem();
            radMenuItem5 = new RadMenuItem();
            radMenuComboItem1 = new RadMenuComboItem();
            radMenuItem1 = new RadMenuItem();
            radThemeManager1 = new RadThemeManager();
            appUpdater1 = new AppUpdater(components);
            ((ISupportInitialize)(mainMenu)).BeginInit();
            ((ISupportInitialize)(tabStrip)).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)(panelBar)).BeginInit();
            panelBar.SuspendLayout();
            statusStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)(appUpdater1)).BeginInit();
            SuspendLayout();
            // 
            // mainMenu
            // 
            mainMenu.AllowMerge = false;
            mainMenu.BackColor = Color.Transparent;
            mainMenu.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mainMenu.Items.AddRange(new RadItem[] {
                mainMenuItemFile,
                radMenuItemTools,
                radMenuItemOnlineTools,
                radMenuItemHelp});
            mainMenu.Location = new Point(0, 0);
            mainMenu.Name = "mainMenu";
            mainMenu.RootElement.AutoSizeMode = RadAutoSizeMode.FitToAvailableSize;
            mainMenu.Size = new Size(1014, 23);
            mainMenu.TabIndex = 1;
            mainMenu.Text = "mainMenu";
            mainMenu.ThemeName = "Office2007Silver";
            // 
            // mainMenuItemFile
            // 
            mainMenuItemFile.Class = "RadMenuItem";
            mainMenuItemFile.ClickMode = ClickMode.Press;
            mainMenuItemFile.DescriptionText = "";
            mainMenuItemFile.ForeColor = Color.FromArgb(47, 47, 47);
            mainMenuItemFile.HasTwoColumnDropDown = false;
            mainMenuItemFile.IsMainMenuItem = true;
            mainMenuItemFile.Items.AddRange(new RadItem[] {
                menuItem_File_New,
                radMenuItemNetlist,
                radMenuSeparatorItem4,
                radMenuItem_File_SaveDesignReport,
                RadMenuItemPrint,
                radMenuSeparatorItem5,
                radMenuItem_File_Close});
            mainMenuItemFile.Name = "mainMenuItemFile";
            mainMenuItemFile.Text = "&File";
            mainMenuItemFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            mainMenuItemFile.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // menuItem_File_New
            // 
            menuItem_File_New.Class = "RadMenuItem";
            menuItem_File_New.DescriptionText = "";
            menuItem_File_New.HasTwoColumnDropDown = false;
            menuItem_File_New.IsMainMenuItem = false;
            menuItem_File_New.Items.AddRange(new RadItem[] {
                menuItem_File_New_SimpleInputs});
            menuItem_File_New.Name = "menuItem_File_New";
            menuItem_File_New.Text = "&New";
            menuItem_File_New.TextImageRelation = TextImageRelation.ImageBeforeText;
            menuItem_File_New.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // menuItem_File_New_SimpleInputs
            // 
            menuItem_File_New_SimpleInputs.Class = "RadMenuItem";
            menuItem_File_New_SimpleInputs.DescriptionText = "";
            menuItem_File_New_SimpleInputs.HasTwoColumnDropDown = false;
            menuItem_File_New_SimpleInputs.HintText = "Ctrl+N";
            menuItem_File_New_SimpleInputs.Image = Resources.switcherpro_toolbar_new_design_simple;
            menuItem_File_New_SimpleInputs.IsMainMenuItem = false;
            menuItem_File_New_SimpleInputs.Name = "menuItem_File_New_SimpleInputs";
            menuItem_File_New_SimpleInputs.Text = "&Design";
            menuItem_File_New_SimpleInputs.TextImageRelation = TextImageRelation.ImageBeforeText;
            menuItem_File_New_SimpleInputs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            menuItem_File_New_SimpleInputs.Click += new EventHandler(menuItem_File_New_DesignWizard_Click);
            // 
            // radMenuItemNetlist
            // 
            radMenuItemNetlist.Class = "RadMenuItem";
            radMenuItemNetlist.DescriptionText = "";
            radMenuItemNetlist.HasTwoColumnDropDown = false;
            radMenuItemNetlist.IsMainMenuItem = false;
            radMenuItemNetlist.Items.AddRange(new RadItem[] {
                radMenuItemExportToPspice});
            radMenuItemNetlist.Name = "radMenuItemNetlist";
            radMenuItemNetlist.Text = "Netlist";
            radMenuItemNetlist.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemNetlist.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemExportToPspice
            // 
            radMenuItemExportToPspice.Class = "RadMenuItem";
            radMenuItemExportToPspice.DescriptionText = "";
            radMenuItemExportToPspice.HasTwoColumnDropDown = false;
            radMenuItemExportToPspice.IsMainMenuItem = false;
            radMenuItemExportToPspice.Name = "radMenuItemExportToPspice";
            radMenuItemExportToPspice.Text = "Export to Pspice";
            radMenuItemExportToPspice.Enabled = false;
            radMenuItemExportToPspice.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemExportToPspice.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemExportToPspice.Click += new EventHandler(radMenuItemExportToPspice_Click);
            // 
            // radMenuSeparatorItem4
            // 
            radMenuSeparatorItem4.AutoSize = false;
            radMenuSeparatorItem4.Bounds = new Rectangle(0, 44, 119, 1);
            radMenuSeparatorItem4.Class = "RadMenuItem";
            radMenuSeparatorItem4.HasTwoColumnDropDown = false;
            radMenuSeparatorItem4.IsMainMenuItem = false;
            radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
            radMenuSeparatorItem4.PositionOffset = new SizeF(29F, 0F);
            radMenuSeparatorItem4.SweepAngle = 0;
            radMenuSeparatorItem4.Text = "New item";
            // 
            // radMenuItem_File_SaveDesignReport
            // 
            radMenuItem_File_SaveDesignReport.Class = "RadMenuItem";
            radMenuItem_File_SaveDesignReport.DescriptionText = "";
            radMenuItem_File_SaveDesignReport.HasTwoColumnDropDown = false;
            radMenuItem_File_SaveDesignReport.Image = Resources.SaveMenuImage;
            radMenuItem_File_SaveDesignReport.IsMainMenuItem = false;
            radMenuItem_File_SaveDesignReport.Name = "radMenuItem_File_SaveDesignReport";
            radMenuItem_File_SaveDesignReport.Text = "Save Design Report";
            radMenuItem_File_SaveDesignReport.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItem_File_SaveDesignReport.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItem_File_SaveDesignReport.Click += new EventHandler(radMenuItem_File_SaveDesignReport_Click);
            // 
            // RadMenuItemPrint
            // 
            RadMenuItemPrint.Class = "RadMenuItem";
            RadMenuItemPrint.DescriptionText = "";
            RadMenuItemPrint.HasTwoColumnDropDown = true;
            RadMenuItemPrint.HintText = "Ctrl+P";
            RadMenuItemPrint.Image = Resources.switcherpro_toolbar_print;
            RadMenuItemPrint.IsMainMenuItem = false;
            RadMenuItemPrint.Name = "RadMenuItemPrint";
            RadMenuItemPrint.Text = "&Print";
            RadMenuItemPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            RadMenuItemPrint.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            RadMenuItemPrint.Visibility = ElementVisibility.Collapsed;
            RadMenuItemPrint.Click += new EventHandler(RadMenuItemPrint_Click);
            // 
            // radMenuSeparatorItem5
            // 
            radMenuSeparatorItem5.AutoSize = false;
            radMenuSeparatorItem5.Bounds = new Rectangle(0, 75, 119, 1);
            radMenuSeparatorItem5.Class = "RadMenuItem";
            radMenuSeparatorItem5.ForeColor = Color.FromArgb(243, 1, 1);
            radMenuSeparatorItem5.HasTwoColumnDropDown = false;
            radMenuSeparatorItem5.IsMainMenuItem = false;
            radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
            radMenuSeparatorItem5.PositionOffset = new SizeF(29F, 0F);
            radMenuSeparatorItem5.SweepAngle = 0;
            radMenuSeparatorItem5.Text = "New item";
            // 
            // radMenuItem_File_Close
            // 
            radMenuItem_File_Close.Class = "RadMenuItem";
            radMenuItem_File_Close.DescriptionText = "";
            radMenuItem_File_Close.HasTwoColumnDropDown = false;
            radMenuItem_File_Close.IsMainMenuItem = false;
            radMenuItem_File_Close.Name = "radMenuItem_File_Close";
            radMenuItem_File_Close.RightColumnItems.AddRange(new RadItem[] {
                radMenuSeparatorItem1,
                radMenuSeparatorItem2});
            radMenuItem_File_Close.Text = "E&xit";
            radMenuItem_File_Close.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItem_File_Close.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItem_File_Close.Click += new EventHandler(radMenuItem_File_Close_Click);
            // 
            // radMenuSeparatorItem1
            // 
            radMenuSeparatorItem1.Class = "RadMenuItem";
            radMenuSeparatorItem1.HasTwoColumnDropDown = false;
            radMenuSeparatorItem1.IsMainMenuItem = false;
            radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            // 
            // radMenuSeparatorItem2
            // 
            radMenuSeparatorItem2.Class = "RadMenuItem";
            radMenuSeparatorItem2.HasTwoColumnDropDown = false;
            radMenuSeparatorItem2.IsMainMenuItem = false;
            radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            // 
            // radMenuItemTools
            // 
            radMenuItemTools.Class = "RadMenuItem";
            radMenuItemTools.ClickMode = ClickMode.Press;
            radMenuItemTools.DescriptionText = "";
            radMenuItemTools.HasTwoColumnDropDown = false;
            radMenuItemTools.IsMainMenuItem = true;
            radMenuItemTools.Items.AddRange(new RadItem[] {
                radMenuItemTools_NewDesign});
            radMenuItemTools.Name = "radMenuItemTools";
            radMenuItemTools.RightToLeft = true;
            radMenuItemTools.Text = "&Tools";
            radMenuItemTools.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemTools.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemTools_NewDesign
            // 
            radMenuItemTools_NewDesign.Class = "RadMenuItem";
            radMenuItemTools_NewDesign.DescriptionText = "";
            radMenuItemTools_NewDesign.HasTwoColumnDropDown = false;
            radMenuItemTools_NewDesign.HintText = "Ctrl+W";
            radMenuItemTools_NewDesign.Image = Resources.switcherpro_toolbar_design_wizard;
            radMenuItemTools_NewDesign.IsMainMenuItem = false;
            radMenuItemTools_NewDesign.Name = "radMenuItemTools_NewDesign";
            radMenuItemTools_NewDesign.Text = "Design &Wizard";
            radMenuItemTools_NewDesign.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemTools_NewDesign.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemTools_NewDesign.Click += new EventHandler(spDesign_Wizard);
            // 
            // radMenuItemOnlineTools
            // 
            radMenuItemOnlineTools.Class = "RadMenuItem";
            radMenuItemOnlineTools.ClickMode = ClickMode.Press;
            radMenuItemOnlineTools.DescriptionText = "";
            radMenuItemOnlineTools.HasTwoColumnDropDown = false;
            radMenuItemOnlineTools.IsMainMenuItem = true;
            radMenuItemOnlineTools.Items.AddRange(new RadItem[] {
                radMenuItemOnlineTools_OrderSamples,
                radMenuItemOnlineTools_OrdersEvm});
            radMenuItemOnlineTools.Name = "radMenuItemOnlineTools";
            radMenuItemOnlineTools.Text = "&Order";
            radMenuItemOnlineTools.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemOnlineTools.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemOnlineTools_OrderSamples
            // 
            radMenuItemOnlineTools_OrderSamples.Class = "RadMenuItem";
            radMenuItemOnlineTools_OrderSamples.DescriptionText = "";
            radMenuItemOnlineTools_OrderSamples.HasTwoColumnDropDown = false;
            radMenuItemOnlineTools_OrderSamples.Image = Resources.switcherpro_toolbar_buy_samples_part;
            radMenuItemOnlineTools_OrderSamples.IsMainMenuItem = false;
            radMenuItemOnlineTools_OrderSamples.Name = "radMenuItemOnlineTools_OrderSamples";
            radMenuItemOnlineTools_OrderSamples.Text = "Order &Samples";
            radMenuItemOnlineTools_OrderSamples.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemOnlineTools_OrderSamples.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemOnlineTools_OrderSamples.Click += new EventHandler(radMenuItemOnlineTools_OrderSamples_Click);
            // 
            // radMenuItemOnlineTools_OrdersEvm
            // 
            radMenuItemOnlineTools_OrdersEvm.Class = "RadMenuItem";
            radMenuItemOnlineTools_OrdersEvm.DescriptionText = "";
            radMenuItemOnlineTools_OrdersEvm.HasTwoColumnDropDown = false;
            radMenuItemOnlineTools_OrdersEvm.Image = Resources.switcherpro_toolbar_buy_samples_evm;
            radMenuItemOnlineTools_OrdersEvm.IsMainMenuItem = false;
            radMenuItemOnlineTools_OrdersEvm.Name = "radMenuItemOnlineTools_OrdersEvm";
            radMenuItemOnlineTools_OrdersEvm.Text = "Order &EVMs";
            radMenuItemOnlineTools_OrdersEvm.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemOnlineTools_OrdersEvm.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemOnlineTools_OrdersEvm.Click += new EventHandler(radMenuItemOnlineTools_OrdersEvm_Click);
            // 
            // radMenuItemHelp
            // 
            radMenuItemHelp.Class = "RadMenuItem";
            radMenuItemHelp.ClickMode = ClickMode.Press;
            radMenuItemHelp.DescriptionText = "";
            radMenuItemHelp.HasTwoColumnDropDown = false;
            radMenuItemHelp.IsMainMenuItem = true;
            radMenuItemHelp.Items.AddRange(new RadItem[] {
                radMenuItemHelp_Topics,
                radMenuSeparatorItem8,
                radMenuItemHelp_GettingStarted,
                radMenuItemHelp_Features,
                radMenuItemHelp_Licensing,
                radMenuSeparatorItem6,
                radMenuItemHelp_TIHome,
                radMenuItemHelp_eLabCommunity,
                radMenuItemHelp_Links,
                radMenuSeparatorItem7,
                radMenuItemHelp_About});
            radMenuItemHelp.Name = "radMenuItemHelp";
            radMenuItemHelp.Text = "&Help";
            radMenuItemHelp.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemHelp_Topics
            // 
            radMenuItemHelp_Topics.Class = "RadMenuItem";
            radMenuItemHelp_Topics.DescriptionText = "";
            radMenuItemHelp_Topics.HasTwoColumnDropDown = false;
            radMenuItemHelp_Topics.Image = Resources.switcherpro_toolbar_help;
            radMenuItemHelp_Topics.IsMainMenuItem = false;
            radMenuItemHelp_Topics.Name = "radMenuItemHelp_Topics";
            radMenuItemHelp_Topics.Text = "&Contents and Index";
            radMenuItemHelp_Topics.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_Topics.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_Topics.Click += new EventHandler(radMenuItemHelp_Topics_Click);
            // 
            // radMenuSeparatorItem8
            // 
            radMenuSeparatorItem8.AutoSize = false;
            radMenuSeparatorItem8.Bounds = new Rectangle(0, 28, 116, 1);
            radMenuSeparatorItem8.Class = "RadMenuItem";
            radMenuSeparatorItem8.HasTwoColumnDropDown = false;
            radMenuSeparatorItem8.IsMainMenuItem = false;
            radMenuSeparatorItem8.Name = "radMenuSeparatorItem8";
            radMenuSeparatorItem8.PositionOffset = new SizeF(26F, 0F);
            radMenuSeparatorItem8.SweepAngle = 0;
            radMenuSeparatorItem8.Text = "radMenuSeparatorItem8";
            // 
            // radMenuItemHelp_GettingStarted
            // 
            radMenuItemHelp_GettingStarted.Class = "RadMenuItem";
            radMenuItemHelp_GettingStarted.DescriptionText = "";
            radMenuItemHelp_GettingStarted.HasTwoColumnDropDown = false;
            radMenuItemHelp_GettingStarted.IsMainMenuItem = false;
            radMenuItemHelp_GettingStarted.Name = "radMenuItemHelp_GettingStarted";
            radMenuItemHelp_GettingStarted.Text = "Getting Started";
            radMenuItemHelp_GettingStarted.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_GettingStarted.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_GettingStarted.Click += new EventHandler(radMenuItemHelp_GettingStarted_Click);
            // 
            // radMenuItemHelp_Features
            // 
            radMenuItemHelp_Features.Class = "RadMenuItem";
            radMenuItemHelp_Features.DescriptionText = "";
            radMenuItemHelp_Features.HasTwoColumnDropDown = false;
            radMenuItemHelp_Features.IsMainMenuItem = false;
            radMenuItemHelp_Features.Name = "radMenuItemHelp_Features";
            radMenuItemHelp_Features.Text = "Features";
            radMenuItemHelp_Features.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_Features.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_Features.Click += new EventHandler(radMenuItemHelp_Features_Click);
            // 
            // radMenuItemHelp_Licensing
            // 
            radMenuItemHelp_Licensing.Class = "RadMenuItem";
            radMenuItemHelp_Licensing.DescriptionText = "";
            radMenuItemHelp_Licensing.HasTwoColumnDropDown = false;
            radMenuItemHelp_Licensing.IsMainMenuItem = false;
            radMenuItemHelp_Licensing.Name = "radMenuItemHelp_Licensing";
            radMenuItemHelp_Licensing.Text = "Licensing";
            radMenuItemHelp_Licensing.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_Licensing.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_Licensing.Click += new EventHandler(radMenuItemHelp_Licensing_Click);
            // 
            // radMenuSeparatorItem6
            // 
            radMenuSeparatorItem6.AutoSize = false;
            radMenuSeparatorItem6.Bounds = new Rectangle(0, 95, 116, 1);
            radMenuSeparatorItem6.Class = "RadMenuItem";
            radMenuSeparatorItem6.HasTwoColumnDropDown = false;
            radMenuSeparatorItem6.IsMainMenuItem = false;
            radMenuSeparatorItem6.Name = "radMenuSeparatorItem6";
            radMenuSeparatorItem6.PositionOffset = new SizeF(26F, 0F);
            radMenuSeparatorItem6.SweepAngle = 0;
            radMenuSeparatorItem6.Text = "New item";
            // 
            // radMenuItemHelp_TIHome
            // 
            radMenuItemHelp_TIHome.Class = "RadMenuItem";
            radMenuItemHelp_TIHome.DescriptionText = "";
            radMenuItemHelp_TIHome.HasTwoColumnDropDown = false;
            radMenuItemHelp_TIHome.IsMainMenuItem = false;
            radMenuItemHelp_TIHome.Name = "radMenuItemHelp_TIHome";
            radMenuItemHelp_TIHome.Text = "EVTARIX Home Page";
            radMenuItemHelp_TIHome.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_TIHome.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_TIHome.Click += new EventHandler(radMenuItemHelp_TIHome_Click);
            // 
            // radMenuItemHelp_eLabCommunity
            // 
            radMenuItemHelp_eLabCommunity.Class = "RadMenuItem";
            radMenuItemHelp_eLabCommunity.DescriptionText = "";
            radMenuItemHelp_eLabCommunity.HasTwoColumnDropDown = false;
            radMenuItemHelp_eLabCommunity.IsMainMenuItem = false;
            radMenuItemHelp_eLabCommunity.Name = "radMenuItemHelp_eLabCommunity";
            radMenuItemHelp_eLabCommunity.Text = "eLab Community";
            radMenuItemHelp_eLabCommunity.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_eLabCommunity.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_eLabCommunity.Click += new EventHandler(radMenuItemHelp_eLabCommunity_Click);
            // 
            // radMenuItemHelp_Links
            // 
            radMenuItemHelp_Links.Class = "RadMenuItem";
            radMenuItemHelp_Links.DescriptionText = "";
            radMenuItemHelp_Links.HasTwoColumnDropDown = false;
            radMenuItemHelp_Links.IsMainMenuItem = false;
            radMenuItemHelp_Links.Items.AddRange(new RadItem[] {
                radMenuItemLinks_ElabHome,
                radMenuItemLinks_PowerManagement,
                radMenuItemLinks_DCDCExternal,
                radMenuItemLinks_DCDCInternal,
                radMenuItemLinks_PowerManagementReferenceDesigns,
                radMenuItemLinks_PowerManagementTraining,
                radMenuItemLinks_PowerManagementBlockDiagrams});
            radMenuItemHelp_Links.Name = "radMenuItemHelp_Links";
            radMenuItemHelp_Links.Text = "&Links";
            radMenuItemHelp_Links.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_Links.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemLinks_ElabHome
            // 
            radMenuItemLinks_ElabHome.Class = "RadMenuItem";
            radMenuItemLinks_ElabHome.DescriptionText = "";
            radMenuItemLinks_ElabHome.HasTwoColumnDropDown = false;
            radMenuItemLinks_ElabHome.IsMainMenuItem = false;
            radMenuItemLinks_ElabHome.Name = "radMenuItemLinks_ElabHome";
            radMenuItemLinks_ElabHome.Text = "Analog eLab Design Center";
            radMenuItemLinks_ElabHome.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_ElabHome.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_ElabHome.Click += new EventHandler(radMenuItemLinks_ElabHome_Click);
            // 
            // radMenuItemLinks_PowerManagement
            // 
            radMenuItemLinks_PowerManagement.Class = "RadMenuItem";
            radMenuItemLinks_PowerManagement.DescriptionText = "";
            radMenuItemLinks_PowerManagement.HasTwoColumnDropDown = false;
            radMenuItemLinks_PowerManagement.IsMainMenuItem = false;
            radMenuItemLinks_PowerManagement.Name = "radMenuItemLinks_PowerManagement";
            radMenuItemLinks_PowerManagement.Text = "Power Management Home Page";
            radMenuItemLinks_PowerManagement.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_PowerManagement.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_PowerManagement.Click += new EventHandler(radMenuItemLinks_PowerManagement_Click);
            // 
            // radMenuItemLinks_DCDCExternal
            // 
            radMenuItemLinks_DCDCExternal.Class = "RadMenuItem";
            radMenuItemLinks_DCDCExternal.DescriptionText = "";
            radMenuItemLinks_DCDCExternal.HasTwoColumnDropDown = false;
            radMenuItemLinks_DCDCExternal.IsMainMenuItem = false;
            radMenuItemLinks_DCDCExternal.Name = "radMenuItemLinks_DCDCExternal";
            radMenuItemLinks_DCDCExternal.Text = "DC/DC Controllers (External Switch)";
            radMenuItemLinks_DCDCExternal.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_DCDCExternal.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_DCDCExternal.Click += new EventHandler(radMenuItemLinks_DCDCExternal_Click);
            // 
            // radMenuItemLinks_DCDCInternal
            // 
            radMenuItemLinks_DCDCInternal.Class = "RadMenuItem";
            radMenuItemLinks_DCDCInternal.DescriptionText = "";
            radMenuItemLinks_DCDCInternal.HasTwoColumnDropDown = false;
            radMenuItemLinks_DCDCInternal.IsMainMenuItem = false;
            radMenuItemLinks_DCDCInternal.Name = "radMenuItemLinks_DCDCInternal";
            radMenuItemLinks_DCDCInternal.Text = "DC/DC Controllers (Internal Switch)";
            radMenuItemLinks_DCDCInternal.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_DCDCInternal.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_DCDCInternal.Click += new EventHandler(radMenuItemLinks_DCDCInternal_Click);
            // 
            // radMenuItemLinks_PowerManagementReferenceDesigns
            // 
            radMenuItemLinks_PowerManagementReferenceDesigns.Class = "RadMenuItem";
            radMenuItemLinks_PowerManagementReferenceDesigns.DescriptionText = "";
            radMenuItemLinks_PowerManagementReferenceDesigns.HasTwoColumnDropDown = false;
            radMenuItemLinks_PowerManagementReferenceDesigns.IsMainMenuItem = false;
            radMenuItemLinks_PowerManagementReferenceDesigns.Name = "radMenuItemLinks_PowerManagementReferenceDesigns";
            radMenuItemLinks_PowerManagementReferenceDesigns.Text = "Power Management Reference Designs";
            radMenuItemLinks_PowerManagementReferenceDesigns.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_PowerManagementReferenceDesigns.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_PowerManagementReferenceDesigns.Click += new EventHandler(radMenuItemLinks_PowerManagementReferenceDesigns_Click);
            // 
            // radMenuItemLinks_PowerManagementTraining
            // 
            radMenuItemLinks_PowerManagementTraining.Class = "RadMenuItem";
            radMenuItemLinks_PowerManagementTraining.DescriptionText = "";
            radMenuItemLinks_PowerManagementTraining.HasTwoColumnDropDown = false;
            radMenuItemLinks_PowerManagementTraining.IsMainMenuItem = false;
            radMenuItemLinks_PowerManagementTraining.Name = "radMenuItemLinks_PowerManagementTraining";
            radMenuItemLinks_PowerManagementTraining.Text = "Power Management Training";
            radMenuItemLinks_PowerManagementTraining.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_PowerManagementTraining.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_PowerManagementTraining.Click += new EventHandler(radMenuItemLinks_PowerManagementTraining_Click);
            // 
            // radMenuItemLinks_PowerManagementBlockDiagrams
            // 
            radMenuItemLinks_PowerManagementBlockDiagrams.Class = "RadMenuItem";
            radMenuItemLinks_PowerManagementBlockDiagrams.DescriptionText = "";
            radMenuItemLinks_PowerManagementBlockDiagrams.HasTwoColumnDropDown = false;
            radMenuItemLinks_PowerManagementBlockDiagrams.IsMainMenuItem = false;
            radMenuItemLinks_PowerManagementBlockDiagrams.Name = "radMenuItemLinks_PowerManagementBlockDiagrams";
            radMenuItemLinks_PowerManagementBlockDiagrams.Text = "Power Management Block Diagrams";
            radMenuItemLinks_PowerManagementBlockDiagrams.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemLinks_PowerManagementBlockDiagrams.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemLinks_PowerManagementBlockDiagrams.Click += new EventHandler(radMenuItemLinks_PowerManagementBlockDiagrams_Click);
            // 
            // radMenuSeparatorItem7
            // 
            radMenuSeparatorItem7.AutoSize = false;
            radMenuSeparatorItem7.Bounds = new Rectangle(0, 162, 116, 1);
            radMenuSeparatorItem7.Class = "RadMenuItem";
            radMenuSeparatorItem7.HasTwoColumnDropDown = false;
            radMenuSeparatorItem7.IsMainMenuItem = false;
            radMenuSeparatorItem7.Name = "radMenuSeparatorItem7";
            radMenuSeparatorItem7.PositionOffset = new SizeF(26F, 0F);
            radMenuSeparatorItem7.SweepAngle = 0;
            radMenuSeparatorItem7.Text = "New item";
            // 
            // radMenuItemHelp_About
            // 
            radMenuItemHelp_About.Class = "RadMenuItem";
            radMenuItemHelp_About.DescriptionText = "";
            radMenuItemHelp_About.HasTwoColumnDropDown = false;
            radMenuItemHelp_About.IsMainMenuItem = false;
            radMenuItemHelp_About.Name = "radMenuItemHelp_About";
            radMenuItemHelp_About.Text = "&About SwitcherPro";
            radMenuItemHelp_About.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemHelp_About.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radMenuItemHelp_About.Click += new EventHandler(radMenuItemHelp_About_Click);
            // 
            // debugLabel
            // 
            debugLabel.AutoSize = true;
            debugLabel.Location = new Point(341, 4);
            debugLabel.Name = "debugLabel";
            debugLabel.Size = new Size(35, 13);
            debugLabel.TabIndex = 0;
            debugLabel.Text = "label1";
            // 
            // tabStrip
            // 
            tabStrip.BackColor = Color.FromArgb(191, 219, 254);
            tabStrip.Location = new Point(0, 0);
            tabStrip.Name = "tabStrip";
            tabStrip.ScrollOffsetStep = 5;
            tabStrip.Size = new Size(200, 100);
            tabStrip.TabIndex = 0;
            tabStrip.TabScrollButtonsPosition = TabScrollButtonsPosition.RightBottom;
            // 
            // splitContainer
            // 
            splitContainer.BackColor = Color.Gainsboro;
            splitContainer.BorderStyle = BorderStyle.FixedSingle;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.ForeColor = Color.Black;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(panelBar);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.BackColor = Color.Silver;
            splitContainer.Panel2.ForeColor = Color.Black;
            splitContainer.Panel2.SizeChanged += new EventHandler(splitContainer_Panel2_SizeChanged);
            splitContainer.Size = new Size(1014, 660);
            splitContainer.SplitterDistance = 200;
            splitContainer.TabIndex = 2;
            splitContainer.SplitterMoving += new SplitterCancelEventHandler(splitContainer_SplitterMoving);
            splitContainer.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
            // 
            // panelBar
            // 
            panelBar.AutoSize = true;
            panelBar.BackColor = Color.FromArgb(241, 241, 241);
            panelBar.Caption = "Default Caption";
            panelBar.CaptionTextFont = new Font("Microsoft Sans Serif", 8.25F);
            panelBar.Dock = DockStyle.Fill;
            panelBar.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            panelBar.ForeColor = Color.Black;
            panelBar.Items.AddRange(new RadItem[] {
                panelBarGroupDesignList,
                panelBarGroupPrintView,
                panelBarGroupWhatIfView,
                PanelBarGroupLibraryManager});
            panelBar.Location = new Point(0, 0);
            panelBar.Name = "panelBar";
            panelBar.RootElement.ForeColor = Color.Black;
            panelBar.Size = new Size(198, 658);
            panelBar.TabIndex = 0;
            panelBar.Text = "radPanelBar1";
            panelBar.ThemeName = "Telerik_NDW";
            panelBar.PanelBarGroupSelected += new PanelBarGroupEventHandler(panelBar_PanelBarGroupSelected);
            panelBar.SizeChanged += new EventHandler(panelBar_SizeChanged);
            // 
            // panelBarGroupDesignList
            // 
            panelBarGroupDesignList.Caption = "Design List";
            panelBarGroupDesignList.ContentPanel.BackColor = SystemColors.ControlLightLight;
            panelBarGroupDesignList.ContentPanel.CausesValidation = true;
            panelBarGroupDesignList.ContentPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            panelBarGroupDesignList.ContentPanel.ForeColor = Color.Black;
            panelBarGroupDesignList.EnableHostControlMode = true;
            panelBarGroupDesignList.Expanded = true;
            panelBarGroupDesignList.GroupCollapseExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupDesignList.GroupCollapseExplorerBarImage")));
            panelBarGroupDesignList.GroupCollapseVSImage = ((Image)(resources.GetObject("panelBarGroupDesignList.GroupCollapseVSImage")));
            panelBarGroupDesignList.GroupExpandExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupDesignList.GroupExpandExplorerBarImage")));
            panelBarGroupDesignList.GroupExpandVSImage = ((Image)(resources.GetObject("panelBarGroupDesignList.GroupExpandVSImage")));
            panelBarGroupDesignList.Name = "panelBarGroupDesignList";
            // 
            // panelBarGroupPrintView
            // 
            panelBarGroupPrintView.Caption = "Design Report";
            panelBarGroupPrintView.ContentPanel.BackColor = SystemColors.ControlLightLight;
            panelBarGroupPrintView.ContentPanel.CausesValidation = true;
            panelBarGroupPrintView.ContentPanel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            panelBarGroupPrintView.ContentPanel.ForeColor = Color.Black;
            panelBarGroupPrintView.EnableHostControlMode = true;
            panelBarGroupPrintView.GroupCollapseExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupPrintView.GroupCollapseExplorerBarImage")));
            panelBarGroupPrintView.GroupCollapseVSImage = ((Image)(resources.GetObject("panelBarGroupPrintView.GroupCollapseVSImage")));
            panelBarGroupPrintView.GroupExpandExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupPrintView.GroupExpandExplorerBarImage")));
            panelBarGroupPrintView.GroupExpandVSImage = ((Image)(resources.GetObject("panelBarGroupPrintView.GroupExpandVSImage")));
            panelBarGroupPrintView.Name = "panelBarGroupPrintView";
            // 
            // panelBarGroupWhatIfView
            // 
            panelBarGroupWhatIfView.Caption = "What If Analysis";
            panelBarGroupWhatIfView.ContentPanel.BackColor = SystemColors.ControlLightLight;
            panelBarGroupWhatIfView.ContentPanel.CausesValidation = true;
            panelBarGroupWhatIfView.ContentPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            panelBarGroupWhatIfView.ContentPanel.ForeColor = Color.Black;
            panelBarGroupWhatIfView.EnableHostControlMode = true;
            panelBarGroupWhatIfView.GroupCollapseExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupWhatIfView.GroupCollapseExplorerBarImage")));
            panelBarGroupWhatIfView.GroupCollapseVSImage = ((Image)(resources.GetObject("panelBarGroupWhatIfView.GroupCollapseVSImage")));
            panelBarGroupWhatIfView.GroupExpandExplorerBarImage = ((Image)(resources.GetObject("panelBarGroupWhatIfView.GroupExpandExplorerBarImage")));
            panelBarGroupWhatIfView.GroupExpandVSImage = ((Image)(resources.GetObject("panelBarGroupWhatIfView.GroupExpandVSImage")));
            panelBarGroupWhatIfView.Name = "panelBarGroupWhatIfView";
            // 
            // PanelBarGroupLibraryManager
            // 
            PanelBarGroupLibraryManager.Caption = "Library Manager";
            PanelBarGroupLibraryManager.ContentPanel.BackColor = SystemColors.ControlLightLight;
            PanelBarGroupLibraryManager.ContentPanel.CausesValidation = true;
            PanelBarGroupLibraryManager.ContentPanel.Font = new Font("Microsoft Sans Serif", 8.25F);
            PanelBarGroupLibraryManager.EnableHostControlMode = true;
            PanelBarGroupLibraryManager.GroupCollapseExplorerBarImage = ((Image)(resources.GetObject("PanelBarGroupLibraryManager.GroupCollapseExplorerBarImage")));
            PanelBarGroupLibraryManager.GroupCollapseVSImage = ((Image)(resources.GetObject("PanelBarGroupLibraryManager.GroupCollapseVSImage")));
            PanelBarGroupLibraryManager.GroupExpandExplorerBarImage = ((Image)(resources.GetObject("PanelBarGroupLibraryManager.GroupExpandExplorerBarImage")));
            PanelBarGroupLibraryManager.GroupExpandVSImage = ((Image)(resources.GetObject("PanelBarGroupLibraryManager.GroupExpandVSImage")));
            PanelBarGroupLibraryManager.Name = "PanelBarGroupLibraryManager";
            // 
            // radToggleButtonElement1
            // 
            radToggleButtonElement1.CanFocus = true;
            radToggleButtonElement1.IsChecked = false;
            radToggleButtonElement1.Name = "radToggleButtonElement1";
            radToggleButtonElement1.StretchVertically = false;
            radToggleButtonElement1.Text = "radToggleButtonElement1";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripStatusProductLabel,
                toolStripStatusFiller,
                StatusBarStatusLabel,
                statusStripDownloadStatusLabel,
                toolStripStatusTIName});
            statusStrip1.Location = new Point(0, 710);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1014, 22);
            statusStrip1.TabIndex = 6;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusProductLabel
            // 
            toolStripStatusProductLabel.BackColor = SystemColors.Control;
            toolStripStatusProductLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            toolStripStatusProductLabel.Name = "toolStripStatusProductLabel";
            toolStripStatusProductLabel.Size = new Size(102, 17);
            toolStripStatusProductLabel.Text = "SwitcherPro V2.0";
            // 
            // toolStripStatusFiller
            // 
            toolStripStatusFiller.Name = "toolStripStatusFiller";
            toolStripStatusFiller.Size = new Size(0, 17);
            // 
            // StatusBarStatusLabel
            // 
            StatusBarStatusLabel.BackColor = SystemColors.Control;
            StatusBarStatusLabel.Name = "StatusBarStatusLabel";
            StatusBarStatusLabel.Size = new Size(766, 17);
            StatusBarStatusLabel.Spring = true;
            // 
            // statusStripDownloadStatusLabel
            // 
            statusStripDownloadStatusLabel.BackColor = SystemColors.Control;
            statusStripDownloadStatusLabel.Name = "statusStripDownloadStatusLabel";
            statusStripDownloadStatusLabel.Size = new Size(77, 17);
            statusStripDownloadStatusLabel.Text = "Downloading   ";
            statusStripDownloadStatusLabel.Visible = false;
            // 
            // toolStripStatusTIName
            // 
            toolStripStatusTIName.BackColor = SystemColors.Control;
            toolStripStatusTIName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            toolStripStatusTIName.Image = ((Image)(resources.GetObject("toolStripStatusTIName.Image")));
            toolStripStatusTIName.Name = "toolStripStatusTIName";
            toolStripStatusTIName.Size = new Size(131, 17);
            toolStripStatusTIName.Text = "Example Corp";
            toolStripStatusTIName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.LightGray;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new Size(20, 20);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolstripbutton_PDW,
                toolStripSeparatorPDW,
                toolStripButton_NDWSI,
                toolStripButton_NDWAI,
                toolStripButton_NDWPN,
                toolStripButton_NDWCopyEVM,
                toolStripSeparator_print,
                toolStripButton_print,
                toolStripSeparator_OrderSamples,
                toolStripButton_OrderSamples,
                toolStripButton_orderEVM,
                toolStripSeparator1,
                toolStripButton_Help});
            toolStrip1.Location = new Point(0, 23);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(4, 0, 5, 0);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(1014, 27);
            toolStrip1.TabIndex = 7;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolstripbutton_PDW
            // 
            toolstripbutton_PDW.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolstripbutton_PDW.Image = Resources.switcherpro_toolbar_design_wizard;
            toolstripbutton_PDW.ImageTransparentColor = Color.Magenta;
            toolstripbutton_PDW.Name = "toolstripbutton_PDW";
            toolstripbutton_PDW.Size = new Size(24, 24);
            toolstripbutton_PDW.Text = "toolstripbutton_PDW";
            toolstripbutton_PDW.ToolTipText = "Power Design Wizard";
            toolstripbutton_PDW.Click += new EventHandler(toolstripbutton_PDW_Click);
            // 
            // toolStripSeparatorPDW
            // 
            toolStripSeparatorPDW.Margin = new Padding(5, 0, 0, 0);
            toolStripSeparatorPDW.Name = "toolStripSeparatorPDW";
            toolStripSeparatorPDW.Padding = new Padding(10, 0, 10, 0);
            toolStripSeparatorPDW.Size = new Size(6, 27);
            // 
            // toolStripButton_NDWSI
            // 
            toolStripButton_NDWSI.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_NDWSI.Image = Resources.switcherpro_toolbar_new_design_simple;
            toolStripButton_NDWSI.ImageTransparentColor = Color.Magenta;
            toolStripButton_NDWSI.Margin = new Padding(5, 1, 2, 1);
            toolStripButton_NDWSI.Name = "toolStripButton_NDWSI";
            toolStripButton_NDWSI.Size = new Size(24, 25);
            toolStripButton_NDWSI.Text = "toolStripButton_NDWSI";
            toolStripButton_NDWSI.ToolTipText = "New Design Wizard (Simple Inputs)";
            toolStripButton_NDWSI.Click += new EventHandler(toolStripButton_NDWSI_Click);
            // 
            // toolStripButton_NDWAI
            // 
            toolStripButton_NDWAI.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_NDWAI.Image = Resources.switcherpro_toolbar_new_design_advanced;
            toolStripButton_NDWAI.ImageTransparentColor = Color.Magenta;
            toolStripButton_NDWAI.Margin = new Padding(7, 1, 0, 2);
            toolStripButton_NDWAI.Name = "toolStripButton_NDWAI";
            toolStripButton_NDWAI.Size = new Size(24, 24);
            toolStripButton_NDWAI.Text = "toolStripButton_NDWAI";
            toolStripButton_NDWAI.ToolTipText = "New Design Wizard (Advanced Inputs)";
            toolStripButton_NDWAI.Click += new EventHandler(toolStripButton_NDWAI_Click);
            // 
            // toolStripButton_NDWPN
            // 
            toolStripButton_NDWPN.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_NDWPN.Image = Resources.switcherpro_toolbar_new_design_partnumber;
            toolStripButton_NDWPN.ImageTransparentColor = Color.Magenta;
            toolStripButton_NDWPN.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_NDWPN.Name = "toolStripButton_NDWPN";
            toolStripButton_NDWPN.Size = new Size(24, 24);
            toolStripButton_NDWPN.Text = "toolStripButton_NDWPN";
            toolStripButton_NDWPN.ToolTipText = "New Design Wizard (Part Number)";
            toolStripButton_NDWPN.Click += new EventHandler(toolStripButton_NDWPN_Click);
            // 
            // toolStripButton_NDWCopyEVM
            // 
            toolStripButton_NDWCopyEVM.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_NDWCopyEVM.Image = Resources.switcherpro_toolbar_duplicate_evm_design;
            toolStripButton_NDWCopyEVM.ImageTransparentColor = Color.Magenta;
            toolStripButton_NDWCopyEVM.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_NDWCopyEVM.Name = "toolStripButton_NDWCopyEVM";
            toolStripButton_NDWCopyEVM.Size = new Size(24, 24);
            toolStripButton_NDWCopyEVM.Text = "toolStripButton_NDWCopyEVM";
            toolStripButton_NDWCopyEVM.ToolTipText = "New Design Wizard (EVM Design)";
            toolStripButton_NDWCopyEVM.Click += new EventHandler(toolStripButton_NDWCopyEVM_Click);
            // 
            // toolStripSeparator_print
            // 
            toolStripSeparator_print.Margin = new Padding(5, 0, 0, 0);
            toolStripSeparator_print.Name = "toolStripSeparator_print";
            toolStripSeparator_print.Size = new Size(6, 27);
            toolStripSeparator_print.Visible = false;
            // 
            // toolStripButton_print
            // 
            toolStripButton_print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_print.Image = Resources.switcherpro_toolbar_print;
            toolStripButton_print.ImageTransparentColor = Color.Magenta;
            toolStripButton_print.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_print.Name = "toolStripButton_print";
            toolStripButton_print.Size = new Size(24, 24);
            toolStripButton_print.Text = "toolStripButton_print";
            toolStripButton_print.Visible = false;
            toolStripButton_print.Click += new EventHandler(toolStripButton_print_Click);
            // 
            // toolStripSeparator_OrderSamples
            // 
            toolStripSeparator_OrderSamples.Margin = new Padding(5, 0, 0, 0);
            toolStripSeparator_OrderSamples.Name = "toolStripSeparator_OrderSamples";
            toolStripSeparator_OrderSamples.Size = new Size(6, 27);
            // 
            // toolStripButton_OrderSamples
            // 
            toolStripButton_OrderSamples.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_OrderSamples.Image = Resources.switcherpro_toolbar_buy_samples_part;
            toolStripButton_OrderSamples.ImageTransparentColor = Color.Magenta;
            toolStripButton_OrderSamples.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_OrderSamples.Name = "toolStripButton_OrderSamples";
            toolStripButton_OrderSamples.Size = new Size(24, 24);
            toolStripButton_OrderSamples.Text = "toolStripButton_OrderSamples";
            toolStripButton_OrderSamples.ToolTipText = "Order Samples";
            toolStripButton_OrderSamples.Click += new EventHandler(toolStripButton_OrderSamples_Click);
            // 
            // toolStripButton_orderEVM
            // 
            toolStripButton_orderEVM.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_orderEVM.Image = Resources.switcherpro_toolbar_buy_samples_evm;
            toolStripButton_orderEVM.ImageTransparentColor = Color.Magenta;
            toolStripButton_orderEVM.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_orderEVM.Name = "toolStripButton_orderEVM";
            toolStripButton_orderEVM.Size = new Size(24, 24);
            toolStripButton_orderEVM.Text = "toolStripButton_orderEVM";
            toolStripButton_orderEVM.ToolTipText = "Order EVM";
            toolStripButton_orderEVM.Click += new EventHandler(toolStripButton_orderEVM_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Margin = new Padding(5, 0, 0, 0);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 27);
            // 
            // toolStripButton_Help
            // 
            toolStripButton_Help.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton_Help.Image = Resources.switcherpro_toolbar_help;
            toolStripButton_Help.ImageTransparentColor = Color.Magenta;
            toolStripButton_Help.Margin = new Padding(5, 1, 0, 2);
            toolStripButton_Help.Name = "toolStripButton_Help";
            toolStripButton_Help.Size = new Size(24, 24);
            toolStripButton_Help.Text = "toolStripButton_Help";
            toolStripButton_Help.ToolTipText = "Help";
            toolStripButton_Help.Click += new EventHandler(toolStripButton_Help_Click);
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(255, 224, 192);
            panel1.Controls.Add(splitContainer);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 50);
            panel1.Name = "panel1";
            panel1.Size = new Size(1014, 660);
            panel1.TabIndex = 8;
            // 
            // radMenuSeparatorItem3
            // 
            radMenuSeparatorItem3.AutoSize = false;
            radMenuSeparatorItem3.Bounds = new Rectangle(0, 44, 79, 1);
            radMenuSeparatorItem3.Class = "RadMenuItem";
            radMenuSeparatorItem3.HasTwoColumnDropDown = false;
            radMenuSeparatorItem3.IsMainMenuItem = false;
            radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
            radMenuSeparatorItem3.PositionOffset = new SizeF(26F, 0F);
            radMenuSeparatorItem3.SweepAngle = 0;
            radMenuSeparatorItem3.Text = "New item";
            // 
            // radMenuItem2
            // 
            radMenuItem2.Class = "RadMenuItem";
            radMenuItem2.DescriptionText = "";
            radMenuItem2.HasTwoColumnDropDown = false;
            radMenuItem2.IsMainMenuItem = false;
            radMenuItem2.Name = "radMenuItem2";
            radMenuItem2.Text = "Print";
            radMenuItem2.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItem2.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItemOnlineTools_TIHome
            // 
            radMenuItemOnlineTools_TIHome.Class = "RadMenuItem";
            radMenuItemOnlineTools_TIHome.DescriptionText = "";
            radMenuItemOnlineTools_TIHome.HasTwoColumnDropDown = false;
            radMenuItemOnlineTools_TIHome.IsMainMenuItem = false;
            radMenuItemOnlineTools_TIHome.Name = "radMenuItemOnlineTools_TIHome";
            radMenuItemOnlineTools_TIHome.Padding = new Padding(0);
            radMenuItemOnlineTools_TIHome.Text = "EVTARIX Home Page";
            radMenuItemOnlineTools_TIHome.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItemOnlineTools_TIHome.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuItem5
            // 
            radMenuItem5.Class = "RadMenuItem";
            radMenuItem5.DescriptionText = "";
            radMenuItem5.HasTwoColumnDropDown = false;
            radMenuItem5.IsMainMenuItem = false;
            radMenuItem5.Name = "radMenuItem5";
            radMenuItem5.Padding = new Padding(0);
            radMenuItem5.Text = "EVTARIX Home Page";
            radMenuItem5.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItem5.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radMenuComboItem1
            // 
            radMenuComboItem1.Class = "RadMenuItem";
            radMenuComboItem1.ComboBoxElement.ArrowButtonMinWidth = 16;
            radMenuComboItem1.ComboBoxElement.Margin = new Padding(20, 0, 0, 0);
            radMenuComboItem1.ComboBoxElement.MaxSize = new Size(150, 0);
            radMenuComboItem1.ComboBoxElement.MinSize = new Size(150, 17);
            radMenuComboItem1.HasTwoColumnDropDown = false;
            radMenuComboItem1.IsMainMenuItem = false;
            radMenuComboItem1.Name = "radMenuComboItem1";
            radMenuComboItem1.Text = "New item";
            ((RadComboBoxElement)(radMenuComboItem1.GetChildAt(1).GetChildAt(1))).Margin = new Padding(20, 0, 0, 0);
            ((RadComboBoxElement)(radMenuComboItem1.GetChildAt(1).GetChildAt(1))).MinSize = new Size(150, 17);
            ((RadComboBoxElement)(radMenuComboItem1.GetChildAt(1).GetChildAt(1))).MaxSize = new Size(150, 0);
            // 
            // radMenuItem1
            // 
            radMenuItem1.Class = "RadMenuItem";
            radMenuItem1.DescriptionText = "";
            radMenuItem1.HasTwoColumnDropDown = false;
            radMenuItem1.IsMainMenuItem = false;
            radMenuItem1.Name = "radMenuItem1";
            radMenuItem1.Text = "New item";
            radMenuItem1.TextImageRelation = TextImageRelation.ImageBeforeText;
            radMenuItem1.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            // 
            // radThemeManager1
            // 
            themeSource1.ThemeLocation = "~\\ThemeControls\\TelerikTheme_NewDesignWizard.xml";
            radThemeManager1.LoadedThemes.AddRange(new ThemeSource[] {
                themeSource1});
            // 
            // appUpdater1
            // 
            appUpdater1.AutoFileLoad = true;
            appUpdater1.ChangeDetectionMode = ChangeDetectionModes.InstallerManifestCheck;
            appUpdater1.InstallerCheckSum = null;
            appUpdater1.InstallerServerVersion = null;
            appUpdater1.Poller.AutoStart = false;
            appUpdater1.Poller.DownloadOnDetection = false;
            appUpdater1.Poller.PollInterval = 12000;
            appUpdater1.TemporaryDownloadedLocation = null;
            appUpdater1.OnUpdateComplete += new AppUpdater.UpdateCompleteEventHandler(appUpdater1_OnUpdateComplete);
            appUpdater1.OnDownStatusUpdated += new AppUpdater.DownStatusUpdatedEventHandler(appUpdater1_OnDownStatusUpdated);
            // 
            // MainWnd
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(1014, 732);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Controls.Add(statusStrip1);
            Controls.Add(mainMenu);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            Name = "MainWnd";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SwitcherPro Desktop - Example Corp";
            Load += new EventHandler(MainWnd_Load);
            Shown += new EventHandler(MainWnd_Shown);
            FormClosing += new FormClosingEventHandler(MainWnd_FormClosing);
            HelpRequested += new HelpEventHandler(MainWnd_HelpRequested);
            KeyDown += new KeyEventHandler(MainWnd_KeyDown);
            ((ISupportInitialize)(mainMenu)).EndInit();
            ((ISupportInitialize)(tabStrip)).EndInit();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(panelBar)).EndInit();
            panelBar.ResumeLayout(false);
            panelBar.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(appUpdater1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Statup Installations

        /// <summary>
        /// Startup update flow. A previously downloaded installer that is present, not older than
        /// this build and matches its stored SHA-256 is offered for install. Otherwise the stored
        /// installer settings are cleared and the server is asked for a newer version. Any
        /// exception is only logged, so startup continues.
        /// </summary>
        private void CheckForNewInstallations()
        {
            try
            {
                //Check for any new updates available on the server and Download it.
                if (MsiFileExistsAndIsHigherVersion())
                {
                    // The stored checksum is the one recorded when that installer was downloaded.
                    if (!IsMsiFileCorrupted(Settings.Default.MSI_FILE_FULLPATH, Settings.Default.MSI_CHECKSUM))
                    {
                        // Declining leaves the stored installer settings as they are and skips the
                        // server check for this run.
                        if (GetUserPermissionForInstallation() == DialogResult.Yes)
                        {
                            LaunchMsiInstaller();
                        }
                    }
                    else
                    {
                        // The settings of a corrupted file are cleared before the server is asked,
                        // so the old path is not reused.
                        ClearMSIProperties();
                        TryDownload();
                    }
                }
                else
                {
                    ClearMSIProperties();
                    TryDownload();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; no dialog is shown, and the startup sequence goes on
                // to the wizard step.
                EventLogWriter.WriteToELog("SwitcherProDT", ex.Message);
            }
        }
        
        /// <summary>
        /// Returns true only when the server reports a newer version and the user accepts the
        /// download. A failed server check counts as no new version.
        /// </summary>
        private bool TryDownload()
        {
            if (NewVersionExistsOnTheServer())
            {
                string msiInstallerFileSaveLocation = "";
                // The location starts empty and is filled in from the dialog.
                if (AskForDownload(appUpdater1.WhatsNew, ref msiInstallerFileSaveLocation) == DialogResult.Yes)
                {
                    // The settings are recorded and the download is started before tracking, so a
                    // tracking failure cannot hold up the download.
                    UpdateMsiPropertiesAndDownloadNewInstaller(msiInstallerFileSaveLocation);
                    TrackDownload();
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reports the upgrade to the analytics service. Any failure here is logged and never
        /// blocks the download or the install.
        /// </summary>
        private void TrackDownload()
        {
            // The running build's version becomes the value reported as the version being upgraded
            // from.
            Version swVersion = Assembly.GetExecutingAssembly().GetName().Version;
            Version downloadedVersion;
            //Attempt to track the statistic, if there is a problem, don't prevent launch of the MSI
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
                // This always reads the production UpdateURL, even when the constructor chose the
                // QA URL for the updater. DTD processing and external resolution are turned off
                // for this read.
                using (XmlReader reader = XmlReader.Create(ConfigurationManager.AppSettings["UpdateURL"], readerSettings))
                {
                    xmldoc.Load(reader);
                }
                // GetElementsByTagName searches the whole manifest, not only the root's children.
                XmlNodeList xmlnList = xmldoc.GetElementsByTagName("InstallerVersion");
                // Takes the first InstallerVersion element. If there is none, this throws into the
                // catch below.
                downloadedVersion = new Version(xmlnList[0].InnerText);

                // The analytics tracker is filled in field by field and sent once by track.
                com.omniture.AppMeasurement s_code = new com.omniture.AppMeasurement();
                s_code.account = "YOUR_ANALYTICS_ACCOUNT";
                s_code.debugTracking = false;
                s_code.pageName = @"SwitcherProDesktopUpdate";
                s_code.pageURL = ConfigurationManager.AppSettings["UpdateURL"];
                s_code.charSet = @"UTF-8";
                s_code.currencyCode = @"USD";
                s_code.visitorNamespace = @"YOUR_VISITOR_NAMESPACE";
                s_code.trackingServer = @"analytics.example";
                s_code.eVar11 = @"SwitcherPro Desktop";
                s_code.eVar12 = @"Downloaded the latest version";
                s_code.eVar13 = @"Offline";
                // This later assignment replaces the eVar12 text set two lines above with the
                // "Upgrading from" text, which carries the running version, for example 2.1.0.5.
                s_code.eVar12 = String.Format("Upgrading from SwitcherPro Desktop {0}", swVersion.ToString());
                // Carries the version read from the server manifest, for example 2.2.0.0.
                s_code.eVar20 = String.Format("SwitcherPro Desktop {0}", downloadedVersion.ToString());
                s_code.events = "event8";
                s_code.linkTrackVars = "eVar11,eVar12,eVar13,eVars12,eVars20,events";
                s_code.linkTrackEvents = "event8";
                s_code.track();
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToELog("SwitcherProDT", "Failed to track the update. " + ex.Message);
            }
        }

        /// <summary>
        /// Process.Kill ends this process without running FormClosing or saving anything. The
        /// one-second sleep gives the started installer time to launch first.
        /// </summary>
        private void LaunchMsiInstaller()
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            // With the default shell execute, the file is opened through its registered handler
            // rather than run as an executable.
            psi.FileName = new FileInfo(Settings.Default.MSI_FILE_FULLPATH).FullName;
            var process = new Process();
            process.StartInfo = psi;
            // The installer's process is not awaited.
            process.Start();
            Thread.Sleep(1000);
            Process.GetCurrentProcess().Kill();
        }

        private DialogResult GetUserPermissionForInstallation()
        {
            // Both callers start the installer only on a Yes result.
            var dlg = new InstallNow();
            return dlg.ShowDialog();
        }

        /// <summary>
        /// The settings are updated before the download starts, so OnUpdateComplete copies the
        /// finished download to this path and checks it against this checksum.
        /// </summary>
        private void UpdateMsiPropertiesAndDownloadNewInstaller(string msiInstallerFileSaveLocation)
        {
            // The version and checksum come from appUpdater1 as the preceding CheckForUpdates call
            // left them.
            UpdateMsiProperties(msiInstallerFileSaveLocation, appUpdater1.InstallerServerVersion,
                                appUpdater1.InstallerCheckSum);
            try
            {
                // A stale file at the target path is removed first. A failure to delete is logged,
                // and the download is still started.
                if (File.Exists(msiInstallerFileSaveLocation))
                {
                    File.Delete(msiInstallerFileSaveLocation);
                }
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToELog("SwitcherProDT", ex.Message);
                EventLogWriter.WriteToELog("SwitcherProDT", "Failed to delete the file the file where the new MSI will be downloaded and overwritten");
            }
            try
            {
                // Start only begins the download; progress and the result arrive later through
                // OnDownStatusUpdated and OnUpdateComplete. This is the only place in this class
                // that starts the downloader, which the constructor stopped.
                appUpdater1.Downloader.Start();
            }
            catch (Exception ex)
            {
                EventLogWriter.WriteToELog("SwitcherProDT", ex.Message);
            }
        }

        private void UpdateMsiProperties(String msiFileSavedLocation, string msiInstallerVersion, string checkSum)
        {
            // This only changes the in-memory settings. Nothing in this method calls Save.
            Settings.Default.MSI_FILE_FULLPATH = msiFileSavedLocation;
            Settings.Default.MSI_INSTALLER_VERSION = msiInstallerVersion;
            Settings.Default.MSI_CHECKSUM = checkSum;
        }

        private DialogResult AskForDownload(string whatsNew, ref string saveToLocation)
        {
            // TopMost keeps the prompt above the main window. The chosen save path comes back
            // through the ref parameter even when the user declines.
            var dlg = new NewVersionDetected(whatsNew) {TopMost = true};
            dlg.ShowDialog();
            saveToLocation = dlg.InstallerFileSavetoLocation;
            return dlg.DialogResult;
        }

        private bool MsiFileExistsAndIsHigherVersion()
        {
            // Returns false for an empty path, or for a path whose file no longer exists, before
            // the stored version string is parsed.
            if (String.IsNullOrEmpty(Settings.Default.MSI_FILE_FULLPATH.Trim())) return false;

            var fullPathToMsiFile = Settings.Default.MSI_FILE_FULLPATH.Trim();
            if (!File.Exists(fullPathToMsiFile)) return false;

            var msiInstallerVersionOnLocalMachine = new Version(Settings.Default.MSI_INSTALLER_VERSION);
            var applicationVersion = Assembly.GetExecutingAssembly().GetName().Version;

            if (applicationVersion <= msiInstallerVersionOnLocalMachine)
                return true;

            return false;
        }

        private string ComputeChecksumSHA256(string fileName)
        {
            // Trimming a null name throws before the empty check is reached.
            fileName = fileName.Trim();
            // A name that is blank after trimming gives null instead of opening a file.
            if (String.IsNullOrEmpty(fileName)) return null;
            using (var stream = File.OpenRead(fileName))
            {
                var sha = new SHA256Managed();

                // The hash is 32 bytes, computed over the whole stream.
                byte[] checksum = sha.ComputeHash(stream);

                // Produces 64 uppercase hex characters with the dashes removed, e.g. "A1B2…". The
                // comparison in IsMsiFileCorrupted ignores case.
                return BitConverter.ToString(checksum).Replace("-", String.Empty);
            }
        }

        private bool IsMsiFileCorrupted(string filePath, string checkSum)
        {
            // FileInfo turns a relative path into a full one before hashing.
            var file = new FileInfo(filePath);
           
            var computedCheckSum = ComputeChecksumSHA256(file.FullName);
            // Any difference between the stored and computed checksums is treated as corruption,
            // and the installer is not offered.
            if (checkSum.ToLower() == computedCheckSum.ToLower())
                return false;
            return true;
        }

        private void ClearMSIProperties()
        {
            // Clearing the path makes MsiFileExistsAndIsHigherVersion return false at its first
            // check.
            Settings.Default.MSI_FILE_FULLPATH = String.Empty;
            Settings.Default.MSI_CHECKSUM = String.Empty;
            Settings.Default.MSI_INSTALLER_VERSION = "0.0.0.0";
        }

        private bool NewVersionExistsOnTheServer()
        {
            try
            {
                // Right after this returns true, TryDownload reads WhatsNew,
                // InstallerServerVersion and InstallerCheckSum from appUpdater1.
                return appUpdater1.CheckForUpdates();
            }
            catch (Exception ex)
            {

                // A failed check, such as an unreachable update URL, is logged and reported as no
                // new version.
                EventLogWriter.WriteToELog("SwitcherProDT", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
