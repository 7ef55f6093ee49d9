/*
 * Models a MOSFET element: it holds the transistor's ratings, loads them from a MosFET view table
 * by GUID, and estimates on-resistance and power loss. Most property setters silently ignore
 * out-of-range values and keep the previous value. Loading converts the stored charge, capacitance
 * and time columns to scaled doubles and fills in defaults for nulls. If no row is found, loading
 * falls back to the elements table so a placeholder "EmptyMosFET" socket can be represented.
 * CalcMosFETRdson picks or interpolates an on-resistance for a gate voltage and scales it for
 * temperature, and CalculateLoss sums the conduction, switching, gate, output-charge and (low side
 * only) dead-time and recovery losses for a given operating point.
 */
using System;
using System.Data;
using System.Windows;
using EVTARIX.SwitcherPro.DataSets;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using System.Drawing;
using System.Globalization;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.DataSets.Core;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
	/// <summary>
	/// Defines an MosFET with all it's required characteristics.
	/// </summary>
	[Serializable]
	public class MosFET : ActiveDevice, System.IComparable
	{
		/// <summary>
		/// Filled from MosFETIsNType when loading; a null column is treated as N-type (true).
		/// </summary>
		public bool NType;

		#region Properties
		private double _RDSon25;
		/// <summary>
		/// Setter accepts only values in (0, 10]; anything else is dropped without error. The
		/// loader uses exactly 10 to mark a missing rating at 2.5 V gate drive, and CalcMosFETRdson
		/// treats 10 as unusable.
		/// </summary>
		public double RDSon25
		{
			get
			{
				return _RDSon25;
			}
			set
			{
				if (value > 0 && value <= 10)
					_RDSon25 = value;
			}
		}

		private double _RDSon45;
		/// <summary>
		/// Same (0, 10] rule as RDSon25; this is the rating CalcMosFETRdson uses at exactly 4.5 V
		/// gate drive and as an interpolation end point.
		/// </summary>
		public double RDSon45
		{
			get
			{
				return _RDSon45;
			}
			set
			{
				if (value > 0.0 && value <= 10.0)
					_RDSon45 = value;
			}
		}

		private double _RDSon10;
		/// <summary>
		/// Same (0, 10] rule; CalcMosFETRdson uses it for any gate voltage of 10 V or more and as
		/// the upper end point of the 4.5 V to 10 V line.
		/// </summary>
		public double RDSon10
		{
			get
			{
				return _RDSon10;
			}
			set
			{
				if (value > 0.0 && value <= 10.0)
					_RDSon10 = value;
			}
		}

		/// <summary>
		/// Loader scales the stored column by 1e-9; CalculateLoss multiplies this by gate voltage
		/// and frequency for the gate drive loss.
		/// </summary>
		private double _GateCharge;
		public double GateCharge
		{
			get
			{
				return _GateCharge;
			}
			// Negative values are ignored, so the field keeps whatever it held before (0 on a new
			// object).
			set
			{
				if (value >= 0.0)
					_GateCharge = value;
			}
		}

		private double _GateDrainCharge;
		public double GateDrainCharge
		{
			get
			{
				return _GateDrainCharge;
			}
			set
			{
				if (value >= 0.0)
					_GateDrainCharge = value;
			}
		}

		private double _GateSourceCharge;
		public double GateSourceCharge
		{
			get
			{
				return _GateSourceCharge;
			}
			set
			{
				if (value >= 0.0)
					_GateSourceCharge = value;
			}
		}

		private double _SwitchCharge;
		public double SwitchCharge
		{
			get
			{
				return _SwitchCharge;
			}
			set
			{
				if (value >= 0.0)
					_SwitchCharge = value;
			}
		}

		private double _ThresholdVoltage;
		public double ThresholdVoltage
		{
			get
			{
				return _ThresholdVoltage;
			}
			set
			{
				if (value >= 0.0)
					_ThresholdVoltage = value;
			}
		}


		private double _GateResistance;
		public double GateResistance
		{
			get
			{
				return _GateResistance;
			}
			set
			{
				if (value >= 0.0)
					_GateResistance = value;
			}
		}

		private double _CapacitanceOutput;
		public double CapacitanceOutput
		{
			get
			{
				return _CapacitanceOutput;
			}
			set
			{
				if (value >= 0.0)
					_CapacitanceOutput = value;
			}
		}

		private double _ForwardTransconductance;
		public double ForwardTransconductance
		{
			get
			{
				return _ForwardTransconductance;
			}
			set
			{
				if (value >= 0.0)
					_ForwardTransconductance = value;
			}
		}

		/// <summary>
		/// Accepts only [0, 0.05]; set only through the parameterised constructor and never read by
		/// the rdson or loss calculations here.
		/// </summary>
		private double _RdsonSlope25to125degC;
		public double RdsonSlope25to125degC
		{
			get
			{
				return _RdsonSlope25to125degC;
			}
			set
			{
				if (value >= 0.0 && value <= 0.05)// only acceptable positive values 
					_RdsonSlope25to125degC = value;
			}
		}

		private double _FallTime;
		/// <summary>
		/// No range check on this setter. The loader scales the column by 1e-12 and defaults to
		/// 1e-8, and CalculateLoss substitutes 1e-8 when the value is zero or negative.
		/// </summary>
		public double FallTime
		{
			get
			{
				return _FallTime;
			}
			set
			{
				_FallTime = value;
			}
		}

		/// <summary>
		/// The setter rejects negatives, but the loader writes _DeadTime directly, so the check
		/// applies only to callers of the property.
		/// </summary>
		private double _DeadTime;
		public double DeadTime
		{
			get
			{
				return _DeadTime;
			}
			set
			{
				if (value >= 0.0) 
					_DeadTime = value;
			}
		}

		private double _Ratio125to25;
		/// <summary>
		/// CalcMosFETRdson turns this into a per-degree coefficient (Ratio125to25 - 1) / 100; for
		/// example 1.5 gives 0.005 per degree C. A value of 1 or less falls back to 0.0045.
		/// </summary>
		public double Ratio125to25
		{
			get
			{
				return _Ratio125to25;
			}
			set
			{
				_Ratio125to25 = value;
			}
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Populates from a table the caller already holds, avoiding a database query per element.
        /// </summary>
        public bool PopulateFromElementID(Guid GUID, MosFETDataSet.MosFETViewDataTable MosFETTable)
        {
            return PopulateFromElementIDInternal(GUID, MosFETTable);
        }


		/// <summary>
		/// Returns true when a matching view row is found and copied into this object, or when the
		/// GUID belongs to an "EmptyMosFET" placeholder in the elements table. Returns false
		/// otherwise. Only the first matching row is used.
		/// </summary>
		private bool PopulateFromElementIDInternal(Guid GUID, MosFETDataSet.MosFETViewDataTable MosFETTableToUse)
		{
			MosFETDataSet.MosFETViewDataTable dt = null;
			MosFETDataSet.MosFETViewRow qRow;

			// The GUID is formatted as the hyphenated "D" form with invariant culture so it
			// matches the string comparison in the Select filter.
			DataRow[] dr = MosFETTableToUse.Select("GUID='" + GUID.ToString("D", CultureInfo.InvariantCulture) + "'");
			if (dr.Length < 1)
			{
				EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter taElements = new EVTARIX.SwitcherPro.DataSets.ElementDataSetTableAdapters.ElementsTableAdapter();
				EVTARIX.SwitcherPro.DataSets.Core.ElementDataSet.ElementsDataTable dtElements = taElements.GetData(GUID);
				if (dtElements.Rows.Count > 0)
				{
					// A placeholder socket gets only its GUID, part number, a blank manufacturer
					// and the EmptyMosFET type; all ratings keep their current values.
					if (dtElements[0].ElementPartNumber == "EmptyMosFET")
					{
						this.GUID = dtElements[0].GUID;
						PartNumber = dtElements[0].ElementPartNumber;
						ManufacturerName = "";
						// Set the other default values 
						_elementType = ElementTypes.EmptyMosFET;

						return true;
					}
					return false;
				}
				return false;
			}

			// The row is imported into a fresh typed table so that the typed accessors and
			// Is...Null helpers of MosFETViewRow can be used on it.
			dt = new MosFETDataSet.MosFETViewDataTable();
			dt.ImportRow(dr[0]);
			qRow = dt[0];

			if (qRow.IsAreaNull())
				this.Area = 0;
			else
				this.Area = qRow.Area;


			if (qRow.IsNull("MosFETBreakDownVoltage"))
				this.BreakdownVoltage = 0.0;
			else
				this.BreakdownVoltage = qRow.MosFETBreakDownVoltage;


			// Scaled by 1e-12 before storing; CalculateLoss uses it directly in C * V^2 * f / 2.
			if (qRow.IsNull("MosFETCapacitanceOutput"))
				this.CapacitanceOutput = 0.0;
			else
				this.CapacitanceOutput = (double)qRow.MosFETCapacitanceOutput * Math.Pow(10, -12);


			if (qRow.IsCost1KNull())
				this.Cost1K = 0.0;
			else
				this.Cost1K = (double)qRow.Cost1K;


			if (qRow.IsCost1MNull())
				this.Cost1M = 0.0;
			else
				this.Cost1M = (double)qRow.Cost1M;


			if (qRow.IsNull("MosFETForwardCurrentRating"))
				this.CurrentForward = 0.0;
			else
				this.CurrentForward = (double)qRow.MosFETForwardCurrentRating;


			if (qRow.IsNull("ElementSimpleDescription"))
				this.Database_Description = "";
			else
				this.Database_Description = qRow.ElementSimpleDescription;


			if (qRow.IsNull("MosFETForwardTransconductance"))
				this.ForwardTransconductance = 0.0;
			else
				this.ForwardTransconductance = (double)qRow.MosFETForwardTransconductance;


			if (qRow.IsNull("MosFETGateCharge"))
				this.GateCharge = 0.0;
			else
				this.GateCharge = (double)qRow.MosFETGateCharge * Math.Pow(10, -9);


			if (qRow.IsNull("MosFETGateDrainCharge"))
				this.GateDrainCharge = 0.0;
			else
				this.GateDrainCharge = (double)qRow.MosFETGateDrainCharge * Math.Pow(10, -9);


			if (qRow.IsNull("MosFETGateResistance"))
				this.GateResistance = 0.0;
			else
				this.GateResistance = (double)qRow.MosFETGateResistance;


			if (qRow.IsNull("MosFETGateSourceCharge"))
				this.GateSourceCharge = 0.0;
			else
				this.GateSourceCharge = (double)qRow.MosFETGateSourceCharge * Math.Pow(10, -9);


			if (qRow.IsHeightNull())
				this.Height = 0;
			else
				this.Height = qRow.Height;


			// The GUID must be set before the element type lookup at the end of this method, which
			// reads this.GUID.
			if (!qRow.IsNull("GUID"))
				this.GUID = qRow.GUID;


			if (qRow.IsNull("ManufacturerName"))
				this.ManufacturerName = "";
			else
				this.ManufacturerName = qRow.ManufacturerName;


			if (qRow.IsNull("MosFETPowerDissipationMax"))
				this.MaxPowerDissapation = 0.0;
			else
				this.MaxPowerDissapation = (double)qRow.MosFETPowerDissipationMax;


			// The integer column is cast straight to the enum; a null defaults to SurfaceMount.
			if (qRow.IsNull("MountTypeID"))
				this.MountType = MountTypes.SurfaceMount;
			else
				this.MountType = (MountTypes)qRow.MountTypeID;


			if (qRow.IsNull("ElementNotRecommendForNewDesign"))
				this.NotRecommendForNewDesign = false;
			else
				this.NotRecommendForNewDesign = qRow.ElementNotRecommendForNewDesign;


			if (qRow.IsNull("MosFETIsNType"))
				this.NType = true;
			else
				this.NType = qRow.MosFETIsNType;


			if (qRow.IsNull("MosFETNumChannels"))
				this.NumChannels = 0;
			else
				this.NumChannels = qRow.MosFETNumChannels;


			if (qRow.IsNull("PackageName"))
				this.PackageName = "";
			else
				this.PackageName = qRow.PackageName;


			if (qRow.IsNull("ElementPartNumber"))
				this.PartNumber = "";
			else
				this.PartNumber = qRow.ElementPartNumber;


			// Quantity is always reset to 1 on load, so any earlier parallel count is discarded.
			this.Quantity = 1;

			// A null rating becomes 10, the largest value the setter accepts. A column value
			// outside (0, 10] is rejected by the setter and leaves the previous value in place.
			if (qRow.IsNull("MosFETRDson10"))
				this.RDSon10 = 10;
			else
				this.RDSon10 = (double)qRow.MosFETRDson10;


			if (qRow.IsNull("MosFETRDSon2_5"))
				this.RDSon25 = 10;
			else
				this.RDSon25 = (double)qRow.MosFETRDSon2_5;


			if (qRow.IsNull("MosFETRDson4_5"))
				this.RDSon45 = 10;
			else
				this.RDSon45 = (double)qRow.MosFETRDson4_5;


			if (qRow.IsNull("RegionID"))
				this.Region = RegionType.WorldWide;
			else
				this.Region = (RegionType)qRow.RegionID;


			if (qRow.IsNull("MosFETRJunctionAmbient"))
				this.ResJunctionAmbient = 0.0;
			else
				this.ResJunctionAmbient = (double)qRow.MosFETRJunctionAmbient;


			if (qRow.IsNull("MosFETRJunctionCase"))
				this.ResJunctionCase = 0.0;
			else
				this.ResJunctionCase = (double)qRow.MosFETRJunctionCase;


			if (qRow.IsNull("MosFETReverseRecoveryCharge"))
				this.ReverseRecoveryCharge = 0.0;
			else
				this.ReverseRecoveryCharge = (double)qRow.MosFETReverseRecoveryCharge * Math.Pow(10, -9);


			if (qRow.IsNull("MosFETSwitchCharge"))
				this.SwitchCharge = 0.0;
			else
				this.SwitchCharge = (double)qRow.MosFETSwitchCharge * Math.Pow(10, -9);


			// Ambient limits are fixed rather than read from the row.
			this.TempAmbMax = 125;
			this.TempAmbMin = -40.0;


			if (qRow.IsNull("MosFETThresholdVoltage"))
				ThresholdVoltage = 0.0;
			else
				ThresholdVoltage = (double)qRow.MosFETThresholdVoltage;

			// The column is scaled by 1e-12; a null gives a 10 ns default, the same fallback
			// CalculateLoss uses.
			if (qRow.IsNull("MosFETFallTime"))
				this.FallTime = 1e-8;
			else
				this.FallTime = qRow.MosFETFallTime * 1e-12;

			// Writes the backing field, bypassing the DeadTime setter's non-negative check.
			if (qRow.IsNull("MosFETDeadTime"))
				_DeadTime = 0.0;
			else
				_DeadTime = qRow.MosFETDeadTime * 1e-12;


			if (qRow.IsNull("MosFET125to25Ratio"))
				_Ratio125to25 = 0.0;
			else
				_Ratio125to25 = (double)qRow.MosFET125to25Ratio;

			// Set the other default values 
			_elementType = Element.GetElementTypeByID(this.GUID);

			return true;
		}


		/// <summary>
		/// Queries the view for this GUID and then follows the shared path, including the
		/// empty-socket fallback when the query returns no row.
		/// </summary>
		public override bool PopulateFromElementID(Guid GUID)
		{
            DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter taMosFETs = new DataSets.MosFETDataSetTableAdapters.MosFETViewTableAdapter();
            MosFETDataSet.MosFETViewDataTable dt;

            dt = taMosFETs.GetDataByID(GUID);

            return PopulateFromElementIDInternal(GUID, dt);
		}

		public override bool isEmpty()
		{
			return (ElementType == ElementTypes.EmptyMosFET);
		}

		#endregion
		#region Private Methods

		/// <summary>
		/// Values are converted with invariant culture before Formatter makes them readable; area
		/// is appended as-is with a mm² suffix.
		/// </summary>
		protected override string PrintSpecs()
		{
			return String.Format("PN={0}, Voltage Rating={1}, Current Rating={2}, Package={3}, Area={4}" , 
									PartNumber, 
									Formatter.ConvertToUserFriendlyValue(BreakdownVoltage.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Volts), 
									Formatter.ConvertToUserFriendlyValue(CurrentForward.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.Ohms), 
									PackageName,
									Area + "mm²");
		}	// end of PrintSpecs


		/// <summary>
		/// Writes an HTML table into ToolTip_HTML; empty sockets get a fixed caption, and all other
		/// parts list lock state, part number, manufacturer, quantity and package.
		/// </summary>
		protected override void BuildTooltip()
		{
			string s = "";
			string sLocked = "";
			string sPN = "";
			string sMfr = "";
			string sQty = "";
			string sPackage = "";

			if (ElementType == ElementTypes.EmptyMosFET)
			{
				ToolTip_HTML = "<table><tr><td nowrap><b>" +
									"Open Transistor Socket" +
									"</b><br/>" +
								"</td></tr></table>";

			}
			else
			{
				sLocked = isLocked ? "Locked" : "Unlocked";

				sPN = "PN: " + PartNumber;
				sMfr = "Mfr: " + ManufacturerName;
				// Multi-channel parts always show "1/2" whatever Quantity holds.
				if (NumChannels > 1)
					sQty = "Qty: 1/2";
				else
					sQty = "Qty: " + Quantity;


				sPackage = "Package: " + PackageName;

				s = "<table><tr><td nowrap><b>" +
						"Transistor"+
						"</b><br/>" +
						sLocked +
						"<br>" + 
						sPN + 
						"<br>" + 
						sMfr + 
						"<br>" + 
						sQty + 
						"<br>" + 
						sPackage +
					"</td></tr></table>";

				ToolTip_HTML = s;

			}
		}

        /// <summary>
        /// Returns -1 on any failure. Message is set only for an out-of-range temperature, an
        /// unusable specification or a bad result; the early input checks return -1 with an empty
        /// Message. A gate voltage below ThresholdVoltage is rejected before anything else.
        /// </summary>
        public Double CalcMosFETRdson(Double GateVoltageOnFET, Double TemperatureToCalculateAtDegreesC, out String Message)
        {
            Double v;
            Double RdSon;
            Double Slope;
            Double DeltaTemp;
            Double Delta;

            Message = "";

            if (GateVoltageOnFET < this._ThresholdVoltage)
                return -1;

            if (GateVoltageOnFET <= 0)
                return -1;

            if (this.RDSon25 <= 0)
                return -1;

            if (this.RDSon45 <= 0)
                return -1;

            if (this.RDSon10 <= 0)
                return -1;

            if (TemperatureToCalculateAtDegreesC > 250 || TemperatureToCalculateAtDegreesC < -40)
            {
                Message = "Junction Temperature used to calculate rdson was out of range.\nTemperature was " + Formatter.ConvertToUserFriendlyValue(TemperatureToCalculateAtDegreesC.ToString(CultureInfo.InvariantCulture), ElectricalUnitTypes.DegreesC);
                return -1;
            }

            //generally want to work with SPICE models at to match Vgate 2.5 or 4.5
            //could use 0.5*Rdson10 * VGate, but too arbitrary
            if (GateVoltageOnFET == 2.5)
            {
                // Exact match only; a stored 10 here passes this branch and is rejected later by
                // the result check.
                RdSon = this.RDSon25;
            }
            else if (GateVoltageOnFET == 4.5)
            {
                RdSon = this.RDSon45;
            }
            else if (GateVoltageOnFET >= 10)
            {
                RdSon = this.RDSon10;
            }

            //interpolation
            else if ((GateVoltageOnFET >= 0.7) && (GateVoltageOnFET < 4.5) && (this.RDSon25 < 10) && (this.RDSon45 < 10))
            {
                // Straight line through (2.5 V, RDSon25) and (4.5 V, RDSon45), also used to
                // extrapolate below 2.5 V. Example: RDSon25 = 0.02, RDSon45 = 0.012, Vg = 3.5
                // gives 0.02 + (-0.008 * 1) / 2 = 0.016.
                RdSon = (this.RDSon25 + (((this.RDSon45 - this.RDSon25) * (GateVoltageOnFET - 2.5)) / 2));
            }
            else if ((GateVoltageOnFET >= 6) && (GateVoltageOnFET < 10) && (this.RDSon10 < 10) && (this.RDSon45 < 10))
            {
                // Straight line through (4.5 V, RDSon45) and (10 V, RDSon10), hence the 5.5 V
                // span. Example: RDSon10 = 0.008, RDSon45 = 0.012, Vg = 8 gives 0.008 + 0.004 * 2
                // / 5.5 ≈ 0.00945. When either rating is missing in 6 to 10 V, no later branch
                // matches and the final else rejects the device.
                RdSon = (this.RDSon10 + (((this.RDSon45 - this.RDSon10) * (10.0 - GateVoltageOnFET)) / 5.5));
            }
            else if ((GateVoltageOnFET >= 4.5) && (GateVoltageOnFET < 6))
            {
                // Between 4.5 and 6 V the 4.5 to 10 V line is preferred when both of its ratings
                // exist.
                if ((this.RDSon45 < 10) && (this.RDSon10 < 10))
                {
                    RdSon = (this.RDSon10 + (((this.RDSon45 - this.RDSon10) * (10.0 - GateVoltageOnFET)) / 5.5));
                }
                else if (this.RDSon25 < 10 && this.RDSon45 < 10)
                {
                    // Otherwise the 2.5 to 4.5 V slope is extended past 4.5 V. Example: RDSon25 =
                    // 0.02, RDSon45 = 0.012 gives a slope of -0.004, so Vg = 5 yields 0.012 -
                    // 0.002 = 0.010.
                    Slope = (this.RDSon45 - this.RDSon25) / 2;
                    RdSon = this.RDSon45 + ((GateVoltageOnFET - 4.5) * Slope);
                }
                else
                {
                    Message = "This device doesn't have a good rdson specification between 4.5 and 6 Volts";
                    return -1;
                }
            }

            else
            {
                Message = "This device doesn't have a good rdson specifications.";
                return -1;
            }

            // This checks the 25 degC value before scaling. A result of exactly 10 is the
            // placeholder for a missing rating and is rejected here.
            if (RdSon >= 10 || RdSon < 0)
            {
                Message = "Calculated rdson at 25 deg C was no good.";
                return -1;
            }

            // At exactly 25 degrees C the unscaled value is returned without applying a
            // temperature coefficient.
            if (TemperatureToCalculateAtDegreesC == 25)
            {
                return RdSon;
            }

            // A null ratio loads as 0, which makes v negative and selects the 0.0045 per degree
            // default.
            v = (this.Ratio125to25 - 1) / 100;

            if (v <= 0)
                v = 0.0045;

            DeltaTemp = TemperatureToCalculateAtDegreesC - 25;

            // Linear scaling from 25 degrees C. Example: 0.01 ohm at 100 degrees C with v = 0.0045
            // adds 0.01 * 75 * 0.0045 = 0.003375, giving 0.013375. Temperatures below 25 lower the
            // result.
            Delta = RdSon * DeltaTemp * v;
            RdSon = RdSon + Delta;

            // Unlike the earlier check, exactly 10 is accepted here.
            if ((RdSon > 10) || (RdSon <= 0))
            {
                Message = "Calculated rdson at estimate temp was no good.";
                return -1;

            }
            else
            {
                return RdSon;
            }
        }

		/// <summary>
		/// Returns the summed loss in watts for one device of a parallel group of Quantity, or -1
		/// on invalid input. Rdson must lie in (0, 10], so a -1 from CalcMosFETRdson is rejected.
		/// Frequency and RMS current may be zero.
		/// </summary>
		public Double CalculateLoss(double VoltageDrainToSource, double VoltageGate, double RMSCurrent, double Iout_For_Body_Diode, double DutyCycle, double FreqSwitching, double Rdson, double AdditionalGateResistance, bool LowSidePosition)
		{
			Double MosFETTotalLoss = 0;

			Double RdsLoss;
			Double OutputOffLoss;
			Double GateDriveLoss;
			Double ChargingLoss;	

			if (Rdson <= 0 || Rdson > 10.0)
				return -1.0;

			if (VoltageDrainToSource <= 0)
				return -1;

			if (VoltageGate <= 0)
				return -1;

			if (RMSCurrent < 0)
				return -1;

			if (DutyCycle < 0 || DutyCycle>1)
				return -1;

			if (FreqSwitching < 0)
				return -1;

			// Each of Quantity parallel devices carries RMSCurrent / Quantity. Example: 10 A, 0.01
			// ohm, Quantity 2 gives 100 * 0.01 / 4 = 0.25 W.
			RdsLoss = RMSCurrent * RMSCurrent * Rdson / (this.Quantity * this.Quantity);
			MosFETTotalLoss += RdsLoss;

			// if not lowside ignore tdead recovery
			if (LowSidePosition==false)
			{
				Double FallTimeToUse;
				if (FallTime <= 0)
					FallTimeToUse = 1e-8;
				else
					FallTimeToUse = FallTime;

				// High-side turn-off loss V * f * I * t_fall. Example: 12 V, 500 kHz, 5 A per
				// device, 10 ns gives 0.3 W.
				OutputOffLoss = VoltageDrainToSource * FreqSwitching * (Iout_For_Body_Diode / this.Quantity) * FallTimeToUse;
				MosFETTotalLoss += OutputOffLoss;
			}
			else
				OutputOffLoss = 0;

			// Gate drive and output charge losses are not divided by Quantity.
			GateDriveLoss = GateCharge * VoltageGate * FreqSwitching;
			MosFETTotalLoss += GateDriveLoss;

			// Energy in the output capacitance per cycle is C * V^2 / 2. Example: 1e-9 F at 12 V
			// and 500 kHz gives 0.036 W.
			ChargingLoss = CapacitanceOutput * Math.Pow(VoltageDrainToSource, 2) * FreqSwitching / 2;
			MosFETTotalLoss += ChargingLoss;

			// if not lowside ignore tdead recovery and body diode
			if (LowSidePosition==true)
			{
				Double DeadTimeToUse;
				if (this.DeadTime <= 0)
					DeadTimeToUse = 1e-8;
				else
					DeadTimeToUse = this.DeadTime;

				Double DdeadTimeLoss;
				Double VfBody = 0.7;
				// Body diode conduction during dead time uses a fixed 0.7 V drop and a 10 ns
				// default dead time; the current is shared across Quantity.
				DdeadTimeLoss = VfBody * Iout_For_Body_Diode * FreqSwitching * DeadTimeToUse / this.Quantity;
				MosFETTotalLoss += DdeadTimeLoss;

				Double ReverseRecoveryChargeToUse;
				if (this.ReverseRecoveryCharge <= 0)
					ReverseRecoveryChargeToUse = 1e-10;
				else
					ReverseRecoveryChargeToUse = this.ReverseRecoveryCharge;

				// Reverse recovery loss Qrr * f * V, with 1e-10 substituted when no charge is set;
				// this term is not divided by Quantity.
				Double ReverseRecoveryLoss = ReverseRecoveryChargeToUse * FreqSwitching * VoltageDrainToSource;
				MosFETTotalLoss += ReverseRecoveryLoss;

			}	


			return MosFETTotalLoss;
		}	// end of CalculateLoss

		/// <summary>
		/// Returns 0 only when the base comparison gives 0 and every listed rating matches exactly;
		/// otherwise it returns 1, never -1, so it tests equality and does not order. NType and
		/// RdsonSlope25to125degC are not compared.
		/// </summary>
		public override int CompareTo(object obj)
		{
			Int32 Result = 1;

			if (obj is MosFET)
			{
				bool Test = (base.CompareTo(obj) == 0) 
							&& (this.RDSon25 == ((MosFET)obj).RDSon25)
							&& (this.RDSon45 == ((MosFET)obj).RDSon45)
							&& (this.RDSon10 == ((MosFET)obj).RDSon10)
							&& (this.GateCharge == ((MosFET)obj).GateCharge)
							&& (this.GateDrainCharge == ((MosFET)obj).GateDrainCharge)
							&& (this.GateSourceCharge == ((MosFET)obj).GateSourceCharge)
							&& (this.SwitchCharge == ((MosFET)obj).SwitchCharge)
							&& (this.ThresholdVoltage == ((MosFET)obj).ThresholdVoltage)
							&& (this.GateResistance == ((MosFET)obj).GateResistance)
							&& (this.CapacitanceOutput == ((MosFET)obj).CapacitanceOutput)
							&& (this.ForwardTransconductance == ((MosFET)obj).ForwardTransconductance)
							&& (this.FallTime == ((MosFET)obj).FallTime)
							&& (this.DeadTime == ((MosFET)obj).DeadTime)
							&& (this.Ratio125to25 == ((MosFET)obj).Ratio125to25);
				if (Test)
					Result = 0;
			}
			return Result;
		}	// end of CompareTo

		#endregion

		#region Constructor/Destructor / Build / Initialization functions

		/// <summary>
		/// Empty constructor :).
		/// </summary>
		public MosFET()
		{
		}   // end of outer Constructor

		/// <summary>
		/// Each value passes through its property setter, so out-of-range arguments leave that
		/// field at its default.
		/// </summary>
		public MosFET(double rdSon25, double rdon45, double rdSon10, double gateCharge,
						double gateDrainCharge, double gateSourceCharge, double switchCharge,
						double thresholdVoltage, double gateResistance, double capacitanceOutput,
						double forwardTransconductance, double rdsonSlope25to125degC, double fallTime, 
						double deadTime, double ratio125to25, int qty)
		{
			// The fall time is set separately after the shared values.
			this.setConstructorValues(rdSon25, rdon45, rdSon10, gateCharge,
													gateDrainCharge, gateSourceCharge, switchCharge,
													thresholdVoltage, gateResistance, capacitanceOutput,
													forwardTransconductance, rdsonSlope25to125degC, deadTime,
													ratio125to25, qty);
			// FallTime has no range check, so any value given here is stored.
			this.FallTime = fallTime;
		}   // end of inner Constructor
		#endregion

		#region Private Methods
		/// <summary>
		/// Values are assigned in the listed order. Quantity is set without any check in this
		/// method.
		/// </summary>
		private void setConstructorValues(Double rdSon25, Double rdon45, Double rdSon10, Double gateCharge,
											Double gateDrainCharge, Double gateSourceCharge, Double switchCharge,
											Double thresholdVoltage, Double gateResistance, Double capacitanceOutput,
											Double forwardTransconductance, Double rdsonSlope25to125degC, Double deadTime,
											Double ratio125to25, int qty)
		{
			this.RDSon25 = rdSon25;
			this.RDSon45 = rdon45;
			this.RDSon10 = rdSon10;
			this.GateCharge = gateCharge;
			this.GateDrainCharge = gateDrainCharge;
			this.GateSourceCharge = gateSourceCharge;

			this.SwitchCharge = switchCharge;

			this.ThresholdVoltage = thresholdVoltage;
			this.GateResistance = gateResistance;

			this.CapacitanceOutput = capacitanceOutput;

			this.ForwardTransconductance = forwardTransconductance;
			this.RdsonSlope25to125degC = rdsonSlope25to125degC;
			this.DeadTime = deadTime;
			this.Ratio125to25 = ratio125to25;
			this.Quantity = qty;
		}	// end of setConstructorVales
		#endregion	// Private Methods
	}   // End of Class
}   // End of Namespace
