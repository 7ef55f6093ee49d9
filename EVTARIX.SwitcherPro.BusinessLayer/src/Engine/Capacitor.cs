/*
 * Models a capacitor part for the engine. Guarded properties hold capacitance, ratings, ESR,
 * tolerance, loss factor and ESL, and PopulateFromElementID can fill them from a database row. The
 * impedance methods combine capacitance, MaxESR and ESL for a bank of Quantity identical parts in
 * parallel. ValueDerated uses a private straight-line loss equation to estimate capacitance under
 * DC bias. BuildTooltip writes an HTML table, and ToolTip_HTML_UpdateEffectiveValue rebuilds it
 * and then inserts a bias-adjusted value line in front of its "ESR:" text, so the two depend on
 * that text. A static helper picks a standard voltage rating, and CompareTo reports equality of
 * the electrical fields.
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
    /// <summary>
    /// Quantity, GUID, packaging, cost and tooltip state come from Element. Each setter below
    /// silently drops out-of-range input and keeps the stored value, which starts at 0 on a new
    /// instance.
    /// </summary>
    [Serializable]
    public class Capacitor : Element, IComparable
    {
        #region Fields
        /// <summary>
        /// Capacitance in farads, matching the Farads unit used whenever it is formatted.
        /// </summary>
        private Double _Value = 0.0;
        private Double _VoltageRating = 0.0;
        private Double _ACCurrentRating = 0.0;
        private Double _MinESR = 0.0;
        private Double _MaxESR = 0.0;
        private Double _Tolerance = 0.0;
        private Double _TanP = 0.0;
        private Double _ESL = 0.0;
        /// <summary>
        /// PopulateFromElementID fills this from SubTypeID, using NA when the column is null. It
        /// takes no part in CompareTo.
        /// </summary>
        public CapacitorSubTypes SubType;
        #endregion

        #region Properties
        public Double Value
        {
            get { return _Value; }
            set
            {
                // Accepts only 0 < value < 10. Zero, negatives and 10 or more are dropped without
                // error, so a rejected assignment leaves the previous capacitance in place. The
                // non-short-circuit & evaluates both comparisons, with the same result as &&.
                if (value > 0 & value < 10)
                    _Value = value;
            }
        }

        public Double VoltageRating
        {
            get { return _VoltageRating; }
            set
            {
                // Like the other setters below, this stores only strictly positive values, so
                // assigning 0 keeps the earlier value.
                if (value > 0.0)
                    _VoltageRating = value;
            }
        }

        public Double ACCurrentRating
        {
            get { return _ACCurrentRating; }
            set
            {
                if (value > 0.0)
                    _ACCurrentRating = value;
            }
        }

        public Double MinESR
        {
            get { return _MinESR; }
            set
            {
                if (value > 0.0)
                    _MinESR = value;
            }
        }

        public Double MaxESR
        {
            get { return _MaxESR; }
            set
            {
                if (value > 0.0)
                    _MaxESR = value;
            }
        }

        public Double Tolerance
        {
            get { return _Tolerance; }
            set
            {
                if (value > 0.0)
                    _Tolerance = value;
            }
        }

        public Double TanP
        {
            get { return _TanP; }
            set
            {
                if (value > 0.0)
                    _TanP = value;
            }
        }

        public Double ESL
        {
            get { return _ESL; }
            set
            {
                if (value > 0.0)
                    _ESL = value;
            }
        }
        /// <summary>
        /// Gets the impedance of the capacitor.
        /// </summary>
        /// <param name="s">Frequency in Laplace units.</param>
        public Complex Impedance(Complex s)
        {
            
            // Treats the Quantity parts as paralleled: capacitance multiplies by N, MaxESR and ESL
            // divide by N, and the three terms add in series. Example: C = 10e-6, N = 2, MaxESR =
            // 0.02 and ESL = 1e-9 give 1/(s·20e-6) + 0.01 + s·0.5e-9.
            Complex Z;
            // Ensure quantity is at least 1 to avoid Div By 0 error.
            if (this.Quantity >= 1)
            {
                Complex tZc;
                if (this.Value != 0)
                {
                    tZc = 1.0 / (s * this.Value*(double)this.Quantity);
                }
                else
                {
                    // A zero capacitance adds no reactive term instead of dividing by zero, so
                    // only ESR and ESL remain.
                    tZc = new Complex(0.0, 0.0);
                }
                // Impedance always uses the worst-case MaxESR; MinESR has no effect here.
                Double tESR = this._MaxESR;
                Complex tESR_C = new Complex(tESR / (double)this.Quantity, 0.0);
                Complex tZo_C = (s * this._ESL / (double)this.Quantity);
                Z = tZc + tESR_C + tZo_C;       
            }
            else
            {
                // With fewer than one part, the result is a purely imaginary 1e19, a very large
                // reactance that acts as an open circuit.
                Z = new Complex(0.0, 1E19);
            }
            return Z;
        }
        /// <summary>
        /// Calculates the impedance at a given frequency.
        /// </summary>
        /// <param name="frequencyHz"></param>
        public Complex Impedance(Double frequencyHz)
        {
            // s is 2π·f times -j, so 1 kHz gives s = -j·6283.19. With this sign, 1/(sC) evaluates
            // to +j/(ωC) and s·ESL to -jωL.
            Complex sj = new Complex(0.0, -1.0);
            Complex s = 2.0 * Math.PI * sj * frequencyHz;
            return Impedance(s);
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Both assignments go through the guarded setters, so a capacitance outside (0, 10) leaves
        /// Value at 0.
        /// </summary>
        public Capacitor(Double value, Int32 quantity)
        {
            this.Value = value;
            this.Quantity = quantity;
        }
        /// <summary>
        /// Creates an instance of capacitor and sets all the values for it. Not intended for use with Virtual Capacitors.
        /// </summary>
        /// <param name="capacitance"></param>
        /// <param name="voltageRating"></param>
        /// <param name="acCurrentRating"></param>
        /// <param name="minESR"></param>
        /// <param name="maxESR"></param>
        /// <param name="tolerance"></param>
        /// <param name="tanP"></param>
        /// <param name="esl"></param>
        /// <param name="qty"></param>
        public Capacitor(Double capacitance, Double voltageRating, Double acCurrentRating, Double minESR, Double maxESR, Double tolerance, Double tanP, Double esl, Int32 qty)
        {
            // Every argument passes through its guarded setter, so a non-positive value, or a
            // capacitance of 10 or more, leaves that field at 0 without error.
            this.Value = capacitance;
            this.VoltageRating = voltageRating;
            this.ACCurrentRating = acCurrentRating;
            this.MinESR = minESR;
            this.MaxESR = maxESR;
            this.Tolerance = tolerance;
            this.TanP = tanP;
            this.ESL = esl;
            this.Quantity = qty;
        }
        public Capacitor()
        {
        }
        public Capacitor(ElementTypes Type)
        {

            // Only the listed capacitor kinds are accepted. Any other ElementTypes value is
            // ignored, and _elementType keeps whatever Element set.
            switch (Type)
            {
                case ElementTypes.VirtualCapacitor:
                case ElementTypes.CapAluminum:
                case ElementTypes.CapCeramic:
                case ElementTypes.CapPolymerAluminum:
                case ElementTypes.EmptyCapacitor:
                case ElementTypes.Electrolytic:
                    _elementType = Type;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Methods
        public override Boolean PopulateFromElementID(Guid GUID)
        {
            EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter daCapViw = new EVTARIX.SwitcherPro.DataSets.CapacitorDataSetTableAdapters.CapacitorViewTableAdapter();

            DataSets.CapacitorDataSet.CapacitorViewDataTable dtCapViw = new DataSets.CapacitorDataSet.CapacitorViewDataTable();

            dtCapViw = daCapViw.GetDataByID(GUID);

            // Returns false before any field is touched when the GUID has no row. Otherwise only
            // the first row is read.
            if (dtCapViw.Rows.Count < 1)
                return false;

            DataSets.CapacitorDataSet.CapacitorViewRow drCapacitorViw = dtCapViw[0];

            // The setters ignore 0, so the 0.0 null fallbacks below produce 0 only while the field
            // still holds its initial value.
            if (drCapacitorViw.IsNull("CapacitorACCurrentRating"))
                this.ACCurrentRating = 0.0;
            else
                this.ACCurrentRating = (double)drCapacitorViw.CapacitorACCurrentRating;

            if (drCapacitorViw.IsNull("PackageArea"))
                this.Area = (decimal)0;
            else
                this.Area = (decimal)drCapacitorViw.PackageArea;

            if (drCapacitorViw.IsNull("Cost1K"))
                this.Cost1K = 0;
            else
                this.Cost1K = (double)drCapacitorViw.Cost1K;

            if (drCapacitorViw.IsNull("Cost1M"))
                this.Cost1M = 0;
            else
                this.Cost1M = (double)drCapacitorViw.Cost1M;

            if (drCapacitorViw.IsNull("ElementSimpleDescription"))
                this.Database_Description = "";
            else
                this.Database_Description = drCapacitorViw.ElementSimpleDescription;

            if (drCapacitorViw.IsNull("PackageHeight"))
                this.Height = (decimal)0;
            else
                this.Height = (decimal)drCapacitorViw.PackageHeight;

            // GUID is taken from the row, and it has to be set before GetElementTypeByID at the
            // end, which reads this.GUID.
            if (!drCapacitorViw.IsNull("GUID"))
                this.GUID = drCapacitorViw.GUID;

            if (drCapacitorViw.IsNull("ManufacturerName"))
                this.ManufacturerName = "";
            else
                this.ManufacturerName = drCapacitorViw.ManufacturerName;

            // MaxESR is loaded before MinESR so that a null minimum can copy the maximum.
            if (drCapacitorViw.IsNull("CapacitorMaxESR"))
                this.MaxESR = 0.0;
            else
                this.MaxESR = (double)drCapacitorViw.CapacitorMaxESR;

            if (drCapacitorViw.IsNull("CapacitorMinESR"))
                this.MinESR = this.MaxESR;
            else
                this.MinESR = (double)drCapacitorViw.CapacitorMinESR;

            if (drCapacitorViw.IsNull("MountTypeID"))
                this.MountType = MountTypes.SurfaceMount;
            else
                this.MountType = (MountTypes)drCapacitorViw.MountTypeID;

            if (drCapacitorViw.IsNull("ElementNotRecommendForNewDesign"))
                this.NotRecommendForNewDesign = false;
            else
                this.NotRecommendForNewDesign = drCapacitorViw.ElementNotRecommendForNewDesign;

            if (drCapacitorViw.IsNull("PackageName"))
                this.PackageName = "";
            else
                this.PackageName = drCapacitorViw.PackageName;

            if (drCapacitorViw.IsNull("ElementPartNumber"))
                this.PartNumber = "";
            else
                this.PartNumber = drCapacitorViw.ElementPartNumber;

            // Quantity is forced to 1 whatever it held before.
            this.Quantity = 1;

            if (drCapacitorViw.IsNull("RegionID"))
                this.Region = RegionType.WorldWide;
            else
                this.Region = (RegionType)drCapacitorViw.RegionID;

            if (drCapacitorViw.IsNull("SubTypeID"))
                this.SubType = CapacitorSubTypes.NA;
            else
                this.SubType = (CapacitorSubTypes)drCapacitorViw.SubTypeID;

            // A null loss factor becomes a tiny positive number because the TanP setter would
            // reject 0.
            if (drCapacitorViw.IsNull("CapacitorTanP"))
                this.TanP = 0.00000000001;
            else
                this.TanP = (double)drCapacitorViw.CapacitorTanP;

            // The ambient range is fixed at -40 to 125 rather than read from the row.
            this.TempAmbMax = 125;
            this.TempAmbMin = -40;

            if (drCapacitorViw.IsNull("CapacitorTolerance"))
                this.Tolerance = 0.0;
            else
                this.Tolerance = drCapacitorViw.CapacitorTolerance;

            if (drCapacitorViw.IsNull("CapacitorVoltageRating"))
                this.VoltageRating = 0;
            else
                this.VoltageRating = (double)drCapacitorViw.CapacitorVoltageRating;

            // Example: a column value of 2.5 becomes 2.5e-9. Writing _ESL directly bypasses the
            // positive-only setter in both branches.
            if (drCapacitorViw.IsNull("CapacitorESL"))
                _ESL = 0.0; // we store it in nano Henries so convert it to Henries
            else
               _ESL = (double)drCapacitorViw.CapacitorESL * Math.Pow(10.0, -9.0) ;

            // ElementValue has to be below 10 to get past the Value setter.
            if (drCapacitorViw.IsNull("ElementValue"))
                this.Value = 0;
            else
                this.Value = (double)drCapacitorViw.ElementValue;

            _elementType = GetElementTypeByID(this.GUID);

            return true;
        }
        /// <param name="RippleCurrent">RMS value of the current ripple</param>
        public Double CalculateLoss(Double RippleCurrent)
        {
            // Returns I²·MaxESR for one part, not divided by Quantity. For example, 2 A RMS
            // through 0.01 Ω gives 0.04 W.
            return (RippleCurrent * RippleCurrent) * this.MaxESR;
           
        }

        public void ToolTip_HTML_UpdateEffectiveValue(double EffectiveValue)
        {
            Int32 SearchPtr = 0;
            Int32 Search2 = 0;
            
            // BuildTooltip reassigns ToolTip_HTML entirely, which drops any earlier bias line and
            // restores the "ESR:" text the insertion below searches for.
            BuildTooltip();

            if (ToolTip_HTML != null)
            {
                // Check for existence of effective value.  If it is there then it must be removed, and a new one added.
                if (ToolTip_HTML.Contains("Value W/DC Bias: "))
                {
                    // Remove that String and the value.  THe next section will re-add it with an updated value.
                    SearchPtr = ToolTip_HTML.IndexOf("Value W/DC Bias: ");
                    // The cut runs from the bias label up to, but not including, the next "ESR:",
                    // so the ESR line survives. If no "ESR:" follows the label, IndexOf returns -1
                    // and Substring throws.
                    Search2 = ToolTip_HTML.IndexOf("ESR:", SearchPtr);
                    string temp1 = ToolTip_HTML.Substring(0, SearchPtr);
                    string temp2 = ToolTip_HTML.Substring(Search2, ToolTip_HTML.Length - Search2);
                    ToolTip_HTML = temp1 + temp2;
                }

                // The insert point depends on BuildTooltip emitting an "ESR:" line.
                // Empty-capacitor tooltips have none, so no bias line is added to them.
                SearchPtr = ToolTip_HTML.IndexOf("ESR:");
                // Formatting with the invariant culture hands the formatter a '.' decimal point,
                // for example 4.7E-06.
                string effValue_User = Formatter.ConvertToUserFriendlyValue(EffectiveValue.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads);
                string Insert_Appendix = "Value W/DC Bias: " + effValue_User + "<br/>";
                if (SearchPtr >= 0)
                    ToolTip_HTML = ToolTip_HTML.Insert(SearchPtr, Insert_Appendix);

            }
        }
        protected override void BuildTooltip()
        {
            string TopLine = "";
            string LockString = "";
            string LINE_PN = "";
            string LINE_MFR = "";
            string LINE_QTY = "";
            string LINE_VALUE = "";
            string LINE_ESR = "";
            string LINE_PACKAGE = "";


            // Empty sockets get a one-line table with no part details.
            if (ElementType == ElementTypes.EmptyCapacitor)
            {
                ToolTip_HTML = "<table><tr><td nowrap><b>" + "Open Capacitor Socket" + "</b><br/>" + "</td></tr></table>";
                return;
            }
            
            if (ElementType == ElementTypes.CapAluminum)
                TopLine = "Capacitor - Aluminum";
            else if (ElementType == ElementTypes.CapCeramic)
                TopLine = "Capacitor - Ceramic";
            else if (ElementType == ElementTypes.CapPolymerAluminum)
                TopLine = "Capacitor - Al/Poly";
            else if (ElementType == ElementTypes.Electrolytic)
                TopLine = "Capacitor - Electrolytic";
            else if (ElementType == ElementTypes.VirtualCapacitor)
                TopLine = "Capacitor";
            else
                TopLine = "Unkown Capacitor Type";

            LockString = isLocked == true ? "Locked" : "Unlocked";
            
            // Virtual capacitors have no part number or maker, so fixed text replaces them.
            if (this.ElementType == ElementTypes.VirtualCapacitor)
            {
                LINE_PN = "PN: N/A";
                LINE_MFR = "Mfr: Standard";
            }
            else
            {
                LINE_PN = "PN: " + this.PartNumber;
                LINE_MFR = "Mfr: " + this.ManufacturerName;
            }
            
            LINE_QTY = "Qty: " + Quantity;
            LINE_VALUE = "Value: " + Formatter.ConvertToUserFriendlyValue(this.Value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads);
            // ToolTip_HTML_UpdateEffectiveValue searches for this "ESR:" text. Changing the label
            // stops the bias line from being inserted.
            LINE_ESR = "ESR: " + Formatter.ConvertToUserFriendlyValue(this.MaxESR.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms);
            LINE_PACKAGE = "Package: " + PackageName;

            this.ToolTip_HTML =
                  "<table><tr><td nowrap><b>" + TopLine + "</b><br/>" + LockString + "<br/>" + LINE_PN + "<br/>" + LINE_MFR + "<br/>" + LINE_QTY + "<br/>" + LINE_VALUE + "<br/>" + LINE_ESR + "<br/>" + LINE_PACKAGE + "</td></tr></table>";
        }

        protected override String PrintSpecs()
        {
            // Numbers go through the invariant culture and the unit formatter, and Area gets a
            // literal mm² suffix. Tolerance and ESR are not included.
            return string.Format("PN={0}, Type={1}, Value={2}, Voltage Rating={3}, AC Current Rating={4}, Package={5}, Area={6}",
                PartNumber,
                ElementType.ToString(CultureInfo.InvariantCulture),
                Formatter.ConvertToUserFriendlyValue(Value.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Farads),
                Formatter.ConvertToUserFriendlyValue(VoltageRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts),
                Formatter.ConvertToUserFriendlyValue(ACCurrentRating.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
                PackageName,
                Area + "mm²");
            
        }

        public override Boolean isEmpty()
        {
            // Only the EmptyCapacitor type counts as empty; a virtual or zero-quantity capacitor
            // does not.
            return ElementType == ElementTypes.EmptyCapacitor;
        }

        /// <summary>
        /// Capacitor has voltage derating.  Given the applied DC Voltage on the cap this formula
        /// will de-rate the value accordingly.
        /// </summary>
        /// <param name="DCVoltageApplied">DC Value of voltage across the capacitor.</param>
        public Double ValueDerated(Double DCVoltageApplied)
        {
            // Starts from the nominal value. Only ceramic parts are derated; all others return the
            // nominal value, subject to the floor at the end.
            Double Retval = this._Value;
            
            // Above 10 µF, capacitance falls linearly to zero at twice the voltage rating.
            // Example: 22 µF rated 6.3 V with 3.3 V applied gives (1 - 3.3/12.6)·22 µF ≈ 16.24 µF
            // after rounding to 8 decimal places.
            if (this._Value > 1e-05
                && this.ElementType == ElementTypes.CapCeramic)
            {
                Retval = (1.0 - (DCVoltageApplied / (this.VoltageRating * 2.0))) * this._Value;
                Retval = Math.Round(Retval, 8);
                
            }
            else if(this._Value <= 1e-05
                && this.ElementType == ElementTypes.CapCeramic)
            {
                // At or below 10 µF, only 0402 and 0603 packages are derated, and only from 0.5 V
                // upward. Other packages keep the nominal value.
                if (this.PackageName == "0402" || this.PackageName == "0603")
                {
                    if (DCVoltageApplied < .5)
                    {
                        Retval = this._Value;
                    }
                    else
                    {
                        // The loss equation returns a negative percentage, so 100 plus it is the
                        // share retained. For example, -40.05 % leaves 59.95 % of the value.
                        Retval = ((100.0 + PercentageCapacitanceLossEquation(DCVoltageApplied))* this._Value)/100;
                    }
                }
            }

            // Zero or negative results, such as when the applied voltage exceeds twice the rating,
            // become 1 pF.
            if (Retval <= 0.0)
                Retval = 1e-12;


            return Retval;
        }

        /// <summary>
        /// Returns a straight line in percent through (0.001 V, -0.1 %) and (VoltageRating, -80 %).
        /// For a 10 V rating the slope is -79.9/9.999 ≈ -7.991 %/V and the intercept ≈ -0.092 %, so
        /// 5 V applied gives ≈ -40.05 %.
        /// </summary>
        private Double PercentageCapacitanceLossEquation(Double dcVoltageApplied)
        {
            // assumes input of Volts always.
            Double minVoltage = 0.001;  //V
            Double minCapValue = -0.1;  //%
            // VoltageRating must differ from 0.001, or the slope divides by zero.
            Double maxVoltage = this.VoltageRating;
            Double maxCapValue = -80; // %

            // find the slope
            Double slope = (maxCapValue - minCapValue) / (maxVoltage - minVoltage);
            // build the y-intercept
            Double yintercept = maxCapValue - (slope * maxVoltage);

            return (slope * dcVoltageApplied) + yintercept;
        }

        //
        //  here we round it up to the next highest rating  
        public static Double FindReasonableVoltageRatingForVoltage(Double VoltsOnCap)
        {
            // Maps a working voltage to the next standard rating with headroom. For example, 3.3 V
            // is not below 3.1, so it becomes 6.3 V, and 12 V becomes 16 V. From 400 V up, the
            // result is the input plus 10 %.
            if (VoltsOnCap < 2.1)
                VoltsOnCap = 2.5;
            else if (VoltsOnCap < 3.1)
                VoltsOnCap = 4;
            else if (VoltsOnCap < 5.1)
                VoltsOnCap = 6.3;
            else if (VoltsOnCap < 8.1)
                VoltsOnCap = 10;
            else if (VoltsOnCap < 12.1)
                VoltsOnCap = 16;
            else if (VoltsOnCap < 18.1)
                VoltsOnCap = 20;
            else if (VoltsOnCap < 23.1)
                VoltsOnCap = 25;
            else if (VoltsOnCap < 32.1)
                VoltsOnCap = 35;
            else if (VoltsOnCap < 45.1)
                VoltsOnCap = 50;
            else if (VoltsOnCap < 57.1)
                VoltsOnCap = 63;
            else if (VoltsOnCap < 94.1)
                VoltsOnCap = 100;
            else if (VoltsOnCap < 130)
                VoltsOnCap = 150;
            else if (VoltsOnCap < 170)
                VoltsOnCap = 200;
            else if (VoltsOnCap < 300)
                VoltsOnCap = 320;
            else if (VoltsOnCap >= 400)
                VoltsOnCap += VoltsOnCap * 0.1;
            return VoltsOnCap;
        }

        /// <summary>
        /// Uses the Value, ACCurrentRating, MaxESR, MinESR, TanP, Tolerance and VoltageRating to determine if the obj
        /// is equal to the current object.
        /// </summary>
        /// <param name="obj"></param>
        public override int CompareTo(object obj)
        {
            // Returns 0 only when the base comparison is 0 and every listed field matches exactly.
            // Anything else, including a null or a non-Capacitor argument, gives 1 and never a
            // negative value, so this is an equality test, not an ordering. ESL and SubType are
            // not compared.
            int ReturnValue = 1;
            if (obj is Capacitor)
            {
                if (
                    base.CompareTo(obj) == 0 &&
                    this.Value == ((Capacitor)obj).Value &&
                    this.ACCurrentRating == ((Capacitor)obj).ACCurrentRating &&
                    this.MaxESR == ((Capacitor)obj).MaxESR &&
                    this.MinESR == ((Capacitor)obj).MinESR &&
                    this.TanP == ((Capacitor)obj).TanP &&
                    this.Tolerance == ((Capacitor)obj).Tolerance &&
                    this.VoltageRating == ((Capacitor)obj).VoltageRating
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
