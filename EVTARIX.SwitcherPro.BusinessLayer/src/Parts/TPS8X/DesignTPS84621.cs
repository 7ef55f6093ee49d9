/*
 * Builds a fixed buck-module design from lookup tables instead of loop math. It maps schematic
 * designators to element roles and sets default inputs. It overrides the base design's selection
 * steps with range tables keyed on a channel's Vout, its VinMin or the soft-start time. Output and
 * input capacitors, timing and set resistors, the UVLO divider and the slow-start capacitor are
 * all chosen this way. The inductor is a fixed internal part, and loop and efficiency calculations
 * are turned off in favour of measured data. Most overrides read the channel from
 * _DesignSpecToUse; the UVLO step reads _DesignSpecUserInput.
 */
#pragma warning disable 1591

using System;
using System.Linq;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;

using System.Diagnostics.CodeAnalysis;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    /// <summary>
    /// Keeps the code-analysis casing rule from flagging the upper-case "TPS" in the type name.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
    public class DesignTPS84621 : DesignBuckWithXamlMap
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        public DesignTPS84621()
        {
            // Running Init here means the schematic map, behaviors and default inputs exist on
            // every instance before any override below is called.
            Init();
        }

        /// <summary>
        /// This routine initializes all the datamembers in the DesignTPS84621 class.
        /// </summary>
        ///
        private void Init()
        {
            SchematicName = "TPS84621";

            InitializeXamlSchematic();

            // Both gate-drive behaviors take the gate voltage as equal to Vin.
            this.GateVoltageBehaviorHighSide = new GateVoltageEqualToVin();
            this.GateVoltageBehaviorLowSide = new GateVoltageEqualToVin();
            // Custom messages come from measured data rather than computed values, which matches
            // the loop and efficiency overrides further down.
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS84621EVM-692", true);

            // The soft-start step falls back to SoftStartTime from these defaults when neither the
            // user input nor the working spec supplies one.
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true,
                                                 true, .0028, true, 4, 250000, ControllerApplicationTypes.Simple, 0);
            // Only channel 0 is defined, and it is stored in slot 0 of the defaults.
            var channel = new DesignInputChannel(.6, 8, 14.5, 6, .001, 4, 0.012, .225, 10, 4, 10, 60, 0);
            _DesignSpecDefaults.SetChannel(0, channel);
        }

        /// <summary>
        /// Clears the map, adds ten entries with indices 0 to 9, then validates the finished map.
        /// </summary>
        private void InitializeXamlSchematic()
        {
            //keep this clear in case some initialization has lines added to our on our base class
            this.XamlMapClear();

            // The controller is the only entry added with the last flag set to true.
            this.XamlMapAdd(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            this.XamlMapAdd(1, "C1", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(2, "C2", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            this.XamlMapAdd(3, "C9", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            this.XamlMapAdd(4, "C10", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);

            // From here on every socket is OnlyLabelCanBeChanged; the calculation overrides below
            // set their values.
            this.XamlMapAdd(5, "R1", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, false);
            this.XamlMapAdd(6, "R2", ElementRoles.ResistorCompExtraR, SocketTypes.OnlyLabelCanBeChanged, false);
 
            this.XamlMapAdd(7, "C8", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged, false);
            this.XamlMapAdd(8, "R12", ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            this.XamlMapAdd(9, "R14", ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged, false); ;


            // Validation runs once, after every entry has been added.
            this.XamlMapValidate();
        }

        /// <summary>
        /// Selects the correct output capacitor for the power density of the design.
        /// </summary>
        ///<remarks>Part Specific - This method will likely be overridden by subclasses</remarks>
        ///
        protected override OperationResult SelectCapacitorOutput(ElementSpecification CapSpec, DesignInput theInputSpec,
            int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // A Vout outside 0.6 to 5.5 V matches no band and keeps this count of 1.
            int NumCapOut = 1;
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            // The top band includes both ends; the lower bands include their lower bound only. For
            // example, 1.0 V gives 3 capacitors and 0.7 V gives 5.
            if (Vout >= 4.0 && Vout <= 5.5)
            {
                NumCapOut = 1;
            }
            else if (Vout >= 3.0 && Vout < 4.0)
            {
                NumCapOut = 1;
            }
            else if (Vout >= 1.2 && Vout < 3.0)
            {
                NumCapOut = 2;
            }
            else if (Vout >= 0.8 && Vout < 1.2)
            {
                NumCapOut = 3;
            }
            else if (Vout >= 0.6 && Vout < 0.8)
            {
                NumCapOut = 5;
            }

            //bulk cap
            return SetCapacitorSocket("GRM32ER60J476M", ChannelNum, ElementRoles.CapacitorOutBulk, NumCapOut);
        }

        /// <summary>
        /// Selects the correct HF output capacitor.
        /// </summary>
        /// <remarks>Part Specific - This method will likely be overridden by subclasses</remarks>
        ///
        protected override OperationResult SelectCapacitorOutputHighFreq(DesignInput theInputSpec,
            int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            int NumCapOut = 1;
            // Bands match the bulk-output table except the lowest one, which gives 4 here rather
            // than 5.
            double Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            {



                // In the 4.0 to 5.5 V band no counted part is placed. A virtual capacitor with a
                // negligible 1e-17 value is returned, and the method exits before the count table.
                if (Vout >= 4.0 && Vout <= 5.5)
                {
                    double virtualValue = 1e-17;
                    double virtualWatt = 25;
                    return SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorOutHighFreq, virtualValue, virtualWatt, ToleranceSpecifications.TenPercent);
                }
                if (Vout >= 3.0 && Vout < 4.0)
                {
                    NumCapOut = 1;
                }
                else if (Vout >= 1.2 && Vout < 3.0)
                {
                    NumCapOut = 2;
                }
                else if (Vout >= 0.8 && Vout < 1.2)
                {
                    NumCapOut = 3;
                }
                else if (Vout >= 0.6 && Vout < 0.8)
                {
                    NumCapOut = 4;
                }
                // Same part as the bulk output; a Vout outside every band keeps the count of 1.
                return SetCapacitorSocket("GRM32ER60J476M", ChannelNum, ElementRoles.CapacitorOutHighFreq, NumCapOut);
            }

        }

        /// <summary>
        /// Selects the correct input capacitor when high frequency input caps are used.
        /// </summary>
        ///<remarks>Part Specific - This method will overridden by subclasses</remarks>
        ///
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec,
            int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Always two of this high-frequency input part, whatever the input spec or
            // calculations hold.
            return SetCapacitorSocket("GRM32ER61E226K", ChannelNum, ElementRoles.CapacitorInHighFreq, 2);
        }

        /// <summary>
        /// Selects the correct input bulk capacitor when high frequency input caps are used.
        /// </summary>
        ///<remarks>Part Specific - This method will overridden by subclasses</remarks>
        ///
        protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
        {
            // This override takes no channel number, so the single bulk input capacitor always
            // goes to channel 0.
            return SetCapacitorSocket("16TQC68M", 0, ElementRoles.CapacitorInBulk, 1);
        }



        /// <summary>
        /// This routine selects the socket values for external decoupling.  
        /// </summary>
        /// <returns>OperationResult that indicates success/failure</returns>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult operationResult = new OperationResult(true, "\nDecouple routine started.");

            // Set the wattage for decoupling Rset resistor.
            Socket Rset = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompExtraR);

            // The 1/16 W wattage is written to the target before the value is chosen.
            Rset.Target.WattageMax = Resistor.SixteenthWatt;

            const double CONST_RSETREF_MAX = 715;
            // Vout of the channel drives the set-resistor formula.
            double VCC_max = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            double RSETREF_max = CONST_RSETREF_MAX;

            // The guard keeps the denominator positive, since it is zero at exactly 0.6 V and
            // negative below.
            if (VCC_max > 0.6)
            {
                // Worked example at Vout 3.3 V: 3.3/0.6 = 5.5, minus 1 gives 4.5, and 1430/4.5
                // gives about 318 Ω, which is then rounded to the closest standard value. At 1.2 V
                // the result is 1430 Ω.
                RSETREF_max = 1430 / ((VCC_max / 0.6) - 1);
                Rset.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RSETREF_max, StandardValueOptions.FindClosest);
                // The returned result replaces the one created at the start of the method, so only
                // the selection's outcome plus the message below is returned.
                operationResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorCompExtraR, Rset.Target.ValueMax, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);
            }
           else
            {
                // At or below 0.6 V the set resistor is left open.
                operationResult = SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompExtraR);
            }

            // The message is added to whichever result the chosen branch returned.
            operationResult.AddToUserMessage("RSet resistor selected");
            return operationResult;
        }
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            OperationResult operationResult = new OperationResult(true, "\nCalculateResistorSpecForTimingResistor routine started.");
            Socket Rt = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            Rt.Target.WattageMax = Resistor.SixteenthWatt;
            Rt.Target.IsNeeded = true;
            double _Vout = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
            // The final band catches everything below 1.2 V, so this 200 kΩ default stays only
            // when Vout fails every comparison, as NaN does.
            double _Rt = 200e3;
            // Bands include their lower bound. For example, exactly 3.3 V gives 121 kΩ, 1.8 V
            // gives 200 kΩ and 6 V gives 86.6 kΩ.
            if (_Vout >= 5)
            {
                _Rt =86.6e3;
            }
            else if (_Vout >= 3.3 && _Vout < 5)
            {
                _Rt = 121e3;
            }
            else if (_Vout >= 2.5 && _Vout < 3.3)
            {
                _Rt = 165e3;
            }
            else if (_Vout >= 1.2 && _Vout < 2.5)
            {
                _Rt =200e3;
            }
            else if (_Vout < 1.2)
            {
                _Rt = 301e3;
            }

            // The table value is rounded to the closest standard resistor before it becomes the
            // target.
            Rt.Target.ValueMax = DesignCalculations.FindStandardValueResistor(_Rt, StandardValueOptions.FindClosest);
            // The virtual 1% resistor at the standard value is what fills the timing socket; its
            // result replaces the start message.
            operationResult = SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorTiming, Rt.Target.ValueMax, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent);

            operationResult.AddToUserMessage ("RT resistor selected");
            return operationResult;
        }


        /// <summary>
        /// this module does nothing because we are going to create the loop from measured TINA data
        /// </summary>
        /// <returns> true,False </returns>
        ///
        public override bool SkipLoopCalculations()
        {
            // Returning true tells the base flow to skip loop calculations for this part.
            return true;
        }
        public override bool DisplayLoopMeasuredData()
        {
            // Loop results are shown from measured data instead of being computed.
            return true;
        }
        public override bool IsEfficiencyCalculated()
        {
            // Efficiency is not calculated for this part.
            return false;
        }
        /// <summary>
        /// Calculates required inductor spec.
        /// </summary>
        ///<remarks>Part Specific - This method will likely be overridden by subclasses</remarks>
        ///
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
           
            // No inductor spec is computed because SelectInductor installs fixed internal values.
            return new OperationResult(true, "This device has internal inductor.");     
        }

        /// <summary>
        /// This routine sets the fixed internal inductor of the device.
        /// </summary>
        ///<remarks>Part Specific - This method will likely be overridden by subclasses</remarks>
        ///
        protected override OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            // Select the internal fixed inductor.

            Inductor capturedInductor = new Inductor();

            // Fixed internal inductor: 13 mΩ DCR, 1.125 µH and a 12 A rating for both RMS and
            // saturation current.
            capturedInductor.DCR = 1.3e-2;
            capturedInductor.Value = 1.125e-6;
            capturedInductor.RMSCurrentRating = 12;
            capturedInductor.SatCurrentRating = 12;
            // The fixed inductor is stored in this channel's socket for the inductor role.
            Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, capturedInductor);

            return new OperationResult(true, "Fixed internal inductor for this device.");
        }
        protected override bool HasInternalInductor
        {
            get
            {
                // Always true, matching the fixed inductor that SelectInductor installs.
                return true;
            }
        }


        /// <summary>
        /// Calculates component specifications for compensation component selection (gain setting divider)
        /// </summary>
        ///<remarks>Part Specific - This method will likely be overridden by subclasses</remarks>
        ///
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum,
            DesignPreference thePrefs)
        {
            // The output voltage needs no feedback divider here, so the step reports success
            // without setting any socket.
            return new OperationResult(true,"No divider.");
        }

        /// <summary>
        /// Calculates required value of resistors R12 and R14 for the UVLO pin divider.
        /// </summary>
        ///<remarks>Part Specific - This method will likely be overridden by sub classes</remarks>
        ///
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            // The top resistor is fixed at 68.1 kΩ. The bottom one rises as VinMin falls, in 0.5 V
            // bands from 9.31 kΩ at 10 V or more to 24.3 kΩ below 5 V.
            OperationResult operationResult = new OperationResult(true, "\nCalculateSpecForUVLOComponentSelection routine started.");

            // Set the wattage for UVLO divider network (R12,R14).
            double topResistance = 68.1;
            double bottomResistance = 0;

            // VinMin comes from the user's input spec rather than from _DesignSpecToUse, unlike
            // the other overrides.
            double _Vin = (double)_DesignSpecUserInput.GetChannel(ChannelNum).VinMin;
            // Bands include their lower bound. For example, VinMin 7.2 V gives 14.0, which becomes
            // 14,000 Ω after scaling.
            if (_Vin >= 10)
            {
                bottomResistance = 9.310;
            }
            else if (_Vin >= 9.5 && _Vin < 10)
            {
                bottomResistance = 9.76;
            }
            else if (_Vin >= 9.0 && _Vin < 9.5)
            {
                bottomResistance = 10.5;
            }
            else if (_Vin >= 8.5 && _Vin < 9)
            {
                bottomResistance = 11.30;
            }
            else if (_Vin >= 8.0 && _Vin < 8.5)
            {
                bottomResistance = 12.1;
            }
            else if (_Vin >= 7.5 && _Vin < 8)
            {
                bottomResistance = 13.0;
            }
            else if (_Vin >= 7 && _Vin < 7.5)
            {
                bottomResistance = 14.0;
            }
            else if (_Vin >= 6.5 && _Vin < 7)
            {
                bottomResistance = 15.4;
            }
            else if (_Vin >= 6 && _Vin < 6.5)
            {
                bottomResistance = 16.90;
            }
            else if (_Vin >= 5.5 && _Vin < 6.0)
            {
                bottomResistance = 18.70;
            }
            else if (_Vin >= 5.0 && _Vin < 5.5)
            {
                bottomResistance = 21.5;
            }
            else if (_Vin < 5)
            {
                bottomResistance = 24.3;
            }

            // The table is in kΩ; both values are turned into ohms before the standard-value
            // lookup.
            topResistance *= 1000;
            bottomResistance *= 1000;

            // Only the target value and 1/16 W wattage are written here; no part is selected in
            // this method.
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(topResistance, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = Resistor.SixteenthWatt;

            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(bottomResistance, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = Resistor.SixteenthWatt;

            operationResult.AddToUserMessage ("UVLO component values calculated.");
            return operationResult;
        
        }

        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // The defaults are used unless the user input has a value or the working spec holds a
            // positive one. Each source is scaled by the power of ten shown before the table
            // lookup.
            double softStartTime = _DesignSpecDefaults.SoftStartTime * Math.Pow(10, 3);

            if (_DesignSpecUserInput.SoftStartTime != null)
            {
                softStartTime = _DesignSpecUserInput.SoftStartTime.Value * Math.Pow (10, -3);
            }
            else if (_DesignSpecToUse.SoftStartTime > 0)
            {
                softStartTime = _DesignSpecToUse.SoftStartTime * Math.Pow(10, 3);
            }

            double Css = 0;
            // Bands include their lower bound. For example, 5.0 gives 10 nF, 9.8 or more gives 25
            // nF, and below 1.9 gives a negligible 1e-17 F.
            if (softStartTime >= 9.8)
            {
                Css = .025e-6;
            }
            else if(softStartTime >= 8.8 && softStartTime < 9.80)
            {
                Css = .022e-6;
            }            
            else if (softStartTime >= 6.4 && softStartTime < 8.8)
            {
                Css = .015e-6;
            }
            else if (softStartTime >= 4.6 && softStartTime < 6.4)
            {
                Css = .01e-6;
            }
            else if (softStartTime >= 2.8 && softStartTime < 4.6)
            {
                Css = .0047e-6;
            }
            else if (softStartTime >=1.9 && softStartTime < 2.8)
            {
                Css = .0022e-6;
            }
            else if (softStartTime < 1.9)
            {
                Css = 1e-17;
            }

            Socket theSocket = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // Only the target value is set, rounded to the closest standard capacitor, and the
            // method reports success in every case.
            theSocket.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(Css, StandardValueOptions.FindClosest);
            return new OperationResult(true, "Slow Start component values calculated.");
        }
    }
}
