/*
 * Defines the TPS54062 design, which sets its schematic name in the constructor and builds the map
 * from schematic positions to parts in Init. Init clears the map before adding to it. It then
 * registers thirteen entries at indexes 0 through 12, each pairing a reference designator with an
 * element role and a socket type, and validates the map at the end. The constructor does not call
 * Init, so callers have to call it before the map is used.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// 
    /// </summary>
    public class DesignTPS54062 : DesignSWIFTWithXamlMap
    {
        /// <summary>
        /// 
        /// </summary>
        public DesignTPS54062()
        {           
            this.SchematicName = "TPS54062";
        }

        /// <summary>
        /// 
        /// </summary>
        public void  Init()
        {
            this.InitializeXamlSchematic();
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitializeXamlSchematic()
        {
            this.XamlMapClear();
            // Only the controller entry passes the extra true argument.
            this.XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            this.XamlMapAdd(1, "C2", ElementRoles.CapacitorInBulk, SocketTypes.Normal);
            this.XamlMapAdd(2, "C3", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal);
            // The top divider resistor uses the output-voltage-divider socket type, while the
            // bottom divider below is a compensation socket.
            this.XamlMapAdd(3, "R1", ElementRoles.ResistorCompTopDivider, SocketTypes.OuputVoltageDivider);
            this.XamlMapAdd(4, "R2", ElementRoles.ResistorCompBotDivider, SocketTypes.Compensation);
            this.XamlMapAdd(5, "R4", ElementRoles.ResistorENABLEPullUp, SocketTypes.OnlyLabelCanBeChanged);
            this.XamlMapAdd(6, "C5", ElementRoles.CapacitorOptional1, SocketTypes.OnlyLabelCanBeChanged);
            this.XamlMapAdd(7, "C6", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged);
            this.XamlMapAdd(8, "L1", ElementRoles.Inductor, SocketTypes.Normal);
            this.XamlMapAdd(9, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal);
            this.XamlMapAdd(10, "C11", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal);
            this.XamlMapAdd(11, "C7", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged);
            this.XamlMapAdd(12, "C4", ElementRoles.CapacitorByPass, SocketTypes.OnlyLabelCanBeChanged);

            //Run a map Validation
            this.XamlMapValidate();
        }
    }
}
