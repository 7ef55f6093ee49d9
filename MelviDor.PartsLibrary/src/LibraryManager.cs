/*
 * Keeps the set of parts libraries for one program instance and hands out repositories that read
 * parts through it. The static Instance property reads the IsDesktopVersion setting, picks the
 * desktop or web wrapper, and returns the LibraryManager that wrapper keeps, so callers reach a
 * manager only through Instance. Libraries enter through AddLibrary, which records the list
 * position of the library named MyParts.plib and then initializes it. AddUserLibrary and
 * GetLibrary add and find user files by path. Each repository is built on first access with this
 * manager passed in, then reused.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Configuration;

using MelviDor.PartsLibrary.Elements;
using MelviDor.PartsLibrary.Provider;
using System.Data.Common;
using MelviDor.PartsLibrary.Properties;


using System.Web.Security;
using System.Web;
namespace MelviDor.PartsLibrary
{
    /// <summary>
    /// Pairs a success flag with a message; the setters are internal, so code outside this assembly
    /// can read the outcome but not change it.
    /// </summary>
    public class OperationalResult
    {
        private bool _success;
        private string _message;

        internal OperationalResult(bool success, string message)
        {
            _success = success;
            _message = message;
        }
        public bool IsSuccess
        {
            get
            {
                return _success;
            }
            internal set
            {
                _success = value;
            }
        }
        public string Message
        {
            get
            {
                return _message;
            }
            internal set
            {
                _message = value;
            }
        }

    }
    public class LibraryManager
    {
        /// <summary>
        /// Holds libraries in the order AddLibrary received them; both wrapper initializers add the
        /// system library first, so it sits at index 0.
        /// </summary>
        internal List<Library> libraryList;
        #region Singleton
        /// <summary>
        /// File name of the default user library: the desktop initializer creates this file from
        /// the template resource, the web initializer uses it for a library whose database is not
        /// yet created, and AddLibrary compares it with Library.Name.
        /// </summary>
        internal static readonly string MyPartsSQLCeFileName = "MyParts.plib";
        #endregion

        #region Provider Repository
        private ICapacitorRepository _capacitorRepository;
        private IDiodeRepository _diodeRepository;
        private IElementRepository _elementRepository;
        private IMosFETRepository _mosfetRepository;
        private IInductorRepository _inductorRepository;
        private IControllerRepository _controllerRepository;
        private ISimpleControllerRepository _simpleControllerRepository;

        /// <summary>
        /// The web wrapper sets this to its cache key plus the creation date and time; nothing in
        /// this file reads it.
        /// </summary>
        public string tag;

        /// <summary>
        /// Written only by AddLibrary, so it stays -1 while no added library is named MyParts.plib.
        /// </summary>
        private int MyPartsLibraryIndex = -1;  // -1 becuase we do number from 0 so there could be problem if we catch a zero by default
        
        /// <summary>
        /// Set to true on the desktop path and false on the web path, both when the wrapper creates
        /// the manager and again in Instance.
        /// </summary>
        internal bool isDesktop;

        /// <summary>
        /// Internal, so outside code gets a manager only through Instance; the list starts empty
        /// and the wrappers' initializers fill it.
        /// </summary>
        internal LibraryManager()
        {
            libraryList = new List<Library>();
        }

        #endregion Provider Repository

        #region Properties

        // Returns a single library within a Manager
        public Library this[int index]
        {
            // Passes straight to the list, so an index below 0 or at or past the count throws
            // ArgumentOutOfRangeException.
            get
            {
                return libraryList[index];
            }
        }
        // Returns the Entire array of libraries within the library manager
        public Library[] Libraries
        {
            // Returns a new array on each read; reordering it leaves the manager's list untouched,
            // though the Library objects themselves are shared.
            get { return libraryList.ToArray(); }
        }

        /// <summary>
        /// Like the other repository properties, builds its repository once on first read, passing
        /// this manager, and returns that same object afterwards.
        /// </summary>
        public ISimpleControllerRepository SimpleControllerRepository
        {
            get
            {
                if (_simpleControllerRepository == null)
                    _simpleControllerRepository = new SimpleControllerRepository(this);

                return _simpleControllerRepository;
            }

        }
        public IControllerRepository ControllerRepository
        {
            get
            {
                if (_controllerRepository == null)
                    _controllerRepository = new ControllerRepository(this);

                return _controllerRepository;
            }

        } 

        // Additinal Library functions
        public int IndexOf(Library library)
        {
            // Returns -1 when the library is not listed; a library added twice reports its first
            // position.
            return libraryList.IndexOf(library);
        }

        /// <summary>
        /// Compares the whole connection string, or the connection string AddUserLibrary builds
        /// from the given path. Other connections use the form Data Source = "path" with spaces
        /// and quotes, so a plain path will not match them. System libraries are skipped. When
        /// several match, the last one wins, and with no
        /// match it returns null.
        /// </summary>
        public Library GetLibrary(string libraryFilePath)
        {
            Library ret = null;
            foreach (Library lib in libraryList)
            {
                if (!lib.IsSystemLibrary)
                    if (lib._connection.ConnectionString == libraryFilePath
                        || lib._connection.ConnectionString == "Data Source =" + libraryFilePath)
                        ret = lib;
            }
            return ret;
        }
        public IInductorRepository InductorRepository
        {
            get
            {
                if (_inductorRepository == null)
                    _inductorRepository = new InductorRepository(this);

                return _inductorRepository;
            }

        }


        public ICapacitorRepository CapacitorRepository
        {
            get
            {
                if (_capacitorRepository == null)
                    _capacitorRepository = new CapacitorRepository(this);

                return _capacitorRepository;
            }

        }

        public IDiodeRepository DiodeRepository
        {
            get
            {
                if (_diodeRepository == null)
                    _diodeRepository = new DiodeRepository(this);

                return _diodeRepository;
            }

        }
        public IMosFETRepository MosFETRepository
        {
            get
            {
                if (_mosfetRepository == null)
                    _mosfetRepository = new MosFETRepository(this);

                return _mosfetRepository;
            }

        }
        /// <summary>
        /// Specific to the requested list of library
        /// </summary>
        public IElementRepository ElementRepository
        {
            get
            {
                if (_elementRepository == null)
                {
                    _elementRepository = new ElementRepository(this);
                }

                return _elementRepository;
            }

        }

        #endregion ElementRepository

        private static object lockThis = new object();
        /// <summary>
        /// Each read checks the configuration again and builds a new wrapper, but the wrapper looks
        /// its manager up in a cache or session, so repeated reads can return the same manager. The
        /// value must be exactly "0" for web or "1" for desktop: a missing key throws Exception,
        /// and any other value throws InvalidCastException.
        /// </summary>
        public static LibraryManager Instance
        {
            get
            {
                ILibraryManager ret = null;
                lock (lockThis)
                {
                    
                    if (ConfigurationManager.AppSettings["IsDesktopVersion"] == null)
                        throw new Exception("ConfigurationSettings: IsDesktopVersion not found.");
                    else
                    {
                        if (ConfigurationManager.AppSettings["IsDesktopVersion"] == "0")
                        {
                            ret = new LibraryManagerWeb();
                            ret.LibraryManger.isDesktop = false;
                        }
                        else if (ConfigurationManager.AppSettings["IsDesktopVersion"] == "1")
                        {
                            ret = new LibraryManagerDesktop();
                            ret.LibraryManger.isDesktop = true;
                        }
                        if (ret == null)
                            throw new InvalidCastException("Invalid value for ConfigurationSettings: IsDesktopVersion");
                    }
                } // end of lock
                return ret.LibraryManger;
            }
        }
        
        /// <summary>
        /// Builds the connection as "Data Source =" plus the raw path, with no quotes, which is the
        /// second form GetLibrary checks, so the same path finds this library later. The library is
        /// non-system, typed as a user library, and already initialized by AddLibrary when it is
        /// returned.
        /// </summary>
        public Library AddUserLibrary(string libraryFilePath)
        {
            SqlCeConnection conn = new SqlCeConnection("Data Source =" + libraryFilePath);
            Library libra = new Library(conn, false, LibraryType.UserPartsLibrary);
            AddLibrary(libra);
            return libra;

        }

        /// <summary>
        /// Adds a library to the manager and initializes it
        /// </summary>
        /// <param name="library">The library to add</param>
        public void AddLibrary(Library library)
        {
            // Adding before IndexOf lets the lookup find the library; for example, a MyParts.plib
            // added right after the system library gets index 1. Initialization runs last, so if
            // InitializeLibrary throws, the library stays in the list.
            libraryList.Add(library);

            if (library.Name == MyPartsSQLCeFileName)
                MyPartsLibraryIndex = libraryList.IndexOf(library);
            library.InitializeLibrary();
        }
    }

    public class LibraryPath
    {
        public void AddLibaryDirectory(string directory)
        {
            throw new NotImplementedException();
        }
        public void AddLibraryDirectories(string[] directories)
        {
            throw new NotImplementedException();
        }
        public void AddLibrary(string libraryPath)
        {
            throw new NotImplementedException();
        }
        public void AddLibraries(string[] libraryPath)
        {
            throw new NotImplementedException();
        }
    }
}
