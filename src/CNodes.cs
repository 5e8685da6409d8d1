/*
 * Builds node numbers for a circuit drawn on a pixel grid. Wire ends and device pins are mapped to
 * cells of matrix a by dividing their pixel coordinates by dxy, and connected wires share one
 * number. Pins that touch no wire get a node of their own, and gaps left by merged numbers are
 * closed, so the numbers run upward from 1. setNodes then writes them into the pins J to O of each
 * device in circ. circ must be set and clearA called before setNodes, because setNodes fills only
 * cells that are still zero.
 */
using System;

namespace WindowsFormsApplication1
{
    public static class CNodes
    {
        public static CCircuit circ;

        public static int nX = 40;	// max. Anzahl Gitterpunkte X-Koordinate
        public static int nY=12;    // max. Anzahl Gitterpunkte Y-Koordinate
        public static int dxy=20;	// Gitterabstand in Pixel
        /// <summary>
        /// Two extra rows and columns: indexes run 0..nX+1 and 0..nY+1, so pixel coordinates must
        /// stay below (nX+2)*dxy = 840 in X and (nY+2)*dxy = 280 in Y, or indexing throws.
        /// </summary>
        public static int[,] a = new int[nX + 2, nY + 2];	// Knotenzuordnungsmatrix

        // Knotenzuordnungsmatrix komplett auf Null setzen (clearA)
        public static void clearA()
        {
            for (int i = 0; i <= nX + 1; i++)
                for (int j = 0; j <= nY + 1; j++) a[i, j] = 0;
        }

        // ersetzt intern in der Matrix auftretende Knotennummern
        private static void renameN(int n1, int n2)
        {
            // Only the inner cells 1..nX and 1..nY are scanned here; border cells keep their
            // number.
            for (int i = 1; i < nX + 1; i++)
            {
                for (int j = 1; j < nY + 1; j++)
                    if (a[i, j] == n1) a[i, j] = n2;
            }
        }

        // sucht, ob am Gitterpunkt (x,y) ein Draht endet
        private static bool searchW(int x, int y)
        {
            bool b = false;
            int x0 = x * dxy;
            int y0 = y * dxy;
            for (int i = 0; i < circ.Wires.Count; i++)
            {
                CWire w = circ.Wires[i];
                // & binds tighter than |, so this is true when either end of the wire lies on the
                // point; the comparison is made in pixels.
                if (w.X1 == x0 & w.Y1 == y0 | w.X2 == x0 & w.Y2 == y0) b = true;
            }
            return b;
        }

        // sucht, ob in Matrix Knotennr. n vorhanden ist
        private static bool searchN(int n)
        {
            bool b = false;
            for (int i = 1; i < nX + 1; i++)
            {
                for (int j = 1; j < nY + 1; j++)
                    if (a[i, j] == n) b = true;
            }
            return b;
        }

        // dekrementiert alle Knotennummern größer n in Matrix, wenn Knotennr. n nicht mehr vorkommt.
        private static void decNodes(int n)
        {
            for (int i = 1; i < nX + 1; i++)
            {
                for (int j = 1; j < nY + 1; j++)
                    if (a[i, j] > n) a[i, j] -= 1;
            }
        }

