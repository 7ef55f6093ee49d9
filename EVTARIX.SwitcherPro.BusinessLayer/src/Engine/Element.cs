using System;
using System.Linq;
using MelviDor.ModelLibrary;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using System.Globalization;
using EVTARIX.SwitcherPro.DataSets;
using System.Web;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// Element base class for Capacitors, Controllers, Diodes, Inductors, MosFets, Resistors.
    /// </summary>
    [Serializable]
    public class Element : ICloneable, IComparable
    {
        //////////////////////////////////////////////////////////////////////////////////////
        //// DATA MEMBERS
        //////////////////////////////////////////////////////////////////////////////////////
        #region Data Members
        /// <summary>
        /// Unique ID of this element
        /// </summary>
        private Guid _guid;

        /// <summary>
        /// manufacturer name
        /// </summary>
        private string _ManufacturerName;

        /// <summary>
        /// amount
        /// </summary>
        private int _quantity;

        /// <summary>
        /// manufacturer part number
        /// </summary>
        private string _partNumber;

        /// <summary>
        /// locked for QR
        /// </summary>
        private Boolean _isLocked;

        /// <summary>
        /// determines if element is visible or not in schematic
        /// </summary>
        private Boolean _isVisisble;

        /// <summary>
        /// Is the element readonly?
        /// </summary>
        private Boolean _isReadOnly;

        /// <summary>
        /// contains information about area of component
        /// </summary>
        private decimal _Area;

        /// <summary>
        /// contains information about height of component
        /// </summary>
        private decimal _Height;

        /// <summary>
        /// contains information about type for this component
        /// </summary>
        protected Enumerations.ElementTypes _elementType;

        /// <summary>
        /// Public descriptive, cost and temperature fields with no validation on write.
        /// </summary>
        public string BOM_Description;
        public string Database_Description;
        public string SchematicValueLabelDescription;
        public string OnClickParameters;
        public string OnRightClickParameters;
        public Boolean NotRecommendForNewDesign;
        public string PackageName;
        public Enumerations.MountTypes MountType;
        public double Cost1K;
        public double Cost1M;
        public double TempAmbMin;
        public double TempAmbMax;
        public string RefDes;
        public Enumerations.RegionType Region;
        #endregion // Data Members #

        #region Public Properties
        /// <summary>
        /// Get/Set the guid for the element.
        /// </summary>
        public Guid GUID
        {
            get
            {
                return (_guid);
            }
            set
            {
                _guid = value;
            }
        }

        /// <summary>
        /// Get the element type (Capacitor, Controller, Diode, Inductor, MosFet, Resistor)
        /// </summary>
        public Enumerations.ElementTypes ElementType
        {
            get
            {
                return (_elementType);
            }
        }

        /// <summary>
        /// manufacturer name
        /// </summary>
        public string ManufacturerName
        {
            get { return (_ManufacturerName); }
            set
            {
                 _ManufacturerName = value; 
            }
        }

        /// <summary>
        /// amount
        /// </summary>
        public int Quantity
        {
            get { return (_quantity); }
            set
            {
                // Negative values are silently ignored and the previous quantity is kept.
                if (value >= 0)
                    _quantity = value;
            }
        }

        /// <summary>
        /// locked for QR
        /// </summary>
        public Boolean isLocked { get { return (_isLocked); } }

        /// <summary>
        /// determines if element is visible or not in schematic
        /// </summary>
        public Boolean isVisible { get { return (_isVisisble); } set { _isVisisble = value; } }

        /// <summary>
        /// manufacturer part number
        /// </summary>
        public string PartNumber { get { return (_partNumber); } set { _partNumber = value; } }

        /// <summary>
        /// contains information about area of component
        /// </summary>
        public decimal Area
        {
            get
            {
                return (_Area);
            }
            set
            {
                // Negative areas are ignored and the previous value is kept.
                if (value >= 0)
                    _Area = value;
            }
        }

        /// <summary>
        /// contains information about height of component
        /// </summary>
        public decimal Height
        {
            get
            {
                return (_Height);
            }
            set
            {
                // Negative heights are ignored and the previous value is kept.
                if (value >= 0)
                    _Height = value;
            }
        }

        /// <summary>
        /// Determines if the data content of the Element is empty
        /// </summary>
        public virtual Boolean isEmpty()
        {
            // Base elements report empty; subclasses override this.
            return (true);
        }

        /// <summary>
        /// contains html rendering of tooltip for this design element
        /// </summary>
        public string ToolTip_HTML = "<table><tr><td nowrap><b>" + "Element Tooltip Not Implemented" + "</b><br/>" + "</td></tr></table>";
        #endregion

        /// <summary>
        /// default constructor
        /// </summary>
        public Element()
        {
            _isVisisble = true;
        }

        /// <summary>
        /// Compares an Element with another UI or UNI element of a different type
        /// </summary>
        /// <param name="obj">object of type Element or Element as defined by ProFramework Catalog</param>
        /// <returns>comparison indicator: 1 default - no match, 0 - complete match</returns>
        public virtual Int32 CompareTo(object obj)
        {
            // Returns only 0 for a full match of the listed fields or 1 otherwise, so it cannot
            // give an ordering; the read-only flag and the cost fields are not compared.
            Int32 compareIndicator = 1;

            if (obj is Element)
            {
                Boolean bExactMatch = ((this.Area == ((Element)(obj)).Area)
                && (this.ElementType == ((Element)(obj)).ElementType)
                && (this.Height == ((Element)(obj)).Height)
                && (this.isLocked == ((Element)(obj)).isLocked)
                && (this.isVisible == ((Element)(obj)).isVisible)
                && (this.ManufacturerName == ((Element)(obj)).ManufacturerName)
                && (this.PartNumber == ((Element)(obj)).PartNumber)
                && (this.Quantity == ((Element)(obj)).Quantity));

                if (bExactMatch)
                    compareIndicator = 0;
            }

            return compareIndicator;
        }// int CompareTo(object obj)


        /// <summary>
        /// Given a Design ID and a Position within the design, return the Element ElementType
        /// </summary>
        /// <param name="DesignID">The ID associated with the Design</param>
        /// <param name="Position">The Element position within the design, same as SchematicTable</param>
        /// <returns>ElementType enumeration</returns>
        public static Enumerations.ElementTypes GetElementTypeFromDesignPosition(int DesignID, int Position)
        {
            Guid? mGuid;
            Int32 mQty;
            Boolean mLocked;
            string mRefDes;
            Boolean mVisible;
            Boolean mReadOnly;
            // Gives Invalid when the position is missing, because mGuid is then null.
            GetElementIDAndQtyFromDesignPosition(DesignID, Position, out mGuid, out mQty, out mLocked, out mRefDes, out mVisible, out mReadOnly);
            //
            if (!mGuid.HasValue)
                return (Enumerations.ElementTypes.Invalid);
            return (GetElementTypeByID(mGuid.Value));
        }
        /// <summary>
        /// Given a Design ID and a Position within the design, return the Element ID, quantity and flags
        /// </summary>
        /// <param name="DesignID">The ID associated with the Design</param>
        /// <param name="Position">The Element position within the design, same as SchematicTable</param>
        /// <param name="GUID">The GUID of the element to return</param>
        /// <param name="Qty">Quantity of element</param>
        /// <param name="isLocked">Is Component Locked</param>
        /// <param name="RefDes">Reference Designator</param>
        /// <param name="isVisisble">Is Component Visible</param>
        /// <param name="isReadOnly">Is Component Read Only</param>
        public static void GetElementIDAndQtyFromDesignPosition(int DesignID, int Position, out Guid? GUID, out Int32 Qty, out Boolean isLocked, out string RefDes, out Boolean isVisisble, out Boolean isReadOnly)
        {
            // Reads design rows through a five second absolute cache keyed by design ID, so edits
            // may be invisible for up to five seconds.
            DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter mAdapter = new DataSets.DesignElementDataSetTableAdapters.DesignElementsTableAdapter();

            DesignElementDataSet.DesignElementsDataTable mDesignElementsDataTable = null;
            string cacheString = "Design_" + DesignID.ToString(CultureInfo.InvariantCulture) + "_ElementTable";
            if (HttpRuntime.Cache[cacheString] != null)
                mDesignElementsDataTable = (DesignElementDataSet.DesignElementsDataTable)HttpRuntime.Cache[cacheString];

            if (mDesignElementsDataTable == null)
            {
                mDesignElementsDataTable = mAdapter.GetData(DesignID);
                HttpRuntime.Cache.Insert(cacheString, mDesignElementsDataTable, null, DateTime.UtcNow.AddSeconds(5), System.Web.Caching.Cache.NoSlidingExpiration);
            }

            // An empty design or a missing position both give GUID null, Qty -1 and RefDes "NA".
            if (mDesignElementsDataTable.Rows.Count == 0)
            {
                GUID = null;
                Qty = -1;
                RefDes = "NA";
                isLocked = false;
                isVisisble = false;
                isReadOnly = false;
                return;
            }

            for (Int32 i = 0; i < mDesignElementsDataTable.Rows.Count; ++i)
            {
                // Takes the first row at the given position; any later duplicates are ignored.
                if ((mDesignElementsDataTable[i].ElementPosition == Position))
                {
                    //
                    GUID = mDesignElementsDataTable[i].ElementGUID;
                    Qty = mDesignElementsDataTable[i].Quantity;
                    isLocked = mDesignElementsDataTable[i].IsElementLocked;
                    RefDes = mDesignElementsDataTable[i].ElementName;
                    isVisisble = mDesignElementsDataTable[i].IsVisible;
                    isReadOnly = mDesignElementsDataTable[i].IsReadOnly;
                    return;
                }
            }

            GUID = null;
            Qty = -1;
            isLocked = false;
            isVisisble = false;
            RefDes = "NA";
            isReadOnly = false;
            return;
        }

        /// <summary>
        /// Determines if the current element ({R, L, C, D, FET, IC}) was locked
        /// for quick replance mechanism
        /// </summary>
        /// <param name="isLocked">true/false value</param>
        public void OverrideLock(Boolean isLocked)
        {
            _isLocked = isLocked;
        }

        /// <summary>
        /// Given a ElementGUID, returns the ElementType
        /// </summary>
        /// <param name="ElementGUID">The Element's GUID</param>
        /// <returns>The Element Type as ElementType Enumeration</returns>
        public static Enumerations.ElementTypes GetElementTypeByID(Guid ElementGUID)
        {
            // Gives Invalid when the GUID has no row.
            DataSets.ElementDataSetTableAdapters.ElementsTableAdapter Adapter = new DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
            ElementDataSet.ElementsDataTable tempTable = new ElementDataSet.ElementsDataTable();
            tempTable = Adapter.GetData(ElementGUID);

            if (tempTable.Rows.Count > 0)
            {
                return (Enumerations.ElementTypes)(tempTable[0].ElementType);
            }
            else
                return (Enumerations.ElementTypes.Invalid);
        }

        /// <summary>
        /// Given a Element GUID, return the BOM Description
        /// </summary>
        /// <param name="ElementGUID">The GUID associated with the ElementGUID</param>
        /// <returns>BOM Description</returns>
        public static String GetElementBOMDescriptionByID(Guid ElementGUID)
        {
            // Builds the matching subclass so PopulateFromElementID loads type-specific fields;
            // the base Element yields an empty string.
            EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElementTypes elementType = GetElementTypeByID(ElementGUID);
            Element element;
            switch (elementType)
            {
                case Enumerations.ElementTypes.VirtualCapacitor:
                case Enumerations.ElementTypes.CapAluminum:
                case Enumerations.ElementTypes.CapCeramic:
                case Enumerations.ElementTypes.CapPolymerAluminum:
                case Enumerations.ElementTypes.Electrolytic:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor();
                    break;
                case Enumerations.ElementTypes.VirtualResistor:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor();
                    break;
                case Enumerations.ElementTypes.Controller:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller();
                    break;
                case Enumerations.ElementTypes.Diode:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode();
                    break;
                case Enumerations.ElementTypes.Inductor:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Inductor();
                    break;
                case Enumerations.ElementTypes.MosFET:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET();
                    break;
                default:
                    element = new EVTARIX.SwitcherPro.BusinessLayer.Engine.Element();
                    break;
            }

            element.PopulateFromElementID(ElementGUID);

            if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)
            {
                // Type
                string type = "Capacitor";

                // SubType
                string subType = ((EVTARIX.SwitcherPro.BusinessLayer.Enumerations.CapacitorSubTypes)((EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)element).SubType).ToString(CultureInfo.InvariantCulture);
                // Ceramic or virtual capacitors with no subtype are labelled "Ceramic".
                if (elementType == EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElementTypes.CapCeramic || elementType == EVTARIX.SwitcherPro.BusinessLayer.Enumerations.ElementTypes.VirtualCapacitor)
                {
                    if (((EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)element).SubType == EVTARIX.SwitcherPro.BusinessLayer.Enumerations.CapacitorSubTypes.NA)
                        subType = "Ceramic";
                }

                // SubType
                double Value = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)element).Value;
                string value = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatCapacitorValueUserFriendly(Value.ToString(CultureInfo.InvariantCulture));

                // Voltage Rating
                double VoltageRating = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)element).VoltageRating;
                string voltageRating = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(VoltageRating.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Volts);

                // Tolerance
                double Tolerance = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Capacitor)element).Tolerance;
                string tolerance = Tolerance.ToString(CultureInfo.InvariantCulture) + "%";

                return (type + ", " + subType + ", " + value + ", " + voltageRating + ", " + tolerance);
            }
            else if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)
            {
                // Type
                string type = "Resistor";

                // SubType
                string subType = element.MountType.ToString(CultureInfo.InvariantCulture);

                // Value
                double Value = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)element).Value;
                string value = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatResistorValueUserFriendly(Value.ToString(CultureInfo.InvariantCulture));

                // Wattage Rating
                double WattageRating = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)element).WattageRating;
                string wattageRating = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(WattageRating.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Watts);

                // Tolerance
                double Tolerance = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Resistor)element).Tol * 100;
                string tolerance = Tolerance.ToString(CultureInfo.InvariantCulture) + "%";

                return (type + ", " + subType + ", " + value + ", " + wattageRating + ", " + tolerance);
            }
            else if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.Inductor)
            {
                // Type
                string type = "Inductor";

                // Description
                double Value = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Inductor)element).Value;
                string description = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.FormatInductorValueUserFriendly(Value.ToString(CultureInfo.InvariantCulture));

                // Current
                double RMSCurrentRating = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Inductor)element).RMSCurrentRating;
                string current = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(RMSCurrentRating.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Amps);

                // DCR
                double DCR = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Inductor)element).DCR;
                string dcr = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(DCR.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Ohms);

                return (type + ", " + description + ", " + current + ", " + dcr);
            }
            else if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller)
            {
                string type;
                EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller controller = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller)element);
                // Any internal FET makes the IC count as a converter rather than a controller.
                if (controller.MosFETInternalHighSide || controller.MosFETInternalLowSide)
                {
                    type = "IC, Converter";
                }
                else
                {
                    type = "IC, Controller";
                }

                //Description
                string description = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Controller)element).PinCount + " pins";

                return (type + ", " + description);
            }
            else if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode)
            {
                // Type
                string type = "Diode";

                // Description
                string description = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode)element).SubType.ToString(CultureInfo.InvariantCulture);

                // Breakdown Voltages
                double BreakdownVoltage = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode)element).BreakdownVoltage;
                string breakdownVoltage = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(BreakdownVoltage.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Volts);

                // Forward Voltage
                double CurrentForward = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.Diode)element).CurrentForward;
                string currentForward = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(CurrentForward.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Amps);

                return (type + ", " + description + ", " + breakdownVoltage + ", " + currentForward);
            }
            else if (element is EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET)
            {
                // Type
                string type = "Transistor";

                // Description
                string description;
                if (((EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET)element).NType)
                {
                    description = "NFET";
                }
                else
                {
                    description = "PFET";
                }

                // BreakdownVoltage
                double BreakdownVoltage = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET)element).BreakdownVoltage;
                string breakdownVoltage = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(BreakdownVoltage.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Volts);

                // Forward Current
                double CurrentForward = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET)element).CurrentForward;
                string currentForward = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(CurrentForward.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Amps);

                // RDSon25
                double RDSon25 = ((EVTARIX.SwitcherPro.BusinessLayer.Engine.MosFET)element).RDSon25;
                string rdSon25 = EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics.Formatter.ConvertToUserFriendlyValue(RDSon25.ToString(CultureInfo.InvariantCulture), Enumerations.ElectricalUnitTypes.Ohms);

                return (type + ", " + description + ", " + breakdownVoltage + ", " + currentForward + ", " + rdSon25);
            }
            else
            {
                return ("");
            }
        }

        /// <summary>
        /// Virtual PopulateFromElementID method for generic base class Element
        /// </summary>
        /// <param name="GUID">Element GUID of UI or UNI element</param>
        /// <returns>returns true if populate success</returns>
        public virtual Boolean PopulateFromElementID(Guid GUID)
        {
            // Base class loads nothing and reports failure.
            return (false);
        }

        /// <summary>
        /// Using designID and position within design, populates the element from an existing design
        /// </summary>
        /// <param name="DesignID">design ID value</param>
        /// <param name="Position">position within design</param>
        public void PopulateFromDesignPosition(Int32 DesignID, Int32 Position)
        {
            // Get information from the Element Table position.
            Guid? mGuid = null;
            Int32 mQty;
            Boolean mLocked;
            String mRefDes;
            Boolean mVisible;
            Boolean mReadOnly;
            // Get Quantity and Guid from the information given.
            GetElementIDAndQtyFromDesignPosition(DesignID, Position, out mGuid, out mQty, out mLocked, out mRefDes, out mVisible, out mReadOnly);
            if (!mGuid.HasValue)
                return;
            // Populate the Element (in Design1)
            PopulateFromElementID(mGuid.Value);
            // set the quantity
            Quantity = mQty;
            // set lock
            _isLocked = mLocked;
            RefDes = mRefDes;
            _isVisisble = mVisible;
            _isReadOnly = mReadOnly;
            // update tooltip
            BuildTooltip();
        }

        /// <summary>
        /// build tooltip
        /// </summary>
        protected virtual void BuildTooltip()
        {
            ToolTip_HTML = "<table><tr><td nowrap><b>" + "Element Tooltip Not Implemented" + "</b><br/>" + "</td></tr></table>";
        }


        /// <summary>
        /// Virtual prints partial BOM string that contains partial info about this element
        /// </summary>
        /// <returns>returns string</returns>
        protected virtual string PrintSpecs()
        {
            string rc = string.Format("PN= {0}, Type= {1}, Package= {2}",
                PartNumber,
                ElementType.ToString(CultureInfo.InvariantCulture),
                PackageName);
            return (rc);
        }


        #region ICloneable Members

        /// <summary>
        /// Clones the contents of Element
        /// </summary>
        /// <returns>new instance of Element</returns> 
        public object Clone()
        {
            Element clonedElement = new Element();
            // A shallow copy; the new Element made on the previous line is discarded.
            clonedElement = (Element)this.MemberwiseClone();

            return clonedElement;
        }
        #endregion
    }	// Element
}
