/*
 * Migrates a SwitcherPro design database so that design elements are referenced by GUID instead of
 * integer ID. The work runs on a background thread, and a status window can poll its progress. The
 * worker adds GUID columns and removes cross-references of designs marked for deletion. It then
 * loads each part class from both the SwitcherPro database and the parts library into DataTables
 * and gives every row two hash fingerprints built from shared column lists. Virtual resistors and
 * capacitors get fresh GUIDs, and other referenced elements are matched to library parts by
 * fingerprint or part number; each match writes DesignElementInformation and repoints
 * DesignElementXref. Embedded SQL scripts then finish the schema, and a VistaDB file is packed.
 * The step methods share the DataTable fields and depend on the call order in StartIn_Thread.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using VistaDB.Provider;
using System.Configuration;
using VistaDB.DDA;
using System.Text.RegularExpressions;

namespace DataConversion
{
    /// <summary>
    /// An instance serves one run. Filling a field table appends rows, and
    /// ComputeElementHashCodeValue adds its cs_ columns to the table, which throws
    /// DuplicateNameException the second time. Running the conversion twice on the same instance
    /// therefore fails at the first load.
    /// </summary>
    public class ConvertSwitcherProDesignElementXRefToUseGUIDs
    {

        //DataTables to load from SwitcherPro
        private DataTable SwitcherProDesignXrefTable = new DataTable();//This represents the DesignElementXRef table

        /// <summary>
        /// Filled by PopulateSwitcherProCapacitors and keyed by the integer ID column.
        /// FindTheElement finds a design's capacitor here by ID and then searches
        /// PartsLibraryCapacitors, whose rows carry a GUID column in place of ID.
        /// </summary>
        public DataTable SwitcherProCapacitors = new DataTable();
        /// <summary>
        /// Library counterpart of SwitcherProCapacitors. Its GUID column supplies the value written
        /// to DesignElementXref when a SwitcherPro capacitor is matched.
        /// </summary>
        public DataTable PartsLibraryCapacitors = new DataTable();

        /// <summary>
        /// Same SwitcherPro/library pairing for inductors. Both tables are fingerprinted with
        /// InductorColumnsForHashing, so their cs_ values can be compared.
        /// </summary>
        public DataTable SwitcherProInductors = new DataTable();
        public DataTable PartsLibraryInductors = new DataTable();

        /// <summary>
        /// Diode pair. The rows also carry DiodeTypeName, which is part of the property
        /// fingerprint.
        /// </summary>
        public DataTable SwitcherProDiodes = new DataTable();
        public DataTable PartsLibraryDiodes = new DataTable();

        /// <summary>
        /// Mosfet pair, used for both the MosFET and InternalMosFET type names in
        /// UpdateDesignElementXRefTable.
        /// </summary>
        public DataTable SwitcherProMosfets = new DataTable();
        public DataTable PartsLibraryMosfets = new DataTable();

        /// <summary>
        /// Controller pair. Controller properties are joined by ElementID on the SwitcherPro side
        /// and by GUID on the library side.
        /// </summary>
        public DataTable SwitcherProControllers = new DataTable();
        public DataTable PartsLibraryControllers = new DataTable();

        /// <summary>
        /// Virtual resistors and capacitors have no library counterpart. These tables hold both
        /// GUID and ID, are loaded only after AssignGUIDsToVirtualElementsInSwitcherPro has written
        /// the GUIDs, and are never fingerprinted, because lookups into them are by ID only.
        /// </summary>
        public DataTable SwitcherProVirtualResistors = new DataTable();
        public DataTable SwitcherProVirtualCapacitors = new DataTable();

        //View queries to retrieve elements from SwitcherPro
        //-----------------------------------------------------
        private static string Elements_x = " Elements.ElementPartNumber, Elements.ElementNotRecommendForNewDesign, Elements.ElementValue, Elements.ElementSimpleDescription ";
        /// <summary>
        /// The aliases here, such as PackageID, PackageName, RegionID, MountTypeName and
        /// ManufacturerName, are the column names read by the hash column arrays and by the
        /// virtual-element insert in UpdateDesignElementXRefTable. Renaming an alias means changing
        /// those lookups too.
        /// </summary>
        private static string Packages_x = "Packages.ID as PackageID, Packages.Name as PackageName, Packages.Area, Packages.Height, Packages.TypicalWorstCaseLoss, Packages.PinCount, Packages.TemperatureAmbMin, Packages.TemperatureAmbMax";
        private static string Regions_x = "Regions.ID as RegionID,Regions.Name as RegionName";
        private static string MountTypes_x = "MountTypes.ID as MountTypeID, MountTypes.Name as MountTypeName";
        private static string ElementTypes_x = "ElementTypes.Name as ElementTypeName";
        private static string Manufacturers_x = "Manufacturers.ID as ManufacturerID, Manufacturers.Name as ManufacturerName";

        //From element properties table
        private static string Capacitor_x = "CapacitorVoltageRating, CapacitorIsStandard, CapacitorESL, CapacitorACCurrentRating, CapacitorMinESR, CapacitorMaxESR, CapacitorTolerance, CapacitorTanP";
        /// <summary>
        /// Property fragments are appended without a table prefix, so each listed column name must
        /// exist in only one of the joined tables, or the query becomes ambiguous.
        /// </summary>
        private static string Inductor_x = "InductorDCR, InductorSATCurrentRating, InductorRMSCurrentRating";
        private static string Diode_x = "DiodeNumChannels, DiodeVoltageForward0, DiodeVoltageForward,DiodeCurrentForward, DiodeLeakageCurrent, DiodeBreakdownVoltage, DiodeTimeSwitching, DiodeReverseRecoveryCharge, DiodeRJunctionCase, DiodePowerDissipationMax, DiodeJunctionCapacitance";
        private static string Mosfets_x = "MosfetIsNType, MosfetNumChannels, MosfetBreakDownVoltage, MosfetForwardCurrentRating, MosfetRDSon2_5, MosfetRDSon4_5, MosfetRDSon10, MosfetRJunctionAmbient, MosfetRJunctionCase, MosfetPowerDissipationMax, MosfetGateCharge, MosfetGateDrainCharge, MosfetGateSourceCharge, MosfetSwitchCharge,  MosfetThresholdVoltage, MosfetGateResistance, MosfetCapacitanceOutput, MosfetReverseRecoveryCharge, MosfetForwardTransconductance";
        private static string Controller_x = "VoutMax, VinMax, IoutMax, IoutMin, VinMin, VinMax";

        //With the GUID columns.. 

        private string sql_CapacitorsView_SwitcherPro =
            "select Elements.ID," +
            Elements_x + "," +
            Packages_x + ","+
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", CapacitorSubTypes.SubTypeName as CapacitorSubTypeName , " +
            Capacitor_x +
            " from Elements " +
            " inner join CapacitorProperties on CapacitorProperties.ID = Elements.ID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID" +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID " +
            "inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            "inner join ElementTypes on ElementTypes.ID = Elements.ElementType " +
            "inner join CapacitorSubTypes on CapacitorProperties.CapacitorSubTypeID = CapacitorSubTypes.ID " +
            "where ElementTypes.Name != 'VirtualCapacitor'";

        /// <summary>
        /// The library view selects Elements.GUID instead of ID and joins the property table on
        /// GUID. The SwitcherPro capacitor view excludes VirtualCapacitor rows, so virtual
        /// capacitors reach the conversion only through SwitcherProVirtualCapacitors.
        /// </summary>
        private string sql_CapacitorsView_PartsLibrary =
            "select Elements.GUID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", CapacitorSubTypes.SubTypeName as CapacitorSubTypeName , " +
            Capacitor_x +
            " from Elements " +
            " inner join CapacitorProperties on CapacitorProperties.GUID = Elements.GUID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID" +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID " +
            "inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            "inner join ElementTypes on ElementTypes.ID = Elements.ElementType " +
            "inner join CapacitorSubTypes on CapacitorProperties.CapacitorSubTypeID = CapacitorSubTypes.ID";

        /// <summary>
        /// Each paired SwitcherPro and library view differs only in the key column (ID or GUID) and
        /// the property join column. Both sides therefore yield the same column names, which
        /// BuildHashString needs.
        /// </summary>
        private string sql_InductorsView_SwitcherPro =
           "select Elements.ID," +
           Elements_x + "," +
           Packages_x + "," +
           Regions_x + "," +
           MountTypes_x + "," +
           ElementTypes_x + "," +
           Manufacturers_x + "," +
           Inductor_x +
           " from Elements " +
           " inner join InductorProperties on InductorProperties.ID = Elements.ID " +
           "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
           " inner join Packages on Elements.ElementPackageID = Packages.ID " +
           " inner join Regions on Regions.ID = Packages.RegionID" +
           " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
           " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        private string sql_InductorsView_PartsLibrary =
         "select Elements.GUID," +
         Elements_x + "," +
         Packages_x + "," +
         Regions_x + "," +
         MountTypes_x + "," +
         ElementTypes_x + "," +
         Manufacturers_x + ", " +
         Inductor_x +
         " from Elements " +
         " inner join InductorProperties on InductorProperties.GUID = Elements.GUID " +
         "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
         " inner join Packages on Elements.ElementPackageID = Packages.ID " +
         " inner join Regions on Regions.ID = Packages.RegionID" +
         " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
         " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        /// <summary>
        /// DiodeTypeName comes from the DiodeTypes join, so a diode row without a matching type row
        /// is dropped by the inner join.
        /// </summary>
        private string sql_DiodesView_SwitcherPro =
            "select Elements.ID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", " +
            Diode_x +
            ", DiodeTypes.Typename as DiodeTypeName " +
            "from Elements " +
            " inner join DiodeProperties on DiodeProperties.ID = Elements.ID " +
            " inner join DiodeTypes on DiodeTypes.ID = DiodeProperties.DiodeTypeID " + 
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID" +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        private string sql_DiodesView_PartsLibrary =
        "select  Elements.GUID," +
        Elements_x + "," +
        Packages_x + "," +
        Regions_x + "," +
        MountTypes_x + "," +
        ElementTypes_x + "," +
        Manufacturers_x + ", " +
        Diode_x +
        ", DiodeTypes.Typename as DiodeTypeName " +
        "from Elements " +
        " inner join DiodeProperties on DiodeProperties.GUID = Elements.GUID " +
        " inner join DiodeTypes on DiodeTypes.ID = DiodeProperties.DiodeTypeID " +
        "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
        " inner join Packages on Elements.ElementPackageID = Packages.ID " +
        " inner join Regions on Regions.ID = Packages.RegionID" +
        " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
        " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        /// <summary>
        /// Mosfet properties come from MosfetsProperties, joined on the same key that the view
        /// selects from Elements.
        /// </summary>
        private string sql_MosfetsView_SwitcherPro =
            "select Elements.ID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", " +
            Mosfets_x +
            " from Elements " +
            " inner join MosfetsProperties on MosfetsProperties.ID = Elements.ID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID" +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        private string sql_MosfetsView_PartsLibrary =
            "select  Elements.GUID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", " +
            Mosfets_x +
            " from Elements " +
            " inner join MosfetsProperties on MosfetsProperties.GUID = Elements.GUID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID" +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";


        /// <summary>
        /// In SwitcherPro the controller property table links by ElementID, while the library
        /// version below links by GUID.
        /// </summary>
        private string sql_ControllersView_SwitcherPro =
            "select Elements.ID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", " +
            Controller_x +
            " from Elements " +
            " inner join ControllerProperties on ControllerProperties.ElementID = Elements.ID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID" +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        private string sql_ControllersView_PartsLibrary =
            "select Elements.GUID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x + ", " +
            Controller_x +
            " from Elements " +
            " inner join ControllerProperties on ControllerProperties.GUID = Elements.GUID " +
            "Inner join Manufacturers on  Manufacturers.ID = Elements.ElementManufacturerID " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Regions on Regions.ID = Packages.RegionID" +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID" +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType";

        /// <summary>
        /// The virtual views read Elements.GUID from SwitcherPro itself, so they return the new
        /// keys only after GUIDs have been assigned. Rows are picked by element type name instead
        /// of a property-table join.
        /// </summary>
        private string sql_VirtualResistorView_SwitcherPro =
            "select Elements.GUID, Elements.ID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x +
            " from Elements " +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Manufacturers on Elements.ElementManufacturerID = Manufacturers.ID " +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            "inner join Regions on Packages.RegionID = Regions.ID " +
            "where ElementTypes.Name = 'VirtualResistor'";

        /// <summary>
        /// The virtual capacitor view picks exactly the rows that the SwitcherPro capacitor view
        /// excludes by type name.
        /// </summary>
        private string sql_VirtualCapacitorView_SwitcherPro =
            "select Elements.GUID, Elements.ID," +
            Elements_x + "," +
            Packages_x + "," +
            Regions_x + "," +
            MountTypes_x + "," +
            ElementTypes_x + "," +
            Manufacturers_x +
            " from Elements " +
            " inner join ElementTypes on ElementTypes.ID = Elements.ElementType " +
            " inner join Packages on Elements.ElementPackageID = Packages.ID " +
            " inner join Manufacturers on Elements.ElementManufacturerID = Manufacturers.ID " +
            " inner join MountTypes on MountTypes.ID = Packages.MountTypeID " +
            "inner join Regions on Packages.RegionID = Regions.ID " +
            "where ElementTypes.Name = 'VirtualCapacitor'";

        //String Not To be included in hash table calculation
        private string sql_DeleteUnUsedDesignsInSwitcherPro = "Delete from DesignElementXRef where DesignID in  "+
        "(select ID from Designs where markedfordeletion is not null)";
        /// <summary>
        /// Returns one row per distinct element and type, so an element used by many designs is
        /// visited once by UpdateDesignElementXRefTable, whose UPDATE then rewrites every
        /// cross-reference row with that ElementID. The inner joins leave out cross-references
        /// whose element or type row does not exist.
        /// </summary>
        private string sql_SwitcherProDesignElementXRef = "select distinct DE.ElementID, ET.Name as ElementTypeName, ET.ID as ElementTypeID from DesignElementXRef DE " +
        "inner join Elements E on DE.ElementID = E.ID " +
        "inner join ElementTypes ET on ET.ID = E.ElementType";
       
        //
        //Collection of fields stored here to facilitate generation
        //of the Hash string for each one of the worker data tables.
        public string[] ElementColumnsForHashing = { "ElementPartNumber", "ElementValue", "ElementTypeName" };
        /// <summary>
        /// The element, package, region and manufacturer arrays form the element fingerprint for
        /// every part class. Names must match the query aliases, because BuildHashString indexes
        /// the DataRow by these strings and an unknown name throws.
        /// </summary>
        public string[] PackageColumnsForHashing = { "PackageName", "Area", "Height", "TypicalWorstCaseLoss", "PinCount", "TemperatureAmbMin", "TemperatureAmbMax" };
        public string[] ManufacturerColumnsForHashing = { "ManufacturerName" };
        public string[] RegionColumnsForHashing = { "RegionName" };
        public string[] MountTypeColumnsForHashing = { "MountTypeName" };
        /// <summary>
        /// Each part-class array forms the property part of the fingerprint. CapacitorSubTypeName
        /// and DiodeTypeName come from joined type tables, so two parts that differ only in subtype
        /// get different fingerprints.
        /// </summary>
        public string[] CapacitorColumnsForHashing = { "CapacitorVoltageRating", "CapacitorESL", "CapacitorACCurrentRating", "CapacitorMinESR", "CapacitorMaxESR", "CapacitorTolerance","CapacitorTanP", "CapacitorSubTypeName" };
        public string[] InductorColumnsForHashing = { "InductorDCR", "InductorSATCurrentRating", "InductorRMSCurrentRating" };
        public string[] DiodeColumnsForHashing = { "DiodeNumChannels", "DiodeVoltageForward0", "DiodeVoltageForward", "DiodeCurrentForward", "DiodeLeakageCurrent", "DiodeBreakdownVoltage", "DiodeTimeSwitching", "DiodeReverseRecoveryCharge", "DiodeRJunctionCase", "DiodePowerDissipationMax", "DiodeJunctionCapacitance","DiodeTypeName" };
        public string[] MosfetColumnsForHashing = { "MosfetIsNType", "MosfetNumChannels", "MosfetBreakDownVoltage", "MosfetForwardCurrentRating", "MosfetRDSon2_5", "MosfetRDSon4_5", "MosfetRDSon10", "MosfetRJunctionAmbient", "MosfetRJunctionCase", "MosfetPowerDissipationMax", "MosfetGateCharge", "MosfetGateDrainCharge", "MosfetGateSourceCharge", "MosfetSwitchCharge", "MosfetThresholdVoltage", "MosfetGateResistance", "MosfetCapacitanceOutput", "MosfetReverseRecoveryCharge", "MosfetForwardTransconductance" };
        public string[] ControllerColumnsForHashing = { "VoutMax", "VinMax", "IoutMax", "IoutMin", "VinMin", "VinMax" };
        public string[] ResistorColumnsForHashing = { "Tolerance" };

        /// <summary>
        /// Each entry is ColumnName:digits. BuildHashString rounds a decimal column to the digits
        /// of the first entry that begins with the column's name before hashing it, so tiny storage
        /// differences do not break a match. A decimal column that has no entry here makes
        /// BuildHashString throw.
        /// </summary>
        public static string[] DecimalRoundingForColumns =
            { 
               "CapacitorVoltageRating:6","CapacitorESL:6","CapacitorACCurrentRating:6", 
                "CapacitorMinESR:6", "CapacitorMaxESR:6","CapacitorTanP:3",
               "DiodeVoltageForward0:3", "DiodeVoltageForward:3",
               "DiodeCurrentForward:3", "DiodeLeakageCurrent:3", "DiodeBreakdownVoltage:3",
               "DiodeTimeSwitching:3", "DiodeReverseRecoveryCharge:3", "DiodeRJunctionCase:3",
               "DiodePowerDissipationMax:3", "DiodeJunctionCapacitance:3",
               "MosfetForwardCurrentRating:3", "MosfetRDSon2_5:3", "MosfetRDSon4_5:3",
               "MosfetRDSon10:3", "MosfetRJunctionAmbient:3", "MosfetRJunctionCase:3", 
               "MosfetPowerDissipationMax:3", "MosfetGateCharge:3", "MosfetGateDrainCharge:3",
               "MosfetGateSourceCharge:3", "MosfetSwitchCharge:3", "MosfetThresholdVoltage:3", 
               "MosfetGateResistance:3", "MosfetCapacitanceOutput:3", "MosfetReverseRecoveryCharge:3",
               "MosfetForwardTransconductance:3",
               "InductorDCR:4", "InductorSATCurrentRating:4", "InductorRMSCurrentRating:4", 
               "VoutMax:4", "VinMax:4","IoutMax:4","IoutMin:4","VinMin:4","VinMax:4",
               "TypicalWorstCaseLoss:3","Area:3","Height:3","Length:3","Width:3", "ElementValue:14"
             };

        //-----------------------------------------------------

        //Conversion Message Alert
        private ConversionStatus conversionStatus;

        /// <summary>
        /// Default Constructor using app.config define settings.
        /// </summary>
        public ConvertSwitcherProDesignElementXRefToUseGUIDs()
            : this(null, null, null, null,false)
        {

        }

        /// <summary>
        /// Constructor that allows for the specification of the database connection, intended for unit testing.
        /// </summary>
        /// <param name="pLibCommand"></param>
        /// <param name="pLibConnection"></param>
        /// <param name="spCommand"></param>
        /// <param name="spConnection"></param>
        /// <param name="silentConversion"></param>
        public ConvertSwitcherProDesignElementXRefToUseGUIDs(DbCommand pLibCommand, DbConnection pLibConnection, DbCommand spCommand, DbConnection spConnection,
            bool silentConversion)
        {
            // The default constructor passes nulls here. These objects are used only in the catch
            // blocks of the Get helpers, which fall back to them when reading the configuration
            // throws, for example when the named connection string entry is absent and the indexer
            // returns null.
            this._PartsLibraryCommand = pLibCommand;
            this._PartsLibraryConnection = pLibConnection;
            this._SwitcherProCommand = spCommand;
            this._SwitcherProConnection = spConnection;
            // Decides in Start whether a status window and the polling timer are created.
            this._SilentConversion = silentConversion;
        }

        /// <summary>
        /// Fallback parts library objects. In fallback mode GetPartsLibraryCommand returns this
        /// same command each time with new text, so one command must be finished before the next is
        /// requested.
        /// </summary>
        DbCommand _PartsLibraryCommand = null;
        DbConnection _PartsLibraryConnection = null;

        /// <summary>
        /// Fallback SwitcherPro objects. GetSwitcherProConnection returns this same connection on
        /// every call in fallback mode, and GetSwitcherProCommand returns this same command.
        /// </summary>
        DbCommand _SwitcherProCommand = null;
        DbConnection _SwitcherProConnection = null;

        private bool _SilentConversion = false;
        

        /// <summary>
        /// Start the internal thread that does the update..
        /// </summary>
        public void Start()
        {
            //A new status window is created for every run so a disposed one is never reused
            conversionStatus = new ConversionStatus();

            // A Windows Forms timer raises Tick through the message loop of the thread that
            // started it. The worker never touches the form; it only sets StatusMessage.
            MessageDisplayTimer = new System.Windows.Forms.Timer();
            MessageDisplayTimer.Interval = (500);

            //The thread to run if the conversion is in silent mode
            if (_SilentConversion)
            {
                // Silent mode starts the worker and returns at once, and no window reports
                // progress. Completion shows through DoneConversion.
                Thread thr = new Thread(new ThreadStart(this.StartIn_Thread));
                thr.Start();
            }
            else
            {
                Thread thr = new Thread(new ThreadStart(this.StartIn_Thread));
                thr.Start();
                // Tick is handled on this same thread, so no tick can run before the handler below
                // is attached, even though the timer starts first.
                MessageDisplayTimer.Start();
                MessageDisplayTimer.Tick += new EventHandler(MessageDisplayTimer_Tick);

                //Display the conversion status message box
                conversionStatus.Show();
                conversionStatus.BringToFront();
                // Clears the label until the first tick copies StatusMessage into it.
                conversionStatus.MessageLabel.Text = "";
            }

        }

        /// <summary>
        /// Runs every 500 ms on the UI thread and copies StatusMessage into the window. The worker
        /// and this handler interact only through that property.
        /// </summary>
        private void MessageDisplayTimer_Tick(object sender, EventArgs e)
        {
            // The window is refreshed until the worker writes the literal Done!!!, the same value
            // DoneConversion tests. If the user closed the window, a new ConversionStatus is
            // created, because a disposed form cannot be shown again.
            if (StatusMessage != "Done!!!")
            {
                //The window may have been closed by the user..
                if (conversionStatus.IsDisposed)
                {
                    //The message box cannot be reopened once its closed.
                    conversionStatus = new ConversionStatus();
                }
                conversionStatus.MessageLabel.Text = StatusMessage;
                conversionStatus.Show();
                conversionStatus.BringToFront();
                conversionStatus.Invalidate(true);
            }
            else
            {
                // Stopping the timer before closing keeps a later tick from creating a new window.
                MessageDisplayTimer.Stop();
                conversionStatus.Close();            
            }
        }

        //The method that actually steps through the migration process
        private void StartIn_Thread()
        {
    
                // The order matters. GUID columns are added before anything reads or writes them,
                // and cross-references of deleted designs are removed before they are loaded. Both
                // databases are loaded and fingerprinted before matching, and virtual elements get
                // GUIDs before their tables are loaded, because those queries read the GUID
                // column. The schema scripts run only after DesignElementXref and
                // DesignElementInformation hold the new values.
                ConvertSwitcherProDBToUseGUIDs();

                StatusMessage = "Deleting deigns marked for deletion.. ";
                DeleteUnUsedDesignsInSwitcherPro();

                LoadComponentsFromSwitcherPro();
                LoadComponentsFromPartsLibrary();
                AssignGUIDsToVirtualElementsInSwitcherPro();
                LoadVirtualComponentsFromSwitcherPro();

                UpdateDesignElementXRefTable();
                CleanUpSwitcherProDatabase();
                AddNewFeatureChanges();

                // Written only after every step has returned, so DoneConversion becomes true only
                // for a run that completed all steps.
                StatusMessage = "Done!!!";
            
        }

        //New Feature are added here that do not affect schema or add new data..
        private void AddNewFeatureChanges()
        {
            //All the new feature changes that can happen after GUID conversion are applied here.
            ExecuteSQLScriptOnSwitcherPro("AddNewFeatureChanges.sql",
                "Making new feature changes to user parts {0} of {1} in SwitcherPro database (Step:23/23)");
        }

        //Cleanup the SwitcherPro database and then pack it to recover database.
        private void CleanUpSwitcherProDatabase()
        {
            // Four embedded scripts run in this order, each on its own SwitcherPro connection.
            // With the SQL Server provider, the pack step below does nothing, because the command
            // is not a VistaDBCommand.
            StatusMessage = "Cleaning up the database.";
            ExecuteSQLScriptOnSwitcherPro("AlterColumnsToBeCompatibleWithSQLCe.sql", 
                "Cleaning passive components {0} of {1} in SwitcherPro database (Step:19/23)");
            ExecuteSQLScriptOnSwitcherPro("UpdateTableAndKeys.sql", 
                "Updating Schema Table objects {0} of {1} in SwitcherPro database (Step:20/23)");
            ExecuteSQLScriptOnSwitcherPro("UpdateViewsInSwitcherPro.sql", 
                "Updating Views {0} of {1} in SwitcherPro database (Step:21/23)");
            ExecuteSQLScriptOnSwitcherPro("UpdateStoredProceduresInSwitcherPro.sql", 
                "Updating stored procedures {0} of {1} in SwitcherPro database (Step:22/23)");

            StatusMessage = "Pacaking the database.";
            //Pack the SwitcherPro database
            DbCommand cmd = GetSwitcherProCommand("", true);
            IVistaDBDDA ae;
            // The command is never executed. It only reveals the provider and, for VistaDB, the
            // database path through its connection's DataSource.
            if (cmd is VistaDBCommand)
            {
                // PackDatabase works on the database file through the VistaDB DDA engine, not
                // through an open connection, and reports progress through the hook delegate.
                ae = VistaDBEngine.Connections.OpenDDA();
                ae.PackDatabase(cmd.Connection.DataSource, "", false, new GaugeHookInfo(this.GaugeHookInfo));

            }

        }

        /// <summary>
        /// Progress callback required by PackDatabase. It ignores every callback, so packing does
        /// not update StatusMessage.
        /// </summary>
        private void GaugeHookInfo(IVistaDBHookInfo hookInfo)
        {
        }
        
        /// <summary>
        /// For Resistors and VirtualCapacitors that get added to a design in SwitcherPro,assign them a GUID.
        /// </summary>
        private void AssignGUIDsToVirtualElementsInSwitcherPro()
        {
            // GUIDs are created here instead of being matched, because virtual parts exist only in
            // SwitcherPro. The new GUIDs go into Elements and into the resistor or capacitor
            // property row.
            StatusMessage = "Assigning GUIDs to Resistors in the Database (Step:16/23)";

            IDataAdapter da;
            DataTable dt;
            DbCommand cmd;
            DbConnection conn;

            //Update all resistors to have a GUID..
            cmd = GetSwitcherProCommand("select * from ElementTypes where Name = 'VirtualResistor'", true);
            // The type ID is looked up by name. If no VirtualResistor type exists, ResistorID
            // stays 0 and the next query selects elements whose ElementType is 0.
            cmd.Connection.Open();
            // With CommandBehavior.CloseConnection, rd.Close() also closes the connection opened
            // just above.
            DbDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            int ResistorID = 0;
            if (rd.HasRows)
            {
                rd.Read();
                ResistorID = Convert.ToInt32(rd["ID"]);
            }
            rd.Close();

            dt = new DataTable();
            // The full ID list is read into a DataTable first, so the updates can run on one
            // separately opened connection for the whole loop.
            da = GetSwitcherProDataAdapter(GetSwitcherProCommand("select E.ID from Elements E Where ElementType = " + ResistorID.ToString(), true));
            FillDataTable(da, ref dt);
            conn = GetSwitcherProConnection();
            conn.Open();
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                int ElementID = (int)dt.Rows[r]["ID"];
                // Each element gets its own new GUID. It is written to Elements and to the
                // ResistorProperties row with that ElementID in one two-statement batch, so both
                // tables hold the same key.
                string GUID = System.Guid.NewGuid().ToString();
                cmd = GetSwitcherProCommand("Update Elements set GUID = '" + GUID + "'  where ID = " + ElementID + ";" +
                                "Update ResistorProperties Set GUID = '" + GUID + "' where ElementID = " + ElementID + ";", false);
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                // r is zero-based, so with 10 resistors the last message reads 9 of 10.
                StatusMessage = "Assigning GUID to " + r.ToString() + " of " + dt.Rows.Count.ToString() + " Resistors in the Database (Step:16/23)";
            }
            //Now when all data is updated change the Column to Not Null...

            cmd = GetSwitcherProCommand("Alter Table ResistorProperties Alter Column [GUID]  UniqueIdentifier NOT Null;", false);
            // Making the column NOT NULL can succeed only after the loop has filled the GUIDs,
            // which is why it comes last and reuses the same open connection.
            cmd.Connection = conn;
            cmd.ExecuteNonQuery();
            conn.Close();


            //Update all Virtual Capacitors..
            StatusMessage = "Assigning GUIDs to VirtualCapacitor in the Database (Step:17/23)";

            // Virtual capacitors follow the same pattern, except that CapacitorProperties is
            // matched on ID and no column is altered afterwards.
            cmd = GetSwitcherProCommand("select * from ElementTypes where Name = 'VirtualCapacitor'", true);
            cmd.Connection.Open();
            rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            int VirtualCapacitorID = 0;
            if (rd.HasRows)
            {
                rd.Read();
                VirtualCapacitorID = Convert.ToInt32(rd["ID"]);
            }
            rd.Close();

            cmd = GetSwitcherProCommand("select E.ID from Elements E " +
                " where E.ElementType = " + VirtualCapacitorID.ToString(), true);
            da = GetSwitcherProDataAdapter(cmd);
            dt = new DataTable();
            FillDataTable(da, ref dt);
            conn = GetSwitcherProConnection();
            conn.Open();
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                string GUID = System.Guid.NewGuid().ToString();
                int ElementID = (int)dt.Rows[r]["ID"];
                cmd = GetSwitcherProCommand("Update Elements set GUID = '" + GUID + "'  where ID = " + ElementID + ";" +
                    "Update CapacitorProperties Set GUID = '" + GUID + "' where ID = " + ElementID + ";", false);
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                StatusMessage = "Assigning GUID to " + r.ToString() + " of " + dt.Rows.Count.ToString() + " Virtual Capacitors in the Database (Step:17/23)";
            }
            conn.Close();
        }

        /// <summary>
        /// Iterate through all the rows in dataset of DesignElementXRefTable in SwitcherPro. For each row in the dataset, find the corresponding element in
        /// SwitcherPro or Parts Library. Find its replaced GUID, record the element information and update DesignElementXRef table with new value of GUID.
        /// </summary>
        private void UpdateDesignElementXRefTable()
        {

            // One SwitcherPro connection stays open for the whole loop and is given to every
            // insert and update. Parts library reads use their own connections through
            // GetPartsLibraryCommand.
            DbConnection conn = null;
            conn = GetSwitcherProConnection();
            conn.Open();

            // Needs every SwitcherPro, library and virtual table to have been filled, because each
            // lookup below selects from those tables.
            for (int r = 0; r < SwitcherProDesignXrefTable.Rows.Count; r++)
            {
                DataRow drow = SwitcherProDesignXrefTable.Rows[r];
                string type = Convert.ToString(drow["ElementTypeName"]);
                int sourceID = Convert.ToInt32(drow["ElementID"]);
                // sourceTypeID is the SwitcherPro ElementTypes ID. It is both the key for
                // placeholder elements and the value stored in
                // DesignElementInformation.ElementType.
                int sourceTypeID = Convert.ToInt32(drow["ElementTypeID"]);
                StatusMessage = "Updating Design Element " + r.ToString() + " of " + SwitcherProDesignXrefTable.Rows.Count + "(Step: 18/23)";
                //Now diapatch it based on its Type ..
                Guid? ElementGUID = null;
                bool isvirtualelement = false;
                DataRow virtualsourcerow = null;
                
                // The type name chooses the lookup. Real parts are matched against their library
                // table; the four empty placeholders take a library element of the same type ID;
                // virtual parts keep the GUID assigned in steps 16 and 17 along with their own
                // row. Reserved and any unlisted name leave ElementGUID null and reach the
                // exception below.
                switch (type)
                {
                    case "Reserved": break;
                    case "Controller":
                        ElementGUID = FindTheElement(SwitcherProControllers, sourceID, PartsLibraryControllers, ref virtualsourcerow);
                        break;
                    case "Inductor":
                        ElementGUID = FindTheElement(SwitcherProInductors, sourceID, PartsLibraryInductors, ref virtualsourcerow);
                        break;
                    case "EmptyResistor":
                    case "OptionalLine":
                    case "EmptyMosFET":
                    case "EmptyDiode":
                        // FindTheEmptyElement queries the library with this SwitcherPro type ID,
                        // so placeholder type IDs must be the same in both databases.
                        ElementGUID = FindTheEmptyElement(sourceTypeID);
                        break;
                    case "MosFET":
                    case "InternalMosFET":
                        ElementGUID = FindTheElement(SwitcherProMosfets, sourceID, PartsLibraryMosfets, ref virtualsourcerow);
                        break;
                    case "Diode":
                        ElementGUID = FindTheElement(SwitcherProDiodes, sourceID, PartsLibraryDiodes, ref virtualsourcerow);
                        break;
                    case "VirtualResistor":
                        ElementGUID = FindTheVirtualElementGUID(SwitcherProVirtualResistors, sourceID);
                        virtualsourcerow = FindTheVirtualElement(SwitcherProVirtualResistors, sourceID);
                        isvirtualelement = true;
                        break;
                    case "VirtualCapacitor":
                        ElementGUID = FindTheVirtualElementGUID(SwitcherProVirtualCapacitors, sourceID);
                        virtualsourcerow = FindTheVirtualElement(SwitcherProVirtualCapacitors, sourceID);
                        isvirtualelement = true;
                        break;
                    case "Aluminum":
                    case "Ceramic":
                    case "Polymer Aluminum":
                    case "EmptyCapacitor":
                        // Aluminum, Ceramic, Polymer Aluminum and EmptyCapacitor are type names of
                        // ordinary capacitors, so all of them are looked up in the capacitor
                        // tables.
                        ElementGUID = FindTheElement(SwitcherProCapacitors, sourceID, PartsLibraryCapacitors, ref virtualsourcerow);
                        break;
                    default:
                        break;

                }
                // A part the library lacks keeps its own data from the design database, as a virtual element does.
                isvirtualelement = virtualsourcerow != null;
                //Update this design element XRef..
                if (ElementGUID != null)
                {

                    // DesignElementInformation is filled from one of two sources: the SwitcherPro
                    // row, for virtual parts and for parts the library lacks, or the library's
                    // Elements row for the matched GUID.
                    DbCommand cmd = null;
                    string sql = "";
                    //The assumption is that virtual capacitors/virtual resistors will not be marked
                    //Not Recommend for new design
                    if (isvirtualelement)
                    {
                        // Values are spliced into the SQL text. Strings go through EscapeQuotes,
                        // decimals are written with the invariant culture, and DBNull becomes the
                        // literal NULL. The column list order must match the value order built
                        // below, with MountTypeName before MountTypeID.
                        sql = "insert into DesignElementInformation " +
                            "(ElementPartNumber , ElementSimpleDescription , " +
                            "ElementNotRecommendForNewDesign, " +
                            " ElementType ,ElementValue , ElementPackageID, ElementPackageName " +
                            ",ElementPackageArea , ElementPackageHeight ,ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount " +
                            ",ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, "+
                            "ElementManufacturerName,  ElementPackageRegionID, ElementPackageRegionName, GUID) " +
                            "Values ('" + EscapeQuotes(virtualsourcerow["ElementPartNumber"].ToString()) + "' ,'" + EscapeQuotes(virtualsourcerow["ElementSimpleDescription"].ToString()) + "' ,";
                        // The flag is written as 1 or 0 so the statement carries no
                        // provider-specific boolean literal.
                        if (Convert.ToBoolean(virtualsourcerow["ElementNotRecommendForNewDesign"]))
                        {
                            sql = sql + "1,";
                        }
                        else
                        {
                            sql = sql + "0,";
                        }

                        sql = sql + sourceTypeID.ToString() + " , ";
                        if (virtualsourcerow["ElementValue"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            // Values are written with the invariant culture, as in the library
                            // branch below. NULL is written literally so that a missing value is
                            // not turned into an empty string.
                            sql = sql + Convert.ToString(virtualsourcerow["ElementValue"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + " ,";
                        // The inner joins in the view queries guarantee that PackageID,
                        // MountTypeID, ManufacturerID and RegionID come from existing rows, so
                        // these IDs are written without a null check.
                        sql = sql + virtualsourcerow["PackageID"].ToString() + ",";
                        sql = sql + " '" + EscapeQuotes(virtualsourcerow["PackageName"].ToString()) + "' ,";
                        if (virtualsourcerow["Area"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(virtualsourcerow["Area"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (virtualsourcerow["Height"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(virtualsourcerow["Height"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (virtualsourcerow["TypicalWorstCaseLoss"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(virtualsourcerow["TypicalWorstCaseLoss"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (virtualsourcerow["PinCount"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + virtualsourcerow["PinCount"].ToString();
                        }
                        sql = sql + ",";
                        if (virtualsourcerow["TemperatureAmbMin"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(virtualsourcerow["TemperatureAmbMin"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (virtualsourcerow["TemperatureAmbMax"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(virtualsourcerow["TemperatureAmbMax"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                      
                        sql = sql + "'" + EscapeQuotes(virtualsourcerow["MountTypeName"].ToString()) + "' ,"
                            + virtualsourcerow["MountTypeID"].ToString() + "," + virtualsourcerow["ManufacturerID"].ToString() + ",'"
                            + EscapeQuotes(virtualsourcerow["ManufacturerName"].ToString()) + "' ,"
                            + virtualsourcerow["RegionID"].ToString() + ",'" + EscapeQuotes(virtualsourcerow["RegionName"].ToString()) + "' ,'" + ElementGUID.ToString() + "')";
                        //We need to add a new record in the new DesignElementInformation table
                        cmd = GetSwitcherProCommand(sql, false);
                        // There is no existence check here. Each virtual or missing element
                        // appears once in the distinct cross-reference list with its own GUID, so
                        // one row is inserted per element.
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {

                        // The library's Elements table keeps package, mount type, manufacturer and
                        // region data in ElementPackage and ElementManufacturer columns, so the
                        // matched part is read with no joins.
                        sql = "Select ElementPartNumber , ElementSimpleDescription , ElementNotRecommendForNewDesign, " +
                            " ElementValue ,ElementPackageID,\tElementPackageName " +
                            ",ElementPackageArea , ElementPackageHeight , ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount " +
                            ",ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeID, ElementPackageMountTypeName ,"+
                                "ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName "+ 
                                " from Elements where GUID = '" + ElementGUID.ToString() + "'";
                        // The command's connection is unopened; the adapter's Fill opens it and
                        // closes it again.
                        IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql));
                        DataTable dt = new DataTable();
                        FillDataTable(da, ref dt);

                        sql = "insert into DesignElementInformation " +
                            "(ElementPartNumber , ElementSimpleDescription , ElementNotRecommendForNewDesign, " +
                            " ElementType ,ElementValue , ElementPackageID, ElementPackageName " +
                            ",ElementPackageArea , ElementPackageHeight ,ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount " +
                            ",ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, "+
                            "ElementManufacturerName,  ElementPackageRegionID, ElementPackageRegionName, GUID) " +
                            "Values('" + EscapeQuotes(dt.Rows[0]["ElementPartNumber"].ToString()) + "' ,'" + EscapeQuotes(dt.Rows[0]["ElementSimpleDescription"].ToString()) + "' ,";
                        // dt.Rows[0] relies on the GUID having come from the library tables loaded
                        // earlier, so the Elements row exists.
                        if (Convert.ToBoolean(dt.Rows[0]["ElementNotRecommendForNewDesign"]))
                        {
                            sql = sql + "1,";
                        }
                        else
                        {
                            sql = sql + "0,";
                        }

                        sql = sql + sourceTypeID.ToString() + " , ";
                        if (dt.Rows[0]["ElementValue"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            // Numeric values are appended with the invariant culture, so a comma
                            // decimal separator never enters the generated SQL.
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementValue"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + " ," + dt.Rows[0]["ElementPackageID"].ToString() + ",";
                        sql = sql + " '" + EscapeQuotes(dt.Rows[0]["ElementPackageName"].ToString()) + "' ,";
                        if (dt.Rows[0]["ElementPackageArea"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementPackageArea"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (dt.Rows[0]["ElementPackageHeight"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementPackageHeight"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (dt.Rows[0]["ElementPackageTypicalWorstCaseLoss"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementPackageTypicalWorstCaseLoss"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (dt.Rows[0]["ElementPackagePinCount"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + dt.Rows[0]["ElementPackagePinCount"].ToString();
                        }
                        sql = sql + ",";
                        if (dt.Rows[0]["ElementPackageTemperatureAmbMin"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementPackageTemperatureAmbMin"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";
                        if (dt.Rows[0]["ElementPackageTemperatureAmbMax"] == System.DBNull.Value)
                        {
                            sql = sql + "NULL";
                        }
                        else
                        {
                            sql = sql + Convert.ToString(dt.Rows[0]["ElementPackageTemperatureAmbMax"], System.Globalization.CultureInfo.InvariantCulture);
                        }
                        sql = sql + ",";

                        
                        // The same value order as the virtual branch, but read from the library's
                        // own column names.
                        sql = sql + "'" + EscapeQuotes(dt.Rows[0]["ElementPackageMountTypeName"].ToString()) + "' ," + dt.Rows[0]["ElementPackageMountTypeID"].ToString() +
                            "," + dt.Rows[0]["ElementManufacturerID"].ToString() + ",'" +
                            EscapeQuotes(dt.Rows[0]["ElementManufacturerName"].ToString()) + "' ,"+
                            dt.Rows[0]["ElementPackageRegionID"].ToString() + ",'" + EscapeQuotes(dt.Rows[0]["ElementPackageRegionName"].ToString()) + "' ,'" + ElementGUID.ToString() + "')";

                        //We need to add a new record in the new ElementInformationTable
                        sql = "if not exists( select GUID from DesignElementInformation where GUID = '"+ElementGUID.ToString()+"') " +
                                 "Begin " + sql + " End";
                        // The insert is wrapped in T-SQL IF NOT EXISTS … BEGIN … END. When several
                        // SwitcherPro elements map to the same library part, only the first one
                        // writes its DesignElementInformation row.
                        cmd = GetSwitcherProCommand(sql, false);
                        cmd.Connection = conn;
                        cmd.ExecuteNonQuery();

                    }
                    //change the design element to have new  GUID
                    sql = "Update DesignElementXref Set ElementGUID = '" + ElementGUID.ToString() + "' where ElementID = " + (int)sourceID;
                    // Every DesignElementXref row with this ElementID is pointed at the GUID; the
                    // integer ElementID column itself is left as it is.
                    cmd = GetSwitcherProCommand(sql, false);
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();

                }
                else
                {
                    // A null ElementGUID stops the migration at this element, for example a
                    // Reserved type. Statements already run on the open connection stay applied,
                    // because the loop uses no transaction.
                    throw new Exception("Cannot find the element: " + type);
                }

            }
            conn.Close();
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal or filter expression.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeQuotes(string value)
        {
            // Example: O'Brien becomes O''Brien. This form works in SQL string literals and in
            // DataTable.Select filter expressions.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Given the Element Type Id finds the empty element in the element table in parts library.
        /// </summary>
        /// <param name="ElementTypeID"></param>
        /// <returns></returns>
        private Guid FindTheEmptyElement(int ElementTypeID)
        {
            // Only the first library row of this type is used.
            string sql = "select GUID from Elements where ElementType = " + ElementTypeID;
            DbCommand cmd = GetPartsLibraryCommand(sql);
            // The connection is opened here, so Fill leaves it open and the Close below is what
            // closes it.
            cmd.Connection.Open();
            IDataAdapter da = GetPartsLibraryDataAdapter(cmd);
            DataTable dt = new DataTable();
            FillDataTable(da, ref dt);
           
            Guid? guid = null;
            
            if (dt.Rows.Count > 0)
            {
                guid = (Guid)dt.Rows[0]["GUID"];
            }


            cmd.Connection.Close();
            // If the library has no element of this type, guid stays null and reading Value throws
            // InvalidOperationException.
            return guid.Value;
        }

        /// <summary>
        /// Given the element id, find the virtual element and return the guid
        /// </summary>
        /// <param name="sourceDT"></param>
        /// <param name="sourceElementID"></param>
        /// <returns></returns>
        private Guid FindTheVirtualElementGUID(DataTable sourceDT, int sourceElementID)
        {
            DataRow sRow;
            // Select with ID = n on the virtual table. Index [0] throws IndexOutOfRangeException
            // if the ID is missing, so the caller must pass the table that matches the element's
            // type.
            sRow = sourceDT.Select("ID = " + sourceElementID.ToString())[0];
            return (Guid)sRow["GUID"];
        
        }

        /// <summary>
        /// Given the element id, find the virtual element and return its row
        /// </summary>
        /// <param name="sourceDT"></param>
        /// <param name="sourceElementID"></param>
        /// <returns></returns>
        private DataRow FindTheVirtualElement(DataTable sourceDT, int sourceElementID)
        {
            // Same lookup as FindTheVirtualElementGUID, but returns the row whose columns feed the
            // DesignElementInformation insert.
            DataRow sRow;
            sRow = sourceDT.Select("ID = " + sourceElementID.ToString())[0];
            return sRow;
        }


        /// <summary>
        /// Given the element id find the element in the destination table whose GUID it was replaced with..
        /// </summary>
        /// <param name="sourceDT"></param>
        /// <param name="sourceElementID"></param>
        /// <param name="destinationDT"></param>
        /// <param name="missingPartRow">Set to the source row when no library part has its part number.</param>
        /// <returns></returns>
        private Guid FindTheElement(DataTable sourceDT, int sourceElementID, DataTable destinationDT, ref DataRow missingPartRow)
        {
            //We need the part that this design element references..
            DataRow sRow;
            // The SwitcherPro row is found by integer ID. VirtualCapacitor rows are not in
            // SwitcherProCapacitors, because that view excludes them.
            sRow = sourceDT.Select("ID = " + sourceElementID.ToString())[0];
            // The matching order is as follows. First an exact match on both fingerprints is
            // tried, but only when it is unique. Next comes the single recommended library part
            // with the same part number. Last is the first library part with that part number. If
            // no library part shares the part number (a user's own part), the part keeps its source
            // row under a new GUID.
            int cs_Element = (int)sRow["cs_Element"];
            // Both fingerprints were stored on each side by ComputeElementHashCodeValue.
            // cs_ElementProperty also covers the element columns, so matching both amounts to
            // matching every hashed column.
            int cs_ElementProperty = (int)sRow["cs_ElementProperty"];
            //Get the exact element..
            string expression = "cs_Element = " + cs_Element.ToString() + " and cs_ElementProperty = " + cs_ElementProperty.ToString();
            DataRow[] drs = destinationDT.Select(expression);
            DataRow dRow = null;

            // Exactly one match is required; two library rows with identical fingerprints fall
            // through to the part-number rules. Example: if part ABC has two library rows and only
            // one has ElementNotRecommendForNewDesign = 0, that row's GUID is returned.
            if (drs.Length == 1)
            {
                dRow = (DataRow)drs[0];
                return (Guid)dRow["GUID"];
            }
            else
            {
                //see if it matches on the part number among the recommended parts
                expression = "ElementPartNumber = '" + EscapeQuotes(sRow["ElementPartNumber"].ToString()) + "' and ElementNotRecommendForNewDesign = 0";
                drs = destinationDT.Select(expression);
                // If several recommended rows share the number, or none is recommended, the next
                // rule takes the first row with that number in table order.
                if (drs.Length == 1)
                {
                    dRow = (DataRow)drs[0];
                    return (Guid)dRow["GUID"];
                }
                else
                {
                    //Otherwise take the first one with the same part number..
                    expression = "ElementPartNumber = '" + EscapeQuotes(sRow["ElementPartNumber"].ToString()) + "'";
                    drs = destinationDT.Select(expression);
                    // If no library row has this part number, the part keeps its SwitcherPro row
                    // through missingPartRow and gets a new GUID. The caller then writes its
                    // information from that source row.
                    if (drs.Length == 0)
                    {
                        missingPartRow = sRow;
                        return Guid.NewGuid();
                    }
                    dRow = (DataRow)drs[0];
                    return (Guid)dRow["GUID"];
                }
            }
        }
       

        /// <summary>
        /// For each class of part load all parts (active,passive.. etc) skeleton data that will be needed to link
        /// the design element xref table to convert values.
        /// </summary>
        public void LoadComponentsFromSwitcherPro()
        {
            // Runs after DeleteUnUsedDesignsInSwitcherPro, so cross-references of deleted designs
            // are not loaded. Each Populate call fills one field table and adds its fingerprint
            // columns.
            StatusMessage = "Loading Designs from SwitcherPro Database(Step:4/23)";
            PopulateDesignElementXRefDataSet();
            StatusMessage = "Loading Capacitors from SwitcherPro Database(Step:5/23)";
            PopulateSwitcherProCapacitors();
            StatusMessage = "Loading Inductors from SwitcherPro Database(Step:6/23)";
            PopulateSwitcherProInductors();
            StatusMessage = "Loading Diodes from SwitcherPro Database(Step:7/23)";
            PopulateSwitcherProDiodes();
            StatusMessage = "Loading Mosfets from SwitcherPro Database(Step:8/23)";
            PopulateSwitcherProMosfets();
            StatusMessage = "Loading Controllers from SwitcherPro Database(Step:9/23)";
            PopulateSwitcherProControllers();
        }



        /// <summary>
        /// For virtual resistor and virtual capacitors load the tables..
        /// </summary>
        private void LoadVirtualComponentsFromSwitcherPro()
        {
            // Must run after AssignGUIDsToVirtualElementsInSwitcherPro, because these queries read
            // Elements.GUID.
            StatusMessage = "Loading Virtual Resistors from SwitcherPro Database(Step:17/23)";
            PopulateSwitcherProVirtualResistors();

            StatusMessage = "Loading Virtual Capacitors from SwitcherPro Database(Step:17/23)";
            PopulateSwitcherProVirtualCapacitors();
        }
        /// <summary>
        /// For each class of part load all parts (active,passive.. etc) skeleton data that will be needed to link
        /// the design element xref table to convert values.
        /// </summary>
        public void LoadComponentsFromPartsLibrary()
        {

            // Library rows are fingerprinted with the same column arrays as their SwitcherPro
            // counterparts, which makes cs_Element and cs_ElementProperty comparable across the
            // two tables.
            StatusMessage = "Loading Capacitors from Parts Database(Step:11/23)";
            PopulatePartsLibraryCapacitors();
            StatusMessage = "Loading Inductors from Parts Database(Step:12/23)";
            PopulatePartsLibraryInductors();
            StatusMessage = "Loading Diodes from Parts Database(Step:13/23)";
            PopulatePartsLibraryDiodes();
            StatusMessage = "Loading Mosfets from Parts Database(Step:14/23)";
            PopulatePartsLibraryMosfets();
            StatusMessage = "Loading Controllers from Parts Database(Step:15/23)";
            PopulatePartsLibraryControllers();


        }

        /// <summary>
        /// Later steps read and write GUID columns in Elements and the property tables, so this
        /// script runs first.
        /// </summary>
        private void ConvertSwitcherProDBToUseGUIDs()
        {
            StatusMessage = "Adding GUID Columns to the SwitcherPro Database (Step:1/23)";
            ExecuteSQLScriptOnSwitcherPro("AddGUIDColumns.sql",
                "Adding GUID columns {0} of {1} to SwitcherPro Database (Step: 1/23)");
            StatusMessage = "Completed adding GUID Columns to the SwitcherPro Database";

        }

      
        /// <summary>
        /// Load all the controllers from the parts library database 
        /// </summary>
        private void PopulatePartsLibraryControllers()
        {

            // Fill appends to the field table, and ComputeElementHashCodeValue then adds the cs_
            // columns. Each Populate method therefore works only once per instance.
            IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql_ControllersView_PartsLibrary));
            FillDataTable(da, ref PartsLibraryControllers);
            ComputeElementHashCodeValue(ref PartsLibraryControllers, ControllerColumnsForHashing);
        }

        /// <summary>
        /// Load all the controllers from the SwitcherPro database 
        /// </summary>
        private void PopulateSwitcherProControllers()
        {
            // The SwitcherPro side uses the same controller hash array as the library side, so the
            // two tables compare column for column.
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_ControllersView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProControllers);
            ComputeElementHashCodeValue(ref SwitcherProControllers, ControllerColumnsForHashing);
        }

        /// <summary>
        /// Load all the MOSFETs from the parts library Database
        /// </summary>
        private void PopulatePartsLibraryMosfets()
        {
            // Mosfet rows from the library, hashed with the 19 mosfet property columns.
            IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql_MosfetsView_PartsLibrary));
            FillDataTable(da, ref PartsLibraryMosfets);
            ComputeElementHashCodeValue(ref PartsLibraryMosfets, MosfetColumnsForHashing);

        }

        /// <summary>
        /// Load all the Mosfets from the SwitcherPro Database
        /// </summary>
        private void PopulateSwitcherProMosfets()
        {
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_MosfetsView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProMosfets);
            ComputeElementHashCodeValue(ref SwitcherProMosfets, MosfetColumnsForHashing);

        }

        /// <summary>
        /// Load all the Diodes from the Parts library
        /// </summary>
        private void PopulatePartsLibraryDiodes()
        {
            // Diodes from the library; DiodeTypeName is among the hashed columns.
            IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql_DiodesView_PartsLibrary));
            FillDataTable(da, ref PartsLibraryDiodes);
            ComputeElementHashCodeValue(ref PartsLibraryDiodes,DiodeColumnsForHashing);
        }

        /// <summary>
        /// Load all the Diodes from the SwitcherPro Database
        /// </summary>
        private void PopulateSwitcherProDiodes()
        {
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_DiodesView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProDiodes);
            ComputeElementHashCodeValue(ref SwitcherProDiodes,DiodeColumnsForHashing);
        }

        /// <summary>
        /// Load all the Capacitors from the Parts library 
        /// </summary>
        private void PopulatePartsLibraryCapacitors()
        {
            // Capacitor library rows include VirtualCapacitor types, because this view has no type
            // filter.
            IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql_CapacitorsView_PartsLibrary));
            FillDataTable(da, ref PartsLibraryCapacitors);
            ComputeElementHashCodeValue(ref PartsLibraryCapacitors, CapacitorColumnsForHashing);
            

        }

        /// <summary>
        /// Load all the Capacitors from the SwitcherPro Database
        /// </summary>
        private void PopulateSwitcherProCapacitors()
        {
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_CapacitorsView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProCapacitors);
            ComputeElementHashCodeValue(ref SwitcherProCapacitors, CapacitorColumnsForHashing);
           

        }

        /// <summary>
        /// Load all the Inductors from the parts library
        /// </summary>
        private void PopulatePartsLibraryInductors()
        {
            IDataAdapter da = GetPartsLibraryDataAdapter(GetPartsLibraryCommand(sql_InductorsView_PartsLibrary));
            FillDataTable(da, ref PartsLibraryInductors);
            ComputeElementHashCodeValue(ref PartsLibraryInductors, InductorColumnsForHashing);
           
        }

        /// <summary>
        /// Load all the Inductors from the SwitcherPro library
        /// </summary>
        private void PopulateSwitcherProInductors()
        {


            // Command and connection are created together; the adapter opens and closes the
            // connection during Fill.
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_InductorsView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProInductors);

            ComputeElementHashCodeValue(ref SwitcherProInductors, InductorColumnsForHashing);
            

        }

        /// <summary>
        /// Load all the virtual Resistors from the SwitcherPro Database
        /// </summary>
        private void PopulateSwitcherProVirtualResistors()
        {
            // Virtual tables are not fingerprinted, because virtual elements are looked up only by
            // ID.
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_VirtualResistorView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProVirtualResistors);
        }

         /// <summary>
        /// Load all the virtual Capacitors from SwitcherPro Database
        /// </summary>
        private void PopulateSwitcherProVirtualCapacitors()
        {
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_VirtualCapacitorView_SwitcherPro, true));
            FillDataTable(da, ref SwitcherProVirtualCapacitors);
        }

        /// <summary>
        /// Build the hash string for the columns..
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="DataColumnsForHashing"></param>
        /// <param name="rowString"></param>
        /// <param name="rowHashString"></param>
        private void BuildHashString(DataRow dr, string[] DataColumnsForHashing,
                     ref StringBuilder rowString, ref StringBuilder rowHashString)
        {
            // Appends a name:value, entry for each listed column to both builders. The readable
            // builder stores decimals as their rounded text, while the hash builder stores each
            // rounded decimal's hash code.
            for (int x = 0; x < DataColumnsForHashing.Length; x++)
            {
                string colName = DataColumnsForHashing[x];
                // DBNull is written as isNull, so a null and an empty string give different
                // entries, for example Area:isNull and Area:.
                if (dr[colName] != System.DBNull.Value)
                {
                    

                    if (dr[colName] is decimal)
                    {
                        decimal val =(decimal)dr[colName];
                        int? precision = null;
                        foreach (string str in DecimalRoundingForColumns)
                        {
                            // The first entry that begins with the column name wins.
                            // DiodeVoltageForward therefore takes the entry for
                            // DiodeVoltageForward0, which sits earlier in the list; both entries
                            // use 3.
                            if (str.IndexOf(colName) == 0)
                            {
                                // The digits follow the colon; InductorDCR:4 gives 4.
                                precision = Convert.ToInt32(str.Substring(str.IndexOf(":") + 1));
                                break;
                            }
                        }

                        if (precision == null)
                        {
                            // A decimal column with no rounding entry stops the load, so a new
                            // decimal hash column needs an entry in DecimalRoundingForColumns.
                            throw new Exception("Precision is null for " + colName);
                        }

                        // Example: Area 0.0015 with 3 digits becomes 0.002 away from zero, and
                        // 0.0014 becomes 0.001.
                        val = Decimal.Round( val, precision.Value, MidpointRounding.AwayFromZero );
                        rowString.Append(colName + "(rowstring):" + val.ToString());
                        // Equal decimals have equal hash codes whatever their scale, so 1.5 and
                        // 1.500 give the same hash entry even though their ToString text differs.
                        rowHashString.Append(colName + "(hashvalue):" + val.GetHashCode().ToString());
                       
                    }
                    else if (dr[colName] is string)
                    {
                        // Trimming makes ABC followed by a space equal to ABC. Case is folded
                        // later by ToLower on the whole string.
                        rowString.Append(colName + ":" + dr[colName].ToString().Trim());
                        rowHashString.Append(colName + ":" + dr[colName].ToString().Trim());
                    }
                    else
                    {
                        // Integers, booleans and other types use plain ToString in the current
                        // culture. Both tables are built in the same process, so their text forms
                        // agree.
                        rowString.Append(colName + ":" + dr[colName].ToString());
                        rowHashString.Append(colName + ":" + dr[colName].ToString());
                    }
                }
                else
                {
                    rowString.Append(colName + ":isNull");
                    rowHashString.Append(colName + ":isNull");
                }
                rowString.Append(",");
                rowHashString.Append(",");

            }
        }
        
        /// <summary>
        /// Compute the element hash code value as specified in ElementPropertColumnsForHashing..
        /// Store the calculated and hashed strings in Element and Element Property table columns 
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ElementPropertyColumnsForHashing"></param>
        private void ComputeElementHashCodeValue(ref DataTable dt, string[] ElementPropertyColumnsForHashing)
        {
            //Create columns to hold hashvalue and hashstring for element and element property
            DataColumn elementhashvalue = new DataColumn("cs_Element",
                      System.Type.GetType("System.Int32"));
            // The names passed to the constructor are replaced by ColumnName, so the table gets
            // cs_Element, cs_Element_String, cs_ElementProperty and cs_ElementProperty_String.
            // FindTheElement filters on the two int columns.
            elementhashvalue.ColumnName = "cs_Element";
            dt.Columns.Add(elementhashvalue);

            DataColumn elementhashstring = new DataColumn("cs_Element_HashString",
                        System.Type.GetType("System.String"));
            elementhashstring.ColumnName = "cs_Element_String";
            dt.Columns.Add(elementhashstring);

            DataColumn elementPropertyhashvalue = new DataColumn("cs_ElementProperty",
                     System.Type.GetType("System.Int32"));
            elementPropertyhashvalue.ColumnName = "cs_ElementProperty";
            dt.Columns.Add(elementPropertyhashvalue);

            DataColumn elementPropertyhashstring = new DataColumn("cs_ElementProperty_HashString",
                        System.Type.GetType("System.String"));
            elementPropertyhashstring.ColumnName = "cs_ElementProperty_String";
            dt.Columns.Add(elementPropertyhashstring);

            // Rows are processed one at a time, and each row's text is built from its own values
            // only.
            foreach (DataRow dr in dt.Rows)
            {

                System.Text.StringBuilder rowString = new System.Text.StringBuilder("");
                System.Text.StringBuilder rowHashString = new System.Text.StringBuilder("");

                // The element fingerprint covers the element, package, region and manufacturer
                // arrays in this fixed order; both sides must use the same order.
                BuildHashString(dr, ElementColumnsForHashing, ref rowString, ref rowHashString);
                BuildHashString(dr, PackageColumnsForHashing, ref rowString, ref rowHashString);
                BuildHashString(dr, RegionColumnsForHashing, ref rowString, ref rowHashString);
                BuildHashString(dr, ManufacturerColumnsForHashing, ref rowString, ref rowHashString);

                //Done once for the element.. 
                dr["cs_Element_String"] = rowString.ToString().ToLower();
                // The lowercased text is hashed to an int with String.GetHashCode. Equal texts
                // give equal ints within one process, and both databases are hashed in the same
                // run.
                dr["cs_Element"] = rowHashString.ToString().ToLower().GetHashCode();

                //Done once for the element property
                
                rowString = new StringBuilder("");
                // Only rowString is reset here. The property hash is therefore taken over the
                // element text followed by the property text, while cs_ElementProperty_String
                // holds just the property part. Example: element text a, and property text b, give
                // the hash of a,b,.
                BuildHashString(dr, ElementPropertyColumnsForHashing, ref rowString, ref rowHashString);
   
                dr["cs_ElementProperty_String"] = rowString.ToString().ToLower();
                dr["cs_ElementProperty"] = rowHashString.ToString().ToLower().GetHashCode();



            }
        }

        /// <summary>
        /// Gets the required IDataAdapter for the given command.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private IDataAdapter GetSwitcherProDataAdapter(DbCommand command)
        {

            // The adapter follows the command's runtime type: SqlCommand gets a SqlDataAdapter,
            // and any other command is cast to VistaDBCommand. A command of another type throws
            // InvalidCastException.
            IDataAdapter da;
            if (command is SqlCommand)
            {
                da = new SqlDataAdapter((SqlCommand)command);
            }
            else
            {
                da = new VistaDBDataAdapter((VistaDBCommand)command);
            }
            return da;
        }

        /// <summary>
        /// Returns an instance of the DbConnection Class used to connect to SwitcherPro.
        /// </summary>
        /// <returns></returns>
        private DbConnection GetSwitcherProConnection()
        {
            try
            {
                DbConnection rv;
                // ProviderName is compared case-insensitively with System.Data.SqlClient; any
                // other provider means VistaDB. Each call returns a new, unopened connection, so
                // callers open and close it themselves.
                if ( ConfigurationManager.ConnectionStrings["SwitcherProConnectionDBO"].ProviderName.ToLower().Equals("system.data.sqlclient"))
                {
                    rv = new SqlConnection();
                }
                else
                {
                    rv = new VistaDBConnection();
                }
                rv.ConnectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionDBO"].ConnectionString;
                return rv;
            }
            catch (Exception)
            {
                // Fallback mode hands back the same injected connection object on every call.
                return _SwitcherProConnection;
            }
        }

        /// <summary>
        /// Used to retrieve an instance of the abstract class DbCommand that is used to execute SQL commands for SwitcherPro
        /// Database.
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        private DbCommand GetSwitcherProCommand(string commandText,bool assignConnection)
        {
            // With assignConnection false, the command has no connection and the caller must set
            // one. This lets several commands share an already open connection, as the update
            // loops do.
            DbCommand rv = null;
            DbConnection conn = null;
            if (assignConnection)
            {
                conn = GetSwitcherProConnection();
            }
            
            try
            {
                if (ConfigurationManager.ConnectionStrings["SwitcherProConnectionDBO"].ProviderName.ToLower().Equals("system.data.sqlclient"))
                {
                    rv = new SqlCommand();
                }
                else
                {
                    rv = new VistaDBCommand();
                }
            }
            catch (Exception)
            {
                // In fallback mode the injected command is reused; its text and connection are
                // overwritten on each call.
                rv = _SwitcherProCommand;
            }
                rv.CommandText = commandText;
                rv.Connection = conn;
           
            return rv;
        }

        /// <summary>
        /// Creates the required IDataAdapter for the Parts Library database..
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private IDataAdapter GetPartsLibraryDataAdapter(DbCommand command)
        {
            // The parts library is either SQL Server or SQL Server Compact. Any command that is
            // not a SqlCommand is cast to SqlCeCommand.
            IDataAdapter da;
            if (command is SqlCommand)
            {
                da = new SqlDataAdapter((SqlCommand)command);
            }
            else
            {
                da = new SqlCeDataAdapter((SqlCeCommand)command);
            }
            return da;
        }

        /// <summary>
        /// Create the required DBCommand for the parts Library database..
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        private DbCommand GetPartsLibraryCommand(string command)
        {
            // Unlike the SwitcherPro helper, this one always attaches a connection, a new one per
            // call in normal mode, left unopened.
            DbCommand cmd;
            DbConnection cnct;
            try
            {
                if (ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ProviderName.ToLower().Equals("system.data.sqlclient"))
                {
                    cmd = new SqlCommand();
                    cnct = new SqlConnection();
                }
                else
                {
                    cmd = new SqlCeCommand();
                    cnct = new SqlCeConnection();
                }
                cmd.Connection = cnct;
                cmd.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString;
            }
            catch (Exception)
            {
                // Fallback mode returns the injected command and connection; the injected
                // command's text is replaced below.
                cmd = _PartsLibraryCommand;
                cnct = _PartsLibraryConnection;
            }
            cmd.CommandText = command;
            cmd.Connection = cnct;
            return cmd;
        }

        /// <summary>
        /// Fill the ADO.NET data table..
        /// </summary>
        /// <param name="adapter"></param>
        /// <param name="dt"></param>
        private void FillDataTable(IDataAdapter adapter,ref DataTable dt)
        {
            // An adapter of any other type leaves dt unchanged and raises no error.
            if (adapter is SqlDataAdapter)
            {
                ((SqlDataAdapter)adapter).Fill(dt);
            }
            else if (adapter is VistaDBDataAdapter)
            {
                ((VistaDBDataAdapter)adapter).Fill(dt);
            }
            else if (adapter is SqlCeDataAdapter)
            {
                ((SqlCeDataAdapter)adapter).Fill(dt);
            }
        }

        
        /// <summary>
        /// The script text comes from the embedded resources, named by a provider prefix plus the
        /// file name without .sql. For example, AddGUIDColumns.sql on SQL Server reads resource
        /// SQLServer_AddGUIDColumns; the name is a resource key, not a path. _Message takes the
        /// batch index and the batch count.
        /// </summary>
        private void ExecuteSQLScriptOnSwitcherPro(string filename, string _Message)
        {
            string sqlString;

            try
            {

                if (ConfigurationManager.ConnectionStrings["SwitcherProConnectionDBO"].ProviderName.ToLower().Equals("system.data.sqlclient"))
                {

                    sqlString = DataConversion.Properties.Resources.ResourceManager.GetString("SQLServer_" + filename.Replace(".sql", ""), System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    sqlString = DataConversion.Properties.Resources.ResourceManager.GetString("VistaDB_" + filename.Replace(".sql", ""), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                // When the configuration cannot be read, the injected command's type decides which
                // script variant is loaded.
                if (_SwitcherProCommand is SqlCommand)
                {
                   
                    sqlString = DataConversion.Properties.Resources.ResourceManager.GetString("SQLServer_" + filename.Replace(".sql", ""),System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    sqlString = DataConversion.Properties.Resources.ResourceManager.GetString("VistaDB_" + filename.Replace(".sql", ""), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            //The SQl Script executes in SwitcherPro..

            Regex regex = new Regex("^GO", RegexOptions.IgnoreCase
              | RegexOptions.Multiline);
            // Splits on GO at the start of any line, ignoring case, and removes it so each batch
            // runs as one command. For example, A\nGO\nB gives A\n and \nB.
            string[] x = regex.Split(sqlString);
            DbConnection conn = GetSwitcherProConnection();
            conn.Open();
            for (int z = 0; z < x.Length; z++)
            {
                // Only exactly empty pieces are skipped, such as the leading piece when a script
                // begins with GO.
                if (x[z] != "" )
                {
                    // z is zero-based and x.Length also counts skipped pieces, so the first batch
                    // of five shows 0 of 5.
                    StatusMessage = string.Format(_Message,z,x.Length);
                    // The connection attached by GetSwitcherProCommand is replaced at once by the
                    // shared open connection, so all batches run on one connection.
                    DbCommand cmd = GetSwitcherProCommand(x[z],true);
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                }
            }
            conn.Close();
        }

        /// <summary>
        /// Deletes all unused designs in SwitcherPro..
        /// </summary>
        private void DeleteUnUsedDesignsInSwitcherPro()
        {
            // Removes DesignElementXRef rows of designs whose markedfordeletion is set; the
            // Designs rows themselves are not deleted here. This runs before the cross-reference
            // table is loaded, so these rows are not converted.
            DbCommand cmd = GetSwitcherProCommand(sql_DeleteUnUsedDesignsInSwitcherPro, true);
            cmd.Connection.Open();
            cmd.ExecuteNonQuery();
            cmd.Connection.Close();
        }

        /// <summary>
        /// Retrieve all the designs and elements in SwitcherPro
        /// </summary>
        private void PopulateDesignElementXRefDataSet()
        {
            // Fills SwitcherProDesignXrefTable, the list that drives UpdateDesignElementXRefTable.
            IDataAdapter da = GetSwitcherProDataAdapter(GetSwitcherProCommand(sql_SwitcherProDesignElementXRef, true));
            FillDataTable(da, ref SwitcherProDesignXrefTable);
        }

      
        /// <summary>
        /// Created in Start only when a run begins; the tick handler stops it once the worker
        /// reports Done!!!.
        /// </summary>
        private System.Windows.Forms.Timer MessageDisplayTimer = null;

        /// <summary>
        /// Starts empty, which the tick handler shows in the label until the worker's first
        /// message.
        /// </summary>
        private string statusMessage = "";

        /// <summary>
        /// Written by the worker thread at every step and read by the timer on the UI thread and by
        /// DoneConversion.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                lock (statusMessage)
                {
                    return statusMessage;
                }
            }
            set 
            {
                lock (statusMessage)
                {
                    this.statusMessage = value;
                }
            
            }
        }

        /// <summary>
        /// True only when the status is exactly Done!!!, the value StartIn_Thread writes last. In
        /// silent mode, this is how completion can be detected.
        /// </summary>
        public bool DoneConversion
        {
            get
            {
                if (StatusMessage == "Done!!!")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


    }
}
