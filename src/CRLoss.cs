/*
 * Draws a return-loss chart. drawRlRaster lays out the grid with 0 to 40 dB labels on both sides
 * and stores its geometry in static fields. drawRl reads those fields to plot one point for CBP's
 * current state, so drawRlRaster must run first with the same size and frequency range.
 */
using System;
using System.Drawing;

namespace WindowsFormsApplication1
{
    public static class CRLoss
    {
        private static int xm;	// X-Gesamtgröße
        private static int ym;	// Y-Gesamtgröße
        private static int a;	// freier Rand
        private static float dx, dy, yu;
        private static double bf;	// Frequenzbereich
        private static double pmc;   // pixel pro Frequenz

        // zeichnet RLoss-Leinwand
        public static void drawRlRaster(Graphics g, int _xm, int _ym, int _a, double _fmin, double _fmax)
        {
            xm = _xm;
            ym = _ym;
            a = _a;
            // The plot area is xm - 2a by ym - 2a pixels in 20 divisions, and yu is its bottom
            // edge. pmc maps a frequency offset from fmin to x, so equal fmin and fmax make it
            // infinite.
            dx = (xm - 2 * a) / 20f;
            dy = (ym - 2 * a) / 20f;
            yu = 20 * dy;
            bf = _fmax - _fmin;
            pmc = (xm - 2 * a) / bf;
            CVP.drawGrid(g, _xm, _ym, _a, _fmin, _fmax);

            // Skalierung links von 0 bis 40 dB
            Font f = new Font("Arial", 8);
            Brush bs = new SolidBrush(Color.Black);
            g.DrawString("40", f, bs, -20, -3);
            g.DrawString("dB", f, bs, -20, 10);
            g.DrawString("40", f, bs, xm - 2 * a, -3);
            g.DrawString("30", f, bs, -20, 5 * dy - 8);
            g.DrawString("30", f, bs, xm - 2 * a, 5 * dy - 8);
            g.DrawString("20", f, bs, -20, 10 * dy - 8);
            g.DrawString("20", f, bs, xm - 2 * a, 10 * dy - 8);
            g.DrawString("10", f, bs, -20, 15 * dy - 8);
            g.DrawString("10", f, bs, xm - 2 * a, 15 * dy - 8);
            g.DrawString("0", f, bs, -20, 20 * dy-10);
            g.DrawString("0", f, bs, xm - 2 * a, 20 * dy-10);

            f.Dispose();
            bs.Dispose();
        }

        // zeichnet die Rückflußdämpfung
        public static void drawRl(Graphics g, double f, double fmin, double fmax, Color col, float w)
        {
            double r = CBP.getRloss();

            // 40 dB spans the full height; e.g. 400 pixels give k = 10, so 20 dB sits at y = 400 -
            // 200 = 200. Values above 40 dB, including a perfect match's infinity, are not drawn.
            double k = (ym - 2 * a) / 40f;	// Skalierungsfaktor dB-Pixel

            double fx = f - fmin;	// Frequenzdifferenz
            SolidBrush b = new SolidBrush(col);

            if (r <= 40)
            {
                float x = Convert.ToSingle(pmc * fx);
                float y = yu - Convert.ToSingle(k * r);
                if (col == Color.Green | col == Color.Blue) g.FillRectangle(b, x - 2, y - 2, w, w);
                else g.FillRectangle(b, x - 4, y - 4, 7, 7);
            }

            b.Dispose();
        }
    }
}
