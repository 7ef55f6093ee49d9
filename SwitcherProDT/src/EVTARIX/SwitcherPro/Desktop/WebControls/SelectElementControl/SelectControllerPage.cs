/*
 * Lists, for the controller socket, the controller-view rows whose ElementPartNumber matches this
 * dialog's PartNumber. The constructor passes all socket values to AssignValues, and
 * GetCandidateParts and GuidColumn supply the data and key column that SelectPartPage uses.
 */
using System;
using System.Data;

namespace EVTARIX.SwitcherPro.Desktop.WebControls.SelectElementControl
{
    /// <summary>
    /// Selection dialog of the controller socket: the controller-view rows of the design's
    /// device part number.
    /// </summary>
    public class SelectControllerPage : SelectPartPage
    {
        public SelectControllerPage(string partNumber, string manufacturerName, string value, byte quantity, int designID, Guid elementGUID, int position, bool isElementLocked, bool isVisible, int socketTypeID, bool isReadOnly, string area, string package, string elementName)
        {
            Text = "Controller";
            AssignValues(partNumber, manufacturerName, value, quantity, designID, elementGUID, position, isElementLocked, isVisible, socketTypeID, isReadOnly, area, package, elementName);
        }

        /// <summary>
        /// Overrides the base column name with "ElementGUID", the key column of the controller-view
        /// rows.
        /// </summary>
        protected override string GuidColumn
        {
            get { return "ElementGUID"; }
        }

        protected override DataTable GetCandidateParts()
        {
            DataTable controllers = new EVTARIX.SwitcherPro.DataSets.ControllerDataSetTableAdapters.ControllerViewTableAdapter().GetDataControllerView();
            // Clone copies only the columns, so the result has the same schema and starts empty;
            // it stays empty if no row matches.
            DataTable rows = controllers.Clone();
            foreach (DataRow row in controllers.Rows)
            {
                // string.Equals is ordinal and case-sensitive, so "ABC123" does not match
                // "abc123".
                if (string.Equals(Convert.ToString(row["ElementPartNumber"]), PartNumber))
                {
                    // ImportRow copies the row's values into the clone, leaving the source table
                    // as loaded.
                    rows.ImportRow(row);
                }
            }
            return rows;
        }
    }
}
