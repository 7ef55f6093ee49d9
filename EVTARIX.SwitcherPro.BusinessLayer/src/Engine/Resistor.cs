/*
 * Models a resistor part: resistance, a tolerance grade with its fractional form, and a wattage
 * rating. PopulateFromElementID loads these from a resistor view row found by GUID. When no row
 * matches, two reserved GUIDs yield special parts: an empty socket of 0 Ω and an open socket of
 * 1e18 Ω. BuildTooltip, isEmpty and IsOpen recognise both by element type, so the type has to be
 * set before the tooltip is built. A static helper rounds a dissipation up to a standard wattage
 * rating, and CompareTo tests equality of value, tolerance and rating.
 */
using System;
using System.Linq;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.DataSets.Core;
using EVTARIX.SwitcherPro.DataSets;
using System.Runtime.Serialization;
using System.Globalization;
using Formatter = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter;
namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    [Serializable]
    public class Resistor : Element, IComparable
    {
        #region Public Constants
        /// <summary>
        /// Ratings in watts. 0.0625 is also the smallest result
        /// FindReasonableWattageRatingForWattage can return.
        /// </summary>
        public static Double SixteenthWatt = 0.0625;
        public static Double TenthWatt = 0.1;
        #endregion
        #region Fields
       
        private Double _Value = 0.0;
        /// <summary>
        /// Holds the enum's default value until a non-NA tolerance is assigned.
        /// </summary>
        private ToleranceSpecifications _Tolerance;
        private Double _WattageRating = 0.0;
        #endregion

        #region Constructors
        /// <summary>
        /// The setters apply their rules, so a negative value or an NA tolerance is ignored.
        /// </summary>
        public Resistor(Double value, ToleranceSpecifications tolerance, Double wattageRating, Int32 quantity) : base()
        {
            this.Value = value;
            this.Tolerance = tolerance;
            this.WattageRating = wattageRating;
            this.Quantity = quantity;
        }
        public Resistor()
        {
        }
        #endregion

        #region Properties
        public Double Value
        {
            get { return _Value; }
            set
            {
                // Zero is accepted, which the empty socket's 0 Ω relies on; only negatives are
                // dropped.
                if (value >= 0)
                    _Value = value;
            }
        }

        public ToleranceSpecifications Tolerance
        {
            get { return _Tolerance; }
            set
            {
                // NA is rejected and the previous tolerance is kept.
                if(value != ToleranceSpecifications.NA)
                    _Tolerance = value;
            }
        }
        /// <summary>
        /// Returns the Tolerance in Double form.
        /// </summary>
        public Double Tol
        {
            get
            {
                Double retVal = 0;

                // Only the three listed grades convert. Any other enum value throws
                // SystemException instead of returning 0.
                switch (_Tolerance)
                {
                    case ToleranceSpecifications.OnePercent:
                        retVal = .01;
                        break;
                    case ToleranceSpecifications.FivePercent:
                        retVal = .05;
                        break;
                    case ToleranceSpecifications.TenPercent:
                        retVal = .1;
                        break;
                    default:
                        throw new SystemException("Tolerance used not a valid case. In Resistor Class. Tol method.");
                }

                return retVal;
            }
        }

        public Double WattageRating
        {
            get { return _WattageRating; }
            set
            {
                // No range check is made: zero and negative ratings are stored as given.
                _WattageRating = value;
            }
        }

        public static Double FindReasonableWattageRatingForWattage(Double WattsOnRes)
        {
            // Rounds a dissipation up to a standard rating, with each threshold sitting a little
            // below its rating. For example, 0.095 W becomes 0.125 W and 0.3 W becomes 0.5 W. From
            // 1.9 W up, 10 % is added, so 3 W becomes 3.3 W.
            if (WattsOnRes < .0625)
                WattsOnRes = .0625;
            else if (WattsOnRes < .09)
                WattsOnRes = .1;
            else if (WattsOnRes < .1)
                WattsOnRes = .125;
            else if (WattsOnRes < .22)
                WattsOnRes = .25;
            else if (WattsOnRes < .4)
                WattsOnRes = .5;
            else if (WattsOnRes < .9)
                WattsOnRes = 1;
            else if (WattsOnRes < 1.9)
                WattsOnRes = 2;
            else if (WattsOnRes >= 1.9)
                WattsOnRes += WattsOnRes * .1;
            return WattsOnRes;
        }
        #endregion

        #region Methods
        public override Boolean PopulateFromElementID(Guid GUID)
        {
            EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter daResView = new EVTARIX.SwitcherPro.DataSets.ResistorDataSetTableAdapters.ResistorViewTableAdapter();

            ResistorDataSet.ResistorViewDataTable dtResView = new ResistorDataSet.ResistorViewDataTable();

            dtResView = daResView.GetDataByID(GUID);

            // The reserved GUIDs are checked only when the view returns no row for the GUID.
            if (dtResView.Rows.Count < 1)
            {
                //this could be one of the 'empty' choices, check those.
                if (EmptyElementGUIDs.EmptyResistor == GUID)
                {
                    // The empty socket is a 0 Ω, zero-cost part typed EmptyResistor, which
                    // BuildTooltip labels as a short. Unlike the open branch, this branch returns
                    // without calling BuildTooltip.
                    this.Area = (decimal)0;
                    this.Height = (decimal)0;
                    this.Cost1K = 0;
                    this.Cost1M = 0;
                    this.NotRecommendForNewDesign = false;
                    this.ManufacturerName = "";
                    this.MountType = MountTypes.SurfaceMount;
                    this.PackageName = "";
                    this.Region = RegionType.WorldWide;
                    this.Quantity = 1;
                    this.GUID = EmptyElementGUIDs.EmptyResistor;
                    this.PartNumber = "EmptyResistor";
                    this.Value = 0.0;
                    this.TempAmbMax = 125;
                    this.TempAmbMin = -40;
                    this.Tolerance = Enumerations.ToleranceSpecifications.OnePercent;
                    this._WattageRating = 0.0;
                    _elementType = Enumerations.ElementTypes.EmptyResistor;
                    return true;
                }
                else if (EmptyElementGUIDs.OpenResistor == GUID)
                {
                    // The open socket uses 1e18 Ω and a 1e-18 W rating, giving a part that carries
                    // no meaningful current.
                    this.Area = (decimal)0;
                    this.Height = (decimal)0;
                    this.Cost1K = 0;
                    this.Cost1M = 0;
                    this.NotRecommendForNewDesign = false;
                    this.ManufacturerName = "NA";
                    this.MountType = MountTypes.SurfaceMount;
                    this.PackageName = "";
                    this.Region = RegionType.WorldWide;
                    this.Quantity = 1;
                    this.GUID = EmptyElementGUIDs.OpenResistor;
                    this.PartNumber = "OpenResistor";
                    this.Value = 1.0 * Math.Pow(10, 18);
                    this.TempAmbMax = 125;
                    this.TempAmbMin = -40;
                    this.Tolerance = ToleranceSpecifications.OnePercent;
                    this._WattageRating = 1e-18;
                    _elementType = Enumerations.ElementTypes.OpenResistor;
                    BuildTooltip();
                    return true;
                }
                else
                {
                    // An unknown GUID with no row returns false without changing any field.
                    return false;
                }
            }
            ResistorDataSet.ResistorViewRow drResisterViw = dtResView[0];

            // The typed Is...Null helpers are used where the row has them; the other columns are
            // checked by name.
            if (drResisterViw.IsAreaNull())
                this.Area = (decimal)0;
            else
                this.Area = (decimal)drResisterViw.Area;

            if (drResisterViw.IsHeightNull())
                this.Height = (decimal)0;
            else
                this.Height = (decimal)drResisterViw.Height;

            if (drResisterViw.IsCost1KNull())
                this.Cost1K = 0;
            else
                this.Cost1K = (double)drResisterViw.Cost1K;

            if (drResisterViw.IsCost1MNull())
                this.Cost1M = 0;
            else
                this.Cost1M = (double)drResisterViw.Cost1M;

            this.NotRecommendForNewDesign = false; // This is done this way since the resistor part of the DB does not store the elementNotrecommendfornewdesign field.
            // Database resistors always get "Standard" as their maker.
            this.ManufacturerName = "Standard";

            if (drResisterViw.IsNull("MountTypeID"))
                this.MountType = MountTypes.SurfaceMount;
            else
                this.MountType = (MountTypes)drResisterViw.MountTypeID;

            if (drResisterViw.IsNull("PackageName"))
                this.PackageName = "";
            else
                this.PackageName = drResisterViw.PackageName;

            if (drResisterViw.IsNull("RegionID"))
                this.Region = RegionType.WorldWide;
            else
                this.Region = (RegionType)drResisterViw.RegionID;

            //Qyantity value always = 1.
            this.Quantity = 1;


            if (!drResisterViw.IsNull("GUID"))
                this.GUID = drResisterViw.GUID;

            if (drResisterViw.IsNull("ElementPartNumber"))
                this.PartNumber = "";
            else
                this.PartNumber = drResisterViw.ElementPartNumber;



            if (drResisterViw.IsValueNull())
                this.Value = 0;
            else
                this.Value = (double)drResisterViw.Value;

            this.TempAmbMax = 125;
            this.TempAmbMin = -40;

            // A null tolerance defaults to 1 %. A stored NA is dropped by the setter, which keeps
            // the previous tolerance.
            if (drResisterViw.IsNull("Tolerance"))
                this.Tolerance = ToleranceSpecifications.OnePercent;
            else
                this.Tolerance = (ToleranceSpecifications)drResisterViw.Tolerance;

            // The rating is written straight to the field, and a null becomes 0 W.
            if (drResisterViw.IsNull("WattRating"))
                this._WattageRating = 0.0;
            else
                this._WattageRating = (double)drResisterViw.WattRating;

            // The type is derived from the loaded GUID and must be set before BuildTooltip, which
            // branches on it.
            _elementType = GetElementTypeByID(this.GUID);
            BuildTooltip();
            return true;
        }
        protected override void BuildTooltip()
        {
            string TopLine = "";
            string LockString = "";
            string LINE_PN = "";
            string LINE_MFR = "";
            string LINE_QTY = "";
            string LINE_PACKAGE = "";

            // Empty and open sockets get a single headline. Other resistors show lock state,
            // quantity and package, with the part number always shown as N/A and the maker as
            // Standard.
            if (ElementType == ElementTypes.EmptyResistor)
            {
                ToolTip_HTML = "<table><tr><td nowrap><b>" + "Short Resistor Socket" + "</b><br/>" + "</td></tr></table>";
                return;
            }
            else if (ElementType == ElementTypes.OpenResistor)
            {
                ToolTip_HTML = "<table><tr><td nowrap><b>" + "Open Resistor Socket" + "</b><br/>" + "</td></tr></table>";
                return;
            }
            else
            {
                TopLine = "Resistor";
                LockString = isLocked == true ? "Locked" : "Unlocked";
                LINE_PN = "PN: N/A";
                LINE_MFR = "Mfr: Standard";
                LINE_QTY = "Qty: " + Quantity;
                LINE_PACKAGE = "Package: " + PackageName;
                ToolTip_HTML = "<table><tr><td nowrap><b>" + TopLine + "</b><br/>" + LockString + "<br>" + LINE_PN + "<br>" + LINE_MFR + "<br>" + LINE_QTY + "<br>" + LINE_PACKAGE + "</td></tr></table>";
            }
            
        }

        protected override String PrintSpecs()
        {
            // Formats value and wattage with the invariant culture and unit formatter, then
            // package and area in mm². Tolerance is not printed.
            return string.Format("Value={0}, Wattage Rating={1}, Package={2}, Area={3}",
                Formatter.ConvertToUserFriendlyValue(Value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms),
                 Formatter.ConvertToUserFriendlyValue(WattageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Watts),
                PackageName,
                Area + "mm²");
            
        }

        public override Boolean isEmpty()
        {
            // An open resistor is not counted as empty; IsOpen covers that case.
            return ElementType == ElementTypes.EmptyResistor;
            
        }

        public Boolean IsOpen()
        {
            return ElementType == ElementTypes.OpenResistor;
        }

        /// <summary>
        /// Uses the Value, Tolerance, and WattageRating to determine if the obj is equal to the current object.
        /// </summary>
        /// <param name="obj"></param>
        public override int CompareTo(object obj)
        {
            // Returns 0 only when the base comparison is 0 and value, tolerance and wattage all
            // match exactly. Otherwise, including for a null or a non-Resistor argument, it
            // returns 1, never a negative value.
            int ReturnValue = 1;
            if (obj is Resistor)
            {
                if (
                    base.CompareTo(obj) == 0 &&
                    this.Value == ((Resistor)obj).Value &&
                    this.Tolerance == ((Resistor)obj).Tolerance &&
                    this.WattageRating == ((Resistor)obj).WattageRating
                    )
                {
                    ReturnValue = 0;
                }
            }
            return ReturnValue;
        }
        #endregion
    }
}
