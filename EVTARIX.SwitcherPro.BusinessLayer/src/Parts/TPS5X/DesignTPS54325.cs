/*
 * A variant of the base design that differs in its output bulk capacitor part number and a smaller
 * inductor table. All positions, decoupling, divider and soft-start rules are inherited.
 */
using MelviDor.DesignReport;

using Model = MelviDor.ModelLibrary.Model;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54325:DesignTPS54225
    {
        #region Constructors
        public DesignTPS54325()
        {

            // Replaces the spec set by the base constructor with a different part; the quantity
            // stays 2.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "C3216JB0J226M";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 2;

        }

        #endregion


        /// <summary>
        /// Steps on Vout and ignores currentToUse: 1.5 µH below 1.8 V (and for NaN), 2.2 µH from
        /// 1.8 V through 3.3 V, and 3.3 µH above 3.3 V.
        /// </summary>
        protected override double CalculateInductorTargetValue(int channelNum, double currentToUse)
        {
            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(channelNum);
            double inductorTarget = 1.5E-6;
            if ((channelSpec.Vout >= 1.8) && (channelSpec.Vout <= 3.3))
            {
                inductorTarget = 2.2E-6;
            }
            else if (channelSpec.Vout > 3.3)
            {
                inductorTarget = 3.3E-6;
            }
            return inductorTarget;
        }

    }
}
