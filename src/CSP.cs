/*
 * Converts a two-port's Y-parameters into S-parameters and formats each as a complex-number
 * string. setYPrm normalizes the admittances by Z0 and caches the shared denominator D =
 * (1+y11)(1+y22) - y12·y21. Each getter builds its own numerator and divides it by that cached D.
 * All state is static, so setYPrm must run before any getter. The getters only overwrite Re/Im, so
 * they can then run in any order.
 */
using System;

namespace WindowsFormsApplication1
{
    public static class CSP
    {
        private static double Z0, g11, b11, g12, b12, g21, b21, g22, b22, ReD, ImD, Re, Im, Cre, Cim;
        /// <summary>
        /// Writes the complex product (1+a)(1+b) into Re/Im, where a = re11+j·im11 and b =
        /// re22+j·im22.
        /// </summary>
        private static void mainOp(double re11, double im11, double re22, double im22)
        {
            Re = 1 + re11 + re22 + re11 * re22 - im11 * im22;
            Im = im11 + im22 + re11 * im22 + re22 * im11;
        }
        /// <summary>
        /// Divides re+j·im by the cached D by multiplying by D's conjugate and dividing by |D|²,
        /// leaving the result in Re/Im.
        /// </summary>
        private static void divPrm(double re, double im)
        {
            double mod = ReD * ReD + ImD * ImD;
            Re = (re * ReD + im * ImD) / mod;
            Im = (im * ReD - re * ImD) / mod;
        }
        public static void setYPrm(double _z0, double _g11, double _b11, double _g12, double _b12, double _g21, double _b21, double _g22, double _b22)
        {
            Z0 = _z0;   // опоротний опір на вході пристрою
            g11 = _g11; b11 = _b11; g12 = _g12; b12 = _b12; g21 = _g21;  // Ү-параметри
            b21 = _b21; g22 = _g22; b22 = _b22;
            mainOp(g11 * Z0, b11 * Z0, g22 * Z0, b22 * Z0);
            // Cre/Cim hold Z0²·y12·y21, which is subtracted here to form D and added back in the
            // S11 and S22 numerators.
            Cre = (g12 * g21 - b12 * b21) * Z0 * Z0;
            Cim = (g12 * b21 + g21 * b12) * Z0 * Z0;
            ReD = Re - Cre;
            ImD = Im - Cim;
        }
        public static string getS11()
        {
            // Example: Z0=50, g11=0.02 and all else zero gives D=(1+1)(1+0)=2 and numerator
            // (1-1)(1+0)=0, so S11=0.
            mainOp(-Z0 * g11, -Z0 * b11, Z0 * g22, Z0 * b22);
            Re = Re + Cre;
            Im = Im + Cim;
            divPrm(Re, Im);
            return "s11 = " + Re.ToString("0.###")  + formatIm(Im);
        }
        public static string getS12()
        {
            // S12 = -2·Z0·y12 / D, computed directly by divPrm.
            divPrm(-2 * Z0 * g12, -2 * Z0 * b12);           // повертає комплексний СП
            return "s12 = " + Re.ToString("0.###") + formatIm(Im);
        }
        public static string getS21()
        {
            divPrm(-2 * Z0 * g21, -2 * Z0 * b21);           // повертає комплексний СП
            return "s21 = " + Re.ToString("0.###") + formatIm(Im);
        }
        public static string getS22()
        {
            mainOp(Z0 * g11, Z0 * b11, -Z0 * g22, -Z0 * b22);
            Re = Re + Cre;
            Im = Im + Cim;
            divPrm(Re, Im);
            return "s22 = " + Re.ToString("0.###") + formatIm(Im);
        }
        /// <summary>
        /// Keeps the sign outside the imaginary unit, so -0.5 becomes " - j0.5".
        /// </summary>
        private static string formatIm(double im)
        {
            string st = "";
            if (im >= 0) st = " + j" + im.ToString("0.###");
            else st = " - j" + Math.Abs(im).ToString("0.###");
            return st;
        }
    }
}
