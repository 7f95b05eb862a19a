using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AS81_DTU_debugger;
using DtuHost;
using DtuStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DtuDebugger.Tests
{
    /// <summary>
    /// One Form1 as Program.Main makes it, on the tests' UI thread, with a pseudo-terminal pair
    /// in place of the cable and the DTU stand-in on the other end.
    /// </summary>
    public sealed class Rig : IDisposable
    {
        static int count;
        static Control ui;

        public readonly Dtu Dtu = new Dtu(TextWriter.Null);
        public readonly Form1 Form;
        public readonly string AppPort;
        readonly string stem;
        readonly Process socat;
        readonly FileStream device;

        public Rig(bool open = true)
        {
            stem = "/tmp/dtutest-" + Process.GetCurrentProcess().Id + "-" + Interlocked.Increment(ref count);
            AppPort = stem + "-app";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + AppPort + " pty,raw,echo=0,link=" + stem + "-dtu") { UseShellExecute = false });
            Until(() => File.Exists(AppPort) && File.Exists(stem + "-dtu"), "socat");
            device = new FileStream(stem + "-dtu", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(() => Dtu.Run(device)) { IsBackground = true }.Start();
            Form = Ui(() => { var f = new Form1(); f.Show(); return f; });
            DataReceivedPump.Watch(Port, Form);
            if (open)
            {
                Ui(() => Get<ComboBox>("comboBox1").Text = AppPort);
                Click("button1");
                Assert.True(Port.IsOpen);
            }
        }

        public SerialPort Port => (SerialPort)Field("serialPort1");

        public void Dispose()
        {
            Until(() => !(bool)Field("AT_Busy"), "the last AT command");
            Ui(() => { Port.Close(); Form.Dispose(); });
            socat.Kill();
            device.Dispose();
            File.Delete(AppPort);
            File.Delete(stem + "-dtu");
        }

        /// <summary>Runs f on the UI thread, which is started on first use.</summary>
        public static T Ui<T>(Func<T> f)
        {
            if (ui == null)
            {
                var ready = new ManualResetEventSlim();
                var t = new Thread(() => { ui = new Control(); ui.CreateControl(); ready.Set(); Application.Run(); }) { IsBackground = true };
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                Assert.True(ready.Wait(60000), "the UI thread did not start");
            }
            if (!ui.InvokeRequired) return f();
            // A blocked UI thread fails the test instead of hanging the run.
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            ui.BeginInvoke((MethodInvoker)(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            }));
            if (!done.Wait(60000)) throw new TimeoutException("the UI thread is blocked");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static void Ui(Action a) => Ui(() => { a(); return 0; });

        public T Get<T>(string name) where T : Control => Ui(() => (T)Form.Controls.Find(name, true).Single());

        public string Text(string name) => Ui(() => Form.Controls.Find(name, true).Single().Text);

        public object Field(string name) => typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);

        /// <summary>A member of a wizard page's parameter struct, such as ("pconn", "ccsq").</summary>
        public T Part<T>(string field, string member)
        {
            object box = Field(field);
            return (T)box.GetType().GetField(member).GetValue(box);
        }

        /// <summary>Clicks a control through its Click event and waits until the handler returns.</summary>
        public void Click(string name) => Click(Get<Control>(name));

        public void Click(Control c) => Ui(() => Raise(c));

        /// <summary>Clicks without waiting, for handlers that open a message box or run long.</summary>
        public void Post(string name) => Post(Get<Control>(name));

        public void Post(Control c) => c.BeginInvoke((MethodInvoker)(() => Raise(c)));

        static void Raise(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        public Button PageButton(int page, string text) => Ui(() => PageControls(page).OfType<Button>().First(b => b.Text == text));

        public List<Control> PageControls(int page) => Ui(() => Get<TabControl>("tabControl2").TabPages[page].Controls.Cast<Control>().ToList());

        public string PageTitle(int page) => Ui(() => PageControls(page)[0].Text);

        /// <summary>Waits for the next message box, closes it and returns its text.</summary>
        public static string Message(int ms = 10000)
        {
            Form box = null;
            Until(() =>
            {
                try { box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible); }
                catch (InvalidOperationException) { }
                return box != null;
            }, "a message box", ms);
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Invoke((MethodInvoker)(() => box.DialogResult = DialogResult.OK));
            Until(() => !box.Visible, "the message box to close");
            return text;
        }

        public static void Until(Func<bool> done, string what, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (sw.ElapsedMilliseconds > ms) throw new TimeoutException("waited for " + what);
                Thread.Sleep(20);
            }
        }

        public void UntilText(string name, string part, int ms = 10000) => Until(() => Text(name).Contains(part), name + " to show " + part, ms);

        /// <summary>All bytes the stand-in has read since the last call.</summary>
        public byte[] Wire()
        {
            lock (Dtu.Reads)
            {
                byte[] all = Dtu.Reads.SelectMany(r => r).ToArray();
                Dtu.Reads.Clear();
                return all;
            }
        }

        /// <summary>Waits until the wire has been quiet for quiet ms, then returns what it carried, in hex.</summary>
        public string WireHex(int quiet = 300) => BitConverter.ToString(WireBytes(quiet)).Replace('-', ' ');

        /// <summary>Waits until the wire has been quiet for quiet ms, then returns what it carried.</summary>
        public byte[] WireBytes(int quiet = 300)
        {
            var got = new List<byte>();
            int idle = 0;
            while (idle < quiet)
            {
                byte[] b = Wire();
                got.AddRange(b);
                idle = b.Length == 0 ? idle + 20 : 0;
                Thread.Sleep(20);
            }
            return got.ToArray();
        }
    }
}
