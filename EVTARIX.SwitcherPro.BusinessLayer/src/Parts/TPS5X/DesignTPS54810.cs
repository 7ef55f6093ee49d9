/*
 * Per-device design classes whose constructors set default user inputs and bind a schematic. Two
 * of them look up the schematic ID by base part reference through the schematics table adapter,
 * store it, then load the schematic XAML. They also build a default DesignInput with one channel
 * stored at index 0. The third changes only the custom message behavior and replaces the inductor
 * target with fixed steps chosen by output voltage.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// Design for TPS54810
    /// </summary>
	public class DesignTPS54810 : DesignTPS54x10Family
	{
        #region Constructors
		public DesignTPS54810 ()
		{
			//set use spec input defaults
			_DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true, false, false,
                                                                 0.003, true, 25, 550000, ControllerApplicationTypes.Simple, 0);

			//Set the ranegs
			DesignInputChannel userSpecChannel1 = new DesignInputChannel(1.8, 3.0, 4.0, 8.0, .1, 11, 0.036, 0.300, DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP,
               DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 45, 0);
			// Channel index 0 holds the single channel these defaults describe.
			_DesignSpecDefaults.SetChannel (0, userSpecChannel1);

            SchematicsTableAdapter schematicsTableAdapter = new SchematicsTableAdapter();
            int? schematicID = 0;
            // The ID comes back through the ref parameter; casting a null result to int throws, so
            // the reference must exist in the schematics table.
            schematicsTableAdapter.GetDataByBasePartReference("TPS54x10-28pin", ref schematicID);
            _SchematicID = (int)schematicID;

            // Runs after _SchematicID is set, since the schematic to load is chosen by that ID.
            LoadSchematicXamlFile(); 
		}
        #endregion
	}
    /// <summary>
    /// Design for TPS5410
    /// </summary>
    public class DesignTPS5410 : DesignTPS542xFamily
    {
        public DesignTPS5410()
        {
            SchematicsTableAdapter schematicsTableAdapter = new SchematicsTableAdapter();
            int? schematicID = 0;
            schematicsTableAdapter.GetDataByBasePartReference("TPS5420", ref schematicID);
            _SchematicID = (int)schematicID;
            // Here the schematic is loaded before the input defaults are set; the ID is still
            // assigned first, which is the order the load needs.
            LoadSchematicXamlFile(); 

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, false, false, true,
                                                                 0.008, true, 25, 500000, ControllerApplicationTypes.Simple, 0);    
            
            DesignInputChannel userSpecChannel1 = new DesignInputChannel(5, 7, 36, 1, 0.1, 1.5, 0.08, 0.05, 
                                          DesignSWIFT.TRANSIENT_SWIFT_CURRENT_STEP, DesignSWIFT.TRANSIENT_SWIFT_VOLTAGE_STEP, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, userSpecChannel1);  
        }
    }
    /// <summary>
    /// Design for TPS54326 only used to override some critical behavior.
    /// </summary>
    public class DesignTPS54326 : DesignTPS54226
    {
        public DesignTPS54326()
        {
            //overwrites the out messages behavior
            CustomMessagesBehavior = new CustomMessagesEcoModeBase();
        }
        #region Protected Methods
        /// <summary>
        /// ioutToUse is ignored; the target depends only on Vout, e.g. 1.2 V gives 1.5 µH, 2.5 V
        /// (1.8 to 3.3 V inclusive) gives 2.2 µH, and 5 V gives 3.3 µH.
        /// </summary>
        protected override double CalculateInductorTargetValue(int channelNum, double ioutToUse)
        {
            // Bulk capacitance is much higher at target than is needed and low end may not be- just use fixed low end value
            DesignInput _DesignSpec = _DesignSpecToUse;
            DesignInputChannel channel = _DesignSpec.GetChannel(channelNum);
            double inductanceTarget = 1500e-9; //  base value for Vout < 1.8
            if (channel.Vout >= 1.8 && channel.Vout <= 3.3) //between 1.8 and 3.3 V
            {
                inductanceTarget = 2200e-9;
            }
            else if (channel.Vout > 3.3)
            {
                inductanceTarget = 3300e-9;
            }

            return inductanceTarget;
        }
        #endregion  
    }
}
