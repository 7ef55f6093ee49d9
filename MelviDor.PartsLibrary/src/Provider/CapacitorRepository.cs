/*
 * Runs one capacitor query against every loaded library at the same time and merges the answers
 * into one sorted list. Each public query builds one worker repository per library. It picks the
 * SQL Server or SQL CE subclass from the library's flag, copies the filter values into that
 * worker's parameter fields, and queues the matching callback on the thread pool with the library
 * as state. The caller blocks until every worker's ManualResetEvent is set.
 * CompileResultSetsFromAllThreads then appends the workers' tables into the first non-null one,
 * and the merged table's default view, sorted by ElementPartNumber, is turned row by row into
 * Capacitor objects through ElementBuilder.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Threading;
using System.Data;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Capacitor Repository
    /// </summary>
    public class CapacitorRepository : ICapacitorRepository
    {
        /// <summary>
        /// Libraries to query. Each query makes one worker, one event and one thread-pool item per
        /// entry, so an empty list makes every public query throw.
        /// </summary>
        private List<Library> libList;

        /// <summary>
        /// Filter values that the worker callbacks read; null means the filter is unset and the
        /// worker picks what to send. Each worker is its own instance, so concurrent queries on
        /// different libraries never share these fields; the public methods fill them on each
        /// worker before queueing its callback.
        /// </summary>
        protected decimal? SQLParameter_MaxValue = null;
        protected decimal? SQLParameter_MinValue = null;
        protected byte? SQLParameter_TypeID = null;
        protected decimal? SQLParameter_VoltageRating = null;
        protected decimal? SQLParameter_ACCurrentRating = null;
        protected decimal? SQLParameter_MinESR = null;
        protected decimal? SQLParameter_MaxESR = null;
        protected byte? SQLParameter_Tolerance = null;
        protected short? SQLParameter_MaxHeight = null;
        protected byte? SQLParameter_RegionID = null;
        protected Guid? SQLParameter_GUID = null;
        /// <summary>
        /// Unlike the other filters, this one counts as unset when it holds the empty string rather
        /// than null; the SQL CE worker sends DBNull only for the empty string.
        /// </summary>
        protected string SQLParameter_PartNumber = String.Empty;

        /// <summary>
        /// Used by the worker subclasses, which get their library from the callback state and leave
        /// libList unset.
        /// </summary>
        protected CapacitorRepository() { }

        
        /// <summary>
        /// Capacitor Repository Constructor
        /// </summary>
        public CapacitorRepository(LibraryManager libraryManager){
            // Each call queries every library in the manager's libraryList.
            libList = libraryManager.libraryList;
        }

        /// <summary>
        /// Capacitor Repository Constructor
        /// </summary>
        public CapacitorRepository(Library library)
        {
            // Wraps a single library so the same fan-out code runs with exactly one worker.
            libList = new List<Library>();
            libList.Add(library);
        }

        /// <summary>
        ///Get all Capacitors
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetData()
        {
            // Clears this instance's own filter fields; each worker's fields are cleared
            // separately in the loop below.
            CleanUpParameters();

            if (libList.Count == 0)
            {
                // Thrown before any worker, event or work item is created.
                throw new System.Exception("No libararies loaded into the application.");
            }

            // Workers and events share an index, so cr[i] queries libList[i] and signals
            // _doneEvents[i].
            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                // Created unsignalled; the worker sets it in its finally block whether its query
                // succeeded or not, and that is what lets the wait below return.
                _doneEvents[i] = new ManualResetEvent(false);
                // Any library not flagged as SQL Server gets the SQL CE worker.
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else 
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                // The worker's filters are cleared before its callback is queued, so GetData sends
                // no filter.
                cr[i].CleanUpParameters();
                // The library goes in as the callback state; the worker casts it back and leaves
                // its table in its own resultSet field.
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataWithThreadPoolCallBack), libList[i]);
            }

            // WaitHandle.WaitAll on several handles is not supported on an STA thread, so there
            // each event is awaited in turn; the loop ends only when all are set, the same outcome
            // as WaitAll.
            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            // Stays null when no worker produced a table, for example when no library is connected
            // or every query failed.
            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            // When no library returned a table, the result is an empty list rather than null.
            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            // Sorting the view rather than the table orders the rows from all libraries together;
            // the merged table must have this column, or setting Sort throws.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            // Rows are read through the sorted view, so the list comes back in part-number order.
            return BuildCapacitorListFromDataView(resultSet.DefaultView);    
        }
        /// <summary>
        /// Get all Capacitors by GUID
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetDataByID(Guid GUID)
        {
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new System.Exception("No libararies loaded into the application.");
            }

            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                _doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                cr[i].CleanUpParameters();
                // Guid is not nullable in this signature, so every worker gets a GUID to send.
                cr[i].SQLParameter_GUID = GUID;
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataByIDWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildCapacitorListFromDataView(resultSet.DefaultView);
        }
        /// <summary>
        /// Get all Capacitors by Part Number
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetDataByPartNumber(string partNumber)
        {
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new System.Exception("No libararies loaded into the application.");
            }

            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                _doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                cr[i].CleanUpParameters();
                // Passed as given; the SQL CE worker turns only an empty string into DBNull.
                cr[i].SQLParameter_PartNumber = partNumber;
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataByPartNumberWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildCapacitorListFromDataView(resultSet.DefaultView);
        }           
        /// <summary>
        /// Fans out the recommended-capacitor query with the given voltage rating. With a null
        /// rating the SQL CE worker returns no table, so that library adds no rows.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetDataByRecommendedCapacitors(decimal? capVoltageRating)
        {
            if (libList.Count == 0)
            {
                throw new System.Exception("No libararies loaded into the application.");
            }

            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                _doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                cr[i].CleanUpParameters();
                cr[i].SQLParameter_VoltageRating = capVoltageRating;
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataByRecommendedCapacitorsWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildCapacitorListFromDataView(resultSet.DefaultView);
        }
        /// <summary>
        /// Each argument is copied unchanged onto every worker, and nulls stay null. Every library
        /// is therefore filtered with the same values, and each worker replaces the nulls with its
        /// own defaults.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetDataBySelectCapacitorOutput(decimal? MaxValue, decimal? MinValue, byte? TypeID, decimal? VoltageRating, decimal? ACCurrentRating, decimal? MinESR, decimal? MaxESR, byte? Tolerance, short? MaxHeight, byte? RegionID)
        {
            if (libList.Count == 0)
            {
                throw new System.Exception("No libararies loaded into the application.");
            }

            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                _doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                cr[i].CleanUpParameters();
                cr[i].SQLParameter_MaxValue = MaxValue;
                cr[i].SQLParameter_MinValue = MinValue;
                cr[i].SQLParameter_TypeID = TypeID ;
                cr[i].SQLParameter_VoltageRating = VoltageRating;
                cr[i].SQLParameter_ACCurrentRating = ACCurrentRating;
                cr[i].SQLParameter_MinESR = MinESR;
                cr[i].SQLParameter_MaxESR = MaxESR ;
                cr[i].SQLParameter_Tolerance = Tolerance;
                cr[i].SQLParameter_MaxHeight = MaxHeight;
                cr[i].SQLParameter_RegionID = RegionID;
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataBySelectCapacitorOutputWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildCapacitorListFromDataView(resultSet.DefaultView);
        }
        /// <summary>
        /// Get data for certain Capacitors
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Capacitor> GetDataUserFriendlyValues()
        {
            // Same fan-out as GetData, but each worker runs the user-friendly view query.
            if (libList.Count == 0)
            {
                throw new System.Exception("No libararies loaded into the application.");
            }

            CapacitorRepository[] cr = new CapacitorRepository[libList.Count];
            ManualResetEvent[] _doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                _doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    cr[i] = new CapacitorRepositorySQLServer(_doneEvents[i]);
                }
                else
                {
                    cr[i] = new CapacitorRepositorySQLCe(_doneEvents[i]);
                }
                cr[i].CleanUpParameters();
                ThreadPool.QueueUserWorkItem(new WaitCallback(cr[i].GetDataUserFriendlyValuesWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == System.Threading.ApartmentState.STA)
            {
                foreach (WaitHandle handle in _doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(_doneEvents);
            }

            DataTable resultSet = null;

            CompileResultSetsFromAllThreads(ref resultSet, cr);

            if (resultSet == null)
                return new List<MelviDor.PartsLibrary.Elements.Capacitor>();

            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildCapacitorListFromDataView(resultSet.DefaultView);
        }
        /// <summary>
        /// Combines all datatables from all threads into one. 
        /// </summary>
        /// <param name="finalResultSet">Datatable that holds the results of all treads</param>
        /// <param name="repositories">Repositories that have been executed and contain the result set from the thread.</param>
        private void CompileResultSetsFromAllThreads(ref DataTable finalResultSet, CapacitorRepository[] repositories)
        {
            // Tables are taken in library order. The first library that returned a table supplies
            // the schema, and that table object itself becomes the merged result.
            for (int i = 0; i < repositories.Length; i++)
            {
                DataTable resultSet = null;
                // Only the two subclasses hold a resultSet; anything that is not the SQL Server
                // worker is cast as the SQL CE one.
                if (repositories[i] is CapacitorRepositorySQLServer)
                {
                    resultSet = ((CapacitorRepositorySQLServer)repositories[i]).resultSet;
                }
                else
                {
                    resultSet = ((CapacitorRepositorySQLCe)repositories[i]).resultSet;
                }
                if (resultSet != null)
                {
                    if (finalResultSet == null)
                    {
                        // The first table is reused as is; later tables are appended into it row
                        // by row.
                        finalResultSet = resultSet;
                    }
                    else
                    {
                        //compile the data of the additional result sets into the first one. 
                        //can't use a normal merge function because the rows are not alligned correctly when they come back. 
                        for (int j = 0; j < resultSet.Rows.Count; j++)
                        {
                            // NewRow uses the first table's columns and values are copied by
                            // column name. If library A returns (ElementPartNumber, Value) and
                            // library B returns (Value, ElementPartNumber), B's rows still land in
                            // the right columns. Every column of a later table must also exist in
                            // the first, or the indexer throws.
                            DataRow newRow = finalResultSet.NewRow();
                            for (int k = 0; k < resultSet.Columns.Count; k++)
                            {
                                string currentColumn = resultSet.Columns[k].ColumnName;
                                newRow[currentColumn] = resultSet.Rows[j][currentColumn];
                            }
                            finalResultSet.Rows.Add(newRow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets every filter to its unset state: null, or the empty string for the part number.
        /// </summary>
        private void CleanUpParameters()
        {
            SQLParameter_GUID = null;
            SQLParameter_PartNumber = string.Empty;

            SQLParameter_MaxValue = null;
            SQLParameter_MinValue = null;
            SQLParameter_TypeID = null;
            SQLParameter_VoltageRating = null;
            SQLParameter_ACCurrentRating = null;
            SQLParameter_MinESR = null;
            SQLParameter_MaxESR = null;
            SQLParameter_Tolerance = null;
            SQLParameter_MaxHeight = null;
            SQLParameter_RegionID = null;
        }

        /// <summary>
        /// Builds the Capacitor List From Data View
        /// </summary>
        /// <param name="dv">dataview</param>
        /// <returns>list of Capacitor</returns>
        private List<MelviDor.PartsLibrary.Elements.Capacitor> BuildCapacitorListFromDataView(System.Data.DataView dv)
        {
            // Capacitors are built in view order, one per row of the view.
            int c = dv.Count;
            List<MelviDor.PartsLibrary.Elements.Capacitor> list = new List<MelviDor.PartsLibrary.Elements.Capacitor>();
            MelviDor.PartsLibrary.Elements.Capacitor element;

            // One builder fills every element, and each row gets a fresh Capacitor, so no field
            // carries over from the previous row.
            ElementBuilder elemBuilder = new ElementBuilder();

            for (int i = 0; i < c; i++)
            {
                element = new MelviDor.PartsLibrary.Elements.Capacitor();
                elemBuilder.BuildCapacitorFromDataRowView(dv[i], element);
                list.Add(element);
            }

            return list;
        }        

        /// <summary>
        /// The base callbacks only throw NotSupportedException; each worker subclass overrides the
        /// ones it serves. DebuggerNonUserCode keeps the debugger from stepping into these bodies.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByIDWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataByIDWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataByPartNumberWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataBySelectCapacitorOutputWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataBySelectCapacitorOutputWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataUserFriendlyValuesWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataUserFriendlyValuesWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByRecommendedCapacitorsWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException("GetDataByRecommendedCapacitorsWithThreadPoolCallBack Not Implemented for Capacitor Repository");
        }
    }
}
