/*
 * Serves inductor parts from the parts library as typed InductorViewDataTable rows, keeping two
 * full tables in the ASP.NET HttpRuntime cache: one built from the repository's GetData and one
 * from its user-friendly values. Each cached table is built on a cache miss by copying every
 * Inductor into a new row, column by column, and later reads return that same instance. The query
 * methods turn optional bounds into DataTable.Select filter strings over one of these tables and
 * pass the matching rows to BuildTableFromRows. Adding or deleting an inductor through a Library
 * clears both cache entries on success, so the next read rebuilds them from the library.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
using System.Web;
using EVTARIX.SwitcherPro.DataSets.Utilities;
using System.Text;
namespace EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters {
    /// <summary>
    /// All state lives in the static cache entries, so every instance of the adapter shares the
    /// same two tables; instance methods differ only in which table or library they read.
    /// </summary>
    public class InductorViewTableAdapter {
        /// <summary>
        /// Cache key for the table filled from InductorRepository.GetData; the getter and
        /// ClearCache must use the same key for a clear to take effect.
        /// </summary>
        private static string INDUCTORDATATABLEINSTANCE = "INDUCTORDATATABLEINSTANCE";
        /// <summary>
        /// Cache key for the table filled from GetDataUserFriendlyValues, kept apart from the other
        /// key so both variants can be cached at the same time.
        /// </summary>
        private static string USERFRIENDLYINDUCTORDATATABLEINSTANCE = "USERFRIENDLYINDUCTORDATATABLEINSTANCE";

        /// <summary>
        /// Returns the cached user-friendly table or, on a miss, builds it from
        /// LibraryManager.Instance and stores it. The object returned is the cached instance
        /// itself, so any change a caller makes to it is seen by every later caller until
        /// ClearCache runs.
        /// </summary>
        internal static DataSets.Core.InductorDataSet.InductorViewDataTable GetInductorViewInstance_UserFriendly {
            get {
                // The Insert below sets no expiration, but the runtime can still remove the entry
                // under memory pressure, so a miss can happen at any time and simply leads to a
                // rebuild from the library.
                if (HttpRuntime.Cache[USERFRIENDLYINDUCTORDATATABLEINSTANCE] != null) {
                    return (DataSets.Core.InductorDataSet.InductorViewDataTable)
                        HttpRuntime.Cache[USERFRIENDLYINDUCTORDATATABLEINSTANCE];
                }
                LibraryManager lb = LibraryManager.Instance;
                List<MelviDor.PartsLibrary.Elements.Inductor> inductorList = null;
                inductorList = lb.InductorRepository.GetDataUserFriendlyValues();
                var table = new DataSets.Core.InductorDataSet.InductorViewDataTable();
                FillDataTableFromProFrameWorkInductorList(ref table, inductorList);
                HttpRuntime.Cache.Insert(USERFRIENDLYINDUCTORDATATABLEINSTANCE, table);
                return table;
            }
        }
        /// <summary>
        /// Same cache-or-build steps as the user-friendly getter, but fed by
        /// InductorRepository.GetData; GetData, GetDataByID and the value and rating filters all
        /// read this table.
        /// </summary>
        internal static DataSets.Core.InductorDataSet.InductorViewDataTable GetInductorDataTableInstance {
            get {
                if (HttpRuntime.Cache[INDUCTORDATATABLEINSTANCE] != null) {
                    return (DataSets.Core.InductorDataSet.InductorViewDataTable)
                        HttpRuntime.Cache[INDUCTORDATATABLEINSTANCE];
                }
                LibraryManager lb = LibraryManager.Instance;
                List<MelviDor.PartsLibrary.Elements.Inductor> inductorList = null;
                inductorList = lb.InductorRepository.GetData();
                var table = new DataSets.Core.InductorDataSet.InductorViewDataTable();
                FillDataTableFromProFrameWorkInductorList(ref table, inductorList);
                HttpRuntime.Cache.Insert(INDUCTORDATATABLEINSTANCE, table);
                return table;
            }
        }

        /// <summary>
        /// Reads both getters only for their side effect of filling any missing cache entry; the
        /// local variable is overwritten and then discarded.
        /// </summary>
        internal static void LoadData() {
            DataSets.Core.InductorDataSet.InductorViewDataTable table = GetInductorDataTableInstance;
            table = GetInductorViewInstance_UserFriendly;
        }

        /// <summary>
        /// Removes both entries so the next read of either getter rebuilds from the library; a key
        /// that is not cached is simply skipped.
        /// </summary>
        internal static void ClearCache() {
            if (HttpRuntime.Cache[INDUCTORDATATABLEINSTANCE] != null) {
                HttpRuntime.Cache.Remove(INDUCTORDATATABLEINSTANCE);
            }
            if (HttpRuntime.Cache[USERFRIENDLYINDUCTORDATATABLEINSTANCE] != null) {
                HttpRuntime.Cache.Remove(USERFRIENDLYINDUCTORDATATABLEINSTANCE);
            }
        }

        /// <summary>
        /// Clearing first makes LoadData rebuild both tables, so afterwards they reflect the
        /// current library contents instead of returning the old cached entries.
        /// </summary>
        internal static void ReLoadData() {
            ClearCache();
            LoadData();
        }

        /// <summary>
        /// This method add a new element of type inductor to the Library
        /// </summary>
        public bool AddInductor(int manufacturerID, int packageID, string InductorPartNumber, 
            decimal? Inductorvalue, string description, decimal inductorDCR, 
            decimal SATCurrentRating, decimal RMSCurrentRating, ref OperationalResult addInductorOperation, ref Guid inductorGUID, 
            Library library) {
            // The library reports its outcome through addInductorOperation and sets inductorGUID
            // by reference; this method only reads IsSuccess afterwards.
            library.AddInductor(manufacturerID, packageID, InductorPartNumber,  
          Inductorvalue,  description, inductorDCR, SATCurrentRating, RMSCurrentRating , ref addInductorOperation,  ref inductorGUID);
            // Caches are cleared only on success, so a failed add leaves the cached tables
            // untouched; the element adapter's ClearCache is called as well.
            if (addInductorOperation.IsSuccess) {
                ClearCache();
                EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();
            }
            return addInductorOperation.IsSuccess;
        }
        /// <summary>
        /// Returns the shared cached table, not a copy, so callers must not change it unless every
        /// later reader should see the change.
        /// </summary>
        public DataSets.Core.InductorDataSet.InductorViewDataTable GetData() {
            return GetInductorDataTableInstance;
        }
        /// <summary>
        /// Appends one row per Inductor without clearing the table first. Each row is filled by
        /// walking the table's own columns and mapping each column name to an Inductor property, so
        /// the typed table's schema decides which properties are read. Nullable source values are
        /// copied only when present; otherwise the column keeps whatever a new row holds.
        /// </summary>
        private static void AddToDataTableFromProFrameWorkInductorList(ref DataSets.Core.InductorDataSet.InductorViewDataTable inductorViewDataTable, List<MelviDor.PartsLibrary.Elements.Inductor> inductorList) {
            DataSets.Core.InductorDataSet.InductorViewRow newInductorViewRow;
            foreach (MelviDor.PartsLibrary.Elements.Inductor inductor in inductorList) {
                newInductorViewRow = inductorViewDataTable.NewInductorViewRow();
                foreach (DataColumn dataColumn in inductorViewDataTable.Columns) {
                    string columName = dataColumn.ColumnName;
                    switch (columName) {
                        #region Element
                        case "GUID":
                            newInductorViewRow.GUID = inductor.GUID;
                            break;
                        case "ElementPartNumber":
                            newInductorViewRow.ElementPartNumber = inductor.ElementPartNumber;
                            break;
                        case "ElementSimpleDescription":
                            newInductorViewRow.ElementSimpleDescription = inductor.ElementSimpleDescription;
                            break;
                        case "ElementValue":
                            // This and the following nullable package fields are assigned only
                            // when they have a value, because reading .Value on a null would
                            // throw.
                            if (inductor.ElementValue!=null) {
                            newInductorViewRow.ElementValue = inductor.ElementValue.Value;
                            }
                            break;
                            // The Name column is filled from the package name, not from the part
                            // name or number.
                            case "Name":
                            newInductorViewRow.Name = inductor.PackageName;
                            break;
                        case "Area":
                            if (inductor.PackageArea!=null) {
                            newInductorViewRow.Area = inductor.PackageArea.Value;
                            }
                            break;
                        case "Height":
                            if (inductor.PackageHeight!=null) {
                            newInductorViewRow.Height = inductor.PackageHeight.Value;
                            }
                            break;
                        case "Length":
                            if (inductor.PackageLength!=null) {
                            newInductorViewRow.Length = inductor.PackageLength.Value;
                            }
                            break;
                        case "Width":
                            if (inductor.PackageWidth!=null) {
                            newInductorViewRow.Width = inductor.PackageWidth.Value;
                            }
                            break;
                        case "TypicalWorstCaseLoss":
                            if (inductor.TypicalWorstCaseLoss!=null) {
                            newInductorViewRow.TypicalWorstCaseLoss = inductor.TypicalWorstCaseLoss.Value;
                            }
                            break;
                        case "PinCount":
                            if (inductor.PinCount != null) {
                                // The nullable pin count is cast to int for the typed column, and
                                // only when it is present.
                                newInductorViewRow.PinCount = (int)inductor.PinCount;
                            }
                            break;
                        case "Cost1K":
                            if (!inductor.Cost1K.HasValue) {
                                // continue moves on to the next column of the inner loop; since
                                // nothing follows the switch, it has the same effect as break and
                                // just skips the assignment.
                                continue;
                            }
                            newInductorViewRow.Cost1K = inductor.Cost1K.Value;
                            break;
                        case "Cost1M":
                            if (!inductor.Cost1M.HasValue) {
                                continue;
                            }
                            newInductorViewRow.Cost1M = inductor.Cost1M.Value;
                            break;
                        case "ManufactureName":
                            newInductorViewRow.ManufactureName = inductor.ManufacturerName;
                            break;
                        case "InductorDCR":
                            newInductorViewRow.InductorDCR = inductor.InductorDCR;
                            break;
                        case "InductorSATCurrentRating":
                            // With no SAT rating the RMS rating is stored in the SAT column, so
                            // SAT filters treat such a part as if its saturation rating equalled
                            // its RMS rating. Example: RMS 2.5 with no SAT gives
                            // InductorSATCurrentRating 2.5.
                            if (!inductor.InductorSATCurrentRating.HasValue) {
                                newInductorViewRow.InductorSATCurrentRating = inductor.InductorRMSCurrentRating;                            
                                break;
                            }
                            newInductorViewRow.InductorSATCurrentRating = inductor.InductorSATCurrentRating.Value;
                            break;
                        case "InductorRMSCurrentRating":
                            newInductorViewRow.InductorRMSCurrentRating = inductor.InductorRMSCurrentRating;
                            break;
                        case "MountTypeName":
                            newInductorViewRow.MountTypeName = inductor.MountTypeName;
                            break;
                        case "MountTypeID":
                            newInductorViewRow.MountTypeID = inductor.MountTypeID;
                            break;
                        case "RegionName":
                            newInductorViewRow.RegionName = inductor.RegionName;
                            break;
                        case "RegionID":
                            newInductorViewRow.RegionID = inductor.RegionID;
                            break;
                        case "ElementNotRecommendForNewDesign":
                            newInductorViewRow.ElementNotRecommendForNewDesign = inductor.ElementNotRecommendForNewDesign;
                            break;

                        #endregion Element
                        default:
                            // Any column without a case stops the whole fill with an exception, so
                            // a column added to InductorViewDataTable needs a matching case here
                            // before any table can be built.
                            throw new Exception("Column " + columName + " is not defined in the FillDataTable method for " + inductorViewDataTable.TableName);
                    }//endswitch
                }
                // The row is added only after all of its columns have been set.
                inductorViewDataTable.Rows.Add(newInductorViewRow);
            }

            // Only DefaultView is sorted by part number; the Rows collection keeps the order of
            // the inductor list.
            inductorViewDataTable.DefaultView.Sort = "ElementPartNumber";
        }
        private static void FillDataTableFromProFrameWorkInductorList(ref DataSets.Core.InductorDataSet.InductorViewDataTable inductorViewDataTable, List<MelviDor.PartsLibrary.Elements.Inductor> inductorList) {
            // Clearing first makes the fill a full replacement; the callers here always pass a new
            // table, so it matters only if an existing table is passed in.
            inductorViewDataTable.Rows.Clear();
            AddToDataTableFromProFrameWorkInductorList(ref inductorViewDataTable, inductorList);
        }

        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataByID(Guid? GUID) {
            // GUID.Value throws InvalidOperationException when no GUID is given. The "D" format
            // gives the 36-character hyphenated form, quoted below so Select can compare it with
            // the GUID column.
            string guidAsString = GUID.Value.ToString("D", System.Globalization.CultureInfo.InvariantCulture);
            // Searches the full GetData table, not the user-friendly one; the matching rows go
            // through BuildTableFromRows and are cast back to the typed table.
            var rows = GetInductorDataTableInstance.Select("GUID = '" + guidAsString + "'");
            var table = (DataSets.Core.InductorDataSet.InductorViewDataTable)
                Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.InductorViewDataTable);
            return table;
        }

        /// <summary>
        /// Filters the GetData table by value, RMS and SAT ratings, height and region with the
        /// clauses from the helper below; the clauses are collected through CustomStringBuilder,
        /// whose ToString produces the filter that Select parses.
        /// </summary>
        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataByValueAndRmsAndSATandHeightAndRegion(decimal? MaxValue, decimal? MinValue, decimal? RMSRatingMin, decimal? RMSRatingMax,
                                                                    decimal? SATRatingMin, decimal? SATRatingMax, Int16? MaxHeight, byte? RegionID) {
            string sql = getDataByValueAndRmsAndSATandHeightAndRegionSQL(MaxValue, MinValue, RMSRatingMin, RMSRatingMax, SATRatingMin, SATRatingMax,
                MaxHeight, RegionID);
            Utilities.CustomStringBuilder builder = new CustomStringBuilder();
            builder.Append(sql);
            var rows = GetInductorDataTableInstance.Select(builder.ToString());
            var table = (DataSets.Core.InductorDataSet.InductorViewDataTable)
                Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.InductorViewDataTable);
            return table;
        }

        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataByValueAndRmsAndSATandHeightAndRegionAndDCR(decimal? MaxValue, decimal? MinValue, decimal? RMSRatingMin, decimal? RMSRatingMax,
                                                                    decimal? SATRatingMin, decimal? SATRatingMax, Int16? MaxHeight, byte? RegionID,
                                                                    decimal? DCR) {
            // Uses the same clauses as the method above and then adds a DCR upper bound, which
            // falls back to 1000 when no DCR is given.
            string sql = getDataByValueAndRmsAndSATandHeightAndRegionSQL(
                                                                     MaxValue, MinValue, RMSRatingMin, RMSRatingMax,
                                                                    SATRatingMin, SATRatingMax, MaxHeight, RegionID);
            Utilities.CustomStringBuilder builder = new CustomStringBuilder();
            builder.Append(sql);
            if (DCR.HasValue) {
                builder.Append("InductorDCR <=" + Convert.ToString(DCR, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("InductorDCR <=1000");
            }
            var rows = GetInductorDataTableInstance.Select(builder.ToString());
            var table = (DataSets.Core.InductorDataSet.InductorViewDataTable)
                Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.InductorViewDataTable);
            return table;

        }
        /// <summary>
        /// Emits one clause for each bound. A missing lower bound becomes &gt;= 0 and a missing
        /// upper bound for value, SAT rating or height becomes &lt;= 1000, so these defaults hold
        /// only while stored values stay within that range. Example: MaxValue 4.7 with all else
        /// null appends ElementValue &lt;=4.7 and ElementValue &gt;= 0, then the rating and height
        /// defaults and the recommendation clause.
        /// </summary>
        private string getDataByValueAndRmsAndSATandHeightAndRegionSQL(decimal? MaxValue, decimal? MinValue, decimal? RMSRatingMin, decimal? RMSRatingMax,
           decimal? SATRatingMin, decimal? SATRatingMax, Int16? MaxHeight, byte? RegionID) {
            Utilities.CustomStringBuilder builder = new CustomStringBuilder();
            // The values are written with the invariant culture, so Select always reads a decimal
            // point.
            if (MaxValue.HasValue) {
                builder.Append("ElementValue <=" + Convert.ToString(MaxValue, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("ElementValue <= 1000");
            }
            if (MinValue.HasValue) {
                builder.Append("ElementValue >=" + Convert.ToString(MinValue, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("ElementValue >= 0");
            }
            if (RMSRatingMin.HasValue) {
                builder.Append("InductorRMSCurrentRating >=" + Convert.ToString(RMSRatingMin, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("InductorRMSCurrentRating >=0");
            }
            if (RMSRatingMax.HasValue) {
                builder.Append("InductorRMSCurrentRating <=" + Convert.ToString(RMSRatingMax, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("InductorRMSCurrentRating >=0");
            }
            if (SATRatingMin.HasValue) {
                builder.Append("InductorSATCurrentRating >=" + Convert.ToString(SATRatingMin, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("InductorSATCurrentRating >=0");
            }
            if (SATRatingMax.HasValue) {
                builder.Append("InductorSATCurrentRating <=" + Convert.ToString(SATRatingMax, System.Globalization.CultureInfo.InvariantCulture));
            }
            else {
                builder.Append("InductorSATCurrentRating <=1000");
            }
            if (MaxHeight.HasValue) {
                // Height is an Int16 and is written with its plain ToString.
                builder.Append("Height <=" + MaxHeight.ToString());
            }
            else {
                builder.Append("Height <=1000");
            }
            // Region is filtered only when given; no default clause is added, so all regions match
            // otherwise.
            if (RegionID.HasValue) {
                builder.Append("RegionID =" + RegionID.ToString());
            }
            // This clause is always appended, so these queries never return parts whose
            // ElementNotRecommendForNewDesign equals 1.
            builder.Append("ElementNotRecommendForNewDesign <> 1");
            return builder.ToString();

        }

        /// <summary>
        /// Returns null, not an empty table, when currentRating is missing. Otherwise both the RMS
        /// and the SAT rating must be strictly greater than currentRating. Example: currentRating 2
        /// and currentRatingHigherLim 3 give "InductorRMSCurrentRating &gt; 2 and
        /// InductorRMSCurrentRating &lt;=3 and InductorSATCurrentRating &gt; 2 and
        /// InductorSATCurrentRating &lt;=3".
        /// </summary>
        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataByRecommendedInductors(Decimal? currentRating, Decimal? currentRatingHigherLim) {

            DataSets.Core.InductorDataSet.InductorViewDataTable tabale = null;
            StringBuilder builder = new StringBuilder();
            if (currentRating.HasValue == true) {
                // A null currentRatingHigherLim applies no upper bound.
                builder.Append("InductorRMSCurrentRating > " + Convert.ToString(currentRating, System.Globalization.CultureInfo.InvariantCulture));
                if (currentRatingHigherLim.HasValue) {
                    builder.Append(" and InductorRMSCurrentRating <=" + Convert.ToString(currentRatingHigherLim, System.Globalization.CultureInfo.InvariantCulture));
                }
                builder.Append(" and InductorSATCurrentRating > " + Convert.ToString(currentRating, System.Globalization.CultureInfo.InvariantCulture));
                if (currentRatingHigherLim.HasValue) {
                    builder.Append(" and InductorSATCurrentRating <=" + Convert.ToString(currentRatingHigherLim, System.Globalization.CultureInfo.InvariantCulture));
                }
                // Queries the cached user-friendly table, unlike the value and rating filters
                // above, which read the GetData table.
                DataRow[] rows = GetInductorViewInstance_UserFriendly.Select(builder.ToString());
              tabale = (DataSets.Core.InductorDataSet.InductorViewDataTable)
                Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.InductorViewDataTable);
            }
            return tabale;
        }
        /// <summary>
        /// Same filter and null result as the overload above, but the rows come from a table built
        /// fresh from the given library on every call, bypassing the cache.
        /// </summary>
        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataByRecommendedInductors(Library library, Decimal? currentRating, Decimal? currentRatingHigherLim) {

            DataSets.Core.InductorDataSet.InductorViewDataTable tabale = null;
            StringBuilder builder = new StringBuilder();
            if (currentRating.HasValue == true) {
                builder.Append("InductorRMSCurrentRating > " + Convert.ToString(currentRating, System.Globalization.CultureInfo.InvariantCulture));
                if (currentRatingHigherLim.HasValue) {
                    builder.Append(" and InductorRMSCurrentRating <=" + Convert.ToString(currentRatingHigherLim, System.Globalization.CultureInfo.InvariantCulture));
                }
                builder.Append(" and InductorSATCurrentRating > " + Convert.ToString(currentRating, System.Globalization.CultureInfo.InvariantCulture));
                if (currentRatingHigherLim.HasValue) {
                    builder.Append(" and InductorSATCurrentRating <=" + Convert.ToString(currentRatingHigherLim, System.Globalization.CultureInfo.InvariantCulture));
                }
                DataRow[] rows = GetDataUserFriendlyValuesFromLibrary(library).Select(builder.ToString());
                tabale = (DataSets.Core.InductorDataSet.InductorViewDataTable)
                  Utilities.Utilities.BuildTableFromRows(rows, BuildTableType.InductorViewDataTable);
            }
            return tabale;
        }
        public DataSets.Core.InductorDataSet.InductorViewDataTable GetDataUserFriendlyValues() {
            return GetInductorViewInstance_UserFriendly;
        }

        /// <summary>
        /// Builds a new, uncached table on each call from the supplied library rather than
        /// LibraryManager.Instance; being virtual, it can be overridden to supply the table another
        /// way.
        /// </summary>
        public virtual DataSets.Core.InductorDataSet.InductorViewDataTable GetDataUserFriendlyValuesFromLibrary(Library library) {
            List<MelviDor.PartsLibrary.Elements.Inductor> inductorList = library.InductorRepository.GetDataUserFriendlyValues();
            var table = new DataSets.Core.InductorDataSet.InductorViewDataTable();
            FillDataTableFromProFrameWorkInductorList(ref table, inductorList);
            return table;
        }
        /// <summary>
        /// Deletes through the library's DeleteElement and, on success, clears this adapter's cache
        /// and the element adapter's cache; the full result stays in opResult for the caller.
        /// </summary>
        public bool DeleteInductor(Library library, Guid GUID, ref OperationalResult opResult) {
           library.DeleteElement(GUID, ref opResult);
            if (opResult.IsSuccess && opResult.IsSuccess) {
                ClearCache();
                EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();
            }
            return opResult.IsSuccess;
        }
    }
}
