/*
 * Sets up a single-channel buck regulator design on top of DesignSWIFT. The constructor loads
 * defaults, power-stage properties and loop-model blocks. The position, role, reference-designator
 * and socket-type maps all key off the ElementPositions numbering. The calculation overrides write
 * targets (value, wattage, tolerance, voltage rating) into channel sockets for the timing
 * resistor, inductor, soft-start capacitor, UVLO divider, boot capacitor and type-2 compensation
 * parts, and later selection steps turn those targets into real parts. The analysis methods invert
 * the soft-start and UVLO sizing formulas against the parts placed on channel 0. The compensation
 * frequency table round-trips through a GainPhaseCalculator so that edited frequencies become new
 * component targets.
 */
using System;
using System.Data;
using System.Windows;


using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;

using EVTARIX.SwitcherPro.DataSets.Core.DesignDataSetTableAdapters;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;




namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    public class DesignTPS54319: DesignSWIFT
    {
        
        /// <summary>
        /// Builds the default design in a fixed order. It sets the part-specific specification and
        /// behavior objects, then the schematic ID, then the design-input defaults and their single
        /// channel. Only after that does it set the channel-0 Kfactor, the power-stage properties
        /// and the CMT block map.
        /// </summary>
        public DesignTPS54319()
        {
            // Output bulk capacitors are specified with the current-mode SWIFT rules rather than
            // the generic ones.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorCurrentModeSWIFT();
            // No default top divider value is given, only a 10 kΩ bottom default.
            base.ResistorDividerTopValueDefault = null;
            base.ResistorDividerBotValueDefault = 10E3;

            // Both gate-drive behaviors are modelled as following Vin, built with the same
            // constructor argument.
            this.GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            this.GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);
            this.CustomMessagesBehavior = new CustomMessagesTPS54620();

            // Sets _SchematicID, which LoadSchematicXamlFile needs, so this call must come before
            // anything that draws the schematic.
            LoadSchematicFromDataBase();

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true,
                                                    false, false,
                                                      .004, false,
                                                25, 1000000,
                                                ControllerApplicationTypes.Simple, 2.6);
            

            // This single channel is stored as index 0 of the defaults below. The design has only
            // one channel, and several methods here read channel 0 directly.
            DesignInputChannel theChannel = new DesignInputChannel(1.8, 3, 6,
                                                            3, .1, 6.6,
                                                        .036, .60, TRANSIENT_SWIFT_CURRENT_STEP, TRANSIENT_SWIFT_VOLTAGE_STEP,
                                                        10, 60, .000);

            // Channel 0 must be set before any per-channel calculation reads _DesignSpecDefaults.
            _DesignSpecDefaults.SetChannel(0, theChannel);

            _NetListSupported = false;


            // CalculateInductorTargetValue reads this Kfactor: the ripple current target is output
            // current times 0.3, and it is never allowed below 0.5.
            Channels.getCalculation(0).Kfactor = .3;

            this.PopulatePowerStageControllerProperties();
            this.ConfigureCmtBehaviors();
        }       

        /// <summary>
        /// Looks up the schematic row by base part reference, stores its ID and then loads the
        /// matching XAML drawing.
        /// </summary>
        private void LoadSchematicFromDataBase()
        { 
            SchematicsTableAdapter theTA = new EVTARIX.SwitcherPro.DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? SchematicID = 0;
            // The adapter fills SchematicID through the ref argument. If it comes back null, the
            // .Value read below throws InvalidOperationException.
            theTA.GetDataByBasePartReference("TPS54319", ref SchematicID);
            this._SchematicID = SchematicID.Value;
            LoadSchematicXamlFile();
        }

        /// <summary>
        /// Builds the fixed PowerStageControllerProperties used by the loss and loop calculations.
        /// The same temp2s resistor instance is passed in three argument slots and the same Ciss
        /// instance in two, so they share one object rather than separate copies.
        /// </summary>
        private void PopulatePowerStageControllerProperties()
        {
            double Rdson = 1;

            Resistor temp2s = new Resistor(1e19, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);

            Capacitor Ciss = new Capacitor(1e-17, 1);
            double coss = 0;
            double VgsMax = 11;

            Resistor Rg = new Resistor(0.04, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);

            double td1 = .1;
            bool bInit = true;
            double deltaIL = 0.0;

            // _KagrSpec is stored on the instance as well as passed into the properties object, so
            // other members can read the same value.
            _KagrSpec = .1;

            _powerStageControllerProperties = new PowerStageControllerProperties(Rdson, temp2s, temp2s, Ciss, coss, td1, VgsMax, bInit, deltaIL,  Rg, temp2s, Ciss, _KagrSpec); 
        }

        /// <summary>
        /// Chooses one loop-model block for each CMT behavior type. Each type is added once; with a
        /// dictionary-style collection, a second Add for the same type would throw. UseCmtBlocks
        /// returning true is what makes the loop analysis use this map.
        /// </summary>
        private void ConfigureCmtBehaviors()
        {
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVBuckVinOverVramp);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiBuck);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiStandard);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeRidley);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmCurrentTrailingEdge);
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeTransAmp);
            // The artificial-pole entry is filled explicitly with its not-present block, so that
            // behavior type also has an entry.
            this.CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);
        }

        /// <summary>
        /// Schematic socket indices 0 to 15. GetPartPositionByRole, GetRoleByPartPosition,
        /// GetSocketTypeByPosition and GetDefaultRefDesByPosition all depend on these numbers, so
        /// renumbering one entry means updating every map together.
        /// </summary>
        public enum ElementPositions
        {
            Controller = 0,
            CapInputBulk = 1,
            CapInputHighFreq = 2,
            ResUVLOTop = 3,
            ResUVLOBottom = 4,
            CapCompC7 = 5,
            ResCompR3 = 6,
            CapCompC6 = 7,
            ResistorTiming = 8,
            CapSlowStart = 9,
            CapBoot = 10,
            Inductor = 11,
            ResDividerOutputTop = 12, 
            ResDividerOutputBottom = 13,
            CapOutputHighFreq = 14,
            CapOutputBulk = 15
        }

        /// <summary>
        /// Each designator has the same numeric value as the ElementPositions entry it labels. For
        /// example 9 is both CapSlowStart and C8, and 8 is both ResistorTiming and R4. Both enums
        /// must stay in step.
        /// </summary>
        public enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            C2 = 2,
            R5=3,
            R6=4,
            C7=5,
            R3=6,
            C6=7,
            R4=8,
            C8=9,
            C3=10,
            L1=11,
            R1=12,
            R2=13,
            C4=14,
            C5=15
        }

        /// <summary>
        /// Maps a role to its socket index. ChannelNum is not used, so every channel gets the same
        /// layout. Roles with no socket here, such as MosFETHighSide or CapacitorCompC8, fall to
        /// default and return -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Pos = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInBulk:
                    Pos = (int)ElementPositions.CapInputBulk;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.ResistorUVLOTopDivider:
                    Pos = (int)ElementPositions.ResUVLOTop;
                    break;
                case ElementRoles.ResistorUVLOBotDivider:
                    Pos = (int)ElementPositions.ResUVLOBottom;
                    break;
                case ElementRoles.CapacitorBoot:
                    Pos = (int)ElementPositions.CapBoot;
                    break;
                case ElementRoles.CapacitorSlowStart:
                    Pos = (int)ElementPositions.CapSlowStart;
                    break;
                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorTiming:
                    Pos = (int)ElementPositions.ResistorTiming;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;
                case ElementRoles.CapacitorCompC7:
                    Pos = (int)ElementPositions.CapCompC7;
                    break;
                case ElementRoles.CapacitorCompC6:
                    Pos = (int)ElementPositions.CapCompC6;
                    break;
                case ElementRoles.ResistorCompR3:
                    Pos = (int)ElementPositions.ResCompR3;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;
                default:
                    Pos = -1;
                    break;
            }
            return Pos;
        }

        /// <summary>
        /// Reverse of GetPartPositionByRole over the same 16 positions. A C# cast from int to an
        /// enum accepts any integer, so a number such as 20 or -1 reaches the switch and returns
        /// RoleNotDefined through the default branch.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions Position;
            ElementRoles Rol;
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }
            
            Rol = ElementRoles.RoleNotDefined;
            switch (Position)
            {
                case ElementPositions.Controller:
                    Rol = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputBulk:
                    Rol = ElementRoles.CapacitorInBulk;
                    break;
                case ElementPositions.CapInputHighFreq:
                    Rol = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.ResUVLOTop:
                    Rol = ElementRoles.ResistorUVLOTopDivider;
                    break;
                case ElementPositions.ResUVLOBottom:
                    Rol = ElementRoles.ResistorUVLOBotDivider; ;
                    break;
                case ElementPositions.CapBoot:
                    Rol = ElementRoles.CapacitorBoot;
                    break;
                case ElementPositions.CapSlowStart:
                    Rol = ElementRoles.CapacitorSlowStart;
                    break;
                case ElementPositions.Inductor:
                    Rol = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResistorTiming:
                    Rol = ElementRoles.ResistorTiming;
                    break;
                case ElementPositions.CapOutputBulk:
                    Rol = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.CapCompC7:
                    Rol = ElementRoles.CapacitorCompC7;
                    break;
                case ElementPositions.CapCompC6:
                    Rol = ElementRoles.CapacitorCompC6;
                    break;
                case ElementPositions.ResCompR3:
                    Rol = ElementRoles.ResistorCompR3;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Rol = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    Rol = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    Rol = ElementRoles.CapacitorOutHighFreq;
                    break;
                default:
                    Rol = ElementRoles.RoleNotDefined;
                    break;
            }
            return Rol;
        }

        /// <summary>
        /// Returns the designator name for a defined position, for example 11 gives "L1". Any
        /// number outside 0 to 15 gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Returns all 16 ElementPositions values in ascending numeric order, Controller through
        /// CapOutputBulk.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket (position 0) is read-only. Every other index, including
        /// out-of-range ones, returns false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool Read = false;
            ElementPositions Position = (ElementPositions)Pos;
            if (Position == ElementPositions.Controller)
            {
                Read = true;
            }
            else
            {
                Read = false;
            }
            return Read;
        }

        /// <summary>
        /// Groups sockets by how they may be edited. The UVLO divider, timing resistor, soft-start
        /// and boot sockets only allow label changes. The top output divider has its own type. The
        /// bottom output divider is grouped with the compensation parts, because the compensation
        /// routines here set its value. The controller, input and output capacitors, the inductor
        /// and any unlisted number count as Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions Position;
            SocketTypes Rol;
            try
            {
                Position = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return SocketTypes.NotDefined;
            }

            Rol = SocketTypes.NotDefined;
            switch (Position)
            {
                
                case ElementPositions.ResUVLOTop:
                case ElementPositions.ResUVLOBottom:
                case ElementPositions.ResistorTiming:
                case ElementPositions.CapSlowStart:
                case ElementPositions.CapBoot:
                    Rol = SocketTypes.OnlyLabelCanBeChanged;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    Rol = SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.CapCompC7:
                case ElementPositions.ResCompR3:
                case ElementPositions.CapCompC6:
                case ElementPositions.ResDividerOutputBottom:
                    Rol = SocketTypes.Compensation;
                    break;
                default:
                    Rol = SocketTypes.Normal;
                    break;
            }
            return Rol;

        }

        /// <summary>
        /// Before the base voltage calculation runs, sets the Rds(on) temperature slope on the
        /// high-side MOSFET, if that socket and its component both exist, so the base calculation
        /// sees the updated value. Otherwise it falls straight through to the base.
        /// </summary>
        protected override OperationResult UpdateVoltageCalculations(int ChannelNum)
        {
            Socket s = Channels.getSocket(ChannelNum,ElementRoles.MosFETHighSide);
            if (s != null && s.Component!=null)
            {
                MosFET Q1 = (MosFET)Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide);
                Q1.RdsonSlope25to125degC = .00193;                
            }
            return base.UpdateVoltageCalculations(ChannelNum);
        }

        #region Calculation Methods ***********************************************************

        /// <summary>
        /// Sizes the timing resistor from the switching frequency by a power law in kHz. Example:
        /// 1,000,000 Hz gives 1000 kHz, and 311890 × 1000^−1.0793 ≈ 180.3. Multiplying by 1000
        /// gives about 180 kΩ, which is then snapped to the closest standard value.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int ChannelNum)
        {
            Socket RtSocket = Channels.getSocket(ChannelNum, ElementRoles.ResistorTiming);
            // Marks the timing resistor as required, so the selection step fills this socket.
            RtSocket.Target.IsNeeded = true;

            #region calculate Rt using equation
            double f = 311890 * Math.Pow(this._DesignSpecToUse.FrequencySwitching / 1000.0, -1.0793);
            // Fix the units
            f = f * 1000;
            RtSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(f, StandardValueOptions.FindClosest);
            RtSocket.Target.WattageMax = Resistor.SixteenthWatt;
            RtSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
            #endregion

            return new OperationResult(true, "Timing Resistor is selected.");
        }
       
        /// <summary>
        /// Computes L = Vout(VinMax − Vout) / (VinMax · FswMin · ΔI), where ΔI = Iout · Kfactor and
        /// is never below 0.5. Example: Iout 3 and Kfactor 0.3 give ΔI 0.9; with Vout 1.8, VinMax 6
        /// and FswMin 1 MHz, L = 7.56 / 5.4e6 ≈ 1.4 µH. The value is then clamped to the
        /// controller's limits and rounded down to a standard inductor.
        /// </summary>
        protected override double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            double minV;
            DesignInputChannel theChannel = this._DesignSpecToUse.GetChannel(ChannelNum);
            double K2 = IoutToUse * this.Channels.getCalculation(ChannelNum).Kfactor;
            // With Iout 1 A and Kfactor 0.3, ΔI would be 0.3, so the floor raises it to 0.5. This
            // keeps L from growing large at light load.
            if (K2 < .5)
            {
                K2 = .5;
            }

            minV = (Double)(theChannel.Vout * (theChannel.VinMax - theChannel.Vout))
                  / (Double)(theChannel.VinMax * this._DesignCalcs.FrequencySwitchingMin * K2);

            // Validate against controller limits
            if (_Controller.InductanceMin > minV)
                minV = _Controller.InductanceMin;

            // The max clamp runs after the min clamp, so if InductanceMax were below InductanceMin
            // the maximum would win.
            if (_Controller.InductanceMax < minV)
                minV = _Controller.InductanceMax;

            // Pick a standard value.
            minV = DesignCalculations.FindStandardValueInductor(minV, StandardValueOptions.FindSmallerOrEqual);
            // Rounding down to a standard value can leave L slightly below the clamped value.
            return minV;
        }

        /// <summary>
        /// Applies user-edited compensation frequencies. Each row's type and value are parsed with
        /// invariant culture and copied into the gain-phase calculator. The calculator then
        /// recomputes the type-2 network, and the results become socket targets. At the end,
        /// SelectCompensationComponents picks real parts from those targets.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            DesignEngine.FrequencyTypes FreqType;
            double FreqValue;

            GainPhaseCalculator gpc = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);
            // The peak output voltage sets the minimum working voltage and the rating target for
            // both compensation capacitors.
            double VcpkMin = CalculatePeakOutputVoltage(ChannelNum);
            double VratingMin = Capacitor.FindReasonableVoltageRatingForVoltage(VcpkMin);

            for (int i = 0; i < FreqTable.Rows.Count; i++)
            {
                // Both columns are read back through invariant-culture strings. A row whose text
                // does not parse throws FormatException and stops the whole update.
                FreqType = (DesignEngine.FrequencyTypes)int.Parse(FreqTable.Rows[i]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture );
                FreqValue = double.Parse(Convert.ToString(FreqTable.Rows[i]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture );
                switch (FreqType)
                {
                    case DesignEngine.FrequencyTypes.FreqIntCrossOver:
                        // The integrator-crossover row written by
                        // RetrieveDesignCompensationFrequenciesTable is ignored on the way back
                        // in.
                        break;
                    case DesignEngine.FrequencyTypes.FirstPole:
                        gpc.Fp1 = FreqValue;
                        break;
                    case DesignEngine.FrequencyTypes.FirstZero:
                        gpc.Fz1 = FreqValue;
                        break;
                    case DesignEngine.FrequencyTypes.SecondPole:
                        gpc.Fp2 = FreqValue;
                        break;
                    case DesignEngine.FrequencyTypes.FreqCrossOver:
                        gpc.FcrossOver = FreqValue;
                        break;
                    default:
                        break;
                }
            }

            // Must run after every row has been applied, so the component values come from the
            // complete set of frequencies.
            gpc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();

            Socket s;
            s = Channels.getSocket(ChannelNum,ElementRoles.ResistorCompTopDivider);
            // The top divider takes the calculator's R1 unrounded. All the other parts below are
            // snapped to standard values.
            s.Target.ValueMax = gpc.R1;
            s.Target.WattageMax = Resistor.SixteenthWatt;

            s = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
            s.Target.ValueMax = gpc.R2;
            // The bottom divider rounds down (smaller or equal), while R3, C6 and C7 round to the
            // closest standard value.
            s.Target.ValueMax = DesignCalculations.FindStandardValueResistor(s.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);
            s.Target.WattageMax = Resistor.SixteenthWatt;

            s = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            s.Target.ValueMax = gpc.R3;
            s.Target.ValueMax = DesignCalculations.FindStandardValueResistor(s.Target.ValueMax, StandardValueOptions.FindClosest);
            s.Target.WattageMax = Resistor.SixteenthWatt;

            s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            s.Target.ValueMax = gpc.C6;
            s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindClosest);
            s.Target.VoltageMax = VcpkMin;
            s.Target.VoltageRatingTarget = VratingMin;

            s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            s.Target.ValueMax = gpc.C7;
            s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindClosest);
            s.Target.VoltageMax = VcpkMin;
            s.Target.VoltageRatingTarget = VratingMin;

            this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, _DesignCalcs);

            return new OperationResult(true, "Frequency Values Loaded into design.");
        }

        /// <summary>
        /// Rebuilds the editable frequency table from the compensation parts currently placed. The
        /// table is cleared first, and any placed R1, R2, R3, C6 or C7 overrides the calculator's
        /// default. Poles and zeros are then recomputed from those values and written out as three
        /// rows of whole hertz.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            DataRow NewRow;
            FreqTable.Rows.Clear();
            GainPhaseCalculator gpc = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            // Use real components if they are set in the design else leave defaults defined in gpc.
            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider) != null)
                gpc.R1 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider)).Value;

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider) != null)
                gpc.R2 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider)).Value;

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3) != null)
                gpc.R3 = ((Resistor)Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3)).Value;

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6) != null)
                gpc.C6 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6)).Value;

            if (Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7) != null)
                gpc.C7 = ((Capacitor)Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7)).Value;

            // Must follow the component overrides above; otherwise the frequencies would reflect
            // the calculator's defaults instead of the placed parts.
            gpc.CalcPolesNZeroesType2BasedOnComponents();

            double intPoleCrossover;
            // An integrator pole below 1 Hz is shown as 1 Hz. For example, Fp1 = 0.2 shows as 1,
            // and Fp1 = 35.6 shows as 36 after rounding.
            if (gpc.Fp1 < 1)
            {
                intPoleCrossover = 1;
            }
            else
            {
                intPoleCrossover = gpc.Fp1;
            }
            NewRow = FreqTable.NewRow(); NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FreqIntCrossOver; NewRow["Name"] = "Int Pole Crossover"; NewRow["Value"] = Math.Round(intPoleCrossover); NewRow["Units"] = "Hz"; FreqTable.Rows.Add(NewRow);
            NewRow = FreqTable.NewRow(); NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.FirstZero; NewRow["Name"] = "First Zero"; NewRow["Value"] = Math.Round(gpc.Fz1); NewRow["Units"] = "Hz"; FreqTable.Rows.Add(NewRow);
            // The row labelled First Pole carries gpc.Fp2 and is tagged SecondPole, so the
            // SetDesign method above reads it back into Fp2.
            NewRow = FreqTable.NewRow(); NewRow["FrequencyType"] = (int)DesignEngine.FrequencyTypes.SecondPole; NewRow["Name"] = "First Pole"; NewRow["Value"] = Math.Round(gpc.Fp2); NewRow["Units"] = "Hz"; FreqTable.Rows.Add(NewRow);

            // Only the Value column stays editable; type, name and units are locked once the rows
            // exist.
            FreqTable.Columns["FrequencyType"].ReadOnly = true;
            FreqTable.Columns["Name"].ReadOnly = true;
            FreqTable.Columns["Units"].ReadOnly = true;

            return new OperationResult(true, "Compensation Frequencies Loaded.");
        }

        /// <summary>
        /// Sizes the soft-start capacitor. The time comes from the user input when that is
        /// positive; otherwise from the active spec when that is positive; otherwise from the
        /// defaults. The time is then converted to capacitance and snapped to the closest standard
        /// value.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int ChannelNum)
        {
            DesignInput inputs = this._DesignSpecDefaults;
            double ss_in_mSec = inputs.SoftStartTime;

            // The user value is multiplied by 1e3, while the spec and default values below are
            // used as they are.
            if (this._DesignSpecUserInput.SoftStartTime != null && (double)this._DesignSpecUserInput.SoftStartTime > 0.0f)
            {
                    ss_in_mSec = (double) this._DesignSpecUserInput.SoftStartTime * 1e3D;
            }
            else
            {
                if (this._DesignSpecToUse.SoftStartTime > 0)
                {
                        ss_in_mSec =(double) this._DesignSpecToUse.SoftStartTime;
                }
            }
            

            double I_Css = 2.2;

            Socket SsSpec = Channels.getSocket(ChannelNum, ElementRoles.CapacitorSlowStart);
            // Capacitance from soft-start time, the 2.2 charge current and Vref. The 1E-9 factor
            // folds the milliseconds and the current units together. Example: 2.2 * 4 ms / 0.8 V =
            // 11, times 1E-9 gives 11 nF. AnalysisCalculateSoftStartNom inverts this, so the two
            // must change together.
            SsSpec.Target.ValueMax = (1E-9 * ((I_Css * ss_in_mSec) / this._Controller.Vref));
            SsSpec.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(SsSpec.Target.ValueMax, StandardValueOptions.FindClosest);
            // A fixed 3 V working voltage with a 6.3 V rating target, and a 20% tolerance.
            SsSpec.Target.VoltageMax = 3;
            SsSpec.Target.VoltageRatingTarget= 6.3;
            SsSpec.Target.Tolerance = ToleranceSpecifications.TwentyPercent ;
            SsSpec.Target.IsNeeded = true;

            return new OperationResult(true, "Slow Start Component values Calculated.");
        }

        protected override double AnalysisCalculateSoftStartNom()
        {
            double I_Css = 2.2;

            double val = ((Capacitor)Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart)).Value;
            // This is the inverse of the sizing step: C * Vref / (2.2e-6) gives the time in
            // seconds. Example: 11 nF * 0.8 / 2.2e-6 = 0.004, so the result's unit differs from
            // the sizing formula's milliseconds. Only channel 0 is read, and the cast assumes a
            // capacitor is present in the slow-start socket.
            double ss_ms = val * this._Controller.Vref / (I_Css * Math.Pow(10, -6));           

            return ss_ms;
        }

        /// <summary>
        /// Sizes the enable-pin UVLO divider. If the start threshold is at or below 2.6 V, both
        /// resistors are marked not needed and the method returns early, which matches the 2.6
        /// returned by the analysis methods when the top socket is empty.
        /// </summary>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int ChannelNum)
        {
            DesignInputChannel theChannel = this._DesignSpecToUse.GetChannel(ChannelNum);

            // If the user sets
            if (this._DesignSpecToUse.UVLOVinStartThreshold <= 2.6 )
            {
                // then they dont need the resistors to limit the UVLO
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.IsNeeded = false;
                Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.IsNeeded = false;
                return new OperationResult(true, "UVLO Components not needed for this design.");
            }

            // The minimum input is Vout / 0.9, raised to at least 2.8 V; start is set 0.3 V
            // higher. Example: Vout 1.8 gives 2.0, which is raised to 2.8, so start is 3.1 V.
            double minVin = theChannel.Vout / 9e-1;

            double lowerTarget = minVin;  //  Set a target on the least value
            if (lowerTarget < 2.8) // standard lowest voltage
            {
                lowerTarget = 2.8;
            }


            
            double resultVoltage = lowerTarget + 0.3;

            double resulta, resultB;

            // Top resistor = (start · 0.944 − stop) / 2.59e-6. With stop 2.8 and start 3.1:
            // (2.9264 − 2.8) / 2.59e-6 ≈ 48.8 kΩ, then snapped to the closest standard value.
            resulta = ((resultVoltage * 0.944) - lowerTarget) / 2.59e-6;

            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(resulta, StandardValueOptions.FindClosest);
            // The bottom resistor is computed from the snapped top value, not the raw one, so the
            // stop threshold stays on target after rounding.
            resulta = Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.ValueMax;
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.WattageMax = Resistor.SixteenthWatt;
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOTopDivider).Target.Tolerance = ToleranceSpecifications.OnePercent;

            // Bottom resistor = Rtop · 1.18 / ((stop − 1.18) + Rtop · 3.2e-6). With Rtop ≈ 48.8
            // kΩ: 57.6e3 / (1.62 + 0.156) ≈ 32.4 kΩ before rounding.
            resultB = (resulta * 1.18) / ((lowerTarget - 1.18) + (resulta * 3.2e-6));

            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.ValueMax = DesignCalculations.FindStandardValueResistor(resultB, StandardValueOptions.FindClosest);
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.WattageMax = Resistor.SixteenthWatt;
            Channels.getSocket(ChannelNum, ElementRoles.ResistorUVLOBotDivider).Target.Tolerance = ToleranceSpecifications.OnePercent;

            return new OperationResult(true, "UVLO Component values Calculated.");
        }

        /// <summary>
        /// Inverts the bottom-resistor formula: stop = Rtop · 1.18 / Rbot + 1.18 − Rtop · 3.2e-6.
        /// With 48.8 kΩ and 32.4 kΩ this gives 1.777 + 1.18 − 0.156 ≈ 2.80 V. Only channel 0 is
        /// read, and an empty top resistor returns 2.6 V.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            if (Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider).GUID == EmptyElementGUIDs.EmptyResistor)
            {
                return 2.6;
            }
            double componentOfInt = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double componentOfInt2 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            double val = (((componentOfInt * 1.18) / (componentOfInt2)) + (1.18) - ((componentOfInt * 3.2e-6)));
            return val;
        }

        /// <summary>
        /// Inverts the top-resistor formula: start = (2.59e-6 · Rtop + stop) / 0.944. With Rtop
        /// 48.8 kΩ and stop 2.8 V: (0.1264 + 2.8) / 0.944 ≈ 3.1 V, which matches the sizing target.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            if (Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider).GUID == EmptyElementGUIDs.EmptyResistor)
            {
                return 2.6;
            }
            double componentOfInt = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
            double componentOfInt2 = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider)).Value;

            double VstopNom = this.AnalysisCalculateUVLOVinStopNom();
            double val = (((2.59e-6) * (componentOfInt) + VstopNom) / (.944));

            return val;
        }

        /// <summary>
        /// Of the decoupling parts, only the boot capacitor is chosen here: a 100 nF (1e-7 F), 1%
        /// part whose rating comes from the peak output voltage.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult OpResult = new OperationResult(true, "\nDecouple Routine Started.");

            double Vcpk = this.CalculatePeakOutputVoltage(ChannelNum);
            double VcpkIn = this.CalculatePeakInputVoltage(ChannelNum);
            double VratingMin = Capacitor.FindReasonableVoltageRatingForVoltage(Vcpk);

           SelectVirtualCapacitorForRole(ChannelNum,ElementRoles.CapacitorBoot, Math.Pow(10, -7), VratingMin, ToleranceSpecifications.OnePercent);

            OpResult.AddToUserMessage("Standard Parts Selection Complete.");
            return OpResult;
        }

        /// <summary>
        /// Sizes the type-2 compensation for a new design. If no calculator can be built it returns
        /// a failure (the message gives Vout = Vref as the reason). Otherwise it computes R3, C6
        /// and C7 and rounds each one down to the next smaller standard value.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int ChannelNum, DesignPreference thePrefs)
        {
           
            // bNeedC8 is set false and never changed, so the else branch below runs. That branch
            // zeroes the C8 and R5 target values, but only for sockets that exist.
            bool bNeedC8 = false;

            double Vcpk = this.CalculatePeakOutputVoltage(ChannelNum);
            double Vrating = Capacitor.FindReasonableVoltageRatingForVoltage(Vcpk);
            Socket s;
            double actual;

            GainPhaseCalculator gpc = this.RetrievePopulatedGainPhaseCalculator(this._Controller.ControllerType, ChannelNum);

            if (gpc == null)
            {
                return new OperationResult(false, "Failed to Calculate a spec for compensation selection, Vout = Vref");
            }

            gpc.CalcType2CompensationValuesForNewDesign();

            // FindSmaller is used here, while SetDesignCompensationComponentsFromFrequenciesTable
            // rounds these same parts to the closest value.
            actual = DesignCalculations.FindStandardValueResistor(gpc.R3, StandardValueOptions.FindSmaller);
            s = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR3);
            s.Target.ValueMax = actual;
            s.Target.WattageMax = Resistor.SixteenthWatt;

            s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC6);
            s.Target.ValueMax = gpc.C6;
            s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindSmaller);
            s.Target.VoltageMax = Vcpk;
            s.Target.VoltageRatingTarget = Vrating;

            s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC7);
            s.Target.ValueMax = gpc.C7;
            s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindSmaller);
            s.Target.VoltageMax = Vcpk;
            s.Target.VoltageRatingTarget = Vrating;


            if (bNeedC8)
            {
                actual = DesignCalculations.FindStandardValueCapacitor(gpc.C8, StandardValueOptions.FindClosest);
                s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                s.Target.ValueMax = actual;
                s.Target.VoltageMax = Vcpk;
                s.Target.VoltageRatingTarget = Vrating;

                actual = DesignCalculations.FindStandardValueResistor(gpc.R5, StandardValueOptions.FindSmaller);
                s = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                s.Target.ValueMax = actual;
                s.Target.WattageMax = Resistor.SixteenthWatt;
            }
            else
            {
                s = Channels.getSocket(ChannelNum, ElementRoles.CapacitorCompC8);
                if (s != null)
                {
                    s.Target.ValueMax = 0;
                }

                s = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompR5);
                if (s != null)
                {
                    s.Target.ValueMax = 0;
                }
            }
            OperationResult ReturnVal = new OperationResult(true, "\nCompensation Calculation Complete.");
            return ReturnVal;
        }

        #endregion

        #region schematic methods

        /// <summary>
        /// Removes the drag handles of both UVLO resistors when the channel-0 top UVLO socket holds
        /// an empty resistor. Nothing happens when the socket has no component.
        /// </summary>
        protected override void SchematicAddRemoveSpecialHandles()
        {
            Element sc = Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider);
            if (sc!=null)
            if (sc.ElementType == ElementTypes.EmptyResistor)
            {
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorUVLOTopDivider);
                SchematicHandleRemoveBasedOnElementRole(0, ElementRoles.ResistorUVLOBotDivider);
            }
        }

        /// <summary>
        /// Picks the UVLO schematic picture from the channel-0 top UVLO socket. An empty resistor
        /// removes both name/value labels and shows "UvloOff"; any other part shows "UvloOn"; no
        /// component adds no picture.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Element sc = Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider);
            if (sc != null)
            {
                if (sc.ElementType == ElementTypes.EmptyResistor)
                {
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorUVLOTopDivider);
                    SchematicNameValueLabelRemove(0, ElementRoles.ResistorUVLOBotDivider);
                    SchematicElementsAddNewPicture("UvloOff");
                }
                else
                {
                    SchematicElementsAddNewPicture("UvloOn");
                }
            }
        }

        /// <summary>
        /// Always true, so loop response is built from the CmtConfiguration blocks set in the
        /// constructor.
        /// </summary>
        public override bool UseCmtBlocks
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}
