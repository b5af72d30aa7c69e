/*
 * Runs a dialog that sends files to the printers marked selected and online, or saves the built
 * data to disk, and lists, deletes or formats files on a printer's memory devices. Most printer
 * commands are packed into a SortedList with keys such as inst, ip or usb, dat and event, and
 * handed to Parser.t_sendCommand on a thread of their own. Background threads wait on the
 * ManualResetEvents and report back through wrappers that use BeginInvoke to reach the controls.
 * process_object_enabled_disabled locks the inputs before work starts and unlocks them when the
 * waits end, and b_cannot_close stops the user from closing during a download. The shared FileInfo
 * array carries space figures and file names for three devices from a read to ShowFileInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

namespace NewDiagTool
{
    public partial class FileManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// One dialog is kept for the form's life because ButtonDownload_Click reads its FileName
        /// again to check a firmware file's extension and version.
        /// </summary>
        OpenFileDialog openFileDialog = new OpenFileDialog();
        /// <summary>
        /// Set only when the form is allowed to close; it ends the polling loop in t_processButton.
        /// </summary>
        private bool b_stop;
		
        /// <summary>
        /// Printer entries shared with the caller; ButtonGet_Click and ButtonDel_Click look entries
        /// up under a lock on this list.
        /// </summary>
        SortedList discover_data;
        SortedList language_data;
        SortedList Desc_data;
        /// <summary>
        /// Keys are the row_data[1] values of the listed printers. ButtonGet_Click maps a
        /// ComboPrinter index to the key at the same index here, so both lists must stay in the
        /// same order. SortedList.Add throws on a duplicate key.
        /// </summary>
        SortedList printer_mac_data = new SortedList();
        SortedList ask_version_data = new SortedList();
        /// <summary>
        /// Public, and filled by ButtonDownload_Click with the row_data[1] of each printer sent a
        /// firmware file.
        /// </summary>
        public SortedList update_firmware_list = new SortedList();

        /// <summary>
        /// Key of the printer whose files were last read; ButtonDel_Click deletes on that printer.
        /// </summary>
        string sel_mac;
        /// <summary>
        /// True from the start of a download until UpdateShowButton runs; FileManager_FormClosing
        /// cancels user closes meanwhile.
        /// </summary>
        bool b_cannot_close;
        /// <summary>
        /// True when the listed printers report more than one distinct row_data[3]; a firmware
        /// download then asks for an extra confirmation.
        /// </summary>
        bool b_different_model;
        /// <summary>
        /// Written by t_processEvents once every printer has signalled, and polled by
        /// t_processButton to end its loop.
        /// </summary>
        bool b_all_sent_done;
        /// <summary>
        /// Both delegates let the UI methods below re-post themselves to the form's thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void myUICallBack_0();
        private delegate void myUICallBack_1(object s);
		
        /// <summary>
        /// Three slots read together from one printer; slot 0, 1 and 2 go with RadioDevice1,
        /// RadioDevice2 and RadioDevice3.
        /// </summary>
        Parser._FileInfo[] FileInfo = new Parser._FileInfo[3];
        /// <summary>
        /// Starts at -1 so the first file type chosen always clears the file fields.
        /// </summary>
        private int last_FileType = -1;

        public FileManager(int language, ref SortedList discover_data, SortedList language_data, SortedList Desc_data)
        {
            InitializeComponent();
            // Fonts are set on the designer controls before the localized texts below replace
            // their captions.
            Parser.set_control_font(this.Controls);
            this.discover_data = discover_data;
            this.language_data = language_data;
            this.Desc_data = Desc_data;

            // Every key read here must exist in language_data, or the indexer returns null and
            // ToString throws.
            this.Text = language_data["ButtonFileManagerStr"].ToString();
            ButtonDownload.Text = language_data["ButtonDownloadStr"].ToString();
            ButtonBrowse.Text = language_data["ButtonBrowseStr"].ToString();
            LabelFileType.Text = language_data["LabelFileTypeStr"].ToString();
            LabelFileName.Text = language_data["LabelFileNameStr"].ToString();
            LabelFileSize.Text = language_data["LabelFileSizeStr"].ToString();
            LabelMemoryDevice.Text = language_data["LabelMemoryDeviceStr"].ToString();
            ButtonFileFormat.Text = language_data["ButtonFileFormatStr"].ToString();
            GroupBoxFileDownload.Text = language_data["LabelFileDownloadStr"].ToString();
            GroupBoxFileInfo.Text = language_data["LabelFileInfoStr"].ToString();
            RadioGroupDevice.Text = language_data["LabelDeviceStr"].ToString();
            ButtonDel.Text = language_data["ButtonRemoveStr"].ToString();
            ButtonGet.Text = language_data["ButtonGetStr"].ToString();
            label2.Text = language_data["ColumnPrinterStr"].ToString();
            LabelPhysicalSpace.Text = language_data["LabelPhysicalSpaceStr"].ToString();
            LabelFreeSpace.Text = language_data["LabelFreeSpaceStr"].ToString();
            // Selecting FLASH raises ComboBoxDevice_SelectedIndexChanged, which sets whether
            // CheckHttpSend is enabled.
            ComboBoxDevice.SelectedIndex = 1;

            SortedList models_data = new SortedList();
            // Only selected, online printers are listed; each shows its description from Desc_data
            // when one is non-empty, else row_data[0], followed by row_data[2] in parentheses.
            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data dt = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (!dt.selected || !dt.online) continue;
                String s;
                if (Desc_data.ContainsKey(dt.row_data[1]) && ((string)Desc_data[dt.row_data[1]]).Length > 0)
                    s = (string)Desc_data[dt.row_data[1]];
                else
                    s = dt.row_data[0];
                ComboPrinter.Items.Add(s + " (" + dt.row_data[2] + ")");
                printer_mac_data.Add(dt.row_data[1], null);

                // models_data is used only as a set of distinct row_data[3] values; its count
                // decides b_different_model.
                if (!models_data.ContainsKey(dt.row_data[3]))
                    models_data.Add(dt.row_data[3], true);
                else
                    models_data[dt.row_data[3]] = true;
            }
            if (models_data.Count > 1)
                b_different_model = true;
            else
                b_different_model = false;
            // Selecting the first printer raises ComboPrinter_SelectedIndexChanged, which reads
            // that printer's file info at once.
            if (ComboPrinter.Items.Count > 0)
                ComboPrinter.SelectedIndex = 0;
            ButtonDownload.Enabled = false;
            openFileDialog.Multiselect = true;
            // These two entries become file types 9 and 10, after the nine designer types 0 to 8.
            if(Globol._support_file_manager_customize_logo) {
                ComboBoxFileType.Items.Add("Custom Logo");
                ComboBoxFileType.Items.Add("Custom Contact us");
            }
            // A build that only supports USB never offers the HTTP send.
            CheckHttpSend.Enabled = !Globol._support_usb_only;
        }

        private void UpdateShowMsg(object o)
        {
            // Called from worker threads, so the call is re-posted to the form's thread and
            // returns without waiting.
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(UpdateShowMsg);
                this.BeginInvoke(d, new object[] {o});
            }
            else
            {
                // Integer messages are codes looked up as "ErrorMessage" + code, so 3 reads
                // "ErrorMessage3". That key must exist in language_data.
                if (o.GetType().Name.Equals("Int32"))
                    MessageBox.Show(language_data["ErrorMessage" + o].ToString());
                else
                    MessageBox.Show((string)o);
            }
        }

        /// <summary>
        /// false disables every input; true re-enables them, with Download, Delete, Get and Format
        /// depending on the current choices.
        /// </summary>
        private void process_object_enabled_disabled(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(process_object_enabled_disabled);
                this.BeginInvoke(d, new object[] { o });
            }
            else
            {
                // Get and Delete are only touched when a printer is selected, so with an empty
                // printer list they keep their designer state.
                if (!(bool)o)
                {
                    ButtonDownload.Enabled = false;
                    ButtonFileFormat.Enabled = false;
                    EditFileName.Enabled = false;
                    ComboBoxFileType.Enabled = false;
                    ButtonBrowse.Enabled = false;
                    ComboPrinter.Enabled = false;
                    if (ComboPrinter.SelectedIndex >= 0)
                    {
                        ButtonDel.Enabled = false;
                        ButtonGet.Enabled = false;
                    }
                    RadioDevice1.Enabled = false;
                    RadioDevice2.Enabled = false;
                    RadioDevice3.Enabled = false;
                }
                else
                {
                    // 當檔名存在是多檔，則EditFileName不能輸入
                    EditFileName_TextChanged(null, null);
                    // A Tag still null means no file was ever browsed, and the field is left as it
                    // is; an empty Tag splits into one part and enables typing.
                    if (EditFileName.Tag != null)
                    {
                        if (((string)EditFileName.Tag).Split('*').Length <= 1)
                        {
                            EditFileName.Enabled = true;
                        }
                    }
                    ComboBoxFileType.Enabled = true;
                    ButtonBrowse.Enabled = true;
                    ComboPrinter.Enabled = true;
                    if (ComboPrinter.SelectedIndex >= 0)
                    {
                        ButtonDel.Enabled = true;
                        ButtonGet.Enabled = true;
                        ButtonFileFormat.Enabled = true;
                    }
                    RadioDevice1.Enabled = true;
                    RadioDevice2.Enabled = true;
                    RadioDevice3.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds one command per selected, online printer and starts a sender thread for each, or
        /// in save mode builds the data once and writes it to a chosen file.
        /// </summary>
        private void ButtonDownload_Click(object sender, EventArgs e)
        {
            // Save mode counts only when CheckDownloadToFile is both checked and enabled; the same
            // test recurs below.
            if (!CheckDownloadToFile.Checked || !CheckDownloadToFile.Enabled)
            {
                // 更新韌體
                if (ComboBoxFileType.SelectedIndex == 6)
                {
                    string s_ext = System.IO.Path.GetExtension(openFileDialog.FileName).ToUpper();
                    if (s_ext.Equals(".NEW") || s_ext.Equals(".ALL"))
                    {
                        if (b_different_model)
                            if (MessageBox.Show("Are you sure that you want to upgrade firmware to different models of printer?", "Comfirm", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                        String[] name_parts = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName).Split('_');
                        if (name_parts.Length == 3)
                        {
                            String s_version = name_parts[2];
                            if (MessageBox.Show("Are you sure that you want to upgrade firmware to version " + s_version + "?", "Comfirm", MessageBoxButtons.YesNo) == DialogResult.No)
                                return;
                        }

                    }

                }
            }
            bool first_sel = true;
            List<ManualResetEvent> ls_event = new List<ManualResetEvent>();
            bool b_wait_reset = false;
            // In save mode the loop runs once with a blank Discovery_Data whose row_data is not
            // filled, so no printer fields are read there.
            for (int j = 0; j < ((!CheckDownloadToFile.Checked || !CheckDownloadToFile.Enabled)?discover_data.Count:1); j++)
            {
                Form1.Discovery_Data d = new Form1.Discovery_Data();
                ManualResetEvent _event = new ManualResetEvent(false);
                SortedList s_list = new SortedList();
                if (!CheckDownloadToFile.Checked || !CheckDownloadToFile.Enabled)
                {
                    d = (Form1.Discovery_Data)discover_data.GetByIndex(j);
                    if (!d.selected || !d.online) continue;
                    // The first printer to be sent to locks the inputs, blocks closing and resets
                    // the shared progress values, so with no selected printer none of this
                    // happens.
                    if (first_sel)
                    {
                        first_sel = false;
                        process_object_enabled_disabled(false);
                        b_cannot_close = true;
                        b_all_sent_done = false;
                        Globol._progess.Clear();
                        Globol.n_progress = 0;
                    }
                    ls_event.Add(_event);
                    s_list.Add("event", _event);
                    s_list.Add("mac", d.row_data[1]);
                    if (d._interface.Equals(Globol.interface_usb))
                        s_list.Add("usb", d.row_data[1]);
                    else
                        s_list.Add("ip", d.row_data[2]);
                }
                // Types -1 to 5 and any HTTP send go out as file downloads, one entry per chosen
                // file. Save mode cannot reach this branch, because CheckDownloadToFile is only
                // enabled for types 6 to 10, where CheckHttpSend is disabled.
                if ((ComboBoxFileType.SelectedIndex >= -1 && ComboBoxFileType.SelectedIndex <= 5) || (CheckHttpSend.Enabled && CheckHttpSend.Checked))
                {
                    if (CheckHttpSend.Enabled && CheckHttpSend.Checked)
                    {
                        // A printer without an IP is dropped with a message and its event removed,
                        // so the wait in t_processEvents does not hang on it.
                        if (d.row_data[2] == null || d.row_data[2].Length == 0)
                        {
                            MessageBox.Show("The printer must have IP address in order to use \"Http download file\" feature.\r\n" + d.row_data[0] + " will be ignored.");
                            ls_event.Remove(_event);
                            continue;
                        }
 
                        // HTTP needs the network path, so a USB printer's usb entry is swapped for
                        // its IP.
                        if(s_list.ContainsKey("usb")) {
                            s_list.Remove("usb");
                            s_list.Add("ip", d.row_data[2]);
                        }
                        s_list.Add("http_download_file", true);
                        s_list.Add("inst", Form1._eCommnadNum.HTTP_DOWNLOAD_FILE);
                    }
                    else
                        s_list.Add("inst", Form1._eCommnadNum.DOWNLOAD_FILE);
                    SortedList multi_file = new SortedList();
                    // Tag holds the full PC paths joined by '*'. A single file is stored under the
                    // name typed in EditFileName; with several files each keeps its own name.
                    string[] pc_file_names = ((String)EditFileName.Tag).Split('*');
                    String[] filenames;
                    filenames = new String[pc_file_names.Length];

                    for (int k = 0; k < pc_file_names.Length; k++)
                    {
                        Parser._FileDownload dt = new Parser._FileDownload();
                        dt.PCFileName = pc_file_names[k];
                        dt.PrinterFileName = pc_file_names.Length == 1 ? EditFileName.Text: new System.IO.FileInfo(pc_file_names[k]).Name;
                        // 0, 1 and 2 follow the DRAM, FLASH and CARD order of ComboBoxDevice.
                        dt.Device = ComboBoxDevice.SelectedIndex;
                        multi_file.Add(k, dt);
                        filenames[k] = new System.IO.FileInfo(pc_file_names[k]).Name;
                    }
                    s_list.Add("may_multi_download_file", true);
                    s_list.Add("dat", multi_file);
                    s_list.Add("filename", filenames);              
                }
                else
                {
                    // Types 6 to 10 send raw bytes: every chosen file is read again for each
                    // printer and appended in Tag order into one array.
                    String[] fs = ((String)EditFileName.Tag).Split('*');
                    s_list.Add("inst", Form1._eCommnadNum.SEND_DATA);
                    byte[] raw_data = new byte[0];
                    for (int i = 0; i < fs.Length; i++)
                    {
                        try
                        {
                            byte[] file_data = System.IO.File.ReadAllBytes(fs[i]);
                            raw_data = Parser.byte_array_combine(raw_data, file_data);
                        }
                        catch (Exception ee)
                        {
                            UpdateShowMsg(ee.Message);
                            // Nothing is sent, so the inputs and closing are free again.
                            UpdateShowButton(false);
                            return;
                        }
                    }
                    // Window Logo, Contact us
                    if (ComboBoxFileType.SelectedIndex == 9 || ComboBoxFileType.SelectedIndex == 10)
                    {
                        byte[] head = Encoding.ASCII.GetBytes("INSTALL \"" + EditFileName.Text + "\"," + raw_data.Length.ToString() + ",");
                        byte[] tmp_data = new byte[head.Length + raw_data.Length];
                        head.CopyTo(tmp_data, 0);
                        raw_data.CopyTo(tmp_data, head.Length);
                        raw_data = tmp_data;
                        s_list.Add("restart", true);
                    }
                    else if (ComboBoxFileType.SelectedIndex != 8)
                        b_wait_reset = true;

                    s_list.Add("dat", raw_data);
                    // 更新韌體判斷是否同時選擇不同印表機
                    if (ComboBoxFileType.SelectedIndex == 6 && d.row_data != null && !update_firmware_list.ContainsKey(d.row_data[1]))
                        update_firmware_list.Add(d.row_data[1], 1);
                    // Save mode writes the built bytes, including any INSTALL header, and returns
                    // before any thread starts, so no inputs were locked and none need unlocking.
                    if (CheckDownloadToFile.Checked && CheckDownloadToFile.Enabled)
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        if (dlg.ShowDialog() != DialogResult.OK) return;
                        string strMsg = "Save complete.";
                        try
                        {
                            System.IO.File.WriteAllBytes(dlg.FileName, raw_data);
                        }
                        catch (Exception ee)
                        {
                            strMsg = ee.Message;
                        }
                        MessageBox.Show(strMsg);
                        return;
                    }
                }

                // Each printer gets its own sender thread, which signals the event in its s_list.
                Thread t_download = new Thread(Parser.t_sendCommand);
                t_download.Start(s_list);
            }
            // t_processButton shows progress and finally calls UpdateShowButton with b_wait_reset;
            // t_processEvents sets b_all_sent_done when every event is set, which ends that loop.
            Thread t_button = new Thread(t_processButton);
            t_button.Start(b_wait_reset);

            Thread t_evt = new Thread(t_processEvents);
            t_evt.Start(ls_event);
        }

        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            // The filter follows the file type; type 2 leaves the filter alone because it uses
            // SelectFont instead, and types 3 and 8 clear it.
            openFileDialog.FilterIndex = 0;
            openFileDialog.FileName = string.Empty;
            switch (ComboBoxFileType.SelectedIndex)
            {
                case 0: // BMP
                case 9:
                case 10:
                    openFileDialog.Filter = "*.BMP|*.BMP|*.*|*.*";
                    break;
                case 1: // PCX
                    openFileDialog.Filter = "*.PCX|*.PCX|*.*|*.*";
                    break;
                case 3: // bitmap font(*.ttr, *.vlw, *.bdf)
                case 8:
                    openFileDialog.Filter = string.Empty;
                    break;
                case 4: // Basic File
                    openFileDialog.Filter = "*.BAS|*.BAS|*.*|*.*";
                    break;
                case 6:
                    openFileDialog.Filter = "*.NEW|*.NEW|*.*|*.*";
                    break;
                case 7:
                    openFileDialog.Filter = "*.TCF|*.TCF|*.*|*.*";
                    break;
                case 2: // true type font
                    break;
                default:
                    openFileDialog.Filter = "*.*|*.*";
                    break;
            }
            String[] filenames;
            if (ComboBoxFileType.SelectedIndex != 2)
            {
                // Cancelling returns before Tag is reset, so the previous choice stays.
                if (openFileDialog.ShowDialog() != DialogResult.OK) return;
                filenames = openFileDialog.FileNames;
            }
            else
            {
                SelectFont dlg = new SelectFont(language_data);
                if (dlg.ShowDialog() != DialogResult.OK) return;
                filenames = dlg.fileName.Split('*');
            }
            long FileSize = 0;
            int select_n = 0;
            EditFileName.Tag = string.Empty;
            // Names longer than 30 characters are skipped unless the type is 6, 7, 8 or 9.
            // Accepted paths are joined into Tag with '*', and their sizes are summed.
            for (int i = 0; i < filenames.Length; i++) {
                System.IO.FileInfo fi = new System.IO.FileInfo(filenames[i]);
                if (fi.Name.Length > 30 && ComboBoxFileType.SelectedIndex != 6 && ComboBoxFileType.SelectedIndex != 7 
                    && ComboBoxFileType.SelectedIndex != 8 && ComboBoxFileType.SelectedIndex != 9)
                {
                    MessageBox.Show(fi.Name + " filename is too long (>30 bytes). This file will be ignored.");
                }
                else
                {

                    // Tag is finished for this file before Text changes, because TextChanged runs
                    // check_button_download_enabled, which reads Tag.
                    if (select_n > 0)
                        EditFileName.Tag += "*";
                    FileSize += fi.Length;
                    EditFileName.Tag += fi.FullName;
                    select_n++;
                    // The first accepted file sets the printer-side name: fixed names for the two
                    // logo types, else the file's own name. Any further file switches to the label
                    // "Multiple files" and locks the field.
                    if (select_n == 1)
                    {
                        if (ComboBoxFileType.SelectedIndex == 9)
                        {
                            EditFileName.Enabled = false;
                            EditFileName.Text = "LOGO.LCD";
                        }
                        else if (ComboBoxFileType.SelectedIndex == 10)
                        {
                            EditFileName.Enabled = false;
                            EditFileName.Text = "CONTACT.LCD";
                        }
                        else
                        {
                            EditFileName.Enabled = true;
                            EditFileName.Text = fi.Name;

                        }
                    }
                    else
                    {
                        EditFileName.Enabled = false;
                        EditFileName.Text = "Multiple files";
                    }
                }
            }
            // With every file skipped nothing is chosen, so the name goes too and Download is off.
            if (select_n == 0)
                EditFileName.Text = string.Empty;
            // The total uses the n0 format, so 12345 bytes shows as 12,345 in a culture whose
            // group separator is a comma.
            EditFileSize.Text = string.Format("{0:n0}", FileSize);
        }

        /// <summary>
        /// Formats the device picked by the radio buttons on every selected, online printer after a
        /// Yes/No confirmation.
        /// </summary>
        private void ButtonFileFormat_Click(object sender, EventArgs e)
        {
            // dev is 0, 1 or 2 in radio order, the same order used by the FileInfo slots; with no
            // radio checked nothing happens.
            int dev = RadioDevice1.Checked ? 0 : RadioDevice2.Checked ? 1 : RadioDevice3.Checked ? 2 : -1;
            if (dev == -1) return;
            String s_info = RadioDevice1.Checked? RadioDevice1.Text : RadioDevice2.Checked ? RadioDevice2.Text : RadioDevice3.Checked?RadioDevice3.Text : string.Empty;
            if (MessageBox.Show("Are you sure you want to format " + s_info + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                return;
            bool first_sel = true; 
            List<ManualResetEvent> ls_event = new List<ManualResetEvent>();
            Object o_sel = null;
            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data d = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (!d.selected || !d.online) continue;
                SortedList s_list = new SortedList();
                if (first_sel)
                {
                    first_sel = false;
                    process_object_enabled_disabled(false);
                    // Every printer gets the same boxed device index as its dat entry.
                    o_sel = dev;
                }
                ManualResetEvent _event = new ManualResetEvent(false);
                ls_event.Add(_event);
                if (d._interface.Equals(Globol.interface_usb))
                    s_list.Add("usb", d.row_data[1]);
                else 
                    s_list.Add("ip", d.row_data[2]);
                s_list.Add("dat", o_sel);
                s_list.Add("event", _event);
                s_list.Add("inst", Form1._eCommnadNum.FORMAT_DECIVE);

                Thread t_download = new Thread(Parser.t_sendCommand);
                t_download.Start(s_list);
            }
            // Inputs stay locked until every printer has signalled, which is waited for on a
            // thread of its own, so the window is not frozen meanwhile.
            new Thread(() =>
            {
                foreach (ManualResetEvent e1 in ls_event)
                {
                    e1.WaitOne();
                }
                process_object_enabled_disabled(true);
            }).Start();
        }

        /// <summary>
        /// The optional parameters let the form call this directly to read the selected printer's
        /// file info.
        /// </summary>
        private void ButtonGet_Click(object sender=null, EventArgs e=null)
        {
            if (ComboPrinter.SelectedIndex < 0) return;
            // An index past the end of printer_mac_data, or a key no longer in discover_data,
            // stops the read before any input is locked.
            if (printer_mac_data.Count <= ComboPrinter.SelectedIndex) return;
            String mac = (String)printer_mac_data.GetKey(ComboPrinter.SelectedIndex);
            Form1.Discovery_Data dt = new Form1.Discovery_Data();
            lock (discover_data)
            {
                if (!discover_data.ContainsKey(mac)) return;
                dt = (Form1.Discovery_Data)discover_data[mac];
            }

            // The list is emptied at once, and the inputs stay locked until t_processReadFile has
            // the answer.
            ListBoxFileList.Clear();

            process_object_enabled_disabled(false);
            Parser p = new Parser();

            // Remembered so ButtonDel_Click deletes on the printer whose files are shown.
            sel_mac = mac;

            List<ManualResetEvent> ls_event = new List<ManualResetEvent>();
            ManualResetEvent _event = new ManualResetEvent(false);

            ls_event.Add(_event);


            SortedList s_list = new SortedList();
            if (dt._interface.Equals(Globol.interface_usb))
                s_list.Add("usb", dt.row_data[1]);
            else 
                s_list.Add("ip", dt.row_data[2]);
            // The slots are reset before the read, so a device the printer does not report shows
            // blank fields.
            ClearFileInfo();
            Object o = FileInfo;
            // The worker receives FileInfo as dat; t_processReadFile gets the array back from the
            // same entry once the event is set.
            s_list.Add("dat", o);
            s_list.Add("event", _event);
            s_list.Add("inst", Form1._eCommnadNum.READ_FILE_INFO);

            Thread t_download = new Thread(Parser.t_sendCommand);
            t_download.Start(s_list);


            SortedList s_list_proc = new SortedList();
            s_list_proc.Add("event", ls_event);
            s_list_proc.Add("dat", o);

            Thread t_get = new Thread(t_processReadFile);
            t_get.Start(s_list_proc);
        }

        /// <summary>
        /// Runs on a worker thread, waits for the read to finish, puts the array back into
        /// FileInfo, unlocks the inputs and shows the result through the UI wrappers.
        /// </summary>
        private void t_processReadFile(object o)
        {
            SortedList s_list = (SortedList)o;
            List<ManualResetEvent> ls_event = (List<ManualResetEvent>)s_list["event"];

            foreach (ManualResetEvent e in ls_event)
            {
                e.WaitOne();
            }
            FileInfo = (Parser._FileInfo[])s_list["dat"];
            process_object_enabled_disabled(true);
            ShowFileInfo();
        }

        /// <summary>
        /// Waits for every download event in turn; the flag it sets ends the loop in
        /// t_processButton.
        /// </summary>
        private void t_processEvents(object o)
        {
            List<ManualResetEvent> ls_event = (List<ManualResetEvent>)o;
            foreach (ManualResetEvent e in ls_event)
            {
                e.WaitOne();
            }
            b_all_sent_done = true;
        }

        /// <summary>
        /// o is the b_wait_reset value from ButtonDownload_Click. The short first sleep gives the
        /// senders time to register progress.
        /// </summary>
        private void t_processButton(object o)
        {
            Thread.Sleep(200);
            while (!b_stop)
            {
               
                // With per-printer entries the button shows their integer average, so 40 and 75
                // show as 57%; otherwise it shows the single Globol.n_progress value.
                if (Globol._progess.Count > 0)
                {
                    int sum = 0;
                    for (int i = 0; i < Globol._progess.Count; i++)
                    {
                        sum += (int)Globol._progess.GetByIndex(i);
                    }
                    UpdateButtonPercent((sum / Globol._progess.Count).ToString());
                }
                else
                    UpdateButtonPercent(Globol.n_progress.ToString());

                // The done flag is checked after the update, so one last percentage is shown
                // before the button text is restored.
                if (b_all_sent_done) break;
                Thread.Sleep(100);
            }
            UpdateShowButton(o);        
        }

        private void UpdateButtonPercent(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(UpdateButtonPercent);
                this.BeginInvoke(d, new object[] { o });
            }
            else
            {
                ButtonDownload.Text = (string)o + "%";
            }
        }

        /// <summary>
        /// Restores the Download caption, unlocks the inputs and allows closing; true adds the
        /// wait-for-LED message used after firmware and TCF sends.
        /// </summary>
        private void UpdateShowButton(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(UpdateShowButton);
                this.BeginInvoke(d, new object[] { o });
            }
            else
            {
                bool b = (bool)o;
                ButtonDownload.Text = language_data["ButtonDownloadStr"].ToString();
                process_object_enabled_disabled(true);
                b_cannot_close = false;
                if(b)
                    MessageBox.Show("Please Wait LED change to solid green...");
            }
        }

        private void ComboPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing printers re-reads that printer's files right away.
            if (ComboPrinter.SelectedIndex < 0) return;
            if (!ButtonGet.Enabled) ButtonGet.Enabled = true;
            ButtonGet_Click(null,null);

        }

        private void ShowFileInfo()
        {
            // cross thread
            if (this.InvokeRequired)
            {
                myUICallBack_0 d = new myUICallBack_0(ShowFileInfo);
                this.BeginInvoke(d);
            }
            else
            {
                // With no printers listed there is no file info to show.
                if (ComboPrinter.Items.Count == 0) return;

                String ps_PhysicalSpace = string.Empty;
                String ps_FreeSpace = string.Empty;
                String[] ps_FileName;
                int sel;
                // The checked radio picks the slot: DRAM 0, FLASH 1, anything else 2.
                if (RadioDevice1.Checked)
                    sel = 0;
                else if (RadioDevice2.Checked)
                    sel = 1;
                else
                    sel = 2;
                // A space field stays blank unless the printer set its flag.
                if (FileInfo[sel].PhysicalSpaceFlag)
                    ps_PhysicalSpace = Convert.ToString(FileInfo[sel].PhysicalSpace);
                if (FileInfo[sel].FreeSpaceFlag)
                    ps_FreeSpace = FileInfo[sel].FreeSpace.ToString();
                // Names come back separated by '\r' with NULs removed. The piece after the last
                // '\r' is dropped and empty pieces are skipped, so "A.BMP\rB.PCX\r" lists two
                // names.
                ps_FileName = FileInfo[sel].FileName.Replace("\0",string.Empty).Split('\r');

                EditPhysicalSpace.Text = ps_PhysicalSpace;
                EditFreeSpace.Text = ps_FreeSpace;
                ListBoxFileList.Items.Clear();
                for (int i = 0; i < ps_FileName.Length - 1; i++)
                {
                    if (ps_FileName[i].Length > 0)
                        ListBoxFileList.Items.Add(ps_FileName[i]);
                }
                // Clearing the list removes the selection, so Delete is disabled again here.
                ListBoxFileList_SelectedIndexChanged(null,null);
            }
        }

        private void RadioDevice_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // Unchecking a radio raises this too; only the newly checked one redraws.
            if (!rb.Checked) return;
            ShowFileInfo();
        }

        private void ClearFileInfo()
        {
            // The loop below assumes exactly the three device slots.
            if (FileInfo.Length != 3) return;
            for (int i = 0; i < 3; i++)
            {
                FileInfo[i].FileName = string.Empty;
                FileInfo[i].PhysicalSpaceFlag = false;
                FileInfo[i].PhysicalSpace = 0;
                FileInfo[i].FreeSpaceFlag = false;
                FileInfo[i].FreeSpace = 0;
            }
        }

        /// <summary>
        /// Delete is only offered while at least one file is selected.
        /// </summary>
        private void ListBoxFileList_SelectedIndexChanged(object sender=null, EventArgs e=null)
        {
            if (ListBoxFileList.SelectedItems.Count > 0)
                ButtonDel.Enabled = true;
            else
                ButtonDel.Enabled = false;
        }

        private void ButtonDel_Click(object sender, EventArgs e)
        {
            if (sel_mac.Length == 0) return;
            if (ListBoxFileList.SelectedItems.Count == 0) return;
            string s = string.Empty;
            int i;
            // The selected names are joined with '*' into one argument for the delete command.
            for (i = 0; i < ListBoxFileList.SelectedItems.Count; i++)
            {
                if (i > 0) s += "*";
                s += ListBoxFileList.SelectedItems[i].Text;
            }
            if (s.Length == 0) return;
            Object o = s;
            Object head;
            // The prefix names the device: none for DRAM, "F," for FLASH, "E," for CARD.
            if (RadioDevice1.Checked)
                head = string.Empty;
            else if (RadioDevice2.Checked)
                head = "F,";
            else
                head = "E,";

            Form1.Discovery_Data dt = new Form1.Discovery_Data();
            lock (discover_data)
            {
                if (!discover_data.ContainsKey(sel_mac)) return;
                dt = (Form1.Discovery_Data)discover_data[sel_mac];
            }
            process_object_enabled_disabled(false);
            Parser p = new Parser();
            // The delete runs on the form's thread through a new Parser, and i is reused to carry
            // the interface code given to both set_interface and CmdParser.
            if (dt._interface == Globol.interface_usb) 
            {
                i = 0;
                p.set_interface(i, dt.row_data[1]);
            }
            else
            {
                Parser._NetS net = new Parser._NetS();
                net.IP = dt.row_data[2];
                i = 3;
                p.set_interface(i, net);
            }
            p.CmdParser(Form1._eCommnadNum.DELETE_FILE, i, ref o, head);
            // Blocks the form for one second before the file list is read again.
            Thread.Sleep(1000);
            // The read below locks the inputs again until its thread has the new list.
            process_object_enabled_disabled(true);
            // call read file info
            ButtonGet_Click(null, null);
            // Runs right after the new read starts, while the list has been emptied, so Delete
            // ends up disabled.
            ListBoxFileList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Only a user close is refused during a download; any other close reason goes through and
        /// sets b_stop.
        /// </summary>
        private void FileManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // can't close
            if (b_cannot_close && e.CloseReason == CloseReason.UserClosing)
            {
                
                e.Cancel = true;
            }
            else
            {
                b_stop = true;
            }
        }

        private void ComboBoxFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Firmware, TCF and the two logo types take a single file; raw data (8) may take
            // several.
            if (ComboBoxFileType.SelectedIndex == 6 || ComboBoxFileType.SelectedIndex == 7 ||
                ComboBoxFileType.SelectedIndex == 9 || ComboBoxFileType.SelectedIndex == 10)
                openFileDialog.Multiselect = false;
            else
                openFileDialog.Multiselect = true;

            // Types 6 to 10 are sent as raw data, so they have no HTTP send or device choice and
            // may be saved to a file instead.
            if (ComboBoxFileType.SelectedIndex == 6 || ComboBoxFileType.SelectedIndex == 7 || ComboBoxFileType.SelectedIndex == 8 ||
                ComboBoxFileType.SelectedIndex == 9 || ComboBoxFileType.SelectedIndex == 10)
            {
                CheckHttpSend.Enabled = false;
                ComboBoxDevice.Enabled = false;
                CheckDownloadToFile.Enabled = true;
            }
            else
            {
                // The memory device's rule: no HTTP for DRAM.
                ComboBoxDevice_SelectedIndexChanged(sender, e);
                ComboBoxDevice.Enabled = true;
                CheckDownloadToFile.Enabled = false;
            }
            // The chosen file is cleared only when the type really changes, so picking the same
            // type again keeps it.
            if (ComboBoxFileType.SelectedIndex != last_FileType)
            {
                last_FileType = ComboBoxFileType.SelectedIndex;
                EditFileSize.Text = string.Empty;
                EditFileName.Text = string.Empty;
                EditFileName.Tag = string.Empty;
            }
            check_button_download_enabled();
        }

        private void EditFileName_TextChanged(object sender, EventArgs e)
        {
            check_button_download_enabled();
        }

        private void ComboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // HTTP send is offered only for FLASH or CARD, and never in a USB-only build.
            CheckHttpSend.Enabled = !ComboBoxDevice.SelectedItem.ToString().Equals("DRAM") && !Globol._support_usb_only;
        }

        /// <summary>
        /// Download needs a printer name, at least one chosen path in Tag and either a listed
        /// printer or an active save-to-file mode.
        /// </summary>
        private void check_button_download_enabled()
        {
            ButtonDownload.Enabled =  EditFileName.Text.Length > 0 && ((string)EditFileName.Tag).Length > 0 && (ComboPrinter.Items.Count > 0 || (CheckDownloadToFile.Checked && CheckDownloadToFile.Enabled));
        }

        /// <summary>
        /// Save mode can enable Download even with no printer listed, so the check is redone on
        /// each change.
        /// </summary>
        private void CheckDownloadToFile_CheckedChanged(object sender, EventArgs e)
        {
            check_button_download_enabled();
        }

        
    }
}
