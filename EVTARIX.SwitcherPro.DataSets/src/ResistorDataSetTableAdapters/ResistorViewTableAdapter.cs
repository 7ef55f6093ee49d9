/*
 * Keeps one resistor view table in the ASP.NET HttpRuntime cache and answers this adapter's
 * queries from it rather than from the database. The table is filled lazily the first time
 * GetResistorDataTableInstance is read, using the core base adapter's GetData; ClearCache drops it
 * and ReLoadData drops and refills it. GetDataByID and the value/watts/tolerance lookup filter the
 * cached rows under one static lock and copy the matches into a new table. When the lookup finds
 * no matching resistor, it writes a new one to the database and appends the same row to the cached
 * table, so later lookups find it without a reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using MelviDor.Domain.PartsLibrary;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using System.Web;
using System.Globalization;
using VistaDB.Provider;
using EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.PackageDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters
{
    public class ResistorViewTableAdapter : EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSetTableAdapters.ResistorViewTableAdapter
    {
        /// <summary>
        /// Cache key shared by ClearCache and the getter, so both always address the same entry.
        /// </summary>
        private static string RESISTORDATATABLEINSTANCE = "RESISTORDATATABLEINSTANCE";

        /// <summary>
        /// Shared by all instances. It serialises the Select calls in GetDataByID with the lookup's
        /// search, insert and append, so no filter runs while a row is being added.
        /// </summary>
        private static readonly object resistorTableLock = new object();

        internal static void ClearCache()
        {
            if (HttpRuntime.Cache[RESISTORDATATABLEINSTANCE] != null)
            {
                HttpRuntime.Cache.Remove(RESISTORDATATABLEINSTANCE);
            }
        }
        /// <summary>
        /// Reads the property only for its side effect of filling the cache; the returned table is
        /// discarded.
        /// </summary>
        internal static void LoadData()
        {
            EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable resistorViewDataTableInstance =
                ResistorViewTableAdapter.GetResistorDataTableInstance;
        }

        internal static void ReLoadData()
        {
            // Clearing must come first: with the entry still present, LoadData's getter would just
            // return the old table and nothing would be reloaded.
            ClearCache();
            LoadData();
        }

        internal static EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable GetResistorDataTableInstance
        {
            get
            {

                // A cache hit returns the same table object every time, so rows appended to it are
                // seen by every caller until the entry is removed.
                if (HttpRuntime.Cache[RESISTORDATATABLEINSTANCE] != null)
                {
                    return (EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable)HttpRuntime.Cache[RESISTORDATATABLEINSTANCE];
                }
                else
                {
                    EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable resistorsView =
                        new EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable();
                    // Builds the core base adapter, not this class, because this class's GetData
                    // reads this getter and would recurse forever.
                    EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSetTableAdapters.ResistorViewTableAdapter resitorViewTableAdater =
                        new EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSetTableAdapters.ResistorViewTableAdapter();

                    resistorsView = resitorViewTableAdater.GetData();


                    // Inserted without expiration arguments, so the entry stays until it is
                    // removed here or evicted by the cache.
                    HttpRuntime.Cache.Insert(RESISTORDATATABLEINSTANCE, resistorsView);
                    return resistorsView;
                }
            }
        }

        /// <summary>
        /// Returns the shared cached table itself rather than a copy, so changes a caller makes to
        /// it show up in all later reads.
        /// </summary>
        public override EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable GetData()
        {
            return ResistorViewTableAdapter.GetResistorDataTableInstance;
        }


        /// <summary>
        /// Filters the cached rows by the GUID written in "D" form (hyphenated hex) and copies the
        /// matches into a fresh table. ElementGUID must have a value, or .Value throws
        /// InvalidOperationException.
        /// </summary>
        public override EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable GetDataByID(Guid? ElementGUID)
        {
           EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable resistorsView;
           DataRow[] resistorRows;
           lock (resistorTableLock)
           {
           resistorRows =
                ResistorViewTableAdapter.GetResistorDataTableInstance.Select("GUID='" +
                ElementGUID.Value.ToString("D", CultureInfo.InvariantCulture)
                + "'");
           }
           resistorsView = (EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable)Utilities.Utilities.BuildTableFromRows(
               resistorRows,
               BuildTableType.ResistorViewDataTable);

            return resistorsView;
        }

        /// <summary>
        /// Stores a new element and its resistor properties in one two-statement command sharing a
        /// freshly generated GUID. It returns that GUID so the caller can build the matching cached
        /// row. Manufacturer, part number, description and element type are fixed in the SQL text.
        /// </summary>
        private Guid InsertVirtualResistor( decimal value, int virtualPackageID, decimal tolerance)
        {
            Guid virtualResistorGUID;

            virtualResistorGUID = Guid.NewGuid();

            string virtualResistorGUIDString=
                virtualResistorGUID.ToString("D", CultureInfo.InvariantCulture);

            string command = @"INSERT INTO Elements (GUID,ElementManufacturerID, 
            ElementPartNumber, ElementSimpleDescription, 
            ElementType, ElementValue, ElementPackageID)VALUES (@GUID,38 , 'Standard', 'Film Resistor', 6, @ElementValue, @ElementPackageID );
            INSERT INTO ResistorProperties
             (GUID, Tolerance)
             VALUES     (@GUID , @Tolerance );";

            VistaDBCommand virtualResistorCommand = new VistaDBCommand();
            virtualResistorCommand.CommandText = command;
            virtualResistorCommand.CommandType = CommandType.Text;
            virtualResistorCommand.Parameters.AddWithValue("@GUID", virtualResistorGUIDString);
            virtualResistorCommand.Parameters.AddWithValue("@ElementValue", value);
            virtualResistorCommand.Parameters.AddWithValue("@ElementPackageID", virtualPackageID);
            virtualResistorCommand.Parameters.AddWithValue("@Tolerance", tolerance);

            VistaDBConnection connection = new VistaDBConnection();
            connection.ConnectionString =
                ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            virtualResistorCommand.Connection = connection;

            // The connection is opened only for this command and closed straight after it.
            connection.Open();
            virtualResistorCommand.ExecuteNonQuery();
            connection.Close();

           
            return virtualResistorGUID;
        }

        /// <summary>
        /// Picks the best-fitting virtual package for the watts and value, then looks for a cached
        /// type-6 resistor on that package with exactly this value and tolerance, creating one if
        /// none exists. Value and Tolerance must have values when no match is found.
        /// </summary>
        public override EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable GetDataByValueAndWattsAndTolerance(
            System.Nullable<decimal> Value,
            System.Nullable<decimal> Watts,
            System.Nullable<int> Tolerance)
        {

            int smallestVirtualPackageID;
            DataTable packageMatchList =
            VirtualPackageLookUp.GetVirtualPackageWithFilters(Watts, null, Value, null);

            // No package fits, so an empty table is returned and nothing is inserted.
            if (packageMatchList.Rows.Count == 0)
            {
                return new EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable();
            }
            // The first row after sorting wins: packages rated 0.25/area 4, 0.25/area 2 and
            // 0.5/area 1 yield the 0.25 W, area 2 package, so the lowest rating is chosen and ties
            // go to the smaller area.
            packageMatchList.DefaultView.Sort = "MaximumWatts, Area";
            smallestVirtualPackageID = (int)packageMatchList.DefaultView[0]["PackageID"];

           

            // The four conditions are appended separately, and the builder's ToString result
            // becomes the Select filter.
            CustomStringBuilder resistorViewFilter = new CustomStringBuilder();
            resistorViewFilter.Append(@"ElementType=6");
           resistorViewFilter.Append(@"ElementPackageID=" +
               smallestVirtualPackageID.ToString());
            // Invariant culture keeps the decimal point fixed, so 4.7 is written as "4.7" and
            // never "4,7" on servers with other regional settings.
            resistorViewFilter.Append(@"Value=" + Convert.ToString(Value, CultureInfo.InvariantCulture));
            resistorViewFilter.Append(@"Tolerance=" + Tolerance.ToString());
            // The lock spans both the search and the add, so a second call with the same inputs
            // waits and then finds the row the first call appended, instead of inserting its own.
            lock (resistorTableLock)
            {
            DataRow[] resistorRows =  
           EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter.
               GetResistorDataTableInstance.Select(resistorViewFilter.ToString());

            EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable resistorsView;

            if (resistorRows.Length > 0)
            {

                resistorsView = 
                    (EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable)Utilities.Utilities.BuildTableFromRows(
                    resistorRows,
                    BuildTableType.ResistorViewDataTable);

                return resistorsView;
            }
            else
            {
                // Tolerance is an int and is widened to decimal for the database parameter.
                Guid virtualResistorGUID =InsertVirtualResistor(Value.Value,
                    smallestVirtualPackageID,(decimal) Tolerance.Value);

               // Reads the chosen package's dimensions, name, mount, region and costs from the
               // cached virtual package table; indexing [0] requires that the ID is present there.
               DataRow virtualPackageRow = 
                   PackageDataSetTableAdapters.PackagesTableAdapter.GetVirtualPackageViewDataTableInstance.
               Select("ID="+smallestVirtualPackageID.ToString())[0];

                // NewResistorViewRow only creates a row with the table's schema; it joins the
                // table once Rows.Add runs below.
                DataRow virtualResistorRow=  
               ResistorViewTableAdapter.GetResistorDataTableInstance.NewResistorViewRow();

                virtualResistorRow["GUID"]=virtualResistorGUID;
                virtualResistorRow["ElementPartNumber"] = "Standard";
                virtualResistorRow["Value"]=Value;
                virtualResistorRow["Tolerance"] = Tolerance;
                virtualResistorRow["Height"] = virtualPackageRow["Height"];
                virtualResistorRow["Area"] = virtualPackageRow["Area"];
                virtualResistorRow["PackageName"] = virtualPackageRow["Name"];
                virtualResistorRow["ElementSimpleDescription"] = "Film Resistor";
                virtualResistorRow["ElementNotRecommendForNewDesign"] = 0;
                virtualResistorRow["ElementType"] = (int)PartsLibraryTypes.Resistor;
                virtualResistorRow["ElementPackageID"] = smallestVirtualPackageID;
                virtualResistorRow["MountTypeID"] = virtualPackageRow["MountTypeID"];
                virtualResistorRow["RegionID"] = virtualPackageRow["RegionID"];
                virtualResistorRow["Cost1K"] = virtualPackageRow["Cost1K"];
                virtualResistorRow["Cost1M"] = virtualPackageRow["Cost1M"];
                // WattRating records the requested watts, not the package's maximum.
                virtualResistorRow["WattRating"] = Watts;
                
               // The row is added only to the cached table, matching what InsertVirtualResistor
               // already wrote to the database, so later filters find it without a reload.
               ResistorViewTableAdapter.GetResistorDataTableInstance.Rows.Add(virtualResistorRow);

               

               // Selects the new row again by its GUID so that this path, like the others, returns
               // a copy built by BuildTableFromRows.
               resistorRows =
                   EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter.
                       GetResistorDataTableInstance.Select("GUID='"+
                       virtualResistorGUID.ToString("D", CultureInfo.InvariantCulture)+"'");

               resistorsView =
               (EVTARIX.SwitcherPro.DataSets.Core.ResistorDataSet.ResistorViewDataTable)Utilities.Utilities.BuildTableFromRows(
               resistorRows,
               BuildTableType.ResistorViewDataTable);

               return resistorsView;

            }
            }

        }

    }
}
