using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Diagnostics;

using MelviDor.PartsLibrary.Elements;

// disable warnings for redudant cast
#pragma warning disable 1952

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// General data repository for a particular Library.
    /// </summary>
    public class MosFETRepository : IMosFETRepository
    {
        /// <summary>
        /// Libraries to search. The LibraryManager constructor shares that manager's list, so
        /// libraries loaded later are seen by later calls; the single-library constructor owns a
        /// one-item list.
        /// </summary>
        private List<Library> libList;

        /// <summary>
        /// Filled by a subclass worker on a pool thread and read only after that worker's event is
        /// set.
        /// </summary>
        protected DataTable resultSet;
        
        // filter parameters
        protected Guid? SQLParameter_GUID = null;
        protected Guid? SQLParameter_ControllerGUID = null;
        protected string SQLParameter_PartNumber = String.Empty;
        protected bool? SQLParameter_IsTypeNFet = null;
        protected decimal? SQLParameter_MinVoltage = null;
        protected decimal? SQLParameter_MaxGateCharge = null;
        protected decimal? SQLParameter_MinForwardCurrent = null;
        protected short? SQLParameter_MaxHeight = null;
        protected byte? SQLParameter_MountType = null;
        protected decimal? SQLParameter_BreakDownVoltage = null;
        protected decimal? SQLParameter_GateVoltage = null;
        /// <summary>
        /// Used only by the controller-slot searches.
        /// </summary>
        protected byte? SQLParameter_Position = null; // For the Y Unit Driver
        /// <summary>
        /// Used only by the controller-slot search that also takes a channel.
        /// </summary>
        protected int? SQLParameter_ChannelNo = null; // For the Y Unit Driver

        /// <summary>
        /// For subclasses, which run one library query each and are built through their own
        /// constructors.
        /// </summary>
        protected MosFETRepository() { }

        // Internal Repository Constructor
        internal MosFETRepository(LibraryManager libraryManager)
        {
            // The list is shared with the manager, not copied.
            this.libList = libraryManager.libraryList;
        }

        // Single Repository Constructors
        public MosFETRepository(Library library)
        {
            this.libList = new List<Library>();
            this.libList.Add(library);
        }

        /// <summary>
        /// Gets all MosFETs using a view.
        /// </summary>
        /// <returns></returns>
        public List<MosFET> GetDataMosFETview()
        {
            // Clean-up
            this.CleanUpParameters();

            // With no libraries there would be nothing to query or wait on, so the call fails
            // instead of returning an empty list.
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    // Each library gets its own repository instance, so parallel workers never
                    // share filter fields or result tables.
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);
                }

                // Clean-up
                repos[i].CleanUpParameters();
                // The library is passed as the callback state. The worker fills its own
                // repository's resultSet and must set the event it was given, or the wait below
                // never returns.
                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataMosFETviewWithThreadPoolCallBack), libList[i]);
            }

            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    // WaitHandle.WaitAll on more than one handle is not supported on an STA
                    // thread, so each handle is waited on alone. The result is the same: this loop
                    // ends only after every library has signaled.
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                // Blocks until every worker has set its event. A worker that never sets its event
                // would block this call forever.
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            // Null means no library produced a table. An empty table still goes through and yields
            // an empty list.
            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }
        
        /// <summary>
        /// Returns a list of MosFET objects based on an ElementGUID
        /// </summary>
        /// <param name="GUID">ElementGUID of the MosFET to search for.</param>
        /// <returns></returns>
        public List<MosFET> GetDataByID(Guid GUID)
        {
            // Resets this instance's filters. The filters that are actually used are set on the
            // per-library repositories created below.
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                // Every new repository is reset before its one filter is set, so the worker sees
                // only the GUID filter.
                repos[i].CleanUpParameters();

                // The same GUID is sent to every library. A part present in several libraries can
                // come back more than once.
                repos[i].SQLParameter_GUID = GUID; 

                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataByIDWithThreadPoolCallBack), libList[i]);
            }
           
            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Returns a list of MosFET objects based on PartNumber.
        /// </summary>
        /// <param name="PartNumber">PartNumber to find MosFETs for.</param>
        /// <returns></returns>
        public List<MosFET> GetDataByPartNumber(string PartNumber)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }


            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                // The part number is given to each library unchanged. How it is matched is left to
                // the subclass query.
                repos[i].SQLParameter_PartNumber = PartNumber;

                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataByPartNumberWithThreadPoolCallBack), libList[i]);
            }
            
            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Returns a list of MosFET objects based on SearchParameters.
        /// </summary>
        /// <param name="IsTypeNFet">Enter (bool)true if the element is N-MOSFET; otherwise, false if it is P-MOSFET, or null to use both</param>
        /// <param name="MinVoltage">Enter voltage greater than or equal to the minimum or leave null if no drain voltage is required </param>
        /// <param name="MaxGateCharge">Enter gate-charge less than or equal to the maximum or leave null if gate-charge is not important </param>
        /// <param name="MinForwardCurrent">Enter current greater than or equal to the minimum or leave null if drain current is not needed</param>
        /// <param name="MaxHeight">Enter height less than or equal to the maximum or leave null for any height</param>
        /// <param name="MountType">Enter MountType (SMT/TH) to search for or leave null to find either type. 0 for TH, 1 for SMT.</param>
        /// <returns></returns>
        public List<MosFET> GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMount(bool? IsTypeNFet, decimal? MinVoltage, decimal? MaxGateCharge, decimal? MinForwardCurrent, short? MaxHeight, byte? MountType)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                // Each null argument leaves its filter unset, which the parameter docs describe as
                // no constraint on that property.
                repos[i].SQLParameter_IsTypeNFet = IsTypeNFet;
                repos[i].SQLParameter_MinVoltage = MinVoltage;
                repos[i].SQLParameter_MaxGateCharge = MaxGateCharge;
                repos[i].SQLParameter_MinForwardCurrent = MinForwardCurrent;
                repos[i].SQLParameter_MaxHeight = MaxHeight;
                // Per the parameter docs, 0 means through-hole and 1 means surface mount; null
                // accepts either.
                repos[i].SQLParameter_MountType = MountType;

                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMountWithThreadPoolCallBack), libList[i]);
            }
            
            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ManufacturerID,ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Returns a list of MosFET objects meant for display to users.
        /// </summary>
        /// <returns></returns>
        public List<MosFET> GetDataByUserFriendly()
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataByUserFriendlyWithThreadPoolCallBack), libList[i]);
            }

            
            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ManufacturerID,ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }


        /// <summary>
        /// Searches system libraries only, for MOSFETs tied to the given controller.
        /// </summary>
        public List<MosFET> GetInternalMosFETsDataByControllerID(Guid ControllerGUID)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }


            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                // The event made just above is replaced, so only the event chosen by this branch
                // is handed to the repository and waited on.
                if (libList[i]._isSystemLibrary)
                {
                    mre[i] = new ManualResetEvent(false);
                }
                else
                {
                    // Non-system libraries are never queried here, so their events start signaled;
                    // the waits below then pass over them at once instead of blocking forever.
                    mre[i] = new ManualResetEvent(true);
                }
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                repos[i].SQLParameter_ControllerGUID = ControllerGUID;
                if (libList[i]._isSystemLibrary)
                {
                    // Only system libraries get a worker; every other repository keeps a null
                    // result set and adds nothing when the results are merged.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetInternalMosFETsDataByControllerIDWithThreadPoolCallBack), libList[i]);
                }
            }



            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Like the controller search, narrowed to one slot position.
        /// </summary>
        public List<MosFET> GetInternalMosFETsDataByControllerIDAndPosition(Guid ControllerGUID, byte position)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }


            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSystemLibrary)
                {
                    mre[i] = new ManualResetEvent(false);
                }
                else
                {
                    // Non-system libraries are skipped below, so their events start signaled and
                    // the waits below return for them at once.
                    mre[i] = new ManualResetEvent(true);
                }
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                repos[i].SQLParameter_ControllerGUID = ControllerGUID;
                repos[i].SQLParameter_Position = position;

                if (libList[i]._isSystemLibrary)
                {
                    // Only system libraries are queried; the rest keep a null result set and are
                    // skipped when the results are merged.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetInternalMosFETsDataByControllerIDAndPositionWithThreadPoolCallBack), libList[i]);
                }
            }


            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Like the position search, narrowed further to one channel.
        /// </summary>
        public List<MosFET> GetInternalMosFETsDataByControllerIDAndPositionAndChannel(Guid ControllerGUID, byte position, int channelNo)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }


            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSystemLibrary)
                {
                    mre[i] = new ManualResetEvent(false);
                }
                else
                {
                    // Non-system libraries get no worker, so their events start signaled and
                    // cannot hold up the wait below.
                    mre[i] = new ManualResetEvent(true);
                }
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();

                repos[i].SQLParameter_ControllerGUID = ControllerGUID;
                repos[i].SQLParameter_Position = position;
                repos[i].SQLParameter_ChannelNo = channelNo;

                if (libList[i]._isSystemLibrary)
                {
                    // Only system libraries are queried for a controller slot; the others leave
                    // their result set null.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetInternalMosFETsDataByControllerIDAndPositionAndChannelWithThreadPoolCallBack), libList[i]);
                }
            }

            // IMPORTANT: Use WaitAny instead of WaitAll for single threaded applications.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }

        /// <summary>
        /// Returns a list of MosFET objects recommended for use based on 
        /// the break-down voltage and gate voltage passed in.
        /// </summary>
        /// <param name="breakDownVoltage"></param>
        /// <param name="gateVoltage"></param>
        /// <returns></returns>
        public List<MosFET> GetDataByRecommendedMosfets(decimal breakDownVoltage, decimal gateVoltage)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            // Create Repository per library.
            MosFETRepository[] repos = new MosFETRepository[libList.Count];

            ManualResetEvent[] mre = new ManualResetEvent[libList.Count];
            for (int i = 0; i < libList.Count; i++)
            {
                mre[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    repos[i] = new MosFETRepositorySQLServer(mre[i]);
                }
                else
                {
                    repos[i] = new MosFETRepositorySQLCe(mre[i]);

                }
                repos[i].CleanUpParameters();
                // Both voltages are required here. The subclass query decides which parts count as
                // recommended for them.
                repos[i].SQLParameter_BreakDownVoltage = breakDownVoltage;
                repos[i].SQLParameter_GateVoltage = gateVoltage;

                ThreadPool.QueueUserWorkItem(new WaitCallback(repos[i].GetDataByRecommendedMosfetsWithThreadPoolCallBack), libList[i]);
            }

            // ApartmentState mandates different methods of performing the WaitHandles.
            // Multi-Threaded Environment vs Single-Threaded Environment
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                // single-threaded, use WaitAny instead of WaitAll
                foreach (WaitHandle wh in mre)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { wh });
                }
            }
            else // Multi-threaded application
            {
                WaitHandle.WaitAll(mre);
            }

            DataTable resultSet = null;

            // Compile the results from all the threads.
            CompileResultSetsFromAllThreads(ref resultSet, repos);

            if (resultSet == null)
            {
                return new List<MosFET>();
            }

            // set default sort.
            resultSet.DefaultView.Sort = "ElementPartNumber";

            return BuildMosfetListFromDataView(resultSet.DefaultView);
        }


        // virtual callback functions
