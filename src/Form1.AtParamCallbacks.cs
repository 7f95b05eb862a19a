/*
 * Handlers that each exchange one AT command with the device through AT_Cmd_TX_RX and reflect the
 * result in the form. Each handler joins the texts of its controls with commas into one parameter
 * and passes it with cmd and cmdkind. It then reads the reply from the rx member of the result.
 * With cmdkind 1 the reply is split by get_str_pms, and its items are written back, by position,
 * into the same controls that supplied the parameter. With cmdkind 2 only the presence of "OK" in
 * the reply decides whether a success or a failure line is appended to the textBox1 log. Most
 * handlers return silently when the reply starts with a NUL character or contains "ERR". The
 * connect, disconnect and network registration handlers skip that check and do not test cmdkind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

namespace AS81_DTU_debugger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Channel B connection target. textBox8 and textBox9 travel as one "first,second"
        /// parameter. A query reply must split into exactly two items, which go back into textBox8
        /// and textBox9 in that order, so the order of the joined text and the order of the
        /// write-back must change together.
        /// </summary>
        private void chkbx_ETH_CH2IP_cb(int cmdkind, string cmd)
        {
            // The joined text is built whatever cmdkind is, so one call shape serves both the
            // query and the set path. For example, textBox8 holding "host" and textBox9 holding
            // "5000" send "host,5000".
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox8.Text + "," + textBox9.Text, 2000).rx;
            // Shared guard: if the first character of the reply is '\0', or "ERR" appears anywhere
            // in it, the handler ends with no log line. A set path that fails with an "ERR" reply
            // therefore never reaches the failure message further down.
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // The count is checked before indexing, so a reply with one item or with three
                // items leaves both text boxes unchanged and only appends a line to the log.
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "通道B连接IP地址和端口设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox8, pms[0]);
                    textchange.UpdateText(textBox9, pms[1]);
                    // The fields are already updated at this point, so a reply that yields two
                    // items but contains no "OK" still changes textBox8 and textBox9, only without
                    // the success line.
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道B连接IP地址和端口查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                // Here the reply has passed the guard. For example, a reply containing "OK" logs
                // success, while a reply with neither "OK" nor "ERR" and a non-NUL first character
                // logs the failure line.
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道B连接IP地址和端口设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道B连接IP地址和端口设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Same flow as the channel B handler, but for channel C, using textBox10 and textBox33 as
        /// the two fields.
        /// </summary>
        private void chkbx_ETH_CH3IP_cb(int cmdkind, string cmd)
        {
            // textBox10 supplies the first part and textBox33 the second. A query writes pms[0]
            // and pms[1] back in that same order.
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox10.Text + "," + textBox33.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // Exactly two items are required before either text box is touched.
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "通道C连接IP地址和端口设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox10, pms[0]);
                    textchange.UpdateText(textBox33, pms[1]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道C连接IP地址和端口查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道C连接IP地址和端口设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道C连接IP地址和端口设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Same flow for channel D, with textBox34 and textBox35 as the two fields joined and
        /// restored in that order.
        /// </summary>
        private void chkbx_ETH_CH4IP_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox34.Text + "," + textBox35.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // Only a reply that splits into exactly two items updates the channel D fields.
                List<string> pms = get_str_pms(rcv_string);
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "通道D连接IP地址和端口设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox34, pms[0]);
                    textchange.UpdateText(textBox35, pms[1]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "通道D连接IP地址和端口查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道D连接IP地址和端口设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道D连接IP地址和端口设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Single-value handler. The text of comboBox47 is the whole parameter, and a query writes
        /// the first reply item back into it. The log lines refer to the configuration server
        /// switch.
        /// </summary>
        private void chkbx_ETH_OTACFGEN_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox47.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // Unlike the two-field handlers, this one takes pms[0] without checking the item
                // count.
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(comboBox47, pms[0]);
                // The combo box is set before the "OK" test, so a reply without "OK" still updates
                // it, just with no log line.
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "配置服务器开关查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "配置服务器开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "配置服务器开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Two-field handler for the configuration server address and port. textBox18 is sent and
        /// restored first and textBox19 second, and a query needs exactly two reply items.
        /// </summary>
        private void chkbx_ETH_OTAADDR_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox18.Text + "," + textBox19.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // If the count is wrong, textBox18 and textBox19 are left as they were.
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "配置服务器IP地址和端口设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox18, pms[0]);
                    textchange.UpdateText(textBox19, pms[1]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "配置服务器IP地址和端口查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "配置服务器IP地址和端口设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "配置服务器IP地址和端口设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Single-value handler for the default HTTP URL. The text of textBox52 is the parameter,
        /// and a query copies the first reply item back into it.
        /// </summary>
        private void chkbx_HTTPURL_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox52.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            // Any commas in the URL text are sent unchanged inside the parameter. On a query, only
            // pms[0] is used, whatever the number of items returned.
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox52, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "默认HTTP URL地址查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "默认HTTP URL地址设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "默认HTTP URL地址设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Single-value handler for the default HTTP request method, stored in comboBox46, with the
        /// same query and set split as the URL handler.
        /// </summary>
        private void chkbx_HTTPRQ_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox46.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(comboBox46, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "默认HTTP 请求方式查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "默认HTTP 请求方式设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "默认HTTP 请求方式设置失败！\r\n");
                }
            }
        }


        /// <summary>
        /// Sends cmd with an empty parameter and 15000 as the fourth argument, which is larger than
        /// the 2000 passed by most handlers. cmdkind is passed along but not tested here.
        /// </summary>
        private void chkbx_CONNCLD_cb(int cmdkind, string cmd)
        {
            // The reply is not checked for a leading NUL or for "ERR"; only "OK" matters.
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, "", 15000).rx;
            // Any reply without "OK", including an empty one or one containing "ERR", logs a
            // failure line. That line asks whether the configuration server address is empty or
            // invalid.
            if (rcv_string.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "成功连接服务器！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "连接服务器失败！配置服务器地址是否为空，或者为无效地址！\r\n");
            }
        }

        /// <summary>
        /// Same shape as the connect handler, with 5000 as the fourth argument. The failure text
        /// notes that this command cannot be used while the configuration server is not connected.
        /// </summary>
        private void chkbx_STOPCLD_cb(int cmdkind, string cmd)
        {
            // Here too, "OK" alone decides the log line, and no guard runs first.
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, "", 5000).rx;
            if (rcv_string.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "成功断开服务器！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "断开服务器失败！确认是否已经连接配置服务器，不能在未连接配置服务器时使用此命令！\r\n");
            }
        }

        /// <summary>
        /// Network registration check. It sends an empty parameter with 2000 and logs success or
        /// failure purely on whether "OK" appears, whatever cmdkind is.
        /// </summary>
        private void chkbx_CREG_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, "", 2000).rx;
            if (rcv_string.IndexOf("OK") >= 0)
            {
                textchange.AppendText(textBox1, "成功注册到网络！\r\n");
            }
            else
            {
                textchange.AppendText(textBox1, "注册到网络失败！\r\n");
            }
        }

        /// <summary>
        /// Four-value handler. comboBox22, comboBox20, comboBox36 and comboBox19 form the parameter
        /// in that order. A query reply must yield exactly four items, restored to the same boxes
        /// by index.
        /// </summary>
        private void chkbx_STCNEN_cb(int cmdkind, string cmd)
        {
            // For example, the four boxes holding 1, 0, 0 and 1 send "1,0,0,1". A query reply that
            // splits into four items puts item 0 into comboBox22 and item 3 into comboBox19.
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox22.Text + "," + comboBox20.Text + "," + comboBox36.Text + "," + comboBox19.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // Any other count, three or five for instance, leaves all four combo boxes
                // unchanged.
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "短连接开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox22, pms[0]);
                    textchange.UpdateText(comboBox20, pms[1]);
                    textchange.UpdateText(comboBox36, pms[2]);
                    textchange.UpdateText(comboBox19, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "短连接开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "短连接开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "短连接开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value handler with text boxes in the order textBox38, textBox37, textBox39,
        /// textBox36. The same order is used to restore pms[0] through pms[3] after a query.
        /// </summary>
        private void chkbx_TIMSTCN_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox38.Text + "," + textBox37.Text + "," + textBox39.Text + "," + textBox36.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // All four text boxes are updated together or not at all, depending on this count.
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "短连接下线时间设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox38, pms[0]);
                    textchange.UpdateText(textBox37, pms[1]);
                    textchange.UpdateText(textBox39, pms[2]);
                    textchange.UpdateText(textBox36, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "短连接下线时间查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "短连接下线时间设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "短连接下线时间设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value handler over comboBox39, comboBox37, comboBox38 and comboBox40. It follows
        /// the same count-checked query path and OK-based set path as the other four-value
        /// handlers.
        /// </summary>
        private void chkbx_WAKMOD_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox39.Text + "," + comboBox37.Text + "," + comboBox38.Text + "," + comboBox40.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // The order of write-back here is comboBox39, comboBox37, comboBox38, comboBox40,
                // which matches the order in which they were joined into the parameter.
                List<string> pms = get_str_pms(rcv_string);
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "短连接开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox39, pms[0]);
                    textchange.UpdateText(comboBox37, pms[1]);
                    textchange.UpdateText(comboBox38, pms[2]);
                    textchange.UpdateText(comboBox40, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "短连接开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "短连接开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "短连接开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Single-value key handler for channel A, stored in textBox40. A literal "NONE" in the box
        /// is turned into an empty parameter before sending.
        /// </summary>
        private void chkbx_WAKKEY1_cb(int cmdkind, string cmd)
        {
            // Control.Invoke runs the clearing delegate on the thread that owns textBox40 and
            // waits for it to finish. The read on the next line therefore sees "" and sends an
            // empty parameter instead of the word. If a query ever writes "NONE" into the box, the
            // next send clears it again.
            if (textBox40.Text == "NONE") Invoke((MethodInvoker)delegate { textBox40.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox40.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // No count check: the first reply item replaces the key text as is.
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox40, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "A通道短连接唤醒密钥查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "A通道短连接唤醒密钥设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "A通道短连接唤醒密钥设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Same as the channel A key handler but for channel B, using textBox41, including the
        /// "NONE"-to-empty step before sending.
        /// </summary>
        private void chkbx_WAKKEY2_cb(int cmdkind, string cmd)
        {
            // The comparison is exact and case-sensitive, so "none" or " NONE" is sent unchanged.
            if (textBox41.Text == "NONE") Invoke((MethodInvoker)delegate { textBox41.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox41.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox41, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "B通道短连接唤醒密钥查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "B通道短连接唤醒密钥设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "B通道短连接唤醒密钥设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel C key handler on textBox42, with the same "NONE" clearing and the same query and
        /// set split.
        /// </summary>
        private void chkbx_WAKKEY3_cb(int cmdkind, string cmd)
        {
            if (textBox42.Text == "NONE") Invoke((MethodInvoker)delegate { textBox42.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox42.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox42, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "C通道短连接唤醒密钥查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "C通道短连接唤醒密钥设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "C通道短连接唤醒密钥设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel D key handler on textBox43, with the same "NONE" clearing and single-item
        /// write-back.
        /// </summary>
        private void chkbx_WAKKEY4_cb(int cmdkind, string cmd)
        {
            if (textBox43.Text == "NONE") Invoke((MethodInvoker)delegate { textBox43.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox43.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox43, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "D通道短连接唤醒密钥查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "D通道短连接唤醒密钥设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "D通道短连接唤醒密钥设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value heartbeat switch handler. comboBox12, comboBox27, comboBox21 and comboBox28
        /// are joined in that order, and a query needs exactly four items to restore them.
        /// </summary>
        private void chkbx_HRTEN_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox12.Text + "," + comboBox27.Text + "," + comboBox21.Text + "," + comboBox28.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // pms[0] goes to comboBox12 through pms[3] to comboBox28, the same order used to
                // build the parameter.
                List<string> pms = get_str_pms(rcv_string);
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "心跳包开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox12, pms[0]);
                    textchange.UpdateText(comboBox27, pms[1]);
                    textchange.UpdateText(comboBox21, pms[2]);
                    textchange.UpdateText(comboBox28, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "心跳包开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "心跳包开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "心跳包开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value heartbeat time handler over textBox20, textBox23, textBox12 and textBox24, in
        /// that order both when sending and when restoring.
        /// </summary>
        private void chkbx_TIMHRT_cb(int cmdkind, string cmd)
        {
            // For example, values 60, 60, 30 and 30 in those boxes send "60,60,30,30".
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox20.Text + "," + textBox23.Text + "," + textBox12.Text + "," + textBox24.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // Fewer or more than four reply items leave the time fields as they were.
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "心跳包时间设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(textBox20, pms[0]);
                    textchange.UpdateText(textBox23, pms[1]);
                    textchange.UpdateText(textBox12, pms[2]);
                    textchange.UpdateText(textBox24, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "心跳包时间查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "心跳包时间设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "心跳包时间设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Single-value handler for the configuration server heartbeat time in textBox44. A query
        /// writes the first reply item back without a count check.
        /// </summary>
        private void chkbx_CLDHRTTM_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox44.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox44, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "配置服务器心跳时间查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "配置服务器心跳时间设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "配置服务器心跳时间设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel A heartbeat data in textBox16. Like the key handlers, a literal "NONE" is
        /// cleared through Invoke before the text is read and sent.
        /// </summary>
        private void chkbx_HRTDT1_cb(int cmdkind, string cmd)
        {
            // After clearing, textBox16 stays empty unless a later query writes a value back into
            // it.
            if (textBox16.Text == "NONE") Invoke((MethodInvoker)delegate { textBox16.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox16.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox16, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道A心跳数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道A心跳数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道A心跳数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel B heartbeat data in textBox25, with the same "NONE" handling and single-item
        /// query write-back.
        /// </summary>
        private void chkbx_HRTDT2_cb(int cmdkind, string cmd)
        {
            if (textBox25.Text == "NONE") Invoke((MethodInvoker)delegate { textBox25.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox25.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox25, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道B心跳数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道B心跳数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道B心跳数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel C heartbeat data in textBox26, with the same "NONE" handling and single-item
        /// query write-back.
        /// </summary>
        private void chkbx_HRTDT3_cb(int cmdkind, string cmd)
        {
            if (textBox26.Text == "NONE") Invoke((MethodInvoker)delegate { textBox26.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox26.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox26, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道C心跳数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道C心跳数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道C心跳数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel D heartbeat data in textBox27, with the same "NONE" handling and single-item
        /// query write-back.
        /// </summary>
        private void chkbx_HRTDT4_cb(int cmdkind, string cmd)
        {
            if (textBox27.Text == "NONE") Invoke((MethodInvoker)delegate { textBox27.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox27.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox27, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道D心跳数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道D心跳数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道D心跳数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value registration packet switch handler. The parameter is built from comboBox34,
        /// comboBox33, comboBox35 and comboBox32, and a four-item query reply is restored in that
        /// same order.
        /// </summary>
        private void chkbx_REGEN_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox34.Text + "," + comboBox33.Text + "," + comboBox35.Text + "," + comboBox32.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                // A count other than four skips all four updates.
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "注册包开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox34, pms[0]);
                    textchange.UpdateText(comboBox33, pms[1]);
                    textchange.UpdateText(comboBox35, pms[2]);
                    textchange.UpdateText(comboBox32, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "注册包开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "注册包开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "注册包开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Four-value registration packet mode handler over comboBox13, comboBox29, comboBox30 and
        /// comboBox31, with the same count-checked write-back.
        /// </summary>
        private void chkbx_REGMOD_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox13.Text + "," + comboBox29.Text + "," + comboBox30.Text + "," + comboBox31.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // Each index maps to one box: 0 to comboBox13, 1 to comboBox29, 2 to comboBox30, 3
                // to comboBox31.
                List<string> pms = get_str_pms(rcv_string);
                if (pms.Count != 4)
                {
                    textchange.AppendText(textBox1, "注册包模式设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox13, pms[0]);
                    textchange.UpdateText(comboBox29, pms[1]);
                    textchange.UpdateText(comboBox30, pms[2]);
                    textchange.UpdateText(comboBox31, pms[3]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "注册包模式查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "注册包模式设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "注册包模式设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel A registration packet data in textBox22. "NONE" is cleared before sending, and a
        /// query copies the first reply item back.
        /// </summary>
        private void chkbx_REGDT1_cb(int cmdkind, string cmd)
        {
            if (textBox22.Text == "NONE") Invoke((MethodInvoker)delegate { textBox22.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox22.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox22, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道A注册包数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道A注册包数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道A注册包数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel B registration packet data in textBox21, handled exactly like channel A.
        /// </summary>
        private void chkbx_REGDT2_cb(int cmdkind, string cmd)
        {
            if (textBox21.Text == "NONE") Invoke((MethodInvoker)delegate { textBox21.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox21.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox21, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道B注册包数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道B注册包数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道B注册包数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel C registration packet data in textBox28, handled exactly like channel A.
        /// </summary>
        private void chkbx_REGDT3_cb(int cmdkind, string cmd)
        {
            if (textBox28.Text == "NONE") Invoke((MethodInvoker)delegate { textBox28.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox28.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox28, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道C注册包数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道C注册包数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道C注册包数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Channel D registration packet data in textBox29, handled exactly like channel A.
        /// </summary>
        private void chkbx_REGDT4_cb(int cmdkind, string cmd)
        {
            if (textBox29.Text == "NONE") Invoke((MethodInvoker)delegate { textBox29.Text = ""; });
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox29.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox29, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道D注册包数据查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "通道D注册包数据设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "通道D注册包数据设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Public two-value handler for the AT echo and password switches in comboBox42 and
        /// comboBox43. A query must yield exactly two items, restored in that order.
        /// </summary>
        public void chkbx_ATPM_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox42.Text + "," + comboBox43.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // Because it is public, this handler can be called from outside the form with the
                // same cmdkind values 1 and 2.
                List<string> pms = get_str_pms(rcv_string);
                if (pms.Count != 2)
                {
                    textchange.AppendText(textBox1, "AT指令回显和密码开关设置失败！\r\n");
                }
                else
                {
                    textchange.UpdateText(comboBox42, pms[0]);
                    textchange.UpdateText(comboBox43, pms[1]);
                    if (rcv_string.IndexOf("OK") >= 0)
                    {
                        textchange.AppendText(textBox1, "AT指令回显和密码开关查询成功！\r\n");
                    }
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "AT指令回显和密码开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "AT指令回显和密码开关设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Public handler for the AT command password. textBox4 supplies the parameter, and a query
        /// copies the first reply item into both textBox54 and textBox4.
        /// </summary>
        public void chkbx_ATPWD_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, textBox4.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // The same pms[0] is written to two controls, so after a query both show the value
                // the device returned.
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(textBox54, pms[0]);
                textchange.UpdateText(textBox4, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "AT指令密码查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "AT指令密码设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "AT指令密码设置失败！\r\n");
                }
            }
        }

        /// <summary>
        /// Public single-value handler for the protocol transfer password switch in comboBox45,
        /// using the same guard, query write-back and OK-based set result as the other single-value
        /// handlers.
        /// </summary>
        public void chkbx_HEXPWDEN_cb(int cmdkind, string cmd)
        {
            string rcv_string = AT_Cmd_TX_RX(cmdkind, cmd, comboBox45.Text, 2000).rx;
            if (rcv_string[0] == 0 || rcv_string.IndexOf("ERR") >= 0) return;
            if (cmdkind == 1)
            {
                // The first reply item replaces the combo box text without a count check.
                List<string> pms = get_str_pms(rcv_string);
                textchange.UpdateText(comboBox45, pms[0]);
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "协议传输密码开关查询成功！\r\n");
                }
            }
            else if (cmdkind == 2)
            {
                if (rcv_string.IndexOf("OK") >= 0)
                {
                    textchange.AppendText(textBox1, "协议传输密码开关设置成功！\r\n");
                }
                else
                {
                    textchange.AppendText(textBox1, "协议传输密码开关设置失败！\r\n");
                }
            }
        }

    }
}
