/*
 * Models an inductor part for the design engine: PopulateFromElementID fills it from one database
 * row, and Impedance and BuildTooltip then read those values. Value and DCR are 0 until they are
 * loaded or set, so loading must come first. After loading, Quantity is 1, so Impedance gives the
 * impedance of a single part until a caller raises Quantity.
 */
using System;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Inductor element: inductance, DC resistance and current ratings, loaded from the parts
    /// database by GUID.
    /// </summary>
    [Serializable]
    public class Inductor : Element
    {
        #region Properties
        /// <summary>Inductance in henries.</summary>
        public Double Value { get; set; }

        /// <summary>DC resistance of the winding in ohms.</summary>
        public Double DCR { get; set; }

        public Double RMSCurrentRating { get; set; }

        public Double SatCurrentRating { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Impedance s*L + DCR; a bank of Quantity parts in parallel divides it by Quantity.
        /// </summary>
        /// <param name="s">Frequency in Laplace units.</param>
        public Complex Impedance(Complex s)
        {
            // Example: L = 10e-6 H, DCR = 0.02 ohm and s = j*1e5 rad/s give 0.02 + j1 ohm; with
            // Quantity 2 the result is 0.01 + j0.5 ohm.
            Complex Z = s * this.Value + this.DCR;
            // Quantity 0 or 1 leaves Z unchanged, so this step never divides by zero.
            if (this.Quantity > 1)
                Z = Z / (double)this.Quantity;
            return Z;
        }

        /// <summary>
        /// Loads an inductor from the database. Returns false when no row matches; otherwise
        /// fills the fields from the first row and sets Quantity to 1.
        /// </summary>
        public override Boolean PopulateFromElementID(Guid GUID)
        {
            EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter adapter = new EVTARIX.SwitcherPro.DataSets.InductorDataSetTableAdapters.InductorViewTableAdapter();
            InductorDataSet.InductorViewDataTable table = adapter.GetDataByID(GUID);

            // When no row matches, every property keeps its earlier value.
            if (table.Rows.Count < 1)
                return false;

            InductorDataSet.InductorViewRow row = table[0];

            this.GUID = row.GUID;
            // Null columns fall back to defaults: empty strings, zero numbers, SurfaceMount,
            // WorldWide, and false for the not-recommended flag.
            this.PartNumber = row.IsNull("ElementPartNumber") ? "" : row.ElementPartNumber;
            this.Database_Description = row.IsNull("ElementSimpleDescription") ? "" : row.ElementSimpleDescription;
            this.ManufacturerName = row.IsNull("ManufactureName") ? "" : row.ManufactureName;
            this.PackageName = row.IsNull("Name") ? "" : row.Name;
            this.Value = row.IsNull("ElementValue") ? 0.0 : (double)row.ElementValue;
            this.DCR = row.IsNull("InductorDCR") ? 0.0 : (double)row.InductorDCR;
            this.RMSCurrentRating = row.IsNull("InductorRMSCurrentRating") ? 0.0 : (double)row.InductorRMSCurrentRating;
            this.SatCurrentRating = row.IsNull("InductorSATCurrentRating") ? 0.0 : (double)row.InductorSATCurrentRating;
            this.Area = row.IsNull("Area") ? 0 : (decimal)row.Area;
            this.Height = row.IsNull("Height") ? 0 : (decimal)row.Height;
            this.Cost1K = row.IsNull("Cost1K") ? 0 : (double)row.Cost1K;
            this.Cost1M = row.IsNull("Cost1M") ? 0 : (double)row.Cost1M;
            // A non-null ID with no matching enum member still casts, giving an unnamed enum
            // value.
            this.MountType = row.IsNull("MountTypeID") ? MountTypes.SurfaceMount : (MountTypes)row.MountTypeID;
            this.Region = row.IsNull("RegionID") ? RegionType.WorldWide : (RegionType)row.RegionID;
            this.NotRecommendForNewDesign = !row.IsNull("ElementNotRecommendForNewDesign") && row.ElementNotRecommendForNewDesign;
            // Quantity and the ambient range of -40 to 125 are fixed here rather than read from
            // the row, so a reload resets any Quantity set earlier.
            this.Quantity = 1;
            this.TempAmbMax = 125;
            this.TempAmbMin = -40;
            _elementType = ElementTypes.Inductor;

            return true;
        }

        public override Boolean isEmpty()
        {
            // An Inductor never reports itself empty, even before it is loaded.
            return false;
        }

        protected override void BuildTooltip()
        {
            // Value and DCR are turned into text with the invariant culture, so Formatter always
            // receives '.' as the decimal separator; the other fields are inserted as they are.
            this.ToolTip_HTML = "<table><tr><td nowrap><b>Inductor</b><br/>" + (isLocked ? "Locked" : "Unlocked")
                + "<br/>PN: " + this.PartNumber + "<br/>Mfr: " + this.ManufacturerName + "<br/>Qty: " + Quantity
                + "<br/>Value: " + Formatter.ConvertToUserFriendlyValue(this.Value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Henrys)
                + "<br/>DCR: " + Formatter.ConvertToUserFriendlyValue(this.DCR.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms)
                + "<br/>Package: " + PackageName + "</td></tr></table>";
        }
        #endregion
    }
}
