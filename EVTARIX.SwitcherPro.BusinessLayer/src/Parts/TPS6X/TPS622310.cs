/*
 * Configures the TPS622310 as a DesignTPS62230 subclass whose only change is its constructor. The
 * constructor sets the schematic name, the measured-data messages with the Bode-plot flag off, and
 * its own default design input with one channel; all other behavior is inherited.
 */
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using System.Web;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.DataSets;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS622310
        : DesignTPS62230
    {
        public DesignTPS622310()
        {
            SchematicName = "TPS622310";     
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62233EVM-574", false/*Bode plot measured results*/);
            // Unlike DesignTPS62122, this DesignInput call passes eleven arguments and no
            // ControllerApplicationTypes value.
            _DesignSpecDefaults = new DesignInput(1,
                                          DesignPriorities.Efficiency,
                                          ElementTypes.CapCeramic,
									      false,
                                          true,
                                          false,
                                          true,
                                          100e-6,
                                          true,
                                          25,
                                          3000000);
            DesignInputChannel channel1 = new DesignInputChannel(2.3, 2.05, 6, 0.500, 0.060, 0.48, 0.050, 0.120, 10, 4);

            // The channel built above is stored at index 0 of the new defaults.
            _DesignSpecDefaults.SetChannel(0, channel1);
        }


    }// class Tps622310

} //namespace
