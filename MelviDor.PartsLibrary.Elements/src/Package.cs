/*
 * A component package record that carries its mount type and region both as byte IDs and as
 * display names, with optional size, pin count, loss, cost and ambient temperature figures.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class Package
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public byte MountTypeID { get; set; }
        public byte RegionID { get; set; }
        public string MountTypeName { get; set; }
        public string RegionName { get; set; }
        public string UIDescription { get; set; }
        /// <summary>
        /// The optional figures are nullable, so an absent value stays distinct from zero.
        /// </summary>
        public decimal? Area { get; set; }
        public byte? PinCount { get; set; }
        public decimal? Height { get; set; }
        public decimal? Length { get; set; }
        public decimal? Width { get; set; }
        public decimal? TypicalWorstCaseLoss { get; set; }
        public decimal? Cost1K { get; set; }
        public decimal? Cost1M { get; set; }
        public short? TemperatureAmbMin { get; set; }
        public short? TemperatureAmbMax { get; set; }
    }
}
