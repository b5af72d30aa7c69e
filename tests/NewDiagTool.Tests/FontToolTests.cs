using System.Collections;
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
        SortedList discover_data = ProfileFormTests.Printers("127.0.0.25");
        FontTool form = ProfileFormTests.Open(() => new FontTool(ref discover_data, ProfileFormTests.English()));
        form.Invoke(new MethodInvoker(((Button)form.Controls.Find("ButtonDowloadFont", true)[0]).PerformClick));

        Printer printer = standIn["127.0.0.25"];
        for (int i = 0; i < 200 && !printer.Files("FLASH").ContainsKey("FONT001"); i++)
            Thread.Sleep(100);
        byte[] font = printer.Files("FLASH")["FONT001"];
        Assert.Equal((byte)'B', font[0]);
        Assert.True(font.Length > 1000);
    }
}
