/*
 * Checks whether a proposed part can go into a socket of a switching-regulator channel, and
 * carries out part and compensation changes on the design. ValidatePartChangeRequest finds the
 * channel, role and socket from a schematic position and branches on the role. Capacitors, diodes
 * and inductors are checked there, while both MOSFET roles are handed to
 * ValidatePartChangeRequestMosFET. The inductor and single-channel MOSFET checks place the
 * candidate in the socket and rerun Update_Basic_Design_Calculations, so the design keeps the
 * candidate after validation. The ChangeComponent overloads and UpdateCompensation write the
 * design and can save through SaveUpdateDesignElementsInDesignElementXRefTable.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    using System;
    using MelviDor.DesignReport;
    using MelviDor.PartsLibrary;
    using MelviDor.PartsLibrary.Elements;
    using EVTARIX.SwitcherPro.BusinessLayer;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.BusinessLayer.Engine;
    using EVTARIX.SwitcherPro.DataSets;
    using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
    using System.Globalization;
    using MelviDor.ModelLibrary;

    public partial class Design : Object
    {
        #region Public Methods

        #region Component Selection


        /// <summary>
        /// input a FET and get back its compatibility with the given socket
        /// </summary>
        /// <param name="ChannelNum">The channel that contains the socket.</param>
        /// <param name="Role">The socket within the cahnnel.</param>
        /// <param name="TempFET">The FET to validate</param>
        /// <returns>A validation result</returns>
        protected ValidationResult ValidatePartChangeRequestMosFET(int ChannelNum, ElementRoles Role, MosFET TempFET)
        {
            // Holds the running verdict. Later checks either replace it with a new
            // ValidationResult or append lines to its MessageText and raise its icon.
            ValidationResult Result;
            string sMess = "";
            // After the role test further down, this holds the socket at the role being changed:
            // the low-side socket for a low-side request, otherwise the high-side socket.
            Socket locSocOther;

            // check for multiple channels
            if (TempFET.NumChannels > 1)
            {
                // The socket being changed supplies the voltage target. The high-side socket
                // supplies the current and junction-temperature figures for both roles, since one
                // multi-channel part fills both positions.
                Socket TemplocSocThis = this.Channels.getSocket(ChannelNum, Role);
                Socket TemplocSocHigh = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);

                // Reads the part now in the high-side socket. Its NType is the reference for the
                // N/P type check below.
                MosFET loc_MOS_HIGH = ((MosFET)this.Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide));

                // A low-side request is refused outright when the controller reports an internal
                // high side, because a multi-channel part has no second position to fill there.
                // The -1 passed as the quantity matches the other refusals.
                if (Role == ElementRoles.MosFETLowSide & this._Controller.MosFETInternalHighSide)
                {
                    return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "It is not recommended to use a multi-channel device for this design.", "Multi-Channel FET not recommended", ValidationResult.IconType.error, -1);
                }
                // This is the starting verdict for a multi-channel part: the change is allowed
                // with a dialog and a recommended quantity of 1. The quantity is 1 because one
                // package covers both the upper and lower positions.
                Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This Multi-Channel FET will be used in the lower and upper FET positions.", "Multi-Channel FET change", ValidationResult.IconType.none, 1);
                TempFET.Quantity = 1;

                // The candidate must match the high-side part's channel type. This result is
                // assigned but not returned here, so the checks below still run and can replace or
                // extend it.
                if (loc_MOS_HIGH.NType != TempFET.NType)
                {
                    if (loc_MOS_HIGH.NType)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This Multi-Channel MOSFET will not work in this position because it's a P-type and the socket requires a N-type", "Error:", ValidationResult.IconType.error, -1);
                    }
                    else
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This Multi-Channel MOSFET will not work in this position because it's a N-type and the socket requires a P-type", "Error:", ValidationResult.IconType.error, -1);
                    }
                }

                loc_MOS_HIGH = TempFET;
                OperationResult Result2;
                // Reruns the channel's basic design calculations with both flags false. On failure
                // the calculation's own user message is appended below the fixed text, and that
                // result is returned at once.
                Result2 = this.Update_Basic_Design_Calculations(ChannelNum, false, false);
                if (!Result2.Success)
                {
                    Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This Multi-Channel MOSFET caused the basic design calculations to fail!", "Error:", ValidationResult.IconType.error);
                    Result.MessageText = Result.MessageText + "\n" + Result2.UserMessage;
                    return Result;
                }

                // The breakdown voltage must reach the socket's target maximum voltage. Example: a
                // 30 V part in a socket whose VoltageMax is 36 V is refused, and the message shows
                // 36 V after Formatter.ConvertToUserFriendlyValue.
                if (TempFET.BreakdownVoltage < TemplocSocThis.Target.VoltageMax)
                {
                    Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This Multi-Channel MOSFET will not meet the voltage requirements for this design.  Voltage for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(TemplocSocThis.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts), "Error:", ValidationResult.IconType.error);
                    return Result;
                }
                // Takes the larger RMS current of the two high-side operating cases, one
                // calculated at maximum input voltage and one at minimum.
                double LargerUpper = DesignCalculations.GetLarger(TemplocSocHigh.ActualCalulatedWithVinMax.RMSCurrent, TemplocSocHigh.ActualCalulatedWithVinMin.RMSCurrent); ;
                if ((TempFET.CurrentForward < LargerUpper) || (TempFET.CurrentForward < LargerUpper))
                {
                    // Falling short on forward current still allows the change with quantity 1,
                    // but it replaces the verdict so far and marks it with the error icon.
                    Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This Multi-Channel MOSFET will not meet the current requirementsfor this design. Current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(LargerUpper.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), "Error:", ValidationResult.IconType.error, 1);
                }

                double LargerTempEither = DesignCalculations.GetLarger(TemplocSocHigh.ActualCalulatedWithVinMax.JunctionTemperature, TemplocSocHigh.ActualCalulatedWithVinMin.JunctionTemperature);
                // At 125 °C or more on either input-voltage case, a line is appended. The icon
                // becomes warning only if it is not already error, so a warning never hides an
                // earlier error.
                if (LargerTempEither >= 125.0)
                {
                    sMess = "This Multi-Channel MOSFET will have a Junction Temparture of = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(LargerTempEither.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);
                    Result.MessageText = Result.MessageText + "\n" + sMess;
                    if (Result.Icon != ValidationResult.IconType.error)
                    {
                        Result.Icon = ValidationResult.IconType.warning;
                    }
                }


                // The single multi-channel part serves both positions, so its gate charge is
                // compared with the upper-FET spec here and with the lower-FET spec below. Each
                // limit it exceeds adds its own line.
                if (TempFET.GateCharge > GateChargeUpperFetSpec)
                {
                    sMess = "This Multi-Channel MOSFET's gate charge (" + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(TempFET.GateCharge.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ") exceeds the recommended value for the upper FET. The recommended value for this position is " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(GateChargeUpperFetSpec.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs);
                    Result.MessageText = Result.MessageText + "\n" + sMess;
                    if (Result.Icon != ValidationResult.IconType.error)
                    {
                        Result.Icon = ValidationResult.IconType.warning;
                    }
                }

                if (TempFET.GateCharge > GateChargeLowerFETSpec)
                {
                    sMess = "This Multi-Channel MOSFET's gate charge (" + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(TempFET.GateCharge.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ") exceeds the recommended value for the lower FET. The recommended value for this position is " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(GateChargeLowerFETSpec.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs);
                    Result.MessageText = Result.MessageText + "\n" + sMess;
                    if (Result.Icon != ValidationResult.IconType.error)
                    {
                        Result.Icon = ValidationResult.IconType.warning;
                    }
                }

                // determine other FET position
                ElementRoles OppRole;
                // Both roles that reach this method are MosFETHighSide or MosFETLowSide. Any role
                // other than low side is treated as high side, so the opposite role is low side.
                if (Role == ElementRoles.MosFETLowSide)
                {
                    OppRole = ElementRoles.MosFETHighSide;
                }
                else
                {
                    OppRole = ElementRoles.MosFETLowSide;
                }
                // Records the parts-list position of the opposite role so the caller can place the
                // same part there too.
                Result.SecondPosition = this.GetPartPositionByRole(ChannelNum, OppRole);

                // GetPartPositionByRole gives -1 when the design has no part at that role. In that
                // case the part is flagged for one position only.
                if (Result.SecondPosition == -1)
                {
                    // this is a non-multichannel switcher
                    // don't use it again
                    Result.usePartInMultiplePositions = false;
                }
                else
                {
                    // the channel will save the state for them
                    Result.usePartInMultiplePositions = true;
                }
                return Result;
            }

            // default recommendation is qty 1 . . . even if controller only has one
            Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "The following are the recommended number of FETs for this position.", "", ValidationResult.IconType.none, 1);
            // put in quantity of one as a default.
            TempFET.Quantity = 1;
            // validate PN Type
            locSocOther = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETHighSide);
            // Whichever role is requested, this reads the high-side part, so the N/P type check
            // below compares the candidate with the current high-side part.
            MosFET loc_MOS_Other = ((MosFET)this.Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide));
            if (Role == ElementRoles.MosFETLowSide)
            {
                locSocOther = this.Channels.getSocket(ChannelNum, ElementRoles.MosFETLowSide);

            }
            // determin type
            if (loc_MOS_Other.NType != TempFET.NType)
            {
                if (loc_MOS_Other.NType)
                {
                    Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This MOSFET will not work in this position because it's a P-type and the socket requires a N-type", "Error:", ValidationResult.IconType.error, -1);
                }
                else
                {
                    Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This MOSFET will not work in this position because it's a N-type and the socket requires a P-type", "Error:", ValidationResult.IconType.error, -1);
                }
            }

            // Puts the candidate into the socket before recalculating. From here on the channel
            // holds the candidate, including when a verdict below refuses the change.
            this.Channels.setSocketComponent(ChannelNum, Role, TempFET);
            OperationResult Result3;
            // The recalculation runs with the candidate in place, so the socket figures read below
            // describe the candidate at quantity 1.
            Result3 = this.Update_Basic_Design_Calculations(ChannelNum, false, false);
            if (!Result3.Success)
            {
                Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This MOSFET caused the basic design calculations to fail!", "Error:", ValidationResult.IconType.error);
                Result.MessageText = Result.MessageText + "\n" + Result3.UserMessage;
                return Result;
            }

            // A voltage shortfall is returned straight away with DontAllowChange, and none of the
            // quantity checks run.
            if (TempFET.BreakdownVoltage < locSocOther.Target.VoltageMax)
            {
                Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This MOSFET will not meet the voltage requirements for this design.  Voltage for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(locSocOther.Target.VoltageMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts), "Error:", ValidationResult.IconType.error);
                return Result;

            }
            int loopFET;
            // This is the most parallel parts tried for current and temperature, and the starting
            // count for the gate-charge countdown.
            int nFet = 4;
            double _loopCurrentThis = 0;
            // determine minloopFET for current
            for (loopFET = 1; loopFET <= nFet; loopFET += 1)
            {
                if (Role == ElementRoles.MosFETLowSide)
                {
                    _loopCurrentThis = DesignCalculations.GetLarger(locSocOther.ActualCalulatedWithVinMax.RMSCurrent, locSocOther.ActualCalulatedWithVinMin.RMSCurrent);
                    // Finds the smallest count whose combined forward current reaches the larger
                    // RMS current. Example: a 3 A part with a 7 A requirement fails at 1 (3 A) and
                    // 2 (6 A) and stops at 3 (9 A).
                    if (TempFET.CurrentForward * loopFET >= _loopCurrentThis)
                    {
                        break;
                    }
                }
                else
                {
                    _loopCurrentThis = DesignCalculations.GetLarger(locSocOther.ActualCalulatedWithVinMax.RMSCurrent, locSocOther.ActualCalulatedWithVinMin.RMSCurrent);
                    if (TempFET.CurrentForward * loopFET >= _loopCurrentThis)
                    {
                        break;
                    }
                }
            }
            // When no count up to 4 is enough, loopFET ends at 5. The change is still allowed with
            // a dialog, but with an error icon and quantity 1, and the method returns here.
            if (loopFET > nFet)
            {
                Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This MOSFET will not meet the current requirements for this design. Current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_loopCurrentThis.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), "Error:", ValidationResult.IconType.error, 1);
                return Result;
            }
            // Only reached with loopFET between 1 and 4. That value is later weighed against the
            // temperature count to set QtyRecommend.
            sMess = "Minimum qty recommended to meet current requirements = " + loopFET.ToString(CultureInfo.InvariantCulture);
            Result.MessageText = Result.MessageText + "\n" + sMess;

            // determine minloopFET for temperature
            int loopTemp;
            double _loopTempThis;
            for (loopTemp = 1; loopTemp <= nFet; loopTemp += 1)
            {
                // The temperature is read before this pass sets the quantity and recalculates. So
                // the value tested on each pass comes from the calculation left by the previous
                // pass, or, on the first pass, from the recalculation at quantity 1 above.
                _loopTempThis = DesignCalculations.GetLarger(locSocOther.ActualCalulatedWithVinMax.JunctionTemperature, locSocOther.ActualCalulatedWithVinMin.JunctionTemperature);
                if (Role == ElementRoles.MosFETLowSide)
                {
                    ((MosFET)this.Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETLowSide)).Quantity = loopTemp;
                    // Writes the pass count into the quantity of the part now in the socket and
                    // reruns the channel calculations. The return value is not checked, and the
                    // last quantity written stays in the design.
                    this.Update_Basic_Design_Calculations(ChannelNum, false, false);
                    if (_loopTempThis < 125.0)
                    {
                        break;
                    }
                }
                else
                {

                    ((MosFET)this.Channels.getSocketComponent(ChannelNum, ElementRoles.MosFETHighSide)).Quantity = loopTemp;

                    this.Update_Basic_Design_Calculations(ChannelNum, false, false);
                    if (_loopTempThis < 125)
                    {
                        break;
                    }
                }
            }
            // If no pass finds a temperature under 125, loopTemp ends at nFet + 1, which is 5, and
            // that number appears in the "more than" message.
            if (loopTemp > nFet)
            {
                sMess = "Minimum qty needed to meet temperature requirements is more than " + loopTemp.ToString(CultureInfo.InvariantCulture) + ". It's not recommended to use this FET!";
                Result.MessageText = Result.MessageText + "\n" + sMess;
            }
            else
            {
                sMess = "Minimum qty recommended to meet temperature requirements = " + loopTemp.ToString(CultureInfo.InvariantCulture);
                Result.MessageText = Result.MessageText + "\n" + sMess;
            }

            // determine max qty for gate charge
            int loopCh;
            // Counts down from 4 to find the largest quantity whose total gate charge stays
            // strictly under the spec. Example: 20 nC against a 50 nC spec fails at 4 (80) and 3
            // (60) and stops at 2 (40). A part over the spec on its own stops at 0, because 0 is
            // below any positive spec.
            for (loopCh = nFet; loopCh >= 0; loopCh += -1)
            {
                if (Role == ElementRoles.MosFETLowSide)
                {
                    if ((TempFET.GateCharge * loopCh < GateChargeLowerFETSpec))
                    {
                        break;
                    }
                    // A spec of zero or less means none was entered. For a part with non-negative
                    // gate charge the loop then stops at once with loopCh still 4, which the spec
                    // test below turns into the "no specification" message.
                    if (GateChargeLowerFETSpec <= 0)
                    {
                        // user didn't enter the spec . . . so get out of the loop
                        break;
                    }
                }
                else
                {

                    // The high-side branch joins both exits in one condition. With no spec set, it
                    // stops at 4 just like the low-side branch.
                    if (((TempFET.GateCharge * loopCh) < GateChargeUpperFetSpec) || (GateChargeUpperFetSpec <= 0))
                    {
                        break;
                    }
                }
            }
            // loopCh reaches 0 only when even one part's gate charge is not below a positive spec.
            // The message then quotes the spec of the socket's own side.
            if (loopCh <= 0)
            {
                // didn't find one
                if (Role == ElementRoles.MosFETLowSide)
                {
                    sMess = "This MOSFET's gate charge (" + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(TempFET.GateCharge.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ")  exceeds the recommended value for this position. The recommended value for this position is " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(GateChargeLowerFETSpec.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ".";
                    Result.MessageText = Result.MessageText + "\n" + sMess;
                }
                else
                {

                    sMess = "This MOSFET's gate charge (" + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(TempFET.GateCharge.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ")  exceeds the recommended value for this position. The recommended value for this position is " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(GateChargeUpperFetSpec.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Culombs) + ".";
                    Result.MessageText = Result.MessageText + "\n" + sMess;
                }

            }
            else if (((GateChargeUpperFetSpec <= 0) && (Role == ElementRoles.MosFETHighSide)) || ((GateChargeLowerFETSpec <= 0) && (Role == ElementRoles.MosFETLowSide)))
            {
                // Tested before the maximum-quantity message, so a missing spec is reported
                // instead of a quantity of 4 that came from no limit.
                sMess = "No gate charge specification is set for this socket.";
                Result.MessageText = Result.MessageText + "\n" + sMess;
            }
            else
            {
                // This maximum is only reported in the message. It does not cap QtyRecommend.
                sMess = "Maximum qty recommended to keep from exceeding gate charge spec = " + loopCh.ToString(CultureInfo.InvariantCulture);
                Result.MessageText = Result.MessageText + "\n" + sMess;
            }

            // The recommendation is the larger of the current and temperature counts. Example:
            // current needs 2 and temperature needs 3, so 3 is recommended. When temperature never
            // fell under 125, loopTemp is 5, which can exceed the count of 4 tried.
            if (loopFET > loopTemp)
            {
                Result.QtyRecommend = loopFET;
            }
            else
            {
                Result.QtyRecommend = loopTemp;
            }

            // never reuse these . . . each is specifically done based on what's in the switcher
            Result.usePartInMultiplePositions = false;
            return Result;
        }


        /// <summary>
        /// A generalized way of determining recommeneded changes in parts
        /// </summary>
        /// <param name="PositionToChange">Part position to change</param>
        /// <param name="NewElementGUID">GUID of element to change to</param>
        /// <returns>A validation result</returns>
        public ValidationResult ValidatePartChangeRequest(int PositionToChange, Guid NewElementGUID)
        {
            ValidationResult Result;
            // This default warning verdict is returned for any role that has no case in the switch
            // below.
            Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog,
                "No validation has been implemented for this change!", "Proceed with caution!",
                ValidationResult.IconType.warning);
            int Channel;
            DesignInput loc_Spec;
            DesignInputChannel loc_Channel;
            int Qty;
            bool FoundIt;
            double Requirement;
            double Check;
            // The channel and the role both come from the schematic position, and together they
            // locate the socket whose targets and calculated currents the checks use.
            Channel = this.GetChannelNumFromElementPostion(PositionToChange);
            loc_Spec = this._DesignSpecToUse;
            loc_Channel = loc_Spec.GetChannel(Channel);
            ElementRoles Role = GetRoleByPartPosition(PositionToChange);
            Socket thisSocket = this.Channels.getSocket(Channel, Role);

            switch (Role)
            {
                #region Output bulk Cap, high freq cap, output Cap Input
                case ElementRoles.CapacitorOutBulk:
                case ElementRoles.CapacitorOutHighFreq:
                case ElementRoles.CapacitorOutBulkExtra:

                    // The bulk output position may not be emptied. The high-frequency and extra
                    // bulk positions may be emptied, and the next test lets that through.
                    if ((Role == ElementRoles.CapacitorOutBulk) && (NewElementGUID == EmptyElementGUIDs.EmptyCapacitor))
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                        "You must have a cap for your bulk output filter.",
                        "Error:", ValidationResult.IconType.error);
                        return Result;
                    }

                    if (NewElementGUID == EmptyElementGUIDs.EmptyCapacitor)
                    {
                        // let them get rid of 'em . . . but perhaps they still need to fight the datasheet limits?
                        Result = new ValidationResult();
                        return Result;
                    }

                    Capacitor loc_Cap = new Capacitor();
                    // PopulateFromElementID loads the part's ratings from the GUID. A false result
                    // refuses the change before any rating is read.
                    FoundIt = loc_Cap.PopulateFromElementID(NewElementGUID);
                    if (!FoundIt)
                    {
                        return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Element not found in database", "Error:", ValidationResult.IconType.error);
                    }
                    // The test uses the socket's target VoltageMax, but the message reports Vout
                    // plus half of VoRipple from the channel's design input.
                    if (loc_Cap.VoltageRating < thisSocket.Target.VoltageMax)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                            "This Capacitor will not meet the voltage Requirements for this design.  Voltage for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue((loc_Channel.Vout + (0.5 * loc_Channel.VoRipple)).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts),
                            "Error:", ValidationResult.IconType.error);
                        return Result;
                    }
                    // The ripple requirement is the larger RMS current of the maximum- and
                    // minimum-input cases, shared equally among Qty capacitors.
                    Requirement = DesignCalculations.GetLarger(thisSocket.ActualCalulatedWithVinMax.RMSCurrent, thisSocket.ActualCalulatedWithVinMin.RMSCurrent);
                    Qty = 1;
                    // Finds the smallest Qty up to 10 whose share falls strictly under the part's
                    // AC current rating. Example: 5 A against a 2 A rating fails at 1 (5 A) and 2
                    // (2.5 A) and stops at 3 (about 1.67 A).
                    while (Qty <= 10)
                    {
                        Check = Requirement / Qty;
                        if (loc_Cap.ACCurrentRating > Check)
                        {
                            break;
                        }
                        Qty = Qty + 1;
                    }
                    // found qty 10 . . . too much.

                    if (Qty > 10)
                    {
                        // This refusal is not returned here. It leaves the switch through the
                        // break and is returned at the end of the method.
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                            "This capacitor will not meet the ripple current Requirements for this design. Ripple current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(Requirement.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
                            "Error:", ValidationResult.IconType.error);
                    }
                    else
                    {
                        // The quantity found is both quoted in the message and passed as the
                        // recommended quantity, with a question icon.
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog,
                            "Minimum recommended qty (Current Requirement) = " + Qty, "Proceed with Change?", ValidationResult.IconType.question, Qty);
                    }
                    break;


                #endregion
                #region input bulk cap and input high freq cap

                case ElementRoles.CapacitorInBulk:
                case ElementRoles.CapacitorInHighFreq:
                    // Here the rule is reversed from the output side: the high-frequency input
                    // capacitor may not be emptied, while the bulk input capacitor may.
                    if ((Role == ElementRoles.CapacitorInHighFreq) && (NewElementGUID == EmptyElementGUIDs.EmptyCapacitor))
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                        "You must have a capacitor for your high frequency input filter.",
                        "Error:", ValidationResult.IconType.error);
                        return Result;
                    }

                    if (NewElementGUID == EmptyElementGUIDs.EmptyCapacitor)
                    {
                        // let them get rid of 'em . . . but perhaps they still need to fight the datasheet limits?
                        Result = new ValidationResult();
                        return Result;
                    }

                    Capacitor loc_Cap2 = new Capacitor();
                    FoundIt = loc_Cap2.PopulateFromElementID(NewElementGUID);
                    if (!FoundIt)
                    {
                        return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Element not found in database", "Error:", ValidationResult.IconType.error);
                    }
                    // The test uses the socket's target, while the message reports VinMax plus
                    // VinRipple from the channel's design input.
                    if (loc_Cap2.VoltageRating < thisSocket.Target.VoltageMax)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                            "This Capacitor will not meet the voltage Requirements for this design. Voltage for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue((loc_Channel.VinRipple + loc_Channel.VinMax).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts),
                            "Error:", ValidationResult.IconType.error);
                        return Result;
                    }


                    Requirement = DesignCalculations.GetLarger(thisSocket.ActualCalulatedWithVinMax.RMSCurrent, thisSocket.ActualCalulatedWithVinMin.RMSCurrent);
                    Qty = 1;
                    while (Qty <= 10)
                    {
                        // Uses the same smallest-quantity search as the output capacitors, on the
                        // larger RMS current of the two input-voltage cases.
                        if (loc_Cap2.ACCurrentRating > Requirement / Qty)
                        {
                            break;
                        }
                        Qty = Qty + 1;
                    }
                    // found qty 10 . . . too much.

                    if (Qty > 10)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange,
                            "This capacitor will not meet the ripple current requirements for this design. Ripple current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(Requirement.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
                            "Error:", ValidationResult.IconType.error);
                        return Result;
                    }
                    else
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog,
                            "Minimum Recommended Qty (Current Requirement) = " + Qty, "Proceed with change?", ValidationResult.IconType.question, Qty);
                    }

                    break;

                #endregion
                #region Diode rectifier

                case ElementRoles.DiodeRectifier:
                    // There is no empty-element case for the rectifier, so it goes straight to the
                    // database lookup.
                    Diode loc_Diode = new Diode();
                    FoundIt = loc_Diode.PopulateFromElementID(NewElementGUID);
                    if (!FoundIt)
                    {
                        return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Element not found in database", "Error:", ValidationResult.IconType.error);
                    }
                    // The message reports Vout plus the full VoRipple from the channel spec, while
                    // the test uses the socket's target VoltageMax.
                    if (loc_Diode.BreakdownVoltage < thisSocket.Target.VoltageMax)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This diode will not meet the voltage requirements for this design. Voltage for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue((loc_Channel.Vout + loc_Channel.VoRipple).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts), "Error:", ValidationResult.IconType.error);
                        return Result;
                    }

                    // The calculated RMS current is multiplied by the quantity of the part now in
                    // the socket to get the total the new diodes must share. Example: 2 parts at
                    // 1.5 A gives 3 A, which a 2 A diode covers with Qty 2 (1.5 A each).
                    Requirement = thisSocket.Component.Quantity * DesignCalculations.GetLarger(thisSocket.ActualCalulatedWithVinMax.RMSCurrent, thisSocket.ActualCalulatedWithVinMin.RMSCurrent);
                    Qty = 1;
                    while (Qty <= 10)
                    {
                        // The forward current rating must be strictly greater than each diode's
                        // share.
                        if (loc_Diode.CurrentForward > Requirement / Qty)
                        {
                            break;
                        }
                        Qty = Qty + 1;
                    }
                    // found qty 10 . . . too much.
                    if (Qty > 10)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This diode will not meet the current requirementsfor this design. Current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(Requirement.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), "Error:", ValidationResult.IconType.error);
                        return Result;
                    }
                    else
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "Minimum recommended Qty (Current Requirement) = " + Qty, "Proceed with change?", ValidationResult.IconType.question, Qty);
                    }
                    break;

                #endregion
                #region Inductor

                case ElementRoles.Inductor:
                    Inductor loc_Inductor = new Inductor();
                    FoundIt = loc_Inductor.PopulateFromElementID(NewElementGUID);
                    if (!FoundIt)
                    {
                        return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Element not found in database", "Error:", ValidationResult.IconType.error);
                    }

                    // we should just be setting in it in the position . . . so it should 
                    // be automatically considered . . . no need to use the quantity separately
                    loc_Inductor.Quantity = 1;

                    // Unlike the capacitor and diode cases, the candidate is placed in the socket
                    // and the channel recalculated. The ripple and RMS figures below therefore
                    // describe this inductor, and it stays in the design whatever the verdict.
                    thisSocket.Component = loc_Inductor;
                    OperationResult Result5;
                    Result5 = this.Update_Basic_Design_Calculations(Channel, false, false);
                    if (!Result5.Success)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This inductor caused the basic design calculations to fail!", "Error:", ValidationResult.IconType.error);
                        Result.MessageText = Result.MessageText + "\n" + Result5.UserMessage;
                        return Result;
                    }

                    // check for saturation
                    double loc_Sat = DesignCalculations.GetLarger(thisSocket.ActualCalulatedWithVinMax.PeakToPeakCurrent, thisSocket.ActualCalulatedWithVinMin.PeakToPeakCurrent);
                    // The peak current is the channel's maximum output current plus half the
                    // larger peak-to-peak ripple. Example: IoutMax 3 A with 1.2 A ripple needs a
                    // saturation rating of at least 3.6 A.
                    if (loc_Inductor.SatCurrentRating < this._DesignSpecToUse.GetChannel(Channel).IoutMax + loc_Sat / 2)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This inductor saturation current rating will not meet current requirements for this design. Current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(((loc_Sat / 2) + this._DesignSpecToUse.GetChannel(Channel).IoutMax).ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), "Error:", ValidationResult.IconType.error);
                        return Result;
                    }

                    // check RMS rating
                    double loc_RMS = DesignCalculations.GetLarger(thisSocket.ActualCalulatedWithVinMax.RMSCurrent, thisSocket.ActualCalulatedWithVinMin.RMSCurrent);
                    // The RMS rating must be at least the larger RMS current of the two
                    // input-voltage cases. Falling short refuses the change.
                    if (loc_Inductor.RMSCurrentRating < loc_RMS)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.DontAllowChange, "This inductor RMS current rating will not meet current requirements for this design. Current for this position = " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(loc_RMS.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps), "Error:", ValidationResult.IconType.error);
                        return Result;
                    }

                    // check min and max using controller first
                    if ((loc_Inductor.Value < _Controller.InductanceMin) && (_Controller.InductanceMin != 0.0))
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This inductor value is less than the minimum recommended value for this design. Value recommended for this position >= " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(this._Controller.InductanceMin.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Henrys), "Warning:", ValidationResult.IconType.warning);
                        return Result;
                    }

                    if ((loc_Inductor.Value > _Controller.InductanceMax) && (_Controller.InductanceMax != 0.0))
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This inductor value is greater than the maximum recommended value for this design. Value recommended for this position <= " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(_Controller.InductanceMax.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Henrys), "Warning:", ValidationResult.IconType.warning);
                        return Result;
                    }

                    // check for target min / max
                    if (loc_Inductor.Value < thisSocket.Target.ValueMin)
                    {
                        Result = new ValidationResult(ValidationResult.DialogType.AllowChangeDisplayDialog, "This inductor value is less than the minimum calculated value for this design. Minimum calculated value for this position >= " + EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(thisSocket.Target.ValueMin.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Henrys), "Warning:", ValidationResult.IconType.warning);
                        return Result;
                    }
                    // An inductor that passes every check gets a default ValidationResult.
                    Result = new ValidationResult();
                    break;

                #endregion
                #region FET

                case ElementRoles.MosFETHighSide:
                case ElementRoles.MosFETLowSide:
                    MosFET loc_MOS = new MosFET();
                    FoundIt = loc_MOS.PopulateFromElementID(NewElementGUID);
                    if (!FoundIt)
                    {
                        return new ValidationResult(ValidationResult.DialogType.DontAllowChange, "Element not found in database", "Error:", ValidationResult.IconType.error);
                    }
                    // mosfets have a trickier one . . . since they are both FET in These designs . . . have to use them both

                    Result = this.ValidatePartChangeRequestMosFET(Channel, Role, loc_MOS);

                    break;

                #endregion
            }

            return Result;
        }

        /// <summary>
        /// Replaces the component in the design at the given SchematicPosition
        /// </summary>
        /// <param name="SchematicPosition">The schematic position of the part you wish to change</param>
        /// <param name="NewElement">The element you wish to put in there</param>
        /// <param name="UpdateDatabase">If true, save changes to SQL database as well</param>
        /// <returns>True if successful</returns>
        public OperationResult ChangeComponent(int SchematicPosition, Element NewElement, bool UpdateDatabase)
        {
            // The value returned by UpdateElementByPosition is not looked at. The result reports
            // only the optional save, or success when saving is off.
            this.UpdateElementByPosition(SchematicPosition, NewElement);
            if (UpdateDatabase)
            {
                return this.SaveUpdateDesignElementsInDesignElementXRefTable(SchematicPosition);
            }
            else
            {
                return new OperationResult(true, "Element Changed");
            }
        }

        /// <summary>
        /// Retrieves a component from the given channel located in the given role
        /// </summary>
        /// <param name="channel">Channel number</param>
        /// <param name="theRole">Role of the socket</param>
        public Element GetComponet(int channel, ElementRoles theRole)
        {
            // Passes straight through to the channel collection, using the channel number and role
            // given.
            return this.Channels.getSocketComponent(channel, theRole);
        }

        /// <summary>
        /// Retrieves the component from the spedified position (Schematic position).
        /// </summary>
        /// <param name="Position">Schematic postion.</param>
        /// <returns>The component in the specified position.</returns>
        public Element GetComponent(int Position)
        {
            Element theElement = null;
            // Returns null when no socket is found at the position.
            Socket theSocket = Channels.getSocket(Position);
            if (theSocket != null)
            {
                theElement = theSocket.Component;
            }
            return theElement;
        }
        
        /// <summary>
        /// Replaces the component in the gien channel in the given role position
        /// </summary>
        /// <param name="channel">Channel number</param>
        /// <param name="theRole">Role of the position in the schematic</param>
        /// <param name="NewElement">The element that repalces the current one</param>
        /// <param name="UpdateDatabase">If true, save changes to SQL database as well</param>
        /// <returns>True if operation completed successfully</returns>
        public OperationResult ChangeComponent(int channel, ElementRoles theRole, Element NewElement, bool UpdateDatabase)
        {
            OperationResult Result;
            // The element is replaced in memory first. A failure here is returned before the
            // position is looked up or anything is saved.
            Result = this.UpdateElementByRole(channel, theRole, NewElement);
            if (!Result.Success)
            {
                return Result;
            }
            int loc_PartsListPosition = this.GetPartPositionByRole(channel, theRole);

            // A role with no parts-list position returns failure even though the element was
            // already replaced by UpdateElementByRole above.
            if (loc_PartsListPosition == -1)
            {
                return new OperationResult(false, "Role not in Design");
            }

            // The save only covers the one parts-list position that was found. Its failure result
            // is returned unchanged.
            if (UpdateDatabase)
            {
                Result = this.SaveUpdateDesignElementsInDesignElementXRefTable(loc_PartsListPosition);
                if (!Result.Success)
                {
                    return Result;
                }
            }
            else
            {
                // Without a database update this returns success, but only after the role was
                // found in the parts list.
                return new OperationResult(true, "Element Changed");
            }
            return Result;
        }

        /// <summary>
        /// Recalculates and reselects the compensation parts for one channel, then saves the
        /// design's elements, unless the user has locked compensation for that channel.
        /// </summary>
        public OperationResult UpdateCompensation(int ChannelNum)
        {
            OperationResult myResult;
            
            // don't update if it's locked.
            if (this.isCompensationLocked(ChannelNum))
            {
                // A locked channel counts as success with nothing changed, so callers cannot tell
                // from Success alone whether an update happened.
                myResult = new OperationResult(true, "Didn't update compensation because it is locked by user.");
                return myResult;
            }

            myResult = new OperationResult(true, "Started compensation design change");
            OperationResult Result;
            // Computes the compensation targets from the design spec and preferences in use. The
            // three steps run in order, and a failure stops the later ones.
            Result = this.CalculateSpecForCompensationSelection(this._DesignSpecToUse, ChannelNum, this._DesignPref);
            if (!Result.Success)
            {
                myResult.AddToUserMessage("Error in compensation calculation.");
                myResult.AddToUserMessage(Result.UserMessage);
                myResult.AddToUserMessage("Design change halted.");
                // On failure, Success is set false and the step's own message is added between a
                // heading line and "Design change halted.".
                myResult.Success = false;
                return myResult;
            }
            myResult.AddToUserMessage(Result.UserMessage);
            // Selects compensation components for the channel from the design spec and the
            // design's calculations.
            Result = this.SelectCompensationComponents(this._DesignSpecToUse, ChannelNum, this._DesignCalcs);
            if (!Result.Success)
            {
                myResult.AddToUserMessage("Error in selecting compensation components.");
                myResult.AddToUserMessage(Result.UserMessage);
                myResult.Success = false;
                myResult.AddToUserMessage("Design change halted.");
                return myResult;
            }
            myResult.AddToUserMessage(Result.UserMessage);

            // Saves through the overload that takes no argument, unlike the ChangeComponent
            // overloads, which pass a single position.
            Result = this.SaveUpdateDesignElementsInDesignElementXRefTable();
            if (!Result.Success)
            {
                myResult.AddToUserMessage("Error in updating parts from Design Element Xref table.");
                myResult.AddToUserMessage(Result.UserMessage);
                myResult.AddToUserMessage("Design change halted.");
                myResult.Success = false;
                return myResult;
            }
            // The returned result gathers the messages from all three steps in the order they ran.
            myResult.AddToUserMessage(Result.UserMessage);
            return myResult;
        }
        #endregion

        #endregion
    }
}
