/*
 * Keeps the main window's printer list. A background UDP listener and short-lived USB search
 * threads build Discovery_Data records and pass them to update_printer, which keeps the user's
 * check mark and redraws through refresh_list on the UI thread. A one-second timer marks printers
 * offline when nothing has arrived since the last probe or search within the allowed wait. In Auto
 * mode the same timer also starts new searches. The worker threads and the timer share last_reply
 * and discover_data and lock each on every use. The tool buttons open their dialogs only while a
 * checked printer is online.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One printer of the list, kept in discover_data under row_data[1]. row_data: 0 name,
        /// 1 MAC (the USB device path for USB printers), 2 IP, 3 model, 4 status key, 5 version.
        /// </summary>
        public struct Discovery_Data
        {
            /// <summary>
            /// Because the struct is a value type, a change to selected or online only counts once
            /// the copy is written back into discover_data. row_data is an array, so every copy
            /// shares its elements, and setting row_data[4] through any copy changes them all.
            /// </summary>
            public string[] row_data;
            /// <summary>
            /// Mirrors the row's check box. update_printer carries it over from the old record,
            /// because a freshly built record always starts unselected.
            /// </summary>
            public bool selected;
            /// <summary>
            /// Set to true by every reply or USB hit. Only timer_discover_Tick sets it back to
            /// false.
            /// </summary>
            public bool online;
            /// <summary>
            /// Compared with Globol.interface_usb to choose the USB timestamps and wait. It is also
            /// shown in the last column.
            /// </summary>
            public string _interface;
        }

        public enum _eCommnadNum
        {
            READ_PRINTER_CONFIG,
            READ_PRINTER_STATUS,
            SET_PRINTER_CONFIG,
            IP_SETUP,
            NAME_SETUP,
            RAW_SETUP,
            IP_READ,
            PRINT_TEST_FORM,
            SET_PRINTER_CALIBRATE,
            SET_PRINTER_RESET,
            SET_PRINTER_DEFAULT,
            SET_PRINTER_SELFTEST,
            IGNORE_AUTOBAS,
            QUIT_LINE_MODE,
            WIRELESS_DEFAULT,
            SET_PRINTER_DUMP,
            LOAD_FILE,
            READ_PRINTER_PASSWORD,
            SET_PRINTER_PASSWORD,
            FORMAT_DECIVE,
            READ_FILE_INFO,
            DOWNLOAD_FILE,
            HTTP_DOWNLOAD_FILE,
            DELETE_FILE,
            SEND_DATA,
            BT_SCAN_DEVICE,
            WLAN_SCAN_AP,
            SET_BT_MASTER,
            SET_USB_TO_COM_BYPASS_MODE,
            READ_PRINTER_TIME,
            SET_PRINTER_TIME
        };

        /// <summary>
        /// Sent unchanged by discover on the same socket that t_receive_discovery reads from, so
        /// replies come back to the port the probe left from.
        /// </summary>
        private static readonly byte[] discover_probe = { 0x1B, 0x02, 0x44, 0x03 };

        /// <summary>
        /// Keyed by row_data[1]: the MAC in colon form for network printers, the device path for
        /// USB printers. Because a SortedList orders by key, refresh_list shows rows in key order.
        /// The tool dialogs receive it by ref and lock it like this form does.
        /// </summary>
        internal SortedList discover_data = new SortedList();
        /// <summary>
        /// Maps text keys to display strings. Status keys are looked up here at display time, and a
        /// key with no entry is shown as the raw key.
        /// </summary>
        internal SortedList language_data = new SortedList();
        internal SortedList Desc_data = new SortedList();
        private Language lang = new Language();
        private Registry registry = new Registry();
        /// <summary>
        /// When each printer last answered (a USB printer: was last found), and when the last
        /// probe and the last USB search went out.
        /// </summary>
        private Dictionary<string, DateTime> last_reply = new Dictionary<string, DateTime>();
        /// <summary>
        /// Both start at MinValue, and Form1_Load calls discover before the timer starts. By the
        /// first tick, both hold the time of a real send.
        /// </summary>
        private DateTime last_probe = DateTime.MinValue;
        private DateTime last_usb_search = DateTime.MinValue;
        /// <summary>
        /// Bound to any local address on port 0, so the system picks the port. One socket both
        /// sends the broadcast probe and receives the answers.
        /// </summary>
        private UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
        private bool auto_search_network;
        private bool show_offline_printer;
        private bool manual_pooling;
        /// <summary>
        /// Set only while refresh_list rebuilds the rows, so that listView_printer_ItemChecked
        /// ignores the events raised by setting item.Checked.
        /// </summary>
        private bool list_updating;

        public Form1()
        {
            // The controls must exist before their texts are replaced below.
            InitializeComponent();
            Parser.set_control_font(this.Controls);
            // Column 0 of Lang_English is the key and column 1 the text. A key that appears twice
            // keeps its last text.
            for (int i = 0; i < lang.Lang_English.GetLength(0); i++)
                language_data[lang.Lang_English[i, 0]] = lang.Lang_English[i, 1];

            Text = "NewDiagTool " + Globol._major_version + "." + Globol._beta_version;
            // Every key read here must exist in Lang_English. The indexer returns null for a
            // missing key, and ToString on null throws.
            ColumnStatus.Text = language_data["ColumnStatusStr"].ToString();
            ColumnPrinterName.Text = language_data["ColumnPrinterNameStr"].ToString();
            ColumnIpAddress.Text = language_data["ColumnIpAddressStr"].ToString();
            ColumnModelName.Text = language_data["ColumnModelNameStr"].ToString();
            ColumnVersion.Text = language_data["ColumnVersionStr"].ToString();
            ColumnInterface.Text = language_data["ColumnInterfaceStr"].ToString();
            ButtonScan.Text = language_data["ButtonScanStr"].ToString();
            ButtonPrinterConfig.Text = language_data["ButtonPrintreConfigStr"].ToString();
            ButtonFileManager.Text = language_data["ButtonFileManagerStr"].ToString();
            ButtonCommandTool.Text = language_data["ButtonCommandToolStr"].ToString();
            ButtonPrinterFunction.Text = language_data["ButtonPrinterFunctionStr"].ToString();
            ButtonBitmapFont.Text = language_data["ButtonBitmapFontStr"].ToString();
            ButtonRTCSetup.Text = language_data["ButtonRTCSetupStr"].ToString();
            ButtonDescription.Text = language_data["ButtonDescriptionStr"].ToString();
            ButtonSetup.Text = language_data["ButtonSetupStr"].ToString();

            // Settings and manual names are loaded before the window shows, so the first redraw
            // already applies them.
            load_settings();
            load_desc_data();
            // Without this flag, sending to a broadcast address raises a SocketException. discover
            // swallows that, so no probe would go out.
            udp.EnableBroadcast = true;
        }

        /// <summary>
        /// Discovery starts once the window exists, so that the list is only ever changed on its
        /// thread.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // The listener is a background thread, so it does not keep the process alive. Its loop
            // ends only when the socket is disposed.
            new Thread(t_receive_discovery) { IsBackground = true }.Start();
            discover();
            // The timer's interval is 1000 ms, so every tick check below runs once a second.
            timer_discover.Start();
        }

        /// <summary>
        /// Reads the settings that SetupForm writes; the first two default to 1, Discover Device
        /// (Manual_Pooling: 0 Auto, 1 Manual) to 0.
        /// </summary>
        private void load_settings()
        {
            string auto = registry.get_registry(Registry._reg_auto_search_network);
            string offline = registry.get_registry(Registry._reg_show_offline_printer);
            string manual = registry.get_registry(Registry._reg_manual_pooling);
            // A missing or non-numeric value counts as 1 for the first two settings and as 0 for
            // Manual_Pooling. For example, "0" turns auto search off, "2" also turns it off, and
            // only "1" turns manual pooling on.
            auto_search_network = !Parser.IsNumeric(auto) || Convert.ToInt32(auto) == 1;
            show_offline_printer = !Parser.IsNumeric(offline) || Convert.ToInt32(offline) == 1;
            manual_pooling = Parser.IsNumeric(manual) && Convert.ToInt32(manual) == 1;
        }

        /// <summary>
        /// Desc_data maps row_data[1] to the description stored by Description: records of four
        /// fields (name, model, key, description) in Printer_Desc. Empty descriptions are left out.
        /// </summary>
        private void load_desc_data()
        {
            Desc_data.Clear();
            // Records are laid end to end with four fields each, so a stored value that splits
            // into 8 parts yields two records.
            string[] lst = registry.get_registry(Registry._reg_printer_desc).Split(Globol.data_separ);
            // If the part count is not a multiple of four, the value is ignored as a whole and
            // Desc_data stays empty.
            if (lst.Length % 4 != 0)
                return;
            for (int i = 0; i < lst.Length / 4; i++)
            {
                // Record i uses parts 4i+2 as the key and 4i+3 as the description. For 8 parts,
                // that means parts 2–3 and 6–7. The first record for a key wins, and later
                // duplicates are skipped.
                if (lst[i * 4 + 3].Length > 0 && !Desc_data.ContainsKey(lst[i * 4 + 2]))
                    Desc_data.Add(lst[i * 4 + 2], lst[i * 4 + 3]);
            }
        }

        /// <summary>
        /// Looks for USB printers on a thread of its own and sends the network probe.
        /// </summary>
        private void discover()
        {
            start_search_usb();
            // The environment variable, when set and not empty, replaces the built-in broadcast
            // address.
            string address = Environment.GetEnvironmentVariable("DIAG_BROADCAST_ADDRESS");
            if (string.IsNullOrEmpty(address))
                address = Globol._broadcast_add;
            // Stamped before the send, even if the send fails, so the offline wait in
            // timer_discover_Tick counts from this moment.
            last_probe = DateTime.Now;
            try
            {
                // A send error is dropped. The printers already listed then go offline through the
                // timer in the usual way.
                udp.Send(discover_probe, discover_probe.Length, new IPEndPoint(IPAddress.Parse(address), Globol.udp_discover_port));
            }
            catch (SocketException)
            {
            }
        }

        private void start_search_usb()
        {
            // Stamped before the thread starts, so the offline wait for USB printers counts from
            // the start of the search, not its end.
            last_usb_search = DateTime.Now;
            new Thread(search_usb) { IsBackground = true }.Start();
        }

        /// <summary>
        /// USB discovery needs WMI and the Windows device API; where they are missing it finds
        /// nothing.
        /// </summary>
        private void search_usb()
        {
            try
            {
                // Each device found becomes its own record. Index 1 of the row from
                // GetUSBPoolingData is overwritten with the path, so that discover_data and
                // last_reply use the same key.
                foreach (string path in Parser.SearchSupportedUSBDevice())
                {
                    Discovery_Data dd = new Discovery_Data();
                    dd.row_data = new Parser().GetUSBPoolingData(path);
                    dd.row_data[1] = path;
                    dd._interface = Globol.interface_usb;
                    dd.online = true;
                    // The timer reads last_reply on the UI thread, so every writer locks it.
                    lock (last_reply)
                        last_reply[path] = DateTime.Now;
                    update_printer(dd);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes the replies to the probe: ESC STX 'D' NAME, MAC, MODEL, VERSION and STATUS ETX.
        /// </summary>
        private void t_receive_discovery()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] reply;
                try
                {
                    reply = udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    // A socket error drops this datagram only, and the loop waits for the next
                    // one.
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    // Disposing the socket is the only way out of the loop.
                    return;
                }
                // The datagram is read as BIG5 text and split into a key map. The same parser
                // handles the compact configuration replies.
                SortedList d = Parser.decode_imm_cmd(Encoding.GetEncoding("BIG5").GetString(reply));
                // Replies without a MAC, or whose STATUS is not a number, are skipped and do not
                // update any record.
                if (!d.ContainsKey("MAC") || !Parser.IsNumeric(d["STATUS"]))
                    continue;
                Discovery_Data dd = new Discovery_Data();
                // Dashes in the MAC become colons, so "00-11-22" is keyed as "00:11:22". The IP
                // column takes the sender's address, not a field of the reply.
                dd.row_data = new string[] { (string)d["NAME"], ((string)d["MAC"]).Replace('-', ':'), from.Address.ToString(), (string)d["MODEL"], status_key(Convert.ToInt32(d["STATUS"])), (string)d["VERSION"] };
                dd._interface = Globol.interface_net;
                dd.online = true;
                lock (last_reply)
                    last_reply[dd.row_data[1]] = DateTime.Now;
                update_printer(dd);
            }
        }

        /// <summary>
        /// The status key of a status byte, in the order GetUSBPoolingData chooses it.
        /// </summary>
        private static string status_key(int status)
        {
            // The first set bit in this order wins. For example, 0x21 has both 0x20 and 0x01 set
            // and gives the printing key. 0x06 gives out of paper before paper jam. 0 gives ready.
            if ((status & 0x20) != 0)
                return "StatusPrinttingStr";
            if ((status & 0x01) != 0)
                return "StatusHeadOpenStr";
            if ((status & 0x80) != 0)
                return "StatusOtherErrorStr";
            if ((status & 0x04) != 0)
                return "StatusOutOfPaperStr";
            if ((status & 0x02) != 0)
                return "StatusPaperJamStr";
            if ((status & 0x10) != 0)
                return "StatusPauseStr";
            return "StatusReadyStr";
        }

        /// <summary>
        /// Puts a printer into discover_data, keeping whether the user selected it.
        /// </summary>
        private void update_printer(Discovery_Data dd)
        {
            lock (discover_data)
            {
                // Only selected is kept. Everything else, including online, comes from the new
                // record.
                if (discover_data.ContainsKey(dd.row_data[1]))
                    dd.selected = ((Discovery_Data)discover_data[dd.row_data[1]]).selected;
                discover_data[dd.row_data[1]] = dd;
            }
            // Called outside the lock. On a worker thread it only posts itself to the UI thread.
            refresh_list();
        }

        /// <summary>
        /// Auto: searches USB every _auto_discover_send_second, and probes the network with it
        /// while Auto_Search_Network is 1. Manual: only the start and Discover Device search.
        /// A printer that has not answered within _as_offline_second of a probe (USB:
        /// _usb_as_offline_second of a search; Manual: _manual_pooling_as_offline_second of
        /// either) goes offline.
        /// </summary>
        private void timer_discover_Tick(object sender, EventArgs e)
        {
            bool changed = false;
            lock (discover_data)
            {
                // The keys are copied because assigning through the indexer below changes the list
                // and would break an enumerator over the live Keys.
                foreach (string key in new ArrayList(discover_data.Keys))
                {
                    Discovery_Data dd = (Discovery_Data)discover_data[key];
                    bool usb = dd._interface.Equals(Globol.interface_usb);
                    DateTime sent = usb ? last_usb_search : last_probe;
                    // Manual pooling uses one wait for both kinds. Otherwise USB and network
                    // printers each have their own wait.
                    int wait = manual_pooling ? Globol._manual_pooling_as_offline_second : usb ? Globol._usb_as_offline_second : Globol._as_offline_second;
                    DateTime seen;
                    lock (last_reply)
                    {
                        // A record is left alone if it is already offline, never answered,
                        // answered since the last send, or the wait has not yet passed. For
                        // example, with a probe at t, the last reply at t−2 and a wait of 5, ticks
                        // before t+5 skip it, and the first tick at or after t+5 marks it offline.
                        if (!dd.online || !last_reply.TryGetValue(key, out seen) || seen >= sent || DateTime.Now < sent.AddSeconds(wait))
                            continue;
                    }
                    dd.online = false;
                    // refresh_list looks this key up in language_data like any other status key.
                    dd.row_data[4] = "StatusOffline";
                    // Writing back is needed because dd is a copy of the stored struct.
                    discover_data[key] = dd;
                    changed = true;
                }
            }
            if (changed)
                refresh_list();
            // The interval is measured from the last USB search, which every discover also starts.
            // So one timestamp paces both kinds of search.
            if (!manual_pooling && DateTime.Now >= last_usb_search.AddSeconds(Globol._auto_discover_send_second))
            {
                if (auto_search_network)
                    discover();
                else
                    start_search_usb();
            }
        }

        /// <summary>
        /// Shows discover_data: offline printers only while Show_Offline_Printer is 1, and the
        /// manual name in place of the printer's own where there is one.
        /// </summary>
        private void refresh_list()
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the redraw and returns at once, so the receiving threads
                // never wait for the UI.
                BeginInvoke(new MethodInvoker(refresh_list));
                return;
            }
            list_updating = true;
            listView_printer.BeginUpdate();
            // The list is rebuilt in full on each call. The check marks come back from the
            // selected field.
            listView_printer.Items.Clear();
            lock (discover_data)
            {
                for (int i = 0; i < discover_data.Count; i++)
                {
                    Discovery_Data dd = (Discovery_Data)discover_data.GetByIndex(i);
                    if (!dd.online && !show_offline_printer)
                        continue;
                    string key = dd.row_data[1];
                    ListViewItem item = new ListViewItem(new string[] {
                        language_data.ContainsKey(dd.row_data[4]) ? language_data[dd.row_data[4]].ToString() : dd.row_data[4],
                        Desc_data.ContainsKey(key) ? Desc_data[key].ToString() : dd.row_data[0],
                        dd.row_data[2], dd.row_data[3], dd.row_data[5], dd._interface });
                    // The item's Name holds the key, so listView_printer_ItemChecked can find the
                    // record.
                    item.Name = key;
                    // Setting Checked fires ItemChecked. list_updating makes that handler ignore
                    // it.
                    item.Checked = dd.selected;
                    listView_printer.Items.Add(item);
                }
            }
            listView_printer.EndUpdate();
            list_updating = false;
        }

        private void listView_printer_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (list_updating)
                return;
            lock (discover_data)
            {
                Discovery_Data dd = (Discovery_Data)discover_data[e.Item.Name];
                dd.selected = e.Item.Checked;
                // The copy is stored back, or the new selection would be lost.
                discover_data[e.Item.Name] = dd;
            }
        }

        /// <summary>
        /// The printer tools work on the selected printers that are online.
        /// </summary>
        private bool have_selected_online()
        {
            lock (discover_data)
            {
                foreach (Discovery_Data dd in discover_data.Values)
                {
                    // Returns at the first selected printer that is online. Offline selections
                    // alone do not count.
                    if (dd.selected && dd.online)
                        return true;
                }
            }
            return false;
        }

        private void ButtonScan_Click(object sender, EventArgs e)
        {
            discover();
        }

        private void ButtonPrinterConfig_Click(object sender, EventArgs e)
        {
            // With no such printer the click does nothing and shows no message.
            if (have_selected_online())
                new ProfileForm(ref discover_data, language_data, lang, Desc_data, true).ShowDialog();
        }

        private void ButtonFileManager_Click(object sender, EventArgs e)
        {
            if (have_selected_online())
                new FileManager(0, ref discover_data, language_data, Desc_data).ShowDialog();
        }

        private void ButtonCommandTool_Click(object sender, EventArgs e)
        {
            if (have_selected_online())
                new CommTool(0, ref discover_data, language_data, ref registry).ShowDialog();
        }

        private void ButtonPrinterFunction_Click(object sender, EventArgs e)
        {
            if (have_selected_online())
                new FunctionForm(ref discover_data, language_data).ShowDialog();
        }

        private void ButtonBitmapFont_Click(object sender, EventArgs e)
        {
            if (have_selected_online())
                new FontTool(ref discover_data, language_data).ShowDialog();
        }

        private void ButtonRTCSetup_Click(object sender, EventArgs e)
        {
            if (have_selected_online())
                new RTCSetup(ref discover_data, language_data).ShowDialog();
        }

        private void ButtonDescription_Click(object sender, EventArgs e)
        {
            // This dialog opens whatever is selected. The manual names are reloaded afterwards, so
            // edits show at once.
            new Description(ref discover_data, language_data, ref registry).ShowDialog();
            load_desc_data();
            refresh_list();
        }

        private void ButtonSetup_Click(object sender, EventArgs e)
        {
            new SetupForm(language_data, ref registry).ShowDialog();
            // Changed settings are reloaded now and used from the next timer tick. The redraw
            // applies Show_Offline_Printer straight away.
            load_settings();
            refresh_list();
        }
    }
}
