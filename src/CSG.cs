/*
 * Searches for a coil and two capacitor values that give the smallest reflection between the
 * generator resistance RG and the network ending in RE + jXE at one frequency, then adds them to
 * the circuit as devices and wires. initSG must run first: it stores the circuit, scales frequency
 * and impedances, and copies the search ranges from a new Form2. calibrateSG then scans all
 * combinations through getRFE.
 */
using System.Windows.Forms;
using System;

namespace WindowsFormsApplication1
{
    public static class CSG
    {
        // Kenngrößen der Schaltung
        private static double F;		// Kreisfrequenz
        private static double RG;		// Generatorwiderstand
        private static double RE, XE;	// E-seitige Impedanz

        // Einstellbereiche der Abstimmelemente
        private static Form2 frm2 = null;
        private static double C1min = 0, dC1 = 0, C1max = 0, dL = 0, Lmax = 0, QL = 0, C2min = 0, dC2 = 0, C2max = 0;

        private static CCircuit circ;


        public static void initSG(CCircuit cc)
        {
            circ = cc;
            // FM is divided by 1000 and multiplied by 2π; RG, RE and XE are also divided by 1000,
            // into kOhm.
            F = Convert.ToDouble(circ.FM) / 1000 * 2 * Math.PI;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice d = circ.Devices[i];
                // If there are several RG devices, the last one wins. If there are none, RG keeps
                // its earlier value, which is 0 at first.
                if (d.Typ == "RG") RG = d.Parameters[0].PValue / 1000; // in kOhm
            }
            RE = Convert.ToDouble(circ.RE) / 1000;
            XE = Convert.ToDouble(circ.XE) / 1000;

            // The previous Form2 is disposed before a new one supplies the ranges.
            if (frm2 != null) frm2.Dispose();
            frm2 = new Form2();
            C1min = frm2.sg.C1min;
            dC1 = frm2.sg.dC1;
            C1max = frm2.sg.C1max;
            dL = frm2.sg.dL;
            Lmax = frm2.sg.Lmax;
            QL = frm2.sg.QL;
            C2min = frm2.sg.C2min;
            dC2 = frm2.sg.dC2;
            C2max = frm2.sg.C2max;
        }

        // berechnet Rückflußdämpfung |RFE| der Ausgangsschaltung
        private static double getRFE(double l, double c1, double c2)
        {
            // Complex values are kept as real/imaginary pairs (e, f). Each division uses (e1 + j
            // f1)/(e2 + j f2) = ((e1 e2 + f1 f2) + j (f1 e2 - e1 f2))/(e2² + f2²). The first step
            // puts C2's reactance b2 in parallel with the load: j b2 Z/(Z + j b2).
            double xc1 = -1 / c1 / F;
            double b2 = -1 / c2 / F;
            double xl = F * l;
            double e1 = -b2 * XE;
            double f1 = b2 * RE;
            double e2 = RE;
            double f2 = XE + b2;
            double e = (e1 * e2 + f1 * f2) / (e2 * e2 + f2 * f2);
            double f = (f1 * e2 - e1 * f2) / (e2 * e2 + f2 * f2);
            // The coil adds in series as reactance xl plus a loss resistance xl/QL. QL = 0 makes
            // this term infinite or NaN, and a NaN result never passes the r < rmin test.
            e += xl / QL;
            f += xl;
            // C1's reactance xc1 is then put in parallel with that branch, by the same formula.
            e1 = -f * xc1;
            f1 = e * xc1;
            e2 = e;
            f2 = f + xc1;
            e = (e1 * e2 + f1 * f2) / (e2 * e2 + f2 * f2);
            f = (f1 * e2 - e1 * f2) / (e2 * e2 + f2 * f2);
            // Finally comes the reflection factor (RG - Z)/(RG + Z); its magnitude is returned,
            // and it is 0 when Z equals RG.
            e1 = RG - e;
            f1 = -f;
            e2 = RG + e;
            f2 = f;
            e = (e1 * e2 + f1 * f2) / (e2 * e2 + f2 * f2);
            f = (f1 * e2 - e1 * f2) / (e2 * e2 + f2 * f2);
            double r = Math.Sqrt(e * e + f * f);
            return r;
        }

        // sucht die Induktivität und zwei Kapazitäten,
        // die zur kleinsten Rückflußdämpfung |RFE| der Ausgangsschaltung führen
        public static void calibrateSG()
        {
            double c1, c2, l = 0;
            double rmin = 1, lmin = 0, c1n = 0, c2n = 0;
            // Each do-while runs its body once before testing, and dL, dC1 and dC2 must be
            // positive or a loop never ends. rmin starts at 1, so a combination is kept only if
            // its result is below 1; if none is, the stored values stay 0. On equal results the
            // first combination found is kept.
            do
            {
                c1 = C1min;
                do
                {
                    c2 = C2min;
                    do
                    {
                        double r = getRFE(l, c1, c2);
                        if (r < rmin)
                        {
                            rmin = r;
                            c1n = c1;
                            lmin = l;
                            c2n = c2;
                        }
                        c2 = c2 + dC2;
                    } while (c2 <= C2max + C2min);
                    c1 = c1 + dC1;
                } while (c1 <= C1max + C1min);
                l = l + dL;
            } while (l <= Lmax);

            // berechnetes Ergebnis als Bauelement darstellen
            CDevice d = new CDevice();
            d.X0 = 200;
            d.Y0 = 80;
            d.Typ = "L";
            d.Dir = "E";
            CParameter p = new CParameter();
            p.PName = "L(µH)";
            // Convert.ToSingle stores the double results with float precision.
            p.PValue = Convert.ToSingle(lmin);
            d.Parameters.Add(p);
            QL = frm2.sg.QL;
            p = new CParameter();
            p.PName = "QL";
            p.PValue = Convert.ToSingle(QL);
            d.Parameters.Add(p);
            circ.Devices.Add(d);
            CWire w = new CWire();
            w.X1 = 60;
            w.Y1 = 80;
            w.X2 = 160;
            w.Y2 = 80;
            circ.Wires.Add(w);
            w = new CWire();
            w.X1 = 240;
            w.Y1 = 80;
            w.X2 = 480;
            w.Y2 = 80;
            circ.Wires.Add(w);

            d = new CDevice();
            d.X0 = 160;
            d.Y0 = 120;
            d.Typ = "C";
            d.Dir = "S";
            p = new CParameter();
            p.PName = "C1(pF)";
            p.PValue = Convert.ToSingle(c1n);
            d.Parameters.Add(p);
            circ.Devices.Add(d);
            w = new CWire();
            w.X1 = 160;
            w.Y1 = 80;
            w.X2 = 160;
            w.Y2 = 100;
            circ.Wires.Add(w);
            w = new CWire();
            w.X1 = 160;
            w.Y1 = 140;
            w.X2 = 160;
            w.Y2 = 160;
            circ.Wires.Add(w);

            d = new CDevice();
            d.X0 = 240;
            d.Y0 = 120;
            d.Typ = "C";
            d.Dir = "S";
            p = new CParameter();
            p.PName = "C2(pF)";
            p.PValue = Convert.ToSingle(c2n);
            d.Parameters.Add(p);
            circ.Devices.Add(d);
            w = new CWire();
            w.X1 = 240;
            w.Y1 = 80;
            w.X2 = 240;
            w.Y2 = 100;
            circ.Wires.Add(w);
            w = new CWire();
            w.X1 = 240;
            w.Y1 = 140;
            w.X2 = 240;
            w.Y2 = 160;
            circ.Wires.Add(w);
        }
    }
}
