/*
 * Runs the per-channel electrical analysis of a converter design. It first checks that an inductor
 * is chosen and updates the voltage calculations. It then seeds junction temperatures, adjusts the
 * switching frequency, and repeats the Rdson, minimum-Vin, duty-cycle, RMS and loss updates for up
 * to three passes. Unless the call is one of many during efficiency analysis, it derives on-times
 * and checks duty cycle, on-time, junction temperatures, loop margins and BOM parts, collecting
 * the results in the shared _DesignMessages list, which a saved design sorts and may write to the
 * database. A DEBUG-only helper traces the per-part values kept in the channel sockets.
 */
using System;
using System.Globalization;
using System.Diagnostics;

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using System.Web;

using MelviDor.PartsLibrary.Elements;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.BehaviorDebug;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        #region Calculations
        
        /// <summary>
        /// Returns failure at the first failing stage, but only after earlier stages have already
        /// written their results into the channel's sockets and calculation object, so a failed
        /// call can leave partial values behind. ChannelNum selects the channel for every socket
        /// and calculation lookup. UpdateDatabase only matters for a design that has a DesignID.
        /// AnalyzingMultipleTimes suppresses the whole message, loop, stress and save section and
        /// is passed on to the RMS update.
        /// </summary>
        private OperationResult Update_Basic_Design_Calculations(int ChannelNum, bool UpdateDatabase, bool AnalyzingMultipleTimes)
        {
            // Make sure a valid inductor has been selected
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor) == null)
                return new OperationResult(false, "Failed to update design calcs because no inductor has been chosen");

            // Since inductor has been selected, update the Vin-Vout calculations
            OperationResult result = UpdateVoltageCalculations(ChannelNum);
            // Nothing below runs without valid voltage results, because every later stage works
            // from them.
            if (!result.Success)
                return result;

            // Every pass-element role starts from the same temperature of 25, the scale on which
            // the messages below use ˚C. This seed is written before the first Rdson update in the
            // loop reads the parts' state.
            double Average_Junction_Temp = 25;
            // Seeded for each of the three roles even when that socket has no part; what the
            // setter does with an empty socket is up to it.
            SetInitialJunctionTemperatureByRole(ChannelNum, ElementRoles.MosFETHighSide, Average_Junction_Temp);
            SetInitialJunctionTemperatureByRole(ChannelNum, ElementRoles.MosFETLowSide, Average_Junction_Temp);
            // The diode is seeded alongside both MOSFETs, so the first pass has a starting
            // temperature whichever rectification the design uses.
            SetInitialJunctionTemperatureByRole(ChannelNum, ElementRoles.DiodeRectifier, Average_Junction_Temp);

            //DUMMY added for loss calculation accuracy. 
            FrequencyAdjustment.AdjustSwitchingFrequency(_DesignSpecToUse, ChannelNum, _DesignSpecDefaults);

            // Iterate a few times to get the loss and temperature as close as possible
            for (int Pass = 0; Pass <= 2; Pass++)
            {
                // Each pass starts with this update, so whatever the previous pass's loss and
                // junction-temperature stage stored is what this one sees. Pass runs 0, 1, 2,
                // giving at most three passes.
                result = UpdateRdsonAndVoltageDropOnPassElements(ChannelNum);
                // A failure on any pass aborts the whole method, not just the loop.
                if (!result.Success)
                    return result;

                // The socket itself is taken as present; only its Component may be null here.
                Socket mosfetHighSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
                // When there is no high-side part, pass 0 still runs to completion and the loop
                // exits at the top of pass 1. The break leaves the loop without failing, so the
                // method goes on to the message section and can still return success.
                if (mosfetHighSide.Component == null && Pass > 0)//Only quit when second time. Pass starts with 0. 
                    break;

                // The minimum-Vin check runs inside the loop, on the Rdson and voltage drops just
                // updated.
                OperationResult result2 = CheckMinimumVin(ChannelNum);
                if (!result2.Success)
                {
                    //add an user made design message. 
                    _DesignMessages.Add(new DesignMessage("Design will not meet minimum Vin specification." + result2.UserMessage, DesignMessage.DesignMessageTypes.Error, DesignMessage.DesignMesssageCategory.InputCheck, ChannelNum)); 

                    // The Error message above is added even when AnalyzingMultipleTimes is true,
                    // because it sits before the guard that suppresses messages. The returned
                    // result carries only the check's own text, without the prefix.
                    return new OperationResult(false, result2.UserMessage);
                }

                // Runs after the minimum-Vin check, so duty cycle and ripple current are only
                // recomputed once that check passes on this pass.
                result = UpdateDutyCycleAndIlpp(ChannelNum);
                if (!result.Success)
                    return result;

                // AnalyzingMultipleTimes is forwarded here, the one loop stage that receives it.
                result = UpdateRMSCalculations(ChannelNum, AnalyzingMultipleTimes);
                if (!result.Success)
                    return result;

                // Last stage of a pass; its results are what the next pass's Rdson update starts
                // from, per the loop's intent of converging loss and temperature.
                result = UpdateLossesAndJunctionTemperatures(ChannelNum);
                if (!result.Success)
                    return result;
            }

            //-----------------------------------------------------------
            // Design messages should only be created if this isn't being performed multiple times
            // during efficiency analysis
            //-----------------------------------------------------------
            if (!AnalyzingMultipleTimes)
            {
                // Notify if the design will meet the minimum specifications
                if (!CheckDutyCycleMax(ChannelNum).Success)
                {
                    // DutyCycleMax is stored as a fraction and shown as a percentage with one
                    // decimal: 0.923 prints as "92.3%".
                    _DesignMessages.Add(new DesignMessage(
                        string.Format("Maximum duty cycle ({0:F1}%) is too high for the device. This design will not work at minimum Vin.",
                            (Channels.getCalculation(ChannelNum).DutyCycleMax) * 100),
                        DesignMessage.DesignMessageTypes.Error,
                        DesignMessage.DesignMesssageCategory.DutyCycle,
                        ChannelNum));
                }

                // Read after the loop, so the duty cycles used here are those from the last
                // completed pass.
                DesignChannelCalculation cDesignCalc = Channels.getCalculation(ChannelNum);

                // Nominal on-time uses the midpoint duty cycle and the nominal frequency: with
                // DutyCycleMin 0.2 and DutyCycleMax 0.6 it is computed from 0.4. The longest case
                // pairs the largest duty cycle with the lowest frequency, and the shortest pairs
                // the smallest duty cycle with the highest frequency.
                cDesignCalc.OnTime = CalculateOnTime((cDesignCalc.DutyCycleMin + cDesignCalc.DutyCycleMax) / 2, _DesignSpecToUse.FrequencySwitching);
                // Frequency limits come from _DesignCalcs, unlike the nominal value, which comes
                // from the design spec.
                cDesignCalc.OnTimeMax = CalculateOnTime(cDesignCalc.DutyCycleMax, _DesignCalcs.FrequencySwitchingMin);
                // Must be set before the pulse-skipping check, whose message prints OnTimeMin.
                cDesignCalc.OnTimeMin = CalculateOnTime(cDesignCalc.DutyCycleMin, _DesignCalcs.FrequencySwitchingMax);

                // Notify if the design may result in pulse skipping                
                if (_Controller.ControlMethod != ControlMethods.Hysteretic && !CheckOnTimeMin(ChannelNum).Success)
                {
                    // Create a generalized design message that is constructed from the constituant parts
                    string temp_warning1 = string.Format("Calculated On-Time {0} is below the 'Minimum Controllable On-Time'",
                        Formatter.ConvertToUserFriendlyValue(cDesignCalc.OnTimeMin.ToString(CultureInfo.InvariantCulture),
                        ElectricalUnitTypes.Seconds));
                    // Both times are formatted with the invariant culture before being converted
                    // to a friendly unit string, so the decimal separator does not depend on the
                    // machine's locale.
                    string temp_warning2 = string.Format(" of the device ({0}) in the datasheet. Use the 'output' tab in the analysis ",
                        Formatter.ConvertToUserFriendlyValue(_Controller.MinimumControllableOnTime.ToString(CultureInfo.InvariantCulture),
                        ElectricalUnitTypes.Seconds));
                    // The four parts are concatenated without separators, so each piece carries
                    // its own leading or trailing spaces.
                    string temp_warning3 = "section to view On-Time calculations.  Calculated on-time below the minimum on-time may result in pulse skipping. " +
                        "This may or may not be acceptable in your application.  ";

                    // Add topology specific tips to the warning
                    string temp_warning4 = "";
                    // The tip is chosen by the runtime subclass of this design object; any
                    // topology other than boost or buck gets no tip.
                    if (this is DesignBoost)
                    {
                        // Boost-specific advice appended to the pulse-skipping message.
                        temp_warning4 = "For a BOOST converter, minimum on-time " +
                            "can be increased by increasing the minimum input voltage or reducing the " +
                            "switching frequency.  Since a BOOST converter has a conduction path through " +
                            "the power-stage diode, the Output Voltage will track the input voltage – Vfd " +
                            "of the diode for input voltage below the minimum duty cycle.";
                    }
                    else if (this is DesignBuck)
                    {
                        // Buck-specific advice appended to the pulse-skipping message.
                        temp_warning4 = "For a BUCK converter, minimum on-time can " +
                            "be increased by reducing the maximum input voltage or the switching frequency.";
                    }

                    // Raised as Info, not Error, because pulse skipping may be acceptable to the
                    // user.
                    DesignMessage message = new DesignMessage(temp_warning1 +
                                                              temp_warning2 +
                                                              temp_warning3 +
                                                              temp_warning4,
                                                              DesignMessage.DesignMessageTypes.Info,
                                                              DesignMessage.DesignMesssageCategory.DutyCycle,
                        ChannelNum);
                    // Only reached for controllers that are not hysteretic and whose on-time check
                    // failed.
                    _DesignMessages.Add(message);
                }

                // Notify if high-side mosfet is running too hot
                string temp_warning = "This is based on EVTARIX standards for board layout.  Additional heat sinking and forced air may be used to reduce junction temperatures.";
                // The socket is fetched before the component test; the temperatures are only read
                // when a non-empty part is present.
                Socket mosfetHighSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide) != null && !Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide).isEmpty())
                {
                    // Takes the hotter of the two input-voltage corners, so the check covers the
                    // worst case.
                    double MaxJunctionTemp = DesignCalculations.GetLarger(mosfetHighSide.ActualCalulatedWithVinMax.JunctionTemperature, mosfetHighSide.ActualCalulatedWithVinMin.JunctionTemperature);
                    // Two tiers: above the limit gives Info with heat-sinking advice, and above
                    // 1.169 times the limit adds a Warning as well, so a very hot part gets both
                    // messages. With a limit of 125, the Warning starts above 146.125.
                    if (MaxJunctionTemp > MaxAllowableControllerTemperature)
                        _DesignMessages.Add("High-side mosFet junction temperature is greater than " + MaxAllowableControllerTemperature + "˚C! " + temp_warning,
                            DesignMessage.DesignMessageTypes.Info,
                            DesignMessage.DesignMesssageCategory.MosFETHighSideJunctTemp,
                            ChannelNum);
                    // Independent of the check above, not an else branch, so both messages can
                    // appear together.
                    if (MaxJunctionTemp > MaxAllowableControllerTemperature * 1.169)
                        _DesignMessages.Add("High-side mosFet junction temperature is greater than " + MaxAllowableControllerTemperature + "˚C!",
                            DesignMessage.DesignMessageTypes.Warning,
                            DesignMessage.DesignMesssageCategory.MosFETHighSideJunctTemp,
                            ChannelNum);
                }

                // Notify if low-side mosfet is running too hot
                Socket mosfetLowSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide) != null && !Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide).isEmpty())
                {
                    // Same worst-corner rule as the high-side part, compared against the same
                    // controller temperature limit.
                    double MaxJunctionTemp = DesignCalculations.GetLarger( mosfetLowSide.ActualCalulatedWithVinMax.JunctionTemperature,  mosfetLowSide.ActualCalulatedWithVinMin.JunctionTemperature);
                    // Unlike the high-side Info message, this one carries no heat-sinking advice
                    // text.
                    if (MaxJunctionTemp > MaxAllowableControllerTemperature)
                        _DesignMessages.Add("Low-side mosFet junction temperature is greater than " + MaxAllowableControllerTemperature + "˚C!",
                            DesignMessage.DesignMessageTypes.Info,
                            DesignMessage.DesignMesssageCategory.MosFETLowSideJunctTemp,
                            ChannelNum);
                    // Second tier at 1.169 times the limit, also added alongside the Info message.
                    if (MaxJunctionTemp > MaxAllowableControllerTemperature * 1.169)
                        _DesignMessages.Add("Low-side MosFet junction temperature is greater than " + MaxAllowableControllerTemperature + "˚C!",
                            DesignMessage.DesignMessageTypes.Warning,
                            DesignMessage.DesignMesssageCategory.MosFETLowSideJunctTemp,
                            ChannelNum);
                }

                // Notify if low-side diode is running too hot
                Socket diodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
                if (Channels.getSocketComponent(ChannelNum, ElementRoles.DiodeRectifier) != null && !Channels.getSocketComponent(ChannelNum, ElementRoles.DiodeRectifier).isEmpty())
                {
                    // Hotter of the two input-voltage corners for the rectifier diode.
                    double MaxJunctionTemp = DesignCalculations.GetLarger(diodeRectifier.ActualCalulatedWithVinMax.JunctionTemperature, diodeRectifier.ActualCalulatedWithVinMin.JunctionTemperature);
                    // The diode uses a fixed threshold of 125 with a single Warning tier, not the
                    // controller limit.
                    if (MaxJunctionTemp > 125)
                        _DesignMessages.Add("Low side diode junction temperature is greater than 125˚C!",
                                            DesignMessage.DesignMessageTypes.Warning,
                                            DesignMessage.DesignMesssageCategory.DiodeRectifierJunctTemp,
                                            ChannelNum);
                }

                // Re-fetched before the loop-analysis gate. Gain and phase are computed only when
                // component selection is finished, the design is complete, or the design already
                // has a DesignID.
                cDesignCalc = Channels.getCalculation(ChannelNum);
                
                // = = = = Update the Loop Gain and Phase calculations = = = = 
                if (cDesignCalc.FlowStatus == DesignStatus.FinishedComponentSelection || 
                    cDesignCalc.FlowStatus == DesignStatus.DesignComplete ||
                    this.DesignID != null)
                {
                    // The custom-message, NRND, extra-component and stress steps below still run
                    // when this returns true; only the margin analysis is skipped.
                    if (!SkipLoopCalculations())
                    {
                        // Both outputs are filled by the call below; only the details are read in
                        // this method.
                        LoopResponseCurve[] loopResultCurves;
                        LoopDetails output_LoopDetails;
                        // Takes the controller type from _Controller, while the channel selects
                        // which sockets are analysed.
                        CalculateLoopGainAndPhase(_Controller.ControllerType, ChannelNum, out loopResultCurves, out output_LoopDetails);

                        // The margins and measured crossover are stored on the channel calculation
                        // so the checks below, and later readers, share them.
                        cDesignCalc.GainMargin = output_LoopDetails.GainMargin;
                        cDesignCalc.PhaseMargin = output_LoopDetails.PhaseMargin;
                        cDesignCalc.FrequencyCrossOverCalculated = output_LoopDetails.CrossOverFreq;

                        // Stays 0 unless the user supplied a minimum gain margin.
                        int userFrequencyCrossOverMinValue = 0;
                        // Gain margin is handled as a negative dB value, so larger numbers mean
                        // less margin. Anything above -1 is an Error. For -0.5, the absolute value
                        // 0.5 rounds to 0 (to even), so "0dB" is shown.
                        if (cDesignCalc.GainMargin > -1)
                        {
                             _DesignMessages.Add(string.Format("Gain margin for this design, {0}dB, is greater than 1 db! Low Gain Margin Warning!", Math.Round(Math.Abs(cDesignCalc.GainMargin))),
                                                 DesignMessage.DesignMessageTypes.Error,
                                                 DesignMessage.DesignMesssageCategory.GainMargin,
                                                 ChannelNum);
                        }
                        else if (Math.Round(cDesignCalc.GainMargin) > -10)
                        {
                            // The listed controller types are exempt from the 10 dB warning; every
                            // other type, including the one named explicitly, warns.
                            switch (_Controller.ControllerType)
                            {
                                // These cases fall through to the shared break, so no message is
                                // added for them.
                                case ControllerTypes.TPS63000:
                                case ControllerTypes.TPS63001:
                                case ControllerTypes.TPS63002:
                                case ControllerTypes.TPS63030:
                                case ControllerTypes.TPS63031:
                                    // No minimum gain margin warning for these devices
                                    break;
                                // Named alongside default, so it gets the same warning as any
                                // unlisted controller.
                                case ControllerTypes.TPS54362Q1:
                                default:
                                    // Shows the absolute margin rounded to a whole dB.
                                    _DesignMessages.Add(string.Format("Gain margin for this design, {0}dB, is lower than the minimum 10dB. Low Gain Margin Warning!", Math.Round(Math.Abs(cDesignCalc.GainMargin))),
                                        DesignMessage.DesignMessageTypes.Warning,
                                        DesignMessage.DesignMesssageCategory.GainMargin,
                                        ChannelNum);
                                    // Ends the shared default path after the warning is added.
                                    break;
                            }
                        }

                        // Separate from the checks above, so one design can collect several
                        // gain-margin messages. The threshold negates the absolute minimum, so a
                        // stored minimum of 8 or -8 both give -8; a margin of -6 then warns.
                        if (cDesignCalc.GainMargin > -(Math.Abs(_Controller.GainMarginMin)))
                        {
                            // Margin and minimum are both shown as absolute values rounded to one
                            // decimal.
                            _DesignMessages.Add(string.Format("Gain margin for this design, {0}dB, is lower than the minimum recommended value!", Math.Round(Math.Abs(cDesignCalc.GainMargin), 1)) +
                                string.Format("  Minimum recommended value for this design is {0}dB.", Math.Round(Math.Abs(_Controller.GainMarginMin), 1)) +
                                "  Low gain warning!",
                                DesignMessage.DesignMessageTypes.Warning,
                                DesignMessage.DesignMesssageCategory.GainMargin,
                                ChannelNum);
                        }

                        // The user's limit is always read from channel 0, whatever ChannelNum is
                        // being analysed.
                        if(this._DesignSpecUserInput.GetChannel(0).GainMarginMin != null)
                        {
                            // The user's minimum gain margin is stored in this variable as an int
                            // before it is compared.
                            userFrequencyCrossOverMinValue = (int)this._DesignSpecUserInput.GetChannel(0).GainMarginMin;

                            // No absolute value is taken here, so a positive user entry is
                            // expected: with 12, any margin above -12 warns.
                            if (cDesignCalc.GainMargin > -(userFrequencyCrossOverMinValue))
                            {
                                // Both values are shown as absolute numbers with one decimal.
                                _DesignMessages.Add(string.Format("Gain margin for this design, {0}dB, is lower than the user specification of {1}dB.", Math.Round(Math.Abs(cDesignCalc.GainMargin), 1), Math.Round(Math.Abs((double)userFrequencyCrossOverMinValue), 1)),
                                    DesignMessage.DesignMessageTypes.Warning,
                                    DesignMessage.DesignMesssageCategory.GainMargin,
                                    ChannelNum);
                            }
                        }

                        // Stays 0 unless the user supplied a minimum phase margin.
                        int userPhaseMarginMinValue = 0;
                        // The phase margin is rounded to whole degrees before each comparison
                        // below.
                        if (Math.Round(cDesignCalc.PhaseMargin) < _Controller.PhaseMarginMin)
                        {
                            // Controller-specific minimum; unlike the gain checks, the phase
                            // margin is positive and compared directly.
                            _DesignMessages.Add(string.Format("Phase margin for this design, {0}˚, is lower than the minimum recommended value for this controller.", Math.Round(cDesignCalc.PhaseMargin)) +
                                                string.Format("  Minimum recommended value for this controller is = {0}˚.", _Controller.PhaseMarginMin) +
                                                "  Low phase warning!",
                                DesignMessage.DesignMessageTypes.Warning,
                                DesignMessage.DesignMesssageCategory.PhaseMargin,
                                ChannelNum);
                        }

                        // Fixed floor of 30˚ raised as an Error and checked independently of the
                        // controller minimum. Because of rounding, 29.4 fails and 29.6 passes.
                        if (Math.Round(cDesignCalc.PhaseMargin) < 30)
                        {
                            // Shows the rounded phase margin in whole degrees.
                            _DesignMessages.Add(string.Format("Phase margin for this design, {0}˚, is lower than the overall recommended phase margin of 30˚.", Math.Round(cDesignCalc.PhaseMargin)) +
                                " Low phase warning!",
                                DesignMessage.DesignMessageTypes.Error,
                                DesignMessage.DesignMesssageCategory.PhaseMargin,
                                ChannelNum);
                        }

                        // Read from channel 0, like the user gain-margin limit.
                        if (this._DesignSpecUserInput.GetChannel(0).PhaseMarginMin!=null)
                        {
                            // The user's minimum phase margin is converted to int before the
                            // comparison.
                            userPhaseMarginMinValue = (int)this._DesignSpecUserInput.GetChannel(0).PhaseMarginMin;
                            // Warns when the rounded phase margin falls below the user's own
                            // minimum.
                            if (Math.Round(cDesignCalc.PhaseMargin) < userPhaseMarginMinValue)
                            {
                                // Shows the rounded margin and the user's limit in degrees.
                                _DesignMessages.Add(string.Format("Phase margin for this design, {0}˚, is lower than the user specification of {1}˚.", Math.Round(cDesignCalc.PhaseMargin), userPhaseMarginMinValue),
                                    DesignMessage.DesignMessageTypes.Warning,
                                    DesignMessage.DesignMesssageCategory.PhaseMargin,
                                    ChannelNum);
                            }
                        }
                        // Add any loop design messages to the control loop in order to prompt the user with them
                        for (int i = 0; i < output_LoopDetails._DesignMessages.Count(); i++)
                        {
                            // Messages produced inside the loop calculation are appended after
                            // this method's own margin messages, in their original order.
                            DesignMessage dMsg = output_LoopDetails._DesignMessages.GetMessage(i);
                            // Added into the same shared list, so they are sorted and saved with
                            // the rest.
                            _DesignMessages.Add(dMsg);
                        }
                    }


                    // Call a controller-specific behavior to enrich the message
                    CustomMessagesBehavior.GetCustomMessages(this._DesignSpecToUse, this.Channels, ChannelNum, ref _DesignMessages);


                    // Update both ripple and EMI filter messages since they are 
                    // dynamically dependant on the instantiated elements.  Therefore, 
                    // these need to be rerun when instantiated elements are updated.
                    if (this.DesignID != null)
                    {
                        // Warn user if the BOM has any elements that are NRND (not recommended for new designs)
                        if (!isDesignEVM(this.DesignID.Value))
                        {
                            // Only runs for designs that are not EVM designs.
                            List<Element> nrndElements = GetListOfNRNDDevicesInBOM();

                            // One Info message per listed element, always filed under channel 0.
                            for (int i = 0; i < nrndElements.Count; i++)
                            {
                                //Since this is a generated message we don't pass in the NRND refdes and part num. 
                                _DesignMessages.Add(
                                    string.Format("Element {0}(PN:{1}) has been deleted from the device library. ", nrndElements[i].RefDes, nrndElements[i].PartNumber) +
                                        "It is recommended to replace this element with another similar device if possible.",
                                                  DesignMessage.DesignMessageTypes.Info,
                                                  DesignMessage.DesignMesssageCategory.NRND,
                                                  0);
                            }
                        }
                    }

                    // Runs whenever the gate above is open, whether or not the loop analysis was
                    // skipped.
                    SetExtraComponents();

                    /*
                     * Currently Design class only handle one channel. So Running stress as user is sufficient.
                     * Later if include multiple channels it can only work within two channels. This is because original
                     * Stress class can only do so.
                     */

                    DataTable Dtstress = new DataTable();
                    // The stress table is produced but not kept here. The controller argument is
                    // fixed to UnsupportedDevice rather than the design's own controller.
                    CalculateStress(ControllerTypes.UnsupportedDevice, out Dtstress);
                }
                
                // Save these directly to the DB if this is an existing design
                if (DesignID != null)
                {
                    // A separate engine instance answers whether this saved design is an EVM
                    // design.
                    DesignEngine designEngine = new DesignEngine();

                    // Checked only for saved designs, since it needs DesignID.
                    bool designByEVM = designEngine.isDesignEVM(this.DesignID.Value);

                    // The channel number is used to distinguish this in case of future
                    // dual channels.  As in this case, there will be an output voltage
                    // copied to the designer, and this should be copied from the EVM for 
                    // applications to be able to have this information.
                    if (designByEVM && ChannelNum < 1)
                    {
                        // Only the first channel (ChannelNum 0 or below) gets this note, so it
                        // appears once per design.
                        _DesignMessages.Add("Although you can't edit this design, you can use the 'What If Analysis' on it!",
                            DesignMessage.DesignMessageTypes.Info,
                            DesignMessage.DesignMesssageCategory.WhatIf,
                            ChannelNum);
                    }

                    // Sort the design messages by their type
                    _DesignMessages.SortByType();

                    // Saving follows the sort, so stored messages are in type order. Without a
                    // DesignID nothing is sorted or saved.
                    if (UpdateDatabase)
                        _DesignMessages.SaveAllDesignMessagesToDatabase(this.DesignID.Value);
                }
            }

            // Also returned after the early break when no high-side part exists, and when the
            // margin analysis was skipped.
            return new OperationResult(true, "Update basic design calculations succeeded.");
        }

        /// <summary>
        /// Calls to this method are removed by the compiler in builds without the DEBUG symbol, and
        /// even in debug builds it writes nothing unless DebugForEfficiency is set.
        /// </summary>
        [Conditional("DEBUG")]
        public void CollectEfficiencyResultsWhileDebugging(int ChannelNum, int pass)
        {
            // Every Trace line below sits inside this switch, so it is the single point for
            // turning the dump on or off.
            if (Logic_Debug.DebugForEfficiency)
            {
                // Cast to Controller so the controller type can be printed.
                Controller controller = (Controller)Channels.getSocketComponent(ChannelNum, ElementRoles.Controller);

                // Do Not translate information like this.
                Trace.WriteLine("\n -----------------------");
                // Each line begins with a newline, so the trace entries appear separated in the
                // output.
                Trace.WriteLine("\n Controller: " + controller.ControllerType.ToString());
                // pass is supplied by the caller and is only printed.
                Trace.WriteLine("\n **** Pass: " + pass + " *****");
                // Identifies which channel the dumped values belong to.
                Trace.WriteLine("\n Channel: " + ChannelNum);

                // DesignInput Spec
                DesignInput DesignSpec = _DesignSpecToUse;
                // Spec values are taken from _DesignSpecToUse, the same spec the calculations use,
                // not the raw user input.
                DesignInputChannel DesignSpecChannel = DesignSpec.GetChannel(ChannelNum);
                // Input-voltage limits of the channel spec.
                Trace.WriteLine("\n VinMax: " + DesignSpecChannel.VinMax);
                Trace.WriteLine("\n VinMin: " + DesignSpecChannel.VinMin);
                // Requested output voltage of the channel.
                Trace.WriteLine("\n Vout: " + DesignSpecChannel.Vout);
                // Switching frequency is read from the spec itself, not from the channel.
                Trace.WriteLine("\n SwitchingFrequency: " + DesignSpec.FrequencySwitching);
                // Output-current limits of the channel spec.
                Trace.WriteLine("\n IoutMax: " + DesignSpecChannel.IoutMax);
                Trace.WriteLine("\n IoutMin: " + DesignSpecChannel.IoutMin);

                // High-side mosfet
                Socket mosfetHighSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
                // Only the socket is null-checked here; its per-corner results are read directly.
                if (mosfetHighSide != null)
                {
                    // Each value is printed for both the Vin-max and the Vin-min corner.
                    Trace.WriteLine("\n High Side Mosfet Rdson Max: " + mosfetHighSide.ActualCalulatedWithVinMax.Resistance);
                    Trace.WriteLine("\n High Side Mosfet Rdson Min: " + mosfetHighSide.ActualCalulatedWithVinMin.Resistance);
                    // Gate voltage is printed only for the Vin-max corner.
                    Trace.WriteLine("\n High Side Mosfet gate voltage max: " + mosfetHighSide.ActualCalulatedWithVinMax.GateVoltage);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n High Side Mosfet Loss Max: " + mosfetHighSide.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n High Side Mosfet Loss Min: " + mosfetHighSide.ActualCalulatedWithVinMin.Loss);
                    // Printed inside the high-side block, so it only appears when that socket
                    // exists.
                    Trace.WriteLine("\n IsSyncronous: " + _DesignCalcs.IsSynchronous);
                }

                // Low-side mosfet if syncronous
                if (_DesignCalcs.IsSynchronous)
                {
                    // Low-side MOSFET values are dumped only for synchronous designs.
                    Socket mosfetLowSide = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
                    if (mosfetLowSide != null)
                    {
                        // Rdson for the two input-voltage corners.
                        Trace.WriteLine("\n Low Side Mosfet Rdson Max: " + mosfetLowSide.ActualCalulatedWithVinMax.Resistance);
                        Trace.WriteLine("\n Low Side Mosfet Rdson Min: " + mosfetLowSide.ActualCalulatedWithVinMin.Resistance);
                        // Losses for the two input-voltage corners.
                        Trace.WriteLine("\n Low Side Mosfet Loss Max: " + mosfetLowSide.ActualCalulatedWithVinMax.Loss);
                        Trace.WriteLine("\n Low Side Mosfet Loss Min: " + mosfetLowSide.ActualCalulatedWithVinMin.Loss);
                    }
                }
                else// Low-side diode if synchronous is false
                {
                    // For non-synchronous designs the rectifier diode is dumped instead.
                    Socket diodeRectifier = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
                    if (diodeRectifier != null)
                    {
                        // Forward drop for the two input-voltage corners.
                        Trace.WriteLine("\n Diode Voltage Drop Max: " + diodeRectifier.ActualCalulatedWithVinMax.Voltage);
                        Trace.WriteLine("\n Diode Voltage Drop Min: " + diodeRectifier.ActualCalulatedWithVinMin.Voltage);
                        // Resistance for the two input-voltage corners.
                        Trace.WriteLine("\n Diode Resistance Max: " + diodeRectifier.ActualCalulatedWithVinMax.Resistance);
                        Trace.WriteLine("\n Diode Resistance Min: " + diodeRectifier.ActualCalulatedWithVinMin.Resistance);
                        // Losses for the two input-voltage corners.
                        Trace.WriteLine("\n Diode Loss Max: " + diodeRectifier.ActualCalulatedWithVinMax.Loss);
                        Trace.WriteLine("\n Diode Loss Min: " + diodeRectifier.ActualCalulatedWithVinMin.Loss);
                    }
                }

                // Valley Info
                DesignChannelCalculation channelCalc = Channels.getCalculation(ChannelNum);
                // Duty cycles are printed as stored fractions, not percentages.
                Trace.WriteLine("\n Duty Cycle Max: " + channelCalc.DutyCycleMax);
                // Minimum duty cycle, also as a fraction.
                Trace.WriteLine("\n Duty Cycle Min: " + channelCalc.DutyCycleMin);

                //Inductor
                Socket inductor = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
                // The component is read separately from the socket, because inductance and DCR
                // live on the part while currents and loss live on the socket.
                Inductor induct = (Inductor)Channels.getSocketComponent(ChannelNum, ElementRoles.Inductor);

                // The inductor values below are printed only when the socket exists.
                if (inductor != null)
                {
                    // Inductance and DCR of the selected part.
                    Trace.WriteLine("\n Inductance: " + induct.Value);
                    Trace.WriteLine("\n Inductor DCR: " + induct.DCR);
                    // Peak-to-peak ripple current for the two input-voltage corners.
                    Trace.WriteLine("\n Ipk2pk Max: " + inductor.ActualCalulatedWithVinMax.PeakToPeakCurrent);
                    Trace.WriteLine("\n Ipk2pk Min: " + inductor.ActualCalulatedWithVinMin.PeakToPeakCurrent);
                    // RMS current for the two input-voltage corners.
                    Trace.WriteLine("\n Inductor RMS Max: " + inductor.ActualCalulatedWithVinMax.RMSCurrent);
                    Trace.WriteLine("\n Inductor RMS Min: " + inductor.ActualCalulatedWithVinMin.RMSCurrent);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n Inductor Loss Max: " + inductor.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n Inductor Loss Min: " + inductor.ActualCalulatedWithVinMin.Loss);
                }

                // CapacitorIn HF
                Socket capInHF = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInHighFreq);
                // Capacitor blocks need both the socket and a part, because quantity is read from
                // the part.
                if (capInHF != null && capInHF.Component != null)
                {
                    // Derated value per part followed by the number of parts.
                    Trace.WriteLine("\n CapacitorIn HF Derated Value: " + capInHF.ValueDerated + " x Quantity:" + capInHF.Component.Quantity);
                    // RMS current for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorIn HF RMS Max: " + capInHF.ActualCalulatedWithVinMax.RMSCurrent);
                    Trace.WriteLine("\n CapacitorIn HF RMS Min: " + capInHF.ActualCalulatedWithVinMin.RMSCurrent);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorIn HF Loss Max: " + capInHF.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n CapacitorIn HF Loss Min: " + capInHF.ActualCalulatedWithVinMin.Loss);
                }

                // CapacitorIn Bulk
                Socket capInBulk = Channels.getSocket(ChannelNum, ElementRoles.CapacitorInBulk);
                // Same socket-and-part guard as the high-frequency input capacitor.
                if (capInBulk != null && capInBulk.Component != null)
                {
                    // Derated value per part followed by the number of parts.
                    Trace.WriteLine("\n CapacitorIn Bulk Derated Value: " + capInBulk.ValueDerated + " x Quantity:" + capInBulk.Component.Quantity);
                    // RMS current for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorIn Bulk RMS Max: " + capInBulk.ActualCalulatedWithVinMax.RMSCurrent);
                    Trace.WriteLine("\n CapacitorIn Bulk RMS Min: " + capInBulk.ActualCalulatedWithVinMin.RMSCurrent);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorIn Bulk Loss Max: " + capInBulk.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n CapacitorIn Bulk Loss Min: " + capInBulk.ActualCalulatedWithVinMin.Loss);
                }

                // CapacitorOut Bulk
                Socket capOutHB = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
                // Same socket-and-part guard for the output bulk capacitor.
                if (capOutHB != null && capOutHB.Component != null)
                {
                    // Derated value per part followed by the number of parts.
                    Trace.WriteLine("\n CapacitorOut Bulk Derated Value: " + capOutHB.ValueDerated + " x Quantity:" + capOutHB.Component.Quantity);
                    // RMS current for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorOut Bulk RMS Max: " + capOutHB.ActualCalulatedWithVinMax.RMSCurrent);
                    Trace.WriteLine("\n CapacitorOut Bulk RMS Min: " + capOutHB.ActualCalulatedWithVinMin.RMSCurrent);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorOut Bulk Loss Max: " + capOutHB.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n CapacitorOut Bulk Loss Min: " + capOutHB.ActualCalulatedWithVinMin.Loss);
                }

                // CapacitorOut HF
                Socket capOutHF = Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq);
                // Same socket-and-part guard for the high-frequency output capacitor, the last
                // block of the dump.
                if (capOutHF != null && capOutHF.Component != null)
                {
                    // Derated value per part followed by the number of parts.
                    Trace.WriteLine("\n CapacitorOut HF Derated Value: " + capOutHF.ValueDerated + " x Quantity:" + capOutHF.Component.Quantity);
                    // RMS current for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorOut HF RMS Max: " + capOutHF.ActualCalulatedWithVinMax.RMSCurrent);
                    Trace.WriteLine("\n CapacitorOut HF RMS Min: " + capOutHF.ActualCalulatedWithVinMin.RMSCurrent);
                    // Losses for the two input-voltage corners.
                    Trace.WriteLine("\n CapacitorOut HF Loss Max: " + capOutHF.ActualCalulatedWithVinMax.Loss);
                    Trace.WriteLine("\n CapacitorOut HF Loss Min: " + capOutHF.ActualCalulatedWithVinMin.Loss);
                }
            }
        }


        #endregion

    }
}
