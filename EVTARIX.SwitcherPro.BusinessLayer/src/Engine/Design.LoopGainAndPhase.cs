/*
 * Sizes a channel's output voltage divider and computes its loop gain and phase, as part of the
 * Design class. SetVoltageDividerValues fixes one divider resistor from a device default or a user
 * value and solves the other from the channel's Vout and the controller's Vref. It then writes the
 * results into the channel's divider sockets as selection targets, or marks a side as open.
 * CalculateLoopGainAndPhase gets a gain/phase calculator for the channel, copies in the values of
 * whichever divider and compensation parts are selected, and returns its curves and details. Both
 * methods read shared Design state: _DesignSpecToUse, _Controller and Channels.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators;
using EVTARIX.SwitcherPro.BusinessLayer.Parts;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        /// <summary>
        /// Sets resistor values for voltage divider. Prefers to fix the top resistor and solve for the bottom one ("Automatic" mode).
        /// User can only set one side of voltage divider or other, not both.
        /// </summary>
        public virtual void SetVoltageDividerValues(int ChannelNum, out double TopDividerValue, out double BotDividerValue,
            double? UserSetTopDividerValue, double? UserSetBotDividerValue)
        {
            // -1 means no value; the checks after the solve treat any negative value as a request
            // for an open resistor position.
            double _TopDividerValue = -1;
            double _BotDividerValue = -1;
            TopDividerValue = _TopDividerValue;
            BotDividerValue = _BotDividerValue;
            Socket SocketResistorTopDivider;
            Socket SocketResistorBotDivider;

            // The top default takes precedence: when both defaults are set, the bottom default and
            // any user-set bottom value are ignored.
            if (ResistorDividerTopValueDefault != null)
            {
                //Solve for bottom side of voltage divider ("Automatic" mode)
                if (UserSetTopDividerValue == null)
                {
                    // A user value is used only to replace the default on the fixed side; the
                    // other side is always solved.
                    _TopDividerValue = (double)ResistorDividerTopValueDefault;
                }
                else
                {
                    _TopDividerValue = (double)UserSetTopDividerValue;
                }
                // The solved bottom value is snapped to a standard value no larger than the exact
                // result.
                _BotDividerValue = PartSpecificationResistorVoltageDivider.CalculateValueForBottomResistorBasedOnTop(
                    _DesignSpecToUse.GetChannel(ChannelNum).Vout,
                    _Controller.Vref, _TopDividerValue, StandardValueOptions.FindSmallerOrEqual);
            }
            else if (ResistorDividerBotValueDefault != null)
            {
                //Solve for top side of voltage divider ("Manual" mode)
                if (UserSetBotDividerValue == null)
                {
                    _BotDividerValue = (double)ResistorDividerBotValueDefault;
                }
                else
                {
                    _BotDividerValue = (double)UserSetBotDividerValue;
                }
                // Here the solved top value is snapped the other way, to a standard value no
                // smaller than the exact result.
                _TopDividerValue = PartSpecificationResistorVoltageDivider.CalculateValueForTopResistorBasedOnBottom(
                    _DesignSpecToUse.GetChannel(ChannelNum).Vout,
                    _Controller.Vref, _BotDividerValue, StandardValueOptions.FindLargerOrEqual);
            }
            else
            {
                // Reached only when the device defines neither default, so there is no side to
                // fix.
                throw new Exception("Error in SetVoltageDividerValues. No default divider values were set for this " +
                    "device. SwitcherPro can't calculate the voltage divider resistor values.");
            }
            TopDividerValue = _TopDividerValue;
            BotDividerValue = _BotDividerValue;

            // A negative result, whether from the solver or the -1 initial value, selects an open
            // resistor for this role instead of setting targets.
            if (_TopDividerValue < 0)
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompTopDivider);
            else
            {
                // getSocket can return null when the channel has no socket for this role; in that
                // case nothing is set for this side.
                SocketResistorTopDivider = Channels.getSocket(ChannelNum, ElementRoles.ResistorCompTopDivider);
                if (SocketResistorTopDivider != null)
                {
                    // The solved value becomes the upper limit for part selection, with a 1%
                    // tolerance and a 0.0625 W rating target.
                    SocketResistorTopDivider.Target.ValueMax = _TopDividerValue;
                    SocketResistorTopDivider.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    SocketResistorTopDivider.Target.WattageRatingTarget = 0.0625;
                }
            }
            if (_BotDividerValue < 0)
                SelectOpenResitorForRole(ChannelNum, ElementRoles.ResistorCompBotDivider);
            else
            {
                SocketResistorBotDivider =
                    Channels.getSocket(ChannelNum, ElementRoles.ResistorCompBotDivider);
                if (SocketResistorBotDivider != null)
                {
                    SocketResistorBotDivider.Target.ValueMax = _BotDividerValue;
                    SocketResistorBotDivider.Target.Tolerance = ToleranceSpecifications.OnePercent;
                    SocketResistorBotDivider.Target.WattageRatingTarget = 0.0625;
                }
            }
        }

        /// <summary>
        /// Fills the controller's gain/phase calculator with the selected compensation parts of one
        /// channel and returns its response curves and loop details.
        /// </summary>
        protected virtual OperationResult CalculateLoopGainAndPhase(
                   Enumerations.ControllerTypes ContType, int ChannelNum, 
                   out LoopResponseCurve[] _Graphs, out LoopDetails _Details)
        {
            OperationResult result;

            DesignInput DesignIn = this._DesignSpecToUse;

            DesignIn.GetChannel(0);

            GainPhaseCalculator lpCalc = 
                RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, ChannelNum);

            // A null calculator means too few components are selected, so the method returns a
            // single-slot curve array and empty details with an explanatory message.
            if (lpCalc == null)
            {
                _Graphs = new LoopResponseCurve[1];
                _Details = new LoopDetails();
                return new OperationResult(true,
                    "Not enough components selected to calculate gain/phase.");
            }
            #region Populate GainPhaseCalculator properties

            // Each part is optional: a role with no selected component leaves that calculator
            // property as RetrievePopulatedGainPhaseCalculator set it.
            Element R_Comp_TopDivider = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompTopDivider);
            if (R_Comp_TopDivider != null)
            {
                // The cast assumes the component in this role is a Resistor; any other type throws
                // InvalidCastException.
                lpCalc.R1 = ((Resistor)R_Comp_TopDivider).Value;
            }
            Element R_Comp_BotDivider = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompBotDivider);
            if (R_Comp_BotDivider != null)
            {
                lpCalc.R2 = ((Resistor)R_Comp_BotDivider).Value;
            }
            Element R3 = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR3);
            if (R3 != null)
            {
                lpCalc.R3 = ((Resistor)R3).Value;
            }
            Element R5 = Channels.getSocketComponent(ChannelNum, ElementRoles.ResistorCompR5);
            if (R5 != null)
            {
                lpCalc.R5 = ((Resistor)R5).Value;
            }
            Element C6 = Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC6);
            if (C6 != null)
            {
                lpCalc.C6 = ((Capacitor)C6).Value;
            }
            Element C7 = Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC7);
            if (C7 != null)
            {
                lpCalc.C7 = ((Capacitor)C7).Value;
            }
            Element C8 = Channels.getSocketComponent(ChannelNum, ElementRoles.CapacitorCompC8);
            if (C8 != null)
            {
                lpCalc.C8 = ((Capacitor)C8).Value;
            }
            #endregion
            // The calculator's own result is returned, with the completion message appended to it.
            result = lpCalc.GetAmplitudeAndPhaseGraph(out _Graphs, out _Details);
            result.AddToUserMessage("Gain/Phase calculation completed successfully");
            return result;
        }
    }
}
