/*
 * Computes input-side and gain values of a two-port given as complex Y-parameters, placed between
 * a generator conductance GG and a load conductance GL. It also formats complex results as display
 * strings. All state lives in static fields, so callers store the parameter parts with
 * setYParameter and assign GG, GL and Pmax before calling any getter. Nothing is cached: each
 * getter rebuilds its result from those fields, so getRloss or getVp re-run the admittance and
 * gain formulas on every call.
 */
using System.Windows.Forms;
using System;

namespace WindowsFormsApplication1
{
    // Berechnung von Eingangsimpedanz, Rückflußdämpfung und Verstärkung
    // für eine Zweitorschaltung mit Y-Parametern
    public static class CBP
    {
        // GG: Generatorleitwert, GL: Lastleitwert
        public static double GG, GL;
        // Pmax:max. Leistung des Generators
        public static double Pmax;

        // Y-Parameter (Real- und Imaginärteile)
        private static double g11, b11, g12, b12, g21, b21, g22, b22;

        // setzt die Y-Parameter
        public static void setYParameter(double _g11, double _b11, double _g12, double _b12, double _g21, double _b21, double _g22, double _b22)
        {
            g11 = _g11;
            b11 = _b11;
            g12 = _g12;
            b12 = _b12;
            g21 = _g21;
            b21 = _b21;
            g22 = _g22;
            b22 = _b22;
        }

        // berechnet den Realteil des Eingangsleitwertes
        private static double getGE()
        {
            // Input admittance is Y11 - Y12·Y21/(Y22 + GL). Here g1 + j b1 is Y12·Y21 and g2 + j
            // b2 is Y22 + GL. The quotient is multiplied out with the conjugate of the
            // denominator, so g23 is its squared magnitude.
            double g1 = g12 * g21 - b12 * b21;
            double b1 = g12 * b21 + g21 * b12;
            double g2 = g22 + GL;
            double b2 = b22;
            double g23 = g2 * g2 + b2 * b2;
            return g11 - (g1 * g2 + b1 * b2) / g23;

        }

        // berechnet den Imaginärteil des Eingangsleitwertes
        private static double getBE()
        {
            double g1 = g12 * g21 - b12 * b21;
            double b1 = g12 * b21 + g21 * b12;
            double g2 = g22 + GL;
            double b2 = b22;
            double g23 = g2 * g2 + b2 * b2;
            return b11 - (b1 * g2 - g1 * b2) / g23;
        }

        // berechnet den Realteil des Eingangswiderstandes
        public static double getRE()
        {
            double g = getGE();
            double b = getBE();
            // Impedance is 1/Y = (g - jb)/(g² + b²), scaled by 1000; magnitudes under 0.001 are
            // set to zero.
            double r = 1000 * g / (g * g + b * b);
            if (Math.Abs(r) < 0.001) r = 0;
            return r;
        }

        // berechnet den Imaginärteil des Eingangswiderstandes
        public static double getXE()
        {
            double g = getGE();
            double b = getBE();
            double x = -1000 * b / (g * g + b * b);
            if (Math.Abs(x) < 0.001) x = 0;
            return x;
        }

        // berechnet den Realteil der Rückflußdämpfung RFE
        public static double getRFEre()
        {
            double gx = getGE() - GG;
            double gy = getGE() + GG;
            double bx = getBE();
            // Reflection (GG - Y)/(GG + Y) is written as -(gx + j bx)/(gy + j bx) and expanded
            // with the conjugate of gy + j bx; a matched input, Y = GG, gives 0.
            double re = -(gx * gy + bx * bx) / (gy * gy + bx * bx);
            return re;
        }

        // berechnet den Imaginärteil der Rückflußdämpfung RFE
        public static double getRFEim()
        {
            double gx = getGE() - GG;
            double gy = getGE() + GG;
            double bx = getBE();
            // The imaginary part reduces to -2·GG·bx over the same denominator, so a real input
            // admittance gives zero.
            double im = -(gy * bx - gx * bx) / (gy * gy + bx * bx);
            return im;
        }

        // berechnet die Rückflußdämpfung RFE
        public static double getRFE()
        {
            double re = getRFEre();
            double im = getRFEim();
            return Math.Sqrt(re * re + im * im);
        }

        // berechnet das Stehwellenverhältnis SWR
        public static double getSWR()
        {
            double rfe = getRFE();
            // Example: |Γ| = 0.5 gives 1.5/0.5 = 3; a magnitude of 1 divides by zero and yields
            // infinity.
            return (1 + rfe) / (1 - rfe);
        }

        // berechnet die Rückflußdämpfung in dB
        public static double getRloss()
        {
            double res = getRFE();
            // Example: |Γ| = 0.1 gives 20 dB; a perfect match, |Γ| = 0, gives positive infinity.
            res = -20 * Math.Log10(res);
            return res;
        }

        // berechnet den Realteil der Spannungsverstärkung der Verstärkerschaltung
        public static double getVuRe()
        {
            // Voltage gain is GG·Y21 / ((Y11 + GG)(Y22 + GL) - Y12·Y21). up + j dn is the
            // numerator and re + j im the denominator, divided via its conjugate with d2 as
            // squared magnitude; getVuIm repeats this for the imaginary part.
            double up = GG * g21;
            double dn = GG * b21;
            double ygo1 = g11 + GG;
            double ygl2 = g22 + GL;
            double re1 = ygo1 * ygl2 - b11 * b22;
            double re2 = g12 * g21 - b12 * b21;
            double re = re1 - re2;
            double im1 = ygo1 * b22 + ygl2 * b11;
            double im2 = g12 * b21 + g21 * b12;
            double im = im1 - im2;
            double d2 = re * re + im * im;
            return (up * re + dn * im) / d2;
        }

