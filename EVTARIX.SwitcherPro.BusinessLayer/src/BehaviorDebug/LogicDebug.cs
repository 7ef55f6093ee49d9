using System;
using System.Configuration;

namespace EVTARIX.SwitcherPro.BusinessLayer.BehaviorDebug
{
    public class LogicDebug
    {
        private bool _effDebug;
        private bool _loopDebug;
        private double _ioutDebug;

        private bool _debugForEfficiency;
        private double _debugAtVinMin;
        private double _debugAtVout;

        /// <summary>
        /// This holds the "DebugOnlyForEfficiency" section and is null if the section is absent.
        /// Every getter indexes it, so each would then throw.
        /// </summary>
        System.Collections.Specialized.NameValueCollection section;

        public LogicDebug()
        {
            _effDebug = false;
            _loopDebug = false;
            section = (System.Collections.Specialized.NameValueCollection)ConfigurationManager.GetSection("DebugOnlyForEfficiency");
        }

        /// <summary>
        /// This property never reads config; it stays false until set, independent of
        /// CheckForEfficiencyDebug.
        /// </summary>
        public bool DebugForEfficiency
        {
            get { return _debugForEfficiency; }
            set { _debugForEfficiency = value; }
        }

        /// <summary>
        /// Based on the value of 'EnableEfficiencyDebugging' key inside
        /// Definitions\Behavior\RunTimeTestOnly\Debugging,
        /// EnableEfficiencyDebugging is set to True (All debugging for only efficiency calculations are turned on) or 
        /// EnableEfficiencyDebugging is set to False (All debugging for only efficiency calculations are turned off).
        /// </summary>
        /// <returns>True/False</returns>
        public bool CheckForEfficiencyDebug()
        {
            string debugFlag = section["EnableEfficiencyDebugging"];
            // This is the opposite of DesignErrors' rule: any value other than "0" or empty,
            // including "false", turns debugging on.
            if ((debugFlag == "0") || (string.IsNullOrEmpty(debugFlag)))
            {
                _effDebug = false;
            }
            else
            {
                _effDebug = true;
            }
            return _effDebug;
        }

        /// <summary>
        /// Iout for which efficiency is calculated when switcherpro is in debug mode.
        /// This value is entered in Definitions\Behavior\RunTimeTestOnly\Debugging\DebugAtIout.
        /// </summary>
        public double IoutDebugValue
        {
            get
            {
                // The value is re-read on every get. A non-numeric value throws FormatException,
                // and parsing uses the current culture's decimal separator.
                string iout = section["DebugAtIout"];
                if (!string.IsNullOrEmpty(iout))
                {
                    _ioutDebug = Convert.ToDouble(iout);
                }
                else
                {
                    // The default applies when the key is missing or empty.
                    _ioutDebug = 1.5;
                }
                return _ioutDebug;
            }
        }

        /// <summary>
        /// Vin for which efficiency is calculated when switcherpro is in debug mode.
        /// This value is entered in Definitions\Behavior\RunTimeTestOnly\Debugging\DebugAtVin.
        /// </summary>
        public double VinDebugValue
        {
            get
            {
                string vin = section["DebugAtVin"];
                if (!string.IsNullOrEmpty(vin))
                {
                    _debugAtVinMin = Convert.ToDouble(vin);
                }
                else
                {
                    // The field name says VinMin, but it holds whatever DebugAtVin is, or 6 when
                    // that is missing.
                    _debugAtVinMin = 6;
                }
                return _debugAtVinMin;
            }
        }

        /// <summary>
        /// Vout for which efficiency is calculated when switcherpro is in debug mode.
        /// This value is entered in Definitions\Behavior\RunTimeTestOnly\Debugging\DebugAtVout.
        /// </summary>
        public double VoutDebugValue
        {
            get
            {
                string vout = section["DebugAtVout"];
                if (!string.IsNullOrEmpty(vout))
                {
                    _debugAtVout = Convert.ToDouble(vout);
                }
                else
                {
                    _debugAtVout = 2;
                }
                return _debugAtVout;
            }
        }
    }
}
