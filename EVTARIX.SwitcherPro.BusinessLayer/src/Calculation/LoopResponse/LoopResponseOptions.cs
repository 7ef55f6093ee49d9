namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.LoopResponse
{
    public static class LoopResponseUtilitiesDouble
    {
        /// <summary>
        /// Bounds for double-valued loop-response elements: 1e-17 is the smallest and 1e19 the
        /// largest value used.
        /// </summary>
        public const double ElementSmallestDoubleValue = 1.0E-17;
        public const double ElementLargestDoubleValue = 1.0E+19;
    }

    public static class LoopResponseUtilitiesInteger
    {
        /// <summary>
        /// Bounds for integer-valued loop-response elements: the whole int range.
        /// </summary>
        public const int ElementSmallestIntValue = int.MinValue;
        public const int ElementLargestIntValue = int.MaxValue;
    }
}
