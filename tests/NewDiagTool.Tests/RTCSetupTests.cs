using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NewDiagTool;
using PrinterStandIn;
using Xunit;
using static ProfileFormTests;

public class RTCSetupTests
{
    static DateTime Clock(Printer p) =>
        new DateTime(int.Parse(p.Get("YEAR")), int.Parse(p.Get("MONTH")), int.Parse(p.Get("DATE")),
            int.Parse(p.Get("HOUR")), int.Parse(p.Get("MINUTE")), int.Parse(p.Get("SECOND")));

    static string[] Shown(Form form) =>
        On(form, () => Array.ConvertAll(new[] { "EditYear", "EditMonth", "EditDate", "EditHour", "EditMinute" }, n => form.Controls[n].Text));

    [Fact]
    public void ClockIsSetOnThePrinterAndReadBackOnOpening()
    {
        using (StandIn standIn = new StandIn(new[] { "127.0.0.2" }, TextWriter.Null))
        {
            Printer printer = standIn["127.0.0.2"];
            SortedList printers = Printers("127.0.0.2");
            SortedList language = English();
            RTCSetup form = Open(() => new RTCSetup(ref printers, language));
            string[] typed = { "2031", "2", "3", "4", "5", "6" };
            form.Invoke(new MethodInvoker(() =>
            {
                string[] names = { "EditYear", "EditMonth", "EditDate", "EditHour", "EditMinute", "EditSecond" };
                for (int i = 0; i < names.Length; i++)
                    form.Controls[names[i]].Text = typed[i];
                ((Button)form.Controls["ButtonSet"]).PerformClick();
            }));
            // The range starts at the typed time and allows up to 24 seconds more, the time that
            // may pass between Set and this read.
            Assert.InRange(Clock(printer), new DateTime(2031, 2, 3, 4, 5, 6), new DateTime(2031, 2, 3, 4, 5, 30));

            form = Open(() => new RTCSetup(ref printers, language));
            // Seconds are not among the compared fields, since they may have moved on since Set.
            Assert.Equal(new[] { "2031", "2", "3", "4", "5" }, Shown(form));
            form.Invoke(new MethodInvoker(((Button)form.Controls["ButtonSetSysTime"]).PerformClick));
            // now is taken after the system time is filled in, so the range reaches 5 seconds
            // back.
            DateTime now = DateTime.Now;
            form.Invoke(new MethodInvoker(((Button)form.Controls["ButtonSet"]).PerformClick));
            Assert.InRange(Clock(printer), now.AddSeconds(-5), now.AddSeconds(30));
        }
    }
}
