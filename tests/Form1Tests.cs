/*
 * Drives the main window Form1 from code: get reads private fields by reflection, call invokes
 * private event handlers with the form as sender, and press, click, wire and navigate build user
 * actions on top of them. Each test sets a fresh random temp directory as current directory before
 * constructing the form, so relative files the form saves start out absent there. Tests act in the
 * order a user would: press a device button, click to place, drag wires with button11, then read
 * labels, binding sources or frm.circ. Dispose disposes only the form; the temp directory stays.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // Hauptfenster: Start, Speichern, Zeichnen und Analyse über die Ereignisbehandlung des Programms
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Reassigned in StartsAsDemoAndCountsStartsInTheSavedLibrary, so Dispose disposes
        /// whichever instance is current at the end.
        /// </summary>
        private Form1 frm;

        public Form1Tests()
        {
            // The directory must be set before new Form1(): on a fresh directory label15 shows
            // "1", and a second form built in the same directory after a save shows "2".
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            frm = new Form1();
            frm.Show();
        }

        public void Dispose()
        {
            frm.Dispose();
        }

        private T get<T>(string name)
        {
            // GetField returns null for a missing or public field, so GetValue then throws
            // NullReferenceException; a field of another type fails the cast with
            // InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        private void call(string name, EventArgs e)
        {
            // The sender is the form itself, not a control; an exception thrown by the handler
            // arrives wrapped in TargetInvocationException.
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, e });
        }

        // Schaltfläche wie per Mausklick auslösen
        private void press(string button)
        {
            // Finds the handler by the name convention button + "_Click" and passes the Button
            // field as sender, so a handler that inspects sender sees the real control.
            typeof(Form1).GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { get<Button>(button), EventArgs.Empty });
        }

        // Klick mit der linken Maustaste auf die Zeichenfläche
        private void click(int x, int y)
        {
            // One event object serves down, move and up at the same point, so no drag occurs;
            // after a device button the first click places the device and a second click on it
            // marks it.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            call("pictureBox1_MouseDown", e);
            call("pictureBox1_MouseMove", e);
            call("pictureBox1_MouseUp", e);
        }

        // Schaltfläche des Seiten-Navigators
        private void navigate(string item)
        {
            // PerformClick raises the ToolStripButton's own Click, so the navigator's add or move
            // logic runs without reflection.
            get<ToolStripButton>(item).PerformClick();
        }

        private void wire(int xa, int ya, int xb, int yb)
        {
            // Selects wire drawing, then drags: down at (xa, ya), move and up at (xb, yb), so each
            // call adds one wire.
            press("button11");
            call("pictureBox1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, xa, ya, 0));
            call("pictureBox1_MouseMove", new MouseEventArgs(MouseButtons.Left, 1, xb, yb, 0));
            call("pictureBox1_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, xb, yb, 0));
        }

        [Fact]
        public void StartsAsDemoAndCountsStartsInTheSavedLibrary()
        {
            // On the first start the form is in DEMO state, with textBox6 read-only, dataGridView3
            // disabled and the start count at 1.
            Assert.Equal("DEMO", get<TextBox>("textBox12").Text);
            Assert.True(get<TextBox>("textBox6").ReadOnly);
            Assert.False(get<DataGridView>("dataGridView3").Enabled);
            Assert.Equal("1", get<Label>("label15").Text);
            get<TextBox>("textBox1").Text = "Testseite";
            // button14 saves; the second form, built in the same directory, reads the saved start
            // count and page name.
            press("button14");
            frm.Dispose();
            frm = new Form1();
            frm.Show();
            Assert.Equal("2", get<Label>("label15").Text);
            Assert.Equal("Testseite", frm.circ.Name);
            Assert.Equal("DEMO", get<TextBox>("textBox12").Text);
        }

        [Fact]
        public void LibraryWithPagesDevicesAndWiresComesBackWhole()
        {
            CCircuitDB db = new CCircuitDB();
            CCircuit c = new CCircuit();
            CDevice d = new CDevice();
            d.Typ = "KK"; d.X0 = 540; d.Y0 = 80; d.Dir = "S"; d.SF = -1;
            d.Parameters.Add(new CParameter { PName = "Zw(Ohm)", PValue = 75, Comment = "RG-59" });
            c.Devices.Add(d);
            c.Wires.Add(new CWire { X1 = 60, Y1 = 80, X2 = 480, Y2 = 80 });
            db.Circuits.Add(c);
            db.RK = "abc"; db.ctr = 7;
            CPersistenz.saveObject(db, "t.dat");
            CCircuitDB db2 = (CCircuitDB)CPersistenz.loadObject("t.dat");
            // A new CCircuitDB already holds one page, so after one Add the count is 2 and the
            // added page sits at index 1.
            Assert.Equal(2, db2.Circuits.Count);
            CDevice d2 = db2.Circuits[1].Devices[0];
            Assert.Equal("S", d2.Dir);
            Assert.Equal(-1, d2.SF);
            Assert.Equal(75, d2.Parameters[0].PValue);
            Assert.Equal("RG-59", d2.Parameters[0].Comment);
            Assert.Equal(480, db2.Circuits[1].Wires[0].X2);
            Assert.Equal(7, db2.ctr);
        }

        [Fact]
        public void PlacedRotatedDeviceMeetsItsWires()
        {
            press("button3");      // RG
            click(40, 120);
            press("button6");      // R, nach unten gedreht
            // The Down key turns the next placed device to Dir "S", checked below.
            call("Form1_KeyDown", new KeyEventArgs(Keys.Down));
            // Clicked at x 101, but X0 reads 100, so placement adjusts the click point.
            click(101, 118);
            // These wires join RG's terminals at x 60 to the rotated R's ends at y 80 and 160.
            wire(60, 80, 100, 80);
            wire(60, 160, 100, 160);
            Assert.Equal(2, frm.circ.Devices.Count);
            Assert.Equal(2, frm.circ.Wires.Count);
            CDevice r = frm.circ.Devices[1];
            Assert.Equal("S", r.Dir);
            Assert.Equal(100, r.X0);
            Assert.Equal(1, r.Index);
            // CNodes works on a static circ; clearA runs before setNodes, which returns 2 nodes
            // here.
            CNodes.circ = frm.circ;
            CNodes.clearA();
            Assert.Equal(2, CNodes.setNodes());
            // Same J and K means R lies across RG's two nodes, and J differing from K shows the
            // nodes stay separate.
            Assert.Equal(frm.circ.Devices[0].J, r.J);
            Assert.Equal(frm.circ.Devices[0].K, r.K);
            Assert.NotEqual(r.J, r.K);
        }

        [Fact]
        public void DeleteAfterClickingOnNothingKeepsTheDevice()
        {
            press("button6");
            click(100, 80);
            click(100, 80);        // R markiert
            Assert.Equal("R1", get<Label>("label20").Text);
            // An empty-spot click before Delete must leave the one device in place.
            click(300, 300);       // Klick ins Leere
            call("pictureBox1_PreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Delete));
            Assert.Single(frm.circ.Devices);
        }

        [Fact]
        public void SweepShowsInputImpedanceAndSwrAtFM()
        {
            press("button3");      // RG 50 Ohm
            click(40, 120);
            press("button6");      // R in Reihe
            click(100, 80);
            // Sets R's first parameter directly so that R in series with the 50 Ohm load gives 50
            // + 50 = 100 Ohm.
            frm.circ.Devices[1].Parameters[0].PValue = 50;
            press("button12");     // RL 50 Ohm
            click(140, 120);
            wire(60, 160, 140, 160);
            press("button5");
            string s = get<Label>("label45").Text;
            // From a 50 Ohm RG, ZE = 100 + j0 gives SWV = 100 / 50 = 2.
            Assert.Contains("ZE = 100 + j0", s);
            Assert.Contains("SWV = 2", s);
            Assert.True(get<Button>("button15").Enabled);
        }

        [Fact]
        public void PageAndDeviceChangesKeepTheListPositionsValid()
        {
            press("button3");      // Seite 1: RG
            click(40, 120);
            navigate("bindingNavigatorAddNewItem");
            press("button3");      // Seite 2: RG, L, C
            click(40, 120);
            press("button8");
            click(100, 80);
            press("button7");
            click(200, 80);
            click(200, 80);        // C markiert
            // Page 1 shows only its RG, and moving next brings back all three devices of page 2.
            navigate("bindingNavigatorMovePreviousItem");
            Assert.Single(frm.circ.Devices);
            navigate("bindingNavigatorMoveNextItem");
            Assert.Equal(3, frm.circ.Devices.Count);
            click(100, 80);        // L, zweiter Parameter QL
            press("button23");
            // After marking L, button23 moves the parameter list to position 1, the second
            // parameter.
            Assert.Equal(1, get<BindingSource>("BSParameters").Position);
            click(200, 80);        // C hat nur einen Parameter
            Assert.Equal("C1", get<Label>("label20").Text);
            // Marking C, which has one parameter, brings BSParameters back to position 0, a valid
            // index.
            Assert.Equal(0, get<BindingSource>("BSParameters").Position);
        }

        [Fact]
        public void TypedPageDataStaysWithItsPageAndTheWindowCloses()
        {
            navigate("bindingNavigatorAddNewItem");
            get<TextBox>("textBox1").Text = "Dipol";
            get<CheckBox>("checkBox7").Checked = true;
            // Holds the page object so it can be checked after navigating away; the typed name and
            // checkbox must already be stored in it.
            CCircuit page = frm.circ;
            navigate("bindingNavigatorMoveFirstItem");
            Assert.Equal("Dipol", page.Name);
            Assert.True(page.ReadOnly);
            press("button3");
            click(40, 120);
            click(40, 120);        // RG markiert, dann nichts
            click(300, 300);
            // button18 ends the program, and the form is disposed even with a device marked just
            // before.
            press("button18");     // Beenden
            Assert.True(frm.IsDisposed);
        }
    }
}
