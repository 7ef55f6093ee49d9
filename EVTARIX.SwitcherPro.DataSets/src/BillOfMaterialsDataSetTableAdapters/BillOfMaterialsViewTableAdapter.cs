/*
 * Reads the bill of materials of one design. Each element placed in the design is joined with its
 * part information, giving one row per placement, and the query is passed to FillTable with the
 * @DesignID parameter.
 */
namespace EVTARIX.SwitcherPro.DataSets.BillOfMaterialsDataSetTableAdapters {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    public class BillOfMaterialsViewTableAdapter : global::EVTARIX.SwitcherPro.DataSets.Core.TableAdapterBase {
        
        public virtual BillOfMaterialsDataSet.BillOfMaterialsViewDataTable GetData(global::System.Nullable<int> DesignID) {
            BillOfMaterialsDataSet.BillOfMaterialsViewDataTable dataTable = new BillOfMaterialsDataSet.BillOfMaterialsViewDataTable();
            // Ordering by ElementPosition keeps the rows in placement order. Coalesce turns a
            // missing package area or height into 0, so the typed Area and Height getters never
            // meet a null.
            this.FillTable(dataTable, "select I.GUID, X.ElementName as RefDes, X.Quantity, I.ElementPartNumber as PartNumber, I.ElementSimpleDescription, I.ElementManufacturerName as Manufacturer, I.ElementPackageName as PackageName, coalesce(I.ElementPackageArea, 0) as Area, coalesce(I.ElementPackageHeight, 0) as Height from DesignElementXRef X inner join DesignElementInformation I on I.GUID = X.ElementGuid where X.DesignID = @DesignID order by X.ElementPosition", CommandType.Text, "@DesignID", DesignID);
            return dataTable;
        }
    }
}
