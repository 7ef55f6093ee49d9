/*
 * Moves a design's simple inputs between an ISimpleInputView and the stored data tables.
 * LoadInitialDesignInputs fills the view from stored rows, SetDesignChangeStatus compares the view
 * against those rows, SetFinalUserInputs copies validated text into the view's design option
 * model, and SetControllerMinAndMax reads the limits of the controller placed at the TPS40305
 * Controller position. Design inputs and design info are read through GetOldDesignInputs, which
 * caches each table per design ID in HttpRuntime.Cache. Row 0 of the inputs table holds the first
 * output, and row 1 holds the second.
 */
using System;

using MelviDor.PartsLibrary;
using System.Web;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;

namespace EVTARIX.SwitcherPro.BusinessLayer.UILogicPresenters.DesignOptions
{
    public class SimpleInputPresenter : ISimpleInputPresenter
    {
        /// <summary>
        /// The data-table fields hold the last loaded rows between calls; designInputsDataTable and
        /// designInfoDataTable are reloaded by each call to GetOldDesignInputs.
        /// </summary>
        ISimpleInputView view;
        DataSets.Core.DesignDataSet.DesignsDataTable designDataTable = null;
        DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable controllerDataTable = null;
        DataSets.DesignInputDataSet.DesignInputsDataTable designInputsDataTable = null;
        DataSets.DesignInformation.DesignInfoDataTable designInfoDataTable = null;
        public SimpleInputPresenter(ISimpleInputView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Returns without touching the view when no design ID is set. Otherwise it fills the view
        /// from the stored name and input rows. NumberOfOutputs is written to the view before the
        /// &gt; 1 test, so the second output's fields are filled only when the stored count is
        /// above one. The auto-pick checkbox is always cleared.
        /// </summary>
        public void LoadInitialDesignInputs()
        {            
            DataSets.DesignDataSetTableAdapters.DesignsTableAdapter designAdapter = new DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();            
            if (String.IsNullOrEmpty(view.CurrentDesignID)) 
                return;
                        
            // Convert.ToInt32 throws FormatException on a non-numeric ID, and indexing [0] throws
            // if the design has no row.
            designDataTable = designAdapter.GetDataByID(Convert.ToInt32(view.CurrentDesignID));
            view.TextBoxDesignName = designDataTable[0].Name;
              
            GetOldDesignInputs();
            view.NumberOfOutputs = Convert.ToInt32(designInputsDataTable[0].NumberOfOutputs.ToString(CultureInfo.InvariantCulture));
            view.NumberOfPhases = designInputsDataTable[0].NumberOfPhases;
            view.TextBoxInputRangeVinMin = designInputsDataTable[0].VinMin.ToString(CultureInfo.InvariantCulture);
            view.TextBoxInputRangeVinMax = designInputsDataTable[0].VinMax.ToString(CultureInfo.InvariantCulture);

            view.TextBoxOutputRangeVout = designInputsDataTable[0].Vout.ToString(CultureInfo.InvariantCulture);
            view.TextBoxOutputRangeIout = designInputsDataTable[0].IoutMax.ToString(CultureInfo.InvariantCulture);
            if (view.NumberOfOutputs > 1)
            {
                view.TextBoxOutput2RangeVout = designInputsDataTable[1].Vout.ToString(CultureInfo.InvariantCulture);
                view.TextBoxOutput2RangeIout = designInputsDataTable[1].IoutMax.ToString(CultureInfo.InvariantCulture);
            }

            

            view.ChkBoxAutoComponentPickActive = false;
          
        }

        /// <summary>
        /// Checks the cache first, then the adapter, for each of two keys: "DesignInput" + ID and
        /// "DesignInfo" + ID. Tables read from the database are cached with a 20-minute sliding
        /// expiration and no absolute expiry, so each access within 20 minutes keeps the entry
        /// alive.
        /// </summary>
        private void GetOldDesignInputs()
        {

            this.designInputsDataTable = new DataSets.DesignInputDataSet.DesignInputsDataTable();
            if (HttpRuntime.Cache["DesignInput" + view.CurrentDesignID] != null)
                this.designInputsDataTable = (DataSets.DesignInputDataSet.DesignInputsDataTable)HttpRuntime.Cache["DesignInput" + view.CurrentDesignID];
            else
            {
                DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter designInputsAdapter = new DataSets.DesignInputDataSetTableAdapters.DesignInputsTableAdapter();
                this.designInputsDataTable = designInputsAdapter.GetData(Convert.ToInt32(view.CurrentDesignID));
                HttpRuntime.Cache.Insert("DesignInput" + view.CurrentDesignID, this.designInputsDataTable, null,
                      System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0));
            }

            if (HttpRuntime.Cache["DesignInfo" + view.CurrentDesignID] != null)
                this.designInfoDataTable = (DataSets.DesignInformation.DesignInfoDataTable)HttpRuntime.Cache["DesignInfo" + view.CurrentDesignID];
            else
            {                
                DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter designInfoAdapter = new DataSets.DesignInformationTableAdapters.DesignInfoTableAdapter();
                this.designInfoDataTable = designInfoAdapter.GetData(Convert.ToInt32(view.CurrentDesignID));
                HttpRuntime.Cache.Insert("DesignInfo" + view.CurrentDesignID, this.designInfoDataTable, null,
                      System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0));
            }
        }

