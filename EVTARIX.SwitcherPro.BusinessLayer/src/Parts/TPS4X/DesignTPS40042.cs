using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using MelviDor.PartsLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.DataSets;
using System.Linq;
using MelviDor.ModelLibrary;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS4X
{
    /// <summary>
    /// The Design for TPS40042 PowerStage used by the Application
    /// </summary>
    public class DesignTPS40042 : DesignBuck
    {
        /// <summary>
        /// Defines the current elements based on a base 0 enumeration index
        /// </summary>
        /// <remarks>
        /// <para>
        /// These numbers change depending on elements that are potentially
        /// optional and the number is shifted up or down accordingly</para>
        /// </remarks>
        public enum ElementPositions
        {
            /// <summary>
            /// Each value here is the index of that element in the schematic's element array, so
            /// reordering or renumbering moves parts to the wrong schematic positions.
            /// </summary>
            Controller = 0,
            /// <summary>
            /// Positions need not follow schematic order: the input high-frequency capacitor comes
            /// last, at 18, after the Vref label.
            /// </summary>
            CapacitorInBulk = 1,
            ResistorVddFilter = 2,
            ResistorCompR3 = 3,
            CapacitorCompC6 = 4,
            CapacitorCompC7 = 5,
            ResistorCompBotDivider = 6,
            ResistorCompR5 = 7,
            CapacitorCompC8 = 8,
            ResistorCompTopDivider = 9,
            CapacitorVdd = 10,
            CapacitorBoot = 11,
            MosFETHighSide = 12,
            MosFETLowSide = 13,
            Inductor = 14,
            CapacitorOutBulk = 15,
            CapacitorOutHighFreq = 16,
            VrefSchematicLabel = 17,
            CapacitorInHighFreq = 18,
        }

        /// <summary>
        /// Defines the default ReferenceDesignators in string form
        /// </summary>
        public enum DefaultRefDes
        {
            /// <summary>
            /// Values must stay equal to the matching ElementPositions value, because
            /// GetDefaultRefDesByPosition casts a position number straight into this enum.
            /// </summary>
            U1 = 0,
            C1 = 1,
            R7 = 2,
            R3 = 3,
            C4 = 4,
            C3 = 5,
            R5 = 6,
            R6 = 7,
            C5 = 8,
            R8 = 9,
            C6 = 10,
            C7 = 11,
            Q2A = 12,
            Q2B = 13,
            L1 = 14,
            C8 = 15,
            C10 = 16,
            /// <summary>
            /// Position 17 is the Vref label rather than a part, so its designator is the label
            /// name.
            /// </summary>
            Vref = 17,
            C2 = 18
        }

        /// <summary>
        /// Constructor for the Design
        /// </summary>
        /// \pre none
        /// \post An instance of this Design exists
        public DesignTPS40042()
            : base()
        {
            // Both FET sides share the same custom gate-voltage behaviour type, each with its own
            // instance.
            this.GateVoltageBehaviorHighSide = new GateVoltageCustomTPS4004x();
            this.GateVoltageBehaviorLowSide = new GateVoltageCustomTPS4004x();

            // The bottom divider default is left null, so only the top resistor has a fixed
            // default here.
            this.ResistorDividerTopValueDefault = 20000;
            this.ResistorDividerBotValueDefault = null;

            EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schematicsTableAdapter =
                new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            // The adapter fills schematicID through the ref argument; the cast to int below throws
            // if it comes back null.
            int? schematicID = 0;
            schematicsTableAdapter.GetDataByBasePartReference("TPS40042", ref schematicID);
            this._SchematicID = (int)schematicID;

            // Load and Parse the schematic
            this.LoadSchematicXamlFile();

            // Set the defaults
            this.SetDefaultInputs();

            // Call method to set Fo, Wo, Fs, etc
            DesignInputChannel spec = this.SetDesignInputForChannel();
            // Channel 0 is the only channel this design fills.
            this._DesignSpecDefaults.SetChannel(0, spec);

            // 30 * 10^-9 gives 30 nC of gate charge for each FET.
            this._GateChargeLowerFETSpec = 30 * Math.Pow(10, -9);
            this._GateChargeUpperFETSpec = 30 * Math.Pow(10, -9);
        }

        #region Calculations
        /// <summary>
        /// Gets the current limit threshold nom.
        /// </summary>
        /// <param name="ChannelNum">The channel num.</param>
        /// <returns></returns>
        protected override double AnalysisCalculateCurrentLimitNom(int ChannelNum)
        {
            // Holds the larger of the two high-side resistances, so the threshold uses the worse
            // case.
            double resCalcAtMinAndMax;
            
            Socket mosfetSocket = Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);

            // With no high-side FET socket the threshold is left unchanged and its previous value
            // is returned.
            if (mosfetSocket != null)
            {
                //comparison between r ds calculated at minimum Vin and maximum vin
                resCalcAtMinAndMax = DesignCalculations.GetLarger(mosfetSocket.ActualCalulatedWithVinMin.Resistance, mosfetSocket.ActualCalulatedWithVinMax.Resistance);
                // Threshold current = 198 mV / Rds, for example 0.198 / 0.010 ohm = 19.8 A.
                _Controller.SetCurrentLimitThresholdNom(198e-3 / resCalcAtMinAndMax);

            }

            return _Controller.CurrentLimitThresholdNom;
        }

       
        /// <summary>
        /// Decouple stage of part selection, Where we select a part for each role.
        /// </summary>
        /// <param name="ChannelNum">The channel num.</param>
        /// <returns></returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            // Each selection below appends its message to this one result; the steps are
            // independent, and a failing step does not stop the later ones.
            OperationResult result = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult intermediateResult;

            /* Role: VirtualCapacitorVdd
             * Cap required for the bootstrap  circuit to function properly
             * Vdd  cap
             * Voltage Rating - 6.3V, Capacitance - 1uf value,
             * Gate drive are discussed in this paper http://www.siliconsemiconductor.net/print.asp?id=19008.
             * Need to place the cap as close to Vdd pin as possible
             */
            intermediateResult = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVdd, Math.Pow(10, -6), 6.3, ToleranceSpecifications.TenPercent);
            // 10^-6 gives 1 uF at 6.3 V with 10% tolerance.
            result.AddToUserMessage(intermediateResult.UserMessage);

            /* Role: VirtualCapacitorBoot
            * Cap required for the bootstrap  circuit to function properly
            * Cb Capacitor 
            * Voltage Rating - 6.3V,Capacitance - 0.22uf value,
            * Gate drive are discussed in this paper http://www.siliconsemiconductor.net/print.asp?id=19008.
            * Need to place the cap as close to Boot pin as possible
            */
            intermediateResult = this.SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, 22*Math.Pow(10, -8), 6.3, ToleranceSpecifications.TenPercent);
            // 22 * 10^-8 gives 0.22 uF at 6.3 V.
            result.AddToUserMessage(intermediateResult.UserMessage);

            /* Role: VirtualResistorVddFilter
            * Vdd Resistor Filter 
            * Tol. - 1%, Wattage - 250 mW, Resistance - 1 ohm value
            * TPS40042 and TPS40044 are especially prone to switching noise problems on the Vdd pin. 
            * A filter can be used to counter this problem. (datasheet figure 13)
            */
            intermediateResult = this.SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorVddFilter, 1.0, 0.25, ToleranceSpecifications.OnePercent);
            // 1 ohm, 0.25 W, 1% filter resistor on the Vdd pin.
            result.AddToUserMessage(intermediateResult.UserMessage);


            result.AddToUserMessage("Standard Parts Selection Complete.");
            return result;
        }

        /// <summary>
        /// Simplified of Equation of PWM Gain from the TPS40042 DataSheet
        /// </summary>
        /// <param name="VinMax">The vin max.</param>
        /// <param name="VinMin">The vin min.</param>
        /// <returns></returns>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            // Duty cycle correction required for the high input voltage (VIN) eq :DS.Pg 39
            // D = ([VOUT + (IOUT(max)ODC(LS x (1-DCH) + MSDLS))] / [VIN x (1 - ODCLS)])

            double D = 0.87; //we are using simplified equation. where we are giving worse case duty cycle

            // The gain comes from the channel-0 VinMax of the spec in use, not from the VinMax
            // argument; VinMin is ignored. For example 12 V / 0.87 gives about 13.8.
            return this._DesignSpecToUse.GetChannel(0).VinMax / D;
        }

        #endregion


        #region Strings, Enumerations, and Static Methods
        /// <summary>
        /// Gets the part position by Role
        /// </summary>
        /// <param name="ChannelNum">The channel num.</param>
        /// <param name="Role">The Element Role Type</param>
        /// <returns></returns>
        public override Int32 GetPartPositionByRole(Int32 ChannelNum, ElementRoles Role)
        {
            // Roles with no position in this design return -1.
            int pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.Inductor:
                    pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    pos = (int)ElementPositions.CapacitorOutBulk;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    pos = (int)ElementPositions.CapacitorOutHighFreq;
                    break;
                case ElementRoles.CapacitorInBulk:
                    pos = (int)ElementPositions.CapacitorInBulk;
                    break;
                // Only one CustomLabel exists in this design, the Vref label at position 17.
                case ElementRoles.CustomLabel:
                    pos = (int)ElementPositions.VrefSchematicLabel;
                    break;
                case ElementRoles.MosFETHighSide:
                    pos = (int)ElementPositions.MosFETHighSide;
                    break;
                case ElementRoles.MosFETLowSide:
                    pos = (int)ElementPositions.MosFETLowSide;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    pos = (int)ElementPositions.ResistorCompBotDivider;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    pos = (int)ElementPositions.ResistorCompTopDivider;
                    break;
                case ElementRoles.ResistorCompR5:
                    pos = (int)ElementPositions.ResistorCompR5;
                    break;
                case ElementRoles.ResistorCompR3:
                    pos = (int)ElementPositions.ResistorCompR3;
                    break;
                case ElementRoles.CapacitorCompC6:
                    pos = (int)ElementPositions.CapacitorCompC6;
                    break;
                case ElementRoles.CapacitorCompC7:
                    pos = (int)ElementPositions.CapacitorCompC7;
                    break;
                case ElementRoles.CapacitorCompC8:
                    pos = (int)ElementPositions.CapacitorCompC8;
                    break;
                case ElementRoles.CapacitorBoot:
                    pos = (int)ElementPositions.CapacitorBoot;
                    break;
                case ElementRoles.CapacitorVdd:
                    pos = (int)ElementPositions.CapacitorVdd;
                    break;
                case ElementRoles.ResistorVddFilter:
                    pos = (int)ElementPositions.ResistorVddFilter;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    pos = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                default:
                    pos = -1;
                    break;
            }
            return pos;
        }

        /// <summary>
        /// Gets the role by part position.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        /// <returns></returns>
        public override ElementRoles GetRoleByPartPosition(Int32 Pos)
        {
            ElementPositions elementPosEnum;
            try
            {
                // Casting an int to an enum never throws, so the catch is never reached;
                // out-of-range values fall through to the default case below.
                elementPosEnum = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            ElementRoles returnRole = ElementRoles.RoleNotDefined;

            // This switch must stay the exact inverse of GetPartPositionByRole.
            switch (elementPosEnum)
            {
                case ElementPositions.Controller:
                    returnRole = ElementRoles.Controller;
                    break;
                case ElementPositions.Inductor:
                    returnRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    returnRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapacitorOutHighFreq:
                    returnRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapacitorInBulk:
                    returnRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.VrefSchematicLabel:
                    returnRole = ElementRoles.CustomLabel;
                    break;
                case ElementPositions.MosFETHighSide:
                    returnRole = ElementRoles.MosFETHighSide;
                    break;
                case ElementPositions.MosFETLowSide:
                    returnRole = ElementRoles.MosFETLowSide;
                    break;
                case ElementPositions.ResistorCompBotDivider:
                    returnRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.ResistorCompTopDivider:
                    returnRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResistorCompR5:
                    returnRole = ElementRoles.ResistorCompR5;
                    break;
                case ElementPositions.ResistorCompR3:
                    returnRole = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.CapacitorCompC6:
                    returnRole = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.CapacitorCompC7:
                    returnRole = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapacitorCompC8:
                    returnRole = ElementRoles.CapacitorCompC8;
                    break;
                case ElementPositions.CapacitorBoot:
                    returnRole = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapacitorVdd:
                    returnRole = ElementRoles.CapacitorVdd;
                    break;
                case ElementPositions.ResistorVddFilter:
                    returnRole = ElementRoles.ResistorVddFilter;
                    break;
                case ElementPositions.CapacitorInHighFreq:
                    returnRole = ElementRoles.CapacitorInHighFreq;
                    break;
                default:
                    returnRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return returnRole;
        }

        /// <summary>
        /// Gets the default ref des.
        /// </summary>
        /// <param name="Position">The Position is a 0 based enumeration position in the Elements Array</param>
        /// <returns>Returns the ReferenceDesignator</returns>
        public override String GetDefaultRefDesByPosition(Int32 Position)
        {
            // Validate first that the enumeration by Role exists.
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString();
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Gets the element positions enumeration array.
        /// </summary>
        /// <returns></returns>
        public override Array GetElementPositionsEnumerationArray()
        {
            // Returned in ascending numeric order, 0 to 18.
            return Enum.GetValues(typeof(ElementPositions));
        }


        /// <summary>
        /// Gets the isReadOnly info  by position.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        /// <returns></returns>
        public override Boolean GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool isReadOnly = false;

            // Either Controller or the Vref label should not be replaced
            // The controller is only available on one package on the TPS40042
            // And the customlabel (VrefSchematicLabel)
            ElementPositions eleLocation = (ElementPositions)Pos;
            switch (eleLocation)
            {
                case ElementPositions.Controller:
                case ElementPositions.VrefSchematicLabel:
                    isReadOnly = true;
                    break;
                default:
                    isReadOnly = false;
                    break;
            }
            return isReadOnly;
        }

        /// <summary>
        /// Gets the type of the socket by position.
        /// </summary>
        /// <param name="Pos">The pos.</param>
        /// <returns></returns>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions roleEnum;
            try
            {
                // As with the roles, an undefined position is not caught here; it ends as
                // SocketTypes.Normal through the default case.
                roleEnum = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            SocketTypes returnType = SocketTypes.NotDefined;

            switch (roleEnum)
            {
                // For these fixed-value sockets only the label may be edited.
                case ElementPositions.ResistorVddFilter:
                case ElementPositions.ResistorCompBotDivider:
                case ElementPositions.CapacitorVdd:
                case ElementPositions.CapacitorBoot:
                    // This list must cover each decoupling role chosen in Decouple, except Vdd
                    // filter and bottom divider roles, which are listed here too.
                    returnType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResistorCompR3:
                case ElementPositions.CapacitorCompC6:
                case ElementPositions.CapacitorCompC7:
                case ElementPositions.ResistorCompR5:
                case ElementPositions.CapacitorCompC8:
                case ElementPositions.ResistorCompTopDivider:
                    returnType = SocketTypes.Compensation;
                    break;
                default:
                    returnType = SocketTypes.Normal;
                    break;
            }
            return returnType;
        }

        #endregion


        /// <summary>
        /// Design Input Adjustments specific for this design
        /// </summary>
        /// <param name="ChannelNum">The ChannelNumber</param>
        /// <param name="UsersInputSpec">User's input specifications</param>
        protected override void DesignInputAdjustments(int ChannelNum, DesignInputNullable UsersInputSpec)
        {
            // The base adjustments run first; Vref is then derived from channel 0's Vout whatever
            // ChannelNum is.
            base.DesignInputAdjustments(ChannelNum, UsersInputSpec);
            this.SetExternalVref(UsersInputSpec.GetChannel(0).Vout);
        }


        /// <summary>
        /// Sets the external vref.
        /// </summary>
        /// <param name="Vout">The vout.</param>
        private void SetExternalVref(double? Vout)
        {

            // For Vout below 1.5, Vref = Vout; above 3.0, Vref = Vout/3, for example 5 V gives
            // 1.667 V; from 1.5 to 3.0 inclusive, Vref = Vout/2, for example 2 V gives 1 V. For a
            // null Vout, none of the branches runs and Vref keeps its earlier
            // value.
            CustomLabel label = new CustomLabel();

            //For TPS40042 & TPS40044
            //Vref = Optimal voltage for each condition

            if (Vout < 1.5)
            {
                _Controller.SetVref(Vout.Value);
            }
            else if (Vout > 3.0)
            {
                _Controller.SetVref(Vout.Value / 3);
            }
            else if (Vout >= 1.5 && Vout <= 3.0)
            {
                _Controller.SetVref(Vout.Value / 2);
            }
            // The label shows whatever Vref the controller holds, including a value left from an
            // earlier call.
            label.Value = _Controller.Vref;
            label.isVisible = true;
            this.UpdateElementByRole(0, ElementRoles.CustomLabel, label);

        }
        /// <summary>
        /// Add or Remove Specialized Schematic Picture Elements
        /// Instructions :Add only to the pictures and nameValuelabels Collections
        /// The Generate schematic method will add it to the schematic picture.
        /// Remove from both the lists.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {

            // Index 17 matches ElementPositions.VrefSchematicLabel; the collection must keep that
            // order.
            SchematicNameValueLabel vref = this.SchematicNameValueLabels[17];
            //Get Vref from Calculator
            vref.Value.Text = Formatter.ConvertToUserFriendlyValue(_Controller.Vref.ToString(CultureInfo.InvariantCulture),ElectricalUnitTypes.Volts);

            // Only the first label whose text is "Short" is changed to "Open".
            SchematicNameValueLabel fbRes = this.SchematicNameValueLabels.Find((sch_Obj) => { return sch_Obj.Value.Text == "Short"; });

            if (fbRes != null)
            {
                fbRes.Value.Text = "Open";
            }
        }


        #region Propogate Defaults

        /// <summary>
        /// Sets the Design's default inputs used for DesignSpec or when the user first asks for spec
        /// </summary>
        /// \pre All variables are instantiated and range checked.
        /// \post The defaults are set and ready to go
        private void SetDefaultInputs()
        {
            // The arguments are positional, so their order must match the DesignInput constructor.
            this._DesignSpecDefaults = new DesignInput (1,DesignPriorities.Efficiency,
							    ElementTypes.CapCeramic,
								false,
								true,
								true,
								true,
								0.0045,
								true,
								25,
								600000,
								ControllerApplicationTypes.Simple,
								2.000000
								);
        }


        /// <summary>
        /// Sets the design input for each channel - Defaults
        /// </summary>
        /// \pre none
        /// \post DesignInput spec is created for this Design
        private DesignInputChannel SetDesignInputForChannel()
        {
            //default Test Application/Design
            //Datasheet 2.1 V-5.0 TPS40042-DB03 Demo board Setup.

            return new DesignInputChannel(1.5,  3.0, 5.5, 15.0, 0.1, 20.0, .01, 0.03, 10.0, 4.0, 10.0, 45.0, 0.0);
        }
        #endregion
    }
}
