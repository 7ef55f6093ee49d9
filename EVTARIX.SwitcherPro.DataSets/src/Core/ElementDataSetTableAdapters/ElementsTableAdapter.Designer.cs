namespace EVTARIX.SwitcherPro.DataSets.Core.ElementDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Diagnostics;
    using global::VistaDB.Provider;


    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class ElementsTableAdapter : global::System.ComponentModel.Component {
        
        private VistaDBDataAdapter _adapter;
        
        private VistaDBConnection _connection;
        
        private global::VistaDB.Provider.VistaDBCommand[] _commandCollection;
        
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ElementsTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private VistaDBDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal VistaDBConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((VistaDBCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected VistaDBCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new VistaDBDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Elements";
            tableMapping.ColumnMappings.Add("GUID", "GUID");
            tableMapping.ColumnMappings.Add("ElementManufacturerID", "ElementManufacturerID");
            tableMapping.ColumnMappings.Add("ElementValue", "ElementValue");
            tableMapping.ColumnMappings.Add("ElementPartNumber", "ElementPartNumber");
            tableMapping.ColumnMappings.Add("ElementSimpleDescription", "ElementSimpleDescription");
            tableMapping.ColumnMappings.Add("ElementNotRecommendForNewDesign", "ElementNotRecommendForNewDesign");
            tableMapping.ColumnMappings.Add("ElementType", "ElementType");
            tableMapping.ColumnMappings.Add("TypeName", "TypeName");
            tableMapping.ColumnMappings.Add("ElementPackageID", "ElementPackageID");
            tableMapping.ColumnMappings.Add("PackageName", "PackageName");
            tableMapping.ColumnMappings.Add("PackageArea", "PackageArea");
            tableMapping.ColumnMappings.Add("PackageHeight", "PackageHeight");
            tableMapping.ColumnMappings.Add("PinCount", "PinCount");
            tableMapping.ColumnMappings.Add("TypicalWorstCaseLoss", "TypicalWorstCaseLoss");
            tableMapping.ColumnMappings.Add("Cost1K", "Cost1K");
            tableMapping.ColumnMappings.Add("Cost1M", "Cost1M");
            tableMapping.ColumnMappings.Add("MountTypeID", "MountTypeID");
            tableMapping.ColumnMappings.Add("MountTypeName", "MountTypeName");
            tableMapping.ColumnMappings.Add("RegionID", "RegionID");
            tableMapping.ColumnMappings.Add("RegionName", "RegionName");
            tableMapping.ColumnMappings.Add("ManufacturerName", "ManufacturerName");
            tableMapping.ColumnMappings.Add("TemperatureAmbMin", "TemperatureAmbMin");
            tableMapping.ColumnMappings.Add("TemperatureAmbMax", "TemperatureAmbMax");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new VistaDBConnection();
            this._connection.ConnectionString = global::EVTARIX.SwitcherPro.DataSets.Properties.Settings.Default.VistaDBConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new VistaDBCommand[2];
            this._commandCollection[0] = new global::VistaDB.Provider.VistaDBCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SelectElement";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.StoredProcedure;
            global::VistaDB.Provider.VistaDBParameter vistaDBParameter = new global::VistaDB.Provider.VistaDBParameter();
            vistaDBParameter.ParameterName = "@RETURN_VALUE";
            vistaDBParameter.DbType = global::System.Data.DbType.Int32;
            vistaDBParameter.Size = 4;
            vistaDBParameter.Direction = global::System.Data.ParameterDirection.ReturnValue;
            vistaDBParameter.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[0].Parameters.Add(vistaDBParameter);
            vistaDBParameter = new global::VistaDB.Provider.VistaDBParameter();
            vistaDBParameter.ParameterName = "@GUID";
            vistaDBParameter.DbType = global::System.Data.DbType.Guid;
            vistaDBParameter.Size = 16;
            vistaDBParameter.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[0].Parameters.Add(vistaDBParameter);
            this._commandCollection[1] = new global::VistaDB.Provider.VistaDBCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SelectElementByPartNumber";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.StoredProcedure;
            vistaDBParameter = new global::VistaDB.Provider.VistaDBParameter();
            vistaDBParameter.ParameterName = "@RETURN_VALUE";
            vistaDBParameter.DbType = global::System.Data.DbType.Int32;
            vistaDBParameter.Size = 4;
            vistaDBParameter.Direction = global::System.Data.ParameterDirection.ReturnValue;
            vistaDBParameter.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[1].Parameters.Add(vistaDBParameter);
            vistaDBParameter = new global::VistaDB.Provider.VistaDBParameter();
            vistaDBParameter.ParameterName = "@PartNumber";
            vistaDBParameter.DbType = global::System.Data.DbType.AnsiString;
            vistaDBParameter.Size = 50;
            vistaDBParameter.SourceVersion = global::System.Data.DataRowVersion.Current;
            this._commandCollection[1].Parameters.Add(vistaDBParameter);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(ElementDataSet.ElementsDataTable dataTable, global::System.Nullable<global::System.Guid> GUID) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((GUID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((System.Guid)(GUID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual ElementDataSet.ElementsDataTable GetData(global::System.Nullable<global::System.Guid> GUID) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((GUID.HasValue == true)) {
                this.Adapter.SelectCommand.Parameters[1].Value = ((System.Guid)(GUID.Value));
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            ElementDataSet.ElementsDataTable dataTable = new ElementDataSet.ElementsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, false)]
        public virtual int FillBy(ElementDataSet.ElementsDataTable dataTable, string PartNumber) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((PartNumber == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(PartNumber));
            }
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual ElementDataSet.ElementsDataTable GetDataByPartNumber(string PartNumber) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((PartNumber == null)) {
                this.Adapter.SelectCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.SelectCommand.Parameters[1].Value = ((string)(PartNumber));
            }
            ElementDataSet.ElementsDataTable dataTable = new ElementDataSet.ElementsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}

#pragma warning restore 1591
