using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Data;

using MelviDor.PartsLibrary.Elements;

namespace MelviDor.PartsLibrary.Provider
{
    /// <summary>
    /// This object controls access to the underlying database and retrieval of elements
    /// </summary>
    public class ElementRepository : IElementRepository
    {

        #region Members and Constructors

        // Special Type ID's used in the SMPS Optimizer.
        private static int EmptyResistorTypeID = 3;
        /// <summary>
        /// Type IDs of the placeholder elements that the optimizer uses as boundary conditions. The
        /// placeholder properties below require exactly one element of each type.
        /// </summary>
        private static int EmptyCapacitorTypeID = 12;
        private static int OptionalLineTypeID = 13;
        private static int OpenResistorTypeID = 18;

        // This is the current list of libraries loaded of the application
        // Once libraries are loaded they cannot be changed.
        private List<Library> libList;

        // These values used to be passed as statics to the database routines.
        protected Nullable<Guid> SQLParameter_GUID;
        protected string SQLParameter_PartNumber = string.Empty;
        protected Nullable<int> SQLParameter_ElementTypeID;

        /// <summary>
        /// Constructor used by the LibraryManager class to load libraries into the repository.
        /// </summary>
        public ElementRepository(Library library)
        {
            libList = new List<Library>();
            libList.Add(library);
        }

        /// <summary>
        /// Only constructor used by client code, largely.
        /// </summary>
        public ElementRepository(LibraryManager libraryManager)
        {
            // Shares the manager's list instance rather than a copy, so libraries added to the
            // manager later are visible here too.
            this.libList = libraryManager.libraryList;
        }


        /// <summary>
        /// Used only to construct the special default resistors.  If there is a scenario where we don't know
        /// which libraries are loaded, we'll use this one.
        /// </summary>
        protected ElementRepository()
        {
            
            
        }

        #endregion

        #region Public Data Access Methods

        /// <summary>
        /// Data Access for elements, based on part number only.  Will return list of element
        /// by sorting asc on part number.
        /// </summary>
        public List<Element> GetDataByPartNumber(string PartNumber)
        {
            // Clears any parameters left over from an earlier query, so a stale GUID or type ID
            // cannot filter this one.
            CleanUpParameters();
            if(libList.Count == 0)
            {
                // You don't have to be loaded.  But you must load a library.
                throw new Exception("No libararies loaded into the application.");
            }

            // We need a ElementRepository object for each library we have loaded.
            // We need to access this array within the thread pool.
            ElementRepository[] ers = new ElementRepository[libList.Count];
            ManualResetEvent[] allDone = new ManualResetEvent[libList.Count];

            // iterate through each library and call the thread pool to get the data.
            for (int i = 0; i < libList.Count; i++)
            {
                allDone[i] = new ManualResetEvent(false);
                if(libList[i]._isSQLServerLibrary)
                {
                    ers[i] = new ElementRepositorySQLServer(allDone[i]);
                }
                else
                {
                    ers[i] = new ElementRepositorySQLCe(allDone[i]);
                }

                ers[i].CleanUpParameters();
                ers[i].SQLParameter_PartNumber = PartNumber;
                // The library object is passed as the work item state. The subclass callback is
                // expected to signal its event when it finishes. If it never signals, the wait
                // below blocks forever.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ers[i].GetDataByPartNumberWithThreadPoolCallBack), libList[i]);
            }

            // Wait for all the results.
            // Typically, this is only run by EXE applications.  In the rare occassion
            // that they are run by ASP, avoid this.  If there are multiple sessions running
            // at one time, then the Threads will be consumed.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle handle in allDone)
                {
                    WaitHandle.WaitAny(new WaitHandle[] {handle});
                }
            }
            else
            {
                WaitHandle.WaitAll(allDone);
            }
            

            // Compile the result sets to one single result.
            // They are in order of library order.  If they overlap, the first
            // entries for a part number will be used.
            DataTable resultSet = null;
            // Results are merged in library order, so rows from earlier libraries come before rows
            // from later ones.
            CompileResultSetsFromAllThreads(ref resultSet, ers);

            if(resultSet==null)
            {
                return new List<Element>();
            }
            else
            {
                // The view sort gives the final ordering by part number. Rows with the same part
                // number from different libraries are all returned, not removed.
                resultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildElementListFromDataView(resultSet.DefaultView);
            }
        }

