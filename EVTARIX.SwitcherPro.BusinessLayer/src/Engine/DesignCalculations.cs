/*
 * Holds shared design state, namely a synchronous-switch flag and bounded switching-frequency
 * settings, plus static helpers used by several design loops. Standard-value lookups go through
 * FindStandardValueGeneric, which uses the E12 series for inductors and capacitors and E96 for
 * resistors, and turns any exception into −1. Working voltages come from a built-in rating table.
 * The other helpers compute parallel resistance, LC corner frequency and Q of the power stage,
 * larger and smaller values, linear interpolation and divider resistors. Several of them return −1
 * or 0 for invalid input instead of throwing.
 */
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
	using System;
	using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

  /// <summary>
  /// Series of Common calculations used for more than one design loops in MCM and L3P
  /// </summary>
  public class DesignCalculations
  {
	  /// <summary>
	  /// Assigned only through SetSynchronousSwitch; the IsSynchronous property exposes it
	  /// read-only.
	  /// </summary>
	  private bool _IsSynchronous;
    public double _TempIoutMax;
	   


	  public bool IsSynchronous
	  {
		  get { return this._IsSynchronous; }
	  }

      public void SetSynchronousSwitch(bool isSynchronousDesign)
      {
	      this._IsSynchronous = isSynchronousDesign;
      }

    private double _freqSwitchingMin;
    private double _freqSwitchingMax;
    private double _freqSwitchingNom;


    #region Public Members, set and gets

   

    public double FrequencySwitchingMin
    {
      get { return _freqSwitchingMin; }
      set
      {
        // Values outside the open range from 1 kHz to 10 MHz are ignored and the previous value
        // stays. The nominal setter below caps at 3 MHz instead.
        if (value > 1000 && value < 1E7)
        {
          _freqSwitchingMin = value;
        }
      }
    }

    public double FrequencySwitchingMax
    {
      get { return _freqSwitchingMax; }
      set
      {
        if (value > 1000 && value < 1E7)
        {
          _freqSwitchingMax = value;
        }
      }
    }

    public double FrequencySwitchingNom
    {
      get { return _freqSwitchingNom; }
      set
      {
        if (value > 1000 && value < 3E6)
        {
          _freqSwitchingNom = value;
        }
      }
    }
    #endregion

    #region Component Calculation and Help functions

    /// <summary>
    /// Find Standard value of Inductor rounded up
    /// </summary>
    /// <param name="CalculatedValue"></param>
    /// <returns></returns>
    public static double FindStandardValueInductor(double CalculatedValue, StandardValueOptions _Option)
    {
      double _foundValue = FindStandardValueGeneric(CalculatedValue, StandardValuePrefferedValueSeries.E12, _Option);
      return _foundValue;
    }

    /// <summary>
    /// Find Standard value of Capacitor
    /// </summary>
    /// <param name="CalculatedValue"></param>
    /// <returns></returns>
    public static double FindStandardValueCapacitor(double CalculatedValue, StandardValueOptions _Option)
    {
      double _foundValue = FindStandardValueGeneric(CalculatedValue, StandardValuePrefferedValueSeries.E12, _Option);
      return _foundValue;
    }

    public static double FindStandardValueWorkingVoltage(double voltage, StandardValueOptions option)
    {
        // Ratings are scanned in ascending order, and the loop stops at the first entry that
        // settles the chosen option. If nothing matches, the result stays −1.
        double[] _availableValues = new double[]
        {
            2.5,
            3,
            4,
            5,
            6.3,
            10,
            16,
            25,
            35,
            50,
            63,
            100,
            160,
            250,
            450
        };

        double _resultValue = -1;

        int _upperIndex = _availableValues.Length - 1;
        double _delta1;
        double _delta2;

        bool foundOne = false;
        for (int i = 0; i <= _upperIndex; i++)
        {
            switch (option)
            {
                // FindClosest compares the first rating at or above the voltage with the one
                // before it, and ties go upward. For example, 12 V gives 10, which is 2 V away
                // versus 4 V for 16. Voltages above 450 give 450.
                case StandardValueOptions.FindClosest:
                    if (_availableValues[i] >= voltage)
                    {

                        if (i == 0 || i == _upperIndex) { _resultValue = _availableValues[i]; }
                        else
                        {
                            _delta1 = voltage - _availableValues[i - 1];
                            _delta2 = _availableValues[i] - voltage;
                            if (_delta1 < _delta2)
                            {
                                _resultValue = _availableValues[i - 1];
                            }
                            else
                            {
                                _resultValue = _availableValues[i];
                            }

                        }
                        foundOne = true;
                    }
                    else if (i == _upperIndex)
                    {
                        _resultValue = _availableValues[i];
                        foundOne = true;
                    }
                    break;
                // FindLarger and FindLargerOrEqual return −1 for a voltage at or above 450
                // (FindLarger) or above 450 (FindLargerOrEqual), since no entry qualifies.
                case StandardValueOptions.FindLarger:
                    if (_availableValues[i] > voltage)
                    {
                        _resultValue = _availableValues[i];
                        foundOne = true;
                    }
                    break;
                case StandardValueOptions.FindLargerOrEqual:
                    if (_availableValues[i] >= voltage)
                    {
                        _resultValue = _availableValues[i];
                        foundOne = true;
                    }
                    break;
                // FindSmaller returns the rating strictly below, e.g. 16 V gives 10. At or below
                // 2.5 V nothing is smaller, so the result is −1. Above 450 it returns 450.
                case StandardValueOptions.FindSmaller:
                    if (_availableValues[i] >= voltage)
                    {
                        if (i > 0)
                        {
                            _resultValue = _availableValues[i - 1];
                            foundOne = true;
                        }
                        else if (i == 0)
                        {
                            foundOne = true;
                        }
                    }
                    else if (i == _upperIndex)
                    {
                        _resultValue = _availableValues[i];
                        foundOne = true;
                    }
                    break;
                // FindSmallerOrEqual keeps an exact match, e.g. 16 V gives 16; otherwise it
                // behaves like FindSmaller.
                case StandardValueOptions.FindSmallerOrEqual:
                    if (_availableValues[i] >= voltage)
                    {
                        if (_availableValues[i] == voltage)
                        {
                            _resultValue = _availableValues[i];
                            foundOne = true;
                        }
                        else if (i > 0)
                        {
                            _resultValue = _availableValues[i - 1];
                            foundOne = true;
                        }
                        else if (i == 0)
                        {
                            foundOne = true;
                        }
                    }
                    else if (i == _upperIndex)
                    {
                        _resultValue = _availableValues[i];
                        foundOne = true;
                    }
                    break;

                // An unrecognised option stops at the first entry and returns −1.
                default:
                    foundOne = true;
                    break;
            }

            if (foundOne == true)
            {
                break;
            }
        }
        return _resultValue;
    }

    /// <summary>
    /// Find Standard value of resistor
    /// </summary>
    /// <param name="CalculatedValue"></param>
    /// <returns></returns>
    public static double FindStandardValueResistor(double CalculatedValue, StandardValueOptions _Option)
    {
      return FindStandardValueGeneric(CalculatedValue, StandardValuePrefferedValueSeries.E96, _Option);
    }

    protected static double FindStandardValueGeneric(double CalculatedValue, StandardValuePrefferedValueSeries _ValueSeries, StandardValueOptions _Option)
    {
      // Any exception from the calculator becomes −1, the same value that signals no match
      // elsewhere.
      double _foundValue = -1;
      try
      {
        _foundValue = StandardValueCalculator.FindStandardValueGeneric(CalculatedValue, _ValueSeries, _Option);
      }
      catch (Exception)
      {
        _foundValue = -1;
      }

      return _foundValue;
    }
    #endregion
    #region General Calculation Functions

    #region Componenet Calculation

    /// <summary>
    /// Calculate parrallel resistance based on given resistance values in Array
    /// </summary>
    /// <param name="ResistancArgs"></param>
    /// <returns></returns>
    public static double CalculateParrallelResistance(double[] ResistancArgs)
    {
      // Sums conductances and inverts the sum. For example, 100 Ω and 100 Ω give 50 Ω. An empty
      // array leaves the sum at 0 and returns 0. A zero resistance makes the sum infinite, which
      // also returns 0.
      double _seriesValue = 0;

      for (int i = 0; i < ResistancArgs.Length; i++)
      {
        _seriesValue = _seriesValue + (1 / ResistancArgs[i]);
      }

      if (_seriesValue == 0)
      {
        return 0;
      }
      else
      {
        return 1 / _seriesValue;
      }
    }

    /// <summary>
    /// Calculate parralel resistance given a resistance and running n times
    /// </summary>
    /// <param name="ResitanceValue"></param>
    /// <param name="Qty"></param>
    /// <returns></returns>
    public static double CalculateParrallelResistance(double  ResitanceValue, int  Qty)
    {
      // Qty equal resistors give R/Qty, e.g. 3 × 30 Ω gives 10 Ω. A Qty of zero or less returns 0.
      double _seriesValue = 0;

      for (int i = 0; i < Qty; i++)
      {
        _seriesValue = _seriesValue + (1 / ResitanceValue);
      }

      if (_seriesValue == 0)
      {
        return 0;
      }
      else
      {
        return 1 / _seriesValue;
      }
    }

    #endregion

    /// <summary>
    /// Calculates Q for the Power Stage
    /// </summary>
    /// <param name="InductorValue"></param>
    /// <param name="InductorDCR"></param>
    /// <param name="CapacitanceOutputTotal"></param>
    /// <param name="CapacitorOutputESRtotal"></param>
    /// <param name="ResitanceLoad"></param>
    /// <returns></returns>
    public static double Calculate_Q_forPowerStage(double InductorValue, double InductorDCR, double CapacitanceOutputTotal, double CapacitorOutputESRtotal, double ResitanceLoad)
    {
      double _Q;
      double _LCCorner;

      // An invalid corner frequency (−1) short-circuits to −1.
      _LCCorner = CalcualteLcCornerFreq(InductorValue, InductorDCR, CapacitanceOutputTotal, CapacitorOutputESRtotal, ResitanceLoad);
      if (_LCCorner < 0)
      {
        return -1;
      }
      // Q = 1/(2π·f0·(ESR·C + (R·DCR/(R+DCR))·C + L/(R+DCR))). A negative result is also reported
      // as −1.
      _Q = (1 / (2 * Math.PI * _LCCorner * ((CapacitorOutputESRtotal * CapacitanceOutputTotal) + (ResitanceLoad * InductorDCR) / (ResitanceLoad + InductorDCR) * CapacitanceOutputTotal + (InductorValue / (ResitanceLoad + InductorDCR)))));

      if (_Q < 0) { return -1; }

      return _Q;
    }

    /// <summary>
    /// Any non-positive input returns −1. Otherwise f0 = 1/(2π·sqrt(L·C·(R+ESR)/(R+DCR))). For
    /// example, 10 µH and 100 µF, with R much larger than ESR and DCR, give about 5.03 kHz.
    /// </summary>
    public static double CalcualteLcCornerFreq(double InductorValue, double InductorDCR, double CapacitanceOutputTotal, double CapacitorOutputESRtotal, double ResitanceLoad)
    {
      if (InductorValue <= 0) { return -1; }
      if (InductorDCR <= 0) { return -1; }
      if (CapacitanceOutputTotal <= 0) { return -1; }
      if (CapacitorOutputESRtotal <= 0) { return -1; }
      if (ResitanceLoad <= 0) { return -1; }

      return 1 / (2 * Math.PI * Math.Sqrt(InductorValue * CapacitanceOutputTotal * (ResitanceLoad + CapacitorOutputESRtotal) / (ResitanceLoad + InductorDCR)));
    }

    /// <summary>
    ///Returns the larger between two numbers
    /// </summary>
    /// <param name="A"></param>
    /// <param name="B"></param>
    /// <returns></returns>
    public static double GetLarger(double A, double B)
    {
      // CompareTo orders NaN below every number. So GetLarger(NaN, 5) returns 5, while
      // GetSmaller(NaN, 5) returns NaN. Equal inputs return A here and B in GetSmaller.
      if (A.CompareTo(B) < 0)
      {
        return B;
      }
      else
      {
        return A;
      }

    }
    public static double GetSmaller(double A, double B)
    {
      if (A.CompareTo(B) < 0)
      {

        return A;
      }
      else
      {
        return B;
      }

    }

    /// <summary>
    /// Evaluates the line through two points at x3, extrapolating outside the range too. For
    /// example, (0,0) and (10,20) at x3 = 5 give 10. Equal x1 and x2 divide by zero.
    /// </summary>
    public static double GetLinearInterpolation(double x1, double y1, double x2, double y2, double x3)
    {
      // Find M

      double _M = (y2 - y1) / (x2 - x1);

      // Find B
      double _B = y1 - (_M * x1);

      //Find y3

      double _Y3 = (_M * x3) + _B;

      return _Y3;
    }
    /// <summary>
    /// Returns the Top Resistor value of a resistor divider
    /// </summary>
    /// <param name="resistorBottom"></param>
    /// <param name="voltageBig"></param>
    /// <param name="voltageSmall"></param>
    /// <returns></returns>
    public static double CalculateResistorDividerTopResistor(double resistorBottom, double voltageBig, double voltageSmall)
    {
      // Rtop = Rb·(Vbig/Vsmall) − Rb. For example, 10 kΩ dividing 5 V down to 1 V gives 40 kΩ.
      double _value = resistorBottom * (voltageBig / voltageSmall) - resistorBottom;
      return _value;
    }

    /// <summary>
    /// Returns the Bottom Resistor value of a resistor divider
    /// </summary>
    /// <param name="resistorTop"></param>
    /// <param name="voltageBig"></param>
    /// <param name="voltageSmall"></param>
    /// <returns></returns>
    public static double CalculateResistorDividerBottomResistor(double resistorTop, double voltageBig, double voltageSmall)
    {
      // Inverse of the top-resistor formula: 40 kΩ, 5 V and 1 V give 10 kΩ. Equal voltages divide
      // by zero.
      double _value = resistorTop * voltageSmall / (voltageBig - voltageSmall);
      return _value;
    }
    #endregion General Calculation Functions
  }
}
