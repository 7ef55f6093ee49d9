/*
 * A variant of the TPS62230 design that keeps all of its part selection, position mapping and
 * disabled calculations. It changes only the schematic name, the measured-data messages and the
 * default design inputs.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62236 : DesignTPS62230
    {
        public DesignTPS62236()
            : base()
        {
            this.SchematicName = "TPS62236";
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62236EVM-574", false);

			// Replaces the base defaults. It differs from the base in two values: 2000000 instead
			// of 3000000 in DesignInput, and 1.85 instead of 2.5 as the first DesignInputChannel
			// argument.
			this._DesignSpecDefaults = new DesignInput((int)1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, .0001, true, 25, 2000000, ControllerApplicationTypes.Simple, 0);
			DesignInputChannel DefaultInputChannel = new DesignInputChannel((double)1.85, (double)2.05, (double)6,
						(double).5, (double).06, (double).48, (double).05, (double).12, 10, 4, 10, 30, 0);
			this._DesignSpecDefaults.SetChannel(0, DefaultInputChannel);

        }
    }
}
