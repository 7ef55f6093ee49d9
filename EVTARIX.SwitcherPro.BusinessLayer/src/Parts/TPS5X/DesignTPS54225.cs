/*
 * Design rules for one regulator part built on DesignSWIFT. The constructor fixes both gate
 * voltages, the output bulk capacitor by part number, the bottom divider default and a default
 * design input, and loads the schematic found by this part's base reference. Thirteen board
 * positions are mapped to roles, default reference designators, socket types and read-only flags,
 * and every one of these mappings must agree with ElementPositions. The overridden design steps
 * fill socket targets from the channel's Vout: fixed decoupling parts and a Vdd capacitor, the
 * feedback divider, a stepped inductor value with current floors, and the soft-start capacitor.
 * Loop calculations are skipped.
 */
using System;
using System.Globalization;


using MelviDor.DesignReport;

using Model = MelviDor.ModelLibrary.Model;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54225 : DesignSWIFT
    {
        /// <summary>
        /// Socket positions 0 through 12, in declaration order. Several methods cast integers
        /// straight to this enum, and GetPartPositionByRole returns the same numbers as literals,
        /// so reordering or inserting members shifts every mapping.
        /// </summary>
        private enum ElementPositions : int
        {
            Controller = 0,
            CapacitorInBulk,
            CapacitorInHighFreq,
            CapacitorSlowStart,
            CapacitorOutBulk,    
            CapacitorVdd,
            ResistorCompBotDivider,
            ResistorCompTopDivider,
            Inductor,
            ResistorSlew,
            CapacitorOptional1,
            CapacitorOptional2,
            CapacitorOutHighFreq

        }
        
        /// <summary>
        /// Default reference designators per position, in the same order as ElementPositions,
        /// because GetDefaultRefDesByPosition casts a position directly. Position 4, the output
        /// bulk capacitor, is C9, and position 12 is C11.
        /// </summary>
        private enum DefaultRefDes : int
        {
            U1 = 0,
            C1,
            C3,
            C5,
            C9,
            C2,
            R2,
            R1,
            L1,
            R4,
            C6,
            C7,
            C11

        }

        #region Constructors
        /// <summary>
        /// This runs before any subclass constructor, so a subclass that sets
        /// PartSpecificationCapacitorOutputBulk replaces the value assigned here.
        /// </summary>
        public DesignTPS54225()
        {

            GateVoltageBehaviorHighSide = new GateVoltageIsFixed(5.5);
            GateVoltageBehaviorLowSide = new GateVoltageIsFixed(5.5);

            // The output bulk capacitor is picked by part number with a quantity of 2. The casts
            // reach members that the property's declared type does not expose.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).PartToChoose = "C3216X5R0J226M";
            ((PartSpecificationOutputCapacitorByPartNumber)PartSpecificationCapacitorOutputBulk).Quantity = 2;

            // The top divider has no default. CalculateSpecForCompensationSelection derives it
            // from this bottom value, which must stay non-null because it is cast to double there.
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 22.1E3;


            this.LoadSchematicFromDatabase();

            this._DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false,
                                                   0.01238, true, 25, 700E3, ControllerApplicationTypes.Simple, 0);
            // The channel settings are positional and are stored as channel 0 of the default
            // design input.
            DesignInputChannel channelSpecs = new DesignInputChannel(1.05, 12, 12, 2, 0.001, 4, 0.021, 0.24, 10, 4, 10, 60, 0);
            this._DesignSpecDefaults.SetChannel(0, channelSpecs);
        }


        /// <summary>
        /// Looks up the schematic ID by base part reference, with the adapter writing the result
        /// through the ref argument, then loads the schematic XAML. If schematicID comes back null,
        /// the cast to int throws InvalidOperationException before the XAML load.
        /// </summary>
        private void LoadSchematicFromDatabase()
        {
            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0;
            adapter.GetDataByBasePartReference("TPS54225", ref schematicID);
            this._SchematicID = (int)schematicID;


            this.LoadSchematicXamlFile();
        }
        #endregion



        /// <summary>
        /// Maps a role to its position using integer literals that must match ElementPositions; for
        /// example, ResistorCompTopDivider gives 7, and any other role gives -1. ChannelNum is not
        /// read, so every channel uses the same layout.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int result = -1;
            switch (Role)
            {
                case ElementRoles.Controller: result = 0; break;
                case ElementRoles.CapacitorInBulk: result = 1; break;
                case ElementRoles.CapacitorInHighFreq: result = 2; break;
                case ElementRoles.CapacitorSlowStart: result = 3; break;
                case ElementRoles.CapacitorOutHighFreq: result = 12; break;
                case ElementRoles.CapacitorOutBulk: result = 4; break;
                case ElementRoles.ResistorCompBotDivider: result = 6; break;
                case ElementRoles.ResistorCompTopDivider: result = 7; break;
                case ElementRoles.Inductor: result = 8; break;
                case ElementRoles.ResistorSlew: result = 9; break;
                case ElementRoles.CapacitorOptional1: result = 10; break;
                case ElementRoles.CapacitorOptional2: result = 11; break;
                case ElementRoles.CapacitorVdd: result = 5; break;

                //Not Used or Not Available

                default: result = -1; break;
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole. Negative positions return RoleNotDefined, and so do
        /// integers above 12, which match no case after the cast.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementRoles role = ElementRoles.RoleNotDefined;
            if (Pos < 0)
            {
                return role;
            }

            switch  ((ElementPositions)Pos)
            {
                case ElementPositions.Controller:
                    role = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInBulk:
                    role = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    role = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapacitorSlowStart:
                    role = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    role = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    role = ElementRoles.CapacitorOutBulk;
                    break;
                
                case ElementPositions.ResistorCompBotDivider:
                    role = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    role = ElementRoles.ResistorCompTopDivider;
                    break;
                 
                case ElementPositions.ResistorSlew:
                    role = ElementRoles.ResistorSlew;
                    break;
                case ElementPositions.Inductor:
                    role = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOptional1:
                    role = ElementRoles.CapacitorOptional1;
                    break;
                case ElementPositions.CapacitorOptional2:
                    role = ElementRoles.CapacitorOptional2;
                    break;
                case ElementPositions.CapacitorVdd:
                    role = ElementRoles.CapacitorVdd;
                    break;
                
            }
            return role;
        }

        /// <summary>
        /// A defined position gives the enum member's name, for example 8 gives "L1". Negative or
        /// out-of-range positions give "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {          
                if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                {

                    return ((DefaultRefDes)Position).ToString(CultureInfo.InvariantCulture);
                }

                else
                {
                    return "NoRefDes";
                }
        }

        /// <summary>
        /// Returns all 13 ElementPositions values, which callers can iterate as the full list of
        /// positions.
        /// </summary>
        public override System.Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only position 0, the controller, is read-only. Every other integer, including
        /// out-of-range ones, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {

            bool result = false;
            ElementPositions PartPosition = (ElementPositions)Pos;
            switch (PartPosition)
            {
                case ElementPositions.Controller:
                    result = true;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }
 
        /// <summary>
        /// Positions 6 and 7 get the divider socket type, and positions 3, 5, 9, 10 and 11 allow
        /// only a label change. Negative positions are NotDefined, and every other non-negative
        /// integer, including ones above 12, is Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            SocketTypes result = SocketTypes.NotDefined;
            if (Position < 0)
            {
                return result;
            }

            switch ((ElementPositions)Position)
            {
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.ResistorCompTopDivider:
                    result = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapacitorSlowStart:
                case ElementPositions.CapacitorVdd:
                case ElementPositions.ResistorSlew:
                case ElementPositions.CapacitorOptional1:
                case ElementPositions.CapacitorOptional2:
                    result = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    result = SocketTypes.Normal;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Assigns fixed virtual parts by role and appends each selection's user message to one
        /// result. It then picks the Vdd capacitor from the channel's Vout.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {

            OperationResult opResult = new OperationResult(true, "\nDecouple Routine Started.");


            // The fixed parts are: CapacitorOptional2 at 0.1 µF, 16 V, 10%; ResistorSlew at 100
            // kΩ, 0.0625 W, 1%; CapacitorOptional1 at 1 µF, 50 V, 10%.
            OperationResult result = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional2, 0.1 * Math.Pow(10, -6), 16, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(result.UserMessage);          
            result = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorSlew, 100E3, 0.0625, ToleranceSpecifications.OnePercent);
            opResult.AddToUserMessage(result.UserMessage);
            result = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOptional1, 1 * Math.Pow(10, -6), 50, ToleranceSpecifications.TenPercent);
            opResult.AddToUserMessage(result.UserMessage);


            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(ChannelNum);


            // The Vdd capacitor depends on Vout: exactly 3.3 V gives 680 pF, above 3.3 and below
            // 4.15 gives 560 pF, exactly 4.15 gives 470 pF, above 4.15 and below 5 gives 330 pF,
            // exactly 5 gives 220 pF, and above 5 gives 180 pF. The equality checks are exact
            // double comparisons, so for example 3.2999999 falls through to the final branch.
            if (channelSpec.Vout == 3.3)
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 6.8e-10, 25, ToleranceSpecifications.TenPercent);

            }
            else if ((channelSpec.Vout > 3.3) && (channelSpec.Vout < 4.15))
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 5.6e-10, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout == 4.15)
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 4.7e-10, 25, ToleranceSpecifications.TenPercent);
            }

            else if ((channelSpec.Vout > 4.15) && (channelSpec.Vout < 5))
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 3.3e-10, 25, ToleranceSpecifications.TenPercent);
            }

            else if (channelSpec.Vout == 5)
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 2.2e-10, 25, ToleranceSpecifications.TenPercent);
            }
            else if (channelSpec.Vout > 5)
            {
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 1.8e-10, 25, ToleranceSpecifications.TenPercent);
            }
            else
            {
                // Every Vout below 3.3 V, and NaN, reaches this branch.
                this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, 100001d, 25, ToleranceSpecifications.TenPercent);
            }
            
            opResult.AddToUserMessage(result.UserMessage);
            return opResult;
        }

        /// <summary>
        /// Always returns true. Neither subclass here overrides it, so all three parts skip loop
        /// calculations.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        /// <summary>
        /// Sets the bottom divider target to the standard resistor closest to
        /// ResistorDividerBotValueDefault. It then computes the top resistor as the unrounded
        /// default × (Vout / d − 1), where d is 0.763 + 0.0017·Vout above 2.5 V and 0.765
        /// otherwise. Example: 1.05 V with 22.1 kΩ gives 22100 × (1.05 / 0.765 − 1) ≈ 8233 Ω, which
        /// is then rounded to the closest standard value. Both targets get 0.0625 W and 1%.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
        {
            double topDivider;
            Socket botDivider = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompBotDivider);
            if (botDivider != null)
            {
                // A missing bottom socket only skips this block; the top value is still computed
                // from the default.
                botDivider.Target.ValueMax = DesignCalculations.FindStandardValueResistor((double)this.ResistorDividerBotValueDefault, StandardValueOptions.FindClosest);
                botDivider.Target.WattageMax = .0625;
                botDivider.Target.Tolerance = ToleranceSpecifications.OnePercent;

            }
            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(channelNumber);
            if (channelSpec.Vout > 2.5)
            {
                topDivider = ((double)this.ResistorDividerBotValueDefault) * ((channelSpec.Vout / (0.763 + 0.0017 * channelSpec.Vout)) - 1);
            }
            else
            {
                topDivider = ((double)this.ResistorDividerBotValueDefault) * ((channelSpec.Vout / (0.765)) - 1);
            }
            // d is never zero in either branch, so failure is returned only when a NaN or infinite
            // Vout or default makes the result non-finite. A missing top socket still reports
            // success.
            if ((!Double.IsNaN(topDivider)) && (!Double.IsInfinity(topDivider)))
            {
                Socket topDividerSocket = this.Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
                if (topDividerSocket != null)
                {
                    topDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(topDivider, StandardValueOptions.FindClosest);
                    topDividerSocket.Target.WattageMax = .0625;
                    topDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;

                }

            }
            else
            {
                return new OperationResult(false, "Top divider calculation failed.");
            }
            return new OperationResult(true, "Top and bottom divider calculated successfully");
        }

        /// <summary>
        /// Steps on Vout and ignores currentToUse: 2.2 µH up to 1.2 V (and for NaN), 3.3 µH above
        /// 1.2 V through 3.3 V, and 4.7 µH above 3.3 V. For example, 2.5 V gives 3.3 µH.
        /// </summary>
        protected override double CalculateInductorTargetValue(int channelNumber, double currentToUse)
        {
            DesignInput Spec = this._DesignSpecToUse;
            DesignInputChannel channelSpec = Spec.GetChannel(channelNumber);
            double inductorTarget = 2.2E-6;
            if ((channelSpec.Vout > 1.2) && (channelSpec.Vout <= 3.3))
            {
                inductorTarget = 3.3E-6;
            }
            else if (channelSpec.Vout > 3.3)
            {
                inductorTarget = 4.7E-6;
            }
            return inductorTarget;
        }

        /// <summary>
        /// Lets the base fill the inductor targets first, then raises any RMS or saturation current
        /// target below 1 to 2, so 0.8 becomes 2 while 1.5 is kept. getSocket must return a socket
        /// here, because its Target is read without a null check.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            base.CalculateInductorSpecsForInductorSelection(theInputSpec, ChannelNumber, thePrefs);
            
            Socket IndSocket = this.Channels.getSocket(ChannelNumber, ElementRoles.Inductor);
            if (IndSocket.Target.CurrentRmsMax < 1)
            {
                IndSocket.Target.CurrentRmsMax = 2;
            }
            if (IndSocket.Target.CurrentSatMax < 1)
            {
                IndSocket.Target.CurrentSatMax = 2;
            }
            return new OperationResult(true, "Inductor specs calculated successfully");
        }        

        /// <summary>
        /// Defaults to 3.3 nF at 25 V. A user soft-start time in ms overrides it as C = t × 2.0 µA /
        /// Vref, for example 1 ms with Vref 0.765 V gives about 2.6e-9.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNum)
        {
            Socket softStartCapSpec = this.Channels.getSocket(channelNum, ElementRoles.CapacitorSlowStart);
            softStartCapSpec.Target.ValueMax = 3.3E-9;
            softStartCapSpec.Target.VoltageMax = 25;
            softStartCapSpec.Target.VoltageRatingTarget = 25;
            softStartCapSpec.Target.Tolerance = ToleranceSpecifications.TenPercent;
            // SoftStartTime comes from the user input, not from _DesignSpecToUse, and is in
            // milliseconds, hence the division by 1000. When it is null, the 3.3 nF default stays.
            if (_DesignSpecUserInput.SoftStartTime != null)
            {
                double ssTime = ((double)this._DesignSpecUserInput.SoftStartTime) / 1000;
                double ssChargeCurrent = 2.0E-6;
                // Vref is read from _Controller, which must be set before this step runs.
                double refVoltage = this._Controller.Vref;
                softStartCapSpec.Target.ValueMax = ssTime * ssChargeCurrent / refVoltage;
            }
            // The capacitor is marked as needed whether or not a user time was given.
            softStartCapSpec.Target.IsNeeded = true;

            return new OperationResult(true, "Soft start time calculated successfully.");
        }
    }
}
