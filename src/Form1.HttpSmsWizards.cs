/*
 * Builds three pages of a device set-up wizard in tabControl2 and writes their settings back as AT
 * commands. Page 0 is the debug output port, page 1 is HTTPD and page 2 is SMS. Each page-building
 * method first queries the current values with AT_Cmd_TX_RX and clears its tab page. It then lays
 * out labels, boxes and buttons from a running y coordinate and stores the input controls in
 * fields (pdebug, phttp). The matching finish handler reads those fields when clicked and sends
 * the values. It then sets the work mode and ends with a UT_CFGSV1 save, keeping the form disabled
 * until a result is known. The helpers split raw replies into fields or lines and drive
 * progressBar1 through the worker's ProgressChanged event.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;


namespace AS81_DTU_debugger
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Queries SMS_ADMTEL and refills box with one entry per reply line. It returns the raw
        /// lines, and the first line carries the "(默认)" marker. The form stays disabled while the
        /// query runs.
        /// </summary>
        private List<string> getAdminList(ComboBox box)
        {
            this.Enabled = false;
            box.Items.Clear();
            box.Text = "";

            string s = AT_Cmd_TX_RX(1, "SMS_ADMTEL", "", 2000).rx;
            // No reply (a NUL) or any "+ERR:" gives an empty list, and the box is left cleared.
            if (s[0] == 0 || s.IndexOf("+ERR:") >= 0)
            {
                this.Enabled = true;
                return new List<string>(0);
            }
            // The first two characters of the reply are dropped, and get_strs then keeps the lines
            // up to an OK or +ERR: line.
            List<string> list = get_strs(s.Substring(2));
            for (int i = 0; i < list.Count; i++)
            {
                // Only the first entry is marked, so the box and the returned list both show which
                // number comes first. Each entry drops its first character before it is added; the
                // returned list keeps it.
                if (i == 0)
                {
                    list[i] += "(默认)";
                    textchange.ItemsAdd(box, list[i].Substring(1));
                }
                else
                    textchange.ItemsAdd(box, list[i].Substring(1));
            }
            if(list.Count > 0)
            {
                textchange.UpdateText(box, list[0].Substring(1));
            }
            else
            {
                // With an empty list this warning is written, and the success line below still
                // follows it.
                textchange.AppendText(this.textBox1, "没有设置管理员号码！\r\n");
            }
            textchange.AppendText(this.textBox1, "管理员号码查询成功!\r\n");
            this.Enabled = true;
            return list;
        }

        /// <summary>
        /// Rebuilds tab page 0 as the last wizard step, showing the current DBG_OUTPORT value in an
        /// editable combo box. The combo box is kept in this.pdebug for finish_cfg_step. mode and
        /// sock are passed on unchanged to the back button's handler.
        /// </summary>
        void debugpm_cfg_step(int mode, sockType sock)
        {
            int y;
            List<string> pdebug_mode;
            string pout;

            ComboBox _pdebug;
            Button button, button2;

            y = 10;
            progressBar_init(1);
            textchange.AppendText(this.textBox1, "\r\n查询调试信息输出端口...\r\n");
            pdebug_mode = get_str_pms(AT_Cmd_TX_RX(1, "DBG_OUTPORT", "", 2000).rx);

            // A reply that does not split into exactly one field (none, several, or +ERR) shows
            // OUT232 instead.
            if (!(pdebug_mode.Count == 1))
            {
                pdebug_mode.Clear();
                pdebug_mode.Add("OUT232");
            }

            destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);

            label_Add(15, 10, y, true, 0, 0, "(10/10)调试信息", this.tabControl2.TabPages[0]); y += 40;

            pout = "    调试信息是一些DTU运行状态的上报，在透传模式下，主要提示掉线、重连接等一系列状态的反馈。用户如果对这些信息敏感，可以选择输出到哪个串口，或者关闭。";
            label_Add(10, 10, y, false, 320, 80, pout, this.tabControl2.TabPages[0]); y += 85;
            label_Add(10, 10, y, true, 0, 0, "调试信息输出端口", this.tabControl2.TabPages[0]);
            {
                _pdebug = new ComboBox();
                _pdebug.Text = pdebug_mode[0]; _pdebug.Location = new Point(200, y);
                _pdebug.Width = 100;
                _pdebug.Items.Add("OFF");
                _pdebug.Items.Add("OUT232");
                _pdebug.Items.Add("OUT485");
                _pdebug.Items.Add("OUTALL");
                // The box is saved in the field so the finish handler can read the chosen port
                // after this method has returned.
                this.pdebug = _pdebug;
                this.tabControl2.TabPages[0].Controls.Add(_pdebug);
            }
            {
                button = new Button(); button.Width = 100; button.Height = 30; button.Location = new Point(50, 350);
                button.Text = "上一步";
                button.Click += new DebugStep { form = this, mode = mode, sock = sock }.Back_Click;
                this.tabControl2.TabPages[0].Controls.Add(button);
            }
            {
                button2 = new Button(); button2.Width = 100; button2.Height = 30; button2.Location = new Point(200, 350);
                button2.Text = "完成";
                button2.Click += new EventHandler(this.finish_cfg_step);
                this.tabControl2.TabPages[0].Controls.Add(button2);
            }
            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", this.tabControl2.TabPages[0]);

        }
        /// <summary>
        /// Sends the chosen debug port, then sets the work mode to NET, then saves. If AT_Busy is
        /// set it does nothing. A failed port setting is only reported, and the steps go on. A
        /// failed work-mode setting stops before the save, so nothing is saved in that case.
        /// </summary>
        void finish_cfg_step(object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.AT_Busy)
            {
                this.Enabled = true;
                return;
            }
            progressBar_init(3);
            textchange.AppendText(this.textBox1, "\r\n设置调试信息输出端口...\r\n");
            if (!AT_Cmd_TX_RX(2, "DBG_OUTPORT", pdebug.Text, 2000).isok)
            {
                textchange.AppendText(this.textBox1, "设置调试信息输出端口失败！\r\n");
                messagebox_show("\r\n设置调试信息输出端口失败！\r\n");
            }
            else
                textchange.AppendText(this.textBox1, "设置调试信息输出端口成功！\r\n");

            textchange.AppendText(this.textBox1, "\r\n设置工作模式...\r\n");
            if (!AT_Cmd_TX_RX(2, "UT_WKMODE", "NET", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "设置工作模式失败！\r\n");
                messagebox_show("\r\n设置工作模式失败！\r\n");
                this.Enabled = true;
                return;
            }
            textchange.AppendText(this.textBox1, "设置工作模式成功！\r\n");

            textchange.AppendText(this.textBox1, "\r\n保存参数...\r\n");
            if (!AT_Cmd_TX_RX(3, "UT_CFGSV1", "", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "保存参数失败！\r\n");
                messagebox_show("\r\n保存参数失败！\r\n");
                this.Enabled = true;
                return;
            }
            else
            {
                textchange.AppendText(this.textBox1, "保存参数成功！\r\n");
                messagebox_show("\r\n向导设置已完成，参数已经全部保存，可点击AT重启以进行数据传输！\r\n");
                this.Enabled = true;
                return;
            }
        }


        /// <summary>
        /// Sets the bar to step, capped at 100. A lambda is subscribed to the worker's
        /// ProgressChanged and raised with ReportProgress.
        /// </summary>
        public void UpdateBar(ProgressBar c, int step)
        {
            if (step > 100)
            {
                step = 100;
            }
            this.worker.WorkerReportsProgress = true;
            // The handler uses the captured step, not e.ProgressPercentage, so the 100 passed to
            // ReportProgress does not decide the bar value. It unsubscribes itself, so each call
            // sets the bar once and handlers do not pile up on the worker.
            ProgressChangedEventHandler barHandler = null;
            barHandler = (object o, ProgressChangedEventArgs e) => {
                this.worker.ProgressChanged -= barHandler;
                // Control values must be set on the control's own thread, so a call from another
                // thread goes through Invoke.
                if (c.InvokeRequired)
                {
                    c.Invoke(new Action(
                        () => {
                            c.Value = step;
                            c.Update();
                            c.Refresh();
                        }
                    ));
                }
                else
                {
                    c.Value = step;
                    c.Update();
                    c.Refresh();
                }
            };
            this.worker.ProgressChanged += barHandler;
            this.worker.ReportProgress(100);
            
        }
        /// <summary>
        /// Advances one of the steps set by progressBar_init. The bar shows nstep * 100 / steps,
        /// and nowstep only accumulates the same share. With steps = 3, calls give 33, 66, then
        /// 100. At or past the last step it pins nstep and sets 100, so extra calls stay at 100.
        /// </summary>
        void progressBar_update()
        {
            progbar.nowstep += progbar.eachstep;
            progbar.nstep++;
            if (progbar.nstep >= progbar.steps)
            {
                progbar.nstep = progbar.steps;
                progbar.nowstep = 100;
                this.UpdateBar(this.progressBar1, 100);
                return;
            }
            this.UpdateBar(this.progressBar1,
                (int)(progbar.nstep * 100.0 / progbar.steps));
        }
        /// <summary>
        /// Resets the counters for a task of the given number of steps and shows 0. For example,
        /// steps = 2 gives eachstep = 50.
        /// </summary>
        void progressBar_init(int steps)
        {
            progbar.steps = steps;
            progbar.eachstep = 100.0 / steps;
            progbar.nowstep = 0;
            progbar.nstep = 0;
            UpdateBar(this.progressBar1, 0);
        }
        /// <summary>
        /// Rebuilds tab page 1 for HTTPD mode. It fills a URL text box and a GET/POST combo box
        /// from the HTTP_URL and HTTP_REQ replies. Only the first comma-separated field of each
        /// reply is shown.
        /// </summary>
        void http_need_know(object sender, EventArgs e)
        {
            int y;
            List<string> urls, rqs;

            y = 150;

            progressBar_init(2);
            textchange.AppendText(this.textBox1, "\r\n查询HTTPD参数...\r\n");
            urls = get_str_pms(AT_Cmd_TX_RX(1, "HTTP_URL", "", 2000).rx);
            {
                // With no field (no reply or +ERR) an empty string is used, so urls[0] and rqs[0]
                // below never index an empty list.
                if (urls.Count == 0)
                {
                    urls.Clear();
                    urls.Add("");
                }
            }
            rqs = get_str_pms(AT_Cmd_TX_RX(1, "HTTP_REQ", "", 2000).rx);
            {
                if (rqs.Count == 0)
                {
                    rqs.Clear();
                    rqs.Add("");
                }
            }
            

            destory_Controls_In_TabPage(this.tabControl2.TabPages[1]);

            label_Add(15, 10, 10, true, 0, 0, "欢迎使用HTTPD模式", this.tabControl2.TabPages[1]);

            string httpintro = "    HTTPD模式一般用于和远程Web服务器进行数据交换。\r\n\r\n    该DTU支持HTTPD GET和HTTP POST请求。用户要使用HTTPD传输，需要设置默认URL地址，默认请求方式，然后将通讯模式切换为HTTPD模式。";
            label_Add(10, 10, 50, false, 335, 100, httpintro, this.tabControl2.TabPages[1]);

            label_Add(10, 10, y, false, 335, 20, "默认URL地址", this.tabControl2.TabPages[1]); y += 25;
            // The controls are stored in phttp so the button's lambda can hand them to
            // finish_http_cfg.
            TextBox _url = textbox_Add(0, 10, y, 300, 50, urls[0], this.tabControl2.TabPages[1]); phttp.url = _url; y += 30;

            label_Add(10, 10, y, false, 335, 20, "默认请求方式", this.tabControl2.TabPages[1]); y += 25;
            ComboBox _rq = comboBox_Add(0, 10, y, 300, rqs[0], this.tabControl2.TabPages[1]);
            phttp.rq = _rq;
            _rq.Items.Add("GET");
            _rq.Items.Add("POST");
            y += 50;
            {
                Button button = new Button(); button.Width = 100; button.Height = 30; button.Location = new Point(130, y);
                button.Text = "设为HTTPD模式";
                button.Click += new EventHandler((object a, EventArgs b) => finish_http_cfg(phttp));
                this.tabControl2.TabPages[1].Controls.Add(button);
                y += 35;
                label_Add(10, 10, y, true, 0, 0, "", this.tabControl2.TabPages[1]);
            }
        }
        /// <summary>
        /// Sends the URL, request method and HTTPD work mode, then saves. Failures of the first
        /// three are only logged, and the save is still tried. The message box reports only the
        /// save result.
        /// </summary>
        void finish_http_cfg(httppmType sender)
        {
            this.Enabled = false;
            textchange.AppendText(this.textBox1, "\r\n设置HTTPD参数...\r\n");
            if (!AT_Cmd_TX_RX(2, "HTTP_URL",sender.url.Text, 2000).isok)
            {
                textchange.AppendText(this.textBox1, "HTTPD默认URL地址设置失败！\r\n");
            }
            if (!AT_Cmd_TX_RX(2, "HTTP_REQ", sender.rq.Text, 2000).isok)
            {
                textchange.AppendText(this.textBox1, "HTTPD默认请求方式设置失败！\r\n");
            }
            if (!AT_Cmd_TX_RX(2, "UT_WKMODE", "HTTPD", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "设置HTTPD工作模式失败！\r\n");
            }
            textchange.AppendText(this.textBox1, "\r\n保存参数...\r\n");
            if (!AT_Cmd_TX_RX(3, "UT_CFGSV1", "", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "保存参数失败！\r\n");
                messagebox_show("\r\n保存参数失败！\r\n");
                this.Enabled = true;
                return;
            }
            else
            {
                textchange.AppendText(this.textBox1, "保存参数成功！\r\n");
                messagebox_show("\r\n向导设置已完成，参数已经全部配置！\r\n");
                this.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Rebuilds tab page 2 for SMS mode. Building the page queries the admin list at once
        /// through getAdminList, which also disables the form during the query. The four admin
        /// buttons are created first and wired later, in one place.
        /// </summary>
        void sms_need_know(object sender, EventArgs e)
        {
            int y;

            string smsintro;
            Button button, button2, button4, button5, button6;

            y = 130;
            destory_Controls_In_TabPage(this.tabControl2.TabPages[2]);

            label_Add(15, 10, 10, true, 0, 0, "欢迎使用短信模式", this.tabControl2.TabPages[2]);

            smsintro = "    短信传输主要用于实现短信设备与DTU之间的通讯。DTU可以发送中英文短信到指定的号码，也可以接受任意号码发来的短信。";
            label_Add(10, 10, 50, false, 335, 70, smsintro, this.tabControl2.TabPages[2]);
            label_Add(10, 10, y, true, 0, 0, "管理员号码", this.tabControl2.TabPages[2]); y += 25;
            {
                button = new Button(); button.Width = 150; button.Height = 30; button.Location = new Point(10, y);
                button.Text = "查询管理员号码列表";
                this.tabControl2.TabPages[2].Controls.Add(button);
            }
            y += 35;
            ComboBox _serveracc = comboBox_Add(0, 10, y, 300, "", this.tabControl2.TabPages[2]);
            getAdminList(_serveracc);
            if(_serveracc.Items.Count != 0)
            {
                // getAdminList has already filled the items, and the first one, with its default
                // marker, is shown in the box.
                _serveracc.Text = _serveracc.Items[0].ToString();
            }
            y += 35;
            {
                button2 = new Button(); button2.Width = 100; button2.Text = "添加此管理员号码"; button2.Location = new Point(10, y);
                this.tabControl2.TabPages[2].Controls.Add(button2);
            }

            {
                button4 = new Button(); button4.Width = 100; button4.Location = new Point(120, y);
                button4.Text = "删除此管理员号码";
                this.tabControl2.TabPages[2].Controls.Add(button4);
            }

            {
                button5 = new Button(); button5.Width = 100; button5.Location = new Point(230, y);
                button5.Text = "设为默认号码";
                this.tabControl2.TabPages[2].Controls.Add(button5);
            }
            // The four admin-number buttons work on _serveracc through one AdminStep.
            AdminStep admin = new AdminStep { box = _serveracc, form = this };
            button.Click += admin.GetAdmins_Click;
            button2.Click += admin.AddAdmin_Click;
            button4.Click += admin.DelAdmin_Click;
            button5.Click += admin.SaveDefNum_Click;

            y += 50;
            {
                button6 = new Button(); button6.Width = 100; button6.Height = 30; button6.Location = new Point(130, y);
                button6.Text = "设为短信模式";
                this.tabControl2.TabPages[2].Controls.Add(button6);
                button6.Click += new EventHandler(this.finish_sms_cfg);
            }
            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", this.tabControl2.TabPages[2]);
        }
        /// <summary>
        /// Sets the SMS work mode and then saves. If setting the mode fails, the save is still
        /// tried, and only its result is shown in the message box.
        /// </summary>
        void finish_sms_cfg(object sender, EventArgs e)
        {
            this.Enabled = false;
            textchange.AppendText(this.textBox1, "\r\n保存参数...\r\n");
            if (!AT_Cmd_TX_RX(2, "UT_WKMODE", "SMS", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "设置短信工作模式失败！\r\n");
            }
            if (!AT_Cmd_TX_RX(3, "UT_CFGSV1", "", 2000).isok)
            {
                textchange.AppendText(this.textBox1, "保存参数失败！\r\n");
                messagebox_show("\r\n保存参数失败！\r\n");
                this.Enabled = true;
                return;
            }
            else
            {
                textchange.AppendText(this.textBox1, "保存参数成功！\r\n");
                messagebox_show("\r\n向导设置已完成，参数已经全部配置！\r\n");
                this.Enabled = true;
                return;
            }
        }
        /// <summary>
        /// Copies from[0..len-1] into to[startidx..startidx+len-1]. For example, startidx 4 and len
        /// 3 writes to[4], to[5], to[6] from from[0..2]. Bounds are left to the arrays' own index
        /// checks.
        /// </summary>
        public void byteCopy(byte[] to, int startidx, byte[] from, int len)
        {
            for (int i = startidx; i < startidx + len; i++)
            {
                to[i] = from[i - startidx];
            }
        }
        /// <summary>
        /// Writes val into toset[s] through toset[s+len-1]. A len of 0 or less writes nothing.
        /// </summary>
        public void bytesset(byte[] toset, int s, int len, byte val)
        {
            for (int i = 0; i < len; i++)
            {
                toset[i + s] = val;
            }
        }
        /// <summary>
        /// Splits one reply line into its comma-separated fields, stopping at the first CRLF. Any
        /// "+ERR" anywhere gives an empty list.
        /// </summary>
        List<string> get_str_pms(string uartrx)
        {
            List<string> pm = new List<string>();

            if (uartrx.IndexOf("+ERR") >= 0)
                return pm;

            string uartrx_trans = uartrx;
            int crlf, df;
            while (true)
            {
                crlf = uartrx_trans.IndexOf("\r\n");
                df = uartrx_trans.IndexOf(",");
                // crlf must be above 0, so a reply that starts with CRLF, or has none, gives no
                // fields. For example, "NET,1\r\n" first takes "NET" at the comma. The rest,
                // "1\r\n", has no comma, so "1" is added and the loop ends.
                if (crlf > 0 && df < 0)
                {
                    pm.Add(uartrx_trans.Substring(0, crlf));
                    break;
                }
                else if (crlf > 0 && df >= 0)
                {
                    pm.Add(uartrx_trans.Substring(0, df));
                    uartrx_trans = uartrx_trans.Substring(df + 1);
                }
                else
                {
                    break;
                }
            }
            return pm;
        }
        /// <summary>
        /// Splits text into CRLF-terminated lines and keeps every line that is not empty. It stops
        /// at the first "OK" or "+ERR:" line, or when no CRLF is left, so text after the last CRLF
        /// is dropped. For example, "\r\nA\r\nB\r\n\r\nOK\r\n" gives A and B.
        /// </summary>
        List<string> get_strs(string uartrx)
        {
            List<string> pm = new List<string>();

            string uartrx_trans = uartrx;
            while (true)
            {
                int crlf;
                crlf = uartrx_trans.IndexOf("\r\n");
                if (crlf >= 0)
                {
                    string subrx = uartrx_trans.Substring(0, crlf);
                    if (subrx != "OK" && subrx != "" && subrx.IndexOf("+ERR:") < 0)
                    {
                        pm.Add(uartrx_trans.Substring(0, crlf));
                        uartrx_trans = uartrx_trans.Substring(crlf + 2);
                    }
                    // An empty line is not added, and only its CRLF is skipped. Without this the
                    // loop would find the same CRLF at index 0 again.
                    if (subrx == "")
                    {
                        uartrx_trans = uartrx_trans.Substring(2);
                    }
                    else if (subrx.IndexOf("+ERR:") >= 0)
                    {
                        break;
                    }
                    else if (subrx == "OK")
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return pm;
        }
    }
}
