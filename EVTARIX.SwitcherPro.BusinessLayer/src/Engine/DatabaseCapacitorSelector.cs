using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Queries the capacitor database for parts that meet a capacitor specification, then picks one
    /// part according to the design priority.
    /// </summary>
    class DatabaseCapacitorSelector
    {
        DesignInput _designInput;
        ElementSpecification _capSpec;

        public DatabaseCapacitorSelector(DesignInput designInput, ElementSpecification capSpec)
        {            
            _designInput = designInput;
            _capSpec = capSpec;
        }

        /// <summary>
        /// The result succeeds only when at least one row is found. tempCap stays null when none is
        /// found.
        /// </summary>
        public OperationResult getCapacitor(out Capacitor tempCap)
        {
            
            OperationResult ret = new OperationResult(false, "");
            tempCap = null;
            double targetCapValue = 0;

            //store the largest votlage (max or target) for the voltage to look for.
            double voltageToUse = _capSpec.VoltageRatingTarget;
            // The search uses whichever is higher, the target voltage rating or the maximum
            // voltage.
            if (_capSpec.VoltageRatingTarget < _capSpec.VoltageMax)
                voltageToUse = _capSpec.VoltageMax;

            byte? capDielectricFilter = (byte)_capSpec.TargetType;
            short? inputHeightMax = (short)_designInput.HeightMax;
            int capQty = _capSpec.QtyMax;

            //Get the list of matching capacitors.
            //The UserEMIDataSet and Core.CapacitorDataSet have two different versions of
            //the getDataBySelectCapacitor input columns.  So to prevent a practical
            //mess, this code uses the CCS app's database method.
            DataSets.Core.CapacitorDataSet.CapacitorViewDataTable capListToCheck = new DataSets.Core.CapacitorDataSet.CapacitorViewDataTable();
            DataSets.Core.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter capTableAdapter = new DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();

            //make sure the min and max are not zero or infinity after the conversion
            //to decimal. if it is convert to a low/high value 
            if (double.IsInfinity(_capSpec.ResistanceMax))
                _capSpec.ResistanceMax = 1;
            else if (_capSpec.ResistanceMax == 0)
                _capSpec.ResistanceMax = 0.001;

            if (_capSpec.ResistanceMin < 0)
                _capSpec.ResistanceMin = 0;

            // The search starts at the smallest standard value at or above ValueMin, capped at
            // ValueMax.
            targetCapValue = DesignCalculations.FindStandardValueCapacitor((double)_capSpec.ValueMin, StandardValueOptions.FindLargerOrEqual);
            if (targetCapValue > _capSpec.ValueMax)
                targetCapValue = _capSpec.ValueMax;

            // max 4 tries
            // if no cap found:
            //  -find next standard higher
            //  -if greater than max, set to max once
            // if cap found, exit loop;

            bool bailAlready = false;
            // There are at most four queries, and each miss raises the upper value bound one
            // standard step. Once the bound passes ValueMax it is clamped, and bailAlready makes
            // that query the last one.
            for (int i = 0; i < 4; i++)
            {
                if (targetCapValue > _capSpec.ValueMax)
                {
                    targetCapValue = _capSpec.ValueMax;
                    bailAlready = true;
                }
                capListToCheck = capTableAdapter.GetDataBySelectCapacitorOutput(
                    (decimal)targetCapValue //capValueMax
                    , (decimal)_capSpec.ValueMin //capValueMin
                    , capDielectricFilter //(byte)capTypeFilter
                    , (decimal)voltageToUse //maxVoltage
                    , (decimal)(_capSpec.CurrentRmsMax / capQty) //rmsmax
                    , (decimal)_capSpec.ResistanceMin //capEsrMin
                    , (decimal)_capSpec.ResistanceMax //capEsrMax
                    , null //maxAvailableQty, seems to always be null, never used
                    , inputHeightMax
                    , null //no ripple provided in old value for GetDataBySelectCapacitorOutput, this is not used
                    );

                if (capListToCheck.Rows.Count != 0 || bailAlready)
                    break;
                targetCapValue = DesignCalculations.FindStandardValueCapacitor(
                    targetCapValue,
                    StandardValueOptions.FindLarger);
            }
            
            //intialize the returns: not good
            if(capListToCheck.Rows.Count == 0)
            {
                ret.AddToUserMessage(Parts.Specification.CapacitorSpec.OutputCapSelectionUtilities.GetCapacitorSelectionNotFoundMessage(
                _capSpec.ValueMin,
                voltageToUse,
                (_capSpec.CurrentRmsMax/capQty),
                capQty,
                _capSpec.ResistanceMax,
                _capSpec.ResistanceMin,
                _capSpec.TargetType));
            }
            else
            {
                // csv_abc_build_list
                ret.AddToUserMessage(string.Format("{0} Capacitors found in the database.",capListToCheck.Rows.Count)); 
                foreach (DataSets.Core.CapacitorDataSet.CapacitorViewRow capRow in capListToCheck)
                {
                    //csv_abc_add_to_list
                    ret.AddToUserMessage(string.Format("{0}, value = {1}, ESR = {2}", 
                        capRow.ElementPartNumber,
                        Formatter.ConvertToUserFriendlyValue(capRow.ElementValue.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads),
                        Formatter.ConvertToUserFriendlyValue(capRow.CapacitorMaxESR.ToString(CultureInfo.InvariantCulture), ElementTypes.VirtualResistor)));
                }
                // Size priority sorts by footprint first. Cost and every other priority sort by
                // ESR first, and part number breaks ties so the pick is repeatable.
                if (_designInput.DesignPriority == DesignPriorities.Size)
                {
                    capListToCheck.DefaultView.Sort = "PackageArea,CapacitorMaxESR,ElementPartNumber";
                }
                else if (_designInput.DesignPriority == DesignPriorities.Cost)
                {
                    capListToCheck.DefaultView.Sort = "CapacitorMaxESR,PackageArea,ElementPartNumber";
                }
                else
                {
                    capListToCheck.DefaultView.Sort = "CapacitorMaxESR,PackageArea,ElementPartNumber";
                }
                // The first row of the sorted view is the part that gets selected.
                Guid partID = (Guid)capListToCheck.DefaultView[0][capListToCheck.GUIDColumn.ColumnName];
                tempCap = new Capacitor();
                tempCap.PopulateFromElementID(partID);
                tempCap.Quantity = capQty;
                ret.Success = true;
                ret.AddToUserMessage(tempCap.PartNumber + " selected."); //csv_abc_select_one
            }
            return ret;
        }
    }
}
