/*
 * Looks up the part placed at one element position of a design. It joins the socket
 * cross-reference to the design name and to the element's catalog data.
 */
namespace EVTARIX.SwitcherPro.DataSets.DesignSocketInformationDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class DesignSocketInformationTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        public virtual DesignSocketInformationDataSet.DesignSocketInformationDataTable GetDataByDesignIDAndElementPosition(global::System.Nullable<int> DesignID, global::System.Nullable<int> ElementPosition) {
            DesignSocketInformationDataSet.DesignSocketInformationDataTable dataTable = new DesignSocketInformationDataSet.DesignSocketInformationDataTable();
            // Both joins are inner, so no row comes back for a position whose element GUID has no
            // DesignElementInformation row or whose design is missing. A null for either argument
            // also gives no row. The aliases rename columns such as ElementManufacturerName to the
            // data table's names so the values fill the typed columns.
            this.FillTable(dataTable, "select D.Name as DesignName, X.ElementGuid as ElementGUID, X.ElementName, I.ElementPartNumber, I.ElementType, I.ElementValue, X.IsElementLocked, X.IsReadOnly, X.IsVisible, I.ElementManufacturerName as ManufacturerName, I.ElementPackageName as PackageName, X.Quantity, X.SocketTypeID, I.ElementPackageArea as Area from DesignElementXRef X inner join Designs D on D.ID = X.DesignID inner join DesignElementInformation I on I.GUID = X.ElementGuid where X.DesignID = @DesignID and X.ElementPosition = @ElementPosition", CommandType.Text, "@DesignID", DesignID, "@ElementPosition", ElementPosition);
            return dataTable;
        }
    }
}
