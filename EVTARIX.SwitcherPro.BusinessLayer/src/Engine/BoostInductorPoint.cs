/*
 * Holds one candidate inductor value with its RMS current, duty and ripple, so that a list of
 * candidates can be sorted by DiffRMStoILpp.
 */
using System;
using MelviDor.PartsLibrary;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

using MelviDor.DesignReport;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// A candidate boost inductor value, ordered by the difference between its RMS current and its ripple current.
    /// </summary>
    internal class BoostInductorPoint : IComparable
    {
        public double InductorValue;
        public double RMSValue;
        public double DutyValue;
        public double ILppValue;
        public double DiffRMStoILpp;

        /// <summary>
        /// Orders by DiffRMStoILpp ascending, so a sort puts the smallest difference first; null or
        /// another type compares as equal (0) rather than throwing.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            BoostInductorPoint other = obj as BoostInductorPoint;
            if (other == null)
            {
                return 0;
            }
            if (DiffRMStoILpp > other.DiffRMStoILpp)
            {
                return 1;
            }
            if (DiffRMStoILpp < other.DiffRMStoILpp)
            {
                return -1;
            }
            return 0;
        }
    }
}
