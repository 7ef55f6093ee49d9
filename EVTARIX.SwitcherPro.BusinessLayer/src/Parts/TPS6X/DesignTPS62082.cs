/*
 * Derives the TPS62082 design from DesignTPS62080. The base constructor first runs the TPS62080
 * Init, then this class's Init overwrites the schematic name, the gate-voltage and message
 * behaviours and the default DesignInput, and rebuilds a smaller socket map. Fields it does not
 * set again, such as the bottom divider default, keep the base values, and every selection
 * override is inherited.
 */
using MelviDor.PartsLibrary;
using MelviDor.DesignReport;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.XamlMap;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62082 : DesignTPS62080
    {
        public DesignTPS62082()
            : base()
        {
            Init();
        }

        /// <summary>
        /// Both Init methods are private, so this one does not replace the base Init; it runs
        /// second.
        /// </summary>
        void Init()
        {
            SchematicName = "TPS62082";
            
            InitializeXamlSchematic();

            GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();

            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62082 device", false);

            // Default input for TPS62082

            _DesignSpecDefaults = new DesignInput(1,
                                                  DesignPriorities.Efficiency,
                                                  ElementTypes.CapCeramic,
                                                  false,
                                                  true,
                                                  false,
                                                  true,
                                                  260.0E-6,
                                                  true,
                                                  25,
                                                  2000000,
                                                  ControllerApplicationTypes.Simple,
                                                  00);

            // These are the base channel values except the first (3.3 instead of 2.0) and the
            // seventh (1.65 instead of 1.755); the eighth DesignInput argument above is also
            // 260.0E-6 instead of 200.0E-6.
            DesignInputChannel singleChannel = new DesignInputChannel(3.3, 2.3, 6.0, 1.2, 0.001, 3.0, 1.65, 0.35, 10, 4, 10, 45, 00);

            _DesignSpecDefaults.SetChannel(0, singleChannel);        
        }

        void InitializeXamlSchematic()
        {
            // XamlMapClear drops the seven entries the base constructor added. Five are left, with
            // no divider resistors R1 and R2, and the indices run 0 to 4.
            XamlMapClear();

            XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            XamlMapAdd(2, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            XamlMapAdd(3, "R3", ElementRoles.ResistorPowerGood, SocketTypes.OnlyLabelCanBeChanged, false);
            XamlMapAdd(4, "C2", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            XamlMapValidate();
        }
    }
}
