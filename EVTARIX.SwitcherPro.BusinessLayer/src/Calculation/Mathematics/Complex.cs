using System;

namespace EVTARIX.SwitcherPro.BusinessLayer.Calculation.Mathematics
{
    /// <summary>
    /// Complex number used by the loop-response calculators (s = j*2*pi*f and the transfer
    /// functions built from it).
    /// </summary>
    [Serializable]
    public class Complex
    {
        public double real;
        public double imag;

        public Complex()
        {
        }

        public Complex(double real, double imag)
        {
            this.real = real;
            this.imag = imag;
        }

        /// <summary>Magnitude |z|.</summary>
        public double mag
        {
            get { return Math.Sqrt(real * real + imag * imag); }
        }

        /// <summary>Argument in degrees, -180 to 180.</summary>
        public double phase
        {
            get { return Math.Atan2(imag, real) * 180.0 / Math.PI; }
        }

        /// <summary>Quadrant 1 to 4 of the complex plane (the positive axes count to quadrants 1 and 2).</summary>
        public int quadrant
        {
            get
            {
                if (imag >= 0)
                    return real >= 0 ? 1 : 2;
                return real < 0 ? 3 : 4;
            }
        }

        /// <summary>
        /// Argument of the number, counter-clockwise from the positive real axis: 0 to 2*pi, or
        /// -pi to pi when signed; in degrees when inDegrees.
        /// </summary>
        public double Angle(bool inDegrees = false, bool signed = false)
        {
            double a = Math.Atan2(imag, real);
            if (!signed && a < 0)
                a += 2 * Math.PI;
            return inDegrees ? a * 180.0 / Math.PI : a;
        }

        public static double Abs(Complex z)
        {
            return z.mag;
        }

        public static Complex Exp(Complex z)
        {
            double e = Math.Exp(z.real);
            return new Complex(e * Math.Cos(z.imag), e * Math.Sin(z.imag));
        }

        /// <summary>Principal natural logarithm.</summary>
        public static Complex Log(Complex z)
        {
            return new Complex(Math.Log(z.mag), Math.Atan2(z.imag, z.real));
        }

        public static Complex Pow(Complex z, double n)
        {
            if (z.real == 0 && z.imag == 0)
                return new Complex(n == 0 ? 1 : 0, 0);
            double m = Math.Pow(z.mag, n), a = Math.Atan2(z.imag, z.real) * n;
            return new Complex(m * Math.Cos(a), m * Math.Sin(a));
        }

        public static Complex Pow(double x, Complex w)
        {
            return Exp(w * Math.Log(x));
        }

        public static implicit operator Complex(double x)
        {
            return new Complex(x, 0);
        }

        public static Complex operator -(Complex a)
        {
            return new Complex(-a.real, -a.imag);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.real + b.real, a.imag + b.imag);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.real - b.real, a.imag - b.imag);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.real * b.real - a.imag * b.imag, a.real * b.imag + a.imag * b.real);
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.real * b.real + b.imag * b.imag;
            return new Complex((a.real * b.real + a.imag * b.imag) / d, (a.imag * b.real - a.real * b.imag) / d);
        }
    }
}
