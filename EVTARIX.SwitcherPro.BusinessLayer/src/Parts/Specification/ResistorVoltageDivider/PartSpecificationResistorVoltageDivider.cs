/*
 * Static helpers that size a two-resistor feedback divider, using Vout = Vref * (Rtop + Rbot) /
 * Rbot. Given one resistor, they solve for the other, or compute the output voltage from both. The
 * three-argument solvers return -1 for inputs they reject. The overloads that take
 * StandardValueOptions pass the raw result to FindStandardValueResistor for rounding.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.ResistorVoltageDivider
{
    public static class PartSpecificationResistorVoltageDivider
    {
        public static double CalculateValueForBottomResistorBasedOnTop(double OutputVoltage, double RefVoltage, double FixedTopResistorValue)
        {
            if (OutputVoltage == 0)
            {
                return -1;
            }
            if (RefVoltage == 0)
            {
                return -1;
            }
            if (FixedTopResistorValue == 0)
            {
                return -1;
            }
            // Output and reference voltages with opposite signs would give a negative ratio, so
            // they are rejected.
            if ((OutputVoltage * RefVoltage) < 0)
            {
                return -1;
            }
            // For example, Vout 3.3 and Vref 0.8 give 3.125, so a 10k top resistor yields a bottom
            // of 3.2k.
            double idiv = ((OutputVoltage / RefVoltage) - 1);
            // This is zero when Vout equals Vref, which would divide by zero below.
            if (idiv == 0)
            {
                return -1;
            }
            double BotValue = FixedTopResistorValue / idiv;
            return BotValue;
        }

        public static double CalculateValueForTopResistorBasedOnBottom(double OutputVoltage, double RefVoltage, double FixedBotResistorValue)
        {
            if (OutputVoltage == 0)
            {
                return -1;
            }
            if (RefVoltage == 0)
            {
                return -1;
            }
            if (FixedBotResistorValue == 0)
            {
                return -1;
            }
            if ((OutputVoltage * RefVoltage) < 0)
            {
                return -1;
            }
            // This equals Rbot * (Vout / Vref - 1). For example, Rbot 10k, Vout 1.8 and Vref 0.6
            // give 20k. When Vout equals Vref, the result is 0 rather than -1.
            double TopValue = FixedBotResistorValue * OutputVoltage / RefVoltage - FixedBotResistorValue;
            return TopValue;

        }

        public static double CalculateValueForTopResistorBasedOnBottom(double OutputVoltage, double RefVoltage, double FixedBotResistorValue, StandardValueOptions Options)
        {
            double TopValue = PartSpecificationResistorVoltageDivider.CalculateValueForTopResistorBasedOnBottom(OutputVoltage, RefVoltage, FixedBotResistorValue);
            TopValue = DesignCalculations.FindStandardValueResistor(TopValue, Options);
            return TopValue;
        }

        public static double CalculateValueForBottomResistorBasedOnTop(double OutputVoltage, double RefVoltage, double FixedTopResistorValue, StandardValueOptions Options)
        {
            double BotValue = PartSpecificationResistorVoltageDivider.CalculateValueForBottomResistorBasedOnTop(OutputVoltage, RefVoltage, FixedTopResistorValue);
            BotValue = DesignCalculations.FindStandardValueResistor(BotValue, Options);
            return BotValue;
        }

        public static double CalculateVoltageOutputBasedOnResistorDivider(double RefVoltage, double TopResistorValue, double BotResistorValue)
        {
            // A zero or negative bottom value is rejected, which also avoids division by zero. The
            // top value is not checked.
            if (BotResistorValue <= 0)
            {
                return -1;
            }
            // For example, Rtop 20k, Rbot 10k and Vref 0.6 give 1.8.
            double CalcOutputVoltage = ((TopResistorValue + BotResistorValue) / BotResistorValue) * RefVoltage;
            return CalcOutputVoltage;
        }
    }
}
