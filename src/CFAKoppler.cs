/*
 * Builds a balanced pi matching network on a given CCircuit: split series inductors, shunt
 * capacitors and a balun line. It then searches for the inductance and capacitor values that give
 * the smallest reflection magnitude at the generator. initFA must run first, because it stores the
 * circuit, scales frequency, generator and load values, reads sweep limits from a new Form2, gets
 * the balun's two-port terms through calcBalun and draws the base network with drawFA. calibrateFA
 * then sweeps one series inductance and three capacitor cases through getRFE, which chains complex
 * arithmetic through the shared re/im pair and ends in addBalun. The best setting is written back
 * into the circuit as an added capacitor, rewritten fixed capacitors and new values for the
 * adjustable inductor halves.
 */
using System;

namespace WindowsFormsApplication1
{
    public static class CFAKoppler
    {
        /// <summary>
        /// F is 2π times circ.FM divided by 1000, so it sits on the same 1/1000 scale as RG, RE and
        /// XE; getRFE multiplies it by inductances and divides by capacitances to get reactances.
        /// </summary>
        static double F = 0, RG = 0, RE = 0, XE = 0;

        /// <summary>
        /// Circuit set by initFA and changed in place by drawFA and calibrateFA; every other method
        /// dereferences it without a null check.
        /// </summary>
        static CCircuit circ = null;

        /// <summary>
        /// Output pair of mult and div: each call overwrites both, so a caller that still needs an
        /// earlier result must copy it into locals first, as addBalun does with g, b, re1 and im1.
        /// </summary>
        static double re = 0, im = 0;

        /// <summary>
        /// Source of the sweep and balun settings through its fa member; initFA disposes any
        /// earlier instance before creating a new one.
        /// </summary>
        static Form2 frm2 = null;

        /// <summary>
        /// dL, Lmax, La and Lz are stored at twice the form value because the network is balanced:
        /// drawFA draws each as two halves, one in the upper and one in the lower branch. C10 to
        /// C21 are start capacitances of the three sweep cases, dC is the capacitor step and Cmax
        /// the sweep width above each start.
        /// </summary>
        static double dL = 0, Lmax = 0, QL = 0, dC = 0, Cmax = 0, La = 0, Lz = 0,
                      C10 = 0, C11 = 0, C12 = 0, C20 = 0, C21 = 0;

        /// <summary>
        /// Balun line values, passed unchanged to the helper circuit in calcBalun and to the drawn
        /// BK device.
        /// </summary>
        static double Zb = 0, lb = 0, VFb = 0, dbb = 0;
        static Boolean mitB = false;

        // Balunübertragungsfunktion
        static double g11 = 0, b11 = 0, g12 = 0, b12 = 0;

        /// <summary>
        /// Order matters: F and RG must be set before calcBalun builds its helper circuit from
        /// them, and drawFA needs the inductor and capacitor values read from the form. RG is never
        /// reset, so if the circuit has no device of type RG it keeps the value of an earlier call,
        /// or 0 on the first.
        /// </summary>
        public static void initFA(CCircuit cc)
        {
            circ = cc;
            // Example: circ.FM of 7000 gives F = 7 · 2π ≈ 43.98.
            F = Convert.ToDouble(circ.FM) / 1000 * 2 * Math.PI;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                // Only the first parameter is read; with several RG devices the last one in the
                // list wins.
                if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000;
            }

            RE = Convert.ToDouble(circ.RE) / 1000;
            XE = Convert.ToDouble(circ.XE) / 1000;

            if (frm2 != null) frm2.Dispose();
            frm2 = new Form2();
            // Doubled so that the two drawn halves of Lmax/2 each equal the form value while the
            // sweep works with the full total.
            dL = 2 * frm2.fa.dL;
            Lmax = 2 * frm2.fa.Lmax;
            QL = frm2.fa.QL;
            dC = frm2.fa.dC;
            Cmax = frm2.fa.Cmax;
            La = 2 * frm2.fa.La;
            Lz = 2 * frm2.fa.Lz;
            C10 = frm2.fa.C10;
            C11 = frm2.fa.C11;
            C12 = frm2.fa.C12;
            C20 = frm2.fa.C20;
            C21 = frm2.fa.C21;

