/*
 * Picks and sizes the parts for one channel of a switching regulator design. These are the
 * high-frequency input capacitor, the compensation network and output divider, and the optional
 * timing, sync, snubber, current-limit, slow-start, UVLO and current-sense parts; the code also
 * precalculates switching mode, frequencies and FET gate voltages. Every method works through
 * Socket objects fetched from Channels by channel number and role. The Calculate methods write
 * limits into a socket's Target or clear IsNeeded, and the Select methods fill the socket, mostly
 * through SelectResistorGenericForRole and SelectCapacitorGenericForRole. Shared state lives in
 * _DesignSpecToUse, _DesignCalcs, _Controller and Channels, so spec calculation for a role comes
 * before its selection. Outcomes travel as OperationResult values whose messages are chained with
 * AddToUserMessage or merged with the + operator, and most methods are virtual so
 * controller-specific designs can replace them.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using System.Xml.Serialization;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.Core;

using MelviDor.ModelLibrary;

using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;

using MelviDor.PartsLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        #region Methods

        #region Capacitor Input Selection (SelectCapacitorInputHighFreq)
        /// <summary>
        /// Searches the capacitor table in up to four passes. Each pass raises the upper value
        /// bound by two standard values, capped at ValueMax, and loosens the ESR limit to 1x, 2x,
        /// 5x and then 20x ResistanceMax, so a 10 mΩ target allows 10, 20, 50 and 200 mΩ. The parts
        /// found are sorted by design priority and placed in the socket one at a time. The first
        /// one whose maximum input ripple from AnalysisCalculateVinRippleMax is under the channel's
        /// VinRipple is kept.
        /// </summary>
        protected virtual OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Every limit used below comes from this socket's Target, and the socket also receives
            // each candidate part, so the channel must define this role.
            Socket InputCapacitorSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);

            double StandardSizeValue;

            // The minimum voltage rating sent to the query is the larger of the rating target and
            // the highest voltage the part sees; a 25 V target with a 30 V maximum searches for
            // parts rated at least 30 V.
            double VinCapRatingMax = InputCapacitorSocket.Target.VoltageRatingTarget;

            if (VinCapRatingMax < InputCapacitorSocket.Target.VoltageMax)
            {
                VinCapRatingMax = InputCapacitorSocket.Target.VoltageMax;
            }

            DesignInputChannel channel = theInputSpec.GetChannel(ChannelNum);

            // One table variable and one adapter serve every pass; each query replaces the table
            // reference with the adapter's fresh result.
            EVTARIX.SwitcherPro.DataSets.Core.CapacitorDataSet.CapacitorViewDataTable CapCalcHF_SelectionDataTable = new EVTARIX.SwitcherPro.DataSets.Core.CapacitorDataSet.CapacitorViewDataTable();
            EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter InputCapAdapter = new EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();
            
            // ValueMin is moved to a standard capacitor value with FindLarger, and the following
            // call moves one more step, so the first upper bound already sits above the bare
            // minimum.
            StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(InputCapacitorSocket.Target.ValueMin, StandardValueOptions.FindLarger);

            StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);    // Select next higher value because tolerance 

            // Rounding upward can overshoot the socket's range, so the upper bound is clamped to
            // ValueMax. For example, a stepped value of 22 with ValueMax 15 queries up to 15.
            // Later passes step from the clamped value and are clamped again, so once the cap is
            // hit the bound stops growing and only the ESR limit changes.
            if (StandardSizeValue > InputCapacitorSocket.Target.ValueMax)
            {
                StandardSizeValue = InputCapacitorSocket.Target.ValueMax;
            }


            // The arguments are, in order: upper value bound, lower bound ValueMin, the target
            // type, minimum voltage rating, RMS current per part, a zero, the ESR limit, and three
            // nulls. The per-part current is the total RMS divided by QtyMax, so 3 A across 3
            // parts asks for 1 A each. Only the value bound and the ESR limit differ between the
            // four passes.
            CapCalcHF_SelectionDataTable = InputCapAdapter.GetDataBySelectCapacitorOutput((decimal?)StandardSizeValue,
                                                                    (decimal?)InputCapacitorSocket.Target.ValueMin,
                                                                    (int?)InputCapacitorSocket.Target.TargetType,
                                                                    (decimal?)VinCapRatingMax,
                                                                    (decimal?)(InputCapacitorSocket.Target.CurrentRmsMax / InputCapacitorSocket.Target.QtyMax),
                                                                    (decimal?)0,
                                                                    (decimal?)InputCapacitorSocket.Target.ResistanceMax, 
                                                                    null,
                                                                    null,
                                                                    null);
            // Second pass, reached only when the first returned no rows: two more standard steps
            // up and the ESR limit doubled.
            if (CapCalcHF_SelectionDataTable.Rows.Count == 0)
            {

                StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);
                StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);    // Select next higher value because tolerance

                if (StandardSizeValue > InputCapacitorSocket.Target.ValueMax)
                {
                    StandardSizeValue = InputCapacitorSocket.Target.ValueMax;
                }

                CapCalcHF_SelectionDataTable = InputCapAdapter.GetDataBySelectCapacitorOutput((decimal?)StandardSizeValue,
                                                                    (decimal?)InputCapacitorSocket.Target.ValueMin,
                                                                    (int?)InputCapacitorSocket.Target.TargetType,
                                                                    (decimal?)VinCapRatingMax,
                                                                    (decimal?)(InputCapacitorSocket.Target.CurrentRmsMax / InputCapacitorSocket.Target.QtyMax),
                                                                    (decimal?)0,
                                                                    (decimal?)(InputCapacitorSocket.Target.ResistanceMax * 2),
                                                                    null,
                                                                    null,
                                                                    null);
                // Third pass: two more standard steps and five times the ESR target.
                if (CapCalcHF_SelectionDataTable.Rows.Count == 0)
                {
                    StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);
                    StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);    // Select next higher value because tolerance

                    if (StandardSizeValue > InputCapacitorSocket.Target.ValueMax)
                    {
                        StandardSizeValue = InputCapacitorSocket.Target.ValueMax;
                    }

                    CapCalcHF_SelectionDataTable = InputCapAdapter.GetDataBySelectCapacitorOutput((decimal?)StandardSizeValue,
                                                                    (decimal?)InputCapacitorSocket.Target.ValueMin,
                                                                    (int?)InputCapacitorSocket.Target.TargetType,
                                                                    (decimal?)VinCapRatingMax,
                                                                    (decimal?)(InputCapacitorSocket.Target.CurrentRmsMax / InputCapacitorSocket.Target.QtyMax),
                                                                    (decimal?)0,
                                                                    (decimal?)(InputCapacitorSocket.Target.ResistanceMax * 5),
                                                                    null,
                                                                    null,
                                                                    null);
                    // Last pass: two more standard steps and twenty times the ESR target.
                    if (CapCalcHF_SelectionDataTable.Rows.Count == 0)
                    {
                        StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);
                        StandardSizeValue = DesignCalculations.FindStandardValueCapacitor(StandardSizeValue, StandardValueOptions.FindLarger);    // Select next higher value because tolerance
                        if (StandardSizeValue > InputCapacitorSocket.Target.ValueMax)
                        {
                            StandardSizeValue = InputCapacitorSocket.Target.ValueMax;
                        }


                        CapCalcHF_SelectionDataTable = InputCapAdapter.GetDataBySelectCapacitorOutput((decimal?)StandardSizeValue,
                                                                    (decimal?)InputCapacitorSocket.Target.ValueMin,
                                                                    (int?)InputCapacitorSocket.Target.TargetType,
                                                                    (decimal?)VinCapRatingMax,
                                                                    (decimal?)(InputCapacitorSocket.Target.CurrentRmsMax / InputCapacitorSocket.Target.QtyMax),
                                                                    (decimal?)0,
                                                                    (decimal?)(InputCapacitorSocket.Target.ResistanceMax * 20),
                                                                    null,
                                                                    null,
                                                                    null);
                        // All four passes came up empty, so the method fails. The message quotes
                        // the final search window: ValueMin up to the last upper bound, the 20x
                        // ESR limit, and the voltage rating. The socket's Component is not touched
                        // on this path.
                        if (CapCalcHF_SelectionDataTable.Rows.Count == 0)
                        {
                            OperationResult SelectResult = new OperationResult(false, "No capacitors found in the database that have the following parameters:");
                            SelectResult.AddToUserMessage(string.Format("{0} <=Value<= {1}, ESR<= {2}, and Voltage Rating >= {3}.",
                                                                         EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(InputCapacitorSocket.Target.ValueMin.ToString(CultureInfo.InvariantCulture), ElementTypes.CapCeramic),
                                                                         EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(StandardSizeValue.ToString(CultureInfo.InvariantCulture), ElementTypes.CapCeramic),
                                                                         EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(Convert.ToString(InputCapacitorSocket.Target.ResistanceMax * 20), ElectricalUnitTypes.Ohms),
                                                                         EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(VinCapRatingMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts)));
                            return SelectResult;
                        }
                    }
                }
            }

            // Success here only means rows were found. It is set back to false below if no
            // candidate meets the ripple limit, and the row-count message stays in either case.
            OperationResult Result = new OperationResult(true, CapCalcHF_SelectionDataTable.Rows.Count + " capacitors found in the database.");

            // Sort by the user option in spec
            if (_DesignSpecToUse.DesignPriority == DesignPriorities.Size)
            {
                // Size priority ranks the smallest package first, then the lowest ESR; part number
                // is the last key, so equal rows always come out in the same order.
                CapCalcHF_SelectionDataTable.DefaultView.Sort = "PackageArea,CapacitorMaxESR,ElementPartNumber";
            }
            else if (_DesignSpecToUse.DesignPriority == DesignPriorities.Cost)
            {
                // Cost priority and every other priority share one order: lowest ESR first, then
                // package area, then part number.
                CapCalcHF_SelectionDataTable.DefaultView.Sort = "CapacitorMaxESR,PackageArea,ElementPartNumber";
            }
            else
            {
                CapCalcHF_SelectionDataTable.DefaultView.Sort = "CapacitorMaxESR,PackageArea,ElementPartNumber";
            }

            
            Guid SelectedGUID = (Guid)CapCalcHF_SelectionDataTable.DefaultView[0][CapCalcHF_SelectionDataTable.GUIDColumn.ColumnName];

            Capacitor customCapacitor;
            double VinRippleMaximum;
            // Rows.Count bounds the loop while DefaultView supplies the rows. No RowFilter is set,
            // so both hold the same rows, and the view index follows the sort chosen above.
            for (int i = 0; i < CapCalcHF_SelectionDataTable.Rows.Count; i++)
            {
                SelectedGUID = (Guid)CapCalcHF_SelectionDataTable.DefaultView[i][CapCalcHF_SelectionDataTable.GUIDColumn.ColumnName];

                // Create a custom capacitor object
                customCapacitor = new Capacitor();
                // Builds the part from the row's GUID and gives it the socket's QtyMax, the same
                // count the per-part current limit was divided by.
                customCapacitor.PopulateFromElementID(SelectedGUID);
                customCapacitor.Quantity = InputCapacitorSocket.Target.QtyMax;

                // Reccord the element to the socket
                InputCapacitorSocket.Component = customCapacitor;

                // The socket already holds this candidate when the argument-less ripple analysis
                // runs.
                VinRippleMaximum = AnalysisCalculateVinRippleMax();
                // The ripple must be strictly below the limit taken from _DesignSpecToUse, not
                // theInputSpec. If they are equal, the next, less preferred candidate is tried. A
                // passing part stays in the socket when the method returns.
                if (VinRippleMaximum < _DesignSpecToUse.GetChannel(ChannelNum).VinRipple)
                {
                    Result.AddToUserMessage(customCapacitor.PartNumber + " selected.");
                    return Result;
                }
            }

            // No candidate met the ripple limit. The socket is left holding the last part tried,
            // and the result carries only the row-count message.
            Result.Success = false;
            return Result;
        }
        #endregion

        #region Compensation Components Selection (SelectCompensationComponents)

        /// <summary>
        /// Calculates the compensation block component values but does not actually select the components.
        /// Virtual so that derivative classes can either extend on this base implementation, or totally override it
        /// </summary>
        protected virtual OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
            DesignInputChannel channel = theInputsSpec.GetChannel(ChannelNum);

            OperationResult opResult;

            //====================================================
            // Compensation
            //====================================================

            double CapacitorCompensationMaxVoltageRequired = channel.VoRipple / 2 + channel.Vout;
            // Compensation capacitors must withstand the output plus half its ripple. Vout 3.3 V
            // with 50 mV ripple needs 3.325 V, and FindReasonableVoltageRatingForVoltage turns
            // that into the rating target shared by C6, C7 and C8.
            double CapacitorCompensationMaxVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(CapacitorCompensationMaxVoltageRequired);

            // The calculator for this controller type and channel computes the network values. A
            // failed calculation is returned unchanged, and no socket is written.
            GainPhaseCalculator gainPhaseInstance = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);
            opResult = gainPhaseInstance.CalcType3CompensationValuesForNewDesign();
            if (opResult.Success == false)
            {
                return opResult;
            }

            // Each computed value is rounded to the closest standard value, not upward, and stored
            // only as ValueMax; ValueMin is not set here. Both resistors also get a 1/16 W rating
            // target.
            double R3 = DesignCalculations.FindStandardValueResistor(gainPhaseInstance.R3, StandardValueOptions.FindClosest);

            // These sockets are used without null checks, so the channel must define the R3, R5,
            // C6, C7 and C8 roles.
            Socket CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            CurrentSocket.Target.ValueMax = R3;
            CurrentSocket.Target.WattageRatingTarget = Resistor.SixteenthWatt;

            double R5 = DesignCalculations.FindStandardValueResistor(gainPhaseInstance.R5, StandardValueOptions.FindClosest);

            CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
            CurrentSocket.Target.ValueMax = R5;
            CurrentSocket.Target.WattageRatingTarget = Resistor.SixteenthWatt;

            double C6 = DesignCalculations.FindStandardValueCapacitor(gainPhaseInstance.C6, StandardValueOptions.FindClosest); ;

            CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            CurrentSocket.Target.ValueMax = C6;
            CurrentSocket.Target.VoltageMax = CapacitorCompensationMaxVoltageRequired;
            CurrentSocket.Target.VoltageRatingTarget = CapacitorCompensationMaxVoltageRating;

            double C7 = DesignCalculations.FindStandardValueCapacitor(gainPhaseInstance.C7, StandardValueOptions.FindClosest); ;
            CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            CurrentSocket.Target.ValueMax = C7;
            CurrentSocket.Target.VoltageMax = CapacitorCompensationMaxVoltageRequired;
            CurrentSocket.Target.VoltageRatingTarget = CapacitorCompensationMaxVoltageRating;

            // SelectCompensationComponents reads this ValueMax: zero there means an empty element
            // is placed instead of a searched part.
            double C8 = DesignCalculations.FindStandardValueCapacitor(gainPhaseInstance.C8, StandardValueOptions.FindClosest);
            CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
            CurrentSocket.Target.ValueMax = C8;
            CurrentSocket.Target.VoltageMax = CapacitorCompensationMaxVoltageRequired;
            CurrentSocket.Target.VoltageRatingTarget = CapacitorCompensationMaxVoltageRating;

            OperationResult compResult = new OperationResult(true, "\nCompensation calculation complete.");
            return compResult;

        }
        /// <summary>
        /// Intelligent selection of the R2 resistor used with some controllers for a variable or fixed-divider output-voltage.
        /// The R2 resistor can also be empty if a controller allows it.
        /// Virtual so that derivative classes can either extend or totally override this implementation if it doesn't match their needs
        /// </summary>
        protected virtual OperationResult SelectResistorForDividerBottom(int ChannelNum, DesignInput theInputSpec)
        {
            // Starts as success. When the generic selection of the bottom divider works, this
            // result is returned as it is, and selectResult's own messages are not carried over.
            OperationResult compResult = new OperationResult(true, "Compensation components selection started.");
            // Select bottom divider for variable voltage

            OperationResult selectResult;
            selectResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (!selectResult.Success)
            {
                // the element couldn't be selected from the database
                OperationResult updateResult;
                // Vout must be within 1 % of Vref, bounds excluded: for Vref 0.8 V it must lie
                // strictly between 0.792 V and 0.808 V. In that case the output needs no bottom
                // divider, and the empty resistor element takes the R2 role.
                if (theInputSpec.GetChannel(ChannelNum).Vout > _Controller.Vref * 0.99 &&
                    theInputSpec.GetChannel(ChannelNum).Vout < _Controller.Vref * 1.01)
                {
                    // the vout is close enough to the reference 
                    // we are choosing to eliminate the R2 resistor altogether
                    Resistor EmptyResistor = new Resistor();
                    EmptyResistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                    updateResult = UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, EmptyResistor);
                    // A failed update only adds its message; compResult keeps Success true.
                    if (!updateResult.Success)
                    {
                        compResult.AddToUserMessage(updateResult.UserMessage);
                    }
                    compResult.AddToUserMessage("Vout = Vref - No bottom divider needed");
                }
                else
                {
                    // Vout is adequately different than Vref
                    compResult.AddToUserMessage("Couldn't select an R2 resistor from the database.");
                    // Outside the window the selection failure is merged into compResult, and
                    // SelectCompensationComponents checks Success on what comes back.
                    compResult = compResult + selectResult;
                }

            }
            return compResult;
        }
        /// <summary>
        /// Calls the intelligent capacitor and resistor component selector to select each of the
        /// resistor and capacitor roles in the compensation block.
        /// Virtual so that derivative classes can either extend or totally override this.
        /// </summary>
        protected virtual OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Parts are selected in a fixed order: R1, R2, R3, R5, C6, C7, C8. The first failure
            // returns at once, leaving earlier selections in place and later roles untouched.
            OperationResult compResult = new OperationResult(true, "Compensation components selection started.");
            OperationResult selectResult;

            //==== Start Resistors ====

            // Select top divider
            selectResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompTopDivider);
            if (!selectResult.Success)
            {
                compResult.AddToUserMessage("Couldn't select and R1 resistor from the database.");
                // The role-specific message is added first, then the underlying failure is merged
                // in with the + operator.
                compResult = compResult + selectResult;
                return compResult; ;
            }


            // Select bottom divider for variable voltage
            selectResult = SelectResistorForDividerBottom(ChannelNum, theInputSpec);
            if (!selectResult.Success)
            {
                // This result is passed back directly, because SelectResistorForDividerBottom
                // already composes its own messages.
                return selectResult;
            }

            // Select R3
            selectResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompR3);
            if (!selectResult.Success)
            {
                compResult.AddToUserMessage("Couldn't select R3 resistor from the database.");
                compResult = compResult + selectResult;
                return compResult;
            }

            // Select R5
            selectResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompR5);
            if (!selectResult.Success)
            {
                compResult.AddToUserMessage("Couldn't select R5 resistor from the database.");
                compResult = compResult + selectResult;
                return compResult;
            }
            //==== End Resistors ====

            //==== Start Capacitors ====
            // Select C6
            selectResult = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorCompC6);
            if (!selectResult.Success)
            {
                compResult.AddToUserMessage("Couldn't select C6 resistor from the database.");
                compResult = compResult + selectResult;
                return compResult;
            }

            // Select C7
            selectResult = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorCompC7);
            if (!selectResult.Success)
            {
                compResult.AddToUserMessage("Couldn't select C7 resistor from the database.");
                compResult = compResult + selectResult;
                return compResult;
            }


            // Select C8
            Socket ComponentSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);

            // A channel without a C8 role skips it entirely. A ValueMax of zero places the empty
            // capacitor, and that call's result is not checked.
            if (ComponentSocket != null)
            {
                if (ComponentSocket.Target.ValueMax == 0)
                {
                    // the target says to select an empty element for this capacitor
                    SelectEmptyCapacitorForRole(ChannelNum, ElementRoles.CapacitorCompC8);
                }
                else
                {
                    selectResult = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorCompC8);
                    if (!selectResult.Success)
                    {
                        compResult.AddToUserMessage("Couldn't select C8 capacitor from the database.");
                        compResult = compResult + selectResult;
                        return compResult;
                    }

                }
            }

            compResult.AddToUserMessage("Compensation components selected.");
            return compResult;
        }
        #endregion Compensation Components Selection(SelectCompensationComponents)

        #region Decoupling Capacitor (Decouple)
        /// <summary>
        /// -Decoupling capacitor method virtual.
        /// </summary>
        protected virtual OperationResult Decouple(int ChannelNum)
        {
            // The base design has no decoupling rule and always reports failure; designs that need
            // decoupling override this method.
            OperationResult theResult = new OperationResult(false,
                "\nThis Type of Design has no standard Decouple Implementation.");
            return theResult;
        }
        #endregion Decoupling Capacitor (Decouple)

        #region Timing Resistor (RT)
        protected virtual OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            // The Timing Resistor is not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            // A channel without this socket is accepted, and the method still returns success
            // either way.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }

            return new OperationResult(true, "No timing-resistor needed.");
        }
        protected virtual OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            // Uses the same generic resistor search as the other single-resistor roles.
            return SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorTiming);
        }
        #endregion Timing Resistor Resistor ()

        #region SYNC Resistor (RSYNC)
        protected virtual OperationResult CalculateResistorSpecForSyncResistor(int ChannelNum)
        {
            // The SYNC Resistor is not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorSYNC);
            // As with the timing resistor, a missing socket is accepted and success is returned.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }


            return new OperationResult(true, "No sync resistor needed.");

        }
        protected virtual OperationResult SelectResistorForSyncResistor(int ChannelNum)
        {
            return SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorSYNC);
        }
        #endregion SYNC Resistor (RSYNC)

        #region Snubber RC-Network (RSnubber + CSnubber)
        protected virtual OperationResult CalculateSpecForSnubberRCCircuit(int ChannelNum, bool Enable)
        {
            // The Snubber Resistor and capacitor are not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorSnubber);
            // Enable sets IsNeeded on the snubber resistor and the snubber capacitor together;
            // either socket may be absent.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = Enable;
            }


            theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSnubber);
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = Enable;
            }



            return new OperationResult(true, "No snubber RC-circuit needed.");

        }
        protected virtual OperationResult SelectSnubberRCCircuit(int ChannelNum)
        {
            OperationResult SelectOpresult = new OperationResult();
            SelectOpresult = new OperationResult();
            // Select the rows from the parts database

            OperationResult selectresult = new OperationResult();
            // The resistor is chosen first, then the capacitor. A failure stops the method, adding
            // a role message before merging the underlying result.
            selectresult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorSnubber);

            if (!selectresult.Success)
            {
                SelectOpresult.AddToUserMessage("Couldn't select snubber resistor from the database.");
                SelectOpresult = SelectOpresult + selectresult;
                return SelectOpresult;
            }

            selectresult = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorSnubber);

            if (!selectresult.Success)
            {
                SelectOpresult.AddToUserMessage("Couldn't select snubber capacitor from the database.");
                SelectOpresult = SelectOpresult + selectresult;
                return SelectOpresult;
            }

            // On success a fresh result replaces the accumulated one, so the messages from both
            // selections are dropped.
            SelectOpresult = new OperationResult(true, "Successfully selected RC-circuit componenets.");

            return SelectOpresult;
        }
        #endregion Snubber RC-Network (RSnubber + CSnubber)

        #region Current Limit Resistor (RCL)
        protected virtual OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            // The Current limit resistor is not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit);
            // A missing current-limit socket is accepted; success is returned either way.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }

            return new OperationResult(true, "No current-limit resistor needed.");
        }

        protected virtual OperationResult SelectResistorForCurrentLimitResistor(int ChannelNum)
        {
            return SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCurrentLimit);
        }
        #endregion Current Limit Resistor (RCL)

        #region Slow Start Resistor (SS+RSS)
        protected virtual OperationResult SelectSlowStartComponents(int ChannelNum)
        {
            // Select the rows from the parts database

            OperationResult selectresult = new OperationResult();
            // Choose SS cap

            selectresult = SelectCapacitorGenericForRole(ChannelNum, ElementRoles.CapacitorSlowStart);

            // The capacitor is chosen before the resistor. A failure returns a new result that
            // does not carry the underlying selection's messages.
            if (!selectresult.Success)
            {
                return new OperationResult(false, "Slow-start capacitor could not be selected.");
            }



            // Choose SS Resistor
            OperationResult resistorResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorSlowStart);

            if (!resistorResult.Success)
            {
                return new OperationResult(false, "Slow-start resistor could not be selected.");
            }

            // On success the summary carries the messages from both selections, capacitor first.
            OperationResult Result = new OperationResult(true, "Slow-start componenets selected.");
            Result.AddToUserMessage(selectresult.UserMessage);
            Result.AddToUserMessage(resistorResult.UserMessage);
            return Result;
        }
        #endregion Slow Start Resistor

        #region Slow Start Resistor (RCSCALE)
        protected virtual OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // The Slow-start resistor is not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // Clears IsNeeded on both slow-start sockets, capacitor and resistor, skipping any
            // that are missing.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }

            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorSlowStart);
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }


            return new OperationResult(true, "No slow-start components needed.");

        }

        #endregion

        #region UVLO Resistors (RUVLO 1 and 2)
        protected virtual OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            // The UVLO resistors are not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider);
            // Clears IsNeeded on both UVLO divider sockets, skipping any that are missing.
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }

            theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider);
            if (theSocket != null)
            {
                theSocket.Target.IsNeeded = false;
            }


            return new OperationResult(true, "No UVLO components needed.");

        }


        #endregion

        #region RCS


        protected virtual OperationResult CalculateSpecForResistorCurrentSense(int ChannelNum)
        {
            // The current sense resistor is not in every calcualtion - so it is false by default
            // But if we can calculate it specifically - then we'll mark it as true

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentSense);

            // A missing current-sense socket is accepted, and success is still returned.
            if (theSocket != null)
            {

                theSocket.Target.IsNeeded = false;
            }
            return new OperationResult(true, "No external current sense resistor needed.");

        }

        protected virtual OperationResult SelectResistorCurrentSense(int ChannelNum)
        {
            OperationResult SelectResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCurrentSense);

            // On failure the generic result is replaced by a short message, so its details are
            // lost. On success the generic result is returned unchanged.
            if (!SelectResult.Success)
            {
                return new OperationResult(false, "Current sense resistor could not be selected.");
            }
            return SelectResult;
        }

        #endregion

        #region Spec Select Routines
        protected virtual OperationResult SelectUVLOComponents(int ChannelNum)
        {

            // Select the rows from the parts database

            OperationResult selectresult = new OperationResult();
            // Choose Top divider resistor
            selectresult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorUVLOTopDivider);

            // The top resistor is chosen first, then the bottom one, with the same message
            // handling as SelectSlowStartComponents.
            if (!selectresult.Success)
            {
                return new OperationResult(false, "UVLO top divider resistor could not be selected.");
            }

            // Choose Bottom divider resistor
            OperationResult bottomResult = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorUVLOBotDivider);

            if (!bottomResult.Success)
            {
                return new OperationResult(false, "UVLO bottom divider resistor could not be selected.");
            }

            OperationResult Result = new OperationResult(true, "UVLO componenets selected.");
            Result.AddToUserMessage(selectresult.UserMessage);
            Result.AddToUserMessage(bottomResult.UserMessage);
            return Result;
        }
        #endregion Spec Select Routines

        #region Calculation Routines

        /// <summary>
        /// Prepares the per-channel basics that later selections rely on. These are the switching
        /// mode, the adjusted switching frequency, crossover and LC targets, minimum, maximum and
        /// nominal switching frequency, FET gate voltages, and the bulk output capacitor type. Each
        /// step writes shared state in _DesignCalcs, the channel calculation or sockets, and the
        /// first failure returns before the remaining values are set.
        /// </summary>
        protected virtual OperationResult PreCalculate_Basic_Design_Information_For_Part_Selection(DesignInput theInputSpec, int ChannelNum)
        {
            double resultValue;

            DesignInput inputSpec = theInputSpec;
            DesignInputChannel channel = inputSpec.GetChannel(ChannelNum);

            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);


            // Check controller supports only SS Switching
            if (_Controller.SychronousSwitchingSupport == true && _Controller.NonSynchronousSwitchingSupport == false)
            {
                // Controller support decides first: a controller that supports only synchronous
                // switching forces synchronous mode, and one that supports only non-synchronous
                // forces non-synchronous. When it supports both, or neither, the spec's
                // SynchronousSwitchingOnly flag chooses.
                _DesignCalcs.SetSynchronousSwitch(true);
            }
            // Check controller supports only NSS Switching
            else if (_Controller.SychronousSwitchingSupport == false && _Controller.NonSynchronousSwitchingSupport == true)
            {
                _DesignCalcs.SetSynchronousSwitch(false);
            }
            // Check designspec prefers SS
            else if (_DesignSpecToUse.SynchronousSwitchingOnly == true)
            {
                _DesignCalcs.SetSynchronousSwitch(true);
            }

            // Choose NSS Switching
            else
            {
                _DesignCalcs.SetSynchronousSwitch(false);
            }


            // Frequency adjustment runs before the crossover target, which is computed from the
            // input spec's switching frequency.
            FrequencyAdjustment.AdjustSwitchingFrequency(_DesignSpecToUse, ChannelNum, _DesignSpecDefaults);

            calculation.FreqCrossOverTarget = CalculateFrequencyCrossOverTarget(inputSpec.FrequencySwitching);


            //The Calculate frequency target is the approximate stearing point for 
            //choosing compensation parts.
            calculation.FreqLCTarget = CalculateFrequencyLCTarget(ChannelNum);

            // Analysis Calculate freqswitchingmin
            resultValue = AnalysisCalculateFreqSwitchingMin();
            // Each frequency analysis signals failure with exactly -1; any other value, zero
            // included, is stored.
            if (resultValue == (double)-1)
            {
                return new OperationResult(false, "Failed to calculate a minimum switching frequency.  Either a bad default switching freq or a bad freq tolerance (should be between 0.01 and 0.9)");
            }
            _DesignCalcs.FrequencySwitchingMin = resultValue;

            // Analysis Calculate freqswitchingmax
            resultValue = AnalysisCalculateFreqSwitchingMax();
            if (resultValue == -1)
            {
                return new OperationResult(false, "Failed to calculate a maximum switching frequency.  Either a bad default switching freq or a bad freq tolerance (should be between 0.01 and 0.9)");
            }

            _DesignCalcs.FrequencySwitchingMax = resultValue;

            resultValue = AnalysisCalculateFreqSwitchingNom();
            if (resultValue == -1)
            {
                return new OperationResult(false, "Failed to calculate a nominal switching frequency.  Either a bad default switching freq or a bad freq tolerance (should be between 0.01 and 0.9)");
            }
            _DesignCalcs.FrequencySwitchingNom = resultValue;

            // Calculate gate voltages
            Socket FETSocket;
            // The high-side gate voltage is computed at both input extremes and stored in the
            // socket's VinMax and VinMin records; a channel without a high-side FET skips this.
            FETSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);

            if (!(FETSocket == null))
            {
                resultValue = GateVoltageBehaviorHighSide.CaclulateGateVoltage(channel.VinMax);
                if (resultValue == -1)
                {
                    return new OperationResult(false, "Gate voltage calculation for high-side FET failed");
                }
                FETSocket.ActualCalulatedWithVinMax.GateVoltage = resultValue;

                resultValue = GateVoltageBehaviorHighSide.CaclulateGateVoltage(channel.VinMin);
                if (resultValue == -1)
                {
                    return new OperationResult(false, "Gate voltage calculation for high-side FET failed");
                }
                FETSocket.ActualCalulatedWithVinMin.GateVoltage = resultValue;
            }

            // The low-side FET is handled only in synchronous mode, so this check depends on the
            // mode chosen at the top of the method.
            if (_DesignCalcs.IsSynchronous == true)
            {
                FETSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);

                if (!(FETSocket == null))
                {
                    resultValue = GateVoltageBehaviorLowSide.CaclulateGateVoltage(channel.VinMax);
                    if (resultValue == -1)
                    {
                        return new OperationResult(false, "Gate voltage calculation for low-side FET failed");
                    }
                    FETSocket.ActualCalulatedWithVinMax.GateVoltage = resultValue;

                    resultValue = GateVoltageBehaviorLowSide.CaclulateGateVoltage(channel.VinMin);
                    if (resultValue == -1)
                    {
                        return new OperationResult(false, "Gate voltage calculation for low-side FET failed");
                    }
                    FETSocket.ActualCalulatedWithVinMin.GateVoltage = resultValue;
                }
            }

            // The bulk output capacitor socket is used without a null check, so it must exist; its
            // target type comes from the spec's OutputCapacitorTypes.
            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.TargetType = _DesignSpecToUse.OutputCapacitorTypes;

            OperationResult opResult = new OperationResult(true, "Successfully precalculated basic design information.");


            return opResult;
        }

        public void WhatIfAnalysisForceUpdateDesignCalculations(int ChannelNum)
        {
            // Public entry that reruns Update_Basic_Design_Calculations for one channel with its
            // flags fixed to false and true.
            Update_Basic_Design_Calculations(ChannelNum, false, true);
        }

        protected virtual OperationResult CheckDutyCycleMax(int ChannelNum)
        {
            OperationResult CheckDutyCycleMaxResult;
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            // ' Make sure max duty cycle hasn't exceeded the maximum!
            if (calculation.DutyCycleMax > _Controller.DutyCycleMax)
            {
                CheckDutyCycleMaxResult = new OperationResult(false,
                    "Failed because duty cycle max exceeds device spec.");
            }
            else
            {
                CheckDutyCycleMaxResult = new OperationResult(true, "Duty cycle max check successful.");
            }
            return CheckDutyCycleMaxResult;

        }

        protected virtual OperationResult CheckDutyCycleMin(int ChannelNum)
        {
            OperationResult CheckDutyCycleMinResult;
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);

            // Fails only when the minimum duty cycle is strictly below the controller's floor;
            // equality passes.
            if (calculation.DutyCycleMin < _Controller.DutyCycleMin)
            {
                CheckDutyCycleMinResult = new OperationResult(false,
                    "Failed because the duty cycle is less than the device spec.");
            }
            else
            {
                CheckDutyCycleMinResult = new OperationResult(true, "Duty cycle min check successful.");
            }
            return CheckDutyCycleMinResult;
        }

        protected virtual OperationResult CheckOnTimeMin(int ChannelNum)
        {
            OperationResult CheckOnTimeMinResult;
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);


            // Unlike the duty-cycle checks, equality fails here: an on-time equal to the
            // controller's minimum controllable on-time is rejected, so it must be strictly
            // longer.
            if (calculation.OnTimeMin <= _Controller.MinimumControllableOnTime)
            {
                CheckOnTimeMinResult = new OperationResult(false,
                    "Failed because ontime is less than the device spec.");
            }
            else
            {
                CheckOnTimeMinResult = new OperationResult(true, "OnTime min check successful.");
            }
            return CheckOnTimeMinResult;

        }
        #endregion Calculation Routines


        /// <summary>
        /// Attempts to decide whether the R2 divider is the top resistor or the bottom resistor
        /// This logic is a little threadbare and only returns the Socket position Default or 0 if there is 
        /// Another socket populated at the top or the bottom.
        /// </summary>
        public void GetVariableVoltageDividerPositionByChannel(int ChannelNum, out int Position)
        {

            Socket CurrentSocket;
            // Reports the divider socket opposite the one with a default: a top default selects
            // the bottom socket, otherwise a bottom default selects the top socket. With both
            // defaults set, the top default wins; with neither, the method throws.
            if (ResistorDividerTopValueDefault != null)
            {
                CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            }
            else if (ResistorDividerBotValueDefault != null)
            {
                CurrentSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
            }
            else
            {
                throw new System.Exception("Error: GetVariableVoltageDividerPositionByChannel, " +
                    "either the top or bottom divider resistors must have a default value assigned.");
            }


            // A channel without that role yields -1 rather than an exception.
            if (CurrentSocket != null)
            {
                Position = CurrentSocket.Position;
            }
            else
            {
                Position = -1;
            }
        }

        #endregion Methods

    }
}
