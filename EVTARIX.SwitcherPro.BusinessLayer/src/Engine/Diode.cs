using System;
using System.Linq;
using System.Drawing;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
  /// <summary>
  /// Class for a Diode
  /// </summary>
  [Serializable]
  public class Diode : ActiveDevice, IComparable
  {
    #region Fields (6) 

    private double _VoltageForward0;
    private double _VoltageForward;
    private double _TimeSwitching;
    private double _JunctionCapacitance;
    /// <summary>
    /// Diode Type: Rectifier, Schotky or Other
    /// </summary>
    public DiodeTypes SubType = DiodeTypes.Rectifier;
    private double _LeakageCurrent;
    #endregion Fields 

    #region Properties (5) 

    /// <summary>
    /// Returns Diode Voltage Forward 0
    /// </summary>
    public double VoltageForward0
    {
      get { return _VoltageForward0; }
      set
      {
        // Only positive values are stored; zero or negative input is silently dropped, so
        // assigning 0 never clears an earlier value.
        if (value > 0)
          _VoltageForward0 = value;
      }
    }

    /// <summary>
    /// Returns Diode Voltage Forward
    /// </summary>
    public double VoltageForward
    {
      get { return _VoltageForward; }
      set
      {
        if (value > 0)
          _VoltageForward = value;
      }
    }

    /// <summary>
    /// Returns Diode Switching Time
    /// </summary>
    public double TimeSwitching
    {
      get { return _TimeSwitching; }
      set
      {
        if (value > 0)
          _TimeSwitching = value;
      }
    }

    /// <summary>
    /// Returns Diode Junction Capacitance
    /// </summary>
    public double JunctionCapacitance
    {
      get { return _JunctionCapacitance; }
      set
      {
        if (value > 0)
          _JunctionCapacitance = value;
      }
    }

    /// <summary>
    /// Returns Diode Leakage Current
    /// </summary>
    public double LeakageCurrent
    {
      get { return _LeakageCurrent; }
      set
      {
        // Zero is allowed because a diode may have no measurable leakage; only negative values are
        // dropped.
        if (value >= 0)
          _LeakageCurrent = value;
      }
    }
    #endregion Properties 

    #region Methods (5)

    /// <summary>
    /// Method to get data from database.
    /// </summary>
    /// <param name="GUID">Element ID</param>
    /// <returns>True or false that it did or did not respectfully find the element ID</returns>
    public override bool PopulateFromElementID(Guid GUID)
    {
      //Create Adapter
      EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter Adapter = new EVTARIX.SwitcherPro.DataSets.DiodeDataSetTableAdapters.DiodeViewTableAdapter();

      //Create data table
      EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable DataTable = new EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewDataTable();

      //Assign it using the GUID parameter
      DataTable = Adapter.GetDataByID(GUID);

      //--Verify we have a valid GUID--
      //Create empty diode
      if (DataTable.Rows.Count < 1)
      {
        //Create adapter for empty diode
        EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter AdapterElements = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();

        //Create data table
        EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable DataTableInactive = new EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable();

        //Assign it using the GUID parameter
        DataTableInactive = AdapterElements.GetData(GUID);

        //Verify we have a valid GUID
        if (DataTableInactive.Rows.Count > 0)
        {
          // A socket with no diode row is still valid only when the element table marks it with
          // this part number; any other element without a diode row fails the load.
          if (DataTableInactive[0].ElementPartNumber == "EmptyDiode")
          {
            //Assign GUID Id
            this.GUID = DataTableInactive[0].GUID;
            //Assign Part Number
            PartNumber = DataTableInactive[0].ElementPartNumber;
            //Assign Manufacturer Name
            ManufacturerName = "";

            // Setting the type here is what makes isEmpty and the tooltip treat this object as an
            // open socket; no electrical data is loaded for it.
            _elementType = Enumerations.ElementTypes.EmptyDiode;
            return true;
          }
          else
            return false;
        }
        else
          return false;
      }

      //Declare row with the aquired data
      EVTARIX.SwitcherPro.DataSets.DiodeDataSet.DiodeViewRow Row = DataTable[0];

      //Assign data
      if (Row.IsAreaNull())
        Area = 0;
      else
        Area = Row.Area;
      if (Row.IsCost1KNull())
        Cost1K = 0;
      else
        Cost1K = (double)Row.Cost1K;
      if (Row.IsCost1MNull())
        Cost1M = 0;
      else
        Cost1M = (double)Row.Cost1M;
      if (Row.IsNull("ElementPartNumber")) PartNumber = ""; else PartNumber = Row.ElementPartNumber;
      if (Row.IsNull("ElementSimpleDescription")) Database_Description = ""; else Database_Description = Row.ElementSimpleDescription;
      if (Row.IsHeightNull())
        Height = 0;
      else
        Height = Row.Height;
      if (!Row.IsNull("GUID")) this.GUID = Row.GUID;
      if (Row.IsNull("ElementNotRecommendForNewDesign")) NotRecommendForNewDesign = false; else NotRecommendForNewDesign = Row.ElementNotRecommendForNewDesign;
      if (Row.IsNull("DiodeBreakdownVoltage")) BreakdownVoltage = 0; else BreakdownVoltage = (double)Row.DiodeBreakdownVoltage;
      if (Row.IsNull("DiodeCurrentForward")) CurrentForward = 0; else CurrentForward = (double)Row.DiodeCurrentForward;
      // The database stores capacitance in pF; multiplying by 1e-12 converts to farads, e.g. 150
      // becomes 1.5e-10. A null or zero value is rejected by the setter, so the field keeps its
      // previous value rather than becoming 0.
      if (Row.IsNull("DiodeJunctionCapacitance")) JunctionCapacitance = 0; else JunctionCapacitance = (double)Row.DiodeJunctionCapacitance * Math.Pow(10, -12); //Converted in pF
      // Leakage is stored in µA and scaled by 1e-6 to amps, e.g. 5 becomes 5e-6. Unlike the other
      // setters, zero is accepted here, so a null row does reset the value.
      if (Row.IsNull("DiodeLeakageCurrent")) LeakageCurrent = 0; else LeakageCurrent = (double)Row.DiodeLeakageCurrent * Math.Pow(10, -6); //Converted in µA
      if (Row.IsNull("DiodeNumChannels")) NumChannels = 0; else NumChannels = Row.DiodeNumChannels;
      if (Row.IsNull("DiodePowerDissipationMax")) MaxPowerDissapation = 0; else MaxPowerDissapation = (double)Row.DiodePowerDissipationMax;
      // Recovery charge is stored in nC and scaled by 1e-9 to coulombs, e.g. 30 becomes 3e-8.
      if (Row.IsNull("DiodeReverseRecoveryCharge")) ReverseRecoveryCharge = 0; else ReverseRecoveryCharge = (double)Row.DiodeReverseRecoveryCharge * Math.Pow(10, -9); //Converted in nC
      if (Row.IsNull("DiodeRJunctionAmbient")) ResJunctionAmbient = 0; else ResJunctionAmbient = (double)Row.DiodeRJunctionAmbient;
      if (Row.IsNull("DiodeRJunctionCase")) ResJunctionCase = 0; else ResJunctionCase = (double)Row.DiodeRJunctionCase;
      // Switching time is stored in µs and scaled by 1e-6 to seconds, e.g. 0.05 becomes 5e-8. A
      // null or zero value is ignored by the setter, leaving the earlier value in place.
      if (Row.IsNull("DiodeTimeSwitching")) TimeSwitching = 0; else TimeSwitching = (double)Row.DiodeTimeSwitching * Math.Pow(10, -6); //Converter in µS
      // The type ID is cast straight to the enumeration, so IDs in the database must match the
      // DiodeTypes values.
      if (Row.IsNull("DiodeTypeID")) SubType = DiodeTypes.Rectifier; else SubType = (DiodeTypes)Row.DiodeTypeID;
      if (Row.IsNull("DiodeVoltageForward")) VoltageForward = 0; else VoltageForward = (double)Row.DiodeVoltageForward;
      if (Row.IsNull("DiodeVoltageForward0")) VoltageForward0 = 0; else VoltageForward0 = (double)Row.DiodeVoltageForward0;
      if (Row.IsNull("ManufacturerName")) ManufacturerName = ""; else ManufacturerName = Row.ManufacturerName;
      if (Row.IsNull("MountTypeID")) MountType = MountTypes.SurfaceMount; else MountType = (MountTypes)Row.MountTypeID;
      if (Row.IsNull("PackageName")) PackageName = ""; else PackageName = Row.PackageName;
      if (Row.IsNull("RegionID")) Region = RegionType.WorldWide; else Region = (RegionType)Row.RegionID;
      // Database parts always describe a single device, so the quantity is reset to 1 whatever it
      // was before.
      Quantity = 1; //Always mark 1 on component database
      // The ambient range is fixed at -40 to 125 for every database diode rather than read from
      // the row.
      TempAmbMax = 125;
      TempAmbMin = -40;
      // The type is looked up again from the GUID after loading, so it depends on the GUID
      // assigned above.
      _elementType = Element.GetElementTypeByID(this.GUID);
      return true;
    }

    /// <summary>
    /// Tells if component is an empty socket
    /// </summary>
    /// <returns>Returns true if empty or false otherwise</returns>
    public override bool isEmpty()
    {
      if (ElementType == Enumerations.ElementTypes.EmptyDiode)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Builds the diode tooltip
    /// </summary>
    protected override void BuildTooltip()
    {
      string html = "";
      string stitle = "";
      string slocked = "";
      string spn = "";
      string smfr = "";
      string sqty = "";
      string spackage = "";

      // An empty socket shows only a short label, since it has no part number, maker or package to
      // list.
      if (ElementType == ElementTypes.EmptyDiode)
      {
        html = "<table><tr><td nowrap>" +
        "<b>" + "Open Diode Socket" + "</b><br/>" +
        "</td></tr></table>";
      }
      else
      {
        stitle = "Diode";
        slocked = isLocked ? "Locked" : "Unlocked";
        spn = "PN: " + PartNumber;
        smfr = "Mfr: " + ManufacturerName;
        sqty = "Qty: " + Quantity;
        spackage = "Package: " + PackageName;

        html = "<table><tr><td nowrap>" +
        "<b>" + stitle + "</b><br/>" +
        slocked + "<br>" +
        spn + "<br>" +
        smfr + "<br>" +
        sqty + "<br>" +
        spackage + "</td></tr></table>";
      }

      ToolTip_HTML = html;
    }

    /// <summary>
    /// Special Diode Method designed to be uses as Tooltip or anything else.
    /// </summary>
    /// <returns>Returns a string to be shown graphically</returns>
    protected override string PrintSpecs()
    {
      //Default Elements' Specs
      return string.Format("PN={0}, Type={1}, Voltage Rating={2}, Current Rating={3}, Package={4}, Area={5}",
              PartNumber,
              ElementType.ToString(System.Globalization.CultureInfo.InvariantCulture),
              Formatter.ConvertToUserFriendlyValue(BreakdownVoltage.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts),
              Formatter.ConvertToUserFriendlyValue(CurrentForward.ToString(System.Globalization.CultureInfo.InvariantCulture), ElectricalUnitTypes.Amps),
              PackageName,
              Area + "mm²");
    }

    /// <summary>
    /// CompareTo Interface
    /// </summary>
    /// <param name="obj">Diode we are comparing agains</param>
    /// <returns></returns>
    public override int CompareTo(Object obj)
    {
      // Any mismatch, or an object that is not a Diode, yields 1; this method never returns a
      // negative value, so it gives equality but no ordering.
      int CompareValue = 1;
      if (obj is Diode)
      {
        // Two diodes are equal only when the base comparison matches and every diode-specific
        // electrical value matches exactly; double values are compared with ==, so tiny rounding
        // differences make them unequal.
        if (base.CompareTo(obj) == 0 &&
            JunctionCapacitance == ((Diode)obj).JunctionCapacitance &&
            (LeakageCurrent == ((Diode)obj).LeakageCurrent &&
            VoltageForward == ((Diode)obj).VoltageForward &&
            VoltageForward0 == ((Diode)obj).VoltageForward0 &&
             TimeSwitching == ((Diode)obj).TimeSwitching))
          CompareValue = 0;
      }
      return CompareValue;
    }
    #endregion Methods 

    #region Constructors (2) 

    /// <summary>
    /// Class constructor
    /// </summary>
    public Diode()
    {
    }

    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="voltageForward0">Diode's Voltage Forward 0</param>
    /// <param name="voltageForward">Diode's Voltage Forward</param>
    /// <param name="switchingTime">Diode's switching time</param>
    /// <param name="junctionCapacitance">Diode's Junction Capacitance</param>
    /// <param name="leakageCurrent">Diode's Leakage Current</param>
    /// <param name="qty">Diode's Quantity</param>
    public Diode(double voltageForward0, double voltageForward, double switchingTime,
      double junctionCapacitance, double leakageCurrent,
      int qty)
    {
      // Values go through the property setters, so non-positive inputs leave those fields at zero
      // (leakage also accepts zero).
      VoltageForward0 = voltageForward0;
      VoltageForward = voltageForward;
      TimeSwitching = switchingTime;
      JunctionCapacitance = junctionCapacitance;
      LeakageCurrent = leakageCurrent;
      Quantity = qty;
    }
    #endregion Constructors 
  }
}
