using System;

namespace WindowsFormsApplication1
{
    // Collins-Filter (Pi-Glied): C1 am Generator, L längs, C2 über der Last
    public static class CCollins
    {
        private static double F, RG = 0.05, RE, XE;
        private static CCircuit circ;

        // entwirft das Pi-Glied für die Betriebsgüte Q = zr (1..20) und gibt L (µH) zurück;
        // ohne Lösung (oder zr = 0) wird nichts gezeichnet und 0 zurückgegeben
        public static double initCollins(CCircuit c, int zr)
        {
            circ = c;
            F = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
            RE = Convert.ToDouble(circ.RE) / 1000.0;
            XE = Convert.ToDouble(circ.XE) / 1000.0;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                if (circ.Devices[i].Typ == "RG") RG = circ.Devices[i].Parameters[0].PValue / 1000.0;
            }
            double Q = zr;
            double z2 = RE * RE + XE * XE;
            if (Q <= 0 | RE <= 0 | z2 <= 0) return 0.0;
            double GE = RE / z2, BE = -XE / z2;
            double Rp = 1.0 / GE;               // Parallelwiderstand der Last
            double Rv = RG / (Q * Q + 1.0);     // virtueller Widerstand in der Mitte
            if (!(Rp > Rv)) return 0.0;
            double Q2 = Math.Sqrt(Rp / Rv - 1.0);
            double B1 = Q / RG;                 // Blindleitwert C1 (mS)
            double B2 = Q2 / Rp - BE;           // Blindleitwert C2 (mS)
            if (!(B2 > 0)) return 0.0;
            double L = Rv * (Q + Q2) / F;       // µH

            addC(B1 / F, 120);
            CDevice dev = new CDevice();
            dev.X0 = 280; dev.Y0 = 80; dev.Typ = "L"; dev.Dir = "E";
            CParameter par = new CParameter();
            par.PName = "L(µH)"; par.PValue = L;
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL"; par.PValue = 1000.0;
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);
            addWire(60, 80, 240, 80);
            addWire(320, 80, 480, 80);
            addC(B2 / F, 420);
            return L;
        }

        // Kondensator C (pF) bei x von y 80 nach y 160
        private static void addC(double C, int x)
        {
            CDevice dev = new CDevice();
            dev.X0 = x; dev.Y0 = 120; dev.Typ = "C"; dev.Dir = "S";
            CParameter par = new CParameter();
            par.PName = "C(pF)"; par.PValue = C;
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);
            addWire(x, 80, x, 100);
            addWire(x, 140, x, 160);
        }

        private static void addWire(int x1, int y1, int x2, int y2)
        {
            CWire w = new CWire();
            w.X1 = x1; w.Y1 = y1; w.X2 = x2; w.Y2 = y2;
            circ.Wires.Add(w);
        }
    }
}
