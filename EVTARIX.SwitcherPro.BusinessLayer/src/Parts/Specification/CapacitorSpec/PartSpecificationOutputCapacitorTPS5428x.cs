/*
 * Builds the output capacitor specification for this controller by taking the general
 * specification and then tightening it from the selected inductor and the switching frequency. The
 * minimum total capacitance comes from GetMinCapByInductorValue. The per-capacitor minimum is
 * raised so that QtyMax parts cover that total. For non-ceramic targets, an ESR window is derived
 * from the same capacitance.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    public class PartSpecificationOutputCapacitorTPS5428x : IPartSpecificationCapacitor
    {
        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification _elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            PartSpecificationOutputCapacitorGeneral generalCapSpecs = new PartSpecificationOutputCapacitorGeneral();
            ElementSpecification localElementSpec;
            OperationResult result = generalCapSpecs.CalculateSpecForOutputCapacitor(out localElementSpec, _Controller, targetNumOutCaps, inputs, designCalc, elChannels, ChannelNum, theRole);

            double valueMin = localElementSpec.ValueMin;
            int qtyMax = localElementSpec.QtyMax;

            // Use inductor value to calculate additional capacitance requirements.
            // Capacitance required has a minimum function of inductance.

            Inductor ind = (Inductor)elChannels.getSocketComponent(ChannelNum, ElementRoles.Inductor);
            double ind_value = ind.Value;

            double minCapNeededForInd = GetMinCapByInductorValue(ind_value, inputs.FrequencySwitching);

            // Raises the per-part ValueMin only when QtyMax parts at the current minimum fall
            // short; e.g. 613 uF needed with QtyMax 4 gives about 153 uF each.
            if (valueMin * qtyMax < minCapNeededForInd)
            {
                valueMin = minCapNeededForInd / qtyMax;
                localElementSpec.ValueMin = valueMin;
            }

            if (localElementSpec.TargetType != ElementTypes.CapCeramic)
            {
                double zLower=0;
                double zHigher=0;
                // The impedance of the minimum capacitance at 20 kHz and at 30 kHz bounds the ESR;
                // scaling by qtyMax gives a per-part value, and qtyMax such parts in parallel
                // equal the total.
                zLower = 1/(2 * Math.PI * minCapNeededForInd * 20000.0);
                localElementSpec.ResistanceMax = zLower * qtyMax;

                zHigher = 1/(2 * Math.PI * minCapNeededForInd * 30000.0);
                localElementSpec.ResistanceMin = zHigher * qtyMax;
            }

            _elementSpec = localElementSpec;

            return result;
        }

        public static double GetMinCapByInductorValue(double value, int FreqSwitching)
        {

            double inductor_factor;  // w values
            if (FreqSwitching > 500000) //500kHz fast mode
            {
                inductor_factor = FreqSwitching / 150.0;
            }
            else
            {
                inductor_factor = FreqSwitching / 100.0;
            }

            // q is (2*pi*f)^2 * L, so the result is the capacitance that resonates with L at f;
            // e.g. 650 kHz gives f of about 4333 Hz, and with 2.2 uH this gives about 613 uF.
            double q = 4.0 * Math.PI * Math.PI * (inductor_factor * inductor_factor) * value;

            if (q <= 0.0)  // Check for divide by 0
            {
                return -1;
            }

            return 1.0 / q;
        }
    }
}
