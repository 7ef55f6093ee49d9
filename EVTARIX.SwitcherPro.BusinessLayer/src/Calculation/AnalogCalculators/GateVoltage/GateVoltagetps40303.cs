using System;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage
{
    /// <summary>
    /// Responsible for tps40303 gate voltage calcuation.<para></para>
    /// </summary>
    public class GateVoltagetps40303 : IGateVoltageCalculation
    {
        /// <summary>
        /// calculates minimum gate voltage required .<para></para>
        /// </summary>
        public double CaclulateGateVoltage(double InputVoltage)
        {
            // The gate voltage is the input magnitude capped at 6 V, e.g. -4.5 gives 4.5 and 12
            // gives 6.
            double minVinVg = System.Math.Abs(InputVoltage);
            
                if (minVinVg <= 6)
                    minVinVg = System.Math.Abs(InputVoltage);
                else
                    minVinVg = 6;

                return minVinVg;
        }
    }
}
