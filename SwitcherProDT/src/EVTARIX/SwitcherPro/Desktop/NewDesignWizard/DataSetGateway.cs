/*
 * Loads two tables for the design wizard through typed table adapters and warns the user with a
 * message box when a table is missing or empty, but returns the table either way. The controller
 * view is passed on as fetched. The design list is copied into a new table so that rows flagged
 * for deletion are left out. The two static methods share no state and can be called in any order.
 */
using System;
using EVTARIX.SwitcherPro.DataSets.Core;
using System.Windows.Forms;

namespace EVTARIX.SwitcherPro.Desktop.NewDesignWizard
{
    class DataSetGateway
    {
        /// <summary>
        /// The adapter's result comes back even when it is null or has no rows, so callers must
        /// handle both cases; the message box only tells the user.
        /// </summary>
        public static MelviDor.PartsLibrary.Elements.ControllerDataSet.ControllerViewDataTable GetControllerData()
        {
            DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter adapter = new EVTARIX.SwitcherPro.DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter();
            MelviDor.PartsLibrary.Elements.ControllerDataSet.ControllerViewDataTable data
                = adapter.GetDataControllerView();
            
            if (data != null)
            {
                // An empty table is still returned after the warning, not replaced with null.
                if (data.Rows.Count < 1)
                {
                     MessageBox.Show("No parts found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return data;
            }
            else
            {
                MessageBox.Show("Database cannot be loaded!", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return data;
            }
        }

        /// <summary>
        /// Builds a copy of the EVM design rows whose MarkedForDeletion field is null, so flagged
        /// rows never reach the caller.
        /// </summary>
        public static EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsDataTable GetEVMDesignData()
        {
            DataSets.DesignDataSetTableAdapters.DesignsTableAdapter adapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
            DataSets.Core.DesignDataSet.DesignsDataTable inputData
                = adapter.GetDataBySelectAllEVMDesigns();

            DataSets.Core.DesignDataSet.DesignsDataTable outputData =
                new EVTARIX.SwitcherPro.DataSets.Core.DesignDataSet.DesignsDataTable();

            // Adds each input column that the typed output table lacks, keeping its data type, so
            // the by-name copy below never meets a missing column.
            foreach (System.Data.DataColumn column in inputData.Columns)
            {
                if (outputData.Columns.IndexOf(column.ColumnName) < 0)
                {
                    System.Data.DataColumn column2 = new System.Data.DataColumn(column.ColumnName, column.DataType);
                    outputData.Columns.Add(column2);
                }
            }

            // The filter keeps only rows where MarkedForDeletion is DBNull; for example, 5 fetched
            // rows with 2 marked give 3 copied rows.
            System.Data.DataRow[] drarray = inputData.Select("MarkedForDeletion is null");
            for (int rowIndex = 0; rowIndex < drarray.Length; rowIndex++)
            {
                System.Data.DataRow newRow = outputData.NewRow();

                foreach (System.Data.DataColumn column in inputData.Columns)
                {
                    // Copies by column name rather than by position, so a different column order
                    // in the output table does not shift any values.
                    newRow[column.ColumnName] = drarray[rowIndex][column.ColumnName];
                }
                outputData.Rows.Add(newRow);
            }
            

            if (outputData != null)
            {
                // Zero remaining rows, including when every design is marked, brings up the
                // warning, but the empty table is still returned.
                if (outputData.Rows.Count < 1)
                {
                    MessageBox.Show("No EVM designs found", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return outputData;
            }
            else
            {
                MessageBox.Show("Database cannot be loaded!", "Input Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return outputData;
            }
        }        
    }
}
