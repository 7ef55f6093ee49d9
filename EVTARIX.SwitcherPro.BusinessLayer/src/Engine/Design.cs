using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentSwitch;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentRectifier;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentOutputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInductor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.OutputVoltageRipple;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.RMSCurrentInputCapacitor;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.InductorPeakToPeak;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.AdjustableSwitchingFrequency;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.BehaviorDebug;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DiodeLoss;
using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
using System.ComponentModel;
using System.Drawing;
using static EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.CmtBehaviorFactory;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    //***************************************************************************
    /// <summary>
    /// This level models a power supply, including preferences, specs, and buck schematics.
    /// </summary>
    //---------------------------------------------------------------------------
    public partial class Design
    {

        #region VariableAndProperties


        //integer identifying the design in the Output Database
        protected Nullable<int> _DesignID = null;
        public Nullable<int> DesignID
        {
            get { return _DesignID; }
        }

        private string _schematicName = string.Empty;
        public string SchematicName
        {
            get { return _schematicName; }
            // Null and empty both store string.Empty, so the property never returns null.
            set { if (!string.IsNullOrEmpty(value))
                _schematicName = value;
            else
                _schematicName = string.Empty; }
        }
        
        protected DesignInputNullable _DesignSpecUserInput;       //the specifications burst by the user
        protected DesignInput _DesignSpecToUse;                   //could be temporary copy when running calculations
        protected DesignInput _DesignSpecDefaults;                //created 1st time GetDesignDefault() is called. If not null, GetDesignDefault() will return this object, instead of creating a new 1.


        public DesignOperationMode _DesignMode;    //allows Engine to know how to run.

        protected DesignMessages _DesignMessages;         //user readable text created during calculations


        #region BehaviorPattern for CustomMessages

        protected ICustomMessages CustomMessagesBehavior;

        #endregion

        /// <summary>
        /// The object containing the data that defines the physical architecture of the Controller and the other parts around it in a design
        /// </summary>
        public ElementChannels Channels;

        
        protected List<SchematicNameValueLabel> SchematicNameValueLabels;
        protected List<SchematicPictureElement> SchematicPictureElements;
        protected List<SchematicHandle> SchematicHandles;

        protected XmlDocument _SchematicFile;
        

        protected DesignPreference _DesignPref;       //preferences for calculation contain such things as msg delay factor, Cout_new, Rsettle_new, etc

        protected DesignOutput _designOutput;
        
        protected DesignCalculations _DesignCalcs;    //collection of calculation results

        public List<SchematicHandle> SchematicHotSpots
        {
            get { return this.SchematicHandles; }
        }


        #region Behavior.Design
        protected IInductorPeakToPeakCalculation IlppCalculation;

        protected IRMSCurrentSwitchCalculation RMSSwitchCalculation;
        protected IRMSCurrentRectifierCalculation RMSRectifierCalculation;
        protected IRMSCurrentCapacitorOutputCalculation RMSCurrentCapacitorOutputCalculation;
        protected IRMSCurrentInductorCalculation RMSCurrentInductorCalculation;
        protected IOutputRippleVoltageCalculation OutputRippleVoltageCalculation;
        protected IDutyCycleCalculation DutyCycleCalculation;
        protected IRMSCurrentCapacitorInputCalculation RMSCurrentCapacitorInputCalculation;

        /// <summary>The mandatory capacitor that terminates the output inductor on the high side (= the destination for it's Rect, Diode, and Lm connections where they exist.
        /// The lowside terminated at the Rsense resistors!</summary>
        protected IPartSpecificationCapacitor PartSpecificationCapacitorOutputBulk;

        protected ISwitchingFrequencyAdjustment FrequencyAdjustment;
        /// <summary>The MosFET Gate Drive Voltage behavior, in the case of Vin DESIGN_HIGH to VinMin (high side switch)</summary>
        public IGateVoltageCalculation GateVoltageBehaviorHighSide;
        /// <summary>The MosFET Gate Drive Voltage behavior, in the case of Vin LOW (low side switch)</summary>
        public IGateVoltageCalculation GateVoltageBehaviorLowSide;

        public IDiodeLossCalculation DiodeLosses;

        #endregion Behavior.Design

        /// <summary>
        /// A convenient shortcut to the Controller socket component
        /// </summary>
        protected Controller _Controller
        {
            // The controller is always read from the channel-0 socket.
            get { return (Controller)Channels.getSocketComponent(0, ElementRoles.Controller); }
        }

        #region Controller-specific data

        /// <summary>
        /// Object containing the Control, Cout, and power stage parameters and functions, expression matrices, as well as the per-configuration internals used to build the Power Stage.
        /// This object is used to compare frequency and slopes to the Current Generator Slope of the controller - where the material level of Physical Design areas?
        /// </summary>
        protected PowerStageControllerProperties _powerStageControllerProperties;


#endregion Controller-specific data

        #region CmtConfiguration

        /// <summary>
        /// The stateful communication between controller, loop calculation, and customer's particular response.
        /// Map from BehaviorType for the CMT blocks in each Loop Calc, to BlockName, which is located on a particular PDN.
        /// </summary>
        public Dictionary<CmtBehaviorType, CmtBlockName> CmtConfiguration;
#endregion CmtConfiguration

        /// <summary>
        /// Allow users to specify the ResistorDivider resistances themselves 
        /// </summary>
        private Nullable <double> _ResistorDividerTopValueDefault = null;
        /// <summary>
        /// Allow users to specify the ResistorDivider resistances themselves
        /// Defaults: Top =10000, Bot=1000.
        /// Behavior: If either value is null, or if either value is unset (i.e set to 0 or lower), calculations running the Resistor Divider will choose a Default when they run.
        /// </summary>
        public Nullable<double> ResistorDividerTopValueDefault
        {
            get { return _ResistorDividerTopValueDefault; }
            // Negative values are ignored and the previous value is kept. Null clears the value.
            // Zero is accepted and stored.
            set { if (value >= 0 && value != null)
                _ResistorDividerTopValueDefault = value;
                else if (value == null)
                    _ResistorDividerTopValueDefault = null;
                }
        }
        /// <summary>
        /// Allow users to specify the ResistorDivider resistances themselves
        /// </summary>
        private Nullable <double> _ResistorDividerBotValueDefault = null;
        /// <summary>
        /// Allow users to specify the ResistorDivider resistances themselves
        /// Defaults: Top =10000, Bot=1000.
        /// Behavior: If either value is null, or if either value is unset (i.e set to 0 or lower), calculations running the Resistor Divider will choose a Default when they run.
        /// </summary>
        public Nullable<double> ResistorDividerBotValueDefault
        {
            get { return _ResistorDividerBotValueDefault; }
            // Same rule as the top value: negatives are ignored, null clears, and zero is stored.
            set { if (value >= 0 && value != null)
                _ResistorDividerBotValueDefault = value;
                 else if (value == null)
                    _ResistorDividerBotValueDefault = null;
            }
        }

        #region RTV_GridXPlus
        /// <summary>
        /// A text representation of a class of schematics that will have equal values (or nearly so) for the added RsettleDNP resistor's calculated value. 
        /// </summary>
        protected int _SchematicID = 0;
        public int SchematicID { get { return _SchematicID; } }
        #endregion RTV_GridXPlus

        /// <summary>
        /// spec of gate charge for FETs selected for design. Having low gate charge is important at high Vin.
        /// </summary>
        protected double _GateChargeUpperFETSpec = 0;
        public double GateChargeUpperFetSpec { get { return _GateChargeUpperFETSpec; } }


        protected double _GateChargeLowerFETSpec = 0;
        public double GateChargeLowerFETSpec { get { return _GateChargeLowerFETSpec; } }
        protected double _KagrSpec = 0;
        public double KagrSpec
        {
            get
            {
                //see Formula/ImportantConstants.xlsx.
                if (_KagrSpec == 0)
                    _KagrSpec = 0.2;
                return _KagrSpec;
            }
        }
        protected Socket _InternalRsenseResistor = null;
        protected bool _NetListSupported = false;
        /// <summary>Provide true if this design has a netlist</summary>
        public bool NetListSupported { get { return _NetListSupported; } }

        #region StaticSubroutine
        private Bitmap _schematicBitmap = null;
        public Bitmap SchematicBitmap
        { get { return _schematicBitmap; } }
        #endregion StaticSubroutine
        #endregion VariableProperties

        protected List<XmlNode> SchematicTextLabels;



        #region ConstructorsEtc
        /// <summary>
        /// Construct a new Design out of thin air.
        /// </summary>
        public Design()
            : base()
        {

            //set up internal "state machine"
            this._DesignCalcs = new DesignCalculations();

            //create input spec's designchannel consistent with $channels
            this._DesignSpecUserInput = new DesignInputNullable(GetDefualtNumberOfChannels());
            
            //create active architecture of elements
            this.Channels = new ElementChannels(GetDefualtNumberOfChannels());

            this.SchematicHandles = new List<SchematicHandle>();
            this.SchematicPictureElements = new List<SchematicPictureElement>();
            this.SchematicNameValueLabels = new List<SchematicNameValueLabel>();
        
            this.SchematicTextLabels = new List<XmlNode>();

            this._DesignMessages = new DesignMessages();
            
            _NetListSupported = false;
            Logic_Debug = new LogicDebug();
            
            // The top divider default starts at 10000, while the bottom starts null and is
            // resolved when the divider is calculated.
            ResistorDividerBotValueDefault = null;
            ResistorDividerTopValueDefault = 10000;
            
            // Custom messages start as the not-present behaviour, so callers can always use the
            // field without checking for null.
            CustomMessagesBehavior = new CustomMessagesNotPresent();
            CmtConfiguration = new Dictionary<CmtBehaviorType, CmtBlockName>();

        }
        #endregion ConstructorsEtc

        

        #region Exposed Methods for Part User Inforamtion

        /// <summary>
        /// Object designed to debug our logic, e.g. identify weaknesess/strengths.
        /// </summary>
        public LogicDebug Logic_Debug;

        #endregion Exposed Methods for Part User Inforamtion

        #region ProtectedMethods


        /// <summary>
        /// Update the Socket in Position of Channels to be theElement
        /// </summary>
        /// <param name="Position">Channels[Position]</param>
        /// <param name="theElement">Element whose data we are copying into Socket.</param>
        protected void UpdateElementByPosition(int Position, Element theElement)
        {
            //update ElemenetTypeName in wizard's _SocketViews
            Socket soc = Channels.getSocket(Position);
            // When no socket exists at this position, nothing happens and no error is reported.
            // UpdateElementByRole reports the same case as a failure.
            if (soc != null)
            {
                Element El = soc.Component;
                //preserve refdes information, nothing else
                if (El != null)
                {
                    // A replacement without a RefDes, null or "", inherits the current part's
                    // RefDes. A non-empty RefDes on the new element wins.
                    if (theElement.RefDes == null)
                    {
                        theElement.RefDes = El.RefDes;
                    }
                    else if (theElement.RefDes == "")
                    {
                        theElement.RefDes = El.RefDes;
                    }
                }

                //replace Element
                soc.Component = theElement;
            }
        }

        /// <summary>
        /// Update the Socket of ElementRole Role in ChannelNum of Channels to be theElement.
        /// </summary>
        /// <param name="Channel">ChannelNum</param>
        /// <param name="Role">ElementRole to identify the Socket in this ChannelNum Channel.</param>
        /// <param name="theElement">Element whose data we are copying into Socket.</param>
        /// <returns></returns>

        protected OperationResult UpdateElementByRole(int Channel, ElementRoles Role, Element theElement)
        {
            OperationResult opsResult = new OperationResult(true, "");

            //update ElemenetTypeName in wizard's _SocketViews
            Socket soc = Channels.getSocket(Channel, Role);
            if (soc != null)
            {
                Element El = soc.Component;
                //preserve refdes information, nothing else
                if (El != null)
                {
                    if (theElement.RefDes == null)
                    {
                        theElement.RefDes = El.RefDes;
                    }
                    else if (theElement.RefDes == "")
                    {
                        theElement.RefDes = El.RefDes;
                    }
                }

                //replace Element
                soc.Component = theElement;
            }
            else
            {
                opsResult.Success = false;
                StringBuilder MsgBuilder = new StringBuilder("Failure in UpdateElementByRole. ElementRole ");
                MsgBuilder.Append(Role.ToString());
                MsgBuilder.Append(" is not part of this controller.");
                opsResult.UserMessage = MsgBuilder.ToString();
            }
            return opsResult;
        }




        //select Resistor Target resistor and update design with it.
        /// <summary>
        /// Choose a Resistor from the database, and assign it's copy to the Socket[ChannelNum, theRole].
        /// </summary>
        /// <param name="ChannelNum">Channel (=0, in the case of non-isolated, multi-switcher)</param>
        /// <param name="theRole">the Role of the resistor.</param>
        /// <returns></returns>
        protected OperationResult SelectResistorGenericForRole(int ChannelNum, ElementRoles theRole)
        {
            Socket soc = this.Channels.getSocket(ChannelNum, theRole);
            if (soc != null)
            {
                // An open resistor already in the socket is kept as an open resistor, whatever the
                // target says.
                if (soc.Component != null && soc.Component.ElementType == ElementTypes.OpenResistor)
                {
                    this.SelectOpenResitorForRole(ChannelNum, theRole);
                    return new OperationResult(true, "Open resistor selected");
                }
                if (soc.Target.IsNeeded == true)
                {
                    // The wattage rating is recalculated when it is unset or below the worst-case
                    // dissipation. An already adequate rating is left alone.
                    if (soc.Target.WattageRatingTarget <= 0 || soc.Target.WattageMax > soc.Target.WattageRatingTarget)
                    {
                        soc.Target.WattageRatingTarget = Resistor.FindReasonableWattageRatingForWattage(soc.Target.WattageMax);
                    }
                    // The resistor is chosen by ValueMax. The capacitor path below also uses
                    // ValueMax.
                    this.SelectVirtualResistorForRole(ChannelNum, theRole, soc.Target.ValueMax, soc.Target.WattageRatingTarget, soc.Target.Tolerance);
                    return new OperationResult(true, string.Format("Resistor for {0} role selected.", theRole.ToString(CultureInfo.InvariantCulture)));
                }
                else
                {
                    //resistor is empty
                    this.SelectEmptyResitorForRole(ChannelNum, theRole);
                    return new OperationResult(true, string.Format("Resistor for {0} role left empty.", theRole.ToString(CultureInfo.InvariantCulture)));
                }
            }
            else
            {
                //socket not found for this ChannelNum and theRole
                return new OperationResult(true, string.Format("Resistor for {0} role not needed.", theRole.ToString(CultureInfo.InvariantCulture)));
            }
        }

        //select Resistor Target resistor and update design with it.
        /// <summary>
        /// Choose a Capacitor from the database, and assign it's copy to the Socket[ChannelNum, theRole].
        /// </summary>
        /// <param name="ChannelNum">Channel (=0, in the case of non-isolated, multi-switcher</param>
        /// <param name="theRole">The role of the Capacitor in the Controller/Converter</param>
        /// <returns></returns>
        protected OperationResult SelectCapacitorGenericForRole(int ChannelNum, ElementRoles theRole)
        {
            Socket soc = this.Channels.getSocket(ChannelNum, theRole);
            if (soc != null)
            {
                // The voltage used for selection is the larger of the rating target and the
                // maximum applied voltage.
                double capVoltage = soc.Target.VoltageRatingTarget;    //MaxVoltagePossible is usually the best choice to find with component closest to what we want
                if (capVoltage < soc.Target.VoltageMax)
                {
                    //only time we should hit this code is when we have the voltage spec'ed out in the capacitor equation above
                    capVoltage = soc.Target.VoltageMax;
                }
                if (soc.Target.IsNeeded == true)
                {

                    this.SelectVirtualCapacitorForRole(ChannelNum, theRole, soc.Target.ValueMax, capVoltage,soc.Target.Tolerance);
                    return new OperationResult(true, string.Format("Capacitor for {0} role Selected.", theRole.ToString(CultureInfo.InvariantCulture)));
                }
                else
                {
                    //we determined we didn't need a capacitor for this role, so set it to empty
                    this.SelectEmptyCapacitorForRole(ChannelNum, theRole);
                    return new OperationResult(true, string.Format("Capacitor for {0} role left empty.", theRole.ToString(CultureInfo.InvariantCulture)));
                }
            }
            else
            {
                return new OperationResult(true, string.Format("Capacitor for {0} role not needed.",theRole.ToString(CultureInfo.InvariantCulture)));
            }
        }

        #endregion ProtectedMethods

        #region Select Part Methods

        /// <summary>Select a capacitor for the Channel Number and Role, and assign it's virtual copy.</summary>
        /// <param name="ChannelNum">Channel Number (=0, in the case of non-isolated multi-switch converter).</param>
        /// <param name="theRole">The Role of the Capacitor in the circuit.</param>
        /// <param name="CapValue">The value of capacitance needed in this role.</param>
        /// <param name="CapVoltage">The voltage rating the capacitor needs in this role.</param>
        /// <param name="CapTol">The value of the Tolerance the capacitor needs to run this role.</param>
        /// <returns>is success</returns>
        public OperationResult SelectVirtualCapacitorForRole(int ChannelNum, ElementRoles theRole, double CapValue, double CapVoltage, ToleranceSpecifications CapTol)
        {

            Capacitor virCap;
            OperationResult opsResult = new OperationResult();

            opsResult = DesignEngine._SelectVirtualCapacitor(CapValue, CapVoltage, CapTol, out virCap, true);

            if (opsResult.Success == false)
            {
                this.SelectEmptyCapacitorForRole(ChannelNum, theRole);
                return opsResult;
            }
            else
            {
                opsResult = UpdateElementByRole(ChannelNum, theRole, virCap);
                if (opsResult.Success)
                {
                    opsResult.UserMessage = "update succeeded.";
                }

                return opsResult;
            }
        }





        /// <summary>Select a resistor for the Channel Number and Role, and assign it's virtual copy.</summary>
        /// <param name="ChannelNum">Channel Number (=0, in the case of non-isolated multi-switch converter).</param>
        /// <param name="theRole">The Role of the Resistor in the circuit.</param>
        /// <param name="ResValue">The minimum value of resistance it's possible to model with this resistor.</param>
        /// <param name="ResWattage">The minumum wattage the resistor can dissipate in this role.</param>
        /// <param name="ResTol">The value of the Tolerance the resistor needs to run this role.</param>
        /// <returns></returns>
        public OperationResult SelectVirtualResistorForRole(int ChannelNum, ElementRoles theRole, double ResValue, double ResWattage, ToleranceSpecifications ResTol)
        {
            Resistor virRes;
            OperationResult opsResult = new OperationResult();

            // Wattage below 1/16 W, including zero or negative, is raised to the 1/16 W floor
            // before the database search.
            if (ResWattage < 0.0625)
            {
                ResWattage = Resistor.SixteenthWatt;
            }

            opsResult = DesignEngine._SelectVirtualResistor(ResValue, ResWattage, ResTol, out virRes);
            if (opsResult.Success == false)
            {
                // When selection fails, the role is filled with the empty resistor, but the
                // failure result is still returned. The capacitor path does the same.
                SelectEmptyResitorForRole(ChannelNum, theRole);
            }
            else
            {
                opsResult = UpdateElementByRole(ChannelNum, theRole, virRes);
            }

            return opsResult;
        }

        /// <summary>
        /// Pull a resistor from the database of empty resistors, into role theRole.
        /// </summary>
        /// <param name="ChannelNum">Channel Number (=0, in the case of non-isolated multi-switch converter).</param>
        /// <param name="theRole">The Role of the Resistor in the circuit.</param>
        /// <returns></returns>
        public OperationResult SelectEmptyResitorForRole(int ChannelNum, ElementRoles theRole)
        {
            OperationResult opsResult = new OperationResult();
            Resistor emptyRes = new Resistor();
            opsResult.Success = emptyRes.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
            if (opsResult.Success)
            {
                opsResult = UpdateElementByRole(ChannelNum, theRole, emptyRes);
            }

            return opsResult;
        }

        /// <summary>
        /// Pull a capacitor from the database of empty capacitors, into role theRole.
        /// </summary>
        /// <param name="ChannelNum">Channel Number (=0, in the case of non-isolated multi-switch converter).</param>
        /// <param name="theRole">The Role of the Capacitor in the circuit.</param>
        /// <returns>OperationResult(true,"")if successful.</returns>

        public OperationResult SelectEmptyCapacitorForRole(int ChannelNum, ElementRoles theRole)
        {
            OperationResult opsResult = new OperationResult();
            Capacitor EmptyCap = new Capacitor();
            opsResult.Success = EmptyCap.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
            if (opsResult.Success)
            {
                opsResult = UpdateElementByRole(ChannelNum, theRole, EmptyCap);
            }
            return opsResult;
        }

        /// <summary>
        /// Pull an Open resistor from the database of resistors, into role theRole.
        /// </summary>
        /// <param name="channelNumber"></param>
        /// <param name="openResistorRole">The Role of the Resistor in the circuit</param>

        public OperationResult SelectOpenResitorForRole(int channelNumber, ElementRoles openResistorRole)
        {
            OperationResult opsResult = new OperationResult();
            Resistor OpenRes = new Resistor();
            opsResult.Success = OpenRes.PopulateFromElementID(EmptyElementGUIDs.OpenResistor);

            // The socket is updated even if loading the open resistor from the database failed.
            // The returned result only reflects that load, not the socket update.
            this.UpdateElementByRole(channelNumber, openResistorRole, OpenRes);

            return opsResult;
        }

        #endregion Select Part Methods

        #region Calculation Methods

        /// <summary>
        /// resistance is summed up for all FETs connected in parallel
        /// must return a non-zero value
        /// </summary>
        /// <param name="channelNum">Index of this Channel in the DesignChannel and ElementChannel</param>
        /// <param name="resistanceAtVinMin">MosFET-proper's Rds-on at VinMax of the low-Side MosFET. For non-MosFet notes, see the truth table below.</param>
        /// <param name="resistanceAtVinMax">The high-side switch -ON resistance at Vin Max. Summed from all the FETs connected in parallel.
        /// If this package has no MosFET, this is truth-tabled out based on controller.  See the table below</param>
        public void GetLowSideResitanceForChannel(int channelNum, out double resistanceAtVinMin, out double resistanceAtVinMax)
        {
            Socket socket = Channels.getSocket(channelNum, ElementRoles.MosFETLowSide);
            Socket socketRectifier = Channels.getSocket(channelNum, ElementRoles.DiodeRectifier);
            // Synchronous designs read the low-side MOSFET socket, and the others read the
            // rectifier diode socket. If the needed socket is missing, both out values become zero
            // and are then floored below.
            if (_DesignCalcs.IsSynchronous)
            {
                if (socket != null)
                {
                    resistanceAtVinMin = socket.ActualCalulatedWithVinMin.Resistance;
                    resistanceAtVinMax = socket.ActualCalulatedWithVinMax.Resistance;
                }
                else
                {
                    resistanceAtVinMin = 0d;
                    resistanceAtVinMax = 0d;
                }
            }
            else
            {
                if (socketRectifier != null)
                {
                    resistanceAtVinMin = socketRectifier.ActualCalulatedWithVinMin.Resistance;
                    resistanceAtVinMax = socketRectifier.ActualCalulatedWithVinMax.Resistance;
                }
                else
                {
                    resistanceAtVinMin = 0d;
                    resistanceAtVinMax = 0d;
                }
            }
            
            //never let this intern result be zero, because low side resistive loss is very important - dominant even for significant current
            if (resistanceAtVinMax <= 0)
                resistanceAtVinMax = 0.010; //is the smallest number with at least 2 sig figures
            
            if (resistanceAtVinMin <= 0)
                resistanceAtVinMin = 0.010; //is the smallest number with at least 2 sig figures

        }

        /// <summary>
        /// by default there is no difference between RMS Current In Inductor at VinMax and VinMin
        /// make a copy of this object and override it for special cases, like bost, where this is different
        /// and should be calculated differently.
        /// Take the worst of the 2 IRMSinductors and store it in the designing package, for inductor selection
        /// </summary>
        /// <param name="theInputSpec">user input used to compute answer</param>
        /// <param name="ChannelNumber">Channel we are calculating for.</param>
        /// <param name="thePrefs">DesignPreferences</param>
        /// <returns>results  of operation: true</returns>
        protected virtual OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            double IinductorTargetValue;
           
            DesignInputChannel theChannelLoadCharacteristics = theInputSpec.GetChannel(ChannelNumber);
            Socket socketForInductor;
            socketForInductor = Channels.getSocket(ChannelNumber, ElementRoles.Inductor);

            if (socketForInductor == null)
            {
                return new OperationResult(false,"Unable to select an inductor because no inductor socket was found in this design!");
            }

            // CalculateInductorTargetValue returns -1 to mean no standard value was found. The
            // base implementation throws, so a subclass must override it before this method can
            // run.
            IinductorTargetValue = this.CalculateInductorTargetValue(ChannelNumber, theChannelLoadCharacteristics.IoutMax);
            if (IinductorTargetValue == -1)
            //if we couldn't find a standard value for the inductor, return false if.
            {
                OperationResult ret;
                ret = new OperationResult();
                ret.Success = false;
                // For currents under 0.1 A the message names the low current as the likely cause.
                // Otherwise it prints the -1 result converted to µH, which shows as -1000000.
                if (theChannelLoadCharacteristics.IoutMax < 0.1)
                {
                    ret.AddToUserMessage("Iout Max of less than" + 0.1.ToString(CultureInfo.CurrentCulture) + " is too low, and is causing problems calculating the minimum inductor value for this design.");
                }
                else
                {
                    ret.AddToUserMessage("Error finding a standard value for inductor value = " + string.Format("{0:0.000000}", IinductorTargetValue * 1e6) + " uH.");
                }
                return ret;
            }
            //otherwise, set up a range of inductor specs.
            socketForInductor.Target.ValueMin = IinductorTargetValue; //min value Inductayce, 
            // The range starts at the computed target and the controller's maximum inductance. It
            // is then raised to at least the controller's minimum. If the maximum ends up below
            // the minimum, the maximum is set equal to the minimum, so ValueMin ≤ ValueMax always
            // holds afterwards.
            socketForInductor.Target.ValueMax = _Controller.InductanceMax; //only if there is set a max. Note, Duty cycle depends on this.
            
            //but looser constraints on tougher corners ensure there's a good stock or robust inductor with these attributes.
            if (socketForInductor.Target.ValueMin < _Controller.InductanceMin)
                socketForInductor.Target.ValueMin = _Controller.InductanceMin; //the theoretical minimum choice

            
            
            if (socketForInductor.Target.ValueMax < socketForInductor.Target.ValueMin)
            {
                //in the homogenous case, min and max could be equal, but can't do worse than that - it shouldn't have to, since the indicated inductance was on the high side of the constraint range.
                socketForInductor.Target.ValueMax = socketForInductor.Target.ValueMin;
            }



            double maxCurrentRms = this.CalculateRMSCurrentForInductorVinMax(ChannelNumber);
            // The RMS rating is the VinMax RMS current with a buffer added against IoutMax. The
            // saturation rating is built from IoutMax and the VinMax peak-to-peak current, then
            // buffered separately. Both results feed SelectInductor through the socket Target.
            maxCurrentRms = RMSCurrentInductorCalculation.CalculateInductorRMSRatingBuffer(maxCurrentRms, theChannelLoadCharacteristics.IoutMax);
            socketForInductor.Target.CurrentRmsMax = maxCurrentRms;

            double maxCurrentSat;
            // The peak-to-peak value is read from the socket's VinMax actuals, so those must
            // already be calculated before this runs.
            maxCurrentSat = RMSCurrentInductorCalculation.CalculateInductorSATRating(theChannelLoadCharacteristics.IoutMax, socketForInductor.ActualCalulatedWithVinMax.PeakToPeakCurrent);
            maxCurrentSat = RMSCurrentInductorCalculation.CalculateInductorSATRatingBuffer(maxCurrentSat);
            socketForInductor.Target.CurrentSatMax = maxCurrentSat;

            return new OperationResult(true, "\nCalculated Specs for Inductor are:\nInductor Value = " + Formatter.ConvertToUserFriendlyValue(IinductorTargetValue.ToString(CultureInfo.InvariantCulture), ElementTypes.Inductor) +
                ", RMS Current Rating = " + Formatter.ConvertToUserFriendlyValue(maxCurrentRms.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps));
        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">ChannelNum</param>
        /// <returns>double zero</returns>
        protected virtual double CalculateRMSCurrentForInductorVinMax(int ChannelNum)
        {
            return this.RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">channel number</param>
        /// <returns>double: invalid case = zero</returns>
        protected virtual double CalculateRMSCurrentForInductorVinMin(int ChannelNum)
        {
            return this.RMSCurrentInductorCalculation.CalculateRMSCurrentForInductorVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);

        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <returns>double invalid case = zero</returns>
        protected virtual double CalculateRMSCurrentRectifierVinMin(int ChannelNum)
        {
            return this.RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <returns>double invalid case: zero</returns>
        protected virtual double CalculateRMSCurrentRectifierVinMax(int ChannelNum)
        {
            return this.RMSRectifierCalculation.CalculateRMSCurrentRectifierVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <returns>double invalid case, zero</returns>
        protected virtual double CalculateRMSCurrentSwitchVinMin(int ChannelNum)
        {
            return this.RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum">Channel number</param>
        /// <returns>double invalid case, zero</returns>
        protected virtual double CalculateRMSCurrentSwitchVinMax(int ChannelNum)
        {
            return this.RMSSwitchCalculation.CalculateRMSCurrentSwitchVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        ///  default implementation of virtual method for part of design spec.
        /// </summary>
        /// <param name="ChannelNum"></param>
        /// <param name="IoutToUse"></param>
        /// <returns></returns>
        protected virtual double CalculateInductorTargetValue(int ChannelNum, double IoutToUse)
        {
            throw new Exception("the method or operation is not implemented.");
        }
        #endregion Protected Calculation methods

        #region Inductor Selection

        /// <summary>
        /// Selects an inductor from Database that will work in this design, stores it in Design. 
        /// Does only 1 query, doesn't bother with fancier algorithms (like looking for out of range inductor, then 
        /// looping though an index of available inductors, then selecting a random part that can be orderer online 
        /// as the best choice.  There's too many requirements for inductor, and this approach is too complex for the 
        /// variance of design architectures.
        /// Note that this is success-only if there is an inductor in the db that will work in this design - 
        /// which sometimes is not the case, especially for overvoltage checking!
        /// </summary>
        /// <param name="theInputSpec">natuarally, the spec that describes this design's inputs</param>
        /// <param name="ChannelNum">channel number</param>
        /// <param name="CalculationsForSelection">some of the actual calculated values, i.e. after iteration for power
        /// supply spec parameters that inform design behaviors</param>
        /// <returns>operational result, a simple test for success/failure</returns>
        protected virtual OperationResult SelectInductor(DesignInput theInputSpec, int ChannelNum, DesignCalculations CalculationsForSelection)
        {
            double inductor_value_min, inductor_value_max, current_rms_min, current_rms_max, current_sat_min, current_sat_max;
            // k_min multiplies the socket current targets to set the lower search limits, and
            // k_max sets the upper limits from those. A boost uses larger factors than a buck.
            double k_min = 1;
            double k_max = 1.5;

            if (_Controller.Topology == ControllerTopologies.Boost)
            {
                k_min = 1.35;
                k_max = 1.75;
            }

            Socket targetSocket = Channels.getSocket(ChannelNum, ElementRoles.Inductor);

            //get current calculated inductance design approach...include assymettric current sizing allowance
            inductor_value_min = targetSocket.Target.ValueMin;
            
            //adjust to permit wide range of internal analysis values
            inductor_value_max = targetSocket.Target.ValueMax; //This will have been specified when we set up the Socket, to this[ChannelNum, ElementRoles.Inductor]

            // The lower current limits are the socket targets scaled by k_min, and the upper
            // limits are those lower limits scaled by k_max. For a buck the upper limit is 1.5
            // times the target. For a boost, 1.35 × 1.75 gives about 2.36 times the target, so the
            // boost starts from a higher floor.
            current_rms_min = targetSocket.Target.CurrentRmsMax * k_min;
            current_rms_max = current_rms_min * k_max; //just go for anything higher 
            current_sat_min = targetSocket.Target.CurrentSatMax * k_min;
            current_sat_max = current_sat_min * k_max;
            // If either scaled lower limit is under 0.5 A, all four current limits are replaced by
            // a fixed 0.75 to 1.5 A window. This also raises the other limit even when it was
            // already larger, so a part sized for a bigger current can be searched in that small
            // window.
            if (current_rms_min < 0.5 || current_sat_min < 0.5)
            {
                current_rms_min = 0.75; 
                current_rms_max = 1.5;
                current_sat_min = 0.75;
                current_sat_max = 1.5;
            }

                    // Inductor search. The database is queried up to four times, each pass
                    // widening the upper RMS and saturation current limits, by 1.5, then 1.8, then
                    // 2, then 5. Example: with a saturation target of 2 A on a buck, the minimum
                    // is 2 A and the first upper limit is 3 A. Later passes raise that ceiling to
                    // 4.5 A, 8.1 A, 16.2 A and finally 81 A, while the lower limits stay fixed.
                    // Because the factors compound, the fourth pass allows parts about 27 times
                    // the first-pass upper limit.
                    EVTARIX.SwitcherPro.DataSets.Core.InductorDataSet.InductorViewDataTable inductorTable = new EVTARIX.SwitcherPro.DataSets.Core.InductorDataSet.InductorViewDataTable();
                    InductorViewTableAdapter inductorAdapter = new InductorViewTableAdapter();
                    Nullable<short> maxHeight = (short)theInputSpec.HeightMax;


                    //update inductors which will meet all user & system constraints
                    inductorTable = inductorAdapter.GetDataByValueAndRmsAndSATandHeightAndRegion((decimal)inductor_value_min, (decimal)inductor_value_min, // out, min
                                                                    (decimal)current_rms_min, (decimal)current_rms_max, (decimal)current_sat_min,    //current, minmax
                        (decimal)current_sat_max,   //current, minmax
                        maxHeight, default(byte?));

                    OperationResult opsResultIndSearch;
                    if (inductorTable.Rows.Count == 0) //couldn't find any inductors only with the buffer sometimes wanted for reliability - adjust whole requirement parameter 
                    {
                        double inductorTarget;

                        //try to find parts with even more buffer on the current side - the calculations were surprisingly accurate re size
                        current_sat_max *= 1.5;
                        current_rms_max *= 1.5;
                        inductorTable = inductorAdapter.GetDataByValueAndRmsAndSATandHeightAndRegion((decimal)inductor_value_min, (decimal)inductor_value_min,
                                        (decimal)current_rms_min, (decimal)current_rms_max, (decimal)current_sat_min, (decimal)current_sat_max,
                                        maxHeight, default(byte?));

                        //Still didn't find inductor:
                        if (inductorTable.Rows.Count == 0)
                        {
                            // Each later pass steps the inductance to the next larger standard
                            // value, capped at the socket's ValueMax. Once the cap is reached,
                            // later passes keep the same inductance and only the current window
                            // grows.
                            inductorTarget = DesignCalculations.FindStandardValueInductor(inductor_value_min, StandardValueOptions.FindLarger);
                            if (inductorTarget > inductor_value_max)
                                inductorTarget = inductor_value_max;
                            current_sat_max *= 1.8;
                            current_rms_max *= 1.8;

                            // Only the upper current limits were widened; current_rms_min and
                            // current_sat_min are the same as in the first pass.
                            inductorTable = inductorAdapter.GetDataByValueAndRmsAndSATandHeightAndRegion((decimal)inductorTarget, (decimal)inductor_value_min,
                                            (decimal)current_rms_min, (decimal)current_rms_max, (decimal)current_sat_min, (decimal)current_sat_max,
                                            maxHeight, default(byte?));

                            //Yet, didn't find that inductor:
                            if (inductorTable.Rows.Count == 0)
                            {
                                inductorTarget = DesignCalculations.FindStandardValueInductor(inductorTarget, StandardValueOptions.FindLarger);
                                if (inductorTarget > inductor_value_max)
                                    inductorTarget = inductor_value_max;
                                current_sat_max *= 2;
                                current_rms_max *= 2;
                                
                                inductorTable = inductorAdapter.GetDataByValueAndRmsAndSATandHeightAndRegion((decimal)inductorTarget, (decimal)inductor_value_min,
                                                (decimal)current_rms_min, (decimal)current_rms_max, (decimal)current_sat_min, (decimal)current_sat_max,
                                                maxHeight, default(byte?));

                                if (inductorTable.Rows.Count == 0 && inductorTable.Rows.Count == 0)
                                {
                                    inductorTarget = DesignCalculations.FindStandardValueInductor(inductorTarget, StandardValueOptions.FindLarger);
                                    if (inductorTarget > inductor_value_max)
                                        inductorTarget = inductor_value_max;
                                    current_sat_max *= 5;
                                    current_rms_max *= 5;

                                    inductorTable = inductorAdapter.GetDataByValueAndRmsAndSATandHeightAndRegion((decimal)inductorTarget, (decimal)inductor_value_min,
                                                    (decimal)current_rms_min, (decimal)current_rms_max, (decimal)current_sat_min, (decimal)current_sat_max,
                                                    maxHeight, default(byte?));
                                    
                                    //didn't find inductor even under these conditions?
                                    if (inductorTable.Rows.Count == 0)
                                    {
                                        // The failure message reports the last inductorTarget and
                                        // the last widened current limits, not the first-pass
                                        // limits.
                                        opsResultIndSearch = new OperationResult(false, string.Format("No inductors found in the database that have the following parameters.\nInductance = {0} to {1} and\nRMS Current rating between {2} and {3} Amps, and \nSAT current rating between {4} and {5} Amps.",
                                        Formatter.ConvertToUserFriendlyValue(inductor_value_min.ToString(CultureInfo.InvariantCulture), ElementTypes.Inductor),Formatter.ConvertToUserFriendlyValue(inductorTarget.ToString(CultureInfo.InvariantCulture), ElementTypes.Inductor),
                                          string.Format("{0:0.000}", current_rms_min), string.Format("{0:0.000}", current_rms_max), string.Format("{0:0.000}", current_sat_min), string.Format("{0:0.000}", current_sat_max)));

                                        // This hint is added only when the inductance target is at
                                        // least 150 µH and the channel's IoutMax is under 1 A.
                                        if (inductorTarget >= 0.00015 && theInputSpec.GetChannel(ChannelNum).IoutMax < 1)
                                        {
                                            opsResultIndSearch.AddToUserMessage(
                                                "\nThe inductor value the software is looking for is very large." +
                                                " It's possible to lower the inductor value by raising the IoutMax spec in your inputs.");
                                        }


                                        return opsResultIndSearch;
                                    }
                                }
                            }
                        }
                    }
                      //alway sort desired properties into if-elseif/else: 0 for PriorityType means DCR, 1 means size, 2 means cost.
                    if (_DesignSpecToUse.DesignPriority == DesignPriorities.Size)
                    {
                      inductorTable.DefaultView.Sort = "Area,InductorDCR,ElementPartNumber";
                    }
                    else if (_DesignSpecToUse.DesignPriority == DesignPriorities.Efficiency)
                    {
                       inductorTable.DefaultView.Sort = "InductorDCR,Area,ElementPartNumber";
                        
                    }
                  else
                    {
                       inductorTable.DefaultView.Sort = "Cost1K,Area,ElementPartNumber";
                    }
                    
                    opsResultIndSearch = new OperationResult(true, string.Format("{0} Inductors found in the database.", inductorTable.DefaultView.Count));

                    foreach (DataRowView rv in inductorTable.DefaultView)
                    {
                        opsResultIndSearch.AddToUserMessage(
                       string.Format("{0}, value = {1}. DCR = {2}.",
                       rv["ElementPartNumber"],
                            Formatter.ConvertToUserFriendlyValue(Convert.ToString(rv["ElementValue"], CultureInfo.InvariantCulture), ElementTypes.Inductor),
                            Formatter.ConvertToUserFriendlyValue(Convert.ToString(rv["InductorDCR"], CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms)));
                    }

                    // The top row of the sorted view is taken. Every path that reaches this line
                    // has at least one row, because each empty result after the last pass returns
                    // before this point.
                    Guid inductorPartGuid = (Guid)inductorTable.DefaultView[0][InductorTableColumnName.GUID];
                    Inductor theInductor = new Inductor();
                    theInductor.PopulateFromElementID(inductorPartGuid);
                    theInductor.Quantity = 1;
                    // The chosen inductor is written straight to the socket through
                    // setSocketComponent. This does not go through UpdateElementByRole, so the
                    // reference designator of the previous part is not carried over.
                    Channels.setSocketComponent(ChannelNum, ElementRoles.Inductor, theInductor);
                    opsResultIndSearch.AddToUserMessage(theInductor.PartNumber + " selected.");

                    return opsResultIndSearch;
        }
        #endregion //inductor selection

        #region COut Methods

         #region Input Cap

        /// <summary>
        /// Should MAKE a REAL copy of this object and override it for special cases,
        /// like boost and higher voltage configurations.
        /// </summary>
        /// <param name="ChannelNum">Which Output Channel are we doing this for.</param>
        /// <returns>methodology-specific value of input capacitor current. The lower the better in this case.</returns>
        protected virtual double CalculateRMSCurrentForInputCapVinMin(int ChannelNum)
        {
            return RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// Should MAKE a REAL copy of this object and override it for special cases,
        /// like boost and higher voltage configurations.
        /// </summary>
        /// <param name="ChannelNum">Which Output Channel are we doing this for.</param>
        /// <returns>methodology-specific value of input capacitor current. The lower the better in this case.</returns>
        protected virtual double CalculateRMSCurrentForInputCapVinMax(int ChannelNum)
        {
            return RMSCurrentCapacitorInputCalculation.CalculateRMSCurrentCapacitorInputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }
        #endregion Input Cap

        #region OutputCap
        /// <summary>
        /// should make a real copy of this object and override it for special cases,
        /// like boost and higher voltage configurations. RMS is the highest here. This measures the resonance of the output circuit.
        /// </summary>
        /// <param name="ChannelNum">Channel for which we are calculating</param>
        /// <returns>double : current upper value using primitive, half rect method</returns>
        protected virtual double CalculateRMSCurrentForOutputCapVinMin(int ChannelNum)
        {
            return RMSCurrentCapacitorOutputCalculation.
                CalculateRMSCurrentCapacitorOutputVinMin(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }

        /// <summary>
        /// Should make a real copy of this object and override it for special cases,
        /// like boost and higher voltage configurations.
        /// The output RMS current is exactly Primitive half-rect method.
        /// In Vin Max situations, there are usually fewer ripples; spikes are usually less severe.
        /// Both are lower in Vin Max, as is duty cycle; the sharp pulses are not as sharp.
        /// Therefore doesn't reliabley create big spikes that are problematic for this cap.
        /// </summary>
        /// <param name="ChannelNum">Channel for which we are calculating</param>
        /// <returns>double : current upper value using primitive, half rect method</returns>
        protected virtual double CalculateRMSCurrentForOutputCapVinMax(int ChannelNum)
        {
            return RMSCurrentCapacitorOutputCalculation.
                CalculateRMSCurrentCapacitorOutputVinMax(_DesignSpecToUse, _DesignCalcs, Channels, ChannelNum);
        }
        #endregion OutputCap

        #endregion COut Methods

        #region Output Methods
        /// <summary>
        /// returns false, BUS and SW3S designs do, mainly.
        /// </summary>        
        protected virtual bool HasInternalInductor
        {
            get { return false; }
        }

        /// <summary>
        /// Specify a bulk Cap for the source, based on parameters that depends on the topoology, 
        /// and locked in only by the process of inductor selection.
        /// </summary>
        /// <param name="spec"></param>
        /// <returns></returns>
        protected virtual ElementSpecification RespecifyBulkCap(ElementSpecification spec)
        {
            return spec;
        }

        /// <summary>
        /// Overriden by chips that need a special cap selection algorithm.
        /// </summary>
        protected virtual bool ReselectLowESRBulkCap()
        {
            return false;
        }

        /// <summary>
        /// we can replace this part with a more efficient output cap once primary cap is selected.  Basically, this
        /// method specifies the high frequency cout part - not the sink end high-voltage, but low-valued
        /// capacitor.
        /// With setting up a Socket with a Null Element ()
        /// </summary>
        /// <param name="theInputSpec">converter input and output requirement specification</param>
        /// <param name="ChannelNum">Output Channel</param>
        /// <param name="thePrefs">design preferences</param>
        /// <returns>operation result - success/failure info</returns>
        protected virtual OperationResult CalculateCapacitorSpecForOutputCapacitorHighFreqSelection(DesignInput theInputSpec, int ChannelNum, DesignPreference thePrefs)
        {
            // The socket is looked up on channel 0, but the write below uses ChannelNum. Either
            // way the method returns success with no high-frequency capacitor required.
            Socket outHighFreqSocket = this.Channels.getSocket(0, ElementRoles.CapacitorOutHighFreq);
            if (outHighFreqSocket != null)
            {
                if (outHighFreqSocket.Component != null)
                {
                    // Setting the target to the empty capacitor type marks this role as
                    // intentionally empty for later selection.
                    this.Channels.getSocket(ChannelNum, ElementRoles.CapacitorOutHighFreq).Target.TargetType = ElementTypes.EmptyCapacitor; //Inform calculations this choice is our behavior, &should not be changed by user in this case.
                }
            }
            return new OperationResult(true, "\nNo High Freq Output Cap Needed.");
        }

        #endregion Output Methods

    }//end class
}//end namespace
