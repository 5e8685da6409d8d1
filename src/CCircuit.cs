using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    // eine Seite der Schaltungsbibliothek
    [Serializable]
    public class CCircuit
    {
        private IList<CDevice> _devices;
        private IList<CWire> _wires;

        public CCircuit()
        {
            _devices = new List<CDevice>();
            _wires = new List<CWire>();
            // These defaults give a usable page: 1 to 30 MHz with the marker at 14 MHz and a 50 +
            // j0 Ohm load, which CBW and CCollins read as RE = 0.05 kOhm. Name, KN and Comment
            // stay null.
            F1 = "1"; F2 = "30"; FM = "14";
            RE = "50"; XE = "0"; XA = "0";
        }

        public string Name { get; set; }
        public string F1 { get; set; }       // Anfangsfrequenz (MHz)
        public string F2 { get; set; }       // Endfrequenz (MHz)
        public string FM { get; set; }       // Hauptfrequenzmarke (MHz)
        public string Comment { get; set; }
        public string RE { get; set; }       // gemessene Antennenimpedanz, Realteil (Ohm)
        public string XE { get; set; }       // gemessene Antennenimpedanz, Imaginärteil (Ohm)
        public string XA { get; set; }       // Blindanteil des Antennen-Ersatzschaltbilds (Ohm)
        public string KN { get; set; }       // Name des Kopplers
        public bool ReadOnly { get; set; }

        public IList<CDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }

        public IList<CWire> Wires
        {
            get { return _wires; }
            set { _wires = value; }
        }
    }
}
