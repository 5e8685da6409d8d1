/*
 * Builds circuit pages in code and checks that each synthesis class inserts a matching network
 * giving an SWR under 1.1. D adds a device with its parameter values in order, W adds a wire, and
 * Page puts RG at the left and the load RL with a series L or C at the right, leaving x 60 to 480
 * for the network. Tuner counts devices in that span and SWR runs CNodes, CKLM and CBP on the
 * page. CSynthese.clearOldCirc runs before every synthesis, so only one network is present when
 * counting.
 */
using System;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // CBW (L-Glied) und CCollins (Pi-Glied): Anpassung über CNodes/CKLM bei FM prüfen
    public class SyntheseTests
    {
        static void W(CCircuit c, int x1, int y1, int x2, int y2)
        {
            CWire w = new CWire(); w.X1 = x1; w.Y1 = y1; w.X2 = x2; w.Y2 = y2; c.Wires.Add(w);
        }

        static void D(CCircuit c, string typ, int x, int y, params double[] p)
        {
            CDevice d = new CDevice(); d.Typ = typ; d.X0 = x; d.Y0 = y;
            foreach (double v in p) { CParameter par = new CParameter(); par.PValue = v; d.Parameters.Add(par); }
            c.Devices.Add(d);
        }

        // Seite mit RG 50 Ohm und der Last ZE = re + j xe rechts von x 480 (RL mit Längselement)
        static CCircuit Page(double re, double xe)
        {
            CCircuit c = new CCircuit();
            c.FM = "14"; c.RE = re.ToString(); c.XE = xe.ToString();
            // Example: F = 14 / 1000 · 2π ≈ 0.08796, so xe = -30 gives C = 1000 / (0.08796 · 30) ≈
            // 379.
            double F = 14.0 / 1000.0 * 2.0 * Math.PI;
            D(c, "RG", 40, 120, 50, 0);
            if (xe > 0) { D(c, "L", 540, 80, xe / 1000.0 / F, 1e9); W(c, 480, 80, 500, 80); W(c, 580, 80, 600, 80); }
            else { D(c, "C", 540, 80, -1000.0 / (F * xe)); W(c, 480, 80, 520, 80); W(c, 560, 80, 600, 80); }
            D(c, "RL", 600, 120, re);
            // The lower rail is split at x 480, the right edge of the network span.
            W(c, 60, 160, 480, 160); W(c, 480, 160, 600, 160);
            return c;
        }

        static int Tuner(CCircuit c)
        {
            int n = 0;
            // Counts devices with 60 < X0 ≤ 480; RG at 40 and the load parts at 540 and 600 fall
            // outside.
            foreach (CDevice d in c.Devices) if (d.X0 > 60 & d.X0 <= 480) n++;
            return n;
        }

        static double SWR(CCircuit c)
        {
            // CNodes uses a static circ; clearA before setNodes, then its node count goes to
            // CKLM.Start together with the frequency 0.014, the same factor as FM "14" over 1000.
            CNodes.circ = c;
            CNodes.clearA();
            int n = CNodes.setNodes();
            CKLM.Start(0.014, c, n);
            CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(),
                              CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
            return CBP.getSWR();
        }

        [Fact]
        public void CBW_AlleVierLoesungen()
        {
            // 10 - j30: alle vier; 200 + j100: nur PSK (RE > RG)
            foreach (double[] ze in new[] { new[] { 10.0, -30.0 }, new[] { 200.0, 100.0 } })
            {
                CCircuit c = Page(ze[0], ze[1]);
                int dev = c.Devices.Count;
                Action<CCircuit>[] set = { CBW.setSSK1, CBW.setSSK2, CBW.setPSK1, CBW.setPSK2 };
                // calcBW computes once; each setter then inserts one of the four solutions.
                CSynthese.clearOldCirc(c);
                CBW.calcBW(c);
                for (int i = 0; i < 4; i++)
                {
                    // Clearing before each setter removes the previous solution, bringing the
                    // count back to the page's own devices.
                    CSynthese.clearOldCirc(c);
                    Assert.Equal(dev, c.Devices.Count);
                    set[i](c);
                    // PSK solutions (i 2 and 3) exist for both loads, SSK only when RE is below
                    // 50; for 200 + j100 the SSK setters add nothing.
                    bool exists = i >= 2 | ze[0] < 50;
                    if (exists)
                    {
                        Assert.Equal(2, Tuner(c));
                        double swr = SWR(c);
                        Assert.True(swr < 1.1, "ZE " + ze[0] + "/" + ze[1] + " Lösung " + (i + 1) + ": SWR " + swr);
                    }
                    else Assert.Equal(0, Tuner(c));
                }
            }
        }

        [Fact]
        public void CCollins_PiGlied()
        {
            foreach (double[] ze in new[] { new[] { 10.0, -30.0 }, new[] { 200.0, 100.0 } })
            {
                CCircuit c = Page(ze[0], ze[1]);
                foreach (int q in new[] { 10 })
                {
                    CSynthese.clearOldCirc(c);
                    // A positive return value goes with the three network parts counted next.
                    double L = CCollins.initCollins(c, q);
                    Assert.True(L > 0);
                    Assert.Equal(3, Tuner(c));
                    double swr = SWR(c);
                    Assert.True(swr < 1.1, "ZE " + ze[0] + "/" + ze[1] + " Q " + q + ": SWR " + swr);
                }
            }
            // 10 - j30 mit Q = 1: C2 wäre negativ; zr = 0: kein Entwurf
            CCircuit c2 = Page(10, -30);
            // Q 1 and Q 0 both return 0.0 and insert no parts.
            foreach (int q in new[] { 1, 0 })
            {
                CSynthese.clearOldCirc(c2);
                Assert.Equal(0.0, CCollins.initCollins(c2, q));
                Assert.Equal(0, Tuner(c2));
            }
        }

        [Fact]
        public void CLDG_EinLGlied()
        {
            // 10 + j20 liegt auf dem Kreis G = 1/RG: beide Formeln haben eine Lösung, eingesetzt wird eine
            CCircuit c = Page(10, 20);
            CSynthese.clearOldCirc(c);
            // initHG prepares the page and calcHG inserts the two parts.
            CLDG.initHG(c);
            CLDG.calcHG();
            Assert.Equal(2, Tuner(c));
            double swr = SWR(c);
            Assert.True(swr < 1.1, "SWR " + swr);
        }

        [Fact]
        public void CMFJ_AnzapfungenOhneNaN()
        {
            // 200 - j50: an der ersten Anzapfung (L) gibt es kein T-Glied, die Kondensatoren bleiben leer
            CCircuit c = Page(200, -50);
            CSynthese.clearOldCirc(c);
            // 100 is only a starting ceiling; the test takes the lowest SWR over taps 1 to 12.
            double best = 100;
            for (int zr = 1; zr <= 12; zr++)
            {
                CSynthese.clearOldCirc(c);
                CMFJ.initMFJ(c);
                CMFJ.calcMFJ(c, zr);
                // No device's first parameter may be NaN at any tap, including taps where no
                // network forms.
                foreach (CDevice d in c.Devices) Assert.False(double.IsNaN(d.Parameters[0].PValue), "Anzapfung " + zr);
                best = Math.Min(best, SWR(c));
            }
            Assert.True(best < 1.1, "SWR " + best);
        }

        [Fact]
        public void RibbonPageStillMatchesAfterTheRibbonTransformerWasTried()
        {
            CCircuit c = new CCircuit();
            c.FM = "14";
            CSynthese.initDrawingB(c);
            foreach (CDevice d in c.Devices)
            {
                // Sets the ribbon cable's second parameter to 12 and the load to 200 on the drawn
                // page.
                if (d.Typ == "BK") d.Parameters[1].PValue = 12;
                if (d.Typ == "RL") d.Parameters[0].PValue = 200;
            }
            CSynthese.setZE(c);           // ZE am Kabeleingang
            CSynthese.clearOldCirc(c);    // START mit Transformator Bandkabel
            CStub.initTransBK(c);
            CSynthese.clearOldCirc(c);    // START mit Collins
            // Collins must still match after the ribbon transformer attempt was cleared away.
            Assert.True(CCollins.initCollins(c, 10) > 0);
            double swr = SWR(c);
            Assert.True(swr < 1.1, "SWR " + swr);
        }
    }
}
