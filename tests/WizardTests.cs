/*
 * Walks the setup wizards page by page with their own buttons, found by caption through
 * rig.PageButton, then checks what ends up in rig.Dtu.Values. Step posts a button and waits until
 * the page title starts with the next marker such as (3/10), so each field is set on the page
 * actually showing. Page controls are reached by field name through rig.Part, some as arrays
 * indexed by channel. Going back and forward or switching panels must keep what was typed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DtuDebugger.Tests
{
    public class WizardTests
    {
        /// <summary>Clicks a button of the wizard page and waits for the page whose title starts with next.</summary>
        static void Step(Rig rig, string button, string next, int page = 0)
        {
            rig.Post(rig.PageButton(page, button));
            // page picks the wizard tab being watched: 0 for TCP/UDP, 1 for HTTPD and 2 for SMS.
            Rig.Until(() => rig.PageTitle(page).StartsWith(next), next);
        }

        static void Set(Control c, string text) => Rig.Ui(() => c.Text = text);

        /// <summary>
        /// Stops on page 4, the mode page, which offers both 高级设置 and 完成.
        /// </summary>
        static void WalkToModePage(Rig rig)
        {
            Step(rig, "下一步", "(1/10)");
            Step(rig, "下一步", "(2/10)");
            Step(rig, "下一步", "(3/10)");
            Step(rig, "下一步", "(4/10)");
        }

        [Fact]
        public void TcpUdpWizardWritesEveryPageAndSaves()
        {
            using (var rig = new Rig())
            {
                Step(rig, "下一步", "(1/10)");
                var baud = rig.Part<ComboBox[]>("put", "cbaud");
                // ToList forces the Select, which is used only to write the four values to
                // baud[0..3] in order.
                new[] { "115200", "7", "2", "EVEN" }.Select((v, i) => { Set(baud[i], v); return 0; }).ToList();
                Step(rig, "下一步", "(2/10)");
                Set(rig.Part<ComboBox>("pNET_APN", "cNET_APN"), "CMWAP");
                Set(rig.Part<TextBox>("pNET_APN", "cuser"), "u1");
                Set(rig.Part<TextBox>("pNET_APN", "cpwd"), "p1");
                Step(rig, "下一步", "(3/10)");
                // These are per-channel arrays. Only channel 1 is switched on and only channel 2
                // set to UDP, and the asserts show untouched channels stay OFF and TCP.
                Set(rig.Part<ComboBox[]>("sock", "conoff")[0], "ON");
                Set(rig.Part<ComboBox[]>("sock", "cswtu")[1], "UDP");
                Set(rig.Part<TextBox[]>("sock", "cip")[0], "dtu.example.com");
                Set(rig.Part<TextBox[]>("sock", "ccom")[0], "5000");
                Step(rig, "下一步", "(4/10)");
                // On the mode page, 高级设置 continues into pages 5 to 10 instead of finishing.
                Step(rig, "高级设置", "(5/10)");
                Set(rig.Part<TextBox>("pconn", "ccsq"), "12");
                Set(rig.Part<TextBox>("pconn", "creconntim"), "40");
                Set(rig.Part<TextBox>("pconn", "cretran"), "4");
                Set(rig.Part<TextBox>("pconn", "couttim"), "50");
                Step(rig, "下一步", "(6/10)");
                // Going back and forward must keep the values already typed on page 5.
                Step(rig, "上一步", "(5/10)");
                Step(rig, "下一步", "(6/10)");
                // Switching to another panel and back must not move the wizard off page 6.
                rig.Click("label20");
                rig.Click("label39");
                Assert.StartsWith("(6/10)", rig.PageTitle(0));
                var pk = rig.Part<TextBox[]>("ppak", "cpk");
                Set(pk[0], "512"); Set(pk[1], "300"); Set(pk[2], "200");
                Set(rig.Part<ComboBox>("ppak", "cifsep"), "ON");
                Set(rig.Part<TextBox>("ppak", "csep"), "13");
                Step(rig, "下一步", "(7/10)");
                Set(rig.Part<ComboBox[]>("phrt", "en")[0], "ON");
                Set(rig.Part<TextBox[]>("phrt", "tim")[0], "60");
                Set(rig.Part<TextBox[]>("phrt", "data")[0], "HB01");
                Step(rig, "下一步", "(8/10)");
                Step(rig, "上一步", "(7/10)");
                Step(rig, "下一步", "(8/10)");
                Set(rig.Part<ComboBox[]>("preg", "en")[1], "ON");
                Set(rig.Part<ComboBox[]>("preg", "mode")[1], "DAT");
                Set(rig.Part<TextBox[]>("preg", "data")[1], "REG1");
                Step(rig, "下一步", "(9/10)");
                Set(rig.Part<ComboBox[]>("pshortconn", "en")[2], "ON");
                Set(rig.Part<ComboBox[]>("pshortconn", "wmode")[2], "SMS");
                Set(rig.Part<TextBox[]>("pshortconn", "key")[2], "abc123");
                Set(rig.Part<TextBox[]>("pshortconn", "tim")[2], "99");
                Step(rig, "下一步", "(10/10)");
                Step(rig, "上一步", "(9/10)");
                Step(rig, "下一步", "(10/10)");
                Set((Control)rig.Field("pdebug"), "OUT485");
                rig.Post(rig.PageButton(0, "完成"));
                // 完成 on the last page writes every page and saves, then confirms in a message box.
                Assert.StartsWith("\r\n向导设置已完成", Rig.Message());

                // Each key holds one command's parameters in order. Entries left alone keep the
                // form's defaults, for example heartbeat times of 30 and wake mode DSMS.
                var v = rig.Dtu.Values;
                Assert.Equal(new[] { "115200", "7", "2", "EVEN" }, v["UART"]);
                Assert.Equal(new[] { "CMWAP", "u1", "p1" }, v["NET_APN"]);
                Assert.Equal(new[] { "ON", "OFF", "OFF", "OFF" }, v["ETH_CHEN"]);
                Assert.Equal(new[] { "TCP", "UDP", "TCP", "TCP" }, v["ETH_CHTP"]);
                Assert.Equal(new[] { "dtu.example.com", "5000" }, v["ETH_CH1IP"]);
                Assert.Equal(new[] { "12", "40", "4", "50" }, v["ETH_TRANP"]);
                Assert.Equal(new[] { "512", "300", "200", "ON", "13" }, v["ETH_PKTP"]);
                Assert.Equal(new[] { "ON", "OFF", "OFF", "OFF" }, v["ETH_HTEN"]);
                Assert.Equal(new[] { "60", "30", "30", "30" }, v["ETH_HTTM"]);
                // Per-channel data goes under a key carrying the channel number, so only the
                // channels that were filled in get a data key.
                Assert.Equal(new[] { "HB01" }, v["ETH_CH1HTDT"]);
                Assert.Equal(new[] { "OFF", "ON", "OFF", "OFF" }, v["ETH_RGEN"]);
                Assert.Equal(new[] { "CONN", "DAT", "CONN", "CONN" }, v["ETH_RGTP"]);
                Assert.Equal(new[] { "REG1" }, v["ETH_CH2RGDT"]);
                Assert.Equal(new[] { "OFF", "OFF", "ON", "OFF" }, v["ETH_STCEN"]);
                Assert.Equal(new[] { "DSMS", "DSMS", "SMS", "DSMS" }, v["ETH_WAKEMD"]);
                Assert.Equal(new[] { "abc123" }, v["KEY_WAKE3"]);
                Assert.Equal(new[] { "30", "30", "99", "30" }, v["ETH_STCTM"]);
                Assert.Equal(new[] { "OUT485" }, v["DBG_OUTPORT"]);
                // The save command shows up in the log.
                Assert.Contains("AT+UT_CFGSV1\r\n", rig.Text("textBox3"));
            }
        }

        [Fact]
        public void ModePageFinishSetsEachModesSwitchesAndSaves()
        {
            using (var rig = new Rig())
            {
                // Seeds ON values that finishing from the mode page must turn OFF.
                rig.Dtu.Values["ETH_PKTP"][3] = "ON";
                rig.Dtu.Values["ETH_RGEN"] = new[] { "ON", "ON", "OFF", "ON" }.ToList();
                WalkToModePage(rig);
                // The mode page has exactly one combo box, the mode selector.
                var mode = rig.PageControls(0).OfType<ComboBox>().Single();
                string[][] expected = { new[] { "OFF", "OFF" }, new[] { "ON", "OFF" }, new[] { "OFF", "ON" } };
                foreach (int i in new[] { 1, 0, 2 })
                {
                    Rig.Ui(() => mode.SelectedIndex = i);
                    rig.Post(rig.PageButton(0, "完成"));
                    Assert.StartsWith("\r\n配置结束，保存参数成功", Rig.Message());
                    // Index 0 leaves both ETH_PACTEN and ETH_MBT OFF, index 1 switches on
                    // ETH_PACTEN, and index 2 switches on ETH_MBT. Every mode sets UT_WKMODE to
                    // NET.
                    Assert.Equal(expected[i], new[] { rig.Dtu.Values["ETH_PACTEN"][0], rig.Dtu.Values["ETH_MBT"][0] });
                    Assert.Equal("NET", rig.Dtu.Values["UT_WKMODE"][0]);
                }
                // Finishing from the mode page also sets the separator switch, the registration
                // switches and ETH_TRANP to fixed values, whatever the device held.
                Assert.Equal("OFF", rig.Dtu.Values["ETH_PKTP"][3]);
                Assert.Equal(new[] { "OFF", "OFF", "OFF", "OFF" }, rig.Dtu.Values["ETH_RGEN"]);
                Assert.Equal(new[] { "10", "30", "3", "30" }, rig.Dtu.Values["ETH_TRANP"]);
                // each progress step's handler leaves the worker once it has run
                object worker = rig.Field("worker");
                // Reads by reflection the field behind the worker's ProgressChanged event. It must
                // be null after three finishes.
                Assert.Null(worker.GetType().GetField("ProgressChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(worker));
            }
        }

        [Fact]
        public void ApnPageWaitsQuietlyForASilentDeviceAndFallsBackToCmnet()
        {
            using (var rig = new Rig())
            {
                // The device holds UNINET, which the page must not show because the reply comes
                // too late.
                rig.Dtu.Values["NET_APN"] = new[] { "UNINET", "u1", "p1" }.ToList();
                Step(rig, "下一步", "(1/10)");
                Step(rig, "下一步", "(2/10)");
                Step(rig, "下一步", "(3/10)");
                TimeSpan cpu;
                // the stand-in reads nothing while its log is held, so the APN query times out
                lock (rig.Dtu.Reads)
                {
                    // Processor time is measured around the wait. A busy poll during the query
                    // timeout would push it past 1000 ms.
                    cpu = Process.GetCurrentProcess().TotalProcessorTime;
                    Step(rig, "上一步", "(2/10)");
                    cpu = Process.GetCurrentProcess().TotalProcessorTime - cpu;
                }
                Assert.InRange(cpu.TotalMilliseconds, 0, 1000);
                // With no answer in time, the page falls back to CMNET.
                Assert.Equal("CMNET", Rig.Ui(() => rig.Part<ComboBox>("pNET_APN", "cNET_APN").Text));
                // Once the lock is released, the late reply is still logged.
                rig.UntilText("textBox3", "NET_APN: UNINET");
            }
        }

        [Fact]
        public void ConnectionPageRefusesASignalStrengthOfZero()
        {
            using (var rig = new Rig())
            {
                WalkToModePage(rig);
                Step(rig, "高级设置", "(5/10)");
                Set(rig.Part<TextBox>("pconn", "ccsq"), "0");
                // Clearing the capture lets the check below show that nothing was sent.
                rig.Wire();
                rig.Post(rig.PageButton(0, "下一步"));
                Assert.Equal("上线信号强度设置范围1-31", Rig.Message());
                Assert.Equal("", rig.WireHex());
                Assert.StartsWith("(5/10)", rig.PageTitle(0));
            }
        }

        [Fact]
        public void HttpPageStoresUrlAndMethodAndSetsHttpdMode()
        {
            using (var rig = new Rig())
            {
                Rig.Ui(() => rig.Get<TabControl>("tabControl2").SelectedIndex = 1);
                Rig.Until(() => rig.PageTitle(1) == "欢迎使用HTTPD模式", "the HTTP page");
                // The HTTPD wizard on tab 1 starts with a default URL.
                Assert.Equal("http://localhost/dtu", Rig.Ui(() => rig.Part<TextBox>("phttp", "url").Text));
                Set(rig.Part<TextBox>("phttp", "url"), "http://example.com/up");
                Set(rig.Part<ComboBox>("phttp", "rq"), "POST");
                // This one button writes HTTP_URL and HTTP_REQ and sets UT_WKMODE to HTTPD.
                rig.Post(rig.PageButton(1, "设为HTTPD模式"));
                Assert.Equal("\r\n向导设置已完成，参数已经全部配置！\r\n", Rig.Message());
                Assert.Equal("http://example.com/up", rig.Dtu.Values["HTTP_URL"][0]);
                Assert.Equal("POST", rig.Dtu.Values["HTTP_REQ"][0]);
                Assert.Equal("HTTPD", rig.Dtu.Values["UT_WKMODE"][0]);
            }
        }

        [Fact]
        public void SmsPageAddsDeletesAndMakesTheDefaultAdminNumber()
        {
            using (var rig = new Rig())
            {
                Rig.Ui(() => rig.Get<TabControl>("tabControl2").SelectedIndex = 2);
                Rig.Until(() => rig.PageTitle(2) == "欢迎使用短信模式", "the SMS page");
                // The SMS page has a single combo box that both lists admin numbers and takes the
                // number to act on.
                var box = rig.PageControls(2).OfType<ComboBox>().Single();
                Rig.Until(() => Rig.Ui(() => box.Text) == "13800000001(默认)", "the admin list");

                foreach (string number in new[] { "13700000003", "13600000004" })
                {
                    Set(box, number);
                    rig.Click(rig.PageButton(2, "添加此管理员号码"));
                }
                // Admins keeps the numbers in the order they were added.
                Assert.Equal(new[] { "13800000001", "13700000003", "13600000004" }, rig.Dtu.Admins);
                Set(box, "13600000004");
                rig.Click(rig.PageButton(2, "设为默认号码"));
                Rig.Until(() => Rig.Ui(() => box.Text) == "13600000004(默认)", "the new default");
                // The default is listed first with its suffix, followed here by 13700000003 and
                // then 13800000001.
                Assert.Equal(new[] { "13600000004(默认)", "13700000003", "13800000001" }, Rig.Ui(() => box.Items.Cast<string>().ToArray()));
                Set(box, "13800000001");
                rig.Click(rig.PageButton(2, "删除此管理员号码"));
                // Admins now starts with the new default, and null entries are skipped.
                Assert.Equal(new[] { "13600000004", "13700000003" }, rig.Dtu.Admins.Where(a => a != null));
                rig.Click(rig.PageButton(2, "查询管理员号码列表"));
                // Re-querying rebuilds the list from the device, leaving two entries.
                Rig.Until(() => Rig.Ui(() => box.Items.Count) == 2, "the list after delete");

                rig.Post(rig.PageButton(2, "设为短信模式"));
                Assert.Equal("\r\n向导设置已完成，参数已经全部配置！\r\n", Rig.Message());
                // Finishing sets the working mode to SMS.
                Assert.Equal("SMS", rig.Dtu.Values["UT_WKMODE"][0]);
            }
        }
    }
}
