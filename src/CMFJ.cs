/*
 * Sets up and solves a T-network of two series capacitors around a shunt inductor, whose
 * inductance comes from twelve preset tap values labelled L to A. initMFJ must run first. It loads
 * the tap values and QL from a temporary Form2 and places the three parts and their wires at fixed
 * grid points. calcMFJ computes both capacitances for one tap and writes them into the parts at
 * those points. ZE_MFJ reverses the calculation and stores RE and XE in the circuit.
 */
using System;
using System.Windows.Forms;


namespace WindowsFormsApplication1
{
    public static class CMFJ
    {
        const double Cmax = 208.0;
        const double Cmin = 10.0;

        private static double[] laWert = new double[12];
        /// <summary>
        /// laCode[i] names the tap whose value initMFJ stores in laWert[i]; calcMFJ indexes both
        /// with imfj − 1, so imfj runs from 1 ("L") to 12 ("A").
        /// </summary>
        private static string[] laCode = {"L", "K", "J", "I", "H", "G", "F", "E", "D", "C", "B", "A" };
        private static double QL = 100.0;

        private static double F, RG, XL, RE, XE, L, C1, C2, XC1=0.00001, XC2 = 0.00001;
        private static CCircuit circ;
        
        private static void readInputs()
        {
            if (circ != null)
            {
                F = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
                RE = Convert.ToDouble(circ.RE)/1000.0;  
                XE = Convert.ToDouble(circ.XE)/1000.0; 
                for (int i = 0; i < circ.Devices.Count; i++)
                {
                    CDevice dev = circ.Devices[i];
                    if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000.0;
                    // If several L devices exist, the last one in the list supplies QL.
                    if (dev.Typ == "L") QL = dev.Parameters[1].PValue;
                }
            }
        }

        public static void initMFJ(CCircuit c)
        {
            circ = c;
            Form2 frm2 = new Form2();
            laWert[0] = frm2.mfj.L; 
            laWert[1] = frm2.mfj.K;  
            laWert[2] = frm2.mfj.J;  
            laWert[3] = frm2.mfj.I;  
            laWert[4] = frm2.mfj.H;  
            laWert[5] = frm2.mfj.G;  
            laWert[6] = frm2.mfj.F;  
            laWert[7] = frm2.mfj.E;  
            laWert[8] = frm2.mfj.D;  
            laWert[9] = frm2.mfj.C;  
            laWert[10] = frm2.mfj.B;  
            laWert[11] = frm2.mfj.A; 
            QL = frm2.mfj.QL;
            frm2.Dispose();
            L = laWert[0];

            CDevice dev = new CDevice();
            dev.X0 = 240; dev.Y0 = 120;
            dev.Typ = "L";
            dev.Dir = "S";
            CParameter par = new CParameter();
            par.PName = "L(µH)";
            par.PValue = Convert.ToSingle(L);
            dev.Parameters.Add(par);
            par = new CParameter();
            par.PName = "QL";
            par.PValue = Convert.ToSingle(QL);
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);

            // Both capacitors start at 0.00001 pF until calcMFJ writes real values.
            dev = new CDevice();
            dev.X0 = 200; dev.Y0 = 80;
            dev.Typ = "C";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "C(pF)";
            par.PValue = Convert.ToSingle(0.00001);
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);

            dev = new CDevice();
            dev.X0 = 280; dev.Y0 = 80;
            dev.Typ = "C";
            dev.Dir = "E";
            par = new CParameter();
            par.PName = "C(pF)";
            par.PValue = Convert.ToSingle(0.00001);
            dev.Parameters.Add(par);
            circ.Devices.Add(dev);

            CWire wire = new CWire();
            wire.X1 = 60; wire.Y1 = 80;
            wire.X2 = 180; wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 300; wire.Y1 = 80;
            wire.X2 = 480; wire.Y2 = 80;
            circ.Wires.Add(wire);

