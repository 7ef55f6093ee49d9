/*
 * MosFET adds the transistor-specific values to the common Element fields, and MosFETColumns gives
 * twenty-two names in the same order as the properties below. Unlike Capacitor and Diode it has no
 * type ID or type name column, and none of its values is nullable.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class MosFET : Element
    {
        public static readonly string[] MosFETColumns = new string[] {
            "MosFETIsNType", "MosFETNumChannels", "MosFETBreakDownVoltage", "MosFETForwardCurrentRating",
            "MosFETRDSon2_5", "MosFETRDson4_5", "MosFETRDson10", "MosFETRJunctionAmbient", "MosFETRJunctionCase",
            "MosFETPowerDissipationMax", "MosFETGateCharge", "MosFETGateDrainCharge", "MosFETGateSourceCharge",
            "MosFETSwitchCharge", "MosFETThresholdVoltage", "MosFETGateResistance", "MosFETCapacitanceOutput",
            "MosFETReverseRecoveryCharge", "MosFETForwardTransconductance", "MosFETFallTime", "MosFETDeadTime",
            "MosFET125to25Ratio" };

        public bool MosFETIsNType { get; set; }
        public byte MosFETNumChannels { get; set; }
        public int MosFETBreakDownVoltage { get; set; }
        public decimal MosFETForwardCurrentRating { get; set; }
        /// <summary>
        /// RDSon2_5, RDson4_5 and RDson10 differ in letter case. The switch in Library.AddMosfet
        /// uses the same spellings, case included.
        /// </summary>
        public decimal MosFETRDSon2_5 { get; set; }
        public decimal MosFETRDson4_5 { get; set; }
        public decimal MosFETRDson10 { get; set; }
        public decimal MosFETRJunctionAmbient { get; set; }
        public decimal MosFETRJunctionCase { get; set; }
        public decimal MosFETPowerDissipationMax { get; set; }
        public decimal MosFETGateCharge { get; set; }
        public decimal MosFETGateDrainCharge { get; set; }
        public decimal MosFETGateSourceCharge { get; set; }
        public decimal MosFETSwitchCharge { get; set; }
        public decimal MosFETThresholdVoltage { get; set; }
        public decimal MosFETGateResistance { get; set; }
        public decimal MosFETCapacitanceOutput { get; set; }
        public decimal MosFETReverseRecoveryCharge { get; set; }
        public decimal MosFETForwardTransconductance { get; set; }
        /// <summary>
        /// Fall time and dead time are ints, as the breakdown voltage is, while the other measured
        /// values are decimals.
        /// </summary>
        public int MosFETFallTime { get; set; }
        public int MosFETDeadTime { get; set; }
        public decimal MosFET125to25Ratio { get; set; }
    }
}
