/*
 * One cable row for the Form2 tables: Zw is in Ohm, and dB is the attenuation per 100 m at 10 MHz.
 */
using System;

namespace WindowsFormsApplication1
{
    // Kabeldaten: Wellenwiderstand, Verkürzungsfaktor, Dämpfung bei 10 MHz
    [Serializable]
    public class CCabledat
    {
        public string Typ { get; set; }
        public double Zw { get; set; }
        public double VF { get; set; }
        public double dB { get; set; }
        public string Comment { get; set; }
    }
}
