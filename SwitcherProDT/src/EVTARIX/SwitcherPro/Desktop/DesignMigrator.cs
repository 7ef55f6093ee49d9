/*
 * Upgrades the desktop application's design database at install or update time. It first rewrites
 * connection-string paths in the executable's config file. It then takes one of three paths: copy
 * a fresh VistaDB file into place; bring an existing VistaDB file forward by running numbered
 * migration scripts; or, when only a SQL Server Express database exists, upgrade that to the
 * template version, copy its tables into a template VistaDB file and run the VistaDB scripts.
 * Versions come from the highest ID in the DatabaseVersion table, and script files are found by
 * name relative to the executable's folder. A shared ScriptRunner form and static counters carry
 * progress across calls, and failures are logged, then raised as InstallException.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using VistaDB.Provider;
using System.Xml;
using DataConversion;
using System.Threading;
using System.Diagnostics;
using System.Data.Common;
using System.Data.SqlServerCe;
using MelviDor.Desktop.EventLogger;

namespace EVTARIX.SwitcherPro.Desktop
{
    public static class DesignMigrator
	{
        /// <summary>
        /// Created lazily by the VistaDBUpdater property.
        /// </summary>
        private static ScriptRunner _vistaDBUpdater = null;

        /// <summary>
        /// Version of the VistaDB file as the update loop advances; once UpdateVistaDB ends it
        /// holds the number whose script was not found.
        /// </summary>
        private static int dB_Version = 0;
        private static string executionCommand = "";

        /// <summary>
        /// Counts scripts run across every UpdateVistaDB call in the process and is only ever
        /// incremented, so it also sets the overall bar's starting value.
        /// </summary>
        private static int sqlScriptsRan = 0;
        /// <summary>
        /// Piece count and current position within the script now running; together they drive the
        /// subscript bar.
        /// </summary>
        private static int totalSQLCount = 0;
        private static int currentSQLIndex = 0;

        private const int VistaDBTemplateVersion = 99;
		private const string VistaDBFileName = "../SwitcherProDB.vdb3"; // where the database goes at run time
		private const string VistaDBvXXFullFileName = "SwitcherProDBv99Full.vdb3";
		private const string VistaDBvLatestFullFileName = "SwitcherProDBvFull.vdb3"; // latest full database
		private const string VistaDBvXXTemplateFileName = "SwitcherProDBv99Template.vdb3"; // template version  (latest - empty - no users, no designs) (used for Install / Update only)
		/// <summary>
		/// Script of foreign keys and constraints, run once after a SQL Server migration; it sits
		/// beside the executable like the numbered scripts.
		/// </summary>
		private static readonly string VistaDBKeyScriptFile = Path.Combine("Database", "VistaDBMultiVoutScripts", "keyScript.SQL");
        /// <summary>
        /// Progress form shared by UpdateVistaDB, ExecuteVistaDBSql and the parts-library
        /// conversion; it is created when the class is first used and closed at the end of
        /// UpdateVistaDB.
        /// </summary>
        static ScriptRunner _ScriptRunner = new ScriptRunner();
        public const string ConfigFileName = "SwitcherProDT.exe.config";
        private const string SQLServerDBName = "SwitcherPro2008";
        private const string SQLDatabaseServer = @".\SQLEXPRESS";
        /// <summary>
        /// Both use Windows authentication against the local SQLEXPRESS instance; the first targets
        /// master so the design database's existence can be checked before anything connects to it.
        /// </summary>
        private const string SetupConnectionString = @"data source=.\SQLEXPRESS;Initial Catalog=master;Integrated Security=SSPI;Trusted_Connection=True";
        private const string SQLConnectionString = @"data source=.\SQLEXPRESS;Initial Catalog=SwitcherPro2008;Integrated Security=SSPI;Trusted_Connection=True";
        /// <summary>
        /// Counts consecutive script files starting at currentVersion and adds one. Example: with
        /// Version190to191.sql and Version191to192.sql present but no Version192to193.sql, a start
        /// of 190 gives 3. The result becomes the overall bar's maximum.
        /// </summary>
        private static int TotalFilesNeedToRun(int currentVersion)
        {
            int tmpVersion = currentVersion;
            int numberOfFilesToRun = 1; //1 for the user full or template vdb file since this file WONT have a sql ran against it
            while (GetFileInfo(GetDBScriptFileName(tmpVersion)).Exists)
            {
                tmpVersion++;
                numberOfFilesToRun++;
            }
            return numberOfFilesToRun;
        }

        /// <summary>
        /// Creates the form on first use and calls Show on every access, so reading the property
        /// always brings the window up.
        /// </summary>
        private static ScriptRunner VistaDBUpdater
        {
            get
            {
                if (_vistaDBUpdater == null)
                {
                    _vistaDBUpdater = new ScriptRunner();
                    _vistaDBUpdater.Show();
                    return _vistaDBUpdater;
                }
                else
                {
                    _vistaDBUpdater.Show();
                    return _vistaDBUpdater;
                }
            }
        }
        /// <summary>
        /// Resolves a name against the folder holding the executing assembly, not the current
        /// directory, so a name such as ../file lands in that folder's parent. The file need not
        /// exist; callers check Exists.
        /// </summary>
        public static System.IO.FileInfo GetFileInfo(string FileName)
        {
            Assembly exe;
            exe = Assembly.GetExecutingAssembly();
            string sourcePath = exe.Location;
            System.IO.FileInfo fi;
            string tmpSTR = sourcePath;
            tmpSTR = Path.GetDirectoryName(tmpSTR);
            fi = new System.IO.FileInfo(Path.Combine(tmpSTR, FileName));
            return fi;
        }
		/// <summary>
		/// Entry point. The config file is fixed first so its paths point at the executable folder
		/// before any database work. With migrateDesigns set, an existing VistaDB file is upgraded
		/// in place. Failing that, a SQL Server design database is brought to the template version
		/// and copied over. With neither, the latest full file is copied in.
		/// </summary>
		public static void Update(bool migrateDesigns, bool updateConfigFile)
        {
            if (updateConfigFile)UpdateConfigFile();

            if (!migrateDesigns) //happens with a fresh install
            {
                EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: Update: no migration is reuired. CreateNewVistaDBFullFile");
                CreateNewVistaDBFullFile(VistaDBvLatestFullFileName);
                return;
            }

            if (VistaDBExists())
            {
                UpdateVistaDB();
            }
            else if (SQLDBExists()) //first time so 
            {
                UpdateSQLDBtoVistaDBTemplateVersion();
                MigrateSQLDBToVistaDBTemplateVersion();
                UpdateVistaDB();
            }
            else
            {
                CreateNewVistaDBFullFile(VistaDBvLatestFullFileName);
            }
        }
        /// <summary>
        /// Backs up the file and reads its version. It then runs VersionNtoN+1 scripts one at a
        /// time until none exists for the current number, opening and closing the connection around
        /// each script. Example: at version 99 it runs Version99to100.sql; the version becomes 100,
        /// and the MessageLog default is switched to 1 before the next script.
        /// </summary>
        private static void UpdateVistaDB()
        {
            BackUpExistingDatabase();
            dB_Version = GetVistaDBVersion();

            // Set before Show so the form appears with the right scale; Value starts at whatever
            // sqlScriptsRan already holds.
            _ScriptRunner.totalProgressBar.Maximum = TotalFilesNeedToRun(dB_Version);
            _ScriptRunner.totalProgressBar.Minimum = 0;
            _ScriptRunner.totalProgressBar.Value = sqlScriptsRan;
            _ScriptRunner.Show();
            _ScriptRunner.Refresh();
            _ScriptRunner.BringToFront();
            // Lets the form repaint, since all of this work runs on the UI thread.
            Application.DoEvents();

            EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: UpdateVistaDB ScriptVersion=" + dB_Version.ToString());
            VistaDB.Provider.VistaDBConnection vistaConnection = new VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));

            // Tracks whether the MessageLog.SystemMessage default was raised to 1, so it is raised
            // once and reset to 0 after the last script.
            bool enableMessageLogOn = false;
            while (GetFileInfo(GetDBScriptFileName(dB_Version)).Exists)
            {
                // The parts-library conversion runs before the script that moves version 192
                // forward, over its own connection to the database file.
                if (dB_Version == 192)
                {
                    ConvertSwitcherProVistaDBFileToUseSystemPartsLibrary();
                }
                // Opened per script because ExecuteVistaDBSql closes the connection when a command
                // fails.
                vistaConnection.Open();
                ExecuteVistaDBSql(vistaConnection, GetDBScriptFileName(dB_Version));
                dB_Version++;
                // The first time the version reaches 100 or more, every later script runs with
                // SystemMessage defaulting to 1. A database already above 100 gets this change
                // right after its first script.
                if (dB_Version >= 100 && !enableMessageLogOn)
                {
                    EnableMessageLog_OnVistaDB(vistaConnection, true);
                    enableMessageLogOn = true;
                }
                sqlScriptsRan++;
                _ScriptRunner.totalProgressBar.Value = sqlScriptsRan;
                _ScriptRunner.Invalidate();
                _ScriptRunner.BringToFront();
                Application.DoEvents();
                vistaConnection.Close();
            }

            // Runs only if at least one script left the version at 100 or more; it returns the
            // column default to 0.
            if (enableMessageLogOn)
            {
                vistaConnection.Open();
                EnableMessageLog_OnVistaDB(vistaConnection, false);
                vistaConnection.Close();
            }

            _ScriptRunner.Close();


            EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: End UpdateVistaDB ScriptVersion=" + dB_Version.ToString());
        }
        /// <summary>
        /// Splits a script wherever a line starts with GO, runs each non-blank piece through one
        /// reused command, and advances the subscript bar per piece. Example: "CREATE TABLE A ...
        /// newline GO newline INSERT ..." yields two pieces. On failure it hides the form, logs the
        /// file, connection string and statement, closes the connection and throws InstallException
        /// with at most the first 280 characters of the statement.
        /// </summary>
        private static void ExecuteVistaDBSql(VistaDBConnection vistaConnection, string SQLScriptFileName)
        {
            string[] sqlCommands;
            Regex regexObj = new Regex("^GO", RegexOptions.Multiline | RegexOptions.IgnoreCase); //separate scripts into commands - GO must be on its own line
            string sqlCmd = GetScript(SQLScriptFileName);
            sqlCommands = regexObj.Split(sqlCmd);
            // Includes blank pieces, so the label's total can exceed the number of statements
            // actually run.
            totalSQLCount = sqlCommands.Length;
            currentSQLIndex = 0;
            _ScriptRunner.SubscriptProgressBar.Value = currentSQLIndex;
            _ScriptRunner.SubscriptProgressBar.Maximum = totalSQLCount;
            _ScriptRunner.SubscriptProgressBar.Minimum = 0;
            Application.DoEvents();
            VistaDBCommand cmd = vistaConnection.CreateCommand();
            cmd.Connection = vistaConnection;
             foreach (string cmdText in sqlCommands)
            {
                if (cmdText.Trim().Length > 0)
                {
                    cmd.CommandText = cmdText;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _ScriptRunner.Hide();
                        EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: ExecuteVistaDBSql SqlException!!! " + SQLScriptFileName + " " + ex.Message +
                                                                            " SQLScriptFileName: " + SQLScriptFileName +
                                                                            " Conn str: " + vistaConnection.ConnectionString +
                                                                            " SQL: " + cmdText + "...l=" + cmdText.Length.ToString()
                                                                            );
                        EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: ExecuteVistaDBSql. " + SQLScriptFileName + ":" + ex.Message);

                        if (vistaConnection.State != ConnectionState.Closed)
                        {
                            vistaConnection.Close();
                        }

                        throw new System.Configuration.Install.InstallException(SQLScriptFileName + ex.Message + " SQL: " + (cmdText.Length > 280 ? cmdText.Remove(280) : cmdText));
                    }
                    currentSQLIndex++;
                    _ScriptRunner.SubscriptProgressBar.Value = currentSQLIndex;
                    _ScriptRunner.MessageLabel.Text = string.Format("Subscript {0} out of {1} ", currentSQLIndex, sqlCommands.Length); ;
                    _ScriptRunner.Invalidate();
                    _ScriptRunner.BringToFront();
                    Application.DoEvents();
                }
            }
            EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: End ExecuteVistaDBSql. Version=" + SQLScriptFileName);
        }

        /// <summary>
        /// Writes the app version, DB version and file name under a LocalMachine registry key. It
        /// then backs up any database already at the run-time location and copies the latest full
        /// file over it, overwriting.
        /// </summary>
        private static void CreateNewVistaDBFullFile(string VistaDBFullFileName)
        {
            System.IO.FileInfo fvdbTemplate = GetFileInfo(VistaDBvLatestFullFileName);
            string vistaDBConnStr = VistaDBFileName;
            //Store connection string in registry

            Microsoft.Win32.RegistryKey settings = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\CalteZa\\SwitcherProDT");
            settings.SetValue("AppVersion", "5");
            settings.SetValue("DBVersion", "99");
            settings.SetValue("VistaDBFileName", vistaDBConnStr);
            System.IO.FileInfo fvdbNew = GetFileInfo(VistaDBFileName);

            ///because this is more like a replace than an install put a backup in place
            string dest = fvdbNew.FullName;
            BackUpExistingDatabase();
            fvdbTemplate.CopyTo(dest, true);
        }
        /// <summary>
        /// Copies the current file beside itself with the date in yyyy-MM-dd form and a new GUID
        /// appended, so several backups on one day don't collide; does nothing when no file exists.
        /// </summary>
        private static void BackUpExistingDatabase()
        {
            System.IO.FileInfo fvdbNew = GetFileInfo(VistaDBFileName);
            if (fvdbNew.Exists)
            {
                string backupFileName = fvdbNew.FullName + "_" + System.DateTime.Now.ToString("yyyy-MM-dd") + "_" + System.Guid.NewGuid().ToString();
                fvdbNew.CopyTo(backupFileName);
            }
        }
        /// <summary>
        /// Copies the empty template to the run-time location without overwrite; Update reaches
        /// this only when no VistaDB file was found. Path.Combine keeps the ../, so the copy lands
        /// in the parent folder.
        /// </summary>
        private static void CreateNewVistaDBTemplateFile()
        {
            System.IO.FileInfo fvdbTemplate = GetFileInfo(VistaDBvXXTemplateFileName);
            fvdbTemplate.CopyTo(Path.Combine(fvdbTemplate.Directory.FullName, VistaDBFileName));
        }

        /// <summary>
        /// Reads the exe's config and reports whether the named connection string lacks an absolute
        /// path. The design entry is checked for the executable folder's parent, where the database
        /// file lives; the parts entry is checked for the executable folder itself. Returns true
        /// when that folder text is absent and false when no entry has the name.
        /// </summary>
        public static bool IsDBPathRelativePath(string checkForNodeName)
        {
            string sourcePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            sourcePath = Path.GetDirectoryName(sourcePath) + Path.DirectorySeparatorChar;
            DirectoryInfo sourceDirectory = new DirectoryInfo(sourcePath);
            string configPath = sourcePath + ConfigFileName;

            XmlDocument config = new XmlDocument();
            // No external resources are resolved while loading.
            config.XmlResolver = null;
            config.Load(configPath);

            XmlNamespaceManager manager = new XmlNamespaceManager(config.NameTable);
            XmlNodeList nodes = config.SelectNodes("/configuration/connectionStrings/add", manager);
            foreach (XmlNode node in nodes)
            {
                switch (checkForNodeName)
                {
                    case "SwitcherProConnectionStringDbo":
                        if (node.Attributes["name"].Value.ToString().ToLower() != "SwitcherProConnectionStringDbo".ToLower())
                        {
                            continue;
                        }
                        string designConnectionString = node.Attributes.GetNamedItem("connectionString").Value;
                        return designConnectionString.IndexOf(sourceDirectory.Parent.FullName) < 0;
                    case "SystemPartsLibrary":
                        if (node.Attributes["name"].Value.ToString().ToLower() != "SystemPartsLibrary".ToLower())
                        {
                            continue;
                        }
                        string partsConnectionString = node.Attributes.GetNamedItem("connectionString").Value;
                        return partsConnectionString.IndexOf(sourceDirectory.FullName) < 0;
                    // Reached only inside the loop, so an unknown name throws only when the file
                    // has at least one connectionStrings entry; with none, the method returns
                    // false.
                    default:
                        throw new Exception(" Case for " + checkForNodeName + " invalid");
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the bare file name SystemParts.plib in the parts connection string with its
        /// full path in the executable folder, so "Data Source=SystemParts.plib" becomes "Data
        /// Source=" plus that folder plus the name. Skipped when the string already holds that
        /// folder.
        /// </summary>
        private static void UpdateSystemPartsDBPathInAppConfig()
        {
            if (!IsDBPathRelativePath("SystemPartsLibrary"))
            {
                EventLogWriter.WriteToELog("SwitcherProDT", "SystempartsDB path is full path");
                return;
            }
            EventLogWriter.WriteToELog("SwitcherProDT", "Before updating SystempartsDB path");
            Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
            string sourcePath = exe.Location;
            sourcePath = Path.GetDirectoryName(sourcePath) + Path.DirectorySeparatorChar;

            string exePath = sourcePath + ConfigFileName;

            XmlDocument config = new XmlDocument();
            config.XmlResolver = null;
            config.Load(exePath);

            XmlNamespaceManager manager = new XmlNamespaceManager(config.NameTable);
            XmlNodeList nodes = config.SelectNodes("/configuration/connectionStrings/add", manager);
            foreach (XmlNode node in nodes)
            {
                if (node.Attributes["name"].Value.ToString().ToLower() == "SystemPartsLibrary".ToLower())
                {
                    string systemPartsDBPath = sourcePath + "SystemParts.plib";
                    string oldValue = node.Attributes.GetNamedItem("connectionString").Value;
                    oldValue = oldValue.Replace("SystemParts.plib", systemPartsDBPath);
                    node.Attributes.GetNamedItem("connectionString").Value = oldValue;
                }
            }
            config.Save(exePath);
            EventLogWriter.WriteToELog("SwitcherProDT", "ystempartsDB path updated!!");
        }

        /// <summary>
        /// Overwrites the whole design connection string with a VistaDB one that points at the full
        /// path of the database file one folder up, and saves the file after the change. A missing
        /// config file throws InstallException.
        /// </summary>
        private static void UpdateSwitcherProDBPathInConfigFile()
        {
            if (!IsDBPathRelativePath("SwitcherProConnectionStringDbo")) //returns false if user already set up a full path
            {
                return;
            }

            //ADD lines to ../SwitcherProDT.exe.config
            FileInfo configFile = GetFileInfo(ConfigFileName);
            if (!configFile.Exists) { throw new InstallException("UpdateConfigFile. Missing file:. " + configFile.FullName); }

            //Get Config File XML using XMLDocument
            XmlDocument config = new XmlDocument();
            config.XmlResolver = null;
            config.Load(configFile.FullName);

            XmlNamespaceManager manager = new XmlNamespaceManager(config.NameTable);
            string connectionString = GetVistaDBConnectionString(VistaDBFileName);

            XmlNodeList nodes = config.SelectNodes("/configuration/connectionStrings/add", manager);
            foreach (XmlNode node in nodes)
            {
                if (node.Attributes["name"].Value.ToString().ToLower() == "SwitcherProConnectionStringDbo".ToLower())
                {
                    node.Attributes.GetNamedItem("connectionString").Value = connectionString;
                    try
                    {
                        config.Save(configFile.FullName);
                    }
                    catch (Exception ex)
                    {
                        throw new InstallException("Cannot save SwitcherProDT.exe.config file. Error: " + ex.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Design path first, then parts path; each reloads and saves the config file on its own.
        /// </summary>
        public static void UpdateConfigFile()
        {
            UpdateSwitcherProDBPathInConfigFile();
            UpdateSystemPartsDBPathInAppConfig();
        }



        /// <summary>
        /// Copies the template into place, then copies every listed table row by row from SQL
        /// Server into it. Both connections stay open for the whole loop, and tables are copied in
        /// array order. Identity columns and keys are added only after all rows are in.
        /// </summary>
        private static void MigrateSQLDBToVistaDBTemplateVersion()
        {           
            //Get Template VistaDB database file
            CreateNewVistaDBTemplateFile();
            //migrate data from SS2008 database to the template database
                        
            string[] tableNames ={"AmplifierTypes",
                                     "aspnet_Applications",
                                     "aspnet_Membership",
                                     "aspnet_Paths",
                                     "aspnet_PersonalizationAllUsers",
                                     "aspnet_PersonalizationPerUser",
                                     "aspnet_Profile",
                                     "aspnet_Roles",
                                     "aspnet_SchemaVersions",
                                     "aspnet_Users",
                                     "aspnet_UsersInRoles",
                                     "aspnet_WebEvent_Events",
                                     "CapacitorProperties",
                                     "CapacitorSubTypes",
                                     "ControllerApplicationTypes",
                                     "ControllerControlMethodTypes",
                                     "ControllerElementXRef",
                                     "ControllerFamilyTypes",
                                     "ControllerProperties",
                                     "DatabaseVersion",
                                     "DesignElementXRef",
                                     "DesignInputs",
                                     "DesignMessages",
                                     "DesignMessageTypes",
                                     "Designs",
                                     "DesignTypes",
                                     "DiodeProperties",
                                     "DiodeTypes",
                                     "ElementControllerAppXRef",
                                     "Elements",
                                     "ElementTypes",
                                     "Events",
                                     "EventTypes",
                                     "Folders",
                                     "FolderTypes",
                                     "InductorProperties",
                                     "Manufacturers",
                                     "MosFETsProperties",
                                     "MountTypes",
                                     "Packages",
                                     "Regions",
                                     "ResistorProperties",
                                     "Schematics",
                                     "SocketTypes",
                                     "TopologyTypes",
                                     "UserNames",
                                     "VirtualPackageLookup"
                                     };
            VistaDBConnection vistaConnection = new VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));
            vistaConnection.Open();
            
            SqlConnection sqlconn = new SqlConnection(SQLConnectionString);
            sqlconn.Open();

            foreach (string tableName in tableNames)
                MigrateTable(tableName, sqlconn, vistaConnection);
            vistaConnection.Close();
            sqlconn.Close();
            EnableIdentityOnColumns(); //we are going to create the identity columns on vistaDB since it doesnt work when the data is imported
            RunKeyScrip();//we are going to create the foreign keys and constraints
        }
        
        /// <summary>
        /// Loads the entire table into memory, then inserts each row with a fresh parameterised
        /// command whose column list comes from BuildInsertString. Values travel as parameters;
        /// only table and column names go into the SQL text.
        /// </summary>
        private static void MigrateTable(string tableName, SqlConnection sqlServerConnection, VistaDBConnection vistaDBConnection)
        {
            string SelectStatement = "select * from " + tableName;
            DataTable dt = new DataTable(tableName);
            SqlDataAdapter adapter = new SqlDataAdapter(SelectStatement, sqlServerConnection);
            adapter.Fill(dt);
            SelectStatement = "insert into " + tableName;
            foreach (DataRow dr in dt.Rows)
            {
                StringBuilder columnNames = new StringBuilder("");
                StringBuilder columnValues = new StringBuilder("");
                VistaDBCommand vCmd = new VistaDBCommand();
                BuildInsertString(dr, ref columnNames, ref columnValues, ref vCmd);


                SelectStatement = "Insert into " + tableName + "(" + columnNames.ToString() + ") values (" + columnValues.ToString() + ")";
                vCmd.CommandText = SelectStatement;
                vCmd.Connection = vistaDBConnection;
                vCmd.ExecuteNonQuery();
            }

        }
        private static void BuildInsertString(DataRow dr, ref StringBuilder columnNames, ref StringBuilder columnValues, ref VistaDBCommand vCmd)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                if (dr[dc] != DBNull.Value)
                {
                    columnNames.Append(dc.ColumnName).Append(",");
                    VistaDBParameter para = new VistaDBParameter(dc.ColumnName, dr[dc]);
                    vCmd.Parameters.Add(para);
                    columnValues.Append("@").Append(dc.ColumnName).Append(",");
                }
            }
            // The builders are replaced rather than trimmed, which is why they are passed by ref.
            columnNames = new StringBuilder(columnNames.ToString().Substring(0, columnNames.ToString().LastIndexOf(",")));
            columnValues = new StringBuilder(columnValues.ToString().Substring(0, columnValues.ToString().LastIndexOf(",")));
        }

        /// <summary>
        /// Runs the key script through ExecuteVistaDBSql, so it also drives the subscript bar and
        /// throws InstallException on a failing statement.
        /// </summary>
        private static void RunKeyScrip()
        {
            VistaDBConnection vistaConnection = new VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));
            vistaConnection.Open();
            ExecuteVistaDBSql(vistaConnection, VistaDBKeyScriptFile);
            vistaConnection.Close();

        }
        /// <summary>
        /// For each Table:Column entry, reads the current maximum and turns the column into an
        /// identity starting one past it, so new rows don't reuse migrated IDs. Example: Designs
        /// holding IDs up to 41 gets Identity(42,1); an empty table gives isnull(...,0) and a seed
        /// of 1.
        /// </summary>
        private static void EnableIdentityOnColumns()
        {
            string[] columnNames ={"AmplifierTypes:ID",
                                     "CapacitorSubtypes:ID",
                                     "ControllerApplicationTypes:ID",
                                     "ControllerControlMethodTypes:ID",
                                     "ControllerFamilyTypes:ID",
                                     "DesignMessages:ID",
                                     "DesignMessageTypes:ID",
                                     "Designs:ID",
                                     "DesignTypes:ID",                                     
                                     "DiodeTypes:ID",
                                     "Elements:ID",
                                     "ElementTypes:ID",
                                     "Events:ID",
                                     "EventTypes:ID",
                                     "Files:ID",
                                     "Folders:ID",
                                     "Manufacturers:ID",  
                                     "Packages:ID",
                                     "Packages:ID",
                                     "Posts:ID",
                                     "Schematics:ID",
                                     "SocketTypes:ID",
                                     "Topics:ID",
                                     "TopologyTypes:ID"                                   
                                };
            string sql;
            string columnName;
            string tableName;

            VistaDBConnection connection = new VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));
            connection.Open();
            VistaDBCommand cmd;
            int LastID;
            foreach (string colName in columnNames)
            {
                columnName = colName.Split(':')[1];
                tableName = colName.Split(':')[0];
                sql = "select isnull(Max(" + columnName + "),0) as ID from " + tableName;
                cmd = new VistaDBCommand(sql, connection);
                LastID = Convert.ToInt32(cmd.ExecuteScalar());
                sql = "alter table " + tableName + " alter column " +
                    columnName + " int NOT NULL Identity(" + (LastID + 1).ToString() + ",1)";
                cmd = new VistaDBCommand(sql, connection);
                cmd.ExecuteNonQuery();
            }
            connection.Close();


        }
		/// <summary>
		/// True when the file exists at the run-time location; the file is not opened.
		/// </summary>
		private static bool VistaDBExists() {

			FileInfo fvdb3File = GetFileInfo(VistaDBFileName);
			return fvdb3File.Exists;
		}

		/// <summary>
		/// Builds the name of the script that moves a database from one version to the next, using
		/// the platform's separator. Example: 5 gives
		/// Database/DatabaseMigrationScripts/Version5to6.sql.
		/// </summary>
		private static string GetDBScriptFileName(int ScriptVersion) {
			return Path.Combine("Database", "DatabaseMigrationScripts", "Version" + ScriptVersion.ToString() + "to" + (ScriptVersion + 1).ToString() + ".sql");
		}
        
        /// <summary>
        /// Runs SQL Server scripts while the version is 98 or less and a script exists. A database
        /// at 97 runs Version97to98 and Version98to99, then stops at 99, the template version that
        /// the VistaDB copy starts from.
        /// </summary>
        private static void UpdateSQLDBtoVistaDBTemplateVersion()
        {
            SqlConnection conn = new SqlConnection(SQLConnectionString);
            conn.Open();

            for (int ScriptVersion = GetSQLDBVersion(); ((ScriptVersion <= 98) && GetFileInfo(GetDBScriptFileName(ScriptVersion)).Exists); ScriptVersion++)
            {
                ExecuteSql(conn, GetDBScriptFileName(ScriptVersion));
            }
            conn.Close();
        }
        /// <summary>
        /// The parameter shadows the constant of the same name. The name is resolved against the
        /// executable folder, and the file is opened in non-exclusive read/write mode.
        /// </summary>
        private static string GetVistaDBConnectionString(string VistaDBFileName) {
			System.IO.FileInfo fvdb3File = GetFileInfo(VistaDBFileName);

			VistaDB.Provider.VistaDBConnectionStringBuilder strBuilder = new VistaDBConnectionStringBuilder();
			strBuilder.DataSource = fvdb3File.FullName;
			strBuilder.OpenMode = VistaDB.VistaDBDatabaseOpenMode.NonexclusiveReadWrite;


			return strBuilder.ConnectionString;
		}
		/// <summary>
		/// Connects to master, returning false if even that fails, and counts sysdatabases rows
		/// bearing the design database's name; only a count of exactly 1 gives true. A query error
		/// closes the connection and throws InstallException.
		/// </summary>
		private static bool SQLDBExists() {

			SqlConnection conn = new SqlConnection(SetupConnectionString);
			try {
				conn.Open();
			} catch {
				return false;
			}

			int DBCount = 0;
			SqlCommand cmd = conn.CreateCommand();
			cmd.Connection = conn;
			cmd.CommandText = "SELECT Count(name) FROM master.dbo.sysdatabases WHERE name = N'" + SQLServerDBName + "'";
			cmd.CommandType = CommandType.Text;

			try {
				DBCount = (int)cmd.ExecuteScalar();
			} catch (SqlException Ex) {
				if (conn.State != ConnectionState.Closed) {
					conn.Close();
				}
				throw new InstallException("DBExists: Sql Exception: " + Ex.Message);
			}

			conn.Close();
			if (DBCount == 1) {
				return true;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Takes the highest ID in DatabaseVersion as the version; the table needs at least one row
		/// for the cast to int to succeed.
		/// </summary>
		private static int GetVistaDBVersion() {
			VistaDBConnection vistaConnection = new VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));
			int ScriptVersion = 999999;
			vistaConnection.Open();
			VistaDBCommand cmd = new VistaDBCommand();
			cmd.CommandText = "SELECT max (ID) FROM DatabaseVersion";

			cmd.Connection = vistaConnection;
			cmd.CommandType = CommandType.Text;
			try {
				ScriptVersion = (int)cmd.ExecuteScalar();
			} catch (SqlException Ex) {
				if (vistaConnection.State != ConnectionState.Closed) {
					vistaConnection.Close();
				}
				throw new InstallException("GetVistaDBVersion: Sql Exception: " + Ex.Message);
			}

			vistaConnection.Close();
			return ScriptVersion;

		}
        /// <summary>
        /// Same query against SQL Server, naming the database explicitly; the connection is closed
        /// on both success and SqlException.
        /// </summary>
        private static int GetSQLDBVersion()
        {
            SqlConnection conn = new SqlConnection(SQLConnectionString);
            conn.Open();

            int ScriptVersion = 999999;
            SqlCommand cmd = conn.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = "SELECT max (ID) FROM [" + SQLServerDBName + "].[dbo].[DatabaseVersion]";
            cmd.CommandType = CommandType.Text;
            try
            {
                ScriptVersion = (int)cmd.ExecuteScalar();
            }
            catch (SqlException Ex)
            {
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                throw new InstallException("GetDBVersion: Sql Exception: " + Ex.Message);
            }

            conn.Close();
            return ScriptVersion;

        }
        
		/// <summary>
		/// Reads a script, resolved against the executable folder, in full; a missing file throws
		/// InstallException.
		/// </summary>
		private static string GetScript(string ScriptFileName) {
			FileInfo sqlFile = GetFileInfo(ScriptFileName);

			if (!sqlFile.Exists) { throw new InstallException("GetScript: Missing file: " + ScriptFileName); }

			string sqlScript;
			using (StreamReader sr = sqlFile.OpenText()) {
				sqlScript = sr.ReadToEnd();
			}
			return sqlScript;
		}

        /// <summary>
        /// Sets the default of MessageLog.SystemMessage to 1 when true and 0 when false. On failure
        /// it logs, closes the connection and throws InstallException, which ends the caller's
        /// loop.
        /// </summary>
        private static void EnableMessageLog_OnVistaDB(VistaDBConnection vistaConnection, bool SystemMessages) {
            
            VistaDBCommand cmd = vistaConnection.CreateCommand();
            cmd.Connection = vistaConnection;
            if (SystemMessages)
            {
                cmd.CommandText = "alter table MessageLog alter column SystemMessage bit NOT NULL Default 1;";
            }
            else
            {
                cmd.CommandText = "alter table MessageLog alter column SystemMessage bit NOT NULL Default 0;";
            }

            try
            { cmd.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                EventLogWriter.WriteToELog("SwitcherProDT", "DesignMigrator: ExecuteVistaDBSql SqlException Unable to alter MessageLog");
                if (vistaConnection.State != ConnectionState.Closed)
                {
                    vistaConnection.Close();
                }

                throw new System.Configuration.Install.InstallException("Unable to alter MessageLog" + ex.Message);
            }
        }

		/// <summary>
		/// SQL Server counterpart of ExecuteVistaDBSql, with no progress updates. Pieces are
		/// skipped only when empty, not when whitespace. Errors go to the Application event log
		/// under their own source; the connection is then closed and InstallException is thrown
		/// with at most 80 characters of the statement.
		/// </summary>
		private static void ExecuteSql(SqlConnection sqlCon, string SQLScriptFileName) {

			string[] sqlCommands;
			Regex regexObj = new Regex("^GO", RegexOptions.Multiline | RegexOptions.IgnoreCase);

			string sqlCmd = GetScript(SQLScriptFileName);
            // Only the numbered migration scripts have names containing Version, so only they get
            // the prefix.
            if (SQLScriptFileName.Contains("Version"))
			    sqlCmd = "use [" + SQLServerDBName + "] " + sqlCmd; // need this added here because the sql scripts don't all have it for some reason

			sqlCommands = regexObj.Split(sqlCmd);
			SqlCommand cmdOut = sqlCon.CreateCommand();
			cmdOut.Connection = sqlCon;
			foreach (string cmdText in sqlCommands) {
				if (cmdText.Length > 0) {
					cmdOut.CommandText = cmdText;
					cmdOut.CommandType = CommandType.Text;
					try {
						cmdOut.ExecuteNonQuery();
					} catch (SqlException ex) {
						EventLog myELog = new EventLog();
						myELog.Log = "Application";
						myELog.Source = "SwitcherPro DT ExecuteSql";
						myELog.WriteEntry(SQLScriptFileName + " " + ex.Message + "DBName: " + SQLServerDBName + " SQLScriptFileName: " + SQLScriptFileName + " Conn str: " + sqlCon.ConnectionString + " SQL: " + cmdText);
						myELog.Close();
						if (sqlCon.State != ConnectionState.Closed) {
							sqlCon.Close();
						}
						throw new System.Configuration.Install.InstallException(SQLScriptFileName + ex.Message + " SQL: " + (cmdText.Length > 80 ? cmdText.Remove(80) : cmdText));
					}
				}
			}

		}

		/// <summary>
		/// Drops a database after closing and reopening the connection. The name is bound as a
		/// parameter for the existence check and the backup-history call. ALTER and DROP need it in
		/// the text, so it is bracketed with any ] doubled: a]b becomes [a]]b]. SINGLE_USER WITH
		/// ROLLBACK IMMEDIATE disconnects other sessions first, and the connection is closed on
		/// every path.
		/// </summary>
		private static void ExecuteDrop(SqlConnection sqlCon, string DBName) {
			try {
                if (sqlCon.State != ConnectionState.Closed)
                    sqlCon.Close();
				sqlCon.Open();
				SqlCommand cmd = sqlCon.CreateCommand();
				cmd.Connection = sqlCon;
				string quotedDBName = "[" + DBName.Replace("]", "]]") + "]";
				cmd.CommandText = "IF EXISTS (SELECT name FROM master.dbo.sysdatabases WHERE name = @DBName) "
									+ "BEGIN "
									+ "EXEC msdb.dbo.sp_delete_database_backuphistory @database_name = @DBName; "
									+ "USE [master]; "
									+ "ALTER DATABASE " + quotedDBName + " SET  SINGLE_USER WITH ROLLBACK IMMEDIATE; "
                                    + "USE [master]; "
                                    + "DROP DATABASE " + quotedDBName + "; "
									+ "END";
				cmd.Parameters.AddWithValue("@DBName", DBName);
				cmd.CommandType = CommandType.Text;
				cmd.ExecuteNonQuery();
			} catch (SqlException Ex) {
				throw new InstallException("ExecuteDrop Sql Exception: " + Ex.Message);
			} finally {
				if (sqlCon.State != ConnectionState.Closed) {
					sqlCon.Close();
				}
			}

		}




        /// <summary>
        /// Converts the design file against the parts library. conversionWork.Start begins the work
        /// while this thread polls every 500 ms and pumps messages, returning only once
        /// DoneConversion is true. Status text containing "Step:" after its first character is
        /// parsed for progress: "(Step:3/22)" yields value 3 and maximum 22.
        /// </summary>
        public static void ConvertSwitcherProVistaDBFileToUseSystemPartsLibrary()
        {
            DbConnection designDataContext = new VistaDB.Provider.VistaDBConnection(GetVistaDBConnectionString(VistaDBFileName));
            DbConnection sqlServerConnection = new SqlCeConnection();
            System.IO.FileInfo partsLibFile = GetFileInfo("SystemParts.plib");
            sqlServerConnection.ConnectionString = "Data Source=" + partsLibFile.FullName + ";password='<PARTS_LIBRARY_PASSWORD>';";
            DbCommand sqlServerCommmand = new SqlCeCommand();
            sqlServerCommmand.Connection = sqlServerConnection;
            DbCommand vistaCommand = new VistaDB.Provider.VistaDBCommand();
            vistaCommand.Connection = designDataContext;

            ConvertSwitcherProDesignElementXRefToUseGUIDs conversionWork = new ConvertSwitcherProDesignElementXRefToUseGUIDs(sqlServerCommmand, sqlServerConnection, vistaCommand, designDataContext, true);
            conversionWork.Start();
            _ScriptRunner.SubscriptProgressBar.Value = 0;
            _ScriptRunner.SubscriptProgressBar.Maximum = 22;  //from the conversion code
            _ScriptRunner.SubscriptProgressBar.Minimum = 0;
            while (!conversionWork.DoneConversion)//Do while converting showing thread
            {
                string message = conversionWork.StatusMessage;
                if (message.IndexOf("Step:") > 0)
                {
                    message = message.Substring(message.IndexOf("Step:") + "Step:".Length).Replace(")", "");
                    string[] step = message.Split('/');
                    _ScriptRunner.SubScriptDetailedMessage.Visible = true;
                    _ScriptRunner.SubScriptDetailedMessage.Text = conversionWork.StatusMessage;

                    // Convert.ToInt32 accepts surrounding spaces, so a piece such as " 3" still
                    // parses.
                    _ScriptRunner.SubscriptProgressBar.Value = Convert.ToInt32(step[0]);
                    _ScriptRunner.SubscriptProgressBar.Maximum = Convert.ToInt32(step[1]);
                    _ScriptRunner.SubscriptProgressBar.Minimum = 0;
                    _ScriptRunner.MessageLabel.Text = string.Format("Subscript {0} out of {1} ", step[0], step[1]);
                }
                Application.DoEvents();
                Thread.Sleep(500);
            }
           
            EventLogWriter.WriteToELog("SwitcherProDT", "Conversion Done");
        }

	}
}
