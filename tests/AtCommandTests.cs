/*
 * Drives the AT command tab through the Rig helper. A radio button picks the command, then button6
 * queries it, button7 sets it or button9 executes it, and the test waits for the log text that
 * marks the reply. Pick selects the radio's own tab page before checking the radio. The assertions
 * compare the form's fields with rig.Dtu.Values, the parameter list the device holds for each
 * command name, so both the read and the write side of each exchange are covered.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DtuDebugger.Tests
{
    public class AtCommandTests
    {
        /// <summary>
        /// Runs on the UI thread through Rig.Ui. The radio's Parent is cast to TabPage, so the
        /// named radio must sit directly on a page of tabControl1 or the cast throws.
        /// </summary>
        static void Pick(Rig rig, string radio)
        {
            Rig.Ui(() =>
            {
                var rb = rig.Get<RadioButton>(radio);
                rig.Get<TabControl>("tabControl1").SelectedTab = (TabPage)rb.Parent;
                rb.Checked = true;
            });
        }

        /// <summary>
        /// This is the shared query/set/execute step. It blocks until textBox1 shows the expected
        /// success text, so every later assertion sees the state after the reply.
        /// </summary>
        static void Run(Rig rig, string radio, string button, string logged)
        {
            Pick(rig, radio);
            rig.Click(button);
            rig.UntilText("textBox1", logged);
        }

        /// <summary>
        /// Each row gives the command, its form fields in parameter order, the values the device
        /// holds (held) and the values typed for the set (typed). The two arrays differ at every
        /// position, so a field that is skipped in either direction is caught.
        /// </summary>
        [Theory]
        [InlineData("UT_WKMODE", new[] { "comboBox6" }, new[] { "SMS" }, new[] { "HTTPD" })]
        [InlineData("UART", new[] { "comboBox8", "comboBox7", "comboBox9", "comboBox10" }, new[] { "115200", "7", "2", "EVEN" }, new[] { "57600", "8", "1.5", "NONE" })]
        [InlineData("NET_APN", new[] { "comboBox11", "textBox15", "textBox17" }, new[] { "UNINET", "user1", "pw1" }, new[] { "CMWAP", "user2", "pw2" })]
        [InlineData("ETH_PKTP", new[] { "textBox49", "textBox48", "textBox47", "comboBox44", "textBox51" }, new[] { "512", "300", "200", "ON", "13" }, new[] { "256", "100", "50", "OFF", "10" })]
        [InlineData("ETH_HTTM", new[] { "textBox20", "textBox23", "textBox12", "textBox24" }, new[] { "10", "20", "30", "40" }, new[] { "41", "42", "43", "44" })]
        [InlineData("ETH_RGTP", new[] { "comboBox13", "comboBox29", "comboBox30", "comboBox31" }, new[] { "DAT", "CONN", "DAT", "CONN" }, new[] { "CONN", "DAT", "CONN", "DAT" })]
        [InlineData("ETH_WAKEMD", new[] { "comboBox39", "comboBox37", "comboBox38", "comboBox40" }, new[] { "DT", "SMS", "DSMS", "DT" }, new[] { "SMS", "DT", "DT", "DSMS" })]
        [InlineData("ETH_OTAADDR", new[] { "textBox18", "textBox19" }, new[] { "cfg.example.com", "6000" }, new[] { "ota.example.com", "6001" })]
        public void QueryFillsThePageAndSetIsKeptByTheDevice(string radio, string[] fields, string[] held, string[] typed)
        {
            using (var rig = new Rig())
            {
                // Seeds the device so the query has known values to return.
                rig.Dtu.Values[radio] = held.ToList();
                Run(rig, radio, "button6", "查询成功");
                // The fields are read in order, so the query must put the i-th parameter into the
                // i-th field.
                Assert.Equal(held, fields.Select(rig.Text));

                // All fields are written in one UI call before the set, so the set frame carries
                // every typed value.
                Rig.Ui(() => { for (int i = 0; i < fields.Length; i++) rig.Get<Control>(fields[i]).Text = typed[i]; });
                Run(rig, radio, "button7", "设置成功");
                // The set counts only if the device now holds exactly the typed values, in field
                // order.
                Assert.Equal(typed, rig.Dtu.Values[radio]);
            }
        }

        [Fact]
        public void SmsPageListsAddsAndDeletesAdminNumbers()
        {
            using (var rig = new Rig())
            {
                // A query alone fills comboBox48, and the default admin number carries the (默认)
                // suffix.
                Pick(rig, "SMS_ADMTEL");
                rig.Click("button6");
                rig.UntilText("comboBox48", "13800000001(默认)");

                Rig.Ui(() => rig.Get<ComboBox>("comboBox48").Text = "13900000002");
                // SMS_ADMTEL with a new number in the box adds it. SMS_ADMDEL then deletes the
                // number typed into textBox31.
                Run(rig, "SMS_ADMTEL", "button7", "成功添加");
                Rig.Ui(() => rig.Get<TextBox>("textBox31").Text = "13800000001");
                Run(rig, "SMS_ADMDEL", "button7", "成功删除");
                // Admins can hold null entries, so those are filtered out before the compare.
                Assert.Equal(new[] { "13900000002" }, rig.Dtu.Admins.Where(a => a != null));
            }
        }

        [Fact]
        public void ExecuteRunsActionsAndShowsTheirResults()
        {
            using (var rig = new Rig())
            {
                Run(rig, "UT_RECOVERY3", "button9", "已恢复出厂设置！");
                // as under a debugger: a control touched off its own thread throws
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    // The labels are written after the success text appears, so the test also
                    // waits on label23. With the cross-thread check on, this step fails if the
                    // reply handler touches them off the UI thread.
                    Run(rig, "NET_LOCATION", "button9", "基站定位成功！");
                    rig.UntilText("label23", "50");
                }
                finally
                {
                    // The flag is static and process-wide, so it is reset in finally to keep it
                    // from leaking into later tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                Assert.Equal(new[] { "经度：116.397", "纬度：39.909", "海拔：50" }, new[] { "label21", "label22", "label23" }.Select(rig.Text));

                // Calling Wire() and dropping its bytes clears the capture, so the next WireHex
                // sees only this command.
                rig.Wire();
                Pick(rig, "AT");
                rig.Click("button9");
                // The command line on the wire ends in 0D 0A. The exchange is echoed to textBox3
                // with the command as a prefix.
                Assert.Equal("41 54 0D 0A", rig.WireHex());
                rig.UntilText("textBox3", "AT:AT\r\nOK\r\n");

                Run(rig, "UT_VER", "button6", "BUILD 20261215");
                // The version text lands in textBox1 after a header line.
                Assert.Contains("版本信息：\r\nDTU V2.1\r\n", rig.Text("textBox1"));
            }
        }

        [Fact]
        public void AnErrorReplyLeavesTheFieldsAsTheyWere()
        {
            using (var rig = new Rig())
            {
                // With no UART entry, the device answers the query with an error, which shows up
                // in textBox3.
                rig.Dtu.Values.Remove("UART");
                // A distinctive baud value is set first, so any overwrite by the error reply would
                // show.
                Rig.Ui(() => rig.Get<ComboBox>("comboBox8").Text = "4800");
                Pick(rig, "UART");
                rig.Click("button6");
                rig.UntilText("textBox3", "+ERR:1");
                // Nothing is expected to change, so there is no text to wait for. A fixed pause
                // gives a late handler time to act before the checks.
                System.Threading.Thread.Sleep(300);
                Assert.Equal("4800", rig.Text("comboBox8"));
                Assert.Equal("", rig.Text("textBox1"));
            }
        }

        [Fact]
        public void ThePasswordPrefixGoesOnceInFrontOfEveryFrame()
        {
            using (var rig = new Rig())
            {
                Rig.Ui(() => { rig.Get<TextBox>("textBox54").Text = "pw1234"; rig.Get<CheckBox>("checkBox3").Checked = true; });
                rig.Wire();
                rig.Click("button12");
                rig.UntilText("textBox1", "成功保存所有参数！");
                // The prefix from textBox54, switched on by checkBox3, appears exactly once,
                // directly before AT.
                Assert.Equal("pw1234AT+UT_CFGSV1\r\n", System.Text.Encoding.ASCII.GetString(rig.Wire()));
                Run(rig, "KEY_HEX", "button6", "协议传输密码查询成功！");
                // The key is shown as 16 hex digits.
                Assert.Equal("1122334455667788", rig.Text("textBox13"));
            }
        }

        [Fact]
        public void WithThePortClosedTheButtonsAskToOpenIt()
        {
            // Passing open: false leaves the serial port closed.
            using (var rig = new Rig(open: false))
            {
                Pick(rig, "UART");
                // The click is posted rather than run, so the modal message box can be read
                // through Rig.Message.
                rig.Post("button6");
                Assert.Equal("请先打开串口", Rig.Message());
            }
        }
    }
}
