using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Utility class for calculating Standard Values defined by input parameters
    /// </summary>
    public class StandardValueCalculator
    {
        /// <summary>
        /// Rounds a positive value to a neighbouring entry of an E-series, based on its decade. For
        /// example, 4700 in E12 gives exponent 3 and mantissa 4.7, which matches exactly and
        /// returns 4700.
        /// </summary>
        public static double FindStandardValueGeneric(double calculatedValue, StandardValuePrefferedValueSeries valueSeries, StandardValueOptions option)
        {
            // Validate the inputs
            if (Double.IsNaN(calculatedValue) || Double.IsInfinity(calculatedValue) || calculatedValue < 0)
            {
                throw new Exception("Input to FindStandardValueGeneric is not a valid, positive number.");
            }
            decimal numCalculatedValue;
            try
            {
                // A double outside the range of decimal makes this cast throw, so the error is
                // rethrown with a range message.
                numCalculatedValue = (decimal)calculatedValue;                
            }
            catch (Exception)
            {
                throw new Exception("Input to FindStandardValueGeneric must be between -1e-28 and 7.9e28.");
            }

            // Iniitalize defaults
            decimal[] standardValues = new decimal[] {-1};
            // Build E96 totals
            Decimal[] _e96 = new Decimal[] { 
                    .976m, 
                    1.0m, 1.02m, 1.05m, 1.07m,
                    1.1m, 1.13m, 1.15m, 
                    1.18m, 1.21m, 1.24m, 1.27m, 
                    1.3m, 1.33m, 1.37m, 
                    1.4m, 1.43m, 1.47m, 
                    1.5m, 1.54m, 1.58m, 1.62m, 1.65m, 1.69m, 
                    1.74m, 1.78m, 1.82m, 1.87m, 1.91m, 1.96m, 
                    2.0m, 2.05m, 
                    2.1m, 2.15m, 2.21m, 2.26m, 2.32m, 2.37m, 
                    2.43m, 2.49m, 2.55m, 2.61m, 2.67m, 2.74m, 
                    2.8m, 2.87m, 2.94m, 3.01m, 3.09m, 3.16m, 
                    3.24m, 3.32m, 3.4m, 3.48m, 3.57m, 3.65m, 
                    3.74m, 3.83m, 3.92m, 4.02m, 4.12m, 4.22m, 
                    4.32m, 4.42m, 4.53m, 4.64m, 4.75m, 4.87m,
                    4.99m, 5.11m, 5.23m, 5.36m, 5.49m, 5.62m,
                    5.76m, 5.9m, 6.04m, 6.19m, 6.34m, 6.49m,
                    6.65m, 6.81m, 6.98m, 7.15m, 7.32m, 7.5m, 
                    7.68m, 7.87m, 8.06m, 8.25m, 8.45m, 8.66m,
                    8.87m, 9.09m, 9.31m, 9.53m, 9.76m,
                    10.0m, 10.2m
                    
            };
            Decimal[] _e48 = new Decimal[] { 
                    .909m, .953m, 
                    1.0m,  
                    1.05m, 1.1m, 
                    1.15m, 1.21m, 1.27m, 
                    1.33m, 1.4m, 1.47m, 
                    1.54m, 1.62m, 1.69m, 
                    1.78m, 1.87m, 1.96m,
                    2.05m, 2.15m, 2.26m, 
                    2.37m, 2.49m, 2.61m, 
                    2.74m, 2.87m, 3.01m, 
                    3.16m, 3.32m, 3.48m, 
                    3.65m, 3.83m, 4.02m, 
                    4.22m, 4.42m, 4.64m, 
                    4.87m, 5.11m, 5.36m, 
                    5.62m, 5.9m, 6.19m, 
                    6.49m, 6.81m, 7.15m, 
                    7.5m, 7.87m, 8.25m, 
                    8.66m, 9.09m, 9.53m,
                    10.0m,
                    10.5m
            };
            Decimal[] _e24 = new Decimal[] {
                    .91m, 
                    1.0m, 1.1m, 1.2m, 1.3m,
                    1.5m, 1.6m, 1.8m, 
                    2.0m, 2.2m, 2.4m, 2.7m,
                    3.0m, 3.3m, 3.6m, 3.9m,
                    4.3m, 4.7m, 5.1m, 5.6m,
                    6.2m, 6.8m, 7.5m, 8.2m, 9.1m,
                    10.0m, 11.0m
            };
            Decimal[] _e12 = new Decimal[] {
                    .82m, 
                    1.0m, 1.2m, 1.5m, 1.8m, 2.2m,
                    2.7m, 3.3m, 3.9m, 4.7m, 5.6m,
                    6.8m, 8.2m, 10.0m, 12.0m 
            
            };
            Decimal[] _e6 = new Decimal[] { 
                .47m, .68m, 
                1.0m, 1.5m, 2.2m, 3.3m, 4.7m, 6.8m, 10.0m, 15.0m
            };
            // Determine E-Standard to use.
            switch (valueSeries)
            {
                case StandardValuePrefferedValueSeries.E96:
                    standardValues = _e96;
                    break;
                case StandardValuePrefferedValueSeries.E48:
                    standardValues = _e48;
                    break;
                case StandardValuePrefferedValueSeries.E24:
                    standardValues = _e24;
                    break;
                case StandardValuePrefferedValueSeries.E12:
                    standardValues = _e12;
                    break;
                case StandardValuePrefferedValueSeries.E6:
                    standardValues = _e6;
                    break;
                default:
                    throw new Exception("Standard Value series requested from FindStandardValueGeneric is an unknown standard.");
            }
            // Make sure we aren't trying to find the standard value for zero.
            if (calculatedValue == 0)
            {
                // Zero has to be rejected before Math.Log10, which would return negative infinity
                // for it.
                throw new Exception("FindStandardValueGeneric cannot accept an input value of zero.");
            }
            // Convert the input value to the engineering number between 1 and 10.
            decimal retValue = 0;
            // Floor of log10 gives the decade. For 0.0153 that is -2, so numToUse is 0.01 and the
            // mantissa is 1.53.
            double exponent = Math.Log10(calculatedValue);
            int intExponent = (int)Math.Floor(exponent);            
            decimal numToUse = (decimal)Math.Pow(10, intExponent);

            decimal eNumCalculatedValue = numCalculatedValue / numToUse;
            // Rounding to 4 places lets floating-point noise such as 4.69999999 land exactly on a
            // table entry and count as a match.
            eNumCalculatedValue = Math.Round(eNumCalculatedValue, 4);

            // Step through the list of standard value and determine what the list contains.
            decimal listValBefore = -1;
            decimal listMatch = -1;
            decimal listValAfter = -1;
            // The table must stay sorted ascending. The loop keeps the last entry below the
            // mantissa and stops at the first entry above it.
            for (int i = 0; i < standardValues.Length; i++)
            {
                if (standardValues[i] < eNumCalculatedValue)
                {
                    listValBefore = standardValues[i];                 
                }
                else if (eNumCalculatedValue == standardValues[i])
                {
                    // After a match the loop keeps going, so listValAfter becomes the next entry
                    // above the match.
                    listMatch = eNumCalculatedValue;
                }
                else 
                {
                    listValAfter = standardValues[i];
                    break;
                }
            }
            // Find the correct standard value
            switch (option)
            {
                // A tie goes to the larger value because the comparison is strict. For example,
                // 1.53 in E12 lies between 1.5 and 1.8 and returns 1.5.
                case StandardValueOptions.FindClosest:                  
                    // If there is a standard value that matches the calculated value, then no further search is required.
                    if (listMatch != -1)
                        retValue = listMatch;
                        // If there is no match, then the calculated value must be between two standard values
                        // the find the closest standard value, we need to find which standard value is closest to the calculated value.
                    else if ( (eNumCalculatedValue - listValBefore) < (listValAfter - eNumCalculatedValue) )
                        retValue = listValBefore;
                    else
                        retValue = listValAfter;                    
                    break;
                // On an exact match this skips the matched entry and returns the next entry up.
                // Stepping upward by repeated calls depends on this.
                case StandardValueOptions.FindLarger:
                    // The output of this function will be the value from the standard value that is immediately greater than the input value. 
                    retValue = listValAfter;
                    break;
                case StandardValueOptions.FindLargerOrEqual:
                    // The output of this function will be the value from the standard value that is immediately greater than or equal to the input value.
                    if (listMatch != -1)
                        retValue = listMatch;
                    else
                        retValue = listValAfter;                    
                    break;
                case StandardValueOptions.FindSmaller:
                    // The output of this function will be the value from the standard value that is immediately smaller than the input value.
                    retValue = listValBefore;
                    break;
                case StandardValueOptions.FindSmallerOrEqual:
                    // The output of this function will be the value from the standard value that is immediately smaller than or equal to the input value.
                    if (listMatch != -1)
                        retValue = listMatch;
                    else
                        retValue = listValBefore;
                    break;
                default:
                    throw new Exception("Standard Value Option requested from FindStandardValueGeneric is unknown.");                    
            }
            // Convert the engineering value back to the correct exponent.
            double convertedValue = (double)(retValue*numToUse);

            return convertedValue;
        }        
    }
}
