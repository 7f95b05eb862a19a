/*
 * Checks DataHandle's byte helpers without the form. These are the CRC16 used on Modbus frames,
 * the hex and ASCII detectors for typed send text, and the converters from hex to a byte or to
 * text.
 */
using AS81_debugger;
using Xunit;

namespace DtuDebugger.Tests
{
    public class DataHandleTests
    {
        readonly DataHandle dh = new DataHandle();

        [Theory]
        [InlineData(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 }, 0x840A)]
        [InlineData(new byte[] { 0x01, 0x06, 0x00, 0x01, 0x00, 0x03 }, 0x980B)]
        [InlineData(new byte[0], 0xFFFF)]
        public void Crc16IsTheModbusCrcHighByteFirst(byte[] frame, int crc)
        {
            Assert.Equal(crc, dh.CRC16(frame, (ushort)frame.Length));
        }

        [Fact]
        public void Crc16CoversOnlyTheFirstLenBytes()
        {
            // The two bytes after len are the frame's own CRC and must be ignored.
            Assert.Equal(0x840A, dh.CRC16(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0x84, 0x0A }, 6));
        }

        [Theory]
        [InlineData("11 22 aa AA", true, true)]
        [InlineData("11 22 3", true, true)]
        [InlineData("41 42 ", true, true)]
        [InlineData("1122", true, false)]
        [InlineData("11 2G", true, false)]
        [InlineData("11  22", true, false)]
        [InlineData("0000012Cab", false, true)]
        [InlineData("00 01", false, false)]
        public void DetectHexTellsSpacedAndPlainHex(string text, bool spaced, bool ok)
        {
            Assert.Equal(ok, dh.DetectHex(text, spaced));
        }

        [Fact]
        public void ConversionsReadLeadingHexDigitsAndPrintableAscii()
        {
            // Only the leading hex digits are read, so "ab cd" gives 0xAB and a single digit gives
            // its own value.
            Assert.Equal(0xAB, dh.ConvertHexToByte("ab cd"));
            Assert.Equal(0x03, dh.ConvertHexToByte("3"));
            Assert.Equal("AB", dh.HexStringToASCIIString("41 42 ", true));
            Assert.Equal("hello", dh.HexStringToASCIIString("hello", true));
            Assert.True(dh.DetectASCII("pw 123~", true));
            // Non-ASCII text and control characters such as tab fail, while space and tilde pass.
            Assert.False(dh.DetectASCII("密码", true));
            Assert.False(dh.DetectASCII("a\tb", true));
        }
    }
}
