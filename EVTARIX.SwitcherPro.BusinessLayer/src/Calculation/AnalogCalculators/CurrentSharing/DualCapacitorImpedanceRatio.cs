using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.CurrentSharing;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.CurrentSharing
{
    /// <summary>
    /// Input capacitor impedance ratio of two-parallel-capacitors configuration
    /// Reference: TPS2493X, section 8.3.1 Input Filter Design, Eqn. 3
    /// </summary>
    public class DualCapacitorImpedanceRatio
    {
        /// <summary> Acquire the impedance ratio value.
        /// </summary>
        /// <param name="bulkCapImpedance">[Ohm] Impedance of the bulk capacitor</param>
        /// <param name="highFrequencyCapImpedance">[Ohm] Impedance of the high frequency capacitor</param>
        /// <returns>capacitor impedance ratio</returns>
        public double GetImpedanceRatio(
            Complex bulkCapImpedance, 
            Complex highFrequencyCapImpedance)
        {
            // Zero is returned when the high frequency impedance is null or zero, so callers
            // cannot tell that case from a real zero ratio.
            double impedanceRatio = 0;
            // check condition first to avoid a zero-in-denominator error
            if (highFrequencyCapImpedance != null && Complex.Abs(highFrequencyCapImpedance) != 0)
            {
                // Only the magnitude of the complex quotient is kept; the phase difference between
                // the two impedances is dropped.
                impedanceRatio = Complex.Abs(bulkCapImpedance / highFrequencyCapImpedance);
            }
            return impedanceRatio;
        }
    }
}
