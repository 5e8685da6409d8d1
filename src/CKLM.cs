/*
 * Builds the complex nodal admittance matrix of a drawn circuit and reduces it to the Y-parameters
 * of the two-port between generator RG and load RL. Start finds RG and RL, sizes the matrices to
 * the node count and lets fillKLM stamp R, C, coil, transformer and cable devices through addY,
 * addSpulen or addKabel. All of these end in addTor and addKLM. gauss then picks a reference node
 * and the port nodes, orders the nodes through setPivot, folds a floating output port with
 * transKLM and eliminates the inner nodes by Schur complement. All state is static, so each Start
 * overwrites the previous result that the getters return.
 */
using System;

namespace WindowsFormsApplication1
{
    // Knotenleitwertmatrix (KLM) einer gezeichneten Schaltung mit n Knoten,
    // reduziert auf das Zweitor zwischen Generator RG (Tor 1) und Last RL (Tor 2).
    // Allgemeine Form von CGauss (dort fest 5 Knoten). f in GHz, G und B in mS.
    public static class CKLM
    {
        /// <summary>
        /// Real parts of the matrix, indexed 1..A by node number. Row and column 0 stay unused
        /// because addKLM drops nodes &lt;= 0.
        /// </summary>
        private static double[,] G;
        private static double[,] B;

        /// <summary>
        /// Result of gauss: the reduced two-port Y = g + jb in mS, read through the getters below.
        /// </summary>
        private static double g11, b11, g12, b12, g21, b21, g22, b22;

        /// <summary>
        /// P[pos] is the node number at elimination position pos. Positions 1 and 2 hold the ports
        /// and position A the reference node; gauss swaps entries between lo and i while pivoting.
        /// </summary>
        private static int[] P;

        /// <summary>
        /// Port nodes after gauss has chosen the common reference. inM is never eliminated and acts
        /// as ground; outM is the low side of port 2.
        /// </summary>
        private static int inp, inM, outp, outM;

        private static int A = 5;   // aktuelle Anzahl Knoten
        private static int in1, in2;   // Knoten des Eingangs (Generator RG)
        private static int out1, out2; // Knoten des Ausgangs (Last RL)
        /// <summary>
        /// Smallest squared pivot magnitude that gauss accepts; below it, elimination stops.
        /// </summary>
        private static double p1 = 0.000000000001;
        /// <summary>
        /// Conductance in mS used for zero-length lines, zero-inductance windings, zero resistors
        /// and the through path when both ports share a node.
        /// </summary>
        private static double gd = 1e7; // Durchverbindung (wie CSynthese.calcYPrm bei l = 0)

        // Y-Parameter des Zweitors (mS)
        public static double getG11() { return g11; }
        public static double getB11() { return b11; }
        public static double getG12() { return g12; }
        public static double getB12() { return b12; }
        public static double getG21() { return g21; }
        public static double getB21() { return b21; }
        public static double getG22() { return g22; }
        public static double getB22() { return b22; }

        // f in GHz, c: Schaltung mit Knotennummern 1..n in J..O der Bauelemente
        public static void Start(double f, CCircuit c, int n)
        {
            // If several RG or RL devices exist, the last one in the list is used.
            CDevice rg = null, rl = null;
            for (int i = 0; i < c.Devices.Count; i++)
            {
                CDevice d = c.Devices[i];
                if (d.Typ == "RG") rg = d;
                if (d.Typ == "RL") rl = d;
            }
            if (rg == null | rl == null) throw new Exception("Generator RG oder Last RL fehlt!");

            in1 = rg.J; in2 = rg.K;
            out1 = rl.J; out2 = rl.K;
            // Port resistances are only stored as conductances (1000/Ω gives mS). fillKLM has no
            // case for RG and RL, so they stay out of the matrix and the result is the bare
            // network between them.
            CBP.GG = 1000 / rg.Parameters[0].PValue;
            CBP.GL = 1000 / rl.Parameters[0].PValue;
            if (rg.Parameters.Count > 1) CBP.Pmax = rg.Parameters[1].PValue;

            // At least 3, so that positions 1, 2 and A of P are distinct.
            A = Math.Max(n, 3);
            redimKLM();
            // With f in GHz, w = 2πf is in Grad/s. This makes w·L(µH) a reactance in kOhm and
            // w·C(pF) a susceptance in mS.
            fillKLM(2 * Math.PI * f, c);
            gauss();
        }

