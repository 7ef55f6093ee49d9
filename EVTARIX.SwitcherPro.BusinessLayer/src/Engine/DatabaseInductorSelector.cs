/*
 * Picks a database inductor for one channel of a design. SelectInductor validates the stored
 * settings, derives an upper FET Rdson from the channel's VinMin, Vout and IoutMax, and turns it
 * into an inductor DCR limit through CalculateInductorDCR. FindInductor then queries the inductor
 * view with the socket's target inductance and current limits, relaxing them in fixed steps until
 * rows come back, and sorts the matches by design priority. The chosen part is written into the
 * channel's inductor socket along with the DCR limit used. The values passed to the constructor
 * set the Rdson search range and the current floors for every later call.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    using Calculation.Mathematics;
    using System;
    using System.Data;
    using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
    using EVTARIX.SwitcherPro.DataSets.Core;
    using EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters;
    /// <summary>
    /// Finds the inductor that is closest to the target in the database
    /// </summary>
    public class DatabaseInductorSelector
    {
        #region private and protected members

        private const double DEFAULT_MAX_INDUCTOR_VALUE = 350.0E-6;

        private const double ZERO_CURRENT_INDUCTOR_DCR = 100;

        /// <summary>
        /// Default bounds of the Rdson step-down search, used when the caller gives neither a
        /// single Rdson nor explicit bounds.
        /// </summary>
        private const double DEFAULT_MIN_UNKNOWN_FET_RDSON = 250.0E-6;
        private const double DEFAULT_MAX_UNKNOWN_FET_RDSON = 1.0E-1;
        /// <summary>
        /// Floors for the first RMS and saturation current minimums in FindInductor, applied with
        /// Math.Max to the 1.2x targets.
        /// </summary>
        private const double DEFAULT_MIN_SAT_CURRENT = 0.5;
        private const double DEFAULT_MIN_RMS_CURRENT = 0.5;

        // Divide the range of possible upper FET Rdson values (max Rdson - min Rdson) by this number
        // and use the quotient for the incremental step value when reducing Rdson
        private const int FET_RDSON_STEPS = 10;

        private const string ERROR_STR1 = "The input voltage minus the sum of the voltage drop across the upper"
            + " FET and the inductor is less than the ouput voltage.  Select a smaller ouput current or"
            + " increase the difference between Vin and Vout.";
        private const string ERROR_STR2 = "Error: No inductor socket or channel found.";
        private const string ERROR_STR3 = "Error: Unknown DesignPriority in DatabaseInductorSelector.";
        private const string ERROR_STR4 = "Error: Output current is zero.";
        private const string ERROR_STR5 = "Unknown DatabaseInductorSelector case.";

        private const string ERROR_STR6 = "No inductors found in the database that have the following parameters."
            + "\nInductance = {0} to {1} and" + "\nRMS Current rating between {2} and {3} Amps, and " + "\nSAT current rating "
            +
            "between {4} and {5} Amps and DCR <= {6} Ohms.";

        private const string ERROR_STR7 = "Unknown InductorSelectionSteps case.";

        // Inductor selection steps.
        private enum InductorSelectionSteps
        {
            /// <summary>
            /// FindInductor walks these in declared order, one database query per step, each
            /// raising the current minimums and, from the 180 percent step on, the inductance.
            /// </summary>
            ExactInductance,
            RmsAndSat150Percent,
            LargerInductanceAndRmsAndSat180Percent,
            LargerInductanceAndRmsAndSat200Percent,
            LargerInductanceAndRmsAndSat500Percent,
            Failure
        };

        private DesignInput _inputSpec;
        private DesignCalculations _calculationsForSelection;
        private ElementChannels _channels;
        /// <summary>
        /// True only after the single-Rdson constructor. SelectInductor then uses that Rdson as is
        /// and tries it once.
        /// </summary>
        private bool _callerProvidedRdson;
        private double _maxInductorValue;
        private double _zeroCurrentInductorDcr;
        /// <summary>
        /// Upper and lower bounds of the Rdson step-down search; ValidateInputs rejects a min above
        /// the max.
        /// </summary>
        private double _maxFetRdson;
        private double _minFetRdson;
        private double _defaultMinSatCurrent;
        private double _defaultMinRmsCurrent;

        #endregion private and protected members

        #region constructor

        public DatabaseInductorSelector(DesignInput inputSpec,
            DesignCalculations calculationsForSelection, ElementChannels channels)
        {
            this._inputSpec = inputSpec;
            this._calculationsForSelection = calculationsForSelection;
            this._channels = channels;

            // Use default values for the remaining public properties
            _minFetRdson = DEFAULT_MIN_UNKNOWN_FET_RDSON;
            _maxFetRdson = DEFAULT_MAX_UNKNOWN_FET_RDSON;

            _maxInductorValue = DEFAULT_MAX_INDUCTOR_VALUE;
            _zeroCurrentInductorDcr = ZERO_CURRENT_INDUCTOR_DCR;
            _defaultMinRmsCurrent = DEFAULT_MIN_RMS_CURRENT;
            _defaultMinSatCurrent = DEFAULT_MIN_SAT_CURRENT;
            _callerProvidedRdson = false;
        }

        /// <summary>
        /// Uses one fixed Rdson as both bounds, so the search step in SelectInductor is zero and
        /// exactly one DCR target is tried. The remaining limits are not set here and keep 0, so
        /// the current floors in FindInductor add nothing.
        /// </summary>
        public DatabaseInductorSelector(DesignInput inputSpec,
            DesignCalculations calculationsForSelection, ElementChannels channels, double upperFETRdson)
        {
            this._inputSpec = inputSpec;
            this._calculationsForSelection = calculationsForSelection;
            this._channels = channels;

            // When the FET Rdson is provided by the caller, there is no need to determine whether
            // it is a high or low range.  Rather, set both values to the provided FET Rdson.
            _maxFetRdson = upperFETRdson;
            _minFetRdson = upperFETRdson;
            _callerProvidedRdson = true;
        }

        /// <summary>
        /// Lets the caller set every limit; ValidateInputs, run at each SelectInductor call,
        /// reports negative values and a min Rdson above the max.
        /// </summary>
        public DatabaseInductorSelector(DesignInput inputSpec, DesignCalculations calculationsForSelection, ElementChannels channels, double maxFetRdson, double minFetRdson, double maxInductorValue, double zeroCurrentInductorDcr, double defaultMinSatCurrent, double defaultMinRmsCurrent)
        {
            this._inputSpec = inputSpec;
            this._calculationsForSelection = calculationsForSelection;
            this._channels = channels;

            _maxFetRdson = maxFetRdson;
            _minFetRdson = minFetRdson;

            _maxInductorValue = maxInductorValue;
            _zeroCurrentInductorDcr = zeroCurrentInductorDcr;
            _defaultMinRmsCurrent = defaultMinRmsCurrent;
            _defaultMinSatCurrent = defaultMinSatCurrent;

            _callerProvidedRdson = false;
        }

        #endregion constructor

        #region public functions

        /// <summary>
        /// Given a channel number, this function will find the best matching inductor part from the database and place
        /// it into its associated channel.
        /// </summary>
        public OperationResult SelectInductor( int channelNum )
        {
            // A validation failure returns at once, carrying one appended message per bad setting.
            OperationResult opResult = ValidateInputs( );
            if(opResult.Success)
            {
                // Both the inductor socket and the input channel must exist; otherwise ERROR_STR2
                // replaces the message.
                Socket inductorSocket = _channels.getSocket( channelNum, ElementRoles.Inductor );
                DesignInputChannel channel = _inputSpec.GetChannel( channelNum );
                if(( inductorSocket != null ) && ( channel != null ))
                {
                    double vout = _inputSpec.GetChannel( channelNum ).Vout;
                    double vin = _inputSpec.GetChannel( channelNum ).VinMin;
                    double iout = _inputSpec.GetChannel( channelNum ).IoutMax;

                    // Starting point when the caller supplied the Rdson; the search then runs from
                    // this single value.
                    double upperFetRdson = _maxFetRdson;

                    // Don't calculate the input FET rdson if I already have it
                    if(iout>0)
                    {
                        if(_callerProvidedRdson == false)
                        {
                            // The Rdson that would drop all of Vin minus Vout at full load, e.g.
                            // Vin 12, Vout 5, Iout 2 gives 3.5.
                            upperFetRdson = ( ( vin - vout ) / iout );

                            // Ensure that we select a FET within the specified
                            // range.
                            if(upperFetRdson >= _minFetRdson)
                            {
                                // Clamped to the max only when it is at or above the min; with the
                                // defaults 3.5 becomes 0.1. A value below the min is kept, so the
                                // while loop never runs and ERROR_STR1 is reported.
                                upperFetRdson = Math.Min( upperFetRdson, _maxFetRdson );
                            }
                        }

                        // Divide the range between min and max FET Rdson into steps
                        double fetRdsonStepValue = ( upperFetRdson - _minFetRdson ) / FET_RDSON_STEPS;
                        // Set when any Rdson gives a positive DCR target, not when an inductor is
                        // found; if every FindInductor call fails, the last FindInductor result is
                        // what gets returned.
                        bool success = false;
                        while(upperFetRdson >= _minFetRdson)
                        {
                            // Example: Vin 5, Vout 3.3, Iout 20 gives Rdson 0.085, so the first
                            // DCR is exactly 0 and null. With the default min the step is (0.085 -
                            // 0.00025) / 10 = 0.008475, and the next pass at Rdson 0.076525
                            // targets a DCR of 0.008475.
                            double? inductorTargetDcr = CalculateInductorDCR( upperFetRdson, vout, vin, iout );

                            if(inductorTargetDcr.HasValue)
                            {
                                success = true;
                                Guid result;
                                // Each lower Rdson leaves a larger DCR allowance, so a failed
                                // search is retried with a looser DCR limit on the next pass.
                                opResult = FindInductor( inductorSocket, channelNum, (double)inductorTargetDcr, out result );
                                if(opResult.Success)
                                {
                                    Inductor inductorToUse = new Inductor( );
                                    inductorToUse.PopulateFromElementID( result );
                                    inductorToUse.Quantity = 1;
                                    // Stores on the socket target the DCR limit that the chosen
                                    // part was found under.
                                    inductorSocket.Target.ResistanceMax = (double)inductorTargetDcr;
                                    inductorSocket.Target.ResistanceMin = 0;
                                    _channels.setSocketComponent( channelNum, ElementRoles.Inductor, inductorToUse );
                                    opResult.AddToUserMessage( inductorToUse.PartNumber + " selected." );
                                    break;
                                }
                            }
                            else if(_callerProvidedRdson)
                            {
                                // Since the caller has provided one FET rdson value, there can be
                                // no further attempts at lowering Rdson
                                opResult.Success = false;
                                opResult.AddToUserMessage( ERROR_STR1 );
                                break;
                            }

                            // A zero step cannot lower Rdson any further
                            if(fetRdsonStepValue <= 0)
                            {
                                // Happens with a caller-provided Rdson or when Rdson started at
                                // the min; without this break the loop would repeat the same Rdson
                                // forever.
                                break;
                            }

                            // Going below the min ends the loop, so at most eleven Rdson values
                            // are tried.
                            upperFetRdson -= fetRdsonStepValue;
                        }

                        if(!success)
                        {
                            // No Rdson left any DCR budget, so the voltage headroom error replaces
                            // whatever message was gathered.
                            opResult.Success = false;
                            opResult.UserMessage = ERROR_STR1;
                        }
                    }
                    else
                    {
                        // A zero or negative IoutMax would make the Rdson and DCR formulas divide
                        // by zero or flip sign.
                        opResult.Success = false;
                        opResult.UserMessage = ERROR_STR4;
                    }
                }
                else
                {
                    opResult.Success = false;
                    opResult.UserMessage = ERROR_STR2;
                }
            }
            return opResult;
        }

        #endregion public functions

        #region private helper functions

        /// <summary>
        /// Runs every check instead of stopping at the first, so the result lists all bad settings
        /// at once.
        /// </summary>
        private OperationResult ValidateInputs( )
        {
            OperationResult result = new OperationResult( true, "" );

            if (_inputSpec == null)
            {
                result.Success = false;
                result.AddToUserMessage("Database inductor selector: DesignInput is null.");
            }

            if(_calculationsForSelection == null)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: DesignCalculations is null." );
            }

            if(_channels == null)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: ElementChannels is null." );
            }

            if(_maxInductorValue < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: max Inductor value is < 0." );
            }

            if(_zeroCurrentInductorDcr < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: zero current inductor DCR is < 0." );
            }

            if(_maxFetRdson < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: max FET Rdson is < 0." );
            }

            if(_minFetRdson < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: min FET Rdson is < 0." );
            }

            if(_defaultMinSatCurrent < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: min saturation current is < 0." );
            }

            if(_defaultMinRmsCurrent < 0)
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: min RMS current is <0." );
            }

            // With min above max, a computed Rdson clamped to the max would fall below the min and
            // the search loop would never run.
            if( _minFetRdson > _maxFetRdson )
            {
                result.Success = false;
                result.AddToUserMessage( "Database inductor selector: min FET Rdson is > max FET Rdson." );
            }

            return result;
        }

        /// <summary>
        /// Queries the inductor view up to five times, once per selection step, and stops at the
        /// first step that yields rows. The GUID of the top row after priority sorting goes out
        /// through inductorGuid; otherwise inductorGuid stays Guid.Empty and Success stays false.
        /// </summary>
        private OperationResult FindInductor( Socket socket, int channelNum, double targetDCRMax, out Guid inductorGuid )
        {
            OperationResult success = new OperationResult( false, "" );
            inductorGuid = Guid.Empty;
            bool failed = false;

            double approximateInductance = 0;
            double inductanceMin = socket.Target.ValueMin;
            double inductanceMax = socket.Target.ValueMax;
            double RmsMax = socket.Target.CurrentRmsMax;
            // Starting current minimums are 1.2 times the socket maxima, lifted to the floors;
            // e.g. an RMS max of 0.3 gives 0.36, which the default floor raises to 0.5.
            double RmsMinimumTarget = RmsMax * 1.2;
            RmsMinimumTarget = Math.Max( RmsMinimumTarget, _defaultMinRmsCurrent );
            double SatMax = socket.Target.CurrentSatMax;
            double SatMinimumTarget = SatMax * 1.2;
            SatMinimumTarget = Math.Max( SatMinimumTarget, _defaultMinSatCurrent );

            short? BoardHeightMax = (short)_inputSpec.HeightMax;

            // Make a query to Get the Inductor table data.  Note: GetData(...) returns a TypedDataTable based on the DataSource configuration.
            InductorDataSet.InductorViewDataTable inductor_table = new InductorDataSet.InductorViewDataTable( );
            InductorViewTableAdapter adapter = new InductorViewTableAdapter( );

            InductorSelectionSteps step = InductorSelectionSteps.ExactInductance;
            double finalInductoValueToUse = 0;

            // Each pass first advances the step, widening the limits, and then queries; it repeats
            // until rows come back or the Failure step returns.
            do
            {
                switch(step)
                {
                    // The first query keeps the inductance at inductanceMin and uses the 1.2x
                    // current targets.
                    case InductorSelectionSteps.ExactInductance:
                        finalInductoValueToUse = inductanceMin;
                        step = InductorSelectionSteps.RmsAndSat150Percent;
                        break;
                    case InductorSelectionSteps.RmsAndSat150Percent:
                        // Inductance stays at inductanceMin and only the current targets rise to
                        // 1.5x; the default floors are not applied again from here on.
                        SatMinimumTarget = SatMax * 1.5;
                        RmsMinimumTarget = RmsMax * 1.5;
                        step = InductorSelectionSteps.LargerInductanceAndRmsAndSat180Percent;
                        break;
                    case InductorSelectionSteps.LargerInductanceAndRmsAndSat180Percent:
                        // From here each step moves to the next larger value from
                        // FindStandardValueInductor, capped at inductanceMax, so once the cap is
                        // reached later steps query the same inductance.
                        approximateInductance = DesignCalculations.FindStandardValueInductor( inductanceMin, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.StandardValueOptions.FindLarger );
                        if( approximateInductance > inductanceMax )
                        {
                            approximateInductance = inductanceMax;
                        }
                        finalInductoValueToUse = approximateInductance;
                        SatMinimumTarget = SatMax * 1.80;
                        RmsMinimumTarget = RmsMax * 1.80;
                        step = InductorSelectionSteps.LargerInductanceAndRmsAndSat200Percent;
                        break;
                    case InductorSelectionSteps.LargerInductanceAndRmsAndSat200Percent:
                        // Builds on the previous step's value rather than on inductanceMin, so
                        // each step climbs one further.
                        approximateInductance = DesignCalculations.FindStandardValueInductor( approximateInductance, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.StandardValueOptions.FindLarger );
                        if (approximateInductance > inductanceMax)
                        {
                            approximateInductance = inductanceMax;
                        }
                        finalInductoValueToUse = approximateInductance;
                        SatMinimumTarget = SatMax * 2;
                        RmsMinimumTarget = RmsMax * 2;
                        step = InductorSelectionSteps.LargerInductanceAndRmsAndSat500Percent;
                        break;
                    case InductorSelectionSteps.LargerInductanceAndRmsAndSat500Percent:
                        approximateInductance = DesignCalculations.FindStandardValueInductor( approximateInductance, EVTARIX.SwitcherPro.BusinessLayer.Enumerations.StandardValueOptions.FindLarger );
                        if( approximateInductance > inductanceMax )
                        {
                            approximateInductance = inductanceMax;
                        }
                        finalInductoValueToUse = approximateInductance;
                        SatMinimumTarget = SatMax * 5;
                        RmsMinimumTarget = RmsMax * 5;
                        step = InductorSelectionSteps.Failure;
                        break;
                    case InductorSelectionSteps.Failure:
                        // Reports the last limits tried, with approximateInductance as the upper
                        // inductance bound and the final current targets as the upper current
                        // bounds.
                        failed = true;
                        success.AddToUserMessage( String.Format( ERROR_STR6,
                                                    Formatter.ConvertToUserFriendlyValue(
                                                        inductanceMin.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                    ElementTypes.Inductor),
                                                    Formatter.ConvertToUserFriendlyValue(
                                                        approximateInductance.ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                        ElementTypes.Inductor),
                                                    String.Format("{0:0.000}", RmsMax),
                                                    String.Format("{0:0.000}", RmsMinimumTarget),
                                                    String.Format("{0:0.000}", SatMax),
                                                    String.Format("{0:0.000}", SatMinimumTarget),
                                                    String.Format("{0:0.0000}", targetDCRMax ) ) );
                        break;
                    default:
                        // Not reached through the step sequence above, which only assigns values
                        // that have cases.
                        failed = true;
                        success.UserMessage = ERROR_STR7;
                        break;
                }

                if(failed)
                {
                    return success;
                }

                // Passes the chosen inductance, inductanceMin, each current maximum with its
                // target, the board height limit, null for the region and the DCR limit.
                inductor_table = adapter.GetDataByValueAndRmsAndSATandHeightAndRegionAndDCR(
                    (decimal?)finalInductoValueToUse, (decimal?)inductanceMin, (decimal?)RmsMax,
                    (decimal?)RmsMinimumTarget, (decimal?)SatMax, (decimal?)SatMinimumTarget, BoardHeightMax, null, (decimal?)targetDCRMax );
            }
            while(inductor_table.Rows.Count <= 0);

            success.AddToUserMessage( String.Format( "{0} Inductors found in the database.", inductor_table.DefaultView.Count ) );

            // The first sort key follows the design priority, and the part number as the last key
            // keeps ties in a fixed order, so the same rows always yield the same pick.
            switch(_inputSpec.DesignPriority)
            {
                case DesignPriorities.Size:
                    inductor_table.DefaultView.Sort = "Area,InductorDCR,ElementPartNumber";
                    break;
                case DesignPriorities.Efficiency:
                    inductor_table.DefaultView.Sort = "InductorDCR,Area,ElementPartNumber";
                    break;
                case DesignPriorities.Cost:
                    inductor_table.DefaultView.Sort = "Cost1K,Area,ElementPartNumber";
                    break;
                default:
                    // An unknown priority leaves Success false and inductorGuid empty, even though
                    // rows were found.
                    failed = true;
                    success.UserMessage = ERROR_STR5;
                    break;
            }

            if(!failed)
            {
                // Lists every match in sorted order so the user message shows the alternatives to
                // the chosen part.
                foreach(DataRowView row in inductor_table.DefaultView )
                {
                    success.AddToUserMessage(
                        String.Format( "{0}, value = {1}. DCR = {2}.", row["ElementPartNumber"],
                        Formatter.ConvertToUserFriendlyValue( row["ElementValue"].ToString( ), ElementTypes.Inductor ),
                        Formatter.ConvertToUserFriendlyValue( row["InductorDCR"].ToString( ), ElectricalUnitTypes.Ohms ) ) );
                }

                // The first row of the sorted view is the pick.
                inductorGuid = (Guid)inductor_table.DefaultView[0][InductorTableColumnName.GUID];
                success.Success = true;
            }
            return success;
        }

        /// <summary>
        /// Returns the DCR budget left after the FET, (Vin - Vout) / Iout - Rdson, e.g. 3.5 - 0.1 =
        /// 3.4, or null when it is zero or negative.
        /// </summary>
        private double? CalculateInductorDCR( double upperFetRdson, double vout, double vin, double iout)
        {
            double? inductorTargetDcr = null;
            double inductorDcrValue = ( ( vin - vout ) / iout ) - upperFetRdson;

            // If the input FET rdson is greater than the input voltage minus the output voltage, we end
            // up with a negative value for the inductor DCR.  Unobtainable.
            if(inductorDcrValue > 0)
            {
                inductorTargetDcr = inductorDcrValue;
            }

            return inductorTargetDcr;
        }

        #endregion private helper functions
    }
}
