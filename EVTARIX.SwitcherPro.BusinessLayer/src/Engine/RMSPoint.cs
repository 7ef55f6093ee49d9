/*
 * Holds one input-voltage point with its RMS current, duty and ripple values, so that a set of
 * points can be sorted by RMSValue.
 */
using System;
using EVTARIX.SwitcherPro.DataSets;
using MelviDor.PartsLibrary;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// A point of the inductor RMS curve, ordered by its RMS value.
    /// </summary>
    internal class RMSPoint : IComparable
    {
        public double VinValue;
        public double RMSValue;
        public double DutyValue;
        public double ILppValue;

        /// <summary>
        /// Orders by RMSValue ascending, so a sort puts the lowest RMS point first; null or a
        /// non-RMSPoint compares as equal.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            RMSPoint other = obj as RMSPoint;
            if (other == null)
            {
                return 0;
            }
            if (RMSValue > other.RMSValue)
            {
                return 1;
            }
            if (RMSValue < other.RMSValue)
            {
                return -1;
            }
            return 0;
        }
    }
}
