/*
 * Holds the helpers the window tests share and the ProfileForm tests that use them. Printers and
 * English build the discover_data and language tables the windows take, and Open starts a window
 * on its own STA thread with a message loop. On, Field, Until, Click, Shows, Type and Tab reach
 * that window only through its own thread and poll with a 15-second limit. Each ProfileForm test
 * starts a StandIn for the addresses it needs, changes boxes on one tab and presses Set or Read.
 * It then waits for the printer's stored value or the box's text rather than sleeping a fixed
 * time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;

public class ProfileFormTests
{
    /// <summary>discover_data as Form1 holds it: one selected online network printer per address.</summary>
    internal static SortedList Printers(params string[] ips)
    {
        SortedList list = new SortedList();
        // Index i becomes PRN-(i+1) with an address ending in 0(i+1): index 0 gives PRN-1 and
        // address ending 01. The single-digit form only holds for up to nine addresses.
        for (int i = 0; i < ips.Length; i++)
        {
            string mac = "02:00:00:00:00:0" + (i + 1);
            list[mac] = new Form1.Discovery_Data
            {
                row_data = new[] { "PRN-" + (i + 1), mac, ips[i], "LP-200", "StatusReadyStr", "A1.00" },
                _interface = Globol.interface_net, online = true, selected = true
            };
        }
        return list;
    }

    /// <summary>language_data as Form1 fills it.</summary>
    internal static SortedList English()
    {
        SortedList data = new SortedList();
        string[,] table = new Language().Lang_English;
        // Column 0 of each row is the lookup key and column 1 the English text.
        for (int i = 0; i < table.GetLength(0); i++)
            data[table[i, 0]] = table[i, 1];
        return data;
    }

    /// <summary>Makes the window on its own STA thread and runs its message loop, as Form1's ShowDialog does.</summary>
    internal static T Open<T>(Func<T> make) where T : Form
    {
        T form = null;
        ManualResetEvent shown = new ManualResetEvent(false);
        // The form is built on the new thread, so its window handle belongs to that thread, and
        // every later access must go through Invoke or On.
        Thread ui = new Thread(() =>
        {
            form = make();
            form.Shown += (s, e) => shown.Set();
            Application.Run(form);
        });
        // Windows Forms needs an STA thread. Making it a background thread lets the test process
        // exit even if a window is left open.
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        // Waiting for Shown makes sure the handle exists and the loop runs before any Invoke. The
        // event's Set also makes the form assignment visible to this thread.
        Assert.True(shown.WaitOne(15000), typeof(T).Name + " shown");
        return form;
    }

    /// <summary>Runs f on the control's thread; a control that gives no answer within the usual wait fails the call with its name.</summary>
    /// <remarks>Mono drops a call posted to a window that is destroyed before the call is run, so Invoke would wait for ever.</remarks>
    internal static T On<T>(Control c, Func<T> f)
    {
        // When already on the control's thread, f runs directly; posting would wait on the loop
        // this call is blocking.
        if (!c.InvokeRequired)
            return f();
        IAsyncResult call = c.BeginInvoke(f);
        if (!call.AsyncWaitHandle.WaitOne(15000))
            throw new TimeoutException(c.Name + " gave no answer");
        return (T)c.EndInvoke(call);
    }

    /// <summary>
    /// The search goes into child controls, and Single throws unless exactly one control has the
    /// name.
    /// </summary>
    internal static Control Field(Form form, string name) => On(form, () => form.Controls.Find(name, true).Single());

    internal static void Until(Func<bool> done, string what)
    {
        // A check begun within the wait may end after it: only a check begun after it fails.
        Stopwatch sw = Stopwatch.StartNew();
        // late is computed only after a check has failed, so one more check runs after 15 s before
        // the throw. A check started at 14.95 s that succeeds at 15.2 s still passes.
        for (bool late = false; !done(); late = sw.Elapsed.TotalSeconds > 15)
        {
            if (late)
                throw new TimeoutException(what);
            Thread.Sleep(100);
        }
    }

    static void Click(Form form, string button)
    {
        Button b = (Button)Field(form, button);
        // A disabled button ignores PerformClick, so the helper first waits for it to be enabled.
        Until(() => On(form, () => b.Enabled), button + " enabled");
        // Invoke returns only after the click handler returns on the UI thread.
        form.Invoke(new MethodInvoker(b.PerformClick));
    }

    static void Shows(Form form, string field, string value) =>
        Until(() => On(form, () => Field(form, field).Text) == value, field + " shows " + value);

    static void Type(Form form, string field, string value) => form.Invoke(new MethodInvoker(() => Field(form, field).Text = value));

    /// <summary>Picks a tab once the running read lets tabs switch, and waits for its read, as a user does.</summary>
    static void Tab(Form form, string page)
    {
        // ComboPrinter being enabled is used as the sign that no read is running.
        Func<bool> read = () => On(form, () => form.Controls["ComboPrinter"].Enabled);
        Until(read, "read done");
        TabControl tabs = (TabControl)Field(form, "tabControl1");
        form.Invoke(new MethodInvoker(() => tabs.SelectedTab = tabs.TabPages[page]));
        // The tab switch must take effect; a form that refuses the switch fails here and not in a
        // later wait.
        Assert.Equal(page, On(form, () => tabs.SelectedTab.Name));
        // This waits for the read that selecting the tab starts.
        Until(read, page + " read");
    }

    static ProfileForm OpenProfile(SortedList printers) =>
        Open(() => new ProfileForm(ref printers, English(), new Language(), new SortedList(), true));

    [Fact]
    public void BasicTabSetsTheSpeedAndGetReadsThePrinterBack()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            Printer printer = standIn["127.0.0.2"];
            ProfileForm form = OpenProfile(Printers("127.0.0.2"));
            // 4 is the speed the printer reports before anything is set.
            Shows(form, "EditSpeed", "4");
            Type(form, "EditSpeed", "6");
            Click(form, "ButtonConfigSet");
            // The typed 6 is stored by the printer as "6.0".
            Until(() => printer.Get("SPEED") == "6.0", "printer SPEED 6");

            // Changing the printer directly means only a new Read can bring the 12 into the form.
            printer.Set("DENSITY", "12");
            Click(form, "ButtonRead");
            Shows(form, "ComboBoxDensity", "12");
            // The speed must still read back as 6 after the Read.
            Shows(form, "EditSpeed", "6");
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void BasicTabSetsThePrintersAfterOneThatCouldNotBeRead()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            // PRN-1 at 127.0.0.4 answers nothing, so it has no DPI; PRN-2 comes after it.
            ProfileForm form = OpenProfile(Printers("127.0.0.4", "127.0.0.2"));
            Shows(form, "EditSpeed", "4");
            Type(form, "EditSpeed", "6");
            Click(form, "ButtonConfigSet");
            Until(() => standIn["127.0.0.2"].Get("SPEED") == "6.0", "PRN-2 SPEED 6");
            // The button comes back only when the whole Set has finished, failed printer included.
            Until(() => On(form, () => Field(form, "ButtonConfigSet").Enabled), "Set enabled again");
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void BasicTabChangesOnlyTheSensorOfAllPrintersWhoseGapsDiffer()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2", "127.0.0.3" }, TextWriter.Null))
        {
            // The other printer keeps its default gap of 24, as the assertion below shows, so the
            // two differ.
            standIn["127.0.0.3"].Set("GAPSIZE", "32");
            ProfileForm form = OpenProfile(Printers("127.0.0.2", "127.0.0.3"));
            // The box shows the diff marker (Mono drops its NUL).
            Until(() => On(form, () => Field(form, "EditGapSize").Text).StartsWith("*"), "gap differs");
            // Black mark: combo item 0 is the blank, then GAP, then Black Mark.
            form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "ComboBoxMediaSensor")).SelectedIndex = 2));
            Click(form, "ButtonConfigSet");
            // Both printers get the new sensor mode.
            Until(() => standIn["127.0.0.2"].Get("SENSORMODE") == "1" && standIn["127.0.0.3"].Get("SENSORMODE") == "1", "both on black mark");
            // Each printer keeps its own gap, so a box showing a difference is not sent.
            Assert.Equal(new[] { "24", "32" }, new[] { "127.0.0.2", "127.0.0.3" }.Select(a => standIn[a].Get("GAPSIZE")));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void STabTakesADecimalSpeedAndDarkness()
    {
        // The flag is static, so the finally block resets it for the other tests.
        Globol._sato_support_only = true;
        try
        {
            using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
            {
                Printer printer = standIn["127.0.0.2"];
                ProfileForm form = OpenProfile(Printers("127.0.0.2"));
                Tab(form, "tab_s");
                Type(form, "EditPrintSpeedS", "6.4");
                Type(form, "EditDarknessS", "3.2");
                Click(form, "ButtonConfigSet");
                // The darkness typed as 3.2 is stored as "3".
                Until(() => printer.Get("SDARKNESS") == "3", "darkness 3");
                Until(() => On(form, () => Field(form, "ButtonConfigSet").Enabled), "Set enabled again");
                form.Invoke(new MethodInvoker(form.Close));
            }
        }
        finally
        {
            Globol._sato_support_only = false;
        }
    }

    [Fact]
    public void InfoTabKeepsAPrinterThatDoesNotAnswerMarkedOffline()
    {
        ProfileForm form = OpenProfile(Printers("127.0.0.4"));
        ComboBox printers = (ComboBox)Field(form, "ComboPrinter");
        // No StandIn is started, so the Basic read marks the only printer with the trailing " x".
        Until(() => On(form, () => printers.Text) == "PRN-1 (127.0.0.4) x", "offline after the Basic read");
        Tab(form, "tab_info");
        // Item 0 must keep that mark after the Info tab's read.
        Assert.Equal("PRN-1 (127.0.0.4) x", On(form, () => printers.Items[0].ToString()));
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void EthernetTabShowsTheChosenPrintersAddressAndSetsItsName()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2", "127.0.0.3" }, TextWriter.Null))
        {
            ProfileForm form = OpenProfile(Printers("127.0.0.2", "127.0.0.3"));
            ComboBox printers = (ComboBox)Field(form, "ComboPrinter");
            Until(() => On(form, () => printers.Enabled), "read done");
            // Item 0 is "All"; the user picks the first printer, then the Ethernet tab.
            form.Invoke(new MethodInvoker(() => printers.SelectedIndex = 1));
            Tab(form, "tab_ethernet");
            Shows(form, "EditIP", "127.0.0.2");
            // The mask and gateway are what the StandIn reports for a loopback address.
            Shows(form, "EditMask", "255.0.0.0");
            Shows(form, "EditGateWay", "127.0.0.1");
            Shows(form, "EditPrinterName", "PRN-1");

            Type(form, "EditPrinterName", "Counter-1");
            Click(form, "ButtonSetPrinterName");
            Until(() => standIn["127.0.0.2"].Get("NETNAME") == "Counter-1", "printer NETNAME");
            // Only the chosen printer is renamed; the other keeps PRN-2.
            Assert.Equal("PRN-2", standIn["127.0.0.3"].Get("NETNAME"));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void BluetoothTabSetsTheNameAndTheScannedMaster()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            Printer printer = standIn["127.0.0.2"];
            ProfileForm form = OpenProfile(Printers("127.0.0.2"));
            Tab(form, "tab_bluetooth");
            // BT-PRN-1 is the name the StandIn gives printer 1.
            Shows(form, "EditBTName", "BT-PRN-1");
            Type(form, "EditBTName", "BT-Desk");
            Click(form, "ButtonConfigSet");
            Until(() => printer.Get("BTNAME") == "BT-Desk", "printer BTNAME");

            ListView found = (ListView)Field(form, "listView_bt");
            Click(form, "ScanBT");
            // The scan is complete when the list holds two devices.
            Until(() => On(form, () => found.Items.Count) == 2, "two devices found");
            form.Invoke(new MethodInvoker(() => found.Items[0].Selected = true));
            // Selecting a row copies its address into EditBTMAC_d, which BlueToothMaster then
            // sends.
            Shows(form, "EditBTMAC_d", "02:00:00:00:30:01");
            Click(form, "BlueToothMaster");
            Until(() => printer.Get("BTMASTER") == "02:00:00:00:30:01", "printer BTMASTER");
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void WifiScanListsTheAccessPointsThePrinterSees()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            ProfileForm form = OpenProfile(Printers("127.0.0.2"));
            Tab(form, "tab_wifi");
            ListView found = (ListView)Field(form, "listView_int");
            Click(form, "ButtonScanAPInt");
            // Each row is formatted as name,security and rows are joined with ';', so both order
            // and content are checked.
            Func<string> rows = () => On(form, () => string.Join(";", found.Items.Cast<ListViewItem>().Select(r => r.SubItems[0].Text + "," + r.SubItems[1].Text)));
            Until(() => rows() == "LabNet-WPA,WPA;LabNet-Open,NONE", "scan list: " + rows());
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void WifiTabSendsTheModulesThreeEapCertificatesEachInItsSlot()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string[] files = new[] { "ca.pem", "client.pem", "key.pem" }.Select(f => Path.Combine(dir, f)).ToArray();
        // Each file holds "PEM " plus its name: "PEM ca.pem" is 4 + 6 = 10 bytes, client 14, key
        // 11. The DLCERT sizes below rely on these lengths.
        foreach (string f in files)
            File.WriteAllText(f, "PEM " + Path.GetFileName(f));
        // The flag is static; finally resets it and removes the files.
        Globol._support_kcodes_module = true;
        try
        {
            using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
            {
                Printer printer = standIn["127.0.0.2"];
                ProfileForm form = OpenProfile(Printers("127.0.0.2"));
                Tab(form, "tab_wifi");
                form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "ComboBoxWiFiEncryption")).SelectedIndex = 6));
                form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "ComboBoxEAPType")).SelectedIndex = 1));
                Type(form, "edtWiFiSrvCerPath", files[0]);
                Type(form, "edtWiFiClientCerPath", files[1]);
                Type(form, "edtWiFiPrivKeyPath", files[2]);
                Click(form, "ButtonConfigSet");
                // The private key comes last of the three, so once it is stored all three have
                // been sent.
                Until(() => printer.Get("WIFIPRIVKEY") == "wifiuser3.pem", "certificates stored");
                // The three files go to slots 1, 2 and 3 in that order, each with its own size.
                Assert.Equal(new[] { "DLCERT 1,\"wifiuser1.pem\" 10 bytes", "DLCERT 2,\"wifiuser2.pem\" 14 bytes", "DLCERT 3,\"wifiuser3.pem\" 11 bytes" },
                    printer.Log.Where(l => l.StartsWith("DLCERT")));
                // Closing tells that the printer reboots; the user answers OK.
                form.BeginInvoke(new MethodInvoker(form.Close));
                Form notice = null;
                // The notice is found by its "Confirm" title among the open forms.
                Until(() => (notice = On(form, () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Confirm"))) != null, "reboot notice");
                notice.Invoke(new MethodInvoker(notice.Close));
            }
        }
        finally
        {
            Globol._support_kcodes_module = false;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void APrinterChosenOnAPerPrinterTabStaysChosenOnTheSharedTabs()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2", "127.0.0.3" }, TextWriter.Null))
        {
            ProfileForm form = OpenProfile(Printers("127.0.0.2", "127.0.0.3"));
            ComboBox printers = (ComboBox)Field(form, "ComboPrinter");
            Until(() => On(form, () => printers.Enabled), "read done");
            // Index 2 is the second printer, after "All" and the first.
            form.Invoke(new MethodInvoker(() => printers.SelectedIndex = 2));
            Tab(form, "tab_info");
            Tab(form, "tab_advanced");
            // Two tab changes later, the choice must still be the second printer.
            Assert.Equal("PRN-2 (127.0.0.3)", On(form, () => printers.Text));

            Type(form, "EditGapInten", "6");
            Click(form, "ButtonConfigSet");
            Until(() => standIn["127.0.0.3"].Get("GAPINTEN") == "6", "PRN-2 GAPINTEN");
            // Only the chosen printer changes; the first keeps "4".
            Assert.Equal("4", standIn["127.0.0.2"].Get("GAPINTEN"));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void DTabSetsTheLabelWidthInHundredthsOfAnInchAndReadsItBack()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            Printer printer = standIn["127.0.0.2"];
            ProfileForm form = OpenProfile(Printers("127.0.0.2"));
            Tab(form, "tab_d");
            // 406 dots at 203 dpi, shown in mm (8 dots each) or in inches.
            string width = RegionInfo.CurrentRegion.IsMetric ? "50.75" : "2.00";
            Type(form, "EditLabelWidthD", width);
            Click(form, "ButtonConfigSet");
            // Either unit must be sent as 0200, hundredths of an inch.
            Until(() => printer.Log.Contains("~KcLW0200|"), "LW0200 sent");

            Click(form, "ButtonRead");
            // Read must show the width again in the unit that was typed.
            Shows(form, "EditLabelWidthD", width);
            form.Invoke(new MethodInvoker(form.Close));
        }
    }
}
