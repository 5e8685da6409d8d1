/*
 * Draws impedance and admittance Smith charts, a plain reflection-coefficient chart and a marker
 * on them with GDI+. It also converts a pixel position back to a reflection coefficient and to
 * impedance. Every drawing call assumes the origin is at the chart centre, with the reflection
 * unit circle spanning D pixels. Screen y points down, so imaginary parts are negated.
 * drawSmithCard_Z or drawSmithCard_Y store D and a in static fields, and drawRF and the pixel
 * conversions read them, so a chart call must come first. The arc helpers share gm1 and gm2 with
 * calcGamma, which runs just before each arc is drawn.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public static class CSmith
    {   
        /// <summary>
        /// D is the chart diameter in pixels and a the offset of its bounding square's top-left
        /// corner, as RFre and RFim use it; both are int, so D / 2 truncates (D = 501 gives 250).
        /// </summary>
        private static int D, a;
        /// <summary>
        /// Start angle and sweep in degrees of the next reactance arc, written by calcGamma and
        /// read at once by drawImZ or drawImY.
        /// </summary>
        private static float gm1, gm2;
        /// <summary>
        /// Fill of the 0.34·D central disk in drawSmithCard_Z only; drawSmithCard_Y and drawRFCard
        /// paint that disk LightYellow regardless.
        /// </summary>
        public static Color fillSWR2 = Color.LightYellow;
        /// <summary>
        /// Constant-resistance circle for normalized resistance z, centred at z/(1+z) with radius
        /// 1/(1+z) in reflection units, scaled by D/2. For D = 500 and z = 1 the diameter is 250
        /// and the centre x is 125, so the circle runs from the chart centre to the right edge; z =
        /// 0 gives the outer boundary.
        /// </summary>
        private static void drawRealZ(Graphics g, float z)
        {
            Pen p = new Pen(Color.Red); //червоний для активного, чорний для 0 та 1
            if (z == 0 || z == 1) p.Color = Color.Black;

            float d = D / (1 + z);
            float x = D/ 2 * z / (1 + z);
            float xC = x - d / 2;
            float yC = -d / 2;
            g.DrawEllipse(p, xC, yC, d, d);
            p.Dispose();
        }
        /// <summary>
        /// Mirror of drawRealZ for normalized conductance y: the centre at -D/2·y/(1+y) makes the
        /// circles touch the left edge of the chart instead of the right.
        /// </summary>
        private static void drawRealY(Graphics g, float y)
        {
            Pen p = new Pen(Color.Blue);
            if (y == 0 || y == 1) p.Color = Color.Black;

            float d = D / (1 + y);
            float x = -D / 2 * y / (1 + y);
            float xC = x - d / 2;
            float yC = -d / 2;
            g.DrawEllipse(p, xC, yC, d, d);
            p.Dispose();
        }
        /// <summary>
        /// Arc of constant reactance z, whose full circle has radius 1/|z| and is centred above or
        /// below the right edge point. With box width d = |D/z|, xC = (D - d)/2 puts the centre at
        /// x = D/2. For z &gt; 0 a box top of -D/z lifts the centre to -D/(2z); for z &lt; 0 a top
        /// of 0 puts it the same distance below. Only the part from resistance 0 to 10 is drawn,
        /// with calcGamma's angles negated for the lower half.
        /// </summary>
        private static void drawImZ(Graphics g, float z)
        {
            Pen p = new Pen(Color.Red);
            float d = Math.Abs(D / z);
            float xC = (D - d) / 2;
            calcGamma(z);
            if (z >= 0)
            {
                float yC = -D / z;
                g.DrawArc(p, xC, yC, d, d, gm1, gm2);
            }
            else
                g.DrawArc(p, xC, 0, d, d, -gm1, -gm2);
            p.Dispose();
        }
        /// <summary>
        /// Susceptance arcs mirroring drawImZ: xC = -(D + d)/2 centres each circle on the left edge
        /// point x = -D/2, and 180° is added to calcGamma's angles to turn the arc around that
        /// point.
        /// </summary>
        private static void drawImY(Graphics g, float y)
        {
            Pen p = new Pen(Color.Blue);
            float d = Math.Abs(D / y);
            float xC = -(D + d)/2;
            calcGamma(y);
            if (y >= 0)
            {
                float yC = - D/y;
                g.DrawArc(p, xC, yC, d, d, -gm1 - 180, -gm2);
            }
            else
                g.DrawArc(p, xC, 0, d, d, gm1 + 180, gm2);
            p.Dispose();
        }
        /// <summary>
        /// Derives the arc angles for reactance zi from chords of its circle, radius 1/|zi|. With
        /// zr = 10, q = (zr+1)² + zi², and (t+p-1)/q, 2zi/q are the reflection coordinates of zr +
        /// j·zi. (p-1)/(p+1), 2zi/(p+1) are those of j·zi. A chord c on radius R spans acos(1 -
        /// c²/(2R²)), here acos(1 - mr2·zi²/2).
        /// </summary>
        private static void calcGamma(float zi)
        {
            float zr = 10f;
            double p = zi * zi;
            double t = zr * zr;
            double q = t + 2 * zr + p + 1;
            double rem = (p - 1) / (p + 1) - (t + p - 1) / q;
            double imm = 2 * zi / (p + 1) - 2 * zi / q;
            double mr2 = rem * rem + imm * imm;
            // gm2 is the angle between the resistance-0 and resistance-10 points, the sweep; for
            // zi = 1 the points are (0, 1) and (0.820, 0.016), mr2 ≈ 1.639 and gm2 ≈ 79.6°.
            gm2 = Convert.ToSingle( Math.Acos(1- mr2 * p/2)* 180 / Math.PI );

            rem = 1 - (t + p - 1) / q;
            imm = 2 * zi / q;
            mr2 = rem * rem + imm * imm;
            // gm1 measures from the right edge point (reflection 1) to the resistance-10 point,
            // plus 90° because that edge point lies straight below the centre on screen. For zi =
            // 1 this is about 10.4° + 90°; with gm2 it makes up the 90° quarter circle.
            gm1 = 90f + Convert.ToSingle(Math.Acos(1- mr2 * p/2) * 180 / Math.PI);
        }
        /// <summary>
        /// Paints the impedance chart at the origin: a white disk of diameter D, the fillSWR2 disk,
        /// the real axis, then resistance circles and reactance arcs. Label positions are fixed
        /// pixel offsets, not derived from D; the "0" label at x = -250 sits on the left edge only
        /// when D is 500.
        /// </summary>
        public static void drawSmithCard_Z(Graphics g, int _D, int _a, bool all)
        {
            D = _D;
            a = _a;
            Brush b = new SolidBrush(Color.White);
            float d = D;
            float xC = -d / 2;
            float yC = -d / 2;
            g.FillEllipse(b, xC, yC, d, d);
            b.Dispose(); b = new SolidBrush(fillSWR2);
            d = D * 0.34f;
            xC = -d / 2;
            yC = -d / 2;
            g.FillEllipse(b, xC, yC, d, d);
            Pen p = new Pen(Color.Black);
            g.DrawLine(p, -D / 2, 0, D / 2, 0);
            // The dotted style affects only this pen, used just for the central outline at the
            // end; the circle helpers create their own pens.
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Font f = new Font("Arial", 8);
            b.Dispose(); b = new SolidBrush(Color.Red);
            drawRealZ(g, 0);
            g.DrawString("0", f, b, -250, 0);
            drawRealZ(g, 1.0f);
            g.DrawString("1.0", f, b, 0, 0);
            drawRealZ(g, 0.5f);
            g.DrawString("0.5", f, b, -83, 0);
            drawRealZ(g, 0.2f);
            g.DrawString("0.2", f, b, -165, 0);
            drawRealZ(g, 2.0f);
            g.DrawString("2", f, b, 83, 0);
            drawRealZ(g, 5.0f);
            g.DrawString("5", f, b, 167, 0);
            drawRealZ(g, 10f);
            g.DrawString("10", f, b, 205, 0);
            drawRealZ(g, 50f);
            g.DrawString("50", f, b, 230, 0);
            // all adds labels for the negative-reactance arcs; positive ones are labelled in every
            // case.
            if (all)
            {
                g.DrawString("-10", f, b, 241, 46);
                g.DrawString("-5.0", f, b, 230, 90);
                g.DrawString("-2.0", f, b, 125, 193);
                g.DrawString("-1.0", f, b, 0, 235);
                g.DrawString("-0.5", f, b, -148, 192);
                g.DrawString("-0.2", f, b, -230, 95);
            }
            drawImZ(g, -10f);
            drawImZ(g, -5f);
            drawImZ(g, -2f);
            drawImZ(g, -1f);
            drawImZ(g, -0.5f);
            drawImZ(g, -0.2f);
            drawImZ(g, +0.2f);
            g.DrawString("+0.2", f, b, -230, -90);
            drawImZ(g, +0.5f);
            g.DrawString("+0.5", f, b, -160, -192);
            drawImZ(g, +1f);
            g.DrawString("+1.0", f, b, 0, -245);
            drawImZ(g, +2f);
            g.DrawString("+2.0", f, b, 123, -205);
            drawImZ(g, +5f);
            g.DrawString("+5.0", f, b, 230, -105);
            drawImZ(g, +10f);
            g.DrawString("+10", f, b, 240, -60);
            drawImZ(g, +50f);
            drawImZ(g, -50f);
            // The central disk outline is drawn last so it lies over the arcs.
            d = D * 0.34f;
            xC = -d / 2;
            yC = -d / 2;
            g.DrawEllipse(p, xC, yC, d, d);
            p.Dispose();
            f.Dispose();
            b.Dispose();
        }
        /// <summary>
        /// Admittance counterpart of drawSmithCard_Z using drawRealY and drawImY in blue. It paints
        /// no white disk, only the 0.34·D area, so whatever the Graphics already holds stays
        /// visible around the circles. Label texts and offsets are fixed and independent of the
        /// values passed to the helpers.
        /// </summary>
        public static void drawSmithCard_Y(Graphics g, int _D, int _a, bool all)
        {
            D = _D;
            a = _a;
            Brush b = new SolidBrush(Color.LightYellow);
            float d = D * 0.34f;
            float xC = -d / 2;
            float yC = -d / 2;
            g.FillEllipse(b, xC, yC, d, d);
            Pen p = new Pen(Color.Black);
            Font f = new Font("Arial", 8);
            b.Dispose(); b = new SolidBrush(Color.Blue);
            g.DrawLine(p, -D / 2, 0, D / 2, 0);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            drawRealY(g, 50);
            g.DrawString("0", f, b, 230, -12);
            drawRealY(g, 1.0f);
            g.DrawString("1.0", f, b, 0, -12);
            drawRealY(g, 0.5f);
            g.DrawString("2", f, b, -83, -12);
            drawRealY(g, 0.2f);
            g.DrawString("5", f, b, -165, -12);
            drawRealY(g, 0f);
            g.DrawString("50", f, b, -242, -12);
            drawRealY(g, 2.0f);
            g.DrawString("0,5", f, b, 83, -12);
            drawRealY(g, 5.0f);
            g.DrawString("0,2", f, b, 167, -12);
            drawRealY(g, 10f);
            g.DrawString("10", f, b, -220, -12);
            if (all)
            {
                g.DrawString("-5", f, b, -230, -90);
                g.DrawString("-2", f, b, -160, -192);
                g.DrawString("-1.0", f, b, 0, -245);
                g.DrawString("-0,2", f, b, 230, -105);
                g.DrawString("-0,5", f, b, 123, -205);
            }
            drawImY(g, 0.2f);
            drawImY(g, 0.5f);
            drawImY(g, 1f);
            drawImY(g, 5f);
            drawImY(g, 2f);
            drawImY(g, 10.0f);
            drawImY(g, -0.2f);
            g.DrawString("+5", f, b, -230, 95);
            drawImY(g, -0.5f);
            g.DrawString("+2", f, b, -148, 192);
            drawImY(g, -1f);
            g.DrawString("+1.0", f, b, 0, 235);
            drawImY(g, -2f);
            g.DrawString("+0,5", f, b, 125, 193);
            drawImY(g, -5f);
            g.DrawString("+0,2", f, b, 230, 90);

            drawImY(g, 50f);
            drawImY(g, -50f);
            p.Dispose();
            f.Dispose();
            b.Dispose();
        }
        /// <summary>
        /// Plain reflection plane with both axes, a dash-dot-dot unit circle and 21 ticks per axis.
        /// Its D parameter shadows the static field and neither D nor a is stored, so drawRF and
        /// the conversions keep the values of the last Smith chart call.
        /// </summary>
        public static void drawRFCard(Graphics g, int D, int a)
        {
            Brush b = new SolidBrush(Color.LightYellow);
            float d = D * 0.34f;
            float xC = -d / 2;
            float yC = -d / 2;
            g.FillEllipse(b, xC, yC, d, d);
            Pen p = new Pen(Color.Black);
            g.DrawLine(p, 0, -D / 2, 0, D / 2);
            g.DrawLine(p, -D / 2, 0, D / 2, 0);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
            g.DrawEllipse(p, -D / 2, -D / 2, D, D);
            // Integer division: for D = 500 the ticks are 25 pixels (0.1 of reflection) apart, but
            // for D = 510 r is still 25 and the last tick lands 10 pixels short of the edge.
            float r = D / 20;
            for (int i = 0; i <= 20; i++)
                g.DrawLine(p, -2, -D/2 + i*r, 2, -D/2 + i*r);

            for (int i = 0; i <= 20; i++)
            {
                g.DrawLine(p, -D / 2 + i * r, -2, -D / 2 + i * r, 2);
            }
            Font f = new Font("Arial", 8);
            b.Dispose(); b = new SolidBrush(Color.Black);
            g.DrawString("1.0j", f, b, 0, -D/2-1);
            g.DrawString("-1.0j", f, b, 2, D/2-13);
            g.DrawString("-1.0", f, b, -D/2-12, 0);
            g.DrawString("-0.5", f, b, -D/4-12, 0);
            g.DrawString("-0.5j", f, b, 2, D/4-8);
            g.DrawString("0", f, b, 0, 0);
            g.DrawString("0.5", f, b, D/4-8, 0);
            g.DrawString("0.5j", f, b, 2, -D/4-8);
            g.DrawString("+1.0", f, b, D/2-14, 0);
            g.DrawString("0", f, b, 0, 0);

            d = D * 0.34f;
            xC = -d / 2;
            yC = -d / 2;
            g.DrawEllipse(p, xC, yC, d, d);
            p.Dispose();
            f.Dispose();
            b.Dispose();
        }
        /// <summary>
        /// Marks the reflection coefficient from CBP.getRFEre and getRFEim, scaled by the stored D,
        /// with the imaginary part negated for screen y. Green and Blue draw a w-sized square whose
        /// corner is 2 pixels up-left of the point; any other colour draws a fixed 7×7 square
        /// offset by 4 and 3.
        /// </summary>
        public static void drawRF(Graphics g, Color col, float w)
        {
            double ar = CBP.getRFEre();
            double ai = CBP.getRFEim();
            SolidBrush brB = new SolidBrush(col);
            double x = ar * D / 2;
            double y = ai * D / 2;
            float x1 = Convert.ToSingle(x);
            float y1 = -Convert.ToSingle(y);
            if ((col == Color.Green)|(col == Color.Blue)) g.FillRectangle(brB, x1 - 2, y1 - 2, w, w);
            else g.FillRectangle(brB, x1 - 4, y1 - 3, 7, 7);
            brB.Dispose();
        }
        /// <summary>
        /// Maps a pixel to the real part of reflection, taking the chart square to start at (a, a)
        /// with side D. For D = 500, a = 20, x = 395: 2·375/500 - 1 = 0.5. Points outside the unit
        /// circle return 10.
        /// </summary>
        public static double RFre(double x, double y)
        {
            double ar = 2 * (x - a) / D - 1;
            double ai = -2 * (y-a)/D+1;
            if (Math.Sqrt(ar * ar + ai * ai) > 1) return 10;
            return ar;
        }
        /// <summary>
        /// Same mapping for the imaginary part; the sign flip makes points above the centre
        /// positive, and the same outside test returns 10.
        /// </summary>
        public static double RFim(double x, double y)
        {
            double ar = 2 * (x - a) / D - 1;
            double ai = -2 * (y - a) / D + 1;
            if (Math.Sqrt(ar * ar + ai * ai) > 1) return 10;
            return ai;
        }
        /// <summary>
        /// Real part of z = (1 + Γ)/(1 - Γ), i.e. (1 - |Γ|²)/|1 - Γ|² with the denominator
        /// expanded, divided by CBP.GG and scaled by 1000. An outside point gives Γ = 10 + 10j, so
        /// mtr2 = 200, mtr = 181 and the unscaled value is -199/181 ≈ -1.10. At Γ = 1, mtr is 0 and
        /// double division gives infinity or NaN, not an exception.
        /// </summary>
        public static double Zre(double x, double y)
        {
            double mtr2 = RFre(x, y) * RFre(x, y) + RFim(x, y) * RFim(x, y);
            double mtr = 1 - 2 * RFre(x, y) + mtr2;
            return (1 - mtr2) / mtr / CBP.GG * 1000;
        }
        /// <summary>
        /// Imaginary part 2·Im Γ/|1 - Γ|², scaled the same way; each RFre and RFim call repeats the
        /// full pixel mapping.
        /// </summary>
        public static double Zim(double x, double y)
        {
            double mtr2 = RFre(x, y) * RFre(x, y) + RFim(x, y) * RFim(x, y);
            double mtr = 1 - 2 * RFre(x, y) + mtr2;
            return 2 * RFim(x, y) / mtr / CBP.GG * 1000;
        }
        /// <summary>
        /// True when the two points are less than 4 units apart in Euclidean distance; exactly 4
        /// counts as different.
        /// </summary>
        public static bool compareP(double re1, double im1, double re2, double im2)
        {
            double delta = 4;
            double d = Math.Sqrt((re1 - re2) * (re1 - re2) + (im1 - im2) * (im1 - im2));
            if (d < delta) return true;
            else return false;
        }
        /// <summary>
        /// True when f1 and f2 differ by less than d/2; with d = 1, 10.4 and 10.8 match but 10.0
        /// and 10.5 do not.
        /// </summary>
        public static bool compareF(double f1, double f2, double d)
        {
            if (Math.Abs(f2 - f1) < 0.5 * d) return true;
            else return false;
        }
    }
}
