/*
 * Sets up a buck-boost design for one controller family and maps its seven schematic socket
 * positions to element roles, reference designators and socket types. The constructor sets the
 * output capacitor spec, gate-voltage and message behaviors, looks up a schematic ID by base part
 * reference, loads that schematic and builds one channel of default inputs. Inductor targets take
 * the base result and scale it by 1.5. The resistor divider is sized and selected only when the
 * controller type is TPS63030. For other controller types, empty resistors fill both divider
 * sockets and the schematic switches to the "ExtCompOff" picture. The compensation-table overrides
 * report success and do nothing else.
 */
using System;
using System.Linq;
using System.Web;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using MelviDor.PartsLibrary;
using MelviDor.PartsLibrary.Elements;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS6303x : EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignBuckBoost
    {
        /// <summary>
        /// Values line up by integer with ElementPositions, so a position casts straight to its
        /// designator: position 2 (Inductor) gives "L1" and position 3 (ResDividerOutputTop) gives
        /// "R1".
        /// </summary>
        public enum DefaultRefDes
        {
            //schematic default placements in rows from bottom to top
            U1,
            C1,
            L1,
            R1,
            R2,
            C2,
            C3
        }
        /// <summary>
        /// The integer values 0 through 6 are the socket positions. GetPartPositionByRole and
        /// GetRoleByPartPosition convert between these seven positions and their roles, each
        /// undoing the other.
        /// </summary>
        public enum ElementPositions
        {
            Controller,
            CapInputHighFreq,
            Inductor,
            ResDividerOutputTop,
            ResDividerOutputBottom,
            CapOutputHighFreq,
            CapOutputBulk
        }
        public DesignTPS6303x()
            : base()
        {
            //build a default output capacitor for this part
            PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorGeneral();
            //input cap is default from buckboost base class.

            GateVoltageBehaviorHighSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageIsVin(0);
            // Both switch sides use the same GateVoltageIsVin behavior with the same argument.
            GateVoltageBehaviorLowSide = new Calculation.AnalogCalculators.GateVoltage.GateVoltageIsVin(0);
            CustomMessagesBehavior = new CustomMessagesTPS6300x();

            DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter schemaAdapter = new DataSets.DesignDataSetTableAdapters.SchematicsTableAdapter();
            
            // Starts at 0 and is passed by ref, so the adapter can write the matched schematic ID
            // into it.
            int? schemaIDMatch = 0;

            schemaAdapter.GetDataByBasePartReference("TPS63030", ref schemaIDMatch);

            // The ID is stored here, before LoadSchematicXamlFile runs on the next statement.
            _SchematicID = schemaIDMatch.Value;

            //Get the schematic from the Database.
            LoadSchematicXamlFile();

            _DesignSpecDefaults = new DesignInput(1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, true, false, 10, false, 25, 2.4E6, ControllerApplicationTypes.Simple, 0);

            DesignInputChannel dic_1 = new DesignInputChannel(3.3, 3.0, 5.5, 1.0, 1.0 / 1000.0, 1.2, 0.1, 0.5, 10, 4, 10, 60, 0);
            //Vin should range from 3V to 5.5V

            _DesignSpecDefaults.SetChannel(0, dic_1);
        }

        /// <summary>
        /// ChannelNum is not used, so every channel gets the same layout. For example, Inductor
        /// gives 2, and any role outside the seven listed gives -1.
        /// </summary>
        public override int GetPartPositionByRole(int ChannelNum, EVTARIX.SwitcherPro.BusinessLayer.Engine.ElementRoles Role)
        {
            int out_position = -1;
            switch (Role)
            {
                case ElementRoles.Controller:
                    out_position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    out_position = (int)ElementPositions.CapInputHighFreq;
                    break;
                case ElementRoles.Inductor:
                    out_position = (int)ElementPositions.Inductor;
                    break;
                case ElementRoles.ResistorCompTopDivider:
                    out_position = (int)ElementPositions.ResDividerOutputTop;
                    break;
                case ElementRoles.ResistorCompBotDivider:
                    out_position = (int)ElementPositions.ResDividerOutputBottom;
                    break;
                case ElementRoles.CapacitorOutHighFreq:
                    out_position = (int)ElementPositions.CapOutputHighFreq;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    out_position = (int)ElementPositions.CapOutputBulk;
                    break;
                default:
                    out_position = -1;
                    break;
            }
            return out_position;
        }

        /// <summary>
        /// Casting an int to an enum does not range-check. An undefined value such as 7 passes the
        /// cast, reaches the default branch and returns RoleNotDefined.
        /// </summary>
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            ElementPositions elpos;
            try
            {
                elpos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                //Enum doesn't contain such position.
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles elrole = ElementRoles.RoleNotDefined;
            switch (elpos)
            {
                case ElementPositions.Controller:
                    elrole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapInputHighFreq:
                    elrole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.Inductor:
                    elrole = ElementRoles.Inductor;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    elrole = ElementRoles.ResistorCompTopDivider;
                    break;
                case ElementPositions.ResDividerOutputBottom:
                    elrole = ElementRoles.ResistorCompBotDivider;
                    break;
                case ElementPositions.CapOutputHighFreq:
                    elrole = ElementRoles.CapacitorOutHighFreq;
                    break;
                case ElementPositions.CapOutputBulk:
                    elrole = ElementRoles.CapacitorOutBulk;
                    break;
                default:
                    elrole = ElementRoles.RoleNotDefined;
                    break;
            }
            return elrole;
        }

        /// <summary>
        /// Enum.IsDefined guards the cast: 6 gives "C3", while 9 or -1 gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString();
            else
                return "NoRefDes";
        }

        /// <summary>
        /// Returns the seven positions in declaration order, 0 through 6.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the controller socket is read-only. Every other int gives false, including values
        /// outside the enum.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool socketro = false;
            ElementPositions elpos = (ElementPositions)Pos;
            switch (elpos)
            {
                case ElementPositions.Controller:
                    socketro = true;
                    break;
                default:
                    socketro = false;
                    break;
            }
            return socketro;
        }

        /// <summary>
        /// The bottom divider socket is typed as the output voltage divider and the top one as
        /// compensation. Every other value, including undefined positions that pass the cast, gets
        /// Normal.
        /// </summary>
        public override EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes GetSocketTypeByPosition(int Pos)
        {
            ElementPositions elpos;
            try
            {
                elpos = (ElementPositions)Pos;
            }
            catch (Exception)
            {
                //Enum doesn't contain such position.
                return Enumerations.SocketTypes.NotDefined;
            }

            EVTARIX.SwitcherPro.BusinessLayer.Enumerations.SocketTypes s = Enumerations.SocketTypes.NotDefined;
            switch (elpos)
            {
                case ElementPositions.ResDividerOutputBottom:
                    s = Enumerations.SocketTypes.OuputVoltageDivider;
                    break;
                case ElementPositions.ResDividerOutputTop:
                    s = Enumerations.SocketTypes.Compensation;
                    break;
                default:
                    s = Enumerations.SocketTypes.Normal;
                    break;
            }
            return s;
        }

        /// <summary>
        /// The base class fills the inductor targets first; both current limits are then raised by
        /// half. For example, a 2.0 A saturation target becomes 3.0 A. The socket is always taken
        /// from channel 0, whatever ChannelNumber is passed.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int ChannelNumber, DesignPreference thePrefs)
        {
            OperationResult or = base.CalculateInductorSpecsForInductorSelection(theInputSpec, ChannelNumber, thePrefs);
            Socket sockLocal = Channels.getSocket(0, ElementRoles.Inductor);
            sockLocal.Target.CurrentSatMax = sockLocal.Target.CurrentSatMax * 1.5;
            sockLocal.Target.CurrentRmsMax = sockLocal.Target.CurrentRmsMax * 1.5;
            return or;
        }

        //Calc Compensation Results (don't try to select compensation at this stage)
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec,
                                                                              int ChannelNum,
                                                                              DesignPreference thePrefs)
        {
            DesignInputChannel dic = theInputsSpec.GetChannel(ChannelNum);
            DesignChannelCalculation Calcs = Channels.getCalculation(ChannelNum);
            // Only the TPS63030 controller type gets divider targets. All other types return
            // success with the fixed-output message and leave the divider sockets alone.
            if (_Controller.ControllerType== Enumerations.ControllerTypes.TPS63030)
            {
                Socket sR2 = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                // Both divider resistors are limited to 1/16 W (0.0625 W).
                sR2.Target.WattageMax = 1.0 / 16.0;

                Socket s1 = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                s1.Target.WattageMax = 1.0 / 16.0;

                // The bottom resistor is fixed at 100 kΩ and the top value is derived from it.
                // Vout comes from _DesignSpecToUse, not from the theInputsSpec parameter.
                double RBot = 100000.0;
                double VOut = _DesignSpecToUse.GetChannel(ChannelNum).Vout;
                double VRef = _Controller.Vref;
                double RTop = DesignCalculations.CalculateResistorDividerTopResistor(RBot, VOut, VRef);

                s1.Target.ValueMax = RBot;
                // FindSmallerOrEqual rounds the computed top resistance down to a standard value,
                // so the top target never exceeds the calculated RTop.
                sR2.Target.ValueMax = DesignCalculations.FindStandardValueResistor(RTop, StandardValueOptions.FindSmallerOrEqual);
                
                OperationResult or = new OperationResult(true, "\nCompensation Calculation Complete.");
                return or;
            }
            OperationResult or2 = new OperationResult(true, "\nFixed Output, No External Compensation Needed.");
            return or2;
        }

        protected override OperationResult SelectCompensationComponents(DesignInput theInputSpec,
                                                                     int ChannelNum,
                                                                     DesignCalculations CalculationsForSelection)
        {
            // The result starts as a success. Later messages are appended to it, and failures are
            // merged into it with the + operator.
            OperationResult or = new OperationResult(true, "Compensation Components Selection Started.");
            DesignInputChannel dic = theInputSpec.GetChannel(ChannelNum);
            DesignChannelCalculation dc = Channels.getCalculation(ChannelNum);
            if (this._Controller.ControllerType== Enumerations.ControllerTypes.TPS63030)
            {
                // The top resistor is selected first. If that fails, the method returns at once,
                // and the bottom resistor is never attempted.
                OperationResult ortmp = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompTopDivider);
                if (!ortmp.Success)
                {
                    or.AddToUserMessage("Couldn't select an R2 Resistor from the Database.");
                    return (or = or + ortmp);
                }
                // Runs only after the top resistor was selected successfully; a failure here
                // returns the combined result the same way.
                ortmp = SelectResistorGenericForRole(ChannelNum, ElementRoles.ResistorCompBotDivider);
                if (!ortmp.Success)
                {
                    or.AddToUserMessage("Couldn't select and R2 Resistor from the Database.");
                    return (or = or + ortmp);
                }
            }
            else 
            {
                // no needed for fixed output, use empty resistors
                Resistor R1 = new Resistor();
                // One empty Resistor instance is populated here and placed into both divider roles
                // below.
                R1.PopulateFromElementID(EmptyElementGUIDs.EmptyResistor);
                R1.Quantity = 1;
                // Filling both divider roles with the empty element lets
                // SchematicAddRemoveSpecialPicturesAndNameValueLabels detect the fixed-output case
                // by ElementType.
                this.UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompTopDivider, R1);
                this.UpdateElementByRole(ChannelNum, ElementRoles.ResistorCompBotDivider, R1);
            }

            or.AddToUserMessage("Compensation Components Selected.");
            return or;
        }

        protected override void SchematicAddRemoveSpecialPicturesAndNameValueLabels()
        {
            // if the socket of R1 (top resistor of divider) is empty then switch the schematic picture.
            // get socket by element role
            Resistor r1 = (Resistor)this.Channels.getSocketComponent(0, ElementRoles.ResistorCompTopDivider);
            // A missing component or an empty resistor in the top-divider socket on channel 0
            // marks the fixed-output layout. In that case, the labels and pictures for both
            // divider roles are removed before the "ExtCompOff" picture is added.
            if (r1 == null  || r1.ElementType == ElementTypes.EmptyResistor)
            {
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompBotDivider);
                SchematicNameValueLabelRemove(0, ElementRoles.ResistorCompTopDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompBotDivider);
                SchematicPictureElementRemovePicturesBasedOnElementRole(0, ElementRoles.ResistorCompTopDivider);
                SchematicElementsAddNewPicture("ExtCompOff");
            }
            else
            {
                // Any real top resistor keeps the divider visible and shows the external-divider
                // picture.
                SchematicElementsAddNewPicture("ExtCompOn");//replace the picture.
            }
        }

        /// <remarks>Part has internal compensation, do nothing.</remarks>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int ChannelNum, ref DesignEngine.FrequencyTable FreqTable)
        {
            // FreqTable is returned unchanged and the result always reports success.
            return new OperationResult(true, "not needed for internally compensated parts.");
        }
        /// <remarks>Part has internal compensation, do nothing.</remarks>
        public override OperationResult SetDesignCompensationComponentsFromComponentTable(int ChannelNum, DesignEngine.ComponentTable CompTable)
        {
            // CompTable is ignored; callers always get a successful result.
            return new OperationResult(true, "not needed for internally compensated parts.");
        }
        /// <remarks>Part has internal compensation, do nothing.</remarks>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int ChannelNum, DesignEngine.FrequencyTable FreqTable)
        {
            // FreqTable is ignored and no components change; the call always succeeds.
            return new OperationResult(true, "not needed for internally compensated parts.");
        }
    }
}
