/*
 * Describes one switching-regulator part to the design engine. It defines a fixed table of twelve
 * component positions, converts between those positions, engine roles and reference designators,
 * and sets per-position socket rules. The constructor loads the shared schematic and fills the
 * default specification. During a design, CalculateSpecForCompensationSelection writes target
 * values onto the output-divider sockets, and SelectCompensationComponents (also reached through
 * SelectResistorForDividerBottom) turns those targets into parts or empties the sockets. Decouple
 * then sizes the remaining support parts. The calculation, selection and decoupling steps each
 * repeat the adjustable-mode test (controller type TPS62110 and Vout above the controller's Vref),
 * while the schematic step infers the mode from whether the top divider resistor is empty.
 */
using System;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;





namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    /// <summary>
    /// Several steps read channel 0 directly (schematic labels, Decouple's VinMin and Vout,
    /// DesignInputChecks), while others use the ChannelNum they are given.
    /// </summary>
    public class DesignTPS6211x : DesignLoPwrDC
    {
        #region Enumerations
        /// <summary>
        /// Values run from 0 to 11 with no gaps. GetElementPositionsEnumerationArray returns them
        /// in this order, and the role and refdes conversions key on these numbers, so inserting or
        /// reordering an entry shifts every later position.
        /// </summary>
        public enum ElementPositions : int
        {
            Controller = 0,
            CapInputHighFreq,
            Inductor,
            ResistorLBITopDivider,
            ResistorLBIBotDivider,
            ResistorENABLEPullUp,    
            CapacitorVINAFilter,    
            ResDividerOutputTop,
            ResDividerOutputBottom,    
            CapacitorFeedForward,
            CapOutputHighFreq,
            CapOutputBulk,

               

        }

  

        /// <summary>
        /// Each value equals the ElementPositions entry with the same number, so
        /// GetDefaultRefDesByPosition can turn a position straight into a designator name. For
        /// example, ResDividerOutputTop (7) becomes "R1" and ResDividerOutputBottom (8) becomes
        /// "R2", matching the R1/R2 wording in SelectCompensationComponents.
        /// </summary>
        public enum DefaultRefDes : int
        {
            U1 = 0,
            C1 = 1,
            L1 = 2,
            R5=3,
            R6=4,
            R8 = 5,
            C2=6,
            R1=7,
            R2=8,
            C3=9,
            C4=10,
            C5=11
        }


        #endregion


        #region Constructor

        /// <summary>
        /// Sets clamped gate-voltage behaviour on both switch sides and the PFM-mode custom message
        /// behaviour, then looks up the schematic and fills the default specification.
        /// </summary>
        public DesignTPS6211x() : base()
        {
            GateVoltageBehaviorHighSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped();
            GateVoltageBehaviorLowSide = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage.GateVoltageClamped();

            CustomMessagesBehavior = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages.CustomMessagesPfmModeBase();

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter adapterSchematics;
            adapterSchematics = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            int? schematicID = 0; // Avoid warnings.
            // The schematic is found by the base reference "TPS62110" for this whole class. The
            // adapter writes the ID back through the ref argument, and the nullable starts at 0
            // only so that it is definitely assigned.
            adapterSchematics.GetDataByBasePartReference("TPS62110", ref schematicID);
            // If the lookup leaves the ID null, this cast throws InvalidOperationException and
            // construction stops. The ID is stored before LoadSchematicXamlFile is called.
            _SchematicID = (int)schematicID;
            LoadSchematicXamlFile();

            // Fill in Spec Template
            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic,
                false, true, true, true, 0, true,
                25, 1e6, ControllerApplicationTypes.Simple, 0);
            DesignInputChannel theChannel = new DesignInputChannel (3.3, 5, 17.0, 1.5, 0.001, 2.0, 0.1, 0.5,
                10, 4, 10,
                30, 0);
            // The default channel is stored as channel 0 of _DesignSpecDefaults.
            this._DesignSpecDefaults.SetChannel(0, theChannel);
        }

        #endregion
        #region Part Implementation


        /// <summary>
        /// ChannelNum plays no part in the lookup. Any role not listed gives -1, which callers must
        /// treat as "no position on this part".
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Pos = -1;

            switch (Role)
            {

                case ElementRoles.Controller:
                    Pos = (int)ElementPositions.Controller;
                    break;

                case ElementRoles.CapacitorInHighFreq:
                    Pos = (int)ElementPositions.CapInputHighFreq;
                    break;

                case ElementRoles.Inductor:
                    Pos = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorLBITopDivider:
                    Pos = (int)ElementPositions.ResistorLBITopDivider;
                    break;
                case ElementRoles.ResistorLBIBotDivider:
                    Pos = (int)ElementPositions.ResistorLBIBotDivider;
                    break;
                case ElementRoles.ResistorENABLEPullUp:
                    Pos = (int)ElementPositions.ResistorENABLEPullUp;
                    break;
                case ElementRoles.CapacitorVINAFilter:
                    Pos = (int)ElementPositions.CapacitorVINAFilter;
                    break;

                // The engine's compensation-divider roles are stored in the output-divider
                // positions. GetRoleByPartPosition maps them back the same way, so both switches
                // must change together.
                case ElementRoles.ResistorCompTopDivider:
                    Pos = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    Pos = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorFeedForward:
                    Pos = (int)ElementPositions.CapacitorFeedForward;
                    break;

                case ElementRoles.CapacitorOutHighFreq:
                    Pos = (int)ElementPositions.CapOutputHighFreq;
                    break;

                case ElementRoles.CapacitorOutBulk:
                    Pos = (int)ElementPositions.CapOutputBulk;
                    break;

                default:
                    Pos = -1;
                    break;
            }

            return Pos;
        }

        /// <summary>
        /// Inverse of GetPartPositionByRole for each of the twelve positions. A number outside 0 to
        /// 11 matches no case and reaches the default branch, giving RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions PosEnumeration;
            try
            {
                PosEnumeration = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles theRole = ElementRoles.RoleNotDefined;
            switch (PosEnumeration)
            {
                case ElementPositions.Controller:
                    theRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    theRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    theRole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResistorLBITopDivider:
                    theRole = ElementRoles.ResistorLBITopDivider;
                    break;
                case ElementPositions.ResistorLBIBotDivider:
                    theRole = ElementRoles.ResistorLBIBotDivider;
                    break;
                case ElementPositions.ResistorENABLEPullUp:
                    theRole = ElementRoles.ResistorENABLEPullUp;
                    break;
                case ElementPositions.CapacitorVINAFilter:
                    theRole = ElementRoles.CapacitorVINAFilter;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    theRole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    theRole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapacitorFeedForward:
                    theRole = ElementRoles.CapacitorFeedForward;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    theRole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    theRole = ElementRoles.CapacitorOutBulk;
                    break;

                default:
                    theRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return theRole;
        }

        /// <summary>
        /// Enum.IsDefined guards the cast, so only 0 to 11 produce a name. For example, position 2
        /// returns "L1", while 12 or -1 returns "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(TPS6X.DesignTPS6211x.DefaultRefDes), Position))
            {
                return ((TPS6X.DesignTPS6211x.DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "NoRefDes";

        }

        /// <summary>
        /// Enum.GetValues returns the twelve ElementPositions values in ascending order, 0 to 11,
        /// as an Array of the enum type.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(TPS6X.DesignTPS6211x.ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only. Every other position, including numbers outside
        /// the enum, gives false.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool ReadOnly = false;

            TPS6X.DesignTPS6211x.ElementPositions EL = (TPS6X.DesignTPS6211x.ElementPositions)Pos;
            if ((EL == ElementPositions.Controller))
                ReadOnly = true;
            else
                ReadOnly = false;

            return ReadOnly;
        }

        /// <summary>
        /// Positions 3 to 6 (LBI pair, enable pull-up, VINA filter cap) only allow label edits, 8
        /// is the output voltage divider, and 7 and 9 are compensation. The controller, inductor,
        /// input and output caps and any unknown number fall through to Normal.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Pos)
        {
            if (Pos == (int)ElementPositions.ResistorLBITopDivider || Pos == (int)ElementPositions.ResistorLBIBotDivider ||
                Pos ==(int) ElementPositions.ResistorENABLEPullUp || Pos == (int) ElementPositions.CapacitorVINAFilter )
                return SocketTypes.OnlyLabelCanBeChanged;
            else
                if (Pos == (int)ElementPositions.ResDividerOutputBottom)
                return SocketTypes.OuputVoltageDivider;
            else
                if (Pos == (int)ElementPositions.ResDividerOutputTop || Pos == (int)ElementPositions.CapacitorFeedForward)
                return SocketTypes.Compensation;
            else
                return SocketTypes.Normal;
        }

        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec,int ChannelNum, DesignPreference thePrefs)
        {
            DesignInputChannel theChannel = theInputsSpec.GetChannel(ChannelNum); DesignChannelCalculation theChannelCalcs = Channels.getCalculation(ChannelNum);

            // If Adjustable Mode.
            if ((_Controller.ControllerType == ControllerTypes.TPS62110) &&
                theChannel.Vout > _Controller.Vref)
            {
                // In adjustable mode, both divider sockets get a 0.0625 W rating ceiling before
                // their values are chosen. SelectCompensationComponents later passes these targets
                // to the resistor search.
                Socket theSocketResistorTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                theSocketResistorTop.Target.WattageMax = 0.0625;

                Socket theSocketResistorBot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);

                theSocketResistorBot.Target.WattageMax = 0.0625;

                // These starting values are overwritten: every finite Vout lands in one branch
                // below, and R2 is always recomputed from R1.
                double R1Value = 100e3;
                double R2Value = 330e3;
                // The mode test above reads Vout from the spec passed in, but the R1 table reads
                // Vout from _DesignSpecToUse. Both must describe the same design for the chosen R1
                // to match the mode decision.
                double theOutputVoltage = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
                //Updated Resistor Figures Based on measured data 

                if (theOutputVoltage >= 9)
                {
                    // R1 comes from a table of Vout points: 680e3 at 9 V and above, 510e3 at 5 V,
                    // 560e3 at 3.3 V, 390e3 at 2.5 V, 220e3 at 1.8 V, 100e3 at 1.5 V and 13.3e3
                    // below 1.5 V. Each open interval between two points passes those two points
                    // and Vout to GetLinearInterpolation.
                    R1Value = 680e3;

                }
                else if (theOutputVoltage > 5 && theOutputVoltage < 9)
                {
                    // Interpolated between the same ohm figures as the exact-point branches. For
                    // example, Vout = 7 V gives 595e3 here, where 5 V gives 510e3.
                    R1Value = DesignCalculations.GetLinearInterpolation(9, 680e3, 5, 510e3, theOutputVoltage);
                }
                else if (theOutputVoltage == 5)
                {
                    R1Value = 510e3;
                }

                else if (theOutputVoltage > 3.3 && theOutputVoltage < 5)
                {
                    // The table is not monotonic. R1 is 560e3 at 3.3 V but 510e3 at 5 V, so this
                    // interval runs downward while the other intervals rise with Vout.
                    R1Value = DesignCalculations.GetLinearInterpolation(5, 510e3, 3.3, 560e3, theOutputVoltage);
                }


                else if (theOutputVoltage == 3.3)
                {
                    R1Value = 560e3;
                }

                else if (theOutputVoltage > 2.5 && theOutputVoltage < 3.3)
                {
                    R1Value = DesignCalculations.GetLinearInterpolation(3.3, 560e3, 2.5, 390e3, theOutputVoltage);
                }

                else if (theOutputVoltage == 2.5)
                {
                    R1Value = 390e3;
                }
                else if (theOutputVoltage > 1.8 && theOutputVoltage < 2.5)
                {
                    R1Value = DesignCalculations.GetLinearInterpolation(2.5, 390e3, 1.8, 220e3, theOutputVoltage);
                }
                else if (theOutputVoltage == 1.8)
                {
                    R1Value = 220e3;
                }
                else if (theOutputVoltage > 1.5 && theOutputVoltage < 1.8)
                {
                    R1Value = DesignCalculations.GetLinearInterpolation(1.8, 220e3, 1.5, 100e3, theOutputVoltage);
                }

                else if (theOutputVoltage == 1.5)
                {
                    R1Value = 100e3;
                }

                else if (theOutputVoltage < 1.5)
                {
                    // Below 1.5 V the value drops to 13.3e3 rather than continuing from 100e3.
                    // Exactly 1.5 V still takes the branch above and gives 100e3.
                    R1Value = 13.3e3;
                }

                theSocketResistorTop.Target.ValueMax = R1Value;

                // R2 is derived from the chosen R1, the target Vout and the controller's Vref, so
                // changing an R1 table entry shifts R2 with it.
                R2Value = DesignCalculations.CalculateResistorDividerBottomResistor(R1Value, theOutputVoltage, _Controller.Vref);

                theSocketResistorBot.Target.ValueMax = R2Value;
                // The raw R2 is stored first and then replaced by the standard value found with
                // FindSmallerOrEqual. That rounded value becomes the target passed to selection.
                theSocketResistorBot.Target.ValueMax = DesignCalculations.FindStandardValueResistor(theSocketResistorBot.Target.ValueMax, StandardValueOptions.FindSmallerOrEqual);

                OperationResult IterationResult = new OperationResult(true, "\nCompensation Calculation Complete.");

                return IterationResult;
            }

            // Fixed-output controllers, or a Vout at or below Vref, leave the divider sockets
            // untouched here and still report success. SelectCompensationComponents empties those
            // sockets instead.
            OperationResult fixedModeRes = new OperationResult(true, "\nFixed Output, No External Compensation Needed.");
            return fixedModeRes;
        }

        /// <summary>
        /// Bottom-divider selection reuses the whole compensation selection with the stored
        /// _DesignCalcs. Whenever this override runs, both divider resistors are chosen, or
        /// emptied, together.
        /// </summary>
        protected override OperationResult SelectResistorForDividerBottom(int ChannelNum,DesignInput theInputSpec)
        {
            // This is used for setting R1 for Adj Voltage
            return this.SelectCompensationComponents(theInputSpec,ChannelNum,_DesignCalcs);
        }

        /// <summary>
        /// In adjustable mode, this picks 1% virtual resistors for the top and then the bottom
        /// output divider. It reads the ValueMax and WattageMax that
        /// CalculateSpecForCompensationSelection wrote onto the sockets, so that method has to run
        /// first on the same channel. Otherwise it places empty parts in both divider sockets and
        /// the feed-forward cap socket.
        /// </summary>
        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec,int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            OperationResult OpResultForComp = new OperationResult(true, "Compensation Components Selection Started.");
            OperationResult CompRes;

            DesignInputChannel theChannel = theInputSpec.GetChannel(ChannelNum);
            DesignChannelCalculation theChannelCalcs = Channels.getCalculation(ChannelNum);

            if ((_Controller.ControllerType == ControllerTypes.TPS62110) &&
                theChannel.Vout > _Controller.Vref)
            {
                ToleranceSpecifications _Tolerance = ToleranceSpecifications.OnePercent;

                //// Select the Resistor Divider First:
                Socket theSocketResistorTop = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                CompRes = this.SelectVirtualResistorForRole(ChannelNum,ElementRoles.ResistorCompTopDivider, theSocketResistorTop.Target.ValueMax,theSocketResistorTop.Target.WattageMax, _Tolerance);
                if (!CompRes.Success)
                {
                    OpResultForComp.AddToUserMessage("Couldn't select R1 from the Database.");
                    // On failure, the user message names the resistor, and the failing result is
                    // combined into the returned one. The bottom resistor is then not attempted.
                    return OpResultForComp += CompRes;
                }
                //// Bottom Resistor:
                Socket theSocketResistorBot = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                CompRes = this.SelectVirtualResistorForRole(ChannelNum,ElementRoles.ResistorCompBotDivider, theSocketResistorBot.Target.ValueMax,theSocketResistorBot.Target.WattageMax, _Tolerance);
                if (!CompRes.Success)
                {
                    OpResultForComp.AddToUserMessage("Couldn't select R2 Resistor from the Database.");
                    return OpResultForComp += CompRes;
                }
            }
            else
            {
                // Fix Mode, get rid of these components:
                // R1
                Resistor emptyResistor = new Resistor();
                // In fixed mode both divider sockets get the same empty resistor instance, and the
                // feed-forward cap is emptied the same way.
                emptyResistor.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                emptyResistor.Quantity = 1;
                this.UpdateElementByRole(ChannelNum,ElementRoles.ResistorCompTopDivider, emptyResistor);
                this.UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, emptyResistor);

                // for the Capacitor
                Engine.Capacitor capcitorEmpty = new Engine.Capacitor();
                capcitorEmpty.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                this.UpdateElementByRole(ChannelNum, ElementRoles.CapacitorFeedForward, capcitorEmpty);
            }
            // Reached in both modes, so fixed-output designs also report that compensation
            // components were selected.
            OpResultForComp.AddToUserMessage("Compensation Components Selected.");

            return OpResultForComp;

        }

        /// <summary>
        /// Decides fixed versus adjustable output from what SelectCompensationComponents placed on
        /// channel 0: a missing or empty top divider resistor means fixed output. Fixed output
        /// strips the labels and pictures of both divider resistors and the feed-forward cap and
        /// adds the "ExtCompOff" picture. Otherwise only the "ExtCompOn" picture is added.
        /// </summary>
        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            Resistor resistorTopLow = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);

            if ((resistorTopLow == null) ||
                (resistorTopLow.ElementType == ElementTypes.EmptyResistor))
            {
                // Fixed Voltage Mode, delete the Name value labels:
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                this.SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                this.SchematicNameValueLabelRemove(0, ElementRoles.CapacitorFeedForward);

                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                this.SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.CapacitorFeedForward);

                this.SchematicElementsAddNewPicture("ExtCompOff");
            }
            else
            {
                this.SchematicElementsAddNewPicture("ExtCompOn");
            }
        }



        /// <summary>
        /// Sizes the non-standard support parts in this order: LBI divider, enable pull-up, VINA
        /// filter cap, feed-forward cap (adjustable output only). It stops at the first selection
        /// that fails.
        /// </summary>
        protected override OperationResult Decouple(int ChannelNum)
        {
            OperationResult DecouplingRes = new OperationResult(true, "\nDecouple Routine Started.");
            OperationResult RetOpRes;
            
                        
            // Enable           
            double EnableResistorRes = Math.Pow(10,5);
            ToleranceSpecifications theTolerance = ToleranceSpecifications.OnePercent;
            double theWattages = 0.0625;
            // The LBI top resistor is fixed at 100 kΩ, 1%, 0.0625 W. The same 100 kΩ value also
            // feeds the bottom-resistor calculation below.
            RetOpRes = SelectVirtualResistorForRole(ChannelNum,ElementRoles.ResistorLBITopDivider, EnableResistorRes, theWattages, theTolerance);
            if (!RetOpRes.Success)
                return DecouplingRes += RetOpRes;
            DecouplingRes.AddToUserMessage("LBI Top Resistor Divider Selected.");

            // Enable Bottom Resistor           
            double Vinput = _DesignSpecToUse.GetChannel(0).VinMin;
            // The LBI bottom resistor is sized against channel 0's VinMin with this fixed 1.256 V
            // reference, not _Controller.Vref. It therefore depends only on the spec's minimum
            // input voltage and this constant.
            double Vref = 1.256;

            double LBIBottomResistorRes;
            LBIBottomResistorRes = DesignCalculations.CalculateResistorDividerBottomResistor(EnableResistorRes, Vinput, Vref);
            // Uses the FindSmaller option, whereas the output divider uses FindSmallerOrEqual.
            // Unlike the other selections, a successful pick here adds no user message.
            LBIBottomResistorRes = DesignCalculations.FindStandardValueResistor(LBIBottomResistorRes, StandardValueOptions.FindSmaller);

            theTolerance = ToleranceSpecifications.OnePercent;
            theWattages = 0.0625;
            RetOpRes = SelectVirtualResistorForRole(ChannelNum,ElementRoles.ResistorLBIBotDivider, LBIBottomResistorRes, theWattages, theTolerance);


            if (!RetOpRes.Success)
                return DecouplingRes += RetOpRes;



            // Enable  Pull-up Resistor          
            double UVLOResistor = Math.Pow(10, 6);

            theTolerance = ToleranceSpecifications.OnePercent;
            theWattages = 0.0625;
            // The enable pull-up is 1 MΩ with the same 1% tolerance and 0.0625 W rating as the LBI
            // pair.
            RetOpRes = SelectVirtualResistorForRole(ChannelNum,ElementRoles.ResistorENABLEPullUp, UVLOResistor, theWattages, theTolerance);
            if (!RetOpRes.Success)
                return DecouplingRes += RetOpRes;
            DecouplingRes.AddToUserMessage("Enable Pulllup Resistor Selected.");

            // VINA Filter Capacitor           
            double VinFilterC = Math.Pow(10, -6);
            // The VINA filter cap is 1 µF with a 5 V rating, whatever the spec's input voltage is.
            double VinFilterCVoltage = 5.0; 

            theTolerance = ToleranceSpecifications.OnePercent;


            RetOpRes = SelectVirtualCapacitorForRole(ChannelNum,ElementRoles.CapacitorVINAFilter, VinFilterC, VinFilterCVoltage , theTolerance);

            if (!RetOpRes.Success)
                return DecouplingRes += RetOpRes;
            DecouplingRes.AddToUserMessage("Capacitor VINA Filter  Selected.");


            // Adjustable Mode Feedforward          
            double CapValueAdj = Math.Pow(10, -12) * 22;
            double CapValueAdjVoltage = 5;               

            theTolerance = ToleranceSpecifications.OnePercent;

            // The feed-forward cap is 22 pF for Vout of 9 V or more and 10 pF below that. In fixed
            // mode (the same test as SelectCompensationComponents) it keeps the empty capacitor.
            if (_DesignSpecToUse.GetChannel(0).Vout < 9)
            {
                CapValueAdj = Math.Pow(10, -12) * 10;

            }

            // The cap value is taken from channel 0's Vout, but the mode test uses ChannelNum. For
            // example, a TPS62110 design at 12 V with Vout above Vref selects 22 pF rated 5 V.
            if ((_Controller.ControllerType == ControllerTypes.TPS62110) &&
                _DesignSpecToUse.GetChannel(ChannelNum).Vout > _Controller.Vref)
            {
                RetOpRes = SelectVirtualCapacitorForRole(ChannelNum,ElementRoles.CapacitorFeedForward, CapValueAdj, CapValueAdjVoltage, theTolerance);

                if (!RetOpRes.Success)
                    return DecouplingRes += RetOpRes;
                DecouplingRes.AddToUserMessage("Capacitor Feed Forward  Selected."); 
            }

            // Added only when every selection above has succeeded, since each failure returns
            // early.
            DecouplingRes.AddToUserMessage("Non-Standard Parts Selection Complete.");
            return DecouplingRes;
        }


        /// <summary>
        /// Runs the base checks first and returns their result unchanged if they fail. It then caps
        /// IoutMax by the band that channel 0's VinMin falls in. The bands are half-open and do not
        /// overlap, so at most one can fail, and a VinMin below 3 V has no limit here.
        /// </summary>
        protected override OperationResult DesignInputChecks()
        {
            OperationResult theInputChecks;

            OperationResult theOpResult = new OperationResult(true, "");
            //check for legal values for Vin and Iout based on Iout-vs-Vin graph from datasheet

            theInputChecks = base.DesignInputChecks();
            if (!theInputChecks.Success)
                return theInputChecks;

            DesignInput spec = this._DesignSpecToUse;
            DesignInputChannel channel = spec.GetChannel(0);

            // Example: VinMin = 4.0 V with IoutMax = 0.8 A skips this band, fails the next one
            // (limit 0.5 A) and returns its message. At VinMin = 6 V or more the limit becomes 1.5
            // A.
            if (channel.VinMin >= 3 && (channel.VinMin) < 3.5 && channel.IoutMax > 0.1)
            {
                theOpResult.Success = false;
                theOpResult.UserMessage = "Max Iout current " + (channel.IoutMax) + "A is higher than datasheet specification (100 mA) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return theOpResult;
            }

            if (channel.VinMin >= 3.5 && (channel.VinMin) < 4.3 && channel.IoutMax > 0.5)
            {
                theOpResult.Success = false;
                theOpResult.UserMessage = "Max Iout current " + (channel.IoutMax) + "A is higher than datasheet specification (500 mA) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return theOpResult;
            }

            if (channel.VinMin >= 4.3 && (channel.VinMin) < 6 && channel.IoutMax > 1.2)
            {
                theOpResult.Success = false;
                theOpResult.UserMessage = "Max Iout current " + (channel.IoutMax) + "A is higher than datasheet specification (1200 mA) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return theOpResult;
            }

            if (channel.VinMin >= 6 && channel.IoutMax > 1.5)
            {
                theOpResult.Success = false;
                theOpResult.UserMessage = "Max Iout current " + (channel.IoutMax) + "A is higher than datasheet specification (1500 mA) for the device. Please lower your Iout and VoutMax or increase VinMin";
                return theOpResult;
            }

            // The passing result carries an empty message, so a successful check adds no text for
            // the user.
            return theOpResult;
        }

    }
}
#endregion
