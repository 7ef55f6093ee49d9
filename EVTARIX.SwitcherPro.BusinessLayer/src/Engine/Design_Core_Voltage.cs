using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Contains all voltage related calcs for a design
    /// </summary>
    /// 
    /// <remarks>
    /// Description:
    /// 
    /// This class will contain all voltage related logic for a design.
    /// 
    /// Intended functionality:
    /// Perform peak voltage calcs on elements for both max input voltage and
    /// min input voltage.
    /// </remarks>
    public partial class Design
    {
        #region UpdateVoltageCalculations - protected virtual OperationResult UpdateVoltageCalculations( int ChannelNum)
        /// <summary>
        /// The base throws, so each concrete design must supply its own voltage calculations.
        /// </summary>
        protected virtual OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region CalculatePeakOutputVoltage - protected virtual double CalculatePeakOutputVoltage(int ChannelNum)
        /// <summary>
        /// Calculates the peak output voltage.
        /// </summary>
        /// <param name="ChannelNum">The output channel.</param>
        /// <returns></returns>
        protected virtual double CalculatePeakOutputVoltage(int ChannelNum)
        {
            DesignInputChannel Channel = _DesignSpecToUse.GetChannel(ChannelNum);
            // Only half of the half-ripple is added, which is Vout + ripple/4. Example: 3.3 V with
            // 40 mV ripple gives 3.31 V.
            return Channel.Vout + ((Channel.VoRipple / 2) * 0.50);
        }
        #endregion

        #region CalculatePeakInputVoltage - protected virtual double CalculatePeakInputVoltage(int ChannelNum)
        /// <summary>
        /// The peak input voltage at max input voltage with ripple accounted for
        /// </summary>
        /// 
        /// <returns></returns>
        protected virtual double CalculatePeakInputVoltage(int ChannelNum)
        {
            DesignInputChannel Channel = _DesignSpecToUse.GetChannel(ChannelNum);
            // This adds a quarter of the input ripple. Example: 12 V with 0.2 V ripple gives 12.05
            // V.
            return Channel.VinMax + ((Channel.VinRipple / 2) * 0.50);
        }
        #endregion

        #region CalculatePeakInputVoltageVinMin - protected virtual double CalculatePeakInputVoltageVinMin(int ChannelNum)
        protected virtual double CalculatePeakInputVoltageVinMin(int ChannelNum)
        {
            DesignInputChannel Channel = _DesignSpecToUse.GetChannel(ChannelNum);
            // This is the same quarter-ripple rule applied at VinMin.
            return Channel.VinMin + ((Channel.VinRipple / 2) * 0.50);
        }
        #endregion
    }
}
