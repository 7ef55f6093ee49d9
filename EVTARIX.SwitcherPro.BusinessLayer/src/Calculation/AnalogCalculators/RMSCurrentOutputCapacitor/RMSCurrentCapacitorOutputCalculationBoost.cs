/*
 * Computes the boost output capacitor RMS current at the VinMin and VinMax corners of one channel.
 * Each public method reads the channel inputs, the channel calculation record and the inductor
 * socket. It gets the off-time current slope from RMSCurrentHelper, using the low-side MOSFET
 * socket for synchronous designs and the diode rectifier socket otherwise. It then derives an
 * offset current and a fall time and passes them to CalculateRMSCurrentOutputCap. The VinMin path
 * pairs VinMin with DutyCycleMax, and the VinMax path pairs VinMax with DutyCycleMin. The sockets
 * and their calculated values must be filled before either method is called.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor
{
    public class RMSCurrentCapacitorOutputCalculationBoost : IRMSCurrentCapacitorOutputCalculation
    {
        public double CalculateRMSCurrentCapacitorOutputVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            //Initilization
            DesignInputChannel channelInput = inputs.GetChannel(channelNum);
            DesignChannelCalculation channelCalculation = elChannels.getCalculation(channelNum);
            Socket s = elChannels.getSocket(channelNum, ElementRoles.Inductor);
            Element e = elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            // The inductor socket must hold an Inductor. The cast throws InvalidCastException for
            // any other Element type, and a null component fails with NullReferenceException at
            // the first DCR read.
            Inductor inductor = (Inductor)e;
            double slopeCurrentOffTime = 0;

            //Pasing parameters into RMSCurrentHelper determine if we are calculating for a synchronous or non-synchronous design
            if (designCalcs.IsSynchronous == true) //Synchronous boost
            {
                // The value passed in the helper's last slot is IoutMax multiplied by the low-side
                // socket's Resistance. A missing low-side socket throws here.
                double resistanceMosFetLS = channelInput.IoutMax * elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance;
                // A zero IoutMax or a zero Resistance makes this product 0, which is replaced with
                // 0.2 before the helper call.
                if (resistanceMosFetLS == 0)
                {
                    resistanceMosFetLS = 0.2;
                }

                slopeCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(channelInput.VinMin, channelInput.Vout,
                                        channelInput.IoutMax, channelCalculation.DutyCycleMax, inductor.DCR, inductor.Value, resistanceMosFetLS);
            }
            else //Non-synchronous Boost
            {
                // In non-synchronous designs the same slot carries the rectifier socket's
                // calculated Voltage, so a diode rectifier socket must exist.
                slopeCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(channelInput.VinMin, channelInput.Vout,
                                        channelInput.IoutMax, channelCalculation.DutyCycleMax, inductor.DCR, inductor.Value,
                                        elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMin.Voltage);
            }

            // Ioffset depends on Vout, IoutMax, the duty cycle and the inductor peak-to-peak
            // current, all taken at the same corner as the slope.
            double ioffset = RMSCurrentHelper.IoffsetBoost(channelInput.Vout, inputs.GetChannel(channelNum).IoutMax,
                                        channelCalculation.DutyCycleMax, s.ActualCalulatedWithVinMin.PeakToPeakCurrent);

            // The fall time comes from the same peak-to-peak current and slope, so Ioffset and
            // CurrentFallTime describe one operating point.
            double rmsCurrentCapacitorOutput = CalculateRMSCurrentOutputCap(slopeCurrentOffTime,
                                    RMSCurrentHelper.CalculateCurrentFallTime(s.ActualCalulatedWithVinMin.PeakToPeakCurrent, slopeCurrentOffTime),
                                    ioffset, designCalcs.FrequencySwitchingNom, channelInput.IoutMax, channelCalculation.DutyCycleMax);
            return rmsCurrentCapacitorOutput;
        }
        /// <summary>
        /// Mirrors the VinMin method at the other corner, using VinMax, DutyCycleMin and the socket
        /// values calculated with VinMax.
        /// </summary>
        public double CalculateRMSCurrentCapacitorOutputVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            //Initilization
            DesignInputChannel channelInput = inputs.GetChannel(channelNum);
            DesignChannelCalculation channelCalculation = elChannels.getCalculation(channelNum);
            Socket s = elChannels.getSocket(channelNum, ElementRoles.Inductor);
            Element e = elChannels.getSocketComponent(channelNum, ElementRoles.Inductor);
            Inductor inductor = (Inductor)e;
            double slopeCurrentOffTime = 0;

            //Pasing parameters into RMSCurrentHelper determine if we are calculating for a synchronous or non-synchronous design
            if (designCalcs.IsSynchronous == true) //Synchronous boost
            {
                double resistanceMosFetLS = channelInput.IoutMax * elChannels.getSocket(channelNum, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMin.Resistance;
                if (resistanceMosFetLS == 0) //if we get a value of zero for Rds in calculation of slopeCurrentOffTime we get a error in the calculation (happens in divide by zero) where we get -1.#IND
                {
                    resistanceMosFetLS = 0.2;
                }

                slopeCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(channelInput.VinMax, channelInput.Vout,
                                        channelInput.IoutMax, channelCalculation.DutyCycleMin, inductor.DCR, inductor.Value, resistanceMosFetLS);
            }
            else //Non-synchronous boost
            {
                slopeCurrentOffTime = RMSCurrentHelper.CalculateSlopeCurrentOffTimeBoost(channelInput.VinMax, channelInput.Vout,
                                       channelInput.IoutMax, channelCalculation.DutyCycleMin, inductor.DCR, inductor.Value,
                                       elChannels.getSocket(channelNum, ElementRoles.DiodeRectifier).ActualCalulatedWithVinMax.Voltage);
            }

            double ioffset = RMSCurrentHelper.IoffsetBoost(channelInput.Vout, channelInput.IoutMax,
                                        channelCalculation.DutyCycleMin, s.ActualCalulatedWithVinMax.PeakToPeakCurrent);


            double rmsCurrentCapacitorOutput = CalculateRMSCurrentOutputCap(slopeCurrentOffTime,
                                               RMSCurrentHelper.CalculateCurrentFallTime(s.ActualCalulatedWithVinMax.PeakToPeakCurrent, slopeCurrentOffTime),
                                               ioffset, designCalcs.FrequencySwitchingNom, channelInput.IoutMax, channelCalculation.DutyCycleMin);
            return rmsCurrentCapacitorOutput;
        }


        /// <summary>
        ///<remarks> Equation 16 from database 
        /// (Iout^2*D + tf*fsw*((Ioffset - Iout)^2 + (Ioffset - Iout)*tf*|SOCT| + |SOCT|*tf/3))^0.5
        /// </remarks> 
        /// </summary>
        /// <param name="SlopeOfCurrentOffTime"></param>
        /// <param name="CurrentFallTime"></param>
        /// <param name="Ioffset"></param>
        /// <param name="FreqSw"></param>
        /// <param name="Iout"></param>
        /// <param name="DutyCycle"></param>
        /// <returns></returns>
        public double CalculateRMSCurrentOutputCap(double SlopeOfCurrentOffTime, double CurrentFallTime, double Ioffset, double FreqSw, double Iout, double DutyCycle)
        {

            // Example: Iout 2, D 0.5, Ioffset 2.5, tf 1e-6, fsw 500000 and |SOCT| 1e5 give
            // calculation2 = 0.25 + 0.05 + 0.0333 = 0.3333. The result is then sqrt(2 +
            // 0.5*0.3333) = sqrt(2.1667), about 1.47.
            double rmsCapCurrent;
            double calculation2;
            // The slope enters only as its absolute value, so a negative slope from the helper
            // counts the same as a positive one. When Ioffset is below Iout, the middle term is
            // negative.
            calculation2 = System.Math.Pow(Ioffset - Iout, 2) + (Ioffset - Iout) * CurrentFallTime * System.Math.Abs(SlopeOfCurrentOffTime)
                + System.Math.Abs(SlopeOfCurrentOffTime) * CurrentFallTime / 3;
            // A negative total under the root makes Math.Sqrt return NaN, which is returned as is.
            rmsCapCurrent = System.Math.Sqrt((System.Math.Pow(Iout, 2) * DutyCycle) + CurrentFallTime * FreqSw * calculation2);


            return rmsCapCurrent;
        }
    }
}
