using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;
using static ProfileFormTests;
using static SetupFormTests;

/// <summary>Manual Name (Description), File Manager and Printer Function, driven as a user does.</summary>
public class ToolDialogTests
{
    static Description OpenDescription(SortedList printers, params string[] stored)
    {
        Registry registry = new Registry();
        registry.set_registry(Registry._reg_printer_desc, string.Join(Globol.data_separ.ToString(), stored));
        return Open(() => new Description(ref printers, English(), ref registry));
    }

    static TextBox Box(Description form, string key) =>
        On(form, () => form.Controls.OfType<TextBox>().Single(t => t.Name.EndsWith(key)));

    [Fact]
    public void RemovingAStoredPrinterKeepsTheTypedDescriptionsAndLetsTheDialogClose()
    {
        Description form = OpenDescription(Printers("127.0.0.2"), "PRN-9", "LP-200", "02:00:00:00:00:09", "Old");
        Button remove = On(form, () => form.Controls.OfType<Button>().Single());
        form.Invoke(new MethodInvoker(() =>
        {
            // The same text as the stored printer's is flagged when the box is left for Remove.
            Box(form, "02:00:00:00:00:01").Text = "Old";
            remove.Focus();
            remove.PerformClick();
        }));
        Assert.Equal("Old", Box(form, "02:00:00:00:00:01").Text);
        form.Invoke(new MethodInvoker(form.Close));
        Until(() => form.IsDisposed, "Manual Name closed");
        Assert.Equal(string.Join(Globol.data_separ.ToString(), "PRN-1", "LP-200", "02:00:00:00:00:01", "Old"),
            new Registry().get_registry(Registry._reg_printer_desc));
    }

    [Fact]
    public void ADescriptionWithTheSeparatorLosesNoOtherDescription()
    {
        SortedList printers = Printers("127.0.0.2", "127.0.0.3");
        Description form = OpenDescription(printers);
        form.Invoke(new MethodInvoker(() =>
        {
            Box(form, "02:00:00:00:00:01").Text = "Front" + Globol.data_separ + "desk";
            Box(form, "02:00:00:00:00:02").Text = "Desk 2";
            form.Close();
        }));
        Until(() => form.IsDisposed, "Manual Name closed");
        Registry registry = new Registry();
        form = Open(() => new Description(ref printers, English(), ref registry));
        Assert.Equal("Desk 2", Box(form, "02:00:00:00:00:02").Text);
        form.Invoke(new MethodInvoker(form.Close));
    }
}
