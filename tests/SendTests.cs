/*
 * Exercises the send area of the form. Text or hex typed into textBox2 is sent with button2, with
 * framed and timed variants switched on by check boxes. The hex-command and Modbus panels build
 * whole frames from their fields. Each case checks the captured wire bytes as spaced hex, along
 * with the echo and counters the form shows. Check boxes ticked in one step stay ticked for the
 * next, so the order of steps within a test matters.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DtuDebugger.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Sets the text on the UI thread before the click, so the send reads the new text.
        /// </summary>
        static void Send(Rig rig, string text)
        {
            Rig.Ui(() => rig.Get<TextBox>("textBox2").Text = text);
            rig.Click("button2");
        }

        static void Tick(Rig rig, string name, bool on) => Rig.Ui(() => rig.Get<CheckBox>(name).Checked = on);

        [Fact]
        public void TextAndHexSendsGoOutOnceAsTyped()
        {
            using (var rig = new Rig())
            {
                Send(rig, "hello");
                // Text mode sends the input's ASCII bytes unchanged and leaves textBox2 as typed.
                // label10 then shows the 5 bytes sent.
                Assert.Equal("68 65 6C 6C 6F", rig.WireHex(600));
                Assert.Equal("hello", rig.Text("textBox2"));
                rig.UntilText("textBox3", "hello");
                Assert.Equal("5", rig.Text("label10"));

                // Ticking hex mode converts the box's text to spaced hex with a trailing space.
                Tick(rig, "checkBox1", true);
                Assert.Equal("68 65 6C 6C 6F ", rig.Text("textBox2"));
                Send(rig, "11 22 3");
                // The lone last digit is sent as 03. label10 reaches 8 because it adds these 3
                // bytes to the 5 already counted.
                Assert.Equal("11 22 03", rig.WireHex(600));
                rig.UntilText("label10", "8");
                Rig.Ui(() => rig.Get<TextBox>("textBox2").Text = "41 42 ");
                // Unticking converts spaced hex back to text.
                Tick(rig, "checkBox1", false);
                Assert.Equal("AB", rig.Text("textBox2"));

                // Together these three boxes put the prefix SocketAB: ahead of the data on the
                // wire. textBox2 keeps only the typed text.
                Tick(rig, "checkBox46", true);
                Tick(rig, "checkBox52", true);
                Tick(rig, "checkBox53", true);
                Send(rig, "hello");
                Assert.Equal("SocketAB:hello", System.Text.Encoding.ASCII.GetString(rig.WireBytes(600)));
                Assert.Equal("hello", rig.Text("textBox2"));

                Rig.Ui(() => rig.Get<TextBox>("textBox2").Text = "");
                // An empty box is refused with a message.
                rig.Post("button2");
                Assert.Equal("请先输入数据！", Rig.Message());
            }
        }

        [Fact]
        public void FramedSendCarriesHeaderFlagsLengthAndSum()
        {
            using (var rig = new Rig())
            {
                // checkBox58 wraps the data in a frame: header 55 55 55 DD, eight password bytes
                // (4-11), a flags byte 12, a zero byte 13, the data length as two bytes low first,
                // the data, and then a four-byte sum, high byte first, of every byte before it.
                // For AB: 0xFF + 0xDD + 0x02 + 0x41 + 0x42 = 0x261.
                Tick(rig, "checkBox58", true);
                Send(rig, "AB");
                Assert.Equal("55 55 55 DD 00 00 00 00 00 00 00 00 00 00 02 00 41 42 00 00 02 61", rig.WireHex(600));
                // checkBox5 sets 0x08 in byte 12, so the sum grows by 8 to 0x269.
                Tick(rig, "checkBox5", true);
                Send(rig, "AB");
                Assert.Equal("55 55 55 DD 00 00 00 00 00 00 00 00 08 00 02 00 41 42 00 00 02 69", rig.WireHex(600));
                // the password box alone puts the password into bytes 4-11
                Rig.Ui(() => rig.Get<TextBox>("textBox55").Text = "11 22 33 44 55 66 77 88");
                // The eight password bytes add 0x264, so the sum becomes 0x269 + 0x264 = 0x4CD.
                Tick(rig, "checkBox4", true);
                Send(rig, "AB");
                Assert.Equal("55 55 55 DD 11 22 33 44 55 66 77 88 08 00 02 00 41 42 00 00 04 CD", rig.WireHex(600));
            }
        }

        [Fact]
        public void TimedSendRepeatsAtTheIntervalUntilUnticked()
        {
            using (var rig = new Rig())
            {
                // textBox14 holds the interval in milliseconds. At 500 over the 2.2 s sleep, a
                // one-byte text goes out about four times, hence the range of 3 to 5.
                Rig.Ui(() => { rig.Get<TextBox>("textBox2").Text = "x"; rig.Get<TextBox>("textBox14").Text = "500"; });
                Tick(rig, "checkBox57", true);
                Thread.Sleep(2200);
                Tick(rig, "checkBox57", false);
                int sent = rig.WireHex(700).Split(' ').Length;
                Assert.InRange(sent, 3, 5);
                // A further wait captures nothing, which shows the timer stopped when unticked.
                Assert.Equal("", rig.WireHex(700));

                // sends that fall due before the last one is out wait for it
                Rig.Ui(() => { rig.Get<TextBox>("textBox2").Text = "0123456789"; rig.Get<TextBox>("textBox14").Text = "5"; });
                // At 5 ms the timer falls due faster than ten bytes can go out. The pattern shows
                // every send still arrives whole and uninterleaved.
                Tick(rig, "checkBox57", true);
                Thread.Sleep(300);
                Tick(rig, "checkBox57", false);
                Assert.Matches("^(0123456789)+$", System.Text.Encoding.ASCII.GetString(rig.WireBytes(1000)));

                // Both a non-number and zero are refused, and the box is left unticked.
                foreach (string interval in new[] { "soon", "0" })
                {
                    Rig.Ui(() => rig.Get<TextBox>("textBox14").Text = interval);
                    rig.Post(rig.Get<CheckBox>("checkBox57"));
                    Assert.Equal("请输入正确的发送间隔时间！", Rig.Message());
                    Assert.False(Rig.Ui(() => rig.Get<CheckBox>("checkBox57").Checked));
                }
            }
        }

        [Fact]
        public void HexCommandFramesCarryIdOperationDataAndSum()
        {
            using (var rig = new Rig())
            {
                // label40 shows the hex-command panel.
                rig.Click("label40");
                Rig.Ui(() => rig.Get<ComboBox>("comboBox51").SelectedIndex = 7);
                rig.Click("button19");
                // Index 7 shows up as byte 07 and operation byte 01 marks a query. The last four
                // bytes are the sum of all before: 0x1CB + 0x07 + 0x01 + 0x01 = 0x1D4.
                const string query = "55 55 55 CC 00 00 00 00 00 00 00 00 07 00 01 01 00 00 01 D4";
                Assert.Equal(query, rig.WireHex());
                rig.UntilText("textBox58", query);

                Rig.Ui(() => rig.Get<TextBox>("textBox57").Text = "9600");
                rig.Click("button15");
                // A set uses operation 02 and appends the value as four bytes, high byte first
                // (9600 = 00 00 25 80). That raises the sum to 0x27A.
                Assert.Equal("55 55 55 CC 00 00 00 00 00 00 00 00 07 00 02 01 00 00 25 80 00 00 02 7A", rig.WireHex());

                // a pasted number too long for four bytes is cut back to ten digits
                var value = rig.Get<TextBox>("textBox57");
                Rig.Ui(() => value.Text = "");
                // Setting SelectedText goes through the box's input check the way a paste does.
                // BeginInvoke keeps the resulting message box from blocking the test thread.
                value.BeginInvoke((MethodInvoker)(() => value.SelectedText = "123456789012"));
                Assert.Equal("您的输入有误，输入的整数不能大于4294967295 ！", Rig.Message());
                // 4294967295 is the largest four-byte value. The box keeps the first ten digits.
                Assert.Equal("1234567890", rig.Text("textBox57"));

                Rig.Ui(() => rig.Get<TextBox>("textBox56").Text = "12 34");
                rig.Post("button19");
                Assert.StartsWith("密码格式不正确", Rig.Message());
                // The bad password stops the send before any byte is written.
                Assert.Equal("", rig.WireHex());
            }
        }

        [Fact]
        public void ModbusFramesEndInTheirCrcAndNothingMore()
        {
            using (var rig = new Rig())
            {
                // ModbusCS shows the Modbus panel. textBox62, 60, 61 and 63 fill the frame in
                // order as 01, 06, 00 01 and 00 03. The CRC follows high byte first, and textBox65
                // echoes the frame as spaced hex.
                rig.Click("ModbusCS");
                Rig.Ui(() =>
                {
                    rig.Get<TextBox>("textBox62").Text = "1";
                    rig.Get<TextBox>("textBox60").Text = "6";
                    rig.Get<TextBox>("textBox61").Text = "1";
                    rig.Get<TextBox>("textBox63").Text = "3";
                });
                rig.Click("button23");
                Assert.Equal("01 06 00 01 00 03 98 0B", rig.WireHex(1500));
                Assert.Equal("01 06 00 01 00 03 98 0B ", rig.Text("textBox65"));

                Rig.Ui(() =>
                {
                    rig.Get<TextBox>("textBox60").Text = "16";
                    rig.Get<TextBox>("textBox63").Text = "1";
                    rig.Get<TextBox>("textBox59").Text = "2";
                    rig.Get<TextBox>("textBox64").Text = "00 0A";
                });
                rig.Click("button22");
                // Function 16 also takes a byte count from textBox59 and data from textBox64, both
                // placed before the CRC.
                Assert.Equal("01 10 00 01 00 01 02 00 0A 27 86", rig.WireHex(1500));
            }
        }
    }
}
