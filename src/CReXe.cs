/*
 * Plots input resistance, reactance and impedance magnitude against frequency. drawReXeRaster
 * stores the scale in the static fields and draws labels and legend. drawReXe is then called once
 * per frequency to plot single points, using the fields from the last raster call. The values come
 * from CBP, and mod picks one of three ranges for the vertical scale.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    // Darstellung Re{ZE}, Xe{ZE}, |ZE| über Frequenz
    public static class CReXe
    {
        private static int xm;	// X-Gesamtgröße
        private static int ym;	// Y-Gesamtgröße
        private static int a;	// freier Rand
        private static float dx, dy, yu;
        private static double bf;	// Frequenzbereich
        private static double pmc;   // pixel pro Frequenz

        // zeichnet ReXe-Leinwand
        public static void drawReXeRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax, int mod)
        {
            xm = _xm;
            ym = _ym;
            a = _a;
            // dx and dy split the inner area, which is the total size minus margin a on each side,
            // into 20 steps, and yu is the full inner height. pmc maps a frequency offset from
            // fmin to pixels; for example, an inner width of 600 over a range of 30 gives 20
            // pixels per unit. If fmax equals fmin, pmc becomes infinite.
            dx = (xm - 2 * a) / 20f;
            dy = (ym - 2 * a) / 20f;
            yu = 20 * dy;
            bf = _fmax - _fmin;
            pmc = (xm - 2 * a) / bf;
            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            // Skalierung links Ohm oder kOhm
            Font f = new Font("Arial", 8);
            Brush bs = new SolidBrush(Color.Black);
            // Labels sit at x = -20, left of the drawing origin. Zero lies on the middle line at
            // 10*dy. mod chooses a range of ±100 Ohm, ±1 kOhm or ±10 kOhm; any other value leaves
            // only the zero label.
            g.DrawString(" 0", f, bs, -20, 10 * dy - 8);
            if (mod == 100)
            {
                g.DrawString("Ohm", f, bs, -20, 10);
                g.DrawString("100", f, bs, -20, -3);
                g.DrawString("50", f, bs, -20, 5 * dy - 8);
                g.DrawString("-50", f, bs, -20, 15 * dy - 8);
                g.DrawString("-100", f, bs, -20, 20 * dy - 8);
            }
            else if (mod == 1000)
            {
                g.DrawString("kOhm", f, bs, -20, 10);
                g.DrawString("1", f, bs, -20, -3);
                g.DrawString("0.5", f, bs, -20, 5 * dy - 8);
                g.DrawString("-0.5", f, bs, -20, 15 * dy - 8);
                g.DrawString("-1", f, bs, -20, 20 * dy - 8);
            }
            else if (mod == 10000)
            {
                g.DrawString("kOhm", f, bs, -20, 10);
                g.DrawString("10", f, bs, -20, -3);
                g.DrawString("5", f, bs, -20, 5 * dy - 8);
                g.DrawString("-5", f, bs, -20, 15 * dy - 8);
                g.DrawString("-10", f, bs, -20, 20 * dy - 8);
            }

            // Legende R, X, |Z|
            f.Dispose(); bs.Dispose();
            f = new Font("Arial", 10);
            bs = new SolidBrush(Color.Red);
            g.DrawString(" R", f, bs, xm - 43, 0);
            bs.Dispose(); bs = new SolidBrush(Color.Green);
            g.DrawString(" X", f, bs, xm - 43, 20);
            bs.Dispose(); bs = new SolidBrush(Color.Blue);
            g.DrawString(" |Z|", f, bs, xm - 43, 40);

            f.Dispose();
            bs.Dispose();
        }

        // zeichnet R, X und |Z| der Eingangsimpedanz
        public static void drawReXe(Graphics g, double f, double fmin, double fmax, Color col, float w, int mod)
        {
            double re = CBP.getRE();
            double xe = CBP.getXE();
            double ze = Math.Sqrt(re * re + xe * xe);

            // k is pixels per Ohm, chosen so that the inner height covers 2*mod Ohm; a height of
            // 400 with mod 100 gives k = 2. Any other mod leaves k at 0, and every point lands on
            // the middle line.
            float k = 0;	// Skalierungsfaktor Ohm-Pixel
            if (mod == 100) k = (ym - 2 * a) / 200f;
            if (mod == 1000) k = (ym - 2 * a) / 2000f;
            if (mod == 10000) k = (ym - 2 * a) / 20000f;

            double fx = f - fmin;	// Frequenzdifferenz
            SolidBrush b = new SolidBrush(col);
            float x = Convert.ToSingle(pmc * fx);
            // Zero sits at yu/2 and positive values go up. With yu = 400, k = 2 and re = 50, yr =
            // 200 - 100 = 100.
            float yr = yu / 2 - Convert.ToSingle(k * re);
            float yx = yu / 2 - Convert.ToSingle(k * xe);
            float yz = yu / 2 - Convert.ToSingle(k * ze);
            // ze is never negative, so yz never falls below the middle, and only the top edge is
            // checked. X can be negative and is checked at both edges; R is checked only at the
            // top.
            if (yz >= 0)
            {     // Z-Betrag im Diagramm immer positiv
                b.Dispose();
                // Color equality also compares how a color was created, so only Color.Blue itself,
                // not an equal ARGB value, selects the lighter shades.
                if (col == Color.Blue) b = new SolidBrush(Color.LightBlue);
                else b = new SolidBrush(Color.Blue);
                g.FillRectangle(b, x - 1, yz - 1, 1, 1);
            }
            if (yx >= 0 & yx <= yu)
            {  // X nur Darstellung innerhalb Diagramm
                b.Dispose();
                if (col == Color.Blue) b = new SolidBrush(Color.LightGreen);
                else b = new SolidBrush(Color.Green);
                g.FillRectangle(b, x - 2, yx - 2, 2, 2);
            }
            if (yr >= 0)
            {
                b.Dispose();
                // When col is Red, R is drawn as a larger 5x5 point. Other colors give 2x2 points,
                // in Pink when col is Blue.
                if (col == Color.Red)
                {
                    b = new SolidBrush(Color.Red);
                    g.FillRectangle(b, x - 4, yr - 4, 5, 5);
                }
                else
                {
                    if (col == Color.Blue) b = new SolidBrush(Color.Pink);
                    else b = new SolidBrush(Color.Red);
                    g.FillRectangle(b, x - 2, yr - 2, 2, 2);
                }
            }
            b.Dispose();
        }
    }
}
