/*
 * Supplies the step-down (buck) version of the Design engine. The constructor fills the base
 * class's calculator slots with buck calculators. The overrides then use them to validate inputs,
 * estimate and later refine duty cycles and inductor ripple, size the inductor, and write voltage
 * and RMS current targets into each channel's sockets. State is shared through per-channel
 * objects: DesignChannelCalculation holds duty cycles and minimum load currents, while each Socket
 * holds one set of values calculated at VinMax and one at VinMin. The order in which the overrides
 * run matters, because the input capacitor pass reads resistances and junction temperatures
 * already stored on the FET and diode sockets. Most failures come back as an unsuccessful
 * OperationResult that carries a user-facing message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss;
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Encapsulates the calcuation target goals & methadology specific to the Buck architecture. 
    /// </summary>
    /// <remarks>
    /// Where possible we would like to move buck-general concepts from here
    /// to other places.
    /// 
    /// For Buck devices we need to find a coarse inductor...we do this because we need an ILPP to calc the 
    /// IL_RMS which we use to find the input cap needs the the PowerSource cap RMS requirement.
    /// </remarks>
    public class DesignBuck : Design
    {
        /// <summary>
        /// Puts buck variants into the base class's calculator slots, so base-class calls through
        /// these slots run buck formulas. Switching-frequency adjustment uses the default
        /// implementation, and the bulk output capacitor uses the general specification.
        /// </summary>
        public DesignBuck()
        {
            IlppCalculation = new Calculation.AnalogCalculators.InductorPeakToPeak.InductorPeakToPeakCalculationBuck();
            RMSCurrentCapacitorOutputCalculation = new Calculation.AnalogCalculators.RMSCurrentOutputCapacitor.RMSCurrentCapacitorOutputCalculationBuck();
            RMSSwitchCalculation = new Calculation.AnalogCalculators.RMSCurrentSwitch.RMSCurrentSwitchCalculationBuck();
            RMSRectifierCalculation = new Calculation.AnalogCalculators.RMSCurrentRectifier.RMSCurrentRectifierCalculationBuck();
            RMSCurrentInductorCalculation = new Calculation.AnalogCalculators.RMSCurrentInductor.RMSCurrentInductorCalculationBuck();
            OutputRippleVoltageCalculation = new Calculation.AnalogCalculators.OutputVoltageRipple.OutputRippleVoltageCalculationBuck();
            DutyCycleCalculation = new Calculation.AnalogCalculators.DutyCycle.DutyCycleCalculationBuck();
            RMSCurrentCapacitorInputCalculation = new Calculation.AnalogCalculators.RMSCurrentInputCapacitor.RMSCurrentCapacitorInputCalculationBuck();
            FrequencyAdjustment = new Calculation.AnalogCalculators.AdjustableSwitchingFrequency.SwitchingFrequencyAdjustmentDefault();


            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorGeneral();

            DiodeLosses = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss.DiodeLossCalculationBuck();
        }

        /// <summary>
        /// Buck specific input checks...Vout must be less than or equal to VinMin.
        /// </summary>
        protected override OperationResult DesignInputChecks()
        {

            DesignInput spec = _DesignSpecToUse;
            OperationResult result = new OperationResult(false, "");


            // Each output channel is checked in turn and the first failure returns at once. With
            // zero outputs the loop never runs, and the initial result is returned: unsuccessful,
            // with an empty message.
            for(int i=0;i<spec.NumberOfOutputs;i++)
            {
                DesignInputChannel ch = spec.GetChannel(i);
                //Run all of the previous tests first...
                result = base.DesignInputChecks();
                // The inherited checks run again on every pass and replace result, so a pass whose
                // checks all succeed leaves Success true for the final return.
                if (result.Success == false)
                {
                    return result;
                }


                // A step-down converter cannot raise its input, so Vout equal to VinMin is allowed
                // but anything higher stops the design.
                if (ch.Vout > ch.VinMin)
                {
                    result.Success = false;
                    result.UserMessage = _Controller.PartNumber + " is a Buck (Step Down) device. Vout must be less than or equal to VinMin.";
                    return result;
                }

                //Make sure that the Vout/VinMin estimated duty cycle is not greater than the DutyCycleMax of this device
                //if it is not then this device may not work in this appliction...at all!
                double estimatedDutyCycleValue = this.DutyCycleCalculation.CalculateIdealDutyCycle(ch.Vout, ch.VinMin);
                if (estimatedDutyCycleValue > _Controller.DutyCycleMax)
                {
                    //Stop the design..it won't work       
                    result.Success = false;
                    // Both duty figures are fractions and are multiplied by 100 for display, so
                    // 0.92 is shown as 92.0%.
                    string resultMessage = string.Format("Estimated Duty Cycle (Vout/VinMin) = {0:F1}% exceeds the maximum duty cycle for {1}. It must be less than {2:F1}%.  Make VinMin larger or Vout smaller.", estimatedDutyCycleValue * 100, _Controller.PartNumber, _Controller.DutyCycleMax * 100);
                    result.UserMessage = resultMessage;

                    return result;
                }
            }

            // Getting here means the last pass's inherited checks passed and no channel broke a
            // buck rule.
            return result;//Success
        }

        /// <summary>
        /// this exists for the frontend and will not be needed in our estimator work.
        /// call this before CalculateBasicDesignInformationAtVinMinAndVinMax..this is used to check the basic information
        /// from the UI event.
        /// </summary>
        protected virtual OperationResult BaseDesignInputChecks()
        {
            // Gives callers only the inherited checks, without the Vout/VinMin and duty-cycle
            // rules above; once DesignInputChecks is overridden, a base call is the only way to
            // reach them.
            return base.DesignInputChecks();
        }


        /// <summary>
        /// Recomputes the duty-cycle range and the inductor ripple from the part resistances
        /// already stored on the sockets, then derives the minimum load currents. VinMin quantities
        /// use the VinMin-condition high-side resistance and loResist; VinMax quantities use the
        /// VinMax-condition resistance and hiResist.
        /// </summary>
        protected override OperationResult UpdateDutyCycleAndIlpp(int ChannelNum)
        {
            DesignInput theInputSpec = _DesignSpecToUse;
            DesignInputChannel channel = theInputSpec.GetChannel(ChannelNum);

            double dutyCycleMax, loResist, hiResist, ilpp;
            Socket mosFetHiSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            Resistor resistor = (Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCurrentSense);
            GetLowSideResitanceForChannel(ChannelNum, out loResist, out hiResist);
            double rs = 0;
            // A current-sense component that is missing or empty adds no sense resistance to the
            // ripple calculation.
            if (resistor == null)
            {
                rs = 0; //e.g. LM3671 internal circuit has no such cs resistor, 
            }
            else if (resistor.isEmpty())
            {
                rs = 0;//not using internal resistor on circuit
            }
            else
            {
                rs = resistor.Value;
            }

            //ILPP is NOT redone for each iteration of the Part Selection Cycle.
            //It do get re-calculated if you need to move from the Vinmax->VinMin or from VinMin->Vinmax
            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);

            // In a buck, maximum duty occurs at the lowest input, so it is computed with the
            // high-side resistance calculated for VinMin.
            dutyCycleMax = DutyCycleCalculation.CalculateDutyCycleMax(
                                                theInputSpec,
                                                this.Channels,
                                                ChannelNum,
                                                mosFetHiSocket.ActualCalulatedWithVinMin.Resistance,
                                                loResist);

            

            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);

            // A duty cycle must lie in (0, 1]. Exactly 1.0 is accepted and treated further down as
            // zero ripple.
            if ((dutyCycleMax > 1) ||
                (dutyCycleMax <= 0.0))
            {
                return new OperationResult(false, "Calculation for Max Duty Cycle Failed.");
            }
            else
            {
                calculation.DutyCycleMax = dutyCycleMax;
            }

           // Minimum duty goes with VinMax and uses the VinMax-condition resistances.
           double dutyCycleMin = DutyCycleCalculation.CalculateDutyCycleMin(
                                                theInputSpec,
                                                this.Channels,
                                                ChannelNum,
                                                mosFetHiSocket.ActualCalulatedWithVinMax.Resistance,
                                                hiResist);

           if ((dutyCycleMin > 1) ||
               (dutyCycleMin <= 0.0))
           {
               return new OperationResult(false, "Calculation for Min Duty Cycle Failed.");
           }
           else
           {
               calculation.DutyCycleMin = dutyCycleMin;
           }

            //Handle the case of at extreme low voltage, hitting 100% duty cycle...this gets sketchy
            if (calculation.DutyCycleMin == 1.0)
            {
                // At 100% duty the switch never turns off, so the inductor has no ripple and the
                // calculator is skipped. VinMax ripple is tied to DutyCycleMin because minimum
                // duty belongs to VinMax.
                ilpp = 0.00;
            }
            else
            {
                ilpp = IlppCalculation.CalculateIlppVinMax(theInputSpec,this._DesignCalcs, this.Channels, ChannelNum, mosFetHiSocket.ActualCalulatedWithVinMax.Resistance, hiResist, rs);

                // Zero or negative ripple fails with a message pointing at high output current; an
                // infinite value fails with a general message.
                if (ilpp <= 0)
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");
                }
                else if (double.IsInfinity(ilpp))
                {
                        return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }

            } 

            // The VinMax value is stored before the VinMin pass runs, so if a failure occurs below
            // it stays updated while the VinMin value keeps its earlier figure.
            inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent = ilpp;
            double ilppVinMin;

            // Mirrors the VinMax case: VinMin ripple is tied to DutyCycleMax.
            if (calculation.DutyCycleMax == 1.0)
            {
                ilppVinMin = 0.00;
            }
            else
            {
                ilppVinMin = IlppCalculation.CalculateIlppVinMin(theInputSpec, this._DesignCalcs, this.Channels, ChannelNum, mosFetHiSocket.ActualCalulatedWithVinMin.Resistance, loResist, rs);

                if (ilppVinMin <= 0)
                {
                    return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed. Iout (output current) is too high at this duty cycle.");
                }
                else if (double.IsInfinity(ilppVinMin))
                {
                        return new OperationResult(false, "Calculation for Inductor Peak-Peak Current Failed");
                }
            }
            inductorSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent = ilppVinMin;

            // Synchronous designs get a near-zero minimum load of 0.001. Asynchronous designs
            // compare IoutMax with half the ripple and use half of IoutMax if it is smaller,
            // otherwise half the ripple.
            if (_DesignCalcs.IsSynchronous)
            {
                calculation.IoMinVinMin = 0.001;
            }
            else
            {
                // Example: ilppVinMin of 0.8 A gives a threshold of 0.4 A. An IoutMax of 0.3 A is
                // below it, so IoMinVinMin is 0.15 A; an IoutMax of 2 A gives 0.4 A.
                if (channel.IoutMax < ilppVinMin / 2.0)
                {
                    calculation.IoMinVinMin = channel.IoutMax / 2.0;
                }
                else
                {
                    calculation.IoMinVinMin = ilppVinMin / 2.0;
                }

            }


            // Same rule at VinMax, using the VinMax ripple.
            if (_DesignCalcs.IsSynchronous)
            {
                calculation.IoMinVinMax = 0.001;
            }
            else
            {
                if (channel.IoutMax < ilpp / 2.0)
                {
                    calculation.IoMinVinMax = channel.IoutMax / 2.0;
                }
                else
                {
                    calculation.IoMinVinMax = ilpp / 2.0;
                }

            }
            
            return new OperationResult(true,"passed duty cycle update (Buck)"); 
        }



        /// <summary>
        /// Buck Specific Goals/estimates.
        /// </summary>
        protected override OperationResult PreCalculate_Basic_Design_Information_For_Part_Selection(DesignInput theInputSpec, int ChannelNum)
        {
            // Makes first-pass estimates before real parts are chosen: duty cycles from the
            // estimators, ripple from EstimateIlpp, gate drive voltages and minimum load currents.
            // It then returns a summary message for the user.
            DesignChannelCalculation calculation = Channels.getCalculation(ChannelNum);
            calculation.TopologyVinMin = ControllerTopologies.Buck;


            //Estimate Stuff by calling our base class calculation.
            base.PreCalculate_Basic_Design_Information_For_Part_Selection(theInputSpec, ChannelNum);


            //Set output voltages & duty cycles

            double tempcalc = 1.0;


            DesignInput inputSpec = theInputSpec;
            DesignInputChannel channel = inputSpec.GetChannel(ChannelNum);

            DesignChannelCalculation calc = Channels.getCalculation(ChannelNum);

            // The estimators report failure with -1. The fallback is the ideal ratio Vout/VinMax,
            // rejected if it falls outside (0, 1]; for example, 3.3 V from 12 V gives 0.275.
            tempcalc = EstimateDutyCycleMin(channel.Vout, channel.VinMax, 0.2, 0.2);

            if (tempcalc == -1.00)
            {
                tempcalc = channel.Vout / channel.VinMax;
                if (tempcalc > 1.0 || tempcalc <= 0.0)
                {
                    return new OperationResult(false, "Error in dutyCycleMin.");
                }
                else
                {
                    calc.DutyCycleMin = tempcalc;
                }

            }
            else
            {
                calc.DutyCycleMin = tempcalc;
            }

            // Same fallback at VinMin, where the ratio is largest; for example, 3.3 V from 5 V
            // gives 0.66.
            tempcalc = EstimateDutyCycleMax(channel.Vout, channel.VinMin, 0.2, 0.2);

            if (tempcalc == -1.00)
            {
                tempcalc = channel.Vout / channel.VinMin;
                if (tempcalc > 1.0 || tempcalc <= 0.0)
                {
                    return new OperationResult(false, "Error in dutyCycleMax.");
                }
                else
                {
                    calc.DutyCycleMax = tempcalc;
                }

            }
            else
            {
                calc.DutyCycleMax = tempcalc;
            }


            //Find ILPP for Vinmax through the known curves.
            tempcalc = IlppCalculation.EstimateIlpp(
                inputSpec,
                _DesignCalcs,
                Channels,
                ChannelNum);

            // -1 is the failure value from the ripple estimator.
            if (tempcalc == -1.0)
            {
                return new OperationResult(false, "Error Estimating Inductor Peak To Peak Current.");
            }
            Socket inductorSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent = tempcalc;
            // IoMinVinMax is set here and then computed again in the same way near the end of the
            // method.
            calc.IoMinVinMax = 0.5 * inductorSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent;

            //Find Gate Drives

            Socket hiSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // Gate voltages are computed only when the channel has a high-side socket. A -1 result
            // at either input extreme stops the method.
            if (hiSocket != null)
            {
                tempcalc = GateVoltageBehaviorHighSide.CaclulateGateVoltage(channel.VinMax);
                if (tempcalc == -1.0)
                {
                    return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");
                }
                hiSocket.ActualCalulatedWithVinMax.GateVoltage = tempcalc;

                tempcalc = GateVoltageBehaviorHighSide.CaclulateGateVoltage(channel.VinMin);
                if (tempcalc == -1.0)
                {
                    return new OperationResult(false, "Gate Voltage Calculation for HighSide FET Failed");
                }
                hiSocket.ActualCalulatedWithVinMin.GateVoltage = tempcalc;
            }
            // Low-side gate voltages are computed only for synchronous designs, and only when that
            // socket exists.
            if (_DesignCalcs.IsSynchronous)
            {
                Socket lowSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
                if (lowSocket != null)
                {
                    tempcalc = GateVoltageBehaviorLowSide.CaclulateGateVoltage(channel.VinMax);
                    if (tempcalc == -1.0)
                    {
                        return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");
                    }
                    lowSocket.ActualCalulatedWithVinMax.GateVoltage = tempcalc;

                    tempcalc = GateVoltageBehaviorLowSide.CaclulateGateVoltage(channel.VinMin);
                    if (tempcalc == -1.0)
                    {
                        return new OperationResult(false, "Gate Voltage Calculation for LowSide FET Failed");
                    }
                    lowSocket.ActualCalulatedWithVinMin.GateVoltage = tempcalc;
                }
            }



            //need to set the topology on this object. not the base type..
            Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.TargetType = this._DesignSpecToUse.OutputCapacitorTypes;

            Socket inductor = Channels.getSocket(ChannelNum, ElementRoles.Inductor);
            // This method wrote only the VinMax ripple, so IoMinVinMin is half of whatever ripple
            // the VinMin inductor socket already holds.
            calculation.IoMinVinMin = 0.5 * inductor.ActualCalulatedWithVinMin.PeakToPeakCurrent;
            calculation.IoMinVinMax = 0.5 * inductor.ActualCalulatedWithVinMax.PeakToPeakCurrent;




            OperationResult result1 =
            new OperationResult(
                true,
                   "Successfully Precalculated Basic Design Information."
                );

            // Frequencies are divided by 1000 to show kHz. Currents are turned into text with the
            // invariant culture before unit conversion, so the decimal separator does not depend
            // on the user's locale.
            result1.AddToUserMessage(String.Format("DutyMin = {0}\nDutyMax = {1}\nFreqCrossOverTarget = {2}kHz\nInductor Peak Peak Current = {3}\nIoutMin = {4}\nFreqSwitchingMin = {5}kHz.",
                String.Format("{0:0.00}", calc.DutyCycleMin),
                String.Format("{0:0.00}", calc.DutyCycleMax),
                String.Format("{0:0}", calc.FreqCrossOverTarget / 1000),
                Formatter.ConvertToUserFriendlyValue(Channels.getSocket(ChannelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
                Formatter.ConvertToUserFriendlyValue(calc.IoMinVinMin.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
                String.Format("{0:0}", _DesignCalcs.FrequencySwitchingMin / 1000)
                ));

            return result1;
        }

        /// <summary>
        /// Assuming IoutMax as the maximum peak-peak current assigned to the inductor the method
        /// finds the intersection between the IoutMax intermediate assumption and the actual maximum
        /// peak-peak current...the intersection it a return value
        /// 
        /// ((Vout *(Vinmax-Vout))/(Vinmax * F * IoutMax))
        /// 
        /// Value = Vout *(Vinmax-Vout)/(VinMax * F * ILPP)                      
        /// 
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double temp;

            DesignInput spec = _DesignSpecToUse;
            DesignInputChannel ch = spec.GetChannel(ChannelNum);
            // Example: Vout 3.3 V, VinMax 12 V, minimum switching frequency 500 kHz, IoutToUse 1 A
            // and Kfactor 0.3 give 3.3 × 8.7 / (12 × 500000 × 1 × 0.3) ≈ 15.95 µH. The minimum
            // frequency gives the largest inductance, which covers the worst case.
            temp = (((ch.Vout) * (((double)ch.VinMax) - (ch.Vout))) /
            (((double)ch.VinMax) * ((double)_DesignCalcs.FrequencySwitchingMin) *
            IoutToUse * Channels.getCalculation(ChannelNum).Kfactor));

            // The result is clamped to the controller's inductance range before the standard-value
            // lookup, which is asked for a value at or above the clamped figure.
            if (_Controller.InductanceMin > temp)
            {
                temp = _Controller.InductanceMin;
            }

            if (_Controller.InductanceMax < temp)
            {
                temp = _Controller.InductanceMax;
            }

            temp = DesignCalculations.FindStandardValueInductor(temp, StandardValueOptions.FindLargerOrEqual);
            return temp;
        }


        /// <summary>
        /// Writes voltage stress into each socket the channel has. Switching devices and input
        /// capacitors get peak input voltages, and output capacitors get the peak output voltage.
        /// Target maximum takes the VinMax figure, and the two actual sets hold each condition's
        /// figure.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            OperationResult result = new OperationResult(true, "");

            if (_DesignSpecToUse != null)
            {
                double voltageVinMax = CalculatePeakInputVoltage(ChannelNum);
                double voltageVinMin = CalculatePeakInputVoltageVinMin(ChannelNum);
                double voltageVout = CalculatePeakOutputVoltage(ChannelNum);

                ElementRoles role = ElementRoles.MosFETHighSide;
                Socket socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVinMax;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVinMax;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVinMin;
                }
                role = ElementRoles.MosFETLowSide;
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVinMax;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVinMax;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVinMin;
                }
                role = ElementRoles.DiodeRectifier;
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVinMax;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVinMax;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVinMin;
                }
                role = ElementRoles.CapacitorOutHighFreq;
                // One voltage rating is computed and shared by all three output capacitor sockets.
                double outputVoltageRating = Capacitor.FindReasonableVoltageRatingForVoltage(voltageVout);
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVout;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVout;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVout;
                    socket.Target.VoltageRatingTarget = outputVoltageRating;
                    // Ceramic derating is applied at the voltage the output capacitor actually
                    // sees.
                    socket.SetCeramicCapDerating(voltageVout);
                }
                role = ElementRoles.CapacitorOutBulk;
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVout;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVout;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVout;
                    socket.Target.VoltageRatingTarget = outputVoltageRating;
                    socket.SetCeramicCapDerating(voltageVout);
                }
                role = ElementRoles.CapacitorOutBulkExtra;
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVout;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVout;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVout;
                    socket.Target.VoltageRatingTarget = outputVoltageRating;
                    socket.SetCeramicCapDerating(voltageVout);
                }
                role = ElementRoles.CapacitorInHighFreq;
                // Input capacitors are rated and derated at the VinMax peak, even though their
                // actual VinMin voltage is lower.
                double inputCaprating = Capacitor.FindReasonableVoltageRatingForVoltage(voltageVinMax);
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVinMax;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVinMax;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVinMin;
                    socket.Target.VoltageRatingTarget = inputCaprating;
                    socket.SetCeramicCapDerating(voltageVinMax);
                }
                role = ElementRoles.CapacitorInBulk;
                socket = Channels.getSocket(ChannelNum, role);
                if (socket != null)
                {
                    socket.Target.VoltageMax = voltageVinMax;
                    socket.ActualCalulatedWithVinMax.Voltage = voltageVinMax;
                    socket.ActualCalulatedWithVinMin.Voltage = voltageVinMin;
                    socket.Target.VoltageRatingTarget = inputCaprating;
                    socket.SetCeramicCapDerating(voltageVinMax);
                }
            }
            else
            {
                // Without a design spec nothing is written and the failure is reported.
                result.Success = false;
                result.AddToUserMessage("No design spec was found at DesignBuck.UpdateVoltageCalculations()");
            }

            return result;
        }

        /// <summary>
        /// Fills RMS currents for both input extremes in this order: inductor, high-side switch,
        /// rectifier, then output and input capacitors. The inductor and high-side sockets are used
        /// without null checks, so they must exist for the channel.
        /// </summary>
        protected override OperationResult UpdateRMSCalculations(int channelNum, bool analyzingMultipleTimes)
        {
            OperationResult result = new OperationResult();
            DesignInput theInputSpec = _DesignSpecToUse;


            Socket inductorSocket = Channels.getSocket(channelNum, ElementRoles.Inductor);
            inductorSocket.ActualCalulatedWithVinMax.RMSCurrent = this.CalculateRMSCurrentForInductorVinMax(channelNum);
            inductorSocket.ActualCalulatedWithVinMin.RMSCurrent = this.CalculateRMSCurrentForInductorVinMin(channelNum);

            Socket switchSocket = Channels.getSocket(channelNum, ElementRoles.MosFETHighSide);
            switchSocket.ActualCalulatedWithVinMax.RMSCurrent = this.CalculateRMSCurrentSwitchVinMax(channelNum);
            switchSocket.ActualCalulatedWithVinMin.RMSCurrent = this.CalculateRMSCurrentSwitchVinMin(channelNum);


            Socket lowFetSocket = Channels.getSocket(channelNum, ElementRoles.MosFETLowSide);
            Socket diodeSocket = Channels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            Diode diode = (Diode)Channels.getSocketComponent(channelNum, ElementRoles.DiodeRectifier);
            // Synchronous designs put the rectifier current on the low-side FET. Otherwise the
            // diode socket gets it only when a diode component is assigned.
            if (_DesignCalcs.IsSynchronous)
            {
                lowFetSocket.ActualCalulatedWithVinMax.RMSCurrent = this.CalculateRMSCurrentRectifierVinMax(channelNum);
                lowFetSocket.ActualCalulatedWithVinMin.RMSCurrent = this.CalculateRMSCurrentRectifierVinMin(channelNum);
            }
            else if (diode != null)
            {
                diodeSocket.ActualCalulatedWithVinMax.RMSCurrent = this.CalculateRMSCurrentRectifierVinMax(channelNum);
                diodeSocket.ActualCalulatedWithVinMin.RMSCurrent = this.CalculateRMSCurrentRectifierVinMin(channelNum);
            }


            Socket capacitorOutBulkSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorOutBulk);
            Socket capacitorOutHiSocket = Channels.getSocket(channelNum, ElementRoles.CapacitorOutHighFreq);


            // Bulk output capacitor RMS values at both extremes are computed first and passed on
            // together with both output capacitor sockets.
            double RMSCurrentForCOutBulkVinMax = this.CalculateRMSCurrentForOutputCapVinMax(channelNum);
            double RMSCurrentForCOutBulkVinMin = this.CalculateRMSCurrentForOutputCapVinMin(channelNum);


            CalculateOutputCapacitorRMSCurrents(
                channelNum, 
                theInputSpec.FrequencySwitching,
                capacitorOutBulkSocket,
                capacitorOutHiSocket, 
                RMSCurrentForCOutBulkVinMax, 
                RMSCurrentForCOutBulkVinMin);


            // diode may be null here; the input capacitor routine checks it before using it in the
            // asynchronous sweep.
            CalculateInputCapacitorRMSCurrents(
                channelNum, 
                analyzingMultipleTimes,
                theInputSpec,
                switchSocket, //high side mosfet
                lowFetSocket, //low side mosfet
                diodeSocket,  //rectifier (diode or fet)
                diode);       //rectifier diode or null

            // Success is reported unconditionally once every step has run.
            result.Success = true;
            return result;

        }



        /// <summary>
        /// low side mosfet MUST have a real part assigned..its using Part Selection KNOB to one bin for VInmax and one bin for VinMin
        /// </summary>
        protected void CalculateInputCapacitorRMSCurrents(int channelNum, bool analyzingMultipleTimes, DesignInput inputs, Socket mosFetHiSocket, Socket mosFetLoSocket, Socket diodeSocket, Diode diode)
        {
            DesignInputChannel ch = inputs.GetChannel(channelNum);
            //Calculate CIN RMS currents
            //We DON'T want to re-calc this if we haven't figure out the proper input voltage to use
            //e.g. the /measure/-analyze/-measure loop we are trying to find the worst case input voltage to use for this calculation
            //on Vin=Vinmax or Vin=Vinmin.
            double RMSCurrentForCINBulk = 0.0;

            // The inductor is cast and later used without a null check, so the inductor socket
            // must hold a component before this runs.
            Inductor ind = (Inductor)Channels.getSocketComponent(channelNum, ElementRoles.Inductor);
            MosFET HiMosFet = (MosFET)Channels.getSocketComponent(channelNum, ElementRoles.MosFETHighSide);
            MosFET LoMosFet = (MosFET)Channels.getSocketComponent(channelNum, ElementRoles.MosFETLowSide);


            // No work is done until the design has a positive DesignID.
            if (DesignID.HasValue == false || DesignID <= 0)
            {
                return;
            }

            // When analyzingMultipleTimes is true nothing is written, so any earlier input
            // capacitor result stays in place.
            if (analyzingMultipleTimes == false)
            {
                double dutyValueToUse;
                double IlppHighMax;
                double VoltageDiff;
                double vLowToUse = 0.0;
                double rMosHiToUse, rMosLowToUse, fetVoltage;

                // A negative span is treated as zero, so reversed VinMin and VinMax values still
                // take the single-point branch.
                VoltageDiff = ch.VinMax - ch.VinMin;

                if (VoltageDiff < 0)
                {
                    VoltageDiff = 0;
                }
                // With a span of 1 V or less, one evaluation at the midpoint is used, with
                // resistances from the VinMax-condition sockets. In asynchronous designs the diode
                // socket supplies the rectifier resistance.
                if (VoltageDiff <= 1)
                {
                    double vMid = (ch.VinMax + ch.VinMin) / 2.0;

                    //FET total resistance at midpoint
                    rMosHiToUse = mosFetHiSocket.ActualCalulatedWithVinMax.Resistance;
                    if(_DesignCalcs.IsSynchronous)
                    {
                        rMosLowToUse = mosFetLoSocket.ActualCalulatedWithVinMax.Resistance;
                    }
                    else
                    {
                        rMosLowToUse = diodeSocket.ActualCalulatedWithVinMax.Resistance;
                    }

                    dutyValueToUse = this.DutyCycleCalculation.CalculateDutyCycleMinWorst(inputs, Channels, channelNum, rMosHiToUse, rMosLowToUse, vMid);
                    // Example: duty 0.3, Vin 12 V, Vout 3.3 V, IoutMax 2 A and rectifier plus DCR
                    // of 0.05 Ω give 0.3 × (12 − 3.3 − 0.1) = 2.58. With 10 µH and 500 kHz the
                    // denominator is 5, so the ripple is about 0.516 A.
                    IlppHighMax = dutyValueToUse * (vMid - ch.Vout - ch.IoutMax * (rMosLowToUse + ind.DCR)) / (ind.Value * _DesignCalcs.FrequencySwitchingMin);
                    RMSCurrentForCINBulk = RMSCurrentCapacitorInputCalculationBuck.CalculateRMSCurrentInputCaps(ch.IoutMax, IlppHighMax, dutyValueToUse);
                }
                else
                {
                    //We let the calc run from the VinMin to VinMax...we then find the "worse case" voltage
                 

                    List<RMSPoint> listOfRMSCurrents = new List<RMSPoint>();


                    // Twenty points are sampled upward from VinMin in steps of span/20, so VinMax
                    // itself is not sampled; 5 V to 12 V gives 5.00, 5.35, and so on up to 11.65
                    // V. The clamps keep each point inside the range.
                    for (int i = 0; i < 20; i ++)
                    {
                        vLowToUse = ch.VinMin + VoltageDiff /(20) * i;
                        if (vLowToUse > ch.VinMax)
                        {
                            vLowToUse = ch.VinMax;
                        }
                        else if (vLowToUse < ch.VinMin)
                        {
                            vLowToUse = ch.VinMin;
                        }

                        //HiFet
                        
                        fetVoltage = GateVoltageBehaviorHighSide.CaclulateGateVoltage(vLowToUse);
                        string datasource;
                        // At each point the high-side on-resistance is computed again from that
                        // input's gate voltage, reusing the VinMax-condition junction temperature.
                        rMosHiToUse = HiMosFet.CalcMosFETRdson(fetVoltage, mosFetHiSocket.ActualCalulatedWithVinMax.JunctionTemperature, out datasource);
                        
                        if (_DesignCalcs.IsSynchronous)
                        {
                            double vLower = GateVoltageBehaviorLowSide.CaclulateGateVoltage(vLowToUse);
                            
                            // Without an assigned low-side FET, a resistance is derived from the
                            // VinMin rectifier RMS current. A zero RMS current gives a very large
                            // resistance instead of a division by zero.
                            if (LoMosFet != null && !LoMosFet.isEmpty())
                            {
                                rMosLowToUse = LoMosFet.CalcMosFETRdson(vLower, mosFetLoSocket.ActualCalulatedWithVinMax.JunctionTemperature, out datasource);                                
                            }
                            else
                            {
                                 double rectifierRMS = RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, this.Channels, channelNum);
                                rMosLowToUse = rectifierRMS == 0 ? 100000000000 : 0.2 / rectifierRMS;
                            }
                        }
                        else
                        {
                            // Asynchronous designs use the diode socket's VinMin-condition
                            // resistance when a diode is assigned.
                            if (diode != null && !diode.isEmpty())
                            {
                                rMosLowToUse = diodeSocket.ActualCalulatedWithVinMin.Resistance;
                            }
                            else
                            {
                                rMosLowToUse = 0.7 / ch.IoutMax; // Lets just use a forwarde diode voltage drop.
                            }
                        }
                        // Duty, ripple and RMS current are all evaluated at the sampled input
                        // voltage, so each point is consistent with itself.
                        dutyValueToUse = DutyCycleCalculation.CalculateDutyCycleMinWorst(inputs, Channels, channelNum, rMosHiToUse, rMosLowToUse, vLowToUse);

                        IlppHighMax = dutyValueToUse* (vLowToUse - ch.Vout - ch.IoutMax * (rMosLowToUse + ind.DCR)) / (ind.Value * _DesignCalcs.FrequencySwitchingMin);

                        RMSPoint aPoint = new RMSPoint();
                        aPoint.RMSValue = RMSCurrentCapacitorInputCalculationBuck.CalculateRMSCurrentInputCaps(ch.IoutMax, IlppHighMax, dutyValueToUse);
                        aPoint.VinValue = vLowToUse;
                        aPoint.DutyValue = dutyValueToUse;
                        aPoint.ILppValue = IlppHighMax;

                        listOfRMSCurrents.Add(aPoint);

                    }//for (i = 0; i < numberOfPointsToTest;
                    if (listOfRMSCurrents.Count < 1)
                    {
                        RMSCurrentForCINBulk = -1;

                        //Note that we do not want to quit out of the Estimation
                        //if we could not calc the RMSCurrent for in input caps.
                        //For now we ignore the failure and recalc this later if need be.
                        vLowToUse = -1;
                        dutyValueToUse = -1;
                        IlppHighMax = -1;
                    }
                    else
                    {

                        // The entry that sorts last under RMSPoint's ordering is taken as the
                        // worst case. Its Vin, duty and ripple are kept with its RMS value, so
                        // later use and display match that one point.
                        listOfRMSCurrents.Sort();

                        RMSCurrentForCINBulk = listOfRMSCurrents[listOfRMSCurrents.Count - 1].RMSValue;
                        //for display
                        vLowToUse = listOfRMSCurrents[listOfRMSCurrents.Count - 1].VinValue;
                        dutyValueToUse = listOfRMSCurrents[listOfRMSCurrents.Count - 1].DutyValue;
                        IlppHighMax = listOfRMSCurrents[listOfRMSCurrents.Count - 1].ILppValue;
                       
                    }
                }//end else where VinDelta > 1

                // The chosen RMS value and its operating point go to
                // CalculateInputCapacitorCurrentShare along with the switching frequency.
                CalculateInputCapacitorCurrentShare(channelNum, inputs.FrequencySwitching, RMSCurrentForCINBulk, vLowToUse, dutyValueToUse, IlppHighMax);
            }//end if if (analyzingMultipleTimes == false)
        }

    }
}
