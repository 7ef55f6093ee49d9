/*
 * Sets up the TPS62081 design on top of the TPS62080 design class, replacing its schematic name,
 * socket map, gate-voltage and message behaviors, and default design input. The constructor calls
 * Init, which names the schematic, rebuilds the socket map, assigns the behaviors, then builds the
 * defaults and attaches one channel spec to them.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62081 : DesignTPS62080
    {
        public DesignTPS62081()
        {
            // The base constructor runs first, so values it assigned to these members are replaced
            // here.
            Init();
        }

        private void Init()
        {
            SchematicName = "TPS62081";

            InitializeXamlSchematic();
            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62081 device", false);

            #region "DesignSpec Defaults"
            _DesignSpecDefaults = new DesignInput(1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true,
                false,
                true,
                0.00015,
                true,
                25d,
                2000000,
                ControllerApplicationTypes.Simple,
                0d);
            DesignInputChannel DesignSpecChannel = new DesignInputChannel(1.8,
                2.3,
                6,
                1.2,
                .001,
                3,
                .9,
                .35,
                10,
                4,
                10,
                45,
                0d);

            // The channel spec is stored at index 0 of the defaults.
            _DesignSpecDefaults.SetChannel(0, DesignSpecChannel);
            #endregion

        }


        private void InitializeXamlSchematic()
        {
            // Clearing first keeps earlier entries from mixing with the five added below.
            XamlMapClear();
            // U1 is the only entry passing true as the last argument.
            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(2, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            // R3 alone uses OnlyLabelCanBeChanged instead of Normal.
            XamlMapAdd(3, "R3", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(4, "C2", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            // Validation runs once all entries, indices 0 through 4, are in place.
            XamlMapValidate();
        }
    }
}
