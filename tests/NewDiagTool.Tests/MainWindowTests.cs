/*
 * Runs the main Form1 window against StandIn printers on loopback, checking discovery, manual
 * naming and button-driven scans through form.discover_data and the printer list view. Each test
 * sends discovery broadcasts to loopback via DIAG_BROADCAST_ADDRESS, opens Form1 on its own thread
 * with ProfileFormTests.Open, and polls with WaitFor until an entry reaches the wanted state. The
 * Globol fields set here are static and stay set for later tests, so the tests rely on running one
 * at a time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;

// Only one stand-in can hold the discovery port at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainWindowTests
{
    /// <summary>
    /// Polls every 100 ms for up to 15 seconds. It returns the entry for key once done accepts it
    /// and throws TimeoutException naming the key otherwise.
    /// </summary>
    static Form1.Discovery_Data WaitFor(Form1 form, string key, Func<Form1.Discovery_Data, bool> done)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (sw.Elapsed.TotalSeconds < 15)
        {
            // The key check and the entry read happen inside one lock on the list, so both see the
            // same entry.
            lock (form.discover_data)
            {
                if (form.discover_data.ContainsKey(key) && done((Form1.Discovery_Data)form.discover_data[key]))
                    return (Form1.Discovery_Data)form.discover_data[key];
            }
            Thread.Sleep(100);
        }
        throw new TimeoutException(key);
    }

    [Fact]
    public void DiscoveryListsStandInPrintersAndMarksThemOfflineWhenSilent()
    {
        Environment.SetEnvironmentVariable("DIAG_BROADCAST_ADDRESS", "127.0.0.1");
        // Both intervals are one second, so a silent printer turns offline within seconds rather
        // than at the default pace.
        Globol._auto_discover_send_second = 1;
        Globol._as_offline_second = 1;
        Registry registry = new Registry();
        // The values come in groups of four: name, model, address and description. The second
        // group has an empty description, and the test below expects no entry for it.
        registry.set_registry(Registry._reg_printer_desc, string.Join(Globol.data_separ.ToString(),
            "PRN-2", "LP-200", "02:00:00:00:00:02", "Front desk", "PRN-9", "LP-200", "02:00:00:00:00:09", ""));

        // Two printers answer discovery; TextWriter.Null discards their log output.
        StandIn printers = new StandIn(new[] { "127.0.0.2", "127.0.0.3" }, TextWriter.Null);
        Form1 form = ProfileFormTests.Open(() => new Form1());
        try
        {
            Form1.Discovery_Data one = WaitFor(form, "02:00:00:00:00:01", d => d.online);
            // The row holds name, address, IP, model, status and the last value, in the order
            // Printers also uses.
            Assert.Equal(new[] { "PRN-1", "02:00:00:00:00:01", "127.0.0.2", "LP-200", "StatusReadyStr", "A1.00" }, one.row_data);
            Assert.Equal(Globol.interface_net, one._interface);
            Assert.Equal("127.0.0.3", WaitFor(form, "02:00:00:00:00:02", d => d.online).row_data[2]);
            // The description is taken from the registry group whose address matches the
            // discovered printer.
            Assert.Equal("Front desk", form.Desc_data["02:00:00:00:00:02"]);
            Assert.False(form.Desc_data.ContainsKey("02:00:00:00:00:09"));

            // After the printers stop answering, the next offline check must mark the first one
            // offline.
            printers.Dispose();
            Form1.Discovery_Data gone = WaitFor(form, "02:00:00:00:00:01", d => !d.online);
            Assert.Equal("StatusOffline", gone.row_data[4]);
        }
        finally
        {
            // This runs again in finally, so the printers stop even when an assertion failed
            // before the first Dispose.
            printers.Dispose();
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void ManualNameRenamesThePrinterInTheList()
    {
        Environment.SetEnvironmentVariable("DIAG_BROADCAST_ADDRESS", "127.0.0.1");
        StandIn printers = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null);
        Form1 form = ProfileFormTests.Open(() => new Form1());
        try
        {
            WaitFor(form, "02:00:00:00:00:01", d => d.online);
            // BeginInvoke is used because the Description dialog is modal and would block Invoke
            // until it closed.
            form.BeginInvoke(new MethodInvoker(((Button)form.Controls["ButtonDescription"]).PerformClick));
            Form description = null;
            // Checks up to 100 times, 100 ms apart, for the dialog to open.
            for (int i = 0; i < 100 && description == null; i++, Thread.Sleep(100))
                description = Application.OpenForms.OfType<Description>().FirstOrDefault();
            description.Invoke(new MethodInvoker(() =>
            {
                // The dialog's first TextBox holds the name; closing it must pass the text back to
                // Form1.
                description.Controls.OfType<TextBox>().First().Text = "Back office";
                description.Close();
            }));
            string shown = null;
            // The name shows up in subitem 1 of the row keyed by the printer's address, possibly
            // after a later refresh, so the test polls.
            for (int i = 0; i < 100 && shown != "Back office"; i++, Thread.Sleep(100))
                shown = (string)form.Invoke(new Func<string>(() =>
                    ((ListView)form.Controls["listView_printer"]).Items["02:00:00:00:00:01"].SubItems[1].Text));
            Assert.Equal("Back office", shown);
        }
        finally
        {
            printers.Dispose();
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void ManualDiscoverySearchesOnlyWhenDiscoverDeviceIsPressed()
    {
        Environment.SetEnvironmentVariable("DIAG_BROADCAST_ADDRESS", "127.0.0.1");
        Globol._auto_discover_send_second = 1;
        Registry registry = new Registry();
        // With manual polling set, Form1 must not search on its own timer.
        registry.set_registry(Registry._reg_manual_pooling, 1);
        Form1 form = ProfileFormTests.Open(() => new Form1());
        // The start's probe finds nothing: the printer comes later, and only the button looks again.
        StandIn printers = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null);
        try
        {
            // Three seconds is three auto-discover intervals; the empty log shows the printer
            // received no probe in that time.
            Thread.Sleep(3000);
            Assert.Empty(printers["127.0.0.2"].Log);
            Assert.False(ProfileFormTests.On(form, () => form.discover_data.ContainsKey("02:00:00:00:00:01")));

            // Each ButtonScan click sends one search; the first finds the printer that started
            // after the form.
            form.Invoke(new MethodInvoker(((Button)form.Controls["ButtonScan"]).PerformClick));
            WaitFor(form, "02:00:00:00:00:01", d => d.online);

            printers.Dispose();
            // The second scan finds nobody, and this is what turns the entry offline.
            form.Invoke(new MethodInvoker(((Button)form.Controls["ButtonScan"]).PerformClick));
            Assert.Equal("StatusOffline", WaitFor(form, "02:00:00:00:00:01", d => !d.online).row_data[4]);
        }
        finally
        {
            // The registry setting is reset, so later tests start with automatic discovery again.
            registry.set_registry(Registry._reg_manual_pooling, 0);
            printers.Dispose();
            form.Invoke(new MethodInvoker(form.Close));
        }
    }
}
