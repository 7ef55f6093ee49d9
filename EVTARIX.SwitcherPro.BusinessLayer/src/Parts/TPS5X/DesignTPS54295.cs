/*
 * Defines a two-channel buck regulator design: it sets the schematic, the gate-drive limits and a
 * default two-channel specification, maps between schematic positions, per-channel roles and
 * default reference designators, and picks or computes each component. The nested ElementPositions
 * enum is the shared index space: its numbers feed the role, reference-designator and socket-type
 * lookups, and DefaultRefDes reuses the same numbers so a position casts straight to its
 * designator. PopulateSocketsInDesignChannels walks every position, makes one socket per position
 * and files it under channel 0 or 1, then adds unplaced switch sockets for both channels. The
 * selection and calculation overrides then fill those sockets' targets or parts, reading
 * per-channel values from _DesignSpecToUse. The constructor runs Init so the defaults exist before
 * any of this.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

#endregion

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
	[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "TPS")]
	public class DesignTPS54295 : DesignBuck
	{
		/// <summary>
		/// Runs Init at once, so the gate behaviours, schematic, divider defaults and default spec
		/// are set before any base-class step reads them.
		/// </summary>
		public DesignTPS54295()
		{
			Init();
		}

		/// <summary>
		/// Matches the two channels built in Init and the two channel branches in
		/// GetPartPositionByRole.
		/// </summary>
		protected override int GetDefualtNumberOfChannels()
		{
			return 2;
		}

		/// <summary>
		/// Public, so calling it again rebuilds every default from scratch: new gate behaviours, a
		/// reloaded schematic and a fresh _DesignSpecDefaults with both channels.
		/// </summary>
		public void Init()
		{
			// High and low side get separate clamped behaviours that differ only in their second
			// argument (4.9 against 5.5).
			GateVoltageBehaviorHighSide = new GateVoltageClamped(0.0, 4.9, 0.0, 1.0);
			GateVoltageBehaviorLowSide = new GateVoltageClamped(0.0, 5.5, 0.0, 1.0);
			SchematicName = "TPS54295";
			LoadSchematicXamlFile();
			// No top divider default is kept, because CalculateSpecForCompensationSelection
			// derives the top resistor from the bottom default and Vout.
			ResistorDividerTopValueDefault = null;
			// Must stay non-null: CalculateSpecForCompensationSelection casts it to double, and
			// casting a null nullable throws InvalidOperationException.
			ResistorDividerBotValueDefault = 22100;

			// Both channels share the 18 V input and differ only in output voltage, 2.5 V on
			// channel 0 and 3.3 V on channel 1.
			double vin = 18.0;
			double vout1 = 2.5;
			double vout2 = 3.3;
			// The leading 2 gives the channel count, so SetChannel below can fill indices 0 and 1.
			_DesignSpecDefaults = new DesignInput(2, DesignPriorities.Efficiency, ElementTypes.CapPolymerAluminum, false, true, false, true,0.000315,
												  true, 25, 700e3, ControllerApplicationTypes.Simple,0.0);
			var inputChannelSpec1 = new DesignInputChannel(vout1, 4.5, vin, 2.0, 1e-3, 4.5, 0.1, 0.3, 10, 4, 10, 45,0.0);
			var inputChannelSpec2 = new DesignInputChannel(vout2, 4.5, vin, 2.0, 1e-3, 4.5, 0.1, 0.3, 10, 4, 10, 45,0.0);
			// Channel index 0 takes the 2.5 V spec and index 1 the 3.3 V spec; GetChannel in the
			// selection methods reads them back by the same index.
			_DesignSpecDefaults.SetChannel(0, inputChannelSpec1);
			_DesignSpecDefaults.SetChannel(1, inputChannelSpec2);
		}

		#region ChannelPositions

		/// <summary>
		/// Values run 0 to 23 with no gaps, so a loop from 0 to the enum length visits each one;
		/// the integer values are the socket positions, so appending keeps existing numbers but
		/// reordering changes them.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public enum ElementPositions
		{
			Controller = 0,
			CapInputBulk0,
			CapInputHighFreq0,
			CapBoot0,
			Inductor0,
			CapOutputHighFreq0,
			CapOutputBulk0,
			ResDividerOutputTop0,
			CapFeedForward0,
			ResDividerOutputBottom0,
			[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="ENABLE")]
			ResENABLEPullUp0,
			CapSlowStart0,
			CapSlowStart1,
			[SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="ENABLE")]			
			ResENABLEPullUp1,
			ResDividerOutputTop1,
			CapFeedForward1,
			ResDividerOutputBottom1,
            /// <summary>
            /// CapVBias has one position only and no channel suffix; GetPartPositionByRole maps it
            /// only for channel 0, and PopulateSocketsInDesignChannels files it under channel 0.
            /// </summary>
            CapVBias,
            Inductor1,
            CapBoot1,
            CapOutputBulk1,
            CapOutputHighFreq1,
            CapInputHighFreq1,
            CapInputBulk1
		};
		#endregion

		#region DefaultRefDes

		/// <summary>
		/// Each member takes the integer value of its ElementPositions member, so casting a
		/// position to this enum yields its designator; for example position 3, CapBoot0, gives
		/// C10.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		[SuppressMessage("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames")]
		public enum DefaultRefDes
		{
			U1 = ElementPositions.Controller,
			C1 = ElementPositions.CapInputBulk0,
			C2 = ElementPositions.CapInputHighFreq0,
			C10 = ElementPositions.CapBoot0,
			L1 = ElementPositions.Inductor0,
			C5 = ElementPositions.CapOutputHighFreq0,
			C6 = ElementPositions.CapOutputBulk0,
			R1 = ElementPositions.ResDividerOutputTop0,
			C9 = ElementPositions.CapFeedForward0,
			R2 = ElementPositions.ResDividerOutputBottom0,
			R4 = ElementPositions.ResENABLEPullUp0,
			C8 = ElementPositions.CapSlowStart0,
			C18 = ElementPositions.CapSlowStart1,
			R14 = ElementPositions.ResENABLEPullUp1,
			R11 = ElementPositions.ResDividerOutputTop1,
			C19 = ElementPositions.CapFeedForward1,
			R12 = ElementPositions.ResDividerOutputBottom1,
			C23 = ElementPositions.CapVBias,
			L2 = ElementPositions.Inductor1,
			C20 = ElementPositions.CapBoot1,
			C16 = ElementPositions.CapOutputBulk1,
			C15 = ElementPositions.CapOutputHighFreq1,
			C11 = ElementPositions.CapInputHighFreq1,
			C12 = ElementPositions.CapInputBulk1
		};

		#endregion

		/// <summary>
		/// Inverse of GetRoleByPartPosition for a given channel; returns -1 when the channel is
		/// neither 0 nor 1 or the role has no position on that channel.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override int GetPartPositionByRole(int ChannelNum, ElementRoles Role)
		{
			int retVal = -1;
			if (ChannelNum == 0)
			{
				switch (Role)
				{
					case ElementRoles.Controller:
						retVal = (int)ElementPositions.Controller;
						break;
					case ElementRoles.CapacitorBoot:
						retVal = (int)ElementPositions.CapBoot0;
						break;
					case ElementRoles.CapacitorInBulk:
						retVal = (int)ElementPositions.CapInputBulk0;
						break;
					case ElementRoles.CapacitorInHighFreq:
						retVal = (int)ElementPositions.CapInputHighFreq0;
						break;
					case ElementRoles.CapacitorOutBulk:
						retVal = (int)ElementPositions.CapOutputBulk0;
						break;
					case ElementRoles.CapacitorOutHighFreq:
						retVal = (int)ElementPositions.CapOutputHighFreq0;
						break;
					case ElementRoles.Inductor:
						retVal = (int)ElementPositions.Inductor0;
						break;
					case ElementRoles.ResistorCompBotDivider:
						retVal = (int)ElementPositions.ResDividerOutputBottom0;
						break;
					case ElementRoles.ResistorCompTopDivider:
						retVal = (int)ElementPositions.ResDividerOutputTop0;
						break;
                    case ElementRoles.ResistorENABLEPullUp:
                        retVal = (int)ElementPositions.ResENABLEPullUp0;
                        break;
					case ElementRoles.CapacitorSlowStart:
						retVal = (int)ElementPositions.CapSlowStart0;
						break;
					case ElementRoles.CapacitorFeedForward:
						retVal = (int)ElementPositions.CapFeedForward0;
						break;
					case ElementRoles.CapacitorVBias:
						retVal = (int)ElementPositions.CapVBias;
						break;
					default:
						retVal = -1;
						break;
				}
			}
            else if (ChannelNum == 1)
			{
				// Channel 1 has no Controller or CapacitorVBias case, so both fall to -1 here;
				// those parts exist only once and belong to channel 0.
				switch (Role)
				{
					case ElementRoles.Inductor:
						retVal = (int)ElementPositions.Inductor1;
						break;
					case ElementRoles.CapacitorBoot:
						retVal = (int)ElementPositions.CapBoot1;
						break;
					case ElementRoles.CapacitorInBulk:
						retVal = (int)ElementPositions.CapInputBulk1;
						break;
					case ElementRoles.CapacitorInHighFreq:
						retVal = (int)ElementPositions.CapInputHighFreq1;
						break;
					case ElementRoles.CapacitorOutBulk:
						retVal = (int)ElementPositions.CapOutputBulk1;
						break;
					case ElementRoles.CapacitorOutHighFreq:
						retVal = (int)ElementPositions.CapOutputHighFreq1;
						break;
					case ElementRoles.ResistorCompTopDivider:
						retVal = (int)ElementPositions.ResDividerOutputTop1;
						break;
					case ElementRoles.ResistorCompBotDivider:
						retVal = (int)ElementPositions.ResDividerOutputBottom1;
						break;
					case ElementRoles.ResistorENABLEPullUp:
						retVal = (int)ElementPositions.ResENABLEPullUp1;
						break;
					case ElementRoles.CapacitorSlowStart:
						retVal = (int)ElementPositions.CapSlowStart1;
						break;
					case ElementRoles.CapacitorFeedForward:
						retVal = (int)ElementPositions.CapFeedForward1;
						break;
					default:
						retVal = -1;
						break;
				}

			}
			// -1 is the same "no position" marker given to the MOSFET sockets in
			// PopulateSocketsInDesignChannels.
			return retVal;
		}


		/// <summary>
		/// Two-step check: negative numbers return RoleNotDefined, while a non-negative number
		/// outside the enum reaches the default branch and throws.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId="GetRoleByPartPosition")]
		public override ElementRoles GetRoleByPartPosition(int position)
		{
			if (position < 0) return ElementRoles.RoleNotDefined;
			var pos = (ElementPositions)position;
			var role = ElementRoles.RoleNotDefined;

			switch (pos)
			{
				case ElementPositions.Controller:
					role = ElementRoles.Controller;
					break;
				// Paired positions from both channels share one role, so the channel is lost here;
				// PopulateSocketsInDesignChannels recovers it from the position itself.
				case ElementPositions.CapBoot0:
				case ElementPositions.CapBoot1:
					role = ElementRoles.CapacitorBoot;
					break;
				case ElementPositions.CapSlowStart0:
				case ElementPositions.CapSlowStart1:  
					role = ElementRoles.CapacitorSlowStart;
					break;
				case ElementPositions.CapInputBulk0:
				case ElementPositions.CapInputBulk1:
					role = ElementRoles.CapacitorInBulk;
					break;
				case ElementPositions.CapInputHighFreq0:
				case ElementPositions.CapInputHighFreq1:
					role = ElementRoles.CapacitorInHighFreq;
					break;
				case ElementPositions.CapOutputBulk0:
				case ElementPositions.CapOutputBulk1:
					role = ElementRoles.CapacitorOutBulk;
					break;
				case ElementPositions.CapOutputHighFreq0:
				case ElementPositions.CapOutputHighFreq1:
					role = ElementRoles.CapacitorOutHighFreq;
					break;
				case ElementPositions.CapFeedForward0:
				case ElementPositions.CapFeedForward1:
					role = ElementRoles.CapacitorFeedForward;
					break;
				case ElementPositions.Inductor0:
				case ElementPositions.Inductor1:
					role = ElementRoles.Inductor;
					break;
				case ElementPositions.ResENABLEPullUp0:
				case ElementPositions.ResENABLEPullUp1:
					role = ElementRoles.ResistorENABLEPullUp;
					break;
				case ElementPositions.ResDividerOutputBottom0:
				case ElementPositions.ResDividerOutputBottom1:
					role = ElementRoles.ResistorCompBotDivider;
					break;
				case ElementPositions.ResDividerOutputTop0:
				case ElementPositions.ResDividerOutputTop1:
					role = ElementRoles.ResistorCompTopDivider;
					break;
                case ElementPositions.CapVBias:
                    role = ElementRoles.CapacitorVBias;
                    break;
                
               // Every one of the 24 positions has a case above, so the loop in
               // PopulateSocketsInDesignChannels never reaches this throw; a position added to the
               // enum without a case here will.
               default:
					throw new BusinessLayerException("DesignTPS54295.GetRoleByPartPosition:  Unknown position.");
			}
			return role;
		}


		public override string GetDefaultRefDesByPosition(int Position)
		{
			// IsDefined guards the cast, so a number with no designator, for example 24 or -1,
			// yields "NoRefDes" rather than a bare number string.
			if (Enum.IsDefined(typeof(DefaultRefDes), Position))
				return ((DefaultRefDes)Position).ToString();
			
			return ("NoRefDes");

		}

		/// <summary>
		/// The array's Length (24) bounds the position loop in PopulateSocketsInDesignChannels.
		/// </summary>
		public override Array GetElementPositionsEnumerationArray()
		{
			return Enum.GetValues(typeof(ElementPositions));
		}

		//Determine if the label and ref designator can be modified by user on UI
		public override Boolean  GetSocketReadOnlyInfoByPosition(Int32 Pos)
		{
			// Only the controller position returns true; any other number, including one outside
			// the enum, returns false, because the cast never fails.
			bool bRetVal = false;

			ElementPositions ePos = (ElementPositions)Pos;

            
			if (ePos == ElementPositions.Controller)
			{
				bRetVal = true;
			}
			else
				bRetVal = false;

			return bRetVal;

		}

		/// <summary>
		/// Negative positions skip the switch and return NotDefined; positions past the enum reach
		/// the default branch and also return NotDefined.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		public override SocketTypes GetSocketTypeByPosition(int position)
		{
			var retVal = SocketTypes.NotDefined;
			if (position >= 0)
			{
				var pos = (ElementPositions)position;

				switch (pos)
				{
					// Boot, divider, feed-forward, pull-up, slow-start and bias positions allow
					// only a label change; the controller, inductors and input and output
					// capacitors are Normal.
					case ElementPositions.CapBoot0:
					case ElementPositions.ResDividerOutputTop0:
					case ElementPositions.CapFeedForward0:
					case ElementPositions.ResDividerOutputBottom0:
					case ElementPositions.ResENABLEPullUp0:
					case ElementPositions.CapSlowStart0:
					case ElementPositions.CapSlowStart1:
					case ElementPositions.ResENABLEPullUp1:
					case ElementPositions.ResDividerOutputTop1:
					case ElementPositions.CapFeedForward1:
					case ElementPositions.ResDividerOutputBottom1:					
					case ElementPositions.CapVBias:
					case ElementPositions.CapBoot1:
						retVal = SocketTypes.OnlyLabelCanBeChanged;
						break;
					case ElementPositions.Controller:
					case ElementPositions.CapInputBulk0:
					case ElementPositions.CapInputHighFreq0:
					case ElementPositions.Inductor0:
					case ElementPositions.CapOutputHighFreq0:
					case ElementPositions.CapOutputBulk0:
					case ElementPositions.Inductor1:					
					case ElementPositions.CapOutputBulk1:
					case ElementPositions.CapOutputHighFreq1:
					case ElementPositions.CapInputHighFreq1:
					case ElementPositions.CapInputBulk1:
						retVal = SocketTypes.Normal;
						break;
					default:
						retVal = SocketTypes.NotDefined;
						break;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Socket positions match the enum values, and the channel is chosen by position because
		/// GetRoleByPartPosition gives both channels the same role.
		/// </summary>
		protected override OperationResult PopulateSocketsInDesignChannels(Controller Controller)
		{
			var retVal = new OperationResult();
			Array ElementPositionArray = GetElementPositionsEnumerationArray();
			for (int i = 0; i < ElementPositionArray.Length; i++)
			{

				// The loop index is used directly as the position, which works because the enum
				// values run 0..Length-1 with no gaps.
				ElementRoles role = GetRoleByPartPosition(i);

                ElementPositions thePosition = (ElementPositions)(i);

				if (role != ElementRoles.RoleNotDefined)
				{
					var sock = new Socket(i);

                    // Only the channel-1 positions are listed; the default branch sends the
                    // controller, CapVBias and every channel-0 part to channel 0.
                    switch (thePosition)
                    {
                        case ElementPositions.CapSlowStart1:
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
                            Channels.setSocket(1, role, sock);
                            break;
                        default:
                            Channels.setSocket(0, role, sock);
                            break;
                    }
				}
			}
			// The switch sockets get position -1 because they have no schematic place; a separate
			// Socket is made for each channel so the two channels never hold the same object.
			var theHighSideSocket = new Socket();
			theHighSideSocket.Position = -1;
			Channels.setSocket(0, ElementRoles.MosFETHighSide, theHighSideSocket);
			theHighSideSocket = new Socket();
			theHighSideSocket.Position = -1;
			Channels.setSocket(1, ElementRoles.MosFETHighSide, theHighSideSocket);

			var theLowSideSocket = new Socket();
			theLowSideSocket.Position = -1;
			Channels.setSocket(0, ElementRoles.MosFETLowSide, theLowSideSocket);
			theLowSideSocket = new Socket();
			theLowSideSocket.Position = -1;
			Channels.setSocket(1, ElementRoles.MosFETLowSide, theLowSideSocket);


			retVal.Success = true;
			return retVal;
		}

		#region setup functions

		/// <summary>
		/// These four overrides are fixed flags: loop calculations are skipped, measured loop data
		/// is hidden, and duty cycle and minimum on-time are left out of the analysis.
		/// </summary>
		public override bool SkipLoopCalculations()
		{
			return true;
		}

		public override bool DisplayLoopMeasuredData()
		{
			return false;
		}

		public override bool ShowDutyCycleValueInAnalysis()
		{
			return false;
		}

		public override bool ShowOnTimeMinValueInAnalysis()
		{
			return false;
		}
	
		/// <summary>
		/// Requests fixed virtual values for one channel: 1 µF 16 V bias capacitor, 0.1 µF 50 V
		/// boot capacitor and a 10 kΩ 0.1 W pull-up. The sub-results' Success flags are not
		/// checked; only their messages are collected, so the returned result stays successful.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		protected override OperationResult Decouple(int channelNum)
		{
			var result = new OperationResult(true, "");

			// Bias capacitor
			OperationResult thisOR1 = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorVBias, 1e-06, 16.0, ToleranceSpecifications.TenPercent);
			result.AddToUserMessage(thisOR1.UserMessage);

			// Boot capacitor
			thisOR1 = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorBoot, 0.1e-06, 50.0, ToleranceSpecifications.TenPercent);
			result.AddToUserMessage(thisOR1.UserMessage);
			
			// Enable pull up resistor
			thisOR1 = SelectVirtualResistorForRole(channelNum, ElementRoles.ResistorENABLEPullUp, 10000, 0.1, ToleranceSpecifications.OnePercent);
			result.AddToUserMessage(thisOR1.UserMessage);

			// Vout comes from _DesignSpecToUse, not from an argument, so the spec in use must
			// already hold this channel.
			DesignInput inputSpec = _DesignSpecToUse;
			DesignInputChannel channelSpec = inputSpec.GetChannel(channelNum);
				
			// At or above 1.8 V the feed-forward target is 22 pF; below it a far smaller value is
			// requested in its place, so the role is filled in both branches.
			if (channelSpec.Vout >= 1.8)
            {
			    // Vff Capacitor
			    thisOR1 = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorFeedForward, 0.022e-09, 25.0, ToleranceSpecifications.TenPercent);
			    result.AddToUserMessage(thisOR1.UserMessage); 
            }
            else
            {
				// Vff Capacitor
				thisOR1 = SelectVirtualCapacitorForRole(channelNum, ElementRoles.CapacitorFeedForward, 1e-17, 25.0, ToleranceSpecifications.TenPercent);
				result.AddToUserMessage(thisOR1.UserMessage);
            }
			return result;
		}

		/// <summary>
		/// The bottom resistor target is the nearest standard value to the 22100 Ω default; the top
		/// is then solved as Rtop = Rbot × (Vout / 0.765 − 1).
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="1#")]
		protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpecifications, int channelNumber, DesignPreference thePrefs)
		{

			Socket thisSocket = Channels.getSocket(channelNumber , ElementRoles.ResistorCompBotDivider);
			// A missing bottom socket is skipped without failing the method, unlike a missing top
			// socket below.
			if (thisSocket != null)
			{
				thisSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor((double)ResistorDividerBotValueDefault,
									StandardValueOptions.FindClosest);

				thisSocket.Target.WattageMax = 0.0625;
				thisSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
			}

			DesignInput inputSpec = _DesignSpecToUse;
			DesignInputChannel channelSpec = inputSpec.GetChannel(channelNumber);
			double vout = channelSpec.Vout;

			// NaN or infinite Vout returns early, before any top-resistor target is written.
			if (double.IsNaN(vout) || double.IsInfinity(vout))
			{
				return new OperationResult(false, "Top divider calculation failed: Vout not a valid number.");
			}

			// The unrounded 22100 is used here, not the standard value chosen above. Example: Vout
			// 2.5 gives 22100 × (3.268 − 1) ≈ 50123 Ω; Vout 3.3 gives 22100 × 3.3137 ≈ 73232 Ω,
			// each then rounded to the closest standard value.
			double rSlected = (double)ResistorDividerBotValueDefault;
			double tmp = rSlected * ((vout / (double)0.765) - 1);
			Socket resistorTopDividerSocket = Channels.getSocket(channelNumber , ElementRoles.ResistorCompTopDivider);
							
			if (resistorTopDividerSocket != null)
			{
				resistorTopDividerSocket.Target.ValueMax = DesignCalculations.FindStandardValueResistor(tmp, StandardValueOptions.FindClosest);
				resistorTopDividerSocket.Target.WattageMax = 0.0625;
				resistorTopDividerSocket.Target.Tolerance = ToleranceSpecifications.OnePercent;
			}
			else
			{
				return new OperationResult(false, "Top divider calculation failed: resistorTopDividerSocket is null");
			}
			
			return new OperationResult(true, "Top and bottom divider calculated successfully");
		}

		/// <summary>
		/// Picks a fixed inductor part by the channel's Vout band: up to 1.8 V, above 1.8 up to 3.3
		/// V, and above 3.3 V. The defaults of 2.5 V and 3.3 V both fall in the middle band.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="1#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="2#")]
		protected override OperationResult SelectInductor(DesignInput theInputSpec, int channelNumber, DesignCalculations calculationsForSelection)
		{
			DesignInput inputSpec = _DesignSpecToUse;
			DesignInputChannel channelSpec = inputSpec.GetChannel(channelNumber);
			double Vout = channelSpec.Vout;

			if (Vout <= 1.8)
			{
				return SetInductorSocket("CLF7045T-1R5N", channelNumber, ElementRoles.Inductor);
			}
			else if (Vout > 1.8 && Vout <= 3.3)
			{
				return SetInductorSocket("CLF7045T-2R2N", channelNumber, ElementRoles.Inductor);
			}
			else
			{
				return SetInductorSocket("CLF7045T-3R3N", channelNumber, ElementRoles.Inductor);
			}
		}

		/// <summary>
		/// Fills the input bulk role on both channel 0 and channel 1 with the same part. The
		/// &amp;&amp; short-circuits, so if channel 0 fails, channel 1 is never set and the failure
		/// message is returned.
		/// </summary>
		protected override OperationResult SelectCapacitorInputBulk(DesignInput theInputSpec, DesignCalculations CalculationsForSelection)
		{
			// Input Bulk
			int bulkRole = 0;
			if (SetCapacitorSocket("C3225X5R1E106M", bulkRole, ElementRoles.CapacitorInBulk).Success && SetCapacitorSocket("C3225X5R1E106M", bulkRole + 1, ElementRoles.CapacitorInBulk).Success)
			{
				return new OperationResult(true, "Input Bulk Capacitor Selected");
			}
			else
			{
				return new OperationResult(false, "Failed to Set Input Bulk Capacitor");
			}
		}

		/// <summary>
		/// Every channel gets the same input high-frequency part, whatever its voltages.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="1#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="2#")]
		protected override OperationResult SelectCapacitorInputHighFreq(DesignInput designInput, int channelNum, DesignCalculations calculationsForSelection)
		{
			// Input High Freqency
			return SetCapacitorSocket("C1608JB1H104K", channelNum, ElementRoles.CapacitorInHighFreq);
		}

		/// <summary>
		/// Chooses between two fixed output bulk parts at 5.0 V: below it the first, at or above it
		/// the second. Both calls pass the same trailing argument 2.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="3#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="2#")]
		protected override OperationResult SelectCapacitorOutput(ElementSpecification capacitorSpecs, DesignInput theInputSpec, int channelNum, DesignCalculations calculationsForSelection)
		{
			DesignInput inputSpec = _DesignSpecToUse;
			DesignInputChannel channelSpec = inputSpec.GetChannel(channelNum);

			if (channelSpec.Vout < 5.0)
			{
				return SetCapacitorSocket("C3216X5R0J226K", channelNum, ElementRoles.CapacitorOutBulk, 2);
			}
			else
			{
				return SetCapacitorSocket("C3225X7R1C226M", channelNum, ElementRoles.CapacitorOutBulk, 2);
			}
		}

		/// <summary>
		/// Computes the slow-start capacitor as C = I × t / Vref with a fixed 8 µA charging current
		/// and fills that socket's target; a Vref of zero or less returns failure with the value in
		/// the message.
		/// </summary>
		[SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId="0#")]
		[SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId="System.String.Format(System.String,System.Object)")]
		[SuppressMessage("Microsoft.Usage", "CA2241:Provide correct arguments to formatting methods")]
		protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
		{
			var retVal = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);
			
			if (_Controller.Vref > 0)
			{
				// Time to reach regulation (and ends the soft-start process), convert to seconds
				double slowStartTime = _DesignSpecDefaults.SoftStartTime; // API Default
				
				// User input is taken as microseconds and divided by 1e6 to get seconds; otherwise
				// a positive value in the spec in use replaces the default.
				if (_DesignSpecUserInput.SoftStartTime > 0 && _DesignSpecUserInput.SoftStartTime != null)
				{
					slowStartTime = ((double)_DesignSpecUserInput.SoftStartTime) / 1e6;
				}
				else
				{
					if (_DesignSpecToUse.SoftStartTime > 0)
					{
						slowStartTime = _DesignSpecToUse.SoftStartTime;
					}
				}

				Socket socketSoftStartCap = Channels.getSocket(channelNumber , ElementRoles.CapacitorSlowStart);
				if (socketSoftStartCap != null)
				{
					// Units are rescaled so the product comes out in nF: microamps × milliseconds
					// / volts. Example: 2 ms and Vref 0.8 V give 8 × 2 / 0.8 = 20, then × 1e-9 =
					// 20 nF before rounding to a standard value.
					double iref = 8.0e-06; // slow-start A/D charging current amount
					iref *= 1000000.0;     // convert to microAmps
					slowStartTime *= 1000; // convert to milliseconds
					double csstval = (iref * slowStartTime) / _Controller.Vref;
					csstval *= 1e-9;    // convert to niceReal format
					
					// Calculate Complete
					socketSoftStartCap.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(csstval, StandardValueOptions.FindClosest);
					// A 12 V rating and 20 % tolerance are set, and IsNeeded marks the socket as
					// required.
					socketSoftStartCap.Target.VoltageRatingTarget = 12;
					socketSoftStartCap.Target.Tolerance = ToleranceSpecifications.TwentyPercent;
					socketSoftStartCap.Target.IsNeeded = true;

					retVal.Success = true;
					retVal.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
				}
				else
				{
					// Calculate Failed
					retVal.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
				}
			}
			else
			{
				// Calculate Failed
				retVal.AddToUserMessage(DesignMessageResource.SlowStartCalculationsFailed);
				retVal.AddToUserMessage(String.Format("  Controller.Vref = {0}", _Controller.Vref));
			}

			return retVal;
		}

		/// <summary>
		/// Reverses the slow-start formula for the capacitor actually placed: t = C × Vref / I,
		/// returned in seconds. It reads only channel 0's slow-start socket and returns NaN if that
		/// socket has no capacitor.
		/// </summary>
		protected override double AnalysisCalculateSoftStartNom()
		{
			double ssNom = 0.0;
			const double IB_ss_nom = 8.0;
			double vrefVal = _Controller.Vref;

			if (IB_ss_nom == 0)
			{
				ssNom = double.NaN;
				return ssNom;
			}

			var thisCap = (Capacitor)(Channels.getSocketComponent(0, ElementRoles.CapacitorSlowStart));			
			if (thisCap == null)
			{
				ssNom = double.NaN;
				return ssNom;
			}
			
			// Capacitance in nF times volts over microamps gives milliseconds. Example: 20 nF and
			// Vref 0.8 V give 20 × 0.8 / 8 = 2 ms, so 0.002 s is returned.
			double cssTypical = (thisCap.Value) / 1e-9;
			double css_calc = (cssTypical * vrefVal) / IB_ss_nom;

			ssNom = css_calc * 1e-3;
			return ssNom;
		}

		#endregion

	}
}