        //define variables (dimension G,B)
        private static void redimKLM()
        {
            G = new double[A + 1, A + 1];
            B = new double[A + 1, A + 1];
        }

        //clear all dim(A,A) - vectors
        private static void clearKLM()
        {
            for (int i = 0; i <= A; i++)
                for (int k = 0; k <= A; k++)
                {
                    G[i, k] = 0;
                    B[i, k] = 0;
                }
        }

        // addiert y = g + jb auf Element (i, k); fehlende Pins (Knoten <= 0) entfallen
        private static void addKLM(int i, int k, double g, double b)
        {
            // Nodes above A are dropped as well, so every node number must lie within the count n
            // given to Start.
            if (i <= 0 | k <= 0 | i > A | k > A) return;
            G[i, k] += g;
            B[i, k] += b;
        }

        // Zweipol y zwischen den Knoten a und e
        private static void addY(int a, int e, double g, double b)
        {
            addTor(new int[] { a }, new int[] { e }, new double[,] { { g } }, new double[,] { { b } }, 1);
        }

        // m Zweige a[p] -> e[p] mit Zweigleitwertmatrix yg + j yb (Stamp über die Zweiginzidenz)
        private static void addTor(int[] a, int[] e, double[,] yg, double[,] yb, int m)
        {
            // Example for one branch a=1, e=2 with admittance y: (1,1) and (2,2) gain y, while
            // (1,2) and (2,1) lose y. For m branches, y[p,q] couples branch p to branch q in the
            // same pattern.
            for (int p = 0; p < m; p++)
                for (int q = 0; q < m; q++)
                {
                    addKLM(a[p], a[q], yg[p, q], yb[p, q]);
                    addKLM(a[p], e[q], -yg[p, q], -yb[p, q]);
                    addKLM(e[p], a[q], -yg[p, q], -yb[p, q]);
                    addKLM(e[p], e[q], yg[p, q], yb[p, q]);
                }
        }

        // gekoppelte Wicklungen a[i] -> e[i] mit l[i] (µH): Zii = wLi/QL + jwLi, Zij = jwk*sqrt(Li*Lj), Y = Z^-1.
        // Wicklung mit l = 0 ist Durchverbindung, mit unendlichem l offen.
        private static void addSpulen(double w, double QL, double k, int[] a, int[] e, double[] l)
        {
            int m = l.Length;
            bool[] ak = new bool[m];
            double[,] zr = new double[m, m];
            double[,] zi = new double[m, m];
            for (int i = 0; i < m; i++)
            {
                // Only finite positive inductances enter Z. l = 0 becomes a gd short between its
                // nodes; any other excluded value adds nothing.
                ak[i] = l[i] > 0 & !double.IsInfinity(l[i]);
                if (l[i] == 0) addY(a[i], e[i], gd, 0);
            }
            for (int i = 0; i < m; i++)
                for (int j = 0; j < m; j++)
                {
                    // Excluded windings get a unit diagonal and no coupling, so Z stays
                    // invertible. Their rows and columns are cleared after inversion, which leaves
                    // those windings open.
                    if (!ak[i] | !ak[j]) { zr[i, j] = i == j ? 1 : 0; continue; }
                    if (i == j)
                    {
                        // With QL <= 0 the winding is lossless.
                        zr[i, i] = QL > 0 ? w * l[i] / QL : 0;
                        zi[i, i] = w * l[i];
                    }
                    else zi[i, j] = w * k * Math.Sqrt(l[i] * l[j]);
                }
            // Z is in kOhm, so its inverse Y is in mS.
            invert(zr, zi, m);
            for (int i = 0; i < m; i++)
                for (int j = 0; j < m; j++)
                    if (!ak[i] | !ak[j]) { zr[i, j] = 0; zi[i, j] = 0; }
            addTor(a, e, zr, zi, m);
        }

