/*
 * Specialises the TPS54331 design for the TPS54231. After the base constructor runs, it switches
 * to the TPS54231 schematic and defaults and sizes the UVLO divider.
 * CalculateSpecForUVLOComponentSelection picks the top and bottom resistors from a start/stop
 * window. The two analysis methods invert that math from the fitted channel 0 resistors to report
 * the resulting start and stop voltages.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54231 : DesignTPS54331
    {
        public DesignTPS54231()
            : base()
        {
            int? Id = 0;
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter ta = new SchematicsTableAdapter();

            ta.GetDataByBasePartReference("TPS54231", ref Id);
            _SchematicID = (int)Id;

            LoadSchematicXamlFile();

            SetDefaultInputs();
            DesignInputChannel ChannelSpec = SetDesignInputForChannel();
            _DesignSpecDefaults.SetChannel(0, ChannelSpec);

            // Turns off netlist support, sets _KagrSpec to 0.044, and sets channel 0's calculation
            // Kfactor to 0.3 directly, separate from the 0.066 Kfactor in the default channel
            // spec.
            _NetListSupported = false;
			_KagrSpec = 0.044;
			Channels.getCalculation(0).Kfactor = 0.3;
        }

        private DesignInputChannel SetDesignInputForChannel()
        {
            return new DesignInputChannel(0.8,    //Vout Nominal
                                            4.5,      //Vout Ripple Target
                                            5.5,    //Vin Max
                                            3,     //Vin Min
                                            0.1,    //Current Min
                                            6.5,    //Current Max
                                            0.066,   //Kfactor
                                            0.3,  //Ripple Ratio
                                            TRANSIENT_SWIFT_CURRENT_STEP,
                                            TRANSIENT_SWIFT_VOLTAGE_STEP,
                                            10,     //Cout set to minimum
                                            60,
                                            0);
        }

        private void SetDefaultInputs()
        {
            //Define an initial round numbered Kagr Target with equal sensing trace routing
            //this also sets the starting Fs
            
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true,
                                                        true, true, 0.003, true, 25, 570000, ControllerApplicationTypes.Simple, 0);
        }

        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            //For this device, VSCP is 100mA, Vinren is 0.9V and IREN is 2.9uA
            DesignInputChannel chanSpec = this._DesignSpecToUse.GetChannel(ChannelNum);
		    // Vstop is Vout/0.9 but never below 6, and Vstart is always 1 above it. For example,
		    // Vout 0.8 gives 0.889, so Vstop is 6 and Vstart is 7; only a Vout above 5.4 raises
		    // Vstop past 6.
		    double HystV = chanSpec.Vout/0.9;
            double Vstop = HystV < 6 ? 6 : HystV;
            double Vstart = Vstop + 1;
            double Vuv = 1.25; //nom
            

		    //find R1 first
		    double Riv = ((Vstart - Vstop)/(2.9 * Math.Pow(10, -6)));
		
            // With the fixed 1 V window, Riv is 1 / 2.9e-6 ≈ 344.8 k before it is rounded to the
            // closest standard resistor. The rounded value is read back, so the bottom resistor is
            // sized from the part actually chosen.
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(Riv, StandardValueOptions.FindClosest);
            Riv = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax;
		    Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = 0.0625;
            //now R2;
		    double RivDiv = Vuv/((Vstart - Vuv) / Riv + 0.9 * Math.Pow(10, -6));
		    Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(RivDiv, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = 0.0625;

            return new OperationResult(true, "UVLO Component values Calculated.");
        }

        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            double Rtop = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double Rbot = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;
            double Vuv = 1.25; //qst typ

            // Solves the sizing equation above for Vstart from the fitted channel 0 resistors, so
            // the two formulas are inverses. Resistors sized for Vstart 7 report about 7 here,
            // shifted only by standard-value rounding.
            double VinStart = Vuv * Rtop / Rbot - 0.9 * Math.Pow(10, -6) * Rtop + Vuv;
            return VinStart;
        }

        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            double Rtop = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double VinStart = AnalysisCalculateUVLOVinStartNom();
            // Stop lies below start by Rtop × 2.9e-6, about 1 V for a 344.8 k top resistor, which
            // matches the window used in sizing.
            double VinStop = VinStart - Rtop*(2.9 * Math.Pow(10, -6));

            return VinStop;
        }
        #region Code Generation

        #endregion
    }
}