        // berechnet den Imaginärteil der Spannungsverstärkung
        // der Verstärkerschaltung
        public static double getVuIm()
        {
            double up = GG * g21;
            double dn = GG * b21;
            double ygo1 = g11 + GG;
            double ygl2 = g22 + GL;
            double re1 = ygo1 * ygl2 - b11 * b22;
            double re2 = g12 * g21 - b12 * b21;
            double re = re1 - re2;
            double im1 = ygo1 * b22 + ygl2 * b11;
            double im2 = g12 * b21 + g21 * b12;
            double im = im1 - im2;
            double d2 = re * re + im * im;
            return (dn * re - up * im) / d2;
        }

        // berechnet die Spannung UL
        public static double getU()
        {
            double vpp = getVpp();
            // Load voltage follows from P = U²·GL with P = Vpp·Pmax, scaled by 1000 inside the
            // root as in getU0.
            return Math.Sqrt(vpp * Pmax / GL * 1000);
        }

        // berechnet die Leerlaufspannung UQ des Generators
        public static double getU0()
        {
            // Pmax delivered into a matched load GG sees half the open-circuit voltage, hence U0 =
            // 2·sqrt(Pmax/GG).
            return 2 * Math.Sqrt(Pmax / GG * 1000);
        }

        // berechnet die Leistungsverstärkung Vp (dB)  der Verstärkerschaltung
        public static double getVp()
        {
            double vr = getVuRe();
            double vi = getVuIm();
            // Power gain is |Vu|²·4·GL/GG in dB; e.g. |Vu|² = 1 and GL = GG give 4, about 6.02 dB.
            double vp = (vr * vr + vi * vi) * 4 * GL / GG;
            vp = 10 * Math.Log10(vp);
            // Clamping to ±120 dB also replaces the negative infinity Log10 returns for zero gain.
            if (vp < -120) vp = -120;
            if (vp > 120) vp = 120;
            return vp;
        }

        // berechnet die Leistungsverstärkung Vp (1)  der Verstärkerschaltung
        public static double getVpp()
        {
            double vr = getVuRe();
            double vi = getVuIm();
            double vp = (vr * vr + vi * vi) * 4 * GL / GG;
            return vp;
        }

        // berechnet die verstärkte Ausgangsleistung
        public static double getPout()
        {
            return getVpp() * Pmax;
        }

        // Zeichenkette mit Eingangsreaktanz (Xs) und Serieninduktivität/-kapazität
        public static string getZs(double re, double im, double f)
        {
            string zs;
            // The reactance becomes a series element, Ls = X/ω or Cs = -1/(ω·X)·10⁶. For example,
            // f = 10 with X = 62.83 gives 1 µH, and X = -15.92 gives 1000 pF. For f ≤ 0 only the
            // complex value is written.
            double w = 2 * Math.PI * f;
            zs = re.ToString("0.##");
            if (im >= 0)
            {
                zs = zs + " + j" + im.ToString("0.##") + "\n";
                if (f > 0) zs = zs + "  (Ls = " + (im / w).ToString("0.##") + "µH)";
            }
            else
            {
                zs = zs + " - j" + Math.Abs(im).ToString("0.##") + "\n";
                if (f > 0) zs = zs + "  (Cs = " + (-1 / w / im * 1000000).ToString("0.##") + "pF)";
            }
            return zs;
        }

        // Zeichenkette mit Eingangsreaktanz (Xp) und Parallelinduktivität/-kapazität
        public static string getZp(double re, double im, double f)
        {
            string zp;
            double w = 2 * Math.PI * f;
            // in Parallelelemente umrechnen
            double d = re * re + im * im;
            re = d / re;
            im = -im / d;
            zp = re.ToString("0.##");
            // Negative Bp is inductive, giving Lp = -1/(Bp·ω); otherwise Cp = Bp/ω·10⁶. X = 0
            // makes Bp -0.0, which takes the capacitive branch.
            if (im < 0)
            {
                zp = zp + " | | j" + (-1 / im).ToString("0.##") + "\n";
                if (f > 0) zp = zp + "  (Lp = " + (-1 / im / w).ToString("0.##") + "µH)";
            }
            else
            {
                zp = zp + " | | - j" + Math.Abs(1 / im).ToString("0.##") + "\n";
                if (f > 0) zp = zp + "  (Cp = " + (im / w * 1000000).ToString("0.##") + "pF)";
            }
            return zp;
        }

        // berechnet die Phase einer komplexen Zahl
        public static string getPh(double re, double im)
        {
            // Atan only spans -90 to 90 degrees, so the left half-plane is shifted by ±180; e.g.
            // -1 + j1 gives -45 + 180 = 135 degrees.
            double ph = Math.Atan(im / re) * 180 / Math.PI;
            if (re < 0 & im > 0) ph = ph + 180;
            if (re < 0 & im < 0) ph = ph - 180;
            return ph.ToString("0.###") + " Grad";
        }

        // gibt komplexe Gamma_E aus
        public static string getRF(double re, double im)
        {
            string rf = re.ToString("0.###");
            if (im >= 0) rf = rf + " + j" + im.ToString("0.###");
            else rf = rf + " - j" + Math.Abs(im).ToString("0.###");
            rf = rf + "\n  |RFE| = " + Math.Sqrt(re * re + im * im).ToString("0.###");
            return rf;
        }
    }
}