        // invertiert die komplexe m*m-Matrix zr + j zi an Ort und Stelle (Gauss-Jordan)
        private static void invert(double[,] zr, double[,] zi, int m)
        {
            // No row exchange is done, so every pivot z[p,p] must stay nonzero during the sweep,
            // or d becomes 0. Example 1×1: Z = 0.1 + j1 gives d = 1.01 and Y ≈ 0.099 − j0.990.
            for (int p = 0; p < m; p++)
            {
                double d = zr[p, p] * zr[p, p] + zi[p, p] * zi[p, p];
                double pr = zr[p, p] / d, pi = -zi[p, p] / d;
                // The diagonal is set to 1 before the row is scaled, so afterwards it holds
                // 1/z[p,p]. This lets the inverse build up in place without a separate identity
                // matrix.
                zr[p, p] = 1; zi[p, p] = 0;
                for (int j = 0; j < m; j++)
                {
                    double h = zr[p, j] * pr - zi[p, j] * pi;
                    zi[p, j] = zr[p, j] * pi + zi[p, j] * pr;
                    zr[p, j] = h;
                }
                for (int i = 0; i < m; i++)
                {
                    if (i == p) continue;
                    // The factor z[i,p] is saved and its slot zeroed first, so the row subtraction
                    // below writes −z[i,p]/z[p,p] into column p.
                    double dr = zr[i, p], di = zi[i, p];
                    zr[i, p] = 0; zi[i, p] = 0;
                    for (int j = 0; j < m; j++)
                    {
                        zr[i, j] -= zr[p, j] * dr - zi[p, j] * di;
                        zi[i, j] -= zr[p, j] * di + zi[p, j] * dr;
                    }
                }
            }
        }

        // Y-Parameter der verlustbehafteten Leitung (wie CSynthese.calcYPrm), w in Grad/s
        private static void addKabel(double w, CDevice d, int[] a, int[] e)
        {
            double Zw = d.Parameters[0].PValue, l = d.Parameters[1].PValue;
            double vf = d.Parameters[2].PValue, at = d.Parameters[3].PValue;
            double[,] yg = new double[2, 2], yb = new double[2, 2];
            // For zero length, gd ties the two ports together, forcing their voltages equal.
            if (l == 0)
            {
                yg[0, 0] = gd; yg[0, 1] = -gd; yg[1, 0] = -gd; yg[1, 1] = gd;
            }
            else
            {
                // The attenuation value at is scaled with sqrt(w/w0), where w0 is the angular
                // frequency for f = 0.01 GHz, so loss grows with the square root of frequency.
                double w0 = 2 * Math.PI / 100;
                double a1 = at * Math.Sqrt(w / w0) / 100.0;
                double theta1 = l * a1 * 0.115; //wegen dbA-Wert
                // theta2 is the phase length of the line in radians, divided by the velocity
                // factor vf.
                double theta2 = 1000.0 * w * l / 300.0 / vf;
                double ex = Math.Exp(theta1);
                double cx = Math.Cos(theta2);
                double sx = Math.Sin(theta2);
                // With γ = theta1 + j·theta2, r1 + j·j1 = e^γ − e^−γ = 2 sinh γ and r2 + j·j2 = 2
                // cosh γ.
                double r1 = ex * cx - cx / ex;
                double j1 = ex * sx + sx / ex;
                double r2 = ex * cx + cx / ex;
                double j2 = ex * sx - sx / ex;
                // k = 1000/(Zw·|2 sinh γ|²). Multiplying by the conjugate of 2 sinh γ yields Y11 =
                // Y22 = coth γ / Zw and Y12 = Y21 = −1/(Zw sinh γ), in mS for Zw in ohms.
                double k = 1e3 / (r1 * r1 + j1 * j1) / Zw;
                yg[0, 0] = k * (r1 * r2 + j1 * j2);
                yb[0, 0] = k * (r1 * j2 - r2 * j1);
                yg[0, 1] = -2.0 * k * r1;
                yb[0, 1] = 2.0 * k * j1;
                yg[1, 0] = yg[0, 1]; yb[1, 0] = yb[0, 1];
                yg[1, 1] = yg[0, 0]; yb[1, 1] = yb[0, 0];
            }
            addTor(a, e, yg, yb, 2);
        }

