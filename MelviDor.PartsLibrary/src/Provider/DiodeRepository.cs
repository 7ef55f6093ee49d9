/*
 * Sends one diode query to every loaded library at the same time and merges the answers into one
 * sorted list. Each public query method does the same steps. For each library it creates a child
 * repository of the SQL Server or SQL Server Compact kind. It copies the filter values into that
 * child's inherited parameter fields and queues the child's matching callback on the thread pool,
 * with the library as the state object. The caller blocks until every child has set its own
 * ManualResetEvent. CompileResultSetsFromAllThreads then folds the children's resultSet tables
 * into one table, which is sorted through its DefaultView and converted into Diode objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// The class plays two roles. An outer instance, built from a LibraryManager or from a single
    /// Library, coordinates the queries. Child instances (the subclasses) each run one query
    /// against one library on one pool thread and hold their own parameter values.
    /// </summary>
    public class DiodeRepository : IDiodeRepository
    {
        /// <summary>
        /// Holds the libraries to query. It is null in child instances, which are built through the
        /// protected constructor and never read it. Every public query method throws when this list
        /// is empty.
        /// </summary>
        List<Library> libList;

        /// <summary>
        /// These are the filter values for one query. The outer method writes them on each child
        /// before queuing that child's callback, and the callback reads them on the pool thread.
        /// The writes come before QueueUserWorkItem so the callback sees them. On the outer
        /// instance they are only ever reset.
        /// </summary>
        protected Guid? SQLParamter_GUID = null;
        protected decimal? SQLParameter_Vin = null;
        protected decimal? SQLParameter_Current = null;
        protected byte? SQLParameter_TypeID = null;
        protected byte? SQLParameter_MountTypeID = null;
        protected byte? SQLParameter_Priority = null;
        protected decimal? SQLParameter_BreakDownVoltage = null;

        /// <summary>
        /// CleanUpParameters does not reset this field or the GUID. Each child is freshly created,
        /// so each holds either its initial value or the value the calling method wrote.
        /// </summary>
        protected string SQLParameter_PartNumber = string.Empty;

        /// <summary>
        /// The subclasses use this constructor, so libList stays null in them.
        /// </summary>
        protected DiodeRepository()
        {
        }

        public DiodeRepository(LibraryManager librarayManager)
        {
            // Every library in the manager's libraryList is queried by each public method.
            libList = librarayManager.libraryList;
        }

        public DiodeRepository(Library library)
        {
            // Wraps the single library in a one-element list so the same fan-out code queries only
            // that library.
            List<Library> temp = new List<Library>();
            temp.Add(library);
            libList = temp;
        }

        /// <summary>
        /// Resets the numeric filters to null and leaves the GUID and part number unchanged.
        /// </summary>
        private void CleanUpParameters()
        {
            SQLParameter_Vin = null;
            SQLParameter_Current = null;
            SQLParameter_TypeID = null;
            SQLParameter_MountTypeID = null;
            SQLParameter_Priority = null;
            SQLParameter_BreakDownVoltage = null;
        }

        /// <summary>
        /// Merges the children's tables in array order. For example, suppose library A returned 3
        /// rows, B returned null and C returned 2 rows. A's own table becomes finalResultSet, B is
        /// skipped, and C's 2 rows are appended, giving 5 rows. finalResultSet stays null when
        /// every child returned null.
        /// </summary>
        private void CompileResultSetsFromAllThreads(ref DataTable finalResultSet, DiodeRepository[] repositories)
        {
            for (int i = 0; i < repositories.Length; i++)
            {
                DataTable resultSet = null;
                // The query methods only create the two subclasses, so any child that is not the
                // SQL Server kind is cast to the Compact kind. resultSet is read only after the
                // child's event was set, and each child sets its event after its last write to the
                // field.
                if (repositories[i] is DiodeRepositorySQLServer)
                    resultSet = ((DiodeRepositorySQLServer)repositories[i]).resultSet;
                else
                    resultSet = ((DiodeRepositorySQLCe)repositories[i]).resultSet;

                if (resultSet != null)
                {
                    if (finalResultSet == null)
                    {
                        // The first non-null table is adopted as the result itself, not copied.
                        // All later tables are appended into it.
                        finalResultSet = resultSet;
                    }
                    else
                    {
                        for (int j = 0; j < resultSet.Rows.Count; j++)
                        {
                            DataRow row = finalResultSet.NewRow();
                            // Values are copied by column name, so every column of a later table
                            // must also exist in the first table, or the row indexer throws.
                            // Columns that the first table has and a later one lacks keep their
                            // default value in the appended rows.
                            for (int k = 0; k < resultSet.Columns.Count; k++)
                            {
                                string temp = resultSet.Columns[k].ColumnName;
                                row[temp] = resultSet.Rows[j][temp];
                            }
                            finalResultSet.Rows.Add(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Queries all libraries through each child's user-friendly callback. It returns the diodes
        /// sorted by ElementPartNumber, or an empty list when no library produced a table.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetDataUserFriendlyValues()
        {
            CleanUpParameters();
            // Having no libraries is treated as an error rather than as an empty result.
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                // Each event starts unset. Its child sets it when the callback ends.
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                // The library is passed as the callback's state object, and the callback casts it
                // back to Library.
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataUserFriendlyValuesWithThreadPoolCallBack), libList[i]);
            }

            // WaitAll over several handles is not supported on an STA thread, so on such a thread
            // the events are awaited one after another. Both branches return only once every event
            // is set.
            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet = null;
            // Children whose library was not connected, or whose query failed, left resultSet null
            // and contribute nothing.
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                // The merged table must contain an ElementPartNumber column for this sort to be
                // set.
                finalResultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Runs the same fan-out as GetDataUserFriendlyValues, but through each child's GetData
        /// callback.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetData()
        {
            CleanUpParameters();
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet = null;
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                finalResultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Looks up a diode ID in every library. Because each library answers separately, the list
        /// can hold one match per library.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetDataByID(Guid DiodeID)
        {
            CleanUpParameters();
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                // Only the child receives the ID, and its callback reads it from this field.
                repositories[i].SQLParamter_GUID = DiodeID;
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataByIDWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet = null;
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                finalResultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Looks up a part number in every library and merges the matches, sorted by part number.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetDataByPartNumber(string PartNumber)
        {
            CleanUpParameters();
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                // The string is passed to the child as given, null included.
                repositories[i].SQLParameter_PartNumber = PartNumber;
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataByPartNumberWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet = null;
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                finalResultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Asks every library for its recommended diodes for the given breakdown voltage and merges
        /// the answers.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetDataByRecommendedDiodes(decimal breakDownVoltage)
        {
            CleanUpParameters();
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                // The child's callback reads this with .Value, so the field must be set before
                // queuing.
                repositories[i].SQLParameter_BreakDownVoltage = breakDownVoltage;
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataByRecommendedDiodesWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet = null;
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                finalResultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Filters every library by input voltage, current, type, optional mount type and priority.
        /// Priority also decides the sort order of the merged list.
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Diode> GetDataByVinCurrentMountAndPriority(decimal Vin, decimal Current, byte TypeID,
            byte? MountTypeID, byte Priority)
        {
            CleanUpParameters();
            if (libList.Count == 0)
                throw new Exception("No libararies loaded into the application.");

            DiodeRepository[] repositories = new DiodeRepository[libList.Count];
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                    repositories[i] = new DiodeRepositorySQLServer(doneEvents[i]);
                else //its is a SQLCe library
                    repositories[i] = new DiodeRepositorySQLCe(doneEvents[i]);

                repositories[i].CleanUpParameters();
                repositories[i].SQLParameter_Vin = Vin;
                repositories[i].SQLParameter_Current = Current;
                repositories[i].SQLParameter_TypeID = TypeID;
                // A null mount type is stored as null, and each child sends it as DBNull.
                repositories[i].SQLParameter_MountTypeID = MountTypeID;
                repositories[i].SQLParameter_Priority = Priority;
                ThreadPool.QueueUserWorkItem(new WaitCallback(repositories[i].GetDataByVinCurrentMountAndPriorityWithThreadPoolCallBack), libList[i]);
            }

            if (System.Threading.Thread.CurrentThread.ApartmentState == ApartmentState.STA)
                foreach (ManualResetEvent i in doneEvents)
                    ManualResetEvent.WaitAny(new ManualResetEvent[] { i });
            else
                ManualResetEvent.WaitAll(doneEvents);

            DataTable finalResultSet=null;
            CompileResultSetsFromAllThreads(ref finalResultSet, repositories);
            if (finalResultSet == null)
                return new List<Diode>();
            else
            {
                // With Priority 1 the list is ordered by forward voltage, then by forward current.
                // Any other value, for example 2, orders it by package area, then by forward
                // current.
                if (Priority == 1)
                    finalResultSet.DefaultView.Sort = "DiodeVoltageForward ASC,DiodeCurrentForward ASC";
                else
                    finalResultSet.DefaultView.Sort = "PackageArea ASC,DiodeCurrentForward ASC";
                return BuildDiodeListFromDataView(finalResultSet.DefaultView);
            }
        }

        /// <summary>
        /// Builds one new Diode per row in the view's sorted order, each filled by the same
        /// ElementBuilder. An empty view gives an empty list.
        /// </summary>
        private List<Diode> BuildDiodeListFromDataView(DataView dv)
        {
            int length = dv.Count;
            
            List<Diode> items = new List<Diode>();
            Diode curitem;

            ElementBuilder builder = new ElementBuilder();
            
            for (int i = 0; i < length; i++)
            {
                curitem = new Diode();
                builder.BuildDiodeFromDataRowView(dv[i], curitem);
                items.Add(curitem);
            }
            return items;
        }

        /// <summary>
        /// In the base class this callback and the ones below are empty and hidden from the
        /// debugger. Only the subclasses override them with real queries.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataUserFriendlyValuesWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataByRecommendedDiodesWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataWithThreadPoolCallBack(Object library)
        {
        }
            
        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataByIDWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataByPartNumberWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public virtual void GetDataByVinCurrentMountAndPriorityWithThreadPoolCallBack(Object library)
        {
        }
    }
}
