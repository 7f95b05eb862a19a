using System.Windows.Forms;

namespace AS81_DTU_debugger
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// The serial page's step: cs is the form, sender is forwarded to the APN page.
    /// </summary>
    private sealed partial class ad
    {
      public Form1 cs;
      public object sender;
    }

    /// <summary>
    /// The plain AT test of chkbx_AT_cb. bx runs on its own thread, sends the bare command with
    /// CRLF (behind the password prefix when checkBox3 is ticked), waits for the reply, keeps it
    /// in Atrx and then sets Atrx.end.
    /// </summary>
    private sealed class n
    {
      public int cmdkind;
      public string cmd;
      public Form1 bw;
      public AT_RxType Atrx;

      public void bx()
      {
        // Like AT_Cmd_TX_RX, a call made while another command is in flight sends nothing.
        if (bw.AT_Busy)
        {
          Atrx.rx = "\0";
          Atrx.end = true;
          return;
        }
        bw.AT_Busy = true;
        string Atstring = cmd + "\r\n";
        if (bw.checkBox3.Checked)
        {
          Atstring = bw.textBox54.Text + Atstring;
        }
        bw.textchange.AppendText(bw.textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
        bw.textchange.AppendText(bw.textBox3, Atstring);
        bw.AT_rx_clear();
        bw.serialPort1.Write(Atstring);
        bw.AT_check_delay(2000);
        Atrx.rx = bw.AT_rx_reply();
        Atrx.isok = Atrx.rx.IndexOf("OK") >= 0;
        bw.AT_Busy = false;
        Atrx.end = true;
      }
    }
  }
}
