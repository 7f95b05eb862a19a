/*
 * Checks the form's starting state and its top-level controls. These are the quick-setup panel
 * shown first, four selector labels that each show one panel, button1 opening and closing the
 * serial port, and the config-mode and reset buttons. Port state is read directly from rig.Port.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DtuDebugger.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOnTheQuickSetupWelcomePageAt9600()
        {
            using (var rig = new Rig(open: false))
            {
                Assert.True(Rig.Ui(() => rig.Get<Panel>("panel2").Visible));
                Assert.Equal("欢迎使用TCP/UDP网络数据模式", rig.PageTitle(0));
                // comboBox2 holds the baud rate used to open the port.
                Assert.Equal("9600", rig.Text("comboBox2"));
            }
        }

        [Fact]
        public void EachSelectorShowsItsOwnPanelOnly()
        {
            using (var rig = new Rig(open: false))
            {
                string[] panels = { "panel2", "panel1", "panel3", "panel5" };
                string[] selectors = { "label39", "label20", "label40", "ModbusCS" };
                // panel2 is already visible at start, so its selector is tried last, after another
                // panel has hidden it.
                foreach (int i in new[] { 1, 2, 3, 0 })
                {
                    rig.Click(selectors[i]);
                    // The expected sequence is true only at the clicked index.
                    Assert.Equal(panels.Select((p, j) => j == i), panels.Select(p => Rig.Ui(() => rig.Get<Panel>(p).Visible)));
                }
            }
        }

        [Fact]
        public void Button1OpensAndClosesThePortAndRefusesABadBaud()
        {
            using (var rig = new Rig())
            {
                Assert.Equal(9600, rig.Port.BaudRate);
                Assert.Equal("关闭端口", rig.Text("button1"));
                rig.Click("button1");
                Assert.False(rig.Port.IsOpen);
                Assert.Equal("打开端口", rig.Text("button1"));
                // A baud that is not a decimal number is refused, and the port stays closed.
                Rig.Ui(() => rig.Get<ComboBox>("comboBox2").Text = "fast");
                rig.Post("button1");
                Assert.Equal("波特率应该为一个十进制数！", Rig.Message());
                Assert.False(rig.Port.IsOpen);
            }
        }

        [Fact]
        public void ConfigModeAndResetReachTheDeviceAndItsNoticeIsLogged()
        {
            using (var rig = new Rig())
            {
                rig.Click("button11");
                Assert.Equal("3C 2D 3E", rig.WireHex());
                rig.UntilText("textBox3", "Config mode entered");
                Assert.Equal("23", rig.Text("label9"));

                rig.Click("button16");
                // With checkBox2 ticked, the log shows received bytes as spaced hex, so the reset
                // notice is matched in that form.
                Rig.Ui(() => rig.Get<CheckBox>("checkBox2").Checked = true);
                rig.Click("button5");
                Assert.Equal("3C 3D 3E", rig.WireHex());
                rig.UntilText("textBox3", "0D 0A 44 54 55 20 72 65");
                Assert.Equal("18", rig.Text("label9"));
            }
        }
    }
}
