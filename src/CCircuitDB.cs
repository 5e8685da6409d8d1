using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    // Schaltungsbibliothek: alle Seiten und Programmeinstellungen (CircuitsDB.dat)
    [Serializable]
    public class CCircuitDB
    {
        private IList<CCircuit> _circuits;

        public CCircuitDB()
        {
            _circuits = new List<CCircuit>();
            _circuits.Add(new CCircuit());  // erste Seite, wird nie gelöscht
        }

        public IList<CCircuit> Circuits
        {
            get { return _circuits; }
            set { _circuits = value; }
        }

        public bool anz { get; set; }      // kräftige Farben
        public bool hints { get; set; }    // Tooltips an
        public string RK { get; set; }     // Registrierschlüssel
        public int ctr { get; set; }       // Startzähler
    }
}
