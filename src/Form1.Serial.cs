/*
 * Drives the device over serialPort1 from this form. It opens and closes the port from the
 * settings combo boxes and sends byte spans on worker threads, paced one byte per timer tick.
 * Incoming data goes to the AT reply path or the general handler, depending on AT_Busy. The query,
 * set and execute buttons find checked radio buttons on the current tab and run the callback
 * registered under each button's Name in _at_cbs, passing kind 1, 2 or 3, each on its own thread.
 * Each chkbx_*_cb callback sends one command through AT_Cmd_TX_RX, splits the reply with
 * get_str_pms, and writes fields and log lines back through textchange. Two 50 ms timers send
 * fixed three-byte sequences one byte per tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.Drawing.Imaging;
namespace AS81_DTU_debugger
{
    /// <summary>
    /// Form1 的摘要说明。
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serial state shared by the UI thread, timer threads and send threads: the pace and
        /// timeout used by serialport1_TxBytes, the tx done and rx command timeout flags, and the
        /// tx/rx counters shown in label10 and label9.
        /// </summary>
        public Form1.uartType at_uart;
        private Queue<Thread> AT_threads = new Queue<Thread>();
        /// <summary>
        /// Routes incoming bytes in serialport1_ReceivedDataHandler: true sends them to
        /// AT_uart_rx_cb, false to _uart_cbs.
        /// </summary>
        private bool AT_Busy = false;

        /// <summary>
        /// Callbacks keyed by control Name. The button handlers look up the checked radio button's
        /// Name here and call the callback with (kind, name).
        /// </summary>
        private atCBCollection _at_cbs = new atCBCollection();

        /// <summary>
        /// One-shot style timeout: when it elapses, cmd_timer_cb raises at_uart.uart_rx_cmd_timeout
        /// and stops the timer.
        /// </summary>
        private System.Timers.Timer cmd_timer = new System.Timers.Timer();
        /// <summary>
        /// Paces the three-byte sequence of button11_Click, one byte per 50 ms tick, driven by
        /// intocmdflg.
        /// </summary>
        private System.Timers.Timer intocmd_timer = new System.Timers.Timer();
        /// <summary>
        /// Paces the three-byte sequence of button5_Click, one byte per 50 ms tick, driven by
        /// resetflg.
        /// </summary>
        private System.Timers.Timer reset_timer = new System.Timers.Timer();
        private CheckBoxCollection chkBoxs = new CheckBoxCollection();

        /// <summary>
        /// 0 means idle. Values 1 to 3 are the 1-based position of the next byte intocmd_timer_cb
        /// sends, and it returns to 0 after the third byte. resetflg works the same way for
        /// reset_timer_cb.
        /// </summary>
        public int intocmdflg = 0;
        public int resetflg = 0;

        private int last_tabControl2_selected = 0;

        /// <summary>
        /// Timer of the timed send (checkBox57); serialport1_TxBytes paces with its own timer.
        /// </summary>
        System.Timers.Timer txTimer = new System.Timers.Timer();
        /// <summary>
        /// Held by a send of serialport1_TxBytes from its first byte until it is done, so two sends
        /// never interleave their bytes.
        /// </summary>
        readonly object txLock = new object();

        /// <summary>
        /// Back colors of the four tab-like labels. The clicked label gets gray 224 and a 3D
        /// border, and the other three go back to Silver with no border.
        /// </summary>
        private System.Drawing.Color label39_color = System.Drawing.Color.FromArgb(255, 255, 255);
        private System.Drawing.Color label20_color = System.Drawing.Color.Silver;
        private System.Drawing.Color label40_color = System.Drawing.Color.Silver;
        private System.Drawing.Color label108_color = System.Drawing.Color.Silver;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private byte[] head = new byte[16];
        private byte[] hexpwd = new byte[8];

        /// <summary>
        /// Each non-empty entry is a count and a kind word (hex, ascii or dec) separated by a
        /// comma. An empty entry has neither, so splitting it on the comma yields a single empty
        /// part.
        /// </summary>
        private string[] hex_kind = {"","1,hex","1,hex","20,ascii","1,hex","8,hex","1,hex","4,dec","1,hex","1,hex","1,hex",
                                     "","12,ascii","20,ascii","20,ascii","","4,dec","4,dec","4,dec","4,dec",
                                     "1,hex","1,hex","1,hex","1,hex","1,hex","40,ascii","4,dec","1,hex","1,hex","1,hex",
                                     "1,hex","40,ascii","40,ascii","40,ascii","40,ascii","4,dec","4,dec","4,dec","4,dec",
                                     "1,hex","1,hex","1,hex","1,hex","4,dec","4,dec","4,dec","4,dec","40,ascii","40,ascii",
                                     "40,ascii","40,ascii","4,dec","1,hex","1,hex","1,hex","1,hex","1,hex","1,hex","1,hex",
                                     "1,hex","40,ascii","40,ascii","40,ascii","40,ascii","4,dec","4,dec","4,dec","1,hex","1,hex",
                                     "1,hex","1,hex","1,hex","1,hex","1,hex","1,hex","1,hex","1,hex","6,ascii","6,ascii",
                                     "6,ascii","6,ascii","4,dec","4,dec","4,dec","4,dec","1,hex","1,hex","4,dec","1,hex","",
                                     "31,ascii","31,ascii","4,dec","4,dec",
                                     "","","","","","","","","","","",""};


        private string tx_para_hex = "";

        private System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Shared by every callback thread to set or append control text away from the UI thread.
        /// serialport1_TxBytes also sets its Control and Change and invokes ChangeHandele to update
        /// label10.
        /// </summary>
        private ControlUpdate textchange = new ControlUpdate();

        public int netcfgpage = 0;
        private uartpmType put;
        public NET_APNpmType pNET_APN;
        private sockType sock;
        private int net_mode = 0;
        public connpmType pconn;
        public pakpmType ppak;
        public hrtpmType phrt;
        public regpmType preg;
        public shortconnpmType pshortconn =new shortconnpmType();
        public ComboBox pdebug = new ComboBox();
        private progressBarUpdateType progbar;
        public httppmType phttp;
        
        /// <summary>
        /// InitializeComponent creates every designer control, so no handler here may touch a
        /// control before it has run.
        /// </summary>
        public Form1()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Runs once when the form is first shown, after the constructor has built the
            // controls.
            init_advance();

        }
        
        /// <summary>
        /// Runs on a thread-pool thread every 50 ms while reset_timer is running. With resetflg 1
        /// it writes byte index 0 and moves to 2, then index 1 and 3, then index 2 and 4. At 4 it
        /// resets to 0 and stops the timer, so the sequence takes three ticks, about 150 ms.
        /// </summary>
        private void reset_timer_cb(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            // button5_Click starts the timer before it sets resetflg to 1, so a tick that sees 0
            // sends nothing.
            if (resetflg != 0)
            {
                byte[] byt_reset = { 0x3c, 0x3d, 0x3e };
                serialPort1.Write(byt_reset, resetflg - 1, 1);
                resetflg++;
                if (resetflg == 4)
                {
                    resetflg = 0;
                    reset_timer.Stop();
                }
            }
        }
        /// <summary>
        /// Same three-tick stepping as reset_timer_cb, with its own byte sequence and intocmdflg as
        /// the index. The timer stops after the third byte.
        /// </summary>
        private void intocmd_timer_cb(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            if (intocmdflg != 0)
            {
                byte[] byt_reset = { 0x3c, 0x2d, 0x3e };
                serialPort1.Write(byt_reset, intocmdflg - 1, 1);
                intocmdflg++;
                if (intocmdflg == 4)
                {
                    intocmdflg = 0;
                    intocmd_timer.Stop();
                }
            }
        }
        private void cmd_timer_cb(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer only raises this flag. Whoever waits on a command reply must read it to
            // know the interval ran out.
            at_uart.uart_rx_cmd_timeout = true;
            cmd_timer.Stop();
        }
        /// <summary>
        /// Raised by SerialPort on its own event thread, not the UI thread, so both targets must
        /// marshal any control updates.
        /// </summary>
        private void serialport1_ReceivedDataHandler(object sender, SerialDataReceivedEventArgs e)
        {
            // While an AT command waits for its reply, the bytes go to the AT receive buffer.
            if (AT_Busy) AT_uart_rx_cb(); else _uart_cbs();

        }
        /// <summary>
        /// Encodes cmd with the system default ANSI code page and returns at once.
        /// serialport1_TxBytes sends on a new thread, so the bytes may still be going out when this
        /// returns.
        /// </summary>
        private void Send_AT_Cmd(string cmd)
        {
            byte[] sndbuf = System.Text.Encoding.Default.GetBytes(cmd);
            serialport1_TxBytes(sndbuf, 0, sndbuf.Length);
        }
        /// <summary>
        /// Sends on a new thread so the caller returns at once. Bytes go out one per tick of the
        /// send's own timer, spaced by uart_tx_time_pace and starting at byts[start]. The thread
        /// then waits for uart_tx_done or the timeout and echoes the sent span into textBox3.
        /// </summary>
        private void serialport1_TxBytes(byte[] byts, int start, int count)
        {
            Thread serial1tx_thread;
            // Checked on the caller's thread before any thread starts, so a closed port shows the
            // message box and sends nothing.
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口！");
                return;
            }

            serial1tx_thread = new Thread(delegate()
            {
                // Counts polling steps of uart_tx_time_pace while waiting for the timer chain to
                // finish.
                double timer;
                // Index of the next byte, relative to start. It is written only by the timer
                // callback, and each tick runs after the previous one has restarted the timer.
                int tx_step_cnt = 0;
                // Each send has its own timer, so its handler runs only for this send and the
                // timed-send handler on the form's txTimer is not started by it.
                // AutoReset is off, so each Start raises one Elapsed and two ticks never overlap.
                System.Timers.Timer txTimer = new System.Timers.Timer();
                txTimer.AutoReset = false;
                txTimer.Elapsed += delegate(System.Object s1, System.Timers.ElapsedEventArgs e1)
                {
                    txTimer.Stop();
                    // BaudRate / 10 is characters per second for a 10-bit frame. At 9600 baud up
                    // to 961 bytes go out one by one.
                    if (tx_step_cnt < count && tx_step_cnt <= serialPort1.BaudRate / 10)
                    {
                        // If a single-byte write throws, the empty catch stops the chain, because
                        // the timer is not restarted. uart_tx_done then stays false and the
                        // waiting loop below runs until the timeout.
                        try
                        {
                            serialPort1.Write(byts, start + tx_step_cnt, 1);
                            tx_step_cnt++;
                            // The interval is set before each restart because the first tick used
                            // 1 ms. The same pace value is the sleep length of the waiting loop.
                            txTimer.Interval = at_uart.uart_tx_time_pace;
                            txTimer.Start();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // The bytes not yet sent go out in one write, then the whole span is
                        // counted once.
                        try
                        {
                            serialPort1.Write(byts, start + tx_step_cnt, count - tx_step_cnt);
                        }
                        catch
                        {
                            // On a failed bulk write, txcnt and uart_tx_done are left unchanged,
                            // so the waiting loop runs to its timeout.
                            return;
                        }
                        // The whole span is counted once here, whether its bytes went out one by
                        // one or in the final write.
                        at_uart.txcnt += count;
                        textchange.Control = label10;
                        textchange.Change = at_uart.txcnt.ToString();
                        // Invoke blocks this timer thread until the UI thread has shown the new
                        // count. uart_tx_done is set only after that.
                        this.Invoke(textchange.ChangeHandele);
                        at_uart.uart_tx_done = true;
                    }
                };

                // A second send waits here until the first has finished or timed out. Its own
                // timer chain only starts once it holds the lock.
                lock (txLock)
                {
                    // The first byte goes out about 1 ms after the lock is taken; later ticks use
                    // the pace value.
                    txTimer.Interval = 1;
                    txTimer.Start();

                    // Polls the done flag every pace interval. With a timeout of 1000 and a pace
                    // of 10, it waits at most 100 polls, about one second, before giving up.
                    for (timer = 0;timer < at_uart.uart_tx_timeout / at_uart.uart_tx_time_pace;timer += 1)
                    {
                        Thread.Sleep(at_uart.uart_tx_time_pace);
                        if (at_uart.uart_tx_done == true)
                        {
                            at_uart.uart_tx_done = false;
                            break;
                        }
                    }

                    // Cleared again on the timeout path, so the next send under the lock starts
                    // with the flag false.
                    at_uart.uart_tx_done = false;
                }
                // Echoes the span decoded as GB2312 into textBox3. This runs after the lock is
                // released, so echoes of sends queued behind each other can appear in either
                // order.
                textchange.AppendText(textBox3, Encoding.GetEncoding("gb2312").GetString(byts, start, count));
            });
            // The thread is created without IsBackground, so it stays a foreground thread: a send
            // still waiting for its timeout keeps the process alive.
            serial1tx_thread.Start();
        }

        #region 执行命令单线程
        /// <summary>
        /// Runs the query (callback kind 1) for the checked RadioButton on the current tab whose
        /// AccessibleDescription contains "ch", on its own thread.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口");
                return;
            }
            // Clears the result log before the callbacks start appending their success or failure
            // lines to it.
            textBox1.Text = "";

            // Every RadioButton on the page needs a non-null AccessibleDescription, or IndexOf
            // throws, and a Name registered in _at_cbs.
            foreach (Control ctrl in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                Thread thread;

                if (!(ctrl is RadioButton))
                    continue;

                if ((ctrl as RadioButton).Checked == true && (ctrl as RadioButton).AccessibleDescription.IndexOf("ch") >= 0)
                {
                    ThreadStart threadstart = delegate()
                    {
                        // Kind 1 is the query path in the callbacks: they parse the reply with
                        // get_str_pms and write the values back into their fields.
                        _at_cbs[ctrl.Name](1, ctrl.Name);
                    };

                    thread = new Thread(threadstart);
                    thread.Start();


                }
            }
        }
        #endregion
        #region 执行命令多线程
        /// <summary>
        /// Same as button6_Click, but runs the set (callback kind 2) for radio buttons whose
        /// AccessibleDescription contains "sh".
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口");
                return;
            }
            textBox1.Text = "";

            foreach (Control ctrl in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                Thread thread;

                if (!(ctrl is RadioButton))
                    continue;

                if ((ctrl as RadioButton).Checked == true && (ctrl as RadioButton).AccessibleDescription.IndexOf("sh") >= 0)
                {
                    ThreadStart threadstart = delegate()
                    {
                        // Kind 2 is the set path: the callbacks send their fields' current text as
                        // the command's parameters and log success only if the reply contains
                        // "OK".
                        _at_cbs[ctrl.Name](2, ctrl.Name);
                    };

                    thread = new Thread(threadstart);
                    thread.Start();


                }
            }
        }
        #endregion
        #region 执行命令单线程
        /// <summary>
        /// Execute counterpart: runs callback kind 3 for checked radio buttons marked "zh", one
        /// thread each.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口");
                return;
            }
            textBox1.Text = "";


            foreach (Control ctrl in tabControl1.TabPages[tabControl1.SelectedIndex].Controls)
            {
                Thread thread;

                if (!(ctrl is RadioButton))
                    continue;

                if ((ctrl as RadioButton).Checked == true && (ctrl as RadioButton).AccessibleDescription.IndexOf("zh") >= 0)
                {
                    ThreadStart threadstart = delegate()
                    {
                        // Kind 3 reaches callbacks that do not branch on kind, such as SIM check,
                        // SMS delete or save, where any kind sends the command.
                        _at_cbs[ctrl.Name](3, ctrl.Name);
                    };

                    thread = new Thread(threadstart);
                    thread.Start();


                }
            }
        }
        #endregion
        /// <summary>
        /// Refreshes comboBox1 with the port names the system reports and selects the first one.
        /// With no ports, the box's old text is left as it was.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();

            comboBox1.Items.Clear();
            foreach (string port in ports)
            {
                comboBox1.Items.Add(port);
            }
            if (comboBox1.Items.Count != 0)
            {
                comboBox1.Text = comboBox1.Items[0].ToString();
            }
        }
        /// <summary>
        /// Toggles the port. Opening applies the baud rate, data bits, stop bits and parity one by
        /// one, returning at the first invalid value. Settings already applied stay on serialPort1
        /// while the port stays closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            if (serialPort1.IsOpen == true)
            {//如果串口处于开启状态

                try
                {
                    serialPort1.Close();//关闭串口
                    button1.Text = "打开端口";//切换显示按钮的文本
                }
                catch
                {
                    button1.Text = "关闭端口";
                    messagebox_show("端口关闭失败！");
                }
            }
            else
            {
                if (comboBox1.Text == null || comboBox1.Text == "")
                {
                    messagebox_show("请先选择端口！");
                    return;
                }

                serialPort1.PortName = comboBox1.Text;
                try
                {
                    serialPort1.BaudRate = Convert.ToInt32(comboBox2.Text);//设置波特率
                    // Read timeout in ms is 10000 / baud, but at least 1. At 9600 this gives 1.04,
                    // cast to 1. At 1200 it gives 8.33, cast to 8.
                    serialPort1.ReadTimeout = (int)(10000.0 / serialPort1.BaudRate > 1.0 ? 10000.0 / serialPort1.BaudRate : 1.0);
                }
                catch
                {
                    messagebox_show("波特率应该为一个十进制数！");
                    return;
                }
                try
                {
                    // SerialPort rejects data bits outside 5 to 8 with an exception, which is
                    // caught here like a non-numeric entry.
                    serialPort1.DataBits = Convert.ToInt32(comboBox3.Text);//设置数据位
                }
                catch
                {
                    messagebox_show("数据位应该为“7，8”其中之一！");
                    return;
                }
                // The texts must match exactly. Any other value, including an empty one, shows the
                // message and leaves the port closed.
                switch (comboBox4.Text)
                {
                    case "1":
                        serialPort1.StopBits = StopBits.One;
                        break;
                    case "1.5":
                        serialPort1.StopBits = StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPort1.StopBits = StopBits.Two;
                        break;
                    default:
                        messagebox_show("停止位应该为“1，1.5，2”其中之一！");
                        return;
                }//设置停止位
                switch (comboBox14.Text)
                {
                    case "NONE":
                        serialPort1.Parity = Parity.None;
                        break;
                    case "EVEN":
                        serialPort1.Parity = Parity.Even;
                        break;
                    case "ODD":
                        serialPort1.Parity = Parity.Odd;
                        break;
                    default:
                        messagebox_show("校验位应该为“NONE，EVEN，ODD”其中之一！");
                        return;
                }//设置校验位
                try
                {
                    // Open throws if the port is missing or in use, or if the driver rejects a
                    // setting. The catch keeps the button showing the open action.
                    serialPort1.Open();//开启串口
                    button1.Text = "关闭端口";//切换显示按钮的文本
                }
                catch
                {
                    button1.Text = "打开端口";
                    messagebox_show("端口关闭失败！");
                }
            }

        }
        /// <summary>
        /// MessageBox.Show is modal, so the caller blocks until the user dismisses the box.
        /// </summary>
        private void messagebox_show(string show)
        {
            if (MessageBox.Show(show) == DialogResult.OK)
            {
                Thread.Sleep(1);
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口！");
                return;
            }

            // The timer is started before intocmdflg is set, so the first tick may find 0 and
            // skip. Clicking again while the sequence runs sets the flag back to 1 and starts the
            // three bytes over.
            intocmd_timer.AutoReset = true;
            intocmd_timer.Enabled = true;
            intocmd_timer.Interval = 50;
            intocmd_timer.Start();
            intocmdflg = 1;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口！");
                return;
            }
            // Same setup as button11_Click for the reset sequence: three ticks of 50 ms, one byte
            // each.
            reset_timer.AutoReset = true;
            reset_timer.Enabled = true;
            reset_timer.Interval = 50;
            reset_timer.Start();
            resetflg = 1;
        }

        private void button16_Click(object sender, EventArgs e)
        {
            // Only resets the displayed receive count and label. The port and its buffers are
            // untouched.
            at_uart.rxcnt = 0;
            label9.Text = "0";
        }

        private void button4_Click(object sender, EventArgs e)
        {
            textBox3.Text = "";
        }

        private void button17_Click(object sender, EventArgs e)
        {
            at_uart.txcnt = 0;
            label10.Text = "0";
        }

        private void button3_Click(object sender, EventArgs e)
        {
            textBox2.Text = "";
        }

        /// <summary>
        /// Selects label39 as the active page: panel2 is shown and the other panels are hidden and
        /// disabled. If tabControl2 shows its first page, net_cfg runs to fill that page.
        /// </summary>
        private void label39_Click(object sender, EventArgs e)
        {
            label39.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label39_color = System.Drawing.Color.FromArgb(224, 224, 224);
            label39.BackColor = label39_color;
            label40.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label40_color = System.Drawing.Color.Silver;
            label40.BackColor = label40_color;
            label20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label20_color = System.Drawing.Color.Silver;
            label20.BackColor = label20_color;

            ModbusCS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label108_color = System.Drawing.Color.Silver;
            ModbusCS.BackColor = label108_color;
            panel1.Enabled = false;
            panel1.Visible = false;
            panel2.Enabled = true;
            panel2.Visible = true;
            panel3.Enabled = false;
            panel3.Visible = false;
            panel5.Enabled = false;
            panel5.Visible = false;

            if (tabControl2.SelectedIndex == 0)
            {
                net_cfg();
            }
        }

        /// <summary>
        /// Selects label20 and shows panel1, resetting the other three labels to the unselected
        /// look.
        /// </summary>
        private void label20_Click(object sender, EventArgs e)
        {
            label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label20_color = System.Drawing.Color.FromArgb(224, 224, 224);
            label20.BackColor = label20_color;
            label40.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label40_color = System.Drawing.Color.Silver;
            label40.BackColor = label40_color;
            label39.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label39_color = System.Drawing.Color.Silver;
            label39.BackColor = label39_color;

            ModbusCS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label108_color = System.Drawing.Color.Silver;
            ModbusCS.BackColor = label108_color;
            panel1.Enabled = true;
            panel1.Visible = true;
            panel2.Enabled = false;
            panel2.Visible = false;
            panel3.Enabled = false;
            panel3.Visible = false;
            panel5.Enabled = false;
            panel5.Visible = false;
        }

        /// <summary>
        /// Selects label40 and shows panel3, resetting the other three labels to the unselected
        /// look.
        /// </summary>
        private void label40_Click(object sender, EventArgs e)
        {
            label40.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label40_color = System.Drawing.Color.FromArgb(224, 224, 224);
            label40.BackColor = label40_color;
            label20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label20_color = System.Drawing.Color.Silver;
            label20.BackColor = label20_color;
            label39.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label39_color = System.Drawing.Color.Silver;
            label39.BackColor = label39_color;

            ModbusCS.BorderStyle = System.Windows.Forms.BorderStyle.None;
            label108_color = System.Drawing.Color.Silver;
            ModbusCS.BackColor = label108_color;
            panel1.Enabled = false;
            panel1.Visible = false;
            panel2.Enabled = false;
            panel2.Visible = false;
            panel3.Enabled = true;
            panel3.Visible = true;
            panel5.Enabled = false;
            panel5.Visible = false;
            comboBox51.SelectedIndex = 0;
            // Setting SelectedIndex to the index it already has raises no SelectedIndexChanged, so
            // the handler is called directly to refresh the page every time.
            comboBox51_SelectedIndexChanged(comboBox51, new EventArgs());
        }

        #region 单选框回调函数
        
        /// <summary>
        /// Query or set of the value in textBox13. The parameter is sent with its spaces removed,
        /// with a 2000 ms wait for the reply.
        /// </summary>
        public void chkbx_HEXPWD_cb(int cmdkind,string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, textBox13.Text.Replace(" ", ""), 2000).rx;
            // A reply whose first char is NUL, or that contains "ERR", ends the callback with no
            // log line.
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                // For a query, the first reply parameter replaces textBox13's text even when "OK"
                // is absent. The success line is logged only with "OK".
                pms = get_str_pms(rxstr);
                textchange.UpdateText(textBox13, pms[0]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "协议传输密码查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "协议传输密码设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "协议传输密码设置失败！" + "\r\n");
            }

        }
        /// <summary>
        /// Query only. Logs the first parameter of the reply as the IMEI, or a failure line when
        /// the reply has no parameters.
        /// </summary>
        public void chkbx_RDIMEI_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count > 0)
                    textchange.AppendText(textBox1, "DTU的IMEI号码为：" + pms[0] + "\r\n");
                else
                    textchange.AppendText(textBox1, "无法查询当前信号强度！" + "\r\n");
            }

        }
        /// <summary>
        /// Kind 1 makes no command call here: getAdminList fills comboBox48. Kind 2 sends
        /// comboBox48's text and logs whether the reply contains "OK".
        /// </summary>
        private void chkbx_ADMVIEW_cb(int cmdkind, string cmd)
        {
            string rxstr;
            if (cmdkind == 1)
            {
                getAdminList(comboBox48);
            }
            if (cmdkind == 2)
            {
                rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox48.Text, 2000).rx;
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "管理员号码已经成功添加到列表中！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "管理员号码添加到列表中失败！" + "\r\n");
            }

        }
        /// <summary>
        /// Sends comboBox48's text for every kind, but logs a result only for kind 2.
        /// </summary>
        private void chkbx_ADMADD_cb(int cmdkind, string cmd)
        {
            string rxstr;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox48.Text, 2000).rx;
            if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "管理员号码已经成功添加到列表中！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "管理员号码添加到列表中失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Sends textBox31's text for every kind and logs only for kind 2, using "OK" in the reply
        /// as success.
        /// </summary>
        private void chkbx_ADMDEL_cb(int cmdkind, string cmd)
        {
            string rxstr;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, textBox31.Text, 2000).rx;
            if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "管理员号码已经从列表中成功删除！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "管理员号码从列表中删除失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Runs command.Run on a background thread, which does not keep the process alive. It then
        /// waits on the calling thread until command.Atrx.end turns true, with no timeout.
        /// </summary>
        public void chkbx_AT_cb(int cmdkind, string cmd)
        {

            PlainAtCommand command = new PlainAtCommand();
            command.cmdkind = cmdkind;
            command.cmd = cmd;
            command.form = this;
            // The reply fields are reset before the thread starts, so the wait loop below begins
            // with end false and cannot see a result left over from an earlier command.
            command.Atrx.isok = false;
            command.Atrx.end = false;
            command.Atrx.rx = "";
            Thread thread;


            thread = new Thread(command.Run);
            thread.IsBackground = true;
            thread.Start();


            while (!command.Atrx.end) Thread.Sleep(1);
            return;
        }
        /// <summary>
        /// Query only. Logs the first reply parameter as the signal strength, or a failure line
        /// when there are none.
        /// </summary>
        private void chkbx_CSQ_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count > 0)
                    textchange.AppendText(textBox1, "当前信号强度为：" + pms[0] + "\r\n");
                else
                    textchange.AppendText(textBox1, "无法查询当前信号强度！" + "\r\n");
            }

        }
        
        
        /// <summary>
        /// Query copies the first reply parameter into comboBox6. Set sends comboBox6's current
        /// text as the parameter.
        /// </summary>
        public void chkbx_WKMODE_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox6.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                textchange.UpdateText(comboBox6, pms[0]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "工作模式查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "工作模式设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "工作模式设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// The four fields are sent comma-joined in the order textBox11, textBox5, textBox45,
        /// textBox46. A query reply must carry exactly four parameters, which fill the same fields
        /// in the same order.
        /// </summary>
        private void chkbx_TRANPM_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, textBox11.Text + "," + textBox5.Text + "," + textBox45.Text + "," + textBox46.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "网络控制参数设置失败！" + "\r\n");
                    return;
                }
                textchange.UpdateText(textBox11, pms[0]);
                textchange.UpdateText(textBox5, pms[1]);
                textchange.UpdateText(textBox45, pms[2]);
                textchange.UpdateText(textBox46, pms[3]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "网络控制参数查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "网络控制参数设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "网络控制参数设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Five fields are sent comma-joined. A query must return exactly five parameters, mapped
        /// back to the same fields in the same order. Any other count logs the failure line and
        /// changes no field.
        /// </summary>
        private void chkbx_ETH_PKTP_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, textBox49.Text + "," + textBox48.Text + "," + textBox47.Text + "," + comboBox44.Text + "," + textBox51.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count != 5)
                {
                    textchange.AppendText(textBox1, "数据包参数设置失败！" + "\r\n");
                    return;
                }
                textchange.UpdateText(textBox49, pms[0]);
                textchange.UpdateText(textBox48, pms[1]);
                textchange.UpdateText(textBox47, pms[2]);
                textchange.UpdateText(comboBox44, pms[3]);
                textchange.UpdateText(textBox51, pms[4]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "数据包参数查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "数据包参数设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "数据包参数设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Single-value query or set through comboBox5, with the same NUL/ERR/OK handling as the
        /// other single-field callbacks.
        /// </summary>
        private void chkbx_ETH_MBT_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox5.Text , 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                textchange.UpdateText(comboBox5, pms[0]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "MODBUS协议转换开关查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "MODBUS协议转换开关设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "MODBUS协议转换开关设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Two values, comboBox41 then textBox53, are sent comma-joined. A query must return
        /// exactly two parameters, which fill those controls in that order.
        /// </summary>
        private void chkbx_KEY_DATA_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox41.Text + "," + textBox53.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "加密传输参数设置失败！" + "\r\n");
                    return;
                }
                textchange.UpdateText(comboBox41, pms[0]);
                textchange.UpdateText(textBox53, pms[1]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "加密传输参数查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "加密传输参数设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "加密传输参数设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Two values, textBox50 then textBox6, are sent comma-joined. A query must return exactly
        /// two parameters, which fill those controls in that order.
        /// </summary>
        private void chkbx_ETH_FLOW_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, textBox50.Text + "," + textBox6.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "流量统计参数设置失败！" + "\r\n");
                    return;
                }
                textchange.UpdateText(textBox50, pms[0]);
                textchange.UpdateText(textBox6, pms[1]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "流量统计参数查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "流量统计参数设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "流量统计参数设置失败！" + "\r\n");
            }
        }

        /// <summary>
        /// Waits up to 15000 ms instead of 2000, and does not branch on kind. On "OK" it needs at
        /// least three parameters: the first three become the longitude, latitude and altitude
        /// labels, and any extra ones are ignored.
        /// </summary>
        private void chkbx_NET_LOCATION_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 15000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (rxstr.IndexOf("OK") >= 0)
            {
                pms = get_str_pms(rxstr);
                if (pms.Count < 3)
                {
                    textchange.AppendText(textBox1, "基站定位失败！" + "\r\n");
                    return;
                }
                textchange.UpdateText(label21, "经度：" + pms[0]);
                textchange.UpdateText(label22, "纬度：" + pms[1]);
                textchange.UpdateText(label23, "海拔：" + pms[2]);
                textchange.AppendText(textBox1, "基站定位成功！" + "\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "基站定位失败！" + "\r\n");
            }

        }
        /// <summary>
        /// Has no NUL or ERR check: success is only whether "OK" appears anywhere in the reply.
        /// </summary>
        private void chkbx_SMS_DEL_cb(int cmdkind, string cmd)
        {
            string rxstr;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rxstr.IndexOf("OK") >= 0)
                textchange.AppendText(textBox1, "成功删除所有短信！" + "\r\n");
            else
                textchange.AppendText(textBox1, "删除所有短信失败！" + "\r\n");
        }

        /// <summary>
        /// Any reply without "OK", including an empty reply after the timeout, is logged as no SIM
        /// card detected.
        /// </summary>
        private void chkbx_HW_SIMCK_cb(int cmdkind, string cmd)
        {
            string rxstr;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rxstr.IndexOf("OK") >= 0)
                textchange.AppendText(textBox1, "SIM卡安装正确！" + "\r\n");
            else
                textchange.AppendText(textBox1, "未检测到SIM卡！" + "\r\n");
        }
        /// <summary>
        /// Single-value query or set through comboBox49, with the same NUL/ERR/OK handling as the
        /// other single-field callbacks.
        /// </summary>
        private void chkbx_DBG_OUTPORT_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox49.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                textchange.UpdateText(comboBox49, pms[0]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "调试信息输出端口查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "调试信息输出端口设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "调试信息输出端口设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Single-value query or set through comboBox50, with the same NUL/ERR/OK handling as the
        /// other single-field callbacks.
        /// </summary>
        private void chkbx_ETH_PACTEN_cb(int cmdkind, string cmd)
        {
            string rxstr;
            List<string> pms;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, comboBox50.Text, 2000).rx;
            if (rxstr[0] == 0 || rxstr.IndexOf("ERR") >= 0)
                return;
            if (cmdkind == 1)
            {
                pms = get_str_pms(rxstr);
                textchange.UpdateText(comboBox50, pms[0]);
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "协议传输开关查询成功！" + "\r\n");
            }
            else if (cmdkind == 2)
            {
                if (rxstr.IndexOf("OK") >= 0)
                    textchange.AppendText(textBox1, "协议传输开关设置成功！" + "\r\n");
                else
                    textchange.AppendText(textBox1, "协议传输开关设置失败！" + "\r\n");
            }
        }
        /// <summary>
        /// Sends the command with no parameter for any kind and logs success only when the reply
        /// contains "OK".
        /// </summary>
        private void chkbx_SAVEPM_cb(int cmdkind, string cmd)
        {
            string rxstr;
            rxstr = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rxstr.IndexOf("OK") >= 0)
                textchange.AppendText(textBox1, "成功保存所有参数！" + "\r\n");
            else
                textchange.AppendText(textBox1, "保存所有参数失败！" + "\r\n");
        }

        #endregion
    }

}
