/*
 * Configures the TPS82695 as a DesignTPS8267x subclass whose only change is its constructor. The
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

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    public class DesignTPS82695
        : DesignTPS8267x
    {
        public DesignTPS82695()
        {
            SchematicName = "TPS82695";
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS82690EVM-646", false/*Bode plot measured results*/);
            // Like the TPS622310 defaults, this call passes eleven arguments and no
            // ControllerApplicationTypes value.
            _DesignSpecDefaults = new DesignInput(1,
                                          DesignPriorities.Efficiency,
                                          ElementTypes.CapCeramic,
									      false,
                                          true,
                                          false,
                                          true,
                                          350e-6,
                                          true,
                                          25,
                                          4000000);
            DesignInputChannel channel1 = new DesignInputChannel(2.5, 2.3, 4.8, 0.500, 0.060, 1.1, 0.050, 0.050, 10, 4);

            // The channel built above is stored at index 0 of the new defaults.
            _DesignSpecDefaults.SetChannel(0, channel1);
        }


    }// class DesignTPS82695

} //namespace
