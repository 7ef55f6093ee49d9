using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss
{
    /// <summary>
    /// Helper class For Diode Loss Calculation.<para></para>
    /// </summary>
    public class DiodeLossHelper
    {
        /// <summary>
        /// Calculates diode voltage drop for diodes based on <para/>
        /// If they are in parallel or simple <para/>
        /// Interpolation based on current configuration and the room temperature diode forward voltage curve
        /// </summary>
        /// <param name="CurrentThroughDiode">(Amps)</param>
        /// <param name="JunctionTemperature">(Centigrade)</param>
        /// <param name="diode">Diode component to calculate for</param> 
        /// <param name="NumChannels">Number of channels to calcualte the diode voltage drop based on, for parallel diodes</param> 
        public OperationResult CalcDiodeVoltageDrop(double CurrentThroughDiode, double JunctionTemperature, Engine.Diode diode, int NumChannels, out double VoltageDrop)
        {
            //If no current through the diode, that means we're probably dealing with Boundary mode analysis.  In this case
            //there should be no diode power loss
            VoltageDrop = diode.VoltageForward0;

            // VoltageDrop already holds VoltageForward0 at this point, so every failure return
            // still leaves a usable value in the out parameter.
            if (CurrentThroughDiode <= 0)
            {
                return new OperationResult(false, "Diode Voltage Drop Calculation Failed, no Current Through this Diode!");
            }

            // Both forward-voltage points and the forward current must be positive before the
            // interpolation, which divides by CurrentForward.
            if (diode.VoltageForward0 <= 0 || diode.VoltageForward <= 0)
            {
                return new OperationResult(false, "Diode Voltage Drop Calculation Failed, Forward Voltage parameter is <=0.");
            }

            if (diode.CurrentForward <= 0)
            {
                return new OperationResult(false, "Diode Voltage Drop Calculation Failed, Forward Current parameter is <=0.");
            }

            double IndividualDiodeCurrent = 0;
            // Current is shared equally among Quantity diodes on each channel; a NumChannels of
            // zero or less counts as one channel. E.g. 6 A, 2 diodes, 3 channels gives 1 A each.
            if (NumChannels > 0)
            {
                IndividualDiodeCurrent = CurrentThroughDiode / (diode.Quantity * NumChannels);
            }
            else
            {
                IndividualDiodeCurrent = CurrentThroughDiode / (diode.Quantity);
            }

            // Up to 1% over the rated current is accepted and clamped to the rating; anything more
            // fails.
            if (IndividualDiodeCurrent > diode.CurrentForward * 1.01)
            {
                return new OperationResult(false, "Diode Voltage Drop Calculation Failed, Current through the Diode is greater" +
                                                    " than the diode current rating. Increase quantity or use another diode with a larger current rating.");
            }
            if (IndividualDiodeCurrent > diode.CurrentForward)
                IndividualDiodeCurrent = diode.CurrentForward;

            // Linear interpolation between VoltageForward0 at zero current and VoltageForward at
            // CurrentForward, e.g. 0.3 + (0.5 - 0.3) x (1 / 2) = 0.4 V.
            double Df = diode.VoltageForward0 + (diode.VoltageForward - diode.VoltageForward0) *
                        (IndividualDiodeCurrent / diode.CurrentForward);
            double k = 0.83;

            if (JunctionTemperature <= 25)
            {
                VoltageDrop = Df;
            }
            else
            {
                // Above 25 C the drop falls by 0.17% per degree, e.g. at 75 C: 0.4 x (1 - 50 x
                // 0.0017) = 0.366 V.
                double m = (k - 1) / 100;
                double deltaT = JunctionTemperature - 25;
                Df = Df + Df * deltaT * m;
                VoltageDrop = Df;
            }
            return new OperationResult(true, "DiodeVoltageDrop calculation success!");
        }

    }
}
