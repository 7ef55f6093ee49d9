using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    /// <summary>
    /// Contract for working out the output capacitor specification of one channel; the result comes
    /// back through the out parameter, with the returned OperationResult carrying success or
    /// failure.
    /// </summary>
    public interface IPartSpecificationCapacitor
    {
        #region Functions

        /// <summary>
        /// Calculates the required maximum ESR for output capacitors.
        /// </summary>
        /// <param name="targetNumOutCaps">Target number of output capacitors.</param>
        OperationResult CalculateSpecForOutputCapacitor(
            out ElementSpecification elementSpec,
            Controller _Controller, int targetNumOutCaps,
            DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole);
        #endregion

    }
}
