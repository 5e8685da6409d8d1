/*
 * Draws a frequency-versus-dB chart and plots single points on it. drawGrid paints a white area,
 * shaded frequency ranges from BG, a 20x20 grid and MHz labels, and stores the scale in static
 * fields. drawVpRaster (0 to -40 dB) and drawVpRasterLupe (0 to -4 dB) add the dB labels. drawVp
 * and drawVpLupe then place a marker for the value from CBP.getVp(). The plot methods rely on the
 * fields and on the translated origin that the latest drawGrid call left on the Graphics, so a
 * grid must be drawn before any point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public static class CVP
    {

        /// <summary>
        /// Plot size and margin from the last drawGrid call.
        /// </summary>
        private static int xm, ym, a;
        /// <summary>
        /// Grid step widths and plot height in pixels.
        /// </summary>
        private static float dx, dy, yu;
        /// <summary>
        /// bf is the frequency span, and pmc the pixels per frequency unit along x.
        /// </summary>
        private static double bf, pmc;
        public static Color afuBand = Color.LightYellow;
        /// <summary>
        /// Each row holds the lower and upper frequency of a range shaded in afuBand. There are 14
        /// rows, matching the loop in drawGrid.
        /// </summary>
        private static double[,] BG = new double[,]
        { 	{ 1.81, 2.0 }, { 3.50, 3.8 }, { 5.3515, 5.3665 }, { 7.0, 7.2 }, { 10.10, 10.15 },
				{ 14.0, 14.35 }, { 18.068, 18.168 }, { 21.0, 21.45 }, { 24.89, 24.99 }, { 28.0, 29.7 },
				{ 50.08, 51.0 }, { 144.0, 146.0 }, { 430.0, 440.0 }, {1240.0, 1300.0}};

        public static void drawGrid(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            //diagrammparameter
            xm = _xm; ym = _ym; a = _a;
            // The plot area is (xm-2a) by (ym-2a) pixels and is cut into 20 steps each way.
            dx = (xm - 2 * a) / 20f; dy = (ym - 2 * a) / 20f;
            yu = ym - 2 * a;
            // Example: xm=540, a=20, fmin=1 and fmax=31 give bf=30 and pmc=500/30, about 16.7
            // pixels per MHz.
            bf = _fmax - _fmin; pmc = (xm - 2 * a) / bf;
            //Rasterfarbe
            Pen pen1 = new Pen(Color.Black);
            //diagramm start
            g.TranslateTransform(a, a);
            //koordinaten zeichnen
            Brush brush = new SolidBrush(Color.White);     //weisser Hintergrund
            g.FillRectangle(brush, 0, 0, xm - 2 * a, yu);
            try
            {
                // With fmin or fmax at or below zero, only the white background is drawn: no
                // shading, grid or labels.
                if (_fmin > 0.0 & _fmax > 0.0)
                {
                    //afu-Band Anzeige    
                    brush.Dispose(); brush = new SolidBrush(afuBand);
                    float xa = 0.0f;
                    float xl = 0.0f;
                    for (int n = 0; n < 14; n++)
                    {
                        // Ranges are not clipped, so a range outside fmin..fmax maps to x values
                        // beyond the plot edges.
                        xa = Convert.ToSingle(pmc * (BG[n, 0] - _fmin));
                        xl = Convert.ToSingle(pmc * (BG[n, 1] - BG[n, 0]));
                        g.FillRectangle(brush, xa, 0, xl, yu);
                    }
                    //Plot Umrandung zeichnen
                    g.DrawLine(pen1, 0, 0, 20 * dx, 0);
                    g.DrawLine(pen1, 0, yu, 20 * dx, yu);
                    g.DrawLine(pen1, 0, 0, 0, yu);
                    g.DrawLine(pen1, xm - 2 * a, 0, xm - 2 * a, yu);
                    // The solid centre line marks the middle frequency.
                    g.DrawLine(pen1, 10 * dx, 0, 10 * dx, yu);
                    //vertikale Raster
                    pen1.DashStyle = DashStyle.DashDot;
                    for (int n = 1; n <= 19; n++) g.DrawLine(pen1, n * dx, 0, n * dx, yu);
                    //horizontale Raster
                    for (int n = 0; n <= 19; n++) g.DrawLine(pen1, 0, n * dy, 20 * dx, n * dy);
                    pen1.DashStyle = DashStyle.Solid;
                    // Every fifth horizontal line is solid, splitting the height into four bands.
                    g.DrawLine(pen1, 0, 5 * dy, 20 * dx, 5 * dy);
                    g.DrawLine(pen1, 0, 10 * dy, 20 * dx, 10 * dy);
                    g.DrawLine(pen1, 0, 15 * dy, 20 * dx, 15 * dy);
                    g.DrawLine(pen1, 0, 20 * dy, 20 * dx, 20 * dy);
                    //Achsenbeschriftung
                    Font wFont = new Font("Arial", 8);
                    brush.Dispose(); brush = new SolidBrush(Color.Black);
                    // The labels show fmin, the quarter points of the span and fmax, rounded to
                    // two decimals.
                    string s1 = Math.Round(_fmin, 2).ToString() + "MHz";
                    string s2 = Math.Round(_fmin + bf / 4.0, 2).ToString() + "MHz";
                    string s3 = Math.Round(_fmin + bf / 2.0, 2).ToString() + "MHz";
                    string s4 = Math.Round(_fmin + bf * 3.0 / 4.0, 2).ToString() + "MHz";
                    string s5 = Math.Round(_fmax, 2).ToString() + "MHz";
                    g.DrawString(s1, wFont, brush, 0 - 8, 0 - 15);
                    // The second and fourth labels use fixed x positions (120 and 378), so they
                    // follow the grid only for one particular width.
                    g.DrawString(s2, wFont, brush, 120, 0 - 15);
                    g.DrawString(s3, wFont, brush, xm / 2 - 28, 0 - 15);
                    g.DrawString(s4, wFont, brush, 378, 0 - 15);
                    g.DrawString(s5, wFont, brush, xm - 60, 0 - 15);
                    g.DrawString(s1, wFont, brush, 0 - 8, yu + 6);
                    g.DrawString(s2, wFont, brush, 120, yu + 6);
                    g.DrawString(s3, wFont, brush, xm / 2 - 28, yu + 6);
                    g.DrawString(s4, wFont, brush, 378, yu + 6);
                    g.DrawString(s5, wFont, brush, xm - 60, yu + 6);
                    wFont.Dispose();
                }
            }
            catch { }
            pen1.Dispose(); brush.Dispose();
        }
        /// <summary>
        /// Labels the y axis in 10 dB steps down to -40 dB on both sides. It adds a dotted blue
        /// line and "-3"/"-6" labels at fixed pixel heights, not heights derived from dy.
        /// </summary>
        public static void drawVpRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            drawGrid(g, _xm, _ym, _a, _fmin, _fmax);
            Font wFont = new Font("Arial", 8);
            Brush brush = new SolidBrush(Color.Black);
            //Achsenbeschriftung
            g.DrawString("0", wFont, brush, -10, 0 - 3);
            g.DrawString("dB", wFont, brush, -20, 10);
            g.DrawString("0", wFont, brush, xm - 2 * a, 0 - 3);
            g.DrawString("-10", wFont, brush, -20, 5 * dy - 8);
            g.DrawString("-10", wFont, brush, xm - 2 * a, 5 * dy - 8);
            g.DrawString("-20", wFont, brush, -20, 10 * dy - 8);
            g.DrawString("-20", wFont, brush, xm - 2 * a, 10 * dy - 8);
            g.DrawString("-30", wFont, brush, -20, 15 * dy - 8);
            g.DrawString("-30", wFont, brush, xm - 2 * a, 15 * dy - 8);
            g.DrawString("-40", wFont, brush, -20, 20 * dy - 10);
            g.DrawString("-40", wFont, brush, xm - 2 * a, 20 * dy - 10);
            Pen p = new Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            g.DrawLine(p, 0, 33, 20 * dx, 33);
            g.DrawString("-3", wFont, brush, -15, 26);
            g.DrawString("-6", wFont, brush, -15, 60);
            wFont.Dispose(); brush.Dispose(); p.Dispose();
        }
        /// <summary>
        /// Same as drawVpRaster, but with 1 dB steps down to -4 dB and a dotted line labelled
        /// "-0.5" at a fixed pixel height.
        /// </summary>
        public static void drawVpRasterLupe(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            drawGrid(g, _xm, _ym, _a, _fmin, _fmax);
            Font wFont = new Font("Arial", 8);
            Brush brush = new SolidBrush(Color.Black);
            //Achsenbeschriftung
            g.DrawString("0", wFont, brush, -10, 0 - 3);
            g.DrawString("dB", wFont, brush, -20, 10);
            g.DrawString("0", wFont, brush, xm - 2 * a, 0 - 3);
            g.DrawString("-1", wFont, brush, -20, 5 * dy - 8);
            g.DrawString("-1", wFont, brush, xm - 2 * a, 5 * dy - 8);
            g.DrawString("-2", wFont, brush, -20, 10 * dy - 8);
            g.DrawString("-2", wFont, brush, xm - 2 * a, 10 * dy - 8);
            g.DrawString("-3", wFont, brush, -20, 15 * dy - 8);
            g.DrawString("-3", wFont, brush, xm - 2 * a, 15 * dy - 8);
            g.DrawString("-4", wFont, brush, -20, 20 * dy - 10);
            g.DrawString("-4", wFont, brush, xm - 2 * a, 20 * dy - 10);
            Pen p = new Pen(Color.Blue);
            p.DashStyle = DashStyle.Dot;
            g.DrawLine(p, 0, 56, 20 * dx, 56);
            g.DrawString("-0.5", wFont, brush, -20, 50);
            wFont.Dispose(); brush.Dispose(); p.Dispose();
        }
        /// <summary>
        /// Marks the value returned by CBP.getVp() at frequency f, on the 40 dB scale. Values below
        /// -40 dB are skipped, and exceptions are swallowed.
        /// </summary>
        public static void drawVp(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            try
            {
                double x1 = CBP.getVp();
                if (x1 >= -40.0)
                {
                    // vmc is pixels per dB, so 0 dB lands on the top edge and -40 dB on the bottom
                    // edge.
                    double vmc = (ym - 2 * a) / 40f;
                    double x0 = f - fmin;
                    SolidBrush brush = new SolidBrush(col);
                    float xx = Convert.ToSingle(pmc * x0);
                    // The value is negated because screen y grows downward and the values are at
                    // most 0 dB within the scale.
                    float yx = -Convert.ToSingle(vmc * x1);
                    //Beendemarkierung
                    if (col == Color.Green | col == Color.Blue ) g.FillRectangle(brush, xx - 2, yx - 2, w, w);
                    else g.FillRectangle(brush, xx - 4, yx - 4, 7, 7);
                    brush.Dispose();
                }
            }
            catch { }
        }
        /// <summary>
        /// Like drawVp, but on the 4 dB scale, skipping values below -4 dB. There is no try/catch
        /// here, so exceptions reach the caller.
        /// </summary>
        public static void drawVpLupe(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double x1 = CBP.getVp();
            if (x1 >= -4.0)
            {
                // With yu/4 pixels per dB, -1 dB lands on the fifth grid line, which carries the
                // -1 label.
                double vmc = (ym - 2 * a) / 4f;
                double x0 = f - fmin;
                SolidBrush brush = new SolidBrush(col);
                float xx = Convert.ToSingle(pmc * x0);
                float yx = -Convert.ToSingle(vmc * x1);
                //Beendemarkierung
                if (col == Color.Green | col == Color.Blue ) g.FillRectangle(brush, xx - 2, yx - 2, w, w);
                else g.FillRectangle(brush, xx - 4, yx - 4, 7, 7);
                brush.Dispose();
            }
        }
    }
}