        /// <summary>
        /// Data Access for elements, based on single GUID.
        /// It is possible to get more than one.
        /// </summary>
        public List<Element> GetData(Guid GUID)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                // You don't have to be loaded.  But you must load a library.
                throw new Exception("No libararies loaded into the application.");
            }

            // We need a ElementRepository object for each library we have loaded.
            // We need to access this array within the thread pool.
            ElementRepository[] ers = new ElementRepository[libList.Count];
            ManualResetEvent[] allDone = new ManualResetEvent[libList.Count];

            // iterate through each library and call the thread pool to get the data.
            for (int i = 0; i < libList.Count; i++)
            {
                allDone[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    ers[i] = new ElementRepositorySQLServer(allDone[i]);
                }
                else
                {
                    ers[i] = new ElementRepositorySQLCe(allDone[i]);
                }

                ers[i].CleanUpParameters();
                ers[i].SQLParameter_GUID = GUID;
                ThreadPool.QueueUserWorkItem(new WaitCallback(ers[i].GetDataWithThreadPoolCallBack), libList[i]);
            }

            // Wait for all the results.
            // Typically, only EXE applications have this.  Iin the rare occasion that they are run by
            // ASP, avoid this avoid this.  If there are multiple sessions running, then the Threads will
            // be consumed.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle handle in allDone)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(allDone);
            }


            // Compile the result sets to one single result.
            // They are in order of library order.  If they overlap, the first
            // entries for a part number will be used.
            DataTable resultSet = null;
            CompileResultSetsFromAllThreads(ref resultSet, ers);

            // Null here means no library produced a result table, so the caller gets an empty list
            // and never null.
            if (resultSet == null)
            {
                return new List<Element>();
            }
            else
            {
                resultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildElementListFromDataView(resultSet.DefaultView);
            }
        }


        /// <summary>
        /// Data Access for elements, without any parameters.  Returns ALL.
        /// It is possible to get more than one.
        /// </summary>
        public List<Element> GetData()
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                // You don't have to be loaded.  But you must load a library.
                throw new Exception("No libararies loaded into the application.");
            }

            // We need a ElementRepository object for each library we have loaded.
            // We need to access this array within the thread pool.
            ElementRepository[] ers = new ElementRepository[libList.Count];
            ManualResetEvent[] allDone = new ManualResetEvent[libList.Count];

            // iterate through each library and call the thread pool to get the data.
            for (int i = 0; i < libList.Count; i++)
            {
                allDone[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    ers[i] = new ElementRepositorySQLServer(allDone[i]);
                }
                else
                {
                    ers[i] = new ElementRepositorySQLCe(allDone[i]);
                }

                ers[i].CleanUpParameters();
                ThreadPool.QueueUserWorkItem(new WaitCallback(ers[i].GetDataAllWithThreadPoolCallBack), libList[i]);
            }

            // Wait for all the results.
            // Typically, this only happens in EXE application.
            // In the rare occasion that they are run by ASP, avoid this.  If there are multiple
            // sessions running, then the Threads will be consumed.
            // Typically, this only happens in EXE application.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle handle in allDone)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(allDone);
            }


            // Compile the result sets to one single result.
            // They are in order of library order.  If they overlap, the first
            // entries for a part number will be used.
            DataTable resultSet = null;
            CompileResultSetsFromAllThreads(ref resultSet, ers);

            if (resultSet == null)
            {
                return new List<Element>();
            }
            else
            {
                resultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildElementListFromDataView(resultSet.DefaultView);
            }
        }


        /// <summary>
        /// Data Access for elements, based on Element type  Returns ALL.
        /// It is possible to get more than one.
        /// </summary>
        public List<Element> GetDataByElementType(int ElementTypeID)
        {
            CleanUpParameters();
            if (libList.Count == 0)
            {
                // You don't have to be loaded.  But you must load a library.
                throw new Exception("No libararies loaded into the application.");
            }

            // We need a ElementRepository object for each library we have loaded.
            // We need to access this array within the thread pool.
            ElementRepository[] ers = new ElementRepository[libList.Count];
            ManualResetEvent[] allDone = new ManualResetEvent[libList.Count];

            // iterate through each library and call the thread pool to get the data.
            for (int i = 0; i < libList.Count; i++)
            {
                allDone[i] = new ManualResetEvent(false);
                if (libList[i]._isSQLServerLibrary)
                {
                    ers[i] = new ElementRepositorySQLServer(allDone[i]);
                }
                else
                {
                    ers[i] = new ElementRepositorySQLCe(allDone[i]);
                }

                ers[i].CleanUpParameters();
                ers[i].SQLParameter_ElementTypeID = ElementTypeID;
                ThreadPool.QueueUserWorkItem(new WaitCallback(ers[i].GetDataByElementTypeWithThreadPoolCallBack), libList[i]);
            }

            // Wait for all the results.
            // Typically, this only happens in EXE application.
            // In the rare occasion that they are run by ASP, avoid this.  If there are multiple
            // sessions running, then the Threads will be consumed.
            // Typically, this only happens in EXE application.
            if (Thread.CurrentThread.ApartmentState == ApartmentState.STA)
            {
                foreach (WaitHandle handle in allDone)
                {
                    WaitHandle.WaitAny(new WaitHandle[] { handle });
                }
            }
            else
            {
                WaitHandle.WaitAll(allDone);
            }


            // Compile the result sets to one single result.
            // They are in order of library order.  If they overlap, the first
            // entries for a part number will be used.
            DataTable resultSet = null;
            CompileResultSetsFromAllThreads(ref resultSet, ers);

            if (resultSet == null)
            {
                return new List<Element>();
            }
            else
            {
                resultSet.DefaultView.Sort = "ElementPartNumber";
                return BuildElementListFromDataView(resultSet.DefaultView);
            }
        }

        #endregion



        /// <summary>
        /// We need an indirect call the thread pool to call different
        /// stored procedures.
        /// </summary>
        /// <param name="library"></param>
        [DebuggerNonUserCode]
        protected virtual void GetDataByPartNumberWithThreadPoolCallBack(object library)
        {
            // The base class has no data source. Only the SQL Server and SQL Compact subclasses
            // implement these callbacks.
            throw new NotSupportedException();
        }

        /// <summary>
        /// We need an indirect call the thread pool to call different
        /// stored procedures.
        /// </summary>
        /// <param name="library"></param>
        [DebuggerNonUserCode]
        protected virtual void GetDataWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// We need an indirect call the thread pool to call different
        /// stored procedures.
        /// </summary>
        /// <param name="library"></param>
        [DebuggerNonUserCode]
        protected virtual void GetDataAllWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// We need an indirect call the thread pool to call different
        /// stored procedures.
        /// </summary>
        /// <param name="library"></param>
        [DebuggerNonUserCode]
        protected virtual void GetDataByElementTypeWithThreadPoolCallBack(object library)
        {
            throw new NotSupportedException();
        }



        // Remember, you must call this before every calll.
        private void CleanUpParameters()
        {
            SQLParameter_GUID = null;
            SQLParameter_PartNumber = string.Empty;
            SQLParameter_ElementTypeID = null;
        }


        /// <summary>
        /// This function combines the result sets from all the worker threads.
        /// It is important to run this in the same library order.
        /// </summary>
        /// <param name="finalResultSet">DataTable to append results to</param>
        /// <param name="repositories">ElementRepository collection to organize.</param>
        private void CompileResultSetsFromAllThreads(ref DataTable finalResultSet, ElementRepository[] repositories)
        {
            for (int k = 0; k < repositories.Length; k++)
            {
                DataTable result = null;
                if (repositories[k] is ElementRepositorySQLServer)
                {
                    result = ((ElementRepositorySQLServer)repositories[k]).resultSet;
                }
                else
                {
                    result = ((ElementRepositorySQLCe)repositories[k]).resultSet;
                }
                

                if(result!=null)
                {
                    if(finalResultSet==null)
                    {
                        finalResultSet=result;
                    }
                    else
                    {
                        for (int i = 0; i < result.Rows.Count; i++)
                        {
                            DataRow dr = finalResultSet.NewRow();
                            for (int j = 0; j < result.Columns.Count; j++)
                            {
                                string colname = result.Columns[j].ColumnName;
                                dr[colname] = result.Rows[i][colname];
                            }

                            finalResultSet.Rows.Add(dr);
                        }
                    }
                    
                }
            }

        }

        /// <summary>
        /// Builds only base Element objects, so type-specific columns in the view are ignored.
        /// </summary>
        private List<Element> BuildElementListFromDataView(DataView dv)
        {
            int numElements = dv.Count;
            List<Element> elementList = new List<Element>();
            Element e;
            ElementBuilder eb = new ElementBuilder();
            for (int i = 0; i < numElements; i++)
            {
                e = new Element();
                eb.BuildElementFromDataRowView(dv[i], e);
                elementList.Add(e);
            }

            return elementList;
        }

        #region Boundry conditions section
        // This section contains the functions used to handle the boundry conditions
        // in the optimizer.

        /// <summary>
        /// Property used to retrieve a guid for a special resistor, called Empty
        /// with cache
        /// </summary>
        public Guid EmptyResistor
        {
            get
            {
                // The GUID is cached process-wide in the ASP.NET cache. It is looked up once and
                // not refreshed until the cache evicts it.
                string key = "EMPTYRESISTOR";
                if (System.Web.HttpRuntime.Cache[key]!=null)
                {
                    return (Guid)System.Web.HttpRuntime.Cache[key];
                }

                // The lookup goes through the singleton manager's repository, not this instance.
                // This lets the parameterless constructor, which has no library list, still
                // resolve placeholders.
                LibraryManager lm = LibraryManager.Instance;

                // Retrieve list of all elements of this specific type
                List<Element> ell = lm.ElementRepository.GetDataByElementType(EmptyResistorTypeID);
                // More than one placeholder across the loaded libraries is treated as an error
                // just as zero is. This means two libraries that both contain it will throw.
                if (ell.Count != 1)
                {
                    throw new Exception(" There are " + ell.Count.ToString() + " EmptyResistors in the Respository");
                }

                System.Web.HttpRuntime.Cache.Insert(key, ell[0].GUID);
                return ell[0].GUID;
            }
        }

        /// <summary>
        /// Property used to retrieve a guid for a special capacitor, called Empty
        /// </summary>
        public Guid EmptyCapacitor
        {
            get
            {
                string key = "EMPTYCAPACITOR";
                if (System.Web.HttpRuntime.Cache[key] != null)
                {
                    return (Guid)System.Web.HttpRuntime.Cache[key];
                }

                LibraryManager lm = LibraryManager.Instance;
                List<Element> ell = lm.ElementRepository.GetDataByElementType(EmptyCapacitorTypeID);
                if (ell.Count != 1)
                {
                    throw new Exception(" There are " + ell.Count.ToString() + " EmptyCapacitors in the Respository");
                }

                System.Web.HttpRuntime.Cache.Insert(key, ell[0].GUID);
                return ell[0].GUID;
            }
        }

        /// <summary>
        /// Property used to retrieve a guid for an Optional Line
        /// </summary>
        public Guid OptionalLine
        {
            get
            {
                string key = "OPTIONALLINE";
                if (System.Web.HttpRuntime.Cache[key] != null)
                {
                    return (Guid)System.Web.HttpRuntime.Cache[key];
                }

                LibraryManager lm = LibraryManager.Instance;
                List<Element> ell = lm.ElementRepository.GetDataByElementType(OptionalLineTypeID);
                if (ell.Count != 1)
                {
                    throw new Exception(" There are " + ell.Count.ToString() + " OptionalLines in the Respository");
                }

                System.Web.HttpRuntime.Cache.Insert(key, ell[0].GUID);
                return ell[0].GUID;
            }
        }


        /// <summary>
        /// Property used to retrieve a guid for a special resistor, called Open
        /// with cache
        /// </summary>
        public Guid OpenResistor
        {
            get
            {
                string key = "OPENRESISTOR";
                if (System.Web.HttpRuntime.Cache[key] != null)
                {
                    return (Guid)System.Web.HttpRuntime.Cache[key];
                }

                LibraryManager lm = LibraryManager.Instance;

                // Retrieve list of all elements of this specific type
                List<Element> ell = lm.ElementRepository.GetDataByElementType(OpenResistorTypeID);
                if (ell.Count != 1)
                {
                    throw new Exception(" There are " + ell.Count.ToString() + " OpenResistors in the Respository");
                }

                System.Web.HttpRuntime.Cache.Insert(key, ell[0].GUID);
                return ell[0].GUID;
            }
        }



        #endregion

    }
}
