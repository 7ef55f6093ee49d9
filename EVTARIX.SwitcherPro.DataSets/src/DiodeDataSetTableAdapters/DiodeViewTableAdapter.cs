/*
 * Builds DiodeView data tables from diode objects supplied by a parts library, and deletes diodes
 * through a library. Every public Get method follows the same path. It creates an empty
 * DiodeViewDataTable, asks a diode repository for a list of diodes, and hands both to
 * FillDataTableFromProFrameworkDiodeList, which writes one row per diode. The repository belongs
 * either to the LibraryManager singleton or to a library the caller passes in. Alongside this, the
 * class keeps lazily created VistaDB connection, data adapter and stored-procedure command
 * objects, and the Connection setter pushes a new connection into each command that exists.
 * DeleteDiode clears the element adapter cache only after a successful delete.
 */
#pragma warning disable 1591

namespace EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=9.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class DiodeViewTableAdapter {
        
        /// <summary>
        /// Created on first read of Adapter. It holds only the table mapping built by InitAdapter,
        /// so its insert, update and delete commands stay unset unless other code assigns them.
        /// </summary>
        private global::VistaDB.Provider.VistaDBDataAdapter _adapter;
        
        /// <summary>
        /// Null until Connection is first read or assigned. On a read while null, InitConnection
        /// builds it from the VistaDBConnectionString application setting.
        /// </summary>
        private global::VistaDB.Provider.VistaDBConnection _connection;
        
