/*
 * Sends AT commands over a serial port from a Windows Forms window and shows the replies. The
 * form's controls supply the command parameters. AT_Cmd_TX_RX builds an "AT+" line, writes it from
 * a worker thread and blocks its caller until AT_check_delay sees the reply complete or timed out.
 * Meanwhile AT_uart_rx_cb appends incoming bytes to the shared at_uart buffer and flags the reply
 * complete. Each chkbx_*_cb method sends one command, then either fills controls from the parsed
 * reply (kind 1, query) or reports success by finding "OK" (kind 2, set). All of them share one
 * receive buffer and one set of completion flags; AT_Cmd_TX_RX uses AT_Busy to keep a second
 * command from starting while one is in flight.
 */
namespace AS81_DTU_debugger
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Form1 的摘要说明。
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        Form1.UARTRXCBType _uart_cbs;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox checkBox58;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.CheckBox checkBox57;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox checkBox56;
        private System.Windows.Forms.CheckBox checkBox54;
        private System.Windows.Forms.CheckBox checkBox53;
        private System.Windows.Forms.CheckBox checkBox52;
        private System.Windows.Forms.CheckBox checkBox46;
        /// <summary>
        /// Shows the running count of received bytes, rxcnt, which AT_uart_rx_cb rewrites on every
        /// receive event.
        /// </summary>
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Traffic log: each sent line, prefixed with a "&gt;&gt;&gt;&gt;&gt;&gt;&gt;" marker, and
        /// every raw received chunk are appended here.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Result pane where the callbacks write their success and failure messages and any parsed
        /// values.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Every command path checks SelectedIndex here first; a value below 0 stops the command
        /// before anything is written to serialPort1.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton UT_RECOVERY3;
        private System.Windows.Forms.RadioButton UT_RECOVERY2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RadioButton UART;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// comboBox8, comboBox7, comboBox9 and comboBox10, in that order, make up the four
        /// comma-separated UART parameters in chkbx_UART_cb.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.RadioButton ETH_CH2IP;
        /// <summary>
        /// textBox7 and textBox32 are the two fields of the channel A IP and port command, in that
        /// order.
        /// </summary>
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.ComboBox comboBox18;
        private System.Windows.Forms.RadioButton ETH_CH1IP;
        private System.Windows.Forms.ComboBox comboBox17;
        /// <summary>
        /// First of the three APN fields, followed by textBox15 and textBox17.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.RadioButton ETH_CH3IP;
        private System.Windows.Forms.RadioButton ETH_CH4IP;
        private System.Windows.Forms.RadioButton NET_APN;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.RadioButton ETH_LOCIP;
        /// <summary>
        /// comboBox15 to comboBox18, in numeric order, are the four fields of chkbx_ETH_CHTP_cb.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.RadioButton ETH_STCEN;
        private System.Windows.Forms.RadioButton ETH_STCTM;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBox21;
        private System.Windows.Forms.RadioButton ETH_HTEN;
        private System.Windows.Forms.RadioButton ETH_HTTM;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.RadioButton ETH_CH1HTDT;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.RadioButton ETH_CH1RGDT;
        private System.Windows.Forms.RadioButton ETH_RGEN;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.RadioButton ETH_RGTP;
        private System.Windows.Forms.TabPage tabPage11;
        /// <summary>
        /// The one port that all commands are written to and all replies are read from.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.RadioButton ETH_CHTP;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.RadioButton ETH_CHEN;
        private System.Windows.Forms.RadioButton ETH_OTAADDR;
        private System.Windows.Forms.RadioButton ETH_OTAHTM;
        private System.Windows.Forms.ComboBox comboBox40;
        private System.Windows.Forms.ComboBox comboBox38;
        private System.Windows.Forms.ComboBox comboBox37;
        private System.Windows.Forms.ComboBox comboBox39;
        private System.Windows.Forms.RadioButton ETH_WAKEMD;
        private System.Windows.Forms.ComboBox comboBox20;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.RadioButton ETH_CH4HTDT;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.RadioButton ETH_CH3HTDT;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.RadioButton ETH_CH2HTDT;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.ComboBox comboBox28;
        private System.Windows.Forms.ComboBox comboBox27;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.RadioButton ETH_CH4RGDT;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.RadioButton ETH_CH3RGDT;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.RadioButton ETH_CH2RGDT;
        private System.Windows.Forms.ComboBox comboBox32;
        private System.Windows.Forms.ComboBox comboBox33;
        private System.Windows.Forms.ComboBox comboBox34;
        private System.Windows.Forms.ComboBox comboBox35;
        private System.Windows.Forms.ComboBox comboBox31;
        private System.Windows.Forms.ComboBox comboBox30;
        private System.Windows.Forms.ComboBox comboBox29;
        /// <summary>
        /// First of the four channel-enable fields; the order sent and filled is comboBox25,
        /// comboBox23, comboBox24, comboBox26, not numeric order.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox25;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.RadioButton KEY_WAKE4;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.RadioButton KEY_WAKE3;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.RadioButton KEY_WAKE2;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.RadioButton KEY_WAKE1;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.ComboBox comboBox47;
        private System.Windows.Forms.RadioButton ETH_OTACFGEN;
        private System.Windows.Forms.RadioButton NET_CREG;
        private System.Windows.Forms.RadioButton ETH_OTADISC;
        private System.Windows.Forms.RadioButton ETH_OTACONN;
        private System.Windows.Forms.ComboBox comboBox46;
        private System.Windows.Forms.RadioButton HTTP_REQ;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.RadioButton HTTP_URL;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.RadioButton SMS_ADMDEL;
        private System.Windows.Forms.RadioButton SMS_ADMTEL;
        private System.Windows.Forms.RadioButton KEY_HEX;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.ComboBox comboBox45;
        private System.Windows.Forms.RadioButton KEY_HEXEN;
        private System.Windows.Forms.ComboBox comboBox43;
        private System.Windows.Forms.ComboBox comboBox42;
        private System.Windows.Forms.RadioButton UT_ATP;
        private System.Windows.Forms.RadioButton KEY_AT;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RadioButton ETH_MBT;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.RadioButton UT_CFGSV3;
        private System.Windows.Forms.RadioButton UT_CFGSV2;
        private System.Windows.Forms.RadioButton UT_CFGSV1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox comboBox26;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox comboBox24;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox23;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox comboBox19;
        private System.Windows.Forms.ComboBox comboBox22;
        private System.Windows.Forms.ComboBox comboBox36;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.ComboBox comboBox48;
        private System.Windows.Forms.RadioButton ETH_PACTEN;
        private System.Windows.Forms.ComboBox comboBox50;
        private System.Windows.Forms.Button button12;
        /// <summary>
        /// Text that is put in front of "AT+" on every command line while checkBox3 is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox54;
        /// <summary>
        /// When checked, textBox54's text is prepended to the whole command line, including the
        /// "AT+" part.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.ComboBox comboBox51;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton UT_VER;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.RadioButton UT_WKMODE;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ComboBox comboBox49;
        private System.Windows.Forms.RadioButton DBG_OUTPORT;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.RadioButton HW_SIMCK;
        private System.Windows.Forms.RadioButton SMS_DEL;
        private System.Windows.Forms.ComboBox comboBox41;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.RadioButton KEY_DATA;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.RadioButton ETH_FLOW;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton NET_LOCATION;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.ComboBox comboBox44;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.RadioButton ETH_PKTP;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.RadioButton ETH_TRANP;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.RadioButton NET_CSQ;
        private System.Windows.Forms.RadioButton AT;
        private System.Windows.Forms.RadioButton UT_IMEI;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel ModbusCS;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.LinkLabel linkLabel2;

        //串口有数据传进来
        private void AT_uart_rx_cb()
        {
            // Reads exactly the bytes waiting now; if n is 0 nothing is read, but the completion
            // check below still runs on the existing buffer.
            int n = serialPort1.BytesToRead;
            byte[] rx = new byte[n];
            serialPort1.Read(rx, 0, rx.Length);
            // Copies the chunk in at offset startidx, so a reply spread over several receive
            // events builds up as one string. For example, "+VER:1\r\n" followed by "OK\r\n" land
            // at offsets 0 and 8.
            byteCopy(at_uart.uart_rx_buff, at_uart.startidx, rx, rx.Length);
            at_uart.startidx += rx.Length;
            // rxcnt is a running total over all commands; AT_rx_clear resets startidx but not
            // this.
            at_uart.rxcnt += rx.Length;
            textchange.UpdateText(label9, at_uart.rxcnt.ToString());
            // The raw chunk goes to the traffic log as it arrives, before the reply is known to be
            // complete.
            textchange.AppendText(textBox3, Encoding.Default.GetString(rx));
            // The reply is complete once its last line is "OK" or an "+ERR" line.
            string reply = "\r\n" + Encoding.Default.GetString(at_uart.uart_rx_buff, 0, at_uart.startidx);
            // The CRLF put in front lets a reply that is only "OK\r\n" match "\r\nOK\r\n". The
            // +ERR case also requires a trailing CRLF, so an error line that has only partly
            // arrived does not end the wait.
            if (reply.EndsWith("\r\nOK\r\n") || (reply.EndsWith("\r\n") && reply.IndexOf("\r\n+ERR") >= 0))
                at_uart.uart_rx_cmd_end = true;
        }

        /// <summary>
        /// Empties the AT receive buffer before a frame is sent.
        /// </summary>
        private void AT_rx_clear()
        {
            // Zeroes the bytes written since the last clear, the first startidx of them, so the
            // old reply cannot be read as part of the new one.
            bytesset(at_uart.uart_rx_buff, 0, at_uart.startidx, 0);
            at_uart.startidx = 0;
            // Resetting the flag makes AT_check_delay wait for a fresh reply instead of returning
            // at once on the previous command's completion.
            at_uart.uart_rx_cmd_end = false;
        }

        /// <summary>
        /// The reply received since AT_rx_clear. With no reply it is one NUL, which the callbacks
        /// treat as "no reply".
        /// </summary>
        private string AT_rx_reply()
        {
            // With startidx at 0, one byte is still decoded. AT_rx_clear left that byte zeroed,
            // which produces the single NUL that callers check with rx[0] == 0x00.
            return Encoding.Default.GetString(at_uart.uart_rx_buff, 0, Math.Max(at_uart.startidx, 1));
        }

        /// <summary>
        /// Waits until the reply is complete (AT_uart_rx_cb sets uart_rx_cmd_end) or ms pass
        /// (cmd_timer sets uart_rx_cmd_timeout), then sets rxfinish.
        /// </summary>
        private void AT_check_delay(int ms)
        {
            // Cleared first so a timeout left over from the previous command does not end this
            // wait immediately.
            at_uart.uart_rx_cmd_timeout = false;
            // One-shot: the timer fires at most once per wait.
            cmd_timer.AutoReset = false;
            cmd_timer.Interval = ms;
            cmd_timer.Start();
            // Polls once a millisecond. The wait ends on whichever happens first, a completed
            // reply or the timer firing.
            while (!at_uart.uart_rx_cmd_end && !at_uart.uart_rx_cmd_timeout)
            {
                Thread.Sleep(1);
            }
            // Stopping the timer here keeps a pending tick from marking the next command as timed
            // out.
            cmd_timer.Stop();
            // Set on both outcomes; the CFGSV callbacks spin on rxfinish, and since this line
            // always runs before AT_check_delay returns, their loops exit at once.
            at_uart.rxfinish = 1;
        }

        /// <summary>
        /// Sends one AT command and returns its reply. kind 1 sends a query "AT+cmd=?", kind 2
        /// sends a set "AT+cmd=pm", and any other kind sends "AT+cmd" alone, so pm is used only for
        /// kind 2. For example, kind 2 with cmd "CMD" and pm "1,2" writes "AT+CMD=1,2\r\n". wait is
        /// the reply timeout in milliseconds. The result's end is true when control returns, and
        /// isok is true when the reply contains "OK" anywhere.
        /// </summary>
        AT_RxType AT_Cmd_TX_RX(int kind, string cmd, string pm, int wait)
        {
            AT_RxType _result = default(AT_RxType);
            // A call made while another command is in flight returns at once and sends nothing.
            // Callers detect this through the rx of one NUL, which the early-return checks in the
            // callbacks reject before they parse anything.
            if (AT_Busy)
            {
                _result.end = true;
                _result.isok = false;
                // rx holds one NUL, the same as a command that got no reply.
                _result.rx = "\0";
                _result.rbyte = new byte[1];
                _result.rbyte[0] = 0;
                return _result;
            }
            _result.isok = false;
            _result.end = false;
            // Set before the worker starts, so a second call arriving in the meantime takes the
            // early return above.
            AT_Busy = true;


            // rx starts as one NUL. If the worker leaves early, for example with no port selected,
            // the caller sees the same value as "no reply".
            _result.rx = "\0";
            string At = "AT+" + cmd;
            string cmd_kind = "";
            // The prefix is added before the kind suffix, so it sits in front of "AT+". For
            // example, prefix "##" with kind 1 gives "##AT+CMD=?\r\n".
            if (checkBox3.Checked)
            {
                At = textBox54.Text + At;
            }
            if (kind == 1)
            {
                cmd_kind = "查询";
                At += "=?" + "\r\n";
            }
            else if (kind == 2)
            {
                cmd_kind = "设置";
                At += "=" + pm + "\r\n";
            }
            else
            {
                cmd_kind = "执行";
                At += "" + "\r\n";
            }
            // The worker and the caller share _result through the anonymous method's captured
            // variable, so the fields the worker sets are the ones the caller's loop and return
            // read.
            Thread t_at = new Thread(delegate()
            {
                // With no port selected, the worker clears AT_Busy and sets end so the caller's
                // wait loop can finish; rx stays one NUL.
                if (comboBox3.SelectedIndex < 0)
                {
                    MessageBox.Show("串口错误：无法发送指令！", "串口错误");
                    AT_Busy = false;
                    _result.end = true;
                    // 退出线程
                    return;
                }
                // Logs the command kind and then the exact line about to be written.
                textchange.AppendText(textBox3, "\r\n>>>>>>>" + cmd_kind + ":");
                textchange.AppendText(textBox3, At);
                // rxfinish and the receive buffer are cleared before the write, so a completion
                // flag or reply left over from an earlier command is not read as this command's.
                at_uart.rxfinish = 0;
                AT_rx_clear();
                serialPort1.Write(At);
                // The caller's wait value is passed through unchanged. Most callbacks use 2000.
                AT_check_delay(wait);
                // After a timeout this holds whatever part of the reply arrived, or the single NUL
                // if nothing came.
                _result.rx = AT_rx_reply();
                // A substring test, so "OK" appearing anywhere in the reply counts, not only as
                // the final line.
                _result.isok = _result.rx.IndexOf("OK") >= 0;
                _result.end = true;
                AT_Busy = false;

                // 退出线程
                return;
            }
                );
            // As a background thread, the worker does not keep the process running if the window
            // closes mid-command.
            t_at.IsBackground = true;
            t_at.Start();
            // The calling thread waits here until the worker sets end, sleeping between checks.
            // When this runs on the UI thread, the form does not repaint or handle input until
            // the command finishes.
            while (!_result.end) { Thread.Sleep(1); }
            // Cleared again on the caller's thread once the worker has finished.
            AT_Busy = false;
            // Runs once per command, after the reply or the timeout.
            progressBar_update();
            return _result;
        }
        /// <summary>
        /// Sends the command with the caller's kind and no parameter. It returns quietly on no
        /// reply, a busy port or any reply containing "ERR". Otherwise it writes a heading, then
        /// each string get_strs extracts from the reply on its own line in textBox1.
        /// </summary>
        public void chkbx_UT_VER_cb(int cmdkind, string cmd)
        {
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            // rx is empty or starts with NUL when nothing came back or when AT_Cmd_TX_RX returned
            // early because another command was running.
            if (rx.Length == 0 || rx[0] == 0x00) return;
            if (rx.IndexOf("ERR") >= 0) return;
            List<string> rstring = get_strs(rx);
            textchange.AppendText(textBox1, "版本信息：\r\n");
            for (int i = 0; i < rstring.Count; i++)
            {
                textchange.AppendText(textBox1, rstring[i]);
                textchange.AppendText(textBox1, "\r\n");
            }
        }
        /// <summary>
        /// Always sends the query form "AT+cmd=?", whatever cmdkind is, on its own worker thread
        /// rather than through AT_Cmd_TX_RX. AT_Busy is neither checked nor set, and the wait is
        /// fixed at 500 ms. The caller blocks until the worker sets Atrx.end.
        /// </summary>
        public void chkbx_UT_CFGSV1_cb(int cmdkind, string cmd)
        {
            Form1.AT_RxType Atrx = default(Form1.AT_RxType);
            Atrx.isok = false;
            Atrx.end = false;
            string Atstring = "";
            Atrx.rx = "";
            Atstring = "AT+" + cmd;
            {
                Atstring += "=?" + "\r\n";
                if (checkBox3.Checked)
                {
                    Atstring = textBox54.Text + Atstring;
                }
                Thread t_at = new Thread(delegate()
                {
                    if (comboBox3.SelectedIndex < 0)
                    {
                        MessageBox.Show("串口错误：无法发送指令！", "串口错误");
                        Atrx.end = true;
                        // 退出线程
                        return;
                    }
                    textchange.AppendText(textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
                    textchange.AppendText(textBox3, Atstring);
                    serialPort1.Write(Atstring);
                    // AT_check_delay sets rxfinish before returning, so the spin loop on the next
                    // line ends at once.
                    AT_check_delay(500);
                    while (at_uart.rxfinish == 0) { }
                    // Decodes the whole buffer rather than only the first startidx bytes, so the
                    // string also carries the zero bytes after the reply.
                    Atrx.rx = Encoding.Default.GetString(at_uart.uart_rx_buff);
                    Atrx.end = true;

                    // 退出线程
                }
                    );
                t_at.IsBackground = true;
                t_at.Start();
                // The caller polls Atrx.end, which the worker sets on both the no-port path and
                // the normal path.
                while (!Atrx.end) { Thread.Sleep(1); }
            }
        }
        /// <summary>
        /// Works like chkbx_UT_CFGSV1_cb but uses cmdkind: kind 1 sends the query form "AT+cmd=?",
        /// and any other kind sends the bare "AT+cmd" line. Both paths bypass AT_Busy and wait a
        /// fixed 500 ms.
        /// </summary>
        public void chkbx_UT_CFGSV2_cb(int cmdkind, string cmd)
        {
            string Atstring = "";
            Form1.AT_RxType Atrx = default(Form1.AT_RxType);
            Atrx.isok = false;
            Atrx.end = false;
            Atrx.rx = "";
            Atstring = "AT+" + cmd;
            if (cmdkind == 1)
            {
                Atstring += "=?" + "\r\n";
                if (checkBox3.Checked)
                {
                    Atstring = textBox54.Text + Atstring;
                }
                Thread t_at = new Thread(delegate()
                {
                    if (comboBox3.SelectedIndex < 0)
                    {
                        MessageBox.Show("串口错误：无法发送指令！", "串口错误");
                        Atrx.end = true;
                        // 退出线程
                        return;
                    }
                    textchange.AppendText(textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
                    textchange.AppendText(textBox3, Atstring);
                    serialPort1.Write(Atstring);
                    AT_check_delay(500);
                    while (at_uart.rxfinish == 0) { }
                    Atrx.rx = Encoding.Default.GetString(at_uart.uart_rx_buff);
                    Atrx.end = true;

                    // 退出线程
                }
                    );
                t_at.IsBackground = true;
                t_at.Start();
                while (!Atrx.end) { Thread.Sleep(1); }
            }
            else
            {
                // Non-query path: the same worker sequence, but the command has no "=" part.
                Atstring += "" + "\r\n";
                if (checkBox3.Checked)
                {
                    Atstring = textBox54.Text + Atstring;
                }
                Thread t_at = new Thread(delegate()
                {
                    if (comboBox3.SelectedIndex < 0)
                    {
                        MessageBox.Show("串口错误：无法发送指令！", "串口错误");
                        Atrx.end = true;
                        // 退出线程
                        return;
                    }
                    textchange.AppendText(textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
                    textchange.AppendText(textBox3, Atstring);
                    serialPort1.Write(Atstring);
                    AT_check_delay(500);
                    while (at_uart.rxfinish == 0) { }
                    Atrx.rx = Encoding.Default.GetString(at_uart.uart_rx_buff);
                    Atrx.end = true;

                    // 退出线程
                }
                    );
                t_at.IsBackground = true;
                t_at.Start();
                while (!Atrx.end) { Thread.Sleep(1); }
            }
        }
        /// <summary>
        /// Same sequence as chkbx_UT_CFGSV1_cb: the query form is always sent, the wait is fixed at
        /// 500 ms, and the whole receive buffer is decoded.
        /// </summary>
        public void chkbx_UT_CFGSV3_cb(int cmdkind, string cmd)
        {
            Form1.AT_RxType Atrx = default(Form1.AT_RxType);
            Atrx.isok = false;
            Atrx.end = false;
            string Atstring = "";
            Atrx.rx = "";
            Atstring = "AT+" + cmd;
            {
                Atstring += "=?" + "\r\n";

                if (checkBox3.Checked)
                {
                    Atstring = textBox54.Text + Atstring;
                }
                Thread t_at = new Thread(delegate()
                {
                    if (comboBox3.SelectedIndex < 0)
                    {
                        MessageBox.Show("串口错误：无法发送指令！", "串口错误");
                        Atrx.end = true;
                        // 退出线程
                        return;
                    }
                    textchange.AppendText(textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
                    textchange.AppendText(textBox3, Atstring);
                    serialPort1.Write(Atstring);
                    AT_check_delay(500);
                    while (at_uart.rxfinish == 0) { }
                    Atrx.rx = Encoding.Default.GetString(at_uart.uart_rx_buff);
                    Atrx.end = true;

                    // 退出线程
                }
                    );
                t_at.IsBackground = true;
                t_at.Start();
                while (!Atrx.end) { Thread.Sleep(1); }
            }
        }
        /// <summary>
        /// Reports success only if "OK" appears in the reply. No reply, a busy port or an error
        /// reply all produce the failure message.
        /// </summary>
        public void chkbx_UT_RECOVERY2_cb(int cmdkind, string cmd)
        {
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rx.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "已恢复用户默认设置！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "恢复用户默认设置失败！\r\n");
            }
        }
        /// <summary>
        /// Same pattern as chkbx_UT_RECOVERY2_cb: "OK" anywhere in the reply means success, and
        /// anything else, including no reply, means failure.
        /// </summary>
        public void chkbx_UT_RECOVERY3_cb(int cmdkind, string cmd)
        {
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rx.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "已恢复出厂设置！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "恢复出厂设置失败！\r\n");
            }
        }
        /// <summary>
        /// Same success test as the recovery callbacks: success requires "OK" somewhere in the
        /// reply.
        /// </summary>
        private void chkbx_SASDEF_cb(int cmdkind, string cmd)
        {
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rx.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "已将当前使用的参数保存为用户默认参数！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "将当前使用的参数保存为用户默认参数失败！\r\n");
            }
        }
        /// <summary>
        /// Handles the four-field serial-parameter command. A query fills the four combo boxes from
        /// the reply, and a set sends their current values.
        /// </summary>
        private void chkbx_UART_cb(int cmdkind, string cmd)
        {
            // Built for every kind, but AT_Cmd_TX_RX only adds it to the line when cmdkind is 2.
            string pm = comboBox8.Text + "," + comboBox7.Text + "," + comboBox9.Text + "," + comboBox10.Text;
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, pm, 2000).rx;
            if (rx.Length == 0 || rx[0] == 0x00) return;
            // Any reply containing "ERR" returns without a message in textBox1; only the traffic
            // log in textBox3 shows it.
            if (rx.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> rstring = get_str_pms(rx);
                // The reply must split into exactly four fields. Any other count leaves the combo
                // boxes unchanged.
                if (rstring.Count != 4)
                {
                    textchange.AppendText(textBox1, "串口参数设置失败！\r\n");
                }
                else
                {
                    // Fields are written back in the same order they are sent: comboBox8,
                    // comboBox7, comboBox9, comboBox10.
                    textchange.UpdateText(comboBox8, rstring[0]);
                    textchange.UpdateText(comboBox7, rstring[1]);
                    textchange.UpdateText(comboBox9, rstring[2]);
                    textchange.UpdateText(comboBox10, rstring[3]);
                    // The controls are already updated at this point; "OK" decides only whether
                    // the success line is written.
                    if (rx.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "串口参数查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rx.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "串口参数设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "串口参数设置失败！\r\n");
                }
            }
        }
        /// <summary>
        /// Has no empty-reply guard. The two independent checks below can both fire if a reply
        /// holds both "OK" and "+ERR", and neither fires when there was no reply.
        /// </summary>
        private void chkbx_ETH_LOCIP_cb(int cmdkind, string cmd)
        {
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rx.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "本地IP查询成功！\r\n");
                // The IP text is everything before the first "OK", including any line breaks. For
                // example, the reply "X\r\n\r\nOK\r\n" gives "X\r\n\r\n".
                string ip = rx.Substring(0, rx.IndexOf("OK"));
                textchange.AppendText(textBox1, "本地IP：" + ip + "\r\n");
            }
            if (rx.IndexOf("+ERR") >= 0)
            {
                textchange.AppendText(textBox1, "无法查询本地IP！\r\n");
            }
        }
        private void chkbx_NET_APN_cb(int cmdkind, string cmd)
        {
            // Field order is comboBox11, textBox15, textBox17; a query reply is written back to
            // the controls in that same order.
            string pm = comboBox11.Text + "," + textBox15.Text + "," + textBox17.Text;
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, pm, 2000).rx;
            if (rx.Length == 0 || rx[0] == 0x00) return;
            if (rx.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // The labelled APN reply is read the same way as on the wizard's APN page.
                List<string> rstring = get_NET_APN_pm(rx);
                // get_NET_APN_pm must return exactly three fields; any other count leaves the
                // controls unchanged.
                if (rstring.Count != 3)
                {
                    textchange.AppendText(textBox1, "APN参数设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox11, rstring[0]);
                    textchange.UpdateText(textBox15, rstring[1]);
                    textchange.UpdateText(textBox17, rstring[2]);
                    if (rx.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "APN参数查询成功！\r\n");
                    }
                }
            }

            else if (cmdkind == 2)
            {
                if (rx.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "APN参数设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "APN参数设置失败！\r\n");
                }
            }
        }

        private void chkbx_ETH_CHEN_cb(int cmdkind, string cmd)
        {
            // The order comboBox25, comboBox23, comboBox24, comboBox26 is used both for sending
            // and for writing a query reply back.
            string pm = comboBox25.Text + "," + comboBox23.Text + "," + comboBox24.Text + "," + comboBox26.Text;
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, pm, 2000).rx;
            if (rx.Length == 0 || rx[0] == 0x00) return;
            if (rx.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // The reply must split into exactly four fields, one per channel control; any
                // other count leaves them unchanged.
                List<string> rstring = get_str_pms(rx);
                if (rstring.Count != 4)
                {
                    textchange.AppendText(textBox1, "通道开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox25, rstring[0]);
                    textchange.UpdateText(comboBox23, rstring[1]);
                    textchange.UpdateText(comboBox24, rstring[2]);
                    textchange.UpdateText(comboBox26, rstring[3]);
                    if (rx.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rx.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道开关设置失败！\r\n");
                }
            }
        }
        private void chkbx_ETH_CHTP_cb(int cmdkind, string cmd)
        {
            // The four fields go in combo box order, comboBox15 to comboBox18.
            string pm = comboBox15.Text + "," + comboBox16.Text + "," + comboBox17.Text + "," + comboBox18.Text;
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, pm, 2000).rx;
            if (rx.Length == 0 || rx[0] == 0x00) return;
            if (rx.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // Exactly four fields are required before any of the four combo boxes is updated.
                List<string> rstring = get_str_pms(rx);
                if (rstring.Count != 4)
                {
                    textchange.AppendText(textBox1, "通道连接方式设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox15, rstring[0]);
                    textchange.UpdateText(comboBox16, rstring[1]);
                    textchange.UpdateText(comboBox17, rstring[2]);
                    textchange.UpdateText(comboBox18, rstring[3]);
                    if (rx.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道连接方式查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rx.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道连接方式设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道连接方式设置失败！\r\n");
                }
            }
        }
        private void chkbx_ETH_CH1IP_cb(int cmdkind, string cmd)
        {
            // Two fields: textBox7 first, then textBox32.
            string pm = textBox7.Text + "," + textBox32.Text;
            string rx = AT_Cmd_TX_RX(cmdkind, cmd, pm, 2000).rx;
            if (rx.Length == 0 || rx[0] == 0x00) return;
            if (rx.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> rstring = get_str_pms(rx);
                // The reply must give exactly two fields; otherwise neither text box is changed.
                if (rstring.Count != 2)
                {
                    textchange.AppendText(textBox1, "通道A连接IP地址和端口设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox7, rstring[0]);
                    textchange.UpdateText(textBox32, rstring[1]);
                    if (rx.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道A连接IP地址和端口查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rx.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道A连接IP地址和端口设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道A连接IP地址和端口设置失败！\r\n");
                }
            }
        }
    }
}
