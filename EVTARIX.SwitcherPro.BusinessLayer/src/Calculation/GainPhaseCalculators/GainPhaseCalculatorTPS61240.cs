/*
 * Models the TPS61240 boost converter's small-signal power stage for gain-phase analysis.
 * SetInputParameters validates the design inputs, stores them, fixes several compensation parts
 * and internal constants, and then runs the ESR-zero, crossover and dominant-pole steps. Wpt and
 * CalcPhasePowerStage override the base hooks. They build the power-stage transfer from Gvd and
 * Gid with the loop terms FmPowerStage and He. Every term is recomputed from the stored fields on
 * each call, so the inputs must be set first.
 */
#region Using Directives

using System;
using EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics;
using EVTARIX.SwitcherPro.BusinessLayer.Engine;

#endregion Using Directives

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.GainPhaseCalculators
{
	public class GainPhaseCalculatorTPS61240 : GainPhaseCalculatorTPS61087
	{
		#region Public Methods
        /// <summary>
        /// Checks run in order, and the first one that fails returns its message. Vout below Vin is
        /// rejected, since D would then be negative.
        /// </summary>
        public override OperationResult SetInputParameters(double Vin, double Vout, double Vref, double Iout,
                   double RdsonTtotal, double FreqSW, double L, double ResistanceL, double CapValue,
                   int CapQty, double CapESRMax, double KPWM_val, Amplifier ErrorAmpInstance, double Kagr_Val, double PhaseTarget,
                   double LowSideDiodeVoltage, Controller _Cont, int numberOfPhases, double RTopDividerValue, double RBotDividerValue)
        {			
            // _Controller is assigned before any validation, so it is replaced even when the call
            // fails.
            _Controller				= _Cont;

            if (Vin <= 0)
            {
                return new OperationResult(false, "Bad Vin");
            }
            if (Vout <= 0)
            {
                return new OperationResult(false, "Bad Vout");
            }
            if (Vout < Vin)
            {
                return new OperationResult(false, "VinMax must be less than Vout");
            }
            if (Iout <= 0)
            {
                return new OperationResult(false, "Bad IoutMax");
            }
            if (RdsonTtotal <= 0)
            {
                return new OperationResult(false, "Bad RdsonTtotal");
            }
            // RdsonTtotal must lie in (0, 10], and FreqSW below 1 is rejected.
            if (RdsonTtotal > 10)
            {
                return new OperationResult(false, "Bad RdsonTtotal");
            }
            if (FreqSW < 1)
            {
                return new OperationResult(false, "Bad Freq Switching");
            }
            if (L <= 0)
            {
                return new OperationResult(false, "Bad L Value");
            }
            if (ResistanceL <= 0)
            {
                return new OperationResult(false, "Bad L resitance value");
            }
            if (CapESRMax <= 0)
            {
                return new OperationResult(false, "Bad ESRMax Value");
            }
            if (CapValue <= 0)
            {
                return new OperationResult(false, "Bad Cap Value");
            }
            if (CapQty <= 0)
            {
                return new OperationResult(false, "Bad Cap Qty");
            }
            // RTopDividerValue may be 0, but RBotDividerValue must be positive.
            if (RTopDividerValue < 0 || RBotDividerValue <= 0)
            {
                return new OperationResult(false, "Bad Default Divider Values, both divider resistors must be calculated.");
            }
            _R1 = RTopDividerValue;
            _R2 = RBotDividerValue;

            if (ErrorAmpInstance != null)
            {
                _errorAmplifier = ErrorAmpInstance;
            }
            else
            {
                return new OperationResult(false, "Bad Error Amplifier Instance");
            }

            // The Ri set here feeds Sn, so FmPowerStage depends on this value. Roc and Coc use the
            // Aol, Gma and Bw the instance already holds, because this method does not set them.
            Ri						= 2030;
            Roc						= Aol / Gma;
            Coc						= Gma / (Constants.TwoPi * Bw);
            // _C6, _C7 and _R3 are fixed here. The C6 override just returns _C6, and the C7 and R3
            // overrides do nothing, so those steps do not recompute these values.
            _C6						= 20E-12;
            _C7						= 1.5E-12;
            _R3						= 160000;

            _voltsIn				= Vin;
            _voltsOut				= Vout;
            _voltsReference			= Vref;
            _currentOut				= Iout;
            _resistanceFETtop		= RdsonTtotal;
            _freqSwitching			= FreqSW;
            _inductor.Value			= L;
            _inductor.DCR			= ResistanceL;
            _capacitor.Value		= CapValue;
            _capacitor.Quantity		= CapQty;
            _capacitor.MaxESR		= CapESRMax;
            _kAgressive				= Kagr_Val;
            _kPulseWidthModulator	= KPWM_val;
            _phaseMarginTarget		= PhaseTarget;
			_phaseMarginRequired	= 45;
			// R1 and R2 get fixed values here, while _R1 and _R2 hold the divider arguments.
			R1						= 760000;
			R2						= 240000;

            _voltageDropDiode		= LowSideDiodeVoltage;

            // These run after every field is assigned, so they see this call's inputs.
            CalcFreqESRZero();
            calcFreqCrossover();
            CalcFreqDominantPole();

            return new OperationResult(true, "Set Inputs Completed Successfully");
        }

		#endregion Public Methods

		#region Private Variables

	    #region Power Stage Variables

	    /// <summary>
	    /// Riramp is fixed at 1 and scales the current-loop term in Wpt.
	    /// </summary>
	    private double				Riramp
		{
			get
			{
				var returnValue = 1.0;

				return returnValue;
			}
		}
		private double				Rsw
		{
			get
			{
				return _resistanceFETtop;
			}
		}
		private double				Rrect
		{
			get
			{
				return _voltageDropDiode;
			}
		}
		private double				RL
		{
			get
			{
				return _inductor.DCR;
			}
		}
        /// <summary>
        /// With Rsw, Rrect and RL at zero, the denominator reduces to Ro(1-D)², so Vap = Vin/(1-D).
        /// For Vin 3.3 and D 0.3592 that is about 5.15; positive losses enlarge the denominator and
        /// lower Vap.
        /// </summary>
        private  double		    Vap()
        {
			double numerator	= -_voltsIn * ( -1 + D ) * Ro;
			double denominator	= ( Ro - 2 * Ro * D + Ro * Math.Pow( D, 2 ) + D * Rsw - Rrect * D + Rrect + RL );
			double result		= numerator / denominator;

			return result;
        }
		/// <summary>
		/// Vin 3.3 and Vout 5 with the 0.15 low-side drop give 1 - 3.3/5.15 ≈ 0.3592.
		/// </summary>
		private double				D
		{
			get
			{
                var returnValue = 1 - (_voltsIn / (_voltsOut + V_DropLowSide()));

				return returnValue;
			}
		}
        /// <summary>
        /// Vout 5 at Iout 0.5 gives 10 ohms; Iout must be positive to pass validation.
        /// </summary>
        public double             Ro
		{
			get
			{
                var returnValue = (_voltsOut / _currentOut);

				return returnValue;
			}
		}
        /// <summary>
        /// Negative for D below 1; with D 0.3592 and Ro 10 it is 1/(-6.408) ≈ -0.156.
        /// </summary>
        private double      Ic()
        {
            var returnValue = 1 / ((-1 + D) * Ro);
            return returnValue; 
        }
		private double				Rs
		{
			get
			{
				return _capacitor.MaxESR;
			}
		}
		private double				Cs
		{
			get
			{
				return _capacitor.Value;
			}
		}
		/// <summary>
		/// Cn is 0, so every term multiplied by it vanishes, including the cubic terms of both
		/// denominators.
		/// </summary>
		private double				Cn
		{
			get
			{
				var returnValue = 0;

				return returnValue;
			}
		}

	    #endregion Power Stage Variables

		#endregion Private Variables

		#region Private Methods

	    #region Transfer Power State Methods

	    /// <summary>
	    /// Forms Fm·Gvd / (1 + Gid·Riramp·He·Fm), closing the current loop around the
	    /// duty-to-output transfer; He is inherited.
	    /// </summary>
	    protected override Complex	Wpt( Complex s )
	    {
			Complex returnValue;
			double	Fmps	= FmPowerStage();
			Complex	numerator		= Fmps * Gvd( s );
			Complex denominator		= 1 + Gid( s ) * Riramp * He( s ) * Fmps;

			returnValue				= numerator / denominator;

			return returnValue;
	    }
		private Complex	Gvd( Complex s )
		{
			var returnValue = GvdNumerator( s ) / GvdDenominator( s );

			return returnValue;
		}
		/// <summary>
		/// The factor -(Rs·Cs·s + 1)·Ro carries the zero set by the output capacitor's ESR.
		/// </summary>
		private Complex	GvdNumerator( Complex s )
		{
			Complex numerator		= ( -Vap() + Vap() * D + Ic() * RL + Ic() * D * Rsw + Ic() * Rrect - Ic() * Rrect * D + Ic() * s * _inductor.Value );
			Complex denominator		= -( Rs * s * Cs + 1 ) * Ro;
			Complex returnValue		= numerator * denominator;

			return returnValue;
		}
		/// <summary>
		/// GidDenominator computes the same polynomial, so Gvd and Gid share their poles; term4
		/// equals the Vap denominator.
		/// </summary>
		private Complex	GvdDenominator( Complex s )
		{
			Complex term1			= (  s * s * s * ( _inductor.Value * Cn * Ro * Rs * Cs ) );
			Complex term2			= (  ( RL * Cn * Ro * Rs * Cs + _inductor.Value * Cn * Ro + Rrect * Cn * Ro * Rs * Cs + D * Rsw * Cn * Ro * Rs * Cs + _inductor.Value * Rs * Cs + _inductor.Value * Cs * Ro - Rrect * D * Cn * Ro * Rs * Cs ) * ( s * s ) );
            Complex term3 = ((_inductor.Value + Ro * Rs * Cs - 2 * Ro * D * Rs * Cs + Ro * Math.Pow(D, 2) * Rs * Cs + D * Rsw * Rs * Cs + D * Rsw * Cs * Ro + RL * Cn * Ro + D * Rsw * Cn * Ro - Rrect * D * Rs * Cs - Rrect * D * Cs * Ro + Rrect * Cn * Ro - Rrect * D * Cn * Ro + RL * Rs * Cs + RL * Cs * Ro + Rrect * Rs * Cs + Rrect * Cs * Ro) * s);
            double term4 = (Ro - 2 * Ro * D + Ro * Math.Pow(D, 2) + D * Rsw - Rrect * D + Rrect + RL);

            return term1 + term2 + term3 + term4;
		}
		private Complex	Gid( Complex s )
		{
			var returnValue = GidNumerator( s ) / GidDenominator( s );

			return returnValue;
		}
		private Complex	GidNumerator( Complex s )
		{
			Complex term1	= Vap() * ( s * s ) * Cn * Ro * Rs * Cs + Ic() * Ro - Ic() * Ro * D + Vap() ;
			Complex term2	= ( Ic() * Ro * Rs * Cs - Ic() * Ro * D * Rs * Cs + Vap() * Rs * Cs + Vap() * Cs * Ro + Vap() * Cn * Ro ) * s ;

			return term1 + term2;
		}
		private Complex	GidDenominator( Complex s )
		{
			Complex term1	= s * s * s * _inductor.Value * Cn * Ro * Rs * Cs;
			Complex  term2	= ( RL * Cn * Ro * Rs * Cs + _inductor.Value * Cn * Ro + Rrect * Cn * Ro * Rs * Cs + D * Rsw * Cn * Ro * Rs * Cs + _inductor.Value * Rs * Cs + _inductor.Value * Cs * Ro - Rrect * D * Cn * Ro * Rs * Cs ) * ( s * s );
			Complex term3	= ( _inductor.Value + Ro * Rs * Cs - 2 * Ro * D * Rs * Cs + Ro * Math.Pow( D, 2 ) * Rs * Cs + D * Rsw * Rs * Cs + D * Rsw * Cs * Ro + RL * Cn * Ro + D * Rsw * Cn * Ro - Rrect * D * Rs * Cs - Rrect * D * Cs * Ro + Rrect * Cn * Ro - Rrect * D * Cn * Ro + RL * Rs * Cs + RL * Cs * Ro + Rrect * Rs * Cs + Rrect * Cs * Ro ) * s;
            double term4 = (Ro - 2 * Ro * D + Ro * Math.Pow(D, 2) + D * Rsw - Rrect * D + Rrect + RL);

            return term1 + term2 + term3 + term4;
		}
		/// <summary>
		/// Example: fsw 1e6, Sn ≈ 4.93e5 and Se ≈ 1.607e7 give Fm ≈ 1e6 / 1.656e7 ≈ 0.0604.
		/// </summary>
		protected override double	FmPowerStage()
		{
			double returnValue = _freqSwitching / ( Sn() + Se() );
			
			return returnValue;
		}
        protected override double V_DropLowSide()
        {
            return 0.15;
        }
        /// <summary>
        /// Grows with Vout - Vin and with Ri, and falls with L. Vout 5, Vin 3.3, Ri 2030 and L 1 µH
        /// give about 4.93e5.
        /// </summary>
        private double      Sn()
        {
			double	termA	= ( ( _voltsOut					- _voltsIn )		* Ri * 0.00014285714285714287 );
			double	returnValue =  (  termA / _inductor.Value  );
			
			return returnValue;
        }
        /// <summary>
        /// Depends only on Vin; Vin 3.3 gives 3.33 × 3.3 / 6.84E-07 ≈ 1.607e7.
        /// </summary>
        private double      Se()
        {
			double	termA	= ( 3.33	* _voltsIn );
			double termB	= 6.84E-07;
			double	returnValue =  (  termA  /  termB  );
			
			return returnValue;
        }

	    #endregion Transfer Power State Methods

		#region Compensation Circuit Calculations

		#region Compensation Calculations

		#region Type II Compensator

		protected override double	CalcValueForC6Type2CompBasedOnR1()
		{
			var returnValue = _C6;

			return returnValue;
		}
		protected override void		CalcValueForC7Type2Comp()
		{
			//currently not used in this version of the article
		}
		protected override void CalcValueForR3Type2()
		{			
			//currently not used in this version of the article
		}
		/// <summary>
		/// Angpt is evaluated at s = 2π·freq·(-j). The result is scaled by -180/π, giving degrees
		/// with the sign flipped, and positive angles are then shifted down by 360. Example: -2 rad
		/// becomes 114.6 and then -245.4 degrees, while 1 rad becomes -57.3 and stays. On any
		/// exception, Phase is 0 and the result reports failure.
		/// </summary>
		protected override OperationResult CalcPhasePowerStage( double freq, out double Phase )
		{
			double	PowerStagePhase;
			var		CmplxPhaseTrack			= new Complex( 0, -1 );

			try
			{
				PowerStagePhase	= this.Angpt( Constants.TwoPi * freq * CmplxPhaseTrack );
				PowerStagePhase	*= -180 / Math.PI;
			}
			catch ( Exception )
			{
				Phase = 0;
				return new OperationResult( false, "Failed attempting to calculate Phase of Power Stage" );
			}

			if ( PowerStagePhase > 0 )
			{
				Phase = PowerStagePhase - 360;
			}
			else
			{
				Phase = PowerStagePhase;
			}

			return new OperationResult( true, "" );
		}

		#endregion Type II Compensator

		#endregion Compensation Calculations

		#endregion Compensation Circuit Calculations

		#endregion Private Methods
	}
}
