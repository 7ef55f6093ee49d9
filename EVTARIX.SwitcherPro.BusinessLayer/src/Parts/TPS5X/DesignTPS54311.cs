/*
 * Defines the design for the TPS54311 controller. The constructor sets its gate-voltage behaviour
 * and output-capacitor spec, looks up its schematic ID by the part reference "TPS54311", loads the
 * schematic and sets single-channel default inputs. The position/role methods translate in both
 * directions between ElementRoles and the local ElementPositions socket indices. The compensation
 * overrides report success without doing any work. The slow-start and timing-resistor steps size
 * their targets from the soft-start time and switching frequency.
 * CalculateResistorSpecForTimingResistor sets isSyncPinConnectedToVin, which
 * SelectResistorForTimingResistor and then the schematic step use to show or hide the FSEL line,
 * so that order of calls matters.
 */
#region NameSpaces and Assemblies

using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X

{
    #region Class Definition

    /// <summary>
    /// part itself, the design, the results.
    /// </summary>
    public class DesignTPS54311 : DesignSWIFT
    {
        
        #region Variables

        /// <summary>
        /// the standard element positions for the values.
        /// </summary>
        public enum ElementPositions
        {
            /// <summary>
            /// Socket indices 0 to 11 with no gaps. GetPartPositionByRole and GetRoleByPartPosition
            /// map between these numbers and ElementRoles, and DefaultRefDes reuses the same
            /// numbers.
            /// </summary>
            Controller=0, 
            ResPowerGood=1,
            CapBoot=2,
            Inductor=3,
            CapOutputBulk=4,
            CapOutputHighFreq=5, 
            ResTiming=6,
            CapSlowStart=7, 
            CapInputHighFreq=8,
            CapVBias=9,
            CapInputBulk=10,
            OptionSyncPinToVin=11
        }

        /// <summary>
        /// Each member's number matches the ElementPositions number of the same socket, so a
        /// position converts straight into its default label. For example, 4 (CapOutputBulk) gives
        /// C2 and 9 (CapVBias) gives C6.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            R1 = 1,
            C3 = 2,
            L1 = 3,
            C2 = 4,
            C10 = 5,
            R4 = 6,
            C5 = 7,
            C9 = 8,
            C6 = 9,
            C1 = 10,
            LineSyncToVin = 11,
        }

        /// <summary>
        /// Starts as internal550Khz in the constructor. AnalysisCalculateFreqSwitchingSetting later
        /// resets it from the designed switching frequency.
        /// </summary>
        public SwitchingFreqSetting FreqSetting;

        public enum SwitchingFreqSetting
        {
            internal550Khz = 0,
            internal350Khz = 1,
            externallyProgrammed = 2
        }

        /// <summary>
        /// Written by CalculateResistorSpecForTimingResistor and read by
        /// SelectResistorForTimingResistor. The spec step must run first, or the selection step
        /// sees the earlier value, which is false on a new object.
        /// </summary>
        protected bool isSyncPinConnectedToVin;

        #endregion

        #region Functions




        public DesignTPS54311()
        {
            // Sets the Gate Voltage Calculators.
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
            // Both gate drives are described as Vin with a 0.0 argument.
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);

            //Set Output Capacitor Specification
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorFixedCompTPS5431x();




            // Set SchematicID=Lookup number via Part Reference.
            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter theSchTableAdapter = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();

            // Starts at 0 and is passed by ref, so the schematic ID stays 0 unless the lookup
            // writes a value.
            Nullable<int> tmpSchematicID = new Nullable<int>(0);
            theSchTableAdapter.GetDataByBasePartReference("TPS54311", ref tmpSchematicID);
           
            this._SchematicID = tmpSchematicID.Value;



            //Load the Xaml File.
            LoadSchematicXamlFile();


            //Assign Specs.

            _DesignSpecDefaults = new DesignInput(

                1,  // dependent on # channels.

                //system defaults
                DesignPriorities.Efficiency,
                ElementTypes.CapPolymerAluminum,
                false,
                true, // Show ControlLoop Energy Storage.
                true, // Show Intermediate Capacitors.
                true,
                0.003, // in percent.
                true, // SetConstraintsOnControlLoopStorage.
                25,// degrees c.
                550000, // hz.
                ControllerApplicationTypes.Simple,
                0 // lowload current default.
                );


            //specs that differ by channel.
            DesignInputChannel defaultChannel0 = new DesignInputChannel(
                0.9, // vout in.
                4.5, // vin min.
                5.5, // vin max.
                3, // load current.
                0.1, // ripple.
                6.5, //vswitchmax
                0.066, // ulimit.
                
                0.3, // reezero.
                TRANSIENT_SWIFT_CURRENT_STEP, // currstep
                TRANSIENT_SWIFT_VOLTAGE_STEP, //vstep
                10, // dt_cc in us
                60,// limit in us
                0 // low load current.
                );

            // Only channel 0 is filled, matching the channel count of 1 given to DesignInput.
            _DesignSpecDefaults.SetChannel(0, defaultChannel0);

            // Matches the 550000 Hz default frequency set above.
            FreqSetting = SwitchingFreqSetting.internal550Khz;

       }




        /// <summary>
        /// ChannelNum is not used, so every channel gets the same position. Roles without a case,
        /// such as any role not listed here, return -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {

            int aPos = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    aPos = (int)DesignTPS54311.ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    aPos = (int)DesignTPS54311.ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    aPos = (int)DesignTPS54311.ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    aPos = (int)DesignTPS54311.ElementPositions.Inductor;
                    break;
                case ElementRoles.CapacitorBoot:
                    aPos = (int)DesignTPS54311.ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    aPos = (int)DesignTPS54311.ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    aPos = (int)DesignTPS54311.ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.ResistorTiming:
                    aPos = (int)DesignTPS54311.ElementPositions.ResTiming;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    aPos = (int)DesignTPS54311.ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.CapacitorVBias:
                    aPos = (int)DesignTPS54311.ElementPositions.CapVBias;
                    break;
                case ElementRoles.Option1:
                    aPos = (int)DesignTPS54311.ElementPositions.OptionSyncPinToVin;
                    break;
                case ElementRoles.ResistorPowerGood:
                    aPos = (int)ElementPositions.ResPowerGood;
                    break;
                default:
                    aPos = -1;
                    break;
            }
            return aPos;


        }

        /// <summary>
        /// Casting an int to the enum keeps any number, so an out-of-range value such as 12 reaches
        /// the switch and returns RoleNotDefined through the default case.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions aPos;
            ElementRoles aRole;

            try
            {
                aPos = (DesignTPS54311.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
                
            switch (aPos)
            {
                case ElementPositions.Controller:
                    aRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputBulk:
                    aRole = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    aRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    aRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.CapBoot:
                    aRole = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    aRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    aRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.ResTiming:
                    aRole = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.CapSlowStart:
                    aRole = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.CapVBias:
                    aRole = ElementRoles.CapacitorVBias;
                    break;
                case ElementPositions.OptionSyncPinToVin:
                    aRole = ElementRoles.Option1;
                    break;
                case ElementPositions.ResPowerGood:
                    aRole = ElementRoles.ResistorPowerGood;
                    break;
                default:
                    aRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return aRole;
        }

        /// <summary>
        /// Only numbers defined in DefaultRefDes get a label. For example, 2 returns "C3" and 11
        /// returns "LineSyncToVin", while 12 or -1 return "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (System.Enum.IsDefined(typeof(DesignTPS54311.DefaultRefDes), Position))
            {
                return ((DesignTPS54311.DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                return "NoRefDes";
            }

        }
        /// <summary>
        /// Returns all 12 ElementPositions values in ascending order, from Controller (0) to
        /// OptionSyncPinToVin (11).
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(DesignTPS54311.ElementPositions));
        }

        /// <summary>
        /// Only the controller and the sync-pin option socket are read-only. Every other number,
        /// including ones outside the enum, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool aReadOnly = false;
            switch ((ElementPositions)Pos)
            {
                case ElementPositions.Controller:
                    aReadOnly = true;
                    break;
                case ElementPositions.OptionSyncPinToVin:
                    aReadOnly = true;
                    break;
                default:
                    aReadOnly = false;
                    break;
            }
            return aReadOnly;
        }

        /// <summary>
        /// The boot cap, timing resistor, slow-start cap, VBias cap and power-good resistor only
        /// allow their label to change. Every other number, including an undefined one like 20,
        /// falls to the default and returns Normal, so the NotDefined set at 312 is always
        /// overwritten.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions aPos;
            SocketTypes aSType;
            try
            {
                aPos = (DesignTPS54311.ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            aSType = SocketTypes.NotDefined;
            switch (aPos)
            {
                case ElementPositions.CapBoot:
                    aSType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResTiming:
                    aSType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapSlowStart:
                    aSType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.CapVBias:
                    aSType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResPowerGood:
                    aSType = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                default:
                    aSType = SocketTypes.Normal;
                    break;
            }

            return aSType;
        }




        #region Abstract Function Overrides.



        /// <summary>
        /// The part is internally compensated, so there is no compensation spec to compute and the
        /// step reports success.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(
            DesignInput theInputsSpec, 
            int ChannelNum, 
            DesignPreference thePrefs)
        {
            return new OperationResult(true,"Internally Compensated Part.");
        }



        /// <summary>
        /// Same as above: there are no external compensation parts to pick, so this returns success
        /// with an empty message.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            return new OperationResult(true, "");
        }

        /// <summary>
        /// Uses the maximum input voltage alone as the PWM gain. VinMin has no effect, so inputs of
        /// 5.5 and 4.5 give 5.5.
        /// </summary>
        protected override double CalculateGainOfPWM(double VinMax, double VinMin)
        {
            return VinMax;
        }

        /// <summary>
        /// Fixes the three support parts instead of calculating them. The boot cap is 4.7e-8 and
        /// the VBias cap is 1E-7, both with 16 and 10 percent tolerance. The power-good resistor is
        /// 10E3 with 1E-3 and 1 percent tolerance. The completion text is added after the opening
        /// message.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult Result = new OperationResult(true, "\nDecouple Routine Started.");


            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorBoot, Math.Pow(10, -8) * 4.7, 16, ToleranceSpecifications.TenPercent);

            SelectVirtualCapacitorForRole(ChannelNum, ElementRoles.CapacitorVBias, 1E-7, 16, ToleranceSpecifications.TenPercent);

            SelectVirtualResistorForRole(ChannelNum, ElementRoles.ResistorPowerGood, 10E3, 1E-3, ToleranceSpecifications.OnePercent);

            Result.AddToUserMessage("Standard Parts Selection Complete.");

            

            return Result;
        }

        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        public override OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, DesignEngine.ComponentTable CompTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            return new OperationResult(true, "not needed for internally compensated parts.");
        }

        /// <summary>
        /// Loss is bias current times input voltage. For example, a bias current of 0.006 at Vin 5
        /// gives 0.03.
        /// </summary>
        protected override double AnalysisCalculateControllerLoss(double Vin)
        {
            return _Controller.BiasCurrent * Vin;
        }

        /// <summary>
        /// Assumes there IS a Slow Start Cap.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            // Returns failure if the channel has no slow-start socket. Otherwise the cap is marked
            // not needed when the soft start is internal or the requested time is 0.00335 or less.
            Socket aSS = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);

            if (aSS == null)
            {
                return new OperationResult(false, "no Slow Start Cap Socket found in the design.");
            }

            if (_DesignSpecToUse.InternalSoftStart == true)
            {
                aSS.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Cap Needed.");
            }

            if (_DesignSpecToUse.SoftStartTime <= 0.00335)
            {
                aSS.Target.IsNeeded = false;
                return new OperationResult(true, "No Slow Start Cap Needed.");
            }

            aSS.Target.IsNeeded = true;
            // For example, a SoftStartTime of 0.006 gives 0.006 * 5E-6 / 1.2 = 2.5e-8, which is
            // then moved to the closest standard capacitor value.
            aSS.Target.ValueMin = _DesignSpecToUse.SoftStartTime * 5E-6 / 1.2;

            aSS.Target.ValueMin = DesignCalculations.FindStandardValueCapacitor(aSS.Target.ValueMin, StandardValueOptions.FindClosest);

            // Setting the maximum equal to the rounded minimum makes the target a single exact
            // value, with a voltage limit of 1.2.
            aSS.Target.ValueMax = aSS.Target.ValueMin;
            aSS.Target.VoltageMax = 1.2;

            return new OperationResult(true, "Slow Start Cap Value Calculated.");
        }

        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket aTiming = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);

            if (aTiming == null)
            {
                return new OperationResult(false, "no Timing Resistor Socket found in the design.");
            }


            // The sync pin is tied to Vin only for exactly 550000. The 350000 setting clears the
            // flag but, like 550000, still needs no timing resistor.
            if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                isSyncPinConnectedToVin = true;
            }
            else
            {
                isSyncPinConnectedToVin = false;
            }


            if ((_DesignSpecToUse.FrequencySwitching == 550000) ||
                    (_DesignSpecToUse.FrequencySwitching == 350000))
            {
                aTiming.Target.IsNeeded = false;
                return new OperationResult(true, "No Timing Resistor Needed.");
            }

            aTiming.Target.IsNeeded = true;
            // The resistance is 5E10 divided by the frequency. For example, 400000 gives 125000,
            // which is then moved to the closest standard resistor value.
            aTiming.Target.ValueMin = (Math.Pow(10, 5) * 5 * Math.Pow(10, 5)) / _DesignSpecToUse.FrequencySwitching;

            aTiming.Target.ValueMin = DesignCalculations.FindStandardValueResistor(aTiming.Target.ValueMin, StandardValueOptions.FindClosest);
            
            // The clamp runs after rounding, so the result always stays within 68E3 to 180E3. For
            // example, 250000 gives 200000, which is cut to 180E3, and 800000 gives about 62500,
            // which is raised to 68E3.
            if (aTiming.Target.ValueMin > 180E3) 
            {
                aTiming.Target.ValueMin = 180E3;
            }
            if (aTiming.Target.ValueMin < 68E3)
            {
                aTiming.Target.ValueMin = 68E3;
            }

            // The power rating is the controller bias voltage squared over the final resistance,
            // so it uses the clamped value.
            aTiming.Target.WattageMax = Math.Pow(_Controller.BiasVoltage, 2) / aTiming.Target.ValueMin;

            return new OperationResult(true, "Timing Resistor Spec Calculated.");
        }

        protected override OperationResult SelectResistorForTimingResistor(int ChannelNum)
        {
            // The base selection is always called for channel 0, whatever ChannelNum is. If it
            // fails, its own message is replaced by a new failure message.
            OperationResult Result = base.SelectResistorForTimingResistor(0);
            if (!Result.Success)
            {
                return new OperationResult(false, "Timing Res Could not be selected.");
            }

            OperationResult tmpResult;


            Element aOptionLine;

            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter theTpTableAdapter = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            DataSets.Core.ElementDataSet.ElementsDataTable theTPTable = new DataSets.Core.ElementDataSet.ElementsDataTable();
            // The optional-line element is read from the element table by its empty-element GUID.
            // With no rows, the failure is combined into Result with + and returned without
            // touching the Option1 socket.
            theTPTable = theTpTableAdapter.GetData(EmptyElementGUIDs.OptionalLine);
            if (theTPTable.Rows.Count < 1)
            {
                tmpResult = new OperationResult(false, "Couldn't Connect FSEL Pin to Vin");
                Result = Result + tmpResult;

                return Result;
            }


            // A new Element carries only the first row's GUID and a visibility taken from
            // isSyncPinConnectedToVin. That visibility is what the schematic step later checks to
            // draw the FSEL trace.
            aOptionLine = new Element();
            aOptionLine.GUID = theTPTable[0].GUID;

            if (isSyncPinConnectedToVin)
            {
                aOptionLine.isVisible = true;
            }
            else
            {
                aOptionLine.isVisible = false;
            }

            // The line always goes into channel 0's Option1 socket, which maps to the
            // OptionSyncPinToVin position.
            Channels.setSocketComponent(0, ElementRoles.Option1, aOptionLine);

            return Result;

        }

        /// <summary>
        /// The target is the switching frequency times KagrSpec, capped at 70e3. The ratio is then
        /// written back to _KagrSpec so it matches the cap. For example, 550000 * 0.2 = 110000 is
        /// capped to 70000, leaving _KagrSpec at about 0.127.
        /// </summary>
        protected override double CalculateFrequencyCrossOverTarget(double SwitchingFreq)
        {
            double ftarg=SwitchingFreq *KagrSpec;
            if (ftarg > 70e3)
            {
                ftarg = 70e3;
            }

            this._KagrSpec = ftarg/SwitchingFreq;

            return ftarg;
        }

        /// <summary>
        /// Only exactly 350000 and 550000 select an internal setting. Any other value, such as
        /// 500000, counts as externally programmed.
        /// </summary>
        protected void AnalysisCalculateFreqSwitchingSetting()
        {
           
           
            if (_DesignSpecToUse.FrequencySwitching == 350000)
            {
                FreqSetting = SwitchingFreqSetting.internal350Khz;
            }

            else if (_DesignSpecToUse.FrequencySwitching == 550000)
            {
                FreqSetting = SwitchingFreqSetting.internal550Khz;
            }

            else
            {
                FreqSetting = SwitchingFreqSetting.externallyProgrammed;

            }
        }


        /// <summary>
        /// Works only on channel 0 and skips any socket or component that is null. A visible option
        /// line adds the FSELTrace picture. For the slow-start cap, an empty component removes its
        /// label and role pictures, and a filled one adds SSTrace.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Socket aOption1=Channels.getSocket(0,ElementRoles.Option1);
            if (aOption1 != null)
            {
                if (aOption1.Component != null)
                {
                    if (aOption1.Component.isVisible == true)
                    {
                        this.SchematicElementsAddNewPicture("FSELTrace");
                    }
                }
               
            }

            Socket aSlowStart = Channels.getSocket(0, ElementRoles.CapacitorSlowStart);
            if (aSlowStart != null)
            {
                if (aSlowStart.Component != null)
                {
                    if (aSlowStart.Component.isEmpty())
                    {
                        this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorSlowStart);
                        base.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorSlowStart);
                    }
                    else
                    {
                        this.SchematicElementsAddNewPicture("SSTrace");

                    }
                }
                
            }

            // An empty timing resistor only has its label removed, with no pictures taken away. A
            // filled one adds the RTResistorOn picture.
            Socket aTimingeSocket = Channels.getSocket(0, ElementRoles.ResistorTiming);
            if (aTimingeSocket != null)
            {
                if (aTimingeSocket.Component != null)
                {
                    if (aTimingeSocket.Component.isEmpty())
                    {
                        this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorTiming);
                    }
                    else
                    {
                        this.SchematicElementsAddNewPicture("RTResistorOn");
                    }
                }
            }

        }

        #endregion



        #endregion //functions
    }

    #endregion

}
