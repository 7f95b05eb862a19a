using System.Windows.Forms;

namespace AS81_DTU_debugger
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// The plain AT test of chkbx_AT_cb. Run runs on its own thread, sends the bare command with
    /// CRLF (behind the password prefix when checkBox3 is ticked), waits for the reply, keeps it
    /// in Atrx and then sets Atrx.end.
    /// </summary>
    private sealed class PlainAtCommand
    {
      public int cmdkind;
      public string cmd;
      public Form1 form;
      public AT_RxType Atrx;

      public void Run()
      {
        // Like AT_Cmd_TX_RX, a call made while another command is in flight sends nothing.
        if (form.AT_Busy)
        {
          Atrx.rx = "\0";
          Atrx.end = true;
          return;
        }
        form.AT_Busy = true;
        string Atstring = cmd + "\r\n";
        if (form.checkBox3.Checked)
        {
          Atstring = form.textBox54.Text + Atstring;
        }
        form.textchange.AppendText(form.textBox3, "\r\n>>>>>>>>>>>>>>>>>AT:");
        form.textchange.AppendText(form.textBox3, Atstring);
        form.AT_rx_clear();
        form.serialPort1.Write(Atstring);
        form.AT_check_delay(2000);
        Atrx.rx = form.AT_rx_reply();
        Atrx.isok = Atrx.rx.IndexOf("OK") >= 0;
        form.AT_Busy = false;
        Atrx.end = true;
      }
    }
  }
}
