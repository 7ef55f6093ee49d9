/*
 * Configures a fixed five-part design: a controller, a high-frequency input capacitor, a bulk
 * output capacitor, an inductor and a bulk input capacitor. Some of these are placed by fixed part
 * number rather than chosen by calculation. The lookup overrides translate between roles,
 * positions, reference designators and socket attributes through two private enums that share one
 * numeric order. The boolean overrides turn off loop calculation, efficiency calculation and
 * display of measured loop data. The compensation step is answered with a message only. Subclasses
 * inherit all of this and change only names and default inputs.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS6X
{
    public class DesignTPS62230 : DesignLoPwrDC
    {
        public DesignTPS62230()
            : base()
        {
            // The output bulk capacitor is picked by exact part number instead of from a
            // calculated spec. The cast is needed to set PartToChoose because the property is
            // declared with the base spec type.
            this.PartSpecificationCapacitorOutputBulk = new PartSpecificationOutputCapacitorByPartNumber();
            ((PartSpecificationOutputCapacitorByPartNumber)this.PartSpecificationCapacitorOutputBulk).PartToChoose = "CL05A475MQ5NRNC";

            this.GateVoltageBehaviorHighSide = new GateVoltageIsVin(0);
            this.GateVoltageBehaviorLowSide = new GateVoltageIsVin(0);

            this.SchematicName = "TPS62230";
            this.CustomMessagesBehavior = new CustomMessagesMeasuredData("TPS62230EVM-370", false);

			// These defaults hold only for this class. Both subclasses replace the whole object
			// after this constructor runs, so an edit here does not reach them.
			this._DesignSpecDefaults = new DesignInput((int)1, DesignPriorities.Efficiency, ElementTypes.CapCeramic, false, true, false, true, .0001, true, 25, 3000000, ControllerApplicationTypes.Simple, 0);
			DesignInputChannel DefaultInputChannel = new DesignInputChannel((double)2.5, (double)2.05, (double)6,
						(double).5, (double).06, (double).48, (double).05, (double).12, 10, 4, 10, 30, 0);
			// The default spec carries its channel settings in channel 0.
			_DesignSpecDefaults.SetChannel(0, DefaultInputChannel);

        }

        #region methods
        /// <summary>
        /// Returning true here, with false from the next two overrides, switches these stages off
        /// for this part and for every subclass.
        /// </summary>
        public override bool SkipLoopCalculations()
        {
            return true;
        }

        public override bool IsEfficiencyCalculated()
        {
            return false;
        }

        public override bool DisplayLoopMeasuredData()
        {
            return false;
        }
        #endregion


        /// <summary>
        /// Only the five roles of this design map to a position, and any other role gives -1. For
        /// example, Inductor gives 3. channelNumber is ignored. The result must stay the inverse of
        /// GetRoleByPartPosition.
        /// </summary>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles Role)
        {

            int positionNumber = -1;

            switch (Role)
            {
                case (ElementRoles.Controller):
                    positionNumber = (int)ElementPositions.Controller;
                    break;
                case (ElementRoles.CapacitorInHighFreq):
                    positionNumber = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case (ElementRoles.CapacitorInBulk):
                    positionNumber = (int)ElementPositions.CapacitorInBulk;
                    break;
                case (ElementRoles.Inductor):
                    positionNumber = (int)ElementPositions.Inductor;
                    break;
                case (ElementRoles.CapacitorOutBulk):
                    positionNumber = (int)ElementPositions.CapacitorOutBulk;
                    break;
                default:
                    positionNumber = -1;
                    break;


            }
            return positionNumber;
        }


        public override ElementRoles GetRoleByPartPosition(int Position)
        {
            ElementRoles ControllerRole = ElementRoles.RoleNotDefined;
            ElementPositions DefinedPosition;

            // A negative position is rejected before the cast to the enum.
            if (Position < 0)
                return ControllerRole;

            // The cast does not check range. Values past 4, such as 7, fall to the default branch
            // and return RoleNotDefined.
            DefinedPosition = (ElementPositions)Position;

            switch (DefinedPosition)
            {
                case (ElementPositions.CapacitorInHighFreq):
                    ControllerRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case (ElementPositions.CapacitorOutBulk):
                    ControllerRole = ElementRoles.CapacitorOutBulk;
                    break;
                case (ElementPositions.Controller):
                    ControllerRole = ElementRoles.Controller;
                    break;
                case (ElementPositions.Inductor):
                    ControllerRole = ElementRoles.Inductor;
                    break;
                case (ElementPositions.CapacitorInBulk):
                    ControllerRole = ElementRoles.CapacitorInBulk;
                    break;
                default:
                    ControllerRole = ElementRoles.RoleNotDefined;
                    break;

            }
            return ControllerRole;
        }


        /// <summary>
        /// Relies on DefaultRefDes having the same numbering as ElementPositions. For example,
        /// position 3 gives "L1" and position 4 gives "C2". Any value not defined in DefaultRefDes,
        /// including negatives, gives "NoRefDes".
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (Enum.IsDefined(typeof(DefaultRefDes), Position))
                return ((DefaultRefDes)Position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            else
                return "NoRefDes";
        }


        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only position 0, the controller, is read-only. Any other integer, including a negative
        /// or out-of-range one, returns false.
        /// </summary>
        public override Boolean GetSocketReadOnlyInfoByPosition(int Position)
        {
            Boolean ControllerSocketAttributes;
            ElementPositions ElementPosition;

            ElementPosition = (ElementPositions)Position;
            switch (ElementPosition)
            {
                case (ElementPositions.Controller):
                    ControllerSocketAttributes = true;
                    break;
                default:
                    ControllerSocketAttributes = false;
                    break;
            }

            return ControllerSocketAttributes;
        }

        /// <summary>
        /// Every non-negative position returns Normal, even one outside the five defined positions.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int Position)
        {
            if (Position < 0)
                return SocketTypes.NotDefined;

            return SocketTypes.Normal;

        }


        #region Inductor Methods
        /// <summary>
        /// No inductor spec is calculated. The result carries a message, and SelectInductor then
        /// places one fixed part number.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int channelNumber, DesignPreference designPreference)
        {
            OperationResult result = new OperationResult(true, DesignMessageResource.SpecificInductorRecommended);
            return result;
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            return this.SetInductorSocket("MIPSZ20120D2R2", channelNumber, ElementRoles.Inductor, 1);
        }

        #endregion

        #region Capacitor Selection Methods

        /// <summary>
        /// The high-frequency input capacitor is a fixed part number and does not depend on the
        /// calculations passed in.
        /// </summary>
        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            return this.SetCapacitorSocket("CL05A225MQ5NNNC", channelNumber, ElementRoles.CapacitorInHighFreq, 1);
        }

        /// <summary>
        /// Nothing is selected for compensation. Only a success result with a message is returned.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNumber, DesignPreference designPreference)
        {
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
        }
        #endregion

        #region nested classes

        /// <summary>
        /// These numeric values are the position integers that every lookup above uses. Reordering
        /// them changes positions and breaks their match with DefaultRefDes.
        /// </summary>
        private enum ElementPositions : int
        {
            Controller = 0,
            CapacitorInHighFreq,
            CapacitorOutBulk,
            Inductor,
            CapacitorInBulk
        }

        /// <summary>
        /// Must follow the order of ElementPositions: U1 is the controller, C1 the high-frequency
        /// input capacitor, C3 the output bulk capacitor, L1 the inductor and C2 the input bulk
        /// capacitor.
        /// </summary>
        private enum DefaultRefDes
        {
            U1 = 0,
            C1 = 1,
            C3 = 2,
            L1 = 3,
            C2 = 4
        }


        #endregion
    }
}
