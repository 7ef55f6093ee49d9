/*
 * Derives the TPS62232 design from DesignTPS62230, and its constructor changes only the setup. It
 * sets the schematic by name through SchematicName and sets measured-data custom messages for the
 * given board name. It then replaces the default design input with a new one whose channel 0 is
 * set afterwards.
 */
using System.Xml.Xsl;

using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// This class is used to define the design specific tools used for TPS62232 device.
    /// xml= TPS62230EVM-370
    /// </summary>
    public class DesignTPS62232 : DesignTPS62230
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DesignTPS62232()
        {
            this.SchematicName = "TPS62232";
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62230EVM-370", false);
            // The new DesignInput replaces the inherited defaults, so channel 0 has to be attached
            // to it again below.
            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true,
                0.1e-3, true, 25, 3e6, ControllerApplicationTypes.Simple);
            DesignInputChannel dsc = new DesignInputChannel(
                1.2, 2.05, 6,
                0.5, 0.06, 0.48,
                .05, .12, 10, 4,
                10, 30);

            this._DesignSpecDefaults.SetChannel(0, dsc);
      
        }

    }
}
