using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// contains the information defining an instance where the phase crossed the ESR curve
    /// stored in a TreeDictionary and the nearest to the top is then used to set the ESR limit
    /// </summary>
    class EsrPoint : IComparable
    {
        public double ESRValue;
        public double PhaseOutput;
        public double CrossOverFreq;

        int IComparable.CompareTo(object obj)
        {
            // Any non-EsrPoint object compares as equal.
            if (obj is EsrPoint)
            {
                var other = (EsrPoint)obj;

                // we only want exact PhaseOutput dups not removed
                if (this.PhaseOutput > other.PhaseOutput) return 1;
                // Equal phases compare as 0, so a sorted set keeps only one point for each phase
                // value.
                if (this.PhaseOutput < other.PhaseOutput) return -1;
                else                            return 0;
            }

            return 0;
        }
    }
}
