using System;
using System.Collections;
using System.Text;
using System.Threading;

namespace NewDiagTool
{
    public partial class Parser
    {
        /// <summary>
        /// Runs one command on the interface chosen by set_interface and returns the worker's
        /// code: 0 ok, 1 port open error, 2 send error, 3 receive error, 4 file error, 6 for a
        /// command that has no worker. data carries what the worker reads and fills; arg is the
        /// group of READ_PRINTER_CONFIG, the page of SET_PRINTER_CONFIG, the device head of
        /// DELETE_FILE and the progress file name of SEND_DATA.
        /// </summary>
        public int CmdParser(Form1._eCommnadNum cmd, int InterFace, ref object data, object arg = null)
        {
            switch (cmd)
            {
                case Form1._eCommnadNum.READ_PRINTER_CONFIG:
                    return this.ReadPrintConfig(InterFace, ref data, arg);
                case Form1._eCommnadNum.READ_PRINTER_STATUS:
                    return this.ReadPrintStatus(InterFace, ref data);
                case Form1._eCommnadNum.SET_PRINTER_CONFIG:
                    return this.SetPrintConfig(InterFace, ref data, (int)arg);
                case Form1._eCommnadNum.IP_SETUP:
                    return this.SetPrinterIP(InterFace, ref data);
                case Form1._eCommnadNum.NAME_SETUP:
                    return this.SetPrinterName(InterFace, ref data);
                case Form1._eCommnadNum.RAW_SETUP:
                    return this.SetPrinterRAW(InterFace, ref data);
                case Form1._eCommnadNum.IP_READ:
                    return this.ReadPrinterIP(InterFace, ref data);
                case Form1._eCommnadNum.PRINT_TEST_FORM:
                    {
                        // The test page is laid out for the paper and resolution the printer
                        // reports.
                        object config = new Parser._PrinterConfig();
                        int result = this.ReadPrintDPI(InterFace, ref config);
                        if (result != 0)
                        {
                            return result;
                        }
                        Parser._PrinterConfig printerConfig = (Parser._PrinterConfig)config;
                        Parser._PrinterTest printerTest = new Parser._PrinterTest();
                        printerTest.PaperWidth = printerConfig.PaperWidth;
                        printerTest.PaperHeight = printerConfig.PaperHeight;
                        printerTest.PrinterMMDot = printerConfig.PrinterMMDot;
                        object test = printerTest;
                        return this.PrintTestForm(InterFace, ref test);
                    }
                case Form1._eCommnadNum.SET_PRINTER_CALIBRATE:
                    return this.SetPrintCalibrate(InterFace, ref data);
                case Form1._eCommnadNum.SET_PRINTER_RESET:
                    return this.SetPrintReset(InterFace);
                case Form1._eCommnadNum.SET_PRINTER_DEFAULT:
                    return this.SetPrintDefault(InterFace);
                case Form1._eCommnadNum.SET_PRINTER_SELFTEST:
                    return this.SendPrinterLine(InterFace, "SELFTEST");
                case Form1._eCommnadNum.IGNORE_AUTOBAS:
                    return this.SendPrinterLine(InterFace, "SET AUTOBAS OFF");
                case Form1._eCommnadNum.QUIT_LINE_MODE:
                    return this.SendPrinterLine(InterFace, "SET LINEMODE OFF");
                case Form1._eCommnadNum.WIRELESS_DEFAULT:
                    return this.SendPrinterLine(InterFace, "WLAN DEFAULT");
                case Form1._eCommnadNum.SET_PRINTER_DUMP:
                    return this.SetPrintDump(InterFace, ref data);
                case Form1._eCommnadNum.LOAD_FILE:
                    return this.ReadPrintFile(InterFace, ref data);
                case Form1._eCommnadNum.READ_PRINTER_PASSWORD:
                    return this.ReadPrinterPassword(InterFace, ref data);
                case Form1._eCommnadNum.SET_PRINTER_PASSWORD:
                    return this.SendPrinterLine(InterFace, "SET PASSWORD \"" + (string)data + "\"");
                case Form1._eCommnadNum.FORMAT_DECIVE:
                    return this.PrintFormatDevice(InterFace, ref data);
                case Form1._eCommnadNum.READ_FILE_INFO:
                    return this.ReadPrintFileInfo(InterFace, ref data);
                case Form1._eCommnadNum.DOWNLOAD_FILE:
                    return this.PrintDownloadFile(InterFace, ref data);
                case Form1._eCommnadNum.HTTP_DOWNLOAD_FILE:
                    return this.PrintHttpDownloadFile(InterFace, ref data);
                case Form1._eCommnadNum.DELETE_FILE:
                    return this.PrintDeleteFile(InterFace, ref data, (string)arg);
                case Form1._eCommnadNum.SEND_DATA:
                    {
                        object filename = arg;
                        return this.PrintSendData(InterFace, ref data, ref filename);
                    }
                case Form1._eCommnadNum.BT_SCAN_DEVICE:
                    return this.ScanBTDevice(InterFace, ref data);
                case Form1._eCommnadNum.WLAN_SCAN_AP:
                    return this.ScanWlanAP(InterFace, ref data);
                case Form1._eCommnadNum.SET_BT_MASTER:
                    return this.SendPrinterLine(InterFace, "BT MASTER \"" + (string)data + "\"");
                case Form1._eCommnadNum.SET_USB_TO_COM_BYPASS_MODE:
                    return this.SendPrinterLine(InterFace, "SET BYPASS ON");
                case Form1._eCommnadNum.READ_PRINTER_TIME:
                    return this.ReadPrinterTime(InterFace, ref data);
                case Form1._eCommnadNum.SET_PRINTER_TIME:
                    return this.SetPrinterTime(InterFace, ref data);
            }
            return 6;
        }

