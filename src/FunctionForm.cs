/*
 * Runs printer maintenance commands on the printers chosen in a shared discovery list. The
 * constructor localizes the buttons and counts the selected online printers. Most buttons go to
 * Button_Click, which starts one Parser.t_sendCommand thread per printer, each with its own
 * ManualResetEvent; a watcher thread waits on all the events, then re-enables and closes the form
 * through updateProcess. Dump Text and Password Setup talk to a single printer synchronously with
 * their own Parser instance and never go through that thread path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class FunctionForm : Form
    {
        /// <summary>
        /// Kept from the caller: entries are read by index, and only those with selected and online
        /// both true are acted on.
        /// </summary>
        private SortedList discover_data;
        /// <summary>
        /// Localized UI strings and error texts. Each key read here must exist, because calling
        /// ToString on a missing entry throws.
        /// </summary>
        private SortedList language_data;
        public FunctionForm(ref SortedList discover_data, SortedList language_data)
        {
            InitializeComponent();
            Parser.set_control_font(this.Controls);
            this.discover_data = discover_data;
            this.language_data = language_data;
            // A printer counts only when it is both selected and online. Button_Click and the
            // single-printer handlers use the same test.
            int total_selected = 0;
            for ( int i = 0 ; i < discover_data.Count ; i++ ) {
                Form1.Discovery_Data dd = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (dd.selected && dd.online) {
                    total_selected++;
                }
            }
            this.Text = language_data["ButtonPrinterFunctionStr"].ToString();
            ButtonCalib.Text = language_data["ButtonCalibStr"].ToString();
            ButtonInitial.Text= language_data["ButtonInitialStr"].ToString();
            ButtonRestPrinter.Text = language_data["ButtonRestPrinterStr"].ToString();
            
            ButtonTestPatern.Text = language_data["ButtonTestPaternStr"].ToString();
            ButtonSelfTest.Text = language_data["ButtonSelfTestStr"].ToString();
            ButtonIgnoreAuto.Text = language_data["ButtonIgnoreAutoStr"].ToString();
            ButtonLineModeOut.Text = language_data["ButtonOutOfLineModeStr"].ToString();
            
            ButtonPassword.Text = language_data["ButtonPasswordSetupStr"].ToString();
            ButtonWirelessDefault.Text = language_data["ButtonWirelessDefaultStr"].ToString();
            ButtonDump.Text = language_data["ButtonDumpStr"].ToString();
            // Dump and Password each work on just one printer, so they are enabled only when
            // exactly one qualifies. With 0 or 2 printers, both are disabled.
            ButtonDump.Enabled = ButtonPassword.Enabled = (total_selected == 1);
        }

        /// <summary>
        /// The control's Name picks the command, so renaming a button in the designer changes what
        /// it sends. Any name not matched below falls back to PRINT_TEST_FORM.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            String name = ((Button)sender).Name;
            List<ManualResetEvent> EventHandles = new List<ManualResetEvent>(); 
            Parser._SensorCalib sensor_calib = null;
            // Calibration values are gathered first. Cancelling returns before the form is
            // disabled, so nothing is sent.
            if (name.Equals("ButtonCalib")) {
                using (SensorCalibrate calib = new SensorCalibrate(language_data))
                {
                    if (calib.ShowDialog() == DialogResult.Cancel)
                        return;
                    sensor_calib = calib.SensorCalib;
                }
            }
            
            // Disables the form so no second command can start while the worker threads run.
            updateProcess(1);
            for(int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data dd = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (dd.selected && dd.online)
                {
                    // Parameter bag for the worker: "usb" carries row_data[1] or "ip" carries
                    // row_data[2], plus "event", "inst" and, for calibration only, "dat".
                    SortedList p = new SortedList();
                    // Starts unsignalled. The watcher thread stays blocked until something sets
                    // it.
                    ManualResetEvent thread_event = new ManualResetEvent(false);
                    EventHandles.Add(thread_event);

                    if (dd._interface.Equals(Globol.interface_usb))
                        p.Add("usb", dd.row_data[1]);
                    else
                        p.Add("ip", dd.row_data[2]);

                    p.Add("event", thread_event);

                    Form1._eCommnadNum cmd;
                    if (name.Equals("ButtonTestPatern")) {
                        cmd = Form1._eCommnadNum.PRINT_TEST_FORM;
                    } else if (name.Equals("ButtonCalib")) {
                        // Every printer gets the same SensorCalib object from the dialog.
                        p.Add("dat", sensor_calib);
                        cmd = Form1._eCommnadNum.SET_PRINTER_CALIBRATE;
                    } else if (name.Equals("ButtonRestPrinter")) {
                        cmd = Form1._eCommnadNum.SET_PRINTER_RESET;
                    } else if (name.Equals("ButtonInitial")) {
                        cmd = Form1._eCommnadNum.SET_PRINTER_DEFAULT;
                    } else if (name.Equals("ButtonSelfTest")) {
                        cmd = Form1._eCommnadNum.SET_PRINTER_SELFTEST;
                    } else if (name.Equals("ButtonIgnoreAuto")) {
                        cmd = Form1._eCommnadNum.IGNORE_AUTOBAS;
                    } else if (name.Equals("ButtonLineModeOut")) {
                        cmd = Form1._eCommnadNum.QUIT_LINE_MODE;
                    } else if (name.Equals("ButtonWirelessDefault")) {
                        cmd = Form1._eCommnadNum.WIRELESS_DEFAULT;
                    } else {
                        cmd = Form1._eCommnadNum.PRINT_TEST_FORM;
                    }
                    
                    p.Add("inst", cmd);

                    Thread t = new Thread(new ParameterizedThreadStart(Parser.t_sendCommand));
                    t.Start(p);
                }

            }
            
            // The waiter starts after the loop, so it sees the complete list. With no qualifying
            // printers the list is empty, and the form re-enables and closes at once.
            Thread t_one = new Thread(new ParameterizedThreadStart(t_processButton));
            t_one.Start(EventHandles);
            
        }
        private delegate void myUICallBack_1(object s1);
        /// <summary>
        /// Can be called from any thread; off the UI thread it re-posts itself with BeginInvoke. A
        /// value of 1 disables the form; any other value re-enables it and closes it.
        /// </summary>
        private void updateProcess(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 uiUpdate = new myUICallBack_1(updateProcess);
                this.BeginInvoke(uiUpdate, o);
            }
            else
            {
                if ((int)o == 1)
                {
                    this.Enabled = false;
                }
                else
                {
                    this.Enabled = true;
                    this.Close();
                }
            }

        }
        /// <summary>
        /// Runs on a background thread. It waits on the events one after another, so it returns
        /// only once every one is set, then closes the form via updateProcess(2).
        /// </summary>
        private void t_processButton(object o)
        {
            List<ManualResetEvent> hs = (List<ManualResetEvent>)o;
            foreach (ManualResetEvent e in hs) {
                e.WaitOne();
            }
            updateProcess(2);
        }

        /// <summary>
        /// Dumps from the one selected online printer. In mode 2 it can then load the resulting
        /// file from the printer and save it locally.
        /// </summary>
        private void ButtonDump_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            Form1.Discovery_Data dd;
            dd = new Form1.Discovery_Data();
            // Uses the selected online printer, the single one that enabled the button.
            for (int i = 0; i < discover_data.Count; i++)
            {
                dd = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (dd.selected && dd.online)
                    break;
            }

            // When discover_data is empty, the loop never runs, dd keeps its newly made value, and
            // the method returns if that value has no row_data.
            if (dd.row_data == null)
                return;

            Parser p = new Parser();
            int _interface;
            // Interface code 0 means USB, given the row_data[1] path. Code 3 means network, given
            // a _NetS holding row_data[2] as the IP. The same code goes to every CmdParser call.
            if (dd._interface.Equals(Globol.interface_usb))
            {
                _interface = 0;
                p.set_interface(_interface, dd.row_data[1]);
            }
            else
            {
                Parser._NetS _ns = new Parser._NetS();
                _ns.IP = dd.row_data[2];
                _interface = 3;
                p.set_interface(_interface, _ns);
            }

            Parser._DumpTextArray da = new Parser._DumpTextArray();
            Parser._DumpTextData dp = new Parser._DumpTextData();
            Parser._LoadFile lf = new Parser._LoadFile();
            //Setup Form
            da.Mode = 0;
            da.FileName = "Dump.txt";
            // da goes in by ref with defaults Mode 0 and "Dump.txt", so the dialog can overwrite
            // the mode, the file name and DataEnable.
            using (DumpTextSetup _dumpTextSetup = new DumpTextSetup(language_data, ref da))
            {
                if (_dumpTextSetup.ShowDialog() == DialogResult.Cancel)
                    return;
            }
            if (da.DataEnable == false)
                return;

            dp.Mode = da.Mode;
            dp.FileName = da.FileName;
            object inout_data = dp;

            //Dump Handle
            int nRet = p.CmdParser(Form1._eCommnadNum.SET_PRINTER_DUMP, _interface, ref inout_data, null);
            if (nRet != 0)
            {
                // Error texts are looked up by return code; for example, nRet 4 reads the key
                // "ErrorMessage4".
                MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                return;
            }

            // Only mode 2 continues past the dump, to fetching the file.
            if (dp.Mode == 2 && nRet == 0)
            {
                if (MessageBox.Show("Press OK to load file.", "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                lf.FileName = dp.FileName;
                // A fixed 1 MB buffer is set aside for the file read back from the printer.
                lf.FileMaxLen = 1048576;       //1 MB
                lf.FileData = new byte[lf.FileMaxLen];
                nRet = 0;
                object inout_data1 = lf;
                // Up to three attempts; the loop stops at the first one that returns 0, and the
                // last code is kept for the error message.
                for( int i = 0 ; i < 3; i++ ) {
                    nRet = p.CmdParser(Form1._eCommnadNum.LOAD_FILE, _interface, ref inout_data1, null);
                    if (nRet == 0)
                        break;
                }

                if (nRet != 0)
                {
                    MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                    return;
                }

                sfd.Filter = "*.*|*.*";
                sfd.FileName = lf.FileName;
                if (sfd.ShowDialog() == DialogResult.Cancel)
                    return;

                try
                {
                    // The whole FileData array is written to the chosen path. Any I/O exception is
                    // shown to the user instead of being passed on.
                    System.IO.File.WriteAllBytes(sfd.FileName, lf.FileData);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }

        }

        /// <summary>
        /// Reads the current password from the one selected online printer, lets the user edit it,
        /// and writes it back only when it has changed.
        /// </summary>
        private void ButtonPassword_Click(object sender, EventArgs e)
        {
            Form1.Discovery_Data dd;
            dd = new Form1.Discovery_Data();
            for (int i = 0; i < discover_data.Count; i++)
            {
                dd = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (dd.selected && dd.online)
                    break;
            }

            //IF not selected, return
            if (dd.row_data == null)
                return;

            Parser p = new Parser();
            int _interface;
            if (dd._interface.Equals(Globol.interface_usb))
            {
                _interface = 0;
                p.set_interface(_interface, dd.row_data[1]);
            }
            else
            {
                Parser._NetS _ns = new Parser._NetS();
                _ns.IP = dd.row_data[2];
                _interface = 3;
                p.set_interface(_interface, _ns);
            }

            // The 1024-char buffer goes to READ_PRINTER_PASSWORD as the in/out data, and the
            // result is read back from inout_data.
            char[] password_buffer = new char[1024];
            object inout_data = password_buffer;
            //------------------------------------------
            //Get Back Password
            //------------------------------------------
            int nRet = p.CmdParser(Form1._eCommnadNum.READ_PRINTER_PASSWORD, _interface, ref inout_data, null);
            if( nRet != 0 ) {
                MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                return;
            }
            password_buffer = (char[])inout_data;
            // Every NUL is removed, not just the trailing padding. For example, "abc" followed by
            // 1021 NULs becomes "abc".
            string password = new string(password_buffer).Replace("\0", string.Empty);
            //------------------------------------------
            //Password Setup Form
            //------------------------------------------
            string new_password = password;
            using (PasswordSetup _PasswordSetup = new PasswordSetup(language_data, ref new_password))
            {
                if(_PasswordSetup.ShowDialog() == DialogResult.Cancel)
                    return;
                new_password = _PasswordSetup.password;
                // An unchanged password is never written, which saves a round trip to the printer.
                if (new_password.Equals(password))
                    return;
            }
            
            //------------------------------------------
            //Set Back to Printer
            //------------------------------------------
            inout_data = new_password;
            nRet = p.CmdParser(Form1._eCommnadNum.SET_PRINTER_PASSWORD, _interface, ref inout_data, null);
            if (nRet != 0)
            {
                MessageBox.Show(language_data["ErrorMessage" + nRet.ToString()].ToString());
                return;
            }

        }
    }
}
