/*
 * Drives Parser the two ways the forms do: a SortedList job handed to Parser.t_sendCommand on its
 * own thread, or CmdParser on a Parser after set_interface with interface 3. Each call goes to the
 * Printer objects of one shared StandIn, and the test then checks what that printer logged, stored
 * or answered. Each test takes its own address, so printer state does not leak between tests,
 * while the static Globol values are reset by the tests that read them. Until polls because the
 * printer logs a command some time after the call has returned. Two tests use addresses outside
 * the fixture's range: one runs its own TcpListener and one expects no printer at all.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NewDiagTool;
using PrinterStandIn;
using Xunit;
using Cmd = NewDiagTool.Form1._eCommnadNum;

/// <summary>One stand-in for every test that needs printers (it binds the discovery port).</summary>
public sealed class StandInFixture : IDisposable
{
    public readonly StandIn StandIn = new StandIn(Enumerable.Range(11, 15).Select(i => "127.0.0." + i), TextWriter.Null);

    public void Dispose()
    {
        // Runs after the last test of the collection and frees every port, so a later run can bind
        // them again.
        StandIn.Dispose();
    }
}

/// <summary>
/// Tests marked with this collection share the one StandInFixture, and xUnit runs them one after
/// another rather than in parallel.
/// </summary>
[CollectionDefinition("PrinterStandIn")]
public class PrinterStandInCollection : ICollectionFixture<StandInFixture>
{
}

/// <summary>
/// The commands as the forms give them: a SortedList to Parser.t_sendCommand on a thread, or
/// CmdParser after set_interface. Each test has a printer of its own.
/// </summary>
[Collection("PrinterStandIn")]
public class DispatchTests
{
    readonly StandIn standIn;

    public DispatchTests(StandInFixture fixture)
    {
        standIn = fixture.StandIn;
    }

    /// <summary>
    /// Builds the table that t_sendCommand reads. "dat" is left out when dat is null, so the key is
    /// absent rather than holding null. Callers add more keys, such as "mac", "filename" or
    /// "restart", before Run.
    /// </summary>
    static SortedList Job(string ip, Cmd inst, object dat = null)
    {
        SortedList p = new SortedList();
        p.Add("ip", ip);
        p.Add("inst", inst);
        if (dat != null)
            p.Add("dat", dat);
        return p;
    }

    /// <summary>Starts the sender thread and waits for its event (or for the thread, without one).</summary>
    static void Run(SortedList p, bool withEvent = true)
    {
        // The event is added before the thread starts, so the job sees it from the beginning.
        // Without an event the test waits for the thread itself, which is how the no-event callers
        // are exercised. A wait that times out after 30 seconds fails the test instead of hanging
        // it.
        ManualResetEvent e = new ManualResetEvent(false);
        if (withEvent)
            p.Add("event", e);
        Thread t = new Thread(Parser.t_sendCommand);
        t.Start(p);
        Assert.True(withEvent ? e.WaitOne(30000) : t.Join(30000));
    }

    static Parser At(string ip)
    {
        Parser p = new Parser();
        // Every Call and CmdParser in these tests passes the same interface number 3 that is set
        // here.
        p.set_interface(3, new Parser._NetS { IP = ip });
        return p;
    }

    static int Call(Parser p, Cmd cmd, object data, object arg = null)
    {
        // data is passed by value, so a result that CmdParser hands back only through the ref
        // argument is lost. Tests that need such a result call CmdParser directly.
        return p.CmdParser(cmd, 3, ref data, arg);
    }

    /// <summary>The printer takes what came on a closed connection in its own time.</summary>
    static void Until(Func<bool> done)
    {
        // Polls up to 100 times at 50 ms, about five seconds, then asserts once more, so a timeout
        // fails while the condition is still false.
        for (int i = 0; i < 100 && !done(); i++)
            Thread.Sleep(50);
        Assert.True(done());
    }

    static string TempFile(string name, string text)
    {
        // A fresh GUID folder for each call keeps the file name exactly as given, and tests that
        // write the same name cannot collide.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, name), text);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void TestPageIsLaidOutForThePrintersPaper()
    {
        Printer printer = standIn["127.0.0.11"];
        Run(Job(printer.Address, Cmd.PRINT_TEST_FORM));
        // Waits for PRINT 1 before checking the other lines of the page.
        Until(() => printer.Log.Contains("PRINT 1"));
        Assert.Contains("DIAGNOSTIC REPORT PAPERHEIGHT", printer.Log);
        Assert.Contains("BOX 16,16,796,390,4", printer.Log);
        Assert.Contains("BARCODE  98,32,\"39\",50,1,90,2,4,\"1234567890\"", printer.Log);

        // A resolution it cannot use gives a receive error, and the connection is closed all the same.
        printer.Set("DPI", "0");
        Parser p = At(printer.Address);
        Assert.Equal(3, Call(p, Cmd.PRINT_TEST_FORM, null));
        printer.Set("DPI", "203");
        // DPI is restored before this check, so later use of this printer sees 203. The check
        // requires that no Established connection to port 9100 of this printer remains after the
        // error return.
        Assert.DoesNotContain(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(),
            c => c.RemoteEndPoint.ToString() == printer.Address + ":9100" && c.State == TcpState.Established);
        // Keeps p reachable until after the connection check, so the check cannot pass only
        // because p was collected.
        GC.KeepAlive(p);
    }

    [Fact]
    public void CalibrateResetAndDefaults()
    {
        Printer printer = standIn["127.0.0.12"];
        // SPEED is moved away from 4.0 first, so reading 4.0 afterwards shows that
        // SET_PRINTER_DEFAULT took effect.
        printer.Set("SPEED", "2.0");
        Run(Job(printer.Address, Cmd.SET_PRINTER_DEFAULT));
        Until(() => printer.Get("SPEED") == "4.0");
        Parser._SensorCalib calib = new Parser._SensorCalib { Enable = true, MediaType = 1, PaperSize = 30, GapBmSize = 3 };
        Run(Job(printer.Address, Cmd.SET_PRINTER_CALIBRATE, calib));
        // The expected BLINEDETECT 30,3 and SENSORMODE 1 match PaperSize 30, GapBmSize 3 and
        // MediaType 1 of calib.
        Until(() => printer.Log.Contains("BLINEDETECT 30,3"));
        Assert.Equal("1", printer.Get("SENSORMODE"));
        // ProfileForm's reset on closing comes without an event.
        Run(Job(printer.Address, Cmd.SET_PRINTER_RESET), false);
        Until(() => printer.Log.Contains("ESC ! R (reset)"));
    }

    [Fact]
    public void FunctionCommandsSendTheirLines()
    {
        Printer printer = standIn["127.0.0.13"];
        // WIFISSID is made non-empty, so the empty value at the end shows that one of the four
        // commands cleared it.
        printer.Set("WIFISSID", "Office");
        foreach (Cmd c in new[] { Cmd.SET_PRINTER_SELFTEST, Cmd.IGNORE_AUTOBAS, Cmd.QUIT_LINE_MODE, Cmd.WIRELESS_DEFAULT })
            Run(Job(printer.Address, c));
        string[] lines = { "SELFTEST", "SET AUTOBAS OFF", "SET LINEMODE OFF", "WLAN DEFAULT" };
        Until(() => lines.All(printer.Log.Contains));
        // Exactly four log lines, so each command must send just its one line and nothing else.
        Assert.Equal(4, printer.Log.Length);
        Assert.Equal("", printer.Get("WIFISSID"));
    }

    [Fact]
    public void SendDataFromCommToolAndFileManager()
    {
        Printer printer = standIn["127.0.0.14"];
        // The printer reports its MAC with dashes, while the jobs and the Globol._progess keys use
        // colons.
        string mac = printer.Get("MACADDR").Replace('-', ':');
        Run(Job(printer.Address, Cmd.SEND_DATA, Encoding.GetEncoding("BIG5").GetBytes("SET PASSWORD \"P1\"\r\n")));
        Until(() => printer.Get("PASSWORD") == "P1");

        // CommTool's file send has no event: it waits for the progress under the MAC.
        SortedList file = Job(printer.Address, Cmd.SEND_DATA, Encoding.ASCII.GetBytes("CLS\r\nPRINT 3\r\n"));
        file.Add("mac", mac);
        file.Add("filename", new string[] { });
        // Globol._progess is static and shared, and it is cleared so that the 100 read below can
        // only come from this send.
        Globol._progess.Clear();
        Run(file, false);
        // Read right after Run, because the sender thread has ended by then. The printer's PRINT 3
        // may still arrive later, hence the Until that follows.
        Assert.Equal(100, Globol._progess[mac]);
        Until(() => printer.Log.Contains("PRINT 3"));

        // FileManager's custom logo: INSTALL, then the printer is reset.
        SortedList logo = Job(printer.Address, Cmd.SEND_DATA, Encoding.ASCII.GetBytes("INSTALL \"LOGO.LCD\",3,abc"));
        logo.Add("mac", mac);
        // With "restart" the job resets the printer after the INSTALL, so the reset must be the
        // last log line. By then the data "abc" is stored as LOGO.LCD on FLASH.
        logo.Add("restart", true);
        Run(logo);
        Until(() => printer.Log.Last() == "ESC ! R (reset)");
        Assert.Equal("abc", Encoding.ASCII.GetString(printer.Files("FLASH")["LOGO.LCD"]));
    }

    [Fact]
    public void DownloadOfTwoFilesThenFileInfo()
    {
        Printer printer = standIn["127.0.0.15"];
        string mac = printer.Get("MACADDR").Replace('-', ':');
        SortedList multi = new SortedList();
        string[] names = { "A.BAS", "B.BAS" };
        for (int k = 0; k < names.Length; k++)
            multi.Add(k, new Parser._FileDownload { PCFileName = TempFile(names[k], "REM " + k), PrinterFileName = names[k], Device = 1 });
        SortedList p = Job(printer.Address, Cmd.DOWNLOAD_FILE, multi);
        p.Add("mac", mac);
        p.Add("may_multi_download_file", true);
        p.Add("filename", names);
        Globol._progess.Clear();
        Run(p);
        // With "may_multi_download_file", progress is kept for each file under the key mac*name:
        // two files give two keys, each ending at 100.
        Assert.Equal(new object[] { 100, 100 }, new[] { mac + "*A.BAS", mac + "*B.BAS" }.Select(k => Globol._progess[k]));
        Until(() => printer.Files("FLASH").Count == 2);
        Assert.Equal("REM 1", Encoding.ASCII.GetString(printer.Files("FLASH")["B.BAS"]));

        // Room for three entries. The checks expect index 1 to hold the FLASH names, each ending
        // in CR, with the space values 4096 and 4094, and index 0 to hold an empty name list.
        Parser._FileInfo[] info = new Parser._FileInfo[3];
        Run(Job(printer.Address, Cmd.READ_FILE_INFO, info));
        Assert.Equal("A.BAS\rB.BAS\r", info[1].FileName);
        Assert.Equal(new[] { 4096, 4094 }, new[] { info[1].PhysicalSpace, info[1].FreeSpace });
        Assert.Equal(string.Empty, info[0].FileName);
    }

    [Fact]
    public void HttpUploadReachesTheCard()
    {
        Printer printer = standIn["127.0.0.16"];
        SortedList multi = new SortedList();
        // Device 2 is checked to land on CARD, with "http_download_file" set in the job.
        multi.Add(0, new Parser._FileDownload { PCFileName = TempFile("WEB.BAS", "REM WEB"), PrinterFileName = "WEB.BAS", Device = 2 });
        SortedList p = Job(printer.Address, Cmd.HTTP_DOWNLOAD_FILE, multi);
        p.Add("mac", "02:00:00:00:00:10");
        p.Add("http_download_file", true);
        p.Add("may_multi_download_file", true);
        p.Add("filename", new[] { "WEB.BAS" });
        Run(p);
        Until(() => printer.Files("CARD").ContainsKey("WEB.BAS"));
        Assert.Equal("REM WEB", Encoding.ASCII.GetString(printer.Files("CARD")["WEB.BAS"]));
    }

    [Fact]
    public void DeleteRemovesTheNamedFiles()
    {
        Printer printer = standIn["127.0.0.17"];
        Parser p = At(printer.Address);
        // The three files go out one by one over the same Parser. The delete then names two of
        // them joined by '*' and passes "F," as arg, after which only B.BAS may remain.
        foreach (string name in new[] { "A.BAS", "B.BAS", "C.BAS" })
            Assert.Equal(0, Call(p, Cmd.DOWNLOAD_FILE, new Parser._FileDownload { PCFileName = TempFile(name, "x"), PrinterFileName = name, Device = 1 }));
        Until(() => printer.Files("FLASH").Count == 3);
        Assert.Equal(0, Call(p, Cmd.DELETE_FILE, "A.BAS*C.BAS", "F,"));
        Until(() => printer.Files("FLASH").Count == 1);
        Assert.True(printer.Files("FLASH").ContainsKey("B.BAS"));
    }

    [Fact]
    public void FormatEmptiesTheDevice()
    {
        Printer printer = standIn["127.0.0.18"];
        Assert.Equal(0, Call(At(printer.Address), Cmd.DOWNLOAD_FILE, new Parser._FileDownload { PCFileName = TempFile("D.BAS", "x"), PrinterFileName = "D.BAS", Device = 2 }));
        Until(() => printer.Files("CARD").Count == 1);
        Run(Job(printer.Address, Cmd.FORMAT_DECIVE, 2));
        Until(() => printer.Files("CARD").Count == 0);
        // FORMAT_DECIVE with dat 2 must empty the CARD, where Device 2 put D.BAS, and the printer
        // must log this KILL line.
        Assert.Contains("KILL E,\"*.*\"", printer.Log);
    }

    [Fact]
    public void DumpModesAndLoadOfTheDump()
    {
        Printer printer = standIn["127.0.0.19"];
        Parser p = At(printer.Address);
        // Modes 0, 1 and 2 are sent in turn. The checks that follow expect the dump mode in the
        // log, Card.txt on the CARD, and the later PRINT 7 to be what LOAD_FILE reads back from
        // Dump.txt.
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_DUMP, new Parser._DumpTextData { Mode = 0, FileName = "Dump.txt" }));
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_DUMP, new Parser._DumpTextData { Mode = 1, FileName = "Card.txt" }));
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_DUMP, new Parser._DumpTextData { Mode = 2, FileName = "Dump.txt" }));
        Assert.Equal(0, Call(p, Cmd.SEND_DATA, Encoding.ASCII.GetBytes("PRINT 7\r\n")));
        Until(() => printer.Log.Contains("PRINT 7"));
        Assert.Contains("ESC ! D (dump mode)", printer.Log);
        Assert.True(printer.Files("CARD").ContainsKey("Card.txt"));

        Parser._LoadFile lf = new Parser._LoadFile { FileName = "Dump.txt", FileMaxLen = 1048576 };
        lf.FileData = new byte[lf.FileMaxLen];
        Assert.Equal(0, Call(p, Cmd.LOAD_FILE, lf));
        // The whole of FileData is decoded, so this passes only if FileData ends up holding just
        // the nine bytes of "PRINT 7\r\n" and not the full 1048576.
        Assert.Equal("PRINT 7\r\n", Encoding.ASCII.GetString(lf.FileData));
    }

    [Fact]
    public void PasswordIsReadAndSet()
    {
        Printer printer = standIn["127.0.0.20"];
        printer.Set("PASSWORD", "OLD1");
        Parser p = At(printer.Address);
        char[] buffer = new char[1024];
        Assert.Equal(0, Call(p, Cmd.READ_PRINTER_PASSWORD, buffer));
        // Places of the 1024-char buffer that were not filled stay '\0' and are removed before
        // comparing.
        Assert.Equal("OLD1", new string(buffer).Replace("\0", string.Empty));
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_PASSWORD, "NEW2"));
        Until(() => printer.Get("PASSWORD") == "NEW2");
    }

    [Fact]
    public void IpReadFillsTheEthernetFields()
    {
        Printer printer = standIn["127.0.0.21"];
        printer.Set("DHCP", "1");
        object info = new Parser._PrinterConfig();
        // Called directly rather than through Call, so the filled _PrinterConfig comes back in
        // info and is cast back. The expected mask, gateway and raw port are the fixed values the
        // printer reports for a 127.0.0.x address.
        Assert.Equal(0, At(printer.Address).CmdParser(Cmd.IP_READ, 3, ref info));
        Parser._PrinterConfig c = (Parser._PrinterConfig)info;
        Assert.True(c.DHCP);
        Assert.Equal(new[] { "127.0.0.21", "127.0.0.21", "255.0.0.0", "127.0.0.1", printer.Get("NETNAME"), printer.Get("MACADDR"), "9100" },
            new[] { c.IPData, c.LastUsedIP, c.MaskData, c.GateWayData, c.PrinterName, c.MACAddr, c.RawPort });
    }

    [Fact]
    public void BluetoothAndWifiScans()
    {
        Parser p = At("127.0.0.22");
        // Globol.n_progress is zeroed before each scan, so the 100 after it must come from that
        // scan. Total goes in as 1 and must come back as 2.
        Globol.n_progress = 0;
        object bt = new Parser._ScanBTInfo { Total = 1 };
        Assert.Equal(0, p.CmdParser(Cmd.BT_SCAN_DEVICE, 3, ref bt));
        Parser._ScanBTInfo b = (Parser._ScanBTInfo)bt;
        Assert.True(b.ModuleConnect);
        Assert.Equal(2, b.Total);
        Assert.Equal(new[] { "02:00:00:00:30:02", "BT-Device-2" }, new[] { b.MAC[1], b.Name[1] });
        Assert.Equal(100, Globol.n_progress);

        Globol.n_progress = 0;
        object ap = new Parser._ScanAPInfo();
        Assert.Equal(0, p.CmdParser(Cmd.WLAN_SCAN_AP, 3, ref ap));
        Parser._ScanAPInfo a = (Parser._ScanAPInfo)ap;
        Assert.Equal(new[] { "LabNet-WPA", "LabNet-Open" }, a.SSID);
        Assert.Equal(new[] { 2, 0 }, a.Encryption);
        Assert.Equal(2, a.Total);
        Assert.Equal(100, Globol.n_progress);

        Assert.Equal(0, Call(p, Cmd.SET_BT_MASTER, b.MAC[0]));
        // The MAC that the scan returned first is sent back as the master and must show up under
        // BTMASTER.
        Until(() => standIn["127.0.0.22"].Get("BTMASTER") == b.MAC[0]);
    }

    [Fact]
    public void BypassModeAndTheDongleCalls()
    {
        Printer printer = standIn["127.0.0.23"];
        Parser p = At(printer.Address);
        Assert.Equal(0, Call(p, Cmd.SET_USB_TO_COM_BYPASS_MODE, null));
        Until(() => printer.Bypass);
        // bt starts false and wifi true, so the expected true and false show that both were
        // written.
        bool bt = false, wifi = true;
        Assert.Equal(0, p.CheckWhichDongle(3, ref bt, ref wifi));
        Assert.True(bt);
        Assert.False(wifi);
        Parser._PrinterConfig cfg = new Parser._PrinterConfig { IsExBT = 1 };
        Assert.Equal(0, p.GetExtModuleInfo(3, ref cfg));
        Assert.Equal(new[] { printer.ExternalModule["BTNAME"], "1234" }, new[] { cfg.ExBTName, cfg.ExBTPinCode });
        // SET_PRINTER_RESET with a null arg must take the printer out of bypass mode.
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_RESET, null, null));
        Until(() => !printer.Bypass);
    }

    [Fact]
    public void SerialRateIsSentInItsShortForm()
    {
        Printer printer = standIn["127.0.0.25"];
        // The RS232 tab's combo index: 7 is 57600, after the empty first item.
        object config = new Parser._PrinterConfig { BaudRateFlag = 1, BaudRate = 7, DataBit = 1 };
        Assert.Equal(0, Call(At(printer.Address), Cmd.SET_PRINTER_CONFIG, config, 1));
        Until(() => printer.Get("BAUDRATE") == "57600");
        // The printer stores 57600, but the command line carries it as 57.
        Assert.Contains("SET COM1 57,None,8,1", printer.Log);
    }

    [Fact]
    public void StatusReadsTheRibbonBitsOverTheNetwork()
    {
        // A printer out of ribbon whose 8-byte extended status has the ribbon jam bit 0x08 in byte 4.
        TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.30"), 9100);
        listener.Start();
        // Answers the first two messages in order, one byte 0x08 and then eight bytes with 0x08 in
        // byte 4, and waits for a third message before closing the socket.
        Thread printer = new Thread(() =>
        {
            using (Socket s = listener.AcceptSocket())
            {
                byte[] b = new byte[16];
                foreach (byte[] reply in new[] { new byte[] { 0x08 }, new byte[] { 0, 0, 0, 0, 0x08, 0, 0, 0 } })
                {
                    s.Receive(b);
                    s.Send(reply);
                }
                s.Receive(b);
            }
        });
        printer.Start();
        object info = new Parser._PrinterConfig();
        Assert.Equal(0, At("127.0.0.30").CmdParser(Cmd.READ_PRINTER_STATUS, 3, ref info));
        Assert.True(printer.Join(30000));
        listener.Stop();
        Parser._PrinterConfig c = (Parser._PrinterConfig)info;
        // Expects out of ribbon and ribbon jam set, and ribbon empty clear.
        Assert.Equal(new byte[] { 1, 1, 0 }, new[] { c.OutOfRibbon, c.RibbonJam, c.RibbonEmpty });
    }

    [Fact]
    public void ClockIsSetAndReadBack()
    {
        Parser p = At("127.0.0.24");
        Parser._RTCArray set = new Parser._RTCArray { Year = 2031, Month = 5, Date = 6, Hour = 7, Minute = 8, Second = 9 };
        Assert.Equal(0, Call(p, Cmd.SET_PRINTER_TIME, set));
        // The year read back proves that the set arrived, since it differs from the printer's own
        // clock.
        Until(() => standIn["127.0.0.24"].Get("YEAR") == "2031");
        Parser._RTCArray read = new Parser._RTCArray();
        Assert.Equal(0, Call(p, Cmd.READ_PRINTER_TIME, read));
        Assert.Equal(new[] { 2031, 5, 6, 7, 8 }, new[] { read.Year, read.Month, read.Date, read.Hour, read.Minute });
        // The printer's clock may have moved on before the read, so the seconds may range from 9
        // to 20.
        Assert.InRange(read.Second, 9, 20);
    }

    [Fact]
    public void NoPrinterGivesPortOpenErrorAndStillSetsTheEvent()
    {
        SortedList p = Job("127.0.0.99", Cmd.DOWNLOAD_FILE, new Parser._FileDownload { PCFileName = TempFile("F.BAS", "x"), PrinterFileName = "F.BAS" });
        p.Add("mac", "02:00:00:00:00:99");
        p.Add("filename", new[] { "F.BAS" });
        Run(p);
        Assert.Equal(100, Globol._progess["02:00:00:00:00:99*F.BAS"]);
        Assert.Equal(1, Call(At("127.0.0.99"), Cmd.SET_PRINTER_RESET, null));
        // CmdParser is expected to return 1 for a reset with no printer, and 6 for the command
        // value 99.
        Assert.Equal(6, Call(At("127.0.0.99"), (Cmd)99, null));
    }
}
