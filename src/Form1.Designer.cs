namespace WindowsFormsApplication1
{
    partial class Form1
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BSCircuits = new System.Windows.Forms.BindingSource(this.components);
            this.BSDevices = new System.Windows.Forms.BindingSource(this.components);
            this.BSWires = new System.Windows.Forms.BindingSource(this.components);
            this.BSParameters = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.button2 = new System.Windows.Forms.Button();
            this.button36 = new System.Windows.Forms.Button();
            this.button58 = new System.Windows.Forms.Button();
            this.button55 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button57 = new System.Windows.Forms.Button();
            this.button56 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button50 = new System.Windows.Forms.Button();
            this.button52 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.button49 = new System.Windows.Forms.Button();
            this.button51 = new System.Windows.Forms.Button();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.button37 = new System.Windows.Forms.Button();
            this.button43 = new System.Windows.Forms.Button();
            this.button38 = new System.Windows.Forms.Button();
            this.button39 = new System.Windows.Forms.Button();
            this.button40 = new System.Windows.Forms.Button();
            this.button41 = new System.Windows.Forms.Button();
            this.button48 = new System.Windows.Forms.Button();
            this.button54 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.button42 = new System.Windows.Forms.Button();
            this.button44 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.button59 = new System.Windows.Forms.Button();
            this.button60 = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button30 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button33 = new System.Windows.Forms.Button();
            this.button46 = new System.Windows.Forms.Button();
            this.button47 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button27 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button45 = new System.Windows.Forms.Button();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.label50 = new System.Windows.Forms.Label();
            this.button14 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button53 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox3 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BNCircuits = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.BSCircuits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSWires)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BNCircuits)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.BNCircuits.SuspendLayout();
            this.SuspendLayout();
            // 
            // BNCircuits
            // 
            this.BNCircuits.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripButton1});
            this.BNCircuits.AddNewItem = this.bindingNavigatorAddNewItem;
            this.BNCircuits.BindingSource = this.BSCircuits;
            this.BNCircuits.CountItem = this.bindingNavigatorCountItem;
            this.BNCircuits.CountItemFormat = "von {0}";
            this.BNCircuits.DeleteItem = null;
            this.BNCircuits.Location = new System.Drawing.Point(0, 0);
            this.BNCircuits.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.BNCircuits.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.BNCircuits.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.BNCircuits.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.BNCircuits.Name = "BNCircuits";
            this.BNCircuits.PositionItem = this.bindingNavigatorPositionItem;
            this.BNCircuits.Size = new System.Drawing.Size(1410, 25);
            this.BNCircuits.TabIndex = 65;
            this.BNCircuits.Text = "Schaltungen";
            // 
            // BSCircuits
            // 
            this.BSCircuits.CurrentChanged += new System.EventHandler(this.BSCircuits_CurrentChanged);
            // 
            // BSDevices
            // 
            this.BSDevices.CurrentChanged += new System.EventHandler(this.BSDevices_CurrentChanged);
            // 
            // BSWires
            // 
            this.BSWires.CurrentChanged += new System.EventHandler(this.BSWires_CurrentChanged);
            // 
            // BSParameters
            // 
            // 
            // toolTip1
            // 
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "CircuitsDB.dat";
            this.openFileDialog1.Filter = "HamVNAS(*.dat)|*.dat";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(840, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(562, 524);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.dataGridView2);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dataGridView3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(554, 498);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Listen";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.button36);
            this.tabPage2.Controls.Add(this.button58);
            this.tabPage2.Controls.Add(this.button55);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.textBox8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBox10);
            this.tabPage2.Controls.Add(this.button57);
            this.tabPage2.Controls.Add(this.button56);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.checkBox9);
            this.tabPage2.Controls.Add(this.checkBox8);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.checkBox10);
            this.tabPage2.Controls.Add(this.radioButton4);
            this.tabPage2.Controls.Add(this.radioButton6);
            this.tabPage2.Controls.Add(this.radioButton7);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.button37);
            this.tabPage2.Controls.Add(this.button43);
            this.tabPage2.Controls.Add(this.button38);
            this.tabPage2.Controls.Add(this.button39);
            this.tabPage2.Controls.Add(this.button40);
            this.tabPage2.Controls.Add(this.button41);
            this.tabPage2.Controls.Add(this.button48);
            this.tabPage2.Controls.Add(this.button54);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(554, 498);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Synthese";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.textBox12);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.textBox13);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.textBox14);
            this.tabPage3.Controls.Add(this.label42);
            this.tabPage3.Controls.Add(this.button42);
            this.tabPage3.Controls.Add(this.button44);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(554, 498);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Registrierung";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.checkBox11);
            this.tabPage4.Controls.Add(this.label52);
            this.tabPage4.Controls.Add(this.label51);
            this.tabPage4.Controls.Add(this.label47);
            this.tabPage4.Controls.Add(this.button59);
            this.tabPage4.Controls.Add(this.button60);
            this.tabPage4.Controls.Add(this.checkBox4);
            this.tabPage4.Controls.Add(this.checkBox12);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(554, 498);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Einstellungen";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Bauteile:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 22);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.Size = new System.Drawing.Size(540, 190);
            this.dataGridView1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Verbindungen:";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(6, 234);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 24;
            this.dataGridView2.Size = new System.Drawing.Size(540, 130);
            this.dataGridView2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 370);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Parameter:";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Enabled = false;
            this.dataGridView3.Location = new System.Drawing.Point(6, 386);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersWidth = 24;
            this.dataGridView3.Size = new System.Drawing.Size(540, 104);
            this.dataGridView3.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(132, 26);
            this.button2.TabIndex = 0;
            this.button2.Text = "Koax-Speisung";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button36
            // 
            this.button36.Location = new System.Drawing.Point(142, 6);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(132, 26);
            this.button36.TabIndex = 1;
            this.button36.Text = "Bandkabel-Speisung";
            this.button36.UseVisualStyleBackColor = true;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // button58
            // 
            this.button58.Location = new System.Drawing.Point(278, 6);
            this.button58.Name = "button58";
            this.button58.Size = new System.Drawing.Size(132, 26);
            this.button58.TabIndex = 2;
            this.button58.Text = "Seite leeren";
            this.button58.UseVisualStyleBackColor = true;
            this.button58.Click += new System.EventHandler(this.button58_Click);
            // 
            // button55
            // 
            this.button55.Location = new System.Drawing.Point(414, 6);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(132, 26);
            this.button55.TabIndex = 3;
            this.button55.Text = "Seite einfügen";
            this.button55.UseVisualStyleBackColor = true;
            this.button55.Click += new System.EventHandler(this.button55_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 43);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "RE (Ohm):";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(74, 40);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(70, 20);
            this.textBox8.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(152, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "XE (Ohm):";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(220, 40);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(70, 20);
            this.textBox10.TabIndex = 7;
            // 
            // button57
            // 
            this.button57.Location = new System.Drawing.Point(298, 38);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(110, 24);
            this.button57.TabIndex = 8;
            this.button57.Text = "Ersatzschaltung";
            this.button57.UseVisualStyleBackColor = true;
            this.button57.Click += new System.EventHandler(this.button57_Click);
            // 
            // button56
            // 
            this.button56.Location = new System.Drawing.Point(414, 38);
            this.button56.Name = "button56";
            this.button56.Size = new System.Drawing.Size(132, 24);
            this.button56.TabIndex = 9;
            this.button56.Text = "ZE am Kabeleingang";
            this.button56.UseVisualStyleBackColor = true;
            this.button56.Click += new System.EventHandler(this.button56_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 13);
            this.label25.TabIndex = 10;
            this.label25.Text = "XA (Ohm):";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(74, 70);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 17);
            this.label41.TabIndex = 11;
            this.label41.Text = "";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(170, 72);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(144, 13);
            this.label28.TabIndex = 12;
            this.label28.Text = "SWV auf dem Kabel:";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(290, 70);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 17);
            this.label26.TabIndex = 13;
            this.label26.Text = "";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(6, 96);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(110, 17);
            this.checkBox9.TabIndex = 14;
            this.checkBox9.Text = "Synthesegitter";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(150, 96);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(90, 17);
            this.checkBox8.TabIndex = 15;
            this.checkBox8.Text = "Synthese";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button50);
            this.groupBox3.Controls.Add(this.button52);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.button49);
            this.groupBox3.Controls.Add(this.button51);
            this.groupBox3.Location = new System.Drawing.Point(6, 118);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(540, 54);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.Text = "Kopplersynthese";
            this.groupBox3.Visible = false;
            // 
            // button50
            // 
            this.button50.Location = new System.Drawing.Point(8, 19);
            this.button50.Name = "button50";
            this.button50.Size = new System.Drawing.Size(128, 26);
            this.button50.TabIndex = 0;
            this.button50.Text = "Koppler-Datenbank";
            this.button50.UseVisualStyleBackColor = true;
            this.button50.Click += new System.EventHandler(this.button50_Click);
            // 
            // button52
            // 
            this.button52.Location = new System.Drawing.Point(140, 19);
            this.button52.Name = "button52";
            this.button52.Size = new System.Drawing.Size(70, 26);
            this.button52.TabIndex = 1;
            this.button52.Text = "START";
            this.button52.UseVisualStyleBackColor = true;
            this.button52.Click += new System.EventHandler(this.button52_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(214, 23);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(44, 17);
            this.label37.TabIndex = 2;
            this.label37.Text = "";
            // 
            // button49
            // 
            this.button49.Location = new System.Drawing.Point(262, 19);
            this.button49.Name = "button49";
            this.button49.Size = new System.Drawing.Size(178, 26);
            this.button49.TabIndex = 3;
            this.button49.Text = "ZE aus Kopplereinstellung";
            this.button49.UseVisualStyleBackColor = true;
            this.button49.Visible = false;
            this.button49.Click += new System.EventHandler(this.button49_Click);
            // 
            // button51
            // 
            this.button51.Location = new System.Drawing.Point(444, 19);
            this.button51.Name = "button51";
            this.button51.Size = new System.Drawing.Size(88, 26);
            this.button51.TabIndex = 4;
            this.button51.Text = "Koppler-Info";
            this.button51.UseVisualStyleBackColor = true;
            this.button51.Click += new System.EventHandler(this.button51_Click);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(6, 182);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(90, 17);
            this.checkBox10.TabIndex = 17;
            this.checkBox10.Text = "Verluste";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(110, 182);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(60, 17);
            this.radioButton4.TabIndex = 18;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "Balken";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Visible = false;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(180, 182);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(40, 17);
            this.radioButton6.TabIndex = 19;
            this.radioButton6.Text = "%";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Visible = false;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(230, 182);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(40, 17);
            this.radioButton7.TabIndex = 20;
            this.radioButton7.Text = "dB";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.Visible = false;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Koppler";
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point(110, 208);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(0, 21);
            this.label33.TabIndex = 22;
            this.label33.Text = "";
            this.label33.Visible = false;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.White;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(110, 208);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(150, 21);
            this.label31.TabIndex = 23;
            this.label31.Text = "";
            this.label31.Visible = false;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(270, 210);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 17);
            this.label29.TabIndex = 24;
            this.label29.Text = "";
            this.label29.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 238);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(40, 13);
            this.label43.TabIndex = 25;
            this.label43.Text = "Kabel";
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Orange;
            this.label34.Location = new System.Drawing.Point(110, 234);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(0, 21);
            this.label34.TabIndex = 26;
            this.label34.Text = "";
            this.label34.Visible = false;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.White;
            this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label32.Location = new System.Drawing.Point(110, 234);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(150, 21);
            this.label32.TabIndex = 27;
            this.label32.Text = "";
            this.label32.Visible = false;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(270, 236);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 17);
            this.label27.TabIndex = 28;
            this.label27.Text = "";
            this.label27.Visible = false;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 264);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(56, 13);
            this.label46.TabIndex = 29;
            this.label46.Text = "Antenne";
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.LimeGreen;
            this.label36.Location = new System.Drawing.Point(110, 260);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(0, 21);
            this.label36.TabIndex = 30;
            this.label36.Text = "";
            this.label36.Visible = false;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.White;
            this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label35.Location = new System.Drawing.Point(110, 260);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 21);
            this.label35.TabIndex = 31;
            this.label35.Text = "";
            this.label35.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(270, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 17);
            this.label8.TabIndex = 32;
            this.label8.Text = "";
            this.label8.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 290);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 13);
            this.label19.TabIndex = 33;
            this.label19.Text = "Fehlanpassung";
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Gold;
            this.label30.Location = new System.Drawing.Point(110, 286);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(0, 21);
            this.label30.TabIndex = 34;
            this.label30.Text = "";
            this.label30.Visible = false;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.White;
            this.label39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label39.Location = new System.Drawing.Point(110, 286);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 21);
            this.label39.TabIndex = 35;
            this.label39.Text = "";
            this.label39.Visible = false;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(270, 288);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 17);
            this.label40.TabIndex = 36;
            this.label40.Text = "";
            this.label40.Visible = false;
            // 
            // button37
            // 
            this.button37.Location = new System.Drawing.Point(6, 318);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(132, 26);
            this.button37.TabIndex = 37;
            this.button37.Text = "Anleitung";
            this.button37.UseVisualStyleBackColor = true;
            this.button37.Click += new System.EventHandler(this.button37_Click);
            // 
            // button43
            // 
            this.button43.Location = new System.Drawing.Point(142, 318);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(132, 26);
            this.button43.TabIndex = 38;
            this.button43.Text = "Beispiele";
            this.button43.UseVisualStyleBackColor = true;
            this.button43.Click += new System.EventHandler(this.button43_Click);
            // 
            // button38
            // 
            this.button38.Location = new System.Drawing.Point(278, 318);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(132, 26);
            this.button38.TabIndex = 39;
            this.button38.Text = "Koppler";
            this.button38.UseVisualStyleBackColor = true;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // button39
            // 
            this.button39.Location = new System.Drawing.Point(414, 318);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(132, 26);
            this.button39.TabIndex = 40;
            this.button39.Text = "Kabel";
            this.button39.UseVisualStyleBackColor = true;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // button40
            // 
            this.button40.Location = new System.Drawing.Point(6, 348);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(132, 26);
            this.button40.TabIndex = 41;
            this.button40.Text = "Antennen";
            this.button40.UseVisualStyleBackColor = true;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // button41
            // 
            this.button41.Location = new System.Drawing.Point(142, 348);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(132, 26);
            this.button41.TabIndex = 42;
            this.button41.Text = "Verluste";
            this.button41.UseVisualStyleBackColor = true;
            this.button41.Click += new System.EventHandler(this.button41_Click);
            // 
            // button48
            // 
            this.button48.Location = new System.Drawing.Point(278, 348);
            this.button48.Name = "button48";
            this.button48.Size = new System.Drawing.Size(132, 26);
            this.button48.TabIndex = 43;
            this.button48.Text = "Versionen";
            this.button48.UseVisualStyleBackColor = true;
            this.button48.Click += new System.EventHandler(this.button48_Click);
            // 
            // button54
            // 
            this.button54.Location = new System.Drawing.Point(414, 348);
            this.button54.Name = "button54";
            this.button54.Size = new System.Drawing.Size(132, 26);
            this.button54.TabIndex = 44;
            this.button54.Text = "Über";
            this.button54.UseVisualStyleBackColor = true;
            this.button54.Click += new System.EventHandler(this.button54_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label38.Location = new System.Drawing.Point(10, 10);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(104, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Registrierung";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 43);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 13);
            this.label23.TabIndex = 1;
            this.label23.Text = "Name:";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(120, 40);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(300, 20);
            this.textBox12.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 73);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(96, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Rechnercode:";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(120, 70);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(300, 20);
            this.textBox13.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 103);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "Schlüssel:";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(120, 100);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(300, 20);
            this.textBox14.TabIndex = 6;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 135);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(530, 34);
            this.label42.TabIndex = 7;
            this.label42.Text = "Senden Sie Namen und Rechnercode, um den Schlüssel zu erhalten.";
            // 
            // button42
            // 
            this.button42.Location = new System.Drawing.Point(10, 176);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(130, 26);
            this.button42.TabIndex = 8;
            this.button42.Text = "Lizenz";
            this.button42.UseVisualStyleBackColor = true;
            this.button42.Click += new System.EventHandler(this.button42_Click);
            // 
            // button44
            // 
            this.button44.Location = new System.Drawing.Point(146, 176);
            this.button44.Name = "button44";
            this.button44.Size = new System.Drawing.Size(130, 26);
            this.button44.TabIndex = 9;
            this.button44.Text = "Bestellung";
            this.button44.UseVisualStyleBackColor = true;
            this.button44.Click += new System.EventHandler(this.button44_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Checked = true;
            this.checkBox1.Location = new System.Drawing.Point(10, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(150, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Hinweise anzeigen";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(10, 34);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(260, 17);
            this.checkBox11.TabIndex = 1;
            this.checkBox11.Text = "Kräftige Farben (nach Neustart)";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(10, 66);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 13);
            this.label52.TabIndex = 2;
            this.label52.Text = "Datenbank:";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(90, 64);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(450, 17);
            this.label51.TabIndex = 3;
            this.label51.Text = "CircuitsDB.dat";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 88);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(530, 30);
            this.label47.TabIndex = 4;
            this.label47.Text = "";
            // 
            // button59
            // 
            this.button59.Location = new System.Drawing.Point(10, 124);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(160, 26);
            this.button59.TabIndex = 5;
            this.button59.Text = "Andere Datenbank ...";
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Click += new System.EventHandler(this.button59_Click);
            // 
            // button60
            // 
            this.button60.Location = new System.Drawing.Point(176, 124);
            this.button60.Name = "button60";
            this.button60.Size = new System.Drawing.Size(160, 26);
            this.button60.TabIndex = 6;
            this.button60.Text = "Standard-Datenbank";
            this.button60.UseVisualStyleBackColor = true;
            this.button60.Click += new System.EventHandler(this.button60_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(10, 160);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(80, 17);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Text = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(100, 160);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(80, 17);
            this.checkBox12.TabIndex = 8;
            this.checkBox12.Text = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(52, 32);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            this.textBox1.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(260, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "F1 (MHz):";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(318, 32);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(62, 20);
            this.textBox9.TabIndex = 4;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(388, 35);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(72, 13);
            this.label48.TabIndex = 5;
            this.label48.Text = "F2 (MHz):";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(446, 32);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(62, 20);
            this.textBox3.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(516, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "FM (MHz):";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(578, 32);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(62, 20);
            this.textBox5.TabIndex = 8;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(650, 34);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(110, 17);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "schreibgeschützt";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(8, 58);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(820, 38);
            this.textBox2.TabIndex = 10;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(8, 100);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(51, 28);
            this.button3.TabIndex = 11;
            this.button3.Text = "RG";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(63, 100);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(51, 28);
            this.button12.TabIndex = 12;
            this.button12.Text = "RL";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(118, 100);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(51, 28);
            this.button6.TabIndex = 13;
            this.button6.Text = "R";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(173, 100);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(51, 28);
            this.button7.TabIndex = 14;
            this.button7.Text = "C";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(228, 100);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(51, 28);
            this.button8.TabIndex = 15;
            this.button8.Text = "L";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(283, 100);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(51, 28);
            this.button10.TabIndex = 16;
            this.button10.Text = "La";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(338, 100);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(51, 28);
            this.button32.TabIndex = 17;
            this.button32.Text = "Laa";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(393, 100);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(51, 28);
            this.button21.TabIndex = 18;
            this.button21.Text = "U2";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button30
            // 
            this.button30.Location = new System.Drawing.Point(448, 100);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(51, 28);
            this.button30.TabIndex = 19;
            this.button30.Text = "U3";
            this.button30.UseVisualStyleBackColor = true;
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(503, 100);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(51, 28);
            this.button9.TabIndex = 20;
            this.button9.Text = "KK";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(558, 100);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(51, 28);
            this.button20.TabIndex = 21;
            this.button20.Text = "BK";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // button31
            // 
            this.button31.Enabled = false;
            this.button31.Location = new System.Drawing.Point(613, 100);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(51, 28);
            this.button31.TabIndex = 22;
            this.button31.Text = "T";
            this.button31.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(668, 100);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(51, 28);
            this.button11.TabIndex = 23;
            this.button11.Text = "Draht";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(723, 100);
            this.button29.Name = "button29";
            this.button29.Size = new System.Drawing.Size(51, 28);
            this.button29.TabIndex = 24;
            this.button29.Text = "Abbr.";
            this.button29.UseVisualStyleBackColor = true;
            this.button29.Click += new System.EventHandler(this.button29_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(778, 100);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(51, 28);
            this.button4.TabIndex = 25;
            this.button4.Text = "Knoten";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(8, 132);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(820, 260);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pictureBox1_PreviewKeyDown);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 398);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 17);
            this.label12.TabIndex = 27;
            this.label12.Text = "X = 0  Y = 0";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(100, 398);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 17);
            this.label16.TabIndex = 28;
            this.label16.Text = "X = 0  Y = 0";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(202, 400);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 13);
            this.label22.TabIndex = 29;
            this.label22.Text = "Bauteil:";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(250, 398);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 17);
            this.label20.TabIndex = 30;
            this.label20.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(294, 400);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(112, 13);
            this.label21.TabIndex = 31;
            this.label21.Text = "Teilschaltung:";
            // 
            // button17
            // 
            this.button17.Enabled = false;
            this.button17.Location = new System.Drawing.Point(378, 395);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(62, 24);
            this.button17.TabIndex = 32;
            this.button17.Text = "Löschen";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button19
            // 
            this.button19.Enabled = false;
            this.button19.Location = new System.Drawing.Point(443, 395);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(62, 24);
            this.button19.TabIndex = 33;
            this.button19.Text = "Einfügen";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button33
            // 
            this.button33.Enabled = false;
            this.button33.Location = new System.Drawing.Point(508, 395);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(84, 24);
            this.button33.TabIndex = 34;
            this.button33.Text = "Verschieben";
            this.button33.UseVisualStyleBackColor = true;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // button46
            // 
            this.button46.Location = new System.Drawing.Point(600, 395);
            this.button46.Name = "button46";
            this.button46.Size = new System.Drawing.Size(112, 24);
            this.button46.TabIndex = 35;
            this.button46.Text = "Seite kopieren";
            this.button46.UseVisualStyleBackColor = true;
            this.button46.Click += new System.EventHandler(this.button46_Click);
            // 
            // button47
            // 
            this.button47.Enabled = false;
            this.button47.Location = new System.Drawing.Point(716, 395);
            this.button47.Name = "button47";
            this.button47.Size = new System.Drawing.Size(112, 24);
            this.button47.TabIndex = 36;
            this.button47.Text = "Seite einfügen";
            this.button47.UseVisualStyleBackColor = true;
            this.button47.Click += new System.EventHandler(this.button47_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Location = new System.Drawing.Point(8, 425);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(560, 480);
            this.pictureBox3.TabIndex = 37;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
            this.pictureBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseDown);
            this.pictureBox3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button27);
            this.groupBox2.Controls.Add(this.button25);
            this.groupBox2.Controls.Add(this.button26);
            this.groupBox2.Controls.Add(this.button28);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBox6);
            this.groupBox2.Controls.Add(this.button22);
            this.groupBox2.Controls.Add(this.button23);
            this.groupBox2.Controls.Add(this.button24);
            this.groupBox2.Location = new System.Drawing.Point(576, 421);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 106);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.Text = "Bauteil bearbeiten";
            // 
            // button27
            // 
            this.button27.Location = new System.Drawing.Point(6, 17);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(118, 24);
            this.button27.TabIndex = 0;
            this.button27.Text = "Nächstes Bauteil";
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(128, 17);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(118, 24);
            this.button25.TabIndex = 1;
            this.button25.Text = "Bauteil löschen";
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.Location = new System.Drawing.Point(6, 44);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(118, 24);
            this.button26.TabIndex = 2;
            this.button26.Text = "Nächste Verb.";
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(128, 44);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(118, 24);
            this.button28.TabIndex = 3;
            this.button28.Text = "Verbindung löschen";
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(80, 76);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(84, 20);
            this.textBox6.TabIndex = 5;
            this.textBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox6_KeyDown);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(168, 75);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(24, 23);
            this.button22.TabIndex = 6;
            this.button22.Text = "<";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(194, 75);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(24, 23);
            this.button23.TabIndex = 7;
            this.button23.Text = ">";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(220, 75);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(28, 23);
            this.button24.TabIndex = 8;
            this.button24.Text = "OK";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(576, 532);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(124, 28);
            this.button5.TabIndex = 39;
            this.button5.Text = "Analyse starten";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button15
            // 
            this.button15.Enabled = false;
            this.button15.Location = new System.Drawing.Point(704, 532);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(124, 28);
            this.button15.TabIndex = 40;
            this.button15.Text = "In Speicher";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button35
            // 
            this.button35.Enabled = false;
            this.button35.Location = new System.Drawing.Point(576, 563);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(124, 28);
            this.button35.TabIndex = 41;
            this.button35.Text = "Speicher zeigen";
            this.button35.UseVisualStyleBackColor = true;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // button34
            // 
            this.button34.Enabled = false;
            this.button34.Location = new System.Drawing.Point(704, 563);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(124, 28);
            this.button34.TabIndex = 42;
            this.button34.Text = "Anzeige löschen";
            this.button34.UseVisualStyleBackColor = true;
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Location = new System.Drawing.Point(576, 596);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(110, 17);
            this.checkBox5.TabIndex = 43;
            this.checkBox5.Text = "Werte zeigen";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Location = new System.Drawing.Point(704, 596);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(110, 17);
            this.checkBox6.TabIndex = 44;
            this.checkBox6.Text = "Große Schrift";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(576, 620);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(136, 13);
            this.label64.TabIndex = 45;
            this.label64.Text = "Frequenzdiagramm:";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(576, 638);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(110, 17);
            this.radioButton1.TabIndex = 46;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Vp 0...40 dB";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(704, 638);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(110, 17);
            this.radioButton5.TabIndex = 47;
            this.radioButton5.Text = "Vp 0...4 dB";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(576, 660);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(110, 17);
            this.radioButton2.TabIndex = 48;
            this.radioButton2.Text = "SWV";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(704, 660);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(120, 17);
            this.radioButton3.TabIndex = 49;
            this.radioButton3.Text = "Rückflussdämpfung";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label44
            // 
            this.label44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label44.Location = new System.Drawing.Point(576, 686);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(252, 20);
            this.label44.TabIndex = 50;
            this.label44.Text = "";
            // 
            // label45
            // 
            this.label45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label45.Font = new System.Drawing.Font("Arial", 7F);
            this.label45.Location = new System.Drawing.Point(576, 710);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(252, 215);
            this.label45.TabIndex = 51;
            this.label45.Text = "";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 910);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 13);
            this.label24.TabIndex = 52;
            this.label24.Text = "Programmstarts:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(120, 909);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 17);
            this.label15.TabIndex = 53;
            this.label15.Text = "0";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.LightYellow;
            this.pictureBox2.Location = new System.Drawing.Point(840, 32);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(524, 524);
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.radioButton11);
            this.groupBox1.Controls.Add(this.radioButton12);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.button45);
            this.groupBox1.Location = new System.Drawing.Point(840, 558);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(562, 44);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.Text = "Smith-Diagramm";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Darstellung:";
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Checked = true;
            this.radioButton11.Location = new System.Drawing.Point(84, 18);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(60, 17);
            this.radioButton11.TabIndex = 1;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "Smith";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Location = new System.Drawing.Point(150, 18);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(120, 17);
            this.radioButton12.TabIndex = 2;
            this.radioButton12.Text = "Reflexionsfaktor";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Checked = true;
            this.checkBox2.Location = new System.Drawing.Point(290, 18);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(36, 17);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "Z";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(336, 18);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(36, 17);
            this.checkBox3.TabIndex = 4;
            this.checkBox3.Text = "Y";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button45
            // 
            this.button45.Location = new System.Drawing.Point(470, 13);
            this.button45.Name = "button45";
            this.button45.Size = new System.Drawing.Size(86, 26);
            this.button45.TabIndex = 5;
            this.button45.Text = "Service";
            this.button45.UseVisualStyleBackColor = true;
            this.button45.Click += new System.EventHandler(this.button45_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Location = new System.Drawing.Point(840, 606);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(560, 266);
            this.pictureBox4.TabIndex = 56;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            this.pictureBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton8);
            this.panel1.Controls.Add(this.radioButton9);
            this.panel1.Controls.Add(this.radioButton10);
            this.panel1.Location = new System.Drawing.Point(840, 876);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 26);
            this.panel1.TabIndex = 57;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Checked = true;
            this.radioButton8.Location = new System.Drawing.Point(4, 4);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(60, 17);
            this.radioButton8.TabIndex = 0;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "100 Ω";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(72, 4);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(60, 17);
            this.radioButton9.TabIndex = 1;
            this.radioButton9.Text = "1 kΩ";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(140, 4);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(60, 17);
            this.radioButton10.TabIndex = 2;
            this.radioButton10.Text = "10 kΩ";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(1056, 882);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(100, 17);
            this.label50.TabIndex = 58;
            this.label50.Text = "";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(1160, 876);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(78, 26);
            this.button14.TabIndex = 59;
            this.button14.Text = "Speichern";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(1241, 876);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(78, 26);
            this.button16.TabIndex = 60;
            this.button16.Text = "Rückgängig";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(1322, 876);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(78, 26);
            this.button18.TabIndex = 61;
            this.button18.Text = "Beenden";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(300, 906);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 22);
            this.button1.TabIndex = 62;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(364, 906);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(60, 22);
            this.button13.TabIndex = 63;
            this.button13.Text = "button13";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Visible = false;
            // 
            // button53
            // 
            this.button53.Location = new System.Drawing.Point(428, 906);
            this.button53.Name = "button53";
            this.button53.Size = new System.Drawing.Size(60, 22);
            this.button53.TabIndex = 64;
            this.button53.Text = "button53";
            this.button53.UseVisualStyleBackColor = true;
            this.button53.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripTextBox1,
            this.toolStripMenuItem2,
            this.toolStripTextBox3,
            this.toolStripMenuItem3,
            this.toolStripTextBox2,
            this.toolStripSeparator1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 160);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem1.Text = "→ F1";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox1_KeyUp);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem2.Text = "→ FM";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripTextBox3
            // 
            this.toolStripTextBox3.Name = "toolStripTextBox3";
            this.toolStripTextBox3.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox3_KeyUp);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem3.Text = "→ F2";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox2_KeyUp);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorMoveFirstItem.Text = "|<";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "Erste Seite";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorMovePreviousItem.Text = "<";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "Vorherige Seite";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = "Position";
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "Aktuelle Seite";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(60, 22);
            this.bindingNavigatorCountItem.Text = "von {0}";
            this.bindingNavigatorCountItem.Text = "von {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Anzahl der Seiten";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorMoveNextItem.Text = ">";
            this.bindingNavigatorMoveNextItem.ToolTipText = "Nächste Seite";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorMoveLastItem.Text = ">|";
            this.bindingNavigatorMoveLastItem.ToolTipText = "Letzte Seite";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorAddNewItem.Text = "+";
            this.bindingNavigatorAddNewItem.ToolTipText = "Neue Seite";
            this.bindingNavigatorAddNewItem.Click += new System.EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(26, 22);
            this.bindingNavigatorDeleteItem.Text = "X";
            this.bindingNavigatorDeleteItem.ToolTipText = "Seite löschen";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(60, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1410, 930);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button32);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.button30);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.button31);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button29);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.button19);
            this.Controls.Add(this.button33);
            this.Controls.Add(this.button46);
            this.Controls.Add(this.button47);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.button35);
            this.Controls.Add(this.button34);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button53);
            this.Controls.Add(this.BNCircuits);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DALNEREN-HamVNAS 1.3";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.BNCircuits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSWires)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSCircuits)).EndInit();
            this.BNCircuits.ResumeLayout(false);
            this.BNCircuits.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
