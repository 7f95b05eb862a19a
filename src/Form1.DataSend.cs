/*
 * Sends bytes from the form's serial port in several frame layouts and shows received bytes as
 * hex. Text from textBox2 goes out either raw, optionally after a socket-selection prefix, or
 * inside a framed packet: a 16-byte header carrying a password, flag bits and a big-endian length,
 * followed by the payload and a 32-bit big-endian byte sum. The auto-send timer handler chooses
 * between those two paths through checkBox58. The parameter panel builds 20-byte query and execute
 * frames, and variable-length set frames, around the command index chosen in comboBox51, and that
 * choice also decides which of the three command buttons is enabled. Set frames take their payload
 * from the shared field tx_para_hex, which convert_to_hexpm fills from textBox57 according to the
 * hex_kind entry for that index, while textBox57_TextChanged keeps the typed text within that
 * entry's character set and length.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using AS81_debugger;

namespace AS81_DTU_debugger
{
    public partial class Form1 : Form
    {
        //十六进制接收显示处理
        private void HEX_uart_rx_cb()
        {
            // Allocates exactly what is already buffered, so one call drains whatever has arrived
            // so far and may be one slice of a longer message; if nothing is waiting, the array is
            // empty and an empty string is appended.
            byte[] readbuf = new byte[serialPort1.BytesToRead];
            serialPort1.Read(readbuf, 0, readbuf.Length);
            // at_uart.rxcnt is a running total of received bytes across calls, and label9 shows it
            // after each read.
            at_uart.rxcnt += readbuf.Length;
            textchange.UpdateText(label9, at_uart.rxcnt.ToString());
            String str = "";
            // Each byte becomes two uppercase hex digits plus a space, so bytes 0x0A and 0xFF are
            // shown as "0A FF ".
            for (int i = 0; i < readbuf.Length; i++)
            {
                string n = readbuf[i].ToString("X");
                if (n.Length == 1)
                {
                    n = "0" + n;
                }
                str = str + n + " ";
            }
            textchange.AppendText(textBox3, str);
        }

        /// <summary>
        /// Runs on each tick of the auto-send timer; checkBox58 selects the framed packet
        /// (hexDataTx) or the raw or prefixed send (strDataTx).
        /// </summary>
        private void auto_tx_bytes_timerhandler(object sender, ElapsedEventArgs e)
        {

            if (checkBox58.Checked)
            {
                hexDataTx();
            }
            else
            {
                strDataTx();
            }
        } //定时发送

        //string 数据类型发送
        private void strDataTx()
        {
            byte[] readbuf;
            string socket = "";
            // checkBox1 unchecked means textBox2 holds plain text, which is encoded with
            // Encoding.Default and sent as is.
            if (checkBox1.Checked == false)
            {
                readbuf = new byte[textBox2.Text.Length];
                // The prefix is used only when checkBox46 and at least one of the four letter
                // boxes are checked; with checkBox52 and checkBox54 checked it becomes
                // "SocketAC:", and with none of the letter boxes checked no prefix is added.
                if (checkBox46.Checked && (checkBox52.Checked || checkBox53.Checked || checkBox54.Checked || checkBox56.Checked))
                {
                    socket = "Socket"       //Socket5:FF
                        + (checkBox52.Checked ? "A" : "")
                        + (checkBox53.Checked ? "B" : "")
                        + (checkBox54.Checked ? "C" : "")
                        + (checkBox56.Checked ? "D" : "") + ":";
                }
                // The prefix goes in front of the bytes sent; textBox2 keeps the typed text.
                readbuf = System.Text.Encoding.Default.GetBytes(socket + textBox2.Text);

                try
                {
                    serialport1_TxBytes(readbuf, 0, readbuf.Length);
                }
                catch
                {
                    // A failed write shows a message instead of throwing, so a timer tick whose
                    // send fails does not stop the timer.
                    messagebox_show("数据发送失败！");
                }
            }
            else
            {
                // checkBox1 checked means textBox2 holds space-separated hex pairs, which are
                // turned back into bytes here.
                DataHandle dh = new DataHandle();
                // On invalid hex the auto-send timer is stopped and checkBox57 is cleared, so a
                // repeating send does not raise the same message on every tick.
                if (dh.DetectHex(textBox2.Text, true) == false)
                {
                    txTimer.Enabled = false;
                    txTimer.Stop();
                    messagebox_show("请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ,否则将无法发送！或者选择字符串发送方式！");
                    textchange.Chkchange(checkBox57, false, this.checkBox57_CheckedChanged);
                }
                else
                {
                    // Room for one byte per three characters plus 20 spare, which covers the
                    // prefix of at most 11 bytes (six fixed, up to four letters, one closing byte)
                    // and a trailing partial group.
                    readbuf = new byte[textBox2.Text.Length / 3 + 20];
                    // Only the typed hex is parsed. The prefix bytes are written directly.
                    string str = textBox2.Text;
                    int i = 0;
                    // The same condition as the string branch, so both branches put a prefix in
                    // front of the same selections.
                    if (checkBox46.Checked && (checkBox52.Checked || checkBox53.Checked || checkBox54.Checked || checkBox56.Checked))
                    {
                        readbuf[i++] = 0x53;
                        readbuf[i++] = 0x6F;
                        readbuf[i++] = 0x63;
                        readbuf[i++] = 0x6B;
                        readbuf[i++] = 0x65;
                        readbuf[i++] = 0x74;
                        if (checkBox52.Checked) { readbuf[i++] = 0x41; }
                        if (checkBox53.Checked) { readbuf[i++] = 0x42; }
                        if (checkBox54.Checked) { readbuf[i++] = 0x43; }
                        if (checkBox56.Checked) { readbuf[i++] = 0x44; }
                        readbuf[i++] = 0x3A;
                    }
                    int j = 0;
                    // Each "XX " group of three characters yields one byte from its first two
                    // characters; for "11 22 3" the loop gives 0x11 and 0x22, and the leftover "3"
                    // is handled below.
                    for (j = 0; j < str.Length / 3; j++)
                    {
                        readbuf[i++] = dh.ConvertHexToByte(str.Substring(3 * j, 2));
                    }
                    // A trailing group with no space is converted too; a single digit is padded,
                    // so "3" becomes 0x03, and "11 22" gives 0x11 followed by 0x22 from the
                    // leftover "22".
                    if ((3 * j) < str.Length)
                    {
                        string last_str = str.Substring(j * 3);
                        if (last_str.Length == 1) last_str = "0" + last_str;
                        readbuf[i++] = dh.ConvertHexToByte(last_str);
                    }

                    try
                    {
                        // Only the i bytes actually written are sent, not the whole oversized
                        // buffer.
                        serialport1_TxBytes(readbuf, 0, i);
                    }
                    catch
                    {
                        messagebox_show("数据发送失败！");
                    }
                }
            }
        }

        /// <summary>
        /// Validates textBox55 when checkBox4 becomes checked and stores the eight password bytes
        /// in hexpwd for hexDataTx; unchecking does nothing here, and hexDataTx then writes zeros
        /// instead of hexpwd.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {// 输入8位密码
            if (checkBox4.Checked == false) return;

            DataHandle dh = new DataHandle();
            if (textBox55.Text == "" || textBox55.Text == null)
            {
                messagebox_show("协议传输密码必须为8位十六进制数！");
                // The handler is detached while the box is unchecked so that clearing it does not
                // call this method again.
                checkBox4.CheckedChanged -= this.checkBox4_CheckedChanged;
                checkBox4.Checked = false;
                checkBox4.CheckedChanged += this.checkBox4_CheckedChanged;
            }
            else if (textBox55.Text.Length > 24 || textBox55.Text.Length < 22)
            {
                // Eight pairs with single spaces take 23 characters; 22 allows a single-digit last
                // group and 24 allows a trailing space, and any other length is refused.
                messagebox_show("协议传输密码必须为8位十六进制数！");
                checkBox4.CheckedChanged -= this.checkBox4_CheckedChanged;
                checkBox4.Checked = false;
                checkBox4.CheckedChanged += this.checkBox4_CheckedChanged;
            }
            else if (dh.DetectHex(textBox55.Text, true) == false)
            {
                messagebox_show("请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ！");
                checkBox4.CheckedChanged -= this.checkBox4_CheckedChanged;
                checkBox4.Checked = false;
                checkBox4.CheckedChanged += this.checkBox4_CheckedChanged;
            }
            else
            {
                // For length 23, seven full groups fill hexpwd[0..6] and the leftover pair fills
                // hexpwd[7]; for length 24, eight full groups fill all eight; for length 22, the
                // last single digit is padded, so all three accepted lengths give eight bytes.
                int j = 0;
                String str = textBox55.Text;
                for (j = 0; j < str.Length / 3; j++)
                {
                    hexpwd[j] = dh.ConvertHexToByte(str.Substring(3 * j, 2));
                }
                if ((3 * j) < str.Length)
                {
                    String last_str = str.Substring(j * 3);
                    if (last_str.Length == 1) last_str = "0" + last_str;
                    hexpwd[j] = dh.ConvertHexToByte(last_str);
                }
            }

        }

        //带协议头和校验和的数据发送
        private void hexDataTx()
        {
            // Builds one framed packet: bytes 0–15 are the header, then the payload, then four
            // bytes holding the sum of every byte before them, most significant first; the head
            // field is reused for each call and fully rewritten from index 0 to 15.
            int j = 0;
            int i = 0;
            UInt32 length = 0;

            // The three indexed targets are evaluated left to right before the assignment, so
            // head[0], head[1] and head[2] all get 0x55 and i ends at 3.
            head[i++] = head[i++] = head[i++] = 0x55;
            head[i++] = 0xDD;

            // Password bytes go into the frame only when checkBox4 is checked; otherwise bytes
            // 4–11 are zero. hexpwd is filled by checkBox4_CheckedChanged.
            if (checkBox4.Checked)
            {
                // Bytes 4–11 carry the eight bytes that checkBox4_CheckedChanged stored in hexpwd.
                for (j = 0; j < 8; j++)
                {
                    head[i++] = hexpwd[j];
                }
            }
            else
            {
                for (j = 0; j < 8; j++)
                {
                    head[i++] = 0;
                }
            }
            // Byte 12 packs four options into its low bits: checkBox8 gives 0x01, checkBox7 0x02,
            // checkBox6 0x04 and checkBox5 0x08, so checking checkBox8 and checkBox5 gives 0x09.
            head[i] = checkBox8.Checked ? (byte)0x01 : (byte)0x00;
            head[i] |= checkBox7.Checked ? (byte)0x02 : (byte)0x00;
            head[i] |= checkBox6.Checked ? (byte)0x04 : (byte)0x00;
            head[i++] |= checkBox5.Checked ? (byte)0x08 : (byte)0x00;
 
            // In text mode the payload is the Encoding.Default bytes of textBox2.
            if (checkBox1.Checked == false)
            {
                byte[] sendBytes = System.Text.Encoding.Default.GetBytes(textBox2.Text);
                // Bytes 13–14 hold the payload length, high byte first, and only its low 16 bits
                // fit; byte 15 is always zero.
                head[i++] = (byte)(sendBytes.Length >> 8);
                head[i++] = (byte)(sendBytes.Length & 0xFF);
                head[i++] = 0;

                // The checksum is a plain unsigned sum of the header bytes and then of the payload
                // bytes, so it wraps only past 2^32.
                for (j = 0; j < 16; j++)
                {
                    length += head[j];
                }

                for (j = 0; j < sendBytes.Length; j++)
                {
                    length += sendBytes[j];
                }

                // For a sum of 0x1CE the trailer is 00 00 01 CE.
                byte[] tlingBytes = new byte[4];
                tlingBytes[0] = (byte)((length >> 24) & 0xFF);
                tlingBytes[1] = (byte)((length >> 16) & 0xFF);
                tlingBytes[2] = (byte)((length >> 8) & 0xFF);
                tlingBytes[3] = (byte)(length & 0xFF);

                try
                {
                    i = 0;
                    // The frame size is 16 header bytes, the payload and 4 checksum bytes.
                    byte[] to_send = new byte[20 + sendBytes.Length];
                    for (j = 0; j < 16; j++)
                    {
                        to_send[i++] = head[j];
                    }

                    for (j = 0; j < sendBytes.Length; j++)
                    {
                        to_send[i++] = sendBytes[j];
                    }

                    for (j = 0; j < 4; j++)
                    {
                        to_send[i++] = tlingBytes[j];
                    }

                    serialport1_TxBytes(to_send, 0, to_send.Length);
                }
                catch
                {
                    messagebox_show("数据发送失败！");
                }
            }
            else
            {
                // In hex mode the length field is the number of bytes the hex text will produce,
                // worked out from the text length before parsing.
                DataHandle dh = new DataHandle();
                byte[] sendBytes = new byte[textBox2.Text.Length / 3 + 20];
                String str = textBox2.Text;
                int count = 0;
                // A trailing partial group counts as one more byte: "11 22 3" (7 characters) gives
                // 2 + 1 = 3, "11 22 " (6 characters) gives 2, and "11 22" (5 characters) gives 1 +
                // 1 = 2.
                int yu = str.Length % 3 == 0 ? 0 : 1;
                head[i++] = (byte)((str.Length / 3 + yu) >> 8);
                head[i++] = (byte)((str.Length / 3 + yu) & 0xFF);
                head[i++] = 0;

                // The header is summed before the hex text is checked; if the check fails nothing
                // is sent.
                for (j = 0; j < 16; j++)
                {
                    length += head[j];
                }
                if (dh.DetectHex(textBox2.Text, true) == false)
                {
                    txTimer.Enabled = false;
                    txTimer.Stop();
                    messagebox_show("请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ,否则将无法发送！或者选择字符串发送方式！");
                    textchange.Chkchange(checkBox57, false, this.checkBox57_CheckedChanged);
                }
                else
                {
                    // The same three-character grouping as strDataTx, with each parsed byte added
                    // to the running sum as it is stored.
                    for (count = 0; count < str.Length / 3; count++)
                    {
                        sendBytes[count] = dh.ConvertHexToByte(str.Substring(3 * count, 2));
                        length += sendBytes[count];
                    }
                    if ((3 * count) < str.Length)
                    {
                        String last_str = str.Substring(count * 3);
                        if (last_str.Length == 1) last_str = "0" + last_str;
                        sendBytes[count] = dh.ConvertHexToByte(last_str);
                        length += sendBytes[count++];
                    }

                    // Here the checksum is written into sendBytes right after the payload, so
                    // count then includes those four bytes and the frame is 16 + count long.
                    sendBytes[count++] = (byte)((length >> 24) & 0xFF);
                    sendBytes[count++] = (byte)((length >> 16) & 0xFF);
                    sendBytes[count++] = (byte)((length >> 8) & 0xFF);
                    sendBytes[count++] = (byte)(length & 0xFF);

                    i = 0;
                    byte[] to_send = new byte[16 + count];
                    for (j = 0; j < 16; j++)
                    {
                        // to_send is a new zero-filled array, so += stores the same value a plain
                        // assignment would.
                        to_send[i++] += head[j];
                    }

                    for (j = 0; j < count; j++)
                    {
                        to_send[i++] += sendBytes[j];
                    }

                    try
                    {
                        serialport1_TxBytes(to_send, 0, to_send.Length);
                    }
                    catch
                    {
                        messagebox_show("数据发送失败！");
                    }
                }
            }
        }

        /// <summary>
        /// Converts textBox2 between plain text and its hex form when checkBox1 changes, so the
        /// text matches the mode that the send methods read it in.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            DataHandle dh = new DataHandle();
            if (checkBox1.Checked == false)
            {
                // Switching back to text mode decodes the hex pairs through
                // DataHandle.HexStringToASCIIString.
                textBox2.Text = dh.HexStringToASCIIString(textBox2.Text, true);
            }
            else
            {
                // Switching to hex mode shows each Encoding.Default byte as two digits plus a
                // space, so "AB" becomes "41 42 ".
                String str = "";
                byte[] sendBytes = System.Text.Encoding.Default.GetBytes(textBox2.Text);
                for (int i = 0; i < sendBytes.Length; i++)
                {
                    string n = sendBytes[i].ToString("X");
                    if (n.Length == 1)
                    {
                        n = "0" + n;
                    }
                    str = str + n + " ";
                }
                textBox2.Text = str;
            }
        }

        /// <summary>
        /// Sends a 20-byte query frame for the command selected in comboBox51 and shows the sent
        /// bytes in textBox58.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            int i = 0;
            UInt32 length = 0;
            UInt16 param_id = (UInt16)comboBox51.SelectedIndex;
            byte[] Bytes = new byte[20]; //发送给上位机的数据

            // Every byte starts at zero, so without a password bytes 4–11 stay zero.
            for (i = 0; i < 20; i++)
            {
                Bytes[i] = 0;
            }

            i = 0;
            // As in hexDataTx, this fills bytes 0–2 with 0x55 and leaves i at 3; byte 3 marks this
            // frame type.
            Bytes[i++] = Bytes[i++] = Bytes[i++] = 0x55;
            Bytes[i++] = 0xCC;

            // An empty textBox56 means no password; otherwise it must pass DetectHex and be 23 or
            // 24 characters long, or nothing is sent.
            if (textBox56.Text != "" && textBox56.Text != null)
            {
                DataHandle dh = new DataHandle();
                String str = textBox56.Text;
                if ((dh.DetectHex(textBox56.Text, true) == false) || str.Length > 24 || str.Length < 23)
                {
                    messagebox_show("密码格式不正确，请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ，或者不使用密码，将输入框清空！");
                    return;
                }
                else
                {
                    // Each pass gives ConvertHexToByte the text from the current group onward and
                    // then drops three characters; after seven passes i is 7, so the last pair
                    // goes to byte 11.
                    for (i = 0; i < 7; i++)
                    {
                        Bytes[4 + i] = dh.ConvertHexToByte(str);
                        str = str.Substring(3);
                    }
                    Bytes[4 + i] = dh.ConvertHexToByte(str);
                }
            }

            // The command index is stored low byte first, unlike the checksum: index 89 gives
            // bytes 0x59 0x00.
            Bytes[12] = (byte)param_id;
            Bytes[13] = (byte)(param_id >> 8);
            // Byte 14 is the operation code, 0x01 here for a query; button15 uses 0x02 and
            // button14 uses 0x03.
            Bytes[14] = 0x01;
            Bytes[15] = 0x01;

            // The loop leaves i at 16, so the sum is written to bytes 16–19, high byte first; with
            // no password and index 1, 85·3 + 0xCC + 1 + 1 + 1 = 462 = 0x1CE, giving 00 00 01 CE.
            for (i = 0; i < 16; i++)
            {
                length += Bytes[i];
            }

            Bytes[i++] = (byte)(length >> 24);
            Bytes[i++] = (byte)(length >> 16);
            Bytes[i++] = (byte)(length >> 8);
            Bytes[i] = (byte)length;

            serialport1_TxBytes(Bytes, 0, 20);

            // The whole frame, checksum included, is shown as spaced hex, replacing whatever
            // textBox58 held.
            String disstr = "";
            for (i = 0; i < Bytes.Length; i++)
            {
                string n = Bytes[i].ToString("X");
                if (n.Length == 1)
                {
                    n = "0" + n;
                }
                disstr = disstr + n + " ";
            }
            textchange.UpdateText(textBox58, disstr);
        }

        /// <summary>
        /// Sends a set frame: the same 16-byte header with operation code 0x02, then the parameter
        /// bytes, then the 4-byte sum.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            int i = 0;
            UInt32 length = 0;
            UInt16 param_id = (UInt16)comboBox51.SelectedIndex;
            DataHandle dh = new DataHandle();
            // convert_to_hexpm fills tx_para_hex from textBox57 and returns false on input it
            // refuses, which cancels the send.
            if (convert_to_hexpm(comboBox51.SelectedIndex) == false) { return; }
            // Two hex characters make one byte; an odd trailing character is dropped, so "ABC"
            // gives datalen 1 and a payload of 0xAB.
            int datalen = tx_para_hex.Length / 2;
            byte[] Bytes = new byte[20 + datalen]; //发送给上位机的数据

            for (i = 0; i < 20 + datalen; i++)
            {
                Bytes[i] = 0;
            }

            // tx_para_hex is checked only after the frame array is sized, but the method returns
            // before anything is written or sent.
            if (dh.DetectHex(tx_para_hex, false) == false) { messagebox_show("参数格式错误!"); return; }
            i = 0;
            Bytes[i++] = Bytes[i++] = Bytes[i++] = 0x55;
            Bytes[i++] = 0xCC;

            if (textBox56.Text != "" && textBox56.Text != null)
            {
                String str = textBox56.Text;
                if ((dh.DetectHex(textBox56.Text, true) == false) || str.Length > 24 || str.Length < 23)
                {
                    messagebox_show("密码格式不正确，请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ，或者不使用密码，将输入框清空！");
                    return;
                }
                else
                {
                    for (i = 0; i < 7; i++)
                    {
                        Bytes[4 + i] = dh.ConvertHexToByte(str);
                        str = str.Substring(3);
                    }
                    Bytes[4 + i] = dh.ConvertHexToByte(str);
                }
            }



            Bytes[12] = (byte)param_id;
            Bytes[13] = (byte)(param_id >> 8);
            Bytes[14] = 0x02;
            Bytes[15] = 0x01;

            // The parameter bytes start at offset 16, directly after the header.
            for (i = 0; i < datalen; i++)
            {
                Bytes[16 + i] = dh.ConvertHexToByte(tx_para_hex.Substring(2 * i, 2));
            }

            // The sum covers the header and the parameter bytes, and i is left at 16 + datalen,
            // where the four checksum bytes go.
            for (i = 0; i < 16 + datalen; i++)
            {
                length += Bytes[i];
            }

            Bytes[i++] = (byte)(length >> 24);
            Bytes[i++] = (byte)(length >> 16);
            Bytes[i++] = (byte)(length >> 8);
            Bytes[i++] = (byte)length;

            // The send length equals Bytes.Length, so the whole frame goes out.
            serialport1_TxBytes(Bytes, 0, 20 + datalen);

            String disstr = "";
            for (i = 0; i < Bytes.Length; i++)
            {
                string n = Bytes[i].ToString("X");
                if (n.Length == 1)
                {
                    n = "0" + n;
                }
                disstr = disstr + n + " ";
            }
            textchange.UpdateText(textBox58, disstr);
        }

        /// <summary>
        /// Sends a 20-byte execute frame; it differs from button19's query frame only in operation
        /// code 0x03 at byte 14.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            int i = 0;
            UInt32 length = 0;
            UInt16 param_id = (UInt16)comboBox51.SelectedIndex;
            byte[] Bytes = new byte[20]; //发送给上位机的数据

            for (i = 0; i < 20; i++)
            {
                Bytes[i] = 0;
            }

            i = 0;
            Bytes[i++] = Bytes[i++] = Bytes[i++] = 0x55;
            Bytes[i++] = 0xCC;

            if (textBox56.Text != "" && textBox56.Text != null)
            {
                DataHandle dh = new DataHandle();
                String str = textBox56.Text;
                if ((dh.DetectHex(textBox56.Text, true) == false) || str.Length > 24 || str.Length < 23)
                {
                    messagebox_show("密码格式不正确，请使用这样的格式：\"11 22 aa AA ab AB 1A 1a\" ，或者不使用密码，将输入框清空！");
                    return;
                }
                else
                {
                    for (i = 0; i < 7; i++)
                    {
                        Bytes[4 + i] = dh.ConvertHexToByte(str);
                        str = str.Substring(3);
                    }
                    Bytes[4 + i] = dh.ConvertHexToByte(str);
                }
            }

            Bytes[12] = (byte)param_id;
            Bytes[13] = (byte)(param_id >> 8);
            Bytes[14] = 0x03;
            Bytes[15] = 0x01;

            for (i = 0; i < 16; i++)
            {
                length += Bytes[i];
            }

            Bytes[i++] = (byte)(length >> 24);
            Bytes[i++] = (byte)(length >> 16);
            Bytes[i++] = (byte)(length >> 8);
            Bytes[i] = (byte)length;

            serialport1_TxBytes(Bytes, 0, 20);

            String disstr = "";
            for (i = 0; i < Bytes.Length; i++)
            {
                string n = Bytes[i].ToString("X");
                if (n.Length == 1)
                {
                    n = "0" + n;
                }
                disstr = disstr + n + " ";
            }
            textchange.UpdateText(textBox58, disstr);
        }

        /// <summary>
        /// Clears the parameter input and the sent-frame display.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            textBox57.Text = "";
            textBox58.Text = "";
        }

        /// <summary>
        /// Sets the Enabled state of the query (button19), set (button15) and execute (button14)
        /// buttons.
        /// </summary>
        private void Hex_cmd_can_handle(bool inq, bool set, bool exe)//设置命令可操作选项
        {
            button19.Enabled = inq;
            button15.Enabled = set;
            button14.Enabled = exe;
        }

        //根据所选命令设置查询、设置、执行按键是否可用
        private void comboBox51_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and 94–97 allow only execute; 11, 15, 89 and 98–105 allow only query; 90 and
            // 91 allow only set; every other index up to 93 allows query and set. An index outside
            // 0–105 leaves the buttons as they were.
            ComboBox ccb = (ComboBox)sender;
            switch (ccb.SelectedIndex)
            {
                case 0:
                    Hex_cmd_can_handle(false, false, true);
                    break;
                case 1:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 2:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 3:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 4:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 5:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 6:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 7:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 8:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 9:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 10:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 11:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 12:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 13:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 14:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 15:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 16:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 17:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 18:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 19:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 20:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 21:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 22:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 23:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 24:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 25:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 26:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 27:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 28:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 29:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 30:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 31:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 32:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 33:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 34:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 35:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 36:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 37:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 38:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 39:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 40:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 41:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 42:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 43:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 44:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 45:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 46:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 47:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 48:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 49:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 50:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 51:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 52:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 53:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 54:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 55:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 56:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 57:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 58:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 59:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 60:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 61:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 62:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 63:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 64:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 65:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 66:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 67:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 68:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 69:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 70:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 71:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 72:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 73:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 74:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 75:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 76:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 77:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 78:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 79:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 80:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 81:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 82:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 83:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 84:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 85:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 86:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 87:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 88:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 89:
                    Hex_cmd_can_handle(true, false, false);
                    // Index 89 also writes a note to textBox1 about how the numbers returned by
                    // the query are laid out.
                    textchange.UpdateText(textBox1, "\r\n查询到的每一个管理员号码以\":\"开始，其中第一个号码为默认管理员号码！\r\n");
                    break;
                case 90:
                    Hex_cmd_can_handle(false, true, false);
                    break;
                case 91:
                    Hex_cmd_can_handle(false, true, false);
                    break;
                case 92:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 93:
                    Hex_cmd_can_handle(true, true, false);
                    break;
                case 94:
                    Hex_cmd_can_handle(false, false, true);
                    break;
                case 95:
                    Hex_cmd_can_handle(false, false, true);
                    break;
                case 96:
                    Hex_cmd_can_handle(false, false, true);
                    break;
                case 97:
                    Hex_cmd_can_handle(false, false, true);
                    break;
                case 98:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 99:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 100:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 101:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 102:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 103:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 104:
                    Hex_cmd_can_handle(true, false, false);
                    break;
                case 105:
                    Hex_cmd_can_handle(true, false, false);
                    break;
            }

        }

        //通过参数类型和输入的内容转换成十六进制的字符串 ，2014.11.11
        private bool convert_to_hexpm(int selected)
        {
            // Turns textBox57 into the hex-digit string tx_para_hex using the hex_kind entry for
            // the selected command, which reads "maximum byte count,type"; a true result means
            // tx_para_hex is ready for button15_Click.
            DataHandle dh = new DataHandle();
            // Indexes above 105 have no table entry and are refused.
            if (selected > 105) return false;
            // The entry is expected to contain a comma: the text before it is the byte limit and
            // the text after it is the type.
            string len = hex_kind[selected].Substring(0, hex_kind[selected].IndexOf(","));
            int length = Convert.ToInt32(len);
            string type = hex_kind[selected].Substring(hex_kind[selected].IndexOf(",") + 1);
            switch (type)
            {
                // For an empty type, or any type not listed, tx_para_hex keeps whatever it held
                // from the last conversion and the method still returns true.
                case "":
                    break;
                case "hex":
                    // Hex input is passed through unchanged, and its length is limited by
                    // textBox57_TextChanged rather than here.
                    tx_para_hex = textBox57.Text;
                    break;
                case "dec":
                    String str = textBox57.Text;
                    String out_str = "";
                    uint int_val = 0;
                    byte[] byte_val = new byte[4];                    

                    // Empty input is refused without a message.
                    if (str == "") { return false; }
                    // Leading zeros are stripped, so "0" or "000" becomes empty and is refused by
                    // the next check, again without a message.
                    while (str.Length > 0 && str[0] == '0')
                    {
                        str = str.Remove(0, 1);
                    }

                    if (str == "") { return false; }
                    // Values above uint.MaxValue make Convert.ToUInt32 throw, which is reported
                    // here instead of being passed on.
                    try
                    {
                        int_val = Convert.ToUInt32(str);
                    }
                    catch
                    {
                        messagebox_show("您的输入有误，输入的整数不能大于4294967295 ！");
                        return false;
                    }
                    int_val = Convert.ToUInt32(str);
                    // The value is always sent as four bytes, most significant first, whatever the
                    // table's byte limit; "0300" becomes 300 = 0x12C and then "0000012C".
                    byte_val[0] = (byte)(int_val >> 24);
                    byte_val[1] = (byte)(int_val >> 16);
                    byte_val[2] = (byte)(int_val >> 8);
                    byte_val[3] = (byte)int_val;
                    for (int i = 0; i < 4; i++)
                    {
                        string n = byte_val[i].ToString("X");
                        if (n.Length == 1)
                        {
                            n = "0" + n;
                        }
                        out_str = out_str + n;
                    }

                    tx_para_hex = out_str;//转换后的结果
                    break;
                case "ascii":
                    string str1 = "";
                    int j = 0;
                    // Each Encoding.Default byte becomes two uppercase hex digits with no spaces;
                    // j ends as the byte count.
                    byte[] readbuf = System.Text.Encoding.Default.GetBytes(textBox57.Text);
                    for (j = 0; j < readbuf.Length; j++)
                    {
                        string n = readbuf[j].ToString("X");
                        if (n.Length == 1)
                        {
                            n = "0" + n;
                        }
                        str1 = str1 + n;
                    }

                    // Input longer than the table's byte limit is refused with a message.
                    if (j > length) 
                    {
                        messagebox_show("    如果要使用转换功能，请确保你当前输入的内容为ASCII打印字符串（ASCII值范围：[31:127]),并且长度不能超过该命令参数允许的最大长度:" + len + "字节!\r\n");
                        return false;
                    }
                    // Shorter input is padded with "00" up to the limit, so with a limit of 4 the
                    // text "AB" becomes "41420000".
                    if (j < length)
                    {
                        for (; j < length; j++)
                        {
                            str1 += "00";
                        }
                    }


                    tx_para_hex = str1;//转换后的结果

                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Filters textBox57 as the user types, following the type and byte limit in the hex_kind
        /// entry for the current comboBox51 index.
        /// </summary>
        private void textBox57_TextChanged(object sender, EventArgs e)
        {
            int max_length=0;
            // An empty entry means the command has no typed parameter, so the input is not
            // filtered.
            if (hex_kind[comboBox51.SelectedIndex] == "") return;
            string len = hex_kind[comboBox51.SelectedIndex].Substring(0, hex_kind[comboBox51.SelectedIndex].IndexOf(","));
            int length = Convert.ToInt32(len);
            string type = hex_kind[comboBox51.SelectedIndex].Substring(hex_kind[comboBox51.SelectedIndex].IndexOf(",") + 1);
            // Removes characters the parameter type does not allow: space to '~' for "ascii",
            // digits and uppercase A–F for "hex", digits only for "dec". The handler is detached
            // around each edit so setting Text does not recurse, and the caret is moved to the
            // end. The index steps back after each removal, so the next character is checked too.
            for (int i = 0; i < textBox57.Text.Length; i++)
            {
                if (type == "ascii")
                {
                    if ((textBox57.Text[i] >= ' ') && (textBox57.Text[i] <= '~'))
                    {
                    }
                    else
                    {
                        textBox57.TextChanged -= this.textBox57_TextChanged;
                        textBox57.Text = textBox57.Text.Remove(i, 1);
                        textBox57.TextChanged += this.textBox57_TextChanged;
                        textBox57.SelectionStart = textBox57.Text.Length;
                        max_length++;
                        i--;
                    }
                }
                else if (type == "hex")
                {
                    if (((textBox57.Text[i] >= '0') && (textBox57.Text[i] <= '9')) || ((textBox57.Text[i] >= 'A') && (textBox57.Text[i] <= 'F')))
                    {
                    }
                    else
                    {
                        textBox57.TextChanged -= this.textBox57_TextChanged;
                        textBox57.Text = textBox57.Text.Remove(i, 1);
                        textBox57.TextChanged += this.textBox57_TextChanged;
                        textBox57.SelectionStart = textBox57.Text.Length;
                        max_length++;
                        i--;
                    }
                }
                else if (type == "dec")
                {
                    if ((textBox57.Text[i] >= '0') && (textBox57.Text[i] <= '9'))
                    {
                    }
                    else
                    {
                        textBox57.TextChanged -= this.textBox57_TextChanged;
                        textBox57.Text = textBox57.Text.Remove(i, 1);
                        textBox57.TextChanged += this.textBox57_TextChanged;
                        textBox57.SelectionStart = textBox57.Text.Length;
                        max_length++;
                        i--;
                    }
                }
            }

            // max_length counts the characters removed above; when anything was removed, the
            // length limits are not applied on this call.
            if (max_length > 0)
            {
            }
            else if (type == "ascii")
            {
                // ASCII text is cut to the byte limit, one character per byte.
                if (textBox57.Text.Length > length)
                {
                    textBox57.TextChanged -= this.textBox57_TextChanged;
                    textBox57.Text = textBox57.Text.Remove(length);
                    textBox57.TextChanged += this.textBox57_TextChanged;
                    textBox57.SelectionStart = textBox57.Text.Length;
                }
            }
            else if (type == "hex")
            {
                // Hex text is cut to two characters per byte of the limit.
                if (textBox57.Text.Length > length * 2)
                {
                    textBox57.TextChanged -= this.textBox57_TextChanged;
                    textBox57.Text = textBox57.Text.Remove(length * 2);
                    textBox57.TextChanged += this.textBox57_TextChanged;
                    textBox57.SelectionStart = textBox57.Text.Length;
                }
            }
            else if (type == "dec")
            {
                long cnt = 0;
                
                try
                {
                    // Text that does not parse leaves cnt at 0, so empty input or a number too
                    // large for a long skips the range check below.
                    cnt = Convert.ToInt64(textBox57.Text);
                }
                catch
                {
                    
                }

                // Values above 0xFFFFFFFF cannot be sent as the four-byte "dec" parameter. The
                // digits past ten are taken off just before the caret, where they were typed or
                // pasted.
                if (cnt > 0x000000000FFFFFFFF) 
                {
                    textBox57.TextChanged -= this.textBox57_TextChanged;
                    // For "12345678901" with the caret at the end, the length is 11, so one
                    // character is removed at index 10 and "1234567890" remains.
                    textBox57.Text = textBox57.Text.Remove(textBox57.SelectionStart - (textBox57.Text.Length - 10), textBox57.Text.Length - 10);
                    textBox57.TextChanged += this.textBox57_TextChanged;
                    textBox57.SelectionStart = textBox57.Text.Length;

                    messagebox_show("您的输入有误，输入的整数不能大于4294967295 ！");
                }
            }
        }
    }
}
