/*
 * Builds pages six to nine of a ten-step DTU setup wizard inside the first page of tabControl2:
 * packet control, heartbeat, registration packet and short connection. It also holds the
 * administrator-number handlers that the short-connection page uses. Each step method reads the
 * device's current values with query commands through AT_Cmd_TX_RX and get_str_pms; the
 * registration step skips this in mode 2. A reply with an unexpected item count is replaced by
 * fixed defaults, then the page is cleared and labels and inputs are laid out top to bottom with a
 * running y offset. The inputs are kept in the shared ppak, phrt, preg and pshortconn fields so
 * that the Back and Next handlers of a step object can read them later. The administrator handlers
 * disable the whole form while their set or delete commands run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AS81_DTU_debugger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //数据包
        private void pakpm_cfg_step(int mode, sockType sock)
        {
            int y = 10;
            List<string> pm;


            string disp1;
            int i;

            // Four labelled rows: the first three pair with text boxes, while the fourth pairs
            // with an on/off combo and a separator box, so that row spans extra height.
            string[] lb1st = new string[] { "网络打包长度(1-1024bytes)",
                "网络打包时间(1-1000ms)", "缓存超时时间(0-60000s)", "数据分割标识符"};

            string[] deftext = new string[] { "1000", "200", "100", "10" };

            progressBar_init(1);
            //=0,获取当前参数后显示
            textchange.AppendText(textBox1, "\r\n查询数据包控制参数...\r\n");
            // Queries ETH_PKTP with an empty argument. The reply list is read by position: length,
            // time and cache timeout for the three boxes, then the separator switch, then the
            // separator value.
            pm = get_str_pms(AT_Cmd_TX_RX(1, "ETH_PKTP", "", 2000).rx);
            // Any other count, including an empty reply, swaps the whole list for defaults, so the
            // reads up to pm[4] below stay in range.
            if (pm.Count != 5)
            {
                pm.Clear(); pm.Add("1000"); pm.Add("100"); pm.Add("100"); pm.Add("OFF"); pm.Add("10");
            }

            destory_Controls_In_TabPage(tabControl2.TabPages[0]);
            label_Add(15, 10, y, true, 0, 0, "(6/10)数据包控制参数配置", tabControl2.TabPages[0]);
            y += 40;
            // The explanation label below is 320 by 345 pixels and y then advances 350 past it. A
            // longer text needs both numbers raised together.
            disp1 = "    网络打包长度表示网络端发送数据包的最大长度。如果DTU持续收到数据，并不断存入内部缓冲区，并且内部缓冲区中数据长度大于该最大长度，那么DTU将会把最先收";
            disp1 += "到的最大长度个数据打包发送到网络端，等到剩余的数据达到发包条件，再将这包数据发送到网络端。\r\n";
            disp1 += "    网络打时间表示缓冲区内存入最后一个字节到当前的时间阈值。如果缓冲区";
            disp1 += "内的数据未满网络打包长度，那么当时间超过该阈值，DTU就会将所有数据打包发送到网络端。\r\n";
            disp1 += "    缓存超时时间表示当串口持续输入串数据，并且内部缓冲区已满，但是网络段一直";
            disp1 += "不能将数据发送出去，会造成旧数据的积累和新数据的丢失。从串口收到一包数据并向内部缓冲区存放时，如果内部缓冲区已经没有足够空间存放新数据时，开始计时，如果超过";
            disp1 += "这个时间，DTU将会删除缓冲区里面的数据。\r\n";
            disp1 += "    数据分割标识符表示当DTU从串口收到一系列数据并存入了内部缓冲区，那么DTU在向网络端发送数据时，"+
                "就会检查分割标识符，一旦检查到该标识符，DTU就会把前面的数据当作一包发送到网络端。";

            label_Add(10, 10, y, false, 320, 345, disp1, tabControl2.TabPages[0]);
            y += 350;

            // ppak.cpk holds only the three numeric boxes; the switch and separator inputs are
            // stored separately in ppak.cifsep and ppak.csep.
            ppak.cpk = new TextBox[4];

            for (i = 0; i < 4; i++)
            {
                label_Add(10, 10, y + 5, true, 0, 0, lb1st[i], tabControl2.TabPages[0]);
                // For i from 0 to 2, one text box is placed at x=200 beside its label. For i=3,
                // the separator switch and value are placed on two extra rows below the label.
                if (i < 3)
                {
                    TextBox tb_pam = new TextBox();

                    ppak.cpk[i] = tb_pam;
                    tb_pam.Text = pm[i];
                    tb_pam.Width = 100;
                    tb_pam.Location = new Point(200, y);
                    tabControl2.TabPages[0].Controls.Add(tb_pam);
                }
                else
                {
                    ComboBox cb_en = new ComboBox();
                    TextBox tb_sep = new TextBox();
               
                    // The switch row starts 25 pixels under the separator label and the value row
                    // 25 more. Together with the loop's own step, the fourth entry takes 75 pixels
                    // instead of 25.
                    y += 25;
                    label_Add(10, 10, y + 5, true, 0, 0, "开关", tabControl2.TabPages[0]).Enabled = mode == 2 ? false : true ;
                    cb_en.Width = 100;
                    cb_en.Location = new Point(200, y);
                    cb_en.Items.Add("OFF"); cb_en.Items.Add("ON");
                    // With mode 2 the switch is forced to OFF whatever the device returned, and it
                    // is locked. The separator box is locked too, though it still shows the
                    // queried pm[4].
                    cb_en.Text = (mode == 2) ? "OFF" : pm[3]; 
                    cb_en.Enabled = mode == 2 ? false : true;
                    ppak.cifsep = cb_en;
                    y += 25;

                    label_Add(10, 10, y + 5, true, 0, 0, "标识符(0-255)", tabControl2.TabPages[0]).Enabled = mode == 2 ? false : true ;
                    tb_sep.Location = new Point(200, y);
                    tb_sep.Width = 100;
                    tb_sep.Text = pm[4];
                    tb_sep.Enabled = mode == 2 ? false : true;
                    ppak.csep = tb_sep;
                   
                    tabControl2.TabPages[0].Controls.Add(cb_en);
                    tabControl2.TabPages[0].Controls.Add(tb_sep);
                }
                y += 25;
            }

            y += 25;
            // The Back and Next buttons sit 25 pixels below the last row, at x=50 and x=200, and
            // share one step object for their handlers.
            Button btn_lst = new Button();
            btn_lst.Width = 100;
            btn_lst.Height = 30;
            btn_lst.Location = new Point(50, y);
            btn_lst.Text = "上一步";
            //register event
            // mode and sock are captured from this call and carried unchanged to the next steps.
            PacketStep step = new PacketStep { form = this, mode = mode, sock = sock };
            btn_lst.Click += step.Back_Click;
            tabControl2.TabPages[0].Controls.Add(btn_lst);

            Button btn_nxt = new Button();
            btn_nxt.Width = 100;
            btn_nxt.Height = 30;
            btn_nxt.Location = new Point(200, y);
            btn_nxt.Text = "下一步";
            //register event
            btn_nxt.Click += step.Next_Click;
            tabControl2.TabPages[0].Controls.Add(btn_nxt);

            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", tabControl2.TabPages[0]);
        }

        //心跳包
        private void heartpm_cfg_step(int mode, sockType sock)
        {
            int y = 10;
            List<string> en;
            List<string> tim;
            List<string>[] dt = new List<string>[4];
            string disp;
            int i;

            progressBar_init(6);

            //=0,获取当前参数后显示
            textchange.AppendText(textBox1, "\r\n查询心跳包参数...\r\n");
            // ETH_HTEN must answer with four values, one per channel A to D. Otherwise all four
            // channels default to OFF.
            en = get_str_pms(AT_Cmd_TX_RX(1, "ETH_HTEN", "", 2000).rx);
            if (en.Count != 4)
            {
                en.Clear();
                en.Add("OFF"); en.Add("OFF"); en.Add("OFF"); en.Add("OFF");
            }

            //=0,获取当前参数后显示
            tim = get_str_pms(AT_Cmd_TX_RX(1, "ETH_HTTM", "", 2000).rx);
            // Heartbeat intervals likewise need four values, falling back to 30 for each channel.
            if (tim.Count != 4)
            {
                tim.Clear();
                tim.Add("30"); tim.Add("30"); tim.Add("30"); tim.Add("30");
            }

            //=0,获取当前参数后显示
            dt[0] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH1HTDT", "", 2000).rx);
            // Each channel's heartbeat data is queried with its own command and must come back as
            // exactly one item. Otherwise it shows as an empty string, so dt[i][0] below always
            // exists.
            if (dt[0].Count != 1)
            {
                dt[0].Clear();
                dt[0].Add("");
            }

            dt[1] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH2HTDT", "", 2000).rx);
            if (dt[1].Count != 1)
            {
                dt[1].Clear();
                dt[1].Add("");
            }

            dt[2] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH3HTDT", "", 2000).rx);
            if (dt[2].Count != 1)
            {
                dt[2].Clear();
                dt[2].Add("");
            }

            dt[3] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH4HTDT", "", 2000).rx);
            if (dt[3].Count != 1)
            {
                dt[3].Clear();
                dt[3].Add("");
            }

            destory_Controls_In_TabPage(tabControl2.TabPages[0]);
            label_Add(15, 10, y, true, 0, 0, "(7/10)心跳包参数配置", tabControl2.TabPages[0]);
            y += 40;
            // The description label is 320 by 70 and y advances 75 past it.
            disp = "    心跳包主要用于保持与服务器的长期连接，即每隔设定时间就向服务器发送一包固定的数据，这样服务器就不会主动断开与DTU的连接，这个时间间隔与服务器配置有关。";
            label_Add(10, 10, y, false, 320, 70, disp, tabControl2.TabPages[0]);
            y += 75;

            // None of the heartbeat inputs look at mode, so unlike the registration and
            // short-connection steps they stay editable in mode 2.
            ComboBox[] cb_en = new ComboBox[4];
            phrt.en = new ComboBox[4];
            label_Add(10, 10, y, true, 0, 0, "心跳包使能", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                // 'A' + i gives the channel letters A, B, C and D for i = 0 to 3.
                string ss = ((char)('A' + i)).ToString();
                cb_en[i] = new ComboBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                // Columns are 75 pixels apart. For i = 2 the letter is at x=160 and the 50-wide
                // combo spans 180 to 230, leaving room before the next letter at 235.
                cb_en[i].Location = new Point(30 + 75 * i, y);
                cb_en[i].Width = 50;
                // Text is set before the items are added. The default DropDown style keeps
                // whatever value the device returned, even one that is neither OFF nor ON.
                cb_en[i].Text = en[i];
                cb_en[i].Items.Add("OFF");
                cb_en[i].Items.Add("ON");
                phrt.en[i] = cb_en[i];
                tabControl2.TabPages[0].Controls.Add(cb_en[i]);
            }

            y += 25;

            TextBox[] tb_tim = new TextBox[4];
            phrt.tim = new TextBox[4];
            label_Add(10, 10, y, true, 0, 0, "心跳包时间(1-10000s)", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                tb_tim[i] = new TextBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                tb_tim[i].Location = new Point(30 + 75 * i, y);
                tb_tim[i].Width = 50;
                tb_tim[i].Text = tim[i];
                phrt.tim[i] = tb_tim[i];
                tabControl2.TabPages[0].Controls.Add(tb_tim[i]);
            }
            y += 30;

            // Data boxes are 300 wide and stacked one per channel, each taking 50 pixels: 20 for
            // its label and 30 for the box.
            phrt.data = new TextBox[4];
            for (i = 0; i < 4; i++)
            {
                TextBox tb_dt = new TextBox();
                label_Add(10, 10, y, true, 0, 0, ((char)('A' + i)).ToString() + "通道心跳包数据", tabControl2.TabPages[0]);
                y += 20;
                tb_dt.Width = 300;
                tb_dt.Location = new Point(10, y);
                tb_dt.Text = dt[i][0];
                phrt.data[i] = tb_dt;
                tabControl2.TabPages[0].Controls.Add(tb_dt);

                y += 30;
            }

            y += 25;
            Button btn_lst = new Button();
            btn_lst.Width = 100;
            btn_lst.Height = 30;
            btn_lst.Location = new Point(50, y);
            btn_lst.Text = "上一步";
            HeartStep step = new HeartStep { form = this, mode = mode, sock = sock };
            btn_lst.Click += step.Back_Click;
            tabControl2.TabPages[0].Controls.Add(btn_lst);

            Button btn_nxt = new Button();
            btn_nxt.Width = 100;
            btn_nxt.Height = 30;
            btn_nxt.Location = new Point(200, y);
            btn_nxt.Text = "下一步";
            btn_nxt.Click += step.Next_Click;
            tabControl2.TabPages[0].Controls.Add(btn_nxt);

            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", tabControl2.TabPages[0]);
        }

        //注册包
        private void regpm_cfg_step(int mode, sockType sock)
        {
            int y = 10;

            List<string>[] pm = new List<string>[4];
            // en, tp and pm stay null when mode is 2 because no query is sent. Every later read of
            // them sits behind a mode == 2 check that picks a constant instead.
            List<string> en=null;
            List<string> tp = null;

            string disp;
            int i;

            // In mode 2 the device is not queried at all, and the progress bar is not reset
            // either.
            if (mode != 2)
            {
                progressBar_init(6);
                //=0,获取当前参数后显示
                textchange.AppendText(textBox1, "\r\n查询注册包参数...\r\n");
                en = get_str_pms(AT_Cmd_TX_RX(1, "ETH_RGEN", "", 2000).rx);
                if (en.Count != 4)
                {
                    en.Clear();
                    en.Add("OFF"); en.Add("OFF"); en.Add("OFF"); en.Add("OFF");
                }

                // Registration types default to CONN for all four channels when the reply does not
                // hold four items.
                tp = get_str_pms(AT_Cmd_TX_RX(1, "ETH_RGTP", "", 2000).rx);
                if (tp.Count != 4)
                {
                    tp.Clear();
                    tp.Add("CONN"); tp.Add("CONN"); tp.Add("CONN"); tp.Add("CONN");
                }

                
                // Each channel's registration data is expected as one item and replaced by an
                // empty string otherwise, keeping pm[i][0] valid.
                pm[0] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH1RGDT", "", 2000).rx);
                if (pm[0].Count != 1)
                {
                    pm[0].Clear();
                    pm[0].Add("");
                }

                pm[1] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH2RGDT", "", 2000).rx);
                if (pm[1].Count != 1)
                {
                    pm[1].Clear();
                    pm[1].Add("");
                }

                pm[2] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH3RGDT", "", 2000).rx);
                if (pm[2].Count != 1)
                {
                    pm[2].Clear();
                    pm[2].Add("");
                }

                pm[3] = get_str_pms(AT_Cmd_TX_RX(1, "ETH_CH4RGDT", "", 2000).rx);
                if (pm[3].Count != 1)
                {
                    pm[3].Clear();
                    pm[3].Add("");
                }
            }

            destory_Controls_In_TabPage(tabControl2.TabPages[0]);
            label_Add(15, 10, y, true, 0, 0, "(8/10)注册包参数配置", tabControl2.TabPages[0]);
            y += 40;
            // The notice says that with Modbus conversion, registration packets are unavailable
            // and the user should move on. In mode 2 every input below is shown with a fixed value
            // and disabled.
            disp = "    注册包一般是一种DTU识别机制包。如果用户的服务器有身份识别机制，用户可以配置DTU连接网络时或者每包数据前发送有关身份识别的数据包，\r\n"+
                "    如果选择使用modbus协议转换功能，那么将不能使用注册包，请继续执行下一步配置！";
            label_Add(10, 10, y, false, 320, 100, disp, tabControl2.TabPages[0]);
            y += 105;

            ComboBox[] cb_en = new ComboBox[4];
            preg.en = new ComboBox[4];
            label_Add(10, 10, y, true, 0, 0, "注册包使能", tabControl2.TabPages[0]);
            y += 20;

            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                cb_en[i] = new ComboBox();
                
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                cb_en[i].Location = new Point(30 + 75 * i, y);
                cb_en[i].Width = 50;
                // In mode 2 each channel shows OFF, mode CONN and empty data, all disabled,
                // without reading en, tp or pm.
                cb_en[i].Text = ((mode == 2) ? "OFF" : en[i]);  
                cb_en[i].Items.Add("OFF");
                cb_en[i].Items.Add("ON");
                cb_en[i].Enabled = mode == 2 ? false : true;

                preg.en[i] = cb_en[i];

                tabControl2.TabPages[0].Controls.Add(cb_en[i]);
            }

            y += 25;

            ComboBox[] cb_md = new ComboBox[4];
            preg.mode = new ComboBox[4];
            label_Add(10, 10, y, true, 0, 0, "注册包模式", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                cb_md[i] = new ComboBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                cb_md[i].Location = new Point(30 + 75 * i, y);
                cb_md[i].Width = 50;
                // Mode choices are CONN and DAT, but a device value outside them still appears as
                // text.
                cb_md[i].Text = ((mode == 2) ? "CONN" : tp[i]);  
                cb_md[i].Items.Add("CONN");
                cb_md[i].Items.Add("DAT");
                cb_md[i].Enabled =  mode == 2 ? false : true;

                preg.mode[i] = cb_md[i];

                tabControl2.TabPages[0].Controls.Add(cb_md[i]);
            }
            y += 30;

            preg.data = new TextBox[4];
            for (i = 0; i < 4; i++)
            {
                TextBox tb_dt = new TextBox();
                label_Add(10, 10, y, true, 0, 0, ((char)('A' + i)).ToString() + "通道注册包数据", tabControl2.TabPages[0]);
                y += 20;
                tb_dt.Width = 300;
                tb_dt.Location = new Point(10, y);
                tb_dt.Enabled =  mode == 2 ? false : true;
                tb_dt.Text = (mode == 2) ? "" : pm[i][0];     
                preg.data[i] = tb_dt;

                tabControl2.TabPages[0].Controls.Add(tb_dt);

                y += 30;
            }

            y += 25;
            Button btn_lst = new Button();
            btn_lst.Width = 100;
            btn_lst.Height = 30;
            btn_lst.Location = new Point(50, y);
            btn_lst.Text = "上一步";
            RegStep step = new RegStep { form = this, mode = mode, sock = sock };
            btn_lst.Click += step.Back_Click;
            tabControl2.TabPages[0].Controls.Add(btn_lst);

            Button btn_nxt = new Button();
            btn_nxt.Width = 100;
            btn_nxt.Height = 30;
            btn_nxt.Location = new Point(200, y);
            btn_nxt.Text = "下一步";
            btn_nxt.Click += step.Next_Click;
            tabControl2.TabPages[0].Controls.Add(btn_nxt);

            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", tabControl2.TabPages[0]);
        }

        //短连接
        private void shortconnpm_cfg_step(int mode, sockType sock)
        {
            int y = 10;

            List<string>[] pm = new List<string>[4];
            List<string> en = null;
            List<string> wmode = null;
            List<string> tim = null;

            string disp;
            int i;

            progressBar_init(7);

            //=0,获取当前参数后显示
            textchange.AppendText(textBox1, "\r\n查询短连接参数...\r\n");
            // Unlike the registration step, all queries here run even in mode 2. Mode only
            // disables the inputs, so they still show the device's values.
            en = get_str_pms(AT_Cmd_TX_RX(1, "ETH_STCEN", "", 2000).rx);
            if (en.Count != 4)
            {
                en.Clear();
                en.Add("OFF"); en.Add("OFF"); en.Add("OFF"); en.Add("OFF");
            }

            // Wake modes need four values and default to DSMS. The combo below offers DT, SMS and
            // DSMS.
            wmode = get_str_pms(AT_Cmd_TX_RX(1, "ETH_WAKEMD", "", 2000).rx);
            if (wmode.Count != 4)
            {
                wmode.Clear();
                wmode.Add("DSMS"); wmode.Add("DSMS"); wmode.Add("DSMS"); wmode.Add("DSMS");
            }

            // Wake keys are read per channel with KEY_WAKE1 to KEY_WAKE4. Each is expected as one
            // item and is replaced by an empty string otherwise.
            pm[0] = get_str_pms(AT_Cmd_TX_RX(1, "KEY_WAKE1", "", 2000).rx);
            if (pm[0].Count != 1)
            {
                pm[0].Clear();
                pm[0].Add("");
            }

            pm[1] = get_str_pms(AT_Cmd_TX_RX(1, "KEY_WAKE2", "", 2000).rx);
            if (pm[1].Count != 1)
            {
                pm[1].Clear();
                pm[1].Add("");
            }

            pm[2] = get_str_pms(AT_Cmd_TX_RX(1, "KEY_WAKE3", "", 2000).rx);
            if (pm[2].Count != 1)
            {
                pm[2].Clear();
                pm[2].Add("");
            }

            pm[3] = get_str_pms(AT_Cmd_TX_RX(1, "KEY_WAKE4", "", 2000).rx);
            if (pm[3].Count != 1)
            {
                pm[3].Clear();
                pm[3].Add("");
            }

            // Offline times need four values and default to 30 for every channel.
            tim = get_str_pms(AT_Cmd_TX_RX(1, "ETH_STCTM", "", 2000).rx);
            if (tim.Count != 4)
            {
                tim.Clear();
                tim.Add("30"); tim.Add("30"); tim.Add("30"); tim.Add("30");
            }

            destory_Controls_In_TabPage(tabControl2.TabPages[0]);
            label_Add(15, 10, y, true, 0, 0, "(9/10)短连接参数配置", tabControl2.TabPages[0]);
            y += 40;
            disp = "    短连接功能主要用于通讯不频繁的场合。当DTU与服务器连接后，DTU只需要向服务器发送较少的数据，之后很长一段时间内不会进行通讯，为了节省服务器的";
            disp += "资源开销，DTU可以主动断开与服务器的连接。如果需要再次与服务器通讯，用户只需要向串口发送数据，或者通过设定的管理员号码向DTU发送一条唤醒短信，短信唤醒密钥内容为用户设定在DTU内部。DTU就会";
            disp += "重新与服务器建立连接。\r\n";
            disp += "    要使用短连接功能，用户需要先打开短连接功能，然后设置空闲自动下线（断开连接）的时间，再设置唤醒上线方式和各个通道短信唤醒的密钥，";
            disp += "最后设定一个或者多个管理员号码，用于短信唤醒。";
            // The description label is 320 by 210 and y advances 215 past it.
            label_Add(10, 10, y, false, 320, 210, disp, tabControl2.TabPages[0]);
            y += 215;

            ComboBox[] cb_en = new ComboBox[4];
            pshortconn.en = new ComboBox[4];
            label_Add(10, 10, y, true, 0, 0, "短连接使能", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                cb_en[i] = new ComboBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                cb_en[i].Location = new Point(30 + 75 * i, y);
                cb_en[i].Width = 50;
                // In mode 2 the enable combos keep the queried value but are disabled.
                cb_en[i].Text = en[i];
                cb_en[i].Items.Add("OFF");
                cb_en[i].Items.Add("ON");
                cb_en[i].Enabled = mode == 2 ? false : true;
                pshortconn.en[i] = cb_en[i];
                tabControl2.TabPages[0].Controls.Add(cb_en[i]);
            }

            y += 25;
            ComboBox[] cb_wmode = new ComboBox[4];
            pshortconn.wmode = new ComboBox[4];
            label_Add(10, 10, y, true, 0, 0, "唤醒方式选择", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                cb_wmode[i] = new ComboBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                cb_wmode[i].Location = new Point(30 + 75 * i, y);
                cb_wmode[i].Width = 50;
                cb_wmode[i].Text = wmode[i];
                cb_wmode[i].Items.Add("DT");
                cb_wmode[i].Items.Add("SMS");
                cb_wmode[i].Items.Add("DSMS");
                cb_wmode[i].Enabled = mode == 2 ? false : true;
                pshortconn.wmode[i] = cb_wmode[i];

                tabControl2.TabPages[0].Controls.Add(cb_wmode[i]);
            }
            y += 30;
            pshortconn.key = new TextBox[4];
            for (i = 0; i < 4; i++)
            {
                TextBox tb_key = new TextBox();
                label_Add(10, 10, y, true, 0, 0, ((char)('A' + i)).ToString() + "通道唤醒密钥", tabControl2.TabPages[0]);
                y += 20;
                tb_key.Width = 300;
                tb_key.Location = new Point(10, y);
                tb_key.Enabled = mode == 2 ? false : true;
                tb_key.Text = pm[i][0];
                pshortconn.key[i] = tb_key;
                tabControl2.TabPages[0].Controls.Add(tb_key);

                y += 30;
            }

            TextBox[] tb_sckexittim = new TextBox[4];
            pshortconn.tim = new TextBox[4];
            label_Add(10, 10, y, true, 0, 0, "下线时间(1-10000s)", tabControl2.TabPages[0]);
            y += 20;
            for (i = 0; i < 4; i++)
            {
                string ss = ((char)('A' + i)).ToString();
                tb_sckexittim[i] = new TextBox();
                label_Add(10, 10 + 75 * i, y + 5, true, 0, 0, ss, tabControl2.TabPages[0]);
                tb_sckexittim[i].Location = new Point(30 + 75 * i, y);
                tb_sckexittim[i].Width = 50;
                tb_sckexittim[i].Text = tim[i];
                tb_sckexittim[i].Enabled = mode == 2 ? false : true;
                pshortconn.tim[i] = tb_sckexittim[i];
                tabControl2.TabPages[0].Controls.Add(tb_sckexittim[i]);
            }

            y += 30;
            label_Add(10, 10, y + 5, true, 0, 0, "管理员号码", tabControl2.TabPages[0]);
            y += 30;

            // The administrator section is not stored in pshortconn. Its buttons act on the device
            // immediately instead of waiting for Next.
            Button btn_adm = new Button();
            ComboBox admlistbox = new ComboBox();
            btn_adm.Width = 150;
            btn_adm.Height = 30;
            btn_adm.Location = new Point(10, y);
            btn_adm.Text = "获取DTU管理员号码";
            // The anonymous handler captures admlistbox, so each click refills the same combo that
            // the delete, add and default buttons read from.
            btn_adm.Click += delegate
            {
                getAdminList(admlistbox);
            };
            // Filled once now, so the list shows the current numbers when the page opens, even
            // before the combo is placed on the page.
            getAdminList(admlistbox);
            tabControl2.TabPages[0].Controls.Add(btn_adm);

            y += 35;
            admlistbox.Width = 300;
            admlistbox.Location = new Point(10, y);
            tabControl2.TabPages[0].Controls.Add(admlistbox);

            y += 30;
            Button btn_del = new Button();
            Button btn_add = new Button();
            Button btn_defadm = new Button();

            btn_del.Location = new Point(10, y);
            btn_add.Location = new Point(120, y);
            btn_defadm.Location = new Point(230, y);

            btn_del.Width = 100;
            btn_add.Width = 100;
            btn_defadm.Width = 100;

            btn_del.Text = "删除此号码";
            btn_add.Text = "添加此号码";
            btn_defadm.Text = "设为默认号码";

            // Delete and add send whatever text is in the combo, typed or picked, and the handlers
            // strip any default marker themselves. The combo is not refilled afterwards.
            btn_del.Click += delegate
            {
                del_admin_cb(admlistbox.Text);
            };
            btn_add.Click += delegate
            {
                add_admin_cb(admlistbox.Text);
            };
            // The default button passes the combo itself so that, on success, it can be refilled
            // in the new order.
            btn_defadm.Click += delegate
            {
                save_asdefnum_cb(admlistbox);
            };

            tabControl2.TabPages[0].Controls.Add(btn_del);
            tabControl2.TabPages[0].Controls.Add(btn_add);
            tabControl2.TabPages[0].Controls.Add(btn_defadm);

            y += 40;
            Button btn_lst = new Button();
            btn_lst.Width = 100;
            btn_lst.Height = 30;
            btn_lst.Location = new Point(50, y);
            btn_lst.Text = "上一步";
            ShortConnStep step = new ShortConnStep { form = this, mode = mode, sock = sock };
            btn_lst.Click += step.Back_Click;
            tabControl2.TabPages[0].Controls.Add(btn_lst);

            Button btn_nxt = new Button();
            btn_nxt.Width = 100;
            btn_nxt.Height = 30;
            btn_nxt.Location = new Point(200, y);
            btn_nxt.Text = "下一步";
            btn_nxt.Click += step.Next_Click;
            tabControl2.TabPages[0].Controls.Add(btn_nxt);

            y += 35;
            label_Add(10, 10, y, true, 0, 0, "", tabControl2.TabPages[0]);
        }


        private void add_admin_cb(string adm)
        {
            // Disabling the whole form blocks further clicks while the command runs. It is
            // re-enabled whatever the result.
            this.Enabled = false;

            // List entries may carry the default marker text; it is removed so only the number is
            // sent.
            if (adm.IndexOf("(默认)") >= 0)
            {
                adm = adm.Replace("(默认)", "");
            }

            textchange.AppendText(textBox1, "\r\n添加管理员号码...\r\n");
            //1,添加管理员
            if (!AT_Cmd_TX_RX(2, "SMS_ADMTEL", adm, 2000).isok)
            {
                textchange.AppendText(textBox1, "添加管理员号码失败！\r\n");
            }

            this.Enabled = true;
        }


        private void del_admin_cb(string adm)
        {
            // Same pattern as add_admin_cb, but it sends SMS_ADMDEL instead of SMS_ADMTEL.
            this.Enabled = false;

            if (adm.IndexOf("(默认)") >= 0)
            {
                adm = adm.Replace("(默认)", "");
            }

            textchange.AppendText(textBox1, "删除管理员号码...\r\n");
            //1,删除管理员
            if (!AT_Cmd_TX_RX(2, "SMS_ADMDEL", adm, 2000).isok)
            {
                textchange.AppendText(textBox1, "删除管理员号码失败！\r\n");
            }

            this.Enabled = true;
        }

        /// <summary>
        /// Makes the chosen number the first stored administrator number, which the code treats as
        /// the default. It does this by deleting and re-adding numbers so the chosen one is added
        /// before the old first one. The sequence of commands depends on whether the list holds
        /// none, one or more numbers.
        /// </summary>
        private void save_asdefnum_cb(ComboBox box)
        {
            string adm="";
            // admn is the chosen number without its marker; adm will later hold the current first
            // number.
            var admn = box.Text.Replace("(默认)", "");
            // A throwaway combo receives the fetched list, so the visible box keeps its items
            // until a change succeeds.
            ComboBox cb = new ComboBox();
            //存储管理员号码
            List<string> pm = getAdminList(cb);

            // The form is disabled only after the list query, and every return path below
            // re-enables it.
            this.Enabled = false;

            // With no stored numbers a single add is enough, since the chosen number becomes the
            // only, and so the first, entry.
            if (pm.Count == 0)//第一次添加
            {
                if (AT_Cmd_TX_RX(2, "SMS_ADMTEL", admn, 2000).isok)
                {
                    textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码成功！\r\n");
                    getAdminList(box);
                    this.Enabled = true;
                    return;
                }

                textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码s失败！\r\n");
                this.Enabled = true;
                return;
            }
            else if (pm.Count == 1)//只有一个号码
            {
                // Each list entry has one leading character before the number, which Substring(1)
                // drops. The marker is then removed so the value compares equal to admn.
                adm = pm[0].Substring(1).Replace("(默认)", "");

                // If the only number is already the chosen one, nothing is sent and success is
                // reported.
                if (adm == admn)
                {
                    textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码成功！\r\n");
                    this.Enabled = true;
                    return;
                }

                //直接删除
                if (AT_Cmd_TX_RX(2, "SMS_ADMDEL", adm, 2000).isok)
                {
                    //添加成默认管理员
                    if (AT_Cmd_TX_RX(2, "SMS_ADMTEL", admn, 2000).isok)
                    {
                        //将第一个设为管理员号码
                        if (AT_Cmd_TX_RX(2, "SMS_ADMTEL", adm, 2000).isok)
                        {
                            // Reached only after deleting the old number, adding the chosen one,
                            // then re-adding the old one. For a list [A] with B chosen, that sends
                            // delete A, add B, add A, so B is added first.
                            textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码成功！\r\n");
                            getAdminList(box);
                            this.Enabled = true;
                            return;
                        }
                    }
                }

                // Any failing command in the chain lands here. Commands that already succeeded are
                // not undone, so the old number may remain deleted.
                textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码s失败！\r\n");
                this.Enabled = true;
                return;
            }

            //先获取存储的第一个管理员号码
            adm = pm[0].Substring(1).Replace("(默认)", "");

            // With two or more entries, if the first one is already the chosen number, only the
            // box is refilled.
            if (adm == admn)
            {
                textchange.AppendText(textBox1, "将\"" + admn+ "\"设为默认管理员号码成功！\r\n");
                getAdminList(box);
                this.Enabled = true;
                return;
            }
            //删除默认号码
            if (AT_Cmd_TX_RX(2, "SMS_ADMDEL", adm, 2000).isok)
            {
                //直接删除此号码
                if (AT_Cmd_TX_RX(2, "SMS_ADMDEL", admn, 2000).isok)
                {
                    //设此号码为默认号码
                    if (AT_Cmd_TX_RX(2, "SMS_ADMTEL", admn, 2000).isok)
                    {   
                        //将第一个设为管理员号码
                        if (AT_Cmd_TX_RX(2, "SMS_ADMTEL", adm, 2000).isok)
                        {
                            // Reached after four commands: delete the first number, delete the
                            // chosen one, add the chosen one, then re-add the old first. For [X,
                            // Y, Z] with Z chosen, that is delete X, delete Z, add Z, add X, and Y
                            // is not sent.
                            textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码成功！\r\n");
                            getAdminList(box);
                            this.Enabled = true;
                            return;
                        }
                    }
                }
            }

            // A failure at any of the four steps reports failure without restoring numbers already
            // deleted, so X or Z may be left missing.
            textchange.AppendText(textBox1, "将\"" + admn + "\"设为默认管理员号码s失败！\r\n");
            this.Enabled = true;
        }
    }
}
