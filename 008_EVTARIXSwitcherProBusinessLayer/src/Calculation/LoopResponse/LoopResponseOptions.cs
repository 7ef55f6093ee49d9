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
        /// These equal int.MinValue and int.MaxValue.
        /// </summary>
        public const int ElementSmallestIntValue = -2147483648;
        public const int ElementLargestIntValue = 2147483647;
    }
}
