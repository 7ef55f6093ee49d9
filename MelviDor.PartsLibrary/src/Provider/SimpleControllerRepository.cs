/*
 * Runs controller part lookups against the loaded libraries in parallel and returns one result
 * table. Each public query builds one worker repository per library, choosing the SQL Server or
 * SQL CE subclass from the library's flag, and copies the query filters into that worker's fields.
 * It queues the worker's callback on the thread pool with the Library as state, but only for
 * system libraries; other libraries get an already-signaled event and are never queried. The
 * caller blocks until every event is set, then takes the first non-null result table in library
 * order. A worker's resultSet must be assigned before its event is signaled for its rows to be
 * seen.
 */
using System;
using System.Collections.Generic;
using MelviDor.PartsLibrary.Elements;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.Threading;
using Properties = MelviDor.PartsLibrary.Properties;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Serves both as the public entry point, built from a LibraryManager, and as the base of the
    /// per-library workers, which carry filters in the protected fields and override the callbacks.
    /// </summary>
    public class SimpleControllerRepository : ISimpleControllerRepository    
    {
        /// <summary>
        /// Leaves libList unset; the public queries need the list from the other constructor.
        /// </summary>
        protected SimpleControllerRepository()
        {

        }

        List<Library> libList;
        /// <summary>
        /// Keeps a reference to the manager's library list rather than a copy, so each query sees
        /// the libraries loaded at the time it runs.
        /// </summary>
        public SimpleControllerRepository(LibraryManager libraryManager)
        {
             libList = libraryManager.libraryList;
        }

        /// <summary>
        /// Resets every filter to null, so a worker carries only the filters its calling query
        /// sets.
        /// </summary>
        void CleanUpParameters()
        {
            SQLParameter_PartNumber = null;
            SQLParameter_GUID = null;
            SQLParameter_Vout = null;
            SQLParameter_IoutMax = null;
            SQLParameter_VinMin = null;
            SQLParameter_VinMax = null;
        }

        /// <summary>
        /// Query filters read by the worker subclasses; null means the calling query did not supply
        /// that filter.
        /// </summary>
        protected string SQLParameter_PartNumber;
        protected Guid? SQLParameter_GUID;
        protected decimal? SQLParameter_Vout;
        protected decimal? SQLParameter_IoutMax;
        protected decimal? SQLParameter_VinMin;
        protected decimal? SQLParameter_VinMax;

        /// <summary>
        /// Library order decides which table wins. If every worker left resultSet null, for example
        /// when no library is a system library, finalResultSet stays null and the query returns
        /// null. Any worker that is not of the SQL Server type was built as the SQL CE type, so the
        /// cast in the else branch holds.
        /// </summary>
        void CompileResultSetsFromAllThreads(ref ControllerSimpleDataSet.ControllerSimpleDataTable finalResultSet, SimpleControllerRepository[] repositories)
        {
            
            for (int i = 0; i < repositories.Length; i++)
            {
                ControllerSimpleDataSet.ControllerSimpleDataTable repo = null;
                if (repositories[i] is SimpleControllerRepositorySQLServer)
                {
                    repo = ((SimpleControllerRepositorySQLServer)repositories[i]).resultSet;
                }
                else
                {
                    repo = ((SimpleControllerRepositorySQLCe)repositories[i]).resultSet;
                }
                //Application can submit multiple PartsLibraries that have same data. So the right thing to do may be to take the first
                //non null result and not merge results from multiple kernels.
                if (repo != null)
                {
                    finalResultSet = repo;
                    return;
                }
            }
        }


        /// <summary>
        /// Fetches all controllers, queueing the unfiltered callback for each system library.
        /// </summary>
        public ControllerSimpleDataSet.ControllerSimpleDataTable GetData()
        {
            CleanUpParameters();
            // An empty list throws before any worker or event is created.
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }
            SimpleControllerRepository[] repositories = new SimpleControllerRepository[libList.Count];

            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                // System libraries start unsignaled and are signaled by their worker; other
                // libraries start signaled, so the wait below passes over them at once.
                doneEvents[i] = libList[i]._isSystemLibrary ? new ManualResetEvent(false) : new ManualResetEvent(true);
                if (libList[i]._isSQLServerLibrary)
                {
                    repositories[i] = new SimpleControllerRepositorySQLServer(doneEvents[i]);
                }
                else
                {
                    repositories[i] = new SimpleControllerRepositorySQLCe(doneEvents[i]);
                }

                repositories[i].CleanUpParameters();

                if (libList[i]._isSystemLibrary)
                {
                    // QueueUserWorkItem passes libList[i] to the callback as its Object argument.
                    ThreadPool.QueueUserWorkItem(repositories[i].GetDataWithThreadPoolCallBack, libList[i]);
                }
            }

            //Check if the function is running within STA, then I cannot use WaitAll, which requires MTA. 
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                // Waiting on each handle in turn gives the same result as WaitAll: it returns only
                // after every event is set, whatever order the workers finish in.
                foreach (WaitHandle e in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { e });
                }
            }
            else
            {
                // WaitAll has no timeout, so the call blocks until every queued worker signals.
                WaitHandle.WaitAll(doneEvents);
            }

            ControllerSimpleDataSet.ControllerSimpleDataTable finalResultSets = null;
            // Runs only after the wait, so each worker has signaled before its resultSet is read.
            CompileResultSetsFromAllThreads(ref finalResultSets, repositories);

            return finalResultSets;
        }

        /// <summary>
        /// Same flow as GetData, but it copies all four nullable limits into every worker and
        /// queues the filtered callback; the outer instance's own fields stay null.
        /// </summary>
        public ControllerSimpleDataSet.ControllerSimpleDataTable GetDataBy(decimal? Vout, decimal? IoutMax, decimal? VinMin, decimal? VinMax)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }
            SimpleControllerRepository[] repositories = new SimpleControllerRepository[libList.Count];

            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = libList[i]._isSystemLibrary ? new ManualResetEvent(false) : new ManualResetEvent(true);
                if (libList[i]._isSQLServerLibrary)
                {
                    repositories[i] = new SimpleControllerRepositorySQLServer(doneEvents[i]);
                }
                else
                {
                    repositories[i] = new SimpleControllerRepositorySQLCe(doneEvents[i]);
                }

                repositories[i].CleanUpParameters();

                repositories[i].SQLParameter_IoutMax = IoutMax;
                repositories[i].SQLParameter_VinMax = VinMax;
                repositories[i].SQLParameter_VinMin = VinMin;
                repositories[i].SQLParameter_Vout = Vout;

                if (libList[i]._isSystemLibrary)
                {
                    ThreadPool.QueueUserWorkItem(repositories[i].GetDataByWithThreadPoolCallBack, libList[i]);
                }
            }
            // The same per-handle wait used in GetData for STA threads.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle e in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { e });
                }
            }
            else
            {
                WaitHandle.WaitAll(doneEvents);
            }

            ControllerSimpleDataSet.ControllerSimpleDataTable finalResultSets = null;
            CompileResultSetsFromAllThreads(ref finalResultSets, repositories);

            return finalResultSets;
        }

        /// <summary>
        /// Looks a controller up by its GUID across the system libraries.
        /// </summary>
        public ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByID(Guid GUID)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }
            SimpleControllerRepository[] repositories = new SimpleControllerRepository[libList.Count];

            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = libList[i]._isSystemLibrary ? new ManualResetEvent(false) : new ManualResetEvent(true);
                if (libList[i]._isSQLServerLibrary)
                {
                    repositories[i] = new SimpleControllerRepositorySQLServer(doneEvents[i]);
                }
                else
                {
                    repositories[i] = new SimpleControllerRepositorySQLCe(doneEvents[i]);
                }

                repositories[i].CleanUpParameters();

                // Only the GUID filter is set; the others stay null from CleanUpParameters.
                repositories[i].SQLParameter_GUID =GUID;

                if (libList[i]._isSystemLibrary)
                {
                    ThreadPool.QueueUserWorkItem(repositories[i].GetDataByIDWithThreadPoolCallBack, libList[i]);
                }
            }

            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle e in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { e });
                }
            }
            else
            {
                WaitHandle.WaitAll(doneEvents);
            }
            ControllerSimpleDataSet.ControllerSimpleDataTable finalResultSets = null;
            CompileResultSetsFromAllThreads(ref finalResultSets, repositories);

            return finalResultSets;
        }

        /// <summary>
        /// Looks controllers up by part number; the string is passed through as given, including
        /// null.
        /// </summary>
        public ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByNumber(string PartNumber)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }
            SimpleControllerRepository[] repositories = new SimpleControllerRepository[libList.Count];

            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            for (int i = 0; i < libList.Count; i++)
            {
                doneEvents[i] = libList[i]._isSystemLibrary ? new ManualResetEvent(false) : new ManualResetEvent(true);
                if (libList[i]._isSQLServerLibrary)
                {
                    repositories[i] = new SimpleControllerRepositorySQLServer(doneEvents[i]);
                }
                else
                {
                    repositories[i] = new SimpleControllerRepositorySQLCe(doneEvents[i]);
                }

                repositories[i].CleanUpParameters();

                repositories[i].SQLParameter_PartNumber = PartNumber;

                if (libList[i]._isSystemLibrary)
                {
                    ThreadPool.QueueUserWorkItem(repositories[i].GetDataByNumberWithThreadPoolCallBack, libList[i]);
                }
            }

            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle e in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { e });
                }
            }
            else
            {
                WaitHandle.WaitAll(doneEvents);
            }
            ControllerSimpleDataSet.ControllerSimpleDataTable finalResultSets = null;
            CompileResultSetsFromAllThreads(ref finalResultSets, repositories);

            return finalResultSets;
        }

        /// <summary>
        /// Empty base callbacks, overridden by the worker subclasses; the thread pool calls them
        /// with the Library as the state object. DebuggerNonUserCode makes the debugger step over
        /// these bodies.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByIDWithThreadPoolCallBack(Object library)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal virtual void GetDataByNumberWithThreadPoolCallBack(Object library)
        {
        }
    }
}
