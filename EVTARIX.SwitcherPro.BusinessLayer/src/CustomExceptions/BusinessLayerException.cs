using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions
{
    /// <summary>
    /// Raised when the design engine meets a state it cannot go on from (unknown position,
    /// inconsistent schematic map, unknown loop block).
    /// </summary>
    [Serializable()]
    public class BusinessLayerException : Exception
    {
        public BusinessLayerException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Raised when a calculation input is outside the range the calculation accepts.
    /// </summary>
    [Serializable()]
    public class ValidationException : BusinessLayerException
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Raised when the low side of a power stage is described by neither, or by both, a MosFET
    /// and a diode.
    /// </summary>
    [Serializable()]
    public class IncompleteLowSideComponentInfoException : BusinessLayerException
    {
        public IncompleteLowSideComponentInfoException(string message)
            : base(message)
        {
        }
    }
}
