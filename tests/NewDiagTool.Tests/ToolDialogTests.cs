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

/// <summary>Manual Name (Description), File Manager, Command Tool and Printer Function, driven as a user does.</summary>
public class ToolDialogTests
{
    /// <summary>
    /// Saves the given values, joined by Globol.data_separ, as the stored printer descriptions
    /// before the dialog opens. The tests pass four values per printer: name, model, MAC and
    /// description.
    /// </summary>
    static Description OpenDescription(SortedList printers, params string[] stored)
    {
        Registry registry = new Registry();
        registry.set_registry(Registry._reg_printer_desc, string.Join(Globol.data_separ.ToString(), stored));
        return Open(() => new Description(ref printers, English(), ref registry));
    }

    /// <summary>
    /// Each description box is found by the MAC address its name ends with; Single fails the test
    /// if none or more than one match.
    /// </summary>
    static TextBox Box(Description form, string key) =>
        On(form, () => form.Controls.OfType<TextBox>().Single(t => t.Name.EndsWith(key)));

    [Fact]
    public void RemovingAStoredPrinterKeepsTheTypedDescriptionsAndLetsTheDialogClose()
    {
        Description form = OpenDescription(Printers("127.0.0.2"), "PRN-9", "LP-200", "02:00:00:00:00:09", "Old");
        // The form holds exactly one button, and Single fails the test if that changes.
        Button remove = On(form, () => form.Controls.OfType<Button>().Single());
        form.Invoke(new MethodInvoker(() =>
        {
            // The same text as the stored printer's is flagged when the box is left for Remove.
            Box(form, "02:00:00:00:00:01").Text = "Old";
            // Focus moves first so the box is left the way a user's click would leave it.
            remove.Focus();
            remove.PerformClick();
        }));
        Assert.Equal("Old", Box(form, "02:00:00:00:00:01").Text);
        form.Invoke(new MethodInvoker(form.Close));
        Until(() => form.IsDisposed, "Manual Name closed");
        // The saved value keeps only the listed printer's four fields with its typed text, and the
        // PRN-9 entry is gone.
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
            // If the separator inside this text shifted the saved fields, the second printer's
            // description would no longer read back as Desk 2.
            Box(form, "02:00:00:00:00:01").Text = "Front" + Globol.data_separ + "desk";
            Box(form, "02:00:00:00:00:02").Text = "Desk 2";
            form.Close();
        }));
        Until(() => form.IsDisposed, "Manual Name closed");
        // A new Registry reads the saved value again for the reopened dialog.
        Registry registry = new Registry();
        form = Open(() => new Description(ref printers, English(), ref registry));
        Assert.Equal("Desk 2", Box(form, "02:00:00:00:00:02").Text);
        form.Invoke(new MethodInvoker(form.Close));
    }

    static FileManager OpenFileManager(SortedList printers)
    {
        // ComboPrinter turning enabled is taken as the sign that the printer's file list has been
        // read.
        FileManager form = Open(() => new FileManager(0, ref printers, English(), new SortedList()));
        Until(() => On(form, () => Field(form, "ComboPrinter").Enabled), "file list read");
        return form;
    }

    [Fact]
    public void FileManagerIsFreeAgainWhenARawDataFileCannotBeRead()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            FileManager form = OpenFileManager(Printers("127.0.0.61"));
            // A temp path with a new Guid name that is never created, so reading this file fails.
            string gone = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            form.Invoke(new MethodInvoker(() =>
            {
                ((ComboBox)Field(form, "ComboBoxFileType")).SelectedIndex = 8;
                // Chosen, then moved away before Download.
                Field(form, "EditFileName").Tag = gone;
                // Tag holds the full path and Text only the file name.
                Field(form, "EditFileName").Text = Path.GetFileName(gone);
            }));
            Button download = (Button)Field(form, "ButtonDownload");
            Assert.True(On(form, () => download.Enabled));
            // BeginInvoke is used because the failed read brings up a window that the test then
            // answers with OK.
            form.BeginInvoke(new MethodInvoker(download.PerformClick));
            Answer("OK");
            // The file type list being enabled again shows the form's inputs were given back after
            // the failure.
            Until(() => On(form, () => Field(form, "ComboBoxFileType").Enabled), "inputs free");
            form.Invoke(new MethodInvoker(form.Close));
            Until(() => form.IsDisposed, "File Manager closed");
        }
    }

    [Fact]
    public void FileManagerIsFreeAgainWhenThePrinterLeftTheListBeforeRemove()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            using (TcpClient c = new TcpClient("127.0.0.61", 9100))
                c.GetStream().Write(Encoding.ASCII.GetBytes("DOWNLOAD F,\"A.BAS\",3,ABC"), 0, 24);
            Until(() => standIn["127.0.0.61"].Files("FLASH").ContainsKey("A.BAS"), "A.BAS stored");
            SortedList printers = Printers("127.0.0.61");
            FileManager form = OpenFileManager(printers);
            ListView files = (ListView)Field(form, "ListBoxFileList");
            Until(() => On(form, () => files.Items.Count) == 1, "A.BAS listed");
            Button remove = (Button)Field(form, "ButtonDel");
            form.Invoke(new MethodInvoker(() => files.Items[0].Selected = true));
            Until(() => On(form, () => remove.Enabled), "Remove enabled");
            // The form holds this same list, so clearing it removes the printer behind the
            // selected file. The lock keeps other readers of the list out while it changes.
            lock (printers)
                printers.Clear();
            // Invoke, not BeginInvoke: this click brings up nothing to answer, and the assertion
            // runs after it returns.
            form.Invoke(new MethodInvoker(remove.PerformClick));
            Assert.True(On(form, () => Field(form, "ComboBoxFileType").Enabled));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void FileManagerDownloadIsOffWhenEveryNewFileNameIsTooLong()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        // One name has 5 characters; the other is 31 B's plus .BAS, 35 characters in all.
        string good = Path.Combine(dir, "A.BAS"), tooLong = Path.Combine(dir, new string('B', 31) + ".BAS");
        File.WriteAllText(good, "CLS");
        File.WriteAllText(tooLong, "CLS");
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            FileManager form = OpenFileManager(Printers("127.0.0.61"));
            Button browse = (Button)Field(form, "ButtonBrowse"), download = (Button)Field(form, "ButtonDownload");
            form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "ComboBoxFileType")).SelectedIndex = 4));
            form.BeginInvoke(new MethodInvoker(browse.PerformClick));
            // Answer picks the file in the open window, and a usable name turns Download on.
            Answer("Open", good);
            Until(() => On(form, () => download.Enabled), "A.BAS chosen");
            form.BeginInvoke(new MethodInvoker(browse.PerformClick));
            // The too-long name is followed by a second window, answered with OK, after which
            // Download must end up off.
            Answer("Open", tooLong);
            Answer("OK");
            Until(() => !On(form, () => download.Enabled), "Download off");
            form.Invoke(new MethodInvoker(form.Close));
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void FileManagerTakesNoTrueTypeFontWhenSetIsPressedWithNoneChosen()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            FileManager form = OpenFileManager(Printers("127.0.0.61"));
            // error is written on the UI thread and read back through On.
            Exception error = null;
            form.Invoke(new MethodInvoker(() => ((ComboBox)Field(form, "ComboBoxFileType")).SelectedIndex = 2));
            form.BeginInvoke(new MethodInvoker(() =>
            {
                // The click runs inside try, so an exception from it is recorded instead of
                // escaping on the UI thread.
                try { ((Button)Field(form, "ButtonBrowse")).PerformClick(); }
                catch (Exception ex) { error = ex; }
            }));
            // With file type 2, Browse opens Select Font, and OK is pressed there with no font
            // chosen.
            SelectFont select = Dialog<SelectFont>();
            select.Invoke(new MethodInvoker(((Button)Field(select, "ButtonOK")).PerformClick));
            Until(() => Gone(select), "Select Font closed");
            Assert.Null(On(form, () => error));
            // With no font taken, the file name box stays empty.
            Assert.Equal("", On(form, () => Field(form, "EditFileName").Text));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void CommandToolSendFileGivesTheButtonsBackWhenNoCheckedPrinterIsOnline()
    {
        // GetTempFileName creates an empty file, so the path given to Send File exists.
        string file = Path.GetTempFileName();
        SortedList printers = Printers("127.0.0.62");
        // The only printer is marked offline and written back with SetByIndex, so the list the
        // form gets holds the change.
        Form1.Discovery_Data only = (Form1.Discovery_Data)printers.GetByIndex(0);
        only.online = false;
        printers.SetByIndex(0, only);
        Registry registry = new Registry();
        CommTool form = Open(() => new CommTool(0, ref printers, English(), ref registry));
        Button send = (Button)Field(form, "ButtonSendFile");
        form.Invoke(new MethodInvoker(() =>
        {
            Field(form, "TextUploadFile").Text = file;
            send.PerformClick();
        }));
        // Send File turning enabled again shows the buttons come back even though no printer could
        // take the file.
        Until(() => On(form, () => send.Enabled), "Send File back");
        form.Invoke(new MethodInvoker(form.Close));
        File.Delete(file);
    }

    static T Dialog<T>() where T : Form
    {
        T d = null;
        // Polls the open forms for the first of type T not yet gone. A ToArray copy is walked, so
        // forms opening or closing meanwhile do not change the collection during the walk.
        Until(() => (d = Application.OpenForms.Cast<Form>().ToArray().OfType<T>().FirstOrDefault(f => !Gone(f))) != null, typeof(T).Name);
        return d;
    }

    /// <summary>Two printers checked, the first offline: the single-printer buttons act on the online one.</summary>
    static FunctionForm OpenFunctions()
    {
        SortedList printers = Printers("127.0.0.62", "127.0.0.61");
        Form1.Discovery_Data first = (Form1.Discovery_Data)printers.GetByIndex(0);
        first.online = false;
        printers.SetByIndex(0, first);
        return Open(() => new FunctionForm(ref printers, English()));
    }

    [Fact]
    public void PasswordSetupReadsAndSetsTheOnlinePrinter()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            FunctionForm form = OpenFunctions();
            // BeginInvoke is used because the click shows Password Setup, which the test then
            // finds with Dialog.
            form.BeginInvoke(new MethodInvoker(((Button)Field(form, "ButtonPassword")).PerformClick));
            PasswordSetup setup = Dialog<PasswordSetup>();
            setup.Invoke(new MethodInvoker(() =>
            {
                Field(setup, "EditNewPassword").Text = "4321";
                ((Button)Field(setup, "ButtonOK")).PerformClick();
            }));
            Until(() => standIn["127.0.0.61"].Get("PASSWORD") == "4321", "password set");
            form.Invoke(new MethodInvoker(form.Close));
        }
    }

    [Fact]
    public void DumpToFileGoesToTheOnlinePrinterAndLoadsTheChosenFile()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.61" }, TextWriter.Null))
        {
            FunctionForm form = OpenFunctions();
            form.BeginInvoke(new MethodInvoker(((Button)Field(form, "ButtonDump")).PerformClick));
            DumpTextSetup setup = Dialog<DumpTextSetup>();
            setup.Invoke(new MethodInvoker(() =>
            {
                // The name is typed while Save to SD Card shows its box, then Save to File is chosen.
                ((RadioButton)Field(setup, "RadioGroupDumpMode2")).Checked = true;
                Field(setup, "EditFileName").Text = "MYDUMP.TXT";
                ((RadioButton)Field(setup, "RadioGroupDumpMode3")).Checked = true;
                ((Button)Field(setup, "ButtonOK")).PerformClick();
            }));
            // These two answers go to the windows that follow OK, in the order they appear.
            Answer("Yes");
            Answer("Cancel");
            string[] log = standIn["127.0.0.61"].Log;
            Assert.Contains("DUMP \"MYDUMP.TXT\"", log);
            Assert.Contains(log, line => line.StartsWith("DIAGNOSTIC REPORT FILE \"MYDUMP.TXT\""));
            form.Invoke(new MethodInvoker(form.Close));
        }
    }
}
