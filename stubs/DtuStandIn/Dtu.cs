// Stand-in for the DTU (a device, not project code). It answers the AT commands that the
// program sends, as ../shared/dtu-protocol.md describes, keeps what a set stores, and logs every
// read in hex. No network, no password check.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DtuStandIn
{
    public class Dtu
    {
        // Number of fields a set takes; the first value of each list is also the start value.
        static readonly Dictionary<string, string[]> Start = new Dictionary<string, string[]>
        {
            { "UART", new[] { "9600", "8", "1", "NONE" } },
            { "UT_WKMODE", new[] { "NET" } },
            { "UT_ATP", new[] { "OFF", "OFF" } },
            { "KEY_AT", new[] { "123456" } },
            { "KEY_HEXEN", new[] { "OFF" } },
            { "KEY_HEX", new[] { "1122334455667788" } },
            { "DBG_OUTPORT", new[] { "OUT232" } },
            { "NET_APN", new[] { "CMNET", "", "" } },
            { "ETH_TRANP", new[] { "10", "30", "3", "30" } },
            { "ETH_CHEN", new[] { "OFF", "OFF", "OFF", "OFF" } },
            { "ETH_CHTP", new[] { "TCP", "TCP", "TCP", "TCP" } },
            { "ETH_CH1IP", new[] { "", "" } },
            { "ETH_CH2IP", new[] { "", "" } },
            { "ETH_CH3IP", new[] { "", "" } },
            { "ETH_CH4IP", new[] { "", "" } },
            { "ETH_OTACFGEN", new[] { "OFF" } },
            { "ETH_OTAHTM", new[] { "60" } },
            { "ETH_OTAADDR", new[] { "", "" } },
            { "ETH_HTEN", new[] { "OFF", "OFF", "OFF", "OFF" } },
            { "ETH_HTTM", new[] { "30", "30", "30", "30" } },
            { "ETH_CH1HTDT", new[] { "" } },
            { "ETH_CH2HTDT", new[] { "" } },
            { "ETH_CH3HTDT", new[] { "" } },
            { "ETH_CH4HTDT", new[] { "" } },
            { "ETH_RGEN", new[] { "OFF", "OFF", "OFF", "OFF" } },
            { "ETH_RGTP", new[] { "CONN", "CONN", "CONN", "CONN" } },
            { "ETH_CH1RGDT", new[] { "" } },
            { "ETH_CH2RGDT", new[] { "" } },
            { "ETH_CH3RGDT", new[] { "" } },
            { "ETH_CH4RGDT", new[] { "" } },
            { "ETH_PKTP", new[] { "1000", "200", "100", "OFF", "10" } },
            { "ETH_STCEN", new[] { "OFF", "OFF", "OFF", "OFF" } },
            { "ETH_WAKEMD", new[] { "DSMS", "DSMS", "DSMS", "DSMS" } },
            { "KEY_WAKE1", new[] { "" } },
            { "KEY_WAKE2", new[] { "" } },
            { "KEY_WAKE3", new[] { "" } },
            { "KEY_WAKE4", new[] { "" } },
            { "ETH_STCTM", new[] { "30", "30", "30", "30" } },
            { "ETH_PACTEN", new[] { "OFF" } },
            { "ETH_MBT", new[] { "OFF" } },
            { "KEY_DATA", new[] { "OFF", "0" } },
            { "ETH_FLOW", new[] { "0", "0" } },
            { "HTTP_URL", new[] { "http://localhost/dtu" } },
            { "HTTP_REQ", new[] { "GET" } },
        };
        // Fixed device facts, answered for any form of the command.
        static readonly Dictionary<string, string> Facts = new Dictionary<string, string>
        {
            { "UT_VER", "DTU V2.1\r\nBUILD 20261215\r\n\r\nOK\r\n" },
            { "UT_IMEI", "866123456789012\r\n\r\nOK\r\n" },
            { "NET_CSQ", "23\r\n\r\nOK\r\n" },
            { "ETH_LOCIP", "127.0.0.1\r\nOK\r\n" },
            { "NET_LOCATION", "116.397,39.909,50\r\n\r\nOK\r\n" },
        };
        static readonly string[] Actions = { "UT_CFGSV1", "UT_CFGSV2", "UT_CFGSV3", "UT_RESET", "SMS_DEL", "HW_SIMCK",
                                             "NET_CREG", "ETH_OTACONN", "ETH_OTADISC", "UT_RECOVERY2", "UT_RECOVERY3" };

        public readonly Dictionary<string, List<string>> Values = new Dictionary<string, List<string>>();
        /// <summary>Admin numbers in fixed slots; an emptied slot holds null.</summary>
        public readonly List<string> Admins = new List<string> { "13800000001" };
        /// <summary>Every read, in order (lock it to read).</summary>
        public readonly List<byte[]> Reads = new List<byte[]>();
        readonly TextWriter log;
        readonly StringBuilder line = new StringBuilder();
        string lastThree = "";

        public Dtu(TextWriter log)
        {
            this.log = log;
            Reset();
        }

        void Reset()
        {
            foreach (var kv in Start) Values[kv.Key] = kv.Value.ToList();
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: DtuStandIn <pty path>");
                return 2;
            }
            using (var port = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                new Dtu(Console.Out).Run(port);
            return 0;
        }

        /// <summary>Reads until the port closes, answering each complete line.</summary>
        public void Run(Stream port)
        {
            byte[] buf = new byte[4096];
            int n;
            try
            {
                while ((n = port.Read(buf, 0, buf.Length)) > 0)
                {
                    byte[] chunk = buf.Take(n).ToArray();
                    lock (Reads) Reads.Add(chunk);
                    log.WriteLine("RX " + BitConverter.ToString(chunk).Replace('-', ' '));
                    log.Flush();
                    foreach (string reply in Feed(chunk))
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(reply);
                        port.Write(bytes, 0, bytes.Length);
                        port.Flush();
                    }
                }
            }
            catch (IOException)
            {
                // the other end of the pseudo-terminal is gone
            }
        }

        /// <summary>Takes the bytes of one read and returns the replies they complete.</summary>
        public List<string> Feed(byte[] chunk)
        {
            var replies = new List<string>();
            foreach (byte b in chunk)
            {
                char c = (char)b;
                lastThree += c;
                if (lastThree.Length > 3) lastThree = lastThree.Substring(1);
                if (lastThree == "<->" || lastThree == "<=>")
                {
                    // config mode or restart: the partial line is dropped and a notice answers
                    replies.Add(lastThree == "<->" ? "\r\nConfig mode entered\r\n" : "\r\nDTU restarting\r\n");
                    line.Clear();
                    lastThree = "";
                    continue;
                }
                line.Append(c);
                if (line.Length >= 2 && line[line.Length - 2] == '\r' && c == '\n')
                {
                    string l = line.ToString(0, line.Length - 2);
                    line.Clear();
                    string reply = Answer(l);
                    if (reply != null) replies.Add(reply);
                }
            }
            return replies;
        }

        /// <summary>The reply to one line, or null when the line is no AT command.</summary>
        public string Answer(string l)
        {
            int at = l.IndexOf("AT+");
            if (at < 0)
                return l.EndsWith("AT") ? "OK\r\n" : null;
            string body = l.Substring(at + 3);
            int eq = body.IndexOf('=');
            string name = eq < 0 ? body : body.Substring(0, eq);
            bool query = eq >= 0 && body.Substring(eq) == "=?";
            string[] pm = eq >= 0 && !query ? body.Substring(eq + 1).Split(',') : null;
            log.WriteLine("AT " + name + (query ? " query" : pm != null ? " set " + string.Join(",", pm) : " execute"));

            if (Facts.ContainsKey(name)) return Facts[name];
            if (Actions.Contains(name))
            {
                if (name.StartsWith("UT_RECOVERY")) Reset();
                return "OK\r\n";
            }
            if (name == "SMS_ADMTEL" || name == "SMS_ADMDEL")
            {
                if (pm == null)
                    return name == "SMS_ADMTEL" ? "\r\n" + string.Concat(Admins.Where(a => a != null).Select(a => ":" + a + "\r\n")) + "\r\nOK\r\n" : "+ERR:2\r\n";
                string number = pm[0].TrimStart('*', ':');
                if (number.IndexOf('(') >= 0) number = number.Substring(0, number.IndexOf('('));
                // a delete empties the number's slot; an add fills the first empty slot, else a new one
                if (name == "SMS_ADMDEL")
                {
                    int slot = Admins.IndexOf(number);
                    if (slot >= 0) Admins[slot] = null;
                }
                else if (!Admins.Contains(number))
                {
                    int slot = Admins.IndexOf(null);
                    if (slot >= 0) Admins[slot] = number;
                    else Admins.Add(number);
                }
                return "OK\r\n";
            }
            if (!Values.ContainsKey(name)) return "+ERR:1\r\n";
            List<string> values = Values[name];
            if (pm == null)
            {
                if (name == "NET_APN")
                    return "NET_APN: " + values[0] + "\r\nuser:" + values[1] + "\r\npwd: " + values[2] + "\r\n\r\nOK\r\n";
                // An empty value cannot be read back: a single one is answered NONE, a last one 0.
                var shown = values.ToList();
                if (shown.Count == 1 && shown[0] == "") shown[0] = "NONE";
                if (shown[shown.Count - 1] == "") shown[shown.Count - 1] = "0";
                return string.Join(",", shown) + "\r\n\r\nOK\r\n";
            }
            if (name == "ETH_TRANP" && pm.Length == 5) pm = pm.Take(4).ToArray();
            if (pm.Length != values.Count) return "+ERR:2\r\n";
            // NONE stands for an empty value only in a one-field set; elsewhere it is a value
            Values[name] = pm.Select(v => v == "NONE" && pm.Length == 1 ? "" : v).ToList();
            return "OK\r\n";
        }
    }
}
