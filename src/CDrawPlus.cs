/*
 * Draws circuit part symbols, wires and a dot grid onto a Graphics surface, with labels such as R3
 * or 4.7Ohm. drawDevice is the entry point for parts: it stores the handle position, direction,
 * mirror factor, value and label mode in static fields, turns the direction into a sine/cosine
 * pair, then picks one symbol routine by the type string. Each symbol routine gives its shape as
 * local offsets around the handle and passes them through transLine or transPoint. Those write
 * rotated and mirrored screen coordinates into the shared x1, y1, x2, y2 fields, which the next
 * Graphics call reads. Because every routine reads and overwrites the same static fields, one part
 * must be fully drawn before the next drawDevice or drawWire call changes them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace WindowsFormsApplication1
{
   /// <summary>
   /// Holds no instances; all state lives in static fields and is shared between every drawing
   /// call.
   /// </summary>
   static public class CDrawPlus
   {
      //***************************************************
      static int x0, y0, x1, y1, x2, y2;
      //***************************************************
      static int si, co;
      /// <summary>
      /// dir holds N, E, S or W; drawDevice turns it into si and co, and drawHKo and drawHKu switch
      /// on it again to place their arc boxes.
      /// </summary>
      static string dir;
      static int sf;  // sf = mirror factor (1 / -1)
      /// <summary>
      /// clr is set from the mode by drawDevice and drawWire and kept between calls, so a mode that
      /// no branch handles draws in whatever colour the previous call left.
      /// </summary>
      static Color clr = Color.Black;
      //***************************************************
      static int mode;
      /// <summary>
      /// Label font size in points; drawBs reads it each time it creates a font, so a change takes
      /// effect on the next drawn label.
      /// </summary>
      static public float fs = 10;

      //***************************************************
      static string ixs;  // ixs = index string
      static double val; // val = device value
      /// <summary>
      /// Any bm other than 1 or 2 makes getBs return an empty label.
      /// </summary>
      static int bm; // bm = label mode (1 name, 2 value)

      /// <summary>
      /// Fills the square at each part's local origin (its handle) and the guide lines of
      /// drawRaster.
      /// </summary>
      static public Color clrClick = Color.LightBlue;

      // Beschriftung des Bauteils; Schrift und Pinsel werden gleich wieder freigegeben
      static void drawBs(Graphics g, string tp, int x, int y)
      {
         // The text is drawn with its top-left corner at (x, y), so callers pass the label anchor
         // already shifted left and up.
         using (Font f = new Font("Arial", fs))
         using (SolidBrush b = new SolidBrush(Color.Black))
            g.DrawString(getBs(tp), f, b, x, y);
      }

      /// <summary>
      /// Builds the label from tp, bm, ixs and val, for example tp "R", bm 1, ixs "3" gives "R3".
      /// An unknown tp or another bm gives an empty string, and RG and RL never show the index.
      /// </summary>
      static string getBs(string tp)
      {  // bs = box string
         string bs = "";
         switch (tp)
         {
            case "R":
               if (bm == 1) bs = "R" + ixs;
               // In a custom numeric format the letters are copied literally and ## keeps at most
               // two decimals: 4.756 gives "4.76Ohm" and 5.0 gives "5Ohm".
               if (bm == 2) bs = val.ToString("0.##Ohm");
               break;

            case "C":
               if (bm == 1) bs = "C" + ixs;
               if (bm == 2) bs = val.ToString("0.##pF");
               break;

            case "L":
               if (bm == 1) bs = "L" + ixs;
               // 0.### allows up to three decimals, so 2.5 gives "2.5µH".
               if (bm == 2) bs = val.ToString("0.###µH");
               break;

            case "U":
               if (bm == 1) bs = "U" + ixs;
               if (bm == 2) bs = val.ToString("0.###µH");
               break;

            case "K":
               if (bm == 1) bs = "K" + ixs;
               if (bm == 2) bs = val.ToString("0.##m");
               break;

            case "RG":
               if (bm == 1) bs = "RG";
               if (bm == 2) bs = val.ToString("0.##Ohm");
               break;

            case "RL":
               if (bm == 1) bs = "RL";
               if (bm == 2) bs = val.ToString("0.##Ohm");
               break;
         }//end switch
         return bs;
      }
      //***************************************************
      static void transLine(int dx1, int dy1, int dx2, int dy2)
      {
         // Maps local offsets to screen pixels: local +x points along dir, and local +y lies 90°
         // to its left, flipped when sf is -1. With dir E, sf 1 and handle (100,100), (-40,0)
         // becomes (60,100) and (0,20) becomes (100,80). With dir N, x = x0 - sf*dy and y = y0 -
         // dx, so (40,0) becomes (100,60).
         x1 = x0 + dx1 * co - sf * dy1 * si;
         y1 = y0 - sf * dy1 * co - dx1 * si;
         x2 = x0 + dx2 * co - sf * dy2 * si;
         y2 = y0 - sf * dy2 * co - dx2 * si;
         // The swaps make x1 <= x2 and y1 <= y2, so DrawRectangle, FillRectangle and DrawEllipse
         // get non-negative sizes after any rotation. At W, (-23,8) and (23,-8) map to
         // (x0+23,y0+8) and (x0-23,y0-8), and both pairs swap. Swapping each axis on its own would
         // turn a diagonal into the other diagonal. Every DrawLine in this class gets a horizontal
         // or vertical local segment, which stays axis-parallel after a 90° turn, so its endpoints
         // survive.
         if (x1 > x2) swapX();
         if (y1 > y2) swapY();
      }

      //***************************************************
      static void transPoint(int dx1, int dy1)
      {
         // Same mapping as transLine for one point; x2 and y2 keep whatever the last transLine
         // left.
         x1 = x0 + dx1 * co - sf * dy1 * si;
         y1 = y0 - sf * dy1 * co - dx1 * si;
      }

      //***************************************************
      static void swapX()
      {
         int i;
         i = x1; x1 = x2; x2 = i;
      }

      //***************************************************
      static void swapY()
      {
         int i;
         i = y1; y1 = y2; y2 = i;
      }
      //***************************************************
      static void drawHKo(Graphics g, Pen p, int x, int y, int d)
      {
         // Draws a half circle of diameter d whose box spans local x..x+d and y-d..y. The point
         // (x,y) is the box corner at the smallest local x and largest local y. After rotation
         // that corner is no longer the screen top-left, so each dir case moves it by d. par1 is
         // the start angle and par2 the sweep, in GDI+ degrees clockwise from +x; at E, 180/180 is
         // the upper half.
         int par1 = 0, par2 = 0;
         transPoint(x, y);
         switch (dir)
         {
            case "N":
               par1 = 90;
               par2 = 180;
               // Example at N with handle (100,100) and sf 1: local (-30,10) maps to (90,130).
               // Local x -30..-10 becomes screen y 130..110, so the box top is 130 - 20 = 110.
               y1 = y1 - d;
               break;

            case "E":
               par1 = 180;
               par2 = 180;
               break;

            case "S":
               par1 = -90;
               par2 = 180;
               x1 = x1 - d;
               break;

            case "W":
               par1 = 0;
               par2 = 180;
               x1 = x1 - d;
               y1 = y1 - d;
               break;
         }//end switch:

         // With sf -1 the local y range lands on the other side of the corner, so the corner moves
         // again. At E, (-30,10) maps to (x0-30, y0+10), and subtracting d puts the box back at
         // y0-10..y0+10, the same area as with sf 1. The angles depend only on dir, so the bulge
         // keeps its screen side when mirrored.
         if (sf == -1)
         {
            switch (dir)
            {

               case "N":
                  x1 = x1 - d;
                  break;

               case "E":
                  y1 = y1 - d;
                  break;

               case "S":
                  x1 = x1 + d;
                  break;

               case "W":
                  y1 = y1 + d;
                  break;
            }//end switch:
         }//end if:

         Rectangle r = new Rectangle(x1, y1, d, d);
         g.DrawArc(p, r, par1, par2);
      }
      //***************************************************
      static void drawHKu(Graphics g, Pen p, int x, int y, int d)
      {
         // Places its box exactly as drawHKo does but uses start angles 180° apart, so it draws
         // the other half of the same circle; at E, 0/180 is the lower half.
         int par1 = 0, par2 = 0;

         transPoint(x, y);
         switch (dir)
         {
            case "N":
               par1 = -90;
               par2 = 180;
               y1 = y1 - d;
               break;

            case "E":
               par1 = 0;
               par2 = 180;
               break;

            case "S":
               par1 = 90;
               par2 = 180;
               x1 = x1 - d;
               break;

            case "W":
               par1 = 180;
               par2 = 180;
               x1 = x1 - d;
               y1 = y1 - d;
               break;
         }//end switch:

         // Same corner correction for sf -1 as in drawHKo.
         if (sf == -1)
         {
            switch (dir)
            {

               case "N":
                  x1 = x1 - d;
                  break;

               case "E":
                  y1 = y1 - d;
                  break;

               case "S":
                  x1 = x1 + d;
                  break;

               case "W":
                  y1 = y1 + d;
                  break;
            }//end switch:
         }//end if:

         g.DrawArc(p, x1, y1, d, d, par1, par2);
      }

      //***************************************************
      static void drawR(Graphics g)
      {
         // The body is a 46 by 16 box from local x -23 to 23, with leads out to ±40. The end dots
         // are always black whatever clr is.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush hlp = new SolidBrush(Color.Black);

         transLine(-40, 0, -23, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         transLine(-23, 8, 23, -8);
         g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

         transLine(23, 0, 40, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         // terminal connection point:
         hlp.Dispose(); hlp = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);
         // The label anchor sits 20 local units off the axis at the middle of the part; drawBs
         // then shifts the text 10 left and 7 up from it.
         transPoint(0, 20);

         // draw description:
         drawBs(g, "R", x1 - 10, y1 - 7);

         // clean up:
         hlp.Dispose();
         p.Dispose();
      }

      //***************************************************
      static void drawC(Graphics g)
      {
         // Two filled gray plates, each 4 wide and 32 tall, at local x -7..-3 and 3..7, with leads
         // to ±20. The gray brush also fills the end dots.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush hlp = new SolidBrush(Color.Gray);

         transLine(-20, 0, -8, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-20, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         transLine(-7, 16, -3, -16);
         // Filling needs the ordered corners from transLine; the outline in clr is drawn over the
         // fill.
         g.FillRectangle(hlp, x1, y1, x2 - x1, y2 - y1);
         g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

         transLine(3, 16, 7, -16);
         g.FillRectangle(hlp, x1, y1, x2 - x1, y2 - y1);
         g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

         transLine(8, 0, 20, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(20, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         // terminal connection point:
         hlp.Dispose(); hlp = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);
         // This label is anchored at local (20,20), off to one side, not above the middle as for R
         // and L.
         transPoint(20, 20);

         // draw description:
         drawBs(g, "C", x1 - 10, y1 - 7);

         // clean up:
         hlp.Dispose();
         p.Dispose();
      }

      //***************************************************
      static void drawL(Graphics g)
      {
         Pen p = new Pen(clr, 1.0F);
         // End dots here use clr, so they follow the mode colour.
         SolidBrush hlp = new SolidBrush(clr);
         transLine(-40, 0, -30, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         int dd = 20;
         // Each hump with d = 20 spans 20 local units, so starts at -30, -10 and 10 cover -30..30
         // and meet the leads. With y = 10 the box is -10..10, so the arc ends sit on the axis.
         drawHKo(g, p, -30, 10, dd);
         drawHKo(g, p, -10, 10, dd);
         drawHKo(g, p, 10, 10, dd);

         transLine(30, 0, 40, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);

         // terminal connection point:
         hlp.Dispose(); hlp = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(hlp, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, 20);

         // draw description:
         drawBs(g, "L", x1 - 10, y1 - 7);

         // clean up:
         hlp.Dispose();
         p.Dispose();
      }

      //***************************************************
      static void drawLa(Graphics g)
      {
         // Like drawL with four humps over -40..40 and leads to ±60. It adds a tap from the middle
         // to local (0,-20) and a lone dot at (-50,-12).
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(Color.Black);

         transLine(-60, 0, -40, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         int dd = 20;
         drawHKo(g, p, -40, 10, dd);
         drawHKo(g, p, -20, 10, dd);
         drawHKo(g, p, 0, 10, dd);
         drawHKo(g, p, 20, 10, dd);

         transLine(40, 0, 60, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(0, 0, 0, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(0, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(-50, -12);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);


         // terminal connection point:
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, 20);

         // draw description:
         drawBs(g, "L", x1 - 7, y1 - 7);

         // clean up:
         b.Dispose();
         p.Dispose();
      }

      //***************************************************
      static void drawLaa(Graphics g)
      {
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(Color.Black);

         transLine(-60, 0, -40, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         int dd = 20;
         drawHKo(g, p, -40, 10, dd);
         drawHKo(g, p, -20, 10, dd);
         drawHKo(g, p, 0, 10, dd);
         drawHKo(g, p, 20, 10, dd);

         transLine(40, 0, 60, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // Unlike drawLa, this variant has two taps, at local x -20 and 20, both ending at y -20.
         transLine(-20, 0, -20, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-20, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(20, 0, 20, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(20, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transPoint(-50, -12);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // terminal connection point:
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, 20);

         // draw description:
         drawBs(g, "L", x1 - 7, y1 - 7);

         // clean up:
         b.Dispose();
         p.Dispose();
      }

      //***************************************************
      static void drawU2(Graphics g)
      {
         // Two windings face each other across a dashed line on the local x axis. Each has leads
         // at y 20 or -20 out to x ±40.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(clr);

         transLine(-40, 20, -30, 20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, 20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(-40, -20, -30, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(30, 20, 40, 20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, 20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(30, -20, 40, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         //------------------------------------------------------
         int dd = 20;

         // The humps at y 30 have boxes over local y 10..30 and end at y 20, matching the leads.
         // At E with sf 1 that box is screen y0-30..y0-10, and drawHKu bulges toward y0-10, the
         // centre line. With sf -1 the box moves to y0+10..y0+30, and only drawHKo bulges toward
         // the centre. The arc angles ignore sf, so the kinds are swapped here to keep both
         // windings facing the dashed line.
         if (sf == 1)
         {
            drawHKu(g, p, -30, 30, dd);
            drawHKu(g, p, -10, 30, dd);
            drawHKu(g, p, 10, 30, dd);
            drawHKo(g, p, -30, -10, dd);
            drawHKo(g, p, -10, -10, dd);
            drawHKo(g, p, 10, -10, dd);
         }
         else
         {
            drawHKo(g, p, -30, 30, dd);
            drawHKo(g, p, -10, 30, dd);
            drawHKo(g, p, 10, 30, dd);
            drawHKu(g, p, -30, -10, dd);
            drawHKu(g, p, -10, -10, dd);
            drawHKu(g, p, 10, -10, dd);
         }

         transPoint(-30, -30);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(-15, -40);

         // draw description:
         drawBs(g, "U", x1 - 7, y1 - 7);
         //-------------
         transLine(-30, 0, 30, 0);
         // DashStyle is set after every solid part has been drawn, because the pen stays dashed
         // from here until it is disposed.
         p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
         g.DrawLine(p, x1, y1, x2, y2);

         // terminal connection point:
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // clean up:
         b.Dispose();
         p.Dispose();
      }
      //***************************************************
      static void drawU3(Graphics g)
      {
         // Three windings with box centres at local y -40, 0 and 40, matching the three lead
         // pairs. They are all drawn with drawHKo for either sf. Dashed lines run at y -15 and 25.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(clr);

         transLine(-40, -40, -30, -40);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, -40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transLine(30, -40, 40, -40);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, -40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(-40, 0, -30, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transLine(30, 0, 40, 0);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transLine(-40, 40, -30, 40);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(-40, 40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transLine(30, 40, 40, 40);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(40, 40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         //------------------------------------------------------
         int dd = 20;
         drawHKo(g, p, -30, -30, dd);
         drawHKo(g, p, -10, -30, dd);
         drawHKo(g, p, 10, -30, dd);

         drawHKo(g, p, -30, 10, dd);
         drawHKo(g, p, -10, 10, dd);
         drawHKo(g, p, 10, 10, dd);

         drawHKo(g, p, -30, 50, dd);
         drawHKo(g, p, -10, 50, dd);
         drawHKo(g, p, 10, 50, dd);

         transPoint(-30, -50);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(-15, -60);

         // draw description:
         drawBs(g, "U", x1 - 7, y1 - 7);

         //-------------
         p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
         transLine(-30, -15, 30, -15);
         g.DrawLine(p, x1, y1, x2, y2);
         transLine(-30, 25, 30, 25);
         g.DrawLine(p, x1, y1, x2, y2);

         // terminal connection point:
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // clean up:
         b.Dispose();
         p.Dispose();
      }
      //***************************************************
      static void drawKK(Graphics g)
      {
         // A 110 by 10 outline from local x -55 to 55, with end dots at ±60 and a solid lead from
         // y -5 to -20 at x 0. A dashed line then runs from -60 to 60 through the body.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(Color.Black);

         // draw cable body
         transLine(-55, 5, 55, -5);
         g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);
         // draw connection points
         transPoint(-60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(60, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         //draw shield connection
         transLine(0, -5, 0, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transPoint(0, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // draw inner conductor
         transLine(-60, 0, 60, 0);
         p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
         g.DrawLine(p, x1, y1, x2, y2);

         // draw connection point
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, 20);

         // draw description:
         drawBs(g, "K", x1 - 7, y1 - 7);

         // clean up:
         b.Dispose();
         p.Dispose();
      }
      //***************************************************
      static void drawBK(Graphics g)
      {
         // Solid leads run from y ±5 to ±20 at both ends, x ±60. They are drawn before the pen
         // turns dashed for the two conductors at y 5 and -5.
         Pen p = new Pen(clr, 1.0F);
         SolidBrush b = new SolidBrush(Color.Black);

         // draw port leads
         transLine(-60, 5, -60, 20);
         g.DrawLine(p, x1, y1, x2, y2);
         transLine(-60, -5, -60, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         transLine(60, 5, 60, 20);
         g.DrawLine(p, x1, y1, x2, y2);
         transLine(60, -5, 60, -20);
         g.DrawLine(p, x1, y1, x2, y2);
         // draw both conductors
         p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
         transLine(-60, 5, 60, 5);
         g.DrawLine(p, x1, y1, x2, y2);
         transLine(-60, -5, 60, -5);
         g.DrawLine(p, x1, y1, x2, y2);
         // draw connection points
         transPoint(-60, 20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(-60, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(60, 20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(60, -20);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // draw connection point
         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, 20);

         // draw description:
         drawBs(g, "K", x1 - 7, y1 - 7);

         // clean up:
         b.Dispose();
         p.Dispose();
      }
      //***************************************************
      static void drawRG(Graphics g)
      {
         // Draws in fixed red with blue end dots and ignores clr, so the mode does not change its
         // colour. A circle of diameter 30 centred at local (-15,0), with a line across it, is
         // joined top and bottom to y ±40. From there wires run to x 20, where a 16 by 46 resistor
         // box sits in series, and the end dots are at (20,±40).
         Pen p = new Pen(Color.Red, 1.0F);
         SolidBrush b = new SolidBrush(Color.Blue);

         transLine(20, 40, -15, 40);  g.DrawLine(p, x1, y1, x2, y2);

         transLine(-15, 40, -15, 15); g.DrawLine(p, x1, y1, x2, y2);

         transLine(-30, 15, 0, -15);  g.DrawEllipse(p, x1, y1, x2 - x1, y2 - y1);

         transLine(-30, 0, 0, 0);     g.DrawLine(p, x1, y1, x2, y2);

         transLine(-15, -15, -15, -40); g.DrawLine(p, x1, y1, x2, y2);

         transLine(-15, -40, 20, -40);  g.DrawLine(p, x1, y1, x2, y2);


         transLine(20, -40, 20, -23); g.DrawLine(p, x1, y1, x2, y2);

         transLine(12, 23, 28, -23);
         g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

         transLine(20, 23, 20, 40); g.DrawLine(p, x1, y1, x2, y2);

         transPoint(20, 40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         transPoint(20, -40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // draw description:
         transPoint(37, 12);
         // The label is anchored at local (37,12), right of the resistor, and shifted 5 left and
         // up.
         drawBs(g, "RG", x1 - 5, y1 - 5);

         b.Dispose();
         p.Dispose();

      }

      //***************************************************
      static void drawRL(Graphics g)
      {
         // A vertical resistor box from local x -8..8 and y -23..23, with leads to y ±40. Like
         // drawRG, it uses fixed colours and ignores clr.
         Pen p = new Pen(Color.Red, 1.0F);
         SolidBrush b = new SolidBrush(Color.Blue);

         transLine(0, 40, 0, 23); g.DrawLine(p, x1, y1, x2, y2);

         transLine(-8, 23, 8, -23); g.DrawRectangle(p, x1, y1, x2 - x1, y2 - y1);

         transLine(0, -23, 0, -40); g.DrawLine(p, x1, y1, x2, y2);

         transPoint(0, 40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);
         transPoint(0, -40);
         g.FillRectangle(b, x1 - 1, y1 - 1, 2, 2);


         b.Dispose(); b = new SolidBrush(clrClick);
         transPoint(0, 0);
         g.FillRectangle(b, x1 - 1, y1 - 1, 3, 3);

         // draw description:
         transPoint(17, 12);
         drawBs(g, "RL", x1 - 5, y1 - 5);

         b.Dispose();
         p.Dispose();
      }

      //***************************************************
      static public void drawDevice(string _tp, int _x0, int _y0, string _dir, int _sf, int _mod, Graphics g, int _ix, double _val, int _bm)
      {  // _tp = prim type
         // _x0, _y0  = handle coord
         // _dir      = direction
         // _sf       = mirror factor
         // _ix = index as integer
         // _val = value as double
         // _mod = display mode

         dir = _dir;
         // An index of 0 leaves ixs empty, so a name label shows just the letter, for example "R".
         if (_ix != 0) ixs = _ix.ToString(); else ixs = "";  // set index string
         // si and co are the sine and cosine of the turn seen on screen: E 0°, N 90°, W 180°, S
         // 270°, counterclockwise. A dir that matches no case leaves si and co from the previous
         // call.
         switch (dir)
         {
            case "N": si = 1; co = 0; break;
            case "E": si = 0; co = 1; break;
            case "S": si = -1; co = 0; break;
            case "W": si = 0; co = -1; break;
         }
         // The mode only selects the colour here; the symbol routines never read mode.
         mode = _mod;
         x0 = _x0;
         y0 = _y0;
         sf = _sf;
         val = _val;
         bm = _bm;

         //mouse mode or select or search mode
         if (mode == 0) clr = Color.LightYellow;
         // Modes 1 to 4 draw black. Mode 5, values above 6 and negative values match no branch and
         // keep the clr of the previous call.
         if (mode > 0 & mode < 5) clr = Color.Black;

         //rbt mode
         if (mode == 6) { clr = Color.Red; }

         // select shape type:
         switch (_tp)
         {
            // An unknown _tp draws nothing, but the static state has already been overwritten.
            case "R":
               drawR(g);
               break;

            case "C":
               drawC(g);
               break;

            case "L":
               drawL(g);
               break;

            case "La":
               drawLa(g);
               break;

            case "Laa":
               drawLaa(g);
               break;

            case "U2":
               drawU2(g);
               break;

            case "U3":
               drawU3(g);
               break;

            case "KK":
               drawKK(g);
               break;

            case "BK":
               drawBK(g);
               break;

            case "RG":
               drawRG(g);
               break;

            case "RL":
               drawRL(g);
               break;
         }//end switch:

      }
      //==============================================================================================
      static public void drawWire(int _x1, int _y1, int _x2, int _y2, int _d, int _mod, Graphics g)
      {
         //mouse mode or select mode
         if (_mod == 0) clr = Color.LightYellow;
         // A negative _mod keeps the previous clr. The colour set here stays in clr for a later
         // drawDevice call whose mode matches no branch.
         if (_mod > 0) clr = Color.Black;

         // Pen width _d is in pixels; the 3 by 3 end dots are black for every mode.
         Pen p = new Pen(clr, _d);
         g.DrawLine(p, _x1, _y1, _x2, _y2);
         SolidBrush hlp = new SolidBrush(Color.Black);
         g.FillRectangle(hlp, _x1 - 1, _y1 - 1, 3, 3);
         g.FillRectangle(hlp, _x2 - 1, _y2 - 1, 3, 3);
         hlp.Dispose();
         p.Dispose();
      }
      //==============================================================================================
      static public void drawRaster(Graphics g, bool flg)
      {
         // Draws 1-pixel dots at (i*dxy-1, j*dxy-1) for i from 1 to nX and j from 1 to nY. With
         // dxy 20 the first dot is at (19,19), and a count of 0 or less draws none.
         SolidBrush b = new SolidBrush(Color.Black);
         for (int i = 1; i <= CNodes.nX; i++)
            for (int j = 1; j <= CNodes.nY; j++)
               g.FillRectangle(b, i * CNodes.dxy - 1, j * CNodes.dxy - 1, 1, 1);
         //************
         if (flg)
         {
            // With flg set, guide lines are drawn at fixed pixel positions that do not depend on
            // the grid size.
            b.Dispose(); b = new SolidBrush(clrClick);
            // A pen built from a brush takes its colour from it with a width of 1.
            Pen p = new Pen(b);
            g.DrawLine(p, 60, 40, 60, 200);
            g.DrawLine(p, 480, 40, 480, 200);
            g.DrawLine(p, 600, 40, 600, 200);
            g.DrawLine(p, 760, 40, 760, 200);
            g.DrawLine(p, 20, 80, 800, 80);
            g.DrawLine(p, 20, 160, 800, 160);
            p.Dispose();
         }
         b.Dispose();
      }//end drawRaster
   }//end class
}//end namespace
