/*
 * Configures and runs the design steps for a single-channel buck regulator built on
 * DesignSWIFTWithXamlMap, overriding the base design engine's component-sizing hooks with
 * part-specific formulas. The constructor sets the UVLO pin currents and then Init installs
 * default inputs, capacitor specifications, the schematic role map, the power-stage properties and
 * the loop-model block choices. The engine then calls the overrides per channel to size the timing
 * resistor, soft-start capacitor, UVLO divider, type 2 compensation network, inductor and
 * capacitors, and the Analysis methods invert those formulas from the parts actually chosen. State
 * shared across calls is the Ih/Ip currents and a flag set by high-frequency output capacitor
 * selection that later decides whether the bulk capacitor is respecified.
 */
using System;

using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.CustomMessages;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.AnalogCalculators.GateVoltage;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse.LoopModelingDataObjects;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using static EVTARIX.SwitcherPro.BusinessLayer.Engine.DesignEngine;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Base;
using EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.TPS5X
{
    /// <summary>
    /// For the time being, the tps54521 is a clone of the SWIFT design in terms of its behavior and structure.
    /// Since we currently don't have a native (TPS5X) topology native to TPS5X design behaviors,
    /// this TPS54521 is based on the DesignSWIFT class.
    /// </summary>
    public class DesignTPS54521 : DesignSWIFTWithXamlMap
    {
        /// <summary>
        /// The design has one channel; this index is used for the default channel input, the
        /// Kfactor setting and the soft-start analysis.
        /// </summary>
        private const int CHANNEL_ZERO = 0;

        private const bool USE_MIXED_CAP = true;

        // For CSD's, there is a concern about output current being too high.
        // Derating bulk caps between 80-20V go from 20uF to 25uF. 25uF is too high
        // for the TPS54521 with our valid Vin ranges. The design can achieve a good
        // solution if only high frequency caps are used for the output for Vout < 12V.
        private const double MAX_OUTPUT_BULK_CAP_VALUE_NONMIXED_CAP_DESIGN = 0.000020;

        /// <summary>
        /// This and the next two values are passed in Init to the mixed output capacitor
        /// specification, together with the non-mixed bulk maximum above.
        /// </summary>
        private const double MIXED_OUTPUT_BULK_CAP_MIN = 0.0001;
        private const double MIXED_CAP_BULK_ESR_FACTOR = 6;
        private const double MIXED_CAP_BULK_ESR_MIN = 0.1;

        /// <summary>
        /// Bulk ESR window in ohms that RespecifyBulkCap applies when a low-ESR bulk capacitor is
        /// reselected.
        /// </summary>
        private const double NO_MIXED_CAP_BULK_ESR_MIN = 0.001;
        private const double NO_MIXED_CAP_BULK_ESR_MAX = 0.025;

        /// <summary>
        /// Passed to the high-frequency output capacitor specification as its ESR floor and value
        /// multiplier.
        /// </summary>
        private const double MIXED_CAP_HF_ESR_MIN = 0.001;
        private const double MAX_HF_CAP_VALUE_MULTIPLIER = 3;

        /// <summary>
        /// Current in amperes used by the UVLO divider formulas and their inverse analysis; the
        /// setter lets subclasses change it.
        /// </summary>
        private double _ih;
        protected double Ih
        {
            get
            {
                return _ih;
            }
            set
            {
                _ih = value;
            }
        }

        /// <summary>
        /// Second current in amperes used by the UVLO formulas; it is multiplied by (1 -
        /// stop/start) there, while Ih enters in full.
        /// </summary>
        private double _ip;
        protected double Ip
        {
            get
            {
                return _ip;
            }
            set
            {
                _ip = value;
            }
        }

        /// <summary>
        /// Set by CalculateCapacitorSpecForOutputCapacitorHighFreqSelection and read through
        /// ReselectLowESRBulkCap; it stays false until that selection has run.
        /// </summary>
        private bool _reselectLowESRBulkCap;

        public DesignTPS54521()
        {
            // Both currents must be set before any UVLO calculation runs, because the formulas
            // read them through the Ih and Ip properties.
            _ih = 3.4e-6;
            _ip = 1.15e-6;

            _reselectLowESRBulkCap = false;

            Init();
        }

        private void Init()
        {
            // The output bulk capacitor specification gets the mixed-capacitor minimum value, the
            // non-mixed maximum value, and the ESR factor and minimum declared above.
            PartSpecificationCapacitorOutputBulk = new PartSpecificationMixedOutputCapacitorCurrentModeSWIFT(MIXED_OUTPUT_BULK_CAP_MIN, MAX_OUTPUT_BULK_CAP_VALUE_NONMIXED_CAP_DESIGN, MIXED_CAP_BULK_ESR_FACTOR, MIXED_CAP_BULK_ESR_MIN);

            // A null top default with a 10 kΩ bottom default fixes only the lower feedback divider
            // resistor in advance.
            ResistorDividerTopValueDefault = null;
            ResistorDividerBotValueDefault = 10e3;

            // High and low side gate drive get the same clamped behavior.
            GateVoltageBehaviorHighSide = new GateVoltageClamped(0, 6.5, 0, 1);
            GateVoltageBehaviorLowSide = new GateVoltageClamped(0, 6.5, 0, 1);

            // The message is informational and only points the user to the datasheet for the UVLO
            // resistor choice; no check is involved.
            DesignMessage dm = new DesignMessage();
            dm.Text = string.Format(DesignMessageResource.ReferToDatasheetMessage, "Enable and Adjusting Under-Voltage Lockout", "UVLO resistor");
            dm.Type = DesignMessage.DesignMessageTypes.Info;
            dm.Category = DesignMessage.DesignMesssageCategory.Efficiency;
            CustomMessagesBehavior = new CustomMessageGeneric(dm);

            SchematicName = "TPS54521";

            _DesignSpecDefaults = new DesignInput(
                1,                                              // channelCount
                DesignPriorities.Efficiency,                    // designPriority
                ElementTypes.Electrolytic,                      // outputCapType
                true,                                           // includeRectifier
                true,                                           // useIntegratedDiode
                true,                                           // seekHighFreqCapInputSelection
                false,                                          // seekHighFreqCapOutputSelection
                0.00348,                                        // switchingLossCoeff
                false,                                          // transient
                25,                                             // BodyTemperatureRise
                495000,                                         // FrequencySwitching
                ControllerApplicationTypes.Simple,              // ApplicationType
                1.21        );                                  // VoutMaxLoad

            DesignInputChannel c0 = new DesignInputChannel(
                3.3,                                            // Vout
                8,                                              // Iload
                17,                                             // Vin
                5,                                              // Duty
                1e-3,                                           // Iripple
                9.3,                                            // HardOCPmaxload
                0.036,                                          // HardOCPtoCurrentLimitRatio
                0.6,                                            // ShortedRecoveryRatio
                TRANSIENT_SWIFT_CURRENT_STEP,                   // TransientCurrentStep
                TRANSIENT_SWIFT_VOLTAGE_STEP,                   // TransientVoltageStep
                10,                                             // TransientCurrentStepPercentage
                60,                                             // TransientVoltageDeviationPercentage
                0);                                             // TransientInitialCurrent
            // Binds the channel defaults to channel 0 of the default design input; the
            // single-channel count above means no other channel is filled.
            _DesignSpecDefaults.SetChannel(CHANNEL_ZERO, c0);

            _NetListSupported = false;

            // The ripple ratio K starts at 0.30 for channel 0 and is read by
            // CalculateInductorTargetValue as the ripple fraction of load current.
            Channels.getCalculation(CHANNEL_ZERO).Kfactor = 0.30;

            // The schematic map is built after the defaults so that role lookups on sockets
            // resolve against these entries.
            InitializeXamlSchematic();

            PopulatePowerStageControllerProperties();

            ConfigureCmtBehaviors();
        }

        private void PopulatePowerStageControllerProperties()
        {
            // Placeholder components passed to the power-stage properties; the same resistor
            // instance fills three slots and the same capacitor instance fills two.
            Resistor res1MegDefault = new Resistor(1e19, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);
            Capacitor cap1pFDefault = new Capacitor(1e-17, 1);
            Resistor estimatedResDefault = new Resistor(0.08333333333333333, ToleranceSpecifications.OnePercent, Resistor.SixteenthWatt, 1);

            // _KagrSpec is set from the mixed bulk ESR minimum and passed as the last constructor
            // argument, so both share one value.
            _KagrSpec = MIXED_CAP_BULK_ESR_MIN;
            _powerStageControllerProperties = new PowerStageControllerProperties(1, res1MegDefault, res1MegDefault, cap1pFDefault, Double.NaN, 0.2 /*Hw*/, 5, true, Double.NaN, estimatedResDefault, res1MegDefault, cap1pFDefault, _KagrSpec);
        }

        private void ConfigureCmtBehaviors()
        {
            // Each loop-model block type is mapped to a buck-specific implementation; these
            // entries are used because UseCmtBlocks returns true.
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gv, CmtBehaviorFactory.CmtBlockName.GVBuckVinOverVramp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Xlc, CmtBehaviorFactory.CmtBlockName.XLCBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Gi, CmtBehaviorFactory.CmtBlockName.GiBuck);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ri, CmtBehaviorFactory.CmtBlockName.RiStandard);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.He, CmtBehaviorFactory.CmtBlockName.HeRidley);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Fm, CmtBehaviorFactory.CmtBlockName.FmCurrentTrailingEdge);
            
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.Ge, CmtBehaviorFactory.CmtBlockName.GeTransAmp);
            CmtConfiguration.Add(CmtBehaviorFactory.CmtBehaviorType.GeArtificialPole, CmtBehaviorFactory.CmtBlockName.GeArtificialPoleNotPresent);
        }

        public override bool UseCmtBlocks
        {
            get
            {
                // Always true, so the loop response for this design is assembled from the
                // CmtConfiguration entries.
                return true;
            }
        }

        private void InitializeXamlSchematic()
        {
            // The map is cleared first so that calling this twice does not duplicate entries;
            // indices 0 to 16 are added in order and checked by Validate at the end.
            _xamlMap.Clear();
            // Only the controller entry passes true as the last argument; all other sockets pass
            // false.
            _xamlMap.Add(0, "U1", ElementRoles.Controller, SocketTypes.Normal, true);
            _xamlMap.Add(1, "C1", ElementRoles.CapacitorInBulk, SocketTypes.Normal, false);
            _xamlMap.Add(2, "C2", ElementRoles.CapacitorInHighFreq, SocketTypes.Normal, false);
            _xamlMap.Add(3, "R3", ElementRoles.ResistorTiming, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(4, "R4", ElementRoles.ResistorCompR3, SocketTypes.Compensation, false);
            _xamlMap.Add(5, "C5", ElementRoles.CapacitorBoot, SocketTypes.OnlyLabelCanBeChanged, false);
            // Schematic labels are designators and need not match role names, for example label C6
            // holds the CompC7 role and label C4 holds the CompC6 role.
            _xamlMap.Add(6, "C6", ElementRoles.CapacitorCompC7, SocketTypes.Compensation, false);
            _xamlMap.Add(7, "C7", ElementRoles.CapacitorSlowStart, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(8, "C8", ElementRoles.CapacitorOutHighFreq, SocketTypes.Normal, false);
            _xamlMap.Add(9, "C9", ElementRoles.CapacitorOutBulk, SocketTypes.Normal, false);
            _xamlMap.Add(10, "C4", ElementRoles.CapacitorCompC6, SocketTypes.Compensation, false);
            _xamlMap.Add(11, "R2", ElementRoles.ResistorUVLOBotDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(12, "R8", ElementRoles.ResistorCompTopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(13, "R9", ElementRoles.ResistorCompBotDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(14, "L1", ElementRoles.Inductor, SocketTypes.Normal, false);
            _xamlMap.Add(15, "R1", ElementRoles.ResistorUVLOTopDivider, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Add(16, "C3", ElementRoles.CapacitorVINAFilter, SocketTypes.OnlyLabelCanBeChanged, false);
            _xamlMap.Validate();
        }

        protected override OperationResult UpdateVoltageCalculations(int channelNumber)
        {
            // The high-side MOSFET's Rdson temperature slope is set before delegating, so the base
            // voltage calculation for this channel runs with it; with no MOSFET socket or part,
            // the base runs unchanged.
            Socket s = Channels.getSocket(channelNumber, ElementRoles.MosFETHighSide);
            if (s != null && s.Component != null)
            {
                ((MosFET)Channels.getSocketComponent(channelNumber, ElementRoles.MosFETHighSide)).RdsonSlope25to125degC = 0.00193;
            }

            return base.UpdateVoltageCalculations(channelNumber);
        }

        /// <summary>
        /// Derives the timing resistor from the switching frequency using a power-law fit in kHz
        /// and stores it as a 1% sixteenth-watt target rounded to the closest standard value; it
        /// fails only when the channel has no timing socket.
        /// </summary>
        protected override OperationResult CalculateResistorSpecForTimingResistor(int channelNumber)
        {
            OperationResult ret;

            Socket theResSkt = Channels.getSocket(channelNumber, ElementRoles.ResistorTiming);

            if (theResSkt != null)
            {
                theResSkt.Target.IsNeeded = true;

                // Worked example: at 495 kHz, 495^-1.033 is about 0.001646, so 60728 × 0.001646 ≈
                // 100, which the next line scales from kΩ to about 100,000 Ω.
                double theTargetRes = (60728.0 * Math.Pow((_DesignSpecToUse.FrequencySwitching / 1000.0), -1.033));
                theTargetRes = theTargetRes * 1000.0;

                SetResistorSocket(channelNumber, ElementRoles.ResistorTiming,
                    theTargetRes, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent,
                    StandardValueOptions.FindClosest);

                ret = new OperationResult(true, DesignMessageResource.TimingResistorCalculationsComplete);
            }
            else
            {
                ret = new OperationResult(false, DesignMessageResource.TimingResistorCalculationsFailed);
            }

            return ret;
        }

        /// <summary>
        /// Applies user-edited compensation frequencies: each row's type selects which calculator
        /// frequency receives its value, then component values are recomputed from the frequencies
        /// and pushed into the compensation sockets.
        /// </summary>
        public override OperationResult SetDesignCompensationComponentsFromFrequenciesTable(int channelNumber, DesignEngine.FrequencyTable frequencyTable)
        {
            OperationResult ret = new OperationResult(true, "Frequency values loaded into design.");
            Calculation.GainPhaseCalculators.GainPhaseCalculator gpCalc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);
            double peakOutputVoltage = CalculatePeakOutputVoltage(channelNumber);
            double idealVoltageRatingForCaps = Capacitor.FindReasonableVoltageRatingForVoltage(peakOutputVoltage);

            for (int i = 0; i < frequencyTable.Rows.Count; i++ )
            {
                try
                {
					// The type column is parsed as an integer enum value; a row with an unparsable
					// type or value throws and is handled by the catch below.
					DesignEngine.FrequencyTypes type = (DesignEngine.FrequencyTypes)Int32.Parse(frequencyTable.Rows[i]["FrequencyType"].ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    // The value is turned into text and parsed with the invariant culture, so the
                    // decimal separator is always a period.
                    double freq = Double.Parse(Convert.ToString(frequencyTable.Rows[i]["Value"], System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);

                    // NotSet rows are skipped, and types other than the four handled here are
                    // ignored as well, so such rows change nothing.
                    if ((type == DesignEngine.FrequencyTypes.NotSet))
                    {
                        // don't do anything if these unknown frequency values are entered
                    }
                    else if (type == DesignEngine.FrequencyTypes.FirstPole)
                    {
                        gpCalc.Fp1 = freq;
                    }
                    else if (type == DesignEngine.FrequencyTypes.FirstZero)
                    {
                        gpCalc.Fz1 = freq;
                    }
                    else if (type == DesignEngine.FrequencyTypes.SecondPole)
                    {
                        gpCalc.Fp2 = freq;
                    }
                    else if (type == DesignEngine.FrequencyTypes.FreqCrossOver)
                    {
                        gpCalc.FcrossOver = freq;
                    }
                }
                catch
                {
                    // The first bad row stops the loop; frequencies already copied into the
                    // calculator stay there, but no components are recomputed because of the
                    // Success check below.
                    ret = new OperationResult(false, "Frequency values could not be loaded into design.");
                    break;
                }
            }

            // Recomputation runs only when every row parsed; the order matters, since sockets must
            // receive their new targets before SelectCompensationComponents picks parts from them.
            if (ret.Success)
            {
                gpCalc.CalcType2CompensationValuesForWhatIfCaseBasedOnFreq();
                Socket s;
                s = Channels.getSocket(channelNumber, ElementRoles.ResistorCompTopDivider);
                {
                    // this is a hack to prevent capacitor selection in the CalcStandardValuedComponentSockets below
                    // override the select and display of components if we are going to use r9 since r8 is set to
                    // 0 for type2 compensation
                    s.Target.ValueMax = gpCalc.R1;
                    // Only limits are written for the top divider, not a full resistor target as
                    // for the other sockets.
                    s.Target.WattageMax = Resistor.SixteenthWatt;
                }
                // The bottom divider rounds to a smaller or equal standard value, while R3 below
                // rounds to the closest one.
                SetResistorSocket(channelNumber, ElementRoles.ResistorCompBotDivider,
                    gpCalc.R2, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmallerOrEqual);
                SetResistorSocket(channelNumber, ElementRoles.ResistorCompR3,
                    gpCalc.R3, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);
                s = Channels.getSocket(channelNumber, ElementRoles.CapacitorCompC6);
                s.Target.ValueMax = gpCalc.C6;
                // The raw calculator value is replaced by the closest standard capacitor value,
                // and the voltage limits come from the peak output voltage and the rating derived
                // from it.
                s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindClosest);
                s.Target.VoltageMax = peakOutputVoltage;
                s.Target.VoltageRatingTarget = idealVoltageRatingForCaps;
                s = Channels.getSocket(channelNumber, ElementRoles.CapacitorCompC7);
                s.Target.ValueMax = gpCalc.C7;
                s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(s.Target.ValueMax, StandardValueOptions.FindClosest);
                s.Target.VoltageMax = peakOutputVoltage;
                s.Target.VoltageRatingTarget = idealVoltageRatingForCaps;
                // NOTE: No C8 for TPS54421

                SelectCompensationComponents(_DesignSpecToUse, channelNumber, _DesignCalcs);
            }

            return ret;
        }

        /// <summary>
        /// Fills the frequency table from the components currently placed: their values are copied
        /// into the calculator, pole and zero frequencies are computed, and three rows are written
        /// in a form SetDesignCompensationComponentsFromFrequenciesTable can read back.
        /// </summary>
        public override OperationResult RetrieveDesignCompensationFrequenciesTable(int channelNumber, ref DesignEngine.FrequencyTable frequencyTable)
        {
            // Clearing first makes the method replace, not append to, any earlier rows in the
            // caller's table.
            frequencyTable.Rows.Clear();

            Calculation.GainPhaseCalculators.GainPhaseCalculator gpCalc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);

            // Empty sockets are skipped, so the calculator keeps whatever value it was populated
            // with for that component.
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompTopDivider) != null)
            {
                gpCalc.R1 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompTopDivider)).Value;
            }
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompBotDivider) != null)
            {
                gpCalc.R2 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompBotDivider)).Value;
            }
            if (Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompR3) != null)
            {
                gpCalc.R3 = ((Resistor)Channels.getSocketComponent(channelNumber, ElementRoles.ResistorCompR3)).Value;
            }
            if (Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC6) != null)
            {
                gpCalc.C6 = ((Capacitor)Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC6)).Value;
            }
            if (Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC7) != null)
            {
                gpCalc.C7 = ((Capacitor)Channels.getSocketComponent(channelNumber, ElementRoles.CapacitorCompC7)).Value;
            }
            // NOTE: No C8 for TPS54421

            gpCalc.CalcPolesNZeroesType2BasedOnComponents();

            // The integrator pole is reported as at least 1 Hz; for example a computed 0.3 Hz
            // appears as 1. All values are rounded to whole hertz.
            double intPoleFreq;
            if (gpCalc.Fp1 < 1)
            {
                intPoleFreq = 1;
            }
            else
            {
                intPoleFreq = gpCalc.Fp1;
            }
            System.Data.DataRow dRow = frequencyTable.NewRow();
            // This row is typed as FreqCrossOver, so if it is passed back to the load method its
            // value is written to FcrossOver rather than Fp1.
            dRow[DesignEngine.FrequencyTable.frequencyType_ColumnName] = (int)DesignEngine.FrequencyTypes.FreqCrossOver;
            dRow[DesignEngine.FrequencyTable.name_ColumnName] = "Int Pole Crossover";
            dRow[DesignEngine.FrequencyTable.value_ColumnName] = Math.Round(intPoleFreq);
            dRow[DesignEngine.FrequencyTable.units_ColumnName] = "Hz";
            frequencyTable.Rows.Add(dRow);

            dRow = frequencyTable.NewRow();
            dRow[DesignEngine.FrequencyTable.frequencyType_ColumnName] = (int)DesignEngine.FrequencyTypes.FirstZero;
            dRow[DesignEngine.FrequencyTable.name_ColumnName] = "First Zero";
            dRow[DesignEngine.FrequencyTable.value_ColumnName] = Math.Round(gpCalc.Fz1);
            dRow[DesignEngine.FrequencyTable.units_ColumnName] = "Hz";
            frequencyTable.Rows.Add(dRow);

            dRow = frequencyTable.NewRow();
            dRow[DesignEngine.FrequencyTable.frequencyType_ColumnName] = (int)DesignEngine.FrequencyTypes.SecondPole;
            dRow[DesignEngine.FrequencyTable.name_ColumnName] = "Second Pole";
            dRow[DesignEngine.FrequencyTable.value_ColumnName] = Math.Round(gpCalc.Fp2);
            dRow[DesignEngine.FrequencyTable.units_ColumnName] = "Hz";
            frequencyTable.Rows.Add(dRow);

            // Type, name and units are read-only, leaving only the value column editable.
            frequencyTable.Columns[DesignEngine.FrequencyTable.frequencyType_ColumnName].ReadOnly = true;
            frequencyTable.Columns[DesignEngine.FrequencyTable.name_ColumnName].ReadOnly = true;
            frequencyTable.Columns[DesignEngine.FrequencyTable.units_ColumnName].ReadOnly = true;

            return (new OperationResult(true, "Compensation Frequencies Loaded."));
        }

        /// <summary>
        /// Sizes the soft-start capacitor as C = Iss × t / Vref and sets its socket target; it
        /// needs a positive Vref and charge current, and otherwise reports both values.
        /// </summary>
        protected override OperationResult CalculateSpecForSlowStartComponentSelection(int channelNumber)
        {
            OperationResult ret = new OperationResult(false, DesignMessageResource.SlowStartCalculationsFailed);
            if (_Controller.Vref > 0 && _Controller.SoftStartChargeCurrentNominal > 0)
            {
                // The soft-start time starts from the defaults, is replaced by a positive user
                // value, or else by a positive value from the active design spec.
                double ssTimeToUse = _DesignSpecDefaults.SoftStartTime;
                if (_DesignSpecUserInput.SoftStartTime > 0 && _DesignSpecUserInput.SoftStartTime != null)
                {
                    if (_DesignSpecUserInput.SoftStartTime != null)
                    {
                        // UsrInput values are typically bound to the UI and so they come in units of ms.
                        ssTimeToUse = ((double)_DesignSpecUserInput.SoftStartTime.Value) / 1000000.0;
                    }
                }
                else if (_DesignSpecToUse.SoftStartTime > 0)
                {
                    ssTimeToUse = (double)_DesignSpecToUse.SoftStartTime;
                }

                Socket s = Channels.getSocket(channelNumber, ElementRoles.CapacitorSlowStart);
                if (s != null)
                {
                    // On soft start we charge up a capacitor to clamp the error amp
                    // we then need the valued in F (converted from uF) * CSS to give the uF for the s amount
                    double iSS = _Controller.SoftStartChargeCurrentNominal;
                    // The current in µA times the time in ms divided by Vref gives nF, and the
                    // final 1e-9 turns that into farads.
                    iSS = iSS * 1000000; // convert A to uA
                    ssTimeToUse = ssTimeToUse * 1000; // convert s to ms

                    // Example: 2 µA for 4 ms with Vref = 0.8 V gives 2 × 4 / 0.8 = 10, so 10e-9 F
                    // (10 nF), which is then rounded to the closest standard value.
                    double ssValue = (iSS * ssTimeToUse) / (_Controller.Vref) * 0.000000001;
                    // There is a .022uF max. Eventually we will violate that as the switching frequency increases
                    // then we will need to decrease the soft start to .022. We would need to make the soft start
                    // relative to the switching frequency for this to work. Not a bad idea, but we can sacrifice
                    // a little time annd reduce the soft start relative to the switching frequency
                    s.Target.ValueMax = DesignCalculations.FindStandardValueCapacitor(ssValue, StandardValueOptions.FindClosest);
                    // The soft-start capacitor is fixed at a 12 V rating and 20% tolerance
                    // regardless of the computed value.
                    s.Target.VoltageRatingTarget = 12; // This needs to be 12 per team decision
                    s.Target.Tolerance = ToleranceSpecifications.TwentyPercent;
                    s.Target.IsNeeded = true;

                    ret.Success = true;
                    ret.AddToUserMessage(DesignMessageResource.SlowStartCalculationsComplete);
                }
                else
                {
                    // A missing soft-start socket leaves Success false.
                    ret.AddToUserMessage(DesignMessageResource.SlowStartCapacitorUnavailable);
                }
            }
            else
            {
                ret.AddToUserMessage(DesignMessageResource.SlowStartCalculationsFailed);
                ret.AddToUserMessage(string.Format("  Controller.Vref = {0}", _Controller.Vref));
                ret.AddToUserMessage(string.Format("  Controller.SoftStartChargeCurrentNominal = {0}", _Controller.SoftStartChargeCurrentNominal));
            }

            return ret;
        }

        /// <summary>
        /// Inverts the soft-start sizing from the placed capacitor: nF × Vref / µA gives ms, and
        /// the 0.001 factor turns that into seconds.
        /// </summary>
        protected override double AnalysisCalculateSoftStartNom()
        {
            double ret = 0;

            double iSS = this._Controller.SoftStartChargeCurrentNominal;
            iSS = iSS / 0.000001;
            double vREF = this._Controller.Vref;
            // A zero charge current or an empty soft-start socket yields NaN instead of a time.
            if (iSS == 0)
            {
                ret = Double.NaN;
            }
            else
            {
                Capacitor ssRes = (Capacitor)Channels.getSocketComponent(CHANNEL_ZERO, ElementRoles.CapacitorSlowStart);
                if (ssRes == null)
                {
                    ret = Double.NaN;
                }
                else
                {
                    double cssValue = ssRes.Value;
                    cssValue = cssValue / 0.000000001;
                    // Example: 10 nF × 0.8 V / 2 µA = 4 ms, returned as 0.004 s, which matches the
                    // sizing example.
                    double baseSoftStart = (cssValue * vREF) / iSS;
                    ret = (baseSoftStart * 0.001);
                }
            }
            return ret;
        }

        /// <summary>
        /// Computes the UVLO divider from the controller's external start and stop thresholds, the
        /// constants below and the Ih/Ip currents, first for the top resistor and then for the
        /// bottom resistor.
        /// </summary>
        protected override OperationResult CalculateSpecForUVLOComponentSelection(int channelNumber)
        {
            OperationResult ret = new OperationResult(false, DesignMessageResource.UVLOCalculationsFailed);

            Controller controller = (Controller)Channels.getSocketComponent(channelNumber, ElementRoles.Controller);

            if (controller != null)
            {
                double nomUVLOStop = controller.UVLOExternalNomStop;
                double minUVLOStart = controller.UVLOExternalMinStart;
                double VhystEnable = 4.5;
                double Vlockf = 4.0;
                // A non-positive start threshold would make the stop/start ratio undefined, so no
                // resistor is set in that case.
                if (minUVLOStart > 0)
                {
                    double innerNumerator = VhystEnable * nomUVLOStop / minUVLOStart - Vlockf;
                    double innerDenominator = Ip * (1 - nomUVLOStop / minUVLOStart) + Ih;

                    if (innerDenominator != 0)
                    {
                        // The unrounded top value is used in the bottom formula that follows, not
                        // the standard value the socket is rounded to.
                        double topRes = innerNumerator / innerDenominator;
                        SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOTopDivider,
                            topRes, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent,
                            StandardValueOptions.FindClosest);

                        innerNumerator = topRes * nomUVLOStop;
                        innerDenominator = Vlockf - nomUVLOStop + topRes * (Ip + Ih);

                        // Each zero-denominator check fails with its own message; when the bottom
                        // check fails, the top socket has already been set.
                        if (innerDenominator != 0)
                        {
                            double botRes = innerNumerator / innerDenominator;
                            SetResistorSocket(channelNumber, ElementRoles.ResistorUVLOBotDivider, botRes, Resistor.SixteenthWatt,
                            ToleranceSpecifications.OnePercent, StandardValueOptions.FindClosest);

                            ret = new OperationResult(true, DesignMessageResource.UVLOCalculationsComplete);
                        }
                        else
                        {
                            ret.AddToUserMessage("Cannot calculate the lower under-voltage lock-out resistor value.");
                        }
                    }
                    else
                    {
                        ret.AddToUserMessage("Cannot calculate the upper under-voltage lock-out resistor value.");
                    }
                }
                else
                {
                    ret.AddToUserMessage("Cannot calculate the under-voltage lock-out resistor values.");
                }
            }
            else
            {
                ret.AddToUserMessage(DesignMessageResource.ControllerNotSupported);
            }

            return ret;

        }

        /// <summary>
        /// Recovers the nominal start voltage from the placed top resistor and the stop voltage
        /// returned by AnalysisCalculateUVLOVinStopNom, so a NaN stop result makes this NaN as
        /// well.
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStartNom()
        {
            // These are simple algebraic manipulations working backward through the selection at hand
            // to get the original inputs.
            double ret = 0;
            double nomUVLOStop = _Controller.UVLOExternalNomStop;
            double minUVLOStart = _Controller.UVLOExternalMinStart;
            // A zero start or stop threshold returns NaN before the ratio is formed.
            if (nomUVLOStop == 0 || minUVLOStart == 0)
            {
                ret = Double.NaN;
            }
            else
            {
                double uvloRatio = nomUVLOStop / minUVLOStart;
                double uvloTopRes = ((Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider)).Value;
                ret = (uvloTopRes * (Ip * (1 - uvloRatio) + Ih) + AnalysisCalculateUVLOVinStopNom()) / uvloRatio;
            }

            return ret;
        }

        /// <summary>
        /// Recovers the nominal stop voltage from both placed UVLO resistors as top × stop / bottom
        /// + stop − top × (Ip + Ih).
        /// </summary>
        protected override double AnalysisCalculateUVLOVinStopNom()
        {
            // These are simple algebraic manipulations working backward through the selection at hand
            // to get the original inputs.
            double nomUVLOStop = _Controller.UVLOExternalNomStop;
            // NaN is returned when either resistor is missing or the bottom value is zero.
            double retVal = Double.NaN;
            Resistor uvloBotRes = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOBotDivider);
            Resistor uvloTopRes = (Resistor)Channels.getSocketComponent(0, ElementRoles.ResistorUVLOTopDivider);
            if (uvloBotRes != null && uvloTopRes != null)
            {
                double valBot = uvloBotRes.Value;
                double valTop = uvloTopRes.Value;
                if (valBot != 0)
                {
                    retVal = (valTop * nomUVLOStop) / valBot + nomUVLOStop - (valTop * (Ip + Ih));
                }
            }

            return retVal;
        }

        protected override OperationResult Decouple(int channelNumber)
        {
            // No need to decouple as capacitors are either too small to warrant
            // it, or are close to the regulator anyway.

            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorBoot, 0.1e-6, 10, ToleranceSpecifications.TwentyPercent);
            // Both roles get virtual capacitors of fixed value and tolerance instead of a search,
            // and the method always reports success.
            SelectVirtualCapacitorForRole(channelNumber, ElementRoles.CapacitorVINAFilter, 4.7e-6, 23, ToleranceSpecifications.TenPercent);

            return (new OperationResult(true, "Standard parts selection complete."));
        }

        /// <summary>
        /// Computes type 2 compensation for a new design and writes R3, C6 and C7 as targets
        /// rounded to the next smaller standard value, with a 12 V rating limit for the capacitors.
        /// </summary>
        protected override OperationResult CalculateSpecForCompensationSelection(DesignInput inputsSpec, int channelNumber,
         DesignPreference designPreference)
        {
            OperationResult ret;

            double compCapMaxVoltageRatingTarget = 12;

            Calculation.GainPhaseCalculators.GainPhaseCalculator gpCalc = RetrievePopulatedGainPhaseCalculator(_Controller.ControllerType, channelNumber);
            if (gpCalc == null)
            {
                ret = new OperationResult(false, DesignMessageResource.CompensationInitializationFailure);
            }
            else
            {
                // When the calculator fails, no socket is changed and the failure is returned.
                OperationResult r = gpCalc.CalcType2CompensationValuesForNewDesign();

                if (!r.Success)
                {
                    ret = new OperationResult(false, DesignMessageResource.Type2CompensationFailed);
                }
                else
                {
                    SetResistorSocket(channelNumber, ElementRoles.ResistorCompR3, gpCalc.R3,
                        Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmaller);

                    SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC6, gpCalc.C6,
                        compCapMaxVoltageRatingTarget, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);

                    SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC7, gpCalc.C7,
                        compCapMaxVoltageRatingTarget, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);

                    // NOTE: No C8 for TPS54421
                    double c8 = 0;
                    // C8 and R5 are given zero targets so that those compensation positions stay
                    // empty in this design.
                    SetCapacitorSocket(channelNumber, ElementRoles.CapacitorCompC8, c8,
                        compCapMaxVoltageRatingTarget, ToleranceSpecifications.TenPercent, StandardValueOptions.FindSmaller);

                    // Also disable the R5 resistor as per the old behavior.
                    double r5 = 0;
                    SetResistorSocket(channelNumber, ElementRoles.ResistorCompR5,
                        r5, Resistor.SixteenthWatt, ToleranceSpecifications.OnePercent, StandardValueOptions.FindSmaller);

                    ret = new OperationResult(true, DesignMessageResource.CompensationSuccessful);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sizes the inductor from the ripple relation L = (VinMax − Vout) × Vout / (VinMax ×
        /// fswMin × Iout × K), clamps it to the controller's inductance limits and rounds down to a
        /// standard value.
        /// </summary>
        protected override double CalculateInductorTargetValue(int channelNum, double ioutToUse)
        {
            //DesignSpec
            DesignInputChannel theChannelInput = _DesignSpecToUse.GetChannel(channelNum);

            //ChannelCalcs.Kfactor - kfactor could change here if the user changes currents
            double theK = Channels.getCalculation(channelNum).Kfactor;

            //calculate the target inductance (e.g. 2.4uH if Vin=35, Vout=5, Iout=10A, K=0.3)
            double TargetInductance = ((theChannelInput.VinMax - theChannelInput.Vout) * theChannelInput.Vout) /
                        (theChannelInput.VinMax * _DesignCalcs.FrequencySwitchingMin * ioutToUse * theK);

            //apply constraints of the part, after this we have our inductor's value.
            if (_Controller.InductanceMin > TargetInductance)  //compare in henries
            {
                // Example with VinMax 17 V, Vout 3.3 V, a minimum switching frequency of 495 kHz,
                // 8 A and K = 0.3: 45.21 / 20,196,000 ≈ 2.24 µH, which is kept only if it lies
                // between the controller's minimum and maximum.
                TargetInductance = _Controller.InductanceMin;
            }
            if (_Controller.InductanceMax < TargetInductance)
            {
                TargetInductance = _Controller.InductanceMax;
            }

            // Rounding down to a smaller or equal standard value can raise ripple slightly above
            // the K target; it never lowers it.
            TargetInductance = DesignCalculations.FindStandardValueInductor(TargetInductance, StandardValueOptions.FindSmallerOrEqual);

            return TargetInductance;
        }

        protected override OperationResult SelectCapacitorInputHighFreq(DesignInput theInputSpec, int channelNumber,
            DesignCalculations designCalculations)
        {
            int quantity = 1;
            // Input and channel specs are not used here; one fixed catalog part is placed by part
            // number with a quantity of 1.
            return SetCapacitorSocket("C3225X7R1E106M", channelNumber, ElementRoles.CapacitorInHighFreq, quantity);
        }

        protected override bool ReselectLowESRBulkCap()
        {
            return _reselectLowESRBulkCap;
        }

        /// <summary>
        /// Narrows the bulk ESR window to 0.001 to 0.025 Ω; it changes and returns the same
        /// specification object that was passed in.
        /// </summary>
        protected override ElementSpecification RespecifyBulkCap(ElementSpecification spec)
        {
            spec.ResistanceMin = NO_MIXED_CAP_BULK_ESR_MIN;
            spec.ResistanceMax = NO_MIXED_CAP_BULK_ESR_MAX;
            return spec;
        }

        protected override OperationResult CalculateCapacitorSpecForOutputCapacitorHighFreqSelection
            (DesignInput theInputSpec, int ChannelNum, DesignPreference thePrefs)
        {
            OperationResult ret;

			PartSpecificationHighFrequencyOutputCapacitor theHFCapSpecInit = new PartSpecificationHighFrequencyOutputCapacitor(Channels, ChannelNum, theInputSpec, MIXED_CAP_HF_ESR_MIN, MAX_HF_CAP_VALUE_MULTIPLIER);
            // Selection runs first, then the flag is set from its outcome: when no high-frequency
            // output capacitor is needed, ReselectLowESRBulkCap reports true and the bulk
            // capacitor is respecified through RespecifyBulkCap.
            ret = theHFCapSpecInit.selectHighFrequencyOutputCap();
            _reselectLowESRBulkCap = !theHFCapSpecInit.NeedHighFrequencyCap;

            return ret;
        }
    }
}