            Zb = frm2.fa.Zb;
            lb = frm2.fa.lb;
            VFb = frm2.fa.VFb;
            dbb = frm2.fa.dbb;
            mitB = frm2.fa.mitBalun;
            // Without a balun, length and loss become zero for both calcBalun and the drawn BK
            // device, while Zb and VFb are kept.
            if (!mitB)
            {
                lb = 0;
                dbb = 0;
            }
            calcBalun();

            drawFA();
        }

        // komplexe Mathematik
        static void mult(double a, double b, double c, double d)
        {
            // Complex product (a+jb)(c+jd); example (1+2j)(3+4j) gives re = 3 − 8 = −5, im = 4 + 6
            // = 10.
            re = a * c - b * d;
            im = a * d + b * c;
        }

        static void div(double a, double b, double c, double d)
        {
            // Division by multiplying with the conjugate of c+jd; c = d = 0 makes x zero and the
            // results infinite or NaN. Example (1+0j)/(0+2j): x = 4, re = 0, im = −0.5.
            double x = c * c + d * d;
            re = (a * c + b * d) / x;
            im = (b * c - a * d) / x;
        }

        /// <summary>
        /// Takes the impedance r+jx on the network side of the balun and returns |(Yin − 1/RG)/(Yin
        /// + 1/RG)|, the reflection magnitude against RG. Yin = y11 − y12²/(y11 + YL) uses g11+jb11
        /// for both the input and the output self term.
        /// </summary>
        static double addBalun(double r, double x)
        {
            // Balun dazurechnen
            div(1, 0, r, x);
            
            // re, im now hold the load admittance 1/(r+jx); adding the self term gives the
            // denominator g+jb.
            double g = g11 + re;
            double b = b11 + im;
            // Squaring −(g12+jb12) cancels the sign, so this yields y12², which the next div
            // divides by g+jb.
            mult(-1 * g12, -1 * b12, -1 * g12, -1 * b12);
            div(re, im, g, b);
            
            double re1 = g11 - re;
            double im1 = b11 - im;

            // 1/RG is real, so only the real parts differ; example Yin = 0.02+0j with 1/RG = 0.02
            // gives 0, a perfect match.
            div(re1 - 1 / RG, im1, re1 + 1 / RG, im1);
            return Math.Sqrt(re * re + im * im);
        }


        /// <summary>
        /// Works from the load outward: the load RE+jXE with series Lz, then shunt c2, series l,
        /// shunt c1, and finally the balun. Each inductor carries a loss resistance of its
        /// reactance divided by QL, so QL must be nonzero.
        /// </summary>
        static double getRFE(double l, double c1, double c2)
        {
            // Capacitive reactances are negative; c1 or c2 of zero gives infinity.
            double x1 = -1 / c1 / F;
            double x2 = -1 / c2 / F;
            double xl = F * l;
            double we = XE + F * Lz;
            double ze = RE + F * Lz / QL;
            // Parallel of jx2 with ze+jwe: jx2(ze+jwe)/(ze+j(x2+we)), written out in real parts.
            div(-1 * x2 * we, x2 * ze, ze, x2+we);
            re = re + xl / QL;
            im = im + xl;
            // Parallel of jx1 with the series branch now in re+j·im, then referred through the
            // balun.
            div(-1 * im * x1, re * x1, re, im + x1);
            return addBalun(re, im);
        }

