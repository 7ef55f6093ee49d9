/*
 * Describes a two-channel part design built on DesignTPS54295. The constructor replaces the
 * default design inputs. Two parallel enums fix the order of the 24 element positions and their
 * reference designators. The overrides translate between integer positions, per-channel roles,
 * reference designators and socket types. PopulateSocketsInDesignChannels runs every position
 * through GetRoleByPartPosition, builds one socket per position, files it under channel 0 or 1,
 * and then adds empty MOSFET sockets. Decouple adds a fixed power-good resistor selection after
 * the base step, while slow-start selection and the soft-start analysis are replaced by fixed
 * results.
 */
using System;
using System.Diagnostics.CodeAnalysis;


using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
	public class DesignTPS54294: DesignTPS54295
    {
		#region Constructors and initial config
		/// <summary>
		/// This runs after the base constructor, so the schematic name and design inputs set here
		/// overwrite whatever DesignTPS54295 installed.
		/// </summary>
		public DesignTPS54294()
			: base()
        {
            //Notice that base() was called before this point.
			//Most of the required init has been done.

			//Config this object here....
            SchematicName = "TPS54294";

            // The first argument is 2, which matches the two channels filled in below through
            // SetChannel indices 0 and 1; the other values are part defaults passed straight
            // through.
            _DesignSpecDefaults = new DesignInput
            (
                2,
                DesignPriorities.Efficiency,
                ElementTypes.CapPolymerAluminum,
                false,
                true,
                false,
                true,
                0.001,
                true,
                25,
                700000,
                ControllerApplicationTypes.Simple,
                0d
            );

            // The channel 0 and channel 1 defaults are identical except for the first value, which
            // is 2.5 here and 3.3 for the second channel.
            DesignInputChannel ch1 = new DesignInputChannel
            (
                2.5,
                4.5,
                18,
                2,

                0.001,
                4.5,
                0.1,
                0.3,
                10,
                4,
                10,
                45,
                0d
            );
            DesignInputChannel ch2 = new DesignInputChannel
            (
                3.3,
                4.5,
                18,
                2,

                0.001,
                4.5,
                0.1,
                0.3,
                10,
                4,
                10,
                45,
                0d
            );

            // SetChannel can only be called once _DesignSpecDefaults exists; indices 0 and 1 are
            // the same channel numbers that GetPartPositionByRole and
            // PopulateSocketsInDesignChannels use.
            _DesignSpecDefaults.SetChannel(0, ch1);
            _DesignSpecDefaults.SetChannel(1, ch2);
		}
        #endregion Constructors

        #region enum ElementPositions

        /// <summary>
        /// The values are implicit and contiguous from 0: Controller is 0, the channel-0 parts take
        /// 1 to 11, and the channel-1 block takes 12 to 23. Every integer position in this class,
        /// including the loop index in PopulateSocketsInDesignChannels, depends on this order, so
        /// inserting or reordering a member shifts all of them.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum ElementPositions
        {
            Controller,
            CapInputBulk0,
            CapInputHighFreq0,
            CapBoot0,
            Inductor0,
            CapOutputHighFreq0,
            CapOutputBulk0,
            ResDividerOutputTop0,
            CapFeedForward0,
            ResDividerOutputBottom0,
            [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ENABLE")]
            ResENABLEPullUp0,
            ResPowerGood0,

            // Channel 2
            ResPowerGood1,
            [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ENABLE")]
            ResENABLEPullUp1,
            ResDividerOutputTop1,
            CapFeedForward1,
            ResDividerOutputBottom1,
            /// <summary>
            /// CapVBias sits inside the channel-1 block at value 17, yet GetPartPositionByRole maps
            /// it only for channel 0, and PopulateSocketsInDesignChannels files its socket under
            /// channel 0.
            /// </summary>
            CapVBias,
            Inductor1,
            CapBoot1,
            CapOutputBulk1,
            CapOutputHighFreq1,
            CapInputHighFreq1,
            CapInputBulk1
        }

        /// <summary>
        /// This enum must keep the same order and length (24 members) as ElementPositions, because
        /// GetDefaultRefDesByPosition casts a position integer straight to it. For example,
        /// position 17 (CapVBias) yields C23, and position 18 (Inductor1) yields L2.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        [SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
        public enum DefaultRefDes
        {
            U1,     //ElementPositions.Controller
            C1,     //ElementPositions.CapInputBulk0
            C2,     //ElementPositions.CapInputHighFreq0
            C10,    //ElementPositions.CapBoot0
            L1,     //ElementPositions.Inductor0
            C5,     //ElementPositions.CapOutputHighFreq0
            C6,     //ElementPositions.CapOutputBulk0
            R1,     //ElementPositions.ResDividerOutputTop0
            C9,     //ElementPositions.CapFeedForward0
            R2,     //ElementPositions.ResDividerOutputBottom0
            R4,     //ElementPositions.ResENABLEPullUp0
            R8,     //ElementPositions.ResPowerGood0
            R18,    //ElementPositions.ResPowerGood1
            R14,    //ElementPositions.ResENABLEPullUp1
            R11,    //ElementPositions.ResDividerOutputTop1
            C19,    //ElementPositions.CapFeedForward1
            R12,    //ElementPositions.ResDividerOutputBottom1
            C23,    //ElementPositions.CapVBias
            L2,     //ElementPositions.Inductor1
            C20,    //ElementPositions.CapBoot1
            C16,    //ElementPositions.CapOutputBulk1
            C15,    //ElementPositions.CapOutputHighFreq1
            C11,    //ElementPositions.CapInputHighFreq1
            C12     //ElementPositions.CapInputBulk1
        }
        #endregion  //enum ElementPositions

        #region Indexed property accessors
        /// <summary>
        /// Returns the integer ElementPositions value for a role on a channel. It returns -1 when
        /// the channel is neither 0 nor 1, or when the role has no part on that channel. Example:
        /// channel 1 with ElementRoles.Inductor gives Inductor1, which is 18; channel 0 with the
        /// same role gives Inductor0, which is 4.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
        {
            int Pos = -1;
            if (ChannelNum == 0)
            {
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot: Pos = (int)ElementPositions.CapBoot0; break;
                    case ElementRoles.CapacitorInBulk: Pos = (int)ElementPositions.CapInputBulk0; break;
                    case ElementRoles.CapacitorInHighFreq: Pos = (int)ElementPositions.CapInputHighFreq0; break;
                    case ElementRoles.CapacitorOutBulk: Pos = (int)ElementPositions.CapOutputBulk0; break;
                    case ElementRoles.CapacitorOutHighFreq: Pos = (int)ElementPositions.CapOutputHighFreq0; break;
                    // Controller and CapacitorVBias are mapped only on channel 0; asking for
                    // either on channel 1 falls to the default branch there and returns -1.
                    case ElementRoles.Controller: Pos = (int)ElementPositions.Controller; break;
                    case ElementRoles.Inductor: Pos = (int)ElementPositions.Inductor0; break;
                    case ElementRoles.ResistorCompBotDivider: Pos = (int)ElementPositions.ResDividerOutputBottom0; break;
                    case ElementRoles.ResistorCompTopDivider: Pos = (int)ElementPositions.ResDividerOutputTop0; break;
                    case ElementRoles.CapacitorFeedForward: Pos = (int)ElementPositions.CapFeedForward0; break;
                    case ElementRoles.ResistorENABLEPullUp:Pos = (int)ElementPositions.ResENABLEPullUp0; break;
                    case ElementRoles.ResistorPowerGood:Pos = (int)ElementPositions.ResPowerGood0; break;
                    case ElementRoles.CapacitorVBias:Pos = (int)ElementPositions.CapVBias; break;
                    default: Pos = -1; break;
                }
            }
            else if (ChannelNum == 1)
            {
                switch (Role)
                {
                    case ElementRoles.CapacitorBoot: Pos = (int)ElementPositions.CapBoot1; break;
                    case ElementRoles.CapacitorInBulk: Pos = (int)ElementPositions.CapInputBulk1; break;
                    case ElementRoles.CapacitorInHighFreq: Pos = (int)ElementPositions.CapInputHighFreq1; break;
                    case ElementRoles.CapacitorOutBulk: Pos = (int)ElementPositions.CapOutputBulk1; break;
                    case ElementRoles.CapacitorOutHighFreq: Pos = (int)ElementPositions.CapOutputHighFreq1; break;
                    case ElementRoles.Inductor: Pos = (int)ElementPositions.Inductor1; break;
                    case ElementRoles.ResistorCompBotDivider: Pos = (int)ElementPositions.ResDividerOutputBottom1; break;
                    case ElementRoles.ResistorCompTopDivider: Pos = (int)ElementPositions.ResDividerOutputTop1; break;
                    case ElementRoles.CapacitorFeedForward: Pos = (int)ElementPositions.CapFeedForward1; break;
                    case ElementRoles.ResistorENABLEPullUp: Pos = (int)ElementPositions.ResENABLEPullUp1; break;
                    case ElementRoles.ResistorPowerGood: Pos = (int)ElementPositions.ResPowerGood1; break;
                    default: Pos = -1; break;
                }
            }

            return Pos;
        }

        /// <summary>
        /// This is the reverse lookup, and it folds both channels onto one role, so the channel is
        /// lost: position 4 (Inductor0) and position 18 (Inductor1) both return
        /// ElementRoles.Inductor. A negative position returns RoleNotDefined, while a non-negative
        /// value above 23 reaches the default branch and throws BusinessLayerException.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "GetRoleByPartPosition")]
        public override ElementRoles GetRoleByPartPosition(int Pos)
        {
            if (Pos < 0)
            {
                return ElementRoles.RoleNotDefined;
            }

            ElementRoles RetVal = ElementRoles.RoleNotDefined;
            ElementPositions ElePos;

            // The cast accepts any integer without checking it; an undefined value is caught only
            // by the default case of the switch.
            ElePos = (ElementPositions)Pos;
            switch (ElePos)
            {
                case ElementPositions.Controller:
                    RetVal = ElementRoles.Controller;
                    break;

                case ElementPositions.CapBoot0:
                case ElementPositions.CapBoot1:
                    RetVal = ElementRoles.CapacitorBoot;
                    break;

                case ElementPositions.ResPowerGood0:
                case ElementPositions.ResPowerGood1:
                    RetVal = ElementRoles.ResistorPowerGood;
                    break;

                case ElementPositions.CapInputBulk0:
                case ElementPositions.CapInputBulk1:
                    RetVal = ElementRoles.CapacitorInBulk;
                    break;

                case ElementPositions.CapInputHighFreq0:
                case ElementPositions.CapInputHighFreq1:
                    RetVal = ElementRoles.CapacitorInHighFreq;
                    break;

                case ElementPositions.CapOutputBulk0:
                case ElementPositions.CapOutputBulk1:
                    RetVal = ElementRoles.CapacitorOutBulk;
                    break;

                case ElementPositions.CapOutputHighFreq0:
                case ElementPositions.CapOutputHighFreq1:
                    RetVal = ElementRoles.CapacitorOutHighFreq;
                    break;

                case ElementPositions.CapFeedForward0:
                case ElementPositions.CapFeedForward1:
                    RetVal = ElementRoles.CapacitorFeedForward;
                    break;

                case ElementPositions.Inductor0:
                case ElementPositions.Inductor1:
                    RetVal = ElementRoles.Inductor;
                    break;

                case ElementPositions.ResENABLEPullUp0:
                case ElementPositions.ResENABLEPullUp1:
                    RetVal = ElementRoles.ResistorENABLEPullUp;
                    break;

                case ElementPositions.ResDividerOutputBottom0:
                case ElementPositions.ResDividerOutputBottom1:
                    RetVal = ElementRoles.ResistorCompBotDivider;
                    break;

                case ElementPositions.ResDividerOutputTop0:
                case ElementPositions.ResDividerOutputTop1:
                    RetVal = ElementRoles.ResistorCompTopDivider;
                    break;

                case ElementPositions.CapVBias:
                    RetVal = ElementRoles.CapacitorVBias;
                    break;


                // Each position from 0 to 23 has a case above, so only positive integers beyond
                // the enum reach this throw.
                default:
                    throw new BusinessLayerException("DesignTPS54294.GetRoleByPartPosition:  Unknown position.");
            }
            return RetVal;
        }

        /// <summary>
        /// Enum.IsDefined checks the raw integer against the DefaultRefDes values. So 0 gives "U1"
        /// and 23 gives "C12", while -1 or 24 give the fixed string "NoRefDes" instead of throwing.
        /// </summary>
        public override string GetDefaultRefDesByPosition(int Position)
        {
            if (System.Enum.IsDefined(typeof(DefaultRefDes), Position))
            {
                return ((DefaultRefDes)Position).ToString();
            }
            else
            {
                return "NoRefDes";
            }
        }
        #endregion Indexed property accessors

        #region Public methods
        /// <summary>
        /// Returns every ElementPositions value in numeric order. PopulateSocketsInDesignChannels
        /// uses only the array length and treats each index as a position, which works because the
        /// enum runs from 0 with no gaps.
        /// </summary>
        public override Array GetElementPositionsEnumerationArray()
        {
            return System.Enum.GetValues(typeof(ElementPositions));
        }

        /// <summary>
        /// Only the Controller position (0) reports read-only. Any other integer, including
        /// negative or out-of-range values, yields false without validation.
        /// </summary>
        public override bool GetSocketReadOnlyInfoByPosition(int Pos)
        {
            bool RetVal = false;
            ElementPositions ElePos;
            ElePos = (ElementPositions)Pos;
            if (ElePos == ElementPositions.Controller)
            {
                RetVal = true;
            }
            else
            {
                RetVal = false;
            }
            return RetVal;
        }

        /// <summary>
        /// Sorts each position into one of two socket kinds. The 13 resistor, feed-forward, boot
        /// and bias-capacitor positions allow only a label change, while the 11 controller,
        /// inductor and input/output capacitor positions are Normal. Negative positions skip the
        /// switch, and values above 23 hit the default; both give NotDefined.
        /// </summary>
        public override SocketTypes GetSocketTypeByPosition(int position)
        {
            SocketTypes SocketType = SocketTypes.NotDefined;
            if (position >= 0)
            {

                ElementPositions ElePos;
                ElePos = (ElementPositions)position;
                switch (ElePos)
                {
                    case ElementPositions.CapBoot0:
                    case ElementPositions.ResDividerOutputTop0:
                    case ElementPositions.CapFeedForward0:
                    case ElementPositions.ResDividerOutputBottom0:
                    case ElementPositions.ResENABLEPullUp0:
                    case ElementPositions.ResPowerGood0:
                    case ElementPositions.ResPowerGood1:
                    case ElementPositions.ResENABLEPullUp1:
                    case ElementPositions.ResDividerOutputTop1:
                    case ElementPositions.CapFeedForward1:
                    case ElementPositions.ResDividerOutputBottom1:
                    case ElementPositions.CapVBias:
                    case ElementPositions.CapBoot1:
                        {
                            SocketType = SocketTypes.OnlyLabelCanBeChanged;
                            break;
                        }
                    case ElementPositions.CapInputBulk0:
                    case ElementPositions.CapInputHighFreq0:
                    case ElementPositions.Controller:
                    case ElementPositions.Inductor0:
                    case ElementPositions.CapOutputHighFreq0:
                    case ElementPositions.CapOutputBulk0:
                    case ElementPositions.Inductor1:
                    case ElementPositions.CapOutputBulk1:
                    case ElementPositions.CapOutputHighFreq1:
                    case ElementPositions.CapInputHighFreq1:
                    case ElementPositions.CapInputBulk1:
                        {
                            SocketType = SocketTypes.Normal;
                            break;
                        }
                    default:
                        SocketType = SocketTypes.NotDefined;
                        break;
                }
            }
            return SocketType;
        }
        #endregion Public methods

        #region protected methods
        /// <summary>
        /// Builds the channel socket tables. Each position that resolves to a role gets its own
        /// Socket, constructed with that position. The 11 positions suffixed 1 go to channel 1;
        /// everything else, including Controller and CapVBias, goes to channel 0 through the
        /// default branch.
        /// </summary>
        protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
        {
            OperationResult RetVal = new OperationResult();
            ElementRoles ElemRole;
            ElementPositions ElePos;
            Socket sock;

            Array ElePositionsArray = this.GetElementPositionsEnumerationArray();
            for (int i = 0; i < ElePositionsArray.Length; i++)
            {
                // The role chosen here decides which slot of the channel table receives the
                // socket; a position without a role would get no socket at all.
                ElemRole = GetRoleByPartPosition(i);
                ElePos = (ElementPositions)i;

                if (ElemRole != ElementRoles.RoleNotDefined)
                {
                    // A new Socket is created for each position, so no two slots in either channel
                    // are handed the same object.
                    sock = new Socket(i);
                    switch (ElePos)
                    {
                        case ElementPositions.ResPowerGood1:
                        case ElementPositions.ResENABLEPullUp1:
                        case ElementPositions.ResDividerOutputTop1:
                        case ElementPositions.CapFeedForward1:
                        case ElementPositions.ResDividerOutputBottom1:
                        case ElementPositions.Inductor1:
                        case ElementPositions.CapBoot1:
                        case ElementPositions.CapOutputBulk1:
                        case ElementPositions.CapOutputHighFreq1:
                        case ElementPositions.CapInputHighFreq1:
                        case ElementPositions.CapInputBulk1:
                            Channels.setSocket(1, ElemRole, sock);
                            break;

                        default:
                            Channels.setSocket(0, ElemRole, sock);
                            break;
                    }
                }
            }

            // The math guts requires that all sockets exist (cannot be null references) even if no element is
            // associated with the socket.  With PMIC parts, the vast majority of sockets are not used because the
            // controller includes a lot of devices that are external on a buck controller.
            // To create socket for elements not otherwise loaded and set channel element to null.


            sock = new Socket();
            // Position -1 lies outside the 0 to 23 range, so these sockets match no
            // ElementPositions entry. A fresh Socket is created before each of the four calls, so
            // the high-side and low-side slots of both channels each hold a distinct object.
            sock.Position = -1;
            Channels.setSocket(0, ElementRoles.MosFETHighSide, sock);
            sock = new Socket();
            sock.Position = -1;
            Channels.setSocket(1, ElementRoles.MosFETHighSide, sock);

            sock = new Socket();
            sock.Position = -1;
            Channels.setSocket(0, ElementRoles.MosFETLowSide, sock);
            sock = new Socket();
            sock.Position = -1;
            Channels.setSocket(1, ElementRoles.MosFETLowSide, sock);
            
            RetVal.Success = true;
            return RetVal;
        }

        /// <summary>
        /// Runs the base decoupling for the channel, then selects a virtual power-good resistor on
        /// the same channel using 100000.0, .1 and a one-percent tolerance specification.
        /// </summary>
        protected override OperationResult Decouple(int channelNum)
        {
            OperationResult RetVal = new OperationResult(true, "");
            base.Decouple(channelNum);
            OperationResult TempOR = SelectVirtualResistorForRole
            (
                channelNum,
                ElementRoles.ResistorPowerGood,
                100000.0,
                .1,
                ToleranceSpecifications.OnePercent
            );
            // Only the user message from the resistor selection is appended. The returned result
            // started as success with an empty message, and the base call's returned result is not
            // merged into it.
            RetVal.AddToUserMessage(TempOR.UserMessage);
            return RetVal;
        }
        /// <summary>
        /// No slow-start part is selected for any channel; the result is success and carries the
        /// message that a slow-start capacitor is unavailable, and channelNumber is not read.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            OperationResult RetVal = new OperationResult(true, DesignMessageResource.SlowStartCapacitorUnavailable);
            return RetVal;
        }
        /// <summary>
        /// Returns the fixed value 0.001 whatever the design inputs or selected parts are, instead
        /// of deriving it from them.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            double RetVal = 0.001;
            return RetVal;
        }
        #endregion protected methods

    }//class DesignTPS54294 : DesignTPS54295

}//namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
