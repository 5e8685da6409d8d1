/*
 * Breaks a percentage result of the two-port analysis into shares and shows them as percentages or
 * dB, with bar widths, in four label groups. calcLosses checks grid positions, then runs the node
 * analysis twice. calcVp analyses the circuit as drawn. calcVp2 analyses a copy in which the KK or
 * BK device at x 540 gives way to a lumped reactance XE and a load resistance RE. A closed-form
 * mismatch figure is the third value, and the differences between the three become the displayed
 * shares.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public static class CLosses
    {
        private static double fm;
        private static CCircuit circ;

        private static double vp1, vp2, vp3;
        private static double RE_, XE_;

        /// <summary>
        /// Renumbers the nodes of circ, runs CKLM at circ.FM/1000 and passes the eight resulting
        /// Y-parameter parts to CBP; getVpp is scaled by 100 to a percentage.
        /// </summary>
        private static double calcVp()
        {
            CNodes.circ = circ;
            CNodes.clearA();
            int n = CNodes.setNodes();

            CKLM.Start(fm/1000.0, circ, n);
            CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(), CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
            return CBP.getVpp() * 100.0;
        }

        private static double calcVp2()
        {
            double re = Convert.ToDouble(circ.RE), xe = Convert.ToDouble(circ.XE);
            string sst = "";
            double f = Convert.ToDouble(circ.FM), w = 2.0 * Math.PI * f / 1000.0;

            CCircuit circ2 = new CCircuit();
            // Walks the devices backwards, copies only those at x 480 or less into circ2, and
            // notes whether the device at x 540 is KK or BK to pick the return wiring below.
            for (int i = circ.Devices.Count-1; i >=0; i--)
            {
                CDevice dev = circ.Devices[i];
                if (dev.Typ == "KK" & dev.X0 == 540) sst = "KK"; 
                if (dev.Typ == "BK" & dev.X0 == 540) sst = "BK"; 
                if (dev.X0 <= 480) { circ2.Devices.Add(dev); }
            }

            CDevice devr = new CDevice();
            devr.Typ = "RL"; devr.X0 = 560; devr.Y0 = 120; devr.Dir = "E"; devr.SF = 1;
            CParameter pr = new CParameter();
            pr.PValue = re;
            devr.Parameters.Add(pr);
            circ2.Devices.Add(devr);

            if (sst == "BK")
            {
                CWire wire = new CWire();
                wire.X1 = 560; wire.Y1 = 160; wire.X2 = 480; wire.Y2 = 120;
                circ2.Wires.Add(wire);
            }

            if (sst == "KK")
            {
                CWire wire = new CWire();
                wire.X1 = 60; wire.Y1 = 160; wire.X2 = 560; wire.Y2 = 160;
                circ2.Wires.Add(wire);
            }

            CDevice dev2 = new CDevice();
            dev2.Dir = "E"; dev2.Y0 = 80; dev2.SF = 1;
            CParameter p = new CParameter();

            // XE becomes an inductor when xe >= 0 and a capacitor otherwise. An xe of 0 is raised
            // to 0.0001 so the inductance is never zero, and QL 10000 keeps its loss small. The
            // capacitor sits at x 540, so a wire bridges 480 to 520.
            if (xe >= 0)
            {
                dev2.Typ = "L"; dev2.X0 = 520;
                if (xe == 0) xe = 0.0001;
                p.PValue = xe / 1000.0 / w;
                dev2.Parameters.Add(p);
                CParameter p2 = new CParameter();
                p2.PValue = 10000.0;
                dev2.Parameters.Add(p2);
            }
            else
            {
                dev2.Typ = "C"; dev2.X0 = 540;
                p.PValue = -1000.0 / xe / w;
                dev2.Parameters.Add(p);

                CWire wire = new CWire();
                wire.X1 = 480; wire.Y1 = 80; wire.X2 = 520; wire.Y2 = 80;
                circ2.Wires.Add(wire);
            }
            circ2.Devices.Add(dev2);

            for (int i = circ.Wires.Count-1; i >=0 ; i--)
            {
                CWire wire = circ.Wires[i];
                circ2.Wires.Add(wire);
            }

            // CNodes.circ is restored afterwards, because later calls expect the original circuit.
            CNodes.circ = circ2;
            CNodes.clearA();
            int n = CNodes.setNodes();

            CKLM.Start(f / 1000.0, circ2, n);
            CBP.setYParameter(CKLM.getG11(), CKLM.getB11(), CKLM.getG12(), CKLM.getB12(), CKLM.getG21(), CKLM.getB21(), CKLM.getG22(), CKLM.getB22());
            CNodes.circ = circ;
            return CBP.getVpp() * 100.0;
        }

        /// <summary>
        /// Integer percentage of lb1's width: width 200 and val 37 give 74; a zero or negative
        /// result becomes 1.
        /// </summary>
        private static void changeBar(Label lb1, Label lb2, int val)
        {
            lb2.Width = Math.Max(lb1.Width * val / 100, 1);  // Mono übernimmt die Breite 0 nicht bei verborgenem Label
        }

        /// <summary>
        /// True only when exactly one KK or BK device sits at x 540.
        /// </summary>
        private static bool checkCirc()
        {
            bool r = false;
            int i = 0;
            for (int k = 0; k < circ.Devices.Count; k++)
            {
                CDevice dev = circ.Devices[k];
                if (dev.X0 == 540) if(dev.Typ== "KK" | dev.Typ== "BK") i++;
            }
            if (i == 1) r = true;

            return r;
        }

        /// <summary>
        /// Returns true only once all figures are shown. A failed position check, a negative or
        /// misplaced RL, or any exception shows a message box and returns false, and the bars keep
        /// the width 1 set at the start.
        /// </summary>
        public static bool calcLosses(CCircuit c, Label lb11, Label lb12, Label lb13, Label lb21, Label lb22, Label lb23, Label lb31, Label lb32, Label lb33, Label lb41, Label lb42, Label lb43, bool dB)
        {
            double vp21 = 0, vp11 = 0, vp31 = 0, vp41 = 0; 
            double v21 = 0, v11 = 0, v31 = 0, v41 = 0;
            bool ok = false;

            changeBar(lb12, lb13, 0);
            changeBar(lb22, lb23, 0);
            changeBar(lb42, lb43, 0);
            changeBar(lb32, lb33, 0);

            try
            {
                circ = c;
                bool check = checkCirc();
                if (check)
                {
                    CNodes.circ = circ;
                    bool RLok = false;
                    // Default keeps the divisions by Rg in vp3 finite when no RG device exists.
                    double Rg = 0.0000001;
                    vp1 = 0;
                    vp2 = 0;
                    vp3 = 0;
                    for (int i = 0; i < circ.Devices.Count; i++)
                    {
                        CDevice device = circ.Devices[i];
                        if (device.Typ == "RL" & device.Parameters[0].PValue >= 0 & device.X0 == 760 & device.Y0 == 120) RLok = true;
                        if (device.Typ == "RG") Rg = device.Parameters[0].PValue;
                        // Negative second parameters of KK and BK devices between x 340 and 680
                        // are set to 0 in the circuit itself.
                        if (device.X0 > 340 & device.X0 < 680 & (device.Typ == "KK" | device.Typ == "BK")) 
                        {
                            if (device.Parameters[1].PValue < 0) device.Parameters[1].PValue = 0;
                        }
                    }

                    if (RLok)
                    { 
                        CSynthese.setZE(circ);
                        fm = Convert.ToDouble(circ.FM);

                        vp1 = calcVp();
                        if (vp1 <= 100.0) changeBar(lb32, lb33, Convert.ToInt32(vp1)); 
                        vp11 = vp1;
                        v11 = 10.0 * Math.Log10(vp11 / 100.0);
                        if (!dB) lb31.Text = vp11.ToString("0.#") + "%"; else lb31.Text = (-v11).ToString("0.##") + "dB";

                        RE_ = CBP.getRE(); XE_ = CBP.getXE();
                        // Percentage of available power delivered from Rg into RE_ + jXE_:
                        // 100·4·Rg·RE/((Rg + RE)² + XE²), divided through by Rg·RE. Rg 50, RE 50
                        // and XE 0 give 100; RE 100 gives 400/4.5 ≈ 88.9.
                        vp3 = 400.0 / (2.0 + Rg / RE_ + RE_ / Rg + XE_ * XE_ / (RE_ * Rg));

                        vp2 = calcVp2();
                        // After the cap and the 0.1 snap, vp3 − vp2 is never negative.
                        if (vp2 > vp3) vp2 = vp3;
                        if (Math.Abs(vp3 - vp2) < 0.1) vp2 = vp3;
                        // If vp2 is below vp1, this share shows 0% and v21 stays 0, adding nothing
                        // to the dB split.
                        if (vp2>= vp11)
                        {
                            if (!dB) lb21.Text = (vp2 - vp11).ToString("0.#") + "%";
                        
                            vp21 = vp2 - vp11;
                            v21 = 10.0 * Math.Log10(1.0 - vp21 / 100.0);

                            changeBar(lb22, lb23, Convert.ToInt32(vp2 - vp11));
                        }
                        else if (!dB) lb21.Text = "0%";
                        if (!dB) lb11.Text = (vp3 - vp2).ToString("0.#") + "%"; 

                        vp31 = (vp3 - vp2);
                        v31 = 10.0 * Math.Log10(1.0 - vp31 / 100.0);

                        changeBar(lb12, lb13, Convert.ToInt32(vp3 - vp2));

                        if (!dB) lb41.Text = (100.0 - vp3).ToString("0.#") + "%"; 

                        vp41 = 100.0 - vp3; 
                        v41 = 10.0 * Math.Log10(1.0 - vp41 / 100.0);
                        
                        changeBar(lb42, lb43, Convert.ToInt32(100.0 - vp3));

                        if (dB)
                        {
                            // Each share becomes 10·log10(1 − share/100), and g scales them so
                            // they sum to the total −v11. Shares of −0.5, −1.0 and −0.5 dB (f −2)
                            // with v11 −2.2 give g 1.1 and display 0.55, 1.1 and 0.55 dB.
                            double f = v21 + v31 + v41, g = v11 / f;
                            lb21.Text = (-v21*g).ToString("0.##") + "dB";
                            lb11.Text = (-v31* g).ToString("0.##") + "dB";
                            lb41.Text = (-v41* g).ToString("0.##") + "dB";
                        }
                        ok = true;
                    }
                    else
                    {
                        MessageBox.Show("Lastwiderstand ist negativ oder befindet sich nicht auf exakter Position im Synthesegitter)!", "Verlustanalyse nicht möglich!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    MessageBox.Show("RG, RL oder Speisekabel befinden sich nicht auf exakter Position im Synthesegitter!", "Schaltung für Verlustanalyse ungeeignet!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
                MessageBox.Show("Schaltung korrigieren!", "Fehler bei Berechnung!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
                return ok;        
        }

    }
}
