/*
 * Sizes a ceramic output capacitor to sit in parallel with an output bulk capacitor, so that
 * together they hold output ripple within the channel's limit at the switching frequency.
 * selectHighFrequencyOutputCap reads the channel inputs and takes the inductance from the inductor
 * socket. From these it derives the ripple current and the impedance the output must present, then
 * compares that impedance with the bulk capacitor's. If the bulk part alone is low enough, the
 * high-frequency socket gets an empty-capacitor target. Otherwise the needed capacitance, ESR
 * window, voltage rating and RMS current become that socket's target.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.CapacitorCalculations;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    /// <summary>
    /// Holds only what the constructor is given; one call to selectHighFrequencyOutputCap does all
    /// the work and leaves NeedHighFrequencyCap readable afterwards.
    /// </summary>
    class PartSpecificationHighFrequencyOutputCapacitor
    {
        /// <summary>
        /// An ESR of 5 mOhm for the ceramic part, used both when solving for capacitance and as the
        /// ResistanceMax of the resulting target.
        /// </summary>
        private const double HF_CAP_ESR = 0.005;
        /// <summary>
        /// Vout is doubled before rounding up to a standard working voltage, so 3.3 V becomes 6.6 V
        /// before the lookup.
        /// </summary>
        private const double CAP_VOLTAGE_SAFETY_MARGIN = 2;
        /// <summary>
        /// The computed AC current through the ceramic part is raised by half, so 0.4 A becomes a
        /// 0.6 A RMS requirement.
        /// </summary>
        private const double CAP_AC_CURRENT_SAFETY_MARGIN = 1.5;
        /// <summary>
        /// Starts true and is only ever cleared inside selectHighFrequencyOutputCap; nothing in
        /// this class sets it back to true.
        /// </summary>
        private bool needHighFrequencyCap = true; // false if the bulk capacitor impedance is sufficiently low
        public bool NeedHighFrequencyCap { get { return needHighFrequencyCap; } }
        private ElementChannels _channels;
        private int _channelNumber;
        private DesignInput _inputSpec;
        /// <summary>
        /// Copied into the target's ResistanceMin, so the chosen part's ESR must fall between this
        /// and hfCapEsr.
        /// </summary>
        private double _minCapEsr;
        /// <summary>
        /// Scales the computed capacitance into the target's upper bound: 4.7 µF with a multiplier
        /// of 2 allows parts from 4.7 µF to 9.4 µF.
        /// </summary>
        private double _maxCapValueMultiplier;

        public PartSpecificationHighFrequencyOutputCapacitor(ElementChannels channels, int channelNumber,
            DesignInput inputSpec, double minCapEsr, double maxCapValueMultiplier)
        {
            this._channels = channels;
            this._channelNumber = channelNumber;
            this._inputSpec = inputSpec;
            this._minCapEsr = minCapEsr;
            this._maxCapValueMultiplier = maxCapValueMultiplier;
        }

        public OperationResult selectHighFrequencyOutputCap()
        {
            // Every later block checks Success first, so only the first failing check adds its
            // reason, and the method still reaches its single return.
            OperationResult theOpRes = new OperationResult(true, "");

            DesignInputChannel theInputChannel = _inputSpec.GetChannel(_channelNumber);

            double Vout = theInputChannel.Vout;
            double Vin = theInputChannel.VinMax;
            double rippleOutMax = theInputChannel.VoRipple;
            double currentOutputMax = theInputChannel.IoutMax;
            // The switching frequency is read from the design-wide input, not from the channel.
            double Fs = _inputSpec.FrequencySwitching;

            if (Fs <= 0)
            {
                theOpRes.Success = false;
                theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                    " because the switching frequency is <= zero.");
            }

            // Vin is a divisor in the ripple formula, so zero or negative is rejected here rather
            // than producing infinity or NaN.
            if (theOpRes.Success && Vin <= 0)
            {
                theOpRes.Success = false;
                theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                    " because the maximum input voltage <= zero.");
            }

            //make sure the inductor has a reasonable value
            double inductance = 0.0;
            Socket inductorSocket = null;
            if (theOpRes.Success)
            {
                // The inductance comes from channel 0's inductor socket; a missing socket or
                // component leaves inductance at 0 and fails the check below.
                inductorSocket = _channels.getSocket(0, ElementRoles.Inductor);
                if ((inductorSocket != null) && (inductorSocket.Component != null))
                {
                    Inductor inductor = (Inductor)inductorSocket.Component;
                    inductance = inductor.Value;
                }
                if (inductance <= 0)
                {
                    theOpRes.Success = false;
                    theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                        " because the inductance is <= zero.");
                }
            }

            //calculate output ripple current at the switching frequency
            double rippleCurr = 0.0;
            if (theOpRes.Success)
            {
                // Peak-to-peak inductor ripple current of a buck stage. With Vin 12 V, Vout 3.3 V,
                // L 2.2 µH and Fs 650 kHz it gives 8.7·3.3 / 17.16 ≈ 1.67 A. It is exactly zero
                // when Vout is 0 or equals Vin, which would make the division below undefined.
                rippleCurr = ((Vin - Vout) * Vout) / (inductance * Vin * Fs);
                if (rippleCurr == 0)
                {
                    theOpRes.Success = false;
                    theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                        " because the output ripple current is zero.");
                }
            }

            // calculate the required impedance
            double requiredCapImpedance = 0.0;
            if (theOpRes.Success)
            {
                //calculate the required impedance based on the target output ripple voltage
                requiredCapImpedance = rippleOutMax / rippleCurr;
            }

            //check if the high-frequency output capacitor is really required using the ESR of the bulk cap socket
            double bulkCapImpedance = 0.0;
            Capacitor bulkCap = null;
            if (theOpRes.Success)
            {
                Socket bulkCapOuputSocket = _channels.getSocket(0, ElementRoles.CapacitorOutBulk); // channel  0 is ok for all designs with output-dependent bulk cap limit
                if (bulkCapOuputSocket != null)
                {
                    if (bulkCapOuputSocket.Component != null)
                    {
                        bulkCap = (Capacitor)bulkCapOuputSocket.Component;
                        // A bulk capacitance of zero or less fails here instead of being passed to
                        // Impedance; .mag below is the impedance magnitude at Fs.
                        if (bulkCap.Value > 0)
                            bulkCapImpedance = bulkCap.Impedance(Fs).mag;
                        else
                        {
                            theOpRes.Success = false;
                            theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                                " because the bulk capacitor capacitance is <=zero or the quantity is zero.");
                        }
                    }
                    else
                    {
                        theOpRes.Success = false;
                        theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                                 " because the bulk capacitor is missing.");
                    }

                }
                else
                {
                    theOpRes.Success = false;
                    theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                        " because the bulk capacitor socket is empty.");
                }
            }

            //If the magnitude of the impedance of the bulk cap capacitor is less than the required switching impedance,
            // then we do not need the ceramic cap.
            double currentCalc = 0.0;
            // The bulk part alone meets the target, for example 0.015 Ohm against a required
            // 0.0197 Ohm, so no ceramic part is sized.
            if (theOpRes.Success && bulkCapImpedance <= requiredCapImpedance)
                needHighFrequencyCap = false;

            double hfCapEsr = HF_CAP_ESR;
            double parallelCapCalc = 0.0;
            double parallelCapImpedance = 0.0;
            double vinPkAcCurrent = 0.0;
            if (theOpRes.Success && needHighFrequencyCap)
            {
                // Note: hfCapEsr = HF_CAP_ESR here because this function is more general so it can be used for a different routine
                // if necessary.
                if (currentCalc == hfCapEsr)
                    hfCapEsr -= 0.001;
                if (hfCapEsr <= 0)
                {
                    theOpRes.Success = false;
                    theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                        " because the high-frequency capacitor ESR and the required parallel capacitor ESR are equal and the high-frequency cap ESR" +
                        " cannot be smaller than 1 mOhm.");
                }
                else
                {
                    //first calculate the capacitance required in parallel with the bulk cap to get the desired impedance
                    try
                    {
                        // Solves for the capacitance that, in parallel with the bulk capacitor and
                        // using hfCapEsr as its own ESR, brings the combined impedance magnitude
                        // at Fs down to requiredCapImpedance. The bulk side uses the part's MaxESR
                        // and value. bulkCap is non-null here because every path that leaves it
                        // null also clears Success. A ValidationException from this block becomes
                        // the failure message.
                        parallelCapCalc = CapacitorCalculationUtilities.FindCapacitanceForImpedanceMagnitudeOfTwoParallelCapsWithESR(
                            bulkCap.MaxESR, bulkCap.Value, hfCapEsr, requiredCapImpedance, Fs);

                        //then calculate the resultant inductor current
                        Capacitor capTmp = new Capacitor(parallelCapCalc, 0, 0, hfCapEsr, hfCapEsr, 0, 0, 0, 1);
                        parallelCapImpedance = capTmp.Impedance(Fs).mag;
                        // The same ripple expression divided by √12, the RMS value of a triangular
                        // ripple, so it equals rippleCurr / 3.46.
                        double vinPkCurrent = (Vout * (Vin - Vout)) / (Math.Sqrt(12) * Vin * inductance * Fs);
                        // Current-divider share carried by the ceramic part, computed from
                        // magnitudes as Zb/(Zp+Zb). Equal impedances give half the ripple RMS; a
                        // ceramic impedance far below the bulk's gives nearly all of it.
                        vinPkAcCurrent = vinPkCurrent * (1 - parallelCapImpedance / (parallelCapImpedance + bulkCapImpedance));
                    }
                    catch(ValidationException valEx)
                    {
                        theOpRes.Success = false;
                        theOpRes.AddToUserMessage(valEx.Message);
                    }
                }
            }

            // select a high-frequency cap if needed, otherwise remove any existing cap and clear the socket
            if (theOpRes.Success)
            {
                // A missing high-frequency socket fails the call even when no ceramic part is
                // needed.
                if (_channels.getSocket(_channelNumber, ElementRoles.CapacitorOutHighFreq) != null)
                {
                    ElementSpecification capTarget = new ElementSpecification();
                    if (!needHighFrequencyCap)
                    {
                        capTarget.TargetType = ElementTypes.EmptyCapacitor;
                        theOpRes.AddToUserMessage("A high-frequency parallel ceramic capacitor is not needed for this design.");
                    }
                    else
                    {
                        capTarget.ValueMax = parallelCapCalc * _maxCapValueMultiplier;
                        capTarget.ValueMin = parallelCapCalc;
                        // The ESR window runs from _minCapEsr up to hfCapEsr.
                        capTarget.ResistanceMax = hfCapEsr;
                        capTarget.ResistanceMin = _minCapEsr;
                        capTarget.QtyMax = 1;
                        capTarget.TargetType = ElementTypes.CapCeramic;
                        // Rounded up to the nearest standard working voltage at or above twice
                        // Vout.
                        capTarget.VoltageMax = DesignCalculations.FindStandardValueWorkingVoltage(Vout * CAP_VOLTAGE_SAFETY_MARGIN, StandardValueOptions.FindLargerOrEqual);
                        capTarget.CurrentRmsMax = vinPkAcCurrent * CAP_AC_CURRENT_SAFETY_MARGIN;
                        capTarget.Tolerance = ToleranceSpecifications.TwentyPercent;

                        // The message is built from the unscaled parallelCapCalc, not from the
                        // ValueMax range.
                        string capMessage = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(parallelCapCalc, capTarget.VoltageMax,
                            capTarget.CurrentRmsMax, capTarget.QtyMax, capTarget.ResistanceMax, capTarget.TargetType);
                        theOpRes.AddToUserMessage(capMessage);
                    }

                    // The existence check above uses _channelNumber, the same socket written here.
                    _channels.getSocket(_channelNumber, ElementRoles.CapacitorOutHighFreq).Target = capTarget;
                }
                else
                {
                    theOpRes.Success = false;
                    theOpRes.AddToUserMessage("Unable to calculate the high-frequency output capacitor" +
                        " because the high-frequency socket is empty.");
                }
            }

            return theOpRes;
        }
    }
}
