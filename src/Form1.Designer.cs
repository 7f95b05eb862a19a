namespace AS81_DTU_debugger
{
    partial class Form1
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label39 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.ModbusCS = new System.Windows.Forms.Panel();
            this.label108 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.UT_VER = new System.Windows.Forms.RadioButton();
            this.UT_IMEI = new System.Windows.Forms.RadioButton();
            this.UT_WKMODE = new System.Windows.Forms.RadioButton();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.UT_CFGSV1 = new System.Windows.Forms.RadioButton();
            this.UT_CFGSV2 = new System.Windows.Forms.RadioButton();
            this.UT_CFGSV3 = new System.Windows.Forms.RadioButton();
            this.UT_RECOVERY2 = new System.Windows.Forms.RadioButton();
            this.UT_RECOVERY3 = new System.Windows.Forms.RadioButton();
            this.AT = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.UART = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.DBG_OUTPORT = new System.Windows.Forms.RadioButton();
            this.label104 = new System.Windows.Forms.Label();
            this.comboBox49 = new System.Windows.Forms.ComboBox();
            this.UT_ATP = new System.Windows.Forms.RadioButton();
            this.label105 = new System.Windows.Forms.Label();
            this.comboBox42 = new System.Windows.Forms.ComboBox();
            this.label106 = new System.Windows.Forms.Label();
            this.comboBox43 = new System.Windows.Forms.ComboBox();
            this.KEY_AT = new System.Windows.Forms.RadioButton();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.KEY_HEXEN = new System.Windows.Forms.RadioButton();
            this.comboBox45 = new System.Windows.Forms.ComboBox();
            this.KEY_HEX = new System.Windows.Forms.RadioButton();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.NET_APN = new System.Windows.Forms.RadioButton();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.ETH_LOCIP = new System.Windows.Forms.RadioButton();
            this.ETH_CHEN = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.ETH_CHTP = new System.Windows.Forms.RadioButton();
            this.label42 = new System.Windows.Forms.Label();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.comboBox18 = new System.Windows.Forms.ComboBox();
            this.ETH_CH1IP = new System.Windows.Forms.RadioButton();
            this.label49 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.ETH_CH2IP = new System.Windows.Forms.RadioButton();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.ETH_CH3IP = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.ETH_CH4IP = new System.Windows.Forms.RadioButton();
            this.label55 = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.ETH_TRANP = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.ETH_PKTP = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBox44 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.ETH_PACTEN = new System.Windows.Forms.RadioButton();
            this.label88 = new System.Windows.Forms.Label();
            this.comboBox50 = new System.Windows.Forms.ComboBox();
            this.ETH_MBT = new System.Windows.Forms.RadioButton();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.KEY_DATA = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBox41 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.ETH_FLOW = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.ETH_HTEN = new System.Windows.Forms.RadioButton();
            this.label71 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.comboBox28 = new System.Windows.Forms.ComboBox();
            this.ETH_HTTM = new System.Windows.Forms.RadioButton();
            this.label75 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.ETH_CH1HTDT = new System.Windows.Forms.RadioButton();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.ETH_CH2HTDT = new System.Windows.Forms.RadioButton();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.ETH_CH3HTDT = new System.Windows.Forms.RadioButton();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.ETH_CH4HTDT = new System.Windows.Forms.RadioButton();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ETH_RGEN = new System.Windows.Forms.RadioButton();
            this.label79 = new System.Windows.Forms.Label();
            this.comboBox34 = new System.Windows.Forms.ComboBox();
            this.label80 = new System.Windows.Forms.Label();
            this.comboBox33 = new System.Windows.Forms.ComboBox();
            this.label81 = new System.Windows.Forms.Label();
            this.comboBox35 = new System.Windows.Forms.ComboBox();
            this.label82 = new System.Windows.Forms.Label();
            this.comboBox32 = new System.Windows.Forms.ComboBox();
            this.ETH_RGTP = new System.Windows.Forms.RadioButton();
            this.label83 = new System.Windows.Forms.Label();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.label84 = new System.Windows.Forms.Label();
            this.comboBox29 = new System.Windows.Forms.ComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.comboBox30 = new System.Windows.Forms.ComboBox();
            this.label86 = new System.Windows.Forms.Label();
            this.comboBox31 = new System.Windows.Forms.ComboBox();
            this.ETH_CH1RGDT = new System.Windows.Forms.RadioButton();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.ETH_CH2RGDT = new System.Windows.Forms.RadioButton();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.ETH_CH3RGDT = new System.Windows.Forms.RadioButton();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.ETH_CH4RGDT = new System.Windows.Forms.RadioButton();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.ETH_STCEN = new System.Windows.Forms.RadioButton();
            this.label59 = new System.Windows.Forms.Label();
            this.comboBox22 = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.comboBox36 = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.ETH_STCTM = new System.Windows.Forms.RadioButton();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.ETH_WAKEMD = new System.Windows.Forms.RadioButton();
            this.label67 = new System.Windows.Forms.Label();
            this.comboBox39 = new System.Windows.Forms.ComboBox();
            this.label68 = new System.Windows.Forms.Label();
            this.comboBox37 = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.comboBox38 = new System.Windows.Forms.ComboBox();
            this.label70 = new System.Windows.Forms.Label();
            this.comboBox40 = new System.Windows.Forms.ComboBox();
            this.KEY_WAKE1 = new System.Windows.Forms.RadioButton();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.KEY_WAKE2 = new System.Windows.Forms.RadioButton();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.KEY_WAKE3 = new System.Windows.Forms.RadioButton();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.KEY_WAKE4 = new System.Windows.Forms.RadioButton();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.ETH_OTACFGEN = new System.Windows.Forms.RadioButton();
            this.comboBox47 = new System.Windows.Forms.ComboBox();
            this.ETH_OTAADDR = new System.Windows.Forms.RadioButton();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.ETH_OTAHTM = new System.Windows.Forms.RadioButton();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.ETH_OTACONN = new System.Windows.Forms.RadioButton();
            this.ETH_OTADISC = new System.Windows.Forms.RadioButton();
            this.HTTP_URL = new System.Windows.Forms.RadioButton();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.HTTP_REQ = new System.Windows.Forms.RadioButton();
            this.comboBox46 = new System.Windows.Forms.ComboBox();
            this.SMS_ADMTEL = new System.Windows.Forms.RadioButton();
            this.label87 = new System.Windows.Forms.Label();
            this.comboBox48 = new System.Windows.Forms.ComboBox();
            this.SMS_ADMDEL = new System.Windows.Forms.RadioButton();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.SMS_DEL = new System.Windows.Forms.RadioButton();
            this.HW_SIMCK = new System.Windows.Forms.RadioButton();
            this.NET_CSQ = new System.Windows.Forms.RadioButton();
            this.NET_CREG = new System.Windows.Forms.RadioButton();
            this.NET_LOCATION = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.label89 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.comboBox51 = new System.Windows.Forms.ComboBox();
            this.label92 = new System.Windows.Forms.Label();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.label107 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.label93 = new System.Windows.Forms.Label();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label109 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.label113 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button11 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox57 = new System.Windows.Forms.CheckBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBox46 = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.checkBox52 = new System.Windows.Forms.CheckBox();
            this.checkBox53 = new System.Windows.Forms.CheckBox();
            this.checkBox54 = new System.Windows.Forms.CheckBox();
            this.checkBox56 = new System.Windows.Forms.CheckBox();
            this.checkBox58 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label95 = new System.Windows.Forms.Label();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ModbusCS.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.Silver;
            this.label39.Location = new System.Drawing.Point(8, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(94, 28);
            this.label39.Text = "快速配置";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label39.Click += new System.EventHandler(this.label39_Click);
            this.label39.MouseEnter += new System.EventHandler(this.label39_MouseEnter);
            this.label39.MouseLeave += new System.EventHandler(this.label39_MouseLeave);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Silver;
            this.label20.Location = new System.Drawing.Point(106, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(94, 28);
            this.label20.Text = "AT参数配置";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label20.Click += new System.EventHandler(this.label20_Click);
            this.label20.MouseEnter += new System.EventHandler(this.label20_MouseEnter);
            this.label20.MouseLeave += new System.EventHandler(this.label20_MouseLeave);
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.Silver;
            this.label40.Location = new System.Drawing.Point(204, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(94, 28);
            this.label40.Text = "HEX协议指令";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label40.Click += new System.EventHandler(this.label40_Click);
            this.label40.MouseEnter += new System.EventHandler(this.label40_MouseEnter);
            this.label40.MouseLeave += new System.EventHandler(this.label40_MouseLeave);
            // 
            // ModbusCS
            // 
            this.ModbusCS.BackColor = System.Drawing.Color.Silver;
            this.ModbusCS.Controls.Add(this.label108);
            this.ModbusCS.Location = new System.Drawing.Point(302, 8);
            this.ModbusCS.Name = "ModbusCS";
            this.ModbusCS.Size = new System.Drawing.Size(94, 28);
            this.ModbusCS.Click += new System.EventHandler(this.label108_Click);
            this.ModbusCS.MouseEnter += new System.EventHandler(this.label108_MouseEnter);
            this.ModbusCS.MouseLeave += new System.EventHandler(this.label108_MouseLeave);
            // 
            // label108
            // 
            this.label108.BackColor = System.Drawing.Color.Transparent;
            this.label108.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label108.Location = new System.Drawing.Point(0, 0);
            this.label108.Name = "label108";
            this.label108.Text = "Modbus测试";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label108.Click += new System.EventHandler(this.label108_Click);
            this.label108.MouseEnter += new System.EventHandler(this.label108_MouseEnter);
            this.label108.MouseLeave += new System.EventHandler(this.label108_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.button7);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Location = new System.Drawing.Point(8, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 484);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(1, 2);
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 20);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(390, 440);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // button6
            // 
            this.button6.Enabled = false;
            this.button6.Location = new System.Drawing.Point(8, 448);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(80, 28);
            this.button6.Text = "查询";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Enabled = false;
            this.button7.Location = new System.Drawing.Point(94, 448);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(80, 28);
            this.button7.Text = "设置";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.Enabled = false;
            this.button9.Location = new System.Drawing.Point(180, 448);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(80, 28);
            this.button9.Text = "执行";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(266, 446);
            this.label16.Name = "label16";
            this.label16.Text = "选中参数后点击\r\n查询、设置或执行";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.UT_VER);
            this.tabPage2.Controls.Add(this.UT_IMEI);
            this.tabPage2.Controls.Add(this.UT_WKMODE);
            this.tabPage2.Controls.Add(this.comboBox6);
            this.tabPage2.Controls.Add(this.UT_CFGSV1);
            this.tabPage2.Controls.Add(this.UT_CFGSV2);
            this.tabPage2.Controls.Add(this.UT_CFGSV3);
            this.tabPage2.Controls.Add(this.UT_RECOVERY2);
            this.tabPage2.Controls.Add(this.UT_RECOVERY3);
            this.tabPage2.Controls.Add(this.AT);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "设备";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.UART);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.comboBox8);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.comboBox7);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.comboBox9);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.comboBox10);
            this.tabPage4.Controls.Add(this.DBG_OUTPORT);
            this.tabPage4.Controls.Add(this.label104);
            this.tabPage4.Controls.Add(this.comboBox49);
            this.tabPage4.Controls.Add(this.UT_ATP);
            this.tabPage4.Controls.Add(this.label105);
            this.tabPage4.Controls.Add(this.comboBox42);
            this.tabPage4.Controls.Add(this.label106);
            this.tabPage4.Controls.Add(this.comboBox43);
            this.tabPage4.Controls.Add(this.KEY_AT);
            this.tabPage4.Controls.Add(this.textBox4);
            this.tabPage4.Controls.Add(this.KEY_HEXEN);
            this.tabPage4.Controls.Add(this.comboBox45);
            this.tabPage4.Controls.Add(this.KEY_HEX);
            this.tabPage4.Controls.Add(this.textBox13);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "串口/密码";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.NET_APN);
            this.tabPage6.Controls.Add(this.comboBox11);
            this.tabPage6.Controls.Add(this.label46);
            this.tabPage6.Controls.Add(this.textBox15);
            this.tabPage6.Controls.Add(this.label47);
            this.tabPage6.Controls.Add(this.textBox17);
            this.tabPage6.Controls.Add(this.ETH_LOCIP);
            this.tabPage6.Controls.Add(this.ETH_CHEN);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.comboBox25);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.comboBox23);
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.comboBox24);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Controls.Add(this.comboBox26);
            this.tabPage6.Controls.Add(this.ETH_CHTP);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.comboBox15);
            this.tabPage6.Controls.Add(this.label43);
            this.tabPage6.Controls.Add(this.comboBox16);
            this.tabPage6.Controls.Add(this.label44);
            this.tabPage6.Controls.Add(this.comboBox17);
            this.tabPage6.Controls.Add(this.label45);
            this.tabPage6.Controls.Add(this.comboBox18);
            this.tabPage6.Controls.Add(this.ETH_CH1IP);
            this.tabPage6.Controls.Add(this.label49);
            this.tabPage6.Controls.Add(this.textBox7);
            this.tabPage6.Controls.Add(this.label50);
            this.tabPage6.Controls.Add(this.textBox32);
            this.tabPage6.Controls.Add(this.ETH_CH2IP);
            this.tabPage6.Controls.Add(this.label51);
            this.tabPage6.Controls.Add(this.textBox8);
            this.tabPage6.Controls.Add(this.label52);
            this.tabPage6.Controls.Add(this.textBox9);
            this.tabPage6.Controls.Add(this.ETH_CH3IP);
            this.tabPage6.Controls.Add(this.label53);
            this.tabPage6.Controls.Add(this.textBox10);
            this.tabPage6.Controls.Add(this.label54);
            this.tabPage6.Controls.Add(this.textBox33);
            this.tabPage6.Controls.Add(this.ETH_CH4IP);
            this.tabPage6.Controls.Add(this.label55);
            this.tabPage6.Controls.Add(this.textBox34);
            this.tabPage6.Controls.Add(this.label56);
            this.tabPage6.Controls.Add(this.textBox35);
            this.tabPage6.Controls.Add(this.label48);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "网络/通道";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ETH_TRANP);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.textBox11);
            this.tabPage1.Controls.Add(this.label96);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.textBox5);
            this.tabPage1.Controls.Add(this.label97);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.textBox45);
            this.tabPage1.Controls.Add(this.label98);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.textBox46);
            this.tabPage1.Controls.Add(this.label99);
            this.tabPage1.Controls.Add(this.ETH_PKTP);
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.textBox49);
            this.tabPage1.Controls.Add(this.label100);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.textBox48);
            this.tabPage1.Controls.Add(this.label101);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.textBox47);
            this.tabPage1.Controls.Add(this.label102);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.comboBox44);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.textBox51);
            this.tabPage1.Controls.Add(this.label103);
            this.tabPage1.Controls.Add(this.ETH_PACTEN);
            this.tabPage1.Controls.Add(this.label88);
            this.tabPage1.Controls.Add(this.comboBox50);
            this.tabPage1.Controls.Add(this.ETH_MBT);
            this.tabPage1.Controls.Add(this.comboBox5);
            this.tabPage1.Controls.Add(this.KEY_DATA);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.comboBox41);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.textBox53);
            this.tabPage1.Controls.Add(this.ETH_FLOW);
            this.tabPage1.Controls.Add(this.label35);
            this.tabPage1.Controls.Add(this.textBox50);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.textBox6);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "数据传输";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.ETH_HTEN);
            this.tabPage8.Controls.Add(this.label71);
            this.tabPage8.Controls.Add(this.comboBox12);
            this.tabPage8.Controls.Add(this.label72);
            this.tabPage8.Controls.Add(this.comboBox27);
            this.tabPage8.Controls.Add(this.label73);
            this.tabPage8.Controls.Add(this.comboBox21);
            this.tabPage8.Controls.Add(this.label74);
            this.tabPage8.Controls.Add(this.comboBox28);
            this.tabPage8.Controls.Add(this.ETH_HTTM);
            this.tabPage8.Controls.Add(this.label75);
            this.tabPage8.Controls.Add(this.textBox20);
            this.tabPage8.Controls.Add(this.label76);
            this.tabPage8.Controls.Add(this.textBox23);
            this.tabPage8.Controls.Add(this.label77);
            this.tabPage8.Controls.Add(this.textBox12);
            this.tabPage8.Controls.Add(this.label78);
            this.tabPage8.Controls.Add(this.textBox24);
            this.tabPage8.Controls.Add(this.ETH_CH1HTDT);
            this.tabPage8.Controls.Add(this.textBox16);
            this.tabPage8.Controls.Add(this.ETH_CH2HTDT);
            this.tabPage8.Controls.Add(this.textBox25);
            this.tabPage8.Controls.Add(this.ETH_CH3HTDT);
            this.tabPage8.Controls.Add(this.textBox26);
            this.tabPage8.Controls.Add(this.ETH_CH4HTDT);
            this.tabPage8.Controls.Add(this.textBox27);
            this.tabPage8.Controls.Add(this.label25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "心跳包";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.ETH_RGEN);
            this.tabPage9.Controls.Add(this.label79);
            this.tabPage9.Controls.Add(this.comboBox34);
            this.tabPage9.Controls.Add(this.label80);
            this.tabPage9.Controls.Add(this.comboBox33);
            this.tabPage9.Controls.Add(this.label81);
            this.tabPage9.Controls.Add(this.comboBox35);
            this.tabPage9.Controls.Add(this.label82);
            this.tabPage9.Controls.Add(this.comboBox32);
            this.tabPage9.Controls.Add(this.ETH_RGTP);
            this.tabPage9.Controls.Add(this.label83);
            this.tabPage9.Controls.Add(this.comboBox13);
            this.tabPage9.Controls.Add(this.label84);
            this.tabPage9.Controls.Add(this.comboBox29);
            this.tabPage9.Controls.Add(this.label85);
            this.tabPage9.Controls.Add(this.comboBox30);
            this.tabPage9.Controls.Add(this.label86);
            this.tabPage9.Controls.Add(this.comboBox31);
            this.tabPage9.Controls.Add(this.ETH_CH1RGDT);
            this.tabPage9.Controls.Add(this.textBox22);
            this.tabPage9.Controls.Add(this.ETH_CH2RGDT);
            this.tabPage9.Controls.Add(this.textBox21);
            this.tabPage9.Controls.Add(this.ETH_CH3RGDT);
            this.tabPage9.Controls.Add(this.textBox28);
            this.tabPage9.Controls.Add(this.ETH_CH4RGDT);
            this.tabPage9.Controls.Add(this.textBox29);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "注册包";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.ETH_STCEN);
            this.tabPage7.Controls.Add(this.label59);
            this.tabPage7.Controls.Add(this.comboBox22);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.comboBox20);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.comboBox36);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.comboBox19);
            this.tabPage7.Controls.Add(this.ETH_STCTM);
            this.tabPage7.Controls.Add(this.label63);
            this.tabPage7.Controls.Add(this.textBox38);
            this.tabPage7.Controls.Add(this.label64);
            this.tabPage7.Controls.Add(this.textBox37);
            this.tabPage7.Controls.Add(this.label65);
            this.tabPage7.Controls.Add(this.textBox39);
            this.tabPage7.Controls.Add(this.label66);
            this.tabPage7.Controls.Add(this.textBox36);
            this.tabPage7.Controls.Add(this.ETH_WAKEMD);
            this.tabPage7.Controls.Add(this.label67);
            this.tabPage7.Controls.Add(this.comboBox39);
            this.tabPage7.Controls.Add(this.label68);
            this.tabPage7.Controls.Add(this.comboBox37);
            this.tabPage7.Controls.Add(this.label69);
            this.tabPage7.Controls.Add(this.comboBox38);
            this.tabPage7.Controls.Add(this.label70);
            this.tabPage7.Controls.Add(this.comboBox40);
            this.tabPage7.Controls.Add(this.KEY_WAKE1);
            this.tabPage7.Controls.Add(this.textBox40);
            this.tabPage7.Controls.Add(this.KEY_WAKE2);
            this.tabPage7.Controls.Add(this.textBox41);
            this.tabPage7.Controls.Add(this.KEY_WAKE3);
            this.tabPage7.Controls.Add(this.textBox42);
            this.tabPage7.Controls.Add(this.KEY_WAKE4);
            this.tabPage7.Controls.Add(this.textBox43);
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "短连接";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.ETH_OTACFGEN);
            this.tabPage11.Controls.Add(this.comboBox47);
            this.tabPage11.Controls.Add(this.ETH_OTAADDR);
            this.tabPage11.Controls.Add(this.label57);
            this.tabPage11.Controls.Add(this.textBox18);
            this.tabPage11.Controls.Add(this.label58);
            this.tabPage11.Controls.Add(this.textBox19);
            this.tabPage11.Controls.Add(this.ETH_OTAHTM);
            this.tabPage11.Controls.Add(this.textBox44);
            this.tabPage11.Controls.Add(this.ETH_OTACONN);
            this.tabPage11.Controls.Add(this.ETH_OTADISC);
            this.tabPage11.Controls.Add(this.HTTP_URL);
            this.tabPage11.Controls.Add(this.textBox52);
            this.tabPage11.Controls.Add(this.HTTP_REQ);
            this.tabPage11.Controls.Add(this.comboBox46);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "配置/HTTP";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.SMS_ADMTEL);
            this.tabPage3.Controls.Add(this.label87);
            this.tabPage3.Controls.Add(this.comboBox48);
            this.tabPage3.Controls.Add(this.SMS_ADMDEL);
            this.tabPage3.Controls.Add(this.textBox31);
            this.tabPage3.Controls.Add(this.SMS_DEL);
            this.tabPage3.Controls.Add(this.HW_SIMCK);
            this.tabPage3.Controls.Add(this.NET_CSQ);
            this.tabPage3.Controls.Add(this.NET_CREG);
            this.tabPage3.Controls.Add(this.NET_LOCATION);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "短信/状态";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // UT_VER
            // 
            this.UT_VER.AutoSize = true;
            this.UT_VER.Location = new System.Drawing.Point(8, 10);
            this.UT_VER.Name = "UT_VER";
            this.UT_VER.Text = "查询版本";
            this.UT_VER.UseVisualStyleBackColor = true;
            // 
            // UT_IMEI
            // 
            this.UT_IMEI.AutoSize = true;
            this.UT_IMEI.Location = new System.Drawing.Point(190, 10);
            this.UT_IMEI.Name = "UT_IMEI";
            this.UT_IMEI.Text = "查询IMEI";
            this.UT_IMEI.UseVisualStyleBackColor = true;
            // 
            // UT_WKMODE
            // 
            this.UT_WKMODE.AutoSize = true;
            this.UT_WKMODE.Location = new System.Drawing.Point(8, 40);
            this.UT_WKMODE.Name = "UT_WKMODE";
            this.UT_WKMODE.Text = "工作模式";
            this.UT_WKMODE.UseVisualStyleBackColor = true;
            // 
            // comboBox6
            // 
            this.comboBox6.Items.AddRange(new object[] {
            "NET",
            "HTTPD",
            "SMS"});
            this.comboBox6.Location = new System.Drawing.Point(190, 38);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(100, 20);
            // 
            // UT_CFGSV1
            // 
            this.UT_CFGSV1.AutoSize = true;
            this.UT_CFGSV1.Location = new System.Drawing.Point(8, 70);
            this.UT_CFGSV1.Name = "UT_CFGSV1";
            this.UT_CFGSV1.Text = "保存参数为设定版本1";
            this.UT_CFGSV1.UseVisualStyleBackColor = true;
            // 
            // UT_CFGSV2
            // 
            this.UT_CFGSV2.AutoSize = true;
            this.UT_CFGSV2.Location = new System.Drawing.Point(8, 100);
            this.UT_CFGSV2.Name = "UT_CFGSV2";
            this.UT_CFGSV2.Text = "保存参数为设定版本2";
            this.UT_CFGSV2.UseVisualStyleBackColor = true;
            // 
            // UT_CFGSV3
            // 
            this.UT_CFGSV3.AutoSize = true;
            this.UT_CFGSV3.Location = new System.Drawing.Point(8, 130);
            this.UT_CFGSV3.Name = "UT_CFGSV3";
            this.UT_CFGSV3.Text = "保存参数为设定版本3";
            this.UT_CFGSV3.UseVisualStyleBackColor = true;
            // 
            // UT_RECOVERY2
            // 
            this.UT_RECOVERY2.AutoSize = true;
            this.UT_RECOVERY2.Location = new System.Drawing.Point(8, 160);
            this.UT_RECOVERY2.Name = "UT_RECOVERY2";
            this.UT_RECOVERY2.Text = "恢复用户默认设置";
            this.UT_RECOVERY2.UseVisualStyleBackColor = true;
            // 
            // UT_RECOVERY3
            // 
            this.UT_RECOVERY3.AutoSize = true;
            this.UT_RECOVERY3.Location = new System.Drawing.Point(8, 190);
            this.UT_RECOVERY3.Name = "UT_RECOVERY3";
            this.UT_RECOVERY3.Text = "恢复出厂设置";
            this.UT_RECOVERY3.UseVisualStyleBackColor = true;
            // 
            // AT
            // 
            this.AT.AutoSize = true;
            this.AT.Location = new System.Drawing.Point(8, 220);
            this.AT.Name = "AT";
            this.AT.Text = "AT测试";
            this.AT.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 260);
            this.label2.Name = "label2";
            this.label2.Text = "查询版本、IMEI和工作模式，保存或恢复参数。";
            // 
            // UART
            // 
            this.UART.AutoSize = true;
            this.UART.Location = new System.Drawing.Point(8, 8);
            this.UART.Name = "UART";
            this.UART.Text = "串口参数";
            this.UART.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 36);
            this.label11.Name = "label11";
            this.label11.Text = "波特率";
            // 
            // comboBox8
            // 
            this.comboBox8.Items.AddRange(new object[] {
            "230400",
            "128000",
            "115200",
            "57600",
            "38400",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600"});
            this.comboBox8.Location = new System.Drawing.Point(76, 32);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(80, 20);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(190, 36);
            this.label12.Name = "label12";
            this.label12.Text = "数据位";
            // 
            // comboBox7
            // 
            this.comboBox7.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox7.Location = new System.Drawing.Point(246, 32);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(60, 20);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 64);
            this.label13.Name = "label13";
            this.label13.Text = "停止位";
            // 
            // comboBox9
            // 
            this.comboBox9.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.comboBox9.Location = new System.Drawing.Point(76, 60);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(80, 20);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(190, 64);
            this.label14.Name = "label14";
            this.label14.Text = "校验位";
            // 
            // comboBox10
            // 
            this.comboBox10.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBox10.Location = new System.Drawing.Point(246, 60);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(60, 20);
            // 
            // DBG_OUTPORT
            // 
            this.DBG_OUTPORT.AutoSize = true;
            this.DBG_OUTPORT.Location = new System.Drawing.Point(8, 94);
            this.DBG_OUTPORT.Name = "DBG_OUTPORT";
            this.DBG_OUTPORT.Text = "调试信息输出端口";
            this.DBG_OUTPORT.UseVisualStyleBackColor = true;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(190, 98);
            this.label104.Name = "label104";
            this.label104.Text = "端口";
            // 
            // comboBox49
            // 
            this.comboBox49.Items.AddRange(new object[] {
            "OFF",
            "OUT232",
            "OUT485",
            "OUTALL"});
            this.comboBox49.Location = new System.Drawing.Point(246, 94);
            this.comboBox49.Name = "comboBox49";
            this.comboBox49.Size = new System.Drawing.Size(90, 20);
            // 
            // UT_ATP
            // 
            this.UT_ATP.AutoSize = true;
            this.UT_ATP.Location = new System.Drawing.Point(8, 124);
            this.UT_ATP.Name = "UT_ATP";
            this.UT_ATP.Text = "AT指令回显和密码开关";
            this.UT_ATP.UseVisualStyleBackColor = true;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(20, 154);
            this.label105.Name = "label105";
            this.label105.Text = "回显";
            // 
            // comboBox42
            // 
            this.comboBox42.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox42.Location = new System.Drawing.Point(76, 150);
            this.comboBox42.Name = "comboBox42";
            this.comboBox42.Size = new System.Drawing.Size(60, 20);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(190, 154);
            this.label106.Name = "label106";
            this.label106.Text = "密码开关";
            // 
            // comboBox43
            // 
            this.comboBox43.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox43.Location = new System.Drawing.Point(256, 150);
            this.comboBox43.Name = "comboBox43";
            this.comboBox43.Size = new System.Drawing.Size(60, 20);
            // 
            // KEY_AT
            // 
            this.KEY_AT.AutoSize = true;
            this.KEY_AT.Location = new System.Drawing.Point(8, 184);
            this.KEY_AT.Name = "KEY_AT";
            this.KEY_AT.Text = "AT指令密码";
            this.KEY_AT.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(190, 182);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(170, 21);
            // 
            // KEY_HEXEN
            // 
            this.KEY_HEXEN.AutoSize = true;
            this.KEY_HEXEN.Location = new System.Drawing.Point(8, 214);
            this.KEY_HEXEN.Name = "KEY_HEXEN";
            this.KEY_HEXEN.Text = "协议传输密码开关";
            this.KEY_HEXEN.UseVisualStyleBackColor = true;
            // 
            // comboBox45
            // 
            this.comboBox45.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox45.Location = new System.Drawing.Point(190, 212);
            this.comboBox45.Name = "comboBox45";
            this.comboBox45.Size = new System.Drawing.Size(60, 20);
            // 
            // KEY_HEX
            // 
            this.KEY_HEX.AutoSize = true;
            this.KEY_HEX.Location = new System.Drawing.Point(8, 244);
            this.KEY_HEX.Name = "KEY_HEX";
            this.KEY_HEX.Text = "协议传输密码";
            this.KEY_HEX.UseVisualStyleBackColor = true;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(190, 242);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(170, 21);
            // 
            // NET_APN
            // 
            this.NET_APN.AutoSize = true;
            this.NET_APN.Location = new System.Drawing.Point(8, 6);
            this.NET_APN.Name = "NET_APN";
            this.NET_APN.Text = "APN参数";
            this.NET_APN.UseVisualStyleBackColor = true;
            // 
            // comboBox11
            // 
            this.comboBox11.Items.AddRange(new object[] {
            "CMNET",
            "CMWAP",
            "UNINET",
            "UNIWAP"});
            this.comboBox11.Location = new System.Drawing.Point(190, 4);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(100, 20);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 34);
            this.label46.Name = "label46";
            this.label46.Text = "用户名";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(70, 30);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(100, 21);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(190, 34);
            this.label47.Name = "label47";
            this.label47.Text = "密码";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(230, 30);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(100, 21);
            // 
            // ETH_LOCIP
            // 
            this.ETH_LOCIP.AutoSize = true;
            this.ETH_LOCIP.Location = new System.Drawing.Point(8, 58);
            this.ETH_LOCIP.Name = "ETH_LOCIP";
            this.ETH_LOCIP.Text = "查询本地IP";
            this.ETH_LOCIP.UseVisualStyleBackColor = true;
            // 
            // ETH_CHEN
            // 
            this.ETH_CHEN.AutoSize = true;
            this.ETH_CHEN.Location = new System.Drawing.Point(8, 84);
            this.ETH_CHEN.Name = "ETH_CHEN";
            this.ETH_CHEN.Text = "通道开关";
            this.ETH_CHEN.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 110);
            this.label17.Name = "label17";
            this.label17.Text = "A";
            // 
            // comboBox25
            // 
            this.comboBox25.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox25.Location = new System.Drawing.Point(34, 106);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(62, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(108, 110);
            this.label18.Name = "label18";
            this.label18.Text = "B";
            // 
            // comboBox23
            // 
            this.comboBox23.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox23.Location = new System.Drawing.Point(122, 106);
            this.comboBox23.Name = "comboBox23";
            this.comboBox23.Size = new System.Drawing.Size(62, 20);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(196, 110);
            this.label19.Name = "label19";
            this.label19.Text = "C";
            // 
            // comboBox24
            // 
            this.comboBox24.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox24.Location = new System.Drawing.Point(210, 106);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(62, 20);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(284, 110);
            this.label41.Name = "label41";
            this.label41.Text = "D";
            // 
            // comboBox26
            // 
            this.comboBox26.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox26.Location = new System.Drawing.Point(298, 106);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_CHTP
            // 
            this.ETH_CHTP.AutoSize = true;
            this.ETH_CHTP.Location = new System.Drawing.Point(8, 134);
            this.ETH_CHTP.Name = "ETH_CHTP";
            this.ETH_CHTP.Text = "通道连接方式";
            this.ETH_CHTP.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(20, 160);
            this.label42.Name = "label42";
            this.label42.Text = "A";
            // 
            // comboBox15
            // 
            this.comboBox15.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBox15.Location = new System.Drawing.Point(34, 156);
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.Size = new System.Drawing.Size(62, 20);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(108, 160);
            this.label43.Name = "label43";
            this.label43.Text = "B";
            // 
            // comboBox16
            // 
            this.comboBox16.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBox16.Location = new System.Drawing.Point(122, 156);
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.Size = new System.Drawing.Size(62, 20);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(196, 160);
            this.label44.Name = "label44";
            this.label44.Text = "C";
            // 
            // comboBox17
            // 
            this.comboBox17.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBox17.Location = new System.Drawing.Point(210, 156);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(62, 20);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(284, 160);
            this.label45.Name = "label45";
            this.label45.Text = "D";
            // 
            // comboBox18
            // 
            this.comboBox18.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.comboBox18.Location = new System.Drawing.Point(298, 156);
            this.comboBox18.Name = "comboBox18";
            this.comboBox18.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_CH1IP
            // 
            this.ETH_CH1IP.AutoSize = true;
            this.ETH_CH1IP.Location = new System.Drawing.Point(8, 188);
            this.ETH_CH1IP.Name = "ETH_CH1IP";
            this.ETH_CH1IP.Text = "通道A";
            this.ETH_CH1IP.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(116, 190);
            this.label49.Name = "label49";
            this.label49.Text = "IP";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(136, 186);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(124, 21);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(266, 190);
            this.label50.Name = "label50";
            this.label50.Text = "端口";
            // 
            // textBox32
            // 
            this.textBox32.Location = new System.Drawing.Point(300, 186);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(60, 21);
            // 
            // ETH_CH2IP
            // 
            this.ETH_CH2IP.AutoSize = true;
            this.ETH_CH2IP.Location = new System.Drawing.Point(8, 216);
            this.ETH_CH2IP.Name = "ETH_CH2IP";
            this.ETH_CH2IP.Text = "通道B";
            this.ETH_CH2IP.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(116, 218);
            this.label51.Name = "label51";
            this.label51.Text = "IP";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(136, 214);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(124, 21);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(266, 218);
            this.label52.Name = "label52";
            this.label52.Text = "端口";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(300, 214);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(60, 21);
            // 
            // ETH_CH3IP
            // 
            this.ETH_CH3IP.AutoSize = true;
            this.ETH_CH3IP.Location = new System.Drawing.Point(8, 244);
            this.ETH_CH3IP.Name = "ETH_CH3IP";
            this.ETH_CH3IP.Text = "通道C";
            this.ETH_CH3IP.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(116, 246);
            this.label53.Name = "label53";
            this.label53.Text = "IP";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(136, 242);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(124, 21);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(266, 246);
            this.label54.Name = "label54";
            this.label54.Text = "端口";
            // 
            // textBox33
            // 
            this.textBox33.Location = new System.Drawing.Point(300, 242);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(60, 21);
            // 
            // ETH_CH4IP
            // 
            this.ETH_CH4IP.AutoSize = true;
            this.ETH_CH4IP.Location = new System.Drawing.Point(8, 272);
            this.ETH_CH4IP.Name = "ETH_CH4IP";
            this.ETH_CH4IP.Text = "通道D";
            this.ETH_CH4IP.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(116, 274);
            this.label55.Name = "label55";
            this.label55.Text = "IP";
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(136, 270);
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(124, 21);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(266, 274);
            this.label56.Name = "label56";
            this.label56.Text = "端口";
            // 
            // textBox35
            // 
            this.textBox35.Location = new System.Drawing.Point(300, 270);
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(60, 21);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(8, 302);
            this.label48.Name = "label48";
            this.label48.Text = "IP可填域名；不用的通道请关闭，并清空其IP和端口。";
            // 
            // ETH_TRANP
            // 
            this.ETH_TRANP.AutoSize = true;
            this.ETH_TRANP.Location = new System.Drawing.Point(8, 4);
            this.ETH_TRANP.Name = "ETH_TRANP";
            this.ETH_TRANP.Text = "网络控制参数";
            this.ETH_TRANP.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(14, 30);
            this.label29.Name = "label29";
            this.label29.Text = "上线信号强度";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(98, 26);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(45, 21);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(145, 30);
            this.label96.Name = "label96";
            this.label96.Text = "(1-31)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(200, 30);
            this.label24.Name = "label24";
            this.label24.Text = "重连接时间";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(284, 26);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(45, 21);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(331, 30);
            this.label97.Name = "label97";
            this.label97.Text = "s";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(14, 56);
            this.label26.Name = "label26";
            this.label26.Text = "重传次数";
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(98, 52);
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new System.Drawing.Size(45, 21);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(145, 56);
            this.label98.Name = "label98";
            this.label98.Text = "次";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(200, 56);
            this.label28.Name = "label28";
            this.label28.Text = "发送超时时间";
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(284, 52);
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new System.Drawing.Size(45, 21);
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(331, 56);
            this.label99.Name = "label99";
            this.label99.Text = "s";
            // 
            // ETH_PKTP
            // 
            this.ETH_PKTP.AutoSize = true;
            this.ETH_PKTP.Location = new System.Drawing.Point(8, 80);
            this.ETH_PKTP.Name = "ETH_PKTP";
            this.ETH_PKTP.Text = "数据包参数";
            this.ETH_PKTP.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(14, 106);
            this.label32.Name = "label32";
            this.label32.Text = "网络打包长度";
            // 
            // textBox49
            // 
            this.textBox49.Location = new System.Drawing.Point(98, 102);
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new System.Drawing.Size(45, 21);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(145, 106);
            this.label100.Name = "label100";
            this.label100.Text = "bytes";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(200, 106);
            this.label31.Name = "label31";
            this.label31.Text = "网络打包时间";
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(284, 102);
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(45, 21);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(331, 106);
            this.label101.Name = "label101";
            this.label101.Text = "ms";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(14, 132);
            this.label30.Name = "label30";
            this.label30.Text = "缓存超时时间";
            // 
            // textBox47
            // 
            this.textBox47.Location = new System.Drawing.Point(98, 128);
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new System.Drawing.Size(45, 21);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(145, 132);
            this.label102.Name = "label102";
            this.label102.Text = "s";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(200, 132);
            this.label33.Name = "label33";
            this.label33.Text = "分割标识符开关";
            // 
            // comboBox44
            // 
            this.comboBox44.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox44.Location = new System.Drawing.Point(284, 128);
            this.comboBox44.Name = "comboBox44";
            this.comboBox44.Size = new System.Drawing.Size(55, 20);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(14, 158);
            this.label34.Name = "label34";
            this.label34.Text = "标识符";
            // 
            // textBox51
            // 
            this.textBox51.Location = new System.Drawing.Point(98, 154);
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(45, 21);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(145, 158);
            this.label103.Name = "label103";
            this.label103.Text = "(0-255)";
            // 
            // ETH_PACTEN
            // 
            this.ETH_PACTEN.AutoSize = true;
            this.ETH_PACTEN.Location = new System.Drawing.Point(8, 182);
            this.ETH_PACTEN.Name = "ETH_PACTEN";
            this.ETH_PACTEN.Text = "协议传输开关";
            this.ETH_PACTEN.UseVisualStyleBackColor = true;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(200, 186);
            this.label88.Name = "label88";
            this.label88.Text = "开关";
            // 
            // comboBox50
            // 
            this.comboBox50.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox50.Location = new System.Drawing.Point(284, 182);
            this.comboBox50.Name = "comboBox50";
            this.comboBox50.Size = new System.Drawing.Size(55, 20);
            // 
            // ETH_MBT
            // 
            this.ETH_MBT.AutoSize = true;
            this.ETH_MBT.Location = new System.Drawing.Point(8, 210);
            this.ETH_MBT.Name = "ETH_MBT";
            this.ETH_MBT.Text = "MODBUS协议转换开关";
            this.ETH_MBT.UseVisualStyleBackColor = true;
            // 
            // comboBox5
            // 
            this.comboBox5.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox5.Location = new System.Drawing.Point(284, 208);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(55, 20);
            // 
            // KEY_DATA
            // 
            this.KEY_DATA.AutoSize = true;
            this.KEY_DATA.Location = new System.Drawing.Point(8, 238);
            this.KEY_DATA.Name = "KEY_DATA";
            this.KEY_DATA.Text = "加密传输参数";
            this.KEY_DATA.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(14, 264);
            this.label37.Name = "label37";
            this.label37.Text = "加密开关";
            // 
            // comboBox41
            // 
            this.comboBox41.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox41.Location = new System.Drawing.Point(98, 260);
            this.comboBox41.Name = "comboBox41";
            this.comboBox41.Size = new System.Drawing.Size(55, 20);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(200, 264);
            this.label38.Name = "label38";
            this.label38.Text = "密钥";
            // 
            // textBox53
            // 
            this.textBox53.Location = new System.Drawing.Point(284, 260);
            this.textBox53.Name = "textBox53";
            this.textBox53.Size = new System.Drawing.Size(80, 21);
            // 
            // ETH_FLOW
            // 
            this.ETH_FLOW.AutoSize = true;
            this.ETH_FLOW.Location = new System.Drawing.Point(8, 290);
            this.ETH_FLOW.Name = "ETH_FLOW";
            this.ETH_FLOW.Text = "流量统计参数";
            this.ETH_FLOW.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(14, 316);
            this.label35.Name = "label35";
            this.label35.Text = "上行流量";
            // 
            // textBox50
            // 
            this.textBox50.Location = new System.Drawing.Point(98, 312);
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(80, 21);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(200, 316);
            this.label36.Name = "label36";
            this.label36.Text = "下行流量";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(284, 312);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(80, 21);
            // 
            // ETH_HTEN
            // 
            this.ETH_HTEN.AutoSize = true;
            this.ETH_HTEN.Location = new System.Drawing.Point(8, 6);
            this.ETH_HTEN.Name = "ETH_HTEN";
            this.ETH_HTEN.Text = "心跳包开关";
            this.ETH_HTEN.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(20, 32);
            this.label71.Name = "label71";
            this.label71.Text = "A";
            // 
            // comboBox12
            // 
            this.comboBox12.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox12.Location = new System.Drawing.Point(34, 28);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(62, 20);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(108, 32);
            this.label72.Name = "label72";
            this.label72.Text = "B";
            // 
            // comboBox27
            // 
            this.comboBox27.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox27.Location = new System.Drawing.Point(122, 28);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(62, 20);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(196, 32);
            this.label73.Name = "label73";
            this.label73.Text = "C";
            // 
            // comboBox21
            // 
            this.comboBox21.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox21.Location = new System.Drawing.Point(210, 28);
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.Size = new System.Drawing.Size(62, 20);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(284, 32);
            this.label74.Name = "label74";
            this.label74.Text = "D";
            // 
            // comboBox28
            // 
            this.comboBox28.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox28.Location = new System.Drawing.Point(298, 28);
            this.comboBox28.Name = "comboBox28";
            this.comboBox28.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_HTTM
            // 
            this.ETH_HTTM.AutoSize = true;
            this.ETH_HTTM.Location = new System.Drawing.Point(8, 58);
            this.ETH_HTTM.Name = "ETH_HTTM";
            this.ETH_HTTM.Text = "心跳包时间(1-10000s)";
            this.ETH_HTTM.UseVisualStyleBackColor = true;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(20, 84);
            this.label75.Name = "label75";
            this.label75.Text = "A";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(34, 80);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(62, 21);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(108, 84);
            this.label76.Name = "label76";
            this.label76.Text = "B";
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(122, 80);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(62, 21);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(196, 84);
            this.label77.Name = "label77";
            this.label77.Text = "C";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(210, 80);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(62, 21);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(284, 84);
            this.label78.Name = "label78";
            this.label78.Text = "D";
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(298, 80);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(62, 21);
            // 
            // ETH_CH1HTDT
            // 
            this.ETH_CH1HTDT.AutoSize = true;
            this.ETH_CH1HTDT.Location = new System.Drawing.Point(8, 114);
            this.ETH_CH1HTDT.Name = "ETH_CH1HTDT";
            this.ETH_CH1HTDT.Text = "通道A心跳数据";
            this.ETH_CH1HTDT.UseVisualStyleBackColor = true;
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(150, 112);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH2HTDT
            // 
            this.ETH_CH2HTDT.AutoSize = true;
            this.ETH_CH2HTDT.Location = new System.Drawing.Point(8, 144);
            this.ETH_CH2HTDT.Name = "ETH_CH2HTDT";
            this.ETH_CH2HTDT.Text = "通道B心跳数据";
            this.ETH_CH2HTDT.UseVisualStyleBackColor = true;
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(150, 142);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH3HTDT
            // 
            this.ETH_CH3HTDT.AutoSize = true;
            this.ETH_CH3HTDT.Location = new System.Drawing.Point(8, 174);
            this.ETH_CH3HTDT.Name = "ETH_CH3HTDT";
            this.ETH_CH3HTDT.Text = "通道C心跳数据";
            this.ETH_CH3HTDT.UseVisualStyleBackColor = true;
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(150, 172);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH4HTDT
            // 
            this.ETH_CH4HTDT.AutoSize = true;
            this.ETH_CH4HTDT.Location = new System.Drawing.Point(8, 204);
            this.ETH_CH4HTDT.Name = "ETH_CH4HTDT";
            this.ETH_CH4HTDT.Text = "通道D心跳数据";
            this.ETH_CH4HTDT.UseVisualStyleBackColor = true;
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(150, 202);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(210, 21);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 240);
            this.label25.Name = "label25";
            this.label25.Text = "心跳数据最长40字节；查询时空数据显示为NONE。";
            // 
            // ETH_RGEN
            // 
            this.ETH_RGEN.AutoSize = true;
            this.ETH_RGEN.Location = new System.Drawing.Point(8, 6);
            this.ETH_RGEN.Name = "ETH_RGEN";
            this.ETH_RGEN.Text = "注册包开关";
            this.ETH_RGEN.UseVisualStyleBackColor = true;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(20, 32);
            this.label79.Name = "label79";
            this.label79.Text = "A";
            // 
            // comboBox34
            // 
            this.comboBox34.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox34.Location = new System.Drawing.Point(34, 28);
            this.comboBox34.Name = "comboBox34";
            this.comboBox34.Size = new System.Drawing.Size(62, 20);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(108, 32);
            this.label80.Name = "label80";
            this.label80.Text = "B";
            // 
            // comboBox33
            // 
            this.comboBox33.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox33.Location = new System.Drawing.Point(122, 28);
            this.comboBox33.Name = "comboBox33";
            this.comboBox33.Size = new System.Drawing.Size(62, 20);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(196, 32);
            this.label81.Name = "label81";
            this.label81.Text = "C";
            // 
            // comboBox35
            // 
            this.comboBox35.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox35.Location = new System.Drawing.Point(210, 28);
            this.comboBox35.Name = "comboBox35";
            this.comboBox35.Size = new System.Drawing.Size(62, 20);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(284, 32);
            this.label82.Name = "label82";
            this.label82.Text = "D";
            // 
            // comboBox32
            // 
            this.comboBox32.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox32.Location = new System.Drawing.Point(298, 28);
            this.comboBox32.Name = "comboBox32";
            this.comboBox32.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_RGTP
            // 
            this.ETH_RGTP.AutoSize = true;
            this.ETH_RGTP.Location = new System.Drawing.Point(8, 58);
            this.ETH_RGTP.Name = "ETH_RGTP";
            this.ETH_RGTP.Text = "注册包模式";
            this.ETH_RGTP.UseVisualStyleBackColor = true;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(20, 84);
            this.label83.Name = "label83";
            this.label83.Text = "A";
            // 
            // comboBox13
            // 
            this.comboBox13.Items.AddRange(new object[] {
            "CONN",
            "DAT"});
            this.comboBox13.Location = new System.Drawing.Point(34, 80);
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.Size = new System.Drawing.Size(62, 20);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(108, 84);
            this.label84.Name = "label84";
            this.label84.Text = "B";
            // 
            // comboBox29
            // 
            this.comboBox29.Items.AddRange(new object[] {
            "CONN",
            "DAT"});
            this.comboBox29.Location = new System.Drawing.Point(122, 80);
            this.comboBox29.Name = "comboBox29";
            this.comboBox29.Size = new System.Drawing.Size(62, 20);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(196, 84);
            this.label85.Name = "label85";
            this.label85.Text = "C";
            // 
            // comboBox30
            // 
            this.comboBox30.Items.AddRange(new object[] {
            "CONN",
            "DAT"});
            this.comboBox30.Location = new System.Drawing.Point(210, 80);
            this.comboBox30.Name = "comboBox30";
            this.comboBox30.Size = new System.Drawing.Size(62, 20);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(284, 84);
            this.label86.Name = "label86";
            this.label86.Text = "D";
            // 
            // comboBox31
            // 
            this.comboBox31.Items.AddRange(new object[] {
            "CONN",
            "DAT"});
            this.comboBox31.Location = new System.Drawing.Point(298, 80);
            this.comboBox31.Name = "comboBox31";
            this.comboBox31.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_CH1RGDT
            // 
            this.ETH_CH1RGDT.AutoSize = true;
            this.ETH_CH1RGDT.Location = new System.Drawing.Point(8, 114);
            this.ETH_CH1RGDT.Name = "ETH_CH1RGDT";
            this.ETH_CH1RGDT.Text = "通道A注册包数据";
            this.ETH_CH1RGDT.UseVisualStyleBackColor = true;
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(150, 112);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH2RGDT
            // 
            this.ETH_CH2RGDT.AutoSize = true;
            this.ETH_CH2RGDT.Location = new System.Drawing.Point(8, 144);
            this.ETH_CH2RGDT.Name = "ETH_CH2RGDT";
            this.ETH_CH2RGDT.Text = "通道B注册包数据";
            this.ETH_CH2RGDT.UseVisualStyleBackColor = true;
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(150, 142);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH3RGDT
            // 
            this.ETH_CH3RGDT.AutoSize = true;
            this.ETH_CH3RGDT.Location = new System.Drawing.Point(8, 174);
            this.ETH_CH3RGDT.Name = "ETH_CH3RGDT";
            this.ETH_CH3RGDT.Text = "通道C注册包数据";
            this.ETH_CH3RGDT.UseVisualStyleBackColor = true;
            // 
            // textBox28
            // 
            this.textBox28.Location = new System.Drawing.Point(150, 172);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_CH4RGDT
            // 
            this.ETH_CH4RGDT.AutoSize = true;
            this.ETH_CH4RGDT.Location = new System.Drawing.Point(8, 204);
            this.ETH_CH4RGDT.Name = "ETH_CH4RGDT";
            this.ETH_CH4RGDT.Text = "通道D注册包数据";
            this.ETH_CH4RGDT.UseVisualStyleBackColor = true;
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(150, 202);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(210, 21);
            // 
            // ETH_STCEN
            // 
            this.ETH_STCEN.AutoSize = true;
            this.ETH_STCEN.Location = new System.Drawing.Point(8, 6);
            this.ETH_STCEN.Name = "ETH_STCEN";
            this.ETH_STCEN.Text = "短连接开关";
            this.ETH_STCEN.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(20, 32);
            this.label59.Name = "label59";
            this.label59.Text = "A";
            // 
            // comboBox22
            // 
            this.comboBox22.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox22.Location = new System.Drawing.Point(34, 28);
            this.comboBox22.Name = "comboBox22";
            this.comboBox22.Size = new System.Drawing.Size(62, 20);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(108, 32);
            this.label60.Name = "label60";
            this.label60.Text = "B";
            // 
            // comboBox20
            // 
            this.comboBox20.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox20.Location = new System.Drawing.Point(122, 28);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(62, 20);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(196, 32);
            this.label61.Name = "label61";
            this.label61.Text = "C";
            // 
            // comboBox36
            // 
            this.comboBox36.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox36.Location = new System.Drawing.Point(210, 28);
            this.comboBox36.Name = "comboBox36";
            this.comboBox36.Size = new System.Drawing.Size(62, 20);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(284, 32);
            this.label62.Name = "label62";
            this.label62.Text = "D";
            // 
            // comboBox19
            // 
            this.comboBox19.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox19.Location = new System.Drawing.Point(298, 28);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(62, 20);
            // 
            // ETH_STCTM
            // 
            this.ETH_STCTM.AutoSize = true;
            this.ETH_STCTM.Location = new System.Drawing.Point(8, 58);
            this.ETH_STCTM.Name = "ETH_STCTM";
            this.ETH_STCTM.Text = "短连接下线时间(1-10000s)";
            this.ETH_STCTM.UseVisualStyleBackColor = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(20, 84);
            this.label63.Name = "label63";
            this.label63.Text = "A";
            // 
            // textBox38
            // 
            this.textBox38.Location = new System.Drawing.Point(34, 80);
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new System.Drawing.Size(62, 21);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(108, 84);
            this.label64.Name = "label64";
            this.label64.Text = "B";
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(122, 80);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(62, 21);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(196, 84);
            this.label65.Name = "label65";
            this.label65.Text = "C";
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(210, 80);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(62, 21);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(284, 84);
            this.label66.Name = "label66";
            this.label66.Text = "D";
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(298, 80);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(62, 21);
            // 
            // ETH_WAKEMD
            // 
            this.ETH_WAKEMD.AutoSize = true;
            this.ETH_WAKEMD.Location = new System.Drawing.Point(8, 110);
            this.ETH_WAKEMD.Name = "ETH_WAKEMD";
            this.ETH_WAKEMD.Text = "唤醒方式";
            this.ETH_WAKEMD.UseVisualStyleBackColor = true;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(20, 136);
            this.label67.Name = "label67";
            this.label67.Text = "A";
            // 
            // comboBox39
            // 
            this.comboBox39.Items.AddRange(new object[] {
            "DT",
            "SMS",
            "DSMS"});
            this.comboBox39.Location = new System.Drawing.Point(34, 132);
            this.comboBox39.Name = "comboBox39";
            this.comboBox39.Size = new System.Drawing.Size(62, 20);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(108, 136);
            this.label68.Name = "label68";
            this.label68.Text = "B";
            // 
            // comboBox37
            // 
            this.comboBox37.Items.AddRange(new object[] {
            "DT",
            "SMS",
            "DSMS"});
            this.comboBox37.Location = new System.Drawing.Point(122, 132);
            this.comboBox37.Name = "comboBox37";
            this.comboBox37.Size = new System.Drawing.Size(62, 20);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(196, 136);
            this.label69.Name = "label69";
            this.label69.Text = "C";
            // 
            // comboBox38
            // 
            this.comboBox38.Items.AddRange(new object[] {
            "DT",
            "SMS",
            "DSMS"});
            this.comboBox38.Location = new System.Drawing.Point(210, 132);
            this.comboBox38.Name = "comboBox38";
            this.comboBox38.Size = new System.Drawing.Size(62, 20);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(284, 136);
            this.label70.Name = "label70";
            this.label70.Text = "D";
            // 
            // comboBox40
            // 
            this.comboBox40.Items.AddRange(new object[] {
            "DT",
            "SMS",
            "DSMS"});
            this.comboBox40.Location = new System.Drawing.Point(298, 132);
            this.comboBox40.Name = "comboBox40";
            this.comboBox40.Size = new System.Drawing.Size(62, 20);
            // 
            // KEY_WAKE1
            // 
            this.KEY_WAKE1.AutoSize = true;
            this.KEY_WAKE1.Location = new System.Drawing.Point(8, 166);
            this.KEY_WAKE1.Name = "KEY_WAKE1";
            this.KEY_WAKE1.Text = "通道A唤醒密钥";
            this.KEY_WAKE1.UseVisualStyleBackColor = true;
            // 
            // textBox40
            // 
            this.textBox40.Location = new System.Drawing.Point(190, 164);
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(120, 21);
            // 
            // KEY_WAKE2
            // 
            this.KEY_WAKE2.AutoSize = true;
            this.KEY_WAKE2.Location = new System.Drawing.Point(8, 196);
            this.KEY_WAKE2.Name = "KEY_WAKE2";
            this.KEY_WAKE2.Text = "通道B唤醒密钥";
            this.KEY_WAKE2.UseVisualStyleBackColor = true;
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(190, 194);
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(120, 21);
            // 
            // KEY_WAKE3
            // 
            this.KEY_WAKE3.AutoSize = true;
            this.KEY_WAKE3.Location = new System.Drawing.Point(8, 226);
            this.KEY_WAKE3.Name = "KEY_WAKE3";
            this.KEY_WAKE3.Text = "通道C唤醒密钥";
            this.KEY_WAKE3.UseVisualStyleBackColor = true;
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(190, 224);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(120, 21);
            // 
            // KEY_WAKE4
            // 
            this.KEY_WAKE4.AutoSize = true;
            this.KEY_WAKE4.Location = new System.Drawing.Point(8, 256);
            this.KEY_WAKE4.Name = "KEY_WAKE4";
            this.KEY_WAKE4.Text = "通道D唤醒密钥";
            this.KEY_WAKE4.UseVisualStyleBackColor = true;
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(190, 254);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(120, 21);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 290);
            this.label27.Name = "label27";
            this.label27.Text = "唤醒密钥为6位ASCII可打印字符。";
            // 
            // ETH_OTACFGEN
            // 
            this.ETH_OTACFGEN.AutoSize = true;
            this.ETH_OTACFGEN.Location = new System.Drawing.Point(8, 8);
            this.ETH_OTACFGEN.Name = "ETH_OTACFGEN";
            this.ETH_OTACFGEN.Text = "配置服务器开关";
            this.ETH_OTACFGEN.UseVisualStyleBackColor = true;
            // 
            // comboBox47
            // 
            this.comboBox47.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.comboBox47.Location = new System.Drawing.Point(190, 6);
            this.comboBox47.Name = "comboBox47";
            this.comboBox47.Size = new System.Drawing.Size(60, 20);
            // 
            // ETH_OTAADDR
            // 
            this.ETH_OTAADDR.AutoSize = true;
            this.ETH_OTAADDR.Location = new System.Drawing.Point(8, 38);
            this.ETH_OTAADDR.Name = "ETH_OTAADDR";
            this.ETH_OTAADDR.Text = "配置服务器IP地址和端口";
            this.ETH_OTAADDR.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(20, 66);
            this.label57.Name = "label57";
            this.label57.Text = "IP";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(44, 62);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(180, 21);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(236, 66);
            this.label58.Name = "label58";
            this.label58.Text = "端口";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(272, 62);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(60, 21);
            // 
            // ETH_OTAHTM
            // 
            this.ETH_OTAHTM.AutoSize = true;
            this.ETH_OTAHTM.Location = new System.Drawing.Point(8, 94);
            this.ETH_OTAHTM.Name = "ETH_OTAHTM";
            this.ETH_OTAHTM.Text = "配置服务器心跳时间(s)";
            this.ETH_OTAHTM.UseVisualStyleBackColor = true;
            // 
            // textBox44
            // 
            this.textBox44.Location = new System.Drawing.Point(190, 92);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(80, 21);
            // 
            // ETH_OTACONN
            // 
            this.ETH_OTACONN.AutoSize = true;
            this.ETH_OTACONN.Location = new System.Drawing.Point(8, 124);
            this.ETH_OTACONN.Name = "ETH_OTACONN";
            this.ETH_OTACONN.Text = "连接配置服务器";
            this.ETH_OTACONN.UseVisualStyleBackColor = true;
            // 
            // ETH_OTADISC
            // 
            this.ETH_OTADISC.AutoSize = true;
            this.ETH_OTADISC.Location = new System.Drawing.Point(190, 124);
            this.ETH_OTADISC.Name = "ETH_OTADISC";
            this.ETH_OTADISC.Text = "断开配置服务器";
            this.ETH_OTADISC.UseVisualStyleBackColor = true;
            // 
            // HTTP_URL
            // 
            this.HTTP_URL.AutoSize = true;
            this.HTTP_URL.Location = new System.Drawing.Point(8, 156);
            this.HTTP_URL.Name = "HTTP_URL";
            this.HTTP_URL.Text = "默认HTTP URL地址";
            this.HTTP_URL.UseVisualStyleBackColor = true;
            // 
            // textBox52
            // 
            this.textBox52.Location = new System.Drawing.Point(20, 180);
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new System.Drawing.Size(340, 21);
            // 
            // HTTP_REQ
            // 
            this.HTTP_REQ.AutoSize = true;
            this.HTTP_REQ.Location = new System.Drawing.Point(8, 212);
            this.HTTP_REQ.Name = "HTTP_REQ";
            this.HTTP_REQ.Text = "默认HTTP请求方式";
            this.HTTP_REQ.UseVisualStyleBackColor = true;
            // 
            // comboBox46
            // 
            this.comboBox46.Items.AddRange(new object[] {
            "GET",
            "POST"});
            this.comboBox46.Location = new System.Drawing.Point(190, 210);
            this.comboBox46.Name = "comboBox46";
            this.comboBox46.Size = new System.Drawing.Size(80, 20);
            // 
            // SMS_ADMTEL
            // 
            this.SMS_ADMTEL.AutoSize = true;
            this.SMS_ADMTEL.Location = new System.Drawing.Point(8, 8);
            this.SMS_ADMTEL.Name = "SMS_ADMTEL";
            this.SMS_ADMTEL.Text = "管理员号码";
            this.SMS_ADMTEL.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(20, 36);
            this.label87.Name = "label87";
            this.label87.Text = "号码";
            // 
            // comboBox48
            // 
            this.comboBox48.Location = new System.Drawing.Point(60, 32);
            this.comboBox48.Name = "comboBox48";
            this.comboBox48.Size = new System.Drawing.Size(220, 20);
            // 
            // SMS_ADMDEL
            // 
            this.SMS_ADMDEL.AutoSize = true;
            this.SMS_ADMDEL.Location = new System.Drawing.Point(8, 64);
            this.SMS_ADMDEL.Name = "SMS_ADMDEL";
            this.SMS_ADMDEL.Text = "删除管理员号码";
            this.SMS_ADMDEL.UseVisualStyleBackColor = true;
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(190, 62);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(150, 21);
            // 
            // SMS_DEL
            // 
            this.SMS_DEL.AutoSize = true;
            this.SMS_DEL.Location = new System.Drawing.Point(8, 94);
            this.SMS_DEL.Name = "SMS_DEL";
            this.SMS_DEL.Text = "删除所有短信";
            this.SMS_DEL.UseVisualStyleBackColor = true;
            // 
            // HW_SIMCK
            // 
            this.HW_SIMCK.AutoSize = true;
            this.HW_SIMCK.Location = new System.Drawing.Point(8, 124);
            this.HW_SIMCK.Name = "HW_SIMCK";
            this.HW_SIMCK.Text = "SIM卡检测";
            this.HW_SIMCK.UseVisualStyleBackColor = true;
            // 
            // NET_CSQ
            // 
            this.NET_CSQ.AutoSize = true;
            this.NET_CSQ.Location = new System.Drawing.Point(190, 124);
            this.NET_CSQ.Name = "NET_CSQ";
            this.NET_CSQ.Text = "查询信号强度";
            this.NET_CSQ.UseVisualStyleBackColor = true;
            // 
            // NET_CREG
            // 
            this.NET_CREG.AutoSize = true;
            this.NET_CREG.Location = new System.Drawing.Point(8, 154);
            this.NET_CREG.Name = "NET_CREG";
            this.NET_CREG.Text = "查询网络注册";
            this.NET_CREG.UseVisualStyleBackColor = true;
            // 
            // NET_LOCATION
            // 
            this.NET_LOCATION.AutoSize = true;
            this.NET_LOCATION.Location = new System.Drawing.Point(8, 184);
            this.NET_LOCATION.Name = "NET_LOCATION";
            this.NET_LOCATION.Text = "基站定位";
            this.NET_LOCATION.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 210);
            this.label21.Name = "label21";
            this.label21.Text = "经度：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 232);
            this.label22.Name = "label22";
            this.label22.Text = "纬度：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 254);
            this.label23.Name = "label23";
            this.label23.Text = "海拔：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl2);
            this.panel2.Location = new System.Drawing.Point(8, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 484);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Controls.Add(this.tabPage14);
            this.tabControl2.Controls.Add(this.tabPage15);
            this.tabControl2.Location = new System.Drawing.Point(2, 2);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(388, 478);
            this.tabControl2.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl2_Selected);
            // 
            // tabPage12
            // 
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "TCP/UDP快速配置     ";
            this.tabPage12.AutoScroll = true;
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Text = "HTTP快速配置      ";
            this.tabPage14.AutoScroll = true;
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabPage15
            // 
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Text = "短信快速配置    ";
            this.tabPage15.AutoScroll = true;
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl3);
            this.panel3.Location = new System.Drawing.Point(8, 40);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(392, 438);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage10);
            this.tabControl3.Location = new System.Drawing.Point(2, 2);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.Size = new System.Drawing.Size(388, 432);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.label89);
            this.tabPage10.Controls.Add(this.label91);
            this.tabPage10.Controls.Add(this.comboBox51);
            this.tabPage10.Controls.Add(this.label92);
            this.tabPage10.Controls.Add(this.textBox56);
            this.tabPage10.Controls.Add(this.label107);
            this.tabPage10.Controls.Add(this.label90);
            this.tabPage10.Controls.Add(this.textBox57);
            this.tabPage10.Controls.Add(this.button19);
            this.tabPage10.Controls.Add(this.button15);
            this.tabPage10.Controls.Add(this.button14);
            this.tabPage10.Controls.Add(this.button13);
            this.tabPage10.Controls.Add(this.label93);
            this.tabPage10.Controls.Add(this.textBox58);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "HEX协议指令";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(8, 8);
            this.label89.Name = "label89";
            this.label89.Text = "HEX协议指令：选择命令，填写参数后查询、设置或执行。";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(8, 38);
            this.label91.Name = "label91";
            this.label91.Text = "命令";
            // 
            // comboBox51
            // 
            this.comboBox51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox51.Items.AddRange(new object[] {
            "000 test",
            "001 ATreshow",
            "002 AThvpwd",
            "003 ATpwd",
            "004 HEXhvpwd",
            "005 HEXpwd",
            "006 debug",
            "007 uartbaud",
            "008 uartdat",
            "009 uartstop",
            "010 uartparty",
            "011 imei",
            "012 NET_APNa",
            "013 NET_APNu",
            "014 NET_APNp",
            "015 ownip",
            "016 onlinecsq",
            "017 reconntm",
            "018 retranstms",
            "019 dataouttm",
            "020 ETH_CHENA",
            "021 ETH_CHENB",
            "022 ETH_CHENC",
            "023 ETH_CHEND",
            "024 ETH_CHENcld",
            "025 cfgip",
            "026 cfgcom",
            "027 swtcpudpA",
            "028 swtcpudpB",
            "029 swtcpudpC",
            "030 swtcpudpD",
            "031 ipaddrA",
            "032 ipaddrB",
            "033 ipaddrC",
            "034 ipaddrD",
            "035 comA",
            "036 comB",
            "037 comC",
            "038 comD",
            "039 hrtenA",
            "040 hrtenB",
            "041 hrtenC",
            "042 hrtenD",
            "043 hrttmA",
            "044 hrttmB",
            "045 hrttmC",
            "046 hrttmD",
            "047 hrtdtA",
            "048 hrtdtB",
            "049 hrtdtC",
            "050 hrtdtD",
            "051 hrtcldtm",
            "052 regenA",
            "053 regenB",
            "054 regenC",
            "055 regenD",
            "056 regmodeA",
            "057 regmodeB",
            "058 regmodeC",
            "059 regmodeD",
            "060 regdtA",
            "061 regdtB",
            "062 regdtC",
            "063 regdtD",
            "064 umaxlen",
            "065 upaktime",
            "066 cachtm",
            "067 separatoren",
            "068 separator",
            "069 shortcnenA",
            "070 shortcnenB",
            "071 shortcnenC",
            "072 shortcnenD",
            "073 wakemodeA",
            "074 wakemodeB",
            "075 wakemodeC",
            "076 wakemodeD",
            "077 smswakekyA",
            "078 smswakekyB",
            "079 smswakekyC",
            "080 smswakekyD",
            "081 shortcntmA",
            "082 shortcntmB",
            "083 shortcntmC",
            "084 shortcntmD",
            "085 enpact",
            "086 ensecret",
            "087 sercetval",
            "088 modbusmode",
            "089 adminnuminq",
            "090 adminnumadd",
            "091 adminnumdel",
            "092 flowup",
            "093 flowdown",
            "094 restart",
            "095 UT_RECOVERY3",
            "096 savepara",
            "097 saveasdef",
            "098 Positing",
            "099 Signal",
            "100 simcheck",
            "101 creg",
            "102 linkstaA",
            "103 linkstaB",
            "104 linkstaC",
            "105 linkstaD"});
            this.comboBox51.Location = new System.Drawing.Point(60, 34);
            this.comboBox51.Name = "comboBox51";
            this.comboBox51.Size = new System.Drawing.Size(300, 20);
            this.comboBox51.SelectedIndexChanged += new System.EventHandler(this.comboBox51_SelectedIndexChanged);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(8, 70);
            this.label92.Name = "label92";
            this.label92.Text = "密码";
            // 
            // textBox56
            // 
            this.textBox56.Location = new System.Drawing.Point(60, 66);
            this.textBox56.Name = "textBox56";
            this.textBox56.Size = new System.Drawing.Size(200, 21);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(60, 92);
            this.label107.Name = "label107";
            this.label107.Text = "格式：11 22 33 44 55 66 77 88，不用密码请清空";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(8, 122);
            this.label90.Name = "label90";
            this.label90.Text = "参数";
            // 
            // textBox57
            // 
            this.textBox57.Location = new System.Drawing.Point(60, 118);
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(300, 21);
            this.textBox57.TextChanged += new System.EventHandler(this.textBox57_TextChanged);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(8, 150);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(80, 28);
            this.button19.Text = "查询";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(94, 150);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(80, 28);
            this.button15.Text = "设置";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(180, 150);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(80, 28);
            this.button14.Text = "执行";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(266, 150);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(80, 28);
            this.button13.Text = "清空";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(8, 190);
            this.label93.Name = "label93";
            this.label93.Text = "发送数据";
            // 
            // textBox58
            // 
            this.textBox58.Location = new System.Drawing.Point(8, 210);
            this.textBox58.Multiline = true;
            this.textBox58.Name = "textBox58";
            this.textBox58.ReadOnly = true;
            this.textBox58.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox58.Size = new System.Drawing.Size(360, 150);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tabControl4);
            this.panel5.Location = new System.Drawing.Point(8, 40);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(392, 484);
            // 
            // tabControl4
            // 
            this.tabControl4.Controls.Add(this.tabPage5);
            this.tabControl4.Location = new System.Drawing.Point(2, 2);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.Size = new System.Drawing.Size(388, 478);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label109);
            this.tabPage5.Controls.Add(this.label114);
            this.tabPage5.Controls.Add(this.textBox62);
            this.tabPage5.Controls.Add(this.label112);
            this.tabPage5.Controls.Add(this.textBox60);
            this.tabPage5.Controls.Add(this.label115);
            this.tabPage5.Controls.Add(this.textBox61);
            this.tabPage5.Controls.Add(this.label111);
            this.tabPage5.Controls.Add(this.textBox63);
            this.tabPage5.Controls.Add(this.label116);
            this.tabPage5.Controls.Add(this.textBox59);
            this.tabPage5.Controls.Add(this.label110);
            this.tabPage5.Controls.Add(this.textBox64);
            this.tabPage5.Controls.Add(this.label117);
            this.tabPage5.Controls.Add(this.button23);
            this.tabPage5.Controls.Add(this.button22);
            this.tabPage5.Controls.Add(this.label113);
            this.tabPage5.Controls.Add(this.textBox65);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Modbus RTU";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(8, 8);
            this.label109.Name = "label109";
            this.label109.Text = "Modbus RTU测试帧，校验码CRC16自动添加。";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(8, 42);
            this.label114.Name = "label114";
            this.label114.Text = "从机地址(0-255)";
            // 
            // textBox62
            // 
            this.textBox62.Location = new System.Drawing.Point(150, 38);
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(100, 21);
            this.textBox62.TextChanged += new System.EventHandler(this.textBox62_TextChanged);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(8, 70);
            this.label112.Name = "label112";
            this.label112.Text = "功能码(0-255)";
            // 
            // textBox60
            // 
            this.textBox60.Location = new System.Drawing.Point(150, 66);
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new System.Drawing.Size(100, 21);
            this.textBox60.TextChanged += new System.EventHandler(this.textBox60_TextChanged);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(8, 98);
            this.label115.Name = "label115";
            this.label115.Text = "寄存器地址(0-65535)";
            // 
            // textBox61
            // 
            this.textBox61.Location = new System.Drawing.Point(150, 94);
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(100, 21);
            this.textBox61.TextChanged += new System.EventHandler(this.textBox61_TextChanged);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(8, 126);
            this.label111.Name = "label111";
            this.label111.Text = "数量/数值(0-65535)";
            // 
            // textBox63
            // 
            this.textBox63.Location = new System.Drawing.Point(150, 122);
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(100, 21);
            this.textBox63.TextChanged += new System.EventHandler(this.textBox63_TextChanged);
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(8, 154);
            this.label116.Name = "label116";
            this.label116.Text = "字节数(0-255)";
            // 
            // textBox59
            // 
            this.textBox59.Location = new System.Drawing.Point(150, 150);
            this.textBox59.Name = "textBox59";
            this.textBox59.Size = new System.Drawing.Size(100, 21);
            this.textBox59.TextChanged += new System.EventHandler(this.textBox59_TextChanged);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(8, 182);
            this.label110.Name = "label110";
            this.label110.Text = "数据";
            // 
            // textBox64
            // 
            this.textBox64.Location = new System.Drawing.Point(150, 178);
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(210, 21);
            this.textBox64.TextChanged += new System.EventHandler(this.textBox64_TextChanged);
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(150, 204);
            this.label117.Name = "label117";
            this.label117.Text = "格式：11 22 aa";
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(8, 228);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(170, 28);
            this.button23.Text = "发送(读/写单个)";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(190, 228);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(170, 28);
            this.button22.Text = "发送(写多个)";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(8, 268);
            this.label113.Name = "label113";
            this.label113.Text = "发送帧";
            // 
            // textBox65
            // 
            this.textBox65.Location = new System.Drawing.Point(8, 288);
            this.textBox65.Multiline = true;
            this.textBox65.Name = "textBox65";
            this.textBox65.ReadOnly = true;
            this.textBox65.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox65.Size = new System.Drawing.Size(360, 100);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 530);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(392, 96);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 630);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(392, 14);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(8, 650);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(96, 28);
            this.button11.Text = "进入配置模式";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(108, 650);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(70, 28);
            this.button5.Text = "复位";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(182, 650);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(70, 28);
            this.button10.Text = "AT重启";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(256, 650);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(76, 28);
            this.button12.Text = "保存参数";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(336, 650);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(64, 28);
            this.button18.Text = "清除";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.comboBox14);
            this.groupBox1.Controls.Add(this.button8);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(410, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(590, 84);
            this.groupBox1.Text = "串口设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 26);
            this.label3.Name = "label3";
            this.label3.Text = "端口";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(44, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(110, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(162, 26);
            this.label4.Name = "label4";
            this.label4.Text = "波特率";
            // 
            // comboBox2
            // 
            this.comboBox2.Items.AddRange(new object[] {
            "921600",
            "460800",
            "230400",
            "128000",
            "115200",
            "57600",
            "38400",
            "19200",
            "9600",
            "4800",
            "2400",
            "1200",
            "600"});
            this.comboBox2.Location = new System.Drawing.Point(208, 22);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(80, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(296, 26);
            this.label5.Name = "label5";
            this.label5.Text = "数据位";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] {
            "8",
            "7"});
            this.comboBox3.Location = new System.Drawing.Point(342, 22);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(45, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(394, 26);
            this.label6.Name = "label6";
            this.label6.Text = "停止位";
            // 
            // comboBox4
            // 
            this.comboBox4.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.comboBox4.Location = new System.Drawing.Point(440, 22);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(45, 20);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(492, 26);
            this.label15.Name = "label15";
            this.label15.Text = "校验位";
            // 
            // comboBox14
            // 
            this.comboBox14.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBox14.Location = new System.Drawing.Point(528, 22);
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.Size = new System.Drawing.Size(56, 20);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(44, 50);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(110, 28);
            this.button8.Text = "刷新串口";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(208, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.Text = "打开端口";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.button16);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.button17);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox57);
            this.groupBox2.Controls.Add(this.textBox14);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.checkBox46);
            this.groupBox2.Controls.Add(this.panel9);
            this.groupBox2.Controls.Add(this.checkBox58);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.label95);
            this.groupBox2.Controls.Add(this.textBox55);
            this.groupBox2.Location = new System.Drawing.Point(410, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(590, 500);
            this.groupBox2.Text = "数据收发";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 22);
            this.label7.Name = "label7";
            this.label7.Text = "接收:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(48, 22);
            this.label9.Name = "label9";
            this.label9.Text = "0";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(120, 16);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(56, 24);
            this.button16.Text = "清零";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(190, 20);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "HEX显示";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(290, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 24);
            this.button4.Text = "清除接收";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(10, 44);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox3.Size = new System.Drawing.Size(570, 250);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 304);
            this.label8.Name = "label8";
            this.label8.Text = "发送:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 304);
            this.label10.Name = "label10";
            this.label10.Text = "0";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(120, 298);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(56, 24);
            this.button17.Text = "清零";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(190, 302);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "HEX发送";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox57
            // 
            this.checkBox57.AutoSize = true;
            this.checkBox57.Location = new System.Drawing.Point(290, 302);
            this.checkBox57.Name = "checkBox57";
            this.checkBox57.Text = "定时发送(ms)";
            this.checkBox57.UseVisualStyleBackColor = true;
            this.checkBox57.CheckedChanged += new System.EventHandler(this.checkBox57_CheckedChanged);
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(400, 300);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(60, 21);
            this.textBox14.Text = "1000";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(10, 328);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(470, 64);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(490, 328);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.Text = "发送";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(490, 362);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 30);
            this.button3.Text = "清除发送";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBox46
            // 
            this.checkBox46.AutoSize = true;
            this.checkBox46.Location = new System.Drawing.Point(10, 404);
            this.checkBox46.Name = "checkBox46";
            this.checkBox46.Text = "Socket前缀";
            this.checkBox46.UseVisualStyleBackColor = true;
            this.checkBox46.CheckedChanged += new System.EventHandler(this.checkBox46_CheckedChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.checkBox52);
            this.panel9.Controls.Add(this.checkBox53);
            this.panel9.Controls.Add(this.checkBox54);
            this.panel9.Controls.Add(this.checkBox56);
            this.panel9.Location = new System.Drawing.Point(110, 400);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(200, 24);
            // 
            // checkBox52
            // 
            this.checkBox52.AutoSize = true;
            this.checkBox52.Location = new System.Drawing.Point(4, 3);
            this.checkBox52.Name = "checkBox52";
            this.checkBox52.Text = "A";
            this.checkBox52.UseVisualStyleBackColor = true;
            // 
            // checkBox53
            // 
            this.checkBox53.AutoSize = true;
            this.checkBox53.Location = new System.Drawing.Point(52, 3);
            this.checkBox53.Name = "checkBox53";
            this.checkBox53.Text = "B";
            this.checkBox53.UseVisualStyleBackColor = true;
            // 
            // checkBox54
            // 
            this.checkBox54.AutoSize = true;
            this.checkBox54.Location = new System.Drawing.Point(100, 3);
            this.checkBox54.Name = "checkBox54";
            this.checkBox54.Text = "C";
            this.checkBox54.UseVisualStyleBackColor = true;
            // 
            // checkBox56
            // 
            this.checkBox56.AutoSize = true;
            this.checkBox56.Location = new System.Drawing.Point(148, 3);
            this.checkBox56.Name = "checkBox56";
            this.checkBox56.Text = "D";
            this.checkBox56.UseVisualStyleBackColor = true;
            // 
            // checkBox58
            // 
            this.checkBox58.AutoSize = true;
            this.checkBox58.Location = new System.Drawing.Point(10, 434);
            this.checkBox58.Name = "checkBox58";
            this.checkBox58.Text = "协议传输";
            this.checkBox58.UseVisualStyleBackColor = true;
            this.checkBox58.CheckedChanged += new System.EventHandler(this.checkBox58_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBox8);
            this.panel4.Controls.Add(this.checkBox7);
            this.panel4.Controls.Add(this.checkBox6);
            this.panel4.Controls.Add(this.checkBox5);
            this.panel4.Location = new System.Drawing.Point(110, 430);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(300, 24);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(4, 3);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Text = "通道A";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(74, 3);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Text = "通道B";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(144, 3);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Text = "通道C";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(214, 3);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "通道D";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(10, 466);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "协议传输密码";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(130, 468);
            this.label95.Name = "label95";
            this.label95.Text = "8字节";
            // 
            // textBox55
            // 
            this.textBox55.Location = new System.Drawing.Point(176, 464);
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(200, 21);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(420, 602);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "AT指令密码";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // textBox54
            // 
            this.textBox54.Location = new System.Drawing.Point(530, 600);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(160, 21);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(696, 604);
            this.label94.Name = "label94";
            this.label94.Text = "(20字节以内的ASCII字符串)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(420, 634);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(466, 646);
            this.label1.Name = "label1";
            this.label1.Text = "DTU配置调试工具";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(780, 646);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "官方网站";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(880, 646);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Text = "网上商城";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1010, 686);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label94);
            this.Controls.Add(this.textBox54);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ModbusCS);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label39);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DTU配置调试工具";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ModbusCS.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label108;
    }
}
