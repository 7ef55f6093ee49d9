/*
 * Builds the design analysis report as a DataTable of strings, and offers two rating checks that
 * log warnings. CalculateAnalysis reads the user's design specification, the defaults, and
 * computed results from _DesignCalcs, Channels and the AnalysisCalculate* helpers, so the table
 * shows whatever state those hold at call time. It writes eight rows for the whole design first,
 * then a block of rows for each channel. Each row has user, default and calculated
 * minimum/nominal/maximum columns, holding "-" where a value does not apply, was not supplied or,
 * for many parameters, computes to zero. IsVoltageStressed and IsCurrentStressed compare a
 * computed value with a rating, and append a warning to _DesignMessages when the rating is
 * exceeded.
 */
using System;
using System.Data;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    public partial class Design
    {
        #region CalculateAnalysis()

        /// <summary>
        /// Fills AnalysisInfo with one row per displayed parameter, in a fixed order: input
        /// voltage, input ripple, UVLO start, UVLO stop, switching frequency, slow start, PCB area
        /// and maximum height, then each channel's block. Every path reaches the single return, so
        /// the result always reports success. The table is created here, so any table the caller
        /// held before is replaced.
        /// </summary>
        protected virtual OperationResult CalculateAnalysis(
            ControllerTypes ContType, out DataTable AnalysisInfo)
        {
            // Every column is typed string, so numbers are formatted before they are stored and
            // "-" can sit in any cell. The column names are used as keys in every dr[...]
            // assignment below, so renaming a column means changing each of those keys to match.
            AnalysisInfo = new DataTable("Analysis");
            AnalysisInfo.Columns.Add("Parameter", typeof(string));
            AnalysisInfo.Columns.Add("Channel", typeof(string));
            AnalysisInfo.Columns.Add("User Input Minimum", typeof(string));
            AnalysisInfo.Columns.Add("User Input Nominal", typeof(string));
            AnalysisInfo.Columns.Add("User Input Maximum", typeof(string));
            AnalysisInfo.Columns.Add("Default Input Minimum", typeof(string));
            AnalysisInfo.Columns.Add("Default Input Nominal", typeof(string));
            AnalysisInfo.Columns.Add("Default Input Maximum", typeof(string));
            AnalysisInfo.Columns.Add("Calculated Minimum", typeof(string));
            AnalysisInfo.Columns.Add("Calculated Nominal", typeof(string));
            AnalysisInfo.Columns.Add("Calculated Maximum", typeof(string));
            AnalysisInfo.Columns.Add("Units", typeof(string));
            AnalysisInfo.Columns.Add("UnitAbreviation", typeof(string));

            // NewRow gives a row with this table's schema but does not insert it. Each row is
            // inserted only by the Rows.Add that ends its block, after all of its cells are set.
            DataRow dr = AnalysisInfo.NewRow();
            // Vin Min
            dr["Parameter"] = "Input Voltage";
            // Rows that belong to the whole design carry the literal "100" in the Channel column
            // instead of a channel index. The per-channel rows in the loop below use 0, 1, 2 and
            // so on.
            dr["Channel"] = "100";
            // The input voltage range is read from channel 0 only and is formatted with two
            // decimals, so a VinMin of 12 shows as "12.00".
            dr["User Input Minimum"] = string.Format("{0:0.00}", _DesignSpecUserInput.GetChannel(0).VinMin);
            dr["User Input Nominal"] = "-";
            dr["User Input Maximum"] = string.Format("{0:0.00}", _DesignSpecUserInput.GetChannel(0).VinMax);
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = "-";
            dr["Calculated Minimum"] = "-";
            dr["Calculated Nominal"] = "-";
            dr["Calculated Maximum"] = "-";
            dr["Units"] = "Volts";
            dr["UnitAbreviation"] = "V";
            AnalysisInfo.Rows.Add(dr);

            // Vin Ripple Max
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "Input Ripple";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = "-";
            // Only one of the User and Default maximum cells holds a number. This cell takes the
            // user value when it is non-null, and the Default cell on the next line takes the
            // default only when the user value is null. Volts are scaled to millivolts, so 0.05
            // shows as "50".
            dr["User Input Maximum"] = _DesignSpecUserInput.GetChannel(0).VinRipple != null ? string.Format("{0:0}", _DesignSpecUserInput.GetChannel(0).VinRipple * 1000) : "-";
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = _DesignSpecUserInput.GetChannel(0).VinRipple == null ? string.Format("{0:0}", _DesignSpecDefaults.GetChannel(0).VinRipple * 1000) : "-";
            dr["Calculated Minimum"] = "-";
            dr["Calculated Nominal"] = "-";
            // A calculated ripple of exactly zero is shown as "-" rather than "0.0". Otherwise it
            // is shown in millivolts with one decimal, so 0.0123 V shows as "12.3".
            dr["Calculated Maximum"] = AnalysisCalculateVinRippleMax() != 0 ? string.Format("{0:0.0}", AnalysisCalculateVinRippleMax() * 1000) : "-";
            dr["Units"] = "mVp-p";
            dr["UnitAbreviation"] = "mVp-p";
            AnalysisInfo.Rows.Add(dr);

            // UVLO Start Nom 
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "UVLO(Start)";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = "-";
            dr["User Input Maximum"] = "-";
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = "-";
            dr["Calculated Minimum"] = "-";
            // The UVLO start and stop rows fill only the calculated nominal cell, and a zero
            // result from the helper is shown as "-".
            dr["Calculated Nominal"] = AnalysisCalculateUVLOVinStartNom() == 0 ? "-" : string.Format("{0:0.00}", AnalysisCalculateUVLOVinStartNom());
            dr["Calculated Maximum"] = "-";
            dr["Units"] = "Volts";
            dr["UnitAbreviation"] = "V";
            AnalysisInfo.Rows.Add(dr);

            // UVLO Stop Nom 
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "UVLO(Stop)";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = "-";
            dr["User Input Maximum"] = "-";
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = "-";
            dr["Calculated Minimum"] = "-";
            dr["Calculated Nominal"] = AnalysisCalculateUVLOVinStopNom() == 0 ? "-" : string.Format("{0:0.00}", AnalysisCalculateUVLOVinStopNom());
            dr["Calculated Maximum"] = "-";
            dr["Units"] = "Volts";
            dr["UnitAbreviation"] = "V";
            AnalysisInfo.Rows.Add(dr);

            // Switching Frequency
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "Switching Frequency";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            // FrequencySwitching is cast to decimal and divided by 1000 to turn hertz into
            // kilohertz with no decimals, so 500000 shows as "500".
            dr["User Input Nominal"] = _DesignSpecUserInput.FrequencySwitching != null ? string.Format("{0:0}", (decimal)_DesignSpecUserInput.FrequencySwitching / 1000) : "-";
            dr["User Input Maximum"] = "-";
            dr["Default Input Minimum"] = "-";
            // The default frequency appears only when this hook allows it and the user gave no
            // frequency. In every other case the cell holds "-".
            if (ShowDefaultInputNominalSwitchingFrequencyInAnalysis())
                dr["Default Input Nominal"] = _DesignSpecUserInput.FrequencySwitching == null ? string.Format("{0:0}", (decimal)_DesignSpecDefaults.FrequencySwitching / 1000) : "-";
            else
                dr["Default Input Nominal"] = "-";

            dr["Default Input Maximum"] = "-";
            // The calculated min/nom/max frequencies are shown only when the user supplied a
            // frequency. They are divided by 1000 in the same way as the user value above.
            dr["Calculated Minimum"] = _DesignSpecUserInput.FrequencySwitching == null ? "-" : string.Format("{0:0}", _DesignCalcs.FrequencySwitchingMin / 1000);
            dr["Calculated Nominal"] = _DesignSpecUserInput.FrequencySwitching == null ? "-" : string.Format("{0:0}", _DesignCalcs.FrequencySwitchingNom / 1000);
            dr["Calculated Maximum"] = _DesignSpecUserInput.FrequencySwitching == null ? "-" : string.Format("{0:0}", _DesignCalcs.FrequencySwitchingMax / 1000);
            dr["Units"] = "KHz";
            dr["UnitAbreviation"] = "KHz";
            AnalysisInfo.Rows.Add(dr);

            // SoftStart
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "Slow Start";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = _DesignSpecUserInput.SoftStartTime != null ? string.Format("{0:0.000}", (_DesignSpecUserInput.SoftStartTime / 1000)) : "-";
            dr["User Input Maximum"] = "-";
            dr["Default Input Minimum"] = "-";
            // The default slow-start time is shown only when the user gave none. It is multiplied
            // by 1000 and shown with two decimals.
            dr["Default Input Nominal"] = _DesignSpecUserInput.SoftStartTime == null ? string.Format("{0:0.00}", _DesignSpecDefaults.SoftStartTime * 1000) : "-";
            dr["Default Input Maximum"] = "-";
            dr["Calculated Minimum"] = "-";
            // The calculated slow-start time needs both a user-supplied time and a non-zero result
            // from the helper before it is shown. Otherwise the cell holds "-".
            dr["Calculated Nominal"] = _DesignSpecUserInput.SoftStartTime == null ? "-" : AnalysisCalculateSoftStartNom() == 0 ? "-" : string.Format("{0:0}", AnalysisCalculateSoftStartNom() * 1000);
            dr["Calculated Maximum"] = "-";
            dr["Units"] = "ms";
            dr["UnitAbreviation"] = "ms";
            AnalysisInfo.Rows.Add(dr);

            // PCB Area
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "Estimated PCB Area";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = "-";
            dr["User Input Maximum"] = "-";
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = "-";
            dr["Calculated Minimum"] = "-";
            // Unlike most calculated cells, the PCB area has no zero check, so a zero result is
            // shown as "0" rather than "-".
            dr["Calculated Nominal"] = string.Format("{0:0}", AnalysisCalculatePCBArea());
            dr["Calculated Maximum"] = "-";
            dr["Units"] = "mm²";
            dr["UnitAbreviation"] = "mm²";
            AnalysisInfo.Rows.Add(dr);

            // Maximum Height
            dr = AnalysisInfo.NewRow();
            dr["Parameter"] = "Max Component Height";
            dr["Channel"] = "100";
            dr["User Input Minimum"] = "-";
            dr["User Input Nominal"] = "-";
            // The maximum height follows the same user-or-default rule as the ripple row above.
            // The calculated maximum is always formatted, with no decimals.
            dr["User Input Maximum"] = _DesignSpecUserInput.HeightMax == null ? "-" : string.Format("{0:0}", _DesignSpecUserInput.HeightMax);
            dr["Default Input Minimum"] = "-";
            dr["Default Input Nominal"] = "-";
            dr["Default Input Maximum"] = _DesignSpecUserInput.HeightMax == null ? string.Format("{0:0}", _DesignSpecDefaults.HeightMax) : "-";
            dr["Calculated Minimum"] = "-";
            dr["Calculated Nominal"] = "-";
            dr["Calculated Maximum"] = string.Format("{0:0}", AnalysisCalculateMaxHeight());
            dr["Units"] = "mm";
            dr["UnitAbreviation"] = "mm";
            AnalysisInfo.Rows.Add(dr);

            // One block of rows is written for each channel, in index order. With zero channels,
            // the table holds only the eight design-wide rows.
            for (int i = 0; i < Channels.Count; i++)
            {
                // This per-channel calculation object supplies the gain margin, phase margin, duty
                // cycle, on-time and crossover values for channel i.
                DesignChannelCalculation _DesignChannelCalcs = Channels.getCalculation(i);

                #region Output Parameters

                // Output Voltage
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Output Voltage";
                // The channel index is formatted with the invariant culture, so the Channel column
                // never depends on the current culture. The numeric cells use string.Format with
                // the current culture.
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dr["User Input Minimum"] = "-";
                dr["User Input Nominal"] = string.Format("{0:0.000}", _DesignSpecUserInput.GetChannel(i).Vout);
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                // The user-entered output voltage fills the nominal column. The calculated columns
                // hold the minimum and maximum computed for channel i, each with three decimals.
                dr["Calculated Minimum"] = string.Format("{0:0.000}", AnalysisCalculateVoutMin(i));
                dr["Calculated Nominal"] = "-";
                dr["Calculated Maximum"] = string.Format("{0:0.000}", AnalysisCalculateVoutMax(i));
                dr["Units"] = "Volts";
                dr["UnitAbreviation"] = "V";
                AnalysisInfo.Rows.Add(dr);

                // Output Ripple Max
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Output Ripple";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                dr["User Input Minimum"] = "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = _DesignSpecUserInput.GetChannel(i).VoRipple != null ? string.Format("{0:0}", _DesignSpecUserInput.GetChannel(i).VoRipple * 1000) : "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = "-";
                // This default cell is filled whenever the default ripple is non-zero, whether or
                // not the user supplied a value. The input-ripple row above uses a different rule,
                // depending on whether the user value is null.
                dr["Default Input Maximum"] = _DesignSpecDefaults.GetChannel(i).VoRipple != 0 ? string.Format("{0:0}", _DesignSpecDefaults.GetChannel(i).VoRipple * 1000) : "-";
                dr["Calculated Minimum"] = "-";
                dr["Calculated Nominal"] = "-";
                dr["Calculated Maximum"] = AnalysisCalculateVoRippleMax(i) != 0 ? string.Format("{0:0.0}", AnalysisCalculateVoRippleMax(i) * 1000) : "-";
                dr["Units"] = "mVp-p";
                dr["UnitAbreviation"] = "mVp-p";
                AnalysisInfo.Rows.Add(dr);

                // Iout Max
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Output Current";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                // IoutMin is optional and shows "-" when null. IoutMax is formatted with no null
                // check, and a default minimum appears whenever it is non-zero.
                dr["User Input Minimum"] = _DesignSpecUserInput.GetChannel(i).IoutMin != null ? string.Format("{0:0.000}", _DesignSpecUserInput.GetChannel(i).IoutMin) : "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = string.Format("{0:0.000}", _DesignSpecUserInput.GetChannel(i).IoutMax);
                dr["Default Input Minimum"] = _DesignSpecDefaults.GetChannel(i).IoutMin != 0 ? string.Format("{0:0.000}", _DesignSpecDefaults.GetChannel(i).IoutMin) : "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                dr["Calculated Minimum"] = "-";
                dr["Calculated Nominal"] = "-";
                dr["Calculated Maximum"] = "-";
                dr["Units"] = "Amps";
                dr["UnitAbreviation"] = "A";
                AnalysisInfo.Rows.Add(dr);

                // Inductor Peak to Peak Current Nominal
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Inductor Peak to Peak Current";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);
                dr["User Input Minimum"] = "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                // The minimum is the smaller of the inductor's peak-to-peak currents computed at
                // maximum and at minimum input voltage. For example, 0.8 A and 0.5 A give "0.500"
                // here and "0.800" in the maximum cell.
                dr["Calculated Minimum"] = string.Format("{0:0.000}", DesignCalculations.GetSmaller(Channels.getSocket(i, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent, Channels.getSocket(i, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent));
                // When the smaller current formats to exactly "0.000", it is replaced with "-".
                // The maximum cell below gets no such replacement.
                if(string.Compare(dr["Calculated Minimum"].ToString(),"0.000") == 0)
                    dr["Calculated Minimum"] = "-";
                dr["Calculated Nominal"] = "-";
                dr["Calculated Maximum"] = string.Format("{0:0.000}", DesignCalculations.GetLarger(Channels.getSocket(i, ElementRoles.Inductor).ActualCalulatedWithVinMax.PeakToPeakCurrent, Channels.getSocket(i, ElementRoles.Inductor).ActualCalulatedWithVinMin.PeakToPeakCurrent));
                dr["Units"] = "Amps";
                dr["UnitAbreviation"] = "A";
                AnalysisInfo.Rows.Add(dr);

                // Current Limit Threshold
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Current Limit Threshold";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                dr["User Input Minimum"] = "-";
                // The user current limit is shown with one decimal, while the default is shown
                // with three decimals whenever it is non-zero.
                dr["User Input Nominal"] = _DesignSpecUserInput.GetChannel(i).IoutCurrentLimit != null ? string.Format("{0:0.0}", _DesignSpecUserInput.GetChannel(i).IoutCurrentLimit) : "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = _DesignSpecDefaults.GetChannel(i).IoutCurrentLimit != 0 ? string.Format("{0:0.000}", _DesignSpecDefaults.GetChannel(i).IoutCurrentLimit) : "-";
                dr["Default Input Maximum"] = "-";
                // All three calculated limits appear only when the user set a current limit. The
                // minimum and maximum helpers take no channel index, while the nominal helper
                // takes i.
                dr["Calculated Minimum"] = _DesignSpecUserInput.GetChannel(i).IoutCurrentLimit != null ? string.Format("{0:0.0}", AnalysisCalculateCurrentLimitMin()) : "-";
                dr["Calculated Nominal"] = _DesignSpecUserInput.GetChannel(i).IoutCurrentLimit != null ? string.Format("{0:0.0}", AnalysisCalculateCurrentLimitNom(i)) : "-";
                dr["Calculated Maximum"] = _DesignSpecUserInput.GetChannel(i).IoutCurrentLimit != null ? string.Format("{0:0.0}", AnalysisCalculateCurrentLimitMax()) : "-";
                dr["Units"] = "Amps";
                dr["UnitAbreviation"] = "A";
                AnalysisInfo.Rows.Add(dr);

                // Gain Margin
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Gain Margin";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                // The stored minimum gain margin is negated for display, so a stored -10 shows as
                // "10". The default is shown, negated the same way, only when the user value is
                // null.
                dr["User Input Minimum"] = _DesignSpecUserInput.GetChannel(i).GainMarginMin != null ? string.Format("{0:0}", (-_DesignSpecUserInput.GetChannel(i).GainMarginMin)) : "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = _DesignSpecUserInput.GetChannel(i).GainMarginMin == null ? string.Format("{0:0}", (-_DesignSpecDefaults.GetChannel(i).GainMarginMin)) : "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                dr["Calculated Minimum"] = "-";

                // double.Equals treats NaN as equal to NaN, whereas == would never match it, so
                // this branch does catch a NaN gain margin and shows "-".
                if (_DesignChannelCalcs.GainMargin.Equals(double.NaN))
                {
                    dr["Calculated Nominal"] = "-";
                }
                else
                {
                    // A gain margin of exactly zero is also shown as "-". Any other value is
                    // rounded to a whole number of dB.
                    dr["Calculated Nominal"] = (_DesignChannelCalcs.GainMargin == 0) ? "-" : string.Format("{0:0}", (_DesignChannelCalcs.GainMargin));
                }

                dr["Calculated Maximum"] = "-";
                dr["Units"] = "dB";
                dr["UnitAbreviation"] = "dB";
                // When loop calculations are skipped, this overwrites the user and default minimum
                // cells, already filled above, with "--" before the row is added.
                if (SkipLoopCalculations())
                {
                    dr["Default Input Minimum"] = "--";
                    dr["User Input Minimum"] = "--";
                }

                AnalysisInfo.Rows.Add(dr);

                // Phase Margin
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Phase Margin";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                dr["User Input Minimum"] = _DesignSpecUserInput.GetChannel(i).PhaseMarginMin != null ? string.Format("{0:0}", _DesignSpecUserInput.GetChannel(i).PhaseMarginMin) : "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = _DesignSpecUserInput.GetChannel(i).PhaseMarginMin == null ? string.Format("{0:0}", _DesignSpecDefaults.GetChannel(i).PhaseMarginMin) : "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                dr["Calculated Minimum"] = "-";
                // The phase margin has no NaN test, only a zero test. A zero margin shows "-", and
                // any other value is rounded to whole degrees.
                dr["Calculated Nominal"] = _DesignChannelCalcs.PhaseMargin == 0 ? "-" : string.Format("{0:0}", (_DesignChannelCalcs.PhaseMargin));
                dr["Calculated Maximum"] = "-";
                dr["Units"] = "Deg.";
                dr["UnitAbreviation"] = "Deg.";
                if (SkipLoopCalculations())
                {
                    dr["Default Input Minimum"] = "--";
                    dr["User Input Minimum"] = "--";
                }
                AnalysisInfo.Rows.Add(dr);

                // Upper FET RDSon
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Upper FET RDSon";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                dr["User Input Minimum"] = "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                // The high-side FET resistance is read at both input-voltage extremes and
                // converted from ohms to milliohms, so 0.012 shows as "12". The smaller value
                // fills the minimum cell and the larger fills the maximum.
                dr["Calculated Minimum"] = string.Format("{0:0}", (DesignCalculations.GetSmaller(Channels.getSocket(i, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(i, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.Resistance) * 1000));
                dr["Calculated Nominal"] = "-";
                dr["Calculated Maximum"] = string.Format("{0:0}", (DesignCalculations.GetLarger(Channels.getSocket(i, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(i, ElementRoles.MosFETHighSide).ActualCalulatedWithVinMin.Resistance) * 1000));
                dr["Units"] = "mOhms";
                dr["UnitAbreviation"] = "mΩ";
                AnalysisInfo.Rows.Add(dr);

                // The low-side FET row is added only for synchronous designs. Without it, a
                // channel block has one row fewer.
                if (_DesignCalcs.IsSynchronous)
                {
                    // Lower FET RDSon
                    dr = AnalysisInfo.NewRow();
                    dr["Parameter"] = "Lower FET RDSon";
                    dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                    dr["User Input Minimum"] = "-";
                    dr["User Input Nominal"] = "-";
                    dr["User Input Maximum"] = "-";
                    dr["Default Input Minimum"] = "-";
                    dr["Default Input Nominal"] = "-";
                    dr["Default Input Maximum"] = "-";
                    dr["Calculated Minimum"] = string.Format("{0:0}", (DesignCalculations.GetSmaller(Channels.getSocket(i, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(i, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMin.Resistance) * 1000));
                    dr["Calculated Nominal"] = "-";
                    dr["Calculated Maximum"] = string.Format("{0:0}", (DesignCalculations.GetLarger(Channels.getSocket(i, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMax.Resistance, Channels.getSocket(i, ElementRoles.MosFETLowSide).ActualCalulatedWithVinMin.Resistance) * 1000));
                    dr["Units"] = "mOhms";
                    dr["UnitAbreviation"] = "mΩ";
                    AnalysisInfo.Rows.Add(dr);
                }

                // The duty-cycle row is optional and controlled by this hook. The stored fractions
                // are shown as percentages, so 0.42 becomes "42.0".
                if (ShowDutyCycleValueInAnalysis())
                {
                    //Duty Cycle
                    dr = AnalysisInfo.NewRow();
                    dr["Parameter"] = "Duty Cycle";
                    dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                    dr["User Input Minimum"] = "-";
                    dr["User Input Nominal"] = "-";
                    dr["User Input Maximum"] = "-";
                    dr["Default Input Minimum"] = "-";
                    dr["Default Input Nominal"] = "-";
                    dr["Default Input Maximum"] = "-";
                    dr["Calculated Minimum"] = string.Format("{0:0.0}", _DesignChannelCalcs.DutyCycleMin * 100);
                    dr["Calculated Nominal"] = "-";
                    dr["Calculated Maximum"] = string.Format("{0:0.0}", _DesignChannelCalcs.DutyCycleMax * 100);
                    dr["Units"] = "%";
                    dr["UnitAbreviation"] = "%";
                    AnalysisInfo.Rows.Add(dr);
                }

                if (ShowOnTimeMinValueInAnalysis())
                {
                    // On Time Min
                    dr = AnalysisInfo.NewRow();
                    dr["Parameter"] = "On Time Min(switch)";
                    dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                    dr["User Input Minimum"] = "-";
                    dr["User Input Nominal"] = "-";
                    dr["User Input Maximum"] = "-";
                    dr["Default Input Minimum"] = "-";
                    dr["Default Input Nominal"] = "-";
                    dr["Default Input Maximum"] = "-";
                    // Under hysteretic control the on-time row is still added, but all three
                    // calculated cells hold "-".
                    if (_Controller.ControlMethod == ControlMethods.Hysteretic)
                    {
                        dr["Calculated Minimum"] = "-";
                        dr["Calculated Nominal"] = "-";
                        dr["Calculated Maximum"] = "-";
                    }
                    else
                    {
                        // On-times are stored in seconds and multiplied by 10^9 to give
                        // nanoseconds, so 1.2e-7 shows as "120.0".
                        dr["Calculated Minimum"] = string.Format("{0:0.0}", _DesignChannelCalcs.OnTimeMin * Math.Pow(10, 9));
                        dr["Calculated Nominal"] = "-";
                        dr["Calculated Maximum"] = string.Format("{0:0.0}", _DesignChannelCalcs.OnTimeMax * Math.Pow(10, 9));
                    }
                    dr["Units"] = "ns";
                    dr["UnitAbreviation"] = "ns";
                    AnalysisInfo.Rows.Add(dr);
                }

                // Cross Over Frequency
                dr = AnalysisInfo.NewRow();
                dr["Parameter"] = "Cross Over Frequency";
                dr["Channel"] = i.ToString(System.Globalization.CultureInfo.InvariantCulture);;
                dr["User Input Minimum"] = "-";
                dr["User Input Nominal"] = "-";
                dr["User Input Maximum"] = "-";
                dr["Default Input Minimum"] = "-";
                dr["Default Input Nominal"] = "-";
                dr["Default Input Maximum"] = "-";
                dr["Calculated Minimum"] = "-";
                // The zero test is applied to the value already divided to kilohertz. For example,
                // 40000 Hz shows as "40", and only an exact zero after the division gives "-".
                dr["Calculated Nominal"] = (_DesignChannelCalcs.FrequencyCrossOverCalculated / 1000) == 0 ? "-" : string.Format("{0:0}", (_DesignChannelCalcs.FrequencyCrossOverCalculated / 1000));
                dr["Calculated Maximum"] = "-";
                dr["Units"] = "KHz";
                dr["UnitAbreviation"] = "KHz";
                AnalysisInfo.Rows.Add(dr);

                #endregion Output Parameters
            }

            // This is the only return, so every call that completes reports success with the same
            // message.
            return new OperationResult(true, "successfully calculated analysis information.");
        }

        /// <summary>
        /// Returns true, and adds a warning in the VoltageRating category for ChannelNum, when the
        /// calculated voltage exceeds the rating. ErrorMessage is passed through as the warning
        /// text.
        /// </summary>
        public bool IsVoltageStressed(double CalculatedVoltage,
                                      double RatedVoltage,
                                      String ErrorMessage,
                                      int ChannelNum = 0)
        {
            // The comparison is strict. A rated 30 V against a calculated 32 V is stressed, while
            // 30 V against 30 V is not. A NaN on either side makes the comparison false, so it
            // counts as not stressed.
            if (RatedVoltage < CalculatedVoltage)
            {
                // Each stressed call adds another message, so calling this twice with the same
                // arguments adds two warnings.
                _DesignMessages.Add(
                    new DesignMessage(
                        ErrorMessage,
                        DesignMessage.DesignMessageTypes.Warning,
                        DesignMessage.DesignMesssageCategory.VoltageRating,
                        ChannelNum));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirrors IsVoltageStressed for current. It adds a warning in the RMSCurrent category and
        /// returns true only when the calculated current is strictly above the rating.
        /// </summary>
        public bool IsCurrentStressed(double CalculatedCurrent,
                                      double RatedCurrent,
                                      String ErrorMessage,
                                      int ChannelNum = 0)
        {
            // For example, a rated 3 A against a calculated 3.4 A returns true and logs the
            // warning, while 3 A against 3 A returns false and logs nothing.
            if (RatedCurrent < CalculatedCurrent)
            {
                _DesignMessages.Add(
                    new DesignMessage(
                        ErrorMessage,
                        DesignMessage.DesignMessageTypes.Warning,
                        DesignMessage.DesignMesssageCategory.RMSCurrent,
                        ChannelNum));

                return true;
            }

            return false;
        }

        #endregion
    }
}