        /// <summary>
        /// Starts from EverythingChanged and downgrades to NothingChanged only when every compared
        /// field matches. Comparisons use decimals, so "12" and "12.0" are equal. With one output,
        /// both the view count and the stored count must be 1. With more outputs, only the second
        /// row's current and voltage are compared, not the stored count. A checked auto-pick box
        /// always leaves EverythingChanged.
        /// </summary>
        public void SetDesignChangeStatus()
        {
            if (view.MyDesignOptionModel.IsUserInputValid)
            {
                view.MyDesignOptionModel.DesignChangeStatus = DesignChangeStatus.EverythingChanged;
                // Reloads the stored tables, from the cache when present, so the comparison is
                // made against the latest cached values.
                GetOldDesignInputs();
                if (Convert.ToDecimal(view.TextBoxInputRangeVinMin) == Convert.ToDecimal(designInputsDataTable[0].VinMin.ToString(CultureInfo.InvariantCulture)))
                    if (Convert.ToDecimal(view.TextBoxInputRangeVinMax) == Convert.ToDecimal(designInputsDataTable[0].VinMax.ToString(CultureInfo.InvariantCulture)))
                    {
                        if (Convert.ToDecimal(view.TextBoxOutputRangeVout) == Convert.ToDecimal(designInputsDataTable[0].Vout.ToString(CultureInfo.InvariantCulture)))
                            if (Convert.ToDecimal(view.TextBoxOutputRangeIout) == Convert.ToDecimal(designInputsDataTable[0].IoutMax.ToString(CultureInfo.InvariantCulture)) &&
                                        view.TextBoxDesignName == designInfoDataTable[0].DesignName && view.ChkBoxAutoComponentPickActive == false &&
                                        view.NumberOfPhases == designInputsDataTable[0].NumberOfPhases)
                            {
                                if (view.NumberOfOutputs == 1 && Convert.ToInt32(designInputsDataTable[0].NumberOfOutputs.ToString(CultureInfo.InvariantCulture)) == 1)
                                {
                                    view.MyDesignOptionModel.DesignChangeStatus = DesignChangeStatus.NothingChanged;
                                }
                                if (view.NumberOfOutputs > 1)
                                    if (Convert.ToDecimal(view.TextBoxOutput2RangeIout) == Convert.ToDecimal(designInputsDataTable[1].IoutMax.ToString(CultureInfo.InvariantCulture)))
                                        if (Convert.ToDecimal(view.TextBoxOutput2RangeVout) == Convert.ToDecimal(designInputsDataTable[1].Vout.ToString(CultureInfo.InvariantCulture)))
                                            view.MyDesignOptionModel.DesignChangeStatus = DesignChangeStatus.NothingChanged;

                            }
                    }
            }
        }

