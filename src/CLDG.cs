/*
 * Designs and evaluates L-networks with a lossy inductor that match the resistance RG to the
 * impedance RE + jXE, and writes the resulting parts and wires into a CCircuit at fixed grid
 * points. initHG must run first. It stores the circuit, the scaled angular frequency, RG, RE, XE
 * and QL in static fields, and it keeps a Form2 whose ldg bounds calcLDG reads later. calcHG
 * solves the match in closed form. calcLDG searches a grid of L and C values for the smallest
 * reflection computed by getRFE. calcZE works the other way and derives RE and XE from parts
 * already placed.
 */
using System;
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    public static class CLDG
    {
        /// <summary>
        /// Inductor quality factor; xL/QL is the series loss resistance used in every formula
        /// below, so QL of 0 makes those results infinite.
        /// </summary>
        static double QL = 0.0;

        private static Form2 frm2=null;
        /// <summary>
        /// Copied from the form by calcLDG; both capacitor sweeps share the step dC and the span
        /// Cmax.
        /// </summary>
        private static double C1min=0.0, C2min=0.0, dC=0.0, Cmax = 0.0, dL = 0.0, Lmax=0.0;

        /// <summary>
        /// F is 2π·circ.FM/1000. RG, RE and XE are the circuit values divided by 1000, and calcZE
        /// multiplies by 1000 again when it writes RE and XE back.
        /// </summary>
        private static double F, RG, RE, XE;
        private static CCircuit circ;

        public static void initHG(CCircuit cc)
        {
            circ = cc;

            F = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000.0;
            }
            RE = Convert.ToDouble(circ.RE) / 1000.0;
            XE = Convert.ToDouble(circ.XE) / 1000.0;

            // The new form stays referenced after this method because calcLDG reads its ldg
            // bounds.
            if (frm2 != null) frm2.Dispose();
            frm2 = new Form2();
            QL = frm2.ldg.QL;
        }

        /// <summary>
        /// Adds the series inductor at (220,80) with the current QL, plus top-rail wires from x 60
        /// to 180 and from 260 to 480; each path that places a solution calls this before adding
        /// capacitors.
        /// </summary>
        private static void initL(double L)
        {
            CDevice dev = new CDevice();
            dev.X0 = 220; dev.Y0 = 80;
            dev.Typ = "L";
            dev.Dir = "E";
            CParameter par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(L);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);

            CWire wire = new CWire();
            wire.X1 = 60; wire.Y1 = 80;
            wire.X2 = 180; wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 260; wire.Y1 = 80;
            wire.X2 = 480; wire.Y2 = 80;
            circ.Wires.Add(wire);
        }


        /// <summary>
        /// Tries two orientations in turn, each by solving a quadratic for the inductor reactance x
        /// with the +sqrt root. A negative discriminant makes x NaN, both comparisons then fail and
        /// that orientation is skipped; if neither yields LHG &gt;= 0 and CHG &gt; 0, the circuit
        /// is left unchanged.
        /// </summary>
        public static void calcHG()
        {
            // First orientation: capacitor shunted at x 260, on the right of the inductor.
            double QR = RE * (1.0 + 1.0 / QL / QL);
            double p = (RE * RE + XE * XE - 2.0 * RG * RE) / (QR * QL);
            double q = RG * (RG * RE - RE * RE - XE * XE) / QR;
            double x = -p / 2.0 + Math.Sqrt(p * p / 4.0 - q);
            double LHG = x / F;
            double xL = (x * (RE / QL - XE) - RG * RE) / (XE + x); 
            // CHG is positive only when xL is negative, since a capacitor has negative reactance.
            double CHG = -1.0 / xL/F;

            if (LHG >= 0.0 & CHG > 0.0)
            {
                initL(LHG);

                CDevice dev = new CDevice();
                dev.X0 = 260; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(CHG);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                CWire wire = new CWire();
                wire.X1 = 260; wire.Y1 = 80;
                wire.X2 = 260; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 260; wire.Y1 = 140;
                wire.X2 = 260; wire.Y2 = 160;
                circ.Wires.Add(wire);
                return;     // eine Lösung genügt, sonst stünden zwei L und zwei C in der Schaltung
            }
            
            // Second orientation: capacitor shunted at x 180, between the left wire and the
            // inductor; reached only if the first gave no usable values.
            QR = 1.0 + 1.0 / QL / QL;
            p = (2.0 * XE - RG / QL + 2.0 * RE / QL) / QR;
            q = (XE * XE - RG * RE + RE * RE) / QR;
            x = -p / 2.0 + Math.Sqrt(p * p / 4.0 - q);
            LHG = x / F;
            double xC = -RG * (RE + x / QL) / (XE + x); 
            CHG = -1.0 / xC / F;

            if (LHG >= 0.0 & CHG > 0.0)
            {
                initL(LHG);

                CDevice dev = new CDevice();
                dev.X0 = 180; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(CHG);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                CWire wire = new CWire();
                wire.X1 = 180; wire.Y1 = 80;
                wire.X2 = 180; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 180; wire.Y1 = 140;
                wire.X2 = 180; wire.Y2 = 160;
                circ.Wires.Add(wire);
            }
        }

        /// <summary>
        /// The branch on the capacitor's x picks the formula for the 180 or 260 position, and a
        /// capacitor at exactly 220 changes nothing. xL and QL are set when the loop reaches the L
        /// device, so that entry must come before the C entry in Devices, as calcHG adds them. F is
        /// not recomputed here and comes from the last initHG.
        /// </summary>
        public static void calcZE(CCircuit c)
        {
            circ = c;
            double xC=0, xL=0;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000.0;
                if (dev.X0 < 480 & dev.Typ == "L") { xL = F * dev.Parameters[0].PValue; QL = dev.Parameters[1].PValue; }
                if (dev.X0 < 480 & dev.Typ == "C")
                {
                    xC = -1.0 / F / dev.Parameters[0].PValue;
                    if (dev.X0 < 220)
                    {
                        XE = -(RG * (1.0 + xL / xC) + xC * xL / RG) / (RG / xC + xC / RG); circ.XE = (XE * 1000.0).ToString();
                        RE = -(xL / QL + xC * xL / RG + xC * XE / RG); circ.RE = (RE * 1000.0).ToString();
                    }
                    else if (dev.X0 > 220)
                    {
                        RE = (xC * xC * xL / QL - RG * xC * xC) / (2.0 * xL * RG / QL - xL * xL / QL / QL - RG * RG - 2.0 * xC * xL - xC * xC - xL * xL);
                        circ.RE = (RE * 1000.0).ToString();
                        XE = (xL * RE / QL - xL * xC - RG * RE) / (xC + xL);
                        circ.XE = (XE * 1000.0).ToString();
                    }
                }
            }
        }

        


        /// <summary>
        /// Returns |(RG − Z)/(RG + Z)|. Z is built outward from RE + jXE: c2's reactance in
        /// parallel, then the inductor and its loss xL/QL in series, then c1's reactance in
        /// parallel. Each group of four a–d lines forms a complex quotient (a + jb)/(c + jd) with
        /// real part e and imaginary part f. A perfect match gives 0, and a purely reactive Z gives
        /// 1.
        /// </summary>
        private static double getRFE(double l, double c1, double c2)
        {
            double xc1 = -1.0 / c1 / F;
            double xc2 = -1.0 / c2 / F;
            double xL = F * l;
            double a = -xc2 * XE;
            double b = xc2 * RE;
            double c = RE;
            double d = XE + xc2;
            double e = (a * c + b * d) / (c * c + d * d);
            double f = (b * c - a * d) / (c * c + d * d);
            e += xL / QL;
            f += xL;
            a = -f * xc1;
            b = e * xc1;
            c = e;
            d = f + xc1;
            e = (a * c + b * d) / (c * c + d * d);
            f = (b * c - a * d) / (c * c + d * d);
            a = RG - e;
            b = -f;
            c = RG + e;
            d = f;
            e = (a * c + b * d) / (c * c + d * d);
            f = (b * c - a * d) / (c * c + d * d);
            double g = Math.Sqrt(e * e + f * f);
            return g;
        }

        /// <summary>
        /// For each L from 0 to Lmax in steps of dL, sweeps c1 with c2 held at C2min, then c2 with
        /// c1 held at C1min, so only one capacitor ever leaves its minimum. dL and dC must be
        /// positive or the loops never end. With C1min 10, dC 5 and Cmax 200, c1 takes 10, 15, …,
        /// 210.
        /// </summary>
        public static void calcLDG() 
        {
            C1min = frm2.ldg.C1min;   C2min = frm2.ldg.C2min;   dC = frm2.ldg.dC;     Cmax = frm2.ldg.Cmax;    dL = frm2.ldg.dL;     Lmax = frm2.ldg.Lmax;
            // rfeMin starts at 1.0, so only a strictly smaller reflection is recorded; if none is
            // found, lMin, c1min and c2min stay 0.
            double rfe = 1.0, c1 = C1min, c2 = C2min, L = 0.0, rfeMin = 1.0, c1min = 0.0, lMin = 0.0, c2min = 0.0;

            do
            {
                c1 = C1min; c2 = C2min;
                do
                {
                    rfe = getRFE(L, c1, c2); 
                    if (rfe < rfeMin) { rfeMin = rfe; c1min = c1; lMin = L; c2min = c2; }
                    c1 += dC;
                } while (c1 <= Cmax + C1min);
                c1 = C1min; c2 = C2min;
                do
                {
                    rfe = getRFE(L, c1, c2); 
                    if (rfe < rfeMin) { rfeMin = rfe; c1min = c1; lMin = L; c2min = c2; }
                    c2 += dC;
                } while (c2 <= Cmax + C2min);
                L += dL;
            } while (L <= Lmax);
            // The inductor is always placed, even at lMin 0; capacitors are placed only if the
            // best point raised one of them above its minimum.
            initL(lMin);

            // The other capacitor is placed at its minimum, the value it held during the winning
            // sweep.
            if (c1min > C1min)
            {
                CDevice dev = new CDevice();
                dev.X0 = 180; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(c1min);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                CWire wire = new CWire();
                wire.X1 = 180; wire.Y1 = 80;
                wire.X2 = 180; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 180; wire.Y1 = 140;
                wire.X2 = 180; wire.Y2 = 160;
                circ.Wires.Add(wire);

                dev = new CDevice();
                dev.X0 = 260; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(C2min);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                wire = new CWire();
                wire.X1 = 260; wire.Y1 = 80;
                wire.X2 = 260; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 260; wire.Y1 = 140;
                wire.X2 = 260; wire.Y2 = 160;
                circ.Wires.Add(wire);
            }
            else if (c2min > C2min)
            {
                CDevice dev = new CDevice();
                dev.X0 = 260; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(c2min);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                CWire wire = new CWire();
                wire.X1 = 260; wire.Y1 = 80;
                wire.X2 = 260; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 260; wire.Y1 = 140;
                wire.X2 = 260; wire.Y2 = 160;
                circ.Wires.Add(wire);

                dev = new CDevice();
                dev.X0 = 180; dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "S";
                par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(C1min);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                wire = new CWire();
                wire.X1 = 180; wire.Y1 = 80;
                wire.X2 = 180; wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 180; wire.Y1 = 140;
                wire.X2 = 180; wire.Y2 = 160;
                circ.Wires.Add(wire);
            }
        }
    }
}
