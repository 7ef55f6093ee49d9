/*
 * Element carries the fields every part shares, from identity and manufacturer through package
 * data, temperature range and costs. Capacitor, Diode and MosFET derive from it, and each adds its
 * own column list next to ElementColumns.
 */
using System;

namespace MelviDor.PartsLibrary.Elements
{
    /// <summary>
    /// One part of a parts library, with its manufacturer and package data. ElementColumns names
    /// the view columns that ElementBuilder copies onto these properties.
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Twenty-six names, one per property below and in declaration order, so a new property
        /// needs its name at the matching position.
        /// </summary>
        public static readonly string[] ElementColumns = new string[] {
            "GUID", "ElementPartNumber", "ManufacturerID", "ManufacturerName", "ElementSimpleDescription", "ElementValue",
            "TypeID", "TypeName", "PackageID", "PackageName", "PackageArea", "PackageHeight", "PackageLength", "PackageWidth",
            "PinCount", "TypicalWorstCaseLoss", "MountTypeID", "MountTypeName", "RegionID", "RegionName",
            "ElementNotRecommendForNewDesign", "ElementPackageTemperatureAmbMin", "ElementPackageTemperatureAmbMax",
            "NewElementGuid", "Cost1K", "Cost1M" };

        public Guid GUID { get; set; }
        public string ElementPartNumber { get; set; }
        public int ManufacturerID { get; set; }
        public string ManufacturerName { get; set; }
        public string ElementSimpleDescription { get; set; }
        public decimal? ElementValue { get; set; }
        public byte TypeID { get; set; }
        public string TypeName { get; set; }
        public int PackageID { get; set; }
        public string PackageName { get; set; }
        public decimal? PackageArea { get; set; }
        public decimal? PackageHeight { get; set; }
        public decimal? PackageLength { get; set; }
        public decimal? PackageWidth { get; set; }
        public byte? PinCount { get; set; }
        public decimal? TypicalWorstCaseLoss { get; set; }
        public byte MountTypeID { get; set; }
        public string MountTypeName { get; set; }
        public byte RegionID { get; set; }
        public string RegionName { get; set; }
        /// <summary>
        /// The count queries in Library skip parts with this flag set, and Library.AddElement
        /// always stores false.
        /// </summary>
        public bool ElementNotRecommendForNewDesign { get; set; }
        public short? ElementPackageTemperatureAmbMin { get; set; }
        public short? ElementPackageTemperatureAmbMax { get; set; }
        /// <summary>
        /// Library.AddElement always stores NULL in this column, so a part added through the
        /// library starts with null here.
        /// </summary>
        public Guid? NewElementGuid { get; set; }
        public decimal? Cost1K { get; set; }
        public decimal? Cost1M { get; set; }
    }
}