        /// <summary>
        /// Sender thread of the forms. o is a SortedList: "usb" (device path) or "ip", "inst" the
        /// command, "dat" its data, "mac" the progress key of the printer, "filename" the file
        /// names whose progress keys mac*name start at 0, "may_multi_download_file" (dat is then
        /// a SortedList of _FileDownload, sent one by one), "http_download_file" (port 80),
        /// "restart" (reset the printer after the send) and "event", set when the thread ends
        /// whatever happened. When the thread ends, failure included, every progress key of the
        /// printer stands at 100, so the forms' progress loops end.
        /// </summary>
        public static void t_sendCommand(object o)
        {
            SortedList sl = (SortedList)o;
            Parser p = new Parser();
            int result = 5;
            string[] names = new string[0];
            try
            {
                int InterFace = 0;
                if (sl.ContainsKey("usb"))
                {
                    p.set_interface(InterFace, (string)sl["usb"]);
                }
                else
                {
                    Parser._NetS net = new Parser._NetS();
                    net.IP = (string)sl["ip"];
                    if (sl.ContainsKey("http_download_file") && (bool)sl["http_download_file"])
                    {
                        net.Port = 80;
                    }
                    InterFace = 3;
                    p.set_interface(InterFace, net);
                }
                if (sl.ContainsKey("filename"))
                {
                    names = (string[])sl["filename"];
                }
                if (sl.ContainsKey("mac"))
                {
                    p._mac = (string)sl["mac"];
                    lock (Globol._progess.SyncRoot)
                    {
                        foreach (string name in names)
                        {
                            Globol._progess[p._mac + "*" + name] = 0;
                        }
                    }
                }
                Form1._eCommnadNum cmd = (Form1._eCommnadNum)sl["inst"];
                object dat = sl.ContainsKey("dat") ? sl["dat"] : null;
                object filename = (names.Length > 0) ? names[0] : null;
                if (sl.ContainsKey("may_multi_download_file") && (bool)sl["may_multi_download_file"])
                {
                    SortedList files = (SortedList)dat;
                    result = 0;
                    for (int i = 0; i < files.Count && result == 0; i++)
                    {
                        object file = files.GetByIndex(i);
                        result = p.CmdParser(cmd, InterFace, ref file, filename);
                    }
                }
                else
                {
                    result = p.CmdParser(cmd, InterFace, ref dat, filename);
                }
                if (result == 0 && sl.ContainsKey("restart") && (bool)sl["restart"])
                {
                    result = p.SetPrintReset(InterFace);
                }
            }
            catch (Exception)
            {
                result = 5;
            }
            finally
            {
                if (p._mac.Length > 0)
                {
                    p.EndProgress(names);
                }
                if (sl.ContainsKey("event"))
                {
                    ((ManualResetEvent)sl["event"]).Set();
                }
            }
        }

        /// <summary>
        /// Puts every progress key of this printer at 100: _mac alone, or _mac*name for the given
        /// names, and any other key SendCmd made under _mac.
        /// </summary>
        private void EndProgress(string[] names)
        {
            lock (Globol._progess.SyncRoot)
            {
                if (names.Length == 0)
                {
                    Globol._progess[this._mac] = 100;
                }
                foreach (string name in names)
                {
                    Globol._progess[this._mac + "*" + name] = 100;
                }
                foreach (object key in new ArrayList(Globol._progess.Keys))
                {
                    string s = (string)key;
                    if (s.Equals(this._mac) || s.StartsWith(this._mac + "*"))
                    {
                        Globol._progess[key] = 100;
                    }
                }
            }
        }

