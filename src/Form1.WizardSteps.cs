/*
 * Implements the click handlers behind a multi-page network-configuration wizard on Form1, plus a
 * few small helper types. Each nested step class captures the form and whatever its pages need to
 * be rebuilt: the mode index, the sockType value, or the original event sender. A Next handler
 * reads the current page's controls and joins their texts into parameters for AT_Cmd_TX_RX. Only
 * when every command reports isok does it bump form.netcfgpage and call the builder for the
 * following page; Back handlers decrement the counter and call the previous builder. Every handler
 * first disables the form and bails out while form.AT_Busy is set, so page changes and device
 * exchanges never overlap.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace AS81_DTU_debugger
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Holds the form and the sender for the serial page. Sender is forwarded unchanged to the APN
    /// page.
    /// </summary>
    private sealed class UartStep
    {
      /// <summary>
      /// Form whose controls, counters and command helpers every handler in this class works
      /// through.
      /// </summary>
      public Form1 form;
      /// <summary>
      /// Original sender of the event that built this page, stored so it can be handed on to
      /// NET_APN_cfg_step when the page advances.
      /// </summary>
      public object sender;

      /// <summary>
      /// Sends the serial settings as one command and moves to the APN page only if the device
      /// accepts them; on failure it logs, shows a message box and stays on this page.
      /// </summary>
      public void Next_Click(object source, EventArgs e)
      {
        // The whole form is disabled while the handler runs, and each branch below re-enables it,
        // so no other button can start a second exchange mid-command.
        form.Enabled = false;
        // When another AT exchange is already in progress the click is dropped: the form is
        // re-enabled and nothing is sent or changed.
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.progressBar_init(1);
          form.textchange.AppendText(form.textBox1, "\r\n设置串口参数...\r\n");
          // The four cbaud combo boxes are joined in index order with commas, for example
          // "A,B,C,D" for texts A to D, and passed as the single parameter string.
          if (!form.AT_Cmd_TX_RX(2, "UART", form.put.cbaud[0].Text + "," + form.put.cbaud[1].Text + "," + form.put.cbaud[2].Text + "," + form.put.cbaud[3].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "串口参数设置失败！\r\n");
            form.messagebox_show("串口参数设置失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
          }
          else
          {
            // The page counter is advanced only after a successful reply, and before the next page
            // is built, so the builder sees the new page number.
            form.netcfgpage++;
            // A fresh EventArgs is created; only the stored sender carries over from the event
            // that opened this page.
            form.NET_APN_cfg_step(sender, new EventArgs());
            form.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Same pattern as UartStep, for the APN page: one command built from three text fields, then
    /// on to the socket page.
    /// </summary>
    private sealed class ApnStep
    {
      public Form1 form;
      public object sender;

      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.progressBar_init(1);
          form.textchange.AppendText(form.textBox1, "\r\n设置APN参数...\r\n");
          // APN name, user and password texts are sent as a comma-joined triple, so an empty field
          // still yields its comma, e.g. "name,,".
          if (!form.AT_Cmd_TX_RX(2, "NET_APN", form.pNET_APN.cNET_APN.Text + "," + form.pNET_APN.cuser.Text + "," + form.pNET_APN.cpwd.Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "APN参数设置失败！\r\n");
            form.messagebox_show("APN参数设置失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
          }
          else
          {
            form.netcfgpage++;
            // Success leads to sockpm_cfg_step rather than to a page chosen by mode; the mode
            // choice happens on a later page.
            form.sockpm_cfg_step(sender, new EventArgs());
            form.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Handlers for the mode-selection page: Next continues the long path through the connection
    /// pages, Finish writes a short fixed configuration for the selected mode and saves it.
    /// </summary>
    private sealed class ModeStep
    {
      /// <summary>
      /// Combo box whose SelectedIndex picks the branch in Finish_Click and becomes the mode
      /// carried through all later pages.
      /// </summary>
      public ComboBox mode;
      public Form1 form;
      /// <summary>
      /// Passed through unchanged to every later page builder and step object.
      /// </summary>
      public sockType sock;

      /// <summary>
      /// Advances without sending anything to the device; all writes for the long path happen on
      /// the later pages.
      /// </summary>
      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage++;
          // SelectedIndex is passed as read, so -1 flows on as the mode when nothing is selected.
          // net_mode keeps it for net_cfg, which redraws pages 5-10 with it.
          form.net_mode = mode.SelectedIndex;
          form.connpm_cfg_step(mode.SelectedIndex, sock);
          form.Enabled = true;
        }
      }

      /// <summary>
      /// Applies the selected mode in one pass: mode-specific switches first, then the work mode,
      /// then a save. Any failed command aborts with a message box, leaving netcfgpage unchanged.
      /// </summary>
      public void Finish_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
          return;
        }
        // Index 0 turns both protocol transfer and modbus conversion off, 1 turns protocol
        // transfer on and modbus off, 2 turns modbus on and also clears the data separator and all
        // registration packets. Any other index, including -1, matches no case and goes straight
        // to the work-mode command.
        switch (mode.SelectedIndex)
        {
          case 0:
            // In cases 0 and 1 the handler issues four commands in total: two here and the shared
            // work-mode and save commands after the switch.
            form.progressBar_init(4);
            form.textchange.AppendText(form.textBox1, "\r\n关闭协议传输...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_PACTEN", "OFF", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭协议传输开关失败！\r\n");
              form.messagebox_show("\r\n关闭协议传输开关失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭协议传输成功！\r\n");
            form.textchange.AppendText(form.textBox1, "\r\n关闭modbus协议转换...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_MBT", "OFF", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭modbus协议转换失败！\r\n");
              form.messagebox_show("\r\n关闭modbus协议转换失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭modbus协议转换成功！\r\n");
            break;
          case 1:
            form.progressBar_init(4);
            form.textchange.AppendText(form.textBox1, "\r\n打开协议传输...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_PACTEN", "ON", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "打开协议传输开关失败！\r\n");
              form.messagebox_show("\r\n打开协议传输开关失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "打开协议传输成功！\r\n");
            form.textchange.AppendText(form.textBox1, "\r\n关闭modbus协议转换...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_MBT", "OFF", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭modbus协议转换失败！\r\n");
              form.messagebox_show("\r\n关闭modbus协议转换失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭modbus协议转换成功！\r\n");
            break;
          case 2:
            form.progressBar_init(9);
            form.textchange.AppendText(form.textBox1, "\r\n关闭协议传输...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_PACTEN", "OFF", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭协议传输开关失败！\r\n");
              form.messagebox_show("\r\n关闭协议传输开关失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭协议传输成功！\r\n");
            form.textchange.AppendText(form.textBox1, "\r\n打开modbus协议转换...\r\n");
            if (!form.AT_Cmd_TX_RX(2, "ETH_MBT", "ON", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "打开modbus协议转换失败！\r\n");
              form.messagebox_show("\r\n打开modbus协议转换失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "打开modbus协议转换成功！\r\n");
            // Reads the current packet parameters before changing only one of them. The query's rx
            // text is used whether or not the exchange succeeded, and its OK check comes next.
            string packetReply = form.AT_Cmd_TX_RX(1, "ETH_PKTP", "", 2000).rx;
            // A reply without "OK" is replaced by a built-in default reply string, so the parsing
            // always has input to work on. The fields then index into whatever list get_str_pms
            // returns.
            List<string> packetParams = form.get_str_pms(packetReply.IndexOf("OK") >= 0 ? packetReply : "1000,200,100,OFF,10\r\n\r\nOK\r\n");
            form.textchange.AppendText(form.textBox1, "\r\n关闭数据分隔符...\r\n");
            // Fields 0, 1, 2 and 4 of the read-back are written again as they were, while field 3
            // is forced to OFF; e.g. a read-back of a,b,c,ON,e is written as a,b,c,OFF,e.
            if (!form.AT_Cmd_TX_RX(2, "ETH_PKTP", packetParams[0] + "," + packetParams[1] + "," + packetParams[2] + ",OFF," + packetParams[4], 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭数据分隔符失败！\r\n");
              form.messagebox_show("\r\n关闭数据分隔符失败！请排除故障再继续！\r\n");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭数据分隔符成功！\r\n");
            form.textchange.AppendText(form.textBox1, "\r\n关闭注册包...\r\n");
            // Registration packets go off on all four channels.
            if (!form.AT_Cmd_TX_RX(2, "ETH_RGEN", "OFF,OFF,OFF,OFF", 2000).isok)
            {
              form.textchange.AppendText(form.textBox1, "关闭注册包失败！\r\n");
              form.messagebox_show("关闭注册包失败！请排除故障再进行下一步操作！");
              form.Enabled = true;
              return;
            }
            form.textchange.AppendText(form.textBox1, "关闭注册包成功！\r\n");
            break;
        }
        // All three cases, and an unmatched index, converge here: the work mode is set to NET
        // before the configuration is saved, so the save includes it.
        form.textchange.AppendText(form.textBox1, "\r\n设置工作模式...\r\n");
        if (!form.AT_Cmd_TX_RX(2, "UT_WKMODE", "NET", 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置工作模式失败！\r\n");
          form.messagebox_show("\r\n设置工作模式失败！\r\n");
          form.Enabled = true;
          return;
        }
        form.textchange.AppendText(form.textBox1, "设置工作模式成功！\r\n");
        form.textchange.AppendText(form.textBox1, "\r\n保存参数...\r\n");
        // The save command takes no parameter text; only its success lets the wizard finish.
        if (!form.AT_Cmd_TX_RX(3, "UT_CFGSV1", "", 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "保存参数失败！\r\n");
          form.messagebox_show("\r\n保存参数失败！\r\n");
          form.Enabled = true;
          return;
        }
        form.textchange.AppendText(form.textBox1, "保存参数成功！\r\n");
        form.messagebox_show("\r\n配置结束，保存参数成功！如果想要开始网络传输，请点击AT重启！\r\n");
        // The page counter returns to zero only after a successful save; every earlier failure
        // returns before this point.
        form.netcfgpage = 0;
        form.Enabled = true;
      }
    }

    /// <summary>
    /// Handlers for the connection and transfer-control page, the first page after mode selection.
    /// </summary>
    private sealed class ConnStep
    {
      public Form1 form;
      /// <summary>
      /// SelectedIndex captured from the mode page; it is forwarded to later pages and decides
      /// later behaviour such as skipping registration.
      /// </summary>
      public int mode;
      public sockType sock;

      /// <summary>
      /// Goes back to the mode page, which is rebuilt from sock only, since the mode is chosen
      /// again there.
      /// </summary>
      public void Back_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage--;
          form.mode_cfg_step(sock);
          form.Enabled = true;
        }
      }

      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.progressBar_init(1);
          form.textchange.AppendText(form.textBox1, "\r\n设置网络连接和传输控制参数...\r\n");
          // Four connection texts from pconn are joined with commas into one parameter in the
          // order ccsq, creconntim, cretran, couttim.
          if (!form.AT_Cmd_TX_RX(2, "ETH_TRANP", form.pconn.ccsq.Text + "," + form.pconn.creconntim.Text + "," + form.pconn.cretran.Text + "," + form.pconn.couttim.Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置网络连接和传输控制参数失败！\r\n");
            form.messagebox_show("设置网络连接和传输控制参数失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
          }
          else
          {
            form.netcfgpage++;
            form.pakpm_cfg_step(mode, sock);
            form.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Handlers for the packet-control page, between the connection page and the heartbeat page.
    /// </summary>
    private sealed class PacketStep
    {
      public Form1 form;
      public int mode;
      public sockType sock;

      /// <summary>
      /// Steps back one page and rebuilds the connection page with the same mode and sock.
      /// </summary>
      public void Back_Click(object source, EventArgs e)
      {
        form.netcfgpage--;
        form.connpm_cfg_step(mode, sock);
      }

      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.progressBar_init(1);
          form.textchange.AppendText(form.textBox1, "\r\n设置数据包控制参数...\r\n");
          // Sends five comma-separated fields: the three cpk texts, then cifsep and csep. This is
          // the same command that ModeStep's Finish path rewrites with the fourth field forced to
          // OFF.
          if (!form.AT_Cmd_TX_RX(2, "ETH_PKTP", form.ppak.cpk[0].Text + "," + form.ppak.cpk[1].Text + "," + form.ppak.cpk[2].Text + "," + form.ppak.cifsep.Text + "," + form.ppak.csep.Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置数据包控制参数失败！\r\n");
            form.messagebox_show("设置数据包控制参数失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
          }
          else
          {
            form.netcfgpage++;
            form.heartpm_cfg_step(mode, sock);
            form.Enabled = true;
          }
        }
      }
    }

    /// <summary>
    /// Handlers for the heartbeat page, which configures four channels; the four data commands
    /// carry channel numbers 1 to 4, matching data indexes 0 to 3.
    /// </summary>
    private sealed class HeartStep
    {
      public Form1 form;
      public int mode;
      public sockType sock;

      public void Back_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage--;
          form.pakpm_cfg_step(mode, sock);
          form.Enabled = true;
        }
      }

      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
          return;
        }
        // This page issues six commands, one enable, one timing and four data writes, each of
        // which must succeed before the next is sent.
        form.progressBar_init(6);
        form.textchange.AppendText(form.textBox1, "\r\n设置心跳包参数...\r\n");
        // The four enable texts are sent together, and a rejection here stops the handler before
        // any timing or data is written.
        if (!form.AT_Cmd_TX_RX(2, "ETH_HTEN", form.phrt.en[0].Text + "," + form.phrt.en[1].Text + "," + form.phrt.en[2].Text + "," + form.phrt.en[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置心跳包开关失败！\r\n");
          form.messagebox_show("设置心跳包开关失败！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        // A failed timing write leaves the enable setting already applied, since the writes are
        // separate commands.
        if (!form.AT_Cmd_TX_RX(2, "ETH_HTTM", form.phrt.tim[0].Text + "," + form.phrt.tim[1].Text + "," + form.phrt.tim[2].Text + "," + form.phrt.tim[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置心跳包时间失败！\r\n");
          form.messagebox_show("设置心跳包时间失败！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        // The text NONE is sent as an empty value. The control itself is overwritten, so after
        // this click the box shows empty text instead of NONE.
        if (form.phrt.data[0].Text == "NONE")
          form.phrt.data[0].Text = "";
        // Each channel's data goes in its own command; a rejection stops before later channels,
        // keeping earlier channels' values on the device.
        if (!form.AT_Cmd_TX_RX(2, "ETH_CH1HTDT", form.phrt.data[0].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置A通道心跳包数据失败！请注意格式，数据之间不能有空格！\r\n");
          form.messagebox_show("设置A通道心跳包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        if (form.phrt.data[1].Text == "NONE")
          form.phrt.data[1].Text = "";
        if (!form.AT_Cmd_TX_RX(2, "ETH_CH2HTDT", form.phrt.data[1].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置B通道心跳包数据失败！请注意格式，数据之间不能有空格！\r\n");
          form.messagebox_show("设置B通道心跳包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        if (form.phrt.data[2].Text == "NONE")
          form.phrt.data[2].Text = "";
        if (!form.AT_Cmd_TX_RX(2, "ETH_CH3HTDT", form.phrt.data[2].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置C通道心跳包数据失败！请注意格式，数据之间不能有空格！\r\n");
          form.messagebox_show("设置C通道心跳包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        if (form.phrt.data[3].Text == "NONE")
          form.phrt.data[3].Text = "";
        if (!form.AT_Cmd_TX_RX(2, "ETH_CH4HTDT", form.phrt.data[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置D通道心跳包数据失败！请注意格式，数据之间不能有空格！\r\n");
          form.messagebox_show("设置D通道心跳包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
          form.Enabled = true;
          return;
        }
        // Advances only after all six writes succeed.
        form.netcfgpage++;
        form.regpm_cfg_step(mode, sock);
        form.Enabled = true;
      }
    }

    /// <summary>
    /// Handlers for the registration-packet page, which writes four channels' settings unless the
    /// mode skips them.
    /// </summary>
    private sealed class RegStep
    {
      public Form1 form;
      public int mode;
      public sockType sock;

      public void Back_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage--;
          form.heartpm_cfg_step(mode, sock);
          form.Enabled = true;
        }
      }

      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
          return;
        }
        // Mode 2 skips every registration write and just advances; ModeStep's Finish path for the
        // same mode turns all four registration packets off instead.
        if (mode != 2)
        {
          form.progressBar_init(6);
          form.textchange.AppendText(form.textBox1, "\r\n设置注册包参数...\r\n");
          // The four registration enable texts are sent as one comma-joined parameter before any
          // per-channel data.
          if (!form.AT_Cmd_TX_RX(2, "ETH_RGEN", form.preg.en[0].Text + "," + form.preg.en[1].Text + "," + form.preg.en[2].Text + "," + form.preg.en[3].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置注册包开关失败！\r\n");
            form.messagebox_show("设置注册包开关失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
          // The four preg.mode texts are sent together as the parameter of this second command.
          if (!form.AT_Cmd_TX_RX(2, "ETH_RGTP", form.preg.mode[0].Text + "," + form.preg.mode[1].Text + "," + form.preg.mode[2].Text + "," + form.preg.mode[3].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置注册包时间失败！\r\n");
            form.messagebox_show("设置注册包开关失败！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
          // As on the heartbeat page, NONE becomes an empty value and the control's own text is
          // cleared too.
          if (form.preg.data[0].Text == "NONE")
            form.preg.data[0].Text = "";
          if (!form.AT_Cmd_TX_RX(2, "ETH_CH1RGDT", form.preg.data[0].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置A通道注册包数据失败！请注意格式，数据之间不能有空格！\r\n");
            form.messagebox_show("设置A通道注册包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
          if (form.preg.data[1].Text == "NONE")
            form.preg.data[1].Text = "";
          if (!form.AT_Cmd_TX_RX(2, "ETH_CH2RGDT", form.preg.data[1].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置B通道注册包数据失败！请注意格式，数据之间不能有空格！\r\n");
            form.messagebox_show("设置B通道注册包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
          if (form.preg.data[2].Text == "NONE")
            form.preg.data[2].Text = "";
          if (!form.AT_Cmd_TX_RX(2, "ETH_CH3RGDT", form.preg.data[2].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置C通道注册包数据失败！请注意格式，数据之间不能有空格！\r\n");
            form.messagebox_show("设置C通道注册包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
          if (form.preg.data[3].Text == "NONE")
            form.preg.data[3].Text = "";
          if (!form.AT_Cmd_TX_RX(2, "ETH_CH4RGDT", form.preg.data[3].Text, 2000).isok)
          {
            form.textchange.AppendText(form.textBox1, "设置D通道注册包数据失败！请注意格式，数据之间不能有空格！\r\n");
            form.messagebox_show("设置D通道注册包数据失败！请注意格式，数据之间不能有空格！请排除故障再进行下一步操作！");
            form.Enabled = true;
            return;
          }
        }
        // Reached either after all six writes succeed or directly when mode is 2.
        form.netcfgpage++;
        form.shortconnpm_cfg_step(mode, sock);
        form.Enabled = true;
      }
    }

    /// <summary>
    /// Handlers for the short-connection page, plus four admin-list buttons that act on a combo
    /// box.
    /// </summary>
    private sealed class ShortConnStep
    {
      /// <summary>
      /// Combo box the admin buttons read from or fill; its Text is the value passed to delete and
      /// add.
      /// </summary>
      public ComboBox admlistbox;
      public Form1 form;
      public int mode;
      public sockType sock;

      /// <summary>
      /// Each admin handler forwards straight to a form method without the AT_Busy check or form
      /// disabling that the page buttons use.
      /// </summary>
      public void GetAdmins_Click(object source, EventArgs e) => form.getAdminList(admlistbox);

      public void DelAdmin_Click(object source, EventArgs e) => form.del_admin_cb(admlistbox.Text);

      public void AddAdmin_Click(object source, EventArgs e) => form.add_admin_cb(admlistbox.Text);

      public void SaveDefNum_Click(object source, EventArgs e) => form.save_asdefnum_cb(admlistbox);

      /// <summary>
      /// Returns to the registration page with the same mode and sock.
      /// </summary>
      public void Back_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage--;
          form.regpm_cfg_step(mode, sock);
          form.Enabled = true;
        }
      }

      /// <summary>
      /// Sends seven commands in a fixed order; the else-if chain stops at the first rejection, so
      /// later settings are not sent.
      /// </summary>
      public void Next_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
          return;
        }
        // Seven matches the command count in this chain: enable, wake mode, four keys and timing.
        form.progressBar_init(7);
        form.textchange.AppendText(form.textBox1, "\r\n设置短连接参数...\r\n");
        // The four enable texts go in first, so a failure here leaves nothing else on this page
        // written.
        if (!form.AT_Cmd_TX_RX(2, "ETH_STCEN", form.pshortconn.en[0].Text + "," + form.pshortconn.en[1].Text + "," + form.pshortconn.en[2].Text + "," + form.pshortconn.en[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置短连接开关失败！\r\n");
          form.messagebox_show("设置短连接开关失败！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "ETH_WAKEMD", form.pshortconn.wmode[0].Text + "," + form.pshortconn.wmode[1].Text + "," + form.pshortconn.wmode[2].Text + "," + form.pshortconn.wmode[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置短连接唤醒方式失败！\r\n");
          form.messagebox_show("设置短连接唤醒方式失败！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "KEY_WAKE1", form.pshortconn.key[0].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置A通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！\r\n");
          form.messagebox_show("设置A通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "KEY_WAKE2", form.pshortconn.key[1].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置B通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！\r\n");
          form.messagebox_show("设置B通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "KEY_WAKE3", form.pshortconn.key[2].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置C通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！\r\n");
          form.messagebox_show("设置C通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "KEY_WAKE4", form.pshortconn.key[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置D通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！\r\n");
          form.messagebox_show("设置D通道短信唤醒密钥失败！请注意格式，数据之间不能有空格，数据为6位ASCII打印字符串！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else if (!form.AT_Cmd_TX_RX(2, "ETH_STCTM", form.pshortconn.tim[0].Text + "," + form.pshortconn.tim[1].Text + "," + form.pshortconn.tim[2].Text + "," + form.pshortconn.tim[3].Text, 2000).isok)
        {
          form.textchange.AppendText(form.textBox1, "设置短连接下线时间失败！\r\n");
          form.messagebox_show("设置短连接下线时间失败！请排除故障再进行下一步操作！");
          form.Enabled = true;
        }
        else
        {
          // Only a fully accepted chain advances to the debug page.
          form.netcfgpage++;
          form.debugpm_cfg_step(mode, sock);
          form.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Handlers for the debug page; only the Back button is wired through this class.
    /// </summary>
    private sealed class DebugStep
    {
      public Form1 form;
      public int mode;
      public sockType sock;

      /// <summary>
      /// Returns to the short-connection page, guarded by the same busy check as the other pages.
      /// </summary>
      public void Back_Click(object source, EventArgs e)
      {
        form.Enabled = false;
        if (form.AT_Busy)
        {
          form.Enabled = true;
        }
        else
        {
          form.netcfgpage--;
          form.shortconnpm_cfg_step(mode, sock);
          form.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Moves a progress bar to a fixed value when a progress event fires.
    /// </summary>
    private sealed class ProgressStep
    {
      public ProgressBar bar;
      /// <summary>
      /// Value assigned on every event, independent of the event's own percentage, so the bar stops
      /// at this value however often the event fires.
      /// </summary>
      public int step;

      /// <summary>
      /// Runs on whatever thread raises the event; bar.Value must be set where the ProgressBar
      /// accepts updates.
      /// </summary>
      public void ProgressChanged(object source, ProgressChangedEventArgs e)
      {
        bar.Value = step;
      }
    }

    /// <summary>
    /// Same four admin-list actions as ShortConnStep exposes, bound to a different combo box and
    /// without the page's mode state.
    /// </summary>
    private sealed class AdminStep
    {
      public ComboBox box;
      public Form1 form;

      public void GetAdmins_Click(object source, EventArgs e) => form.getAdminList(box);

      public void DelAdmin_Click(object source, EventArgs e) => form.del_admin_cb(box.Text);

      public void AddAdmin_Click(object source, EventArgs e) => form.add_admin_cb(box.Text);

      public void SaveDefNum_Click(object source, EventArgs e) => form.save_asdefnum_cb(box);
    }

    /// <summary>
    /// Result of one AT exchange as returned by AT_Cmd_TX_RX; the step handlers read only isok, and
    /// the packet read-back uses rx.
    /// </summary>
    private struct AT_RxType
    {
      /// <summary>
      /// Reply text; ModeStep's Finish path searches it for "OK" itself instead of relying on isok.
      /// </summary>
      public string rx;
      public byte[] rbyte;
      /// <summary>
      /// Success flag that every step handler checks before going on.
      /// </summary>
      public bool isok;
      /// <summary>
      /// Set by the exchange code; nothing in these handlers reads it.
      /// </summary>
      public bool end;
    }
  }
}