            wire = new CWire();
            wire.X1 = 220; wire.Y1 = 80;
            wire.X2 = 260; wire.Y2 = 80;
            circ.Wires.Add(wire);
        }

        /// <summary>
        /// Solves a quadratic for XC2 with the −sqrt root, then derives XC1 from it; p is the
        /// inductor's loss resistance XL/QL. A capacitance below Cmin is replaced by 0.00001, but
        /// XC1 is still computed from the XC2 the quadratic produced.
        /// </summary>
        public static string calcMFJ(CCircuit c, int imfj)
        {
            circ = c;
            L = laWert[imfj - 1];
            string r = laCode[imfj - 1];
            readInputs();

            XC1 = 0; XC2 = 0;
            XL = F * L;
          
            double p = XL / QL;
            double a = RE + p;
            double b = XL + XE;
            double d = RE * p - XL * XE;
            double e = XE * p + XL * RE;
            double p2 = (2.0 * RG * b - e - p * b + XL * a) / (RG - p);
            double q2 = (RG * b * b - b * e - a * d + RG * a * a) / (RG - p);
            XC2 = - p2 / 2.0 - Math.Sqrt(p2 * p2 / 4.0 - q2);
            C2 = -1.0 / XC2 / F;
            if (!(C2 >= Cmin)) C2 = 0.00001;   // auch NaN: diese Anzapfung hat keine Lösung

            XC1 = (d - XL * XC2 - RG * a) / (b + XC2);
            C1 = -1.0 / XC1 / F;
            if (!(C1 >= Cmin)) C1 = 0.00001;

            // Parts are found by the exact positions initMFJ used; a part moved elsewhere is not
            // updated.
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.X0 == 240 & dev.Y0 == 120 & dev.Typ == "L") dev.Parameters[0].PValue = Convert.ToSingle(L);
                if (dev.X0 == 200 & dev.Y0 == 80 & dev.Typ == "C") dev.Parameters[0].PValue = Convert.ToSingle(C1);
                if (dev.X0 == 280 & dev.Y0 == 80 & dev.Typ == "C") dev.Parameters[0].PValue = Convert.ToSingle(C2);
            }
            return r;       
        }


        /// <summary>
        /// Computes RE + jXE as the complex quotient (x1 + j·r1)/(r2 + j·x2), where L holds the
        /// inductor's reactance F·L. Locals shadow the static XC1, XC2, L and QL, so a missing part
        /// falls back to its 0.00001 default; F and RG are still updated in the static fields.
        /// </summary>
        public static void ZE_MFJ(CCircuit cc)
        {
            circ = cc;
            double XC1=0.00001, XC2=0.00001;
            double L = 0.00001, QL = 0.00001;

            F = Convert.ToDouble(circ.FM) / 1000.0 * 2.0 * Math.PI;
            for (int i = 0; i < circ.Devices.Count; i++)
            {
                CDevice dev = circ.Devices[i];
                if (dev.X0 == 200 & dev.Y0 == 80 & dev.Typ == "C") XC1 = -1.0 / F / dev.Parameters[0].PValue; 
                if (dev.X0 == 240 & dev.Y0 == 120 & dev.Typ == "L")  { L = F*dev.Parameters[0].PValue;  QL = dev.Parameters[1].PValue;}
                if (dev.X0 == 280 & dev.Y0 == 80 & dev.Typ == "C") XC2 = -1.0 / F / dev.Parameters[0].PValue;  
                if (dev.Typ == "RG") RG = dev.Parameters[0].PValue / 1000.0;
            }
            double x1 = RG * L / QL + L * (XC1 + XC2) + XC1 * XC2;
            double r1 = RG * (L + XC2) - L * (XC1 + XC2) / QL;
            double r2 = L / QL - RG;
            double x2 = L + XC1;
            RE = (x1 * r2 + r1 * x2) / (r2 * r2 + x2 * x2);
            circ.RE = (RE * 1000.0).ToString();

            XE = (r1 * r2 - x1 * x2) / (r2 * r2 + x2 * x2);
            circ.XE = (XE * 1000.0).ToString();
        }
    }
}