        /// <summary>
        /// Sends one command line, ended by CR LF. Returns 0, 1 if the port cannot be opened, 2 if
        /// the send fails.
        /// </summary>
        private int SendPrinterLine(int InterFace, string text)
        {
            return this.SendPrinterCmd(InterFace, Encoding.GetEncoding("BIG5").GetBytes(text + "\r\n"));
        }

        private int SendPrinterCmd(int InterFace, byte[] comm)
        {
            IntPtr hCom;
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                return 1;
            }
            if (!this.SendCmd(hCom, InterFace, comm, true, ""))
            {
                this.ClosePort(InterFace, hCom);
                return 2;
            }
            this.ClosePort(InterFace, hCom);
            return 0;
        }

        /// <summary>
        /// Dump mode from a _DumpTextData: Mode 1 saves what the printer gets to the card as
        /// FileName, Mode 2 to its memory as FileName (LOAD_FILE then fetches it), any other Mode
        /// prints it (ESC ! D).
        /// </summary>
        private int SetPrintDump(int InterFace, ref object o)
        {
            Parser._DumpTextData dumpTextData = (Parser._DumpTextData)o;
            if (dumpTextData.Mode == 1)
            {
                return this.SendPrinterLine(InterFace, "DUMP E,\"" + dumpTextData.FileName + "\"");
            }
            if (dumpTextData.Mode == 2)
            {
                return this.SendPrinterLine(InterFace, "DUMP \"" + dumpTextData.FileName + "\"");
            }
            return this.SendPrinterCmd(InterFace, new byte[] { 0x1B, 0x21, 0x44 });
        }

