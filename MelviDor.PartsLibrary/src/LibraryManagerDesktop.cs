/*
 * Builds and caches the desktop LibraryManager. The first read of LibraryManger creates a manager,
 * fills it through InitializeLibraryManager, and stores it in the ASP.NET runtime cache under one
 * fixed key, so later reads in the same application domain get that same object. Initialization
 * adds the SQL Server Compact system library from the SystemPartsLibrary connection string, then
 * MyParts.plib from a folder under the user's Personal folder, creating the folder and file when
 * they are missing. It then adds every other .plib file in that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Web;
using MelviDor.PartsLibrary.Properties;

namespace MelviDor.PartsLibrary
{
    class LibraryManagerDesktop : ILibraryManager
    {
        internal LibraryManagerDesktop()
        {

        }

        public LibraryManager LibraryManger
        {
            get
            {
                LibraryManager _libManger = null;
                string _libMangerCacheKey = "DesktopLibrayManager";
                // A miss covers both the first read and an entry the runtime cache has removed;
                // either way, a fresh manager is built and stored.
                if (HttpRuntime.Cache[_libMangerCacheKey] == null)
                {
                    _libManger = new LibraryManager();
                    _libManger.isDesktop = true;
                    InitializeLibraryManager(ref _libManger);
                    HttpRuntime.Cache.Insert(_libMangerCacheKey, _libManger);
                }
                else
                    _libManger = (LibraryManager)(HttpRuntime.Cache[_libMangerCacheKey]);
                return _libManger;
            }
        }

        /// <summary>
        /// Throws if the SystemPartsLibrary connection string or the UserPartsLibraryRootFolder
        /// setting is missing; when the second check fails, the system library has already been
        /// added.
        /// </summary>
        internal void InitializeLibraryManager(ref LibraryManager libManager)
        {
            Library _library;
            if (ConfigurationManager.ConnectionStrings["SystemPartsLibrary"] == null)
                throw new Exception("System Parts Library connection string not defined");
            string _connectionString = ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString;
            SqlCeConnection _connection = new SqlCeConnection(_connectionString);
            _library = new Library(_connection, true, LibraryType.SystemPartsLibrary);
            _library._isSQLServerLibrary = false;
            libManager.AddLibrary(_library);

            // Now Analyze User Parts library, which is located under My_Documents on the user's computer
            if (ConfigurationManager.AppSettings["UserPartsLibraryRootFolder"] == null)
                throw new Exception("User Parts Library Root Folder AppSetting Key not defined");


            // Path.Combine returns the setting alone when it is a rooted path, so an absolute
            // value bypasses the Personal folder.
            string _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ConfigurationManager.AppSettings["UserPartsLibraryRootFolder"]);
            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
                // Allow some time to the OS to really see if the folder was created, there is a little delay
                Thread.Sleep(100);
            }
            string _filePath;
            SqlCeConnection _conn;
            _filePath = Path.Combine(_path, LibraryManager.MyPartsSQLCeFileName);
            
#region Create MyPartsSQLCe.plib if it does not exist by copying it from resources
            // Writes the template resource only when the file is absent, so an existing
            // MyParts.plib and the parts in it are not overwritten.
            if (Directory.Exists(_path) && (!File.Exists(_filePath)))
            {
                FileStream fs = new FileStream(_filePath, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(Resources.PartsTemplateFile);
                bw.Close();
            }
#endregion

            // Now we have checked or create a PartsFile called MyParts
            _conn = new SqlCeConnection("Data Source = \"" + _filePath + "\" ");
            // Added right after the system library, so MyParts.plib takes index 1 in the manager's
            // list.
            _library = new Library(_conn, false, LibraryType.UserPartsLibrary);
            libManager.AddLibrary(_library);

            //Add rest of the libraries from a plib file
            string[] fileList = Directory.GetFiles(_path, "*.plib");
            for (int i = 0; i < fileList.Length; i++)
            {
                // Skips the MyParts file by exact string comparison; GetFiles builds its results
                // from _path, so that entry has the same form as _filePath.
                if (fileList[i] != _filePath)
                {
                    _conn = new SqlCeConnection("Data Source = \"" + fileList[i] + "\" ");
                    _library = new Library(_conn, false, LibraryType.UserPartsLibrary);
                    libManager.AddLibrary(_library);
                }
            }
        }
        #region ILibraryManger

        public List<string> GetLibraryPathOrderedByPreferenceLevels()
        {
            throw new NotImplementedException();
        }

        #endregion ILibraryManger
    }
}
