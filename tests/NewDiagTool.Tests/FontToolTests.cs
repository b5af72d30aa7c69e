using System.Collections;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;

[Collection("PrinterStandIn")]
public class FontToolTests
{
    readonly StandIn standIn;

    public FontToolTests(StandInFixture fixture)
    {
        standIn = fixture.StandIn;
    }

    [Fact]
    public void DownloadFontMakesTheBitmapFontAndStoresItOnTheSelectedPrinter()
    {
        SortedList discover_data = new SortedList();
        discover_data.Add("02:00:00:00:00:0F", new Form1.Discovery_Data
        {
            row_data = new[] { "PRN-15", "02:00:00:00:00:0F", "127.0.0.25", "LP-200", "StatusReadyStr", "A1.00" },
            selected = true, online = true, _interface = Globol.interface_net
        });
        Language lang = new Language();
        SortedList language_data = new SortedList();
        for (int i = 0; i < lang.Lang_English.GetLength(0); i++)
            language_data[lang.Lang_English[i, 0]] = lang.Lang_English[i, 1];

        Thread ui = new Thread(() =>
        {
            FontTool form = new FontTool(ref discover_data, language_data);
            form.Shown += (s, e) => ((Button)form.Controls.Find("ButtonDowloadFont", true)[0]).PerformClick();
            Application.Run(form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();

        Printer printer = standIn["127.0.0.25"];
        for (int i = 0; i < 200 && !printer.Files("FLASH").ContainsKey("FONT001"); i++)
            Thread.Sleep(100);
        byte[] font = printer.Files("FLASH")["FONT001"];
        Assert.Equal((byte)'B', font[0]);
        Assert.True(font.Length > 1000);
    }
}
