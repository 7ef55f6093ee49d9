namespace EVTARIX.SwitcherPro.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ControllerSimpleDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("jpzf7s6d.aspx")]
    public class ControllerSimpleDataSet : global::EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet {
    }
}
#pragma warning restore 1591

namespace EVTARIX.SwitcherPro.DataSets.ControllerSimpleDataSetTableAdapters {
        /// <summary>
        ///Represents the connection and commands used to retrieve and save data.
        ///</summary>
        [global::System.ComponentModel.DesignerCategoryAttribute("code")]
        [global::System.ComponentModel.ToolboxItem(true)]
        [global::System.ComponentModel.DataObjectAttribute(true)]
        [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
            ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public class ControllerSimpleTableAdapter {
            private static string CONTROLLERSIMPLEDATASETINSTANCE = "CONTROLLERSIMPLEDATASETINSTANCE";

            internal static void ClearCache() {
                if ((global::System.Web.HttpRuntime.Cache[CONTROLLERSIMPLEDATASETINSTANCE] != null)) {
                    global::System.Web.HttpRuntime.Cache.Remove(CONTROLLERSIMPLEDATASETINSTANCE);
                }
            }
            
        internal static void LoadData() {
                EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable = GetControllerSimpleDataSetInstance;
            }

            internal static void ReLoadData() {
                ClearCache();
                LoadData();
            }


            private static void FillDataTableFromProFrameworkControllerSimpleDataTable(ref EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable, global::MelviDor.PartsLibrary.Elements.ControllerSimpleDataSet.ControllerSimpleDataTable proFrameworkControllerDT) {
                dataTable.Rows.Clear();

                foreach (global::MelviDor.PartsLibrary.Elements.ControllerSimpleDataSet.ControllerSimpleRow proFrameworkControllerDR in proFrameworkControllerDT.Rows) {
                    EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleRow newRow = dataTable.NewControllerSimpleRow();

                    foreach (global::System.Data.DataColumn dataColumn in dataTable.Columns) {
                         string columnName = dataColumn.ColumnName;
                        
                        newRow[columnName] = proFrameworkControllerDR[columnName];
                    }

                    dataTable.Rows.Add(newRow);
                }

            }
            
        internal  static EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable GetControllerSimpleDataSetInstance {
                get {
                    EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable = null;

                    if (global::System.Web.HttpRuntime.Cache[CONTROLLERSIMPLEDATASETINSTANCE] != null) {
                        dataTable = (EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable)global::System.Web.HttpRuntime.Cache[CONTROLLERSIMPLEDATASETINSTANCE];
                    }
                    else {
dataTable = new EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable();
                        
                        MelviDor.PartsLibrary.Elements.ControllerSimpleDataSet.ControllerSimpleDataTable proFrameworkControllerSimpleDataTable = new MelviDor.PartsLibrary.Elements.ControllerSimpleDataSet.ControllerSimpleDataTable();
                        
                        proFrameworkControllerSimpleDataTable = MelviDor.PartsLibrary.LibraryManager.Instance.SimpleControllerRepository.GetData();

                        FillDataTableFromProFrameworkControllerSimpleDataTable(ref dataTable, proFrameworkControllerSimpleDataTable);

                        global::System.Web.HttpRuntime.Cache.Insert(CONTROLLERSIMPLEDATASETINSTANCE, dataTable);
                    }

                    return dataTable;
                }
            }
            
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable GetData() {
	    EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable;
 	    global::System.Data.DataRow[] dataRows = GetControllerSimpleDataSetInstance.Select("ElementNotRecommendForNewDesign=0");
 
 	    dataTable = (EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(dataRows, EVTARIX.SwitcherPro.DataSets.Utilities.BuildTableType.ControllerSimpleDataTable);

	    return dataTable;
	}
    
			/// <summary>
			///Return a typed Data Table based on PartNumber
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
			public EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByNumber(string PartNumber) {
	 	    global::System.Data.DataRow[] dataRows = GetControllerSimpleDataSetInstance.Select("ElementPartNumber = '" + (PartNumber ?? string.Empty).Replace("'", "''") + "'");

		    EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable = (EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(dataRows, EVTARIX.SwitcherPro.DataSets.Utilities.BuildTableType.ControllerSimpleDataTable);

		    return dataTable;
	        }
			
			/// <summary>
			///Return a typed Data Table based on ElementGUID
			///</summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
			public EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable GetDataByID(global::System.Nullable<global::System.Guid> GUID) {
	 	global::System.Data.DataRow[] dataRows = GetControllerSimpleDataSetInstance.Select("ElementGUID='" + ((System.Guid)GUID.Value).ToString("D", global::System.Globalization.CultureInfo.InvariantCulture) + "'");

	 	EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable = (EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(dataRows, EVTARIX.SwitcherPro.DataSets.Utilities.BuildTableType.ControllerSimpleDataTable);

	 	return dataTable;
	        }
			
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
		public EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable GetDataBy(global::System.Nullable<decimal> Vout, global::System.Nullable<decimal> IoutMax, global::System.Nullable<decimal> VinMin, global::System.Nullable<decimal> VinMax) {
		    EVTARIX.SwitcherPro.DataSets.Utilities.CustomStringBuilder sbQuery = new EVTARIX.SwitcherPro.DataSets.Utilities.CustomStringBuilder();

		    if (Vout.HasValue) {
		        sbQuery.Append("VoutMax >= " + Vout.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
		    }
		    else {
		        sbQuery.Append("VoutMax >= 0 ");
		    }

		    if (IoutMax.HasValue) {
		        sbQuery.Append("IOutMax > " + IoutMax.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
		    }
		    else {
		        sbQuery.Append("IoutMax >= 0");
		    }

		    if (VinMin.HasValue) {
		        sbQuery.Append("VinMin <= " + VinMin.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
		    }

		    if (VinMax.HasValue) {
		        sbQuery.Append("VinMax >= " + VinMax.Value.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
		    }

		    global::System.Data.DataRow[] dataRows = GetControllerSimpleDataSetInstance.Select(sbQuery.ToString());

		    EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable dataTable = (EVTARIX.SwitcherPro.DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable)EVTARIX.SwitcherPro.DataSets.Utilities.Utilities.BuildTableFromRows(dataRows, EVTARIX.SwitcherPro.DataSets.Utilities.BuildTableType.ControllerSimpleDataTable);

		    return dataTable;
		}
	}
}

#pragma warning restore 1591
