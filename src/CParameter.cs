/*
 * Serializable holder for one named component parameter: a name, a numeric value and a comment,
 * exposed through plain get/set properties.
 */
using System;

namespace WindowsFormsApplication1
{
    // parameter eines Bauelements
    [Serializable]
    public class CParameter
    {
        private string _pName;	// Parametername
        private double _pValue;	// Parameterwert
        private string _comment;  // Kommentar

        public string PName { get { return _pName; } set { _pName = value; } }
        public double PValue { get { return _pValue; } set { _pValue = value; } }
        public string Comment { get { return _comment; } set { _comment = value; } }
    }
}