        public void SetFinalUserInputs()
        {
            if (view.MyDesignOptionModel.IsUserInputValid)
            {
                view.MyDesignOptionModel.DesignName = view.TextBoxDesignName;
                view.MyDesignOptionModel.UserInputVinMin = Convert.ToDouble(view.TextBoxInputRangeVinMin);
                view.MyDesignOptionModel.UserInputVinMax = Convert.ToDouble(view.TextBoxInputRangeVinMax);
                view.MyDesignOptionModel.UserInputVoutMax = Convert.ToDouble(view.TextBoxOutputRangeVout);
                view.MyDesignOptionModel.UserInputIoutMax = Convert.ToDouble(view.TextBoxOutputRangeIout);
                view.MyDesignOptionModel.ControllerGUID = view.Controller_GUID;
                view.MyDesignOptionModel.NumberOfOutputs = view.NumberOfOutputs;
                view.MyDesignOptionModel.NumberOfPhases = view.NumberOfPhases;
                // Stores current per phase: a 20 A request with 2 phases becomes 10 A. The second
                // output's current is not divided.
                if (view.NumberOfPhases > 1)
                {
                    view.MyDesignOptionModel.UserInputIoutMax = view.MyDesignOptionModel.UserInputIoutMax / view.NumberOfPhases;
                }
                if (view.MyDesignOptionModel.NumberOfOutputs > 1)
                {
                    view.MyDesignOptionModel.UserInputVout2Max = Convert.ToDouble(view.TextBoxOutput2RangeVout);
                    view.MyDesignOptionModel.UserInputIout2Max = Convert.ToDouble(view.TextBoxOutput2RangeIout);
                }

                view.MyDesignOptionModel.IsAutoComponentPickActive = view.ChkBoxAutoComponentPickActive;
            }
        }

        /// <summary>
        /// Finds the design element at position 0 (DesignTPS40305 Controller) for the current
        /// design and uses its GUID to read the controller's limits. Indexing [0] throws if either
        /// query returns no rows. Each limit is formatted and parsed with InvariantCulture, so the
        /// conversion does not depend on the server's culture.
        /// </summary>
        public void SetControllerMinAndMax()
        {
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter deAdapter = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();
            DataSets.Core.DesignElementDataSet.DesignElementsDataTable deDT = deAdapter.GetDataByPosition(Convert.ToInt32(view.CurrentDesignID), (int)Parts.TPS4X.DesignTPS40305.ElementPositions.Controller);
            DataSets.ControllerSimpleDataSetTableAdapters.ControllerSimpleTableAdapter csAdapter = new DataSets.ControllerSimpleDataSetTableAdapters.ControllerSimpleTableAdapter();
            controllerDataTable = new DataSets.Core.ControllerSimpleDataSet.ControllerSimpleDataTable();
            view.Controller_GUID = deDT[0].ElementGUID;
            controllerDataTable = csAdapter.GetDataByID(deDT[0].ElementGUID);
            view.Controller_VinMin = Convert.ToDecimal(controllerDataTable[0].VinMin.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            view.Controller_VinMax = Convert.ToDecimal(controllerDataTable[0].VinMax.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            view.Controller_VoutMin = Convert.ToDecimal(controllerDataTable[0].VoutMin.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            view.Controller_VoutMax = Convert.ToDecimal(controllerDataTable[0].VoutMax.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            view.Controller_IoutMin = Convert.ToDecimal(controllerDataTable[0].IoutMin.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            view.Controller_IoutMax = Convert.ToDecimal(controllerDataTable[0].IoutMax.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The panel is hidden by default and shown only when more than one output is chosen.
        /// </summary>
        public void SetOutput2ControlPanelVisibility()
        {
            view.MultiVoutPanelVisibility = false;
            if (view.NumberOfOutputs > 1)
            {
                view.MultiVoutPanelVisibility = true;
            }
        }
    }
}
