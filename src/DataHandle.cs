/*
 * Checks whether text is ASCII or hex, converts hex text to bytes and then to a string, and
 * computes a Modbus CRC16. The class keeps no state. HexStringToASCIIString validates its input
 * with DetectHex first, then decodes it one pair at a time with ConvertHexToByte.
 */
using System;
using System.Text;

namespace AS81_debugger
{
    /// <summary>
    /// 数据处理：ASCII、十六进制字符串的检查与转换，Modbus CRC16 校验。
    /// </summary>
    public class DataHandle
    {
        /// <summary>
        /// printable 为 true 时只允许可打印字符（空格到 '~'），否则允许 0x00-0x7F。
        /// </summary>
        public bool DetectASCII(string str, bool printable)
        {
            foreach (char c in str)
            {
                // Printable mode accepts only 0x20 to 0x7E; the other mode rejects only characters
                // above 0x7F. An empty string returns true.
                if (printable ? (c < ' ' || c > '~') : c > 0x7F) return false;
            }
            return true;
        }

        /// <summary>
        /// spaced 为 true 时检查 "11 22 aa AA" 格式（每两位十六进制数后跟一个空格，最后一组可只有一位），
        /// 否则检查连续的十六进制数字。
        /// </summary>
        public bool DetectHex(string str, bool spaced)
        {
            for (int i = 0; i < str.Length; i++)
            {
                // Every third position (2, 5, 8, and so on) must be a space. This accepts "11 2"
                // and a trailing "11 ".
                if (spaced && i % 3 == 2)
                {
                    if (str[i] != ' ') return false;
                }
                else if (!Uri.IsHexDigit(str[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 取字符串开头的两位十六进制数（不足两位时取全部）转换为一个字节。
        /// </summary>
        public byte ConvertHexToByte(string str)
        {
            return Convert.ToByte(str.Substring(0, Math.Min(2, str.Length)), 16);
        }

        /// <summary>
        /// 把十六进制字符串转换为文本，不是十六进制字符串时原样返回。
        /// </summary>
        public string HexStringToASCIIString(string str, bool spaced)
        {
            if (DetectHex(str, spaced) == false) return str;
            string hex = spaced ? str.Replace(" ", "") : str;
            // Rounds up, so "abc" gives two bytes, 0xAB and 0x0C; the last byte comes from the
            // single digit "c".
            byte[] bytes = new byte[(hex.Length + 1) / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = ConvertHexToByte(hex.Substring(2 * i));
            }
            return Encoding.Default.GetString(bytes);
        }

        /// <summary>
        /// Modbus CRC16（多项式 0xA001，初值 0xFFFF），高低字节交换后返回：
        /// 调用者先发高字节，线上即为 Modbus 规定的低字节在前。
        /// </summary>
        public UInt16 CRC16(byte[] data, UInt16 len)
        {
            UInt16 crc = 0xFFFF;
            // Only the first len bytes are covered, so len must not exceed data.Length.
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    crc = (crc & 1) != 0 ? (UInt16)((crc >> 1) ^ 0xA001) : (UInt16)(crc >> 1);
                }
            }
            // Swaps the two bytes, so 0x1234 becomes 0x3412; casting to UInt16 drops the bits
            // shifted above 16.
            return (UInt16)((crc << 8) | (crc >> 8));
        }
    }
}
