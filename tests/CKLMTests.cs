using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // Schaltungsmaschine CKLM über den Weg des Programms: gezeichnete Schaltung, CNodes.setNodes, CKLM.Start, CBP
    public class CKLMTests
    {
        /// <summary>
        /// Parameters are appended in the order given, so each position in p is that device's
        /// parameter index.
        /// </summary>
        static CDevice Dev(CCircuit c, string typ, int x, int y, string dir, params double[] p)
        {
            CDevice d = new CDevice { Typ = typ, X0 = x, Y0 = y, Dir = dir };
            foreach (double v in p) d.Parameters.Add(new CParameter { PValue = v });
            c.Devices.Add(d);
            return d;
        }

        // Drähte als Folge x1, y1, x2, y2, ...
        static void Wires(CCircuit c, params int[] xy)
        {
            // Consumes four values per wire; a length that is not a multiple of four throws on the
            // last, incomplete wire.
            for (int i = 0; i < xy.Length; i += 4)
                c.Wires.Add(new CWire { X1 = xy[i], Y1 = xy[i + 1], X2 = xy[i + 2], Y2 = xy[i + 3] });
        }

        // 50-Ohm-Generator bei (40,120), Last RL bei (760,120), gemeinsame Masse y = 160 wenn masse
        static CCircuit Circ(double rl, bool masse = true)
        {
            CCircuit c = new CCircuit();
            Dev(c, "RG", 40, 120, "E", 50, 100);
            Dev(c, "RL", 760, 120, "E", rl);
            if (masse) Wires(c, 60, 160, 760, 160);
            return c;
        }

        /// <summary>
        /// The order matters: circ is set and cleared before setNodes numbers the nodes, and Start
        /// needs that node count.
        /// </summary>
        static void Run(CCircuit c, double fMHz)
        {
            CNodes.circ = c;
            CNodes.clearA();
            int n = CNodes.setNodes();
            // Start takes the frequency divided by 1000: 14 MHz becomes 0.014.
            CKLM.Start(fMHz / 1000.0, c, n);
            // CBP reads only the Y parameters left by the last Start, so every result check
            // follows a Run.
            CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(), CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
        }

        static CCircuit Coax(double zw, double l, double vf, double a, double rl)
        {
            // Parameters are Zw, length, VF and loss, in that order; the wires feed x 480 and 600
            // and tie x 540 y 100 to ground at y 160.
            CCircuit c = Circ(rl);
            Dev(c, "KK", 540, 80, "E", zw, l, vf, a);
            Wires(c, 60, 80, 480, 80, 600, 80, 760, 80, 540, 100, 540, 160);
            return c;
        }

        [Fact]
        public void SeriesResistorAddsToLoad()
        {
            double r = 30;
            CCircuit c = Circ(50);
            Dev(c, "R", 400, 80, "E", r);
            Wires(c, 60, 80, 360, 80, 440, 80, 760, 80);
            Run(c, 14);
            // 30 + 50 = 80 Ohm, purely resistive.
            Assert.Equal(r + 50, CBP.getRE(), 3);
            Assert.Equal(0, CBP.getXE(), 3);
            Assert.Equal(1000.0 / 50, CBP.GG, 6);
            Assert.Equal(100, CBP.Pmax, 6);
        }

        [Fact]
        public void GeneratorWiredStraightToLoadIsAThroughConnection()
        {
            CCircuit c = Circ(200);
            Wires(c, 60, 80, 760, 80);
            Run(c, 14);
            Assert.Equal(200, CBP.getRE(), 3);
            // SWR = 200 / 50 = 4.
            Assert.Equal(4, CBP.getSWR(), 3);
        }

        [Fact]
        public void SeriesLAndCResonateAtF0()
        {
            CCircuit c = Circ(50);
            Dev(c, "L", 300, 80, "E", 1, 1e6);     // 1 µH
            Dev(c, "C", 420, 80, "E", 100);        // 100 pF
            Wires(c, 60, 80, 260, 80, 340, 80, 400, 80, 440, 80, 760, 80);
            // With L in µH and C in pF: 1000 / (2π · 10) ≈ 15.92 MHz; √(L/C) = 100 Ohm there.
            double f0 = 1000 / (2 * Math.PI * Math.Sqrt(1 * 100));   // MHz
            Run(c, f0);
            Assert.Equal(50, CBP.getRE(), 2);
            Assert.Equal(0, CBP.getXE(), 2);
            Run(c, 1.1 * f0);   // 110 Ohm - 90,91 Ohm
            Assert.Equal(110 - 100 / 1.1, CBP.getXE(), 1);
        }

        [Fact]
        public void TransformerU2OneToTwoTurns200OhmInto50()
        {
            CCircuit c = Circ(200);
            Dev(c, "U2", 400, 120, "S", 50, 1e6, 0.9999, 0.5);  // Wicklung 1 bei x = 380, Wicklung 2 bei x = 420
            Wires(c, 60, 80, 380, 80, 420, 80, 760, 80);
            Run(c, 14);
            // Turns ratio 0.5 divides the impedance by 4: 200 / 4 = 50 Ohm.
            Assert.InRange(CBP.getRE(), 49.5, 50.5);
            Assert.InRange(CBP.getXE(), -2, 2);   // Streu- und Hauptinduktivität
        }

        [Fact]
        public void CoaxPassesThroughAtZeroLengthAndInvertsAtQuarterWave()
        {
            // A zero-length line shows the load unchanged, even with loss 2.
            Run(Coax(100, 0, 0.66, 2, 75), 14);
            Assert.Equal(75, CBP.getRE(), 2);
            // Wavelength 300 / 14 = 21.43 m, a quarter is 5.36 m, times VF 0.66 is 3.54 m; without
            // loss Zin = 100² / 50 = 200 Ohm.
            Run(Coax(100, 300.0 / 14 / 4 * 0.66, 0.66, 0, 50), 14);
            Assert.Equal(100.0 * 100 / 50, CBP.getRE(), 3);
            Assert.Equal(0, CBP.getXE(), 3);
        }

        [Fact]
        public void BalancedLineWithFloatingPortsEqualsCoaxTwin()
        {
            Run(Coax(100, 7, 0.8, 3, 75), 14);
            double re = CBP.getRE(), xe = CBP.getXE(), vp = CBP.getVp();
            CCircuit c = Circ(75, false);   // getrennte Rückleiter: erdfreie Tore
            Dev(c, "BK", 540, 100, "E", 100, 7, 0.8, 3);
            Wires(c, 60, 160, 480, 160, 600, 160, 760, 160, 60, 80, 480, 80, 600, 80, 760, 80, 480, 160, 480, 120, 600, 160, 600, 120);
            Run(c, 14);
            // Keeps the comparison from passing on a degenerate result.
            Assert.InRange(re, 80, 95);     // 87 - j22 Ohm
            Assert.Equal(re, CBP.getRE(), 6);
            Assert.Equal(xe, CBP.getXE(), 6);
            Assert.Equal(vp, CBP.getVp(), 6);
        }

        [Fact]
        public void FABalunHandNumberedCircuitEqualsCoaxTwin()
        {
            CFAdat fa = new Form2().fa;
            CCircuit c = Circ(50);
            c.FM = "14";
            // initFA leaves its Y parameters in CKLM; they are copied before Run overwrites them.
            CFAKoppler.initFA(c);   // calcBalun: BK mit Knoten 3,1,4,2
            double[] y = { CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12() };
            // Without a balun, length and loss are zero.
            double lb = fa.mitBalun ? fa.lb : 0, db = fa.mitBalun ? fa.dbb : 0;
            Run(Coax((float)fa.Zb, (float)lb, (float)fa.VFb, (float)db, 50), 14);
            // A nonzero transfer term keeps the equality checks from passing as 0 = 0.
            Assert.NotEqual(0, CKLM.getB12() + CKLM.getG12());
            Assert.Equal(CKLM.getG11(), y[0], 3);
            Assert.Equal(CKLM.getB11(), y[1], 3);
            Assert.Equal(CKLM.getG12(), y[2], 3);
            Assert.Equal(CKLM.getB12(), y[3], 3);
        }

        [Fact]
        public void LossesOfDrawnCoaxCircuitShowWithoutErrorMessage()
        {
            CCircuit c = new CCircuit();
            c.FM = "14";
            CSynthese.initDrawingK(c);
            CDevice kk = c.Devices[2];
            // Zw 50 Ohm, length 20 m, loss 5 dB/100m.
            kk.Parameters[0].PValue = 50; kk.Parameters[1].PValue = 20; kk.Parameters[3].PValue = 5;
            Label[] lb = new Label[12];
            bool ok = false;
            // eine Fehlermeldung (MessageBox) bliebe hängen: im eigenen Thread mit Zeitgrenze
            Thread t = new Thread(() =>
            {
                // The labels are created on the thread that uses them, because WinForms controls
                // belong to their creating thread.
                for (int i = 0; i < 12; i++) lb[i] = new Label { Width = 100 };
                ok = CLosses.calcLosses(c, lb[0], lb[1], lb[2], lb[3], lb[4], lb[5], lb[6], lb[7], lb[8], lb[9], lb[10], lb[11], false);
            });
            // A background thread left hanging on a message box does not keep the test process
            // alive.
            t.IsBackground = true;
            t.Start();
            Assert.True(t.Join(30000), "Fehlermeldung statt Verlustanalyse");
            Assert.True(ok);
            // 20 m mit 5 dB/100m bei 10 MHz, bei 14 MHz um Wurzel(1,4) mehr: 76,2 % erreichen die Last
            double last = Math.Exp(-2 * 20 * 0.05 * Math.Sqrt(1.4) * 0.115) * 100;
            // Precision 0 compares whole percents.
            Assert.Equal(last, double.Parse(lb[6].Text.TrimEnd('%')), 0);
            Assert.Equal(100 - last, double.Parse(lb[3].Text.TrimEnd('%')), 0);
        }
    }
}
