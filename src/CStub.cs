/*
 * Finds cable lengths that match the circuit's load to the resistance of its RG device, then adds
 * those cables and their wiring to the circuit. initTransKK and initTransBK copy one cable type's
 * impedance, velocity factor and loss from a new Form2 into static fields. calcCables then sweeps
 * line length, with calcYPrm refreshing the line's Y-parameters at each step. It leaves the
 * matching length in lt1, a second line's length in lt2 and its model choice in ks, and stores the
 * circuit in circ for the later wire edits. All this state is static and overwritten by each call.
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    public static class CStub
    {
        /// <summary>
        /// Y-parameters of the last calcYPrm call as conductance/susceptance pairs; calcCables
        /// reads them right after each call.
        /// </summary>
        private static double g11, b11, g12, b12, g21, b21, g22, b22;
        /// <summary>
        /// Zw, VF and adB come from Form2; lt is the trial length; lt1 and lt2 are reset to 0 by
        /// calcCables, so a value above 0.01 means that search succeeded.
        /// </summary>
        private static double Zw = 0, lt = 0.01, VF=0, adB=0, lt1 = 0, lt2 = 0;
        /// <summary>
        /// Set when the second line is modelled by Y11 alone and its search succeeded.
        /// </summary>
        private static bool ks = false;
        private static CCircuit circ;
        /// <summary>
        /// Y-parameters of a uniform lossy line of length l and impedance zw. With γl = alfa1 +
        /// j·beta, r1 + j·j1 is 2·sinh γl and r2 + j·j2 is 2·cosh γl. Then Y11 = coth γl / zw and
        /// Y12 = -1/(zw·sinh γl), both scaled by 1000. The line is symmetric, so Y21 = Y12 and Y22
        /// = Y11.
        /// </summary>
        private static void calcYPrm(double w, double zw, double l, double vf, double a)
        {
            double w0 = 2 * Math.PI / 100;
            // Loss a is scaled by the square root of w relative to w0, then divided by 100.
            double alfa = a * Math.Sqrt(w / w0) / 100;       // дБ/м
            // 0.115 is about ln(10)/20, the dB-to-neper factor, giving the total loss over length
            // l.
            double alfa1 = l * alfa * 0.115;       // Nэпер
            // Phase length in radians; with w = FM/1000·2π from calcCables this is
            // 2π·FM·l/(300·vf).
            double beta = 1000 * w * l / 300 / vf;
            double e1 = Math.Exp(alfa1);
            double cs = Math.Cos(beta);
            double sn = Math.Sin(beta);
            double r1 = e1 * cs - cs / e1;
            double j1 = e1 * sn + sn / e1;
            double r2 = e1 * cs + cs / e1;
            double j2 = e1 * sn - sn / e1;
            // Common factor 1000/(|2 sinh γl|²·zw) of the complex divisions below.
            double xx = 1000 / (r1 * r1 + j1 * j1) / zw;
            g11 = xx * (r1 * r2 + j1 * j2);
            b11 = xx * (r1 * j2 - r2 * j1);
            g12 = -2 * xx * r1;
            b12 = 2 * xx * j1;
            g21 = g12;
            b21 = b12;
            g22 = g11;
            b22 = b11;
        }
        /// <summary>
        /// Steps line length by dl = 1e-5 from 0.01 up to 50, up to about five million calcYPrm
        /// calls per search. The first search finds where a line loaded by RE + j·XE has input
        /// admittance real part b with 1/b ≈ zn. Its leftover imaginary part re1 then selects a
        /// second search for a line with susceptance b2 ≈ -re1. The return value is always empty.
        /// </summary>
        private static string calcCables(CCircuit cc)
        {
            double dl = 10E-6;
            double g, b, re1;
            double zn = 0;
            circ = cc;
            double d, x, y, h;
            double fm = Convert.ToDouble(cc.FM) / 1000 * 2 * Math.PI;
            lt1 = 0;
            lt2 = 0;
            ks = false;
            // With several RG devices the last one wins; with none, zn stays 0.
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.Typ == "RG") zn = dev.Parameters[0].PValue / 1000;
            }
            // RE and XE are divided by 1000 so the load admittance g1 + j·b1 = 1/(AE + j·BE) is on
            // the same scale as the 1000-scaled Y-parameters.
            double AE = Convert.ToDouble(circ.RE) / 1000;
            double BE = Convert.ToDouble(circ.XE) / 1000;
            lt = 0.01;
            double er = 0;
            double a2b2 = AE * AE + BE * BE;
            double g1 = AE / a2b2;
            double b1 = -BE / a2b2;
            // Input admittance Y11 - Y12·Y21/(Y22 + YL). g + j·re1 is Y12·Y21 and x + j·y is Y22 +
            // YL; after the division b holds the real part and re1 the imaginary part.
            do
            {
                calcYPrm(fm, Zw, lt, VF, adB);
                g = g12 * g21 - b12 * b21;
                re1 = g12 * b21 + g21 * b12;
                x = g22 + g1;
                y = b22 + b1;
                d = x * x + y * y;
                b = g11 - (g * x + re1 * y) / d;
                re1 = b11 - (re1 * x - g * y) / d;
                // lt advances before the test, so a successful search leaves lt one step past the
                // length that met the tolerance.
                lt = lt + dl;
                // |zn - 1/b| times 1000, so the 0.1 tolerance is in the units of the RG
                // parameter's PValue.
                er = Math.Abs((zn - 1 / b) * 1000);
            } while ((er > 0.1) & (lt < 50));
            if (er <= 0.1 & lt < 50)
            {
                lt1 = lt;
                // Rounding to 4 decimals makes tiny leftover susceptance count as zero, in which
                // case no second line is searched.
                re1 = Math.Round(re1, 4);
                if (re1 != 0)
                {
                    double b2 = 0;
                    // Negative re1: the second line has nothing on its far port, Y11 -
                    // Y12·Y21/Y22, and b2 is the imaginary part of that.
                    if (re1 < 0)
                    {
                        ks = false;
                        lt = 0.01;
                        do
                        {
                            calcYPrm(fm, Zw, lt, VF, adB);
                            g = g12 * g21 - b12 * b21;
                            h = g12 * b21 + g21 * b12;
                            d = g22 * g22 + b22 * b22;
                            b2 = b11 - (h * g22 - g * b22) / d;
                            lt = lt + dl;
                            // Near zero when b2 ≈ -re1, so the second line cancels the leftover
                            // susceptance.
                            er = Math.Abs((1 / re1 + 1 / b2) * 1000);
                        } while ((er > 0.1) & (lt < 50));
                        if (er <= 0.1 & lt < 50) lt2 = lt;
                    }
                    // Positive re1: b2 is the imaginary part of Y11, the input admittance with the
                    // far port at zero voltage.
                    if (re1 > 0)
                    {
                        ks = true;
                        lt = 0.01;
                        do
                        {
                            calcYPrm(fm, Zw, lt, VF, adB);
                            b2 = b11;
                            lt = lt + dl;
                            er = Math.Abs((1 / re1 + 1 / b2) * 1000);
                        } while ((er > 0.1) & (lt < 50));
                        if (er <= 0.1 & lt < 50) lt2 = lt;
                        else ks = false;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Type of the last KK or BK device with X0 strictly between 480 and 600, or KK when there
        /// is none.
        /// </summary>
        private static string mainCable()
        {
            string typK = "KK";
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.X0 > 480 & dev.X0 < 600)
                {
                    if (dev.Typ == "KK") typK = "KK";
                    if (dev.Typ == "BK") typK = "BK";
                }
            }
            return typK;
        }
        /// <summary>
        /// Loads the KK cable data, runs calcCables and adds a KK device with wires for each length
        /// found, parameters in the order Zw, l, VF, a. The wiring is then adapted to mainCable,
        /// which returns only KK or BK. Both cases drop y = 160 wires between x = 80 and 340. KK
        /// also drops vertical wires at x = 480; BK instead adds wires on that column and along y =
        /// 160.
        /// </summary>
        public static void initTransKK(CCircuit cc)
        {
            Form2 fm = new Form2();
            Zw = fm.cableK.Zw;
            VF = fm.cableK.VF;
            adB = fm.cableK.dB;
            fm.Dispose();
            calcCables(cc);
            // A successful search ends at no less than 0.01 + dl, so this test means the first
            // search succeeded.
            if (lt1 > 0.01)
            {
                CDevice dev = new CDevice();
                dev.Typ = "KK";
                dev.X0 = 260;
                dev.Y0 = 80;
                dev.Dir = "E";
                CParameter p1 = new CParameter();
                p1.PName = "Zw(Ohm)";
                p1.PValue = Convert.ToSingle(Zw);
                dev.Parameters.Add(p1);
                CParameter p2 = new CParameter();
                p2.PName = "l(m)";
                p2.PValue = Convert.ToSingle(lt1);
                dev.Parameters.Add(p2);
                CParameter p3 = new CParameter();
                p3.PName = "VF";
                p3.PValue = Convert.ToSingle(VF);
                dev.Parameters.Add(p3);
                CParameter p4 = new CParameter();
                p4.PName = "a(dB/100m)";
                p4.PValue = Convert.ToSingle(adB);
                dev.Parameters.Add(p4);
                circ.Devices.Add(dev);
                CWire w = new CWire();
                w.X1 = 60;
                w.Y1 = 80;
                w.X2 = 200;
                w.Y2 = 80;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 320;
                w.Y1 = 80;
                w.X2 = 480;
                w.Y2 = 80;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 260;
                w.Y1 = 100;
                w.X2 = 260;
                w.Y2 = 160;
                circ.Wires.Add(w);
            }
            if (lt2 > 0.01)
            {
                CDevice dev = new CDevice();
                dev.Typ = "KK";
                dev.X0 = 200;
                dev.Y0 = 140;
                dev.Dir = "S";
                circ.Devices.Add(dev);
                CParameter p1 = new CParameter();
                p1.PName = "Zw(Ohm)";
                p1.PValue = Convert.ToSingle(Zw);
                dev.Parameters.Add(p1);
                CParameter p2 = new CParameter();
                p2.PName = "l(m)";
                p2.PValue = Convert.ToSingle(lt2);
                dev.Parameters.Add(p2);
                CParameter p3 = new CParameter();
                p3.PName = "VF";
                p3.PValue = Convert.ToSingle(VF);
                dev.Parameters.Add(p3);
                CParameter p4 = new CParameter();
                p4.PName = "a(dB/100m)";
                p4.PValue = Convert.ToSingle(adB);
                dev.Parameters.Add(p4);
                CWire w = new CWire();
                w.X1 = 180;
                w.Y1 = 140;
                w.X2 = 180;
                w.Y2 = 160;
                circ.Wires.Add(w);
                // The wire from (200, 200) to (260, 160) is added only when the second line uses
                // the Y11-only model.
                if (ks)
                {
                    w = new CWire();
                    w.X1 = 200;
                    w.Y1 = 200;
                    w.X2 = 260;
                    w.Y2 = 160;
                    circ.Wires.Add(w);
                }
            }
            if (mainCable() == "KK")
            {
                // Walking from the end lets wires be removed without skipping those not yet
                // visited; only Y1 is checked against 160 before matching the X pair.
                for (int i = circ.Wires.Count-1; i >=0 ; i--)
                {
                    CWire w = circ.Wires[i];
                    if (w.Y1 == 160)
                        if ((w.X1 == 80 & w.X2 == 340) | (w.X2 == 80 & w.X1 == 340)) circ.Wires.Remove(w);
                    if ((w.X1 == 480) & (w.X2 == 480)) circ.Wires.Remove(w);
                }
            }
            if (mainCable() == "BK")
            {
                for (int i = circ.Wires.Count-1; i >=0 ; i--)
                {
                    CWire w = circ.Wires[i];
                    if (w.Y1 == 160)
                        if ((w.X1 == 80 & w.X2 == 340) | (w.X2 == 80 & w.X1 == 340)) circ.Wires.Remove(w);
                }
                CWire w1 = new CWire();
                w1.X1 = 480;
                w1.Y1 = 160;
                w1.X2 = 480;
                w1.Y2 = 120;
                circ.Wires.Add(w1);
                w1 = new CWire();
                w1.X1 = 60;
                w1.Y1 = 160;
                w1.X2 = 480;
                w1.Y2 = 160;
                circ.Wires.Add(w1);

            }
        }
        /// <summary>
        /// Same procedure for Form2.cableB: a BK device at (400, 100) with seven wires for lt1, and
        /// one at (280, 100) for lt2 whose only wire comes from ks. The final passes remove
        /// vertical wires at x = 480 and the (80, 160)–(480, 160) wire in either direction. For a
        /// KK main cable they then add a vertical wire from (480, 120) to (480, 160).
        /// </summary>
        public static void initTransBK(CCircuit cc)
        {
            Form2 fm = new Form2();
            Zw = fm.cableB.Zw;
            VF = fm.cableB.VF;
            adB = fm.cableB.dB;
            fm.Dispose();
            calcCables(cc);
            if (lt1 > 0.01)
            {
                CDevice dev = new CDevice();
                dev.Typ = "BK";
                dev.X0 = 400;
                dev.Y0 = 100;
                dev.Dir = "E";
                CParameter p1 = new CParameter();
                p1.PName = "Zw(Ohm)";
                p1.PValue = Convert.ToSingle(Zw);
                dev.Parameters.Add(p1);
                CParameter p2 = new CParameter();
                p2.PName = "l(m)";
                p2.PValue = Convert.ToSingle(lt1);
                dev.Parameters.Add(p2);
                CParameter p3 = new CParameter();
                p3.PName = "VF";
                p3.PValue = Convert.ToSingle(VF);
                dev.Parameters.Add(p3);
                CParameter p4 = new CParameter();
                p4.PName = "a(dB/100m)";
                p4.PValue = Convert.ToSingle(adB);
                dev.Parameters.Add(p4);
                circ.Devices.Add(dev);
                CWire w = new CWire();
                w.X1 = 60;
                w.Y1 = 80;
                w.X2 = 80;
                w.Y2 = 60;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 60;
                w.Y1 = 160;
                w.X2 = 340;
                w.Y2 = 160;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 80;
                w.Y1 = 60;
                w.X2 = 340;
                w.Y2 = 60;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 340;
                w.Y1 = 60;
                w.X2 = 340;
                w.Y2 = 80;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 340;
                w.Y1 = 120;
                w.X2 = 340;
                w.Y2 = 160;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 460;
                w.Y1 = 80;
                w.X2 = 480;
                w.Y2 = 80;
                circ.Wires.Add(w);
                w = new CWire();
                w.X1 = 460;
                w.Y1 = 120;
                w.X2 = 480;
                w.Y2 = 120;
                circ.Wires.Add(w);
            }
            if (lt2 > 0.01)
            {
                CDevice dev = new CDevice();
                dev.Typ = "BK";
                dev.X0 = 280;
                dev.Y0 = 100;
                dev.Dir = "E";
                circ.Devices.Add(dev);
                CParameter p1 = new CParameter();
                p1.PName = "Zw(Ohm)";
                p1.PValue = Convert.ToSingle(Zw);
                dev.Parameters.Add(p1);
                CParameter p2 = new CParameter();
                p2.PName = "l(m)";
                p2.PValue = Convert.ToSingle(lt2);
                dev.Parameters.Add(p2);
                CParameter p3 = new CParameter();
                p3.PName = "VF";
                p3.PValue = Convert.ToSingle(VF);
                dev.Parameters.Add(p3);
                CParameter p4 = new CParameter();
                p4.PName = "a(dB/100m)";
                p4.PValue = Convert.ToSingle(adB);
                dev.Parameters.Add(p4);

                if (ks)
                {
                    CWire w = new CWire();
                    w.X1 = 220;
                    w.Y1 = 80;
                    w.X2 = 220;
                    w.Y2 = 120;
                    circ.Wires.Add(w);
                }
            }
            // Runs for either main cable type, before the type-specific passes below.
            for (int i = circ.Wires.Count-1; i >=0 ; i--)
            {
                CWire w = circ.Wires[i];
                if ((w.X1 == 480) & (w.X2 == 480)) circ.Wires.Remove(w);
                if ((w.X1 == 80 & w.Y1 == 160 & w.X2 == 480 & w.Y2 == 160) | (w.X2 == 80 & w.Y2 == 160 & w.X1 == 480 & w.Y1 == 160))
                    circ.Wires.Remove(w);
            }
            // For BK this also drops y = 160 wires between x = 80 and 480 that the previous pass
            // kept because their Y2 differs from 160.
            if (mainCable() == "BK")
            {
                for (int i = circ.Wires.Count-1; i >=0 ; i--)
                {
                    CWire w = circ.Wires[i];
                    if (w.Y1 == 160)
                        if ((w.X1 == 80 & w.X2 == 480) | (w.X2 == 80 & w.X1 == 480)) circ.Wires.Remove(w);
                }
            }
            if (mainCable() == "KK")
            {
                CWire w = new CWire();
                w.X1 = 480;
                w.Y1 = 120;
                w.X2 = 480;
                w.Y2 = 160;
                circ.Wires.Add(w);
            }
        }
    }
}
