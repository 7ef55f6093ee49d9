/*
 * Saves and restores a RadGridView's grouping, sorting and column widths as one string.
 * SaveSettings gathers the group-by expressions' view states, the sort expressions' view state and
 * one width per column into a three-slot object array and serializes it with LosFormatter;
 * LoadSettings reverses that on the same grid. The grid reference is taken in the constructor and
 * shared by both methods, so a string saved from one column layout is meant to be loaded into a
 * grid with the same columns.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Web.UI;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public class GridSettingsPersister
    {
        private Telerik.WinControls.UI.RadGridView gridInstance = null;

        public GridSettingsPersister(ref Telerik.WinControls.UI.RadGridView gridInstance)
        {
            this.gridInstance = gridInstance;
        }

        /// <summary>
        ///  This method converts the current 'View State' of the grid into a serialized string and returns it.
        /// </summary>
        public string SaveSettings()
        {
            // We save view state for the grid : Grouping, Sorting, Column Widths.

            object[] treeState = new object[3];// 0 - Group By Details; 1 - Sort By Details; 2 - Columns Widths
            // The index i fills grpDetails in the collection's order, which LoadSettings relies on
            // when it re-adds the expressions.
            int i = 0;

            Telerik.WinControls.UI.GridGroupByExpressionCollection grpColl = gridInstance.MasterGridViewTemplate.GroupByExpressions;

            object[] grpDetails = new object[grpColl.Count];
            foreach (Telerik.WinControls.UI.GridGroupByExpression exp in grpColl)
            {
                // Each group expression is saved through IStateManager, so LoadViewState can later
                // rebuild it from the same state object.
                grpDetails[i] = ((IStateManager)exp).SaveViewState();
                i++;
            }
            treeState[0] = grpDetails;


            treeState[1] = ((IStateManager)gridInstance.MasterGridViewTemplate.SortExpressions).SaveViewState();


            int len = gridInstance.MasterGridViewTemplate.Columns.Count;
            Pair[] colWidths = new Pair[len];

            ArrayList currArrList = new ArrayList(len);
            currArrList.AddRange(gridInstance.MasterGridViewTemplate.Columns);
            int j = 0;
            
            foreach (Telerik.WinControls.UI.GridViewColumn newCol in currArrList)
            {
                // Only Second holds the width; First stays null. Widths are stored by column
                // position, not by column name.
                Pair pr = new Pair();
                pr.Second = newCol.Width;
                colWidths[j] = pr;
                j++;
            }
            treeState[2] = colWidths;

            // Finally Serialize the whole thing.
            System.Web.UI.LosFormatter formatter = new System.Web.UI.LosFormatter();
            System.IO.StringWriter sw = new System.IO.StringWriter();
            formatter.Serialize(sw, treeState);

            return (sw.ToString());
        }

        /// <summary>
        /// This method restores the 'View State' of the grid based
        /// on the details provided via the settings string.
        /// </summary>
        /// <param name="settings"> Serialized string with the details of the State : Grouping, Sorting, Column Widths </param>
        public void LoadSettings(string settings)
        {
            // Initalize the variables.
            System.Web.UI.LosFormatter formatter = new System.Web.UI.LosFormatter();
            System.IO.StringReader sr = new System.IO.StringReader(settings);

            //  Deserialize & get the 'treeState' - which inturn would have the calculated 'viewState' for the grid.
            object[] treeState;
            try
            {
                // Deserializing before anything is cleared means an unreadable string leaves the
                // grid's current grouping, sorting and widths untouched.
                treeState = (object[])formatter.Deserialize(sr);
            }
            catch (Exception)
            {
                // Any deserialization failure is swallowed and the method returns with no signal
                // to the caller.
                return;
            }

            Telerik.WinControls.UI.GridGroupByExpressionCollection grpColl = gridInstance.MasterGridViewTemplate.GroupByExpressions;
            // Existing groupings are removed first so the saved ones replace rather than add to
            // them.
            grpColl.Clear();

            // 'Group By' details
            object[] grpDetails = (object[])treeState[0];
            int i = 0;
            foreach (object obj in grpDetails)
            {
                // A fresh expression is created for each saved state and added in saved order.
                Telerik.WinControls.UI.GridGroupByExpression exp = new Telerik.WinControls.UI.GridGroupByExpression();
                ((IStateManager)exp).LoadViewState(obj);
                grpColl.Add(exp);
                i++;
            }

            // 'Sorting' details
            gridInstance.MasterGridViewTemplate.SortExpressions.Clear();
            ((IStateManager)gridInstance.MasterGridViewTemplate.SortExpressions).LoadViewState(treeState[1]);

            // 'Columns Widths' details
            int currColCount = gridInstance.MasterGridViewTemplate.Columns.Count;
            Pair[] colWithds = (Pair[])treeState[2];

            // Widths apply only when the column count matches: 4 saved widths against a grid now
            // showing 5 columns leaves every width as it is. With matching counts, width j goes to
            // column j, so reordered columns would take each other's widths.
            if (currColCount == colWithds.Length)
            {
                ArrayList currArrList = new ArrayList(currColCount);
                currArrList.AddRange(gridInstance.MasterGridViewTemplate.Columns);
                int j = 0;
                foreach (Telerik.WinControls.UI.GridViewColumn oldCol in currArrList)
                {
                    oldCol.Width = (int)colWithds[j].Second;
                    j++;
                }
            }
        }
    }
}
