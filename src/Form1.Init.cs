/*
 * Sets up the debugger's main form once it has loaded. It lists the serial ports, picks the
 * default choices, starts the command timers, allocates and resets the shared receive state in
 * at_uart, stacks the overlapping panels and wires the serial and timer handlers. It then
 * registers each command radio button under its Name in two tables: _at_cbs holds the callback for
 * that command and chkBoxs holds the control itself. Each button also gets a tag string in
 * AccessibleDescription. tabControl1_Selected and CheckedChanged_Handler read the "ch", "sh" and
 * "zh" parts of that tag to enable or disable button6, button7 and button9. The three *_Add
 * helpers build a Label, TextBox or ComboBox at run time and add it to a given tab page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;

namespace AS81_DTU_debugger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Call this only once. Every event hookup below uses +=, so a second call would attach
        /// each handler again and it would run twice per event. The command registration uses
        /// indexer assignment, so a second call would overwrite those entries instead of adding
        /// duplicates. The serial handler is attached only after the receive buffer and counters
        /// are reset, so incoming data finds them in place.
        /// </summary>
        private void init_advance()
        {
            // The counter is declared outside the loop and starts at 0; only the buffer-clearing
            // loop below uses it.
            int i = 0;
            // The list is emptied first so the port names are not added twice if this runs again.
            comboBox1.Items.Clear();
            //获取所有串口的名字  
            string[] ports = SerialPort.GetPortNames();
            // GetPortNames returns an empty array when no ports exist, and then nothing is added.
            foreach (string port in ports)
            {
                //往下拉列表里面添加串口  
                comboBox1.Items.Add(port);
            }
            // With no ports the combo text is left as it is; reading Items[0] on an empty list
            // would throw ArgumentOutOfRangeException.
            if (comboBox1.Items.Count != 0)
            {
                comboBox1.Text = comboBox1.Items[0].ToString();
            }
            // These indexes point into item lists defined elsewhere. Index 8 needs at least nine
            // items in comboBox2 and index 0 needs at least one item in each of the others, or the
            // setter throws ArgumentOutOfRangeException.
            comboBox2.SelectedIndex = 8;
            comboBox3.SelectedIndex = 0;
            comboBox4.SelectedIndex = 0;
            comboBox14.SelectedIndex = 0;
            this.MaximizeBox = false;
            // These are System.Timers timers, so Elapsed runs on a thread-pool thread unless a
            // SynchronizingObject is set. Each timer is enabled just before its handler is
            // attached, so any tick that fired in between would reach no handler.
            cmd_timer.Enabled = true;
            cmd_timer.Elapsed += new System.Timers.ElapsedEventHandler(cmd_timer_cb);
            intocmd_timer.Enabled = true;
            intocmd_timer.Elapsed += new System.Timers.ElapsedEventHandler(intocmd_timer_cb);
            reset_timer.Enabled = true;
            reset_timer.Elapsed += new System.Timers.ElapsedEventHandler(reset_timer_cb);
            // The receive buffer is 10 * 1024 * 1024 = 10,485,760 bytes and is replaced with a new
            // array on each call.
            at_uart.uart_rx_buff = new Byte[10 * 1024 * 1024];
            for (; i < 10 * 1024 * 1024; i++)
            {
                at_uart.uart_rx_buff[i] = 0;
                // The same pass also clears the first eight entries of hexpwd, so hexpwd must hold
                // at least eight elements.
                if (i < 8) hexpwd[i] = 0;
            }
            // These lines reset the receive state: both end-of-command flags are cleared, and the
            // start index and the receive and transmit counters all return to zero.
            at_uart.uart_rx_cmd_timeout = false;
            at_uart.uart_rx_cmd_end = false;
            at_uart.startidx = 0;
            at_uart.rxcnt = 0;
            at_uart.txcnt = 0;
            // 逐字节发送的间隔（ms，至少为1）和等待发送完成的最长时间（ms）。
            at_uart.uart_tx_time_pace = 1;
            // 2000 ms gives a two-second limit.
            at_uart.uart_tx_timeout = 2000;
            // Panels 2, 3 and 5 take panel1's width. Panels 2 and 5 also take its height, and
            // panel3 gets a fixed height of 438.
            this.panel3.Width = this.panel1.Width;
            this.panel2.Width = this.panel1.Width;
            this.panel5.Width = this.panel1.Width;
            this.panel5.Height = this.panel2.Height = this.panel1.Height;
            this.panel3.Height = 438;
            // All four panels share panel1's top-left corner, so they lie on top of one another in
            // the same area.
            this.panel2.Location = new System.Drawing.Point(this.panel1.Location.X, this.panel1.Location.Y);
            this.panel3.Location = new System.Drawing.Point(this.panel1.Location.X, this.panel1.Location.Y);
            this.panel5.Location = new System.Drawing.Point(this.panel1.Location.X, this.panel1.Location.Y);
            // Runs the label39 click handler directly once the panels are laid out. The sender it
            // receives is a boxed int 0, not a control.
            label39_Click(0, new System.EventArgs());
            // SerialPort raises DataReceived on a secondary thread, not the UI thread.
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialport1_ReceivedDataHandler);
            // STR_uart_rx_cb is added to the multicast delegate _uart_cbs, next to any handlers
            // already in it.
            _uart_cbs += new UARTRXCBType(STR_uart_rx_cb);
            // txTimer is only given its handler here; unlike the three timers above, it is not
            // enabled.
            txTimer.Elapsed += new System.Timers.ElapsedEventHandler(auto_tx_bytes_timerhandler);
            // Each command gets the same four steps. Its callback goes into _at_cbs and the button
            // into chkBoxs, both keyed by the control's Name. Then a tag is set and the shared
            // CheckedChanged_Handler is attached. Names must be unique, because a repeated key
            // silently replaces the earlier entry. The tag is read by substring: "ch" enables
            // button6, "sh" enables button7 and "zh" enables button9. For example, "ch" alone
            // leaves only button6 enabled.
            _at_cbs[UT_VER.Name] = new atCBCollection.ATCBType(chkbx_UT_VER_cb);
            chkBoxs[UT_VER.Name] = UT_VER;
            chkBoxs[UT_VER.Name].AccessibleDescription = "ch";
            chkBoxs[UT_VER.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_CFGSV1.Name] = new atCBCollection.ATCBType(chkbx_UT_CFGSV1_cb);
            chkBoxs[UT_CFGSV1.Name] = UT_CFGSV1;
            chkBoxs[UT_CFGSV1.Name].AccessibleDescription = "ch";
            chkBoxs[UT_CFGSV1.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_CFGSV2.Name] = new atCBCollection.ATCBType(chkbx_UT_CFGSV2_cb);
            chkBoxs[UT_CFGSV2.Name] = UT_CFGSV2;
            // With "ch,zh", button6 and button9 are enabled and button7 is disabled.
            chkBoxs[UT_CFGSV2.Name].AccessibleDescription = "ch,zh";
            chkBoxs[UT_CFGSV2.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_CFGSV3.Name] = new atCBCollection.ATCBType(chkbx_UT_CFGSV3_cb);
            chkBoxs[UT_CFGSV3.Name] = UT_CFGSV3;
            chkBoxs[UT_CFGSV3.Name].AccessibleDescription = "ch";
            chkBoxs[UT_CFGSV3.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_RECOVERY2.Name] = new atCBCollection.ATCBType(chkbx_UT_RECOVERY2_cb);
            chkBoxs[UT_RECOVERY2.Name] = UT_RECOVERY2;
            // A "zh"-only tag disables button6 and button7 and enables only button9.
            chkBoxs[UT_RECOVERY2.Name].AccessibleDescription = "zh";
            chkBoxs[UT_RECOVERY2.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_RECOVERY3.Name] = new atCBCollection.ATCBType(chkbx_UT_RECOVERY3_cb);
            chkBoxs[UT_RECOVERY3.Name] = UT_RECOVERY3;
            chkBoxs[UT_RECOVERY3.Name].AccessibleDescription = "zh";
            chkBoxs[UT_RECOVERY3.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UART.Name] = new atCBCollection.ATCBType(chkbx_UART_cb);
            chkBoxs[UART.Name] = UART;
            chkBoxs[UART.Name].AccessibleDescription = "ch,sh";
            chkBoxs[UART.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_LOCIP.Name] = new atCBCollection.ATCBType(chkbx_ETH_LOCIP_cb);
            chkBoxs[ETH_LOCIP.Name] = ETH_LOCIP;
            chkBoxs[ETH_LOCIP.Name].AccessibleDescription = "ch";
            chkBoxs[ETH_LOCIP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[NET_APN.Name] = new atCBCollection.ATCBType(chkbx_NET_APN_cb);
            chkBoxs[NET_APN.Name] = NET_APN;
            chkBoxs[NET_APN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[NET_APN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CHEN.Name] = new atCBCollection.ATCBType(chkbx_ETH_CHEN_cb);
            chkBoxs[ETH_CHEN.Name] = ETH_CHEN;
            chkBoxs[ETH_CHEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CHEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CHTP.Name] = new atCBCollection.ATCBType(chkbx_ETH_CHTP_cb);
            chkBoxs[ETH_CHTP.Name] = ETH_CHTP;
            chkBoxs[ETH_CHTP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CHTP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH1IP.Name] = new atCBCollection.ATCBType(chkbx_ETH_CH1IP_cb);
            chkBoxs[ETH_CH1IP.Name] = ETH_CH1IP;
            chkBoxs[ETH_CH1IP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH1IP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH2IP.Name] = new atCBCollection.ATCBType(chkbx_ETH_CH2IP_cb);
            chkBoxs[ETH_CH2IP.Name] = ETH_CH2IP;
            chkBoxs[ETH_CH2IP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH2IP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH3IP.Name] = new atCBCollection.ATCBType(chkbx_ETH_CH3IP_cb);
            chkBoxs[ETH_CH3IP.Name] = ETH_CH3IP;
            chkBoxs[ETH_CH3IP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH3IP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH4IP.Name] = new atCBCollection.ATCBType(chkbx_ETH_CH4IP_cb);
            chkBoxs[ETH_CH4IP.Name] = ETH_CH4IP;
            chkBoxs[ETH_CH4IP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH4IP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_OTACFGEN.Name] = new atCBCollection.ATCBType(chkbx_ETH_OTACFGEN_cb);
            chkBoxs[ETH_OTACFGEN.Name] = ETH_OTACFGEN;
            chkBoxs[ETH_OTACFGEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_OTACFGEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_OTAADDR.Name] = new atCBCollection.ATCBType(chkbx_ETH_OTAADDR_cb);
            chkBoxs[ETH_OTAADDR.Name] = ETH_OTAADDR;
            chkBoxs[ETH_OTAADDR.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_OTAADDR.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[HTTP_URL.Name] = new atCBCollection.ATCBType(chkbx_HTTPURL_cb);
            chkBoxs[HTTP_URL.Name] = HTTP_URL;
            chkBoxs[HTTP_URL.Name].AccessibleDescription = "ch,sh";
            chkBoxs[HTTP_URL.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[HTTP_REQ.Name] = new atCBCollection.ATCBType(chkbx_HTTPRQ_cb);
            chkBoxs[HTTP_REQ.Name] = HTTP_REQ;
            chkBoxs[HTTP_REQ.Name].AccessibleDescription = "ch,sh";
            chkBoxs[HTTP_REQ.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            // The key is always the control's Name, even where the callback's name differs from
            // it, as with ETH_OTACONN and chkbx_CONNCLD_cb here.
            _at_cbs[ETH_OTACONN.Name] = new atCBCollection.ATCBType(chkbx_CONNCLD_cb);
            chkBoxs[ETH_OTACONN.Name] = ETH_OTACONN;
            chkBoxs[ETH_OTACONN.Name].AccessibleDescription = "zh";
            chkBoxs[ETH_OTACONN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_OTADISC.Name] = new atCBCollection.ATCBType(chkbx_STOPCLD_cb);
            chkBoxs[ETH_OTADISC.Name] = ETH_OTADISC;
            chkBoxs[ETH_OTADISC.Name].AccessibleDescription = "zh";
            chkBoxs[ETH_OTADISC.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[NET_CREG.Name] = new atCBCollection.ATCBType(chkbx_CREG_cb);
            chkBoxs[NET_CREG.Name] = NET_CREG;
            chkBoxs[NET_CREG.Name].AccessibleDescription = "ch";
            chkBoxs[NET_CREG.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_STCEN.Name] = new atCBCollection.ATCBType(chkbx_STCNEN_cb);
            chkBoxs[ETH_STCEN.Name] = ETH_STCEN;
            chkBoxs[ETH_STCEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_STCEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_STCTM.Name] = new atCBCollection.ATCBType(chkbx_TIMSTCN_cb);
            chkBoxs[ETH_STCTM.Name] = ETH_STCTM;
            chkBoxs[ETH_STCTM.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_STCTM.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_WAKEMD.Name] = new atCBCollection.ATCBType(chkbx_WAKMOD_cb);
            chkBoxs[ETH_WAKEMD.Name] = ETH_WAKEMD;
            chkBoxs[ETH_WAKEMD.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_WAKEMD.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_WAKE1.Name] = new atCBCollection.ATCBType(chkbx_WAKKEY1_cb);
            chkBoxs[KEY_WAKE1.Name] = KEY_WAKE1;
            chkBoxs[KEY_WAKE1.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_WAKE1.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_WAKE2.Name] = new atCBCollection.ATCBType(chkbx_WAKKEY2_cb);
            chkBoxs[KEY_WAKE2.Name] = KEY_WAKE2;
            chkBoxs[KEY_WAKE2.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_WAKE2.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_WAKE3.Name] = new atCBCollection.ATCBType(chkbx_WAKKEY3_cb);
            chkBoxs[KEY_WAKE3.Name] = KEY_WAKE3;
            chkBoxs[KEY_WAKE3.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_WAKE3.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_WAKE4.Name] = new atCBCollection.ATCBType(chkbx_WAKKEY4_cb);
            chkBoxs[KEY_WAKE4.Name] = KEY_WAKE4;
            chkBoxs[KEY_WAKE4.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_WAKE4.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_HTEN.Name] = new atCBCollection.ATCBType(chkbx_HRTEN_cb);
            chkBoxs[ETH_HTEN.Name] = ETH_HTEN;
            chkBoxs[ETH_HTEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_HTEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_HTTM.Name] = new atCBCollection.ATCBType(chkbx_TIMHRT_cb);
            chkBoxs[ETH_HTTM.Name] = ETH_HTTM;
            chkBoxs[ETH_HTTM.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_HTTM.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_OTAHTM.Name] = new atCBCollection.ATCBType(chkbx_CLDHRTTM_cb);
            chkBoxs[ETH_OTAHTM.Name] = ETH_OTAHTM;
            chkBoxs[ETH_OTAHTM.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_OTAHTM.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH1HTDT.Name] = new atCBCollection.ATCBType(chkbx_HRTDT1_cb);
            chkBoxs[ETH_CH1HTDT.Name] = ETH_CH1HTDT;
            chkBoxs[ETH_CH1HTDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH1HTDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH2HTDT.Name] = new atCBCollection.ATCBType(chkbx_HRTDT2_cb);
            chkBoxs[ETH_CH2HTDT.Name] = ETH_CH2HTDT;
            chkBoxs[ETH_CH2HTDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH2HTDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH3HTDT.Name] = new atCBCollection.ATCBType(chkbx_HRTDT3_cb);
            chkBoxs[ETH_CH3HTDT.Name] = ETH_CH3HTDT;
            chkBoxs[ETH_CH3HTDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH3HTDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH4HTDT.Name] = new atCBCollection.ATCBType(chkbx_HRTDT4_cb);
            chkBoxs[ETH_CH4HTDT.Name] = ETH_CH4HTDT;
            chkBoxs[ETH_CH4HTDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH4HTDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_RGEN.Name] = new atCBCollection.ATCBType(chkbx_REGEN_cb);
            chkBoxs[ETH_RGEN.Name] = ETH_RGEN;
            chkBoxs[ETH_RGEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_RGEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_RGTP.Name] = new atCBCollection.ATCBType(chkbx_REGMOD_cb);
            chkBoxs[ETH_RGTP.Name] = ETH_RGTP;
            chkBoxs[ETH_RGTP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_RGTP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH1RGDT.Name] = new atCBCollection.ATCBType(chkbx_REGDT1_cb);
            chkBoxs[ETH_CH1RGDT.Name] = ETH_CH1RGDT;
            chkBoxs[ETH_CH1RGDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH1RGDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH2RGDT.Name] = new atCBCollection.ATCBType(chkbx_REGDT2_cb);
            chkBoxs[ETH_CH2RGDT.Name] = ETH_CH2RGDT;
            chkBoxs[ETH_CH2RGDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH2RGDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH3RGDT.Name] = new atCBCollection.ATCBType(chkbx_REGDT3_cb);
            chkBoxs[ETH_CH3RGDT.Name] = ETH_CH3RGDT;
            chkBoxs[ETH_CH3RGDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH3RGDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_CH4RGDT.Name] = new atCBCollection.ATCBType(chkbx_REGDT4_cb);
            chkBoxs[ETH_CH4RGDT.Name] = ETH_CH4RGDT;
            chkBoxs[ETH_CH4RGDT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_CH4RGDT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);

            // The registrations continue in the same four-step pattern; the blank line above does
            // not change how these entries are handled.
            _at_cbs[UT_ATP.Name] = new atCBCollection.ATCBType(chkbx_ATPM_cb);
            chkBoxs[UT_ATP.Name] = UT_ATP;
            chkBoxs[UT_ATP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[UT_ATP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_AT.Name] = new atCBCollection.ATCBType(chkbx_ATPWD_cb);
            chkBoxs[KEY_AT.Name] = KEY_AT;
            chkBoxs[KEY_AT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_AT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_HEXEN.Name] = new atCBCollection.ATCBType(chkbx_HEXPWDEN_cb);
            chkBoxs[KEY_HEXEN.Name] = KEY_HEXEN;
            chkBoxs[KEY_HEXEN.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_HEXEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_HEX.Name] = new atCBCollection.ATCBType(chkbx_HEXPWD_cb);
            chkBoxs[KEY_HEX.Name] = KEY_HEX;
            chkBoxs[KEY_HEX.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_HEX.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[SMS_ADMTEL.Name] = new atCBCollection.ATCBType(chkbx_ADMVIEW_cb);
            chkBoxs[SMS_ADMTEL.Name] = SMS_ADMTEL;
            chkBoxs[SMS_ADMTEL.Name].AccessibleDescription = "ch,sh";
            chkBoxs[SMS_ADMTEL.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[SMS_ADMDEL.Name] = new atCBCollection.ATCBType(chkbx_ADMDEL_cb);
            chkBoxs[SMS_ADMDEL.Name] = SMS_ADMDEL;
            // SMS_ADMDEL carries only "sh", so only button7 is enabled for it.
            chkBoxs[SMS_ADMDEL.Name].AccessibleDescription = "sh";
            chkBoxs[SMS_ADMDEL.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[AT.Name] = new atCBCollection.ATCBType(chkbx_AT_cb);
            chkBoxs[AT.Name] = AT;
            chkBoxs[AT.Name].AccessibleDescription = "zh";
            chkBoxs[AT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[NET_CSQ.Name] = new atCBCollection.ATCBType(chkbx_CSQ_cb);
            chkBoxs[NET_CSQ.Name] = NET_CSQ;
            chkBoxs[NET_CSQ.Name].AccessibleDescription = "ch";
            chkBoxs[NET_CSQ.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_IMEI.Name] = new atCBCollection.ATCBType(chkbx_RDIMEI_cb);
            chkBoxs[UT_IMEI.Name] = UT_IMEI;
            chkBoxs[UT_IMEI.Name].AccessibleDescription = "ch";
            chkBoxs[UT_IMEI.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[UT_WKMODE.Name] = new atCBCollection.ATCBType(chkbx_WKMODE_cb);
            chkBoxs[UT_WKMODE.Name] = UT_WKMODE;
            chkBoxs[UT_WKMODE.Name].AccessibleDescription = "ch,sh";
            chkBoxs[UT_WKMODE.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_TRANP.Name] = new atCBCollection.ATCBType(chkbx_TRANPM_cb);
            chkBoxs[ETH_TRANP.Name] = ETH_TRANP;
            chkBoxs[ETH_TRANP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_TRANP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_PKTP.Name] = new atCBCollection.ATCBType(chkbx_ETH_PKTP_cb);
            chkBoxs[ETH_PKTP.Name] = ETH_PKTP;
            chkBoxs[ETH_PKTP.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_PKTP.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_MBT.Name] = new atCBCollection.ATCBType(chkbx_ETH_MBT_cb);
            chkBoxs[ETH_MBT.Name] = ETH_MBT;
            chkBoxs[ETH_MBT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[ETH_MBT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[KEY_DATA.Name] = new atCBCollection.ATCBType(chkbx_KEY_DATA_cb);
            chkBoxs[KEY_DATA.Name] = KEY_DATA;
            chkBoxs[KEY_DATA.Name].AccessibleDescription = "ch,sh";
            chkBoxs[KEY_DATA.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_FLOW.Name] = new atCBCollection.ATCBType(chkbx_ETH_FLOW_cb);
            chkBoxs[ETH_FLOW.Name] = ETH_FLOW;
            // ETH_FLOW uses "ch,zh", like UT_CFGSV2: button6 and button9 are enabled and button7
            // is disabled.
            chkBoxs[ETH_FLOW.Name].AccessibleDescription = "ch,zh";
            chkBoxs[ETH_FLOW.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[NET_LOCATION.Name] = new atCBCollection.ATCBType(chkbx_NET_LOCATION_cb);
            chkBoxs[NET_LOCATION.Name] = NET_LOCATION;
            chkBoxs[NET_LOCATION.Name].AccessibleDescription = "zh";
            chkBoxs[NET_LOCATION.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[SMS_DEL.Name] = new atCBCollection.ATCBType(chkbx_SMS_DEL_cb);
            chkBoxs[SMS_DEL.Name] = SMS_DEL;
            chkBoxs[SMS_DEL.Name].AccessibleDescription = "zh";
            chkBoxs[SMS_DEL.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[HW_SIMCK.Name] = new atCBCollection.ATCBType(chkbx_HW_SIMCK_cb);
            chkBoxs[HW_SIMCK.Name] = HW_SIMCK;
            chkBoxs[HW_SIMCK.Name].AccessibleDescription = "ch";
            chkBoxs[HW_SIMCK.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[DBG_OUTPORT.Name] = new atCBCollection.ATCBType(chkbx_DBG_OUTPORT_cb);
            chkBoxs[DBG_OUTPORT.Name] = DBG_OUTPORT;
            chkBoxs[DBG_OUTPORT.Name].AccessibleDescription = "ch,sh";
            chkBoxs[DBG_OUTPORT.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
            _at_cbs[ETH_PACTEN.Name] = new atCBCollection.ATCBType(chkbx_ETH_PACTEN_cb);
            chkBoxs[ETH_PACTEN.Name] = ETH_PACTEN;
            chkBoxs[ETH_PACTEN.Name].AccessibleDescription = "ch,sh";
            // This is the last registration. The entries in _at_cbs and chkBoxs come only from the
            // lines above.
            chkBoxs[ETH_PACTEN.Name].CheckedChanged += new EventHandler(this.CheckedChanged_Handler);
        }

        /// <summary>
        /// When a tab is selected, the three action buttons are set again from the tag of the radio
        /// button checked on that page. If no radio button on the page is checked, the buttons keep
        /// whatever state they had before.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Only the page's direct children are visited. A radio button placed inside a GroupBox
            // or Panel on the page is never seen here.
            foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                if (c is RadioButton)
                {
                    // Radio buttons that share a container normally allow only one checked at a
                    // time. If several were checked, the last one in Controls order would decide
                    // the result.
                    if ((c as RadioButton).Checked)
                    {
                        // IndexOf is a substring test, so a tag of "ch,sh" matches both "ch" and
                        // "sh". The tag must be set on any radio button found checked here.
                        if ((c as RadioButton).AccessibleDescription.IndexOf("ch") >= 0)
                        {
                            this.button6.Enabled = true;
                        }
                        else
                        {
                            this.button6.Enabled = false;
                        }
                        if ((c as RadioButton).AccessibleDescription.IndexOf("sh") >= 0)
                        {
                            this.button7.Enabled = true;
                        }
                        else
                        {
                            this.button7.Enabled = false;
                        }
                        if ((c as RadioButton).AccessibleDescription.IndexOf("zh") >= 0)
                        {
                            this.button9.Enabled = true;
                        }
                        else
                        {
                            this.button9.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every CheckedChanged, both when a button gains its check and when it loses it,
        /// because Checked is never read. The button states therefore end up following whichever of
        /// those events is raised last. It gives the same enable rules as tabControl1_Selected, but
        /// applied to the sender only.
        /// </summary>
        private void CheckedChanged_Handler(object sender, EventArgs e)
        {
            foreach (Control c in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                // The sender is matched by reference against the page's controls. A sender that is
                // not a direct child of the currently selected page never matches, and then no
                // button is changed.
                if ((c as RadioButton) != (sender as RadioButton))
                    continue;
                // One tag decides all three buttons, so each call sets every one of them to either
                // enabled or disabled.
                if ((c as RadioButton).AccessibleDescription.IndexOf("ch") >= 0)
                {
                    this.button6.Enabled = true;
                }
                else
                {
                    this.button6.Enabled = false;
                }
                if ((c as RadioButton).AccessibleDescription.IndexOf("sh") >= 0)
                {
                    this.button7.Enabled = true;
                }
                else
                {
                    this.button7.Enabled = false;
                }
                if ((c as RadioButton).AccessibleDescription.IndexOf("zh") >= 0)
                {
                    this.button9.Enabled = true;
                }
                else
                {
                    this.button9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Builds a label at (x, y) in the named font at the given point size and adds it to tpage.
        /// The label is returned so the caller can change it further.
        /// </summary>
        private Label label_Add(int size, int x, int y, bool auto, int w, int h, String text, TabPage tpage)
        {
            Label l = new Label();
            l.Font = new Font("黑体", size);
            l.Location = new System.Drawing.Point(x, y);
            l.AutoSize = auto;
            l.Text = text;
            // Width and height apply only when AutoSize is off, and a 0 keeps the default for that
            // side. For example, auto=false, w=120, h=0 sets the width to 120 and leaves the
            // height unchanged.
            if (!auto)
            {
                if (w != 0) l.Width = w;
                if (h != 0) l.Height = h;
            }
            tpage.Controls.Add(l);
            return l;
        }

        /// <summary>
        /// Builds a text box at (x, y) with the given text and adds it to tpage. A size, width or
        /// height of 0 keeps the TextBox default.
        /// </summary>
        private TextBox textbox_Add(int size, int x, int y, int w, int h, String text, TabPage tpage)
        {
            TextBox t = new TextBox();
            // Unlike label_Add, the font is replaced only when size is non-zero; otherwise the
            // control keeps the font it inherits.
            if (size != 0) t.Font = new Font("宋体", size);
            t.Location = new System.Drawing.Point(x, y);
            t.Text = text;
            if (w != 0) t.Width = w;
            if (h != 0) t.Height = h;
            tpage.Controls.Add(t);
            return t;
        }

        /// <summary>
        /// Builds a combo box at (x, y) with the given starting text and no items, then adds it to
        /// tpage. There is no height argument, and a width or size of 0 keeps the default.
        /// </summary>
        private ComboBox comboBox_Add(int size, int x, int y, int w, String text, TabPage tpage)
        {
            ComboBox b = new ComboBox();
            if (size != 0) b.Font = new Font("宋体", size);
            b.Location = new System.Drawing.Point(x, y);
            b.Text = text;
            if (w != 0) b.Width = w;
            tpage.Controls.Add(b);
            return b;
        }

    }
}
