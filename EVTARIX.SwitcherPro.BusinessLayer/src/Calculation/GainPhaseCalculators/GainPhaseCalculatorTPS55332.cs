/*
 * Reuses the TPS40210 boost model but lowers the crossover search floor from 1 kHz to 500 Hz, so
 * the type-2 search can settle on lower targets; Wcomp returns the base result unchanged.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
    public class GainPhaseCalculatorTPS55332 : GainPhaseCalculatorTPS40210
    {
        #region Constructor
        public GainPhaseCalculatorTPS55332()
        {
            _needsType3Compensation = false;

        }


        #endregion

        protected override double CalcLowLimitForCrossOver()
        {
            return 500;
        }

        protected override Complex Wcomp(Complex s)
        {
            return base.Wcomp(s);
            
        }
    }
}
