using System;

namespace WindowsFormsApplication1
{
    // Anpassung mit zwei Blindwiderständen (L-Glied), vier Lösungen:
    // SSK1/SSK2: Längselement an der Last, Querelement am Generator
    // PSK1/PSK2: Querelement über der Last, Längselement am Generator
    public static class CBW
    {
        private static double F, RG = 0.05, RE, XE;
        private static CCircuit circ;
        // je Lösung: vorhanden, Längsblindwiderstand Xs (kOhm), Querblindleitwert Bp (mS)
        private static bool[] ok = new bool[4];
        private static double[] Xs = new double[4], Bp = new double[4];

        private static void readInputs()
        {
            F = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
            RE = Convert.ToDouble(circ.RE) / 1000.0;
            XE = Convert.ToDouble(circ.XE) / 1000.0;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000.0;
            }
        }

        // berechnet alle vier Lösungen
        public static void calcBW(CCircuit c)
        {
            circ = c;
            readInputs();
            double z2 = RE * RE + XE * XE;
            double GE = z2 > 0 ? RE / z2 : 0.0, BE = z2 > 0 ? -XE / z2 : 0.0;
            for (int i = 0; i < 2; i++)
            {
                double s = i == 0 ? 1.0 : -1.0;
                // Serienschaltung RE + jX an der Last, Querelement am Generator
                ok[i] = RE > 0 & RE < RG;
                if (ok[i])
                {
                    double X = s * RE * Math.Sqrt(RG / RE - 1.0);
                    Xs[i] = X - XE;
                    Bp[i] = X / (RE * RG);
                }
                // Parallelschaltung GE + jB an der Last, Längselement am Generator
                ok[i + 2] = GE > 0 & GE < 1.0 / RG;
                if (ok[i + 2])
                {
                    double B = s * GE * Math.Sqrt(1.0 / (RG * GE) - 1.0);
                    Bp[i + 2] = B - BE;
                    Xs[i + 2] = B * RG / GE;
                }
            }
        }

        public static void setSSK1(CCircuit c) { setBW(c, 0); }
        public static void setSSK2(CCircuit c) { setBW(c, 1); }
        public static void setPSK1(CCircuit c) { setBW(c, 2); }
        public static void setPSK2(CCircuit c) { setBW(c, 3); }

        // zeichnet Lösung i zwischen x 60 und 480; ohne Lösung nichts
        private static void setBW(CCircuit c, int i)
        {
            circ = c;
            if (!ok[i]) return;
            if (i < 2)
            {
                setSeries(Xs[i], 340, 60, 480);
                setShunt(Bp[i], 160);
            }
            else
            {
                setSeries(Xs[i], 200, 60, 480);
                setShunt(Bp[i], 400);
            }
        }

        // neues Bauelement mit Blindwiderstand X (kOhm): X > 0 Spule, X < 0 Kondensator
        private static CDevice newDev(double X, int x, int y, string dir)
        {
            CDevice dev = new CDevice();
            dev.X0 = x; dev.Y0 = y; dev.Dir = dir;
            CParameter par = new CParameter();
            if (X > 0)
            {
                dev.Typ = "L";
                par.PName = "L(µH)"; par.PValue = X / F;
                dev.Parameters.Add(par);
                par = new CParameter();
                par.PName = "QL"; par.PValue = 1000.0;
            }
            else
            {
                dev.Typ = "C";
                par.PName = "C(pF)"; par.PValue = -1.0 / (F * X);
            }
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);
            return dev;
        }

        // Längselement um x auf der oberen Linie, Drähte von x1 und bis x2 (X = 0: nur Draht)
        private static void setSeries(double X, int x, int x1, int x2)
        {
            if (Math.Abs(X) < 1e-9) { addWire(x1, 80, x2, 80); return; }
            CDevice dev = newDev(X, x, 80, "E");
            addWire(x1, 80, dev.XJ, 80);
            addWire(dev.XK, 80, x2, 80);
        }

        // Querelement mit Blindleitwert B (mS) bei x von y 80 nach y 160 (B = 0: keins)
        private static void setShunt(double B, int x)
        {
            if (Math.Abs(B) < 1e-9) return;
            CDevice dev = newDev(-1.0 / B, x, 120, "S");
            if (dev.YJ > 80)
            {
                addWire(x, 80, x, dev.YJ);
                addWire(x, dev.YK, x, 160);
            }
        }

        private static void addWire(int x1, int y1, int x2, int y2)
        {
            CWire w = new CWire();
            w.X1 = x1; w.Y1 = y1; w.X2 = x2; w.Y2 = y2;
            circ.Wires.Add(w);
        }
    }
}
