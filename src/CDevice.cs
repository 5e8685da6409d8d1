/*
 * Describes one placed component by its type, grid origin, direction, mirror factor and value
 * list. getPins looks up unrotated pin offsets for the type, pinX and pinY rotate and mirror them
 * around X0, Y0, and the XJ to YO properties expose the resulting grid points, which CBW and
 * CCollins use to attach wires. Pins beyond a type's count, and every pin of an unknown type,
 * report (0, 0).
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    // Bauelement auf dem Raster
    [Serializable]
    public class CDevice
    {
        private IList<CParameter> _parameters;

        public CDevice()
        {
            _parameters = new List<CParameter>();
            // The defaults E and 1 make the pin math unrotated and unmirrored when a caller sets
            // only Typ and position.
            Dir = "E";
            SF = 1;
        }

        public string Typ { get; set; }
        public int X0 { get; set; }
        public int Y0 { get; set; }
        public string Dir { get; set; }   // Richtung N, E, S, W
        public int SF { get; set; }       // Spiegelfaktor 1 / -1
        public int Index { get; set; }

        public IList<CParameter> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        // Knotennummern der Pins (CNodes.setNodes)
        public int J { get; set; }
        public int K { get; set; }
        public int L { get; set; }
        public int M { get; set; }
        public int N { get; set; }
        public int O { get; set; }

        // Pinkoordinaten (dx, dy) in Bauelementkoordinaten, Reihenfolge J, K, L, M, N, O
        private int[] getPins()
        {
            // Offsets come in dx, dy pairs relative to X0, Y0 before rotation, so a type with n
            // pins returns 2n values.
            switch (Typ)
            {
                case "R":
                case "L": return new int[] { -40, 0, 40, 0 };
                case "C": return new int[] { -20, 0, 20, 0 };
                case "La": return new int[] { -60, 0, 60, 0, 0, -20 };
                case "Laa": return new int[] { -60, 0, 60, 0, -20, -20, 20, -20 };
                case "U2": return new int[] { -40, -20, 40, -20, -40, 20, 40, 20 };
                case "U3": return new int[] { -40, -40, 40, -40, -40, 0, 40, 0, -40, 40, 40, 40 };
                case "KK": return new int[] { -60, 0, 60, 0, 0, -20 };
                case "BK": return new int[] { -60, 20, -60, -20, 60, 20, 60, -20 };
                case "RG": return new int[] { 20, 40, 20, -40 };
                case "RL": return new int[] { 0, 40, 0, -40 };
            }
            return new int[0];
        }

        // transformiert Pin i wie CDrawPlus.transPoint; fehlender Pin liegt bei (0, 0)
        private int pinX(int i)
        {
            int[] p = getPins();
            if (2 * i >= p.Length) return 0;
            int si = Dir == "N" ? 1 : Dir == "S" ? -1 : 0;
            int co = Dir == "E" ? 1 : Dir == "W" ? -1 : 0;
            // Dir makes exactly one of si and co nonzero. Example: an L at (280, 80) facing E
            // gives co = 1, so J lies at x 240 and K at x 320, which matches the wires CCollins
            // draws.
            return X0 + p[2 * i] * co - SF * p[2 * i + 1] * si;
        }

        private int pinY(int i)
        {
            int[] p = getPins();
            if (2 * i >= p.Length) return 0;
            int si = Dir == "N" ? 1 : Dir == "S" ? -1 : 0;
            int co = Dir == "E" ? 1 : Dir == "W" ? -1 : 0;
            // Facing S, si = -1 turns dx into a y offset: a C at (x, 120) gets J at y 100 and K at
            // y 140. SF only flips the sign of the dy part.
            return Y0 - SF * p[2 * i + 1] * co - p[2 * i] * si;
        }

        public int XJ { get { return pinX(0); } }
        public int YJ { get { return pinY(0); } }
        public int XK { get { return pinX(1); } }
        public int YK { get { return pinY(1); } }
        public int XL { get { return pinX(2); } }
        public int YL { get { return pinY(2); } }
        public int XM { get { return pinX(3); } }
        public int YM { get { return pinY(3); } }
        public int XN { get { return pinX(4); } }
        public int YN { get { return pinY(4); } }
        public int XO { get { return pinX(5); } }
        public int YO { get { return pinY(5); } }
    }
}
