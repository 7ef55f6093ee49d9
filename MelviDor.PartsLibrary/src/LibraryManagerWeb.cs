/*
 * Builds the web LibraryManager for the current user and keeps it in the session or, when the
 * LibraryMangerUnitTesting setting is on, in the ASP.NET runtime cache. InitializeLibraryManager
 * first adds the system library over a SQL Server connection. Outside unit testing, it then adds
 * every .plib file in the user's share folder, or a single MyParts.plib library with no database
 * yet when that folder is missing or empty. The user's folder sits under the configured root in a
 * two-level layout keyed on the end of the login name and on the membership email.
 * GetUserFolderPath only looks it up, while
 * CreateUserFolderInTheUserShareIfNotExistsAndReturnFolderPath also creates it, moving to a second
 * level once 100 user folders share the first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.IO;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

using System.Web.Security;
using MelviDor.PartsLibrary.Properties;

namespace MelviDor.PartsLibrary
{
    class LibraryManagerWeb : ILibraryManager
    {
        internal bool isUnitTest;

        internal LibraryManagerWeb()
        {
            // SQL Server Compact checks this AppDomain flag and will not open databases under
            // ASP.NET hosting unless it is true, so it is set before any user library connects.
            AppDomain.CurrentDomain.SetData("SQLServerCompactEditionUnderWebHosting", true);
        }

        /// <summary>
        /// True for any value other than "0", so "1" or "true" both turn on unit-test mode.
        /// </summary>
        internal bool IsUnitTest
        {
            get
            {
                if (ConfigurationManager.AppSettings["LibraryMangerUnitTesting"] == null || ConfigurationManager.AppSettings["LibraryMangerUnitTesting"] == "0")
                    return false;
                return true;
            }
        }

        private static object locker = new object();
        private static object lockThis = new object();
        public LibraryManager LibraryManger
        {
            get
            {
                LibraryManager ret = null;
                // The lock object is static, so lookups and creation are serialized across all
                // requests and every wrapper instance.
                lock (locker)
                {
                    string key = string.Empty;

                    // The key embeds the profile user name, so each user gets a separate manager;
                    // with no HTTP context the key stays empty.
                    if (HttpContext.Current != null)
                        key = "LibraryManger_" + HttpContext.Current.Profile.UserName;
                   
                    

                    ret = null;

                    // Only two combinations read a stored manager: unit-test mode without an HTTP
                    // context uses the runtime cache, and normal mode with a context uses the
                    // session. Any other combination leaves ret null, so a new manager is built on
                    // every read.
                    if (IsUnitTest && HttpContext.Current == null)
                        ret = (LibraryManager)HttpRuntime.Cache[key];
                    else if((!IsUnitTest) && HttpContext.Current != null)
                        ret = (LibraryManager)(HttpContext.Current.Session[key]);

                    if (ret == null)
                    {
                        // The runtime cache entry is shared by the whole application domain rather
                        // than held per session.
                        if (IsUnitTest)
                        {
                            ret = new LibraryManager();
                            ret.isDesktop = false;
                            ret.tag = key + "; Created at : " + System.DateTime.Now.ToLongDateString() + ":" + System.DateTime.Now.ToLongTimeString();

                            InitializeLibraryManager(ref ret);
                           
                            HttpRuntime.Cache.Insert(key, ret, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0));  // Sliding expiration of 20 minutes
                        }
                        else
                        {
                            // Stored in the session, so the manager lives as long as the user's
                            // session does.
                            ret = new LibraryManager();
                            ret.isDesktop = false;
                            ret.tag = key + "; Created at : " + System.DateTime.Now.ToLongDateString() + ":" + System.DateTime.Now.ToLongTimeString();
                            InitializeLibraryManager(ref ret);

                            HttpContext.Current.Session[key] = ret;
                        }
                    }

                } // end of lock
                return ret;
            }
        }
        /// <summary>
        /// Initializes the Library manage
        /// The applicaion configuration settings must have a key = "UserPartsLibraryRootFolder"
        /// and appropriate value assigned 
        /// </summary>
        /// <param name="libManager">Library Manager</param>
        internal void InitializeLibraryManager(ref LibraryManager libManager)
        {
            Library library;
            if (ConfigurationManager.ConnectionStrings["SystemPartsLibrary"] == null)
                throw new Exception("System Parts Library connection string not defined");
            string _connectionString = ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString;
            SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["SystemPartsLibrary"].ConnectionString);
            // Here the system library uses a SQL Server connection, unlike the desktop build. It
            // is added first in every mode, and in unit-test mode it is the only library.
            library = new Library(conn, LibraryType.SystemPartsLibrary);
            library._isSQLServerLibrary = true;
            libManager.AddLibrary(library);

            // Now Analyze User Parts library, which is located in the user's folder on the user share

            // Add Users Library Path
            if (!IsUnitTest)
            {
                string userFolderPath = null;
                // Only looks the folder up and creates nothing, so a user without a folder gets
                // the library with no database below.
                userFolderPath = GetUserFolderPath();

                if (userFolderPath != null)
                {
                    // Each file gets a quoted Data Source connection. When any file exists, no
                    // MyParts.plib library is added, even if none of the files has that name.
                    string[] fileList = Directory.GetFiles(userFolderPath, "*.plib");
                    if (fileList.Length > 0)
                    {
                        SqlCeConnection _conn;
                        for (int i = 0; i < fileList.Length; i++)
                        {
                            _conn = new SqlCeConnection("Data Source = \"" + fileList[i] + "\" ");
                            library = new Library(_conn, false, LibraryType.UserPartsLibrary);
                            libManager.AddLibrary(library);
                        }
                        return; // because we don't want to create any new file
                    }
                    else
                    {
                        // Create an empty default library under user's workspace
                        // also update the library manager
                        library = GetNewVirtualLibrary(LibraryManager.MyPartsSQLCeFileName);
                        libManager.AddLibrary(library);
                        return; // because we don't want to create any new file
                    }
                }
                else
                {
                    // user's library file is not available for some reason
                    library = GetNewVirtualLibrary(LibraryManager.MyPartsSQLCeFileName);
                    libManager.AddLibrary(library);

                }
            }
        }
        /// <summary>
        /// Lowercases the profile name and removes the ent\ prefix; the last two characters give
        /// the first level and the last three the second. For the name abcdef, the candidates are
        /// IDX_ef\USR_ plus email and IDX_ef\IDX_def\USR_ plus email. The root and the first level
        /// are joined with no separator, so the root setting must end with one. Returns the first
        /// candidate that exists, else null.
        /// </summary>
        internal string GetUserFolderPath()
        {
            string folderPath = null;

            if (ConfigurationManager.AppSettings["UserPartsLibraryRootFolder"] == null)
                throw new Exception("User Parts Library Root Folder AppSetting Key not defined");

            string PartsLibraryRootFolder = ConfigurationManager.AppSettings["UserPartsLibraryRootFolder"].ToString();


            string userName = HttpContext.Current.Profile.UserName.ToLower().Replace("ent\\", "");
            // Substring with start Length - 2 throws ArgumentOutOfRangeException for names shorter
            // than two characters, and the next line does so for names shorter than three.
            string lastCharInUserName = userName.Substring(userName.Length - 2);
            string secondLastCharInUserName = userName.Substring(userName.Length - 3);
            string level1FolderName = "IDX_" + lastCharInUserName;
            string level2FolderName = "IDX_" + secondLastCharInUserName;


            // Looks up the membership user by the stripped, lowercased name, not the raw profile
            // name.
            MembershipUser membershipUser = Membership.GetUser(userName);

            string email = membershipUser.Email;
            string userFolderName = "USR_" + email;

            if (Directory.Exists(PartsLibraryRootFolder + level1FolderName + "\\" + userFolderName))
            {
                folderPath = PartsLibraryRootFolder + level1FolderName + "\\" + userFolderName;
            }
            else if (Directory.Exists(PartsLibraryRootFolder + level1FolderName + "\\" + level2FolderName + "\\" + userFolderName))
            {
                folderPath = PartsLibraryRootFolder + level1FolderName + "\\" + level2FolderName + "\\" + userFolderName;
            }
            else
                folderPath = null;

            return folderPath;
        }

        /// <summary>
        /// GetUserFolderPath runs first and throws if the root setting is missing, so the creation
        /// branch reads a setting already known to exist.
        /// </summary>
        internal string CreateUserFolderInTheUserShareIfNotExistsAndReturnFolderPath()
        {
            string folderPath = null;
            folderPath = GetUserFolderPath();

            if (folderPath == null) // if it does not exist
            {
                string PartsLibraryRootFolder = ConfigurationManager.AppSettings["UserPartsLibraryRootFolder"].ToString();


                string userName = HttpContext.Current.Profile.UserName.ToLower().Replace("ent\\", "");
                string lastCharInUserName = userName.Substring(userName.Length - 2);
                string secondLastCharInUserName = userName.Substring(userName.Length - 3);
                string level1FolderName = "IDX_" + lastCharInUserName;
                string level2FolderName = "IDX_" + secondLastCharInUserName;


                MembershipUser membershipUser = Membership.GetUser(userName);

                string email = membershipUser.Email;
                string userFolderName = "USR_" + email;

                string path1 = PartsLibraryRootFolder + level1FolderName + "\\" + userFolderName;
                string path2 = PartsLibraryRootFolder + level1FolderName + "\\" + level2FolderName + "\\" + userFolderName;
                string level1Folder = PartsLibraryRootFolder + level1FolderName;
                string level2Folder = PartsLibraryRootFolder + level1FolderName + "\\" + level2FolderName;

                if (Directory.Exists(level1Folder))
                {

                    // Counts only the direct USR_ subfolders of the first level. With 99 of them,
                    // the new folder goes directly under it; with 100 or more, it goes under the
                    // three-character IDX_ folder.
                    if (Directory.GetDirectories(level1Folder, "USR_*").Length < 100) //If we have less than 100 directories created then we can create directories upto a level
                    {
                        Directory.CreateDirectory(path1); // so create it
                        folderPath = path1;
                    }
                    else
                    {
                        if (!Directory.Exists(level2Folder))
                            Directory.CreateDirectory(level2Folder);
                        Directory.CreateDirectory(path2);
                        folderPath = path2;

                    }
                }
                else
                {
                    // A missing first level has no user folders yet, so the new folder goes
                    // directly under it.
                    Directory.CreateDirectory(level1Folder);
                    Directory.CreateDirectory(path1); // so create it
                    folderPath = path1;
                }
            }
            return folderPath;
        }

        /// <summary>
        /// Marks the library DataBaseDoesNotExist; the connection holds only the bare file name,
        /// with no folder path and no quotes.
        /// </summary>
        private Library GetNewVirtualLibrary(string libraryfileName)
        {
            // we are going to create the database when user saves or adds into the library
            string _filePath = "Data Source = " + libraryfileName + " ";
            SqlCeConnection _conn = new SqlCeConnection(_filePath);

            Library tempLibrary = new Library(_conn, false, LibraryType.UserPartsLibrary);
            tempLibrary._libraryConnectionStatus = LibraryConnectionStatus.DataBaseDoesNotExist;
            return tempLibrary;
        }

        #region ILibraryManger

        public List<string> GetLibraryPathOrderedByPreferenceLevels()
        {
            throw new NotImplementedException();
        }

        #endregion ILibraryManger
    }
}