        /// <summary>
        /// Four stored-procedure commands built together by InitCommandCollection on first read of
        /// CommandCollection. Their positions 0 to 3 are fixed by that method, so any code that
        /// picks a command by index depends on that order.
        /// </summary>
        private global::VistaDB.Provider.VistaDBCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        public DiodeViewTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        private global::VistaDB.Provider.VistaDBDataAdapter Adapter {
            get {
                // Lazy creation: the adapter and its table mapping are built on the first read and
                // reused after that, so InitAdapter runs once per instance while _adapter stays
                // non-null.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        internal global::VistaDB.Provider.VistaDBConnection Connection {
            get {
                // Lazy creation from settings; once a connection has been set or built, later
                // reads return that same object.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is assigned before the commands are touched. Reading CommandCollection
                // below may run InitCommandCollection, which reads Connection; with the field
                // already holding a non-null value, the newly built commands receive the incoming
                // connection rather than one built from settings.
                this._connection = value;
                // Reading Adapter here creates the adapter if needed. InitAdapter assigns no
                // insert, delete or update command, so each one is checked for null before it is
                // rebound.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Rebinds each prebuilt stored-procedure command so that all commands of this
                // adapter share the one connection. Null slots are skipped, though
                // InitCommandCollection fills all four.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        this.CommandCollection[i].Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        protected global::VistaDB.Provider.VistaDBCommand[] CommandCollection {
            get {
                // Built on first access; after that, the same array and the same command objects
                // are returned on every read.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::VistaDB.Provider.VistaDBDataAdapter();
            // Maps the result set's default source table name "Table" onto the typed DiodeView
            // table. Each column pair below maps a name to itself, so the mapping only routes
            // columns by identical names.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "DiodeView";
            tableMapping.ColumnMappings.Add("GUID", "GUID");
            tableMapping.ColumnMappings.Add("ManufacturerName", "ManufacturerName");
            tableMapping.ColumnMappings.Add("ElementPartNumber", "ElementPartNumber");
            tableMapping.ColumnMappings.Add("ElementManufacturerID", "ElementManufacturerID");
            tableMapping.ColumnMappings.Add("ElementSimpleDescription", "ElementSimpleDescription");
            tableMapping.ColumnMappings.Add("ElementNotRecommendForNewDesign", "ElementNotRecommendForNewDesign");
            tableMapping.ColumnMappings.Add("ElementType", "ElementType");
            tableMapping.ColumnMappings.Add("ElementValue", "ElementValue");
            tableMapping.ColumnMappings.Add("ElementPackageID", "ElementPackageID");
            tableMapping.ColumnMappings.Add("DiodeTypeID", "DiodeTypeID");
            tableMapping.ColumnMappings.Add("DiodeNumChannels", "DiodeNumChannels");
            tableMapping.ColumnMappings.Add("DiodeVoltageForward0", "DiodeVoltageForward0");
            tableMapping.ColumnMappings.Add("DiodeVoltageForward", "DiodeVoltageForward");
            tableMapping.ColumnMappings.Add("DiodeCurrentForward", "DiodeCurrentForward");
            tableMapping.ColumnMappings.Add("DiodeLeakageCurrent", "DiodeLeakageCurrent");
            tableMapping.ColumnMappings.Add("DiodeBreakdownVoltage", "DiodeBreakdownVoltage");
            tableMapping.ColumnMappings.Add("DiodeTimeSwitching", "DiodeTimeSwitching");
            tableMapping.ColumnMappings.Add("DiodeReverseRecoveryCharge", "DiodeReverseRecoveryCharge");
            tableMapping.ColumnMappings.Add("DiodeRJunctionAmbient", "DiodeRJunctionAmbient");
            tableMapping.ColumnMappings.Add("DiodeRJunctionCase", "DiodeRJunctionCase");
            tableMapping.ColumnMappings.Add("DiodePowerDissipationMax", "DiodePowerDissipationMax");
            tableMapping.ColumnMappings.Add("DiodeJunctionCapacitance", "DiodeJunctionCapacitance");
            tableMapping.ColumnMappings.Add("MountTypeName", "MountTypeName");
            tableMapping.ColumnMappings.Add("MountTypeID", "MountTypeID");
            tableMapping.ColumnMappings.Add("PackageName", "PackageName");
            tableMapping.ColumnMappings.Add("RegionID", "RegionID");
            tableMapping.ColumnMappings.Add("RegionName", "RegionName");
            tableMapping.ColumnMappings.Add("TypeName", "TypeName");
            tableMapping.ColumnMappings.Add("Area", "Area");
            tableMapping.ColumnMappings.Add("Height", "Height");
            tableMapping.ColumnMappings.Add("TypicalWorstCaseLoss", "TypicalWorstCaseLoss");
            tableMapping.ColumnMappings.Add("PinCount", "PinCount");
            tableMapping.ColumnMappings.Add("Cost1K", "Cost1K");
            tableMapping.ColumnMappings.Add("Cost1M", "Cost1M");
            // The mapping takes effect only once it is registered on the adapter's TableMappings
            // collection.
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        private void InitConnection() {
            // The connection is created but not opened here; it is opened by whoever runs a
            // command on it.
            this._connection = new global::VistaDB.Provider.VistaDBConnection();
            this._connection.ConnectionString = global::EVTARIX.SwitcherPro.DataSets.Properties.Settings.Default.VistaDBConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VSDesigner", "10.0.0.0")]
        private void InitCommandCollection() {
            // Each command gets its @RETURN_VALUE parameter first, then its inputs.
            // SelectDiodeView takes no input, SelectDiodesByPartNumber takes a 50-character
            // @PartNumber, and SelectDiodesByID takes a GUID @DiodeID.
            // SelectDiodesByVinCurrentTypeAndMountAndPriority takes decimal @Vin and @Current plus
            // byte @TypeID, @MountTypeID and @Priority.
            this._commandCollection = new global::VistaDB.Provider.VistaDBCommand[4];
            this._commandCollection[0] = new global::VistaDB.Provider.VistaDBCommand();
            // Reads the Connection property, so building the commands also creates the
            // settings-based connection if none exists yet.
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SelectDiodeView";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            global::VistaDB.Provider.VistaDBParameter Param;
            Param = new global::VistaDB.Provider.VistaDBParameter();
            // Unlike the return values of the other three commands, this one is given no DbType or
            // Size.
            Param.ParameterName = "@RETURN_VALUE";
            Param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[0].Parameters.Add(Param);
            this._commandCollection[1] = new global::VistaDB.Provider.VistaDBCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SelectDiodesByPartNumber";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.StoredProcedure;
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@RETURN_VALUE";
            // From this command on, each return value is declared as a 4-byte Int32.
            Param.DbType = global::System.Data.DbType.Int32;
            Param.Size = 4;
            Param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[1].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            // Declared as a non-Unicode string of at most 50 characters; its value has to be set
            // on the parameter before the command is executed.
            Param.ParameterName = "@PartNumber";
            Param.DbType = global::System.Data.DbType.AnsiString;
            Param.Size = 50;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[1].Parameters.Add(Param);
            this._commandCollection[2] = new global::VistaDB.Provider.VistaDBCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "SelectDiodesByID";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.StoredProcedure;
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@RETURN_VALUE";
            Param.DbType = global::System.Data.DbType.Int32;
            Param.Size = 4;
            Param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[2].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@DiodeID";
            // Declared as a 16-byte GUID, the same type that GetDataByID unwraps from its nullable
            // argument.
            Param.DbType = global::System.Data.DbType.Guid;
            Param.Size = 16;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[2].Parameters.Add(Param);
            this._commandCollection[3] = new global::VistaDB.Provider.VistaDBCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "SelectDiodesByVinCurrentTypeAndMountAndPriority";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.StoredProcedure;
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@RETURN_VALUE";
            Param.DbType = global::System.Data.DbType.Int32;
            Param.Size = 4;
            Param.Direction = global::System.Data.ParameterDirection.ReturnValue;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            // The decimal inputs carry Size 9 and the byte inputs Size 1; these sizes are passed
            // to the provider with each parameter.
            Param.ParameterName = "@Vin";
            Param.DbType = global::System.Data.DbType.Decimal;
            Param.Size = 9;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@Current";
            Param.DbType = global::System.Data.DbType.Decimal;
            Param.Size = 9;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@TypeID";
            Param.DbType = global::System.Data.DbType.Byte;
            Param.Size = 1;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@MountTypeID";
            Param.DbType = global::System.Data.DbType.Byte;
            Param.Size = 1;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
            Param = new global::VistaDB.Provider.VistaDBParameter();
            Param.ParameterName = "@Priority";
            Param.DbType = global::System.Data.DbType.Byte;
            Param.Size = 1;
            Param.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[3].Parameters.Add(Param);
        }

        /// <summary>
        /// Replaces the contents of diodeViewDataTable with one row per diode in diodeList, in list
        /// order. Columns are filled by name: for each row the method walks the table's own Columns
        /// collection and switches on each name, so each column the typed table defines needs a
        /// case here, or the first row throws. An empty list leaves an empty table. A null list
        /// makes the foreach throw NullReferenceException after the rows have already been cleared.
        /// </summary>
        private void FillDataTableFromProFrameworkDiodeList(ref global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable diodeViewDataTable, System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodeList)
        {
            // Clearing first means the table holds only this call's diodes, even when the caller
            // passes a table that already has rows.
            diodeViewDataTable.Rows.Clear();

            foreach (global::MelviDor.PartsLibrary.Elements.Diode diode in diodeList)
            {
                global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewRow diodeViewRow;
                // NewDiodeViewRow creates a detached row with the table's schema and starting
                // values; the row joins the table only at Rows.Add below.
                diodeViewRow = diodeViewDataTable.NewDiodeViewRow();
                System.Data.DataRow varDiodeViewRow = diodeViewRow;
                
                string ColumnNameString;
                // Iterating the table's columns rather than the diode's properties ties the copy
                // to the typed schema: a diode property with no matching column is never read.
                foreach (System.Data.DataColumn varProductsRow in diodeViewDataTable.Columns)
                {
                    ColumnNameString = varProductsRow.ColumnName;
                    switch (ColumnNameString)
                    {
                        case "GUID":
                            diodeViewRow.GUID = diode.GUID;
                            break;
                        case "ManufacturerName":
                            diodeViewRow.ManufacturerName = diode.ManufacturerName;
                            break;
                        case "ElementPartNumber":
                            diodeViewRow.ElementPartNumber = diode.ElementPartNumber;
                            break;
                        case "ElementManufacturerID":
                            // Several columns take values from differently named diode properties.
                            // ElementManufacturerID comes from ManufacturerID, ElementType from
                            // TypeID and ElementPackageID from PackageID. Further down, TypeName
                            // comes from DiodeTypeName, and Area, Height, Length and Width come
                            // from the Package properties.
                            diodeViewRow.ElementManufacturerID = diode.ManufacturerID;
                            break;
                        case "ElementSimpleDescription":
                            diodeViewRow.ElementSimpleDescription = diode.ElementSimpleDescription;
                            break;
                        case "ElementNotRecommendForNewDesign":
                            diodeViewRow.ElementNotRecommendForNewDesign = diode.ElementNotRecommendForNewDesign;
                            break;
                        case "ElementType":
                            diodeViewRow.ElementType = diode.TypeID;
                            break;
                        case "ElementValue":
                            // A null ElementValue is not assigned at all, so the column keeps the
                            // value the new row started with.
                            if (diode.ElementValue.HasValue)
                            {
                                diodeViewRow.ElementValue = diode.ElementValue.Value;
                            }
                            break;
                        case "ElementPackageID":
                            diodeViewRow.ElementPackageID = diode.PackageID;
                            break;
                        case "DiodeTypeID":
                            diodeViewRow.DiodeTypeID = diode.DiodeTypeID;
                            break;
                        case "DiodeNumChannels":
                            diodeViewRow.DiodeNumChannels = diode.DiodeNumChannels;
                            break;
                        case "DiodeVoltageForward0":
                            diodeViewRow.DiodeVoltageForward0 = diode.DiodeVoltageForward0;
                            break;
                        case "DiodeVoltageForward":
                            diodeViewRow.DiodeVoltageForward = diode.DiodeVoltageForward;
                            break;
                        case "DiodeCurrentForward":
                            diodeViewRow.DiodeCurrentForward = diode.DiodeCurrentForward;
                            break;
                        case "DiodeLeakageCurrent":
                            diodeViewRow.DiodeLeakageCurrent = diode.DiodeLeakageCurrent;
                            break;
                        case "DiodeBreakdownVoltage":
                            diodeViewRow.DiodeBreakdownVoltage = diode.DiodeBreakdownVoltage;
                            break;
                        case "DiodeTimeSwitching":
                            // Here a missing value becomes 0 rather than leaving the column
                            // untouched, and DiodeReverseRecoveryCharge, DiodeRJunctionAmbient,
                            // DiodePowerDissipationMax and DiodeJunctionCapacitance are handled
                            // the same way. For example, a diode whose DiodeTimeSwitching is null
                            // yields a row with DiodeTimeSwitching 0, which a reader of the table
                            // cannot tell apart from a stored zero.
                            if (diode.DiodeTimeSwitching.HasValue)
                            {
                                diodeViewRow.DiodeTimeSwitching = diode.DiodeTimeSwitching.Value;
                            }
                            else
                            {
                                diodeViewRow.DiodeTimeSwitching = 0;
                            }
                            break;
                        case "DiodeReverseRecoveryCharge":
                            if (diode.DiodeReverseRecoveryCharge.HasValue)
                            {
                                diodeViewRow.DiodeReverseRecoveryCharge = diode.DiodeReverseRecoveryCharge.Value;
                            }
                            else
                            {
                                diodeViewRow.DiodeReverseRecoveryCharge = 0;
                            }
                            break;
                        case "DiodeRJunctionAmbient":
                            if (diode.DiodeRJunctionAmbient.HasValue)
                            {
                                diodeViewRow.DiodeRJunctionAmbient = diode.DiodeRJunctionAmbient.Value;
                            }
                            else
                            {
                                diodeViewRow.DiodeRJunctionAmbient = 0;
                            }
                            break;
                        case "DiodeRJunctionCase":
                            // Unlike DiodeRJunctionAmbient above, DiodeRJunctionCase is skipped
                            // when null rather than set to 0, so these two columns treat missing
                            // data differently.
                            if (diode.DiodeRJunctionCase.HasValue)
                            {
                                diodeViewRow.DiodeRJunctionCase = diode.DiodeRJunctionCase.Value;
                            }
                            break;
                        case "DiodePowerDissipationMax":
                            if (diode.DiodePowerDissipationMax.HasValue)
                            {
                                diodeViewRow.DiodePowerDissipationMax = diode.DiodePowerDissipationMax.Value;
                            }
                            else
                            {
                                diodeViewRow.DiodePowerDissipationMax = 0;
                            }
                            break;
                        case "DiodeJunctionCapacitance":
                            if (diode.DiodeJunctionCapacitance.HasValue)
                            {
                                diodeViewRow.DiodeJunctionCapacitance = diode.DiodeJunctionCapacitance.Value;
                            }
                            else
                            {
                                diodeViewRow.DiodeJunctionCapacitance = 0;
                            }
                            break;
                        case "MountTypeName":
                            diodeViewRow.MountTypeName = diode.MountTypeName;
                            break;
                        case "MountTypeID":
                            diodeViewRow.MountTypeID = diode.MountTypeID;
                            break;
                        case "PackageName":
                            diodeViewRow.PackageName = diode.PackageName;
                            break;
                        case "RegionID":
                            diodeViewRow.RegionID = diode.RegionID;
                            break;
                        case "RegionName":
                            diodeViewRow.RegionName = diode.RegionName;
                            break;
                        case "TypeName":
                            diodeViewRow.TypeName = diode.DiodeTypeName;
                            break;
                        case "Area":
                            // The package dimensions, TypicalWorstCaseLoss, PinCount and the cost
                            // columns follow the skip-when-null rule. For example, a diode with
                            // PackageArea null leaves Area at the new row's starting value.
                            if (diode.PackageArea.HasValue)
                            {
                                diodeViewRow.Area = diode.PackageArea.Value;
                            }
                            break;
                        case "Height":
                            if (diode.PackageHeight.HasValue)
                            {
                                diodeViewRow.Height = diode.PackageHeight.Value;
                            }
                            break;
                        // InitAdapter maps no Length or Width column; these two cases run only
                        // when the typed table itself defines columns with those names.
                        case "Length":
                            if (diode.PackageLength.HasValue)
                            {
                                diodeViewRow.Length = diode.PackageLength.Value;
                            }
                            break;
                        case "Width":
                            if (diode.PackageWidth.HasValue)
                            {
                                diodeViewRow.Width = diode.PackageWidth.Value;
                            }
                            break;
                        case "TypicalWorstCaseLoss":
                            if (diode.TypicalWorstCaseLoss.HasValue)
                            {
                                diodeViewRow.TypicalWorstCaseLoss = diode.TypicalWorstCaseLoss.Value;
                            }
                            break;
                        case "PinCount":
                            // PinCount is converted to a nullable int only to test it for null,
                            // and the value assigned below is read from diode.PinCount again. A
                            // PinCount of null leaves the column unassigned, while a PinCount of 8
                            // is written as 8.
                            int? val = diode.PinCount == null ? (int?)null : (int)diode.PinCount;
                            if( val != null )
                            {
                                diodeViewRow.PinCount = diode.PinCount.Value;
                            }
                            break;
                        case "Cost1K":
                            if (diode.Cost1K.HasValue)
                            {
                                diodeViewRow.Cost1K = diode.Cost1K.Value;
                            }
                            break;
                        case "Cost1M":
                            if (diode.Cost1M.HasValue)
                            {
                                diodeViewRow.Cost1M = diode.Cost1M.Value;
                            }
                            break;


                        // Any column name without a case aborts the fill with a plain Exception
                        // naming the column and the table. Rows added for earlier diodes stay in
                        // the table, and the current row is never added.
                        default: throw new System.Exception("Column " + ColumnNameString + " is not defined in the FillDataTable method for " + diodeViewDataTable.TableName);
                    }   
                }

                // The row is added only after every column has been visited, so a partly filled
                // row never appears in the table.
                diodeViewDataTable.Rows.Add(varDiodeViewRow);

            }
        }

        /// <summary>
        /// Reads all diodes from the LibraryManager singleton's repository and returns them in a
        /// new table. Each call builds a fresh table, so no two callers share one.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetData()
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = MelviDor.PartsLibrary.LibraryManager.Instance.DiodeRepository.GetData();
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }

        /// <summary>
        /// Calls the same repository method as GetData, so both return the same rows. Only
        /// GetDataUserFriendlyValuesFromLibrary uses the repository's GetDataUserFriendlyValues.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataUserFriendlyValues()
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = MelviDor.PartsLibrary.LibraryManager.Instance.DiodeRepository.GetData();
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }

        /// <summary>
        /// Reads from the given library rather than from the LibraryManager singleton, through its
        /// repository's GetDataUserFriendlyValues. A null library throws NullReferenceException
        /// before any table is filled.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataUserFriendlyValuesFromLibrary(MelviDor.PartsLibrary.Library library)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = library.DiodeRepository.GetDataUserFriendlyValues();
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }
        
        /// <summary>
        /// The part number is passed to the repository unchanged, and the repository decides how it
        /// is matched. The table gets one row per diode it returns.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataByPartNumber(string PartNumber)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = MelviDor.PartsLibrary.LibraryManager.Instance.DiodeRepository.GetDataByPartNumber(PartNumber);
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }
        
        /// <summary>
        /// DiodeID is typed as nullable but read with .Value, so passing null throws
        /// InvalidOperationException before the repository is reached.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataByID(global::System.Nullable<global::System.Guid> DiodeID)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            MelviDor.PartsLibrary.LibraryManager libMgr = MelviDor.PartsLibrary.LibraryManager.Instance;
            
            diodes = libMgr.DiodeRepository.GetDataByID(DiodeID.Value);
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }
        
