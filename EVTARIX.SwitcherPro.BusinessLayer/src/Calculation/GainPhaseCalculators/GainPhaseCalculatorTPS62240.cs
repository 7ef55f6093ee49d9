using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
	public class GainPhaseCalculatorTPS62240 : GainPhaseCalculator
	{
		private double _fcz1;
		private double _fcz2;
		private double _fcp0;
		private double _fcp1;
		private double _fcp2;

		// Define frequency breakpoints

		public double fcz1 { get { return _fcz1; } }
		public double fcz2 { get { return _fcz2; } }
		public double fcp0 { get { return _fcp0; } }
		public double fcp1 { get { return _fcp1; } }
		public double fcp2 { get { return _fcp2; } }

		// Parasitic capacitance (placed across the divider)
		protected double _Cpar = 22.0 * Math.Pow(10, -12); //22 pF

		public GainPhaseCalculatorTPS62240() : base()
		{
			// Initialize the frequency break points

			_fcz1 = 24868;
			_fcz2 = 25000;
			_fcp0 = 2000;
			_fcp1 = 1.98e6;
			_fcp2 = 1.98e6;
			Fint = 2000;

			// Pct's needed to calculate compensation component recommendations
			CalcPolesNZeroesType3BasedOnComponents();
		}

		protected Complex GM(Complex s)
		{
			Complex value;
			const double C2 = 7.0 * 1E-12;		//7 pF	
			const double R4 = 150.0 * 1E+3;		//150 kOhm
			const double R2 = 10.0 * 1E+3;		//10 kOhm

			// At s = 0 this reduces to 2/(2*R2+R4) = 2/170 kOhm, about 11.8 uS.
			value = 2.0 * ((1 + s * C2 * R4) / (2.0 * R2 + R4 + s * C2 * 2 * R2 * R4));

			return value;
		}
		protected override Complex Wcomp(Complex s)
		{
			Complex value;
			const double C2 = 10.0 * 1E-6;	//10 uF
			const double R2 = 8.0 * 1E8;	//800 MOhm
			const double R4 = 160.0 * 1E+3;	//160 kOhm
			const double Cca = 40.0 * 1E-12;	//40 pF
			const double Cc = 0.5 * 1E-12;	//0.5 pF
			const double ro = 100.0 * 1E+3;	//100 kOhm

			Complex partA;
			Complex partC;

			// The fuse (RF) resistance cannot be predicted.  Ignored

			// Part A
			partA = 1.0 + s / 6.0 / Math.PI / 1E6;
			
			// Part B
			partC = 1.0 + C2 * R2 * ((1.0 + s * Cca * R4) / (1.0 + s * Cca * R2));

			// Power Stage Transconductance (GCS)
			Complex partG = GM(s) * ro / (1.0 + Cc * R4 * s);

			value = 1.0 / partA  * partC * partG;

			return value;
		}

		protected override OperationResult CalcPhaseCompensation(double freq, out double Phase)
		{
			Complex imag = new Complex(0, 1.0);
			Complex tmp = Wcomp(2 * Math.PI * freq * imag);
			// Angle(true, false) is taken to return degrees; the shift below relies on that unit.
			double tmp1 = tmp.Angle(true, false);
			Phase = tmp1;

			// Folds the angle by 180 degrees: results above 90 drop by 180, everything else gains
			// 180, so the sign of the result flips across the 90-degree line.
			if (Phase > 90.0)
				Phase = Phase - 180.0;
			else
				Phase = Phase +180;
			
			return new OperationResult(true, "CalcPhaseCompensation Complete.");
		}

		public override OperationResult CalcPolesNZeroesInternalComponents()
		{
			_Fz1 = _fcz1;
			_Fz2 = _fcz2;
			_Fp1 = _fcp1;
			_Fp2 = _fcp2;
			
			return new OperationResult(true, "Poles N Zeroes calculated successfully");
		}

		protected override Complex Wpt(Complex s)
		{
			double ccr = 5.0;

			Complex part1;
			Complex part2;
			Complex part3;

			// part1 is from Internal to External Impedance 1 + S x C x ESR
			part1 = 1 + s * _capacitor.Value * _capacitor.MaxESR;

			// part2 is the external impedance Zext = 1 + S x C x Rload
			part2 = 1 + s * _capacitor.Value * _resistanceLoad;

			// part 3 is the internal impedance
			part3 = _inductor.DCR + s * _inductor.Value + _resistanceFETtop;

			// fpscj is formula for Wpt minus Ccr, _Vin transfer = 1
			part1 = _resistanceLoad * (part1/((part3 * part2) + _resistanceLoad * part1));


			// Avoid dividing by 0
			Complex part4;
			// With _R1 at zero there is no divider zero/pole pair, so only the flat Vref/Vout
			// ratio is applied.
			if (_R1 != 0)
			{
				// The zero is set by _Cpar with _R2 and the pole by _Cpar with _R1 parallel _R2,
				// so the pole always sits above the zero.
				part4 = (_voltsReference/_voltsOut)*((1 + s*_Cpar*_R2)/(1 + s*_Cpar*((_R2*_R1)/(_R1 + _R2))));
			}
			else
			{
				Complex tmp = new Complex();
				tmp.real = 1.0;
				tmp.imag = 0.0;
				part4 = (_voltsReference/_voltsOut)*tmp;
			}

			// final formula is ok just need to multiply pct1 and pct2
			return (part1 * part4 * ccr);
		}

		protected override OperationResult CalcPhasePowerStage(double freq, out double Phase)
		{
			Complex imag = new Complex(0, -1.0);

			// Hold on to that value as we want to add it to our vector later
			try
			{
				// Evaluated at s = -j*2*pi*f, so the angle is negated here; adding 360 then keeps
				// the value positive before it is folded into (-180, 180].
				Phase = -1.0 * (Angpt(2 * Math.PI * freq * imag) * 180 / Math.PI);
				Phase += 360;
			}
			catch (Exception )
			{
				Phase = 0;
				return new OperationResult(false, "Failed attempting to calculate Phase of Power Stage");
			}

			// if phase is > 180..make it negative
			if (Phase > 180) Phase -= 360;

			return new OperationResult(true, "Power Stage Phase Calculation successful");
		}

	}
}
