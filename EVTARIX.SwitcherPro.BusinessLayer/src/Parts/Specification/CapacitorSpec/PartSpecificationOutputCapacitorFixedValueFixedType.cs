/*
 * Fills the output bulk capacitor socket's target with one fixed capacitance, type and quantity,
 * adds fixed ESR bounds and a per-capacitor RMS current limit, and returns that target as the
 * spec. It also returns the user message built by OutputCapSelectionUtilities. No ripple,
 * resonance or transient calculation is done, so the result depends only on the three public
 * fields and the socket's calculated currents.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationOutputCapacitorFixedValueFixedType : IPartSpecificationCapacitor
    {
        public double FixedValue;
        public ElementTypes FixedCapType;
        public int FixedQty;

        #region IPartSpecificationCapacitor Members

        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc,   ElementChannels elChannels, int ChannelNum,  ElementRoles theRole)
        {
            Socket socOutBulk = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);

            // Min and max are both FixedValue, so the target admits exactly one capacitance.
            socOutBulk.Target.ValueMax = this.FixedValue;
            socOutBulk.Target.ValueMin = this.FixedValue;
            socOutBulk.Target.TargetType = this.FixedCapType;
            socOutBulk.Target.QtyMax = this.FixedQty;
            socOutBulk.Target.ResistanceMax = 0.5;
            socOutBulk.Target.ResistanceMin = 0.001;
            // The current limit is the larger RMS current of the Vin max and Vin min cases, split
            // evenly over targetNumOutCaps; for example, 1.2 A over 3 capacitors gives 0.4 A each.
            socOutBulk.Target.CurrentRmsMax = DesignCalculations.GetLarger(socOutBulk.ActualCalulatedWithVinMax.RMSCurrent, socOutBulk.ActualCalulatedWithVinMin.RMSCurrent) / targetNumOutCaps;

            elementSpec = socOutBulk.Target;

            string userMessage = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(socOutBulk.Target.ValueMin, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax, elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax, targetNumOutCaps, socOutBulk.Target.ResistanceMax, socOutBulk.Target.TargetType);


            return new OperationResult(true, userMessage);
        }


        #endregion




    }
}
