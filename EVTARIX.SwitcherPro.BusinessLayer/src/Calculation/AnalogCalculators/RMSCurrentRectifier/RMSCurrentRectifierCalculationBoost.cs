using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier
{
    /// <summary>
    /// Computes the RMS current through the boost rectifier at both ends of the input range.
    /// </summary>
    public class RMSCurrentRectifierCalculationBoost : IRMSCurrentRectifierCalculation
    {
        /// <summary>
        /// Gets RMS current from the rectifying side of the design when Vin=Vin(max)
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="designCalcs">DesignCalculations</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channel number</param>
        /// <returns>double</returns>
        public double CalculateRMSCurrentRectifierVinMax(DesignInput inputs, DesignCalculations designCalcs,
            ElementChannels elChannels, int channelNum)
        {

            // The VinMax case pairs DutyCycleMin with the inductor ripple calculated at VinMax.
            Socket theInductor = elChannels.getSocket(channelNum, ElementRoles.Inductor);
            Inductor theindIsat = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            Socket acRectifierSocket = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);

            //inputs
            DesignInputChannel inputChannel = inputs.GetChannel(channelNum); ;
            DesignChannelCalculation designCalc = elChannels.getCalculation(channelNum);
            Socket socketMosfetLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);


            double IndDCR = theindIsat.DCR;
            double InductorValue = theindIsat.Value;

            // The low-side MOSFET socket takes precedence over the diode rectifier socket for this
            // voltage.
            double GateDriverVoltage = 0;
            if (socketMosfetLowSide != null)
            {
                GateDriverVoltage = socketMosfetLowSide.ActualCalulatedWithVinMax.Voltage;
            }
            else if (acRectifierSocket != null)
            {
                GateDriverVoltage = acRectifierSocket.ActualCalulatedWithVinMax.Voltage;
            }

            // The 0.2 V fallback applies when neither socket exists or the read voltage is not
            // positive.
            if (GateDriverVoltage <= 0)
            {
                //if code gets here no information was found on how to calculate the current of the synchronous rectifier
                //so we give a default voltage to that will allow to approximate the value to the highest possible.
                GateDriverVoltage = 0.2;
            }


            double SlopeofCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(inputChannel.VinMax,
                inputChannel.Vout, inputChannel.IoutMax, designCalc.DutyCycleMin, IndDCR, InductorValue, GateDriverVoltage);

            double Ioffset = RMSCurrentHelper.IoffsetBoost(inputChannel.Vout, inputChannel.IoutMax,
                designCalc.DutyCycleMin, theInductor.ActualCalulatedWithVinMax.PeakToPeakCurrent);

            double Rectifier_RMS_Current;
            // A synchronous rectifier integrates the off-time current pulse. Otherwise IoutMax
            // itself is returned.
            if (designCalcs.IsSynchronous)
            {
                double CurrentFallTime = RMSCurrentHelper.CalculateCurrentFallTime(theInductor.ActualCalulatedWithVinMax.PeakToPeakCurrent,
                                                                                   SlopeofCurrentOffTime);
                Rectifier_RMS_Current = CalculateRMSCurrentRectifier(SlopeofCurrentOffTime, CurrentFallTime, Ioffset, designCalcs.FrequencySwitchingNom);
            }
            else
            {
                Rectifier_RMS_Current = inputChannel.IoutMax;
            }

            return Rectifier_RMS_Current;
        }

        /// <summary>
        /// Gets RMS current from the recitfiying side of the design when Vin=Vin(min)
        /// </summary>
        /// <param name="inputs">DesignInput</param>
        /// <param name="designCalcs">DesignCalculations</param>
        /// <param name="elChannels">ElementChannels</param>
        /// <param name="channelNum">channel number</param>
        /// <returns>double</returns>
        public double CalculateRMSCurrentRectifierVinMin(DesignInput inputs, DesignCalculations designCalcs,
            ElementChannels elChannels, int channelNum)
        {

            // This mirrors the VinMax method, but the gate voltage is still read from the VinMax
            // calculated values.
            Socket theInductor = elChannels.getSocket(channelNum, ElementRoles.Inductor);
            Inductor theindIsat = (Inductor)elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            DesignChannelCalculation designCalc = elChannels.getCalculation(channelNum);

            DesignInputChannel inputChannel = inputs.GetChannel(channelNum); ;
            Socket acRectifierSocket = elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier);

            Socket socketMosfetLowSide = elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide);


            double GateDriverVoltage = 0;
            if (socketMosfetLowSide != null)
            {
                GateDriverVoltage = socketMosfetLowSide.ActualCalulatedWithVinMax.Voltage;
            }
            else if (acRectifierSocket != null)
            {
                GateDriverVoltage = acRectifierSocket.ActualCalulatedWithVinMax.Voltage;
            }

            if (GateDriverVoltage <= 0)
            {
                //if code gets here no information was found on how to calculate the current of the synchronous rectifier
                //so we give a default voltage to that will allow to approximate the value to the highest possible.
                GateDriverVoltage = 0.2;
            }

            double SlopeofCurrentOffTime = 0;
            SlopeofCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(inputChannel.VinMin, inputChannel.Vout, inputChannel.IoutMax, designCalc.DutyCycleMax,
                theindIsat.DCR, theindIsat.Value, GateDriverVoltage);

            double Ioffset = RMSCurrentHelper.IoffsetBoost(inputChannel.Vout, inputChannel.IoutMax, designCalc.DutyCycleMax,
               theInductor.ActualCalulatedWithVinMin.PeakToPeakCurrent);

            double Rectifier_RMS_Current;
            if (designCalcs.IsSynchronous)
            {
                double CurrentFallTime = RMSCurrentHelper.CalculateCurrentFallTime(theInductor.ActualCalulatedWithVinMin.PeakToPeakCurrent,
                                                                                   SlopeofCurrentOffTime);

                Rectifier_RMS_Current = CalculateRMSCurrentRectifier(SlopeofCurrentOffTime, CurrentFallTime, Ioffset, designCalcs.FrequencySwitchingNom);

            }
            else
            {
                // For example, IoutMax 1 A with DutyCycleMax 0.6 gives 2.5 A. A duty of exactly 1
                // divides by zero and gives infinity.
                Rectifier_RMS_Current = inputChannel.IoutMax / (1 - designCalc.DutyCycleMax);
            }

            return Rectifier_RMS_Current;
        }
        /// <summary>
        /// RMS of a pulse that starts at Ioffset and ramps for CurrentFallTime, occupying
        /// CurrentFallTime*FreqSw of each period. The bracketed sum is the mean square over the
        /// pulse.
        /// </summary>
        public static double CalculateRMSCurrentRectifier(double SlopeOfCurrentOffTime, double CurrentFallTime, double Ioffset, double FreqSw)
        {

            // this now includes the "ramp" part of the current pulse and the addition of Ioffset to the pulse's height
            double RectifierRMSCurrentTemp = Math.Pow(Ioffset, 2) + (Ioffset * CurrentFallTime * Math.Abs(SlopeOfCurrentOffTime)) + (Math.Pow((SlopeOfCurrentOffTime *
                CurrentFallTime), 2) / 3);

            // For example, Ioffset 1 A, slope -1e6 A/s, fall time 0.5 us and 500 kHz give
            // sqrt(0.25*1.583), which is about 0.63 A.
            double RectifierRMSCurrent = Math.Sqrt(CurrentFallTime * FreqSw * RectifierRMSCurrentTemp);
            return RectifierRMSCurrent;
        }
    }
}
