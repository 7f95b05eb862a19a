// Stand-in for the Windows serial driver's DataReceived event (host part, not project code).
// Mono on Linux never raises SerialPort.DataReceived, so this polls the port and, while bytes
// wait, raises the event through Mono's internal OnDataReceived on the polling thread.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DtuHost
{
    public static class DataReceivedPump
    {
        static readonly MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
            null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        static readonly object chars = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

        /// <summary>Polls port on a background thread until the form that holds it is disposed.</summary>
        public static void Watch(SerialPort port, Form form)
        {
            var poller = new Thread(() =>
            {
                while (!form.IsDisposed)
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                            raise.Invoke(port, new[] { chars });
                    }
                    catch (Exception)
                    {
                        // the port was closed while it was being read
                    }
                    Thread.Sleep(2);
                }
            });
            poller.IsBackground = true;
            poller.Start();
        }
    }
}
