/*
 * Holds a type label, thirteen double values and a comment as plain settable properties; nothing
 * here checks or relates them.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Serializable, so every auto-property's backing field is written with the object; unset
    /// strings stay null and doubles zero.
    /// </summary>
    [Serializable]
    public class CMFJdat
    {
        public string Typ        { get; set; }
        public double QL         { get; set; }
        public double A          { get; set; }
        public double B          { get; set; }
        public double C          { get; set; }
        public double D          { get; set; }
        public double E          { get; set; }
        public double F          { get; set; }
        public double G          { get; set; }
        public double H          { get; set; }
        public double I          { get; set; }
        public double J          { get; set; }
        public double K          { get; set; }
        public double L          { get; set; }
        public string Comment    { get; set; }
    }
}
