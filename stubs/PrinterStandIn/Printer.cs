// PrinterStandIn: a stand-in for the LP-200 label printers. It is a device stand-in, not the real
// device: this machine has no printers, so it plays one so that NewDiagTool can run here.
// This file holds one stand-in printer: its state table, its files and the commands it takes on
// TCP 9100 (what Parser.cs, Parser.SetPrintConfig.cs, Parser.Queries.cs, Parser.Ports.cs and Parser.ReadPrintConfig.cs send).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>
    /// One stand-in printer. State values are the exact payloads of its DIAGNOSTIC REPORT replies.
    /// Every public member is thread-safe; the getters return copies.
    /// </summary>
    public sealed class Printer
    {
        public static readonly string[] Devices = { "DRAM", "FLASH", "CARD" };

        // Settings that INITIALPRINTER puts back. Numbers are digits only (the client's atoi takes no
        // sign or space); lengths are in dots.
        const string SettingDefaults =
            "SPEED=4.0;DENSITY=8;DENSITYBASE=0;PAPERWIDTH=812;PAPERHEIGHT=406;SENSORMODE=0;GAPSIZE=24;" +
            "GAPOFFSET=0;PRINTOUT=1;CUTTERPIECE=1;REFERENCEX=0;REFERENCEY=0;DIRCTION=0;MIRROR=0;OFFSET=0;" +
            "OFFSETBASE=0;SHIFT=0;SHIFTBASE=0;CODEPAGE=850;SHIFTX=0;SHIFTXBASE=0;MAXLENGTH=0;" +
            "GAPINTEN=4;BLINEINTEN=4;CONINTEN=4;AUTOTHRESHOLD=1;RIBBONSENSOR=1;RIBBONENCODER=1;COUNTRY=001;" +
            "HEAD=1;REPRINT=1;RIBBON=1;FINDMESTATUS=0;PRINTQUALITYMODE=STANDARD;STANDBYTIME=0;SLEEPTIME=0;" +
            "ACT_EMULATION=0;SPRINT=2;SDARKNESS=5;SSENSORTYPE=0;SLABELGAP=3;SHORLABELSIZE=812;SVERLABELSIZE=406;" +
            "SHORPITCH=0;SVERPITCH=0;SPITCHOFFSET=0;STEAROFFSET=0;SCUTTEROFFSET=0;SDISPENSEROFFSET=0;" +
            "ZDARKNESS=15;ZSPEED=4;ZPOSITION=0;ZPRINTMODE=T;ZLABELWIDTH=200;ZCONTROL=~;ZFORMAT=^;ZDELIMITER=,;" +
            "ZFEEDPOWERUP=F;ZFEEDHEADCLOSE=F;ZLABELTOP=0;ZLABELSHIFT=0;" +
            "DHEAT=10;DSPEED=G;DLABELWIDTH=200;DPRESENTSENSOR=N;DCUTTEREQUIPPED=N;DCONTROLCODES=S;" +
            "DCOLUMNOFFSET=0;DROWOFFSET=0;BAUDRATE=9600;DATABIT=8;PARITY=None;STOPBIT=1";

        // Wi-Fi settings that WLAN DEFAULT puts back.
        const string WifiDefaults =
            "WIFISSID=;WIFIIP=0.0.0.0;WIFIMASK=0.0.0.0;WIFIGATEWAY=0.0.0.0;WIFICIP=0.0.0.0;WIFICMASK=0.0.0.0;" +
            "WIFICGATEWAY=0.0.0.0;WIFIRAWPORT=9100;WIFIROAMTRIG=0;WIFIROAMDELTA=0;WIFISECUR=0;WIFIWEP=;" +
            "WIFIKEYINDEX=1;WIFIWPA=;WIFIEAP=0;WIFIUSERNAME=;WIFIPASSWD=;WIFICACERT=;WIFICLTCERT=;WIFIPRIVKEY=;" +
            "WIFICMDPORT=9100";

        // Keys that a printer in bypass mode answers and sets for its external Bluetooth module.
        static readonly string[] ExternalKeys = { "ISBT", "ISWIFI", "BTNAME", "BTPINCODE" };
        static readonly string[] ClockKeys = { "YEAR", "MONTH", "DATE", "HOUR", "MINUTE", "SECOND" };
        static readonly Regex BinaryHead = new Regex("^(?:DOWNLOAD (?:([FE]),)?|INSTALL |DLCERT (-?[0-9]+),)\"([^\"\n]*)\",([0-9]{1,9}),");
        internal static readonly Encoding Big5 = GetBig5();
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        readonly object sync = new object();
        readonly Dictionary<string, string> state = new Dictionary<string, string>();
        readonly Dictionary<string, string> external = new Dictionary<string, string>();
        readonly Dictionary<string, SortedDictionary<string, byte[]>> files = new Dictionary<string, SortedDictionary<string, byte[]>>();
        readonly List<string> log = new List<string>();
        readonly TextWriter output;
        TimeSpan clockOffset = TimeSpan.Zero;
        bool bypass;
        string dumpDevice, dumpName;

        public string Address { get; private set; }
        public int Number { get; private set; }

        internal Printer(string address, int number, TextWriter output)
        {
            Address = address;
            Number = number;
            this.output = output;
            string n = number.ToString(), x = number.ToString("X2");
            Put(state, SettingDefaults);
            Put(state, WifiDefaults);
            Put(state, "NETNAME=PRN-" + n + ";MACADDR=02-00-00-00-00-" + x + ";VERSION=LP-200 Version: A1.00;" +
                "EDITION=109;DPI=203;SERIAL=SN0000000" + n + ";MILAGE=125;RESETMILAGE=25;CHECKSUM=8F3A21C4;" +
                "CUTCOUNTER=0;RESETCUTCOUNTER=0;STATUS=0;PASSWORD=;" +
                "DHCP=0;CONFIGIP=" + address + ";LASTUSEDIP=" + address + ";CONFIGMASK=255.0.0.0;CONFIGGATEWAY=127.0.0.1;RAWPORT=9100;" +
                "ISBT=1;BTNAME=BT-PRN-" + n + ";BTPINCODE=0000;BTVERSION=V1.00;BTLOCALMAC=02-00-00-00-10-" + x + ";BTMASTER=;" +
                "ISWIFI=1;WIFIMAC=02-00-00-00-20-" + x + ";WIFIPRINTNAME=PRN-" + n + "-WIFI;" +
                "SMBREMCAPCITY=100;SMBLIFE=GOOD;SMBDISCYCLE=12;SMBSERIAL=BAT0000000" + n + ";" +
                "DPHYSPACE=1024;FPHYSPACE=4096;CPHYSPACE=32768");
            Put(external, "ISBT=1;ISWIFI=0;BTNAME=EXT-BT-" + n + ";BTPINCODE=1234");
            foreach (string d in Devices)
                files[d] = new SortedDictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            UpdateSpace();
            Tick();
        }

        // ---------------------------------------------------------------- public access

        /// <summary>Copy of the state table (the clock keys show the printer's time now).</summary>
        public Dictionary<string, string> State { get { lock (sync) { Tick(); return new Dictionary<string, string>(state); } } }

        /// <summary>One state value, or null when the printer lacks the key.</summary>
        public string Get(string key)
        {
            lock (sync)
            {
                Tick();
                string v;
                return state.TryGetValue(key, out v) ? v : null;
            }
        }

        /// <summary>Sets a state value, e.g. Set("STATUS", "4") for "out of paper".</summary>
        public void Set(string key, string value) { lock (sync) state[key] = value; }

        /// <summary>Copy of the external Bluetooth module's table (ISBT, ISWIFI, BTNAME, BTPINCODE).</summary>
        public Dictionary<string, string> ExternalModule { get { lock (sync) return new Dictionary<string, string>(external); } }

        /// <summary>True after SET BYPASS ON until the next ESC ! R.</summary>
        public bool Bypass { get { lock (sync) return bypass; } }

        /// <summary>Copy of the files on "DRAM", "FLASH" or "CARD": name to bytes.</summary>
        public Dictionary<string, byte[]> Files(string device)
        {
            lock (sync) return new Dictionary<string, byte[]>(files[device.ToUpperInvariant()], StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Copy of the log: one entry per command received, oldest first.</summary>
        public string[] Log { get { lock (sync) return log.ToArray(); } }

        public void ClearLog() { lock (sync) log.Clear(); }

        /// <summary>The reply to the discovery probe, in the frame that Parser.decode_imm_cmd reads.</summary>
        internal byte[] DiscoveryReply()
        {
            lock (sync)
            {
                string[] v = state["VERSION"].Split(new string[] { "Version: " }, StringSplitOptions.RemoveEmptyEntries);
                string body = "NAME:" + Item(state["NETNAME"]) + ";MAC:" + Item(state["MACADDR"]) +
                    ";MODEL:" + Item(v.Length > 0 ? v[0].Trim() : "") + ";VERSION:" + Item(v.Length > 1 ? v[1].Trim() : "") +
                    ";STATUS:" + Item(ToInt(state["STATUS"]).ToString());
                Record("discovery probe");
                return Big5.GetBytes("\x1b\x02" + "D" + body + "\x03");
            }
        }

        static string Item(string s) => "{" + s.Length + "|" + s + "}";

        /// <summary>Stores a file that came by the HTTP upload on port 80.</summary>
        internal void Store(string device, string name, byte[] data)
        {
            lock (sync)
            {
                files[device][name] = data;
                UpdateSpace();
                Record("HTTP POST " + device + " \"" + name + "\" " + data.Length + " bytes", "HTTP/1.1 200 OK");
            }
        }

        // ---------------------------------------------------------------- the command stream

        /// <summary>Per-connection parse state.</summary>
        internal sealed class Session
        {
            public bool Sato;  // inside a SATO "ESC A ... ESC Z" block
            public long Data;  // bytes of binary data not logged yet
        }

        /// <summary>
        /// Takes as many whole commands as data[0..count) holds, writes replies to reply, and returns
        /// how many bytes it used. With final set (connection closed) it takes the rest as data.
        /// </summary>
        internal int Parse(byte[] data, int count, Stream reply, bool final, Session session)
        {
            int pos = 0, used;
            while (pos < count && (used = Step(data, pos, count - pos, reply, final, session)) > 0)
                pos += used;
            if (final)
                Flush(session);
            return pos;
        }

        /// <summary>Logs the binary data taken since the last command as one summary line.</summary>
        void Flush(Session session)
        {
            if (session.Data > 0)
                Record("data " + session.Data + " bytes");
            session.Data = 0;
        }

        int Step(byte[] b, int p, int n, Stream reply, bool final, Session session)
        {
            byte c = b[p];
            if (c == 0x0D || c == 0x0A)
                return 1;
            if (c == 0x1B && (n == 1 || n == 2 && b[p + 1] == '!') && !final)
                return 0;
            byte d = n > 1 ? b[p + 1] : (byte)0;
            if (c == 0x1B && (d == '!' && n > 2 || d == 'A' || d == 'Z' || d == 'Y'))
            {
                Flush(session);
                if (d == '!')
                    Immediate(b[p + 2], reply);
                else
                    lock (sync)
                    {
                        // ESC A ... ESC Z frame the SATO page; a lone ESC Z / ESC Y switches the emulation.
                        bool emulation = d != 'A' && !session.Sato;
                        session.Sato = d == 'A';
                        if (emulation)
                            state["ACT_EMULATION"] = d == 'Z' ? "0" : "1";
                        Record("ESC " + (char)d + (emulation ? " (emulation " + state["ACT_EMULATION"] + ")" : ""));
                    }
                return d == '!' ? 3 : 2;
            }
            if (c == 0x10 || c == 0x1E)
            {
                // z page: "^XA^PR4^JUS^XZ" or "~SD15^XA^JUS^XZ", RS standing for '^' and DLE for '~'.
                int xz = IndexOf(b, p, n, new byte[] { 0x1E, (byte)'X', (byte)'Z' }), lf = IndexOf(b, p, n, new byte[] { 0x0A });
                int end = xz >= 0 && (lf < 0 || xz < lf) ? xz + 3 : lf;
                if (end < 0 && n >= 3 && c == 0x10 && b[p + 1] == 'J' && b[p + 2] == 'L')
                    end = p + 3;
                if (end < 0 && !final)
                    return 0;
                end = end < 0 ? p + n : end;
                Flush(session);
                ZBlock(Big5.GetString(b, p, end - p));
                return end - p;
            }
            int taken = Binary(b, p, n, reply, final, session);
            if (taken >= 0)
                return taken;
            int eol = IndexOf(b, p, n, new byte[] { 0x0A });
            // A raw file without line ends is taken in pieces so the buffer stays bounded.
            if (eol < 0 && !final && n < 65536)
                return 0;
            eol = eol < 0 ? p + n : eol;
            int len = eol > p && b[eol - 1] == 0x0D ? eol - p - 1 : eol - p, used = Math.Min(eol + 1, p + n) - p;
            byte[] raw = new byte[len];
            Array.Copy(b, p, raw, 0, len);
            Line(raw, used, reply, session);
            return used;
        }

        static int IndexOf(byte[] b, int p, int n, byte[] what)
        {
            for (int i = p; i + what.Length <= p + n; i++)
            {
                int k = 0;
                while (k < what.Length && b[i + k] == what[k])
                    k++;
                if (k == what.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>ESC ! ? status byte, ESC ! S 8 bytes, ESC ! R reset, ESC ! D dump mode.</summary>
        void Immediate(byte op, Stream reply)
        {
            byte[] answer = null;
            lock (sync)
            {
                if (op == '?')
                    answer = new byte[] { (byte)ToInt(state["STATUS"]) };
                else if (op == 'S')
                    answer = new byte[8];
                else if (op == 'R')
                {
                    bypass = false;
                    dumpDevice = dumpName = null;
                }
                Record("ESC ! " + (char)op + (op == 'R' ? " (reset)" : op == 'D' ? " (dump mode)" : ""),
                    answer == null ? null : BitConverter.ToString(answer));
            }
            Send(reply, answer);
        }

        static void Send(Stream reply, byte[] answer)
        {
            try
            {
                if (answer != null)
                    reply.Write(answer, 0, answer.Length);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The client has gone; what it sent is still taken.
            }
        }

        /// <summary>
        /// A command followed by raw bytes: DOWNLOAD [F,|E,]"name",size, / INSTALL "name",size, /
        /// DLCERT idx,"name",size,. Returns the bytes used, 0 when more data is needed, -1 when the
        /// data does not start with such a command.
        /// </summary>
        int Binary(byte[] b, int p, int n, Stream reply, bool final, Session session)
        {
            string head = Latin1.GetString(b, p, Math.Min(n, 512));
            Match m = BinaryHead.Match(head);
            if (!m.Success)
            {
                bool maybe = new[] { "DOWNLOAD ", "INSTALL ", "DLCERT " }.Any(k => head.StartsWith(k) || k.StartsWith(head));
                return maybe && !final && head.IndexOf('\n') < 0 && n < 512 ? 0 : -1;
            }
            long size = long.Parse(m.Groups[4].Value);
            int have = (int)Math.Min(size, n - m.Length);
            if (have < size && !final)
                return 0;
            byte[] body = new byte[have];
            Array.Copy(b, p + m.Length, body, 0, have);
            string name = Big5.GetString(Latin1.GetBytes(m.Groups[3].Value)), index = m.Groups[2].Value;
            string summary = m.Value.Substring(0, m.Value.IndexOf('"')) + "\"" + name + "\" " + have + " bytes";
            Flush(session);
            if (index.StartsWith("-"))
            {
                // The kcodes wrapper: its payload is itself DLCERT commands.
                Record(summary);
                Parse(body, body.Length, reply, true, session);
                return m.Length + have;
            }
            lock (sync)
            {
                if (head.StartsWith("DOWNLOAD"))
                    files[m.Groups[1].Value == "F" ? "FLASH" : m.Groups[1].Value == "E" ? "CARD" : "DRAM"][name] = body;
                else if (head.StartsWith("INSTALL"))
                    files["FLASH"][name] = body;
                else
                    foreach (string key in index == "1" || index == "5" ? new[] { "WIFICACERT" } : index == "2" ? new[] { "WIFICLTCERT" } :
                             index == "3" ? new[] { "WIFIPRIVKEY" } : new[] { "WIFICACERT", "WIFICLTCERT", "WIFIPRIVKEY" })
                        state[key] = name;
                UpdateSpace();
                Record(summary);
            }
            return m.Length + have;
        }

        /// <summary>The z page: SD darkness, PR speed, TA tear-off, MM mode, PW width, CT/CC/CD prefixes, MF feed, LT, LS.</summary>
        void ZBlock(string block)
        {
            string[] codes = { "SD", "PR", "TA", "PW", "LT", "LS", "MM", "CT", "CC", "CD" };
            string[] keys = { "ZDARKNESS", "ZSPEED", "ZPOSITION", "ZLABELWIDTH", "ZLABELTOP", "ZLABELSHIFT", "ZPRINTMODE", "ZCONTROL", "ZFORMAT", "ZDELIMITER" };
            lock (sync)
            {
                Record(Visible(block.TrimEnd('\r', '\n')));
                foreach (string part in block.Split('\x1e', '\x10'))
                {
                    string cmd = part.TrimEnd('\r', '\n'), arg = cmd.Length > 2 ? cmd.Substring(2) : "";
                    int i = Array.IndexOf(codes, cmd.Length > 2 ? cmd.Substring(0, 2) : "");
                    if (i >= 0)
                        state[keys[i]] = i < 6 ? Digits(arg) : arg.Substring(0, 1);
                    else if (cmd.StartsWith("MF"))
                    {
                        // "MFx" sets the power-up action, "MF<delimiter>x" the head-close action.
                        if (arg.Length == 1 || arg.Length > 1 && "FCLN".IndexOf(arg[0]) >= 0)
                            state["ZFEEDPOWERUP"] = arg.Substring(0, 1);
                        if (arg.Length > 1)
                            state["ZFEEDHEADCLOSE"] = arg.Substring(arg.Length - 1);
                    }
                }
            }
        }

        // ---------------------------------------------------------------- text lines

        void Line(byte[] raw, int size, Stream reply, Session session)
        {
            string line = Big5.GetString(raw);
            byte[] answer = null;
            if (line.Trim().Length == 0)
                return;
            lock (sync)
            {
                if (dumpName != null && !line.StartsWith("DIAGNOSTIC") && !line.StartsWith("OUT ") && !line.StartsWith("DUMP"))
                {
                    // A DUMP file holds what the printer gets after it, until the next reset.
                    byte[] old;
                    files[dumpDevice].TryGetValue(dumpName, out old);
                    files[dumpDevice][dumpName] = (old ?? new byte[0]).Concat(raw).Concat(new byte[] { 13, 10 }).ToArray();
                    UpdateSpace();
                }
                if (IsBinary(raw, line))
                {
                    // Firmware and other binary data: counted, and logged as one line before the next command.
                    session.Data += size;
                    return;
                }
                Flush(session);
                answer = Command(line.Trim());
            }
            // A radio scan takes its time before the first answer, as the module's scan does.
            if (Regex.IsMatch(line, @"^\s*(BT|WLAN) SCAN\b"))
                Thread.Sleep(1500);
            Send(reply, answer);
        }

        /// <summary>Control bytes (other than a leading ESC or STX), bad BIG5 or a very long line.</summary>
        static bool IsBinary(byte[] raw, string line)
        {
            for (int i = 0; i < raw.Length; i++)
                if (raw[i] < 0x20 && raw[i] != 0x09 && !(i == 0 && (raw[i] == 0x1B || raw[i] == 0x02)) && !(raw[i] == 0x0D && i == raw.Length - 1))
                    return true;
            return raw.Length > 1024 || line.IndexOf('\uFFFD') >= 0 || line.Count(ch => ch == '?') > raw.Count(x => x == '?');
        }

        /// <summary>Applies one text command (lock held); returns the reply bytes or null.</summary>
        byte[] Command(string line)
        {
            string rest = line, w = Pop(ref rest);
            string[] a = Args(rest);
            byte[] r = null;
            switch (w)
            {
                case "DIAGNOSTIC": r = Pop(ref rest) == "REPORT" ? Query(rest) : Token(""); break;
                case "OUT": r = line.Contains("_SERIAL$") ? Big5.GetBytes("{50|" + state["SERIAL"] + "}") : null; break;
                case "SPEED": case "DENSITY": case "CODEPAGE": case "COUNTRY": state[w] = rest; break;
                case "SIZE":
                    if (a.Length > 1) { state["PAPERWIDTH"] = Fmt(Dots(a[0])); state["PAPERHEIGHT"] = Fmt(Dots(a[1])); }
                    break;
                case "GAP":
                case "BLINE":
                    {
                        float g = a.Length > 0 ? Dots(a[0]) : 0, o = a.Length > 1 ? Dots(a[1]) : 0;
                        state["SENSORMODE"] = w == "BLINE" ? "1" : g == 0 && o == 0 ? "2" : "0";
                        state["GAPSIZE"] = Fmt(g);
                        state["GAPOFFSET"] = Fmt(o);
                        break;
                    }
                case "REFERENCE":
                    if (a.Length > 1) { state["REFERENCEX"] = a[0]; state["REFERENCEY"] = a[1]; }
                    break;
                case "DIRECTION":
                    if (a.Length > 0) state["DIRCTION"] = a[0];
                    if (a.Length > 1) state["MIRROR"] = a[1];
                    break;
                case "OFFSET": state["OFFSET"] = Fmt(Dots(rest)); break;
                case "SHIFT":
                    if (a.Length > 1) state["SHIFTX"] = a[0];
                    state["SHIFT"] = a.Length > 1 ? a[1] : rest;
                    break;
                case "LIMITFEED": state["MAXLENGTH"] = Fmt(Dots(rest)); break;
                case "INITIALPRINTER": Put(state, SettingDefaults); break;
                case "GAPDETECT":
                case "BLINEDETECT":
                case "AUTODETECT":
                    if (w != "AUTODETECT") state["SENSORMODE"] = w == "GAPDETECT" ? "0" : "1";
                    if (a.Length > 1) { state["PAPERHEIGHT"] = a[0]; state["GAPSIZE"] = a[1]; }
                    break;
                case "SET": w = Pop(ref rest); Set(w, rest, Args(rest)); break;
                case "NET": w = Pop(ref rest); Net(w, rest, Args(rest)); break;
                case "WLAN": w = Pop(ref rest); r = Wlan(w, rest, Args(rest)); break;
                case "BT":
                    {
                        w = Pop(ref rest);
                        a = Args(rest);
                        Dictionary<string, string> module = bypass ? external : state;
                        if (w == "NAME" && a.Length > 0) module["BTNAME"] = a[0];
                        else if (w == "PINCODE" && a.Length > 0) module["BTPINCODE"] = a[0];
                        else if (w == "MASTER" && a.Length > 0) state["BTMASTER"] = a[0];
                        else if (w == "SCAN") r = Scan(module["ISBT"], "02:00:00:00:30:01,BT-Device-1", "02:00:00:00:30:02,BT-Device-2");
                        break;
                    }
                case "KILL":
                    {
                        string device = Device(ref rest), name = Unquote(rest);
                        if (name == "*.*" || name == "*")
                            files[device].Clear();
                        else
                            files[device].Remove(name);
                        UpdateSpace();
                        break;
                    }
                case "DUMP":
                    if (rest.Length > 0)
                    {
                        dumpDevice = Device(ref rest);
                        dumpName = Unquote(rest);
                        if (!files[dumpDevice].ContainsKey(dumpName))
                            files[dumpDevice][dumpName] = new byte[0];
                        UpdateSpace();
                    }
                    break;
                default:
                    if (line.StartsWith("@"))
                        Clock(line);
                    else if (line.StartsWith("~") || line.StartsWith("\x02"))
                        DPage(line.TrimStart('~', '\x02').TrimEnd('|'));
                    else if (line.StartsWith("\x1b"))
                        Sato(line.Substring(1));
                    break;
            }
            // Anything else (CLS, BOX, TEXT, PRINT, raw text ...) is taken and logged as it is.
            Record(line.StartsWith("\x1b") ? "ESC " + Visible(line.Substring(1)) : Visible(line), r == null ? null : Big5.GetString(r));
            return r;
        }

        /// <summary>SET &lt;what&gt; ...: the basic, advanced and RS-232 pages and the rest.</summary>
        void Set(string what, string rest, string[] a)
        {
            string value = rest.Trim().ToUpperInvariant(), on = value == "ON" ? "1" : "0";
            string[] onOff = { "HEAD", "REPRINT", "RIBBON", "RIBBONEND", "ENCODER", "FINDME" };
            string[] onOffKeys = { "HEAD", "REPRINT", "RIBBON", "RIBBONSENSOR", "RIBBONENCODER", "FINDMESTATUS" };
            if (Array.IndexOf(onOff, what) >= 0)
                state[onOffKeys[Array.IndexOf(onOff, what)]] = on;
            // TEAR, PEEL, CUTTER, REWIND come as four lines with one ON: PRINTOUT 1, 2, 3 (cutter), 5.
            else if (what == "TEAR" || what == "PEEL" || what == "REWIND" || what == "CUTTER")
            {
                string mode = what == "TEAR" ? "1" : what == "PEEL" ? "2" : what == "CUTTER" ? "3" : "5";
                if (value != "OFF" && (what == "CUTTER" || on == "1"))
                    state["PRINTOUT"] = mode;
                else if (state["PRINTOUT"] == mode)
                    state["PRINTOUT"] = "0";
                if (what == "CUTTER" && value.Length > 0 && value.All(char.IsDigit))
                    state["CUTTERPIECE"] = value;
            }
            else if (what == "COM1" && a.Length > 3)
            {
                // "96,None,8,1": the client's BaudRateSetTable short form, read back as BaudrateStr.
                string[] shortForm = { "12", "24", "48", "96", "19", "38", "57", "115" };
                string[] full = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
                int i = Array.IndexOf(shortForm, a[0]);
                state["BAUDRATE"] = i >= 0 ? full[i] : a[0];
                state["PARITY"] = a[1];
                state["DATABIT"] = a[2];
                state["STOPBIT"] = a[3];
            }
            else if (what == "GAP" && a.Length > 0)
                // SET GAP n[,ref]: the intensity of the current media sensor.
                state[state["SENSORMODE"] == "0" ? "GAPINTEN" : state["SENSORMODE"] == "1" ? "BLINEINTEN" : "CONINTEN"] = a[0];
            else if (what == "SENSOR_REF")
                state["AUTOTHRESHOLD"] = value == "AUTO" ? "1" : "0";
            else if (what == "PRINTQUALITY")
                state["PRINTQUALITYMODE"] = rest.Trim();
            else if (what == "STANDBYTIME" || what == "SLEEPTIME")
                state[what] = value == "OFF" ? "0" : value;
            else if (what == "PASSWORD")
                state["PASSWORD"] = Unquote(rest);
            else if (what == "BYPASS")
                bypass = on == "1";
            // SET AUTOBAS OFF, SET LINEMODE OFF and the like are only logged.
        }

        void Net(string what, string rest, string[] a)
        {
            if (what == "DHCP")
                state["DHCP"] = "1";
            else if (what == "IP" && a.Length > 2)
            {
                state["DHCP"] = "0";
                state["CONFIGIP"] = a[0];
                state["CONFIGMASK"] = a[1];
                state["CONFIGGATEWAY"] = a[2];
            }
            else if (what == "NAME" && a.Length > 0)
                state["NETNAME"] = a[0];
            else if (what == "PORT")
                state["RAWPORT"] = rest;
        }

        byte[] Wlan(string what, string rest, string[] a)
        {
            switch (what)
            {
                case "ROAM":
                    if (a.Length > 1) { state["WIFIROAMTRIG"] = a[0]; state["WIFIROAMDELTA"] = a[1]; }
                    break;
                case "BAND": state["WIFIBAND"] = rest; break;
                case "CMDPORT": state["WIFICMDPORT"] = rest; break;
                case "SSID": state["WIFISSID"] = Unquote(rest); break;
                case "WEP1": case "WEP2": case "WEP3": case "WEP4":
                    state["WIFIWEP"] = Unquote(rest);
                    state["WIFIKEYINDEX"] = what.Substring(3);
                    break;
                case "WPA": state["WIFIWPA"] = Unquote(rest); break;
                case "EAP":
                    // "WLAN EAP t,m,"user","pw"" reads back as one number, the type in the high nibble.
                    if (a.Length > 3)
                    {
                        state["WIFIEAP"] = (ToInt(a[0]) * 16 + ToInt(a[1])).ToString();
                        state["WIFIUSERNAME"] = a[2];
                        state["WIFIPASSWD"] = a[3];
                    }
                    break;
                case "SECURI":
                    {
                        string s = rest.Trim().ToUpperInvariant();
                        state["WIFISECUR"] = s.StartsWith("WEP") ? s.Substring(3) : s == "WPAPSK" ? "5" : s == "WPAEAP" ? "6" : "0";
                        break;
                    }
                case "DHCP": state["WIFIIP"] = "0.0.0.0"; break;
                case "IP":
                    if (a.Length > 2) { state["WIFIIP"] = a[0]; state["WIFIMASK"] = a[1]; state["WIFIGATEWAY"] = a[2]; }
                    break;
                case "HOSTNAME": state["WIFIPRINTNAME"] = Unquote(rest); break;
                case "PORT": state["WIFIRAWPORT"] = rest; break;
                case "DEFAULT": Put(state, WifiDefaults); break;
                case "SCAN": return Scan(state["ISWIFI"], "2,LabNet-WPA", "0,LabNet-Open");
            }
            return null;
        }

        /// <summary>BT SCAN / WLAN SCAN: one token per item found, then {0|}; only {0|} without the module.</summary>
        static byte[] Scan(string present, string first, string second) =>
            present == "0" ? Token("") : Token(first).Concat(Token(second)).Concat(Token("")).ToArray();

        /// <summary>DIAGNOSTIC REPORT &lt;key&gt;: one {len|payload} token; the file lists as their readers want.</summary>
        byte[] Query(string key)
        {
            string k = key.Trim().ToUpperInvariant();
            if (k.StartsWith("FILE"))
            {
                string name = Unquote(key.Trim().Substring(4));
                string device = Devices.FirstOrDefault(d => files[d].ContainsKey(name));
                return device == null ? Token("") : Token(files[device][name]);
            }
            if (k == "DFILELIST")
                return Token(string.Concat(files["DRAM"].Keys.Select(f => f + "\r")));
            if (k == "FFILELIST" || k == "CFILELIST")
                return files[k == "FFILELIST" ? "FLASH" : "CARD"].Keys.SelectMany(f => Token(f)).Concat(Token("")).ToArray();
            if (bypass && ExternalKeys.Contains(k))
                return Token(external[k]);
            if (ClockKeys.Contains(k))
                Tick();
            string v;
            return Token(state.TryGetValue(k, out v) ? v : "");
        }

        static byte[] Token(string payload) => Token(Big5.GetBytes(payload));

        static byte[] Token(byte[] payload) =>
            Encoding.ASCII.GetBytes("{" + payload.Length + "|").Concat(payload).Concat(new byte[] { (byte)'}' }).ToArray();

        /// <summary>The d page: "KZHnn", "KZP&lt;letter&gt;", "Kc" + LWnnnn PSx CEx CCx COnnnn ROnnnn.</summary>
        void DPage(string cmd)
        {
            if (cmd.StartsWith("KZH"))
                state["DHEAT"] = Digits(cmd.Substring(3));
            else if (cmd.StartsWith("KZP") && cmd.Length > 3)
                state["DSPEED"] = cmd.Substring(3, 1);
            else if (cmd.StartsWith("Kc"))
                foreach (Match m in Regex.Matches(cmd.Substring(2), "(LW|CO|RO)([0-9]{4})|(PS|CE|CC)(.)"))
                {
                    // Widths and offsets come in 1/100 inch and are read back in dots.
                    string dots = Math.Round(ToInt(m.Groups[2].Value) * ToInt(state["DPI"]) / 100.0).ToString(CultureInfo.InvariantCulture);
                    string v = m.Groups[4].Value;
                    switch (m.Groups[1].Value + m.Groups[3].Value)
                    {
                        case "LW": state["DLABELWIDTH"] = dots; break;
                        case "CO": state["DCOLUMNOFFSET"] = dots; break;
                        case "RO": state["DROWOFFSET"] = dots; break;
                        case "PS": state["DPRESENTSENSOR"] = v == "Y" ? "E" : "N"; break;
                        case "CE": state["DCUTTEREQUIPPED"] = v == "Y" ? "E" : "N"; break;
                        case "CC": state["DCONTROLCODES"] = v; break;
                    }
                }
        }

        /// <summary>The SATO page: "ESC PCk,v" inside ESC A ... ESC Z.</summary>
        void Sato(string cmd)
        {
            string[] a = cmd.StartsWith("PC") ? cmd.Substring(2).Split(',') : new string[0];
            string[] codes = { "3", "9", "10", "25", "17", "16", "19", "18", "20", "21", "22", "23" };
            string[] keys = { "SPRINT", "SDARKNESS", "SSENSORTYPE", "SLABELGAP", "SHORLABELSIZE", "SVERLABELSIZE",
                              "SHORPITCH", "SVERPITCH", "SPITCHOFFSET", "STEAROFFSET", "SCUTTEROFFSET", "SDISPENSEROFFSET" };
            int i = a.Length > 1 ? Array.IndexOf(codes, a[0]) : -1;
            // The reader adds 2 to SPRINT; the writer sends that sum ("A" for 10).
            if (i >= 0)
                state[keys[i]] = i == 0 ? Math.Max(0, (a[1] == "A" ? 10 : ToInt(a[1])) - 2).ToString() : a[1];
        }

        /// <summary>@YEAR = "yy" ... @SECOND = "s": moves this printer's clock.</summary>
        void Clock(string line)
        {
            string[] kv = line.Substring(1).Split('=');
            int field = kv.Length > 1 ? Array.IndexOf(ClockKeys, kv[0].Trim().ToUpperInvariant()) : -1;
            if (field < 0)
                return;
            DateTime t = DateTime.Now + clockOffset;
            int[] v = { t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second };
            v[field] = ToInt(Unquote(kv[1]));
            v[0] = Clamp(v[0] < 100 ? 2000 + v[0] : v[0], 1, 9999);
            v[1] = Clamp(v[1], 1, 12);
            clockOffset = new DateTime(v[0], v[1], Clamp(v[2], 1, DateTime.DaysInMonth(v[0], v[1])),
                Clamp(v[3], 0, 23), Clamp(v[4], 0, 59), Clamp(v[5], 0, 59)) - DateTime.Now;
            Tick();
        }

        void Tick()
        {
            DateTime t = DateTime.Now + clockOffset;
            int[] v = { t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second };
            for (int i = 0; i < ClockKeys.Length; i++)
                state[ClockKeys[i]] = v[i].ToString();
        }

        /// <summary>Free space in KB (PHYSPACE less the files, in 1 KB blocks), after every file change.</summary>
        void UpdateSpace()
        {
            foreach (string d in Devices)
            {
                long used = files[d].Values.Sum(f => (f.Length + 1023L) / 1024);
                state[d[0] + "FREESPACE"] = Math.Max(0, ToInt(state[d[0] + "PHYSPACE"]) - used).ToString();
            }
        }

        // ---------------------------------------------------------------- helpers

        /// <summary>Adds the entry to the log and prints it with this printer's address.</summary>
        internal void Record(string text, string reply = null)
        {
            lock (sync) log.Add(text);
            if (reply != null && reply.Length > 120)
                reply = reply.Substring(0, 60) + "... (" + reply.Length + " chars)";
            output.WriteLine(Address + " < " + text + (reply == null ? "" : "   -> " + Visible(reply)));
        }

        static string Visible(string s) => string.Concat(s.Select(ch => ch < 0x20 ? "<" + ((int)ch).ToString("X2") + ">" : ch.ToString()));

        /// <summary>Cuts the first word (upper case) off rest.</summary>
        static string Pop(ref string rest)
        {
            rest = rest.TrimStart();
            int i = rest.IndexOf(' ');
            string w = i < 0 ? rest : rest.Substring(0, i);
            rest = i < 0 ? "" : rest.Substring(i + 1).Trim();
            return w.ToUpperInvariant();
        }

        /// <summary>Comma-separated arguments, quotes removed (commas inside quotes kept).</summary>
        static string[] Args(string s)
        {
            List<string> r = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool quoted = false;
            foreach (char ch in s)
            {
                if (ch == '"')
                    quoted = !quoted;
                else if (ch == ',' && !quoted)
                {
                    r.Add(cur.ToString().Trim());
                    cur.Clear();
                }
                else
                    cur.Append(ch);
            }
            if (s.Trim().Length > 0)
                r.Add(cur.ToString().Trim());
            return r.ToArray();
        }

        static string Unquote(string s)
        {
            s = s.Trim();
            return s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s.Trim('"');
        }

        /// <summary>Cuts a device head "F," or "E," off rest: FLASH, CARD, else DRAM.</summary>
        static string Device(ref string rest)
        {
            rest = rest.Trim();
            string head = rest.Length >= 2 ? rest.Substring(0, 2).ToUpperInvariant() : "";
            if (head != "F," && head != "E,")
                return "DRAM";
            rest = rest.Substring(2).Trim();
            return head == "F," ? "FLASH" : "CARD";
        }

        /// <summary>A length in dots from "12.5 mm", "96 dot" or inches ("0.12").</summary>
        float Dots(string s)
        {
            s = s.Trim().ToLowerInvariant();
            double dpi = ToInt(state["DPI"]), scale = s.EndsWith("mm") ? ((int)(dpi / 25.4 * 100) + 5) / 10 * 10 / 100.0 : s.EndsWith("dot") ? 1 : dpi;
            double v;
            double.TryParse(s.TrimEnd('m', 'd', 'o', 't', ' '), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return (float)(v * scale);
        }

        static string Fmt(float v) => Math.Round(v, 2).ToString("0.##", CultureInfo.InvariantCulture);

        static string Digits(string s)
        {
            int v;
            return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v.ToString() : s.Trim();
        }

        static int ToInt(string s)
        {
            int v;
            return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        static int Clamp(int v, int lo, int hi) => v < lo ? lo : v > hi ? hi : v;

        static void Put(Dictionary<string, string> table, string pairs)
        {
            foreach (string kv in pairs.Split(';'))
                table[kv.Substring(0, kv.IndexOf('='))] = kv.Substring(kv.IndexOf('=') + 1);
        }

        static Encoding GetBig5()
        {
            try
            {
                return Encoding.GetEncoding("BIG5");
            }
            catch (Exception)
            {
                // Without BIG5 (no I18N.CJK on Mono) bytes still pass one to one.
                return Encoding.GetEncoding(28591);
            }
        }
    }
}
