/*
 * Builds and rewrites a feed-cable schematic in a shared CCircuit: a generator RG at the left, a
 * KK or BK cable device placed between the wire ends at x=480 and x=600, and a load at the right.
 * initDrawingK or initDrawingB lays out the starting drawing. setESB then takes the measured input
 * impedance RE+jXE, removes the cable's effect using the Y-parameters from calcYPrm, and replaces
 * the load by a resistor plus an L or C. getSWR_Ant rates that load against the cable.
 * clearOldCirc strips devices left of the cable, and setZE recomputes RE/XE from the part right of
 * x=480.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public static class CSynthese
    {
        /// <summary>
        /// Shared by every method; getSWR_Ant takes no circuit argument, so it reads whatever the
        /// last initCommon, setESB, clearOldCirc or setZE call stored here.
        /// </summary>
        static CCircuit circ;
        /// <summary>
        /// Supplies the default cable values (cableK, cableB); initCommon disposes the previous
        /// instance and creates a new one on each call.
        /// </summary>
        static Form2 frm2;
        /// <summary>
        /// Two-port Y-parameters of the cable, written by calcYPrm and read right afterwards by
        /// setESB; they carry a factor of 1000, so they are millisiemens when Zw is in ohms.
        /// </summary>
        static double g11, b11, g12, b12, g21, b21, g22, b22;

        /// <summary>
        /// Empties the circuit, then adds the two fixed end devices: RG at x=40 (50 ohm, Pmax 0)
        /// and RL at x=760 (50 ohm). Both initDrawing methods start here so that frm2 exists before
        /// its cable data is read.
        /// </summary>
        static private void initCommon(CCircuit c)
        {
            circ = c;
            if (frm2 != null) frm2.Dispose();
            frm2 = new Form2();
            // Each device's parameter list is cleared before the device list itself is dropped.
            for (int n = 0; n < circ.Devices.Count; n++) circ.Devices[n].Parameters.Clear();
            circ.Devices.Clear();
            circ.Wires.Clear();
            CDevice e1 = new CDevice();
            e1.X0 = 40; e1.Y0 = 120; e1.Typ = "RG"; e1.Dir = "E";
            CParameter par1 = new CParameter();
            par1.PName = "RG(Ohm)"; par1.PValue = 50;
            e1.Parameters.Add(par1);
            CParameter par2 = new CParameter();
            par2.PName = "Pmax(Watt)"; par2.PValue = 0;
            e1.Parameters.Add(par2);
            circ.Devices.Add(e1);
            CDevice e3 = new CDevice();
            e3.X0 = 760; e3.Y0 = 120; e3.Typ = "RL"; e3.Dir = "E";
            CParameter par3 = new CParameter();
            par3.PName = "RL(Ohm)"; par3.PValue = 50;
            e3.Parameters.Add(par3);
            circ.Devices.Add(e3);
        }

        /// <summary>
        /// Draws the KK layout: one bottom rail at y=160 from x=60 to x=760, top wires that stop at
        /// x=480 and resume at x=600 around the cable, and one vertical from the cable down to the
        /// rail.
        /// </summary>
        static public void initDrawingK(CCircuit c)
        {
            initCommon(c);
            CDevice e2 = new CDevice();
            e2.X0 = 540; e2.Y0 = 80; e2.Typ = "KK"; e2.Dir = "E";
            CParameter par1 = new CParameter();
            par1.PName = "Zw(Ohm)"; par1.PValue = frm2.cableK.Zw; par1.Comment = frm2.cableK.Typ;
            e2.Parameters.Add(par1);
            CParameter par2 = new CParameter();
            // A length of 0 makes calcYPrm treat the cable as a direct through-connection until
            // the user enters a length.
            par2.PName = "l(m)"; par2.PValue = 0;
            e2.Parameters.Add(par2);
            CParameter par3 = new CParameter();
            par3.PName = "VF"; par3.PValue = frm2.cableK.VF;
            e2.Parameters.Add(par3);
            CParameter par4 = new CParameter();
            par4.PName = "a(dB/100m)"; par4.PValue = frm2.cableK.dB; par4.Comment = frm2.cableK.Typ;
            e2.Parameters.Add(par4);
            circ.Devices.Add(e2);
            CWire w1 = new CWire();
            w1.X1 = 60; w1.Y1 = 160; w1.X2 = 760; w1.Y2 = 160;
            circ.Wires.Add(w1);
            CWire w2 = new CWire();
            w2.X1 = 60; w2.Y1 = 80; w2.X2 = 480; w2.Y2 = 80;
            circ.Wires.Add(w2);
            CWire w3 = new CWire();
            w3.X1 = 540; w3.Y1 = 100; w3.X2 = 540; w3.Y2 = 160;
            circ.Wires.Add(w3);
            CWire w4 = new CWire();
            w4.X1 = 600; w4.Y1 = 80; w4.X2 = 760; w4.Y2 = 80;
            circ.Wires.Add(w4);
            // The impedance defaults to 50+j0 ohm, which passes a 50 ohm load through unchanged
            // while l is 0.
            circ.RE = "50"; circ.XE = "0";
        }

        /// <summary>
        /// Same as initDrawingK, but for BK: both rails are broken at x=480 and x=600, and
        /// verticals at those two x values join the bottom rail to the cable ends at y=120.
        /// </summary>
        static public void initDrawingB(CCircuit c)
        {
            initCommon(c);
            CDevice e2 = new CDevice();
            e2.X0 = 540; e2.Y0 = 100; e2.Typ = "BK"; e2.Dir = "E";
            CParameter par1 = new CParameter();
            par1.PName = "Zw(Ohm)"; par1.PValue = frm2.cableB.Zw; par1.Comment = frm2.cableB.Typ;
            e2.Parameters.Add(par1);
            CParameter par2 = new CParameter();
            par2.PName = "l(m)"; par2.PValue = 0;
            e2.Parameters.Add(par2);
            CParameter par3 = new CParameter();
            par3.PName = "VF"; par3.PValue = frm2.cableB.VF;
            e2.Parameters.Add(par3);
            CParameter par4 = new CParameter();
            par4.PName = "a(dB/100m)"; par4.PValue = frm2.cableB.dB; par4.Comment = frm2.cableB.Typ;
            e2.Parameters.Add(par4);
            circ.Devices.Add(e2);
            CWire w1 = new CWire();
            w1.X1 = 60; w1.Y1 = 160; w1.X2 = 480; w1.Y2 = 160;
            circ.Wires.Add(w1);
            CWire w2 = new CWire();
            w2.X1 = 600; w2.Y1 = 160; w2.X2 = 760; w2.Y2 = 160;
            circ.Wires.Add(w2);
            CWire w3 = new CWire();
            w3.X1 = 60; w3.Y1 = 80; w3.X2 = 480; w3.Y2 = 80;
            circ.Wires.Add(w3);
            CWire w4 = new CWire();
            w4.X1 = 600; w4.Y1 = 80; w4.X2 = 760; w4.Y2 = 80;
            circ.Wires.Add(w4);
            CWire w5 = new CWire();
            w5.X1 = 480; w5.Y1 = 160; w5.X2 = 480; w5.Y2 = 120;
            circ.Wires.Add(w5);
            CWire w6 = new CWire();
            w6.X1 = 600; w6.Y1 = 160; w6.X2 = 600; w6.Y2 = 120;
            circ.Wires.Add(w6);
            circ.RE = "50"; circ.XE = "0";
        }

        /// <summary>
        /// Fills the static Y-parameters of a line with characteristic impedance Zw, length l,
        /// velocity factor vf and attenuation a (dB/100m), at angular value w.
        /// </summary>
        private static void calcYPrm(double w, double Zw, double l, double vf, double a)
        {
            // Zero length gives a very large conductance (1e7) with opposite-sign transfer terms.
            // Port 1 and port 2 are then almost shorted together, so setESB returns nearly the
            // input impedance. For example, RE=50 and XE=0 give RA of about 50.
            if (l == 0)
            {
                g11 = 1e7; g12 = -g11; g21 = -g11; g22 = g11;
                b11 = 0.0; b12 = 0.0; b21 = 0.0; b22 = 0.0;
            }
            else
            {
                double w0 = 2 * Math.PI / 100;
                // The attenuation is scaled by the square root of w/w0 and divided by 100, which
                // turns the per-100m figure into a per-metre figure.
                double a1 = a * Math.Sqrt(w / w0) / 100.0;
                double theta1 = l * a1 * 0.115; //wegen dbA-Wert
                // theta1 is the real part and theta2 the imaginary part of the line's propagation
                // exponent.
                double theta2 = 1000.0 * w * l / 300.0 / vf;
                double ex = Math.Exp(theta1);
                double cx = Math.Cos(theta2);
                double sx = Math.Sin(theta2);
                // r1 + j*j1 equals e^(theta1+j*theta2) - e^-(theta1+j*theta2), which is 2*sinh.
                // Likewise r2 + j*j2 is 2*cosh.
                double r1 = ex * cx - cx / ex;
                double j1 = ex * sx + sx / ex;
                double r2 = ex * cx + cx / ex;
                double j2 = ex * sx - sx / ex;
                // k = 1000 / (|2 sinh|^2 * Zw), so multiplying by a conjugate of 2 sinh performs a
                // complex division.
                double k = 1e3 / (r1 * r1 + j1 * j1) / Zw;
                // Y11 = 1000*coth(gamma*l)/Zw, and Y12 = -1000/(Zw*sinh(gamma*l)). The line is
                // symmetric and reciprocal, so Y22 = Y11 and Y21 = Y12.
                g11 = k * (r1 * r2 + j1 * j2);
                b11 = k * (r1 * j2 - r2 * j1);
                g12 = -2.0 * k * r1;
                b12 = 2.0 * k * j1;
                g21 = g12;
                b21 = b12;
                g22 = g11;
                b22 = b11;
            }
        }

        /// <summary>
        /// Returns the SWR of the load RL + jXA (XA as last stored by setESB) measured against the
        /// Zw of the cable, as a string. All values are divided by 1000 before use.
        /// </summary>
        static public string getSWR_Ant()
        {
            double zls = 0.0, ZB = 0.0;
            for (int n = circ.Devices.Count - 1; n >= 0; n--)
            {
                CDevice e1 = circ.Devices[n];
                // The scan runs backwards, so if several cable devices match, the one with the
                // lowest list index wins.
                if (e1.X0 > 480 & e1.X0 < 600 & (e1.Typ == "KK" | e1.Typ == "BK")) ZB = e1.Parameters[0].PValue / 1000.0;
                if (e1.Typ == "RL") zls = e1.Parameters[0].PValue / 1000.0;
            }
            double RA = Convert.ToDouble(circ.XA) / 1000.0;
            double a = ZB - zls;
            double b = RA;
            double c = ZB + zls;
            double d = b * b + c * c;
            // rx + j*ix is the negated reflection coefficient (Z-ZB)/(Z+ZB). Only its magnitude vp
            // is used, so the sign does not matter.
            double rx = (a * c - b * b) / d;
            double ix = -b * (a + c) / d;
            double vp = Math.Sqrt(rx * rx + ix * ix);
            // Example: ZB=50, RL=100, XA=0 give a=-0.05, c=0.15, rx=-1/3, so vp=1/3 and SWR =
            // (4/3)/(2/3), returned as "2.0".
            return ((1.0 + vp) / (1.0 - vp)).ToString("0.0#");
        }

        /// <summary>
        /// Solves Yin = Y11 - Y12*Y21/(Y22+YL) for the load admittance YL, where Yin is
        /// 1000/(RE+jXE). It then redraws the right-hand side as RL=RA plus a series L (for
        /// XA&gt;=0) or C (for XA&lt;0), and stores XA in the circuit.
        /// </summary>
        public static void setESB(CCircuit c)
        {
            circ = c;
            double w = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
            double RA = 0.0, XA = 0.0, Zw = 50.0, l1 = 0.0, vf = 1.0, a = 0.0;
            try
            {
                for (int n = circ.Devices.Count - 1; n >= 0; n--)
                {
                    CDevice m = circ.Devices[n];
                    if (m.X0 > 480 & m.X0 < 600 & (m.Typ == "KK" | m.Typ == "BK"))
                    {
                        // Parameter order on the cable device is Zw, length, VF, attenuation, as
                        // built in initDrawingK/B.
                        Zw = m.Parameters[0].PValue;
                        l1 = m.Parameters[1].PValue;
                        vf = m.Parameters[2].PValue;
                        a = m.Parameters[3].PValue;
                    }
                }
                calcYPrm(w, Zw, l1, vf, a);
                // yxsep + j*yyik is the complex product Y12*Y21.
                double yxsep = g12 * g21 - b12 * b21;
                double yyik = g12 * b21 + g21 * b12;
                double rer = Convert.ToDouble(circ.RE);
                double xer = Convert.ToDouble(circ.XE);
                // zyre + j*zyim is the input admittance 1000/(RE+jXE).
                double zyre = 1e3 * rer / (rer * rer + xer * xer);
                double zyim = -1e3 * xer / (rer * rer + xer * xer);
                double yyre1 = g11 - zyre;
                double yyim1 = b11 - zyim;
                double yyab1 = yyre1 * yyre1 + yyim1 * yyim1;                
                // yyre + j*yyim is YL = Y12*Y21/(Y11 - Yin) - Y22, the complex division being
                // written out via the conjugate of Y11 - Yin.
                double yyre = (yxsep * yyre1 + yyik * yyim1) / yyab1 - g22;
                double yyim = (yyre1 * yyik - yxsep * yyim1) / yyab1 - b22;
                // RA + jXA = 1000/YL, converting back from millisiemens to ohms.
                RA = 1e3 * yyre / (yyre * yyre + yyim * yyim);
                if (RA < 0.0) MessageBox.Show("Falsch abgelesener Messwert RE oder XE! (negatives RA)", "Fehler");
                // A resistance near zero is raised to 0.0001, which also turns a tiny negative
                // value positive.
                if (Math.Abs(RA) < 0.0001) RA = 0.0001;
                XA = -1e3 * yyim / (yyre * yyre + yyim * yyim);
                // Removes wires lying entirely at x>=600, except the bottom rail at y=160 and
                // verticals at x=600, so that the old load branch can be redrawn.
                for (int n = circ.Wires.Count - 1; n >= 0; n--)
                {
                    CWire w1 = circ.Wires[n];
                    if (w1.X1 >= 600 & w1.X2 >= 600)
                    {
                        if (!(w1.Y1 == 160 & w1.Y2 == 160) & !(w1.X1 == 600 & w1.X2 == 600)) circ.Wires.Remove(w1);
                    }
                }
                for (int n = circ.Devices.Count - 1; n >= 0; n--)
                {
                    CDevice m = circ.Devices[n];
                    // Every device right of x=600 is removed except RL, which keeps its position
                    // and receives the new resistance.
                    if (m.X0 > 600 & m.Typ != "RL") circ.Devices.Remove(m);
                    if (m.Typ == "RL") m.Parameters[0].PValue = RA;
                }
                // Reactances below 0.1 ohm in magnitude count as zero and so produce the inductor
                // branch.
                if (Math.Abs(XA) < 0.1) XA = 0.0;
                CDevice e3 = new CDevice();
                if (XA >= 0.0)
                {
                    e3.X0 = 720; e3.Y0 = 80; e3.Typ = "L"; e3.Dir = "E";
                    CParameter par1 = new CParameter();
                    par1.PName = "L(µH)";
                    // L follows from XA = w*L. The inductor sits at x=720, and its wire runs from
                    // the cable end at x=600 to x=680.
                    par1.PValue = (XA / w) / 1000.0;
                    e3.Parameters.Add(par1);
                    CParameter par2 = new CParameter();
                    par2.PName = "QL"; par2.PValue = 1000.0;
                    e3.Parameters.Add(par2);
                    circ.Devices.Add(e3);
                    CWire w2 = new CWire();
                    w2.X1 = 600; w2.Y1 = 80; w2.X2 = 680; w2.Y2 = 80;
                    circ.Wires.Add(w2);
                }
                else
                {
                    e3.X0 = 740; e3.Y0 = 80; e3.Typ = "C"; e3.Dir = "E";
                    CParameter par1 = new CParameter();
                    // C follows from XA = -1/(w*C), so a negative XA gives a positive value. The
                    // capacitor sits at x=740 with its wire ending at x=720.
                    par1.PName = "C(pF)"; par1.PValue = -1000.0 / w / XA;
                    e3.Parameters.Add(par1);
                    circ.Devices.Add(e3);
                    CWire w2 = new CWire();
                    w2.X1 = 600; w2.Y1 = 80; w2.X2 = 720; w2.Y2 = 80;
                    circ.Wires.Add(w2);
                }
                // getSWR_Ant reads this string back as the load reactance.
                circ.XA = XA.ToString();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Fehler"); }
        }

        /// <summary>
        /// Removes everything between the generator and the cable, leaving RG (x=40) and the parts
        /// from the cable rightwards; exceptions are swallowed.
        /// </summary>
        public static void clearOldCirc(CCircuit c)
        {
            circ = c;
            try
            {
                for (int n = circ.Wires.Count - 1; n >= 0; n--)
                {
                    CWire w1 = circ.Wires[n];
                    if (w1.X1 <= 480 & w1.X2 <= 480 )
                    {
                       // Wires lying wholly at x<=480 are dropped, except verticals at x=480.
                       if (!(w1.X1 == 480 & w1.X2 == 480)) circ.Wires.Remove(w1);
                    }
                }
                // Restores the bottom rail from the generator to the cable input, which the step
                // above removed.
                CWire w2 = new CWire();
                w2.X1 = 60; w2.Y1 = 160; w2.X2 = 480; w2.Y2 = 160;
                circ.Wires.Add(w2);
                bool bk = false, link = false;  // Bandkabel: Masseverbindung am Kabeleingang wie in initDrawingB
                foreach (CDevice d in circ.Devices) if (d.Typ == "BK" & d.X0 == 540) bk = true;
                foreach (CWire w in circ.Wires) if (w.X1 == 480 & w.X2 == 480 & Math.Min(w.Y1, w.Y2) == 120 & Math.Max(w.Y1, w.Y2) == 160) link = true;
                // Adds the x=480 vertical between y=120 and y=160 only when a BK sits at x=540 and
                // no such link is present, so it is never duplicated.
                if (bk & !link) { CWire w5 = new CWire(); w5.X1 = 480; w5.Y1 = 160; w5.X2 = 480; w5.Y2 = 120; circ.Wires.Add(w5); }
                for (int n = circ.Devices.Count - 1; n >= 0; n--)
                {
                    CDevice e1 = circ.Devices[n];
                    // Removes devices with 60 < X0 <= 480; RG at x=40 is kept.
                    if (e1.X0 > 60 & e1.X0 <= 480) circ.Devices.Remove(e1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a temporary circuit from the part at x&gt;=480 and drives it with a 50 ohm RG at
        /// x=460. It then analyses it at FM/1000 and writes the resulting input impedance into
        /// circ.RE and circ.XE.
        /// </summary>
        public static void setZE(CCircuit c)
        {
            circ = c;
            string typ = "";
            double f = Convert.ToDouble(circ.FM);
            CCircuit ct = new CCircuit();
            try
            {
                for (int n = circ.Devices.Count - 1; n >= 0; n--)
                {
                    CDevice e1 = circ.Devices[n];
                    if (e1.Typ == "KK" & e1.X0 == 540) typ = "KK";
                    if (e1.Typ == "BK" & e1.X0 == 540) typ = "BK";
                    // An inductor right of x=480 with value 0 (as setESB creates when XA is 0) is
                    // given 1e-6 before it enters the analysed circuit.
                    if (e1.Typ == "L" & e1.X0 > 480) { if (e1.Parameters[0].PValue == 0.0)e1.Parameters[0].PValue = 1e-6f; }
                    // Devices left of x=480, including the original RG, do not enter the temporary
                    // circuit.
                    if (!(e1.X0 < 480) )
                    {
                        ct.Devices.Add(e1);
                    }
                }
                CDevice e2 = new CDevice();
                e2.Typ = "RG"; e2.X0 = 460; e2.Y0 = 120; e2.Dir = "E"; e2.SF = 1;
                CParameter par1 = new CParameter();
                par1.PValue = 50.0; //RG fest auf 50 Ohm  
                e2.Parameters.Add(par1);
                CParameter par2 = new CParameter();
                par2.PValue = 0.0;
                e2.Parameters.Add(par2);
                ct.Devices.Add(e2);
                // The BK layout needs the same x=480 ground link that initDrawingB and
                // clearOldCirc add.
                if (typ == "BK")
                {
                    CWire w2 = new CWire();
                    w2.X1 = 480; w2.Y1 = 160; w2.X2 = 480; w2.Y2 = 120;
                    ct.Wires.Add(w2);
                }
                for (int n = circ.Wires.Count - 1; n >= 0; n--)
                {
                    CWire w1 = circ.Wires[n];
                    // Wires are kept if they lie at x>=480, or if they are horizontal at y=160.
                    if (w1.X1 >= 480 & w1.X2 >= 480) ct.Wires.Add(w1) ;
                    else if (w1.Y1 == 160 & w1.Y2 == 160) ct.Wires.Add(w1);
                }
                // The node numbering must come before CKLM.Start, which takes the node count N.
                CNodes.circ = ct;
                CNodes.clearA();
                int N = CNodes.setNodes();
                CKLM.Start(f / 1e3, ct, N);
                CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(), CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
                circ.RE = CBP.getRE().ToString();
                circ.XE = CBP.getXE().ToString();
            }
            catch { MessageBox.Show("Ermittlung der Eingangsimpedanz des Speisekabels unmöglich!","Fehler");  }
        }
    }
}
