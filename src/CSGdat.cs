/*
 * Holds one set of tuning ranges, with a type name and a comment, as a plain record that
 * BinaryFormatter can save. Each property only reads or writes its private field.
 */
using System;

namespace WindowsFormsApplication1
{
    // Einstellbereiche des Schwarzbeck-Kopplers
    [Serializable]
    public class CSGdat
    {
        /// <summary>
        /// BinaryFormatter stores these private fields by name, so renaming or retyping one breaks
        /// loading of files saved with the old fields.
        /// </summary>
        private string _typ;
        private double _qL;
        private double _c1min;
        private double _dC1;
        private double _c1max;
        private double _dL;
        private double _lmax;
        private double _c2min;
        private double _dC2;
        private double _c2max;
        private string _comment;	// Kommentar

        public string Typ { get { return _typ; } set { _typ = value; } }
        public double QL { get { return _qL; } set { _qL = value; } }
        public double C1min { get { return _c1min; } set { _c1min = value; } }
        public double dC1 { get { return _dC1; } set { _dC1 = value; } }
        public double C1max { get { return _c1max; } set { _c1max = value; } }
        public double dL { get { return _dL; } set { _dL = value; } }
        public double Lmax { get { return _lmax; } set { _lmax = value; } }
        public double C2min { get { return _c2min; } set { _c2min = value; } }
        public double dC2 { get { return _dC2; } set { _dC2 = value; } }
        public double C2max { get { return _c2max; } set { _c2max = value; } }
        public string Comment { get { return _comment; } set { _comment = value; } }
    }
}
