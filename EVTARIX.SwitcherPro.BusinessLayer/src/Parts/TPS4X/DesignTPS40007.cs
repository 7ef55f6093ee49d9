/*
 * Sets fixed default design inputs for the TPS40007 in its constructor and overrides how the
 * current-limit resistor spec is derived. The resistor calculation reads the high-side FET
 * socket's calculated resistances and the channel's active spec. It then writes a standard
 * resistor value and a wattage limit into the current-limit resistor socket's target.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    public class DesignTPS40007 : DesignTPS40007Family
    {
        public DesignTPS40007()
            : base()
        {
            _DesignSpecDefaults = new DesignInput(1,
                DesignPriorities.Efficiency,
                ElementTypes.CapCeramic,
                false,
                true, 
                false,
                true,
                0.008,
                true,
                25,
                300000,
                ControllerApplicationTypes.Simple,
                0.0);

            DesignInputChannel SpecDefaultsForChannel1 = new DesignInputChannel(1.2, //VoutMax
                3,   //VinMax
                3.6,   //VinMin
                10,    //IoutMax
                0.1, //AlternativeCrossoverFrequency
                12, // Voltage Output Ceramic Max
                24.0e-3, // Inductor saturation current override
                0.3, // Percentage VoutTol
                10, // Percentage IndCurrentRipple
                4, // Percentage VoutCapESRCompInductorESRDCR
                10, // Percentage VoutCapESRContrib
                45, // //Trise Max
                0 //StartupVoutDischargeCurrent
                );
    
            // The channel defaults are stored at index 0 of the DesignInput built just above, so
            // that object has to be created first.
            _DesignSpecDefaults.SetChannel(0, SpecDefaultsForChannel1);

        }
        /// <summary>
        /// Adds no part-specific adjustment and only forwards to the base implementation.
        /// </summary>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {

            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);

        }

        protected override OperationResult CalculateResistorSpecForCurrentLimitResistor(int ChannelNum)
        {
            Socket FetSocket = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);

            double FetResistanceToIgnoreMax;
            // The larger of the FET resistances calculated at VinMax and VinMin is used, so the
            // limit resistor is sized for the worse end of the input range.
            FetResistanceToIgnoreMax = DesignCalculations.GetLarger(
                FetSocket.ActualCalulatedWithVinMax.Resistance, FetSocket.ActualCalulatedWithVinMin.Resistance);

            //#7728: IC Pro - TPS40007 - The resistor on the ILIMx pin is wrongly calculated
            //#7749: IC Pro - TPS40007 - Rlimit spec is not generated correctly
            double IoutMax = _DesignSpecToUse.GetChannel(ChannelNum).IoutMax;  //Atomic Operation, Stack should be faster
            //Code corrected per DTextSpec.TPS40007_Spec_5_2013-08-20.docx
            //Section :: Adjustable Current Limit Threshold
            double ExpectedCurrentLimitResistorValueMax = 3.0
                * IoutMax
                * FetResistanceToIgnoreMax
                / 15.0e-6;
            double ExpectedMinimumPowerRatingInWattage;

            // The comparison is strictly greater than 3.0, so a VinMax of exactly 3.0 takes the
            // 9.5e-6 branch.
            if (_DesignSpecToUse.GetChannel(ChannelNum).VinMax > 3.0)
            {
                ExpectedMinimumPowerRatingInWattage = 11.0e-6;
            }
            else
            {
                ExpectedMinimumPowerRatingInWattage = 9.5e-6;
            }
            // Worked example: IoutMax 10 A and a FET resistance of 0.01 Ω give 3 × 10 × 0.01 /
            // 15e-6 = 20000 Ω, which is replaced here by the closest standard resistor value
            // before it is stored as ValueMax.
            ExpectedCurrentLimitResistorValueMax = DesignCalculations.FindStandardValueResistor(ExpectedCurrentLimitResistorValueMax
                , StandardValueOptions.FindClosest);
            this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.ValueMax = ExpectedCurrentLimitResistorValueMax;
            // The wattage limit squares the branch constant chosen above and multiplies it by the
            // standardized resistance, so it depends on the rounded value rather than the raw
            // result.
            this.Channels.getSocket(ChannelNum, ElementRoles.ResistorCurrentLimit).Target.WattageMax = ExpectedMinimumPowerRatingInWattage * ExpectedMinimumPowerRatingInWattage * ExpectedCurrentLimitResistorValueMax;

            // This method has no failing path and reports success on every call.
            return new OperationResult(true, "Current Limit Resistor Spec Calculated.");

        }
    }
}
