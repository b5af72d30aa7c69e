/*
 * Drives the FontTool and PreviewFont windows through their named controls, always on each
 * window's own thread, using the ProfileFormTests helpers. It then checks the FLASH files a
 * StandIn printer stored. The StandIn comes from the collection's shared fixture, and each test
 * opens its own form over a one-printer list made by Printers. A download counts as finished only
 * when its file exists and the download button is enabled again, so the next step never overlaps a
 * running send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;
using static ProfileFormTests;

/// <summary>
/// All classes in this collection get the same StandInFixture, and so the same StandIn and its
/// printers.
/// </summary>
[Collection("PrinterStandIn")]
public class FontToolTests
{
    /// <summary>
    /// Indexed by address to reach one printer's stored files; the same object serves every test in
    /// the collection.
    /// </summary>
    readonly StandIn standIn;

    public FontToolTests(StandInFixture fixture)
    {
        standIn = fixture.StandIn;
    }

    [Fact]
    public void DownloadFontMakesTheBitmapFontAndShowsItsOwnProgressEachRun()
    {
        SortedList discover_data = Printers("127.0.0.25");
        // FontTool takes the list by ref, so the local variable must outlive the lambda that
        // builds the form.
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        Button download = (Button)Field(form, "ButtonDowloadFont");
        List<string> shown = new List<string>();
        // The handler is attached on the UI thread, so every text the button shows, each progress
        // step included, is added to shown in the order it appeared.
        form.Invoke(new MethodInvoker(() => download.TextChanged += (s, e) => shown.Add(download.Text)));
        Printer printer = standIn["127.0.0.25"];
        // The second run in the same program must not end on the progress the first one left.
        foreach (string name in new[] { "FONT001", "FONT002" })
        {
            form.Invoke(new MethodInvoker(() =>
            {
                // Cleared at the start of each run, so the check below sees only this run's texts
                // and not the first run's final 100%.
                shown.Clear();
                Field(form, "EditPrinterFontName").Text = name;
                // Large glyphs, so that the send takes its time.
                Field(form, "EditFontWidth").Text = Field(form, "EditFontHeight").Text = "400";
                download.PerformClick();
            }));
            // Waiting for the enabled button as well as the file keeps the second run from
            // starting while the first is still ending.
            Until(() => printer.Files("FLASH").ContainsKey(name) && On(form, () => download.Enabled), name + " downloaded");
            // A send that takes about a second has not reached half of it at the first look;
            // an average with the last run's 100 starts at 50 or more.
            string first = shown.Find(text => text.EndsWith("%...(2/2)"));
            Assert.True(int.Parse(first.Substring(0, first.IndexOf('%'))) < 50, name + " first showed " + first);
        }
        // FONT001 was stored by the first run; the FLASH files from both runs remain on the shared
        // printer.
        byte[] font = printer.Files("FLASH")["FONT001"];
        // The first byte must be 'B' and 400-dot glyphs make the file larger than 1000 bytes.
        Assert.Equal((byte)'B', font[0]);
        Assert.True(font.Length > 1000);
        form.Invoke(new MethodInvoker(form.Close));
    }

    /// <summary>Downloads with the table in the boxes and returns the font the printer stored.</summary>
    byte[] DownloadTable(FontTool form, string name, int encoding, string table, string size)
    {
        Button download = (Button)Field(form, "ButtonDowloadFont");
        // Every box is set inside one Invoke, so the click sees encoding, table, name and size
        // together.
        form.Invoke(new MethodInvoker(() =>
        {
            ((ComboBox)Field(form, "ComboBoxFontEncode")).SelectedIndex = encoding;
            // The characters typed here form the table; with the box ticked, the download uses
            // them rather than a code range.
            Field(form, "MemoFontTable").Text = table;
            ((CheckBox)Field(form, "CheckBoxFileTable")).Checked = true;
            Field(form, "EditPrinterFontName").Text = name;
            Field(form, "EditFontWidth").Text = Field(form, "EditFontHeight").Text = size;
            download.PerformClick();
        }));
        // The callers build their list with this same address, so the file is looked up on the
        // printer that received it.
        Printer printer = standIn["127.0.0.24"];
        Until(() => printer.Files("FLASH").ContainsKey(name) && On(form, () => download.Enabled), name + " downloaded");
        return printer.Files("FLASH")[name];
    }

    [Fact]
    public void TableFontsKeepCodesAbove127AndOffsetsPast64K()
    {
        SortedList discover_data = Printers("127.0.0.24");
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        // Standard encoding: each 6-byte entry after the 32-byte header starts with the code.
        byte[] font = DownloadTable(form, "LATIN", 0, "A\u00e9", "20");
        // Entries start at 32 and 38; 'é' must arrive as the single byte 0xE9, above 127.
        Assert.Equal(new byte[] { 0x41, 0xE9 }, new[] { font[32], font[38] });
        // Twenty Big5 glyphs of 200 x 200 dots, 25 x 200 bytes each: the last starts past 64 KB.
        font = DownloadTable(form, "BIG5", 1, new string('\u4e00', 20), "200");
        // Each glyph is 200 / 8 = 25 bytes by 200 rows = 5000 bytes. Entry 19 sits at 32 + 19 * 6
        // = 146, and its four-byte offset at 148. That offset is 32 + 120 + 95000 = 95152, above
        // 65535, so it must not be cut to 16 bits.
        Assert.Equal(32 + 20 * 6 + 19 * 5000, BitConverter.ToInt32(font, 32 + 19 * 6 + 2));
        // Header 32 + table 120 + 20 glyphs of 5000 gives 100152 bytes, with nothing after the
        // last glyph.
        Assert.Equal(32 + 20 * 6 + 20 * 5000, font.Length);
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void DownloadEndsWhenNoSelectedPrinterIsOnlineAnymore()
    {
        SortedList discover_data = Printers("127.0.0.24");
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        // The entry is read out, changed and stored back under its key, row_data[1], which is
        // where Printers put it. This holds whether Discovery_Data is a class or a struct.
        Form1.Discovery_Data d = (Form1.Discovery_Data)discover_data.GetByIndex(0);
        d.online = false;
        discover_data[d.row_data[1]] = d;
        Button download = (Button)Field(form, "ButtonDowloadFont");
        form.Invoke(new MethodInvoker(download.PerformClick));
        // With no selected printer online, the click must still end with the button enabled and
        // showing its idle text.
        Until(() => On(form, () => download.Enabled && download.Text == "Download Font"), "download button back");
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void CustomMappingWithAnEmptyStartShowsAParameterError()
    {
        SortedList discover_data = Printers("127.0.0.24");
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        form.Invoke(new MethodInvoker(() =>
        {
            ((ComboBox)Field(form, "ComboBoxSEncode")).SelectedIndex = 2;
            Field(form, "EditCharStart").Text = "";
        }));
        // BeginInvoke is used because the click opens a modal box; Invoke would not return until
        // that box closed.
        form.BeginInvoke(new MethodInvoker(((Button)Field(form, "ButtonDowloadFont")).PerformClick));
        Form box = null;
        // The first open form that is not the FontTool is taken as the message; On reads OpenForms
        // on the UI thread.
        Until(() => (box = On(form, () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FontTool)))) != null, "message");
        Assert.Equal("MessageBoxForm", box.GetType().Name);
        // The box runs its own loop on the UI thread, so it is closed before the form that owns
        // that thread.
        box.Invoke(new MethodInvoker(box.Close));
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void CodePageThisMachineLacksBecomes1252OnLeavingTheBox()
    {
        SortedList discover_data = Printers("127.0.0.24");
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        Control codePage = Field(form, "EditCodePage");
        form.Invoke(new MethodInvoker(() =>
        {
            // Focus goes in and then out, so the box's leave handling runs on the value "1".
            codePage.Focus();
            codePage.Text = "1";
            Field(form, "EditPrinterFontName").Focus();
        }));
        // 1252 is what the box must show after leaving it with a code page this machine lacks.
        Assert.Equal("1252", On(form, () => codePage.Text));
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void JapaneseEncodingMeasuresTheSample()
    {
        SortedList discover_data = Printers("127.0.0.24");
        FontTool form = Open(() => new FontTool(ref discover_data, English()));
        form.Invoke(new MethodInvoker(() =>
        {
            ((ComboBox)Field(form, "ComboBoxFontEncode")).SelectedIndex = 4;
            // ShowFontInfo is private, so it is called by reflection, on the UI thread, after
            // encoding index 4 is chosen.
            typeof(FontTool).GetMethod("ShowFontInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }));
        // A width or height of "0" would mean the sample was not measured under this encoding.
        Assert.NotEqual("0", On(form, () => Field(form, "EditFontWidth").Text));
        Assert.NotEqual("0", On(form, () => Field(form, "EditFontHeight").Text));
        form.Invoke(new MethodInvoker(form.Close));
    }

    [Fact]
    public void PreviewDrawsItsTableAgainOnEveryPaint()
    {
        // PreviewFont is opened through the same helper as the other windows, so it gets its own
        // thread and message loop.
        PreviewFont preview = Open(() => new PreviewFont(English(), new Font("Arial", 10)));
        Control image = Field(preview, "ImagePreview");
        // This gives the window time to lay out before the snapshot.
        System.Threading.Thread.Sleep(300);
        Bitmap shot = new Bitmap(320, 480);
        // DrawToBitmap makes the control paint into shot; the pixel read below depends on that
        // paint drawing the table again.
        preview.Invoke(new MethodInvoker(() => image.DrawToBitmap(shot, new Rectangle(0, 0, 320, 480))));
        // The first grid line runs down at x = 20.
        Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(20, 100).ToArgb());
        preview.Invoke(new MethodInvoker(preview.Close));
    }
}
