/*
 * Static helpers for the data-set layer. One helper finds the id of a user's top-level 'My
 * Designs' folder in a VistaDB database, reached through the configured connection string. The
 * other copies an array of DataRows into a new DataTable, either typed or plain. The two helpers
 * share no state, and the private constructor means callers use them only through the class name.
 */
using System;
using System.Data;

using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

using System.Configuration;
using System.Web.Security;

using MelviDor.PartsLibrary.Elements;

using VistaDB.Provider;

namespace EVTARIX.SwitcherPro.DataSets.Utilities
{
    public class Utilities
    {
        /// <summary>
        /// Blocks instantiation
        /// </summary>
        private Utilities()
        {
        }

        /// <summary>
        /// resuable code block to return MyDesigns folder id. This id will be used when inserting a record, 
        /// newly added records will be stored in 'My Designs' folder
        /// </summary>
        /// <returns></returns>
        public static int MyDesignFolderId(string UserID)
        {
            // Assigned only inside the try block, so if any step throws, the exception propagates
            // after cleanup and the return is never reached.
            int retval;
            VistaDBCommand cmd = new VistaDBCommand();
            VistaDBConnection conn = new VistaDBConnection();
            // If the named connection string is missing from configuration, the indexer returns
            // null and reading ConnectionString throws.
            conn.ConnectionString = ConfigurationManager.ConnectionStrings["SwitcherProConnectionStringDbo"].ConnectionString;
            cmd.Connection = conn;
            try
            {
                conn.Open();
                // When no root folder matches, @folderID stays null, so the returned value is not
                // an int and the cast below throws.
                cmd.CommandText = "declare @folderID int;" +
                                  "set @folderID = (select ID from folders where Name = 'My Designs' and UserId = @UserID" +
                                  " and ParentID is null); select @folderID";
                System.Data.Common.DbParameter userParam = cmd.CreateParameter();
                userParam.ParameterName = "@UserID";
                // A null UserID is sent as an empty string, so it only matches rows whose UserId
                // is empty.
                userParam.Value = UserID ?? string.Empty;
                cmd.Parameters.Add(userParam);
                retval = (int) cmd.ExecuteScalar();
            }
            finally
            {
                // Runs whether Open or the query succeeds or fails, so the connection and command
                // are always released.
                conn.Close();
                cmd.Dispose();
                conn.Dispose();
            }

            return retval;
        }

        /// <summary>
        /// reuseable code block to reconstruct datatable view from data set
        /// </summary>
        /// <param name="dRows"></param>
        /// <returns>FilteredDatatable</returns>
        public static object BuildTableFromRows(DataRow[] dRows, BuildTableType TableType)
        {
            // This instance is replaced in every branch of the switch below.
            DataTable dt = new DataTable();
            // A typed table arrives with its predefined columns. The default branch gives an
            // untyped table with no columns.
            switch (TableType)
            {
                case BuildTableType.ResistorViewDataTable:
                    dt = new ResistorDataSet.ResistorViewDataTable();
                    break;
                case BuildTableType.CapacitorViewDataTable:
                    dt = new CapacitorDataSet.CapacitorViewDataTable();
                    break;
                case BuildTableType.ControllerSimpleDataTable:
                    dt = new ControllerSimpleDataSet.ControllerSimpleDataTable();
                    break;
                case BuildTableType.ElementDataTable:
                    dt = new ElementDataSet.ElementsDataTable();
                    break;
                case BuildTableType.ControllerViewDataTable:
                    dt = new ControllerDataSet.ControllerViewDataTable();
                    break;
				case BuildTableType.InductorViewDataTable:
					dt = new InductorDataSet.InductorViewDataTable();
					break;
				default:
                    dt = new DataTable();
                    break;
            }
            // An empty array returns the chosen table unchanged, keeping only its predefined
            // columns.
            if (dRows.Length == 0)
            {
                //return empty datatable if no rows were found from a query
                return dt;
            }

            //create columns
            for (int i = 0; i < dRows[0].Table.Columns.Count; i++)
            {
                // The schema comes from the first row's table only, so every row is expected to
                // have those column names.
                System.Data.DataColumn dcol = dRows[0].Table.Columns[i];
                // Only missing columns are added, so a typed table keeps its own column types.
                // Values are then converted into those types when assigned.
                if (dt.Columns.IndexOf(dcol.ColumnName) < 0)
                {
                    DataColumn d = new DataColumn(dcol.ColumnName, dcol.DataType);
                    dt.Columns.Add(d);
                }
            }

            //add rows to datatable view
            foreach (DataRow dr in dRows)
            {   //copy rows from dataset view to datatable view
                DataRow row = dt.NewRow();

                foreach (DataColumn dc in dr.Table.Columns)
                {
                    // Values are matched by column name, not position. For example, a source row
                    // with columns ID and Name fills target columns ID and Name.
                    row[dc.ColumnName] = dr[dc.ColumnName];
                }

                dt.Rows.Add(row);
            }
            // The table is returned as object, so callers cast it to the typed table chosen by
            // TableType.
            return dt;
        }
    }
}