        /// <summary>
        /// Needs initFA first, for F, circ and the capacitors at x 200 and 400 and inductors at x
        /// 340 that drawFA adds. The loops end only if dC and dL are positive. Each call appends
        /// another capacitor and two wires.
        /// </summary>
        public static void calibrateFA()
        {
            // Minimums start at 1, so a case records only a result below 1; otherwise its stored l
            // and C stay at La and 0.
            double min1 = 1, min2 = 1, min3 = 1, rfe = 1;
            double l1 = La, l2 = 0, l3 = La, l4 = 0, l5 = La, l6 = 0;
            double l, c1, c2;

            l = La;
            // do-while runs at least once; l grows by repeated addition, so rounding can push the
            // last step just over the limit and skip it. Example La = 2, dL = 1, Lmax = 3 sweeps l
            // = 2, 3, 4, 5.
            do
            {
                // Case 1: c2 fixed at C20, c1 swept from C10 to C10 + Cmax.
                c1 = C10;
                c2 = C20;
                do
                {
                    rfe = getRFE(l, c1, c2);
                    if (rfe < min1)
                    {
                        min1 = rfe;
                        l1 = l;
                        l2 = c1;
                    }
                    c1 = c1 + dC;
                }
                while (c1 <= Cmax + C10);

                // Case 2: c1 fixed at C11, c2 swept from C21 to C21 + Cmax.
                c1 = C11;
                c2 = C21;
                do
                {
                    rfe = getRFE(l, c1, c2);
                    if (rfe < min2)
                    {
                        min2 = rfe;
                        l3 = l;
                        l4 = c2;
                    }
                    c2 = c2 + dC;
                }
                while (c2 <= Cmax + C21);

                // Case 3: same sweep as case 2 with c1 fixed at C12.
                c1 = C12;
                c2 = C21;
                do
                {
                    rfe = getRFE(l, c1, c2);
                    if (rfe < min3)
                    {
                        min3 = rfe;
                        l5 = l;
                        l6 = c2;
                    }
                    c2 = c2 + dC;
                }
                while (c2 <= Cmax + C21);

                l = l + dL;
            }
            while (l <= Lmax + La);

            // Receives the total series inductance of the winning case.
            double Lrs = 0;

            // Wenn min1 minimal ist ...
            if (min1 <= min2 & min1 <= min3)
            {
                // Case 1 wins, ties included: the new capacitor at x 240 holds only the amount
                // above C10 and sits in parallel with the fixed C10 at x 200 via the rails at y 80
                // and 160. Example C10 = 10, best c1 = 25 gives 15.
                CDevice dev = new CDevice();
                dev.X0 = 240;
                dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "N";
                dev.SF = -1;
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                par.PValue = Convert.ToSingle(l2 - C10);
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                CWire wire = new CWire();
                wire.X1 = 240;
                wire.Y1 = 80;
                wire.X2 = 240;
                wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 240;
                wire.Y1 = 140;
                wire.X2 = 240;
                wire.Y2 = 160;
                circ.Wires.Add(wire);
                Lrs = l1;
            }
            else
            {
                // Case 2 or 3 wins, with ties going to case 2: the new capacitor at x 360 lies on
                // the c2 side, parallel to the one at x 400, and holds the amount above C21.
                CDevice dev = new CDevice();
                dev.X0 = 360;
                dev.Y0 = 120;
                dev.Typ = "C";
                dev.Dir = "N";
                dev.SF = -1;
                CParameter par = new CParameter();
                par.PName = "C(pF)";
                if (min2 <= min3)
                {
                    par.PValue = Convert.ToSingle(l4 - C21);
                    Lrs = l3;
                }
                else
                {
                    par.PValue = Convert.ToSingle(l6 - C21);
                    Lrs = l5;
                }
                dev.Parameters.Add(par);
                circ.Devices.Add(dev);

                // Fixed capacitors are found by position only: x 200 gets the winning case's c1
                // and x 400 gets C21, replacing the C10 and C20 set by drawFA.
                for (int i = 0; i < circ.Devices.Count; i++)
                {
                    CDevice dev1 = circ.Devices[i];
                    if (dev1.X0 == 200)
                    {
                        if (min2 <= min3)
                        {
                            dev1.Parameters[0].PValue = Convert.ToSingle(C11);
                        }
                        else
                        {
                            dev1.Parameters[0].PValue = Convert.ToSingle(C12);
                        }
                    }
                    if (dev1.X0 == 400) dev1.Parameters[0].PValue = Convert.ToSingle(C21);
                }

                CWire wire = new CWire();
                wire.X1 = 360;
                wire.Y1 = 80;
                wire.X2 = 360;
                wire.Y2 = 100;
                circ.Wires.Add(wire);

                wire = new CWire();
                wire.X1 = 360;
                wire.Y1 = 140;
                wire.X2 = 360;
                wire.Y2 = 160;
                circ.Wires.Add(wire);
            }

            // Removes the fixed La and splits the rest over the two branches; example l = 6, La =
            // 2 gives 2 per half.
            Lrs = (Lrs - La) / 2;
            if (Lrs == 0) Lrs = 1E-9;      // zur Vermeidung eines Divide by Zero

            // Both the upper and lower inductors at x 340 get the value, replacing the Lmax/2 that
            // drawFA drew.
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev1 = circ.Devices[i];
                if (dev1.X0 == 340) dev1.Parameters[0].PValue = Convert.ToSingle(Lrs);
            }
        }

        static void drawFA()
        {
            // RemoveAt shifts later wires down, so i advances only when nothing was removed.
            int i = 0;
            while (i < circ.Wires.Count)
            {
                CWire wire1 = circ.Wires[i];
                if (wire1.X1 == 60 & wire1.X2 == 480) circ.Wires.RemoveAt(i);
                else i = i + 1;
            }

            // Three inductors per branch at y 60 and y 180: fixed La/2 at x 260, adjustable at x
            // 340 starting at Lmax/2, and Lz/2 at x 440, all with the same QL.
            CDevice dev = new CDevice();
            dev.X0 = 260;
            dev.Y0 = 60;
            dev.Typ = "L";
            dev.Dir = "E";
            CParameter par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(La / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 340;
            dev.Y0 = 60;
            dev.Typ = "L";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(Lmax / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 440;
            dev.Y0 = 80;
            dev.Typ = "L";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(Lz / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 260;
            dev.Y0 = 180;
            dev.Typ = "L";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(La / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 340;
            dev.Y0 = 180;
            dev.Typ = "L";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(Lmax / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 440;
            dev.Y0 = 160;
            dev.Typ = "L";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(Lz / 2);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            // Shunt capacitors at x 200 (input side, C10) and x 400 (load side, C20); calibrateFA
            // finds them by these X0 values.
            dev = new CDevice();
            dev.X0 = 200;
            dev.Y0 = 120;
            dev.Typ = "C";
            dev.Dir = "N";
            dev.SF = -1;
            par = new CParameter();
            par.PName = "C(pF)";
            par.PValue = Convert.ToSingle(C10);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 400;
            dev.Y0 = 120;
            dev.Typ = "C";
            dev.Dir = "N";
            dev.SF = -1;
            par = new CParameter();
            par.PName = "C(pF)";
            par.PValue = Convert.ToSingle(C20);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            // Wires join the capacitors and inductor ends to the horizontal rails at y 80 and y
            // 160.
            CWire wire = new CWire();
            wire.X1 = 60;
            wire.Y1 = 80;
            wire.X2 = 80;
            wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 60;
            wire.Y1 = 160;
            wire.X2 = 100;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 200;
            wire.Y1 = 80;
            wire.X2 = 240;
            wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 200;
            wire.Y1 = 80;
            wire.X2 = 200;
            wire.Y2 = 100;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 200;
            wire.Y1 = 140;
            wire.X2 = 200;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 220;
            wire.Y1 = 60;
            wire.X2 = 220;
            wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 220;
            wire.Y1 = 180;
            wire.X2 = 220;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 60;
            wire.Y1 = 160;
            wire.X2 = 100;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 180;
            wire.Y1 = 160;
            wire.X2 = 240;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 380;
            wire.Y1 = 60;
            wire.X2 = 380;
            wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 380;
            wire.Y1 = 160;
            wire.X2 = 380;
            wire.Y2 = 180;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 360;
            wire.Y1 = 80;
            wire.X2 = 400;
            wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 360;
            wire.Y1 = 160;
            wire.X2 = 400;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 400;
            wire.Y1 = 80;
            wire.X2 = 400;
            wire.Y2 = 100;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 400;
            wire.Y1 = 140;
            wire.X2 = 400;
            wire.Y2 = 160;
            circ.Wires.Add(wire);

            // Balun device drawn with the form values; when mitB is false it shows zero length and
            // loss.
            dev = new CDevice();
            dev.X0 = 140;
            dev.Y0 = 60;
            dev.Typ = "BK";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "Zw(Ohm)";
            par.PValue = Convert.ToSingle(Zb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "l(m)";
            par.PValue = Convert.ToSingle(lb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "VF";
            par.PValue = Convert.ToSingle(VFb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "a(dB/100m)";
            par.PValue = Convert.ToSingle(dbb);
            dev.Parameters.Add(par);

            circ.Devices.Add(dev);

            // Vertical and short wires at x 80 to 100 and x 180 to 200 connect the balun ends at y
            // 40 to the rest of the drawing.
            wire = new CWire();
            wire.X1 = 100;
            wire.Y1 = 160;
            wire.X2 = 100;
            wire.Y2 = 40;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 80;
            wire.Y1 = 40;
            wire.X2 = 100;
            wire.Y2 = 40;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 180;
            wire.Y1 = 40;
            wire.X2 = 200;
            wire.Y2 = 40;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 180;
            wire.Y1 = 160;
            wire.X2 = 180;
            wire.Y2 = 40;
            circ.Wires.Add(wire);
        }

        // Balun
        static void calcBalun()
        {
            // Standalone helper circuit: BK line on nodes 3,1 and 4,2, the RG source on 3,1 with 0
            // W output, and a 50 Ω RL on 4,2. The values read from CKLM after the run become the
            // two-port terms that addBalun uses.
            CCircuit cc = new CCircuit();

            CDevice dev = new CDevice();
            dev.Typ = "BK";
            dev.J = 3;
            dev.K = 1;
            dev.L = 4;
            dev.M = 2;
            CParameter par = new CParameter();
            par.PName = "Zb";
            par.PValue = Convert.ToSingle(Zb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "lb";
            par.PValue = Convert.ToSingle(lb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "VFb";
            par.PValue = Convert.ToSingle(VFb);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "dbb";
            par.PValue = Convert.ToSingle(dbb);
            dev.Parameters.Add(par);
            cc.Devices.Add(dev);

            dev = new CDevice();
            dev.Typ = "RG";
            dev.J = 3;
            dev.K = 1;
            par = new CParameter();
            par.PName = "RG(Ohm)";
            par.PValue = Convert.ToSingle(RG);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "Pout(Watt)";
            par.PValue = 0;
            dev.Parameters.Add(par);
            cc.Devices.Add(dev);

            dev = new CDevice();
            dev.Typ = "RL";
            dev.J = 4;
            dev.K = 2;
            par = new CParameter();
            par.PName = "RL(Ohm)";
            par.PValue = 50;
            dev.Parameters.Add(par);
            cc.Devices.Add(dev);

            // Dividing by 2π undoes the factor from initFA, so CKLM gets circ.FM / 1000.
            CKLM.Start(F / 2 / Math.PI, cc, 4);
            g11 = CKLM.getG11();
            b11 = CKLM.getB11();
            g12 = CKLM.getG12();
            b12 = CKLM.getB12();
        }
    }
}
