/*
 * Computes frequency-domain gain and phase for a switching regulator's compensation network, error
 * amplifier and power stage, one frequency point at a time, through the base calculator's override
 * hooks. SetInputParameters must run first, because it sets Ts and Tinterval, which most
 * power-stage formulas read along with base fields. Each point builds complex quantities from
 * S(freq) = j·2π·f. Tv picks a discontinuous-mode model (Gvd) below the DCM boundary current, and
 * otherwise a current-loop model built from Fm, XLC, Xls and the inner loop gain Ti. Gains are
 * reported as 20·log10 of the magnitude.
 */
using System;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
	/// <summary>
	/// TPS5428 specific class for calculation of Gain and Phase for each loop component
	/// </summary>
	public class GainPhaseCalculatorTPS5428x : GainPhaseCalculator
	{
		#region "Constants"
		// Error Amplifier
		const double Rf = 93.1E3;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Cf = 1E-9;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double C3 = 1.2E-12;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Ix = 3.3E-6;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Cx = 16E-12;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Rx = 40E3;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		// Power Stage
		const double k1 = 0.36;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double k2 = 2;			// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double k3 = 0;			// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		// FETS
		const double QgSw = 10E-9;		// Gate Charge - See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double QgsSw = 0;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double QgdSw = 0;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double QossSw = 0;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Vthreshold = 1.1;// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Vbias = 5;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double RgdHi = 2;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double RgdLo = 1;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double RgSw = 1;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Gfs = 50;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		// Current Source Amplifier
		const double TdIsense = 10E-9;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Rc = 9500;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double gm = 0.00032;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Req = 17.5E6;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Ceq = 827E-15;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Rforce = 1E16;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Cforce = 0;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Acs = 50E-6;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Idcoffset = 8E-6;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		// Switch Mode Control
		const double tClock = 166.7E-9;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double tDead = 145E-9;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double tDmod = 20E-9;	// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"
		const double Kc = 1.9;			// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		// Slope Compensation
		const double Fpls = 90E3;		// See document - "designREVIEW_TPS5428-laptop_laptop_feedback_transient_mod.doc"

		#endregion
		#region Properties
		/// <summary>
		/// Created in the constructor and read by ZC1/ZC2; Gvd, a1 and a2 read only _capacitor1,
		/// scaled by its Quantity.
		/// </summary>
		public Capacitor _capacitor1;
		public Capacitor _capacitor2;
		/// <summary>
		/// Set to Ts/1e7 by SetInputParameters and used only in Mc. There it is a tiny step, so
		/// (e^(k·Tinterval) − 1)/Tinterval approaches the exponent coefficient k.
		/// </summary>
		private double Tinterval;
		/// <summary>
		/// Switching period 1/FreqSW, for example 2 µs at 500 kHz; it stays 0 until
		/// SetInputParameters runs.
		/// </summary>
		private double Ts;
		private double _Rsense;
		/// <summary>
		/// This setter and the C_2, R_1, R_2 and Rsense setters silently ignore negative values and
		/// keep the previous value, which starts at 0.
		/// </summary>
		public double C_1
		{
			get { return _C_1; }
			set
			{
				if (value >= 0)
				{
					_C_1 = value;
				}
			}
		}
		public double C_2
		{
			get { return _C_2; }
			set
			{
				if (value >= 0)
				{
					_C_2 = value;
				}
			}
		}
		public double R_1
		{
			get { return _R_1; }
			set
			{
				if (value >= 0)
				{
					_R_1 = value;
				}
			}
		}
		public double R_2
		{
			get { return _R_2; }
			set
			{
				if (value >= 0)
				{
					_R_2 = value;
				}
			}
		}
		public double Rsense
		{
			get { return _Rsense; }
			set
			{
				if (value >= 0)
				{
					_Rsense = value;
				}
			}
		}
		private double _C_1;
		private double _C_2;
		private double _R_1;
		private double _R_2;
		#endregion

		/// <summary>
		/// Both capacitors must exist before any ZC1, ZC2, Gvd, a1 or a2 call, since those read
		/// their fields directly.
		/// </summary>
		public GainPhaseCalculatorTPS5428x()
		{
			_capacitor1 = new Capacitor();
			_capacitor2 = new Capacitor();
		}

		/// <summary>
		/// Ts and Tinterval are derived before delegating to the base. For example, FreqSW = 500e3
		/// gives Ts = 2e-6 s and Tinterval = 2e-13 s.
		/// </summary>
		public override OperationResult SetInputParameters(double Vin, double Vout, double Vref,
															 double Iout, double RdsonTtotal, double FreqSW, double L,
															 double ResistanceL, double CapValue, int CapQty,
															 double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance,
															 double Kagr_Val, double PhaseTarget, double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
		{
			// Adding some calculation for constants.
			this.Ts = 1 / FreqSW;
			this.Tinterval = this.Ts / 10000000;
			OperationResult ret = base.SetInputParameters(Vin, Vout, Vref, Iout, RdsonTtotal, FreqSW, L, ResistanceL, CapValue, CapQty, CapESRMax, KPWM_val, ErrorAmpInstance, Kagr_Val, PhaseTarget, LowSideDiodeVoltage, _Cont, numberOfPhases, RTopDividerValue, RBotDividerValue);
			return (ret);
		}
		/// <summary>
		/// Computes the low limit for the signal that will be given to a closed
		/// loop approach.
		/// The criteria is related to the Closed Loop crossover frequency, lower
		/// crossover frequency to be exact.
		/// </summary>
		protected override double CalcLowLimitForCrossOver()
		{
			// CalcFreqLCCorner is called only for its effect on shared state; the returned limit
			// is a fixed 7000 whatever the inputs.
			CalcFreqLCCorner();
			double lowLimit = 7000;
			return (lowLimit);
		}
		#region Calculation Functions

		protected override OperationResult CalcAmplitudeCompensation(double freq, out double Gain)
		{
			Complex Xea_Cl = this.XeaCl(freq);
			// The magnitude is converted to dB, so 10 gives 20 dB and a zero magnitude gives
			// negative infinity.
			double Gain_ = 20 * Math.Log10(Math.Abs(Xea_Cl.mag));
			Gain = Gain_;

			return (new OperationResult(true, "CalcAmplitudeCompensation Complete."));
		}
		protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
		{
			Complex Xea_Cl_ = this.XeaCl(freq);
			// The closed-loop phase is returned as Angle gives it, with no wrapping, unlike the
			// power-stage phase.
			Phase = Xea_Cl_.Angle(true, false);
			return (new OperationResult(true, "CalcPhaseCompensation Complete."));
		}

		protected override OperationResult CalcAmplitudePowerStage(double freq, out double Gain)
		{
			Complex Tv = this.Tv(_voltsIn, _currentOut, freq);
			double Gain_ = 20 * Math.Log10(Math.Abs(Tv.mag));
			Gain = Gain_;
			return (new OperationResult(true, "CalcAmplitudePowerStage Complete."));
		}

		protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
		{
			Complex Tv = this.Tv(_voltsIn, _currentOut, freq);
			Phase = Tv.Angle(true, false);
			// Positive angles are shifted down by 360 so the power-stage phase reads as a lag, for
			// example +170 becomes −190.
			if (Phase > 0)
			{
				Phase = Phase - 360;
			}
			return (new OperationResult(true, "CalcPhasePowerStage Complete."));
		}
		protected override OperationResult CalcAmplitudeErrorAmplifier(double freq, out double Gain)
		{
			double Gain_;
			// The open-loop model is −gm/(1/Req + s·Ceq). Its DC gain is gm·Req = 0.00032 × 17.5e6
			// = 5600, about 75 dB, and its pole sits near 1/(2π·Req·Ceq) ≈ 11 kHz.
			Complex Xea_Ol = this.XeaOl(freq);
			Gain_ = 20 * Math.Log10(Math.Abs(Xea_Ol.mag));
			Gain = Gain_;
			return (new OperationResult(true, "CalcAmplitude Error Amplifier completed."));
		}
		public override OperationResult CalcPolesNZeroesInternalComponents()
		{
			// All pole, zero and crossover fields are reset to 0, so callers get zeros rather than
			// values left from an earlier calculation.
			_Fz1 = 0;
			_Fz2 = 0;
			_Fp1 = 0;
			_Fp2 = 0;
			_freqIntegratorPoleCrossOver = 0;
			// Important Note- 
			// Poles and Zeroes are not calculated for this calculator. So, the default values passed to GUI is 0 for now.
			// BC- 424
			return (new OperationResult(true, "Poles N Zeroes calculated successfully"));
		}

		protected Complex ZLoad(double freq)
		{

			Complex ZLoad_;
			// The two capacitor branches are combined in parallel as 1/(1/Z1 + 1/Z2).
			Complex a = (1 / this.ZC1(freq) + 1 / this.ZC2(freq));
			Complex b = Complex.Pow(a, -1);
			ZLoad_ = b;
			return (ZLoad_);
		}
		protected Complex ZL(double freq)
		{
			Complex ZL_;
			Complex _s_ = this.S(freq);

			// The inductor is modelled as s·L in series with its DCR.
			Complex a = _s_ * _inductor.Value + _inductor.DCR;
			ZL_ = a;
			return (ZL_);
		}
		protected Complex ZC1(double freq)
		{
			Complex ZC1_;
			// A zero capacitance is replaced by 1 pF to avoid dividing by zero in 1/(s·C); the
			// replacement is written back to the object and persists.
			if (_capacitor1.Value == 0)
			{
				_capacitor1.Value = 1E-12;
			}
			Complex _s = this.S(freq);

			Complex a = 1 / (_s * _capacitor1.Value) + _capacitor1.MaxESR;
			ZC1_ = a;
			return (ZC1_);
		}
		protected Complex ZC2(double freq)
		{

			Complex ZC2_;
			if (_capacitor2.Value == 0)
			{
				_capacitor2.Value = 0.000000000001;
			}

			Complex _s = this.S(freq);

			Complex a = 1 / (_s * _capacitor2.Value) + _capacitor2.MaxESR;
			ZC2_ = a;
			return (ZC2_);
		}
		protected double DutyCycleCCM(double Vin, double Iout)
		{
			double DutyCycleCCM_ = 0;
			// The CCM duty cycle adds conduction losses and the diode drop and reads the
			// currentOut field. For example, Vout 1.2, I 10, DCR 0.002, Vd 0.4, Vin 12 and Rtop
			// 0.01 give 1.62/12.3 ≈ 0.132.
			DutyCycleCCM_ = (voltsOut + currentOut * _inductor.DCR + _voltageDropDiode)
					   / (Vin - currentOut * _resistanceFETtop + _voltageDropDiode);
			return (DutyCycleCCM_);
		}
		protected double DutyCycleCCM_DCM(double Vin)
		{
			// This is the lossless ratio used only to size the DCM boundary current.
			double DutyCycleCCM_DCM_ = (voltsOut + _voltageDropDiode) / (Vin + _voltageDropDiode);
			return (DutyCycleCCM_DCM_);
		}
		protected double IoutDCM_Boundary(double Vin)
		{
			double Iout_DCM_Boundary_ = DutyCycleCCM_DCM(Vin);
			// The boundary current is half the ripple: Ts·D·(Vin−Vout)/(2L). For example, Ts 2 µs,
			// D 0.1, Vin 12, Vout 1.2 and L 1 µH give 1.08 A.
			double a = Ts * Iout_DCM_Boundary_ * (Vin - _voltsOut) / (2 * _inductor.Value);
			return (a);
		}
		protected double IoutDCM_Full(double Vin)
		{
			// The full-DCM threshold is (Vin−Vout)·Vout·Ts/(2·Vin·L), 1.08 A with the same
			// numbers. It differs from the boundary only through the diode drop, and that
			// difference is the interpolation band.
			double a = (Vin - _voltsOut) * _voltsOut * Ts;
			double b = Vin * 2 * _inductor.Value;
			double c = (a / b);
			return (c);
		}
		protected double DutyCycleDCM(double Vin, double Iout)
		{
			double k = 2 * _inductor.Value * Iout * _voltsOut;
			double l = Ts * Vin * (Vin - _voltsOut);
			// The DCM duty is sqrt(2·L·Iout·Vout/(Ts·Vin·(Vin−Vout))). At Iout equal to
			// IoutDCM_Full it reduces exactly to Vout/Vin, and at Iout = 0 it is 0.
			double DutyCycleDCM_ = Math.Sqrt(k / l);
			return (DutyCycleDCM_);

		}
		protected double DutyCycleFinal(double Vin, double Iout)
		{
			double D_DCM, D_CCM, Iout_DCM_Boundary, Iout_DCM_Full, DutyCycleFinal_;
			Iout_DCM_Full = this.IoutDCM_Full(Vin);
			// Below the full-DCM threshold the DCM formula is used, and above the boundary the CCM
			// formula. Between them the result is a linear blend; for example, thresholds 1.0 and
			// 1.2 with Iout 1.1 give the midpoint of the two duties.
			if (Iout < Iout_DCM_Full)
			{
				DutyCycleFinal_ = this.DutyCycleDCM(Vin, Iout);
			}
			else if (Iout > this.IoutDCM_Boundary(Vin))
			{
				DutyCycleFinal_ = this.DutyCycleCCM(Vin, Iout);
			}
			else
			{
				D_DCM = this.DutyCycleDCM(Vin, Iout);
				D_CCM = this.DutyCycleCCM(Vin, Iout);
				Iout_DCM_Boundary = this.IoutDCM_Boundary(Vin);
				DutyCycleFinal_ = D_DCM + (D_CCM - D_DCM) * ((Iout - Iout_DCM_Full) / (Iout_DCM_Boundary - Iout_DCM_Full));
			}
			return (DutyCycleFinal_);

		}
		protected double Ton(double Vin, double Iout)
		{

			return (this.DutyCycleFinal(Vin, Iout) * Ts);
		}
		protected double DeltaILon(double Vin, double Iout)
		{
			// This is the inductor current slope during on-time, in A/s, after the drops across
			// the top FET, DCR and Rsense.
			double DeltaILon_ = (Vin - _voltsOut - Iout * (_resistanceFETtop + _inductor.DCR + Rsense)) / _inductor.Value;
			return (DeltaILon_);
		}
		protected double DeltaILpk(double Vin, double Iout)
		{
			// The ripple is the on-time slope times Ton, and Isw_pk below adds half of it to Iout
			// to get the peak switch current.
			double DeltaILpk_ = this.DeltaILon(Vin, Iout) * this.Ton(Vin, Iout);
			return (DeltaILpk_);
		}
		protected double Isw_pk(double Vin, double Iout)
		{
			double a = Iout + this.DeltaILpk(Vin, Iout) / 2;
			return (a);
		}
		protected Complex Ti(double Vin, double Iout, double freq)
		{
			Complex Ti_;

			Complex _s = this.S(freq);
			// The sense delay enters as e^(−s·TdIsense). The inner current-loop gain is the
			// sensed, sampled and modulated drive over the total series impedance of the load,
			// inductor and Zin.
			Complex temp = -1 * TdIsense * _s;
			Complex X = Vin * Acs * Complex.Pow(Math.E, temp) * this.He(freq) * this.Fm(Vin, Iout, freq);
			Complex Y = this.ZLoad(freq) + this.ZL(freq) + this.Zin(Vin, Iout);
			Ti_ = X / Y;
			return (Ti_);

		}
		protected Complex Tv(double Vin, double Iout, double freq)
		{
			Complex Tv_;

			// Below the DCM boundary current the averaged DCM model Gvd is used. Otherwise the
			// current-loop path is closed through 1/(1+Ti) and scaled by 1/Rc.
			double a = this.IoutDCM_Boundary(Vin);
			if (Iout < a)
			{
				Tv_ = Gvd(Vin, Iout, freq);
			}
			else
			{
				Tv_ = Vin * Fm(Vin, Iout, freq) * this.XLC(Vin, Iout, freq) * Xls(freq) / ((1 + Ti(Vin, Iout, freq)) * Rc);
			}
			return (Tv_);
		}
		private Complex XLC(double Vin, double Iout, double freq)
		{
			Complex XLC_;
			Complex a = this.ZLoad(freq);
			// This is a voltage divider of the load impedance against the whole series path,
			// including Rsense.
			XLC_ = a / (a + this.ZL(freq) + this.Zin(Vin, Iout) + Rsense);
			return (XLC_);
		}
		private Complex Xls(double freq)
		{
			Complex Xls_, _numerator_, _denominator_;
			Complex _s_ = this.S(freq);
			// This zero/pole pair equals Kc at low frequency; its constants are divided directly
			// by s.
			_numerator_ = Kc * (1 + _s_ / 961327.35199847667);
			_denominator_ = 1 + _s_ / 565486.6776461628;
			Xls_ = _numerator_ / _denominator_;
			return (Xls_);
		}
		private Complex Gvd(double Vin, double Iout, double freq)
		{
			Complex Gvd_;
			Complex _s = this.S(freq);
			Complex X = Hd(Vin, Iout, freq);
			// The numerator term is the ESR zero of a single capacitor, while the denominator's
			// L·C term uses the total capacitance Value·Quantity.
			Complex Y = 1 + this._capacitor1.Value * this._capacitor1.MaxESR * _s;
			// a1 multiplies s and a2 multiplies L·C·s², so this denominator is second order in s.
			Complex Z = 1 + a1(Vin, Iout) * _s + a2(Vin, Iout) * _inductor.Value * _capacitor1.Value * _capacitor1.Quantity * _s * _s;
			Gvd_ = X * (Y / Z);
			return (Gvd_);
		}
		private Complex Hd(double Vin, double Iout, double freq)
		{
			Complex Hd_;
			Complex X = this.Gd0(Vin, Iout) * Xls(freq);
			// Hd = Gd0·Xls·RL/((Mc+Mn)·Ts·Rc·(RL+DCR)), which reuses the modulator slope sum also
			// used by Fm.
			double Y = (this.Mc(Vin, Iout) + this.Mn(Vin, Iout)) * Ts * Rc;
			double Z = _resistanceLoad;
			double k = _resistanceLoad + _inductor.DCR;
			Hd_ = X * Z / (Y * k);
			return (Hd_);
		}
		private double Gd0(double Vin, double Iout)
		{
			double Gd0_, A, B;
			double Mdis_ = this.Mdis(Vin, Iout);
			double Dfinal = this.DutyCycleFinal(Vin, Iout);

			// Gd0 = (2·Vout/D)·(1−M)/(2−M), with M from Mdis; D must be nonzero here.
			A = 2 * _voltsOut / Dfinal;
			B = (1 - Mdis_) / (2 - Mdis_);
			Gd0_ = A * B;
			return (Gd0_);
		}
		private double a2(double Vin, double Iout)
		{
			double a2_;
			// a2 is the ratio of output resistance (ESR per capacitor plus load) to the
			// DCM-weighted series resistance also used by a1.
			double X = _capacitor1.MaxESR / _capacitor1.Quantity + _resistanceLoad;
			double Y = _inductor.DCR + _resistanceLoad * (2 - Mdis(Vin, Iout));
			a2_ = X / Y;
			return (a2_);
		}
		private double a1(double Vin, double Iout)
		{
			double a1_, A, B, C, D, mdis;
			mdis = Mdis(Vin, Iout);
			// C and D form the resistance product less RL², scaled by total capacitance and added
			// to L before dividing by the same series resistance as a2.
			C = (_capacitor1.MaxESR / _capacitor1.Quantity + _resistanceLoad) * (_inductor.DCR + _resistanceLoad * (2 - mdis));
			D = Math.Pow(_resistanceLoad, 2);
			B = _inductor.Value + _capacitor1.Value * _capacitor1.Quantity * (C - D);
			A = (_inductor.DCR + _resistanceLoad * (2 - mdis));
			a1_ = B / A;
			return (a1_);
		}
		private double Mdis(double Vin, double Iout)
		{
			double Mdis_;
			double Dfinal = this.DutyCycleFinal(Vin, Iout);
			// For example, if 8L/(Ts·RL·D²) = 8, then sqrt(9) = 3 and Mdis = 2/4 = 0.5. With
			// positive inputs the result stays between 0 and 1.
			Mdis_ = 2 / (1 + Math.Sqrt(1 + 8 * _inductor.Value / (Ts * _resistanceLoad * Math.Pow(Dfinal, 2))));
			return (Mdis_);
		}
		protected double tDelay(double Vin, double Iout)
		{
			// The total delay is the modulator delay plus the FET switching intervals t1, t2 and
			// t3; t3 evaluates to 0 while QossSw stays 0.
			double tDelay_
				= tDmod + this.tdFetSw(Vin, Iout);

			return (tDelay_);
		}
		protected double tdFetSw(double Vin, double Iout)
		{
			double tdFetSw_ = this.t1(Vin) + this.t2(Vin, Iout) + this.t3(Vin, Iout);
			return (tdFetSw_);
		}
		protected double t2(double Vin, double Iout)
		{

			double VgsMiller_ = this.VgsMiller(Vin, Iout);
			// The Miller interval is the voltage rise from threshold to plateau divided by the
			// average gate current Ig2, then scaled by QgSw/VgateDrv.
			double t2X = (VgsMiller_ - Vthreshold) / Ig2(Vin, Iout);
			double t2_ = QgSw / this.VgateDrv(Vin) * t2X;
			return t2_;
		}
		protected double t3(double Vin, double Iout)
		{
			double t3_ = QossSw / this.VgateDrv(Vin) * (Vin / this.Ig3(Vin, Iout));
			return (t3_);
		}
		protected double Ig3(double Vin, double Iout)
		{
			double Ig3_ = (this.VgateDrv(Vin) - this.VgsMiller(Vin, Iout)) / (RgdHi + RgSw);
			return (Ig3_);
		}
		protected double Ig2(double Vin, double Iout)
		{
			double VgsMiller_ = this.VgsMiller(Vin, Iout);
			// The average of threshold and plateau voltage is used as the gate voltage over that
			// interval.
			double a = this.VgateDrv(Vin) - 0.5 * (VgsMiller_ + Vthreshold);
			double Ig2_ = a / (RgdHi + RgSw);
			return (Ig2_);
		}
		protected double VgsMiller(double Vin, double Iout)
		{
			// The plateau rises with peak switch current, for example 1.1 + 10/50 = 1.3 V at 10 A.
			double VgsMiller_ = Vthreshold + this.Isw_pk(Vin, Iout) / Gfs;
			return (VgsMiller_);
		}
		protected double t1(double Vin)
		{
			// t1 scales the gate charge by the drive overdrive ratio and divides by the initial
			// gate current Ig1.
			double t1_ = (this.VgateDrv(Vin) - Vthreshold) * QgSw / (Vthreshold * this.Ig1(Vin));
			return (t1_);

		}
		protected double Ig1(double Vin)
		{
			// With a 5 V drive this gives (5 − 1.1)/(2 + 1) = 1.3 A.
			double Ig1_ = (this.VgateDrv(Vin) - Vthreshold) / (RgdHi + RgSw);
			return (Ig1_);

		}
		protected double VgateDrv(double Vin)
		{
			double VgateDrv_;
			// Above 5.5 V the drive clamps at 5 V; at or below it the drive is Vin − 0.5. Both
			// give 5 V at exactly 5.5 V, so the curve is continuous.
			if (5.5 < Vin)
			{
				VgateDrv_ = 5;
			}
			else
			{
				VgateDrv_ = Vin - 0.5;
			}
			return VgateDrv_;

		}
		protected double Zin(double Vin, double Iout)
		{
			double Zin_;
			double Df = this.DutyCycleFinal(Vin, Iout);
			// The top FET resistance is weighted by the duty cycle.
			Zin_ = _resistanceFETtop * Df;
			return (Zin_);

		}
		protected Complex He(double Freq)
		{
			Complex He_;
			Complex _s = this.S(Freq);
			Complex a = _s * Ts;
			// The sampling gain s·Ts/(e^(s·Ts) − 1) tends to 1 at low frequency.
			He_ = _s * Ts / (Complex.Pow(Math.E, a) - 1);
			return (He_);
		}
		protected Complex S(double Freq)
		{
			Complex _s;
			Complex i = new Complex(0, 1);
			_s = 2 * Math.PI * i * Freq;
			return (_s);
		}
		protected Complex Fm(double Vin, double Iout, double Freq)
		{
			Complex Fm_;
			Complex _s = this.S(Freq);
			double a = (this.Mc(Vin, Iout) + this.Mn(Vin, Iout)) * Ts;
			Complex temp = -1 * _s * this.tDelay(Vin, Iout);
			// Fm is the delay term e^(−s·tDelay) divided by the total ramp swept in one period,
			// (Mc+Mn)·Ts.
			Fm_ = Complex.Pow(Math.E, temp) / a;
			return (Fm_);
		}
		protected double Mn(double Vin, double Iout)
		{
			double Mn_;
			// The sensed current slope is the current-sense gain times the on-time inductor slope.
			Mn_ = Acs * this.DeltaILon(Vin, Iout);
			return (Mn_);
		}
		protected double Mc(double Vin, double Iout)
		{
			double a = 0.000034833333333333335;
			double b = Math.Pow(Math.E, 562500 * (this.Ton(Vin, Iout) + Tdc(Vin, Iout)));
			double c = (Math.Pow(Math.E, 562500 * Tinterval) - 1) / Tinterval;
			// The exponential slope is evaluated at Ton+Tdc. Tinterval must already be set,
			// because with Tinterval 0 the last factor is 0/0.
			double Mc_ = (a * b * c);
			return (Mc_);
		}
		protected double Tdc(double Vin, double Iout)
		{
			double Tdc_;
			// The current-sense delay is added to the switching delay.
			Tdc_ = tDelay(Vin, Iout) + TdIsense;
			return (Tdc_);
		}
		protected Complex XeaOl(double freq)
		{
			Complex Xea_Ol_;
			Complex _s = this.S(freq);
			Complex X = -1 * gm;
			Complex Y = 1d / Req + Ceq * _s;
			Xea_Ol_ = X / Y;
			return (Xea_Ol_);
		}
		protected Complex XeaCl(double freq)
		{
			Complex Xea_Cl_;
			double _gm, _Req;
			Complex _s, _Zd, _Rs, _Cs, _Zin_ea, _Cc;
			_gm = -1 * gm;
			_s = this.S(freq);
			_Zd = this.Zd(freq);
			// The Rf–Cf feedback leg, the 1/Req conductance and s·(Ceq+C3) are summed as one
			// admittance at the amplifier output.
			_Rs = 1d / (Rf + 1 / (_s * Cf));
			_Req = 1d / Req;
			_Cc = _s * Ceq + _s * C3;
			_Cs = _Rs + _Req + _Cc;
			_Zin_ea = Zin_ea(freq);
			// Zd/(Zd+Zin_ea) is the divider from the input network, and −gm over the summed
			// admittance converts that fraction to output voltage.
			Xea_Cl_ = _gm * _Zd / (_Cs * (_Zd + _Zin_ea));
			return (Xea_Cl_);

		}

		private Complex Zd(double freq)
		{
			Complex Zd_;
			Complex _s = this.S(freq);
			double a = _R2;
			// When C_2 is zero or less, the series branch is open and Zd reduces to _R2 alone.
			// Otherwise, the C_2/R_2 branch is placed in parallel with _R2.
			if (C_2 <= 0)
			{

				Zd_ = new Complex(a, 0);
			}
			else
			{

				// This is the series impedance of C_2 and R_2.
				Complex b = 1 / (_s * C_2) + R_2;

				Zd_ = (1 / (1 / (a) + 1 / (b)));
			}
			return (Zd_);

		}
		private Complex Zin_ea(double freq)
		{
			Complex Zin_ea_;
			Complex _s = this.S(freq);
			double a = _R1;
			double b = _R_1;
			double c = _C_1;
			// _R1 is placed in parallel with the series branch of _C_1 and _R_1.
			Zin_ea_ = (1 / (1 / (a) + 1 / (1 / (_s * c) + b)));
			return (Zin_ea_);
		}
		#endregion
	}
}
