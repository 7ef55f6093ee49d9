/*
 * Builds two-channel default inputs for the TPS54292 after looking up and loading its schematic.
 * The two channel inputs differ only in their first argument, 5.0 against 3.3. After the defaults
 * are in place, the constructor sets the agreed ratio specification and gives both channel
 * calculations a Kfactor of 0.3.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54292 : DesignTPS5429xFamily
    {
        public DesignTPS54292()
        {

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? SchematicID = 0;
            // The ID is returned through the ref argument; a null result makes the int cast on the
            // next line throw InvalidOperationException.
            ta.GetDataByBasePartReference("TPS54292", ref SchematicID);
            this._SchematicID = (int)SchematicID;


            this.LoadSchematicXamlFile();

            #region Default Inputs
            _DesignSpecDefaults = new DesignInput(
                2,
                DesignPriorities.Efficiency,
                ElementTypes.CapPolymerAluminum,
                false, true, false, true,
                0.0013,
                true,
                25,
                1200000,
                ControllerApplicationTypes.Simple,
                0.0);

            DesignInputChannel dic1 = new DesignInputChannel(
                5.0,
                9.6, 13.2, 3.0,
                100.0e-3, 3.8,
                0.1, 0.3,
                10, 4,
                10, 45,
                0.0);

            DesignInputChannel dic2 = new DesignInputChannel(
                3.3,
                9.6, 13.2, 3.0,
                100.0e-3, 3.8,
                0.1, 0.3,
                10, 4,
                10, 45,
                0.0);

            // Channel slots 0 and 1 receive dic1 and dic2 respectively.
            this._DesignSpecDefaults.SetChannel(0, dic1);
            this._DesignSpecDefaults.SetChannel(1, dic2);
            #endregion

            #region Specification Section
            this._KagrSpec = 0.2;
            #endregion

            // This relies on Channels already holding calculation objects at indices 0 and 1 when
            // the constructor body runs.
            this.Channels.getCalculation(0).Kfactor = 0.3;
            this.Channels.getCalculation(1).Kfactor = 0.3;

        }
    }
}
