/*
 * Declares the duty cycle calculations for a converter channel. Most of them take the design
 * inputs, the element channels, a channel index and two resistances. The second resistance is
 * either the low-side or the current-sense value, so one signature serves both circuit styles.
 * There are min and max pairs for the overall case, the discontinuous-current-mode case and the
 * continuous-current-mode case. A worst-case minimum also has an overload that takes an explicit
 * worst-case voltage. Three methods work from plain voltages alone and take no design objects.
 */
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.DutyCycle
{
    public interface IDutyCycleCalculation
    {
        /// <summary>
        /// The caller passes, in the last position, whichever resistance its circuit uses: the
        /// low-side resistance or the current-sense resistance.
        /// </summary>
        double CalculateDutyCycleMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        double CalculateDutyCycleMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        
        /// <summary>
        /// Use for minWorst calculation
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="elChannels"></param>
        /// <param name="channelNum"></param>
        /// <param name="ResistanceHighSide"></param>
        /// <param name="RLowSide_Or_RCurrentSense"></param>
        /// <returns></returns>
        double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);

        /// <summary>
        /// use for calculateDutyCycleMinWorst
        /// </summary>
        /// <param name="inputs"></param>
        /// <param name="elChannels"></param>
        /// <param name="channelNum"></param>
        /// <param name="ResistanceHighSide"></param>
        /// <param name="RLowSide_Or_RCurrentSense"></param>
        /// <param name="Voltage_WorstCase"></param>
        /// <returns></returns>
        double CalculateDutyCycleMinWorst(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense, double Voltage_WorstCase);

        double CalculateDutyCycleDiscontinuousCurrentModeMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        double CalculateDutyCycleDiscontinuousCurrentModeMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        double CalculateDutyCycleContinuousCurrentModeMin(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        double CalculateDutyCycleContinuousCurrentModeMax(DesignInput inputs, ElementChannels elChannels, int channelNum, double ResistanceHighSide, double RLowSide_Or_RCurrentSense);
        /// <summary>
        /// The minimum estimate pairs with the maximum input voltage, and EstimateDutyCycleMax
        /// below pairs with the minimum input voltage. Both also take the voltage drops of the
        /// upper and lower FETs.
        /// </summary>
        double EstimateDutyCycleMin(double vOut, double vInMax, double VoltageDropUpperFET, double VoltageDropLowerFet);
        double EstimateDutyCycleMax(double vOut, double vInMin, double VoltageDropUpperFET, double VoltageDropLowerFet);
        /// <summary>
        /// Takes only the output and input voltages, with no FET drops or resistances, unlike the
        /// two estimates above.
        /// </summary>
        double CalculateIdealDutyCycle(double vOut, double vIn);
    }
}
