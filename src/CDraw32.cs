/*
 * Draws schematic symbols, connection lines and highlight frames onto a PictureBox through native
 * GDI calls that are wrapped by GDI32. drawDevice stores the origin, orientation and scale in
 * shared static fields. Its shape routines pass pairs of local endpoints through trans, which
 * writes screen coordinates into x1..y2, and dwl, dwr and dwc then read those fields straight
 * away. Each public method picks a pen colour, style and width from its mode, takes a device
 * context from a fresh Graphics, selects a new pen, draws, then restores and deletes the pen and
 * releases the context. All state lives in static fields that each call overwrites, so a value
 * persists into the next call wherever a case sets nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public static class CDraw32
    {
        //I. obecné proměnné
        //výsledný režim kreslení
        static int _mod;
        //směrové parametry zařízení, kreslícího plátna a pera
        static int _si, _co, _x0, _y0, _sf;
        //barva, styl a širka pera (pomocné)
        static Color _clr;
        /// <summary>
        /// _stl and _wid are the pen style and width that are handed to CreatePen along with _clr.
        /// </summary>
        static int _stl, _wid;
        //kreslící plátno
        static IntPtr _hdc;
        //souřadnice koncových bodů v cíli
        static int x1, y1, x2, y2;
        //barva zvýraznění zařízení a spoje
        public static Color _clrClick = Color.Pink;
        //II. kreslení základních grafických elementů
        //1) transformace koncových bodů na cílové souřadnice
        private static void trans(int dx1, int dy1, int dx2, int dy2)
        {
            // Rotates a local point by the quarter-turn held in _si and _co, and scales only its
            // dy by _sf. Local dy grows upward, so it is subtracted from screen y. Example for E
            // (si 0, co 1) with x0 100, y0 50 and sf 2: the point (-27, 12) gives x1 73 and y1 26.
            x1 = _x0 + dx1 * _co - _sf * dy1 * _si;
            y1 = _y0 - _sf * dy1 * _co - dx1 * _si;
            x2 = _x0 + dx2 * _co - _sf * dy2 * _si;
            y2 = _y0 - _sf * dy2 * _co - dx2 * _si;
        }
        //2) vykreslení úsečky
        private static void dwl(int dx1, int dy1, int dx2, int dy2)
        {
            // trans leaves its results in the shared x1..y2 fields, so it must run just before
            // each GDI call that reads them.
            trans(dx1, dy1, dx2, dy2);
            GDI32.MoveToEx(_hdc, x1, y1, IntPtr.Zero);
            GDI32.LineTo(_hdc, x2, y2);
        }
        //3) vykreslení pravoúhelníku
        private static void dwr(int dx1, int dy1, int dx2, int dy2)
        {
            trans(dx1, dy1, dx2, dy2);
            // Quarter-turn rotations keep the edges axis-aligned, so the two transformed corners
            // are still opposite corners of a rectangle.
            GDI32.Rectangle(_hdc, x1, y1, x2, y2);
        }
        //4) vykreslení kružnice
        private static void dwc(int dx1, int dy1, int dx2, int dy2)
        {
            trans(dx1, dy1, dx2, dy2);
            // The ellipse fills the transformed box. Because only dy is scaled, a local square
            // such as RG's 30 by 30 box becomes 30 by 60 at sf 2.
            GDI32.Ellipse(_hdc, x1, y1, x2, y2);
        }
        //III. kreslení prvků expertního systému
        //  1) grafických prvků v panelu Zařízení
        //  tp:   typ prvku
        //  x0:   pozice na panelu
        //  y0:   pozice na panelu
        //  dir:  směr ("N","E","S","W")
        //  sf:   scale factor (1.. 2x)
        //  mode: režim kreslení
        //  pb:   kreslící plátno
        public static void drawDevice(string tp, int x0, int y0, string dir, int sf, int mode, PictureBox pb)
        {
            //  nastav proměnné
            _mod = mode;
            //  nastav transformační parametry 
            _x0 = x0;
            _y0 = y0;
            _sf = sf;
            // N turns local +dx to point up the screen, E keeps it pointing right, S points it
            // down and W points it left. Any other string keeps the _si and _co of the previous
            // call.
            switch (dir)
            {
                case "N":
                    _si = 1;
                    _co = 0;
                    break;
                case "E":
                    _si = 0;
                    _co = 1;
                    break;
                case "S":
                    _si = -1;
                    _co = 0;
                    break;
                case "W":
                    _si = 0;
                    _co = -1;
                    break;
            }
            //  nastav kreslící plátno
            Graphics g = pb.CreateGraphics();
            // The handle is kept in _hdc because dwl, dwr and dwc draw through it without taking
            // it as a parameter.
            _hdc = g.GetHdc();
            //  nastav kreslící parametry
            switch (mode)
            {
                //  nalezené zařízení
                case 11:
                    _clr = Color.Black;
                    _stl = 2;
                    _wid = 1;
                    break;
                //  nenalezené zařízení
                case 12:
                    _clr = Color.Black;
                    _stl = 0;
                    _wid = 1;
                    break;
                //  nalezené nenalezené zařízení
                case 13:
                    _clr = Color.Black;
                    _stl = 0;
                    _wid = 2;
                    break;
                //  zvýraznění nalezeného zařízení
                case 15:
                    // Highlight modes read their colour from the public _clrClick, so changing
                    // that field recolours later highlights. A mode outside the listed cases keeps
                    // the colour, style and width of the previous call.
                    _clr = _clrClick;
                    _stl = 2;
                    _wid = 3;
                    break;
                case 16:
                    _clr = _clrClick;
                    _stl = 0;
                    _wid = 3;
                    break;
                case 17:
                    _clr = _clrClick;
                    _stl = 0;
                    _wid = 3;
                    break;
            }
            // The mix mode is set before any shape is drawn, so it applies to every line,
            // rectangle and ellipse in this call.
            GDI32.SetROP2(_hdc, 10);
            int hp1 = GDI32.CreatePen(_stl,_wid,ColorTranslator.ToWin32(_clr));
            // hp0 holds the pen that was selected before, so the context can be given it back at
            // the end.
            int hp0 = GDI32.SelectObject(_hdc,hp1);
            //  vykresli zařízení v panelu Zařízení
            switch (tp)
            {
                case "R":
                    // Shapes use local units around (x0, y0): dx runs along the device and dy runs
                    // across it. For example, R facing E at sf 1 has its leads from x0-40 to x0-25
                    // and from x0+25 to x0+40.
                    dwl(-40, 0, -25, 0);
                    dwr(-27, 12, 27, -12);
                    dwl(25, 0, 40, 0);
                    break;
                case "C":
                    dwl(-20, 0, -10, 0);
                    dwr(-10, 20, -3, -20);
                    dwr(3, 20, 10, -20);
                    dwl(10, 0, 20, 0);
                    break;
                case "L":
                    // _sf is forced to 1 here and in La, Laa and U3, so the sf argument has no
                    // effect on these shapes.
                    _sf = 1;
                    dwl(-40, 0, -30, 0);
                    dwr(-30, 10, 30, 0);
                    dwl(30, 0, 40, 0);
                    break;
                case "La":
                    _sf = 1;
                    dwl(-60, 0, -40, 0);
                    dwr(-40, 10, 40, 0);
                    dwl(60, 0, 40, 0);
                    // This lead starts at the centre and runs 20 units toward negative dy.
                    dwl(0, 0, 0, -20);
                    break;
                case "Laa":
                    _sf = 1;
                    dwl(-60, 0, -40, 0);
                    dwr(-40, 10, 40, 0);
                    dwl(60, 0, 40, 0);
                    dwl(-20, 0, -20, -20);
                    dwl(20, 0, 20, -20);
                    break;
                case "U2":
                    dwl(-40, 20, -30, 20);
                    dwr(-30, 20, 30, 10);
                    dwl(30, 20, 40, 20);
                    dwl(-30, 0, 30, 0);
                    dwl(-40, -20, -30, -20);
                    dwr(-30, -10, 30, -20);
                    dwl(30, -20, 40, -20);
                    break;
                case "U3":
                    _sf = 1;
                    dwl(-40, -40, -30, -40);
                    // Each rectangle spans 10 units of dy on the positive side of its lead. Here
                    // it runs from -40 to -30, against the lead at -40.
                    dwr(-30, -30, 30, -40);
                    dwl(30, -40, 40, -40);
                    dwl(-40, 0, -30, 0);
                    dwr(-30, 10, 30, 0);
                    dwl(30, 0, 40, 0);
                    dwl(-40, 40, -30, 40);
                    dwr(-30, 50, 30, 40);
                    dwl(30, 40, 40, 40);
                    break;
                case "UE":
                    dwl(-20, 60, -20, 40);
                    dwl(-20, -40, -20, -60);
                    dwl(20, 60, 20, 40);
                    dwl(20, -40, 20, -60);
                    dwr(-30, 40, -10, -40);
                    dwr(10, 40, 30, -40);
                    dwl(0, 40, 0, -40);
                    break;
                case "KK":
                    dwl(-60, 0, 60, 0);
                    dwr(-50, 5, 50, -5);
                    dwl(0, -5,0, -20);
                    break;
                case "BK":
                    dwl(-60, 5, 60, 5);
                    dwl(-60, -5, 60, -5);
                    dwl(-60, 5, -60, 20);
                    dwl(60, 5, 60, 20);
                    dwl(-60, -5, -60, -20);
                    dwl(60, -5, 60, -20);
                    break;
                case "RG":
                    dwl(20, 40, -15, 40);
                    dwl(-15, 40, -15, 15);
                    // The circle is centred on (-15, 0) with radius 15, so the vertical leads at
                    // dx -15 meet its top and bottom.
                    dwc(-30, 15, 0, -15);
                    dwl(-30, 0, 0, 0);
                    dwl(-15, -15, -15, -40);
                    dwl(-15, -40, 20, -40);
                    dwl(20, -40, 20, -25);
                    dwr(10,  25, 30, -25);
                    dwl(20, 25, 20, 40);
                    break;
                case "RL":
                    dwl(0, 40, 0, 25);
                    dwr(-10, 25, 10, -25);                    
                    dwl(0, -25, 0, -40);
                    break;
            }
            // SelectObject puts hp0 back and returns the pen it replaces, hp1, which DeleteObject
            // then frees. The pen is deselected first because a pen that is still selected in a
            // context must not be deleted.
            GDI32.DeleteObject(GDI32.SelectObject(_hdc,hp0));
            GDI32.ReleaseDC(IntPtr.Zero,_hdc);
            g.Dispose();
        }
        //  2) spoje v panelu Diskuse
        //  xa, ya: počáteční pozice
        //  xb, yb: koncová pozice
        //  d:  směr
        //  mode: režim kreslení
        //  pb: kreslící plátno
        public static void drawLine(int xa, int ya, int xb, int yb, int d, int mode, PictureBox pb)
        {
            // The endpoints are screen coordinates and do not pass through trans, so the direction
            // and scale fields set by drawDevice have no effect here.
            switch (mode)
            {
                //  nalezené zařízení
                case 11:
                    _clr = Color.Black;
                    _stl = 2;
                    _wid = 1;
                    break;
                //  nenalezené zařízení
                case 12:
                    _clr = Color.Black;
                    _stl = 0;
                    _wid = 1;
                    break;
                //  nalezené nenalezené zařízení
                case 13:
                    _clr = Color.Black;
                    _stl = 0;
                    _wid = 2;
                    break;
                //  kontrolní čára
                case 15:
                    // Here mode 15 is a red check line, whereas in drawDevice 15 is a highlight in
                    // _clrClick. Modes 16 and 17 draw a highlight 5 wide.
                    _clr = Color.Red;
                    _stl = 2;
                    _wid = 1;
                    break;
                //  zvýraznený nalezený spoj
                case 16:
                    _clr = _clrClick;
                    _stl = 0;
                    _wid = 5;
                    break;
                //  zvýraznený nenalezený spoj
                case 17:
                    _clr = _clrClick;
                    _stl = 0;
                    _wid = 5;
                    break;
            }
            //  nastav kreslící plátno
            Graphics g = pb.CreateGraphics();
            _hdc = g.GetHdc();
            GDI32.SetROP2(_hdc, 10);
            int hp1 = GDI32.CreatePen(_stl,_wid,ColorTranslator.ToWin32(_clr));
            int hp0 = GDI32.SelectObject(_hdc,hp1);
            // The line runs from (xa, ya) to (xb, yb) in client pixels of the PictureBox.
            GDI32.MoveToEx(_hdc, xa, ya, IntPtr.Zero);
            GDI32.LineTo(_hdc, xb, yb);
            GDI32.DeleteObject(GDI32.SelectObject(_hdc,hp0));
            GDI32.ReleaseDC(IntPtr.Zero,_hdc);
            g.Dispose();
        }

        //  3) ramečekzvýraznění nalezeného spoje
        //  xa, ya: počáteční pozice
        //  xb, yb: koncová pozice
        //  pb: kreslící plátno
        public static void drawFrame(int xa, int ya, int xb, int yb, PictureBox pb)
        {
            // The pen is a fixed blue with the same style and width as mode 11, so this method
            // takes no mode argument.
            _clr = Color.Blue;
            _stl = 2;
            _wid = 1;
            //  nastav kreslící plátno
            Graphics g = pb.CreateGraphics();
            _hdc = g.GetHdc();
            GDI32.SetROP2(_hdc, 10);
            int hp1 = GDI32.CreatePen(_stl,_wid,ColorTranslator.ToWin32(_clr));
            int hp0 = GDI32.SelectObject(_hdc,hp1);
            GDI32.MoveToEx(_hdc, xa, ya, IntPtr.Zero);
            // (xa, ya) and (xb, yb) are opposite corners of the frame in client pixels.
            GDI32.Rectangle(_hdc, xa, ya, xb, yb);
            GDI32.DeleteObject(GDI32.SelectObject(_hdc,hp0));
            GDI32.ReleaseDC(IntPtr.Zero,_hdc);
            g.Dispose();
        }
    }
}
