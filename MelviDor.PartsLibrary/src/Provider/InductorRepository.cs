using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelviDor.PartsLibrary.Elements;
using System.Threading;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// Data access logic for Inductors
    /// </summary>
    public class InductorRepository : IInductorRepository
    {
        /// <summary>
        /// Stores the result of a data adapter fill
        /// </summary>
        protected DataTable resultSet;

        /// <summary>
        /// Contains the list of libraries for which we want to query element data
        /// </summary>
        List<Library> libList;

        /// <summary>
        /// These fields are the query inputs for one worker instance. Each call sets them on fresh
        /// per-library instances before queuing, so concurrent workers never share them.
        /// </summary>
        protected Guid? SQLParameter_GUID;


        protected String SQLParameter_PartNumber;
        protected Decimal? SQLParameter_MaxValue;
        protected Decimal? SQLParameter_MinValue;
        protected Decimal? SQLParameter_RMSRatingMin;
        protected Decimal? SQLParameter_RMSRatingMax;
        protected Decimal? SQLParameter_SATRatingMin;
        protected Decimal? SQLParameter_SATRatingMax;
        protected Decimal? SQLParameter_MaxHeight;
        /// <summary>
        /// Stored as decimal although callers pass a byte region ID.
        /// </summary>
        protected Decimal? SQLParameter_RegionID;
        protected Decimal? SQLParameter_CurrentRating;
        protected Decimal? SQLParameter_CurrentRatingHigherLim;
        protected Decimal? SQLParameter_DCRMax;

        #region Constructors

        /// <summary>
        /// Create a new instance of the Inductor Repository data access class.
        /// </summary>
        public InductorRepository(LibraryManager libraryManager)
        {
            // Shares the manager's list rather than copying it, so libraries added later are seen
            // by later calls.
            libList = libraryManager.libraryList;//pass in list of libraries
        }

        /// <summary>
        /// Wraps a single library so the same fan-out code runs against just that one.
        /// </summary>
        public InductorRepository(Library library)
        {
            libList = new List<Library>();
            libList.Add(library);//add one library
        }

        /// <summary>
        /// Used by the per-database subclasses, which never touch libList.
        /// </summary>
        protected InductorRepository()
        {
        }
        #endregion //Constructors

        /// <summary>
        /// Clean up parameters for almost all functions. 
        /// Added to avoid junk values remaining in the parameters created
        /// </summary>
        private void CleanUpParameters()
        {
            // SQLParameter_GUID and SQLParameter_PartNumber are not cleared here.
            SQLParameter_MaxValue = null;
            SQLParameter_MinValue = null;
            SQLParameter_RMSRatingMin = null;
            SQLParameter_RMSRatingMax = null;
            SQLParameter_SATRatingMin = null;
            SQLParameter_SATRatingMax = null;
            SQLParameter_MaxHeight = null;
            SQLParameter_RegionID = null;
            SQLParameter_CurrentRating = null;
            SQLParameter_CurrentRatingHigherLim = null;
            SQLParameter_DCRMax = null;
        }

        /// <summary>
        /// Combines the data tables returned from each repository thread into a single data table.
        /// </summary>
        /// <param name="finalResultSet"></param>
        /// <param name="repositories"></param>
        private void CompileResultSetsFromAllThreads(ref DataTable finalResultSet, InductorRepository[] repositories)
        {
            for (int libIndex = 0; libIndex < repositories.Length; libIndex++)
            {
                DataTable cResultset = null;

                // Any repository that is not the SQL Server type is cast to the Compact type, so a
                // third subclass would fail here.
                if (repositories[libIndex] is InductorRepositorySQLServer)
                {
                    cResultset = ((InductorRepositorySQLServer)repositories[libIndex]).resultSet;
                }
                else
                {
                    cResultset = ((InductorRepositorySQLCe)repositories[libIndex]).resultSet;
                }

                //see if this result set exists.
                if (cResultset != null)
                {
                    // The first non-null table is adopted as is, and its schema decides which
                    // columns the rest must fit.
                    if (finalResultSet == null)
                    {
                        finalResultSet = cResultset;
                    }
                    else
                    {
                        //loop through all the rows of this table
                        for (int currentRow = 0; currentRow < cResultset.Rows.Count; currentRow++)
                        {
                            //create a new row from our existing finalResultSet table
                            DataRow newRow = finalResultSet.NewRow();

                            //loop through each column and get the corresponding value from the result set
                            for (int currentColumnIndex = 0; currentColumnIndex < cResultset.Columns.Count; currentColumnIndex++)
                            {
                                string columnName = cResultset.Columns[currentColumnIndex].ColumnName;

                                // Copying by column name rather than by position keeps values
                                // right even when column order differs between databases.
                                newRow[columnName] = cResultset.Rows[currentRow][columnName];
                            }

                            //add this new row to our existing datatable.
                            finalResultSet.Rows.Add(newRow);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Extracts the inductor elements from the given dataview into a Inductor List object.
        /// </summary>
        /// <param name="dv"></param>
        /// <returns></returns>
        private List<MelviDor.PartsLibrary.Elements.Inductor> BuildInductorListFromDataView(DataView dv)
        {
            // Reads rows in view order, so a Sort set on the view carries into the list.
            int Count = dv.Count;
            List<MelviDor.PartsLibrary.Elements.Inductor> res = new List<MelviDor.PartsLibrary.Elements.Inductor>();
            MelviDor.PartsLibrary.Elements.Inductor Inductor;

            // One builder is reused for every row.
            ElementBuilder builder = new ElementBuilder();

            for (int i = 0; i < Count; i++)
            {
                Inductor = new MelviDor.PartsLibrary.Elements.Inductor();
                builder.BuildInductorFromDataRowView(dv[i], Inductor);
                res.Add(Inductor);
            }
            return res;

        }


        #region GetData By...

        /// <summary>
        /// Gets all manufacturer Inductors from every library
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Inductor> GetData()
        {
            // Fails fast with no libraries, because a zero-length event array would make the waits
            // below meaningless.
            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                // One non-signalled event per library; each worker sets its own when it finishes.
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    // A fresh repository per library, so each worker keeps its own inputs and
                    // result table.
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                // The new instance already has null inputs, so this only guards against defaults
                // set later.
                repositories[libIndex].CleanUpParameters();

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataWithThreadPoolCallBack, libList[libIndex]);
            }

            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                // WaitAll with several handles is not supported on an STA thread. Waiting on each
                // event in turn gives the same result: all workers done before the merge.
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                // Stays null when every library is disconnected. An empty but connected SQL Server
                // library still gives a non-null empty table.
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                // Callers get an empty list, never null, when no library returned a table.
                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    // Part number order is applied only to the merged view, because rows are
                    // merged in library order, not sorted.
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }

        public List<MelviDor.PartsLibrary.Elements.Inductor> GetDataByID(Guid GUID)
        {
            //clean up existing parameters
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                repositories[libIndex].CleanUpParameters();

                // Only the GUID is set for this lookup, and the workers read it as their sole
                // input.
                repositories[libIndex].SQLParameter_GUID = GUID;

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataByIDWithThreadPoolCallBack, libList[libIndex]);
            }


            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }

        /// <summary>
        /// Gets all manufacturer Inductors that fall with the Value and RMS Criteria from every library
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Inductor> GetDataByValueAndRmsAndSATandHeightAndRegion(decimal? MaxValue, decimal? MinValue, decimal? RMSRatingMin, decimal? RMSRatingMax, decimal? SATRatingMin, decimal? SATRatingMax, short? MaxHeight, byte? RegionID)
        {
            //clean up existing parameters
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                repositories[libIndex].CleanUpParameters();

                // Null inputs pass through as null.
                repositories[libIndex].SQLParameter_MaxValue = MaxValue;
                repositories[libIndex].SQLParameter_MinValue = MinValue;
                repositories[libIndex].SQLParameter_RMSRatingMin = RMSRatingMin;
                repositories[libIndex].SQLParameter_RMSRatingMax = RMSRatingMax;
                repositories[libIndex].SQLParameter_SATRatingMin = SATRatingMin;
                repositories[libIndex].SQLParameter_SATRatingMax = SATRatingMax;
                // The short and byte arguments widen to decimal with no loss.
                repositories[libIndex].SQLParameter_MaxHeight = MaxHeight;
                repositories[libIndex].SQLParameter_RegionID = RegionID;

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataByValueAndRmsAndSATandHeightAndRegionWithThreadPoolCallBack, libList[libIndex]);
            }

            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }

        /// <summary>
        /// Gets all Inductors that fall with the Value, RMS, SAT and DCR Criteria from every library
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Inductor> GetDataByValueAndRmsAndSATandHeightAndRegionAndDCR(decimal? MaxValue, decimal? MinValue, decimal? RMSRatingMin, decimal? RMSRatingMax, decimal? SATRatingMin, decimal? SATRatingMax, short? MaxHeight, byte? RegionID, decimal? DCRMax)
        {
            //clean up existing parameters
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                repositories[libIndex].CleanUpParameters();

                repositories[libIndex].SQLParameter_MaxValue = MaxValue;
                repositories[libIndex].SQLParameter_MinValue = MinValue;
                repositories[libIndex].SQLParameter_RMSRatingMin = RMSRatingMin;
                repositories[libIndex].SQLParameter_RMSRatingMax = RMSRatingMax;
                repositories[libIndex].SQLParameter_SATRatingMin = SATRatingMin;
                repositories[libIndex].SQLParameter_SATRatingMax = SATRatingMax;
                repositories[libIndex].SQLParameter_MaxHeight = MaxHeight;
                repositories[libIndex].SQLParameter_RegionID = RegionID;
                // Same inputs as the query without DCR, plus the DCR upper limit.
                repositories[libIndex].SQLParameter_DCRMax = DCRMax;

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataByValueAndRmsAndSATandHeightAndRegionAndDCRWithThreadPoolCallBack, libList[libIndex]);
            }

            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }

        /// <summary>
        /// Gets all Inductors that are friendly values a.k.a. "normalized" from every library
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Inductor> GetDataUserFriendlyValues()
        {
            //clean up existing parameters
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                repositories[libIndex].CleanUpParameters();

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataUserFriendlyValuesWithThreadPoolCallBack, libList[libIndex]);
            }


            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }

        /// <summary>
        /// Gets all Inductors that fall within the rated current range from every library
        /// </summary>
        public List<MelviDor.PartsLibrary.Elements.Inductor> GetDataByRecommendedInductors(decimal currentRating, decimal currentRatingHigherLim)
        {
            //clean up existing parameters
            CleanUpParameters();

            if (libList.Count == 0)
            {
                throw new Exception("No libararies loaded into the application.");
            }

            //this instance is responsible for quering the library and returning a datatable
            InductorRepository[] repositories = new InductorRepository[libList.Count];

            //To prevent GetData from returning before all library item requests are processed, 
            //have each library item request fire off this done event
            ManualResetEvent[] doneEvents = new ManualResetEvent[libList.Count];

            //send a request to each library
            for (int libIndex = 0; libIndex < libList.Count; libIndex++)
            {
                doneEvents[libIndex] = new ManualResetEvent(false);

                //check if this library is SQL Server Library or SQL CE library 
                if (libList[libIndex]._isSQLServerLibrary)
                {
                    repositories[libIndex] = new InductorRepositorySQLServer(doneEvents[libIndex]);
                }
                else
                {
                    repositories[libIndex] = new InductorRepositorySQLCe(doneEvents[libIndex]);
                }

                repositories[libIndex].CleanUpParameters();

                // Non-nullable inputs, so both values are always sent.
                repositories[libIndex].SQLParameter_CurrentRating = currentRating;
                repositories[libIndex].SQLParameter_CurrentRatingHigherLim = currentRatingHigherLim;

                //Queue the task.
                ThreadPool.QueueUserWorkItem(repositories[libIndex].GetDataByRecommendedInductorsWithThreadPoolCallBack, libList[libIndex]);
            }

            //check if apartmentstate is STA - we cannot use WaitAll property with STA
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                foreach (WaitHandle handle in doneEvents)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }

            }
            else
            {
                //WaitAll will wait for all threads to be finish before proceeding.
                WaitHandle.WaitAll(doneEvents);
            }

            {
                DataTable finalResultSet = null;

                //compile the datatables results from all threads and return
                this.CompileResultSetsFromAllThreads(ref finalResultSet, repositories);

                if (finalResultSet == null)
                {
                    //we have an empty library..return an empty inductor list.
                    return new List<MelviDor.PartsLibrary.Elements.Inductor>();
                }
                else
                {
                    finalResultSet.DefaultView.Sort = "ElementPartNumber";
                    return BuildInductorListFromDataView(finalResultSet.DefaultView);
                }
            }
        }


        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataByRecommendedInductorsWithThreadPoolCallBack(object library)
        {
        }
        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataWithThreadPoolCallBack(object library)
        {
        }

        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataByIDWithThreadPoolCallBack(object library)
        {
        }

        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataByValueAndRmsAndSATandHeightAndRegionWithThreadPoolCallBack(object library)
        {
        }

        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataByValueAndRmsAndSATandHeightAndRegionAndDCRWithThreadPoolCallBack(object library)
        {
        }

        /// <summary>
        /// Virtual function to be overriden in InductorRepositorySQLServer and InductorRepositorySQLCe
        /// </summary>
        internal virtual void GetDataUserFriendlyValuesWithThreadPoolCallBack(object library)
        {
        }

        #endregion //GetData By...
    }
}
