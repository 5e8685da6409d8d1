/*
 * Computes the power transfer through a two-port that has a series reactance on each side, plus
 * standing-wave ratios. getVp stores the two-port's admittance parameters in static fields and
 * builds a node admittance matrix, with the real part in G and the imaginary part in B. It reduces
 * that matrix by complex Gaussian elimination to a two-port between the input and output nodes,
 * then solves it with source resistance re and load ra. The matrices and parameters are shared
 * static state, so redimKLM, fillKLM, gauss and the voltage functions must run in that order.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
   public static class CGauss {
      // real and imaginary parts of the A*A nodal admittance matrix
      private static double[,] G;
      private static double[,] B;

      private static double g11, b11, g12, b12, g21, b21, g22, b22;

      /// <summary>
      /// Node elimination order: positions 1 and 2 hold the kept port nodes, position A holds the
      /// reference node.
      /// </summary>
      private static int[] P;

      private static int inp, inM, outp, outM;

      private static int A = 5;  // actual number of circuit nodes
      private static int in1 = 1;  // nodes of the input (transmitter)
      private static int in2 = 5;
      private static int out1 = 4;  // nodes of the output (receiver)
      private static int out2 = 5;
      /// <summary>
      /// Smallest squared pivot magnitude G²+B² that gauss accepts before it stops eliminating.
      /// </summary>
      private static double p1 = 0.000000000001;
      // function to calculate the output power Vp at the transformer output
   public static double getVp(double re, double xe, double ra, double xa,
         double g11_, double b11_, double g12_, double b12_,
         double g21_, double b21_, double g22_, double b22_) {
         double VuRe, VuIm, Vu2, Vp;

         g11=g11_;b11=b11_;g12=g12_;b12=b12_;
         g21=g21_;b21=b21_;g22=g22_;b22=b22_;

         redimKLM();
         fillKLM(xe, xa);
         gauss();

         // Together the two parts form y21/(re·det), whose magnitude equals the output voltage per
         // unit source voltage, so Vu2 is that magnitude squared.
         VuRe = getVuRe(re, ra);
         VuIm = getVuIm(re, ra);
         Vu2 = VuRe * VuRe + VuIm * VuIm;
         Vp = Vu2 * 4 * re / ra; //Ausgangsleistung an der Last (rs)
         return Vp;
   }
      //Calculation of SWR
      //Parameter for both functions (SWR50 and SWR_Ant) are the overall
      //series resistor only (r0 = re = ra)
      //50 Ohm Version
      public static double getSWR50(double re, double xe) {
         //Local Variable declarations 
         double zz, dx, dx2, r5l, r5h, r5lx;
         double zrel, swr;

         //Function Body
         zz = 0.05;
         r5l = re - zz;
         r5lx = xe;
         r5h = re + zz;
         // dx2 and dx form a ratio whose magnitude is |Z+0.05|/|Z−0.05|, with Z = re + j·xe; for
         // example, re=0.1 and xe=0 give dx2=0.0075/0.0025=3 and swr=2.
         dx2 = (r5l * r5h + r5lx * r5lx) / (r5l * r5l + r5lx * r5lx);
         dx = (r5lx * r5h - r5l * r5lx) / (r5l * r5l + r5lx * r5lx);
         zrel = Math.Sqrt(dx2 * dx2 + dx * dx);
         swr = -(1 + zrel) / (1 - zrel);
         return swr;
      }

      //z-Termination  Version
      public static double getSWR_Ant(double zw, double ra, double xa) {
         double z1, z2, d1, d2, zrel, swr;

         z1 = ra - zw;
         z2 = ra + zw;
         // zrel is |Z+zw|/|Z−zw|; for example, ra=100, zw=50 and xa=0 give d1=7500/2500=3 and
         // swr=−4/−2=2. When Z equals zw exactly, both denominators are zero.
         d1 = (z1 * z2 + xa * xa) / (z1 * z1 + xa * xa);
         d2 = (xa * z2 - z1 * xa) / (z1 * z1 + xa * xa);
         zrel = Math.Sqrt(d1 * d1 + d2 * d2);
         return swr = -(1 + zrel) / (1 - zrel);
      }

      //  user-defined subroutines
      //define variables (dimension G,B)
      private static void redimKLM() {
         // Index 0 is unused, so nodes are numbered 1..A.
         G = new double[A + 1, A + 1];
         B = new double[A + 1, A + 1];
      }
      //clear all dim(A,A) - vectors
      private static void clearKLM() {
         for (int i = 0; i <= A; i++)
            for (int k = 0; k <= A; k++) {
               G[i, k] = 0;
               B[i, k] = 0;
            }
      }

      //fill main matrix (all nodes except transformator input and output (1,2 und 4,5)
      private static void fillKLM(double Xe, double Xa) {
         clearKLM();

         // Stamps a susceptance of magnitude 1/Xe between nodes 1 and 2. Xe=0 makes every entry
         // infinite.
         B[1,1] += 1 / Xe;
         B[2,2] += 1 / Xe;
         B[1,2] -= 1 / Xe;
         B[2,1] -= 1 / Xe;

         // The two-port sits with port 1 at node 2 and port 2 at node 3. Node 5 gets no entries,
         // which makes it the common reference.
         G[2,2] += g11;						
         G[2,3] += g12;
         G[3,2] += g21;
         G[3,3] += g22;
         B[2,2] += b11;
         B[2,3] += b12;
         B[3,2] += b21;
         B[3,3] += b22;
         B[3,3] -= 1 / Xa;
         B[4,4] -= 1 / Xa; 
         B[3,4] += 1 / Xa;
         B[4,3] += 1 / Xa;							
      }

      /// <summary>
      /// Adds row and column outp into row and column outM, merging the output pair onto one node.
      /// </summary>
      private static void transKLM() {
         for (int i = 1; i <= A; i++) {
            G[outM,i] += G[outp,i];
            B[outM,i] += B[outp,i];
         }
         
         for (int i = 1; i <= A; i++) {
            G[i,outM] += G[i,outp];
            B[i,outM] += B[i,outp];
         }
      }
      private static void setPivot() {
         try {
            P = new int[A + 1];
            int i = 0;
            // With the defaults (inp=1, outp=4, inM=5) P becomes 1,4,2,3,5, with the free nodes
            // filled in ascending order.
            P[1] = inp;
            P[2] = outp;
            P[A] = inM;

            for (int k = 3; k < A; k++) {
               do {
                  i = i + 1;
               } while (i == inp || i == outp || i == inM);
               
               P[k] = i;
              
            }
         }
         catch { }
      }
      private static void gauss() {
         int i = 0, l = 0, m = 0;
         int k = 3, kk = 4;

         inp = in1;
         inM = in2;
         outp = out1;
         outM = out2;
         // Picks the node shared by input and output as the reference; a later matching test
         // overrides an earlier one.
         if (in1 == out1) {
            inM = in1;
            inp = in2;
            outp = out2;
            outM = out1;
         }
         if (in1 == out2) {
           inM = in1;
           inp = in2;
           outp = out1;
           outM = out2;
         }
         if (in2 == out1) {
            inM = in2;
            inp = in1;
            outp = out2;
            outM = out1;
         }
         if (in2 == out2) {
           inM = in2;
           inp = in1;
           outp = out1;
           outM = out2;
         }

         setPivot();
         if (inM != outM) transKLM();

         for (i = A - 1; i >= 3; i--) {
            k = 3;
            // Finds, among P[3..i], the node with the largest squared diagonal magnitude; ties
            // keep the earlier position.
            for (kk = 4; kk <= i; kk++) {
               m = P[k];
               l = P[kk];
               if (G[m,m] * G[m,m] + B[m,m] * B[m,m] < G[l,l] * G[l,l] + B[l,l] * B[l,l]) {
                  k = kk;
               }
            }

            //interchange P(k) <=> P(i)
            m = P[k];
            P[k] = P[i];
            P[i] = m;
            double nenner = G[m,m] * G[m,m] + B[m,m] * B[m,m];
            // A near-zero pivot ends elimination, and any remaining inner nodes stay in the
            // matrix.
            if (nenner < p1) {
               break;
            }
            nenner = 1 / nenner;
            // Kron reduction Y[j,t] −= Y[j,m]·Y[m,t]/Y[m,m] over the nodes still kept, dividing
            // via the conjugate over nenner.
            for (int j = 1; j <= i-1; j++) {
               int j1=P[j];
               for (kk=1; kk <= i-1; kk++) {
                    int t1=P[kk];
                    double h1=G[j1,m]*G[m,t1]-B[j1,m]*B[m,t1];
                   double h2=G[j1,m]*B[m,t1]+B[j1,m]*G[m,t1];
                   G[j1,t1] -= (h1*G[m,m]+h2*B[m,m]) * nenner;
                   B[j1,t1] -= (h2*G[m,m]-h1*B[m,m]) * nenner;

               }
            }

         }
         // Overwrites the caller's two-port parameters with the reduced 2×2 admittance between inp
         // and outp.
         g11 = G[inp,inp];
         b11 = B[inp,inp];
         g12 = G[inp,outp];
         b12 = B[inp,outp];
         g21 = G[outp,inp];
         b21 = B[outp,inp];
         g22 = G[outp,outp];
         b22 = B[outp,outp];

      }

      // calculation of the output voltage at the transformer output
      private static double getVuRe(double re, double ra) {
         double v11, v12, gg, v1, v2, vv, vuRe;
         // Solves (y11+1/re)V1 + y12·V2 = 1/re and y21·V1 + (y22+1/ra)·V2 = 0 for the output
         // voltage by Cramer's rule, with gg and vv the real and imaginary parts of the
         // determinant.
         v11 = 1 / re * g21;
         v12 = 1 / re * b21;
         v1 = g11 + 1 / re;
         v2 = g22 + 1 / ra;
         gg = v1 * v2 - b11 * b22 - g12 * g21 + b12 * b21;
         vv = v1 * b22 + v2 * b11 - g12 * b21 - g21 * b12;
         vuRe = (v11 * gg + v12 * vv) / (gg * gg + vv * vv);
         return vuRe;
      }

      private static double getVuIm(double re, double ra) {
         double v11, v12, gg, v1, v2, vv, vuIm;
         v11 = 1 / re * g21;
         v12 = 1 / re * b21;
         v1 = g11 + 1 / re;
         v2 = g22 + 1 / ra;
         gg = v1 * v2 - b11 * b22 - g12 * g21 + b12 * b21;
         vv = v1 * b22 + v2 * b11 - g12 * b21 - g21 * b12;
         vuIm = (v12 * gg - v11 * vv) / (gg * gg + vv * vv);
         return vuIm;
      }
   }
}
