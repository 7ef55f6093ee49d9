/*
 * Computes, per output channel, the conduction parameters, power losses and junction temperatures
 * of the parts placed in that channel's sockets, and adds a few design-wide helpers.
 * UpdateRdsonAndVoltageDropOnPassElements reads each pass element's stored gate voltage and
 * junction temperature and sets its resistance at both the VinMax and VinMin corners; for a
 * rectifier diode it also sets the voltage drop. UpdateLossesAndJunctionTemperatures reads those
 * resistances and the stored RMS currents, sets each socket's losses, and writes new junction
 * temperatures back into the same socket records. Each of the two methods consumes what the other
 * writes, so calling them in turn lets each pass start from the other's latest values. Shared
 * state flows through Channels, _DesignSpecToUse, _DesignCalcs and the _InternalRsenseResistor
 * field. The remaining members are I²R helpers, overridable hooks for temperature scaling and the
 * minimum-Vin check, a cached EVM lookup and a scan for not-recommended parts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Contains self contained functions or library routines as static functions used by design classes
    /// </summary>
    /// 
    /// <remarks>
    /// Intended functionality:
    /// This is where the core functionalities of the design logic can be developed and maintained.
    /// All generic design stuff that needs to be used by most/all designs is put in this class,
    /// including power losses calculations on all elements and junction temperatures.
    /// </remarks>
    public partial class Design
    {
        #region UpdateRdsonAndVoltageDropOnPassElements - protected OperationResult UpdateRdsonAndVoltageDropOnPassElements(int ChannelNum)
        // Called an outer analyze loop given highest junction temperature at VinMax and lowest
        // junction temperature at VinMin
        protected OperationResult UpdateRdsonAndVoltageDropOnPassElements(int ChannelNum)
        {
            // Local variables
            String ErrorMessage;
            // One socket variable is reused for the high-side FET and then for whichever rectifier
            // (low-side FET or diode) the topology uses.
            Socket TempPassElement;
            // Get reference to design

            DesignInput TempDesignInput = _DesignSpecToUse;
            // The channel supplies IoutMax, which the diode branches need for the per-path
            // current.
            DesignInputChannel Channel = TempDesignInput.GetChannel(ChannelNum);

            // Get reference to calculations
            DesignChannelCalculation DesignCalcs = Channels.getCalculation(ChannelNum);

            // High-side FET handling
            TempPassElement = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // With no part placed yet, an estimated resistance is derived from the RMS switch
            // current. For example, 4 A at VinMin gives 0.2 / 4 = 0.05 ohm. A zero RMS current
            // gives an infinite double rather than an exception.
            if (TempPassElement.Component == null)
            {
                TempPassElement.ActualCalulatedWithVinMin.Resistance = 0.2 / CalculateRMSCurrentSwitchVinMin(ChannelNum);
                TempPassElement.ActualCalulatedWithVinMax.Resistance = 0.2 / CalculateRMSCurrentSwitchVinMax(ChannelNum);
            }
            else
            {
                // A component object that exists but reports itself empty stops the whole update,
                // and nothing is written to the low-side or diode sockets.
                if (TempPassElement.Component.isEmpty())
                {
                    return new OperationResult(false, "Failed to update design calcs because the high-side MOSFET is not specified.");
                }
                // The gate voltage and junction temperature read here are the VinMax-corner values
                // that UpdateLossesAndJunctionTemperatures writes, so a hot junction from the last
                // loss pass raises the Rdson used in the next one.
                Double NewRdsOn = ((MosFET)TempPassElement.Component).CalcMosFETRdson(TempPassElement.ActualCalulatedWithVinMax.GateVoltage, TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature, out ErrorMessage);
                // The code treats an exact return of -1 as failure, and ErrorMessage then carries
                // the reason, which is appended to the returned message.
                if (NewRdsOn == -1)
                {
                    return new OperationResult(false, "High-side MOSFET Rdson calculation failed.\n" + ErrorMessage);
                }
                // The VinMax value is stored before the VinMin call, so a VinMin failure leaves
                // the VinMax corner already updated.
                TempPassElement.ActualCalulatedWithVinMax.Resistance = NewRdsOn;

                // The VinMin corner repeats the same lookup with its own gate voltage and junction
                // temperature, because the two corners heat the FET differently.
                NewRdsOn = ((MosFET)TempPassElement.Component).CalcMosFETRdson(TempPassElement.ActualCalulatedWithVinMin.GateVoltage, TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature, out ErrorMessage);
                if (NewRdsOn == -1)
                {
                    return new OperationResult(false, "High-side MOSFET Rdson calculation failed.\n" + ErrorMessage);
                }
                TempPassElement.ActualCalulatedWithVinMin.Resistance = NewRdsOn;
            }

            // Low-side FET handling
            if (_DesignCalcs.IsSynchronous)
            {
                // In a synchronous design the low-side FET takes the rectifier role and follows
                // the same three cases as the high-side FET.
                TempPassElement = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
                if (TempPassElement.Component == null)
                {
                    // The estimate uses rectifier RMS currents instead of switch currents, with
                    // the same 0.2 numerator as the high-side case.
                    TempPassElement.ActualCalulatedWithVinMax.Resistance = 0.2 / CalculateRMSCurrentRectifierVinMax(ChannelNum);
                    TempPassElement.ActualCalulatedWithVinMin.Resistance = 0.2 / CalculateRMSCurrentRectifierVinMin(ChannelNum);
                }
                else
                {
                    if (TempPassElement.Component.isEmpty())
                    {
                        return new OperationResult(false, "Failed to update design calcs because the low-side MOSFET is not specified.");
                    }
                    // A return here leaves the high-side resistances from above already written,
                    // so callers see a partly updated channel on failure.
                    Double NewRdsOn = ((MosFET)TempPassElement.Component).CalcMosFETRdson(TempPassElement.ActualCalulatedWithVinMax.GateVoltage, TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature, out ErrorMessage);
                    if (NewRdsOn == -1)
                    {
                        return new OperationResult(false, "Low-side MosFEDTt calculation failed.\n" + ErrorMessage);
                    }
                    TempPassElement.ActualCalulatedWithVinMax.Resistance = NewRdsOn;

                    // The same -1 failure convention applies to the VinMin lookup.
                    NewRdsOn = ((MosFET)TempPassElement.Component).CalcMosFETRdson(TempPassElement.ActualCalulatedWithVinMin.GateVoltage, TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature, out ErrorMessage);
                    if (NewRdsOn == -1)
                    {
                        return new OperationResult(false, "Low-side MOSFET calculation failed.\n" + ErrorMessage);
                    }
                    TempPassElement.ActualCalulatedWithVinMin.Resistance = NewRdsOn;
                }
            }
            else
            {
                // Diode handling
                TempPassElement = Channels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
                if ((TempPassElement.Component == null) || (TempPassElement == null))
                {
                    // No information on Rdson or voltage drop.  Calculate based on 700mV voltage drop
                    const double diodeVdrop = 0.70;
                    // With no diode placed, both corners get the same resistance, because only
                    // IoutMax and the fixed drop are known. For example, 0.70 V at IoutMax = 2 A
                    // gives 0.35 ohm.
                    TempPassElement.ActualCalulatedWithVinMax.Resistance = diodeVdrop / Channel.IoutMax;
                    TempPassElement.ActualCalulatedWithVinMin.Resistance = diodeVdrop / Channel.IoutMax;
                    // Update the voltage drop field
                    TempPassElement.ActualCalulatedWithVinMax.Voltage = diodeVdrop;
                    // Storing the drop as well lets later voltage calculations use it in the same
                    // way as a computed drop.
                    TempPassElement.ActualCalulatedWithVinMin.Voltage = diodeVdrop;
                }
                else if (TempPassElement.Component.isEmpty())
                {
                    // No diode is specified
                    return new OperationResult(false, "Failed to update design calcs because the rectifier diode is not specified.");
                }
                else
                {
                    // Update the rectifier resistances
                    // Update the device voltage drop for max Vin and test junction temperature
                    Double RectDiodeVoltageDropMax;
                    // These two drops differ only through the junction temperature of each corner,
                    // because both calls use IoutMax.
                    Double RectDiodeVoltageDropMin;
                    // The helper evaluates the diode's forward drop at IoutMax and the corner's
                    // junction temperature, and it is given the part's NumChannels.
                    DiodeLossHelper DLLCalc = new DiodeLossHelper();
                    OperationResult result = DLLCalc.CalcDiodeVoltageDrop(Channel.IoutMax, TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature, (Diode)TempPassElement.Component, ((Diode)TempPassElement.Component).NumChannels, out RectDiodeVoltageDropMax);

                    // On failure the helper's own result is returned with the diode's reference
                    // designator added, so the caller keeps its detail message.
                    if (result.Success == false)
                    {
                        result.AddToUserMessage(String.Format("Rectifier diode ({0}) voltage-drop calculation failed!",TempPassElement.Component.RefDes));
                        return result;
                    }

                    // Update the device voltage drop for min Vin and test junction temperature
                    result = DLLCalc.CalcDiodeVoltageDrop(Channel.IoutMax, TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature, (Diode)TempPassElement.Component, ((Diode)TempPassElement.Component).NumChannels, out RectDiodeVoltageDropMin);

                    if (result.Success == false)
                    {
                        result.AddToUserMessage(String.Format("Rectifier diode ({0}) voltage-drop calculation failed!",TempPassElement.Component.RefDes));
                        return result;
                    }

                    // Update the voltage drop field
                    TempPassElement.ActualCalulatedWithVinMax.Voltage = RectDiodeVoltageDropMax;
                    TempPassElement.ActualCalulatedWithVinMin.Voltage = RectDiodeVoltageDropMin;
                    // The drop is converted to an equivalent resistance using the current through
                    // one diode path, that is, IoutMax shared over Quantity times NumChannels.
                    Diode MyDiode = (Diode)TempPassElement.Component;
                    if (MyDiode != null)
                    {
                        // For example, a drop of 0.5 V, IoutMax of 3 A, Quantity of 1 and
                        // NumChannels of 2 give a per-path current of 1.5 A, so 0.5 / 1.5 is about
                        // 0.333 ohm.
                        TempPassElement.ActualCalulatedWithVinMax.Resistance = RectDiodeVoltageDropMax
                                                                               /
                                                                               (Channel.IoutMax /
                                                                                (TempPassElement.Component.Quantity *
                                                                                 MyDiode.NumChannels));
                        TempPassElement.ActualCalulatedWithVinMin.Resistance = RectDiodeVoltageDropMin
                                                                               /
                                                                               (Channel.IoutMax /
                                                                                (TempPassElement.Component.Quantity *
                                                                                 MyDiode.NumChannels));
                    }
                    else
                    {
                        TempPassElement.ActualCalulatedWithVinMax.Resistance = RectDiodeVoltageDropMax /
                                                                               (Channel.IoutMax /
                                                                                TempPassElement.Component.Quantity);
                        TempPassElement.ActualCalulatedWithVinMin.Resistance = RectDiodeVoltageDropMin /
                                                                               (Channel.IoutMax /
                                                                                TempPassElement.Component.Quantity);
                    }
                }
            }

            // Success carries an empty message. Every failure above returns early with its own
            // text.
            return (new OperationResult(true, ""));
        }
        #endregion

        #region UpdateLossesAndJunctionTemperatures - private OperationResult UpdateLossesAndJunctionTemperatures(int ChannelNum)
        /*  UpdateLossesAndJunctionTemperatures
         *
         *  Description:
         *      The function operates on a single output channel.
         *      
         *      The junction temperatures for the MOSFETs and diodes are computed based the
         *      losses for Vinmax and Vinmin at 25degC ambient.  This is important because
         *      the rdson and diode voltage drops vary with temperature and affect the output
         *      voltage when analyzing the design
         *      
         */
        private OperationResult CheckForAbilityToCalculateLossOnComponent(int ChannelNum, ElementRoles ElRole)
        {
            // Only the socket itself is tested here; an empty or missing component inside a
            // present socket still counts as success.
            OperationResult res = new OperationResult();
            Socket TempSocket = Channels.getSocket(ChannelNum, ElRole);

            if (TempSocket == null)
            {
                res.Success = false;
                // The role enum's name goes into the message, so the caller can tell which socket
                // was absent.
                res.AddToUserMessage(ElRole + " has a null socket.");
            }
            else
            {
                res.Success = true;
            }
            return res;
        }

        /// <summary>
        /// Works on one channel at a fixed 25 degree ambient. It fills Loss for both Vin corners,
        /// and for capacitors and resistors also for WorstCaseRMS. Junction temperatures are
        /// written only for the FETs and the rectifier diode.
        /// </summary>
        private OperationResult UpdateLossesAndJunctionTemperatures(int ChannelNum)
        {
            // Local variables
            Socket TempPassElement;
            // TempCap and TempRes are reused by every capacitor and resistor role below.
            Capacitor TempCap;
            Resistor TempRes;
			OperationResult result;
            ElementRoles Role;
            // Get reference to design
            DesignInput TempDesignInput = _DesignSpecToUse;
            DesignInputChannel Channel = TempDesignInput.GetChannel(ChannelNum);
            // Every junction temperature below starts from this fixed ambient and not from any
            // value in the design input.
            Double AmbientMaxTemp = 25.0;

            // Get reference to calculations
            DesignChannelCalculation DesignCalcs = Channels.getCalculation(ChannelNum);

            // Calc high-side FET loss - uses the same RMS current for Vinmin and Vinmax
            Role = ElementRoles.MosFETHighSide;
            // A missing high-side socket aborts the whole method. For later passive roles a
            // missing socket only skips that role.
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum,Role);
            if(!result.Success) return result;

            TempPassElement = Channels.getSocket(ChannelNum, Role);
            // A null or empty component zeroes both losses but leaves the junction temperatures
            // from earlier passes unchanged.
            if (TempPassElement.isComponentNullOrEmpty())
            {
                TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
            }
            else
            {
                // The VinMax corner pairs VinMax with DutyCycleMin. The switch resistance set by
                // UpdateRdsonAndVoltageDropOnPassElements is passed in, and the final flag is
                // false here, whereas the low-side calls pass true.
                TempPassElement.ActualCalulatedWithVinMax.Loss = ((MosFET)TempPassElement.Component).CalculateLoss(
                    Channel.VinMax,
                    TempPassElement.ActualCalulatedWithVinMax.GateVoltage,
                    TempPassElement.ActualCalulatedWithVinMax.RMSCurrent,
                    Channel.IoutMax,
                    DesignCalcs.DutyCycleMin,
                    _DesignSpecToUse.FrequencySwitching,
                    TempPassElement.ActualCalulatedWithVinMax.Resistance, 0.0, false);
                // The VinMin corner uses VinMin with DutyCycleMax.
                TempPassElement.ActualCalulatedWithVinMin.Loss = ((MosFET)TempPassElement.Component).CalculateLoss(
                    Channel.VinMin,
                    TempPassElement.ActualCalulatedWithVinMin.GateVoltage,
                    TempPassElement.ActualCalulatedWithVinMin.RMSCurrent,
                    Channel.IoutMax,
                    DesignCalcs.DutyCycleMax,    // highest duty cycle is at min
                    // input voltage - because
                    // loss is higher for highside fet
                    _DesignSpecToUse.FrequencySwitching,
                    TempPassElement.ActualCalulatedWithVinMin.Resistance, 0.0, false);
                // The temperature rise is RθJA times loss per paralleled device, and the hook
                // multiplies the whole sum, ambient included. For example, RθJA 40, loss 1.5 W and
                // Quantity 2 give 25 + 30 = 55, which stays 55 with the default factor of 1.
                TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature =
                    (AmbientMaxTemp +
                     (((MosFET)TempPassElement.Component).ResJunctionAmbient * TempPassElement.ActualCalulatedWithVinMax.Loss /
                      TempPassElement.Component.Quantity)) * PercentageCorrectionForHighsideFetTemperature();
                // Same formula for the VinMin corner, so each corner keeps its own temperature for
                // the next Rdson update.
                TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature =
                    (AmbientMaxTemp +
                     (((MosFET)TempPassElement.Component).ResJunctionAmbient * TempPassElement.ActualCalulatedWithVinMin.Loss /
                      TempPassElement.Component.Quantity)) * PercentageCorrectionForHighsideFetTemperature();
            }

            // The topology flag picks exactly one rectifier path: a low-side FET when synchronous,
            // otherwise the diode.
            if (_DesignCalcs.IsSynchronous)
            {
                // A missing low-side socket aborts the method here, in the same way as the
                // high-side check.
                Role = ElementRoles.MosFETLowSide;
                result = CheckForAbilityToCalculateLossOnComponent(ChannelNum,Role);
                if(!result.Success)
                    return result;

                TempPassElement = Channels.getSocket(ChannelNum, Role);
                // An empty low-side part zeroes the losses, and the dual-channel merge below is
                // then skipped.
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    // The voltage argument is the output plus half the output ripple for both
                    // corners. The on-time fraction is the complement of the high-side duty cycle;
                    // for example, a DutyCycleMin of 0.3 gives 0.7 here.
                    TempPassElement.ActualCalulatedWithVinMax.Loss = ((MosFET)TempPassElement.Component).CalculateLoss(
                        Channel.Vout + Channel.VoRipple / 2,
                        TempPassElement.ActualCalulatedWithVinMax.GateVoltage,
                        TempPassElement.ActualCalulatedWithVinMax.RMSCurrent,
                        Channel.IoutMax,
                        1 - DesignCalcs.DutyCycleMin,   // only duty cycle needed for lowside FET
                        TempDesignInput.FrequencySwitching,
                        TempPassElement.ActualCalulatedWithVinMax.Resistance, 0.0, true);
                    // The VinMin corner uses 1 - DutyCycleMax, the shorter low-side on-time.
                    TempPassElement.ActualCalulatedWithVinMin.Loss = ((MosFET)TempPassElement.Component).CalculateLoss(
                        Channel.Vout + Channel.VoRipple / 2,
                        TempPassElement.ActualCalulatedWithVinMin.GateVoltage,
                        TempPassElement.ActualCalulatedWithVinMin.RMSCurrent,
                        Channel.IoutMax,
                        1 - DesignCalcs.DutyCycleMax,        // only duty cycle needed for lowside FET
                        TempDesignInput.FrequencySwitching,
                        TempPassElement.ActualCalulatedWithVinMin.Resistance, 0.0, true);

                    // Same temperature formula as the high side, using the low-side correction
                    // hook.
                    TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature =
                        (AmbientMaxTemp +
                         (((MosFET)TempPassElement.Component).ResJunctionAmbient * TempPassElement.ActualCalulatedWithVinMax.Loss /
                          TempPassElement.Component.Quantity)) * PercentageCorrectionForLowsideFetTemperature();
                    // These per-side values are kept only when the part is not shared with the
                    // high side.
                    TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature =
                        (AmbientMaxTemp +
                         (((MosFET)TempPassElement.Component).ResJunctionAmbient * TempPassElement.ActualCalulatedWithVinMin.Loss /
                          TempPassElement.Component.Quantity)) * PercentageCorrectionForLowsideFetTemperature();

                    // In the case of a dual channel part. The high and low side part are on the same component
                    if (((MosFET)TempPassElement.Component).NumChannels > 1)
                    {
                        // The merge applies only when the high-side socket holds a component with
                        // the same GUID, meaning one package carries both switches.
                        Socket SocketHighSide = Channels.getSocket(ChannelNum,ElementRoles.MosFETHighSide);
                        // After the merge both sockets report the combined package loss, so any
                        // later sum over sockets counts that package twice.
                        if (SocketHighSide.Component != null && SocketHighSide.Component.GUID == TempPassElement.Component.GUID)
                        {
                            // They have the same MOSFET
                            Double cumulativeLossMax = SocketHighSide.ActualCalulatedWithVinMax.Loss +
                                                       TempPassElement.ActualCalulatedWithVinMax.Loss;
                            // For example, a high-side loss of 0.8 W and a low-side loss of 0.5 W
                            // make 1.3 W on both sockets.
                            Double cumulativeLossMin = SocketHighSide.ActualCalulatedWithVinMin.Loss +
                                                       TempPassElement.ActualCalulatedWithVinMin.Loss;
                            // Each socket's separate loss is overwritten here, so those per-side
                            // values are lost after this point.
                            SocketHighSide.ActualCalulatedWithVinMax.Loss = cumulativeLossMax;
                            TempPassElement.ActualCalulatedWithVinMax.Loss = cumulativeLossMax;
                            SocketHighSide.ActualCalulatedWithVinMin.Loss = cumulativeLossMin;
                            // The merged temperature drops the Quantity division and the
                            // correction hooks. With RθJA 50 and 1.3 W it is 25 + 65 = 90 degrees.
                            TempPassElement.ActualCalulatedWithVinMin.Loss = cumulativeLossMin;

                            // To calculate Junction temperature sum up the loss and multiply since only one parallel fet
                            TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature = AmbientMaxTemp +
                                ((MosFET)
                                 TempPassElement.Component).ResJunctionAmbient * cumulativeLossMax;
                            // The VinMin temperature uses the VinMin combined loss in the same
                            // way.
                            TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature = AmbientMaxTemp +
                                ((MosFET)
                                 TempPassElement.Component).ResJunctionAmbient * cumulativeLossMin;

                            // Also mirror high side job temperature
                            SocketHighSide.ActualCalulatedWithVinMax.JunctionTemperature =
                                TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature;
                            // The high-side temperatures set earlier in this method are replaced,
                            // so the next Rdson update reads the shared package temperature for
                            // both FETs.
                            SocketHighSide.ActualCalulatedWithVinMin.JunctionTemperature =
                                TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature;

                        }
                    }
                }
            }
            else
            {
                // Calc rectifier loss   
                Role = ElementRoles.DiodeRectifier;
                // A missing diode socket aborts the method, in the same way as the FET sockets.
                result = CheckForAbilityToCalculateLossOnComponent(ChannelNum, Role);
                if (!result.Success)
                    return result;

                TempPassElement = Channels.getSocket(ChannelNum, Role );
                // An empty diode zeroes the losses and keeps the previous junction temperatures.
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    // The diode loss depends on the corner's current junction temperature, so it
                    // uses the value written on the previous pass, not one computed in this call.
                    TempPassElement.ActualCalulatedWithVinMax.Loss = DiodeLosses.CalculateLoss(_DesignSpecToUse,
                                                                                               _DesignCalcs, this.Channels,
                                                                                               Channel.VinMax,
                                                                                               DesignCalcs.DutyCycleMin,
                                                                                               TempPassElement.
                                                                                                   ActualCalulatedWithVinMax
                                                                                                   .
                                                                                                   JunctionTemperature,
                                                                                               ChannelNum);
                    // The VinMin corner pairs VinMin with DutyCycleMax, mirroring the high-side
                    // pairing.
                    TempPassElement.ActualCalulatedWithVinMin.Loss = DiodeLosses.CalculateLoss(_DesignSpecToUse,
                                                                                               _DesignCalcs, this.Channels,
                                                                                               Channel.VinMin,
                                                                                               DesignCalcs.DutyCycleMax,
                                                                                               TempPassElement.
                                                                                                   ActualCalulatedWithVinMin
                                                                                                   .
                                                                                                   JunctionTemperature,
                                                                                               ChannelNum);

                    // Unlike the MOSFET formula, the loss is multiplied by NumChannels and not
                    // divided by Quantity. For example, 0.6 W, RθJA 60 and 2 channels give 25 + 72
                    // = 97 degrees.
                    Diode MyDiode = (Diode)TempPassElement.Component;
                    if (MyDiode != null)
                    {
                        // DC Loss can then be split up due to avg current over the whole cicle being reduced
                        // by the number of diode
                        TempPassElement.ActualCalulatedWithVinMax.JunctionTemperature =
                            AmbientMaxTemp + MyDiode.ResJunctionAmbient*TempPassElement.ActualCalulatedWithVinMax.Loss*MyDiode.NumChannels;
                        TempPassElement.ActualCalulatedWithVinMin.JunctionTemperature =
                            AmbientMaxTemp + MyDiode.ResJunctionAmbient*TempPassElement.ActualCalulatedWithVinMin.Loss*MyDiode.NumChannels;
                    }
                }
            }

            // Calc inductor loss
            Role = ElementRoles.Inductor;
            // From here on a missing socket only skips its role, and result is overwritten by each
            // check, so the method still returns success.
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum,Role);

            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum,Role);
                // Only the two Vin corners are zeroed in these empty-component branches, so
                // WorstCaseRMS.Loss keeps whatever it held before.
                if (TempPassElement.isComponentNullOrEmpty() )
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    // Inductor loss is copper loss only: RMS current squared times the part's DCR.
                    TempPassElement.ActualCalulatedWithVinMax.Loss = CalculateInductorLosses(
                        TempPassElement.ActualCalulatedWithVinMax.RMSCurrent,
                        ((Inductor)TempPassElement.Component).DCR);
                    TempPassElement.ActualCalulatedWithVinMin.Loss = CalculateInductorLosses(
                        TempPassElement.ActualCalulatedWithVinMin.RMSCurrent,
                        ((Inductor)TempPassElement.Component).DCR);
                }
            }
            // Calc cin loss
            Role = ElementRoles.CapacitorInHighFreq;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum,Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role);
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {

                    // Both input-capacitor roles share the helper, which divides ESR by Quantity
                    // for parallel parts.
                    TempCap = (Capacitor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, TempCap);
                    TempPassElement.ActualCalulatedWithVinMax.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, TempCap);
                    // WorstCaseRMS gets a loss from its own RMS current in addition to the two
                    // corners.
                    TempPassElement.WorstCaseRMS.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.WorstCaseRMS.RMSCurrent, TempCap);
                }
            }

            // CIN BULK LOSSES
            // Calc cin loss
            Role = ElementRoles.CapacitorInBulk;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum, Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role);
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {

                    // Bulk input capacitors use the same formula and their own socket RMS
                    // currents.
                    TempCap = (Capacitor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, TempCap);
                    TempPassElement.ActualCalulatedWithVinMax.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, TempCap);
                    TempPassElement.WorstCaseRMS.Loss = CalculateInputCapacitorLosses(
                        TempPassElement.WorstCaseRMS.RMSCurrent, TempCap);
                }
            }

            // Calc cout loss
            Role = ElementRoles.CapacitorOutHighFreq;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum, Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role);
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    // Output capacitors use the same ESR-over-Quantity formula written inline. For
                    // example, 2 A RMS, ESR 0.02 and Quantity 4 give 4 × 0.005 = 0.02 W.
                    TempCap = (Capacitor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.ActualCalulatedWithVinMax.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.WorstCaseRMS.Loss = Math.Pow(TempPassElement.WorstCaseRMS.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                }
            }
            // The output bulk role repeats the high-frequency output capacitor calculation for its
            // own socket.
            Role = ElementRoles.CapacitorOutBulk;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum, Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role);
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    TempCap = (Capacitor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.ActualCalulatedWithVinMax.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.WorstCaseRMS.Loss = Math.Pow(TempPassElement.WorstCaseRMS.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                }
            }

            // The extra output bulk role is handled in the same way, and is skipped when its
            // socket is missing.
            Role = ElementRoles.CapacitorOutBulkExtra;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum, Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role);
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    TempCap = (Capacitor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.ActualCalulatedWithVinMax.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                    TempPassElement.WorstCaseRMS.Loss = Math.Pow(TempPassElement.WorstCaseRMS.RMSCurrent, 2.0) * (TempCap.MaxESR / TempCap.Quantity);
                }
            }

            // Calc Rcs loss
            Role = ElementRoles.ResistorCurrentSense;
            result = CheckForAbilityToCalculateLossOnComponent(ChannelNum,Role);
            if (result.Success)
            {
                TempPassElement = Channels.getSocket(ChannelNum, Role );
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {
                    // The resistor's Value is used directly, with no division by Quantity, unlike
                    // the capacitors.
                    TempRes = (Resistor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, 2.0) * TempRes.Value;
                    TempPassElement.ActualCalulatedWithVinMax.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, 2.0) * TempRes.Value;
                    TempPassElement.WorstCaseRMS.Loss = Math.Pow(TempPassElement.WorstCaseRMS.RMSCurrent, 2.0) * TempRes.Value;
                }
            }

            // Internal Rsense calcs
            TempPassElement = _InternalRsenseResistor;
            // The internal sense resistor is a field and not a channel socket, so it is checked
            // for null directly and does not go through CheckForAbilityToCalculateLossOnComponent.
            if (TempPassElement != null)
            {
                if (TempPassElement.isComponentNullOrEmpty())
                {
                    TempPassElement.ActualCalulatedWithVinMax.Loss = 0;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = 0;
                }
                else
                {

                    // Same I²R formula as the external sense resistor.
                    TempRes = (Resistor)TempPassElement.Component;
                    TempPassElement.ActualCalulatedWithVinMin.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMin.RMSCurrent, 2.0) * TempRes.Value;
                    TempPassElement.ActualCalulatedWithVinMax.Loss = Math.Pow(TempPassElement.ActualCalulatedWithVinMax.RMSCurrent, 2.0) * TempRes.Value;
                    TempPassElement.WorstCaseRMS.Loss = Math.Pow(TempPassElement.WorstCaseRMS.RMSCurrent, 2.0) * TempRes.Value;
                }
            }

            // NOTE: JUNCTION TEMPS ARE SET ABOVE WHEN SETTING THE JUNCTION
            // TEMP FOR THE MOSFET AND RECTIFIER DIODE

            return (new OperationResult(true, ""));
        }
        #endregion

        /// <summary>
        /// Returns a multiplier on the whole high-side junction temperature. The default of 1
        /// leaves it unchanged, and a subclass can override it to scale the estimate.
        /// </summary>
        public virtual Double PercentageCorrectionForHighsideFetTemperature()
        {
            return 1;
        }
        /// <summary>
        /// Low-side counterpart of the hook above. The shared-package temperature path does not
        /// apply it.
        /// </summary>
        public virtual Double PercentageCorrectionForLowsideFetTemperature()
        {
            return 1;
        }


        /// <summary>
        /// Calculate the inductor losses
        /// 
        /// </summary>
        /// <returns>double</returns>
        private double CalculateInductorLosses(double rmsCurrent, double dcr)
        {
            // Returns rmsCurrent² × dcr. For example, 3 A through 0.01 ohm gives 0.09 W.
            double loss;

            // calculate losses
            loss = Math.Pow(rmsCurrent, 2.0) * (dcr);

            return loss;
        }

        /// <summary>
        /// Treats Quantity parallel capacitors as one ESR divided by Quantity. For example, 1 A and
        /// ESR 0.03 with 3 parts give 0.01 W.
        /// </summary>
        private double CalculateInputCapacitorLosses(double rmsCurrent, Capacitor TempCap)
        {
            double loss;

            // calculate losses
            loss = Math.Pow(rmsCurrent, 2.0) * (
                           TempCap.MaxESR
                           / TempCap.Quantity);

            return loss;
        }

        /// <summary>
        /// The base implementation always passes. A derived design can override it to apply a real
        /// minimum-Vin limit.
        /// </summary>
        protected virtual OperationResult CheckMinimumVin(int ChannelNum)
        {
            return new OperationResult(true, "Design passed minimum Vin check");
        }

        /// <summary>
        /// Convenience function for knowing whether a design id is EVM or not
        /// </summary>
        public static bool isDesignEVM(int DesignID)
        {
            // The result is cached per design ID in the ASP.NET runtime cache, so the database is
            // queried only when no entry exists.
            bool IsEVM = false;

            // Attempt to get it from cache instead of db
            string strCacheItem = "Design_" + DesignID.ToString(CultureInfo.InvariantCulture) + "_IsEVM";
            // The invariant-culture key keeps the same ID mapped to the same cache entry whatever
            // culture the thread uses.
            if (HttpRuntime.Cache[strCacheItem] != null)
            {
                IsEVM = (bool) HttpRuntime.Cache[strCacheItem];
            }
            else
            {
                DataSets.DesignDataSetTableAdapters.DesignsTableAdapter DTA = new DataSets.DesignDataSetTableAdapters.DesignsTableAdapter();
                // A null result from the folder-type query counts as not EVM.
                object EVMdesignType = DTA.SelectDesignFolderType(DesignID);
                if (EVMdesignType != null)
                {
                    // The unboxing cast works only if the query returns a boxed byte; any other
                    // numeric type would throw InvalidCastException.
                    byte newDesignType = (byte) EVMdesignType;
                    if (newDesignType == 3)
                    {
                        IsEVM = true;
                    }
                    else
                    {
                        IsEVM = false;
                    }
                }
                else
                {
                    IsEVM = false;
                }

				// Both true and false are cached, and the insert has no expiration or dependency,
				// so later changes to the stored folder type go unnoticed while the entry lasts.
				HttpRuntime.Cache.Insert(strCacheItem, IsEVM);
            }
            return IsEVM;
        }

        // Return a list of NRND devices in the BOM
        private List<Element> GetListOfNRNDDevicesInBOM()
        {
            // Returns a new list, empty when no part is flagged, with the parts in the order
            // getComponents gives them.
            List<Element> NRNDdevices = new List<Element>();
            List<Element> Parts = Channels.getComponents();
            foreach (Element E in Parts)
            {
                if (E.NotRecommendForNewDesign)
                {
                    NRNDdevices.Add(E);
                }
            }
            return NRNDdevices;
        }

        /// <summary>
        /// The base version throws, so any design type whose analysis calls it must override it.
        /// </summary>
        protected virtual OperationResult UpdateDutyCycleAndIlpp(int ChannelNum)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Like the duty-cycle hook, the base version throws, so a concrete design must supply the
        /// RMS current calculation that the loss pass reads.
        /// </summary>
        protected virtual OperationResult UpdateRMSCalculations(int channelNum, bool analyzingMultipleTimes)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
