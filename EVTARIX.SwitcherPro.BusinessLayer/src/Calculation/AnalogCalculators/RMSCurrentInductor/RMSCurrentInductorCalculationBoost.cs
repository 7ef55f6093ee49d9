using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GenericRMSCurrentHelper;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor
{
    /// <summary>
    /// Inductor RMS current for boost designs, built from switch and rectifier RMS currents.
    /// </summary>
    public class RMSCurrentInductorCalculationBoost : IRMSCurrentInductorCalculation
    {
        public double CalculateRMSCurrentForInductorVinMin(DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum)
        {
            double rmsCurrentMosFetHS;
            double rmsCurrentMosFetLS;

            // High-side socket is dereferenced without a null check and must exist.
            rmsCurrentMosFetHS = elChannels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.RMSCurrent; 
            bool isSynchronous = designCalc.IsSynchronous;

            Socket sockDiodeOrSyncMosFet;
            if (isSynchronous)
            {     //Synchronous
                sockDiodeOrSyncMosFet = elChannels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            }
            else //Non-Synchronous
            {
                sockDiodeOrSyncMosFet = elChannels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            }

            // A missing rectifier or sync MOSFET socket counts as zero rectifier current.
            rmsCurrentMosFetLS = 0;

            if (sockDiodeOrSyncMosFet != null)
            {
                rmsCurrentMosFetLS = sockDiodeOrSyncMosFet.ActualCalulatedWithVinMin.RMSCurrent;
            }
            return CalculateInductorRMS(rmsCurrentMosFetHS, rmsCurrentMosFetLS);

        }
        public double CalculateRMSCurrentForInductorVinMax(DesignInput inputs, DesignCalculations designCalc,ElementChannels elChannels, int ChannelNum)
        {
            double rmsCurrentMosFetHS;
            double rmsCurrentMosFetLS;

            rmsCurrentMosFetHS = elChannels.getSocket(ChannelNum, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.RMSCurrent; 
            bool isSynchronous = designCalc.IsSynchronous;

            Socket sockDiodeOrSyncMosFet;
            if (isSynchronous)
            {     //Synchronous
                sockDiodeOrSyncMosFet = elChannels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);
            }
            else //Non-Synchronous
            {
                sockDiodeOrSyncMosFet = elChannels.getSocket(ChannelNum, ElementRoles.DiodeRectifier);
            }

            rmsCurrentMosFetLS = 0;

            if (sockDiodeOrSyncMosFet != null)
            {
                rmsCurrentMosFetLS = sockDiodeOrSyncMosFet.ActualCalulatedWithVinMax.RMSCurrent;
            }
            return CalculateInductorRMS(rmsCurrentMosFetHS, rmsCurrentMosFetLS);
            
        }
        /// <summary>
        /// This functions calculates the inductor RMS current needed for selecting an inductor.
        /// </summary>
        /// <param name="SwitchRMSCurrent">The switch's RMS current.  The RMS current must be calculated for switch.</param>
        /// <param name="RectifierRMSCurrent">The Rectifier's RMS current.  The RMS current must be calculated for rectifier.</param>
        /// <returns></returns>
        public double CalculateInductorRMS(double SwitchRMSCurrent, double RectifierRMSCurrent)
        {
            double inductorRMSCurrent;

            //Note:  The RMS current through a High Side buck converter inductor is handled the same as boost because the inductor is always in series
            //with both the Switch and Rectifier MosFets.
            inductorRMSCurrent = System.Math.Sqrt(System.Math.Pow(SwitchRMSCurrent, 2) + System.Math.Pow(RectifierRMSCurrent, 2));

            return inductorRMSCurrent;
        }




        /// <summary>
        /// This function calculates the RMS Current Rating for an Inductor in a High Side Buck system
        /// </summary>
        /// <remarks>
        /// calculatedRMSCurrent  *  1.5
        /// 
        /// ( buffer must remain within Design guideline)
        /// </remarks>
        /// <param name="calculatedRMSCurrent"> The calculatedRMSCurrent is the RMS Current for the inductor and must be 
        ///              calculated for an inductor</param>
        /// <param name="IoutMax">The Maximum Ouput Current is needed for the calculation</param>
        /// <returns>Returns the RMS Current Rating for an inductor</returns>
        public double CalculateInductorRMSRatingBuffer(double calculatedRMSCurrent, double IoutMax)
        {
            double rmsCurrentRatingBuffer;
            rmsCurrentRatingBuffer = calculatedRMSCurrent * 1.5;
            // Buffer is 1.5 times RMS but never above 6 times IoutMax, e.g. 2 A RMS and 0.5 A Iout
            // gives 3 A.
            if (rmsCurrentRatingBuffer > IoutMax * 6)
            {
                rmsCurrentRatingBuffer = IoutMax * 6;
            }
            return rmsCurrentRatingBuffer;

        }

        /// <summary>
        /// This function calculates the Saturation Current Rating for an Inductor in a High Side Buck system
        /// </summary>
        /// <remarks>
        /// IoutMax + 0.5*peakToPeakInductorCurrent    ;
        /// </remarks>
        /// <param name="IoutMax">The maximum output current needed for the calculation</param>
        /// <param name="peakToPeakInductorCurrent">The peakToPeakInductorCurrent is the ammount of current (peak to peak) flowing
        ///          through an inductor and needs to be calculated for an inductor.  </param>
        /// <returns>Returns the Saturation Current Rating for an inductor</returns>
        public double CalculateInductorSATRating(double IoutMax, double peakToPeakInductorCurrent)
        {
            double saturationCurrentRating;
            // Peak current is average plus half the ripple: 2 A and 1 A ripple gives 2.5 A.
            saturationCurrentRating = IoutMax + 0.5 * peakToPeakInductorCurrent;

            return saturationCurrentRating;
        }

        /// <summary>
        /// This function calculates the Saturation Current Rating for an Inductor in a High Side Buck system
        /// </summary>
        /// <remarks>
        /// calculatePeakCurrent * 1.5    ;
        /// 
        /// (buffer must remain within design guidelines)
        /// </remarks>
        /// <param name="calculatePeakCurrent">The peak inductor current is needed for the calculation and must
        ///            be calculated for an inductor</param>
        /// <returns>Returns the Saturation Current Rating Buffer for an inductor</returns>
        public double CalculateInductorSATRatingBuffer(double calculatePeakCurrent )
        {
            double satBuffer;
            satBuffer = calculatePeakCurrent * 1.5;
            return satBuffer;
        }

    }
}
