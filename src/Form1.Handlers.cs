/*
 * Event handlers and helpers of the main circuit form. They give each new device its default
 * parameters, step through, delete, copy and paste devices and wires through the BSDevices and
 * BSWires binding sources, and load, save, add and remove circuit pages in the circuit database.
 * They also drive the coupler synthesis steps and run a frequency sweep. The sweep's Y-parameters
 * are stored in mps and drawn as Smith, frequency and R/X diagrams. State shared between handlers
 * (circ, cc, ccc, mps, mps2, gg1/gl1, dState, zr/zn, devFlg/wirFlg, DX/DY) fixes the call order: a
 * region is copied before it is pasted, an analysis runs before its curves are drawn, and a sweep
 * is stored before it can be shown for comparison.
 */
using System;
using System.IO;
using System.Drawing; 
using System.Drawing.Imaging; 
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
     public partial class Form1 : Form
     {
        

        /// <summary>
        /// Appends default parameters to dvv.Parameters according to Typ and returns the same
        /// instance, changed in place. The order of the switch blocks fixes the order of the
        /// entries: main value, then Pmax, QL or length, then v or k, then turn ratios, then
        /// attenuation, and w1/w3 last. For example "KK" ends with four entries: Zw=50, l=0, v=0.66
        /// and a=2.0 with comment F=10MHz, and "U3" ends with five: L1, QL, k, w1/w2 and w1/w3.
        /// </summary>
        private CDevice devParameters(CDevice dvv)
        {
            CParameter p = new CParameter();
            
            // pname starts empty, so a Typ not named in the switch still gets one parameter, with
            // an empty name.
            string  pname = "";
            string typ = dvv.Typ;
            switch (typ)
            {
                case "RG": pname = "RG(Ohm)"; break;
                case "RL": pname = "RL(Ohm)"; break;
                case "R": pname = "R(Ohm)"; break;
                case "C": pname = "C(pF)"; break;
                case "L": pname = "L(µH)"; break;
                case "La": pname = "L(µH)"; break;
                case "Laa": pname = "L(µH)"; break;
                case "U2": pname = "L1(µH)"; break;
                case "U3": pname = "L1(µH)"; break;
                case "KK": pname = "Zw(Ohm)"; break;
                case "BK": pname = "Zw(Ohm)"; break;
                
                
            };
            p.PName = pname;
            // Only R, RG, RL, KK and BK get a preset main value; C and the inductor and
            // transformer types keep whatever value a new CParameter starts with.
            if(typ =="R") p.PValue = 0.001f;
            if(typ =="RG"|typ =="RL") p.PValue = 50;
            if(typ =="KK") p.PValue = 50;
            if (typ == "BK") p.PValue = 450;
            dvv.Parameters.Add(p);

            // Second slot: the generator RG gets Pmax, noted as maximum amplifier power; inductor
            // and transformer types get a quality factor QL of 1000; both cable types get a length
            // l(m) of 0.
            switch (typ) // QL einfügen
            {
                case "RG":
                    p = new CParameter();                    
                    p.PName = "Pmax(Watt)";
                    p.PValue = 0;
                    p.Comment = "max.PA-Leistung";                   
                    dvv.Parameters.Add(p);
                    break;
                //------------------------------
                case "L":
                    p = new CParameter();
                    p.PName = "QL";
                    p.PValue = 1000;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "La":
                    p = new CParameter();
                    p.PName = "QL";
                    p.PValue = 1000;
                    dvv.Parameters.Add(p);
                    break;

                //-------------------------------------
                case "Laa":
                    p = new CParameter();
                    p.PName = "QL";
                    p.PValue = 1000;
                    dvv.Parameters.Add(p);
                    break;

                //-------------------------------------
                case "U2":
                    p = new CParameter();
                    p.PName = "QL";
                    p.PValue = 1000;
                    dvv.Parameters.Add(p);
                    break;

                //-------------------------------------
                case "U3":
                    p = new CParameter();
                    p.PName = "QL";
                    p.PValue = 1000;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "KK":
                    p = new CParameter();
                    p.PName = "l(m)";
                    p.PValue = 0;                    
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "BK":
                    p = new CParameter();
                    p.PName = "l(m)";
                    p.PValue = 0;
                    dvv.Parameters.Add(p);
                    break;


            }
            // Third slot: cables get a velocity factor v (0.66 for KK, 0.85 for BK); La, Laa, U2
            // and U3 get a coupling factor k of 1.
            switch (typ)// v einfügen
            {
                case "KK":
                    p = new CParameter();
                    p.PName = "v";
                    p.PValue = 0.66f;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "BK":
                    p = new CParameter();
                    p.PName = "v";
                    p.PValue = 0.85f;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "La":
                    p = new CParameter();
                    p.PName = "k";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "Laa":
                    p = new CParameter();
                    p.PName = "k";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "U2":
                    p = new CParameter();
                    p.PName = "k";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "U3":
                    p = new CParameter();
                    p.PName = "k";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;

            }
            // Turn-ratio slot: La gets one ratio and Laa two, both left unset; U2 and U3 get w1/w2
            // preset to 1.
            switch (typ)  // Windungszahlverhältnisse einfügen
            {
                case "La":
                    p = new CParameter();
                    p.PName = "w1/w";
                    dvv.Parameters.Add(p);
                    break;
                //------------------------------
                case "Laa":
                    p = new CParameter();
                    p.PName = "w1/w";
                    dvv.Parameters.Add(p);
                    p = new CParameter();
                    p.PName = "w2/w";
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "U2":
                    p = new CParameter();
                    p.PName = "w1/w2";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;
                //-------------------------------------
                case "U3":
                    p = new CParameter();
                    p.PName = "w1/w2";
                    p.PValue = 1;
                    dvv.Parameters.Add(p);
                    break;




            }
            // Cable attenuation in dB per 100 m, tagged with the frequency it refers to in
            // Comment: 2.0 for KK, 0.2 for BK.
            switch (typ) // abschwächung einfügen
            {
                case "KK":
                    p = new CParameter();
                    p.PName = "a(dB/100m)";
                    p.PValue = 2.0d;
                    p.Comment = "F=10MHz";
                    dvv.Parameters.Add(p);
                    break;
                //------------------------------
                case "BK":
                    p = new CParameter();
                    p.PName = "a(dB/100m)";
                    p.PValue = 0.2f;
                    p.Comment = "F=10MHz";
                    dvv.Parameters.Add(p);
                    break;

            };
            // U3 alone gets a second ratio, w1/w3, added after all other entries, so it is always
            // its last parameter.
            if(typ =="U3")
            {
                p = new CParameter();
                p.PName = "w1/w3";
                dvv.Parameters.Add(p);

            }



            return dvv;
        }

     
       

       
        
        //------------------------ Bauteileigenschaften-Dialog-----------------

        

        private void button23_Click(object sender, EventArgs e)
        {
            BSParameters.MoveNext();
        }

        private void button22_Click(object sender, EventArgs e)
        {
            BSParameters.MovePrevious();
        }


        /// <summary>
        /// Focus moves to button24 first, so a text box being edited loses focus and finishes
        /// validation before the parameter and device bindings refresh and the schematic is
        /// redrawn.
        /// </summary>
        private void saveParameters()
        {
            button24.Focus();
            BSParameters.ResetBindings(false);
            BSDevices.ResetBindings(false);
            refreshDrawing(); 
        }
        private void button24_Click(object sender, EventArgs e)
        {
              saveParameters();           
        }

        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return in textBox6 commits the value just as button24 does.
            if (e.KeyCode == Keys.Return) saveParameters();
        }

        /// <summary>
        /// Builds the on-screen name of a device: L, La and Laa give "L", U2 and U3 give "U", KK
        /// and BK give "K", and other types keep their Typ text. The index is appended to every
        /// type except RL and RG. Examples: getLabel("La", 3) gives "L3"; getLabel("RG", 1) gives
        /// "RG".
        /// </summary>
        private  string getLabel(string tp,int ix)
        {
            string lbl = "";
            if (tp != "RG" | tp != "RL" | tp != "R" | tp != "C") lbl = tp;
            if (tp == "L" | tp == "La" | tp == "Laa") lbl = "L";
            if (tp == "U2" | tp == "U3") lbl = "U";
            if (tp == "KK" | tp == "BK") lbl = "K";
            if (tp !="RL" & tp!="RG") return lbl + ix.ToString(); else return lbl;


        }

        /// <summary>
        /// Selects the next device, wrapping to the first after the last, and shows its label. The
        /// binding position is used directly as an index into circ.Devices.
        /// </summary>
        private void nächstesBE()
        {
            if (BSDevices.Count > 0)
            {
                label20.Text = "";
                textBox6.Visible = true;

                // Wrap example: with Count 3 and Position 2 the selection goes back to 0; with
                // Position 0 it moves to 1.
                if (BSDevices.Position < BSDevices.Count - 1) BSDevices.MoveNext(); else BSDevices.MoveFirst();
                int ix = BSDevices.Position;

                string t = circ.Devices[ix].Typ;
                int j = circ.Devices[ix].Index;

                label20.Text =getLabel(t,j);
                BSParameters.ResetCurrentItem();
                // Marks a device, not a wire, as selected, so a following Delete key in
                // pictureBox1_PreviewKeyDown removes this device. Focus goes to pictureBox1 so
                // that it receives the key.
                devFlg = true; wirFlg = false; pictureBox1.Focus();
            }
        }

        private void button27_Click(object sender, EventArgs e)
        {
            nächstesBE();
        }


       
        /// <summary>
        /// Hides the parameter input box and blanks its text and the two labels, so no stale device
        /// name or value stays visible after a deletion or a wire selection.
        /// </summary>
        private void hidePrmInp()
        {
            textBox6.Visible = false;
            textBox6.Text = "";
            label7.Text = "";
            label20.Text = "";
        }

       
        private void button25_Click(object sender, EventArgs e)
        {

            // The Count check keeps RemoveCurrent from being called on an empty device list.
            if (BSDevices.Count > 0)
            {
                BSDevices.RemoveCurrent();
                refreshDrawing();
                hidePrmInp();
            }


        }

        /// <summary>
        /// Cycles the wire selection with the same wrap-around as nächstesBE. It sets wirFlg
        /// instead of devFlg, so Delete then removes the wire, and it hides the device parameter
        /// input.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            if (BSWires.Count > 0)
            {
                if (BSWires.Position < BSWires.Count - 1) BSWires.MoveNext(); else BSWires.MoveFirst();
                devFlg = false; wirFlg = true; pictureBox1.Focus();
                hidePrmInp();
            }
        }

        /// <summary>
        /// Removes the currently selected wire and redraws; the parameter input is left as it is.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            if (BSWires.Count > 0)
            {
                BSWires.RemoveCurrent();
                refreshDrawing();
                

            }
        }

        /// <summary>
        /// Numbers the circuit nodes with CNodes and writes each node number at its grid point over
        /// the drawn schematic. Cells run from 1 to nX and 1 to nY; a zero cell is written as an
        /// empty string. The text sits 4 px left of and 14 px above the point ix*dxy, iy*dxy.
        /// Because the graphics come from CreateGraphics, the numbers stay only until the next
        /// repaint.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            CNodes.circ = circ;

            // The node array is cleared before setNodes, so numbers from an earlier circuit do not
            // remain.
            CNodes.clearA();
            int n = CNodes.setNodes();

            Graphics g = pictureBox1.CreateGraphics();
            drawCircuit(g);
            Font f = new Font("Arial", 8);
            SolidBrush b = new SolidBrush(Color.Green);
            for (int ix = 1; ix <= CNodes.nX; ix++)
            {

                for (int iy = 1; iy <= CNodes.nY; iy++)
                {

                    string s = CNodes.a[ix, iy].ToString();
                    if (s == "0") s = "";
                    g.DrawString(s, f, b, ix * CNodes.dxy - 4, iy * CNodes.dxy - 14);

                }

            }



            // Releases the Graphics, Font and Brush this handler created itself.
            g.Dispose(); f.Dispose(); b.Dispose();

        }

        private void button29_Click(object sender, EventArgs e)
        {
            // Sets Z back to 0, the state that pictureBox1_PreviewKeyDown checks for 1 or 2, and
            // hides the input elements.
            Z = 0; hidePB(); hidePrmInp();

        }


        /// <summary>
        /// Copies the marked region into a new cc. A device is taken when its reference point X0,Y0
        /// passes IsIn; parameter values and names are copied into new objects, but Comment and
        /// Index are not. The lists are walked from the end, so cc holds the items in reverse
        /// order; insertCircuit walks backwards again and restores the original order.
        /// </summary>
        private void copyCircuit()
        {
            cc = new CCircuit();

            int n = circ.Devices.Count - 1;
            for (int i = n; i >= 0; i--)
            {
                CDevice dbx = circ.Devices[i];

                if (IsIn(dbx.X0, dbx.Y0))
                {
                    CDevice dby = new CDevice();
                    dby.X0 = dbx.X0; dby.Y0 = dbx.Y0;
                    dby.Typ = dbx.Typ; dby.Dir = dbx.Dir; dby.SF = dbx.SF;
                    foreach (CParameter p1 in dbx.Parameters)
                    {
                        CParameter p2 = new CParameter();
                        p2.PValue = p1.PValue;
                        p2.PName = p1.PName;
                        dby.Parameters.Add(p2);

                    }

                    cc.Devices.Add(dby);
                }
                // Enables button17 and button19 and disables button33. These statements sit inside
                // the device loop, so they take effect only when circ has at least one device.
                button17.Enabled = true; button33.Enabled = false; button19.Enabled = true;
                pictureBox1.Focus();
            }
            

            // A wire is copied only when both of its endpoints lie in the region; a wire that
            // crosses the region border stays behind.
            n = circ.Wires.Count - 1;
            for (int i = n; i >= 0; i--)
            {
                CWire wbx = circ.Wires[i];

                if (IsIn(wbx.X1, wbx.Y1) & IsIn(wbx.X2, wbx.Y2))
                {
                    CWire wby = new CWire();
                    wby.X1 = wbx.X1; wby.Y1 = wbx.Y1; wby.X2 = wbx.X2; wby.Y2 = wbx.Y2;
                    cc.Wires.Add(wby);
                }
            }
        }



        /// <summary>
        /// Pastes cc into the current circuit, shifting each item by -DX,-DY. The shift changes the
        /// objects in cc themselves, and those same instances are added. Example: with DX = 100 a
        /// device at X0 = 300 lands at 200. An exception ends the paste quietly, keeping whatever
        /// was added before it.
        /// </summary>
        private void insertCircuit()
        {
            try
            {
                int n = cc.Devices.Count - 1;
                
                for (int i = n; i >= 0; i--)
                {
                    cc.Devices[i].X0 = cc.Devices[i].X0 - DX;
                    cc.Devices[i].Y0 = cc.Devices[i].Y0 - DY;
                    BSDevices.Add(cc.Devices[i]);
                }

                n = cc.Wires.Count - 1;
                for (int i = n; i >= 0; i--)
                {
                    cc.Wires[i].X1 = cc.Wires[i].X1 - DX;
                    cc.Wires[i].X2 = cc.Wires[i].X2 - DX;
                    cc.Wires[i].Y1 = cc.Wires[i].Y1 - DY;
                    cc.Wires[i].Y2 = cc.Wires[i].Y2 - DY;
                    BSWires.Add(cc.Wires[i]);
                }
                // setAllIx runs after all additions, so the pasted devices are included when it
                // runs, before the redraw.
                setAllIx();
                refreshDrawing();
            }
            catch { }
        }



            /// <summary>
            /// cc is set to null after the paste, so the same device and wire objects cannot be
            /// added a second time. The region end xm2,ym2 becomes the new start xm1,ym1.
            /// </summary>
            private void button19_Click(object sender, EventArgs e)
        {
            insertCircuit();
            button17.Enabled = false; button19.Enabled = false; cc = null; Z = 0;
            xm1 = xm2; ym1 = ym2;


        }
             

        /// <summary>
        /// Deletes every device whose reference point lies in the region and every wire with both
        /// endpoints inside. It walks backwards, so each removal only shifts entries that have
        /// already been visited. Afterwards it drops cc and clears both selection flags.
        /// </summary>
        private void delContent()
        {
            try
            {
                int n = circ.Devices.Count - 1;
                for (int i = n; i >= 0; i--)
                {
                    CDevice dbx = circ.Devices[i];

                    if (IsIn(dbx.X0, dbx.Y0)) BSDevices.Remove(dbx);
                    
                    

                }

                n = circ.Wires.Count - 1;
                for (int i = n; i >= 0; i--)
                {
                    CWire wbx = circ.Wires[i];

                    // Wires are removed by their index i in circ.Wires, which treats BSWires and
                    // circ.Wires as holding the same order.
                    if (IsIn(wbx.X1, wbx.Y1) & IsIn(wbx.X2, wbx.Y2)) BSWires.RemoveAt(i);
                    
                }
            }
            catch { }

            cc = null;
            devFlg = false;
            wirFlg = false;
        }


        /// <summary>
        /// Fixes the paste offset from the region start: DX = round(xm1) - 20, and DY likewise.
        /// Only after this is button19 (paste) enabled.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            button19.Enabled = true; button33.Enabled = false;
            DX = round(xm1) - 20; DY = round(ym1) - 20;
        }

        /// <summary>
        /// Deletes the marked region, redraws, and disables delete, paste and offset, so a new
        /// region has to be marked first.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {

            delContent();
            refreshDrawing();
            button19.Enabled = false;
            button17.Enabled = false;
            button33.Enabled = false;
            
        }



        /// <summary>
        /// In Z states 1 and 2, IsInputKey makes the picture box treat keys such as the arrows as
        /// input instead of focus navigation. Delete removes the selected device or wire; if
        /// neither flag is set, it removes the marked region instead. Errors are swallowed, so a
        /// Delete on an empty list does nothing visible.
        /// </summary>
        private void pictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Z == 1 | Z == 2) e.IsInputKey = true;
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    if (devFlg | wirFlg)
                    {
                        if (devFlg)
                        {
                            BSDevices.RemoveCurrent();
                            devFlg = false;
                            hidePrmInp();
                        }
                        if (wirFlg) { BSWires.RemoveCurrent(); wirFlg = false; }
                    }
                    else delContent();
                    refreshDrawing();

                }
            }
            catch { }

        }

       

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawCircuit(g);
        }



        /// <summary>
        /// After AddNew the navigator is moved to the last page. If a region copy is waiting in cc,
        /// the database is saved and button19 is enabled so the copy can be pasted onto the new
        /// page. The sweep in mps belongs to the old page, so it is dropped and button15 (store) is
        /// disabled.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            BSCircuits.MoveLast();  // Mono bleibt nach AddNew auf der alten Seite
            if (cc != null) { savePersistent(); button19.Enabled = true; mps=null; button15.Enabled = false; }
        }


        // lädt die Bibliothek pfad; misslingt es, bleiben die alte Bibliothek und ihr Pfad
        private bool loadFromFile(string pfad)
        {
            // The field and PFAD1 are assigned only when the cast and loading succeed; on an
            // exception the message is shown and the method returns false before anything else
            // changes.
            try
            {
                _circuitDB = (CCircuitDB)CPersistenz.loadObject(pfad);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            PFAD1 = pfad;
            BSCircuits.MoveFirst();  // Mono behält die Position beim Listenwechsel
            // Switching DataSource shows the loaded database's pages in all bound controls.
            BSCircuits.DataSource = _circuitDB.Circuits;
            return true;
        }

        

        /// <summary>
        /// Loads the database again from PFAD1, replacing the in-memory pages with the file
        /// contents. It re-enables full-circuit copy and disables paste, so any earlier full copy
        /// has to be made again.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            loadFromFile(PFAD1);
            button46.Enabled = true; button47.Enabled = false;

        }

        /// <summary>
        /// Page 0 can never be deleted, and a ReadOnly page is refused with a stop message. Any
        /// other page is removed only after a Yes answer, and the sweep result is then discarded
        /// because it belonged to that page.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            if (BSCircuits.Position != 0)
            {
                if (circ.ReadOnly) MessageBox.Show("Löschen nicht möglich!", "Geschütztes Referenzbeispiel",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                else if (MessageBox.Show("Soll die Seite gelöscht werden?", "Sicherheitsabfrage",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                     BSCircuits.RemoveCurrent();
                        mps = null; button15.Enabled = false;
                }

            }
            else MessageBox.Show("Die erste Seite kann nicht entfernt werden!");

        }

        /// <summary>
        /// Copies the form fields into the database and the current circuit: anz, hints and RK on
        /// _circuitDB; name, F1, F2, FM, comment, RE and XE on circ. It then writes _circuitDB to
        /// PFAD1. Any exception is shown as a message box and nothing is thrown further.
        /// </summary>
        private void savePersistent()
        {
            try
            {
                _circuitDB.anz = checkBox11.Checked;
                _circuitDB.hints = checkBox1.Checked;

                circ.Name = textBox1.Text;
                circ.F1 = textBox9.Text;
                circ.F2 = textBox3.Text;
                circ.FM = textBox5.Text;
                circ.Comment = textBox2.Text;
                _circuitDB.RK = textBox14.Text;
                circ.RE = textBox8.Text; circ.XE = textBox10.Text;

                CPersistenz.saveObject(_circuitDB, PFAD1);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
            savePersistent();
                        
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Tooltips are active exactly when checkBox1 is checked; the same checkbox is saved as
            // hints in savePersistent.
            if(checkBox1.Checked==false) toolTip1.Active=false; else toolTip1.Active=true;
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            // Chooses a CDrawPlus.fs of 10 or 8 and redraws the schematic with it.
            if (checkBox6.Checked) CDrawPlus.fs = 10; else CDrawPlus.fs = 8;
            refreshDrawing();

        }
     
        

        private void button18_Click(object sender, EventArgs e)
        {
          
            Close();
        }

        /// <summary>
        /// Resets the diagrams. Both sweeps are dropped, the stored G values are set to the current
        /// ones, and dState 0 makes drawSweep draw no curve. The loss bars shrink to width 0 and
        /// the loss texts are blanked; store, compare and reset are disabled until the next
        /// analysis.
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            mps = null; mps2 = null;
            gg2 = gg1; gl2 = gl1;           
            dState = 0; 
            pictureBox4.Refresh(); pictureBox3.Refresh(); pictureBox2.Refresh();
            button35.Enabled = false; button15.Enabled = false; button34.Enabled = false;

            label33.Width = 0; label34.Width = 0; label36.Width = 0;
            label8.Text = ""; label29.Text = ""; label27.Text = "";
            label33.Refresh(); label34.Refresh(); label36.Refresh();
            label8.Refresh(); label29.Refresh(); label27.Refresh(); 
        }

        private void button35_Click(object sender, EventArgs e)
        {
            // dState 2 makes drawSweep add the stored curve in blue. The Smith cross (xs1, ys1 = 0
            // hides it) and the frequency cursor (xf = 20) are reset, and CBP gets the current
            // run's GG and GL back.
            dState = 2; xs1 = 0; ys1 = 0; xf = 20;
            pictureBox4.Refresh(); pictureBox3.Refresh(); pictureBox2.Refresh();
            CBP.GG = gg1; CBP.GL = gl1; 
        }

        private void pictureBox4_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox4.Refresh();
        }

        private void button45_Click(object sender, EventArgs e)
        {
            // The button text doubles as the state: "Service" means the tab control is hidden, and
            // each click swaps both.
            if (button45.Text == "Service") { tabControl1.Visible = true;button45.Text="Smith Chart"; }
            else  { tabControl1.Visible = false; button45.Text = "Service"; }
        }

        /// <summary>
        /// Refreshes all four binding sources, puts button52 back to "START", restarts the
        /// synthesis step counter zr and selects the first coupler in frm2.
        /// </summary>
        private void resetBdg()
        {
            BSParameters.ResetBindings(false);
            BSDevices.ResetBindings(false);
            BSCircuits.ResetBindings(false);
            BSWires.ResetBindings(false);
            button52.Text = "START";
            zr = 0; frm2.BSKoppler.MoveFirst();
        }

        /// <summary>
        /// Calls CSynthese.initDrawingK on the current circuit, then resets bindings and the step
        /// counter.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CSynthese.initDrawingK(circ); 
            resetBdg();
        }

        

        private void button36_Click(object sender, EventArgs e)
        {
            // Same as button2 but with CSynthese.initDrawingB.
            CSynthese.initDrawingB(circ); resetBdg();
        }

        /// <summary>
        /// Runs one synthesis step for the coupler chosen in frm2 (kopplung.Nr). zr counts steps
        /// across clicks and zn remembers which coupler they belong to. The old circuit content is
        /// cleared before each step, and any exception is shown as a message.
        /// </summary>
        private void button52_Click(object sender, EventArgs e)
        {
          try
          {
            button49.Visible = false; 
            button52.Text = "START"; label45.Text = "";
            
            int n = frm2.kopplung.Nr;
            if (n != zn) { zr = 0; zn = n; }  // anderer Koppler: Schritte von vorn

            CSynthese.clearOldCirc(circ);

            // Coupler 1: calcBW runs only when zr is 0, then clicks 1 to 4 call setSSK1, setSSK2,
            // setPSK1 and setPSK2. Trace: after zr reaches 4, the next click raises it to 5, calls
            // nothing and sets zr to 0; the click after that runs calcBW again and moves to step
            // 1.
            if (n == 1) // SSB-Koppler 
            {
                if (zr==0) CBW.calcBW(circ); 
                    zr++; if (zr == 1) CBW.setSSK1(circ); else if(zr == 2) CBW.setSSK2(circ);
                else if (zr == 3) CBW.setPSK1(circ); else if(zr == 4) CBW.setPSK2(circ);
                if (zr > 4) zr = 0;
                label37.Text = zr.ToString("#.#");
                
            }
            else if (n == 2)  // Collins
            {             
                    // Coupler 2: zr runs from 1 to 20; the 21st click wraps it to 0 and calls
                    // initCollins with 0. The label shows the value initCollins returns.
                    zr++; if (zr > 20) zr = 0;
                double l = CCollins.initCollins(circ, zr);
                label37.Text = l.ToString("#.#");
            }
            else if (n == 3)  // MFJ
            {
                // Coupler 3: initMFJ runs on every click before calcMFJ gets the new step number.
                // The wrap is tested after the call, so step 12 is still computed before zr
                // returns to 0.
                CMFJ.initMFJ(circ); zr++;
                               
              string fak =  CMFJ.calcMFJ(circ, zr);
              if (zr > 11) zr = 0;

              label37.Text = fak;
            }
            else if (n == 4)  // Schwarzbeck
            {
                CSG.initSG(circ);   
                CSG.calibrateSG();
            }
            else if (n == 5)  // LOSS-DONS
            {
                // Coupler 5: the wrap test comes before the increment, so zr cycles 1, 2, 3. Step
                // 1 runs calcHG, step 2 runs calcLDG under a wait cursor, and step 3 only calls
                // initHG.
                if (zr > 2) zr = 0;
                zr++;
                CLDG.initHG(circ);
                if (zr == 1)
                {
                  
                    CLDG.calcHG();
                    label37.Text = "0";
                }
                if (zr == 2)
                {
                    Cursor = Cursors.WaitCursor;
                    CLDG.calcLDG();
                    label37.Text = "1"; Cursor = Cursors.Default;
                }

            }
            else if (n == 6)  // FA-Koppler
            {
                Cursor = Cursors.WaitCursor;
                CFAKoppler.initFA(circ);
                CFAKoppler.calibrateFA();
                Cursor = Cursors.Default;
            }
            else if (n == 7)  // Transformator_KK
            {
             CStub.initTransKK(circ);
            }
            else if (n == 8)  // Transformator_BK
            {
                CStub.initTransBK(circ);
            }



            // button49 is shown for coupler 3 on every step, and for coupler 5 only on step 1.
            button49.Visible = n == 3 | (n == 5 & zr == 1);
            circ.KN = frm2.kopplung.Name;
            frm2.BSKoppler.ResetBindings(false);
            BSDevices.ResetBindings(false);
            BSCircuits.ResetBindings(false);
            // Checking checkBox8 runs its CheckedChanged handler, which tests the layout, but only
            // if the box was not checked already.
            checkBox8.Checked = true;
          }
          catch (Exception ex)
          {
              MessageBox.Show(ex.Message);
          }
        }

        /// <summary>
        /// Accepts the circuit for synthesis only when three devices sit at fixed grid points: RG
        /// at 40,120, RL at 760,120, and either KK at 540,80 or BK at 540,100. Otherwise it shows a
        /// hint and unchecks the box. That change re-enters this handler, which then hides
        /// groupBox3.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
            {

                bool ok1 = false, ok2 = false, ok3 = false;
                for (int i = 0; i < circ.Devices.Count; i++)
                {
                    CDevice dv = circ.Devices[i];
                    if (dv.Typ == "RG" & dv.X0 == 40 & dv.Y0 == 120)  ok1 = true;
                    if (dv.Typ == "RL" & dv.X0 == 760 & dv.Y0 == 120) ok3 = true;
                    if (dv.Typ == "KK" & dv.X0 == 540 & dv.Y0 == 80)  ok2 = true;
                    if (dv.Typ == "BK" & dv.X0 == 540 & dv.Y0 == 100) ok2 = true;
                }
                if (ok1 & ok3 & ok2 )
                {
                    groupBox3.Visible = true; 
                    circ.KN = frm2.kopplung.Name;
                }
                else
                {
                    MessageBox.Show("Blenden Sie das Synthesegitter ein und überprüfen Sie, "+
                    "ob sich RG, RL und Antennenkabel an vorgeschriebener Position befinden!",
                    "Keine zulässige Synthese-Konfiguration!", MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                    checkBox8.Checked = false; 
                }
            }
            else
            {
                groupBox3.Visible = false;
            }
        }

        private void button56_Click(object sender, EventArgs e)
        {
            // setZE fills circ.XE, circ.RE and circ.XA, and the three controls show them
            // immediately.
            CSynthese.setZE(circ);
            textBox10.Text = circ.XE; textBox10.Refresh();
            textBox8.Text = circ.RE; textBox8.Refresh();
            label41.Text = circ.XA; label41.Refresh();
             
        }

        private void button57_Click(object sender, EventArgs e)
        {

            // The typed RE and XE go into circ before setESB, so the calculation uses the current
            // text. ResetBindings(true) also refreshes the bound list's metadata before the grid
            // and the schematic are redrawn.
            circ.RE = textBox8.Text; circ.XE = textBox10.Text;
            CSynthese.setESB(circ);
            label41.Text = circ.XA; label41.Refresh(); label26.Text = CSynthese.getSWR_Ant(); label26.Refresh();
            BSDevices.ResetBindings(true);
            dataGridView1.Refresh();
            refreshDrawing();


        }

        private void button58_Click(object sender, EventArgs e)
        {
           
            

                try
                {
                    // Clears the parameters, then all devices and wires of the current page, and
                    // refreshes every binding and the drawing. Errors are swallowed.
                    for (int i = 0; i < circ.Devices.Count - 1; i++) circ.Devices[i].Parameters.Clear();
                    circ.Devices.Clear();
                    circ.Wires.Clear();
                    BSParameters.ResetBindings(false);
                    BSDevices.ResetBindings(false);
                    BSCircuits.ResetBindings(false);
                    BSWires.ResetBindings(false);
                    refreshDrawing();

                }
                catch { }
           
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // After confirmation, inserts an empty circuit right after the current page and moves
            // to it, so every later page number goes up by one.
            if (MessageBox.Show("Durch das Einfügen einer neuen Seite verschieben sich "+
                "die Nummern aller nachfolgenden Seiten um Eins!",
                "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
            {

                int pos = BSCircuits.Position;
                CCircuit circ2 = new CCircuit();
                BSCircuits.Insert(pos+1,circ2);
                BSCircuits.MoveNext();
                refreshDrawing(); frm2.BSKoppler.MoveFirst();


            }
        }

    private void button49_Click(object sender, EventArgs e)
        {
            // Uses the frm2 coupler list position: at 3 CMFJ.ZE_MFJ runs; at 5 CLDG.calcZE runs,
            // and only while the synthesis is at step 1. Both then show circ.XE and circ.RE.
            if (frm2.BSKoppler.Position == 3) CMFJ.ZE_MFJ(circ);
            if (frm2.BSKoppler.Position == 5) if (zr == 1) CLDG.calcZE(circ);
            textBox10.Text = circ.XE; textBox10.Refresh();
            textBox8.Text = circ.RE; textBox8.Refresh();
        }

        private void button50_Click(object sender, EventArgs e)
        {
           frm2.Show();
        }
      

        private void button51_Click(object sender, EventArgs e)
        {


            // Shows three current values of frm2 (sg.C1min, mfj.Typ, cableK.Typ) in one message
            // box.
            MessageBox.Show(frm2.sg.C1min + "   " + frm2.mfj.Typ + "   " + frm2.cableK.Typ);

            
        }

        /// <summary>
        /// Shows or hides the eight labels of the loss bar display together.
        /// </summary>
        private void setBarLabels(bool on)
        {
            label30.Visible = on; label33.Visible = on;  label34.Visible = on;
            label36.Visible = on; label39.Visible = on;  label31.Visible = on;
            label32.Visible = on; label35.Visible = on;
        }

        /// <summary>
        /// Shows or hides the four labels of the text loss display together.
        /// </summary>
        private void setLossLabels(bool on)
        {
            label40.Visible = on; label29.Visible = on; label27.Visible = on; label8.Visible = on;
        }



        /// <summary>
        /// When checkBox10 is on, the three display radio buttons are shown and the losses are
        /// computed. radioButton4 shows bars, radioButton6 shows text, and radioButton7 shows text
        /// with the last calcLosses argument set to true. The label groups switch only when
        /// calcLosses returns true; with checkBox10 off everything is hidden.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox10.Checked)
            {
                radioButton4.Visible = true; radioButton6.Visible = true; radioButton7.Visible = true;
                bool b;
                if (radioButton4.Checked)
                {
                    b = CLosses.calcLosses(circ, label29, label31, label33, label27,
                        label32, label34, label8, label35, label36, label40, label39, label30, false);
                    if (b) { setBarLabels(true); setLossLabels(false); }
                }
                if (radioButton6.Checked)
                {
                    b = CLosses.calcLosses(circ, label29, label31, label33, label27,
                        label32, label34, label8, label35, label36, label40, label39, label30, false);
                    if (b) { setBarLabels(false); setLossLabels(true); }
                }
                if (radioButton7.Checked)
                {
                    b = CLosses.calcLosses(circ, label29, label31, label33, label27,
                        label32, label34, label8, label35, label36, label40, label39, label30, true);
                    if (b) { setBarLabels(false); setLossLabels(true); }
                }
            }
            else 
            { setBarLabels(false); setLossLabels(false); radioButton4.Visible = false; 
              radioButton6.Visible = false; radioButton7.Visible = false; }
            
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            refreshDrawing();
        }

        /// <summary>
        /// Each click opens a new, separate instance of the window, so several can be open at once.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            new Form3().Show();
        }

        private void button37_Click(object sender, EventArgs e)
        {
            new Form4().Show();
        }

        private void button38_Click(object sender, EventArgs e)
        {
            new Form5().Show();
        }

        private void button43_Click(object sender, EventArgs e)
        {
            new Form6().Show();
        }

        private void button40_Click(object sender, EventArgs e)
        {
            new Form7().Show();
        }

        private void button42_Click(object sender, EventArgs e)
        {
            new Form8().Show();
        }

        private void button44_Click(object sender, EventArgs e)
        {
            new Form9().Show();
        }

        private void button41_Click(object sender, EventArgs e)
        {
            new Form10().Show();
        }

        /// <summary>
        /// Copies the whole current page into ccc, including name, F1, F2, FM and comment, with no
        /// region test. Devices get new parameter objects with values and names only. As in
        /// copyCircuit, the reverse walk stores the items back to front.
        /// </summary>
        private void copyFullCircuit()
        {
            ccc = new CCircuit();

            ccc.Name = circ.Name; ccc.F1 = circ.F1; ccc.F2 = circ.F2; ccc.FM = circ.FM; ccc.Comment = circ.Comment;

            int n = circ.Devices.Count - 1;
            for (int i = n; i >= 0; i--)
            {
                CDevice dbx = circ.Devices[i];
                {
                    CDevice dby = new CDevice();
                    dby.X0 = dbx.X0; dby.Y0 = dbx.Y0;
                    dby.Typ = dbx.Typ; dby.Dir = dbx.Dir; dby.SF = dbx.SF;
                    foreach (CParameter p1 in dbx.Parameters)
                    {
                        CParameter p2 = new CParameter();
                        p2.PValue = p1.PValue;
                        p2.PName = p1.PName;
                        dby.Parameters.Add(p2);

                    }

                    ccc.Devices.Add(dby);
                }
               
            }


            n = circ.Wires.Count - 1;
            for (int i = n; i >= 0; i--)
            {
                CWire wbx = circ.Wires[i];
                {
                    CWire wby = new CWire();
                    wby.X1 = wbx.X1; wby.Y1 = wbx.Y1; wby.X2 = wbx.X2; wby.Y2 = wbx.Y2;
                    ccc.Wires.Add(wby);
                }
            }
            pictureBox1.Focus();

        }

        /// <summary>
        /// Adds the devices and wires held in ccc to the current page without any shift, after the
        /// content already there, and restores their order by walking backwards. The name,
        /// frequency and comment fields are overwritten afterwards; this happens outside the try,
        /// so it runs even if adding fails.
        /// </summary>
        private void insertFullCircuit()
        {
            try
            {
                int n = ccc.Devices.Count - 1;

                for (int i = n; i >= 0; i--)
                {
                    BSDevices.Add(ccc.Devices[i]);
                }

                n = ccc.Wires.Count - 1;
                for (int i = n; i >= 0; i--)
                {
                    BSWires.Add(ccc.Wires[i]);
                }
                setAllIx();
                refreshDrawing();
            }
            catch { }
            textBox1.Text = ccc.Name; textBox9.Text = ccc.F1; textBox3.Text = ccc.F2; textBox5.Text = ccc.FM;
            textBox2.Text = ccc.Comment;

            circ.Name = ccc.Name; circ.F1 = ccc.F1; circ.F2 = ccc.F2; circ.FM = ccc.FM; circ.Comment = ccc.Comment;
        }

        private void button46_Click(object sender, EventArgs e)
        {
            // After a full copy only paste is enabled, so the held ccc is pasted before a new copy
            // can be made.
            copyFullCircuit();
            button46.Enabled = false; button47.Enabled = true;
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // After a paste, copy is enabled again and paste disabled, so the same ccc objects are
            // not added to the page twice.
            try{ insertFullCircuit();
            button46.Enabled = true; button47.Enabled = false;}catch{}
        }

        private void button48_Click(object sender, EventArgs e)
        {
            new Form11().Show();
        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {
            // While checkBox7 is checked the save button is disabled.
            if (checkBox7.Checked) button14.Enabled = false; else button14.Enabled = true;
        }

        private void button54_Click(object sender, EventArgs e)
        {
            new Form12().Show();
        }

        private void button59_Click(object sender, EventArgs e)
        {

            // Lets the user pick another *.dat database. The labels change only when loadFromFile
            // succeeds: label47 gets the full path and label51 the file name.
            openFileDialog1.Title = "Andere Schaltungsdatenbank auswählen";
            openFileDialog1.Filter = "HamVNAS(*.dat)|*.dat";
            openFileDialog1.FileName = "CircuitsDB.dat";
          

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (loadFromFile(openFileDialog1.FileName))
                {
                    label47.Text = PFAD1;
                    label51.Text = Path.GetFileName(PFAD1);
                }
            }
        }

        private void button60_Click(object sender, EventArgs e)
        {
            // Loads the default file name, relative to the working directory. On success both
            // labels show that same name.
            if (loadFromFile("CircuitsDB.dat")) { label47.Text = PFAD1; label51.Text = PFAD1; }
        }

        private void pictureBox3_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-click on the frequency diagram opens the context menu with the current
            // start, stop and center frequencies.
            if(e.Button  == MouseButtons.Right)  // Frequenz per Cursor
            {
                 toolStripTextBox1.Text = textBox9.Text;
                 toolStripTextBox2.Text = textBox3.Text;
                 toolStripTextBox3.Text = textBox5.Text;
                 contextMenuStrip1.Show();

            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
           // The three menu items copy the cursor frequency Fa, with three decimals: item 1 to the
           // start field (textBox9), item 2 to the center field (textBox5), item 3 to the stop
           // field (textBox3).
           textBox9.Text = Fa.ToString("#0.000");  toolStripTextBox1.Text = textBox9.Text;
           contextMenuStrip1.Close();
        }
        
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
           textBox5.Text = Fa.ToString("#0.000");   toolStripTextBox3.Text = textBox5.Text;
            contextMenuStrip1.Close();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            textBox3.Text = Fa.ToString("#0.000");   toolStripTextBox2.Text = textBox3.Text;
            contextMenuStrip1.Close();
        }

        private void toolStripTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release copies the menu text into the matching form field, so the field
            // follows each keystroke; Return closes the menu.
            textBox9.Text = toolStripTextBox1.Text;
            if (e.KeyCode == Keys.Return) contextMenuStrip1.Close();
        }


        private void toolStripTextBox3_KeyUp(object sender, KeyEventArgs e)
        {
            textBox5.Text = toolStripTextBox3.Text;
            if (e.KeyCode == Keys.Return) contextMenuStrip1.Close();
        }

        private void toolStripTextBox2_KeyUp(object sender, KeyEventArgs e)
        {
            textBox3.Text = toolStripTextBox2.Text;
            if (e.KeyCode == Keys.Return) contextMenuStrip1.Close();
        }


        
        //------------------------ Schaltungsanalyse und Diagramme -----------------

        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                f1 = Convert.ToDouble(textBox9.Text);
                f2 = Convert.ToDouble(textBox3.Text);
                fm = Convert.ToDouble(textBox5.Text);
                CNodes.circ = circ;
                CNodes.clearA();
                int n = CNodes.setNodes();
                df = (f2 - f1) / nm;
                // Each row holds the frequency in column 0, then G and B of Y11, Y12, Y21 and Y22
                // in columns 1 to 8. A new array is made on every run, so a sweep stored in mps2
                // is not overwritten.
                mps = new double[nm + 1, 9];
                for (int i = 0; i <= nm; i++)
                {
                    double f = f1 + i * df;
                    CKLM.Start(f / 1000, circ, n);
                    mps[i, 0] = f;
                    mps[i, 1] = CKLM.getG11(); mps[i, 2] = CKLM.getB11();
                    mps[i, 3] = CKLM.getG12(); mps[i, 4] = CKLM.getB12();
                    mps[i, 5] = CKLM.getG21(); mps[i, 6] = CKLM.getB21();
                    mps[i, 7] = CKLM.getG22(); mps[i, 8] = CKLM.getB22();
                }
                // gg1 and gl1 are read from CBP after the sweep, and drawPoints uses them for the
                // green curve.
                gg1 = CBP.GG; gl1 = CBP.GL;
                // The first analysis makes the current curve visible; a state of 2, where the
                // stored curve is shown as well, is kept.
                if (dState == 0) dState = 1;
                // Compare (button35) is available only once a sweep has been stored with button15.
                button15.Enabled = true; button34.Enabled = true; button35.Enabled = mps2 != null;

                // Ergebnisse bei der Hauptfrequenz FM
                CKLM.Start(fm / 1000, circ, n);
                double g11 = CKLM.getG11(), b11 = CKLM.getB11(), g12 = CKLM.getG12(), b12 = CKLM.getB12();
                double g21 = CKLM.getG21(), b21 = CKLM.getB21(), g22 = CKLM.getG22(), b22 = CKLM.getB22();
                // The center frequency is evaluated once more on its own, and the text lists
                // impedance (Zs and Zp forms), reflection coefficient, phase, SWR, return loss and
                // Vp.
                CBP.setYParameter(g11, b11, g12, b12, g21, b21, g22, b22);
                double re = CBP.getRE(), xe = CBP.getXE();
                double rfr = CBP.getRFEre(), rfi = CBP.getRFEim();
                string s = "F = " + fm + " MHz\nZE = " + CBP.getZs(re, xe, fm) + "\nZE = " + CBP.getZp(re, xe, fm) +
                    "\nRFE = " + CBP.getRF(rfr, rfi) + "\nPhase = " + CBP.getPh(rfr, rfi) +
                    "\nSWV = " + CBP.getSWR().ToString("0.##") + "\nRückflussdämpfung = " + CBP.getRloss().ToString("0.##") +
                    " dB\nVp = " + CBP.getVp().ToString("0.###") + " dB";
                // Voltage and output power lines are added only when CBP.Pmax is greater than 0.
                if (CBP.Pmax > 0) s = s + "\nUL = " + CBP.getU().ToString("0.#") + " V  U0 = " + CBP.getU0().ToString("0.#") +
                    " V\nPout = " + CBP.getPout().ToString("0.#") + " W";
                // The S-parameters are computed with 1/CBP.GG as the reference value.
                CSP.setYPrm(1 / CBP.GG, g11, b11, g12, b12, g21, b21, g22, b22);
                label45.Text = s + "\n" + CSP.getS11() + "\n" + CSP.getS12() + "\n" + CSP.getS21() + "\n" + CSP.getS22();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // The three diagrams are repainted after success and after an error alike.
            pictureBox2.Refresh(); pictureBox3.Refresh(); pictureBox4.Refresh();
        }

        private void button15_Click(object sender, EventArgs e)
        {
            // Stores a reference to the current sweep and its G values; later analyses create a
            // new mps, so the stored curve stays unchanged.
            mps2 = mps; gg2 = gg1; gl2 = gl1;
            button35.Enabled = true;
        }

        // zeichnet die Punkte eines Wobbeldurchlaufs m in Diagramm dia (2 Smith, 3 Frequenz, 4 R/X)
        private void drawPoints(Graphics g, int dia, double[,] m, double gg, double gl, Color col)
        {
            // The R/X scale value is 1000 with radioButton9, 10000 with radioButton10, and 100
            // otherwise; pictureBox4_Paint picks it the same way, so grid and points match.
            int mod = radioButton9.Checked ? 1000 : radioButton10.Checked ? 10000 : 100;
            for (int i = 0; i <= m.GetUpperBound(0); i++)
            {
                // Loading each point overwrites CBP's state, which is why drawSweep sets GG and GL
                // back afterwards.
                CBP.setYParameter(m[i, 1], m[i, 2], m[i, 3], m[i, 4], m[i, 5], m[i, 6], m[i, 7], m[i, 8]);
                CBP.GG = gg; CBP.GL = gl;
                Color c = col;
                // Only on the green current curve is the point CSmith.compareF matches to the
                // center frequency fm, within df, drawn in red.
                if (col == Color.Green & CSmith.compareF(m[i, 0], fm, df)) c = Color.Red;
                if (dia == 2) CSmith.drawRF(g, c, 3);
                else if (dia == 4) CReXe.drawReXe(g, m[i, 0], f1, f2, c, 3, mod);
                else if (radioButton1.Checked) CVP.drawVp(g, m[i, 0], f1, f2, c, 3);
                else if (radioButton5.Checked) CVP.drawVpLupe(g, m[i, 0], f1, f2, c, 3);
                else if (radioButton2.Checked) CSWR.drawSWR(g, m[i, 0], f1, f2, c, 3);
                else CRLoss.drawRl(g, m[i, 0], f1, f2, c, 3);
            }
        }

        // Messkurve, Speicherkurve und Cursorlinie bei xf
        private void drawSweep(Graphics g, int dia, int height)
        {
            // The current curve is drawn once dState is above 0, and the stored blue curve only in
            // state 2.
            if (dState > 0 & mps != null) drawPoints(g, dia, mps, gg1, gl1, Color.Green);
            if (dState == 2 & mps2 != null) drawPoints(g, dia, mps2, gg2, gl2, Color.Blue);
            CBP.GG = gg1; CBP.GL = gl1;
            // pictureBox2_Paint moved the origin to the chart center, so the transform is reset
            // and the cursor is drawn in control pixels. The frequency diagrams get a vertical
            // line at xf from a2 to height-a2; the Smith chart gets a 10 px cross at the clicked
            // point once one is set.
            g.ResetTransform();
            if (dia != 2) g.DrawLine(Pens.Red, xf, a2, xf, height - a2);
            else if (xs1 > 0 | ys1 > 0)
            {
                g.DrawLine(Pens.Black, xs1 - 5, ys1, xs1 + 5, ys1);
                g.DrawLine(Pens.Black, xs1, ys1 - 5, xs1, ys1 + 5);
            }
        }

        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The origin is moved to the chart center at a1 + D/2 in both axes.
            g.TranslateTransform(a1 + D / 2, a1 + D / 2);
            // radioButton12 selects the reflection coefficient chart; otherwise the Z grid, the Y
            // grid or both are drawn, each told whether the other one is absent.
            if (radioButton12.Checked) CSmith.drawRFCard(g, D, a1);
            else
            {
                if (checkBox2.Checked) CSmith.drawSmithCard_Z(g, D, a1, !checkBox3.Checked);
                if (checkBox3.Checked) CSmith.drawSmithCard_Y(g, D, a1, !checkBox2.Checked);
            }
            drawSweep(g, 2, pictureBox2.Height);
        }

        private void pictureBox3_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int h = pictureBox3.Height;
            // The grid is chosen with the same radio button order as in drawPoints, so grid and
            // curve always belong to the same quantity.
            if (radioButton1.Checked) CVP.drawVpRaster(g, xm, h, a2, f1, f2);
            else if (radioButton5.Checked) CVP.drawVpRasterLupe(g, xm, h, a2, f1, f2);
            else if (radioButton2.Checked) CSWR.drawSWRRaster(g, xm, h, a2, f1, f2);
            else CRLoss.drawRlRaster(g, xm, h, a2, f1, f2);
            drawSweep(g, 3, h);
        }

        private void pictureBox4_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int mod = radioButton9.Checked ? 1000 : radioButton10.Checked ? 10000 : 100;
            CReXe.drawReXeRaster(g, xm, pictureBox4.Height, a2, f1, f2, mod);
            drawSweep(g, 4, pictureBox4.Height);
        }

        /// <summary>
        /// These handlers only repaint the diagram whose display option changed.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            pictureBox3.Refresh();
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            pictureBox4.Refresh();
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            pictureBox2.Refresh();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            pictureBox2.Refresh();
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Sets bm to 2 when checkBox5 is checked, otherwise 1, and redraws the schematic.
            if (checkBox5.Checked) bm = 2; else bm = 1;
            refreshDrawing();
        }

        // Frequenz-Cursor
        private void pictureBox3_MouseDown(object sender, MouseEventArgs e)
        {
            xf = e.X;
            // Maps the click linearly onto the sweep: the plot spans from a2 to xm-a2. Example: f1
            // = 1, f2 = 31, xm = 640, a2 = 20 gives 600 px; a click at X = 320 gives Fa = 1 +
            // 300*30/600 = 16 MHz.
            Fa = f1 + (e.X - a2) * (f2 - f1) / (xm - 2 * a2);
            label44.Text = "F = " + Fa.ToString("0.000") + " MHz";
            pictureBox3.Refresh(); pictureBox4.Refresh();
        }

        // Impedanz und Frequenz am angeklickten Punkt des Smith-Diagramms
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            xs1 = e.X; ys1 = e.Y;
            // Before any analysis gg1 is 0, so 1000/50.0 = 20 is used instead.
            CBP.GG = gg1 > 0 ? gg1 : 1000 / 50.0;  // vor der ersten Analyse: RG 50 Ohm
            string s = "Z = " + CSmith.Zre(xs1, ys1).ToString("0.#") + " + j" + CSmith.Zim(xs1, ys1).ToString("0.#") + " Ohm";
            // Looks for the first sweep point whose reflection coefficient lands near the click.
            // The point is placed at the center plus re*D/2 horizontally and minus im*D/2
            // vertically, since screen y grows downwards. For example, a coefficient of 0 lands at
            // the chart center. The null test runs before GetUpperBound is reached.
            for (int i = 0; mps != null & dState > 0 && i <= mps.GetUpperBound(0); i++)
            {
                CBP.setYParameter(mps[i, 1], mps[i, 2], mps[i, 3], mps[i, 4], mps[i, 5], mps[i, 6], mps[i, 7], mps[i, 8]);
                CBP.GL = gl1;
                if (CSmith.compareP(xs1, ys1, a1 + D / 2 + CBP.getRFEre() * D / 2, a1 + D / 2 - CBP.getRFEim() * D / 2))
                {
                    s = s + "   F = " + mps[i, 0].ToString("0.000") + " MHz";
                    break;
                }
            }
            label44.Text = s;
            pictureBox2.Refresh();
        }


        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        
        
    }//class
}//ns
