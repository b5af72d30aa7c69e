/*
 * Reads the clock of the first selected online printer into six edit boxes when the dialog opens,
 * lets the user overwrite them by hand or with the PC's clock, and sends the result to every
 * selected online printer. Each printer command gets a fresh Parser whose transport is chosen by
 * set_interface, and the returned interface number is passed on with the command. The printer list
 * is shared with the main window, so the send path copies it under a lock before talking to
 * printers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace NewDiagTool
{
    /// <summary>
    /// Shows the clock of the first selected online printer and sets the clock of every selected
    /// online printer.
    /// </summary>
    public partial class RTCSetup : Form
    {
        private SortedList discover_data;
        private SortedList language_data;

        public RTCSetup(ref SortedList discover_data, SortedList language_data)
        {
            InitializeComponent();
            Parser.set_control_font(this.Controls);
            this.discover_data = discover_data;
            this.language_data = language_data;
            this.Text = language_data["ButtonRTCSetupStr"].ToString();
            LabelYear.Text = language_data["LabelYearStr"].ToString();
            LabelMonth.Text = language_data["LabelMonthStr"].ToString();
            LabelDate.Text = language_data["LabelDateStr"].ToString();
            LabelHour.Text = language_data["LabelHourStr"].ToString();
            LabelMinute.Text = language_data["LabelMinuteStr"].ToString();
            LabelSecond.Text = language_data["LabelSecondStr"].ToString();
            ButtonSetSysTime.Text = language_data["ButtonSetSysTimeStr"].ToString();
            ButtonSet.Text = language_data["ButtonSetStr"].ToString();
            ButtonCancel.Text = language_data["ButtonCancelStr"].ToString();

            // Only one printer is read: the break below ends the loop after the first selected
            // online entry, whether its read succeeded or failed.
            foreach (Form1.Discovery_Data dd in discover_data.Values)
            {
                if (!dd.selected || !dd.online)
                    continue;
                Parser p = new Parser();
                Parser._RTCArray rtc = new Parser._RTCArray();
                object o = rtc;
                int nRet = p.CmdParser(Form1._eCommnadNum.READ_PRINTER_TIME, set_interface(p, dd), ref o);
                // A nonzero code picks its text by key, so code 5 shows
                // language_data["ErrorMessage5"].
                if (nRet != 0)
                    MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                else
                    show_time(rtc.Year, rtc.Month, rtc.Date, rtc.Hour, rtc.Minute, rtc.Second);
                break;
            }
        }

        /// <summary>
        /// Interface 0 takes the USB path from row_data[1], interface 3 the IP from row_data[2].
        /// </summary>
        private static int set_interface(Parser p, Form1.Discovery_Data dd)
        {
            // Any interface other than USB is treated as network, with the address taken from
            // row_data[2].
            if (dd._interface.Equals(Globol.interface_usb))
            {
                p.set_interface(0, dd.row_data[1]);
                return 0;
            }
            Parser._NetS _ns = new Parser._NetS();
            _ns.IP = dd.row_data[2];
            p.set_interface(3, _ns);
            // The returned number must match the one given to set_interface, because CmdParser
            // receives it as its interface argument.
            return 3;
        }

        private void show_time(int year, int month, int date, int hour, int minute, int second)
        {
            EditYear.Text = year.ToString();
            EditMonth.Text = month.ToString();
            EditDate.Text = date.ToString();
            EditHour.Text = hour.ToString();
            EditMinute.Text = minute.ToString();
            EditSecond.Text = second.ToString();
        }

        private void ButtonSetSysTime_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            show_time(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        private void ButtonSet_Click(object sender, EventArgs e)
        {
            Parser._RTCArray rtc = new Parser._RTCArray();
            // The fields are parsed with no range check here, so whatever the boxes hold is sent
            // as is.
            rtc.Year = Parser.atoi(EditYear.Text.ToCharArray());
            rtc.Month = Parser.atoi(EditMonth.Text.ToCharArray());
            rtc.Date = Parser.atoi(EditDate.Text.ToCharArray());
            rtc.Hour = Parser.atoi(EditHour.Text.ToCharArray());
            rtc.Minute = Parser.atoi(EditMinute.Text.ToCharArray());
            rtc.Second = Parser.atoi(EditSecond.Text.ToCharArray());
            // A copy taken under the lock: the main window's discovery replaces entries meanwhile.
            Form1.Discovery_Data[] printers;
            lock (discover_data)
            {
                printers = new Form1.Discovery_Data[discover_data.Count];
                discover_data.Values.CopyTo(printers, 0);
            }
            // The loop walks the copy, so the lock is not held during the printer commands.
            foreach (Form1.Discovery_Data dd in printers)
            {
                if (!dd.selected || !dd.online)
                    continue;
                Parser p = new Parser();
                object o = rtc;
                // The same rtc values go to every printer in list order.
                int nRet = p.CmdParser(Form1._eCommnadNum.SET_PRINTER_TIME, set_interface(p, dd), ref o);
                if (nRet != 0)
                {
                    MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                    // Stopping here leaves the dialog open; printers earlier in the list keep the
                    // new time and later ones are not sent it.
                    return;
                }
            }
            // Also reached when no printer is selected and online, since the loop then sends
            // nothing.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
