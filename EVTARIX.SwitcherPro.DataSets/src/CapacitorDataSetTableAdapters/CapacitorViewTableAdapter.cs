/*
 * Serves capacitor view tables from two process-wide HttpRuntime.Cache entries instead of querying
 * the database on each call. One entry holds the full table, built from the library repository's
 * GetData list plus the rows of the base adapter's Fill. The other holds the repository's
 * user-friendly values. Both cached tables are built lazily under one shared lock, and the query
 * methods filter them with DataTable.Select. Add, delete and virtual-capacitor creation write
 * through the library or the database; add and delete then drop the caches, and virtual creation
 * instead appends its row to the cached full table.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using VistaDB.Provider;

using EVTARIX.SwitcherPro.DataSets.Utilities;
using EVTARIX.SwitcherPro.DataSets.Core.CapacitorDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;

using System.Web;
#endregion

namespace EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters
{
    /// <summary>
    /// Overrides the base adapter's query methods so they answer from the cached tables rather than
    /// from the database.
    /// </summary>
    public class CapacitorViewTableAdapter : Core.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter
    {
        /// <summary>
        /// Cache key for the full table built by GetCapacitorDataTableInstance; ClearCache removes
        /// it under the same key.
        /// </summary>
        static string CAPACITORVIEWDATATABLE = "CAPACITORVIEWDATATABLE";
        /// <summary>
        /// Cache key for the user-friendly table built by GetCapacitorFriendlyView.
        /// </summary>
        static string CAPACITORFRIENDLYVIEW = "CAPACITORFRIENDLYVIEW";
        /// <summary>
        /// One lock shared by both cache-building properties, so concurrent first callers build
        /// each table only once.
        /// </summary>
        static object locker = new object();

        /// <summary>
        /// Appends one typed row per capacitor without clearing existing rows, so calling it twice
        /// duplicates the list. The switch runs over the table's own columns, so every column in
        /// the schema needs a case here, or the default branch throws.
        /// </summary>
        private static void AddToDataTableFromCapacitorList(ref CapacitorDataSet.CapacitorViewDataTable dataTable, List<Capacitor> capList)
        {
            CapacitorDataSet.CapacitorViewRow row;
            foreach (Capacitor cap in capList)
            {
                row = dataTable.NewCapacitorViewRow();
                // Iterating columns rather than properties means only fields the table defines are
                // copied; which properties are read follows the schema.
                foreach (DataColumn col in dataTable.Columns)
                {
                    switch (col.ColumnName)
                    {
                        case "GUID":
                            row.GUID = cap.GUID;
                            break;
                        case "ElementPartNumber":
                            row.ElementPartNumber = cap.ElementPartNumber;
                            break;
                        case "ElementSimpleDescription":
                            row.ElementSimpleDescription = cap.ElementSimpleDescription;
                            break;
                        // A null ElementValue leaves the column at its default instead of writing
                        // a value; PackageArea, PackageHeight, PackageLength, PackageWidth, Cost1K
                        // and Cost1M follow the same pattern below.
                        case "ElementValue":
                            if (cap.ElementValue != null)
                                row.ElementValue = cap.ElementValue.Value;
                            break;
                        case "TypeID":
                            row.TypeID = cap.TypeID;
                            break;
                        case "TypeName":
                            row.TypeName = cap.TypeName;
                            break;
                        case "SubTypeID":
                            row.SubTypeID = cap.SubTypeID;
                            break;
                        case "SubTypeName":
                            row.SubTypeName = cap.SubTypeName;
                            break;
                        case "CapacitorVoltageRating":
                            row.CapacitorVoltageRating = cap.CapacitorVoltageRating;
                            break;
                        case "CapacitorIsStandard":
                            row.CapacitorIsStandard = cap.CapacitorIsStandard;
                            break;
                        // Unlike the package fields, a missing ESL is written as 0 rather than
                        // left unset, so filters on this column see 0 for such parts.
                        case "CapacitorESL":
                            if (cap.CapacitorESL != null)
                                row.CapacitorESL = cap.CapacitorESL.Value;
                            else
                                row.CapacitorESL = 0;
                            break;
                        case "CapacitorACCurrentRating":
                            row.CapacitorACCurrentRating = cap.CapacitorACCurrentRating;
                            break;
                        // A missing minimum ESR falls back to the maximum, e.g. MinESR null with
                        // MaxESR 0.05 gives 0.05 in both columns.
                        case "CapacitorMinESR":
                            if (cap.CapacitorMinESR != null)
                                row.CapacitorMinESR = cap.CapacitorMinESR.Value;
                            else
                                row.CapacitorMinESR = cap.CapacitorMaxESR;
                            break;
                        case "CapacitorMaxESR":
                            row.CapacitorMaxESR = cap.CapacitorMaxESR;
                            break;
                        case "CapacitorTolerance":
                            row.CapacitorTolerance = cap.CapacitorTolerance;
                            break;
                        // A missing TanP is stored as 0, the same as ESL.
                        case "CapacitorTanP":
                            if (cap.CapacitorTanP != null)
                                row.CapacitorTanP = cap.CapacitorTanP.Value;
                            else
                                row.CapacitorTanP = 0;
                            break;
                        case "PackageID":
                            row.PackageID = cap.PackageID;
                            break;
                        case "PackageName":
                            row.PackageName = cap.PackageName;
                            break;
                        case "PackageArea":
                            if (cap.PackageArea != null)
                                row.PackageArea = cap.PackageArea.Value;
                            break;
                        case "PackageHeight":
                            if (cap.PackageHeight != null)
                                row.PackageHeight = cap.PackageHeight.Value;
                            break;
                        case "PackageLength":
                            if (cap.PackageLength != null)
                                row.PackageLength = cap.PackageLength.Value;
                            break;
                        case "PackageWidth":
                            if (cap.PackageWidth != null)
                                row.PackageWidth = cap.PackageWidth.Value;
                            break;
                        case "MountTypeID":
                            row.MountTypeID = cap.MountTypeID;
                            break;
                        case "MountTypeName":
                            row.MountTypeName = cap.MountTypeName;
                            break;
                        case "RegionID":
                            row.RegionID = cap.RegionID;
                            break;
                        case "RegionName":
                            row.RegionName = cap.RegionName;
                            break;
                        case "ManufacturerID":
                            row.ManufacturerID = cap.ManufacturerID;
                            break;
                        case "ManufacturerName":
                            row.ManufacturerName = cap.ManufacturerName;
                            break;
                        case "Cost1K":
                            if (cap.Cost1K != null)
                                row.Cost1K = cap.Cost1K.Value;
                            break;
                        case "Cost1M":
                            if (cap.Cost1M != null)
                                row.Cost1M = cap.Cost1M.Value;
                            break;
                        case "ElementNotRecommendForNewDesign":
                            row.ElementNotRecommendForNewDesign = cap.ElementNotRecommendForNewDesign;
                            break;
                        // Any column without a case stops the whole fill, so a schema change
                        // without a matching case here makes both cached tables fail to build.
                        default:
                            throw new Exception("Column " + col.ColumnName + " is not defined in the FillDataTable method for " + dataTable.TableName);
                    }
                }
                dataTable.Rows.Add(row);
            }
            // Sorting affects only DefaultView; the Rows collection and the arrays returned by
            // Select keep their own order.
            dataTable.DefaultView.Sort = "ElementPartNumber";
        }

        /// <summary>
        /// Clears first, then appends, so the table ends up holding exactly the given list. Both
        /// cache builders and the per-library builder go through here.
        /// </summary>
        private static void FillDataTableFromCapacitorList(ref CapacitorDataSet.CapacitorViewDataTable dataTable, List<Capacitor> capList)
        {
            dataTable.Rows.Clear();
            AddToDataTableFromCapacitorList(ref dataTable, capList);
        }

        /// <summary>
        /// Returns the cached user-friendly table, building it on first use or after ClearCache
        /// from LibraryManager.Instance's repository. The check and the build both sit inside the
        /// lock, so a second caller waits and then reads the cached copy.
        /// </summary>
        static CapacitorDataSet.CapacitorViewDataTable GetCapacitorFriendlyView
        {
            get
            {
                CapacitorDataSet.CapacitorViewDataTable myDataTable = null;
                lock (locker)
                {
                    // The entry can also disappear without ClearCache if the cache evicts it, in
                    // which case the next access rebuilds it.
                    if (HttpRuntime.Cache[CAPACITORFRIENDLYVIEW] != null)
                        myDataTable = (CapacitorDataSet.CapacitorViewDataTable)HttpRuntime.Cache[CAPACITORFRIENDLYVIEW];
                    else
                    {
                        myDataTable = new CapacitorDataSet.CapacitorViewDataTable();
                        LibraryManager libManager = LibraryManager.Instance;
                        List<Capacitor> capList = libManager.CapacitorRepository.GetDataUserFriendlyValues();
                        FillDataTableFromCapacitorList(ref myDataTable, capList);
                        // Insert with no expiry arguments keeps the table until it is removed or
                        // evicted; callers receive the same instance that is cached.
                        HttpRuntime.Cache.Insert(CAPACITORFRIENDLYVIEW, myDataTable);
                    }
                }
                return myDataTable;
            }
        }
        /// <summary>
        /// Returns the cached full table, building it from two sources on first use: the
        /// repository's GetData list, then every row the base adapter's Fill returns. Rows from
        /// both sources end up side by side in one table.
        /// </summary>
        static CapacitorDataSet.CapacitorViewDataTable GetCapacitorDataTableInstance 
        { 
            get {
                    // Declared outside the lock so the value chosen inside it can be returned
                    // after the lock is released.
                    CapacitorDataSet.CapacitorViewDataTable myDataTable=null;
                    lock (locker) {
                        if (HttpRuntime.Cache[CAPACITORVIEWDATATABLE] != null)
                            myDataTable = (CapacitorDataSet.CapacitorViewDataTable)HttpRuntime.Cache[CAPACITORVIEWDATATABLE];
                        else
                        {   
                            LibraryManager libManager = LibraryManager.Instance;
                            List<Capacitor> capList = libManager.CapacitorRepository.GetData();
                            myDataTable = new CapacitorDataSet.CapacitorViewDataTable();
                            FillDataTableFromCapacitorList(ref myDataTable, capList);
                            // Copy the rows of the base table.
                            Core.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter tableAdapter = new Core.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
                            CapacitorDataSet.CapacitorViewDataTable TypeIDFilteredMyDataTable = new CapacitorDataSet.CapacitorViewDataTable();
                            tableAdapter.Fill(TypeIDFilteredMyDataTable);
                            
                            foreach (DataRow row in TypeIDFilteredMyDataTable.Rows)
                            {
                                CapacitorDataSet.CapacitorViewRow myRow = myDataTable.NewCapacitorViewRow();
                                // Copies by column name, so the base table must contain every
                                // column of this table, or the name lookup throws.
                                foreach (DataColumn col in myDataTable.Columns) 
                                { 
                                    myRow[col.ColumnName]= row [col.ColumnName];
                                }
                                myDataTable.Rows.Add(myRow);
                            }

                            // The cached instance is the one later modified by
                            // GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance when it
                            // appends virtual capacitors.
                            HttpRuntime.Cache.Insert(CAPACITORVIEWDATATABLE, myDataTable);
                        }
                    }
                
                return myDataTable;
                }

        }
        /// <summary>
        /// Reads both properties only to force them to build and cache their tables; the returned
        /// values are discarded.
        /// </summary>
        public static void LoadData()
        {
            CapacitorDataSet.CapacitorViewDataTable dummy1 = GetCapacitorDataTableInstance;
            CapacitorDataSet.CapacitorViewDataTable dummy2 = GetCapacitorFriendlyView;
        }
        /// <summary>
        /// Each entry is checked before removal, so calling this when nothing is cached does
        /// nothing. The next read of either property rebuilds its table from scratch.
        /// </summary>
        public static void ClearCache() {
            if (HttpRuntime.Cache[CAPACITORVIEWDATATABLE] != null)
                HttpRuntime.Cache.Remove(CAPACITORVIEWDATATABLE);
            if (HttpRuntime.Cache[CAPACITORFRIENDLYVIEW] != null)
                HttpRuntime.Cache.Remove(CAPACITORFRIENDLYVIEW);

        }
        /// <summary>
        /// Order matters: clearing first makes LoadData rebuild both tables instead of returning
        /// the cached ones.
        /// </summary>
        public static void ReLoadData() {
            ClearCache();
            LoadData();
        }
        /// <summary>
        /// Returns the cached full table itself, not a copy, so changes a caller makes to it are
        /// seen by every later call.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetData()
        {
            return GetCapacitorDataTableInstance;
        }
        /// <summary>
        /// With a GUID, returns a new table of the matching rows; with null, returns the cached
        /// full table itself.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetDataByID(Nullable<Guid> ElementGUID)
        {
            CapacitorDataSet.CapacitorViewDataTable retDataTable;
            if (ElementGUID.HasValue)
            {
                // Format "D" gives the hyphenated 36-character form, quoted as a string literal in
                // the Select expression.
                DataRow[] dataRows = GetCapacitorDataTableInstance.Select("GUID = '" + ElementGUID.Value.ToString("D", CultureInfo.InvariantCulture) + "'");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows,BuildTableType.CapacitorViewDataTable);
            }
            else
            {
                retDataTable = GetCapacitorDataTableInstance;
            }
            return retDataTable;
        }
        /// <summary>
        /// Filters the cached user-friendly table, always excluding TypeID 7, which is the type
        /// this adapter assigns to virtual capacitors.
        /// </summary>
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataByRecommendedCapacitors(Nullable<decimal> capVoltageRating)
        {
            CapacitorDataSet.CapacitorViewDataTable retDataTable;
            if (capVoltageRating.HasValue)
            {   // Retruns any capacitor greater than specified capVoltageRating probably a bad idea if they specified a ridiculously high capVoltageRating, order by ElementPartNumber
                // For example, capVoltageRating 25 gives the filter "CapacitorVoltageRating >= 25
                // and TypeID <> 7".
                DataRow[] dataRows = GetCapacitorFriendlyView.Select("CapacitorVoltageRating >= " + capVoltageRating.Value.ToString() + " and TypeID <> 7");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            }
            else
            {   // Returns all capacitators but doesn't include virtual capacitors
                DataRow[] dataRows = GetCapacitorFriendlyView.Select("TypeID <> 7");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            }
            return retDataTable;
        }
        /// <summary>
        /// Same filter as the other overload, but applied to a table built fresh from the given
        /// library on each call, with no caching.
        /// </summary>
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataByRecommendedCapacitors(Library library, Nullable<decimal> capVoltageRating)
        {
            CapacitorDataSet.CapacitorViewDataTable retDataTable;
            if (capVoltageRating.HasValue)
            {   // Retruns any capacitor greater than specified capVoltageRating probably a bad idea if they specified a ridiculously high capVoltageRating, order by ElementPartNumber
                DataRow[] dataRows = this.GetDataUserFriendlyValuesFromLibrary(library).Select("CapacitorVoltageRating >= " + capVoltageRating.Value.ToString() + " and TypeID <> 7");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            }
            else
            {   // Returns all capacitators but doesn't include virtual capacitors
                DataRow[] dataRows = this.GetDataUserFriendlyValuesFromLibrary(library).Select("TypeID <> 7");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            }
            return retDataTable;
        }
        /// <summary>
        /// Looks up by exact part number in the cached full table; a null part number returns the
        /// cached full table itself.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetDataByPartNumber(string PartNumber)
        {
            CapacitorDataSet.CapacitorViewDataTable retDataTable;
            if (PartNumber != null)
            {
                // Apostrophes are doubled so the part number stays one literal, e.g. AB'1 becomes
                // 'AB''1'.
                DataRow[] dataRows = GetCapacitorDataTableInstance.Select("ElementPartNumber = '" + PartNumber.Replace("'", "''") + "'");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            }
            else
            {
                retDataTable = GetCapacitorDataTableInstance;
            }
            return retDataTable;
        }
        /// <summary>
        /// Builds one Select condition per criterion, using a fixed default bound whenever a
        /// criterion is null, and always excluding parts marked not recommended for new designs.
        /// Each Append adds one condition; how they are joined into the final expression is up to
        /// CustomStringBuilder.ToString. The result is a new table of the matching rows from the
        /// cached full table.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetDataBySelectCapacitorOutput(Nullable<decimal> MaxValue, 
                                                                                      Nullable<decimal> MinValue,
                                                                                      Nullable<int> TypeID,
                                                                                      Nullable<decimal> VoltageRating,
                                                                                      Nullable<decimal> ACCurrentRating,
                                                                                      Nullable<decimal> MinESR,
                                                                                      Nullable<decimal> MaxESR,
                                                                                      Nullable<decimal> Tolerance,
                                                                                      Nullable<short> MaxHeight,
                                                                                      Nullable<int> RegionID) {
            DataRow[] dataRows;
            CustomStringBuilder selectCmd = new CustomStringBuilder();

            // Vaules
            if (MaxValue != null)
                selectCmd.Append("ElementValue <=" + MaxValue.Value.ToString());
            else
                selectCmd.Append("ElementValue <= 1000");

            // MinValue
            if (MinValue != null)
                selectCmd.Append("ElementValue >=" + MinValue.Value.ToString());
            else
                selectCmd.Append("ElementValue >= 0");

            // TypeID
            if (TypeID != null)
                selectCmd.Append("TypeID =" + TypeID.ToString());
            else
                selectCmd.Append("(TypeID = 8 or TypeId = 9 or TypeID = 10)");

            // VoltageRating
            if (VoltageRating != null)
                selectCmd.Append("CapacitorVoltageRating >=" + VoltageRating.Value.ToString());
            else
                selectCmd.Append("CapacitorVoltageRating >= 0");

            // ACCurrentRating
            if (ACCurrentRating != null)
                selectCmd.Append("CapacitorACCurrentRating >=" + ACCurrentRating.Value.ToString());
            else
                selectCmd.Append("CapacitorACCurrentRating >= 0");

            // MinESR
            if (MinESR != null)
                selectCmd.Append("CapacitorMaxESR >=" + MinESR.Value.ToString());
            else
                selectCmd.Append("CapacitorMaxESR >= 0");

            // MaxESR
            if (MaxESR != null)
                selectCmd.Append("CapacitorMaxESR <=" + MaxESR.Value.ToString());
            else
                selectCmd.Append("CapacitorMaxESR <= 1000");

            // Tolerance
            if (Tolerance != null)
                selectCmd.Append("CapacitorTolerance <=" + Tolerance.Value.ToString());
            else
                selectCmd.Append("CapacitorTolerance <= 99");

            // MaxHeight
            if (MaxHeight != null)
                selectCmd.Append("PackageHeight <=" + MaxHeight.Value.ToString());
            else
                selectCmd.Append("PackageHeight <= 10000");

            // RegionID
            if (RegionID != null)
                selectCmd.Append("RegionID <=" + RegionID.Value.ToString());
            else
                selectCmd.Append("RegionID <= 0");

            // Only include recommended elements
            selectCmd.Append("ElementNotRecommendForNewDesign <> 1");

            // For example, with every argument null the conditions include "ElementValue <= 1000",
            // "ElementValue >= 0" and "(TypeID = 8 or TypeId = 9 or TypeID = 10)", plus the
            // defaults for the other columns.
            dataRows = GetCapacitorDataTableInstance.Select(selectCmd.ToString());

            // The matched rows are turned into a CapacitorViewDataTable by BuildTableFromRows, so
            // this cast relies on it building that table type for
            // BuildTableType.CapacitorViewDataTable.
            CapacitorDataSet.CapacitorViewDataTable retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
            return retDataTable;
        }
        /// <summary>
        /// Returns the cached user-friendly instance itself.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetDataUserFriendlyValues()
        {
            return GetCapacitorFriendlyView;
        }
        /// <summary>
        /// Uses the given library's repository instead of LibraryManager.Instance and builds a new
        /// table on each call, so nothing here is cached.
        /// </summary>
        public virtual CapacitorDataSet.CapacitorViewDataTable GetDataUserFriendlyValuesFromLibrary(Library library)
        {
            List<Capacitor> capList = library.CapacitorRepository.GetDataUserFriendlyValues();
            CapacitorDataSet.CapacitorViewDataTable dataTable = new CapacitorDataSet.CapacitorViewDataTable();
            FillDataTableFromCapacitorList(ref dataTable, capList);                
            return dataTable;
        }
        /// <summary>
        /// Deletes through the library, and only on success drops this adapter's caches and the
        /// elements adapter's cache so the next read rebuilds them. On failure the caches are left
        /// as they were, and the result is also available in opResult.
        /// </summary>
        public bool DeleteCapacitor(Guid capGUID,Library library, ref OperationalResult opResult)
        {
            library.DeleteElement(capGUID, ref opResult);
            if (opResult.IsSuccess)
            {
                ClearCache();
                ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();
            }
            return opResult.IsSuccess;
        }
        /// <summary>
        /// Adds through the library, which fills opResult and capGUID by reference; on success both
        /// caches are dropped, as in DeleteCapacitor.
        /// </summary>
        public bool AddCapacitor(Int32 manufacturerID, Int32 packageID, byte elementTypeID, string CapacitorPartNumber, Nullable<decimal> CapacitorValue, string description, byte capSubType, Decimal ESL, Decimal ESRMin, Decimal ESRMax, Decimal voltageRating, Decimal currentRating, byte tolerance, Decimal tanP, Boolean isStandard, ref OperationalResult opResult, ref Guid capGUID,
                                    Library library)
        {
 
            library.AddCapacitor(manufacturerID,packageID,elementTypeID,CapacitorPartNumber,CapacitorValue,description,capSubType,ESL,ESRMin,ESRMax,voltageRating,currentRating,tolerance,tanP,isStandard,ref opResult,ref capGUID);
            if (opResult.IsSuccess)
            {
                ClearCache();
                ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();
            }
            return opResult.IsSuccess;
        }
        /// <summary>
        /// Returns the virtual capacitor (TypeID 7) matching the value, voltage and tolerance,
        /// creating it if none exists. It first finds virtual packages that fit the voltage and
        /// value; if there are none, an empty table is returned and nothing is created. A new
        /// capacitor is written to the database and also appended to the cached full table, so
        /// later calls find it without a reload.
        /// </summary>
        public override CapacitorDataSet.CapacitorViewDataTable GetDataBySelectCapacitorVirtualByValueAndVoltageAndTolerance(Nullable<decimal> Value, Nullable<decimal> Voltage, Nullable<int> Tolerance)
        {
            //Loads or creates a Virtual Capacitor for the specifed Voltage, Value, and Tolerance
            //Find a VirtualPackage for the Value at a specified voltage

            DataTable dt = VirtualPackageLookUp.GetVirtualPackageWithFilters(null,Voltage, null, Value);
            // Returning here also guarantees at least one package row for the list building and
            // the DefaultView[0] lookup below.
            if (dt.Rows.Count == 0)
                return new CapacitorDataSet.CapacitorViewDataTable();

            // Find the Virtual Capacitor
            CustomStringBuilder selectCmd = new CustomStringBuilder();
            // The nullable values are turned into text with ToString, so each appears as a plain
            // literal in the filter.
            selectCmd.Append("ElementValue = " + Value.ToString());
            selectCmd.Append("TypeID = 7");
            string virtualPackageIDsInClause = "";
            int i;
            // Joins every PackageID but the last with a trailing comma, then appends the last one
            // bare; packages 3, 5 and 9 give "3,5,9".
            for (i = 0; i < dt.Rows.Count - 1; i++)
            {
                virtualPackageIDsInClause = virtualPackageIDsInClause + dt.Rows[i]["PackageID"].ToString() + ",";

            }
            virtualPackageIDsInClause = virtualPackageIDsInClause + dt.Rows[dt.Rows.Count - 1]["PackageID"].ToString();
            selectCmd.Append("PackageID in ( " + virtualPackageIDsInClause + " )");
            selectCmd.Append("CapacitorTolerance = " + Tolerance.ToString());
            selectCmd.Append("CapacitorVoltageRating = " + Voltage.ToString());
            DataRow[] dataRows;

            // Searches the cached full table, which includes virtual capacitors appended by
            // earlier calls.
            dataRows = GetCapacitorDataTableInstance.Select(selectCmd.ToString());
            CapacitorDataSet.CapacitorViewDataTable retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);

            // If the retDataTable is 0 then a Virtual Capacitor Needs to be Created and Inserted
            if (retDataTable.Rows.Count == 0)
            {
                // Sorting ascending on both columns picks the package with the lowest
                // MaximumVolts, with ties broken by the lowest MaximumCapacitance.
                dt.DefaultView.Sort = "MaximumVolts, MaximumCapacitance";
                // The cast requires the PackageID column to hold a boxed int.
                int packageID = (int)dt.DefaultView[0]["PackageID"];
                // Writes to the database first; the GUID it returns ties the database record to
                // the cached row built below.
                Guid capGuid = InsertVirtualCapacitor(Value.Value, packageID, Tolerance.Value, Voltage.Value);
                // The row is created from the cached table so it has that table's schema; its
                // fixed values match the ones InsertVirtualCapacitor writes to the database.
                DataRow myNewRow = GetCapacitorDataTableInstance.NewRow();
                myNewRow["GUID"] = capGuid;
                myNewRow["ElementPartNumber"] = "Standard";
                myNewRow["ElementSimpleDescription"] = "Ceramic Capacitor";
                myNewRow["ElementValue"] = Value;
                myNewRow["TypeID"] = 7;
                myNewRow["TypeName"] = "VirtualCapacitor";
                myNewRow["SubtypeID"] = 6;
                myNewRow["SubTypeName"] = "N/A";
                myNewRow["CapacitorVoltageRating"] = Voltage;
                myNewRow["CapacitorIsStandard"] = true;
                myNewRow["CapacitorESL"] = 0;
                myNewRow["CapacitorACCurrentRating"] = 0;
                myNewRow["CapacitorMinESR"] = 0;
                myNewRow["CapacitorMaxESR"] = 0;
                myNewRow["CapacitorTolerance"] = Tolerance;
                myNewRow["CapacitorTanP"] = 0;

                // The chosen package must also be present in the packages adapter's cached virtual
                // package table, or indexing [0] throws.
                DataRow[] virtualPackages = PackageDataSetTableAdapters.PackagesTableAdapter.GetVirtualPackageViewDataTableInstance.Select("ID =" + packageID.ToString());
                DataRow dr = virtualPackages[0];
                myNewRow["PackageID"] = dr["ID"];
                myNewRow["PackageName"] = dr["Name"];
                myNewRow["PackageArea"] = dr["Area"];
                myNewRow["PackageHeight"] = dr["Height"];
                myNewRow["PackageLength"] = dr["Length"];
                myNewRow["PackageWidth"] = dr["Width"];
                myNewRow["MountTypeID"] = dr["MountTypeID"];
                myNewRow["MountTypeName"] = dr["MountTypeName"];
                myNewRow["RegionID"] = dr["RegionID"];
                myNewRow["RegionName"] = dr["RegionName"];
                // ManufacturerName is set to "Standard" beside this ID, and the same ID is
                // hard-coded in InsertVirtualCapacitor's SQL.
                myNewRow["ManufacturerId"] = 38;//Standard
                myNewRow["ManufacturerName"] = "Standard";
                myNewRow["Cost1M"] = dr["Cost1M"];
                myNewRow["Cost1K"] = dr["Cost1K"];
                // Appending to the cached instance itself makes the new capacitor visible to every
                // later query without a cache reload.
                GetCapacitorDataTableInstance.Rows.Add(myNewRow);
                // Selecting the new row back by GUID returns it in the same table form as the
                // found case.
                dataRows = GetCapacitorDataTableInstance.Select("GUID='" + capGuid.ToString("D",CultureInfo.InvariantCulture)  + "'");
                retDataTable = (CapacitorDataSet.CapacitorViewDataTable)Utilities.Utilities.BuildTableFromRows(dataRows, BuildTableType.CapacitorViewDataTable);
                return retDataTable;
                
            }
            else
            {
                // Virtual Capacitor Already Exits so return it's information
                return retDataTable;
            }
        }
        /// <summary>
        /// Inserts the element record and its capacitor properties in one command text, sharing one
        /// newly generated GUID, and returns that GUID. The caller builds its cached row from the
        /// same fixed values used here: manufacturer 38, part number Standard, type 7, subtype 6
        /// and zeros for ESL, current and ESR. Values vary only through the parameters.
        /// </summary>
        private Guid InsertVirtualCapacitor(decimal value, int virtualPkgID, decimal tolerance, decimal volts)
        {
            Guid vCapGuid = Guid.NewGuid();
            // The GUID is stored as its "D" string form in both inserts, the same form the Select
            // filters in this adapter use.
            string myguid = vCapGuid.ToString("D",CultureInfo.InvariantCulture);
            
            string sql = "INSERT INTO Elements (ElementManufacturerID, ElementPartNumber, " +
            "ElementSimpleDescription,ElementType, ElementValue, ElementPackageID, GUID)" +
            "VALUES (38, 'Standard','Ceramic Capacitor', 7, @ElementValue, " +
            "@PackageID, @GUID );" + 
            "INSERT INTO CapacitorProperties (GUID,CapacitorSubTypeID,CapacitorIsStandard, " +
            "CapacitorTolerance,CapacitorVoltageRating,CapacitorESL,CapacitorACCurrentRating,CapacitorMinESR,CapacitorMaxESR,CapacitorTanP)" +
            "VALUES  (@GUID,6,1,@Tolerance,@VoltageRating,0,0,0,0,0);";

            // All five values go in as parameters rather than being joined into the SQL text.
            VistaDBCommand cmd = new VistaDBCommand();
            cmd.CommandText = sql;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.AddWithValue("@ElementValue", value);
            cmd.Parameters.AddWithValue("@PackageID", virtualPkgID);
            cmd.Parameters.AddWithValue("@GUID", myguid);
            cmd.Parameters.AddWithValue("@Tolerance", tolerance);
            cmd.Parameters.AddWithValue("@VoltageRating", volts);
            VistaDBConnection conn = new VistaDBConnection();
            // The connection string is read from configuration on each call, under the
            // SwitcherProConnectionStringDbo entry.
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            cmd.Connection = conn;
            // The connection is opened only for this one command and closed right after it.
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            return vCapGuid;
        }
    }
}
