// Stand-in for the Windows host (not project code): starts the program's own entry point,
// Program.Main, unchanged, and watches the main form's serial port with DataReceivedPump.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AS81_DTU_debugger;

namespace DtuHost
{
    static class Launcher
    {
        [STAThread]
        static void Main()
        {
            var finder = new Thread(() =>
            {
                Form1 form = null;
                while (form == null)
                {
                    Thread.Sleep(50);
                    try
                    {
                        foreach (Form f in Application.OpenForms)
                            form = form ?? f as Form1;
                    }
                    catch (InvalidOperationException)
                    {
                        // a form opened or closed meanwhile; look again
                    }
                }
                var port = (SerialPort)typeof(Form1).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                DataReceivedPump.Watch(port, form);
            });
            finder.IsBackground = true;
            finder.Start();
            typeof(Form1).Assembly.GetType("AS81_DTU_debugger.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
