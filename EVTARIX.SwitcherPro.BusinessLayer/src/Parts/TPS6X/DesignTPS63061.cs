/*
 * Derives the TPS63061 design from DesignTPS63060, whose constructor runs first. This Init then
 * resets the gate-voltage behaviours, renames the schematic and rebuilds the socket map, while
 * keeping the base's measured-data label and every selection override.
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
    public class DesignTPS63061 : DesignTPS63060
    {
        public DesignTPS63061()
            : base()
        {
            Init();
        }

        void Init()
        {
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0d);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0d);

            SchematicName = "TPS63061";
            // The map object is replaced before InitializeXamlSchematic runs, since that method
            // adds entries without clearing any first.
            this._xamlMap = new XamlMapper();
            InitializeXamlSchematic();
            CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS63060EVM-619", false);
        }
    }
}
