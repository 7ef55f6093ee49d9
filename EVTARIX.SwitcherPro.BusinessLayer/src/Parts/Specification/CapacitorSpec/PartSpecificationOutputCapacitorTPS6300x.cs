using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    /// <summary>
    /// Output capacitor spec for this part family. There is no ripple requirement to size against,
    /// so a ceramic value range is derived from the inductor value alone.
    /// </summary>
    public class PartSpecificationOutputCapacitorTPS6300x : IPartSpecificationCapacitor
    {


        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            Socket outputCapacitorSocket = elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk);
            ElementTypes type = ElementTypes.CapCeramic;     // Target Capacitor type is always Ceramic, in the older version.
            
            DesignInput spec = inputs;
            spec.GetChannel(ChannelNum);
            Socket socketInd = elChannels.getSocket(ChannelNum, ElementRoles.Inductor);
            double InductorRipple = socketInd.ActualCalulatedWithVinMax.PeakToPeakCurrent;
            Inductor ind = (Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            double l = ind.Value;

            double imax, imin, actualCap, standardValue;
            double targetCapRipplePercent = 0.01;  // 1%, No ripple spec! Use 1% as +/- 0.5% is tolerance before even accounting for temperature and DC bias
			// Example: l = 2.2e-6 gives 1.1e-5. Split over targetNumOutCaps = 2, that is 5.5e-6
			// each, and after the 1.5 factor 8.25e-6, which is then rounded up to the next
			// standard value.
			double targetMinimumCap = l * 5;  // In the older version this is decided like this, no ripple spec

            actualCap  = targetMinimumCap / targetNumOutCaps;
            actualCap *= 1.5;   // Add 50% more since targetCapRipplePercent is for total capacitor ripple and not single capacitor
            standardValue = DesignCalculations.FindStandardValueCapacitor(actualCap, StandardValueOptions.FindLarger);
            imin = standardValue;
            // The range runs from the standard value to twice it, and both ends are written to the
            // socket target below.
            imax = standardValue * 2; // Potential 2x from Cap Specificataion DC_Bias weighting factor.  Just tell the user to have a capacitor of minimum range 2x.

            outputCapacitorSocket.Target.TargetType = type;
            outputCapacitorSocket.Target.ValueMin = imin;
            outputCapacitorSocket.Target.ValueMax = imax;
            outputCapacitorSocket.Target.QtyMax = targetNumOutCaps;
            outputCapacitorSocket.Target.ResistanceMax = 0.01;       // In all versions ESR was originally 0, but changing it to 0.01 Ohm.
            // The worse of the two input-voltage corners is split evenly, because each of the
            // parallel capacitors carries an equal share.
            double rms = DesignCalculations.GetLarger(outputCapacitorSocket.ActualCalulatedWithVinMax.RMSCurrent, outputCapacitorSocket.ActualCalulatedWithVinMin.RMSCurrent);
            outputCapacitorSocket.Target.CurrentRmsMax = rms / targetNumOutCaps;   // Fixes an error in older version: RipplePercent was accidentally also left in the RMS calculations

            elementSpec = outputCapacitorSocket.Target;
			
            // targetCapRipplePercent only appears in the message. It does not enter the value
            // calculation above.
            string retval = OutputCapSelectionUtilities.GetCapacitorSelectionUserMessage(imin,
                                                                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.VoltageMax,
                                                                elChannels.getSocket(ChannelNum, ElementRoles.CapacitorOutBulk).Target.CurrentRmsMax,
                                                                targetNumOutCaps, targetCapRipplePercent, type);

            return new OperationResult(true, retval);
        }

    }
}
