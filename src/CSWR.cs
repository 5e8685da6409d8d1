/*
 * Draws a standing-wave-ratio chart against frequency. drawSWRRaster stores the plot geometry,
 * draws the grid via CVP.drawGrid and labels SWR 1 to 5 on both sides. Each drawSWR call then
 * plots one marker for the value returned by CBP.getSWR. Geometry lives in static fields, so
 * drawSWRRaster must run first.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public static class CSWR
    {
        private static int xm, ym, a;
        private static float dx, dy;
        private static double bf, pmc;
        public static void drawSWRRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            xm = _xm; ym = _ym; a = _a;
            // The plot area is xm-2a by ym-2a pixels, split into 20 grid steps each way; labels at
            // x=-14 put the plot's left edge at x=0.
            dx = (xm - 2*a)/ 20f;
            dy = (ym - 2*a) / 20f;
            bf = _fmax - _fmin;
            // Pixels per frequency unit; fmax equal to fmin divides by zero here.
            pmc = (xm - 2*a) / bf;
            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            Font f = new Font("Arial", 8);
            Brush bb = new SolidBrush(Color.Black);

            g.DrawString("5", f, bb, -14, -3);
            g.DrawString("SWV", f, bb, -20, 10);
            g.DrawString("5", f, bb, xm - 2 * a, -3);

            g.DrawString("4", f, bb, -14, 5*dy - 8);
            g.DrawString("4", f, bb, xm - 2 * a, 5 * dy - 8);

            g.DrawString("3", f, bb, -14, 10 * dy - 8);
            g.DrawString("3", f, bb, xm - 2 * a, 10 * dy - 8);

            g.DrawString("2", f, bb, -14, 15 * dy - 8);
            g.DrawString("2", f, bb, xm - 2 * a, 15 * dy - 8);

            g.DrawString("1", f, bb, -14, 20 * dy - 10);
            g.DrawString("1", f, bb, xm - 2 * a, 20 * dy - 10);

            f.Dispose();
            bb.Dispose();
        }
        public static void drawSWR(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double swr = CBP.getSWR();
            // One SWR unit spans a quarter of the height, so SWR 1 to 5 fills it.
            double d = (ym - 2 * a) / 4f;
            double ff = f - fmin;
            SolidBrush brB = new SolidBrush(col);
            float u = Convert.ToSingle(pmc * ff);
            // SWR 1 lands on the bottom edge and SWR 5 at y=0; with height 400, d=100 and SWR 2
            // gives y=300, the "2" label row at 15·dy.
            float y = Convert.ToSingle(d * (1 - swr)) + ym - 2 * a;
            try
            {
                // Values above 5 are off the chart and are not drawn.
                if (swr <= 5)
                {
                    // Green and blue markers use the caller's size w; other colours get a fixed
                    // 7×7 square.
                    if ((col == Color.Green)|(col == Color.Blue)) g.FillRectangle(brB, u - 3, y - 3, w, w);
                    else g.FillRectangle(brB, u - 4, y - 4, 7, 7);
                }
            }
            catch (Exception) { }
            brB.Dispose();
        }
    }
}
