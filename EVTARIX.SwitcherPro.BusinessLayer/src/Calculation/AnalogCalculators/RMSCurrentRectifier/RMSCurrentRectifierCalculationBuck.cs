/*
 * Computes the rectifier RMS current of a buck channel at the VinMax and VinMin corners. The
 * rectifier conducts for the off-time fraction 1 − D. For synchronous designs that fraction and
 * the inductor ripple at the same corner go to the shared switch RMS formula. For non-synchronous
 * designs IoutMax is scaled by the off-time fraction alone.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier
{
    public class RMSCurrentRectifierCalculationBuck : IRMSCurrentRectifierCalculation
    {
     
        //Refer doc -> Engineering -> Calculation -> Efficiency & Losses-> D Buck RMS Diode Current Calc + Cath. 

        #region IRMSCurrentRectifierCalculation Members

        public double CalculateRMSCurrentRectifierVinMax(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            // At VinMax the buck duty cycle is lowest, so the off-time fraction is 1 −
            // DutyCycleMin. For example, a DutyCycleMin of 0.3 gives 0.7.
            if (designCalcs.IsSynchronous)
            {
                // The ripple is taken from the VinMax operating point so that the ripple and the
                // duty cycle describe the same corner.
                return CalculateRMSCurrentRectifier(inputs.GetChannel(channelNum).IoutMax,
                                                    elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent,
                                                    1.0 - elChannels.getCalculation(channelNum).DutyCycleMin);
            }
            else
            {
                // Example: IoutMax 2 A and DutyCycleMin 0.25 give 2 × 0.75 = 1.5.
                return inputs.GetChannel(channelNum).IoutMax * (1.0 - elChannels.getCalculation(channelNum).DutyCycleMin);
            }
        
        }

      

        public double CalculateRMSCurrentRectifierVinMin(DesignInput inputs, DesignCalculations designCalcs, ElementChannels elChannels, int channelNum)
        {
            if (designCalcs.IsSynchronous)
            {
                // At VinMin the ripple comes from the VinMin result and the fraction is 1 −
                // DutyCycleMax.
                return CalculateRMSCurrentRectifier(inputs.GetChannel(channelNum).IoutMax,
                                                    elChannels.getSocket(channelNum, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent,
                                                    1.0 - elChannels.getCalculation(channelNum).DutyCycleMax);
            }
            else
            {
                // This uses DutyCycleMax, matching the synchronous VinMin case.
                return inputs.GetChannel(channelNum).IoutMax * (1.0 - elChannels.getCalculation(channelNum).DutyCycleMax);
            }
        }
        
        #endregion 
        
        /// <summary>
        /// Duty_Cycle here receives the rectifier's conduction fraction (1 − D) from both callers,
        /// not the switch duty cycle.
        /// </summary>
        public double CalculateRMSCurrentRectifier(double IoutMax, double InductorPeak_PeakCurrent, double Duty_Cycle)
        {
            return RMSCurrentSwitchCalculationBuck.CalculateRMSCurrentSwitch(IoutMax, InductorPeak_PeakCurrent, Duty_Cycle);
        }
    }
}