        // füllt die KLM mit allen Bauelementen außer RG und RL
        private static void fillKLM(double w, CCircuit c)
        {
            clearKLM();
            for (int i = 0; i < c.Devices.Count; i++)
            {
                CDevice d = c.Devices[i];
                // The cases below index p by position, so each device type needs at least that
                // many parameters.
                double[] p = new double[d.Parameters.Count];
                for (int j = 0; j < p.Length; j++) p[j] = d.Parameters[j].PValue;
                // Types without a case, RG and RL among them, add nothing.
                switch (d.Typ)
                {
                    // R in ohms gives 1000/R mS. R = 0 gives infinity, which Math.Min caps at gd.
                    case "R": addY(d.J, d.K, Math.Min(1000 / p[0], gd), 0); break;
                    case "C": addY(d.J, d.K, 0, w * p[0]); break;
                    case "L":
                        addSpulen(w, p[1], 0, new int[] { d.J }, new int[] { d.K }, new double[] { p[0] });
                        break;
                    case "La":   // Anzapfung L
                        // For a tap at fraction p[3], the parts get p[3]² and (1 − p[3])² of L,
                        // coupled by p[2]. For example, L = 1 µH with p[3] = 0.5 gives two
                        // windings of 0.25 µH.
                        addSpulen(w, p[1], p[2], new int[] { d.J, d.L }, new int[] { d.L, d.K },
                            new double[] { p[3] * p[3] * p[0], (1 - p[3]) * (1 - p[3]) * p[0] });
                        break;
                    case "Laa":  // Anzapfungen L und M
                        addSpulen(w, p[1], p[2], new int[] { d.J, d.L, d.M }, new int[] { d.L, d.M, d.K },
                            new double[] { p[3] * p[3] * p[0], (p[4] - p[3]) * (p[4] - p[3]) * p[0], (1 - p[4]) * (1 - p[4]) * p[0] });
                        break;
                    case "U2":   // Wicklungen J-K und L-M
                        // The second winding is L/p[3]², so a ratio of 2 gives a quarter of the
                        // primary inductance.
                        addSpulen(w, p[1], p[2], new int[] { d.J, d.L }, new int[] { d.K, d.M },
                            new double[] { p[0], p[0] / (p[3] * p[3]) });
                        break;
                    case "U3":   // Wicklungen J-K, L-M und N-O
                        addSpulen(w, p[1], p[2], new int[] { d.J, d.L, d.N }, new int[] { d.K, d.M, d.O },
                            new double[] { p[0], p[0] / (p[3] * p[3]), p[0] / (p[4] * p[4]) });
                        break;
                    case "KK":   // Koaxialkabel: Tore J-L und K-L (Schirm L gemeinsam)
                        addKabel(w, d, new int[] { d.J, d.K }, new int[] { d.L, d.L });
                        break;
                    case "BK":   // symmetrisches Kabel: erdfreie Tore J-K und L-M
                        addKabel(w, d, new int[] { d.J, d.L }, new int[] { d.K, d.M });
                        break;
                }
            }
        }

        // Tor 2 erdfrei: Zeile und Spalte outp auf outM addieren (Variable outp wird Torspannung)
        private static void transKLM()
        {
            for (int i = 1; i <= A; i++)
            {
                // Rows are summed before columns, so the column pass reads the already updated row
                // outM. That way G[outM,outM] gains all four entries of the outp/outM block.
                G[outM, i] += G[outp, i];
                B[outM, i] += B[outp, i];
            }

            for (int i = 1; i <= A; i++)
            {
                G[i, outM] += G[i, outp];
                B[i, outM] += B[i, outp];
            }
        }

        // lo: erster zu eliminierender Platz (2, wenn beide Tore an denselben Knoten liegen)
        private static void setPivot(int lo)
        {
            try
            {
                P = new int[A + 1];
                int i = 0;
                P[1] = inp;
                P[2] = outp;
                P[A] = inM;

                // Positions lo..A−1 receive the remaining node numbers in ascending order,
                // skipping inp, outp and inM; with lo = 2 this overwrites P[2]. outM is not
                // skipped, so after transKLM it is eliminated like an inner node.
                for (int k = lo; k < A; k++)
                {
                    do
                    {
                        i = i + 1;
                    } while (i == inp || i == outp || i == inM);

                    P[k] = i;
                }
            }
            catch { }
        }

