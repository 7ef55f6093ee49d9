/*
 * Describes a fixed-layout low-power converter design with four part sockets, mapping engine roles
 * to socket positions and default reference designators. Construction sets measured-data custom
 * messages and gate-voltage behaviours. Loop and efficiency calculation are switched off. Inductor
 * and compensation steps return the internal-inductor and internal-compensation messages, and the
 * inductor socket gets a fixed part. The high-frequency input and output bulk capacitor sockets
 * each get an empty capacitor. The role-to-position, position-to-role and reference-designator
 * lookups depend on the two private enumerations keeping matching ordinals.
 */
using System;
using System.Globalization;
using System.Reflection;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS8X
{
    public class DesignTPS8267x : Parts.Base.DesignLoPwrDC
    {
        /// <summary>
        /// Both gate-voltage behaviours are built with the same 0.0 argument, so the high and low
        /// sides are handled identically.
        /// </summary>
        public DesignTPS8267x()
        {
            CustomMessagesBehavior = new EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages.CustomMessagesMeasuredData("TPS8267XEVM-646", false);
            GateVoltageBehaviorHighSide = new GateVoltageIsVin(0.0);
            GateVoltageBehaviorLowSide = new GateVoltageIsVin(0.0);
        }

        #region Enumerators
        /// <summary>
        /// Socket indices used by every lookup below; GetElementPositionsEnumerationArray returns
        /// these values, so a new member also appears in that array.
        /// </summary>
        private enum ElementPositions : int
        {
            Controller = 0,
            CapacitorInHighFreq = 1,
            CapacitorOutBulk = 2,
            CapacitorInBulk = 3,
        }

        /// <summary>
        /// Indexed by the same ordinals as ElementPositions, so position 2 (CapacitorOutBulk) gets
        /// "C3" and position 3 (CapacitorInBulk) gets "C2"; reordering one enum requires reordering
        /// the other.
        /// </summary>
        private enum DefaultRefDes : int
        {
            U1 = 0,
            C1 = 1,
            C3 = 2,
            C2 = 3,
        }
        #endregion //Enumerators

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


        /// <summary>
        /// channelNumber is ignored, so every channel shares one layout; any role outside the four
        /// mapped ones, such as Inductor, yields -1.
        /// </summary>
        public override int GetPartPositionByRole(int channelNumber, ElementRoles elementRole)
        {
            int position = -1;
            switch (elementRole)
            {
                case ElementRoles.Controller:
                    position = (int)ElementPositions.Controller;
                    break;
                case ElementRoles.CapacitorInHighFreq:
                    position = (int)ElementPositions.CapacitorInHighFreq;
                    break;
                case ElementRoles.CapacitorInBulk:
                    position = (int)ElementPositions.CapacitorInBulk;
                    break;
                case ElementRoles.CapacitorOutBulk:
                    position = (int)ElementPositions.CapacitorOutBulk;
                    break;
                default:
                    position = -1;
                    break;
            }
            return position;
        }


        public override ElementRoles GetRoleByPartPosition(int position)
        {
            ElementRoles elRole = ElementRoles.RoleNotDefined;
            if (position < 0)
            {
                return elRole;
            }

            // Casting an out-of-range int does not throw in C#; for example 7 becomes an undefined
            // enum value and falls to the default branch, giving RoleNotDefined.
            ElementPositions posElement = (ElementPositions)position;
            switch (posElement)
            {
                case ElementPositions.CapacitorInHighFreq:
                    elRole = ElementRoles.CapacitorInHighFreq;
                    break;
                case ElementPositions.CapacitorOutBulk:
                    elRole = ElementRoles.CapacitorOutBulk;
                    break;
                case ElementPositions.Controller:
                    elRole = ElementRoles.Controller;
                    break;
                case ElementPositions.CapacitorInBulk:
                    elRole = ElementRoles.CapacitorInBulk;
                    break;
                default:
                    elRole = ElementRoles.RoleNotDefined;
                    break;
            }
            return elRole;
        }


        public override string GetDefaultRefDesByPosition(int position)
        {
            // Enum.IsDefined guards the cast, so 4 or -1 returns "NoRefDes" instead of a numeric
            // name.
            if (Enum.IsDefined(typeof(DefaultRefDes), position))
            {
                return ((DefaultRefDes)position).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return "NoRefDes";
        }


        public override Array GetElementPositionsEnumerationArray()
        {
            return Enum.GetValues(typeof(ElementPositions));
        }


        public override bool GetSocketReadOnlyInfoByPosition(int position)
        {
            bool isSocketReadOnly = false;
            // Only position 0 (Controller) is read-only; any other int, including undefined ones
            // such as 9, is reported as editable.
            ElementPositions posEnum = (ElementPositions)position;
            if (posEnum == ElementPositions.Controller)
            {
                isSocketReadOnly = true;
            }
            else
            {
                isSocketReadOnly = false;
            }
            return isSocketReadOnly;
        }

        /// <summary>
        /// Provide socket type.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes socketType;
            // Only the sign is checked, so an unmapped position such as 9 still reports Normal.
            if (position < 0)
            {
                socketType = SocketTypes.NotDefined;
            }
            else
            {
                socketType = SocketTypes.Normal;
            }
            return socketType;
        }
        /// <summary>
        /// No specification is computed here; the call returns success with the internal-inductor
        /// message.
        /// </summary>
        protected override OperationResult CalculateInductorSpecsForInductorSelection(DesignInput theInputSpec, int channelNumber, DesignPreference thePrefs)
        {
            return new OperationResult(true, DesignMessageResource.InternalInductorAvailable);
        }

        protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // A fixed part is built directly instead of being looked up: DCR 0.19, value 0.000001,
            // and both current ratings set to 800.
            Inductor ind = new Inductor();
            ind.DCR = 0.19;
            ind.Value = 0.000001;
            ind.RMSCurrentRating = 800;
            ind.SatCurrentRating = 800;

            // Stored on the requested channel, unlike the capacitor selectors below, which always
            // write channel 0.
            Channels.setSocketComponent(channelNumber, ElementRoles.Inductor, ind);

            return new OperationResult(true, DesignMessageResource.FixedInductorRecommended);
        }

        protected override bool HasInternalInductor
        {
            get { return true; }
        }

        /// <summary>
        /// Provide operation result. 
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput theInputsSpec, int channelNumber, DesignPreference designPreference)
        {
            return new OperationResult(true, DesignMessageResource.InternalCompensationExclusive);
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // The guard consults the role map at channel 0; only while this role has a position is
            // an empty capacitor placed, otherwise a false result with the not-found message is
            // returned.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorInHighFreq) != -1)
            {
                Capacitor cap = new Capacitor();
                // The capacitor is populated from the empty-capacitor element ID with quantity 1,
                // and the result reports it through OpenCapacitorMessage.
                cap.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                cap.Quantity = 1;

                Channels.setSocketComponent(0, ElementRoles.CapacitorInHighFreq, cap);
                return new OperationResult(true, string.Format(CultureInfo.InvariantCulture, DesignMessageResource.OpenCapacitorMessage, "Input High Frequency"));
            }
            return new OperationResult(false, string.Format(CultureInfo.InvariantCulture, DesignMessageResource.CapacitorNotFoundMessage, "Input High Frequency"));
        }

        protected override OperationResult SelectCapacitorOutput(ElementSpecification capSpecification, DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
        {
            // Same pattern as the high-frequency input selector, for the output bulk socket;
            // capSpecification, channelNumber and calculationsForSelection are not consulted.
            if (GetPartPositionByRole(0, ElementRoles.CapacitorOutBulk) != -1)
            {
                Capacitor cap = new Capacitor();
                cap.PopulateFromElementID(EmptyElementGUIDs.EmptyCapacitor);
                cap.Quantity = 1;

                Channels.setSocketComponent(0, ElementRoles.CapacitorOutBulk, cap);
                return new OperationResult(true, String.Format(CultureInfo.InvariantCulture, DesignMessageResource.OpenCapacitorMessage, "Output Bulk"));
            }
            return new OperationResult(false, string.Format(CultureInfo.InvariantCulture, DesignMessageResource.CapacitorNotFoundMessage, "Output Bulk"));
        }
    }
}
