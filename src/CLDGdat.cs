/*
 * Holds a type label, eight double values and a comment as plain settable properties, with no
 * validation or behaviour.
 */
using System;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Marked for .NET runtime serialization of its backing fields.
    /// </summary>
    [Serializable]
    public class CLDGdat
    {
        public string Typ        { get; set; }
        public double QL         { get; set; }
        public double C1min      { get; set; }
        public double C2min      { get; set; }
        public double dC         { get; set; }
        public double Cmax       { get; set; }
        public double dL         { get; set; }
        public double Lmax       { get; set; }
        public string Comment    { get; set; }
    }
}
