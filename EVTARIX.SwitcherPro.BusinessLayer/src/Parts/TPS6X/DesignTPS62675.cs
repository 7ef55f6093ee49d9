/*
 * Variant of DesignTPS62671 that keeps its part choices and position mapping but uses different
 * default channel inputs. The base constructor runs first and already performs the same setup.
 * This body repeats the gate-voltage, capacitor, message and schematic steps and then rebuilds
 * _DesignSpecDefaults.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62675 : DesignTPS62671
    {
        public DesignTPS62675()
        {
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "GRM155R60J475ME87";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 1;
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS6261x/2x/6x EVM-419", false);

            
            LoadSchematicFromDb();

            _DesignSpecDefaults
                = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, true, 0.00012, true, 1, 6000000, ControllerApplicationTypes.Simple, 0);

            // This differs from the base channel defaults only in the first value, 1.2 instead of
            // 1.8, and in 24/1000.0 (0.024) instead of 0.036.
            var channIn1 = new DesignInputChannel(1.2, 2.3, 5.5, 0.5, 0.001, 1, 24 / 1000.0, 78 / 1000.0, 10, 4, 18, 72, 0);

            _DesignSpecDefaults.SetChannel(0, channIn1);
        }



    }
}
