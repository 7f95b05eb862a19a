/*
 * Runs a step-by-step wizard on the first page of tabControl2 that reads the device's serial, APN,
 * channel, transfer-mode and connection settings and writes them back. net_cfg picks the step
 * builder from netcfgpage. Each builder clears the page, queries the device with AT_Cmd_TX_RX pass
 * 1, and falls back to built-in defaults when the reply does not split into the expected number of
 * fields. It then lays out labels and inputs and adds back and next buttons. The buttons change
 * netcfgpage by one before calling the neighbouring builder. Some next buttons first validate the
 * inputs and write them with pass 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using AS81_debugger;
using System.Net.NetworkInformation;

namespace AS81_DTU_debugger
{
    public partial class Form1 : Form
    {
		//网络参数设置函数
		private void net_cfg()
        {
            // Values 0 to 11 each rebuild one page, and any other value leaves the page as it is.
            // Cases 4 to 10 pass the shared net_mode and sock state instead of a sender, so those
            // pages can adapt to the chosen mode and channel controls.
            switch(netcfgpage)
            {
				case 0:user_need_know(0,new EventArgs());break;
				case 1:uart_cfg_step(0,new EventArgs());break;
				case 2:NET_APN_cfg_step(0,new EventArgs());break;
				case 3:sockpm_cfg_step(0,new EventArgs());break;
				case 4:mode_cfg_step(sock);break;
				case 5:connpm_cfg_step(net_mode,sock);break;
				case 6:pakpm_cfg_step(net_mode,sock);break;
				case 7:heartpm_cfg_step(net_mode,sock);break;
				case 8:regpm_cfg_step(net_mode,sock);break;
				case 9:shortconnpm_cfg_step(net_mode,sock);break;
				case 10:debugpm_cfg_step(net_mode,sock);break;
				case 11:finish_cfg_step(0,new EventArgs());break;
            }
        }
		
		
		//****************************网络参数配置与读取*************************
		
		//用户须知
        private void user_need_know(object sender,EventArgs e)
        {
			// Every builder starts by removing the previous step's controls from the same tab
			// page, so only one step is ever on screen.
			destory_Controls_In_TabPage(tabControl2.TabPages[0]);
			
			label_Add(15,10,10,true,0,0,"欢迎使用TCP/UDP网络数据模式",this.tabControl2.TabPages[0]);
			
            string ls ="    请跟随我们的步伐以及实际需要开始配置。";
			ls+="\r\n\r\n    首先在进行下一步之前请先保证已经处于配置模";
			ls+="式，并且波特率必须与当前使用的波特率一致。如果不在配置模式下，请点击左下角的进入配置模式按钮，等待状态栏显示进入配置模式提示，再开始下面的操作！";
            label_Add(10,10,50,false,335,100,ls,this.tabControl2.TabPages[0]);
			
			Button step2=new Button();
            step2.Width=120;
            step2.Height=30;
            step2.Location=new System.Drawing.Point(120,350);
            step2.Text="下一步";
            // netcfgpage is raised before the next builder runs, so it keeps naming the page
            // shown, which is the value net_cfg dispatches on.
            step2.Click+=delegate(object s,EventArgs a){netcfgpage++;uart_cfg_step(0,new EventArgs());};
            
			this.tabControl2.TabPages[0].Controls.Add(step2);
        }
		
		//串口参数读取与屏幕设置
		uartpmType get_uart_pm(string uartrx)
		{
			// Turns a serial-settings reply into both numbers and display strings. With anything
			// other than exactly four fields, it logs a notice and returns 9600, 8, 1, NONE.
			uartpmType pm=new uartpmType();
			List<string> ls=get_str_pms(uartrx);
			if(ls.Count!=4)//查询串口参数异常，设置默认参数
			{
				pm.baud=9600;pm.data=8;pm.stop=1;pm.party=0;
				pm.sbaud="9600";pm.sdata="8";pm.sstop="1";pm.sparty="NONE";
				textchange.AppendText(textBox1,"串口参数查询异常，使用默认串口参数\r\n");
				return pm;
			}
			string ss;
			// Each field is parsed on its own. A value that fails conversion sets both that
			// field's number to 0 and its string to empty, and the other fields are kept. For
			// example, a stop-bit text of "1.5" makes Convert.ToInt32 throw, so stop becomes 0 and
			// sstop becomes empty.
			try{pm.sbaud=ss=ls[0];pm.baud=Convert.ToInt32(ss);}catch{pm.baud=0;pm.sbaud="";}
			try{pm.sdata=ss=ls[1];pm.data=Convert.ToInt32(ss);}catch{pm.data=0;pm.sdata="";}
			try{pm.sstop=ss=ls[2];pm.stop=Convert.ToInt32(ss);}catch{pm.stop=0;pm.sstop="";}
			// Parity is parsed by name, ignoring case, into the System.IO.Ports.Parity enum. For
			// example, "even" or "EVEN" gives Parity.Even, which is stored as 2, and "NONE" gives
			// 0.
			try{pm.sparty=ss=ls[3];pm.party=(int)Enum.Parse(typeof(Parity),ss,true);}catch{pm.party=0;pm.sparty="";}
			return pm;
		}
		
        //参数项目1：串口参数设置
        private void uart_cfg_step(object sender, EventArgs e)
        {
            // Without an open serial port, the method returns before querying or touching the
            // page, so the previous page's controls stay visible.
            if (serialPort1.IsOpen == false)
            {
                messagebox_show("请先打开串口，连接设备！");
                return;
            }
            progressBar_init(1);
			textchange.AppendText(textBox1,"\r\n查询串口参数...\r\n");
            //查询参数
			AT_RxType ret = AT_Cmd_TX_RX(1,"UART", "", 2000);
			List<string> retls = get_str_pms(ret.rx);
			if(retls.Count!=4)//查询串口参数异常，设置默认参数
			{
				retls.Clear();retls.Add("9600");retls.Add("8");retls.Add("1");retls.Add("NONE");
			}

			// The old controls are removed only after the query returns. A slow or failed query
			// therefore leaves the previous page in place for up to the 2000 timeout.
			destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);
			label_Add(15,10,10,true,0,0,"(1/10)串口参数",this.tabControl2.TabPages[0]);
			label_Add(10,10,50,false,335,50,"    串口波特率，数据位，停止位，校验位设置，默认为9600,8,1,NONE。",this.tabControl2.TabPages[0]);

			//串口参数
			Label[] tl = new Label[4];
			string[] ts={"串口波特率","数据位","停止位","校验位"};
			string[] tts={"230400","128000","115200","57600","38400","19200","9600","4800","2400","1200","600"};
			string[] ttts={"7","8"};
			string[] tttts={"1.5","1","2"};
			string[] ttttts={"NONE","EVEN","ODD"};

			// A new four-element array is assigned on each build, so put.cbaud always refers to
			// the combo boxes currently on the page and never to those from an earlier visit.
			put.cbaud=new ComboBox[4];
			ComboBox[] tcb = new ComboBox[4];

			int I;
			for(I = 0;I < 4;I++)
			{
				label_Add(10,50,150+30*I,true,0,0,ts[I],this.tabControl2.TabPages[0]);
				tcb[I] = new System.Windows.Forms.ComboBox();
				tcb[I].AllowDrop = false;
				tcb[I].Location = new System.Drawing.Point(150,150+30*I);
				tcb[I].Width = 150;
				put.cbaud[I] = tcb[I];
				
				this.tabControl2.TabPages[0].Controls.Add(tl[I]);
				this.tabControl2.TabPages[0].Controls.Add(tcb[I]);
			}

			//下拉菜单内容读取:
			tcb[0].Text = retls[0];
			tcb[1].Text = retls[1];
			tcb[2].Text = retls[2];
			tcb[3].Text = retls[3];

			// The device values are set as Text before any items exist, and the boxes stay
			// editable, so a reported value outside the lists, such as 14400, still shows. The
			// loop runs 11 times to fill the baud list, and the guards stop the shorter lists at
			// two, three and three entries.
			for(I = 0;I < 11;I++)
			{
				tcb[0].Items.Add(tts[I]);
				if(I<2)tcb[1].Items.Add(ttts[I]);
				if(I<3)tcb[2].Items.Add(tttts[I]);
				if(I<3)tcb[3].Items.Add(ttttts[I]);
			}
			//页面设置完成

			//串口参数页面按钮：
			Button nextstep1=new Button();
			nextstep1.Width=100;
			nextstep1.Height=30;
			nextstep1.Location=new System.Drawing.Point(50,350);
			nextstep1.Text="上一步";
			nextstep1.Click+=
				delegate(object s,EventArgs a){netcfgpage--;user_need_know(0,new EventArgs());};
			this.tabControl2.TabPages[0].Controls.Add(nextstep1);
			Button nextstep2=new Button();
			nextstep2.Width=100;
			nextstep2.Height=30;
			nextstep2.Location=new System.Drawing.Point(200,350);
			nextstep2.Text="下一步";
			// The next step is handled by a UartStep object that holds this form and the original
			// sender, instead of by an inline delegate.
			nextstep2.Click+=new UartStep{form=this,sender=sender}.Next_Click;
			
			this.tabControl2.TabPages[0].Controls.Add(nextstep2);
        }
		
		//参数项目2:NET_APN参数提取
		List<string> get_NET_APN_pm(string rx)
		{
			// Returns APN, user and password in that order, or an empty list. Each value is read
			// from the text that follows its label up to the next CRLF.
			List<string> ls=new List<string>();
			// Any reply that contains "ERR" anywhere, or has no "NET_APN: " label (no reply at
			// all among them), gives an empty list, and the caller then falls back to defaults.
			if(rx.IndexOf("ERR")>=0||rx.IndexOf("NET_APN: ")<0)return ls;
			//无网络连接时会发回信息"+ERR=-1"，表示无网络连接异常。
			//读取APN
			int ind=rx.IndexOf("NET_APN: ")+9;
			String apnrx=rx.Substring(ind);
			int end=apnrx.IndexOf("\r\n");
			// When no CRLF follows the value, the length 0 is used and that entry becomes an empty
			// string rather than the rest of the reply.
			ls.Add(apnrx.Substring(0,end<0?0:end));
			
			//读取user
			ind=apnrx.IndexOf("user:")+5;
			apnrx=apnrx.Substring(ind);
			end=apnrx.IndexOf("\r\n");
			ls.Add(apnrx.Substring(0,end<0?0:end));

			//读取pwd
			ind=apnrx.IndexOf("pwd: ")+5;
			apnrx=apnrx.Substring(ind);
			end=apnrx.IndexOf("\r\n");
			ls.Add(apnrx.Substring(0,end<0?0:end));
			return ls;
		}
		//参数项目2:NET_APN参数页面设置
		private void NET_APN_cfg_step(object sender, EventArgs e)
		{
			progressBar_init(1);
			textchange.AppendText(textBox1,"\r\n查询APN参数...\r\n");
			AT_RxType ret=AT_Cmd_TX_RX(1,"NET_APN","", 2000);
			List<string> ls =get_NET_APN_pm(ret.rx);
			// Anything other than three parsed values is replaced as a whole by "CMNET" with an
			// empty user and password. A partial reply is never mixed with the defaults.
			if(ls.Count!=3)
			{
				ls.Clear();ls.Add("CMNET");ls.Add("");ls.Add("");
			}
			
			destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);
			label_Add(15,10,10,true,0,0,"(2/10)APN参数",this.tabControl2.TabPages[0]);
			string text="    APN表示网络接入点，和手机的APN概念一致，一般中国移动2G接入点有\"CMNET\"(移动外网)、\"CMWAP\"(移动内网)，中国联通接入点有";
			text+="\"UNINET\"(联通外网)、\"UNIWAP\"(联通内网),用户名和密码对于一般应用来说可以不设置.";
			label_Add(10,10,50,false,335,100,text,this.tabControl2.TabPages[0]);
			
			//NET_APN参数
			ComboBox cmbNet_APN = new ComboBox();
			// References to the APN combo and the two text boxes are kept in pNET_APN. The
			// controls themselves are local and are dropped from the page on the next rebuild.
			pNET_APN.cNET_APN=cmbNet_APN;
			TextBox[] txbNai_Name = new TextBox[2];
			string[] APNtexts={"接入点(APN)","用户名","密码"};
			int I;
			for(I=0;I<3;I++)
			{
				label_Add(10,50,180+30*I,true,0,0,APNtexts[I],this.tabControl2.TabPages[0]);
			}
			cmbNet_APN.AllowDrop = false;
			cmbNet_APN.Location = new System.Drawing.Point(150,180);
			cmbNet_APN.Width = 150;
			// The APN box stays editable, so a custom access point reported by the device, or
			// typed by the user, is kept even though only four presets are listed.
			cmbNet_APN.Text = ls[0];
			string[] apns = {"CMNET","CMWAP","UNINET","UNIWAP"};
			for(I = 0; I < 4; I++)
			{
				cmbNet_APN.Items.Add(apns[I]);
			}
			txbNai_Name[0] = new TextBox();txbNai_Name[1] = new TextBox();
			pNET_APN.cuser=txbNai_Name[0];
			pNET_APN.cpwd=txbNai_Name[1];
			txbNai_Name[0].Width = txbNai_Name[1].Width = cmbNet_APN.Width;
			txbNai_Name[0].Location = new System.Drawing.Point(150,210);
			txbNai_Name[1].Location = new System.Drawing.Point(150,240);
			txbNai_Name[0].Text = ls[1];
			txbNai_Name[1].Text = ls[2];
			this.tabControl2.TabPages[0].Controls.Add(cmbNet_APN);
			this.tabControl2.TabPages[0].Controls.Add(txbNai_Name[0]);
			this.tabControl2.TabPages[0].Controls.Add(txbNai_Name[1]);
			//页面设置完成
			
			//NET_APN参数页面按钮：
			Button nextstep1=new Button();
			nextstep1.Width=100;
			nextstep1.Height=30;
			nextstep1.Location=new System.Drawing.Point(50,350);
			nextstep1.Text="上一步";
			nextstep1.Click+=
				delegate(object s,EventArgs a){netcfgpage--;uart_cfg_step(0,new EventArgs());};
			this.tabControl2.TabPages[0].Controls.Add(nextstep1);
			Button nextstep2=new Button();
			nextstep2.Width=100;
			nextstep2.Height=30;
			nextstep2.Location=new System.Drawing.Point(200,350);
			nextstep2.Text="下一步";
			// As on the serial page, the next step goes through a small step object that carries
			// this form and the sender.
			nextstep2.Click+=new ApnStep{form=this,sender=sender}.Next_Click;
			
			this.tabControl2.TabPages[0].Controls.Add(nextstep2);
		}
		
		//连接方式参数页面初始化
		private void sockpm_cfg_step(object sender,EventArgs e)
		{
			// pos is the running vertical position. Each block of labels and inputs below is
			// placed at pos and then pushes it down, so inserting a row moves everything beneath
			// it.
			int pos=10;
			//连接方式页面：
			sock.conoff=new ComboBox[4];sock.cswtu=new ComboBox[4];
			sock.cip=new TextBox[4];sock.ccom=new TextBox[4];
			sock.onoff=new int[4];sock.swtu=new int[4];
			
			progressBar_init(6);
			textchange.AppendText(textBox1,"\r\n查询通道参数...\r\n");
			AT_RxType ret1=AT_Cmd_TX_RX(1,"ETH_CHEN","", 2000);
			List<string> pon=get_str_pms(ret1.rx);
			// A malformed on/off reply turns all four channels to "OFF", and a malformed type
			// reply below sets all four to "TCP".
			if(pon.Count!=4)
			{
				pon.Clear();pon.Add("OFF");pon.Add("OFF");pon.Add("OFF");pon.Add("OFF");
			}
			//读取连接方式
			AT_RxType ret2=AT_Cmd_TX_RX(1,"ETH_CHTP","", 2000);
			List<string> pswt=get_str_pms(ret2.rx);
			if(pswt.Count!=4)
			{
				pswt.Clear();pswt.Add("TCP");pswt.Add("TCP");pswt.Add("TCP");pswt.Add("TCP");
			}
			//读取IP和端口
			List<string>[] sIP = new List<string>[4];
			// Each channel's address is queried separately. A reply that does not give exactly two
			// fields becomes an empty IP and an empty port for that channel only.
			AT_RxType ret3=AT_Cmd_TX_RX(1,"ETH_CH1IP","", 2000);
			sIP[0]=get_str_pms(ret3.rx);
			if(sIP[0].Count!=2){sIP[0].Clear();sIP[0].Add("");sIP[0].Add("");}
			AT_RxType ret4=AT_Cmd_TX_RX(1,"ETH_CH2IP","", 2000);
			sIP[1]=get_str_pms(ret4.rx);
			if(sIP[1].Count!=2){sIP[1].Clear();sIP[1].Add("");sIP[1].Add("");}
			AT_RxType ret5=AT_Cmd_TX_RX(1,"ETH_CH3IP","", 2000);
			sIP[2]=get_str_pms(ret5.rx);
			if(sIP[2].Count!=2){sIP[2].Clear();sIP[2].Add("");sIP[2].Add("");}
			AT_RxType ret6=AT_Cmd_TX_RX(1,"ETH_CH4IP","", 2000);
			sIP[3]=get_str_pms(ret6.rx);
			if(sIP[3].Count!=2){sIP[3].Clear();sIP[3].Add("");sIP[3].Add("");}
			destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);
			label_Add(15,10,pos,true,0,0,"(3/10)填写您要连接的服务器信息",this.tabControl2.TabPages[0]);
			
			pos+=40;
			label_Add(10,10,pos,false,320,50,
			        "    请选择打开你需要使用的通道，采用何种方式连接到服务器以及IP信息。如果不使用莫个通道请关闭，并将IP信息清空！",
			        this.tabControl2.TabPages[0]);
			
			pos+=70;
			//打开哪些通道
			ComboBox[] cswh = new ComboBox[4];
			label_Add(10,10,pos,true,0,0,"选择打开的通道",this.tabControl2.TabPages[0]);
			pos+=20;
			// Channels are laid out in one row, 76 pixels apart. The letter label is at x 10+76·i
			// and its 50-pixel combo box at x 27+76·i, so channel D starts at 238.
			for(int i=0;i<4;i++)
			{
				char ch=(char)('A'+i);
				cswh[i] = new ComboBox();
				label_Add(10,10+76*i,pos+5,true,0,0,ch.ToString(),this.tabControl2.TabPages[0]);
				cswh[i].Location = new System.Drawing.Point(27+76*i,pos);
				// The reply text is shown as is and the combo stays editable, so values other than
				// ON and OFF can appear and will be written back unchanged.
				cswh[i].Text = pon[i];

				cswh[i].Width = 50;
				cswh[i].Items.Add("OFF");
				cswh[i].Items.Add("ON");
				sock.conoff[i]=cswh[i];
				this.tabControl2.TabPages[0].Controls.Add(cswh[i]);
			}
			pos+=30;
			//连接方式
			ComboBox[] cswu = new ComboBox[4];
			label_Add(10,10,pos,true,0,0,"选择通道连接方式(TCP连接还是UDP连接)",this.tabControl2.TabPages[0]);
			pos+=20;
			for(int i=0;i<4;i++)
			{
				char ch=(char)('A'+i);
				label_Add(10,10+76*i,pos+5,true,0,0,ch.ToString(),this.tabControl2.TabPages[0]);
				cswu[i] = new ComboBox();
				cswu[i].Location = new System.Drawing.Point(27+76*i,pos);
				cswu[i].Text = pswt[i];
				cswu[i].Width = 50;
				cswu[i].Items.Add("TCP");
				cswu[i].Items.Add("UDP");
				sock.cswtu[i]=cswu[i];
				this.tabControl2.TabPages[0].Controls.Add(cswu[i]);
			}
			pos+=30;
			//IP和端口
			TextBox[] ip = new TextBox[4];
			TextBox[] com = new TextBox[4];
			// Each channel takes a caption row and an input row, and pos grows by 20 and then 30
			// per channel, which is 200 pixels for the four channels.
			for(int i=0;i<4;i++)
			{
				ip[i] = new TextBox();
				com[i] = new TextBox();
				label_Add(10,10,pos,true,0,0,"请输入"+((char)('A'+i)).ToString()+"通道IP地址和端口号",this.tabControl2.TabPages[0]);
				pos+=20;
				label_Add(10,10,pos+5,true,0,0,"IP",this.tabControl2.TabPages[0]);
				ip[i].Location = new System.Drawing.Point(37,pos);
				ip[i].Width = 200;
				ip[i].Text = sIP[i][0];
				sock.cip[i]=ip[i];
				label_Add(10,243,pos+5,true,0,0,"PORT",this.tabControl2.TabPages[0]);
				com[i].Location = new System.Drawing.Point(277,pos);
				com[i].Width = 55;
				com[i].Text = sIP[i][1];
				sock.ccom[i]=com[i];
				this.tabControl2.TabPages[0].Controls.Add(ip[i]);
				this.tabControl2.TabPages[0].Controls.Add(com[i]);
				pos+=30;
			}
			//连接方式参数页面按钮：
			Button nextstep1=new Button();
			nextstep1.Width=100;
			nextstep1.Height=30;
			nextstep1.Location=new System.Drawing.Point(50,pos);
			nextstep1.Text="上一步";
			// The form is disabled for the whole exchange so clicks cannot start a second AT
			// sequence. Every exit path, including the AT_Busy early return, re-enables it.
			nextstep1.Click+=delegate(object s,EventArgs a){
				this.Enabled=false;
				if(AT_Busy){this.Enabled=true;return;}
				netcfgpage--;NET_APN_cfg_step(0,new EventArgs());
				this.Enabled=true;
			};
			this.tabControl2.TabPages[0].Controls.Add(nextstep1);
			Button nextstep2=new Button();
			nextstep2.Width=100;
			nextstep2.Height=30;
			nextstep2.Location=new System.Drawing.Point(200,pos);
			nextstep2.Text="下一步";
			nextstep2.Click+=delegate(object s,EventArgs a){
				this.Enabled=false;
				if(AT_Busy){this.Enabled=true;return;}
				progressBar_init(6);
				textchange.AppendText(textBox1,"\r\n设置通道参数...\r\n");

				// Queries pass 1 as the first argument and writes pass 2.
				// The writes run in a fixed order and stop at the first one that fails. Any
				// earlier writes stay applied on the device, and the wizard stays on this page.
				if(!AT_Cmd_TX_RX(2,"ETH_CHEN",sock.conoff[0].Text+","+sock.conoff[1].Text+","+sock.conoff[2].Text+","+sock.conoff[3].Text, 2000).isok)//通道开关设置
				{textchange.AppendText(textBox1,"通道开关设置失败！\r\n");messagebox_show("通道开关设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}
				// The four fields are joined with commas in channel order. For example, channel A
				// on and the rest off sends "ON,OFF,OFF,OFF" for ETH_CHEN, and the same pattern
				// applies to the TCP/UDP types here.
				if(!AT_Cmd_TX_RX(2,"ETH_CHTP",sock.cswtu[0].Text+","+sock.cswtu[1].Text+","+sock.cswtu[2].Text+","+sock.cswtu[3].Text, 2000).isok)//通道连接方式TCP还是UDP设置
				{textchange.AppendText(textBox1,"连接方式设置失败！\r\n");messagebox_show("连接方式设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}
				
				// Sends "address,port" for one channel. An unused channel with both boxes cleared
				// sends just ",".
				if(!AT_Cmd_TX_RX(2,"ETH_CH1IP",sock.cip[0].Text+","+sock.ccom[0].Text, 2000).isok)//通道端口和IP地址设置
				{textchange.AppendText(textBox1,"通道A端口或IP地址设置失败！\r\n");messagebox_show("通道A端口或IP地址设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}
				if(!AT_Cmd_TX_RX(2,"ETH_CH2IP",sock.cip[1].Text+","+sock.ccom[1].Text, 2000).isok)//通道端口和IP地址设置
				{textchange.AppendText(textBox1,"通道B端口或IP地址设置失败！\r\n");messagebox_show("通道B端口或IP地址设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}
				if(!AT_Cmd_TX_RX(2,"ETH_CH3IP",sock.cip[2].Text+","+sock.ccom[2].Text, 2000).isok)//通道端口和IP地址设置
				{textchange.AppendText(textBox1,"通道C端口或IP地址设置失败！\r\n");messagebox_show("通道C端口或IP地址设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}
				if(!AT_Cmd_TX_RX(2,"ETH_CH4IP",sock.cip[3].Text+","+sock.ccom[3].Text, 2000).isok)//通道端口和IP地址设置
				{textchange.AppendText(textBox1,"通道D端口或IP地址设置失败！\r\n");messagebox_show("通道D端口或IP地址设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;}

				// The wizard advances only after all six writes have succeeded. The same sock
				// object is then passed to the mode page.
				netcfgpage++;mode_cfg_step(sock);
				this.Enabled=true;
			};
			this.tabControl2.TabPages[0].Controls.Add(nextstep2);
			
			pos+=35;
			label_Add(10,10,pos,true,0,0,"",this.tabControl2.TabPages[0]);
			//end
		}
		
		//参数项目4：传输模式参数设置
		private void mode_cfg_step(sockType sock)
		{
			// No query is made here. The page lists three transfer modes and leaves the choice and
			// the following writes to ModeStep.
			destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);
			label_Add(15,10,10,true,0,0,"(4/10)选择使用的数据传输模式",
			        this.tabControl2.TabPages[0]);
			string ls ="    纯透传就是在与服务器建立连接的前提下，用户发送什么数据，服务器就收到什么数据，数据不做改变。如果是纯透传，将没有功能限制。\r\n";
			ls+="    协议传输表示使用一种协议格式来与DTU通讯，这种方式的好处在于通讯的同时可以方便的修改DTU的运行参数，从而使";
			ls+="得DTU的使用更加灵活。如果是协议传输，将关闭modbus协议转换功能。\r\n    modbus协议转换表示将modbus RTU和modbus TCP两种协议的数据互相转换，然后将转换后的数据发送给modbus ";
			ls+="RTU设备或者网络modbus设备。如果使用modbus协议转换，将关闭协议传输，关闭重传功能，关闭分割标识符功能！\r\n\r\n    点击完成或会自动设置该模式下必须设定的";
			ls+="特定参数。如果想要自定义高级功能，请点击高级设置。";
            label_Add(10,10,50,false,335,220,ls,this.tabControl2.TabPages[0]);
			label_Add(10,50,305,true,0,0,"传输模式",this.tabControl2.TabPages[0]);
			
			ComboBox mode=new ComboBox();
			// DropDownList stops free text, so the selection is always one of the three listed
			// modes, at indexes 0 to 2.
			mode.DropDownStyle=ComboBoxStyle.DropDownList;
			mode.Items.Add("纯透传");
			mode.Items.Add("协议传输");
			mode.Items.Add("modbus协议转换");
			mode.Location=new System.Drawing.Point(150,300);
			// The first mode is preselected on every visit, whatever the device is currently set
			// to.
			mode.SelectedIndex=0;
			this.tabControl2.TabPages[0].Controls.Add(mode);
			
			//传输模式参数页面按钮：
			Button nextstep1=new Button();
			nextstep1.Width=80;
			nextstep1.Height=30;
			nextstep1.Location=new System.Drawing.Point(40,350);
			nextstep1.Text="上一步";
			nextstep1.Click+=delegate(object s,EventArgs a){
				this.Enabled=false;
				if(AT_Busy){this.Enabled=true;return;}
				// Going back rebuilds the channel page, which repeats all six device queries and
				// replaces the sock controls.
				netcfgpage--;sockpm_cfg_step(0,new EventArgs());
				this.Enabled=true;
			};
			this.tabControl2.TabPages[0].Controls.Add(nextstep1);
			
			Button nextstep2=new Button();
			nextstep2.Width=80;
			nextstep2.Height=30;
			nextstep2.Location=new System.Drawing.Point(132,350);
			nextstep2.Text="高级设置";
			// One ModeStep instance serves both the advanced-settings and finish buttons, so both
			// read the same mode combo box and sock.
			ModeStep step=new ModeStep{mode=mode,form=this,sock=sock};
			nextstep2.Click+=step.Next_Click;
			this.tabControl2.TabPages[0].Controls.Add(nextstep2);
			
			Button nextstep3=new Button();
			nextstep3.Width=80;
			nextstep3.Height=30;
			nextstep3.Location=new System.Drawing.Point(224,350);
			nextstep3.Text="完成";
			nextstep3.Click+=step.Finish_Click;
			this.tabControl2.TabPages[0].Controls.Add(nextstep3);
		}
		
		//连接和传输参数
		private void connpm_cfg_step(int mode,sockType sock)
		{
			// Mode 2 changes this page: it disables the retransmit count and drops that count from
			// the written parameters.
			int pos=10;
			progressBar_init(1);
			textchange.AppendText(textBox1,"\r\n查询网络连接和传输控制参数...\r\n");
			//读取相关参数
			AT_RxType ret=AT_Cmd_TX_RX(1,"ETH_TRANP","", 2000);
			List<string> ls =get_str_pms(ret.rx);
			// A reply without exactly four fields shows 10, 30, 3, 30 as signal threshold,
			// reconnect time, retransmit count and send timeout.
			if(ls.Count!=4)
			{
				ls.Clear();ls.Add("10");ls.Add("30");ls.Add("3");ls.Add("30");
			}
			
			destory_Controls_In_TabPage(this.tabControl2.TabPages[0]);
			label_Add(15,10,pos,true,0,0,"(5/10)配置网络连接和传输控制参数",
			        this.tabControl2.TabPages[0]);
			
			pos+=40;
			string text="    上线信号强度是指一个DTU自动连接网络的最低信号强度。";
			text+="\r\n    重连接时间表示多次尝试连接服务器时，每两次之间的时间间隔。当发现掉线的第一次连接";
			text+="不会有延时，会立即连接。";
			text+="\r\n    重传次数表示数据传输失败后重新发送的次数。";
			text+="\r\n    发送超时时间表示发送一包数据时，超过设定阈值时间后判定发送失败的时间，超时后DTU会重新连接该通道！";
            label_Add(10,10,pos,false,335,140,text,this.tabControl2.TabPages[0]);
			
			pos+=150;
			label_Add(10,10,pos+5,true,0,0,"上线信号强度(1-31)",this.tabControl2.TabPages[0]);
			TextBox ccsq=new TextBox();
			pconn.ccsq=ccsq;
			ccsq.Location = new System.Drawing.Point(200,pos);
			ccsq.Width = 100;
			ccsq.Text = ls[0];
			this.tabControl2.TabPages[0].Controls.Add(ccsq);
			
			pos+=25;
			label_Add(10,10,pos+5,true,0,0,"重连接时间(1-10000s)",this.tabControl2.TabPages[0]);
			TextBox creconntim=new TextBox();
			pconn.creconntim=creconntim;
			creconntim.Location = new System.Drawing.Point(200,pos);
			creconntim.Width = 100;
			creconntim.Text = ls[1];
			this.tabControl2.TabPages[0].Controls.Add(creconntim);
			
			pos+=25;
			// label_Add returns the label it created, so the retransmit caption is disabled
			// together with its box when mode is 2.
			label_Add(10,10,pos+5,true,0,0,"重传次数(0-10000)",this.tabControl2.TabPages[0]).Enabled=(mode==2?false:true);
			TextBox cretran=new TextBox();
			pconn.cretran=cretran;
			cretran.Location = new System.Drawing.Point(200,pos);
			cretran.Width = 100;
			// In mode 2 the disabled box shows "0" in place of the device value. That text is
			// never validated or sent.
			cretran.Text = mode==2?"0":ls[2];
			cretran.Enabled=(mode==2?false:true);
			this.tabControl2.TabPages[0].Controls.Add(cretran);
			
			pos+=25;
			label_Add(10,10,pos+5,true,0,0,"发送超时时间(1-100s)",this.tabControl2.TabPages[0]);
			TextBox couttim=new TextBox();
			pconn.couttim=couttim;
			couttim.Location = new System.Drawing.Point(200,pos);
			couttim.Width = 100;
			couttim.Text = ls[3];
			this.tabControl2.TabPages[0].Controls.Add(couttim);
			
			pos+=25;
			//连接方式参数页面按钮：
			Button nextstep1=new Button();
			nextstep1.Width=100;
			nextstep1.Height=30;
			nextstep1.Location=new System.Drawing.Point(50,350);
			nextstep1.Text="上一步";
			nextstep1.Click+=delegate(object s,EventArgs a){
				this.Enabled=false;
				if(AT_Busy){this.Enabled=true;return;}
				netcfgpage--;mode_cfg_step(sock);
				this.Enabled=true;
			};
			this.tabControl2.TabPages[0].Controls.Add(nextstep1);
			Button nextstep2=new Button();
			nextstep2.Width=100;
			nextstep2.Height=30;
			nextstep2.Location=new System.Drawing.Point(200,350);
			nextstep2.Text="下一步";
			// The checks run in the order the fields appear, and the first failure shows its range
			// and stops. Nothing is written to the device until all of them pass.
			nextstep2.Click+=delegate(object s,EventArgs a){
				this.Enabled=false;

				//验证参数
				//上线信号质量阈值
				int I;
				bool sigOK=false;
				// A value counts only if it parses as an integer inside its range. For example,
				// "0" or "32" fails the 1–31 check, and "abc" fails the parse.
				if(int.TryParse(pconn.ccsq.Text,out I))
				{if(I>=1&&I<=31)sigOK=true;}
				if(sigOK==false)
				{
					string ls1="上线信号强度设置范围1-31";
					messagebox_show(ls1);
					this.Enabled=true;return;
				}
				sigOK=false;
				if(int.TryParse(pconn.creconntim.Text,out I))
				{if(I>=1&&I<=10000)sigOK=true;}
				if(sigOK==false)
				{
					string ls1="重新连接时间设置范围1-10000";
					messagebox_show(ls1);
					this.Enabled=true;return;
				}
				// The retransmit count is checked only outside mode 2. In mode 2 it is treated as
				// valid so the check below passes.
				if(mode!=2)
				{sigOK=false;
					if(int.TryParse(pconn.cretran.Text,out I))
					{if(I>=0&&I<=10000)sigOK=true;}
				}else{sigOK=true;}
				if(sigOK==false)
				{
					string ls1="发送重试次数设置范围0-10000";
					messagebox_show(ls1);
					this.Enabled=true;return;
				}
				sigOK=false;
				if(int.TryParse(pconn.couttim.Text,out I))
				{if(I>=1&&I<=100)sigOK=true;}
				if(sigOK==false)
				{
					string ls1="发送超时时间设置范围1-100";
					messagebox_show(ls1);
					this.Enabled=true;return;
				}

				progressBar_init(6);
				textchange.AppendText(textBox1,"\r\n设置网络连接和传输控制参数...\r\n");
				
				// The parameter string is built as threshold, reconnect, retransmit, timeout and a
				// trailing 0. For example, the defaults give "10,30,3,30,0", and in mode 2 the
				// retransmit count is left out, giving "10,30,30,0".
				string ETH_TRANP_para=pconn.ccsq.Text+",";
				ETH_TRANP_para+=pconn.creconntim.Text+",";
				ETH_TRANP_para+=(mode!=2)?(pconn.cretran.Text+","):"";
				ETH_TRANP_para+=(pconn.couttim.Text+",0");//通道连接和传输参数extend不能少
				// If the write fails, an error is logged and shown, the form is re-enabled, and
				// netcfgpage is not changed, so the user stays on this page with the entries
				// intact.
				if(!AT_Cmd_TX_RX(2,"ETH_TRANP",ETH_TRANP_para, 2000).isok)//连接和传输控制参数设置
				{textchange.AppendText(textBox1,"连接和传输控制参数设置失败！\r\n");messagebox_show("连接和传输控制参数设置失败！请排除故障再进行下一步操作！");
					this.Enabled=true;return;
				}

				this.Enabled=false;
				// After a successful write the packet page is built with the same mode and sock
				// that this page received.
				netcfgpage++;pakpm_cfg_step(mode,sock);
				this.Enabled=true;
			};
			this.tabControl2.TabPages[0].Controls.Add(nextstep2);
			//end
		}
	}
}
