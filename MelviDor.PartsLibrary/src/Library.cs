/*
 * Library wraps one parts library, either a SQL Server Compact file or a SQL Server database, over
 * a single shared connection that is opened only around each command. Construction probes the
 * connection, reads a local file's schema version, upgrades user files from 1.0 to 1.1, and sets
 * the connection and format status that later reads and writes check. Lookup and package lists are
 * filled through provider-specific adapters and mapped to objects. Adding a typed part first
 * inserts the common element row with AddElement and then the type row under the same GUID, using
 * commands chosen by schema version.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlServerCe;
using MelviDor.PartsLibrary.Elements;
using System.Data.Common;
using System.Reflection;
using MelviDor.PartsLibrary.Provider;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Xml.Serialization;
using MelviDor.PartsLibrary.Elements.Enums;

namespace MelviDor.PartsLibrary
{

    public class Library
    {
        /// <summary>
        /// Picks the provider for every command, adapter and fill. Only the constructors set it:
        /// false for a SqlCeConnection, true for a SqlConnection. Passing a command or adapter
        /// built for the other provider makes the casts in GetAdapterObject and FillDataTable
        /// throw.
        /// </summary>
        internal bool _isSQLServerLibrary;
        /// <summary>
        /// When true, ExecuteWriteQueryCommandOnLibrary refuses every write, and InitializeLibrary
        /// skips the 1.0 to 1.1 upgrade. The SqlConnection constructors always set it.
        /// </summary>
        internal bool _isSystemLibrary;
        internal System.Data.DataTable resultSet;
        /// <summary>
        /// The one connection that every command of this library uses. It is normally closed, and
        /// each method opens it only around its own command. CreateLibraryDatabaseFile replaces it
        /// with a connection to a newly written file.
        /// </summary>
        internal DbConnection _connection;
        /// <summary>
        /// Set by the constructors, and LibraryType.NotSet for the overloads that take no type.
        /// Within this class it is only read back through the LibraryType property.
        /// </summary>
        internal LibraryType _libraryType;
        /// <summary>
        /// InitializeLibrary sets this only for local files it could open. Otherwise it keeps the
        /// enum's default value, and the read and write paths accept only the three ReadWrite
        /// members.
        /// </summary>
        internal LibraryFileFormatCompatibilityStatus _libraryFileFormatCompatibilityStatus;
        private IControllerRepository _controllerRepository;
        private ISimpleControllerRepository _simpleControllerRepository;
        private static object lockThis = new object();

        /// <summary>
        /// Runs the script stored in the Version1_0_1_1 resource against the file batch by batch,
        /// then replaces the SchemaVersion rows with a single 1.1 row. The outcome is reported only
        /// through the returned result.
        /// </summary>
        private OperationalResult AutoUpgradeTo_v11()
        {
            OperationalResult tempOperationResult = new OperationalResult(true, "Upgraded sucessfully");
            if (!_isSQLServerLibrary && !_isSystemLibrary)
            {
                if (this.DBSchemaMajorVersion == 1 && this.DBSchemaMinorVersion == 0)
                {
                    //# Create Temp file from Resources
                    string tempFileName = System.IO.Path.GetTempFileName();
                    // The upgrade runs only for user SQL Server Compact files whose schema reads
                    // exactly 1.0. System libraries and server libraries come back with the
                    // initial success result and are left untouched.
                    FileStream tempFileStream = new FileStream(tempFileName, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter binaryFileWriter = new BinaryWriter(tempFileStream);
                    binaryFileWriter.Write(Properties.Resources.Version1_0_1_1);
                    binaryFileWriter.Close();

                    // Load Data
                    string[] tempStringArray;
                    // Script batches are split on lines that begin with "GO", in any letter case.
                    // SQL Server Compact runs one statement per command, so the batch separator
                    // cannot be sent to it.
                    System.Text.RegularExpressions.Regex splitter = new System.Text.RegularExpressions.Regex("^GO", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                    String data = File.ReadAllText(tempFileName);
                    // The split runs on the resource text itself. Each piece that results becomes
                    // one command.
                    tempStringArray = splitter.Split(Properties.Resources.Version1_0_1_1);

                    // For a script "CREATE TABLE A (...)\nGO\nCREATE TABLE B (...)" the split
                    // gives two commands, "CREATE TABLE A (...)\n" and "\nCREATE TABLE B (...)".
                    // Only the letters GO are removed, and the rest of their line begins the next
                    // piece.
                    DbCommand tempCommand = null;

                    try
                    {
                        // Each batch opens and closes the shared connection on its own. If one
                        // batch throws, the batches after it are not run and the SchemaVersion
                        // rows below are not rewritten.
                        foreach (string tempString in tempStringArray)
                        {
                            // The command is built as a SqlCeCommand directly, not through
                            // GetCommandObject. The enclosing check limits this path to SQL Server
                            // Compact libraries, whose connection is a SqlCeConnection.
                            tempCommand = new SqlCeCommand();
                            tempCommand.CommandText = tempString;
                            tempCommand.Connection = this._connection;
                            tempCommand.Connection.Open();
                            tempCommand.ExecuteNonQuery();
                            tempCommand.Connection.Close();
                        }

                        //After upgrade clean old versioning data and set he new
                        tempCommand = new SqlCeCommand();
                        // The old version rows are cleared first, so SchemaVersion ends up holding
                        // exactly one row. ReadSchemaVersionFromSQLCeDatabaseFile reads only the
                        // first row it finds.
                        tempCommand.CommandText = "Delete from SchemaVersion;";
                        tempCommand.Connection = _connection;
                        tempCommand.Connection.Open();
                        tempCommand.ExecuteNonQuery();
                        tempCommand.Connection.Close();

                        // The insert runs as its own command after the delete. Both reuse the
                        // shared connection, opening and closing it just as the script batches do.
                        tempCommand = new SqlCeCommand();
                        // The file is marked 1.1 only after every script batch has succeeded. A
                        // failure in any batch jumps to the catch and leaves the version at 1.0.
                        tempCommand.CommandText = "Insert into SchemaVersion(Major, Minor) Values (1,1);";
                        tempCommand.Connection = _connection;
                        tempCommand.Connection.Open();
                        tempCommand.ExecuteNonQuery();
                        tempCommand.Connection.Close();
                    }
                    catch (Exception ex)
                    {
                        // Failures are reported through the returned result and never thrown.
                        // InitializeLibrary discards this result and detects a failed upgrade by
                        // reading the version back from the file.
                        tempOperationResult = new OperationalResult(false, ex.Message);
                    }
                    finally
                    {

                        // An exception thrown between Open and Close would leave the connection
                        // open. This closes it so the next caller's Open does not fail.
                        if (_connection.State == ConnectionState.Open) //opened connection must be closed
                        {
                            _connection.Close();
                        }
                    }
                }
            }
            return tempOperationResult;
        }

        public System.Version SchemaVersion()
        {
            return new Version();
        }

        /// <summary>
        /// Set by InitializeLibrary for an opened local file: true when the file is at exactly 1.1,
        /// false for any other version. Server libraries never set it, because IsCurrentVersion
        /// answers true for them without reading it.
        /// </summary>
        internal bool? _isCurrentVersion = null;
        /// <summary>
        /// Both parts are copied from the file's SchemaVersion row, once at open and again after an
        /// upgrade. Server libraries never set them, because the version properties take the
        /// assembly version for them.
        /// </summary>
        internal int? _dbSchemaMajorVersion = null;
        internal int? _dbSchemaMinorVersion = null;

        /// <summary>
        /// InitializeLibrary assigns ConnectedToTheDatabase, CannotOpenDatabase or
        /// IncompatibleLibrary. Within this class NotYetConnected is only read, never assigned. The
        /// read and write paths treat it as a library whose file does not exist yet, and the first
        /// write turns it into ConnectedToTheDatabase.
        /// </summary>
        internal LibraryConnectionStatus _libraryConnectionStatus = LibraryConnectionStatus.CannotOpenDatabase;
        /// <summary>
        /// Set once by the constructors. CreateLibraryDatabaseFile uses it as the name of the file
        /// it writes, and ToString derives its text from it.
        /// </summary>
        string _name = "";

        /// <summary>
        /// Builds a library over a local SQL Server Compact file. Name becomes the text after the
        /// last directory separator of the Database path, for example "/libs/my.plib" gives "my.plib".
        /// </summary>
        internal Library(SqlCeConnection connection, bool isSystemLibrary, LibraryType libraryType)  // local connection
        {
            this._isSQLServerLibrary = false;
            this._isSystemLibrary = isSystemLibrary;
            this._connection = connection;
            this._libraryType = libraryType;
            // An absolute path starts with the separator, so an index of 0 also counts; a bare
            // file name keeps the whole string as its name.
            if (_connection.Database.IndexOf(Path.DirectorySeparatorChar) >= 0)
            {
                _name = connection.Database.Substring(connection.Database.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
            else
            {
                _name = connection.Database;
            }
            // The constructor opens the database, reads the schema version and may upgrade the
            // file. A constructed Library therefore already has its connection and compatibility
            // status set.
            this.InitializeLibrary();
        }

        /// <summary>
        /// Builds a library over a SQL Server database. Such a library is always treated as a
        /// system library, and its schema version comes from the assembly rather than from the
        /// database.
        /// </summary>
        internal Library(SqlConnection connection, LibraryType libraryType)  // system library connection
        {
            this._connection = connection;
            this._isSQLServerLibrary = true;
            this._isSystemLibrary = true;
            this._libraryType = libraryType;
            // For a SqlConnection, Database is the name of the database the connection string
            // selects, so that name becomes the library's Name.
            _name = connection.Database;
            this.InitializeLibrary();
        }

        /// <summary>
        /// Same as the first constructor, except that the library type is left as
        /// LibraryType.NotSet.
        /// </summary>
        internal Library(SqlCeConnection connection, bool isSystemLibrary)  // local connection
        {
            this._isSQLServerLibrary = false;
            this._isSystemLibrary = isSystemLibrary;
            this._connection = connection;
            this._libraryType = LibraryType.NotSet;
            if (_connection.Database.IndexOf(Path.DirectorySeparatorChar) >= 0)
            {
                _name = connection.Database.Substring(connection.Database.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
            else
            {
                _name = connection.Database;
            }
            this.InitializeLibrary();
        }

        /// <summary>
        /// Same as the other SqlConnection constructor, except that the library type is left as
        /// LibraryType.NotSet.
        /// </summary>
        internal Library(SqlConnection connection) // system library connection
        {
            this._connection = connection;
            this._isSQLServerLibrary = true;
            this._isSystemLibrary = true;
            this._libraryType = LibraryType.NotSet;
            _name = connection.Database;
            this.InitializeLibrary();
        }

        #region *** Properties ***

        public String Name
        {
            get
            {
                return _name;
            }
        }
        public bool IsSystemLibrary
        {
            get
            {
                return _isSystemLibrary;
            }
        }
        /// <summary>
        /// Server libraries always report current. For local files the value is set by
        /// InitializeLibrary. It stays null when the file could not be opened, and the cast then
        /// throws InvalidOperationException.
        /// </summary>
        public bool IsCurrentVersion
        {
            get
            {
                if (_isSQLServerLibrary)
                {
                    return true;
                }
                else
                {
                    return (bool)_isCurrentVersion;
                }
            }
        }

        public LibraryType LibraryType
        {
            get
            {
                return _libraryType;
            }
        }

        /// <summary>
        /// For server libraries the schema version is the executing assembly's version. For local
        /// files it is the value read from the SchemaVersion table, or null if the file was never
        /// read.
        /// </summary>
        public int? DBSchemaMajorVersion
        {
            get
            {
                if (_isSQLServerLibrary)
                {
                    Assembly asembly = Assembly.GetExecutingAssembly();
                    return asembly.GetName().Version.Major;
                }
                else
                {
                    return this._dbSchemaMajorVersion;
                }
            }
        }

        public int? DBSchemaMinorVersion
        {
            get
            {
                if (_isSQLServerLibrary)
                {
                    Assembly asembly = Assembly.GetExecutingAssembly();
                    return asembly.GetName().Version.Minor;
                }
                else
                {
                    return this._dbSchemaMinorVersion;
                }
            }
        }

        /// <summary>
        /// Both parts come from SchemaVersionForSQL, so they throw in the same cases. AddElement,
        /// the typed add methods and DeleteElement pass them to SQLCeHelper to pick the command for
        /// the file's schema.
        /// </summary>
        public int SQLMajorVersion
        {
            get { return this.SchemaVersionForSQL.Major; }
        }
        public int SQLMinorVersion
        {
            get { return this.SchemaVersionForSQL.Minor; }
        }

        /// <summary>
        /// Method form of SchemaVersionForSQL for callers that prefer a call to a property read. It
        /// behaves exactly like the property and throws in the same cases.
        /// </summary>
        internal Version GetSchemaVersionForSQL()
        {
            return this.SchemaVersionForSQL;
        }

        /// <summary>
        /// Returns the lower of the code version and the file version, so that versioned commands
        /// never target a schema newer than the file has. Code 1.1 with file 1.0 gives 1.0, and
        /// code 1.1 with file 1.3 gives 1.1. Server libraries always get the code version.
        /// </summary>
        internal Version SchemaVersionForSQL
        {
            get
            {
                Version schemaVesionForCode;
                Version schemaVersionForFile;
                Assembly assembly;

                // The casts throw when the file version was never read, which happens when the
                // file could not be opened.
                schemaVersionForFile = new Version((int)this.DBSchemaMajorVersion, (int)this.DBSchemaMinorVersion);
                assembly = Assembly.GetExecutingAssembly();
                schemaVesionForCode = new Version(assembly.GetName().Version.Major, assembly.GetName().Version.Minor);
                // The file version is built before this test even for server libraries. For them
                // both parts come from the assembly, so the casts above cannot meet a null.
                if (_isSQLServerLibrary)
                {
                    return schemaVesionForCode;
                }
                else
                {
                    if (schemaVesionForCode.Major == schemaVersionForFile.Major &&
                        schemaVesionForCode.Minor == schemaVersionForFile.Minor)
                    {
                        return schemaVesionForCode;
                    }
                    else if (schemaVesionForCode.Major < schemaVersionForFile.Major ||
                        (schemaVesionForCode.Major == schemaVersionForFile.Major && schemaVesionForCode.Minor < schemaVersionForFile.Minor))
                    {
                        return schemaVesionForCode;
                    }
                    else if (schemaVesionForCode.Major > schemaVersionForFile.Major ||
                        (schemaVesionForCode.Major == schemaVersionForFile.Major && schemaVesionForCode.Minor > schemaVersionForFile.Minor))
                    {
                        return schemaVersionForFile;
                    }
                    else
                    {
                        return schemaVersionForFile;
                    }
                }
            }
        }

        /// <summary>
        /// For user libraries this returns the whole connection string, not only a file path.
        /// System libraries return an empty string.
        /// </summary>
        public string LibraryFilePath
        {
            get
            {
                if (!IsSystemLibrary)
                {
                    return this._connection.ConnectionString;
                }
                else
                {
                    return "";
                }
            }
        }

        public LibraryFileFormatCompatibilityStatus LibraryFileFormatCompatibilityStatus
        {
            get
            {
                return _libraryFileFormatCompatibilityStatus;
            }
        }
        public LibraryConnectionStatus LibraryConnectionStatus
        {
            get
            {
                return _libraryConnectionStatus;
            }
        }

        /// <summary>
        /// Expects at least one row in SchemaVersion. The result of Read is not checked, so an
        /// empty table makes the column access below throw. For server libraries it returns null.
        /// </summary>
        private Version ReadSchemaVersionFromSQLCeDatabaseFile()
        {
            if (!this._isSQLServerLibrary)
            {
                string sqlCommandString = "select * from SchemaVersion";
                DbCommand tempCommand = GetCommandObject(sqlCommandString);
                tempCommand.Connection.Open();
                DbDataReader tempDataReader;
                tempDataReader = tempCommand.ExecuteReader();
                tempDataReader.Read();
                int fileSchemaMajor = Convert.ToInt32(tempDataReader["Major"]);
                int fileSchemaMinor = Convert.ToInt32(tempDataReader["Minor"]);
                tempDataReader.Close();
                tempCommand.Connection.Close();
                return new Version(fileSchemaMajor, fileSchemaMinor);

            }
            return null;
        }
        #endregion
        #region *** Initialize and Validate the compatibility of library ***
        /// <summary>
        /// Opens the connection once as a probe, then classifies the file against the code schema
        /// version 1.1. Reads and writes are only allowed when the connection status is
        /// ConnectedToTheDatabase and the format is one of the ReadWrite statuses.
        /// </summary>
        internal void InitializeLibrary()
        {
            // The field starts as CannotOpenDatabase, so a newly built library always probes the
            // connection. Only the NotYetConnected state skips the probe.
            if (this._libraryConnectionStatus != LibraryConnectionStatus.NotYetConnected)
            {
                try
                {
                    // This open is only a probe. The connection is closed again at once, and each
                    // later command reopens it.
                    _connection.Open();
                    this._libraryConnectionStatus = LibraryConnectionStatus.ConnectedToTheDatabase;
                }
                catch (Exception ex)
                {
                    // Open failures are recorded in the status and never thrown. Callers check
                    // LibraryConnectionStatus instead of catching an exception.
                    this._libraryConnectionStatus = LibraryConnectionStatus.CannotOpenDatabase;
                }
                finally
                {
                    if (_connection.State == ConnectionState.Open) //opened connection must be closed
                    {
                        _connection.Close();
                    }
                }
            }

            // Server libraries stop here. No version is read, so IsCurrentVersion and the version
            // properties answer with fixed values for them, and the format status keeps its
            // default.
            if (!this._isSQLServerLibrary && this._libraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
            {
                Version fileSchemaVersion;
                // Unlike the open probe above, this read is not wrapped in a try. An empty or
                // missing SchemaVersion table throws out of InitializeLibrary and so out of the
                // constructor.
                fileSchemaVersion = ReadSchemaVersionFromSQLCeDatabaseFile();
                _dbSchemaMajorVersion = fileSchemaVersion.Major;
                _dbSchemaMinorVersion = fileSchemaVersion.Minor;
                // The upgrade result is ignored here. The version is read from the file again
                // afterwards, so a failed upgrade leaves the file at 1.0, which is then classified
                // as OlderReadWrite.
                if (!this._isSystemLibrary && this.DBSchemaMajorVersion == 1 && this.DBSchemaMinorVersion == 0)
                {
                    this.AutoUpgradeTo_v11();
                    fileSchemaVersion = ReadSchemaVersionFromSQLCeDatabaseFile();
                    this._dbSchemaMajorVersion = fileSchemaVersion.Major;
                    this._dbSchemaMinorVersion = fileSchemaVersion.Minor;
                }
               
                Version codeSchemaVersion;
                // This is the schema version this code writes. It has to be raised together with
                // any new upgrade script.
                codeSchemaVersion = new Version(1,1);
                // A file with the same major version stays usable whatever its minor version is. A
                // minor version that is lower or higher only changes the status reported.
                if (codeSchemaVersion.Major == this._dbSchemaMajorVersion)
                {
                    // With file 1.1 both parts match and the file is CurrentReadWrite. With file
                    // 1.2 the code's minor 1 is below 2, giving NewerReadWrite. All three outcomes
                    // leave the connection status at ConnectedToTheDatabase.
                    if (codeSchemaVersion.Minor == this._dbSchemaMinorVersion)
                    {
                        this._isCurrentVersion = true;
                        this._libraryFileFormatCompatibilityStatus = LibraryFileFormatCompatibilityStatus.CurrentReadWrite;
                    }
                    else if (codeSchemaVersion.Minor < this._dbSchemaMinorVersion)
                    {
                        this._isCurrentVersion = false;
                        this._libraryFileFormatCompatibilityStatus = LibraryFileFormatCompatibilityStatus.NewerReadWrite;
                    }
                    else if (codeSchemaVersion.Minor > this._dbSchemaMinorVersion)
                    {
                        this._isCurrentVersion = false;
                        this._libraryFileFormatCompatibilityStatus = LibraryFileFormatCompatibilityStatus.OlderReadWrite;
                    }
                }
                else
                {
                    this._isCurrentVersion = false;
                    // A major version mismatch marks the library incompatible. Because that status
                    // is not ConnectedToTheDatabase, every later read and write is refused.
                    this._libraryConnectionStatus = LibraryConnectionStatus.IncompatibleLibrary;
                    // A file at 0.x gives OlderUnSupported and a file at 2.x gives
                    // NewerUnSupported. Neither is one of the ReadWrite statuses that the read and
                    // write paths accept.
                    if (codeSchemaVersion.Major > this._dbSchemaMajorVersion)
                    {
                        _libraryFileFormatCompatibilityStatus = LibraryFileFormatCompatibilityStatus.OlderUnSupported;
                    }
                    else
                    {
                        _libraryFileFormatCompatibilityStatus = LibraryFileFormatCompatibilityStatus.NewerUnSupported;
                    }

                }

            }
        }
        #endregion
        #region *** Private Common DbProvider Database independent methods ***
        /// <summary>
        /// The ref parameter is replaced by a new table, so any table the caller passed in is
        /// discarded. The adapter opens and closes the connection around Fill itself.
        /// </summary>
        private void FillDataTable(IDataAdapter adapter, ref DataTable dt)
        {
            dt = new DataTable();
            // The adapter has to come from GetAdapterObject under the same _isSQLServerLibrary
            // value, or this cast throws InvalidCastException.
            if (this._isSQLServerLibrary)
            {
                ((SqlDataAdapter)adapter).Fill(dt);
            }
            else
            {
                ((SqlCeDataAdapter)adapter).Fill(dt);
            }
        }
        /// <summary>
        /// The adapter type must match the connection type. Casting the command to the other
        /// provider's command type throws InvalidCastException.
        /// </summary>
        private IDataAdapter GetAdapterObject(DbCommand command)
        {
            IDataAdapter adapter = null;
            if (_isSQLServerLibrary)
            {
                adapter = new SqlDataAdapter((SqlCommand)command);
            }
            else
            {
                adapter = new SqlCeDataAdapter((SqlCeCommand)command);
            }
            return adapter;
        }
        /// <summary>
        /// Every command is bound to this library's single shared connection. The callers open and
        /// close that connection around each use.
        /// </summary>
        private DbCommand GetCommandObject(String commandText)
        {
            DbCommand command = null;
            if (_isSQLServerLibrary)
            {
                command = GetSQLServerCommandObject(commandText);
            }
            else
            {
                command = GetSQLCeCommandObject(commandText);
            }
            // Because the connection is bound here, callers that set command.Connection again only
            // assign the same connection a second time.
            command.Connection = _connection;
            return command;
        }

        /// <summary>
        /// Both builders set CommandType.Text, so the text runs as a plain SQL statement and not as
        /// a stored procedure name.
        /// </summary>
        private DbCommand GetSQLServerCommandObject(String commandText)
        {
            SqlCommand command = null;
            command = new SqlCommand();
            command.CommandText = commandText;
            command.CommandType = CommandType.Text;
            return command;
        }
        private DbCommand GetSQLCeCommandObject(String commandText)
        {
            SqlCeCommand command = null;
            command = new SqlCeCommand();
            command.CommandText = commandText;
            command.CommandType = CommandType.Text;
            return command;
        }
        #endregion
        #region *** Library Repository handling ***
        InductorRepository _inductorRepository;
        /// <summary>
        /// Each repository is created on first access and reused after that, and it holds a
        /// reference back to this library.
        /// </summary>
        public IInductorRepository InductorRepository
        {
            get
            {
                if (_inductorRepository == null)
                {
                    _inductorRepository = new InductorRepository(this);
                }
                return _inductorRepository;
            }
        }

        /// <summary>
        /// Same lazy pattern as InductorRepository. Each repository exists at most once per Library
        /// and is built on first access.
        /// </summary>
        CapacitorRepository _capacitorRepository;
        public ICapacitorRepository CapacitorRepository
        {
            get
            {
                if (_capacitorRepository == null)
                {
                    _capacitorRepository = new CapacitorRepository(this);
                }
                return _capacitorRepository;
            }
        }

        DiodeRepository _diodeRepository;
        public IDiodeRepository DiodeRepository
        {
            get
            {
                if (_diodeRepository == null)
                {
                    _diodeRepository = new DiodeRepository(this);
                }
                return _diodeRepository;
            }
        }

        MosFETRepository _mosfetRepository;
        public IMosFETRepository MosFETRepository
        {
            get
            {
                if (_mosfetRepository == null)
                {
                    _mosfetRepository = new MosFETRepository(this);
                }
                return _mosfetRepository;
            }
        }
        ElementRepository _elementRepository;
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
        #endregion
        #region Implemented public Array returning methods
        /// <summary>
        /// Reads the whole Manufacturers table through an adapter, which opens and closes the
        /// connection itself. It does not go through ExecuteReadQueryCommandOnLibrary, so the
        /// format status is not checked and a fill failure is thrown to the caller instead of being
        /// reported.
        /// </summary>
        public List<Manufacturer> GetManufacturers()
        {
            List<Manufacturer> tempList = new List<Manufacturer>();
            // An unconnected library yields an empty list instead of a query error. The other Get
            // lists below have no such check.
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return tempList;
            }
            DbCommand command;
            command = GetCommandObject("select * from manufacturers");
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow tempDataRow in dataTable.Rows)
            {
                Manufacturer manufacturer = new Manufacturer();
                manufacturer.Name = (string)tempDataRow["Name"];
                manufacturer.ID = (int)tempDataRow["ID"];
                // Nullable columns are turned from DBNull into null. Name and ID are cast
                // directly, so a NULL in either of them throws.
                if (tempDataRow["WebPage"] != System.DBNull.Value)
                {
                    manufacturer.WebPage = (string)tempDataRow["WebPage"];
                }
                else
                {
                    manufacturer.WebPage = null;
                }
                if (tempDataRow["Phone"] != System.DBNull.Value)
                {
                    manufacturer.Phone = (string)tempDataRow["Phone"];
                }
                else
                {
                    manufacturer.Phone = null;
                }
                if (tempDataRow["Email"] != System.DBNull.Value)
                {
                    manufacturer.Email = (string)tempDataRow["Email"];
                }
                else
                {
                    manufacturer.Email = null;
                }
                tempList.Add(manufacturer);
            }
            return tempList;
        }

        /// <summary>
        /// Loads every DiodeTypes row, in the order the database returns them, into ID and name
        /// pairs. As in GetManufacturers, a fill failure is thrown, not reported.
        /// </summary>
        public List<DiodeType> GetDiodeTypes()
        {
            List<DiodeType> tempList = new List<DiodeType>();

            DbCommand command;
            command = GetCommandObject("Select * from DiodeTypes");
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow tempDataRow in dataTable.Rows)
            {
                DiodeType diodeType = new DiodeType();
                // These lookup tables use single-byte IDs, so a column of any other integer type
                // makes the cast throw.
                diodeType.ID = (Byte)tempDataRow["ID"];
                diodeType.TypeName = (string)tempDataRow["TypeName"];
                tempList.Add(diodeType);
            }
            return tempList;
        }

        /// <summary>
        /// Same pattern as GetDiodeTypes, but the name comes from the SubTypeName column, not from
        /// a Name column.
        /// </summary>
        public List<CapacitorSubType> GetCapacitorSubTypes()
        {
            List<CapacitorSubType> tempList = new List<CapacitorSubType>();

            DbCommand command;
            command = GetCommandObject("Select * from CapacitorSubTypes");
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow tempDataRow in dataTable.Rows)
            {
                CapacitorSubType capacitorSubType = new CapacitorSubType();
                capacitorSubType.ID = (Byte)tempDataRow["ID"];
                capacitorSubType.Name = (string)tempDataRow["SubTypeName"];
                tempList.Add(capacitorSubType);
            }
            return tempList;
        }

        /// <summary>
        /// Same pattern as GetDiodeTypes, reading ID and Name from MountTypes. Package mount type
        /// IDs refer to these rows through the join in GetPackages.
        /// </summary>
        public List<MountType> GetMountTypes()
        {
            List<MountType> tempList = new List<MountType>();

            DbCommand command;
            command = GetCommandObject("Select * from MountTypes");
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow tempDataRow in dataTable.Rows)
            {
                MountType mountType = new MountType();
                mountType.ID = (Byte)tempDataRow["ID"];
                mountType.Name = (string)tempDataRow["Name"];
                tempList.Add(mountType);
            }
            return tempList;
        }

        /// <summary>
        /// Same pattern as GetDiodeTypes, reading ID and Name from Regions. Package region IDs
        /// refer to these rows through the join in GetPackages.
        /// </summary>
        public List<Region> GetRegions()
        {
            List<Region> tempList = new List<Region>();

            DbCommand command;
            command = GetCommandObject("Select * from Regions");
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow tempDataRow in dataTable.Rows)
            {
                Region region = new Region();
                region.ID = (Byte)tempDataRow["ID"];
                region.Name = (string)tempDataRow["Name"];
                tempList.Add(region);
            }
            return tempList;
        }

        public int GetCapacitorCount()
        {
            int result = 0;
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return result;
            }
            // Capacitors span four element types. Parts flagged as not recommended for new design
            // are left out of the count, and parts added through AddElement always have that flag
            // false, so they are counted.
            string commandText = @"select count(*) as TotalCount from elements where " +
                                    " ( ElementType = 8 or " +//  LowESR capacitors
                                    " ElementType = 9 or " +//  StdESR capacitors
                                    " ElementType = 10 or " +//  HighESR capacitors
                                    " ElementType = 16)" +//  OSCON capacitors
                                    " and ElementNotRecommendForNewDesign=0";
            // ElementType has members only for 9 and 16, and AddCapacitor accepts only those two,
            // yet this count also includes types 8 and 10.
            DbCommand command = GetCommandObject(commandText);

            OperationalResult executeQueryOperation = null;
            DataTable resultSet = null;
            // When the read fails the count stays 0, so a failed read and an empty library give
            // the same result.
            if (ExecuteReadQueryCommandOnLibrary(command, ref resultSet, ref executeQueryOperation))
            {
                // count(*) always returns exactly one row, so Rows[0] exists whenever the read
                // succeeded. Convert.ToInt32 accepts whatever integer type the provider returns
                // for the count.
                result = Convert.ToInt32(resultSet.Rows[0]["TotalCount"]);
            }
            return result;
        }

        /// <summary>
        /// Same query shape as GetCapacitorCount for type 2 alone, the value AddInductor stores
        /// through ElementType.INDUCTOR.
        /// </summary>
        public int GetInductorCount()
        {
            int result = 0;
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return result;
            }
            string commandText = @"select count(*) as TotalCount from elements where " +
                                    " ( ElementType = 2)" +//  Inductors
                                    " and ElementNotRecommendForNewDesign=0";
            DbCommand command = GetCommandObject(commandText);

            OperationalResult executeQueryOperation = null;
            DataTable resultSet = null;
            if (ExecuteReadQueryCommandOnLibrary(command, ref resultSet, ref executeQueryOperation))
            {
                result = Convert.ToInt32(resultSet.Rows[0]["TotalCount"]);
            }
            return result;
        }

        /// <summary>
        /// Same query shape for type 5, the value AddDiode stores through ElementType.DIODE.
        /// </summary>
        public int GetDiodeCount()
        {
            int result = 0;
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return result;
            }
            string commandText = @"select count(*) as TotalCount from elements where " +
                                    " ( ElementType = 5) " +//  Diodes
                                    "and ElementNotRecommendForNewDesign=0";
            DbCommand command = GetCommandObject(commandText);

            OperationalResult executeQueryOperation = null;
            DataTable resultSet = null;
            if (ExecuteReadQueryCommandOnLibrary(command, ref resultSet, ref executeQueryOperation))
            {
                result = Convert.ToInt32(resultSet.Rows[0]["TotalCount"]);
            }
            return result;
        }

        /// <summary>
        /// Same query shape for type 4, the value AddMosfet stores through ElementType.MOSFET.
        /// </summary>
        public int GetMosfetCount()
        {
            int result = 0;
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return result;
            }
            string commandText = @"select count(*) as TotalCount from elements where " +
                                    " ( ElementType = 4)" +//  MOSFETs
                                    " and ElementNotRecommendForNewDesign=0";
            DbCommand command = GetCommandObject(commandText);

            OperationalResult executeQueryOperation = null;
            DataTable resultSet = null;
            if (ExecuteReadQueryCommandOnLibrary(command, ref resultSet, ref executeQueryOperation))
            {
                result = Convert.ToInt32(resultSet.Rows[0]["TotalCount"]);
            }
            return result;
        }

        /// <summary>
        /// Joins each package to its region and mount type names and builds UIDescription for
        /// display. It bypasses ExecuteReadQueryCommandOnLibrary, so a fill failure is thrown, not
        /// reported, and the format status is not checked.
        /// </summary>
        public List<Package> GetPackages()
        {
            List<Package> packagesList = new List<Package>();
            if (LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                return packagesList;
            }
            // The inner joins drop any package whose region or mount type has no matching row.
            string packagesSQLCommand = "select P.*, R.Name as RegionName, M.Name as MountTypeName from Packages P " +
                " Inner Join Regions R on R.ID = P.RegionID" +
                " inner join MountTypes M on M.ID = P.MountTypeID";
            DbCommand command = GetCommandObject(packagesSQLCommand);
            command.Connection = _connection;
            IDataAdapter adapter = GetAdapterObject(command);
            DataTable dataTable = null;
            FillDataTable(adapter, ref dataTable);

            foreach (DataRow packagesDataRow in dataTable.Rows)
            {
                // ID, Name, MountTypeID, RegionID and both joined names are cast directly. A NULL
                // in any of them, or an integer column of another width, throws
                // InvalidCastException.
                Package package = new Package();
                package.ID = (int)packagesDataRow["ID"];
                package.Name = (string)packagesDataRow["Name"];
                package.MountTypeID = (Byte)packagesDataRow["MountTypeID"];
                package.RegionID = (Byte)packagesDataRow["RegionID"];
                package.MountTypeName = (string)packagesDataRow["MountTypeName"];
                package.RegionName = (string)packagesDataRow["RegionName"];
                package.UIDescription = package.Name;
                // UIDescription is built in column order with "N/A" for missing values. For Area
                // 30, PinCount 8, Height 1.5 and no Length or Width it becomes
                // "SO8(Area:30mm²,PinCount:8,Height:1.5mmLength:N/AWidth:N/A)".
                if (packagesDataRow["Area"] != System.DBNull.Value)
                {
                    package.Area = (decimal)packagesDataRow["Area"];
                    package.UIDescription += "(Area:" + package.Area + "mm²,";
                }
                else
                {
                    package.Area = null;
                    package.UIDescription += "(Area:N/A,";
                }


                // PinCount is read as a byte, matching the byte? that AddPackage writes to the
                // same column.
                if (packagesDataRow["PinCount"] != System.DBNull.Value)
                {
                    package.PinCount = (Byte)packagesDataRow["PinCount"];
                    package.UIDescription += "PinCount:" + package.PinCount + ",";
                }
                else
                {
                    package.PinCount = null;
                    package.UIDescription += "PinCount:N/A,";
                }

                if (packagesDataRow["Height"] != System.DBNull.Value)
                {
                    package.Height = (decimal)packagesDataRow["Height"];
                    package.UIDescription += "Height:" + package.Height + "mm";
                }
                else
                {
                    package.Height = null;
                    package.UIDescription += "Height:N/A";
                }

                if (packagesDataRow["Length"] != System.DBNull.Value)
                {
                    package.Length = (decimal)packagesDataRow["Length"];
                    package.UIDescription += "Length:" + package.Length + "mm";
                }
                else
                {
                    package.Length = null;
                    package.UIDescription += "Length:N/A";
                }

                if (packagesDataRow["Width"] != System.DBNull.Value)
                {
                    package.Width = (decimal)packagesDataRow["Width"];
                    package.UIDescription += "Width:" + package.Width + "mm";
                }
                else
                {
                    package.Width = null;
                    package.UIDescription += "Width:N/A";
                }

                // The loss, cost and temperature columns are loaded but are not added to
                // UIDescription.
                if (packagesDataRow["TypicalWorstCaseLoss"] != System.DBNull.Value)
                {
                    package.TypicalWorstCaseLoss = (decimal)packagesDataRow["TypicalWorstCaseLoss"];
                }
                else
                {
                    package.TypicalWorstCaseLoss = null;
                }

                if (packagesDataRow["Cost1K"] != System.DBNull.Value)
                {
                    package.Cost1K = (decimal)packagesDataRow["Cost1K"];
                }
                else
                {
                    package.Cost1K = null;
                }

                if (packagesDataRow["Cost1M"] != System.DBNull.Value)
                {
                    package.Cost1M = (decimal)packagesDataRow["Cost1M"];
                }
                else
                {
                    package.Cost1M = null;
                }

                if (packagesDataRow["TemperatureAmbMax"] != System.DBNull.Value)
                {
                    package.TemperatureAmbMax = (Int16)packagesDataRow["TemperatureAmbMax"];
                }
                else
                {
                    package.TemperatureAmbMax = null;
                }


                if (packagesDataRow["TemperatureAmbMin"] != System.DBNull.Value)
                {
                    package.TemperatureAmbMin = (Int16)packagesDataRow["TemperatureAmbMin"];
                }
                else
                {
                    package.TemperatureAmbMin = null;
                }

                package.UIDescription += ")";
                packagesList.Add(package);
            }
            return packagesList;
        }

        /// <summary>
        /// Loads every package and filters them in memory. Only packages that match both the mount
        /// type and the region are returned, and if none match the list is empty.
        /// </summary>
        public List<Package> GetPackages(byte mountTypeID, byte regionID)
        {
            // Each call runs the full joined query, so filtering by a pair of IDs costs as much as
            // listing every package.
            List<Package> packageListComplete = GetPackages();
            List<Package> packageListResult = packageListComplete.FindAll(p =>
            {
                if (p.RegionID != regionID || p.MountTypeID != mountTypeID)
                {
                    return false;
                }
                return true;
            });
            return packageListResult;
        }

        #endregion

        #region Implemented Write methods

        /// <summary>
        /// An empty Email or WebPage is stored as NULL. The Name is sent exactly as given.
        /// </summary>
        public bool AddManufacturer(String Name, String Email, String WebPage, ref OperationalResult addManucfacturerOpertion, ref int ManufacturerID)
        {
            String addManufactureInLibraryScript = "insert into Manufacturers(Name, Email, WebPage) Values(@Name,@Email,@WebPage)";
            // A SqlCeCommand is always built. On a server library, which is always a system
            // library, the write path therefore rejects it as not implemented and returns a failed
            // result instead of throwing.
            DbCommand addManufacturerCommand = new SqlCeCommand(addManufactureInLibraryScript);

            SqlCeParameter ParName = new SqlCeParameter("@Name", SqlDbType.NVarChar);
            ParName.Value = Name;
            addManufacturerCommand.Parameters.Add(ParName);

            SqlCeParameter ParEmail = new SqlCeParameter("@Email", SqlDbType.NVarChar);
            // Only the exact empty string is turned into NULL. A null Email does not match this
            // test and is assigned as the parameter value unchanged.
            if (Email == String.Empty)
            {
                ParEmail.Value = System.DBNull.Value;
            }
            else
            {
                ParEmail.Value = Email;
            }
            addManufacturerCommand.Parameters.Add(ParEmail);

            SqlCeParameter parWebPage = new SqlCeParameter("@WebPage", SqlDbType.NVarChar);
            if (WebPage == String.Empty)
            {
                parWebPage.Value = System.DBNull.Value;
            }
            else
            {
                parWebPage.Value = WebPage;
            }
            addManufacturerCommand.Parameters.Add(parWebPage);


            // Through the ref, ExecuteWriteQueryCommandOnLibrary creates the result when the
            // caller passed null, so the IsSuccess read below always finds an object.
            ExecuteWriteQueryCommandOnLibrary(addManufacturerCommand, ref addManucfacturerOpertion);
            if (addManucfacturerOpertion.IsSuccess)
            {
                // The new ID is taken as the largest ID in the table after the insert. That only
                // holds while nothing else inserts into the same file between the two calls.
                ManufacturerID = this.GetMaxIDOnTable("Manufacturers", "ID");
                // Each layer puts its own line before the message it received, so the text reads
                // from the outcome down to the underlying cause.
                addManucfacturerOpertion.Message = "Successfully added manufacturer.\n" + addManucfacturerOpertion.Message;
            }
            else
            {
                addManucfacturerOpertion.Message = "Failed to add Manufacturer.\n" + addManucfacturerOpertion.Message;
            }

            return addManucfacturerOpertion.IsSuccess;
        }

        /// <summary>
        /// Every column is always listed, and null optional values are stored as NULL. Server
        /// libraries are rejected with an exception before any SQL is sent.
        /// </summary>
        public bool AddPackage(string packageName, byte mountTypeID, byte regionID, decimal? area, decimal? height, decimal? length, decimal? width, decimal? typicalWorstCaseLoss, byte? pinCount, decimal? Cost1K, decimal? Cost1M, Int16? TemperatureAmbMin, Int16? TemperatureAmbMax, ref OperationalResult addPackageOperation, ref int PackageID)
        {
            // The two lists are built in step. For the thirteen fields this gives
            // "Name,MountTypeID,...,TemperatureAmbMax" and the matching
            // "@Name,@MountTypeID,...,@TemperatureAmbMax".
            string fieldsString = "Name,";
            string valuesString = "@Name,";

            fieldsString += "MountTypeID,";
            valuesString += "@MountTypeID,";

            fieldsString += "RegionID,";
            valuesString += "@RegionID,";

            fieldsString += "Area,";
            valuesString += "@Area,";

            fieldsString += "Height,";
            valuesString += "@Height,";

            fieldsString += "Length,";
            valuesString += "@Length,";

            fieldsString += "Width,";
            valuesString += "@Width,";

            fieldsString += "TypicalWorstCaseLoss,";
            valuesString += "@TypicalWorstCaseLoss,";

            fieldsString += "PinCount,";
            valuesString += "@PinCount,";

            fieldsString += "Cost1K,";
            valuesString += "@Cost1K,";

            fieldsString += "Cost1M,";
            valuesString += "@Cost1M,";

            fieldsString += "TemperatureAmbMin,";
            valuesString += "@TemperatureAmbMin,";

            fieldsString += "TemperatureAmbMax,";
            valuesString += "@TemperatureAmbMax,";



            // Removes the trailing comma left by the last field that was appended.
            fieldsString = fieldsString.Substring(0, fieldsString.LastIndexOf(","));
            valuesString = valuesString.Substring(0, valuesString.LastIndexOf(","));

            if (this._isSQLServerLibrary)
            {
                throw new NotImplementedException("Cannot add parts to this library");
            }
            else
            {
                SqlCeCommand command = new SqlCeCommand();
                // The cast holds because only the SQL Server Compact constructors leave
                // _isSQLServerLibrary false, and CreateLibraryDatabaseFile also assigns a
                // SqlCeConnection.
                command.Connection = (System.Data.SqlServerCe.SqlCeConnection)this._connection;
                string sqlScript = "insert into packages (" + fieldsString + ")  Values (" + valuesString + ");";
                command.CommandText = sqlScript;
                // AddWithValue infers each parameter type from its value. A missing value is
                // passed as DBNull, so its column is stored as NULL.
                command.Parameters.AddWithValue("@Name", (object)packageName ?? System.DBNull.Value);
                command.Parameters.AddWithValue("@MountTypeID", mountTypeID);
                command.Parameters.AddWithValue("@RegionID", regionID);
                command.Parameters.AddWithValue("@Area", area.HasValue ? (object)area.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@Height", height.HasValue ? (object)height.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@Length", length.HasValue ? (object)length.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@Width", width.HasValue ? (object)width.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@TypicalWorstCaseLoss", typicalWorstCaseLoss.HasValue ? (object)typicalWorstCaseLoss.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@PinCount", pinCount.HasValue ? (object)pinCount.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@Cost1K", Cost1K.HasValue ? (object)Cost1K.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@Cost1M", Cost1M.HasValue ? (object)Cost1M.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@TemperatureAmbMin", TemperatureAmbMin.HasValue ? (object)TemperatureAmbMin.Value : System.DBNull.Value);
                command.Parameters.AddWithValue("@TemperatureAmbMax", TemperatureAmbMax.HasValue ? (object)TemperatureAmbMax.Value : System.DBNull.Value);
                ExecuteWriteQueryCommandOnLibrary(command, ref addPackageOperation);
                if (addPackageOperation.IsSuccess)
                {
                    addPackageOperation.Message = "Successfully added package.\n" + addPackageOperation.Message;
                    // GetMaxIDOnTable runs outside the write path's error handling, so an
                    // exception from it is thrown even though the insert already succeeded.
                    PackageID = this.GetMaxIDOnTable("Packages", "ID");
                }
                else
                {
                    addPackageOperation.Message = "Failed to add Package.\n" + addPackageOperation.Message;
                }
                return addPackageOperation.IsSuccess;
            }
        }

        /// <summary>
        /// Inserts the common element row and returns the new GUID through ElementGUID. The
        /// type-specific insert is linked to this row by that GUID, so it must run after this one.
        /// </summary>
        internal bool AddElement(int ManufacturerID, string ElementPartNumber, string ElementSimpleDescription, ElementType elementTypeID,
                                        decimal? ElementValue, int packageID, ref OperationalResult addElementOperation, ref Guid ElementGUID)
        {
            // A new helper is created for each call. The command it returns has to hold
            // SqlCeParameter entries, because the loop below casts each parameter to that type.
            SQLCeHelper helper = new SQLCeHelper();
            // The command text and parameter list come from the helper and depend on the schema
            // version of the file, taken from SQLMajorVersion and SQLMinorVersion.
            DbCommand addElementCommand = helper.GetCommandObject("AddElement", this.SQLMajorVersion, this.SQLMinorVersion);

            // The GUID is chosen in code before the insert, so it reaches the caller through the
            // ref even when the write later fails. Only the unknown-parameter path below resets
            // it.
            ElementGUID = System.Guid.NewGuid();
            // ManufacturerID must exist in the library. If it does not, Find returns null and
            // reading Name throws NullReferenceException.
            string ManufacturerName = this.GetManufacturers().Find(delegate(Manufacturer M) { if (M.ID != ManufacturerID) { return false; } return true; }).Name;
            // Both GetManufacturers and GetPackages run their own queries before the insert, so
            // adding one element takes three round trips to the file.
            List<Package> pakcages = this.GetPackages();
            // The package is looked up so its details can be copied onto the element row. If
            // packageID does not match, package is null and the first package parameter throws.
            Package package = pakcages.Find(delegate(Package package_) { if (package_.ID != packageID) { return false; } return true; });

            // Every parameter defined by the helper has to be filled. The switch is keyed on the
            // name with the "@" removed.
            foreach (SqlCeParameter parameter in addElementCommand.Parameters)
            {
                // Replace removes every "@", so "@ElementValue" becomes "ElementValue". The switch
                // compares case-sensitively, so each helper name must match a label here letter
                // for letter.
                string parameterName = parameter.ParameterName.Replace("@", "");
                switch (parameterName)
                {
                    case "ElementManufacturerID":
                        parameter.Value = ManufacturerID;
                        break;
                    case "ElementPartNumber":
                        parameter.Value = ElementPartNumber;
                        break;
                    case "ElementSimpleDescription":
                        parameter.Value = ElementSimpleDescription;
                        break;
                    case "ElementNotRecommendForNewDesign":
                        // New parts are always marked as recommended, so they are included in the
                        // Get…Count results.
                        parameter.Value = false;
                        break;
                    case "ElementType":
                        // The enum is stored as its byte value. ElementType.DIODE is written as 5,
                        // which is the value GetDiodeCount queries.
                        parameter.Value = (byte)elementTypeID;
                        break;
                    case "ElementValue":
                        if (ElementValue == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = ElementValue;
                        }
                        break;
                    case "ElementPackageID":
                        parameter.Value = packageID;
                        break;
                    // A new part always starts with NULL here, which is why Element.NewElementGuid
                    // is nullable.
                    case "NewElementGUID":
                        parameter.Value = System.DBNull.Value;
                        break;
                    case "ElementPackageName":
                        // Name, region and mount type are copied from the package row as it stands
                        // at the moment of the add.
                        parameter.Value = package.Name;
                        break;
                    case "ElementPackageRegionID":
                        parameter.Value = package.RegionID;
                        break;
                    case "ElementPackageRegionName":
                        parameter.Value = package.RegionName;
                        break;
                    case "ElementPackageArea":
                        if (package.Area == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.Area;
                        }
                        break;
                    case "ElementPackageHeight":
                        if (package.Height == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.Height;
                        }
                        break;
                    case "ElementPackageLength":
                        if (package.Length == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.Length;
                        }
                        break;
                    case "ElementPackageWidth":
                        if (package.Width == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.Width;
                        }
                        break;
                    case "ElementPackageTypicalWorstCaseLoss":
                        if (package.TypicalWorstCaseLoss == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.TypicalWorstCaseLoss;
                        }
                        break;
                    case "ElementPackagePinCount":
                        if (package.PinCount == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.PinCount;
                        }
                        break;
                    case "ElementPackageTemperatureAmbMin":
                        if (package.TemperatureAmbMin == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.TemperatureAmbMin;
                        }
                        break;
                    case "ElementPackageTemperatureAmbMax":
                        if (package.TemperatureAmbMax == null)
                        {
                            parameter.Value = System.DBNull.Value;
                        }
                        else
                        {
                            parameter.Value = package.TemperatureAmbMax;
                        }
                        break;
                    case "ElementPackageCost1K":
                        // Package costs are never copied onto the element row. They are stored as
                        // NULL whatever the package holds.
                        parameter.Value = System.DBNull.Value;
                        break;
                    case "ElementPackageCost1M":
                        parameter.Value = System.DBNull.Value;
                        break;
                    case "ElementPackageMountTypeID":
                        parameter.Value = package.MountTypeID;
                        break;
                    case "ElementPackageMountTypeName":
                        parameter.Value = package.MountTypeName;
                        break;
                    case "ElementManufacturerName":
                        parameter.Value = ManufacturerName;
                        break;
                    case "GUID":
                        parameter.Value = ElementGUID;
                        break;
                    // An unknown parameter stops the add before anything is written. It reports
                    // failure and clears the GUID instead of throwing, which differs from the
                    // type-specific methods below.
                    default:
                        string additionalMessage = "Parameter " + parameter.ParameterName + " in the SQLCeCommand AddElement in not initialized";
                        addElementOperation = new OperationalResult(false, additionalMessage);
                        ElementGUID = new Guid();
                        return false;
                }
            }

            this.ExecuteWriteQueryCommandOnLibrary(addElementCommand, ref addElementOperation);
            if (addElementOperation.IsSuccess)
            {
                addElementOperation.Message = "Successfully inserted Element.\n" + addElementOperation.Message;
            }
            else
            {
                addElementOperation.Message = "Failed to Inserted Element. \n" + addElementOperation.Message;
            }
            return addElementOperation.IsSuccess;
        }

        /// <summary>
        /// The part number arrives in MosfetPartNumber and is passed to AddElement as
        /// ElementPartNumber. All diode values are non-nullable here, so every diode column gets a
        /// value.
        /// </summary>
        public bool AddDiode(int manufacturerID, int packageID, string MosfetPartNumber, decimal? DiodeValue, string description,
                                                                                                            byte DiodeTypeID,
                                                                                                            byte DiodeNumChannels,
                                                                                                            decimal DiodeVoltageForward0,
                                                                                                            decimal DiodeVoltageForward,
                                                                                                            decimal DiodeCurrentForward,
                                                                                                            decimal DiodeLeakageCurrent,
                                                                                                            decimal DiodeBreakdownVoltage,
                                                                                                            decimal DiodeTimeSwitching,
                                                                                                            decimal DiodeReverseRecoveryCharge,
                                                                                                            decimal DiodeRJunctionAmbient,
                                                                                                            decimal DiodeRJunctionCase,
                                                                                                            decimal DiodePowerDissipationMax,
                                                                                                            decimal DiodeJunctionCapacitance,
                                                                                                            ref OperationalResult operationAddDiode, ref System.Guid diodeGUID)
        {
            ElementType newDiode = ElementType.DIODE;
            // The element row is written first. If it fails, the diode row is not attempted and
            // the GUID is reset to empty.
            AddElement(manufacturerID, MosfetPartNumber, description, newDiode,
                        DiodeValue, packageID, ref operationAddDiode, ref diodeGUID);
            if (!operationAddDiode.IsSuccess)
            {
                operationAddDiode.Message = "Failed to Add Diode, since it failed to AddElement Properties.\n" + operationAddDiode.Message;
                diodeGUID = new System.Guid();
                return false;
            }
            SQLCeHelper helper = new SQLCeHelper();
            // The AddDiode command is picked by the same schema version as the element insert, so
            // both rows follow one schema.
            DbCommand AddMosfetCommand = helper.GetCommandObject("AddDiode", this.SQLMajorVersion, this.SQLMinorVersion);

            foreach (SqlCeParameter parameter in AddMosfetCommand.Parameters)
            {
                string parameterName = parameter.ParameterName.Replace("@", "");
                switch (parameterName)
                {
                    case "DiodeTypeID":
                        parameter.Value = DiodeTypeID;
                        break;
                    case "DiodeNumChannels":
                        parameter.Value = DiodeNumChannels;
                        break;
                    case "DiodeVoltageForward0":
                        parameter.Value = DiodeVoltageForward0;
                        break;
                    case "DiodeVoltageForward":
                        parameter.Value = DiodeVoltageForward;
                        break;
                    case "DiodeCurrentForward":
                        parameter.Value = DiodeCurrentForward;
                        break;
                    case "DiodeLeakageCurrent":
                        parameter.Value = DiodeLeakageCurrent;
                        break;
                    case "DiodeBreakdownVoltage":
                        parameter.Value = DiodeBreakdownVoltage;
                        break;
                    case "DiodeTimeSwitching":
                        parameter.Value = DiodeTimeSwitching;
                        break;
                    case "DiodeReverseRecoveryCharge":
                        parameter.Value = DiodeReverseRecoveryCharge;
                        break;
                    case "DiodeRJunctionAmbient":
                        parameter.Value = DiodeRJunctionAmbient;
                        break;
                    case "DiodeRJunctionCase":
                        parameter.Value = DiodeRJunctionCase;
                        break;
                    case "DiodePowerDissipationMax":
                        parameter.Value = DiodePowerDissipationMax;
                        break;
                    case "DiodeJunctionCapacitance":
                        parameter.Value = DiodeJunctionCapacitance;
                        break;
                    case "GUID":
                        parameter.Value = diodeGUID;
                        break;
                    default:
                        // An unknown parameter throws instead of returning false. This happens
                        // after the element row has already been inserted.
                        throw new Exception("SQL Parameter " + parameter.ParameterName + " is defined but not initialized");
                }
            }

            // If this insert fails, diodeGUID keeps the value AddElement gave it. The AddElement
            // failure path above resets it instead.
            ExecuteWriteQueryCommandOnLibrary(AddMosfetCommand, ref operationAddDiode);
            if (operationAddDiode.IsSuccess == true)
            {
                operationAddDiode.Message = "Successfully added the Diode.\n" + operationAddDiode.Message;
            }
            else
            {
                operationAddDiode.Message = "Failed to add Diode.\n" + operationAddDiode.Message;
            }
            return operationAddDiode.IsSuccess;
        }

        public bool AddMosfet(int manufacturerID, int packageID, string MosfetPartNumber, decimal? MosfetValue, string description,
                                                                                                                        bool MosFETIsNType,
                                                                                                                        byte MosFETNumChannels,
                                                                                                                        int MosFETBreakDownVoltage,
                                                                                                                        decimal MosFETForwardCurrentRating,
                                                                                                                        decimal MosFETRDSon2_5,
                                                                                                                        decimal MosFETRDson4_5,
                                                                                                                        decimal MosFETRDson10,
                                                                                                                        decimal MosFETRJunctionAmbient,
                                                                                                                        decimal MosFETRJunctionCase,
                                                                                                                        decimal MosFETPowerDissipationMax,
                                                                                                                        decimal MosFETGateCharge,
                                                                                                                        decimal MosFETGateDrainCharge,
                                                                                                                        decimal MosFETGateSourceCharge,
                                                                                                                        decimal MosFETSwitchCharge,
                                                                                                                        decimal MosFETThresholdVoltage,
                                                                                                                        decimal MosFETGateResistance,
                                                                                                                        decimal MosFETCapacitanceOutput,
                                                                                                                        decimal MosFETReverseRecoveryCharge,
                                                                                                                        decimal MosFETForwardTransconductance,
                                                                                                                        int MosFETFallTime,
                                                                                                                        int MosFETDeadTime,
                                                                                                                        decimal MosFET125to25Ratio,
                                                                                                                        ref OperationalResult addMosfetOperation, ref System.Guid mosfetGuid)
        {
            ElementType newMFET = ElementType.MOSFET;
            // The MOSFET row depends on the element row written by AddElement and shares its GUID.
            AddElement(manufacturerID, MosfetPartNumber, description, newMFET,
                        MosfetValue, packageID, ref addMosfetOperation, ref mosfetGuid);
            // Unlike AddDiode, a failed AddElement leaves mosfetGuid as AddElement set it: the new
            // GUID after a write failure, or empty after an unknown parameter.
            if (!addMosfetOperation.IsSuccess)
            {
                addMosfetOperation.Message = "Failed to add mosfet, since it failed to AddElement.\n" + addMosfetOperation.Message;
                return addMosfetOperation.IsSuccess;
            }
            SQLCeHelper helper = new SQLCeHelper();
            DbCommand addMosfetCommand = helper.GetCommandObject("AddMosfet", this.SQLMajorVersion, this.SQLMinorVersion);

            foreach (SqlCeParameter parameter in addMosfetCommand.Parameters)
            {
                string parameterName = parameter.ParameterName.Replace("@", "");
                switch (parameterName)
                {
                    case "MosFETIsNType":
                        parameter.Value = MosFETIsNType;
                        break;
                    case "MosFETNumChannels":
                        parameter.Value = MosFETNumChannels;
                        break;
                    case "MosFETBreakDownVoltage":
                        parameter.Value = MosFETBreakDownVoltage;
                        break;
                    case "MosFETForwardCurrentRating":
                        parameter.Value = MosFETForwardCurrentRating;
                        break;
                    // The labels must equal the helper's parameter names exactly, case included,
                    // or the default case throws after the element row has been written.
                    case "MosFETRDSon2_5":
                        parameter.Value = MosFETRDSon2_5;
                        break;
                    case "MosFETRDson4_5":
                        parameter.Value = MosFETRDson4_5;
                        break;
                    case "MosFETRDson10":
                        parameter.Value = MosFETRDson10;
                        break;
                    case "MosFETRJunctionAmbient":
                        parameter.Value = MosFETRJunctionAmbient;
                        break;
                    case "MosFETRJunctionCase":
                        parameter.Value = MosFETRJunctionCase;
                        break;
                    case "MosFETPowerDissipationMax":
                        parameter.Value = MosFETPowerDissipationMax;
                        break;
                    case "MosFETGateCharge":
                        parameter.Value = MosFETGateCharge;
                        break;
                    case "MosFETGateDrainCharge":
                        parameter.Value = MosFETGateDrainCharge;
                        break;
                    case "MosFETGateSourceCharge":
                        parameter.Value = MosFETGateSourceCharge;
                        break;
                    case "MosFETSwitchCharge":
                        parameter.Value = MosFETSwitchCharge;
                        break;
                    case "MosFETThresholdVoltage":
                        parameter.Value = MosFETThresholdVoltage;
                        break;
                    case "MosFETGateResistance":
                        parameter.Value = MosFETGateResistance;
                        break;
                    case "MosFETCapacitanceOutput":
                        parameter.Value = MosFETCapacitanceOutput;
                        break;
                    case "MosFETReverseRecoveryCharge":
                        parameter.Value = MosFETReverseRecoveryCharge;
                        break;
                    case "MosFETForwardTransconductance":
                        parameter.Value = MosFETForwardTransconductance;
                        break;
                    case "MosFETFallTime":
                        parameter.Value = MosFETFallTime;
                        break;
                    case "MosFETDeadTime":
                        parameter.Value = MosFETDeadTime;
                        break;
                    case "MosFET125to25Ratio":
                        parameter.Value = MosFET125to25Ratio;
                        break;
                    case "GUID":
                        parameter.Value = mosfetGuid;
                        break;

                    default:
                        throw new Exception("SQL Parameter " + parameter.ParameterName + " is defined but not initialized");
                }
            }

            ExecuteWriteQueryCommandOnLibrary(addMosfetCommand, ref addMosfetOperation);
            if (addMosfetOperation.IsSuccess == true)
            {
                addMosfetOperation.Message = "Successfully added Mosfet.\n" + addMosfetOperation.Message;
            }
            else
            {
                addMosfetOperation.Message = "Failed to add Mosfet.\n" + addMosfetOperation.Message;
            }
            return addMosfetOperation.IsSuccess;
        }

        public bool AddInductor(int manufacturerID, int packageID, string InductorPartNumber, decimal? Inductorvalue, string description, decimal inductorDCR, decimal SATCurrentRating, decimal RMSCurrentRating, ref OperationalResult addInductorOperation, ref System.Guid inductorGUID)
        {
            ElementType inductru = ElementType.INDUCTOR;
            // The element row is stored with ElementType 2, the value GetInductorCount counts.
            AddElement(manufacturerID, InductorPartNumber, description, inductru,
                        Inductorvalue, packageID, ref addInductorOperation, ref inductorGUID);
            if (!addInductorOperation.IsSuccess)
            {
                addInductorOperation.Message = "Failed to add Inductor, since it failed to AddElement.\n" + addInductorOperation.Message;
                return addInductorOperation.IsSuccess;
            }
            SQLCeHelper helper = new SQLCeHelper();
            DbCommand addInductoCommand = helper.GetCommandObject("AddInductor", this.SQLMajorVersion, this.SQLMinorVersion);

            foreach (SqlCeParameter parameter in addInductoCommand.Parameters)
            {
                string parameterName = parameter.ParameterName.Replace("@", "");
                switch (parameterName)
                {
                    case "InductorDCR":
                        parameter.Value = inductorDCR;
                        break;
                    case "InductorSATCurrentRating":
                        parameter.Value = SATCurrentRating;
                        break;
                    case "InductorRMSCurrentRating":
                        parameter.Value = RMSCurrentRating;
                        break;
                    case "GUID":
                        parameter.Value = inductorGUID;
                        break;
                    default:
                        throw new Exception("SQL Parameter " + parameter.ParameterName + " is defined but not initialized");
                }
            }

            ExecuteWriteQueryCommandOnLibrary(addInductoCommand, ref addInductorOperation);
            if (addInductorOperation.IsSuccess == true)
            {
                addInductorOperation.Message = "Successfully added Inductor.\n" + addInductorOperation.Message;
            }
            else
            {
                addInductorOperation.Message = "Failed to add Inductor.\n" + addInductorOperation.Message;
            }
            return addInductorOperation.IsSuccess;
        }

        public bool AddCapacitor(int manufacturerID, int packageID, byte elementTypeID, string CapacitorPartNumber, decimal? CapacitorValue, string description, byte capSubType, decimal ESL, decimal ESRMin, decimal ESRMax, decimal voltageRating, decimal currentRating, byte tolerance, decimal tanP, bool isStandard, ref OperationalResult addCapacitorOperation, ref System.Guid capacitorGUID)
        {
            // Only the plain and OSCON capacitor element types are accepted. Any other type throws
            // before anything is written.
            switch (elementTypeID)
            {
                // elementTypeID is a raw byte, so the switch is the only check. 9 and 16 proceed,
                // while 8, which GetCapacitorCount also counts, reaches the default and throws.
                case (byte)ElementType.CAPACITOR:
                case (byte)ElementType.CAPACITOR_OSCON:
                    ElementType tempCap = (ElementType)elementTypeID;
                    AddElement(manufacturerID, CapacitorPartNumber, description, tempCap,
                                CapacitorValue, packageID, ref addCapacitorOperation, ref capacitorGUID);

                    if (!addCapacitorOperation.IsSuccess)
                    {
                        addCapacitorOperation.Message = "Failed to add Capacitor, because AddElement failed.\n" + addCapacitorOperation.Message;
                        return addCapacitorOperation.IsSuccess;
                    }

                    SQLCeHelper helper = new SQLCeHelper();
                    DbCommand addCapacitorCommand = helper.GetCommandObject("AddCapacitor", this.SQLMajorVersion, this.SQLMinorVersion);

                    foreach (SqlCeParameter parameter in addCapacitorCommand.Parameters)
                    {
                        string parameterName = parameter.ParameterName.Replace("@", "");
                        switch (parameterName)
                        {
                            case "CapacitorVoltageRating":
                                parameter.Value = voltageRating;
                                break;
                            case "CapacitorSubTypeID":
                                parameter.Value = capSubType;
                                break;
                            case "CapacitorIsStandard":
                                parameter.Value = isStandard;
                                break;
                            case "CapacitorESL":
                                // ESL, ESRMin and tanP are always written as values, although the
                                // Capacitor class allows null for CapacitorESL, CapacitorMinESR
                                // and CapacitorTanP.
                                parameter.Value = ESL;
                                break;
                            case "CapacitorACCurrentRating":
                                parameter.Value = currentRating;
                                break;
                            case "CapacitorMinESR":
                                parameter.Value = ESRMin;
                                break;
                            case "CapacitorMaxESR":
                                parameter.Value = ESRMax;
                                break;
                            case "CapacitorTolerance":
                                parameter.Value = tolerance;
                                break;
                            case "CapacitorTanP":
                                parameter.Value = tanP;
                                break;

                            case "GUID":
                                parameter.Value = capacitorGUID;
                                break;
                            default:
                                throw new Exception("SQL Parameter " + parameter.ParameterName + " is defined but not initialized");
                        }
                    }

                    ExecuteWriteQueryCommandOnLibrary(addCapacitorCommand, ref addCapacitorOperation);
                    if (addCapacitorOperation.IsSuccess == true)
                    {
                        addCapacitorOperation.Message = "Successfully added Capacitor.\n" + addCapacitorOperation.Message;
                    }
                    else
                    {
                        addCapacitorOperation.Message = "Failed to add Capacitor.\n" + addCapacitorOperation.Message;
                    }
                    return addCapacitorOperation.IsSuccess;
                default:
                    // A wrong type throws, while a failed write returns false. Callers therefore
                    // need to handle both.
                    throw new Exception("Element Type ID: " + elementTypeID + " is not associated with a capacitor");
            }
        }

        /// <summary>
        /// Deletion goes only by GUID, through the versioned DeleteElement command. It goes through
        /// the write path, so system and server libraries are refused.
        /// </summary>
        public bool DeleteElement(System.Guid elementGUID, ref OperationalResult deleteElementOperation)
        {
            SQLCeHelper helper = new SQLCeHelper();
            DbCommand deleteCommand = helper.GetCommandObject("DeleteElement", this.SQLMajorVersion, this.SQLMinorVersion);
            // The element is identified by a UniqueIdentifier parameter named "GUID" that this
            // method adds itself, instead of filling one from the helper's list.
            SqlCeParameter parameter = new SqlCeParameter("GUID", SqlDbType.UniqueIdentifier);
            parameter.Value = elementGUID;
            deleteCommand.Parameters.Add(parameter);
            // No prefix line is put before the message here, unlike the add methods.
            this.ExecuteWriteQueryCommandOnLibrary(deleteCommand, ref deleteElementOperation);
            return deleteElementOperation.IsSuccess;
        }
        #endregion
        #region Privatly implemented Write methods
        /// <summary>
        /// Returns max(column) after an insert, so IDs 1, 2 and 5 give 5. It is called only after a
        /// successful insert, so the table has at least one row and the maximum is not NULL. It
        /// always builds a SqlCeCommand.
        /// </summary>
        private int GetMaxIDOnTable(string tableName, string columnName)
        {
            int lastID = -1;
            // The table and column names are placed straight into the SQL text. Callers pass only
            // fixed names.
            String commandText = "select max(" + columnName + ") from " + tableName;
            DbCommand Command = new SqlCeCommand(commandText);
            Command.Connection = _connection;
            Command.Connection.Open();
            lastID = Convert.ToInt32(Command.ExecuteScalar());
            Command.Connection.Close();
            return lastID;
        }

        /// <summary>
        /// Returns false and puts the reason into operationalResult instead of throwing. Reads need
        /// a connected library with a ReadWrite format status.
        /// </summary>
        private bool ExecuteReadQueryCommandOnLibrary(DbCommand command, ref DataTable dataTable, ref OperationalResult operationalResult)
        {
            // A caller can pass null and get a fresh result, or pass an existing one. The
            // outcome's text is then put before the existing Message.
            if (operationalResult == null)
            {
                operationalResult = new OperationalResult(true, "Operational Result Object Created");
            }
            try
            {
                // The table is replaced before any check, so a failed read hands back an empty
                // table instead of the one the caller passed in.
                dataTable = new DataTable();
                if (this.LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
                {
                    operationalResult.IsSuccess = false;
                    operationalResult.Message = "Database file does not exist" + operationalResult.Message;
                    return false;
                }
                if (this.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
                {
                    if (this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.CurrentReadWrite ||
                        this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.OlderReadWrite ||
                        this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.NewerReadWrite)
                    {
                        command.Connection = _connection;
                        IDataAdapter adapter = GetAdapterObject(command);
                        FillDataTable(adapter, ref dataTable);
                    }
                    else
                    {
                        // An unsupported format is turned into a failed result by the catch below.
                        // The message says "Write" even though this is the read path.
                        throw new NotSupportedException(" Write operations are not supported on this " + this.LibraryFileFormatCompatibilityStatus.ToString() + " Library");
                    }
                }
                else
                {
                    // IncompatibleLibrary and CannotOpenDatabase both end here with the same
                    // message, and the catch turns it into a failed result.
                    throw new NotSupportedException("Cannot open the Library file");
                }
            }
            catch (Exception ex)
            {
                operationalResult.IsSuccess = false;
                operationalResult.Message = ex.Message + "\n" + operationalResult.Message;
                return false;
            }
            finally
            {

                if (_connection.State == ConnectionState.Open) //opened connection must be closed
                {
                    _connection.Close();
                }
            }
            // On success the flag is set true and a line is put in front. A fresh result ends up
            // as "Successfully executed the read command.\nOperational Result Object Created".
            operationalResult.IsSuccess = true;
            operationalResult.Message = "Successfully executed the read command.\n" + operationalResult.Message;
            return operationalResult.IsSuccess;
        }

        /// <summary>
        /// Only SQL Server Compact commands on non-system libraries are executed. Anything else
        /// fails with NotImplementedException, which is caught and reported as a failed result.
        /// </summary>
        private bool ExecuteWriteQueryCommandOnLibrary(DbCommand command, ref OperationalResult operationalResult)
        {
            // Same result handling as the read path. A null result is created, and the outcome's
            // text is put before any existing message.
            if (operationalResult == null)
            {
                operationalResult = new OperationalResult(true, "Operational Result Object Created");
            }
            try
            {
                if (command is System.Data.SqlServerCe.SqlCeCommand && this.IsSystemLibrary == false)
                {
                    // The first write to a library that is not yet connected creates the file from
                    // the template. The status is set before InitializeLibrary so that
                    // InitializeLibrary probes the new connection.
                    if (this.LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
                    {
                        CreateLibraryDatabaseFile();
                        this._libraryConnectionStatus = LibraryConnectionStatus.ConnectedToTheDatabase;
                        // InitializeLibrary then reads the template's schema version and may
                        // upgrade it, so a template at 1.0 would be upgraded before the first
                        // insert runs.
                        InitializeLibrary();
                    }
                    if (this.LibraryConnectionStatus == LibraryConnectionStatus.ConnectedToTheDatabase)
                    {
                        if (this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.CurrentReadWrite ||
                            this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.OlderReadWrite ||
                            this.LibraryFileFormatCompatibilityStatus == LibraryFileFormatCompatibilityStatus.NewerReadWrite)
                        {
                            // The connection is assigned again because CreateLibraryDatabaseFile
                            // may just have replaced _connection with one to the new file.
                            // Commands built earlier would otherwise keep the old connection.
                            command.Connection = _connection;
                            command.Connection.Open();
                            // The affected row count is not checked, so a statement that changes
                            // no rows still reports success.
                            command.ExecuteNonQuery();
                            command.Connection.Close();
                        }
                        else
                        {
                            throw new NotSupportedException(" Write operations are not supported on this " + this.LibraryFileFormatCompatibilityStatus.ToString() + " Library");
                        }
                    }
                    else
                    {
                        throw new NotSupportedException("Cannot open the Library file");
                    }
                }
                else
                {
                    // Server and system libraries both end here, and the catch below turns this
                    // into a failed result.
                    throw new NotImplementedException("Insert command not Implemented for thislibrary");
                }
            }
            catch (Exception ex)
            {
                operationalResult.IsSuccess = false;
                operationalResult.Message = ex.Message + "\n" + operationalResult.Message;
                return false;
            }
            finally
            {

                if (_connection.State == ConnectionState.Open) //opened connection must be closed
                {
                    _connection.Close();
                }
            }
            operationalResult.IsSuccess = true;
            // The message says insert for every write, including DeleteElement.
            operationalResult.Message = "Successfully executed the insert command.\n" + operationalResult.Message;
            return operationalResult.IsSuccess;
        }

        /// <summary>
        /// Writes the parts template to the user's folder under this library's Name and points the
        /// connection at it. FileMode.Create overwrites any file that already has that name.
        /// </summary>
        private void CreateLibraryDatabaseFile()
        {
            if (_isSQLServerLibrary)
            {
                throw new Exception("Cannot create  SQL Server Library");
            }
            // The file is written only while the status is NotYetConnected, so an existing
            // connection is never replaced.
            if (this.LibraryConnectionStatus == LibraryConnectionStatus.NotYetConnected)
            {
                string filePath = String.Empty;
                // Only the non-desktop setting produces a file path. With IsDesktopVersion set to
                // "1" the path stays empty, and the throw below is reached.
                if (ConfigurationManager.AppSettings["IsDesktopVersion"] != "1")
                {
                    LibraryManagerWeb libraryManagerWeb = new LibraryManagerWeb();
                    string userFolderPath = null;
                    userFolderPath = libraryManagerWeb.GetUserFolderPath();
                    // If GetUserFolderPath gives null, the path comes from the second
                    // LibraryManagerWeb call instead.
                    if (userFolderPath == null)
                    {
                        userFolderPath = libraryManagerWeb.CreateUserFolderInTheUserShareIfNotExistsAndReturnFolderPath();
                    }
                    // The file takes this library's Name, so Name "my.plib" under folder F gives
                    // Path.Combine(F, "my.plib").
                    filePath = Path.Combine(userFolderPath, this.Name);
                    FileStream tempFileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter binaryFileWriter = new BinaryWriter(tempFileStream);
                    //fileData should be Parts Template Resource file
                    binaryFileWriter.Write(Properties.Resources.PartsTemplateFile);
                    // Closing the writer also closes its FileStream, so the file is released
                    // before the new connection points at it.
                    binaryFileWriter.Close();
                }
                if (filePath == String.Empty)
                {
                    throw new Exception("DB File path not set");
                }
                // The new connection is only built here, not opened. _name is left unchanged, so
                // Name still matches the file just written.
                _connection = new SqlCeConnection("data source=" + filePath);

            }
        }
        #endregion

        /// <summary>
        /// "my.plib" gives "my", and "a.plib.plib" gives "a".
        /// </summary>
        public override string ToString()
        {
            // Every ".plib" in the name is removed, not just a trailing one.
            return Name.Replace(".plib", "");
        }
    }
}
