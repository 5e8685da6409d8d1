using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    // Koppler- und Kabeldatenbank: jede Liste in einer Tabelle, die Auswahl wird sofort gespeichert,
    // weil die Syntheseklassen sie über ihre eigene new Form2() lesen
    public partial class Form2 : Form
    {
        const string datei = "AntennenDB.dat";
        private CAntennenDB db;
        private bool geladen = false;   // Speichern erst nach dem Laden
        private bool lesbar = true;     // false: AntennenDB.dat ist vorhanden, aber nicht lesbar, und wird nicht überschrieben

        // die ausgewählten Einträge
        public CKoppler kopplung { get { return BSKoppler.Current as CKoppler; } }
        public CMFJdat mfj { get { return BSMFJ.Current as CMFJdat; } }
        public CLDGdat ldg { get { return BSLDG.Current as CLDGdat; } }
        public CSGdat sg { get { return BSSG.Current as CSGdat; } }
        public CFAdat fa { get { return BSFA.Current as CFAdat; } }
        public CCabledat cableK { get { return BSCableK.Current as CCabledat; } }
        public CCabledat cableB { get { return BSCableB.Current as CCabledat; } }

        public Form2()
        {
            InitializeComponent();
            db = laden();
            binden(BSKoppler, db.Koppler, db.posKoppler);
            binden(BSMFJ, db.MFJs, db.posMFJ);
            binden(BSLDG, db.LDGs, db.posLDG);
            binden(BSSG, db.SGs, db.posSG);
            binden(BSFA, db.FAs, db.posFA);
            binden(BSCableK, db.CablesK, db.posCableK);
            binden(BSCableB, db.CablesB, db.posCableB);
            geladen = lesbar;
        }

        private void binden(BindingSource bs, object liste, int pos)
        {
            bs.DataSource = liste;
            bs.Position = pos;
            bs.CurrentChanged += speichern;     // neue Auswahl
            bs.ListChanged += speichern;        // geänderte, neue oder gelöschte Einträge
        }

        // Auswahl in die pos...-Felder übernehmen und die Datenbank speichern
        private void speichern(object sender, EventArgs e)
        {
            if (!geladen) return;
            db.posKoppler = BSKoppler.Position;
            db.posMFJ = BSMFJ.Position;
            db.posLDG = BSLDG.Position;
            db.posSG = BSSG.Position;
            db.posFA = BSFA.Position;
            db.posCableK = BSCableK.Position;
            db.posCableB = BSCableB.Position;
            try { CPersistenz.saveObject(db, datei); }
            catch (Exception) { }           // z.B. schreibgeschütztes Verzeichnis: Auswahl gilt dann nur hier
        }

        // in der Tabelle geänderte Werte gelten sofort auch für die Synthese
        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            speichern(sender, e);
        }

        // Schließen blendet das Fenster nur aus, Form1 zeigt es wieder
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            foreach (DataGridView g in new DataGridView[] { dataGridView1, dataGridView2, dataGridView3, dataGridView4,
                dataGridView5, dataGridView6, dataGridView7 }) g.EndEdit();    // laufende Eingabe übernehmen
            speichern(sender, e);
            Hide();
        }

        // Datenbank aus der Datei, beim ersten Start die Standardwerte
        private CAntennenDB laden()
        {
            try
            {
                return (CAntennenDB)CPersistenz.loadObject(datei);
            }
            catch (Exception)
            {
                lesbar = !System.IO.File.Exists(datei);
                return standard();
            }
        }

        // Standarddatenbank beim ersten Start: L in µH, C in pF, Dämpfung in dB/100m bei 10 MHz
        private static CAntennenDB standard()
        {
            string[] namen = { "kein Koppler", "SSB-Koppler", "Collins-Koppler", "MFJ", "Schwarzbeck", "LDG",
                               "FA-Koppler", "Transformator Koax", "Transformator Bandkabel" };
            List<CKoppler> koppler = new List<CKoppler>();
            for (int i = 0; i < namen.Length; i++) koppler.Add(new CKoppler { Nr = i, Name = namen[i] });  // Position == Nr
            return new CAntennenDB
            {
                Koppler = koppler,
                // T-Filter: 2 x 208 pF in Reihe, Spule mit 12 Anzapfungen (A größte, L kleinste Induktivität)
                MFJs = new List<CMFJdat> { new CMFJdat { Typ = "MFJ-949E", QL = 100,
                    A = 24, B = 17, C = 12, D = 8.5, E = 6, F = 4.2, G = 3, H = 2.1, I = 1.5, J = 1.05, K = 0.75, L = 0.5,
                    Comment = "T-Filter, Spule mit 12 Stufen" } },
                // L-Glied mit binär gestuften Relais: 256 x 0,05 µH und 256 x 10 pF, C wahlweise an Sender- oder Antennenseite
                LDGs = new List<CLDGdat> { new CLDGdat { Typ = "LDG", QL = 100, C1min = 10, C2min = 10, dC = 10, Cmax = 2550,
                    dL = 0.05, Lmax = 12.75, Comment = "L-Glied, 8 L- und 8 C-Relais" } },
                // Pi-Filter: zwei Drehkondensatoren 10 ... 2010 pF, Rollspule bis 30 µH
                SGs = new List<CSGdat> { new CSGdat { Typ = "Schwarzbeck", QL = 200, C1min = 10, dC1 = 20, C1max = 2000,
                    dL = 0.1, Lmax = 30, C2min = 10, dC2 = 20, C2max = 2000, Comment = "Pi-Filter" } },
                // symmetrisches L-Glied, Werte je Zweig: Rollspule La ... La+Lmax, Drehko an Ein- oder Ausgang, 1:1-Balun
                FAs = new List<CFAdat> { new CFAdat { Typ = "FA-Koppler", dL = 0.05, Lmax = 15, QL = 200, dC = 5, Cmax = 1500,
                    La = 0.1, Lz = 0.1, C10 = 15, C11 = 10, C12 = 100, C20 = 10, C21 = 15,
                    mitBalun = true, Zb = 50, lb = 1, VFb = 0.66, dbb = 4.5, Comment = "symmetrischer Koppler mit Balun" } },
                CablesK = new List<CCabledat>
                {
                    new CCabledat { Typ = "RG-213", Zw = 50, VF = 0.66, dB = 2, Comment = "Koaxkabel 50 Ohm" },
                    new CCabledat { Typ = "RG-58", Zw = 50, VF = 0.66, dB = 4.5, Comment = "Koaxkabel 50 Ohm, dünn" },
                    new CCabledat { Typ = "Aircell 7", Zw = 50, VF = 0.83, dB = 1.9, Comment = "Koaxkabel 50 Ohm, Schaum" },
                    new CCabledat { Typ = "RG-59", Zw = 75, VF = 0.66, dB = 3.6, Comment = "Koaxkabel 75 Ohm" }
                },
                CablesB = new List<CCabledat>
                {
                    new CCabledat { Typ = "Wireman 450 Ohm", Zw = 450, VF = 0.85, dB = 0.2, Comment = "Fensterleitung" },
                    new CCabledat { Typ = "Flachbandkabel 300 Ohm", Zw = 300, VF = 0.82, dB = 1, Comment = "Bandkabel" },
                    new CCabledat { Typ = "Hühnerleiter 600 Ohm", Zw = 600, VF = 0.95, dB = 0.1, Comment = "offene Zweidrahtleitung" }
                }
            };
        }
    }
}
