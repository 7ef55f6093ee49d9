/*
 * Serves element rows from two process-wide tables held in HttpRuntime.Cache instead of from the
 * base adapter's stored procedures. One table is read from the View_Elements database view. The
 * other is built from the parts library's element list by copying each element column by column.
 * GetData searches the library table first and then the view table, while GetDataByPartNumber asks
 * the library repository directly and falls back to the view table. On a miss, both clear the
 * caches, reload them and search once more, passing the matching rows to
 * Utilities.BuildTableFromRows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using System.Web;
using System.Configuration;
using System.Globalization;
using VistaDB.Provider;


namespace EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters
{
    public class ElementsTableAdapter : EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters.ElementsTableAdapter
    {
        /// <summary>
        /// Cache keys for the view-based table and the library-based table; ClearCache and both
        /// instance getters must use the same strings.
        /// </summary>
        private static string VIRTUALELEMENTDATATABLE = "VIRTUALELEMENTDATATABLE";
        private static string PASSIVEELEMENTDATATABLE = "PASSIVEELEMENTDATATABLE";
        /// <summary>
        /// Shared by both cache getters, so while one table is being built, readers of the other
        /// table also wait until it finishes.
        /// </summary>
        private static object locker = new object(); // for theadsafe singleton


        /// <summary>
        /// Removes both cached tables so that the next getter call rebuilds them from their
        /// sources; a key that is already absent is skipped.
        /// </summary>
        public static void ClearCache()
        {
            if (HttpRuntime.Cache[VIRTUALELEMENTDATATABLE] != null)
            {
                HttpRuntime.Cache.Remove(VIRTUALELEMENTDATATABLE);
            }

            if (HttpRuntime.Cache[PASSIVEELEMENTDATATABLE] != null)
            {
                HttpRuntime.Cache.Remove(PASSIVEELEMENTDATATABLE);
            }
        }

        /// <summary>
        /// Copies information from a List<Element>
        /// </summary>
        /// <param name="elementViewDataTable"></param>
        /// <param name="elementList"></param>
        private static void FillDataTableFromProframWorkElementList(ref ElementDataSet.ElementsDataTable elementViewDataTable, List<Element> elementList)
        {
            // The table arrives by reference and is emptied first, so afterwards it holds exactly
            // one row per list element, in list order; an empty list leaves it empty.
            elementViewDataTable.Rows.Clear();
            ElementDataSet.ElementsRow elementViewRow;
            string columnName;

            foreach (Element element in elementList)
            {
                elementViewRow = elementViewDataTable.NewElementsRow();

                // Iterates the table's own columns rather than the element's properties, so every
                // column the table defines needs a case below, or the default branch throws and
                // names the column and table.
                foreach (DataColumn elementViewColumn in elementViewDataTable.Columns)
                {
                    columnName = elementViewColumn.ColumnName;
                    switch (columnName)
                    {

                        case "GUID":
                            elementViewRow.GUID = element.GUID;
                            break;
                        case "ElementManufacturerID":
                            elementViewRow.ElementManufacturerID = element.ManufacturerID;
                            break;
                        case "ElementPartNumber":
                            elementViewRow.ElementPartNumber = element.ElementPartNumber;
                            break;
                        case "ElementSimpleDescription":
                            elementViewRow.ElementSimpleDescription = element.ElementSimpleDescription;
                            break;
                        case "ElementNotRecommendForNewDesign":
                            elementViewRow.ElementNotRecommendForNewDesign = element.ElementNotRecommendForNewDesign;
                            break;
                        case "ElementType":
                            elementViewRow.ElementType = element.TypeID;
                            break;
                        case @"ElementValue":
                            // Nullable source values are copied only when present; a null leaves
                            // that row field unassigned rather than writing a value.
                            if (element.ElementValue != null)
                            {
                                elementViewRow.ElementValue = (decimal)element.ElementValue;
                            }
                            break;
                        case "ElementPackageID":
                            elementViewRow.ElementPackageID = element.PackageID;
                            break;
                        case "TypeName":
                            elementViewRow.TypeName = element.TypeName;
                            break;
                        case "PackageName":
                            elementViewRow.PackageName = element.PackageName;
                            break;
                        case "PackageArea":
                            if (element.PackageArea != null) {
                                // Area is narrowed to Int16 before being widened to decimal, so
                                // the row stores a whole-number decimal; height, length and width
                                // follow the same conversion.
                                elementViewRow.PackageArea = (decimal)((Int16)element.PackageArea);
                            }
                            break;
                        case "PackageHeight":
                            if (element.PackageHeight != null) {
                                elementViewRow.PackageHeight = (decimal)((Int16)element.PackageHeight);
                            }
                            break;
                        case "PackageLength":
                            if (element.PackageLength != null)
                            {
                                elementViewRow.PackageLength = (decimal)((Int16)element.PackageLength);
                            }
                            break;
                        case "PackageWidth":
                            if (element.PackageWidth != null)
                            {
                                elementViewRow.PackageWidth = (decimal)((Int16)element.PackageWidth);
                            }
                            break;
                        case "PinCount":
                            if (element.PinCount != null)
                            {
                                elementViewRow.PinCount = (byte)(element.PinCount);
                            }
                            break;


                        case "TypicalWorstCaseLoss":
                            if (element.TypicalWorstCaseLoss != null)
                            {
                                elementViewRow.TypicalWorstCaseLoss = (decimal)(element.TypicalWorstCaseLoss);
                            }
                            break;
                        case "Cost1K":
                            if (element.Cost1K != null)
                            {
                                elementViewRow.Cost1K = (decimal)(element.Cost1K);
                            }
                            break;
                        case "Cost1M":
                            if (element.Cost1M != null)
                            {
                                elementViewRow.Cost1M = (decimal)(element.Cost1M);
                            }
                            break;
                        case "MountTypeID":
                            elementViewRow.MountTypeID = element.MountTypeID;
                            break;
                        case "MountTypeName":
                            elementViewRow.MountTypeName = element.MountTypeName;
                            break;

                        case "RegionID":
                            elementViewRow.RegionID = element.RegionID;
                            break;
                        case "RegionName":
                            elementViewRow.RegionName = element.RegionName;
                            break;

                        case "ManufacturerName":
                            elementViewRow.ManufacturerName = element.ManufacturerName;
                            break;

                        case "TemperatureAmbMin":
                            // The row's ambient temperature limits come from the element's package
                            // temperature fields, cast to short.
                            if (element.ElementPackageTemperatureAmbMin != null)
                            {
                                elementViewRow.TemperatureAmbMin = (short)(element.ElementPackageTemperatureAmbMin);
                            }
                            break;
                        case "TemperatureAmbMax":
                            if (element.ElementPackageTemperatureAmbMax != null)
                            {
                                elementViewRow.TemperatureAmbMax = (short)(element.ElementPackageTemperatureAmbMax);
                            }
                            break;
                        // Fails the whole fill on an unrecognized column, so adding a column to
                        // the table requires adding a case here.
                        default:
                            throw new Exception("Column " + columnName +
                                " is not defined in the FillDataTable method for " +
                                elementViewDataTable.TableName);
                    }

                }

                elementViewDataTable.Rows.Add(elementViewRow);
            }

        }

        internal static ElementDataSet.ElementsDataTable GetVirtualElementDataTableInstance
        {
            get
            {
                ElementDataSet.ElementsDataTable virtualElementDataTable = null;
                // The cache check and the database load both run inside the lock, so concurrent
                // first calls load the view only once and the others receive the stored table.
                lock (locker)
                {
                    if (HttpRuntime.Cache[VIRTUALELEMENTDATATABLE] != null)
                    {
                        virtualElementDataTable = (ElementDataSet.ElementsDataTable)HttpRuntime.Cache[VIRTUALELEMENTDATATABLE];
                    }
                    else
                    {
                        // Loads every row of View_Elements through a connection string read from
                        // the application configuration, not the Settings value the base adapter
                        // uses.
                        VistaDBCommand commandCompareElements = new VistaDBCommand("select * from View_Elements");
                        VistaDBConnection virtualConnection = new VistaDBConnection();
                        VistaDBDataAdapter virtualaAdapter = new VistaDBDataAdapter(commandCompareElements);
                        virtualElementDataTable = new ElementDataSet.ElementsDataTable();
                        virtualConnection.ConnectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
                        commandCompareElements.Connection = virtualConnection;
                        virtualConnection.Open();
                        virtualaAdapter.Fill(virtualElementDataTable);
                        virtualConnection.Close();

                        // Insert without expiration arguments keeps the table until ClearCache
                        // removes it or the cache evicts it under memory pressure.
                        HttpRuntime.Cache.Insert(VIRTUALELEMENTDATATABLE, virtualElementDataTable);
                    }
                }
                // Callers receive the cached instance itself, so changing its rows would change
                // what every later caller sees.
                return virtualElementDataTable;
            }
        }

        internal static ElementDataSet.ElementsDataTable GetPassiveElementDataTableInstance
        {
            get
            {
                ElementDataSet.ElementsDataTable passiveElementDataTable = null;
                // Same locking pattern as the view table: only the first caller after a cache
                // clear builds this table from the library.
                lock (locker)
                {
                    if (HttpRuntime.Cache[PASSIVEELEMENTDATATABLE] != null)
                    {
                        passiveElementDataTable = (ElementDataSet.ElementsDataTable)HttpRuntime.Cache[PASSIVEELEMENTDATATABLE];
                    }
                    else
                    {
                        LibraryManager libraryManager;
                        List<Element> passiveElementsList;

                        libraryManager = LibraryManager.Instance;
                        // Takes the full element list from the library's repository and converts
                        // it with FillDataTableFromProframWorkElementList.
                        passiveElementsList = libraryManager.ElementRepository.GetData();

                        passiveElementDataTable = new ElementDataSet.ElementsDataTable();
                        FillDataTableFromProframWorkElementList(ref passiveElementDataTable, passiveElementsList);


                        HttpRuntime.Cache.Insert(PASSIVEELEMENTDATATABLE, passiveElementDataTable);
                    }
                }
                return passiveElementDataTable;
            }
        }

        /// <summary>
        /// Reads both getters to populate any cache entry that is missing; the returned tables are
        /// not kept.
        /// </summary>
        public static void LoadData()
        {
            // GetVirtual shold be thread safe already
            ElementDataSet.ElementsDataTable virtualElementDataTable = GetVirtualElementDataTableInstance;
            ElementDataSet.ElementsDataTable passiveElementDataTable = GetPassiveElementDataTableInstance;

        }

        /// <summary>
        /// Clearing first is required; without it, LoadData would just return the tables already
        /// cached.
        /// </summary>
        internal static void ReLoadData()
        {
            ClearCache();
            LoadData();
        }

        public override ElementDataSet.ElementsDataTable GetData(Nullable<global::System.Guid> GUID)
        {
            // Formats the GUID as hyphenated 8-4-4-4-12 hex groups with invariant culture, for use
            // inside the quoted Select filters below.
            string sqlGuidString = GUID.Value.ToString("D", CultureInfo.InvariantCulture);
            DataRow[] rows;

            if (GUID.HasValue == true)
            {
                // Library-built rows are searched first, and the view rows only when none match,
                // so a GUID present in both sources yields the library row.
                rows = GetPassiveElementDataTableInstance.Select("GUID = '" + sqlGuidString + "'");
                if (rows.Length == 0)
                {
                    rows = GetVirtualElementDataTableInstance.Select("GUID = '" + sqlGuidString + "'");
                }

                if (rows.Length > 0) {
                    return (EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable)Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.ElementDataTable);
                }
                else
                {
                    // A miss rebuilds both caches and repeats the same two lookups once, so
                    // elements added to either source since the last load can be found.
                    ReLoadData();
                    rows = GetPassiveElementDataTableInstance.Select("GUID = '" + sqlGuidString + "'");
                    if (rows.Length == 0) {
                        rows = GetVirtualElementDataTableInstance.Select("GUID = '" + sqlGuidString + "'");
                    }

                    if (rows.Length >= 0)
                    {
                        return (EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable)Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.ElementDataTable);
                    }
                    else
                    {
                        throw new Exception("Could not find the Element: " + sqlGuidString);
                    }
                }
            }
            else
            {
                // A null GUID has no lookup path here and is reported with an exception.
                throw new Exception("ElementDataSet.ElementsDataTable GetData : Not Implemented");
            }
        }

        public override EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable GetDataByPartNumber(string PartNumber)
        {
            LibraryManager libraryManager;
            List<Element> passiveElementsList;

            libraryManager = LibraryManager.Instance;
            // The library repository is searched by part number on every call; its matches are
            // converted into a new, uncached table and returned without consulting the view table.
            passiveElementsList = libraryManager.ElementRepository.GetDataByPartNumber(PartNumber);
            
            if (passiveElementsList.Count != 0)
            {
                ElementDataSet.ElementsDataTable passiveElementDataTable = new ElementDataSet.ElementsDataTable();
                FillDataTableFromProframWorkElementList(ref passiveElementDataTable, passiveElementsList);
                return passiveElementDataTable;
            }

            // Doubles single quotes so that the part number stays one string literal in the Select
            // expression; for example, AB'12 becomes AB''12. A null part number becomes an empty
            // literal in the filter.
            string filterPartNumber = PartNumber == null ? null : PartNumber.Replace("'", "''");
            DataRow[] rows;
            rows = GetVirtualElementDataTableInstance.Select("ElementPartNumber = '" + filterPartNumber + "'");
            if (rows.Length == 0)
            {
                // Only the view table is searched again after the reload; the library repository
                // is not asked a second time.
                ReLoadData();
                rows = GetVirtualElementDataTableInstance.Select("ElementPartNumber = '" + filterPartNumber + "'");
            }
            // Whatever rows remain, possibly none, are passed to BuildTableFromRows to build the
            // returned table.
            return (EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable)Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.ElementDataTable);

        }
    }
}
