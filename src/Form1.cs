/*
 * Edits and inspects circuits from a library file, using Windows Forms data binding and direct
 * drawing on pictureBox1. Form1_Load loads the circuit database and binds its circuit list to
 * BSCircuits. Changing the current circuit rebinds BSDevices and BSWires to that circuit's lists,
 * and changing the current device rebinds BSParameters to that device's parameters. Mouse editing
 * on pictureBox1 is a state machine in Z. A tool button sets Z to 1 (device) or 11 (wire).
 * MouseDown moves it to 2 or 12, MouseMove redraws a preview, and MouseUp adds the new CDevice or
 * CWire through the binding sources. A right-button drag in Zm frames part of the circuit, and
 * dragging inside that frame (Z = 21) moves the copy held in cc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set in Form1_Load from the stored key text RK; it is compared with ks to choose
        /// registered or demo mode, and stays null if anything in the load block fails.
        /// </summary>
        private string sk;
        /// <summary>
        /// Grid-snapped point of the last mouse-down; it is the anchor for placing a device and the
        /// fixed start of a wire being drawn.
        /// </summary>
        int x0 = 0;
        int y0 = 0;
        /// <summary>
        /// Grid-snapped end of the wire being drawn; MouseUp sets it again from the release point.
        /// </summary>
        int x2 = 0;
        int y2 = 0;
        /// <summary>
        /// End point of the previous wire preview, so MouseMove can redraw that segment before
        /// drawing the new one.
        /// </summary>
        int xalt = 0;
        int yalt = 0;
        /// <summary>
        /// Selection frame corners in raw, unsnapped pixels; xm2/ym2 may lie above or left of
        /// xm1/ym1, which IsIn allows for with Min/Max.
        /// </summary>
        int xm1 = 0;
        int ym1 = 0;
        int xm2 = 0;
        int ym2 = 0;
        /// <summary>
        /// Frame position when a frame move starts; MouseUp uses it to work out how far off the
        /// grid the move ended.
        /// </summary>
        int xstart = 0;
        int ystart = 0;
        /// <summary>
        /// Signed frame width and height from the right-button drag; they keep the frame size
        /// constant while it is moved.
        /// </summary>
        int b = 0;
        int h = 0;
        /// <summary>
        /// Offset from the frame's first corner to the point where the frame was grabbed, so the
        /// frame does not jump to the cursor.
        /// </summary>
        int dmx = 0;
        int dmy = 0;
        int nm2 = 0;
        double gg2;
        double gl2;
        double gg1;
        double gl1;
        double f1;
        double f2;
        double fm;
        double df;
        double Fa;
        /// <summary>
        /// Off-grid remainder of the last frame move; it is reset to 0 when a new frame is drawn.
        /// </summary>
        int DX;
        int DY;
        int zr = 0;  // Syntheseschritt
        int zn = 0;  // Koppler-Nr. der Schritte zr
        private GroupBox groupBox1;
        private BindingNavigator BNCircuits;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private Label label1;
        private TextBox textBox1;
        private BindingSource BSCircuits;
        private BindingSource BSDevices;
        private BindingSource BSWires;
        private BindingSource BSParameters;
        private Button button1;
        private TextBox textBox2;
        private PictureBox pictureBox2;
        private Label label10;
        private TextBox textBox9;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        private Button button11;
        private Button button13;
        private Label label12;
        private PictureBox pictureBox3;
        private Button button5;
        private Button button3;
        private Button button12;
        private PictureBox pictureBox4;
        private Button button15;
        private Label label48;
        private TextBox textBox3;
        private Button button14;
        private Label label4;
        private TextBox textBox5;
        private Button button16;
        private Button button17;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private Label label64;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Button button20;
        private Label label44;
        private Button button21;
        private Button button22;
        private Button button23;
        private TextBox textBox6;
        private Label label7;
        private Button button24;
        private GroupBox groupBox2;
        private Button button25;
        private Button button27;
        private Button button28;
        private Button button26;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label16;
        private Label label6;
        private DataGridView dataGridView1;
        private DataGridView dataGridView2;
        private Label label3;
        private DataGridView dataGridView3;
        private Label label2;
        private Button button4;
        private Label label19;
        private Button button19;
        private Label label20;
        private Button button29;
        private ToolTip toolTip1;
        private Button button30;
        private Button button31;
        private Label label15;
        private Button button32;
        private Label label21;
        private Label label22;
        private Button button33;
        private Button button18;
        private Label label24;
        private RadioButton radioButton5;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private Button button34;
        private Button button35;
        private GroupBox groupBox3;
        private TextBox textBox10;
        private PictureBox pictureBox1;
        private TabPage tabPage2;
        private Button button43;
        private Button button41;
        private Button button40;
        private Button button39;
        private Button button38;
        private Button button37;
        private Label label13;
        private Label label9;
        private TextBox textBox8;
        private CheckBox checkBox8;
        private Button button53;
        private Label label8;
        private Button button56;
        private Button button57;
        private Button button58;
        private Button button52;
        private Button button49;
        private Label label25;
        private Label label29;
        private Label label27;
        private Label label26;
        private Label label28;
        private Label label11;
        private Button button2;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label37;
        private Button button50;
        private Button button51;
        private CheckBox checkBox10;
        private Label label30;
        private Label label39;
        private Label label40;
        private CheckBox checkBox9;
        private Button button36;
        private Button button55;
        private TabPage tabPage3;
        private Label label38;
        private Label label23;
        private Label label18;
        private TextBox textBox14;
        private TextBox textBox13;
        private Label label14;
        private TextBox textBox12;
        private Label label42;
        private Button button42;
        private Button button44;
        private Label label41;
        private Label label45;
        private Label label43;
        private Button button45;
        private Button button46;
        private Label label46;
        private Button button47;
        private Label label50;
        private Button button48;
        private RadioButton radioButton4;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private Panel panel1;
        private ToolStripButton toolStripButton1;
        private Button button54;
        private TabPage tabPage4;
        private CheckBox checkBox1;
        private CheckBox checkBox11;
        private CheckBox checkBox7;
        private Button button59;
        private Label label47;
        private OpenFileDialog openFileDialog1;
        private Button button60;
        private Label label51;
        private Label label52;
        private CheckBox checkBox12;
        private CheckBox checkBox4;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripSeparator toolStripSeparator1;
        private RadioButton radioButton10;
        private RadioButton radioButton9;
        private RadioButton radioButton8;
        private RadioButton radioButton12;
        private Label label17;
        private RadioButton radioButton11;
        /// <summary>
        /// Replaced by the loaded database in Form1_Load; if loading throws, this empty instance
        /// stays in use.
        /// </summary>
        private CCircuitDB _circuitDB = new CCircuitDB();
        /// <summary>
        /// Relative path, so the file is looked up in the process's current directory.
        /// </summary>
        private string PFAD1 = "CircuitsDB.dat";
        /// <summary>
        /// Circuit currently selected in BSCircuits; its Devices and Wires lists are the ones
        /// edited and drawn.
        /// </summary>
        public CCircuit circ = null;
        private int dState = 0;
        /// <summary>
        /// Program start counter, read from the database, incremented and written back on every
        /// load.
        /// </summary>
        private int ct = 0;
        private Form2 frm2 = new Form2();
        private string Tp = "";
        /// <summary>
        /// Mouse edit state: 0 idle or hit-testing, 1 device tool chosen, 2 device following the
        /// mouse, 11 wire tool chosen, 12 wire being dragged, 21 frame being moved.
        /// </summary>
        private int Z = 0;
        /// <summary>
        /// Frame selection state; 2 while the right button is drawing a frame, set back to 0 when
        /// the frame is finished.
        /// </summary>
        private int Zm = 1;
        private int xoo = 0;
        private int yoo = 0;
        private int xk = 0;
        private int yk = 0;
        private int xk2 = 0;
        private int yk2 = 0;
        /// <summary>
        /// Mirror sign of new devices, toggled between 1 and -1 by the space key.
        /// </summary>
        private int SF = 1;
        /// <summary>
        /// Orientation letter of new devices (E, S, W or N), set by the arrow keys and kept for
        /// later placements.
        /// </summary>
        private string Dir = "E";
        private int Ix = 0;
        private int xz = 80;
        private int yz = 80;
        private int bm = 2;
        private double[,] mps = null;
        private int nm = 1000;
        private double[,] mps2 = null;
        private int D = 500;
        private int a1 = 12;
        private int a2 = 20;
        private int xm = 560;
        private int ym = 0;
        private int xf = 20;
        private int xs1 = 0;
        private int ys1 = 0;
        /// <summary>
        /// Sub-circuit copy that moves with the selection frame; drawCircInv changes its
        /// coordinates in place.
        /// </summary>
        private CCircuit cc = null;
        /// <summary>
        /// Record whether the last click hit a device or a wire; both are false after a click on
        /// empty space.
        /// </summary>
        private bool devFlg = false;
        private bool wirFlg = false;
        private int var = 0;
        private CCircuit ccc = null;
        private IContainer components = null;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Lets the form see key presses before the focused control, so Form1_KeyDown can
            // rotate and mirror a device while it is being placed.
            KeyPreview = true;
            label47.Text = PFAD1;
            pictureBox2.BackColor = Color.LightYellow;
            toolTip1.SetToolTip(textBox9, "Anfangsfrequenz des Wobbelbereichs");
            toolTip1.SetToolTip(textBox3, "Endfrequenz des Wobbelbereichs");
            toolTip1.SetToolTip(textBox1, "Geben Sie der Schaltung einen aussagekräftigen Namen!");
            // The hex text from GDI32.GVSN is parsed in base 16. This is outside the try block, so
            // text that is not hex would throw out of Form1_Load.
            Int64 ges = Convert.ToInt64(GDI32.GVSN(Application.StartupPath), 16);
            toolTip1.SetToolTip(textBox5, "Die Hauptfrequenzmarke sollte zwischen F1 und F2 liegen und ist als roter Punkt im Smith- und in den Frequenzdiagrammen zu sehen.");
            toolTip1.SetToolTip(textBox2, "Hier können Sie beliebig lange Erklärungen reinschreiben!");
            toolTip1.SetToolTip(textBox6, "Elektrischer Parameter. Achten Sie auf das Komma als Dezimaltrennzeichen!");
            toolTip1.SetToolTip(button24, "Übernahme der Parametereingabe (oder ENTER)");
            toolTip1.SetToolTip(button22, "Vorhergehender Parameter");
            toolTip1.SetToolTip(button23, "Nächster Parameter");
            toolTip1.SetToolTip(radioButton1, "Übertragungsdämpfung 0... 40dB");
            toolTip1.SetToolTip(radioButton5, "Übertragungsdämpfung 0... 4dB");
            toolTip1.SetToolTip(radioButton2, "SWV 1:1 ... 1:5");
            toolTip1.SetToolTip(radioButton3, "Rückflussdämpfung 0... 40dB");
            toolTip1.SetToolTip(checkBox2, "Smith-Chart in Impedanz-Ansicht");
            toolTip1.SetToolTip(checkBox3, "Smith-Chart in Admittanz-Ansicht");
            toolTip1.SetToolTip(button27, "Nächstes Bauelement im Designer markieren");
            toolTip1.SetToolTip(button25, "Markiertes Bauelement im Designer löschen (oder Entf-Taste)");
            toolTip1.SetToolTip(button26, "Nächste Verbindung im Designer markieren");
            toolTip1.SetToolTip(button28, "Markierte Verbindung im Designer löschen (oder Entf-Taste)");
            toolTip1.SetToolTip(button14, "Alles dauerhaft in Schaltungsbibliothek abspeichern");
            toolTip1.SetToolTip(button16, "Alle Änderungen rückgängig machen");
            toolTip1.SetToolTip(button18, "Programm beenden ohne speichern");
            toolTip1.SetToolTip(BNCircuits, "Schaltungs-Navigator");
            toolTip1.SetToolTip(button4, "Knotennummern anzeigen");
            toolTip1.SetToolTip(button11, "Verbindung ziehen");
            toolTip1.SetToolTip(button3, "Generatorwiderstand einfügen");
            toolTip1.SetToolTip(button12, "Lastwiderstand einfügen");
            toolTip1.SetToolTip(button6, "Ohm'schen Widerstand einfügen");
            toolTip1.SetToolTip(button7, "Kapazität einfügen");
            toolTip1.SetToolTip(button8, "Verlustbehaftete Induktivität einfügen");
            toolTip1.SetToolTip(button10, "Einfach angezapfte Induktivität einfügen");
            toolTip1.SetToolTip(button21, "Zweiwicklungsübertrager einfügen");
            toolTip1.SetToolTip(button30, "Dreiwicklungsübertrager einfügen");
            toolTip1.SetToolTip(button9, "Koaxkabel einfügen");
            toolTip1.SetToolTip(button20, "Bandkabel einfügen");
            toolTip1.SetToolTip(button31, "Transistor einfügen");
            toolTip1.SetToolTip(button32, "Zweifach angezapfte Induktivität einfügen");
            toolTip1.SetToolTip(button5, "Schaltungsanalyse starten");
            toolTip1.SetToolTip(button15, "Kopieren in Messwertspeicher");
            toolTip1.SetToolTip(checkBox5, "Anzeige der elektrischen Parameter an/aus");
            toolTip1.SetToolTip(button34, "Anzeige und  Messwertspeicher löschen");
            toolTip1.SetToolTip(checkBox6, "Beschriftung groß/klein");
            toolTip1.SetToolTip(button35, "Gespeicherte Messwerte einfügen");
            toolTip1.SetToolTip(label21, "mit rechter Maustaste umrahmte Teilschaltung");
            // ks is the decimal text of this sum. It is the value the stored key must produce in
            // sk for registered mode.
            ges = ges + GDI32.drv.TotalSize;
            string ks = ges.ToString();
            textBox13.Text = GDI32.cdg(ks, 3);
            // Every step that reads the database and the stored key is in one try block. Any
            // exception, such as a missing file, an empty circuit list or key text of the wrong
            // form, silently skips the remaining steps, so sk stays null and demo mode follows.
            try
            {
                _circuitDB = (CCircuitDB)CPersistenz.loadObject(PFAD1);
                checkBox11.Checked = _circuitDB.anz;
                // The checkbox picks one of two sets of highlight and fill colours that are shared
                // by the drawing classes.
                if (checkBox11.Checked)
                {
                    CDraw32._clrClick = Color.Red;
                    CDrawPlus.clrClick = Color.RoyalBlue;
                    CSmith.fillSWR2 = Color.Yellow;
                    CVP.afuBand = Color.Yellow;
                }
                else
                {
                    CDraw32._clrClick = Color.Pink;
                    CDrawPlus.clrClick = Color.LightBlue;
                    CSmith.fillSWR2 = Color.LightYellow;
                    CVP.afuBand = Color.LightYellow;
                }
                checkBox1.Checked = _circuitDB.hints;
                // Throws if the loaded database has no circuits, which skips the key parsing
                // below.
                circ = _circuitDB.Circuits[0];
                string r = _circuitDB.RK;
                textBox14.Text = r;
                // An empty RK is passed on unchanged, so the Substring below throws and the catch
                // leaves sk null.
                if (r != String.Empty) r = GDI32.cdg(r, -5);
                // The first character gives the length of a trailing name. Example: r = "31Fxyz"
                // gives ll = 3, then textBox12 = "xyz", r = "1F" and sk = "31".
                Int32 ll = Convert.ToInt32(r.Substring(0, 1));
                r = r.Remove(0, 1);
                textBox12.Text = r.Substring(r.Length - ll);
                r = r.Remove(r.Length - ll);
                sk = Convert.ToInt64(r, 16).ToString();
            }
            catch (Exception)
            {
            }
            // Runs even when loading failed, in which case the counter starts again from the empty
            // database's value.
            ct = _circuitDB.ctr;
            ct++;
            _circuitDB.ctr = ct;
            label15.Text = ct.ToString();
            BSCircuits.DataSource = _circuitDB.Circuits;
            // OnPropertyChanged writes each keystroke into the current circuit at once; textBox8,
            // textBox10 and label41 use the default mode instead.
            textBox1.DataBindings.Add("Text", BSCircuits, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox9.DataBindings.Add("Text", BSCircuits, "F1", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox3.DataBindings.Add("Text", BSCircuits, "F2", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox5.DataBindings.Add("Text", BSCircuits, "FM", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox2.DataBindings.Add("Text", BSCircuits, "Comment", true, DataSourceUpdateMode.OnPropertyChanged);
            textBox8.DataBindings.Add("Text", BSCircuits, "RE", true);
            textBox10.DataBindings.Add("Text", BSCircuits, "XE", true);
            label41.DataBindings.Add("Text", BSCircuits, "XA", true);
            // Both values are strings, and a null sk never equals ks, so a failed load keeps
            // textBox6 read-only.
            if (sk == ks) textBox6.ReadOnly = false;
            checkBox7.DataBindings.Add("Checked", BSCircuits, "ReadOnly", true, DataSourceUpdateMode.OnPropertyChanged);
            dataGridView1.DataSource = BSDevices;
            dataGridView2.DataSource = BSWires;
            dataGridView3.DataSource = BSParameters;
            // These indexes assume the grids have already generated at least three device columns
            // and four wire columns from the bound types; fewer columns would throw here.
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;
            dataGridView2.Columns[0].ReadOnly = true;
            dataGridView2.Columns[1].ReadOnly = true;
            dataGridView2.Columns[2].ReadOnly = true;
            dataGridView2.Columns[3].ReadOnly = true;
            // A match shows the name taken from the key in the title and unlocks parameter
            // editing; otherwise the key fields are overwritten with demo text.
            if (sk == ks)
            {
                Text = "DALNEREN-HamVNAS 1.3 registered for " + textBox12.Text;
                textBox6.ReadOnly = false;
                dataGridView3.Enabled = true;
            }
            else
            {
                textBox12.Text = "DEMO";
                textBox14.Text = "Ungültiger Schlüssel";
                textBox6.ReadOnly = true;
            }
            hidePrmInp();
            label50.DataBindings.Add("Text", BSCircuits, "KN", true);
            label50.Refresh();
            ActiveControl = label1;
        }

        private void BSCircuits_CurrentChanged(object sender, EventArgs e)
        {
            checkBox7.Enabled = true;
            dataGridView1.Refresh();
            circ = (CCircuit)BSCircuits.Current;
            if (BSDevices.Count > 0) BSDevices.MoveFirst();  // Mono behält die Position beim Listenwechsel
            if (BSWires.Count > 0) BSWires.MoveFirst();
            // Changing the DataSource raises BSDevices_CurrentChanged, which binds the parameter
            // grid to a device of the new circuit.
            BSDevices.DataSource = circ.Devices;
            BSWires.DataSource = circ.Wires;
            dState = 0;
            pictureBox3.Refresh();
            pictureBox4.Refresh();
            // With a non-empty device list Position is below Count, so this steps the current
            // device forward.
            if (BSDevices.Position < BSDevices.Count) BSDevices.MoveNext(); else BSDevices.MoveFirst();
            hidePrmInp();
            // Renumbers the devices of the newly selected circuit so the labels drawn by
            // drawCircuit match its list order.
            setAllIx();
            if (cc != null) button19.Enabled = true;
            refreshDrawing();
            // Clears the stored measurement set and disables the buttons that use it, because
            // stored values belong to the previous circuit.
            mps = null;
            button15.Enabled = false;
            xs1 = 0;
            ys1 = 0;
            xf = 20;
            button35.Enabled = false;
            label29.Text = "";
            label27.Text = "";
            label8.Text = "";
            label41.Text = "";
            label26.Text = "";
            label45.Text = "";
            checkBox8.Checked = false;
            checkBox10.Checked = false;
            if (circ.ReadOnly) button14.Enabled = false; else button14.Enabled = true;
            // The circuit at position 0 is always writable, saving is enabled and its ReadOnly
            // checkbox is disabled, so the first library entry cannot be locked.
            if (BSCircuits.Position == 0)
            {
                circ.ReadOnly = false;
                button14.Enabled = true;
                checkBox7.Enabled = false;
            }
        }

        private void BSDevices_CurrentChanged(object sender, EventArgs e)
        {
            // Null when the new circuit has no devices; nothing is then rebound or highlighted.
            CDevice dx = (CDevice)BSDevices.Current;
            refreshDrawing();
            if (dx != null)
            {
                if (BSParameters.Count > 0) BSParameters.MoveFirst();  // Mono behält die Position beim Listenwechsel
                BSParameters.DataSource = dx.Parameters;
                // Adding a second binding for the same property throws ArgumentException, so after
                // the first device these adds fail and are ignored. The existing bindings still
                // follow, because they point to BSParameters, whose DataSource was just replaced.
                try
                {
                    textBox6.DataBindings.Add("Text", BSParameters, "PValue", true, DataSourceUpdateMode.OnPropertyChanged);
                    label7.DataBindings.Add("Text", BSParameters, "PName", true);
                }
                catch
                { }
                textBox6.Visible = true;
                // Highlights the selected device over the freshly repainted drawing.
                CDraw32.drawDevice(dx.Typ, dx.X0, dx.Y0, dx.Dir, dx.SF, 16, pictureBox1);
            }

        }

        private void BSWires_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null when the circuit has no wires; the resulting exception is swallowed,
            // so no highlight is drawn.
            try
            {
                CWire wx = (CWire)BSWires.Current;
                refreshDrawing();
                CDraw32.drawLine(wx.X1, wx.Y1, wx.X2, wx.Y2, 1, 16, pictureBox1);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Hit test for a wire: true if (x0, y0) lies strictly inside a horizontal or vertical
        /// wire, or exactly on either end. Example: for the wire (40,80)-(120,80), the points
        /// (80,80) and (40,80) hit and (160,80) does not. A diagonal wire can be hit only at its
        /// ends. On a hit it also hides the parameter input.
        /// </summary>
        private bool checkWir(CWire wr, int x0, int y0)
        {
            bool xx = false;
            if (wr.Y1 == wr.Y2)
            {
                if (y0 == wr.Y1 & ((x0 > wr.X1 & x0 < wr.X2) || (x0 > wr.X2 & x0 < wr.X1))) xx = true;
                else xx = false;
            }
            // For a zero-length wire both tests apply and this one decides, so the endpoint check
            // below still catches it.
            if (wr.X1 == wr.X2)
            {
                if (x0 == wr.X1 & ((y0 > wr.Y1 & y0 < wr.Y2) || (y0 > wr.Y2 & y0 < wr.Y1))) xx = true;
                else xx = false;
            }
            if (xx == false)
            {
                if (x0 == wr.X1 & y0 == wr.Y1 | x0 == wr.X2 & y0 == wr.Y2) xx = true;
            }
            if (xx)
            {
                hidePrmInp();
            }
            return xx;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            bool fx = false;
            // Paints the circuit directly on the control first, so the previews and highlights
            // drawn below appear on a clean image.
            Graphics g = pictureBox1.CreateGraphics();
            drawCircuit(g);
            g.Dispose();
            // Snapping is needed because device anchors and wire ends are stored on the grid, and
            // the hit tests below compare them for exact equality.
            x0 = round(e.X);
            y0 = round(e.Y);
            // Z is raised to 2 or 12 here before the Z == 0 block, so hit-testing runs only when
            // no tool is active.
            if (Z == 1)
            {
                CDraw32.drawDevice(Tp, x0, y0, Dir, SF, 11, pictureBox1);
                Z = 2;
            }
            if (Z == 11)
            {
                // Starts the preview as a zero-length line and records it as the previous end
                // point for the first MouseMove.
                CDraw32.drawLine(x0, y0, x0, y0, 1, 12, pictureBox1);
                xalt = x0;
                yalt = y0;
                Z = 12;
            }
            if (Z == 0)
            {
                int i;
                // A device is hit only when the snapped click equals its anchor exactly; if
                // several devices share that anchor, the last one in the list stays selected.
                for (i = 0; i < circ.Devices.Count; i++)
                {
                    CDevice dx = circ.Devices[i];
                    if (x0 == dx.X0 & y0 == dx.Y0)
                    {
                        CDraw32.drawDevice(dx.Typ, x0, y0, dx.Dir, dx.SF, 16, pictureBox1);
                        BSDevices.MoveFirst();
                        BSDevices.Position = i;
                        BSParameters.MoveFirst();
                        BSParameters.ResetCurrentItem();
                        fx = true;
                        label20.Text = getLabel(circ.Devices[i].Typ, circ.Devices[i].Index);
                        pictureBox1.Focus();
                        devFlg = true;
                        wirFlg = false;
                        textBox6.Visible = true;
                    }
                }
                i = 0;
                // Each wire that is hit becomes the selection in turn. A wire hit after a device
                // hit switches the flags to the wire, and grid row errors are swallowed per wire.
                while (i < circ.Wires.Count)
                {
                    try
                    {
                        CWire wx = circ.Wires[i];
                        if (checkWir(wx, x0, y0))
                        {
                            refreshDrawing();
                            CDraw32.drawLine(wx.X1, wx.Y1, wx.X2, wx.Y2, 1, 16, pictureBox1);
                            BSWires.Position = i;
                            dataGridView2.Rows[i].Selected = true;
                            dataGridView2.FirstDisplayedScrollingRowIndex = i;
                            dataGridView2.Focus();
                            fx = true;
                            pictureBox1.Focus();
                            devFlg = false;
                            wirFlg = true;
                        }
                    }
                    catch
                    { }
                    i++;
                }
                if (!fx)
                {
                    refreshDrawing();
                    hidePrmInp();
                    devFlg = false; wirFlg = false;
                }
                // Uses the raw mouse position, not the snapped one. A left or right click inside
                // an existing frame starts moving it (Z = 21); a click outside clears the frame.
                if (IsIn(e.X, e.Y))
                {
                    CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                    dmx = e.X - xm1;
                    dmy = e.Y - ym1;
                    xstart = xm1;
                    ystart = ym1;
                    Z = 21;

                }
                else
                {
                    Z = 0;
                    xm1 = 0;
                    ym1 = 0;
                    xm2 = 0;
                    ym2 = 0;
                }
            }
            // Reached with Z == 0 only after a click outside any frame, so a right click inside a
            // frame moves it instead of starting a new one.
            if (e.Button == MouseButtons.Right & Z == 0)
            {
                xm1 = e.X;
                ym1 = e.Y;
                xm2 = xm1;
                ym2 = ym1;
                CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                Zm = 2;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            int va = round(e.X);
            int vb = round(e.Y);
            // Shows the snapped position both in grid units and in pixels.
            label12.Text = "X = " + (va / CNodes.dxy) + "  Y = " + (vb / CNodes.dxy);
            label16.Text = "X = " + va + "  Y = " + vb;
            if (Z == 2)
            {
                // Redraws the preview at its previous position before drawing it at the new
                // snapped position.
                CDraw32.drawDevice(Tp, x0, y0, Dir, SF, 11, pictureBox1);
                x0 = va;
                y0 = vb;
                CDraw32.drawDevice(Tp, x0, y0, Dir, SF, 11, pictureBox1);
            }
            if (Z == 12)
            {
                CDraw32.drawLine(x0, y0, xalt, yalt, 1, 11, pictureBox1);
                x2 = va;
                y2 = vb;
                CDraw32.drawLine(x0, y0, x2, y2, 1, 11, pictureBox1);
                xalt = x2;
                yalt = y2;
            }
            if (Zm == 2)
            {
                // The frame grows only while the right button is held; b and h become negative
                // when dragging up or left.
                if (e.Button == MouseButtons.Right)
                {
                    CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                    xm2 = e.X;
                    ym2 = e.Y;
                    CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                    b = xm2 - xm1;
                    h = ym2 - ym1;
                }
            }
            if (Z == 21)
            {
                CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                xoo = xm1;
                yoo = ym1;
                // The new top-left corner is the mouse position minus the grab offset, and b and h
                // keep the frame size. xoo/yoo keep the old corner so drawCircInv can shift the
                // copy by the same step.
                xm1 = e.X - dmx;
                ym1 = e.Y - dmy;
                xm2 = xm1 + b;
                ym2 = ym1 + h;
                CDraw32.drawFrame(xm1, ym1, xm2, ym2, pictureBox1);
                drawCircInv();
            }
        }

        /// <summary>
        /// Moves every device and wire of cc by the step the frame just made, drawing each at its
        /// old and then its new position. Example: xm1 going from 100 to 107 adds 7 to every X
        /// coordinate. The step is in raw pixels, so the copy can leave the grid. If cc is null the
        /// exception is swallowed and only the frame moves.
        /// </summary>
        private void drawCircInv()
        {
            try
            {
                foreach (CDevice dv in cc.Devices)
                {
                    CDraw32.drawDevice(dv.Typ, dv.X0, dv.Y0, dv.Dir, dv.SF, 11, pictureBox1);
                    xk = dv.X0 + xm1 - xoo;
                    yk = dv.Y0 + ym1 - yoo;
                    dv.X0 = xk;
                    dv.Y0 = yk;
                    CDraw32.drawDevice(dv.Typ, dv.X0, dv.Y0, dv.Dir, dv.SF, 11, pictureBox1);
                }
                foreach (CWire wr in cc.Wires)
                {
                    CDraw32.drawLine(wr.X1, wr.Y1, wr.X2, wr.Y2, 1, 11, pictureBox1);
                    xk = wr.X1 + xm1 - xoo;
                    yk = wr.Y1 + ym1 - yoo;
                    xk2 = wr.X2 + xm1 - xoo;
                    yk2 = wr.Y2 + ym1 - yoo;
                    wr.X1 = xk;
                    wr.Y1 = yk;
                    wr.X2 = xk2;
                    wr.Y2 = yk2;
                    CDraw32.drawLine(wr.X1, wr.Y1, wr.X2, wr.Y2, 1, 11, pictureBox1);
                }
            }
            catch
            { }
        }

        // rastet v auf das Gitter CNodes.dxy ein
        private int round(int v)
        {
            // Rounds half up to the nearest grid multiple; Floor keeps this consistent for
            // negative values. Example with CNodes.dxy = 20: 29 gives floor(1.95) = 1, so 20; 30
            // gives 40; -15 gives floor(-0.25) = -1, so -20.
            return (int)Math.Floor((v + CNodes.dxy / 2.0) / CNodes.dxy) * CNodes.dxy;
        }

        // liegt (x, y) im Rahmen xm1,ym1 - xm2,ym2?
        private bool IsIn(int x, int y)
        {
            // Strict comparisons: points on the frame edge count as outside, and the all-zero
            // frame left after clearing contains nothing.
            return x > Math.Min(xm1, xm2) & x < Math.Max(xm1, xm2) & y > Math.Min(ym1, ym2) & y < Math.Max(ym1, ym2);
        }

        private void refreshDrawing()
        {
            pictureBox1.Refresh();
        }

        // zeichnet die aktuelle Schaltung
        private void drawCircuit(Graphics g)
        {
            // Wires are drawn before devices, so device symbols lie on top of the wires.
            g.Clear(Color.White);
            CDrawPlus.drawRaster(g, checkBox9.Checked);
            foreach (CWire w in circ.Wires) CDrawPlus.drawWire(w.X1, w.Y1, w.X2, w.Y2, 1, 1, g);
            foreach (CDevice d in circ.Devices)
            {
                double v = 0;
                // Devices without parameters are drawn with value 0; a cable needs at least two
                // parameters, or the index 1 read throws.
                if (d.Parameters.Count > 0) v = d.Parameters[d.Typ == "KK" | d.Typ == "BK" ? 1 : 0].PValue;  // Kabel: Länge l(m)
                CDrawPlus.drawDevice(d.Typ, d.X0, d.Y0, d.Dir, d.SF, 1, g, d.Index, v, bm);
            }
        }

        // nummeriert die Bauelemente je Art in Listenreihenfolge
        private void setAllIx()
        {
            // Related types share one counter. Example: R, C, R, La, L, U3 are numbered 1, 1, 2,
            // 1, 2, 1. Types without a case, such as RG and RL, get 0. This must run again after
            // devices are added, removed or reordered.
            int r = 0, c = 0, l = 0, u = 0, k = 0;
            foreach (CDevice d in circ.Devices)
            {
                switch (d.Typ)
                {
                    case "R": d.Index = ++r; break;
                    case "C": d.Index = ++c; break;
                    case "L": case "La": case "Laa": d.Index = ++l; break;
                    case "U2": case "U3": d.Index = ++u; break;
                    case "KK": case "BK": d.Index = ++k; break;
                    default: d.Index = 0; break;
                }
            }
        }

        // beendet die Markierung der Werkzeugschaltflächen
        private void hidePB()
        {
            // Resets the twelve placement tool buttons; setTool then highlights the chosen one.
            foreach (Button bt in new Button[] { button3, button12, button6, button7, button8, button10, button32, button21, button30, button9, button20, button11 })
                bt.BackColor = SystemColors.Control;
        }

        // Werkzeug wählen: Bauelementtyp tp oder Verbindung (z = 11)
        private void setTool(object sender, string tp, int z)
        {
            // sender must be a Button, since the cast below throws for any other control.
            hidePB();
            Tp = tp;
            Z = z;
            pictureBox1.Focus();
            ((Button)sender).BackColor = Color.LightSkyBlue;
        }

        private void button3_Click(object sender, EventArgs e) { setTool(sender, "RG", 1); }
        private void button12_Click(object sender, EventArgs e) { setTool(sender, "RL", 1); }
        private void button6_Click(object sender, EventArgs e) { setTool(sender, "R", 1); }
        private void button7_Click(object sender, EventArgs e) { setTool(sender, "C", 1); }
        private void button8_Click(object sender, EventArgs e) { setTool(sender, "L", 1); }
        private void button10_Click(object sender, EventArgs e) { setTool(sender, "La", 1); }
        private void button32_Click(object sender, EventArgs e) { setTool(sender, "Laa", 1); }
        private void button21_Click(object sender, EventArgs e) { setTool(sender, "U2", 1); }
        private void button30_Click(object sender, EventArgs e) { setTool(sender, "U3", 1); }
        private void button9_Click(object sender, EventArgs e) { setTool(sender, "KK", 1); }
        private void button20_Click(object sender, EventArgs e) { setTool(sender, "BK", 1); }
        /// <summary>
        /// The wire tool has no device type and starts at state 11 instead of 1.
        /// </summary>
        private void button11_Click(object sender, EventArgs e) { setTool(sender, "", 11); }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only one device is placed per tool click: Z goes back to 0 and the tool highlight is
            // removed.
            if (Z == 2)  // Bauelement absetzen
            {
                CDevice dv = new CDevice();
                dv.Typ = Tp; dv.X0 = x0; dv.Y0 = y0; dv.Dir = Dir; dv.SF = SF;
                // Adding through BSDevices appends the device to circ.Devices and keeps the grid's
                // current position in step; devParameters runs on the device before it is added.
                BSDevices.Add(devParameters(dv));
                setAllIx();
                Z = 0; hidePB(); refreshDrawing();
            }
            if (Z == 12)  // Verbindung absetzen
            {
                x2 = round(e.X); y2 = round(e.Y);
                // The release point is snapped, and a zero-length click does not create a wire;
                // diagonal wires are accepted.
                if (x0 != x2 | y0 != y2)
                {
                    CWire w = new CWire();
                    w.X1 = x0; w.Y1 = y0; w.X2 = x2; w.Y2 = y2;
                    BSWires.Add(w);
                }
                Z = 0; hidePB(); refreshDrawing();
            }
            if (e.Button == MouseButtons.Right & Zm == 2)  // Teilschaltung umrahmt
            {
                // Finishing a frame resets the move remainder, builds the sub-circuit copy in
                // copyCircuit and enables button33.
                Zm = 0; DX = 0; DY = 0;
                copyCircuit();
                button33.Enabled = true;
            }
            if (Z == 21)  // Rahmen verschoben: Kopie aufs Gitter
            {
                Z = 0;
                // Off-grid remainder of the frame move. Example with CNodes.dxy = 20: a move of 47
                // gives 47 - 40 = 7, and a move of 53 gives 53 - 60 = -7.
                DX = (xm1 - xstart) - round(xm1 - xstart);
                DY = (ym1 - ystart) - round(ym1 - ystart);
            }
        }

        // Pfeiltasten drehen, Leertaste spiegelt das Bauelement beim Absetzen
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only works while a device tool is active; the new Dir and SF are used by the next
            // preview and by the placed device.
            if (Z == 1 | Z == 2)
            {
                switch (e.KeyCode)
                {
                    case Keys.Right: Dir = "E"; break;
                    case Keys.Down: Dir = "S"; break;
                    case Keys.Left: Dir = "W"; break;
                    case Keys.Up: Dir = "N"; break;
                    case Keys.Space: SF = -SF; break;
                }
            }
        }
    }

}
