/*
 * Four lookup records for diode types, capacitor subtypes, mount types and regions, each pairing a
 * byte ID (so at most 256 distinct IDs) with a name.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class DiodeType
    {
        public byte ID { get; set; }
        public string TypeName { get; set; }
    }

    public class CapacitorSubType
    {
        public byte ID { get; set; }
        public string Name { get; set; }
    }

    public class MountType
    {
        public byte ID { get; set; }
        public string Name { get; set; }
    }

    public class Region
    {
        public byte ID { get; set; }
        public string Name { get; set; }
    }
}