        private static void gauss()
        {
            int i = 0, l = 0, m = 0;
            int k = 3, kk = 4;

            // Default with no shared node: inM is the reference, and port 2 floats between outp
            // and outM.
            inp = in1;
            inM = in2;
            outp = out1;
            outM = out2;
            // A node shared by RG and RL becomes both inM and outM, so transKLM is skipped. The
            // checks run in order and later ones win: with RG and RL both on nodes 1 and 2, the
            // last case sets inp = outp = 1 and inM = 2.
            if (in1 == out1)
            {
                inM = in1;
                inp = in2;
                outp = out2;
                outM = out1;
            }
            if (in1 == out2)
            {
                inM = in1;
                inp = in2;
                outp = out1;
                outM = out2;
            }
            if (in2 == out1)
            {
                inM = in2;
                inp = in1;
                outp = out2;
                outM = out1;
            }
            if (in2 == out2)
            {
                inM = in2;
                inp = in1;
                outp = out1;
                outM = out2;
            }

            // lo = 2 keeps only position 1; lo = 3 keeps positions 1 and 2 as the two ports.
            int lo = inp == outp ? 2 : 3;
            setPivot(lo);
            if (inM != outM) transKLM();

            // Eliminates positions from A−1 down to lo. Position A (inM) is never touched and so
            // acts as ground.
            for (i = A - 1; i >= lo; i--)
            {
                k = lo;
                // Chooses the node with the largest squared diagonal among positions lo..i as
                // pivot and swaps it to position i.
                for (kk = lo + 1; kk <= i; kk++)
                {
                    m = P[k];
                    l = P[kk];
                    if (G[m, m] * G[m, m] + B[m, m] * B[m, m] < G[l, l] * G[l, l] + B[l, l] * B[l, l])
                    {
                        k = kk;
                    }
                }

                //interchange P(k) <=> P(i)
                m = P[k];
                P[k] = P[i];
                P[i] = m;
                double nenner = G[m, m] * G[m, m] + B[m, m] * B[m, m];
                // If even the best pivot is below p1, elimination ends here. The nodes still at
                // positions lo..i stay in the matrix without being folded into the port entries.
                if (nenner < p1)
                {
                    break;
                }
                nenner = 1 / nenner;
                // Schur complement over positions 1..i−1: Y[j1,t1] −= Y[j1,m]·Y[m,t1]/Y[m,m]. The
                // complex division is done as a multiplication by the conjugate of Y[m,m] times
                // nenner.
                for (int j = 1; j <= i - 1; j++)
                {
                    int j1 = P[j];
                    for (kk = 1; kk <= i - 1; kk++)
                    {
                        int t1 = P[kk];
                        double h1 = G[j1, m] * G[m, t1] - B[j1, m] * B[m, t1];
                        double h2 = G[j1, m] * B[m, t1] + B[j1, m] * G[m, t1];
                        G[j1, t1] -= (h1 * G[m, m] + h2 * B[m, m]) * nenner;
                        B[j1, t1] -= (h2 * G[m, m] - h1 * B[m, m]) * nenner;
                    }
                }
            }
            g11 = G[inp, inp];
            b11 = B[inp, inp];
            g12 = G[inp, outp];
            b12 = B[inp, outp];
            g21 = G[outp, inp];
            b21 = B[outp, inp];
            g22 = G[outp, outp];
            b22 = B[outp, outp];
            if (inp == outp)  // Durchverbindung vom Eingang zum Ausgang, Querleitwert am Eingang
            {
                // b11 keeps the reduced input susceptance while g11 adds gd. All other entries
                // become the ideal gd through path.
                g11 += gd; g12 = -gd; g21 = -gd; g22 = gd;
                b12 = 0; b21 = 0; b22 = 0;
            }
        }
    }
}