        /// <summary>
        /// Opens a query connection: the port, then InterFaceCmd. Returns 0 with the handle in
        /// hCom, 1 if the port cannot be opened, else the query's code with the port closed.
        /// </summary>
        private int OpenQueryPort(int InterFace, ref IntPtr hCom)
        {
            byte[] bytes = new byte[0];
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                return 1;
            }
            int status = this.GetPrinterConfig(hCom, InterFace, Parser.InterFaceCmd[InterFace], ref bytes);
            if (status != 0)
            {
                this.ClosePort(InterFace, hCom);
            }
            return status;
        }

        /// <summary>
        /// Fetches a printer file into the caller's _LoadFile: FileData becomes the file's bytes,
        /// at most FileMaxLen of them.
        /// </summary>
        private int ReadPrintFile(int InterFace, ref object o)
        {
            Parser._LoadFile loadFile = (Parser._LoadFile)o;
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT FILE \"" + loadFile.FileName + "\"\r\n", ref bytes);
            if (status == 0)
            {
                if (bytes.Length > loadFile.FileMaxLen)
                {
                    Array.Resize<byte>(ref bytes, loadFile.FileMaxLen);
                }
                loadFile.FileData = bytes;
            }
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Reads the printer password into the caller's char buffer; the rest of it is left as it
        /// is (the caller passes NULs).
        /// </summary>
        private int ReadPrinterPassword(int InterFace, ref object o)
        {
            char[] buffer = (char[])o;
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PASSWORD\r\n", ref bytes);
            if (status == 0)
            {
                string password = Encoding.GetEncoding("BIG5").GetString(bytes);
                password.CopyTo(0, buffer, 0, Math.Min(password.Length, buffer.Length));
            }
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Deletes the '*'-joined names of o from the device that head names: "" DRAM, "F,"
        /// FLASH, "E," card, as PrintFormatDevice writes KILL.
        /// </summary>
        private int PrintDeleteFile(int InterFace, ref object o, string head)
        {
            string text = string.Empty;
            foreach (string name in ((string)o).Split('*'))
            {
                text = text + "KILL " + head + "\"" + name + "\"\r\n";
            }
            return this.SendPrinterCmd(InterFace, Encoding.GetEncoding("BIG5").GetBytes(text));
        }

        /// <summary>
        /// Reads the Ethernet settings into the _PrinterConfig held in o. The record is written
        /// back on every exit, so values read before a failure are kept.
        /// </summary>
        private int ReadPrinterIP(int InterFace, ref object o)
        {
            Parser._PrinterConfig printerConfig = (Parser._PrinterConfig)o;
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            do
            {
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DHCP\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.DHCP = Parser.atoi(bytes) == 1;
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CONFIGIP\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.IPData = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT LASTUSEDIP\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.LastUsedIP = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CONFIGMASK\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.MaskData = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CONFIGGATEWAY\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.GateWayData = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT NETNAME\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.PrinterName = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MACADDR\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.MACAddr = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RAWPORT\r\n", ref bytes)) != 0)
                {
                    break;
                }
                printerConfig.RawPort = Encoding.GetEncoding("BIG5").GetString(bytes);
            }
            while (false);
            this.ClosePort(InterFace, hCom);
            o = printerConfig;
            return status;
        }

        /// <summary>
        /// Sends a scan command and collects the reply tokens up to the empty one, each split at
        /// its first ','. connect tells whether any reply came.
        /// </summary>
        private int ScanPrinterList(int InterFace, string command, ArrayList first, ArrayList second, ref bool connect)
        {
            IntPtr hCom = (IntPtr)(-1);
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            if (!this.SendCmd(hCom, InterFace, Encoding.GetEncoding("BIG5").GetBytes(command), false, ""))
            {
                this.ClosePort(InterFace, hCom);
                return 2;
            }
            while (true)
            {
                byte[] bytes = new byte[0];
                if (!this.ReadCmdToken(hCom, InterFace, ref bytes))
                {
                    status = 3;
                    break;
                }
                connect = true;
                if (bytes.Length == 0)
                {
                    break;
                }
                string item = Encoding.GetEncoding("BIG5").GetString(bytes);
                int comma = item.IndexOf(',');
                first.Add((comma < 0) ? item : item.Substring(0, comma));
                second.Add((comma < 0) ? string.Empty : item.Substring(comma + 1));
            }
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Fills the _ScanBTInfo held in o from "BT SCAN" (tokens "MAC,name"). Ends with
        /// Globol.n_progress at 100, which the profile form waits for.
        /// </summary>
        private int ScanBTDevice(int InterFace, ref object o)
        {
            Parser._ScanBTInfo scanBTInfo = (Parser._ScanBTInfo)o;
            ArrayList mac = new ArrayList();
            ArrayList name = new ArrayList();
            int status = this.ScanPrinterList(InterFace, "BT SCAN\r\n", mac, name, ref scanBTInfo.ModuleConnect);
            scanBTInfo.MAC = (string[])mac.ToArray(typeof(string));
            scanBTInfo.Name = (string[])name.ToArray(typeof(string));
            scanBTInfo.Total = mac.Count;
            o = scanBTInfo;
            Globol.n_progress = 100;
            return status;
        }

        /// <summary>
        /// Fills the _ScanAPInfo held in o from "WLAN SCAN" (tokens "e,SSID", e 0 none, 1 WEP,
        /// 2 WPA). Ends with Globol.n_progress at 100, which the profile form waits for.
        /// </summary>
        private int ScanWlanAP(int InterFace, ref object o)
        {
            Parser._ScanAPInfo scanAPInfo = (Parser._ScanAPInfo)o;
            ArrayList encryption = new ArrayList();
            ArrayList ssid = new ArrayList();
            int status = this.ScanPrinterList(InterFace, "WLAN SCAN\r\n", encryption, ssid, ref scanAPInfo.ModuleConnect);
            scanAPInfo.SSID = (string[])ssid.ToArray(typeof(string));
            scanAPInfo.Encryption = new int[encryption.Count];
            for (int i = 0; i < encryption.Count; i++)
            {
                scanAPInfo.Encryption[i] = Parser.atoi(Encoding.ASCII.GetBytes((string)encryption[i]));
            }
            scanAPInfo.Total = ssid.Count;
            o = scanAPInfo;
            Globol.n_progress = 100;
            return status;
        }

        /// <summary>
        /// Asks which external dongle the printer has (in bypass mode its module answers).
        /// </summary>
        public int CheckWhichDongle(int InterFace, ref bool bt, ref bool wifi)
        {
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ISBT\r\n", ref bytes)) == 0)
            {
                bt = Parser.atoi(bytes) != 0;
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ISWIFI\r\n", ref bytes)) == 0)
                {
                    wifi = Parser.atoi(bytes) != 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Reads the external Bluetooth module's name and PIN into ExBTName and ExBTPinCode.
        /// </summary>
        public int GetExtModuleInfo(int InterFace, ref Parser._PrinterConfig cfg)
        {
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = this.OpenQueryPort(InterFace, ref hCom);
            if (status != 0)
            {
                return status;
            }
            if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTNAME\r\n", ref bytes)) == 0)
            {
                cfg.ExBTName = Encoding.GetEncoding("BIG5").GetString(bytes);
                if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTPINCODE\r\n", ref bytes)) == 0)
                {
                    cfg.ExBTPinCode = Encoding.GetEncoding("BIG5").GetString(bytes);
                }
            }
            this.ClosePort(InterFace, hCom);
            return status;
        }
    }
}
