/*
 * Event handlers for the form of a serial-port debugging tool. They switch between the menu pages,
 * keep the quick-configuration tabs behind an open port, send typed text or hex over serialPort1
 * and show received text in textBox3. They also repeat sends on txTimer and build Modbus-style
 * frames with a CRC16 from numeric text boxes. Several handlers change a control from inside that
 * control's own event, so they detach the handler first to keep the change from running them
 * again. Fields such as label20_color hold each menu label's resting colour, which the MouseLeave
 * handlers put back after the white hover colour.
 */
namespace AS81_DTU_debugger
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;
    using AS81_debugger;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Selects the ModbusCS menu entry: the other three labels go flat and silver, ModbusCS is
        /// raised and light grey, and only panel5 is enabled and shown.
        /// </summary>
        private void label108_Click(object sender, EventArgs e)
        {
            // Each colour is written to the label and to its colour field at once, so the
            // MouseLeave handlers restore the selected or unselected look instead of the hover
            // white.
            label20.BorderStyle = BorderStyle.None;
            label20.BackColor = label20_color = Color.Silver;
            label40.BorderStyle = BorderStyle.None;
            label40.BackColor = label40_color = Color.Silver;
            label39.BorderStyle = BorderStyle.None;
            label39.BackColor = label39_color = Color.Silver;

            ModbusCS.BorderStyle = BorderStyle.Fixed3D;
            ModbusCS.BackColor = label108_color = Color.FromArgb(0xff, 0xe0, 0xe0, 0xe0);

            panel1.Enabled = false;
            panel1.Visible = false;
            panel2.Enabled = false;
            panel2.Visible = false;
            panel3.Enabled = false;
            panel3.Visible = false;
            panel5.Enabled = true;
            panel5.Visible = true;
        }

        /// <summary>
        /// Removes every control from the page and redraws it, leaving an empty tab that a later
        /// selection fills again.
        /// </summary>
        private void destory_Controls_In_TabPage(TabPage page)
        {
            page.Controls.Clear();
            page.Refresh();
        }

        /// <summary>
        /// The cases match the tab text exactly, trailing spaces included, so a tab whose text
        /// differs in any character matches no case and nothing happens.
        /// </summary>
        private void tabControl2_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPage.Text)
            {
                case "TCP/UDP快速配置     ":
                    // With the port closed, the selection jumps back to last_tabControl2_selected;
                    // while SelectedIndex is set the handler is detached, so this check does not
                    // run a second time for the tab it returns to.
                    if (false == serialPort1.IsOpen)//无效
                    {
                        this.messagebox_show("请先打开串口！");
                        //防止递归
                        this.tabControl2.Selected -= new TabControlEventHandler(this.tabControl2_Selected);
                        this.tabControl2.SelectedIndex = this.last_tabControl2_selected;
                        this.tabControl2.Selected += new TabControlEventHandler(this.tabControl2_Selected);
                    }
                    else//TCP配置有效
                    {
                        // The index is recorded before the rebuild, and the other two pages are
                        // cleared, so only one quick-config page holds controls at a time; for
                        // example, choosing the HTTP tab stores 1 and clears pages 0 and 2.
                        this.last_tabControl2_selected = 0;
                        //destory
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[1]);
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[2]);
                        //create
                        this.net_cfg();
                    }
                    break;
                case "HTTP快速配置      ":
                    if (false == serialPort1.IsOpen)//无效
                    {
                        this.messagebox_show("请先打开串口！");
                        //防止递归
                        this.tabControl2.Selected -= new TabControlEventHandler(this.tabControl2_Selected);
                        this.tabControl2.SelectedIndex = this.last_tabControl2_selected;
                        this.tabControl2.Selected += new TabControlEventHandler(this.tabControl2_Selected);
                    }
                    else
                    {
                        this.last_tabControl2_selected = 1;
                        //destory
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[0]);
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[2]);
                        //create
                        this.http_need_know(sender, new EventArgs());
                    }
                    break;
                case "短信快速配置    ":
                    if (false == serialPort1.IsOpen)//无效
                    {
                        this.messagebox_show("请先打开串口！");
                        //防止递归
                        this.tabControl2.Selected -= new TabControlEventHandler(this.tabControl2_Selected);
                        this.tabControl2.SelectedIndex = this.last_tabControl2_selected;
                        this.tabControl2.Selected += new TabControlEventHandler(this.tabControl2_Selected);
                    }
                    else
                    {
                        this.last_tabControl2_selected = 2;
                        //destory
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[0]);
                        this.destory_Controls_In_TabPage(tabControl2.TabPages[1]);
                        //create
                        this.sms_need_know(sender, new EventArgs());
                    }
                    break;
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Sends the reset command through AT_Cmd_TX_RX with command code 0x03 and an empty
            // argument, then logs the restart line to textBox1 whatever the call returned.
            this.AT_Cmd_TX_RX(0x03, "UT_RESET", "", 2000);
            textchange.AppendText(textBox1, "\r\nAT指令重启！\r\n");
        }

        private void button18_Click(object sender, EventArgs e)
        {
            textchange.UpdateText(textBox1, "\r\n");
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // With checkBox3 on, AT_Cmd_TX_RX puts the textBox54 password in front of the frame.
            chkbx_SAVEPM_cb(0x03, "UT_CFGSV1");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The port check runs before the empty-text check, so with no port open the user only
            // sees the port message.
            if (false == serialPort1.IsOpen)
            {
                this.messagebox_show("请先打开串口！");
            }
            else if (textBox2.Text == null || textBox2.Text == "")
            {
                this.messagebox_show("请先输入数据！");
            }
            else
            {
                // checkBox58 picks hex sending over plain string sending; checkBox46 cannot be
                // checked at the same time, as the two CheckedChanged handlers below keep them
                // apart.
                if (checkBox58.Checked == true)
                    hexDataTx();
                else
                    strDataTx();
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // _uart_cbs is the receive routine called elsewhere; this switch changes how later
            // incoming bytes are shown without touching the port.
            if (checkBox2.Checked == true)
                this._uart_cbs = HEX_uart_rx_cb;
            else
                this._uart_cbs = STR_uart_rx_cb;
        }

        private void STR_uart_rx_cb()
        {
            string str;
            int totleLen = 0;
            // A new zero-filled 1 MiB buffer is made on every call, and chunks are copied in one
            // after another at offset totleLen.
            byte[] totleBuffer = new byte[1024 * 1024];
            while (serialPort1.BytesToRead != 0)
            {
                byte[] receive = new byte[serialPort1.BytesToRead];
                serialPort1.Read(receive, 0, receive.Length);
                byteCopy(totleBuffer, totleLen, receive, receive.Length);
                totleLen += receive.Length;
                // The 1 ms pause lets bytes that are still arriving show up in BytesToRead, so one
                // burst is usually gathered into a single displayed string.
                System.Threading.Thread.Sleep(1);
            }
            str = Encoding.Default.GetString(totleBuffer);
            // The whole buffer is decoded, so the text is cut at its first NUL character; when the
            // received bytes contain no zero, that is where the unused zero-filled part begins.
            str = str.Substring(0,str.IndexOf("\0"));
            // rxcnt counts raw bytes rather than decoded characters, and label9 shows the running
            // total.
            at_uart.rxcnt += totleLen;
            textchange.UpdateText(label9, at_uart.rxcnt.ToString());
            textchange.AppendText(textBox3, str);
        }

        private void checkBox57_CheckedChanged(object sender, EventArgs e)
        {
            int timv;
            if (checkBox57.Checked == true)
            {
                if (false == serialPort1.IsOpen)
                {
                    this.messagebox_show("请先打开串口！");
                    // Unchecking the box with its handler detached undoes the user's click without
                    // coming back into this method.
                    checkBox57.CheckedChanged -= new EventHandler(checkBox57_CheckedChanged);
                    checkBox57.Checked = false;
                    checkBox57.CheckedChanged += new EventHandler(checkBox57_CheckedChanged);
                }
                else if (textBox2.Text == null || textBox2.Text == "")
                {
                    this.messagebox_show("请先输入数据！");
                    checkBox57.CheckedChanged -= new EventHandler(checkBox57_CheckedChanged);
                    checkBox57.Checked = false;
                    checkBox57.CheckedChanged += new EventHandler(checkBox57_CheckedChanged);
                }
                else
                {
                    try
                    {
                        // Empty or non-numeric text, or an interval of 0 or less, lands in the
                        // catch, which unchecks the box before the timer is started.
                        timv = Convert.ToInt32(textBox14.Text);
                        // The interval is in milliseconds; for example, "500" sends every half
                        // second.
                        txTimer.Interval = timv;
                    }
                    catch
                    {
                        this.messagebox_show("请输入正确的发送间隔时间！");
                        checkBox57.CheckedChanged -= new EventHandler(checkBox57_CheckedChanged);
                        checkBox57.Checked = false;
                        checkBox57.CheckedChanged += new EventHandler(checkBox57_CheckedChanged);
                        return;
                    }
                    // AutoReset set to true makes the timer fire again after every interval until
                    // the box is unchecked.
                    txTimer.Enabled = true;
                    txTimer.AutoReset = true;
                    txTimer.Start();
                }
            }
            else
            {
                // Unchecking stops the repeat; nothing else is reset, so checking again reads
                // textBox14 afresh.
                txTimer.Enabled = false;
                txTimer.Stop();
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // The password is only checked when the box becomes checked; a bad password shows a
            // warning but leaves the box checked.
            if (checkBox3.Checked == false)
                return;
            //检查AT指令密码是否合法
            DataHandle data = new DataHandle();
            // The limit of 20 is on Length, which counts characters, and the ASCII check keeps
            // that equal to the byte count.
            if (data.DetectASCII(textBox54.Text, true) == false || textBox54.Text.Length > 20)
            {
                this.messagebox_show("AT指令密码必须为20字节以内的ASCII字符串！");
            }
        }

        private void label39_MouseEnter(object sender, EventArgs e)
        {
            // Hover shows opaque white; MouseLeave restores label39_color rather than a fixed
            // colour, so a selected label stays marked after the pointer leaves.
            label39.BackColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);
        }

        private void label39_MouseLeave(object sender, EventArgs e)
        {
            label39.BackColor = label39_color;
        }

        private void label20_MouseEnter(object sender, EventArgs e)
        {
            label20.BackColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);
        }

        private void label20_MouseLeave(object sender, EventArgs e)
        {
            label20.BackColor = label20_color;
        }

        private void label40_MouseEnter(object sender, EventArgs e)
        {
            label40.BackColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);
        }

        private void label40_MouseLeave(object sender, EventArgs e)
        {
            label40.BackColor = label40_color;
        }

        private void label108_MouseEnter(object sender, EventArgs e)
        {
            ModbusCS.BackColor = Color.FromArgb(0xff, 0xff, 0xff, 0xff);
        }

        private void label108_MouseLeave(object sender, EventArgs e)
        {
            ModbusCS.BackColor = label108_color;
        }

        private void checkBox58_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox58.Checked == true)
            {
                // checkBox58 and checkBox46 exclude each other: checking one disables the other
                // and has Chkchange set it to false, with the other box's own handler passed
                // along.
                checkBox46.Enabled = false;
                textchange.Chkchange(checkBox46, false, new EventHandler(checkBox46_CheckedChanged));
            }
            else
            {
                // Unchecking re-enables the other box but does not check it again.
                checkBox46.Enabled = true;
            }
        }

        private void checkBox46_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox46.Checked == true)
            {
                checkBox58.Enabled = false;
                textchange.Chkchange(checkBox58, false, new EventHandler(checkBox58_CheckedChanged));
            }
            else
            {
                checkBox58.Enabled = true;
            }
        }

        #region WebLink

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the string to the shell, which opens it with the default
            // handler.
            System.Diagnostics.Process.Start("www.vendor-site.example");
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://vendor-shop.example");
        }

        #endregion

        private void textBox62_TextChanged(object sender, EventArgs e)
        {
            // The limits follow the field width: 255 for the one-byte fields (62, 60, 59) and
            // 65535 for the two-byte fields (61, 63).
            this.textchanged_handler((TextBox)sender, this.textBox62_TextChanged, 255);
        }

        /// <summary>
        /// First removes every non-digit; each removal steps i back by one so the character moved
        /// into that position is also checked. Then, if the number exceeds max, it removes the
        /// character before the caret. For example, with max 255, typing 6 after "25" gives "256",
        /// caret 3, so index 2 is removed and "25" remains.
        /// </summary>
        private void textchanged_handler(TextBox box, EventHandler handler, int max)
        {
            int i;
            int y = 0;
            for(i=0;i<box.Text.Length;i++)
            {
                if(box.Text[i] < '0' || box.Text[i] > '9')
                {
                    // Editing Text inside TextChanged would call this handler again, so it is
                    // detached around each change.
                    box.TextChanged -= handler;
                    box.Text = box.Text.Remove(i, 1);
                    box.TextChanged += handler;
                    box.SelectionStart = box.Text.Length;
                    y++;
                    i--;
                }
            }
            // Empty text makes Convert.ToInt32 throw, and the empty catch leaves the box as it is.
            try
            {
                int x = Convert.ToInt32(box.Text);
                if (x > max)
                {
                    box.TextChanged -= handler;
                    box.Text = box.Text.Remove(box.SelectionStart - 1, 1);
                    box.TextChanged += handler;
                    box.SelectionStart = box.Text.Length;
                }
            }
            catch
            {
            }
        }

        private void textBox60_TextChanged(object sender, EventArgs e)
        {
            this.textchanged_handler((TextBox)sender, this.textBox60_TextChanged, 255);
        }

        private void textBox61_TextChanged(object sender, EventArgs e)
        {
            this.textchanged_handler((TextBox)sender, this.textBox61_TextChanged, 65535);
        }

        private void textBox63_TextChanged(object sender, EventArgs e)
        {
            this.textchanged_handler((TextBox)sender, this.textBox63_TextChanged, 65535);
        }

        private void textBox59_TextChanged(object sender, EventArgs e)
        {
            this.textchanged_handler((TextBox)sender, this.textBox59_TextChanged, 255);
        }

        private void textBox64_TextChanged(object sender, EventArgs e)
        {
            DataHandle data = new DataHandle();
            TextBox box = (TextBox)sender;
            // This only warns on every keystroke that breaks the hex format; the text is left
            // unchanged.
            if (data.DetectHex(box.Text,true) == false)
            {
                this.messagebox_show("数据文本框请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ！");
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[1000];
            int len = 0;
            // Any empty or non-numeric field raises in Convert.ToInt32, and the catch then sends
            // nothing and says so.
            try
            {
                DataHandle data = new DataHandle();
                // The cast to byte keeps only the low 8 bits; the TextChanged limits keep these
                // fields at 255 or less.
                buf[len++] = (byte)(Convert.ToInt32(this.textBox62.Text));
                buf[len++] = (byte)(Convert.ToInt32(this.textBox60.Text));
                int _tmp = Convert.ToInt32(this.textBox61.Text);
                // textBox61 and textBox63 go out big-endian; for example, 300 becomes 0x01 then
                // 0x2C.
                buf[len++] = (byte)((_tmp >> 8) & 0xFF);
                buf[len++] = (byte)(_tmp & 0xFF);
                _tmp = Convert.ToInt32(this.textBox63.Text);
                buf[len++] = (byte)((_tmp >> 8) & 0xFF);
                buf[len++] = (byte)(_tmp & 0xFF);
                // The CRC covers the 6 bytes built so far and is appended high byte first, giving
                // an 8-byte frame.
                ushort crc = data.CRC16(buf, (UInt16)(len));
                buf[len++] = (byte)((crc >> 8) & 0xFF);
                buf[len++] = (byte)(crc & 0xFF);
                serialport1_TxBytes(buf, 0, len);
                // The sent frame is echoed to textBox65 as hex, replacing what was there.
                this.text_add_hex(textBox65, buf,0,len);
            }
            catch
            {
                messagebox_show("数据发送失败！");
            }
        }

        private void button22_Click(object sender, EventArgs e)
        {
            byte[] buf = new byte[1000];
            int len = 0;
            try
            {
                DataHandle data = new DataHandle();
                string modbusData = this.textBox64.Text;
                buf[len++] = (byte)(Convert.ToInt32(this.textBox62.Text));
                buf[len++] = (byte)(Convert.ToInt32(this.textBox60.Text));
                int reg_addr = Convert.ToInt32(this.textBox61.Text);
                buf[len++] = (byte)((reg_addr >> 8) & 0xFF);
                buf[len++] = (byte)(reg_addr & 0xFF);
                int reg_value = Convert.ToInt32(this.textBox63.Text);
                buf[len++] = (byte)((reg_value >> 8) & 0xFF);
                buf[len++] = (byte)(reg_value & 0xFF);
                // The byte from textBox59 is sent as typed and is not counted from the hex data.
                // The 1000-byte buffer holds 7 header bytes, the data and 2 CRC bytes. Going past
                // it raises, and the catch then drops the whole frame and says so.
                buf[len++] = (byte)(Convert.ToInt32(this.textBox59.Text));
                // A badly formatted data field shows the message and sends nothing; the seven
                // header bytes already built are dropped.
                if (data.DetectHex(this.textBox64.Text,true) == false)
                {
                    this.messagebox_show("数据文本框请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ！");
                }
                else
                {
                    // Items are taken every three characters, two hex digits and a space. For
                    // example, "11 22 aa" gives the text "11 22 aa", then "22 aa", then "aa"; the
                    // last is 3 characters or fewer, so the loop stops after three bytes.
                    while (modbusData.Length >= 1)
                    {
                        // ConvertHexToByte is given the remaining text and yields one byte, taken
                        // from its front as the three-character step shows.
                        buf[len++] = data.ConvertHexToByte(modbusData);
                        if (modbusData.Length > 3)
                            modbusData = modbusData.Substring(3);
                        else
                            break;
                    }
                    // The CRC covers the header, the count byte and every data byte, and is
                    // appended high byte first.
                    ushort crc = data.CRC16(buf, (UInt16)(len));
                    buf[len++] = (byte)((crc >> 8) & 0xFF);
                    buf[len++] = (byte)(crc & 0xFF);
                    serialport1_TxBytes(buf, 0, len);
                    this.text_add_hex(textBox65, buf, 0, len);
                }
            }
            catch
            {
                messagebox_show("数据发送失败！");
            }
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits and a space, padding values of 0x0F or less
        /// with a leading zero, so 0x0A becomes "0A ". It replaces the box's text.
        /// </summary>
        private void text_add_hex(TextBox box, byte[] hex, int start, int len)
        {
            string str = "";
            for(int i=start; i<len;i++)
            {
                str += (hex[i] <= 0x0F) ? "0" : "";
                str += hex[i].ToString("X") + " ";
            }
            box.Text = str;
        }

        #region   被覆盖之
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are disposed only on an
            // explicit dispose, while the base class is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
