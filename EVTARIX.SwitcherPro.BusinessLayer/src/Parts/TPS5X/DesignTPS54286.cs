/*
 * Sets the defaults for a TPS5428x-family design that shares the "TPS54283" schematic. The
 * constructor loads that schematic first. It then replaces the defaults with a new DesignInput
 * that has Efficiency priority, polymer aluminum capacitors and 600000 switching frequency.
 * Channels 0 and 1 get parameter sets that differ only in their first value, 5 and 3.3.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

    public class DesignTPS54286 : DesignTPS5428xFamily
    {        
        public DesignTPS54286()
            : base()
        {
            int? schematicId = 0;
            (new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter()).GetDataByBasePartReference("TPS54283", ref schematicId);
            // .Value throws if the lookup left the id null, and the XAML load below needs this id.
            _SchematicID = schematicId.Value;
            this.LoadSchematicXamlFile();

            // Assigning a new DesignInput replaces whatever defaults the base constructor built,
            // so the channels are set afterwards on this new object.
            _DesignSpecDefaults = new DesignInput(2, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum,
                false, true, false, true,
                0.0021,
                true,
                25,
                600000,
                ControllerApplicationTypes.Simple,
                0
                );
            DesignInputChannel ch1 = new DesignInputChannel(5, 9.6, 13.2, 2, 0.1, 4, .1, .3, 10, 4, 10, 45, 0);
            DesignInputChannel ch2 = new DesignInputChannel(3.3, 9.6, 13.2, 2, 0.1, 4, .1, .3, 10, 4, 10, 45, 0);
            _DesignSpecDefaults.SetChannel(0, ch1);
            _DesignSpecDefaults.SetChannel(1, ch2);
        }
    }   
}
