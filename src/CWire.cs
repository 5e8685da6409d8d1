/*
 * Stores a segment's two integer endpoints, (X1, Y1) and (X2, Y2), behind unvalidated read-write
 * properties, so any int value is accepted.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Runtime serializers copy the private fields, while XmlSerializer would use the public
    /// properties.
    /// </summary>
    [Serializable()]
    public class CWire
    {
        private int x1;
        private int y1;
        private int x2;
        private int y2;

        public int X1
        {
            get { return x1; }
            set { x1 = value; }
        }
        public int Y1
        {
            get { return y1; }
            set { y1 = value; }
        }
        public int X2
        {
            get { return x2; }
            set { x2 = value; }
        }
        public int Y2
        {
            get { return y2; }
            set { y2 = value; }
        }
    }
}
