/*
 * Capacitor adds the capacitor-specific values to the common Element fields, and CapacitorColumns
 * lists one name per property below, in the same order. CapacitorESL, CapacitorMinESR and
 * CapacitorTanP are nullable, yet Library.AddCapacitor always writes a value for each of them.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class Capacitor : Element
    {
        public static readonly string[] CapacitorColumns = new string[] {
            "SubTypeID", "SubTypeName", "CapacitorVoltageRating", "CapacitorIsStandard", "CapacitorESL",
            "CapacitorACCurrentRating", "CapacitorMinESR", "CapacitorMaxESR", "CapacitorTolerance", "CapacitorTanP" };

        public byte SubTypeID { get; set; }
        public string SubTypeName { get; set; }
        public decimal CapacitorVoltageRating { get; set; }
        public bool CapacitorIsStandard { get; set; }
        public decimal? CapacitorESL { get; set; }
        public decimal CapacitorACCurrentRating { get; set; }
        public decimal? CapacitorMinESR { get; set; }
        public decimal CapacitorMaxESR { get; set; }
        public byte CapacitorTolerance { get; set; }
        public decimal? CapacitorTanP { get; set; }
    }
}