        // Setzt Knotennummern in Knotenmatrizen und belegt Pinnummern der Bauelemente mit Knotennummern
        public static int setNodes()
        {
            int n = 0;	// Anzahl Knoten

            // Zählen der Knoten durch Suche nach zusammenhängenden Drähten
            for (int i = 0; i < circ.Wires.Count; i++)
            {
                CWire w = circ.Wires[i];
                int x1 = w.X1 / dxy;
                int y1 = w.Y1 / dxy;
                int x2 = w.X2 / dxy;
                int y2 = w.Y2 / dxy;

                // Cases by end numbers: two free ends start a new node; one numbered end passes
                // its number to the other; two numbered ends merge the second end's node into the
                // first. Equal numbers make the rename a no-op.
                if (a[x1, y1] == 0 & a[x2, y2] == 0)
                {
                    n++;
                    a[x1, y1] = n;
                    a[x2, y2] = n;
                }
                else if (a[x1, y1] == 0 & a[x2, y2] > 0) { a[x1, y1] = a[x2, y2]; }
                else if (a[x1, y1] > 0 & a[x2, y2] == 0) { a[x2, y2] = a[x1, y1]; }
                else if (a[x1, y1] > 0 & a[x2, y2] > 0) { renameN(a[x2, y2], a[x1, y1]); }

                int k1 = a[x1, y1];	//momentane Knotennummer

                if (y1 == y2)	//  horizontaler Draht
                {
                    int length = Math.Abs(x2 - x1);
                    int xx1 = x1;
                    if (x1 > x2) xx1 = x2;
                    // Only the points strictly between the ends are handled. A free point joins
                    // the wire's node. An occupied point is merged only when some wire ends there,
                    // so wires that merely cross stay separate nodes. Wires that are neither
                    // horizontal nor vertical mark only their ends.
                    for (int j = 1; j < length; j++)
                    {
                        if (a[xx1 + j, y1] == 0) a[xx1 + j, y1] = k1;
                        else
                        {
                            if (searchW(xx1 + j, y1)) renameN(a[xx1 + j, y1], k1);
                        }
                    }
                }

                if (x1 == x2)	// vertikaler Draht
                {
                    int length = Math.Abs(y2 - y1);
                    int yy1 = y1;
                    if (yy1 > y2) yy1 = y2;
                    for (int j = 1; j < length; j++)
                    {
                        if (a[x1, yy1 + j] == 0) a[x1, yy1 + j] = k1;
                        else
                        {
                            if (searchW(x1, yy1 + j)) renameN(a[x1, yy1 + j], k1);
                        }
                    }
                }
            }	// Ende Knotenzählung / Knotenzuordnung im Drahtnetz

            // Zuordnung Knotennummer - Bauelementpins
            for (int k = 0; k < circ.Devices.Count; k++)
            {
                CDevice d = circ.Devices[k];

                int xj = d.XJ / dxy;
                int yj = d.YJ / dxy;
                // A pin lying on a wire takes its node. Any other pin marks its cell with -1 so
                // that it gets a node of its own below. The value written to the pin here is
                // replaced in the last loop.
                if (a[xj, yj] > 0) d.J = a[xj, yj]; else a[xj, yj] = -1;

                int xk = d.XK / dxy;
                int yk = d.YK / dxy;
                if (a[xk, yk] > 0) d.K = a[xk, yk]; else a[xk, yk] = -1;

                int xl = d.XL / dxy;
                int yl = d.YL / dxy;
                if (a[xl, yl] > 0) d.L = a[xl, yl]; else a[xl, yl] = -1;

                int xm = d.XM / dxy;
                int ym = d.YM / dxy;
                if (a[xm, ym] > 0) d.M = a[xm, ym]; else a[xm, ym] = -1;

                int xn = d.XN / dxy;
                int yn = d.YN / dxy;
                if (a[xn, yn] > 0) d.N = a[xn, yn]; else a[xn, yn] = -1;

                int xo = d.XO / dxy;
                int yo = d.YO / dxy;
                if (a[xo, yo] > 0) d.O = a[xo, yo]; else a[xo, yo] = -1;
            }

            // letzte Numerierung, ebenfalls Knotenzählung
            int j1 = 1;
            // Gives each -1 cell in columns 1..nX and rows 1..nY the next number after n. Pins on
            // the same cell share that node. -1 cells in the border are not reached and stay -1.
            while (j1 < nX + 1)
            {
                for (int k = 1; k < nY + 1; k++)
                {
                    if (a[j1, k] == -1)
                    {
                        n++;
                        a[j1, k] = n;
                    }
                }
                j1++;
            }

            //Streichung nicht vorhandener Knoten
            int i1 = 1;	// momentane Knotennummer
            // n is the highest number handed out, but merges leave gaps. Each pass either shifts
            // all higher numbers down by one while keeping i1, or advances i1, so n passes close
            // every gap. Example: numbers 1, 3, 4 with n = 4. 1 is found, so i1 = 2. 2 is missing,
            // so 3 and 4 become 2 and 3. 2 is found, so i1 = 3. 3 is found, so i1 = 4, and the
            // method returns 3.
            for (int i = 1; i < n + 1; i++)
            {
                if (!searchN(i1))
                {
                    decNodes(i1);
                }
                else
                {
                    i1++;
                }
            }

            // Zuordnung Knotennummer - Bauelementpins mit
            // aktuellen Nummern nach Streichung nicht vorhandener Knoten
            for (int k = 0; k < circ.Devices.Count; k++)
            {
                // Reads every pin again after renumbering, so each pin gets its compacted number;
                // a pin on a border cell reads -1.
                CDevice d = circ.Devices[k];

                int xj = d.XJ / dxy;
                int yj = d.YJ / dxy;
                d.J = a[xj, yj];

                int xk = d.XK / dxy;
                int yk = d.YK / dxy;
                d.K = a[xk, yk];

                int xl = d.XL / dxy;
                int yl = d.YL / dxy;
                d.L = a[xl, yl];

                int xm = d.XM / dxy;
                int ym = d.YM / dxy;
                d.M = a[xm, ym];

                int xn = d.XN / dxy;
                int yn = d.YN / dxy;
                d.N = a[xn, yn];

                int xo = d.XO / dxy;
                int yo = d.YO / dxy;
                d.O = a[xo, yo];
            }

            // i1 - 1 is the count of distinct nodes, which is also the highest node number left in
            // the matrix.
            return i1 - 1;
        }
    }
}
