/*
 * Diode adds the diode-specific values to the common Element fields. DiodeColumns holds fourteen
 * names, one per property below and in the same order, so a new property needs its name added at
 * the matching position.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class Diode : Element
    {
        public static readonly string[] DiodeColumns = new string[] {
            "DiodeTypeID", "DiodeTypeName", "DiodeNumChannels", "DiodeVoltageForward0", "DiodeVoltageForward",
            "DiodeCurrentForward", "DiodeLeakageCurrent", "DiodeBreakdownVoltage", "DiodeTimeSwitching",
            "DiodeReverseRecoveryCharge", "DiodeRJunctionAmbient", "DiodeRJunctionCase", "DiodePowerDissipationMax",
            "DiodeJunctionCapacitance" };

        public byte DiodeTypeID { get; set; }
        public string DiodeTypeName { get; set; }
        public byte DiodeNumChannels { get; set; }
        public decimal DiodeVoltageForward0 { get; set; }
        public decimal DiodeVoltageForward { get; set; }
        public decimal DiodeCurrentForward { get; set; }
        public decimal DiodeLeakageCurrent { get; set; }
        public decimal DiodeBreakdownVoltage { get; set; }
        /// <summary>
        /// The six values from here down are nullable, while Library.AddDiode takes all of them as
        /// plain decimals and never writes NULL for them.
        /// </summary>
        public decimal? DiodeTimeSwitching { get; set; }
        public decimal? DiodeReverseRecoveryCharge { get; set; }
        public decimal? DiodeRJunctionAmbient { get; set; }
        public decimal? DiodeRJunctionCase { get; set; }
        public decimal? DiodePowerDissipationMax { get; set; }
        public decimal? DiodeJunctionCapacitance { get; set; }
    }
}