#pragma warning disable 1591
        [DebuggerNonUserCode]
        internal virtual void GetDataByRecommendedMosfetsWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetDataMosFETviewWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetDataByIDWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetDataByPartNumberWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetDataByTypeAndVoltageAndGateChargeAndForwardCurrentAndHeightAndMountWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetDataByUserFriendlyWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetInternalMosFETsDataByControllerIDAndPositionWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetInternalMosFETsDataByControllerIDAndPositionAndChannelWithThreadPoolCallBack(Object library) { }
        [DebuggerNonUserCode]
        internal virtual void GetInternalMosFETsDataByControllerIDWithThreadPoolCallBack(Object library) { }

#pragma warning restore 1591



        /// <summary>
        /// Parameters do not clean-up between reference types, so we explicitly reset them
        /// to null before entering a repository method.  Otherwise lingering data can affect
        /// the query statements built in the private methods of the subclasses of this class.
        /// </summary>
        private void CleanUpParameters()
        {
            // Resets every filter to its neutral value: null, or String.Empty for the part number.
            // A later query then does not inherit a filter from an earlier call on the same
            // instance.
            this.SQLParameter_GUID = null;
            this.SQLParameter_PartNumber = String.Empty;
            this.SQLParameter_IsTypeNFet = null;
            this.SQLParameter_MinVoltage = null;
            this.SQLParameter_MaxGateCharge = null;
            this.SQLParameter_MinForwardCurrent = null;
            this.SQLParameter_MaxHeight = null;
            this.SQLParameter_MountType = null;
            this.SQLParameter_BreakDownVoltage = null;
            this.SQLParameter_GateVoltage = null;
            this.SQLParameter_Position = null;
            this.SQLParameter_ChannelNo = null;
        }

        /// <summary>
        /// Provides a centralized function for setting the element object based on the incoming database row.
        /// </summary>
        /// <param name="dv">DataView of the result set</param>
        /// <returns>List of MosFET objects built from the data view</returns>
        private List<MosFET> BuildMosfetListFromDataView(DataView dv)
        {
            int rowCount = dv.Count;

            List<MosFET> MosfetList = new List<MosFET>();
            MosFET myItem;
            // One builder is reused for every row; each row fills a new MosFET.
            ElementBuilder ElementBuilder = new ElementBuilder();
            // Rows are read through the view, so the list follows the sort set on the DefaultView
            // and not the order rows were added to the table.
            for (int i = 0; i < rowCount; i++)
            {
                // create element
                myItem = new MosFET();
                ElementBuilder.BuildMosfetFromDataRowView(dv[i], myItem);

                // add to the list
                MosfetList.Add(myItem);
            }
            return MosfetList;
        }


    

        /// <summary>
        /// This method compiles the results from all the repository threads
        /// into a base/final dataTable object.
        /// </summary>
        /// <param name="finalResultSet">Final dataTable to be returned to the user.</param>
        /// <param name="repositories">Repository objects that contain a dataTable result set</param>
        private void CompileResultSetsFromAllThreads(ref DataTable finalResultSet, MosFETRepository[] repositories)
        {
            // Repositories are merged in library-list order. This decides which table's columns
            // are adopted; the final sort then sets the order of the rows.
            for (int i = 0; i < repositories.Length; i++)
            {
                DataTable resultSet = null;
                // Both subclasses are read through their own type. Any repository that is neither
                // type is read as the SQL Server Compact type.
                if (repositories[i] as MosFETRepositorySQLServer != null)
                {
                    resultSet = ((MosFETRepositorySQLServer)repositories[i]).resultSet;
                }
                else // SQLCE Repository
                {
                    resultSet = ((MosFETRepositorySQLCe)repositories[i]).resultSet;
                }

                // no sense adding rows that do not exist.
                if (resultSet != null)
                {
                    // If no repository returns a table, finalResultSet stays null, and the caller
                    // returns an empty list.
                    if (finalResultSet == null)
                    {
                        // The first non-null table is adopted as it is, not copied, so its column
                        // layout becomes the layout of the merged table.
                        finalResultSet = resultSet;
                    }
                    else
                    {
                        for (int j = 0; j < resultSet.Rows.Count; j++)
                        {
                            // Rows from later tables are copied column by column by name. Each
                            // column in a later table must also exist in the adopted table, or the
                            // assignment throws. Duplicate parts found in two libraries are kept
                            // as separate rows.
                            DataRow dr = finalResultSet.NewRow();
                            // copy current value to new Row
                            for (int k = 0; k < resultSet.Columns.Count; k++)
                            {
                                string colName = resultSet.Columns[k].ColumnName;
                                // Values are copied by column name, not by position, so the column
                                // order may differ between libraries.
                                dr[colName] = resultSet.Rows[j][colName];
                            }
                            // add Row to datatable
                            finalResultSet.Rows.Add(dr);
                        }
                    }
                }
            }
        }

        
    }
}