        /// <summary>
        /// All five nullable arguments are unwrapped with .Value, so a null in any one of them
        /// throws InvalidOperationException before the repository runs. TypeID is passed on to the
        /// repository, though the method name leaves it out.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataByVinCurrentMountAndPriority(global::System.Nullable<decimal> Vin, global::System.Nullable<decimal> Current, global::System.Nullable<byte> TypeID, global::System.Nullable<byte> MountTypeID, global::System.Nullable<byte> Priority)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = MelviDor.PartsLibrary.LibraryManager.Instance.DiodeRepository.GetDataByVinCurrentMountAndPriority(Vin.Value, Current.Value, TypeID.Value, MountTypeID.Value, Priority.Value);
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }
        
        /// <summary>
        /// Queries the LibraryManager singleton's repository; the overload below runs the same
        /// query against a library the caller supplies. A null breakDownVoltage throws
        /// InvalidOperationException at .Value.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataByRecommendedDiodes(global::System.Nullable<decimal> breakDownVoltage)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            MelviDor.PartsLibrary.LibraryManager libMgr = MelviDor.PartsLibrary.LibraryManager.Instance;

            diodes = libMgr.DiodeRepository.GetDataByRecommendedDiodes(breakDownVoltage.Value);
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }

        /// <summary>
        /// Runs the same query as the overload above, but against the given library's repository,
        /// so callers can query a library other than the singleton's.
        /// </summary>
        public virtual DiodeDataSet.DiodeViewDataTable GetDataByRecommendedDiodes(MelviDor.PartsLibrary.Library library, global::System.Nullable<decimal> breakDownVoltage)
        {
            global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable returnDataTable = new global::EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();
            System.Collections.Generic.List<global::MelviDor.PartsLibrary.Elements.Diode> diodes = null;

            diodes = library.DiodeRepository.GetDataByRecommendedDiodes(breakDownVoltage.Value);
            FillDataTableFromProFrameworkDiodeList(ref returnDataTable, diodes);

            return returnDataTable;
        }


        /// <summary>
        /// Deletes one element by GUID through the given library. The outcome is reported twice:
        /// through opResult, which the library fills by reference, and through the return value.
        /// </summary>
        public bool DeleteDiode( MelviDor.PartsLibrary.Library library,
                                    System.Guid GUID,
                                    ref MelviDor.PartsLibrary.OperationalResult opResult)
        {
            // The library writes its outcome into the caller's opResult, and that same object is
            // inspected below and returned to the caller.
            library.DeleteElement(GUID, ref opResult);            
            if (opResult.IsSuccess == true)
            {
                // ClearCache is called only when the delete succeeded; a failed delete leaves the
                // element adapter's cache untouched.
                global::EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter.ClearCache();
            }


            return opResult.IsSuccess;
        }

    }
}

#pragma warning restore 1591
