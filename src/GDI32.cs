/*
 * Declares Win32 entry points for drawing lines, rectangles and ellipses on a raw device context
 * with a chosen raster mode and pen, plus a volume query. It also adds the startup drive and two
 * string helpers. Pen and object handles are passed as int.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // Win32-Aufrufe (GDI-Zeichnen im XOR-Modus, Laufwerksdaten)
    public static class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
        [DllImport("gdi32.dll")]
        public static extern bool LineTo(IntPtr hdc, int x, int y);
        [DllImport("gdi32.dll")]
        public static extern bool Rectangle(IntPtr hdc, int left, int top, int right, int bottom);
        [DllImport("gdi32.dll")]
        public static extern bool Ellipse(IntPtr hdc, int left, int top, int right, int bottom);
        /// <summary>
        /// SetROP2 returns the previous raster mode, so a caller can restore it after XOR drawing.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr hdc, int mode);
        [DllImport("gdi32.dll")]
        public static extern int CreatePen(int style, int width, int colorref);
        [DllImport("gdi32.dll")]
        public static extern int SelectObject(IntPtr hdc, int obj);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(int obj);
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("kernel32.dll")]
        private static extern bool GetVolumeInformation(string root, StringBuilder volName, int volNameSize,
            out uint serial, out uint maxLength, out uint flags, StringBuilder fsName, int fsNameSize);

        // Laufwerk, von dem das Programm läuft
        public static DriveInfo drv = new DriveInfo(Path.GetPathRoot(Application.StartupPath));

        // Seriennummer des Laufwerks von pfad als Hex-Zeichenkette
        public static string GVSN(string pfad)
        {
            // serial, maxLength and flags come back through out parameters, but only serial is
            // used; each name buffer gets 256 characters.
            uint serial, maxLength, flags;
            StringBuilder volName = new StringBuilder(256);
            StringBuilder fsName = new StringBuilder(256);
            GetVolumeInformation(Path.GetPathRoot(pfad), volName, volName.Capacity, out serial, out maxLength, out flags, fsName, fsName.Capacity);
            // ToString("X") gives uppercase hex without leading zeros, so serial 0x00A1B2C3 yields
            // A1B2C3.
            return serial.ToString("X");
        }

        // verschiebt jeden Zeichencode von s um n
        public static string cdg(string s, int n)
        {
            StringBuilder sb = new StringBuilder();
            // Each char is widened to int, shifted by n and cast back, so with n = 1 the text AB
            // becomes BC, and n = -1 undoes the shift.
            foreach (char c in s) sb.Append((char)(c + n));
            return sb.ToString();
        }
    }
}
