/*
 * Fills in an output capacitor choice from a fixed part number rather than from a calculation. The
 * method finds the socket for the given channel and role, writes PartToChoose and Quantity onto
 * its Target spec, and hands that same spec back through elementSpec. PartToChoose must be set
 * before the call, and Quantity is one unless changed.
 */
using System;


namespace EVTARIX.SwitcherPro.BusinessLayer.Parts.Specification.CapacitorSpec
{
    using BusinessLayer.Engine;

    public class PartSpecificationOutputCapacitorByPartNumber : IPartSpecificationCapacitor
    {
        public int Quantity = 1;
        public string PartToChoose;

        public OperationResult CalculateSpecForOutputCapacitor(out ElementSpecification elementSpec, Controller _Controller, int targetNumOutCaps, DesignInput inputs, DesignCalculations designCalc, ElementChannels elChannels, int ChannelNum, ElementRoles theRole)
        {
            elementSpec = null;

            // A missing part number throws an exception instead of returning a failed result, so
            // callers must set PartToChoose first.
            if (string.IsNullOrEmpty(this.PartToChoose))
            {
                throw new Exception("You've chosen to use the Capacitor Selection behavior By Part Number," +
                    "but have not set the PartToChoose parameter prior to calling the method CalculateSpecForOutputCapacitortor");
            }

            Socket socket = elChannels.getSocket(ChannelNum, theRole);

            // If no socket exists, elementSpec stays null and a failed result naming the role is
            // returned.
            if (socket != null)
            {
                // The socket's Target is changed in place, so the spec returned is the same object
                // the design already holds.
                socket.Target.PartNumberToChoose = PartToChoose;
                socket.Target.QtyMax = Quantity;
                elementSpec = socket.Target;
                return new OperationResult(true, string.Format("Part {0} has been specified for capacitor selection", PartToChoose));
            }
            else return new OperationResult(false, String.Format("Socket for role {0} is null in the design.",theRole));
        }
    }
}
