/*
 * Applies printer replies to the profile form and handles the form's user events. Reply callbacks
 * can arrive on worker threads, so each one re-posts itself through BeginInvoke. It then writes
 * into controls found by name, either on the form or on the tab page named by tab_sel.
 * process_data merges values from one printer or from all of them, marks disagreements with
 * Globol.diff_char, and records the shown text in _original_text_data. Event handlers clear the
 * current tab, ask before discarding fields painted changed_color, and call to_read. ComboPrinter
 * gains or loses the "all" entry and the per-printer tabs as the selection and the tab change. The
 * Bluetooth and external-module buttons build a Parser for the selected printer's USB or network
 * link and send commands synchronously.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class ProfileForm : Form
    {
        #region UI Callback Methods

        /// <summary>
        /// Fills listView_int with the scanned access points. An entry is skipped only when an
        /// earlier entry has both the same SSID and the same encryption code, so one SSID with two
        /// encryption types gives two rows. Rows are appended to whatever the list already holds.
        /// </summary>
        private void process_scanwifi_answer(object o)
        {
            // Called from a worker thread, the method queues itself on the UI thread with the same
            // argument and returns at once, so the list changes later, in that queued call. The
            // same guard opens every process_ method and check_RadioGroupDHCP below.
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(process_scanwifi_answer);
                this.BeginInvoke(d, o);
            }
            else
            {
                // The delegate carries an object, so o must be a Parser._ScanAPInfo or this cast
                // throws.
                Parser._ScanAPInfo p = (Parser._ScanAPInfo)o;
                if (p.ModuleConnect)
                {
                    string[] temp = new string[2];
                    // p.Total bounds the loop, so SSID and Encryption must each hold at least
                    // Total entries.
                    for (int i = 0; i < p.Total; i++)
                    {
                        bool dup = false;
                        // Each entry is compared with every earlier one, whether or not those were
                        // skipped. Example: A/1, A/1, A/2 gives two rows, A WEP and A WPA.
                        for (int j = 0; j < i; j++)
                        {
                            if (p.Encryption[i].Equals(p.Encryption[j]) && p.SSID[i].Equals(p.SSID[j]))
                            {
                                dup = true;
                                break;
                            }
                        }
                        if (dup == false)
                        {
                            temp[0] = p.SSID[i];
                            // Code 1 shows WEP and 2 shows WPA; any other code, 0 included, shows
                            // NONE.
                            if (p.Encryption[i] == 1)
                            {
                                temp[1] = "WEP";
                            }
                            else if (p.Encryption[i] == 2)
                            {
                                temp[1] = "WPA";
                            }
                            else
                            {
                                temp[1] = "NONE";
                            }
                            listView_int.Items.Add(new ListViewItem(temp));
                        }
                    }
                }
                else
                {
                    // No rows are added in this branch.
                    MessageBox.Show("You can't execute this function when the printer is connection, or your printer doesn't have a wifi module.");
                }
            }
        }

        /// <summary>
        /// Appends one row per scanned Bluetooth device to listView_bt, with the name in the first
        /// column and the MAC in the second. There is no duplicate filtering, and earlier rows are
        /// kept.
        /// </summary>
        private void process_scanbt_answer(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(process_scanbt_answer);
                this.BeginInvoke(d, o);
            }
            else
            {
                Parser._ScanBTInfo p = (Parser._ScanBTInfo)o;
                if (p.ModuleConnect)
                {
                    for (int i = 0; i < p.Total; i++)
                    {
                        // A fresh two-column array is built for each device row.
                        string[] temp = new string[2];
                        if (p.Name[i].Length > 0)
                        {
                            temp[0] = p.Name[i];
                        }
                        else
                        {
                            temp[0] = String.Empty;
                        }
                        if (p.MAC[i].Length > 0)
                        {
                            temp[1] = p.MAC[i];
                        }
                        else
                        {
                            temp[1] = String.Empty;
                        }
                        listView_bt.Items.Add(new ListViewItem(temp));
                    }
                }
                else
                {
                    MessageBox.Show("Can't find Bluetooth module!");
                }
            }
        }

        /// <summary>
        /// Removes item index from the combo box called name. The lookup tries the form's direct
        /// controls first, then the current tab page. Unknown names, controls that are not a
        /// ComboBox (the as cast gives null), and indexes at or beyond Items.Count are ignored
        /// without error.
        /// </summary>
        private void process_remove_combobox_data(string name, int index)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_2_2 d = new myUICallBack_2_2(process_remove_combobox_data);
                this.BeginInvoke(d, name, index);
            }
            else
            {
                ComboBox _cbb = null;
                if (this.Controls.ContainsKey(name))
                {
                    _cbb = this.Controls[name] as ComboBox;
                }
                else if (this.Controls["tabControl1"].Controls[tab_sel].Controls.ContainsKey(name))
                {
                    _cbb = this.Controls["tabControl1"].Controls[tab_sel].Controls[name] as ComboBox;
                }
                if (_cbb == null) return;
                if (_cbb.Items.Count <= index) return;
                _cbb.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Uses the same lookup order as process_remove_combobox_data. Only tab_sel's page is
        /// searched after the form, so a control on another tab page is not reached and the call
        /// does nothing.
        /// </summary>
        private void process_control_enabled(string name, bool enabled)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_2_1 d = new myUICallBack_2_1(process_control_enabled);
                this.BeginInvoke(d, name, enabled);
            }
            else
            {
                if (this.Controls.ContainsKey(name))
                {
                    this.Controls[name].Enabled = enabled;
                }
                else if (this.Controls["tabControl1"].Controls[tab_sel].Controls.ContainsKey(name))
                {
                    this.Controls["tabControl1"].Controls[tab_sel].Controls[name].Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Unlike process_control_enabled, this searches only the current tab page, not the form's
        /// direct controls.
        /// </summary>
        private void process_control_visible(string name, bool visible)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_2_1 d = new myUICallBack_2_1(process_control_visible);
                this.BeginInvoke(d, name, visible);
            }
            else
            {
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls.ContainsKey(name))
                {
                    this.Controls["tabControl1"].Controls[tab_sel].Controls[name].Visible = visible;
                }
            }
        }

        /// <summary>
        /// A trailing " x" marks a printer as not found. FindString returns the first item that
        /// starts with the given text, ignoring case. Example: value "P1" with found true finds "P1
        /// x" and renames it "P1"; with found false it finds "P1" and renames it "P1 x". With no
        /// match nothing changes.
        /// </summary>
        private void process_comboprinter_online(string value, bool found)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_2_1 d = new myUICallBack_2_1(process_comboprinter_online);
                this.BeginInvoke(d, value, found);
            }
            else
            {
                int i;
                if (found)
                {
                    i = ComboPrinter.FindString(value + " x");
                    if (i < 0) return;
                    ComboPrinter.Items[i] = value;
                }
                else
                {
                    i = ComboPrinter.FindString(value);
                    if (i < 0) return;
                    ComboPrinter.Items[i] = value + " x";
                }
            }
        }

        /// <summary>
        /// Writes one reply value into the control named key on the current tab. With a single
        /// printer selected, the value replaces the field. With the "all" entry selected, the first
        /// reply fills an empty field, a later reply that differs replaces it with
        /// Globol.diff_char, and a field already showing diff_char keeps it.
        /// </summary>
        private void process_data(string key, string value)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_2 d = new myUICallBack_2(process_data);
                this.BeginInvoke(d, key, value);
            }
            else
            {
                // Keys with no control on the current tab are dropped, so replies meant for
                // another tab change nothing and record nothing.
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls.ContainsKey(key) == false) return;
                // A field painted changed_color holds an unsaved user edit, which no reply
                // overwrites. Returning here also leaves its _original_text_data entry as it was.
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[key].BackColor.Equals(changed_color)) return;

                // True whenever the selected ComboPrinter entry is anything but the "all" entry.
                bool _single_printer = !ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all);

                switch (key)
                {
                    case "RadioGroupDHCP1":
                        // "1" checks the first radio button and any other value checks the second.
                        // This key gets no multi-printer merging; the last reply wins.
                        RadioGroupDHCP1.Checked = value.Equals("1");
                        RadioGroupDHCP2.Checked = !value.Equals("1");
                        break;
                    case "EditRowOffsetD":
                    case "EditColumnOffsetD":
                    case "EditLabelWidthD":
                    case "EditPrintWidthZ":
                    case "EditMaximumLength":
                    case "EditGapOffset":
                    case "EditGapSize":
                    case "EditHeight":
                    case "EditWidth":
                    case "EditGapSizeS":
                    case "EditWidthS":
                    case "EditHeightS":
                        {
                            // The value is a MAC and a number joined by Globol.data_separ; the MAC
                            // picks the divisor through get_unit. A non-numeric second part leaves
                            // the field unchanged, but the break still reaches the baseline record
                            // below.
                            string[] temp = value.Split(Globol.data_separ);
                            string _mac = temp[0];
                            if (Parser.IsNumeric(temp[1]) == false) break;
                            float data2 = Convert.ToSingle(temp[1]);
                            // Example: "400" with a unit of 8 gives "50.00"; with no dpi entry the
                            // unit is 1, giving "400.00". Comparison uses this two-decimal text,
                            // so printers whose values round to the same text count as equal.
                            string data = (data2 / get_unit(_mac)).ToString("0.00");
                            // Same merge rule as the plain text fields below, applied to the
                            // converted text.
                            if (_single_printer || this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Length == 0)
                            {
                                this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text = data;
                            }
                            else if (this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Equals(Globol.diff_char) == false
                                && this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Equals(data) == false)
                            {
                                this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text = Globol.diff_char;
                            }
                        }
                        break;
                    case "EditStandByTime":
                    case "EditSleepTime":
                    case "EditCmdPort":
                    case "EditFreqSel":
                    case "EditReJoin":
                    case "EditWifiDelta":
                    case "EditWifiTrig":
                    case "EditRawWifi":
                    case "EditRaw":
                    case "EditDensityBase":
                    case "EditStatus":
                    case "EditResetCuttingCounter":
                    case "EditCuttingCounter":
                    case "EditSerial":
                    case "EditChecksum":
                    case "EditResetMilage":
                    case "EditMilage":
                    case "EditVersion":
                    case "edtExWiFiGateway":
                    case "edtExWiFiMask":
                    case "edtExWiFiIP":
                    case "edtExWiFiKey":
                    case "edtExWiFiSSID":
                    case "EditWiFiGateway":
                    case "EditWiFiMask":
                    case "EditWiFiIP":
                    case "Edit1Printname":
                    case "edtWiFiMac":
                    case "EditWiFiKey":
                    case "edtWiFiSrvCerPath":
                    case "edtWiFiClientCerPath":
                    case "edtWiFiPrivKeyPath":
                    case "edtWiFiPACPath":
                    case "EditPassword":
                    case "EditUsername":
                    case "EditWiFiSSID":
                    case "EditBTMACAddress":
                    case "EditBTSoftware":
                    case "EditBTName":
                    case "EditBTPinCode":
                    case "EditPrinterName":
                    case "EditMACAddr":
                    case "EditIP":
                    case "EditMask":
                    case "EditGateWay":
                    case "EditPrintSpeedD":
                    case "EditHeatD":
                    case "EditLeftPositionZ":
                    case "EditLabelTopZ":
                    case "EditDelimiterCharZ":
                    case "EditFormatPrefixZ":
                    case "EditControlPrefixZ":
                    case "EditTearOffZ":
                    case "EditPrintSpeedZ":
                    case "EditDarknessZ":
                    case "EditShiftX":
                    case "EditShiftXBase":
                    case "EditShiftY":
                    case "EditShiftYBase":
                    case "EditOffset":
                    case "EditOffsetBase":
                    case "EditReferenceX":
                    case "EditReferenceY":
                    case "EditContinuousInten":
                    case "EditBlineInten":
                    case "EditGapInten":
                    case "EditCutterPiece":
                    case "EditSpeed":
                    case "EditPrintSpeedS":
                    case "EditDarknessS":
                    case "EditReferenceXS":
                    case "EditReferenceYS":
                    case "EditPitchOffsetS":
                    case "EditTearOffOffsetS":
                    case "EditCutterOffsetS":
                    case "EditDispenserOffsetS":
                        {
                            // The raw value is copied as text with no conversion, then merged by
                            // the single/all rule.
                            if (_single_printer || this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Length == 0)
                            {
                                this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text = value;
                            }
                            else if (this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Equals(Globol.diff_char) == false
                                && this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text.Equals(value) == false)
                            {
                                this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text = Globol.diff_char;
                            }
                        }
                        break;
                    case "ComboBoxWiFiDHCP":
                    case "ComboBoxEAPType":
                    case "ComboBoxWiFiEncryption":
                    case "ComboBoxDatabit":
                    case "ComboBoxParity":
                    case "ComboBoxStopBit":
                    case "ComboBoxBaudrate":
                    case "cbbExWiFiDHCP":
                    case "cbbExWiFiEncryption":
                    case "ComboBoxControlCodesD":
                    case "ComboBoxCutterEquippedD":
                    case "ComboBoxPresentSensorD":
                    case "ComboBoxHeadCloseZ":
                    case "ComboBoxMediaPowerUpZ":
                    case "ComboBoxPrintModeZ":
                    case "ComboBoxRibbonSensor":
                    case "ComboBoxRibbonEncoder":
                    case "ComboBoxRibbon":
                    case "ComboBoxReprint":
                    case "ComboBoxHead":
                    case "ComboBoxCountryCode":
                    case "ComboBoxMirror":
                    case "ComboBoxDirection":
                    case "ComboBoxCodePage":
                    case "ComboBoxThreshold":
                    case "ComboBoxPrintOut":
                    case "ComboBoxMediaSensor":
                    case "ComboBoxDensity":
                    case "ComboBoxMediaSensorS":
                    case "ComboBoxEmulation":
                    case "ComboFindMe":
                    case "ComboPrintQuality":
                    case "ComboKeepAlive":
                        // Combo values are zero-based codes shifted by one, because item 0 is the
                        // slot kept for a blank or diff_char. Example: value "2" selects index 3.
                        // Convert.ToInt32 throws on non-numeric text.
                        if (_single_printer
                            || ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).SelectedItem.ToString().Equals(String.Empty))
                        {
                            ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).SelectedIndex = Convert.ToInt32(value) + 1;
                        }
                        // After the assignment above, a single printer or a first reply already
                        // sits at value+1 and passes this test. Otherwise, a different index left
                        // by an earlier printer makes item 0 read diff_char and selects it. Once
                        // diff_char is selected, later replies leave it in place.
                        if (((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).SelectedItem.ToString().Equals(Globol.diff_char) == false
                            && ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).SelectedIndex != Convert.ToInt32(value) + 1)
                        {
                            ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).SelectedIndex = 0;
                            ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[key]).Items[0] = Globol.diff_char;
                        }
                        break;
                }

                // Records the field's text as shown after merging, replacing any earlier record
                // for the key. Every key found on the tab reaches this point, including keys no
                // case handles. For a combo box, Text is the selected item's text.
                if (_original_text_data.ContainsKey(key))
                {
                    _original_text_data[key] = this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text;
                }
                else
                {
                    _original_text_data.Add(key, this.Controls["tabControl1"].Controls[tab_sel].Controls[key].Text);
                }
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns the divisor used for size fields of printer mac. dpi_data must hold a float[] of
        /// {standard, metric}; a missing MAC or an array of another length gives 1. The choice
        /// follows RegionInfo.CurrentRegion.IsMetric, the region of the machine running the tool.
        /// Example: {8, 12} gives 12 on a metric region and 8 otherwise.
        /// </summary>
        private float get_unit(string mac)
        {
            float result = 1;
            if (dpi_data.ContainsKey(mac) == false) return result;
            float[] data = (float[])dpi_data[mac];
            if (data.Length != 2) return result;
            float standard = data[0];
            float metric = data[1];
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric == false)
                result = standard;
            else
                result = metric;
            return result;
        }

        /// <summary>
        /// Returns true when any visible control on the named page has a changed_color background;
        /// hidden controls are ignored even if painted. The parameter hides the tab_sel field, so
        /// FormClosing can check every page, not just the current one.
        /// </summary>
        private bool check_changed_field_exist(string tab_sel)
        {
            bool b_found = false;
            for (int i = 0; i < this.Controls["tabControl1"].Controls[tab_sel].Controls.Count; i++)
            {
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].Visible == false) continue;
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].BackColor.Equals(changed_color))
                {
                    b_found = true;
                    break;
                }
            }
            return b_found;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// When the current tab holds unsaved edits, the user is asked first. No leaves the form
        /// untouched. Yes clears the edits too, through clear_controls(true), before the tab is
        /// read again.
        /// </summary>
        private void ButtonRead_Click(object sender, System.EventArgs e)
        {
            bool b_overwrite = false;
            if (check_changed_field_exist(tab_sel))
            {
                if (MessageBox.Show("Get the data will overwrite the value you entered but not yet saved. Are you sure?", "Confirm",
                    MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                b_overwrite = true;
            }
            _human_type_data = false;
            clear_controls(b_overwrite);
            to_read(0, true);
        }

        /// <summary>
        /// Empties the current tab before a read. With false, changed_color controls are skipped so
        /// edits survive; with true their colour returns to system_font_color and they are cleared
        /// too. Types are matched by exact runtime name, so a subclass of TextBox, ListView or
        /// ComboBox is left alone. listView_int keeps its scan rows. Each combo box goes back to
        /// index 0 with a blank item 0, which undoes a diff_char placeholder.
        /// </summary>
        private void clear_controls(bool _overwrite_changed_field = false)
        {
            for (int i = 0; i < this.Controls["tabControl1"].Controls[tab_sel].Controls.Count; i++)
            {
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].BackColor.Equals(changed_color))
                {
                    if (_overwrite_changed_field == false)
                        continue;
                    else
                        this.Controls["tabControl1"].Controls[tab_sel].Controls[i].BackColor = system_font_color;
                }
                // ComboPrinter is skipped by name so a clear never resets the printer choice.
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].Name.Equals("ComboPrinter")) continue;
                if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].GetType().Name.Equals("TextBox"))
                {
                    this.Controls["tabControl1"].Controls[tab_sel].Controls[i].Text = String.Empty;
                }
                else if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].GetType().Name.Equals("ListView"))
                {
                    if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].Name.Equals("listView_int") == false)
                    {
                        ((ListView)this.Controls["tabControl1"].Controls[tab_sel].Controls[i]).Items.Clear();
                    }
                }
                else if (this.Controls["tabControl1"].Controls[tab_sel].Controls[i].GetType().Name.Equals("ComboBox"))
                {
                    ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[i]).SelectedIndex = 0;
                    ((ComboBox)this.Controls["tabControl1"].Controls[tab_sel].Controls[i]).Items[0] = String.Empty;
                }
            }
            // On the Bluetooth tab this refreshes which controls show for the device type. The
            // null sender skips that handler's own clear and read, so the two methods do not call
            // each other in a loop.
            if (tab_sel.Equals(str_tab_bluetooth))
            {
                rgBTDevType_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// b_not_need_to_read is a one-shot guard: the first event after it is set returns here and
        /// resets the flag.
        /// </summary>
        private void ComboPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (b_not_need_to_read)
            {
                b_not_need_to_read = false;
                return;
            }
            // Selecting "all" removes the Ethernet, Bluetooth and Info pages and keeps them in the
            // tp_ fields so a single-printer choice can add them back. The counts 9 and 6 include
            // the optional CPCL and SATO pages. Removal runs only when all three pages are present
            // and re-adding only when they are gone, so repeated events never remove or add twice.
            if (ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all))
            {
                if ((this.tabControl1.TabPages.Count == (9 + (Globol._support_cpcl ? 1 : 0) + (Globol._sato_support_only ? 1 : 0))))
                {
                    tp_ethernet = this.tabControl1.TabPages[str_tab_ethernet];
                    tp_bluetooth = this.tabControl1.TabPages[str_tab_bluetooth];
                    tp_info = this.tabControl1.TabPages[str_tab_info];
                    this.tabControl1.TabPages.Remove(tp_ethernet);
                    this.tabControl1.TabPages.Remove(tp_bluetooth);
                    this.tabControl1.TabPages.Remove(tp_info);
                }
            }
            else
            {
                // The tp_ fields stay null until the pages have been removed once, so nothing is
                // added before that.
                if (tp_ethernet != null && tp_bluetooth != null)
                {
                    if (this.tabControl1.TabPages.Count == (6 + (Globol._support_cpcl ? 1 : 0) + (Globol._sato_support_only ? 1 : 0)))
                    {
                        // Add appends, so the three pages return at the end.
                        // tabControl1_SelectedIndexChanged relies on that position when it tests
                        // the selected index.
                        this.tabControl1.TabPages.Add(tp_ethernet);
                        this.tabControl1.TabPages.Add(tp_bluetooth);
                        this.tabControl1.TabPages.Add(tp_info);
                    }
                }
            }
            // last_sel holds the index last read; picking that same index again does nothing
            // unless ComboPrinter_Click reset it. Declining the prompt leaves last_sel unchanged
            // and skips the clear and the read.
            if (last_sel != ComboPrinter.SelectedIndex)
            {
                bool b_overwrite = false;
                if (check_changed_field_exist(tab_sel))
                {
                    if (MessageBox.Show("Change the printer will clear the value you entered but not yet saved. Are you sure?", "Confirm",
                        MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    b_overwrite = true;
                }
                last_sel = ComboPrinter.SelectedIndex;

                clear_controls(b_overwrite);
                to_read(0, true);
            }
        }

        /// <summary>
        /// Resetting to -1 makes the next SelectedIndexChanged clear and reread even when the user
        /// picks the same printer again.
        /// </summary>
        private void ComboPrinter_Click(object sender, System.EventArgs e)
        {
            last_sel = -1;
        }

        /// <summary>
        /// Pages past index 5 plus the optional pages are the per-printer ones, which get no "all"
        /// entry, so the entry is removed there and inserted again on shared pages. The count
        /// limits, 3 with "all" and 2 without, mean this happens only when at least two printers
        /// are listed.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex > (5 + (Globol._support_cpcl ? 1 : 0) + (Globol._sato_support_only ? 1 : 0)))
            {
                if (ComboPrinter.Items.Count >= 3)
                {
                    if (ComboPrinter.Items[0].ToString().Equals(Globol.str_all))
                    {
                        // Mono raises SelectedIndexChanged inside RemoveAt while item 0 is still
                        // "all", whichever printer is selected; the flag keeps that event from
                        // reading "all" and dropping the per-printer tabs.
                        b_not_need_to_read = true;
                        ComboPrinter.Items.RemoveAt(0);
                        b_not_need_to_read = false;
                    }
                }
            }
            else
            {
                if (ComboPrinter.Items.Count >= 2)
                {
                    if (!ComboPrinter.Items[0].ToString().Equals(Globol.str_all))
                    {
                        // Mono keeps the selected index number through Insert, which then points
                        // one entry earlier; the chosen printer is selected again without a read.
                        int _sel = ComboPrinter.SelectedIndex;
                        ComboPrinter.Items.Insert(0, Globol.str_all);
                        if (ComboPrinter.SelectedIndex == _sel)
                        {
                            b_not_need_to_read = true;
                            ComboPrinter.SelectedIndex = _sel + 1;
                            b_not_need_to_read = false;
                        }
                    }
                }
            }
            // Every lookup in this file reads tab_sel, so it must change before show_button or
            // to_read run.
            tab_sel = tabControl1.TabPages[tabControl1.SelectedIndex].Name;

            // tab_have_sel records visited pages. The first visit reads the page with to_read;
            // later visits only call show_button(false), so fields keep what they hold.
            if (tab_have_sel.ContainsKey(tab_sel))
            {
                show_button(false);
            }
            else
            {
                tab_have_sel.Add(tab_sel, null);
                to_read(0, false);
            }
        }

        /// <summary>
        /// While b_tab_cant_switch is set, a tab change is cancelled before it takes effect.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (b_tab_cant_switch)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Entry point usable from any thread; it re-runs the DHCP radio handler on the UI thread
        /// to refresh the static IP fields.
        /// </summary>
        private void check_RadioGroupDHCP()
        {
            if (this.InvokeRequired)
            {
                myUICallBack_0 d = new myUICallBack_0(check_RadioGroupDHCP);
                this.BeginInvoke(d);
            }
            else
                RadioGroupDHCP_CheckedChanged();
        }

        /// <summary>
        /// The IP, mask and gateway fields can be edited only when the second DHCP option is
        /// chosen. The optional parameters let check_RadioGroupDHCP call it with no arguments.
        /// </summary>
        private void RadioGroupDHCP_CheckedChanged(object sender = null, System.EventArgs e = null)
        {
            if (RadioGroupDHCP1.Checked)
            {
                EditIP.Enabled = false;
                EditMask.Enabled = false;
                EditGateWay.Enabled = false;
            }
            else
            {
                EditIP.Enabled = true;
                EditMask.Enabled = true;
                EditGateWay.Enabled = true;
            }
        }

        /// <summary>
        /// Both radio buttons in the device-type group fire CheckedChanged on a switch. The one
        /// being unchecked returns here, so the work runs once per switch. A null sender, as
        /// clear_controls passes, only refreshes visibility.
        /// </summary>
        private void rgBTDevType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender != null)
            {
                if ((sender as RadioButton).Checked == false)
                    return;
            }

            // The first type shows the name, PIN, MAC, software, master and scan controls; any
            // other type shows the external-module name, PIN and setup buttons instead.
            LabelBTName.Visible = rgBTDevType1.Checked;
            LabelBTPinCode.Visible = rgBTDevType1.Checked;
            EditBTName.Visible = rgBTDevType1.Checked;
            EditBTPinCode.Visible = rgBTDevType1.Checked;
            label9.Visible = rgBTDevType1.Checked;
            label10.Visible = rgBTDevType1.Checked;
            EditBTMACAddress.Visible = rgBTDevType1.Checked;
            EditBTSoftware.Visible = rgBTDevType1.Checked;

            label11.Visible = rgBTDevType1.Checked;
            EditBTName_d.Visible = rgBTDevType1.Checked;
            label12.Visible = rgBTDevType1.Checked;
            EditBTMAC_d.Visible = rgBTDevType1.Checked;
            BlueToothMaster.Visible = rgBTDevType1.Checked;
            listView_bt.Visible = rgBTDevType1.Checked;
            ScanBT.Visible = rgBTDevType1.Checked;

            lblExBTName.Visible = rgBTDevType1.Checked == false;
            lblExBTPinCode.Visible = rgBTDevType1.Checked == false;
            edtExBTName.Visible = rgBTDevType1.Checked == false;
            edtExBTPinCode.Visible = rgBTDevType1.Checked == false;
            btnEnableExtSetup.Visible = rgBTDevType1.Checked == false;
            btnSetToModule.Visible = rgBTDevType1.Checked == false;

            // A user switch made while on the Bluetooth tab reloads it, keeping changed fields.
            if (sender != null)
            {
                if (tab_sel.Equals(str_tab_bluetooth))
                {
                    if ((sender as RadioButton).Checked)
                    {
                        clear_controls(false);
                        to_read(0, false);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the current tab, keeping edits, then requests a read with first argument 1
        /// instead of the 0 used elsewhere.
        /// </summary>
        private void ScanBT_Click(object sender, System.EventArgs e)
        {
            clear_controls(false);
            to_read(1, false);
        }

        /// <summary>
        /// Gathers the pages holding unsaved edits, asks once while naming them, and cancels the
        /// close on No. Otherwise it sets b_stop and sends a reset to each printer held in
        /// set_wifi_need_restart, each on its own thread.
        /// </summary>
        private void ProfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SortedList _changed_list = new SortedList();

            for (int i = 0; i < this.tabControl1.TabCount; i++)
            {
                // The inner loop only needs the page to have at least one control; the check
                // covers the whole page, and the break adds each page at most once.
                for (int j = 0; j < this.tabControl1.TabPages[i].Controls.Count; j++)
                {
                    if (check_changed_field_exist(this.tabControl1.TabPages[i].Name))
                    {
                        // The running count is the key, so the SortedList keeps pages in the order
                        // visited.
                        _changed_list.Add(_changed_list.Count, this.tabControl1.TabPages[i].Name);
                        break;
                    }
                }
            }

            string _msg = string.Empty;

            for (int i = 0; i < _changed_list.Count; i++)
            {
                if (i > 0)
                    _msg += ", ";
                // Example: pages titled A and B give "A, B" and the plural "tabs"; one page gives
                // the singular.
                _msg += tabControl1.TabPages[(string)_changed_list.GetByIndex(i)].Text;
            }

            if (_msg.Length > 0)
            {
                if (MessageBox.Show(
                  "You have unsaved data in " + _msg + " tab" + (_changed_list.Count > 1 ? "s" : "") + ". Close this windows will ignore the value you entered but not yet saved. Are you sure?",
                  "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            
            // Set before any reset thread starts and after the user has confirmed the close.
            b_stop = true;
            for (int i = 0; i < set_wifi_need_restart.Count; i++ )
            {
                // The reboot notice shows once, before the first reset, however many printers are
                // listed.
                if(i == 0)
                    MessageBox.Show("Wireless settings are changed! The printer will reboot automatically to apply the new settings."
                        , "Confirm", MessageBoxButtons.OK);

                Form1.Discovery_Data _cd = (Form1.Discovery_Data)set_wifi_need_restart.GetByIndex(i);
                SortedList _temp = new SortedList();
                // USB printers are addressed by row_data[1] and others by the IP in row_data[2],
                // the same choice the button handlers below make.
                if (_cd._interface.Equals(Globol.interface_usb))
                {
                    _temp.Add("usb", _cd.row_data[1]);
                }
                else
                {
                    _temp.Add("ip", _cd.row_data[2]);
                }                

                _temp.Add("inst", Form1._eCommnadNum.SET_PRINTER_RESET);
                // The threads are started and not joined, so the form closes without waiting for
                // the resets.
                Thread _thread = new Thread(Parser.t_sendCommand);
                _thread.Start(_temp);
            }
        }

        /// <summary>
        /// Copies the selected row's name and MAC into the master fields. The event also fires when
        /// the selection is cleared, which the count check ignores.
        /// </summary>
        private void listView_bt_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListView _sender = sender as ListView;
            if (_sender.SelectedItems.Count > 0)
            {
                EditBTName_d.Text = _sender.SelectedItems[0].SubItems[0].Text;
                EditBTMAC_d.Text = _sender.SelectedItems[0].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Sends SET_BT_MASTER with the MAC typed in EditBTMAC_d to the selected printer. The call
        /// runs synchronously on the UI thread, with the button disabled meanwhile.
        /// </summary>
        private void BlueToothMaster_Click(object sender, EventArgs e)
        {
            BlueToothMaster.Enabled = false;
            // The Bluetooth tab never shows the "all" entry (one printer, or removed on this tab),
            // so the index maps into all_printers as in to_read. With "all" selected the method
            // returns early, and the button stays disabled.
            if (ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all)) return;
            Form1.Discovery_Data _cd = (Form1.Discovery_Data)(discover_data[all_printers.GetKey(ComboPrinter.SelectedIndex - (ComboPrinter.Items[0].ToString().Equals(Globol.str_all) ? 1 : 0))]);
            object _data;
            int _interface;
            Parser _parser = new Parser();
            if (_cd._interface.Equals(Globol.interface_usb))
            {
                _interface = (int)Parser.m_interface._USB;
                _data = _cd.row_data[1];
                _parser.set_interface(_interface, _data);
            }
            else
            {
                Parser._NetS _NetI = default(Parser._NetS);
                _NetI.IP = _cd.row_data[2];
                _interface = (int)Parser.m_interface._ETHERNET;
                _parser.set_interface(_interface, _NetI);
            }

            object _value = EditBTMAC_d.Text;
            int _error = _parser.CmdParser(Form1._eCommnadNum.SET_BT_MASTER, _interface, ref _value, null);
            // A nonzero result is shown as the language_data entry named "ErrorMessage" followed
            // by the code.
            if (_error != 0)
            {
                MessageBox.Show(language_data["ErrorMessage" + _error.ToString()].ToString());
            }
            BlueToothMaster.Enabled = true;
        }

        /// <summary>
        /// Toggles external-module setup, with bEnableExtBluetooth true while setup is active.
        /// Pressing during setup disables the fields, restores the caption and resets the printer.
        /// Otherwise, after confirmation, it puts the printer in bypass mode, checks the attached
        /// dongle, and for a Bluetooth module loads its name and PIN for editing.
        /// </summary>
        private void btnEnableExtSetup_Click(object sender, EventArgs e)
        {
            if (ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all)) return;
            Form1.Discovery_Data _cd = (Form1.Discovery_Data)(discover_data[all_printers.GetKey(ComboPrinter.SelectedIndex - (ComboPrinter.Items[0].ToString().Equals(Globol.str_all) ? 1 : 0))]);
            object _data;
            int _interface;
            Parser _parser = new Parser();
            if (_cd._interface.Equals(Globol.interface_usb))
            {
                _interface = (int)Parser.m_interface._USB;
                _data = _cd.row_data[1];
                _parser.set_interface(_interface, _data);
            }
            else
            {
                Parser._NetS _NetI = default(Parser._NetS);
                _NetI.IP = _cd.row_data[2];
                _interface = (int)Parser.m_interface._ETHERNET;
                _parser.set_interface(_interface, _NetI);
            }

            object _value = null;
            int _error;

            if (bEnableExtBluetooth)
            {
                // The tab control is disabled for the duration of the command so the page cannot
                // change mid-call.
                tabControl1.Enabled = false;
                bEnableExtBluetooth = false;
                btnSetToModule.Enabled = false;
                edtExBTName.Enabled = false;
                edtExBTPinCode.Enabled = false;
                btnEnableExtSetup.Text = language_data["ButtonEnableExtSetupStr"].ToString();

                _error = _parser.CmdParser(Form1._eCommnadNum.SET_PRINTER_RESET, _interface, ref _value, _value);
                if (_error != 0)
                {
                    MessageBox.Show(language_data["ErrorMessage" + _error.ToString()].ToString());
                }
                tabControl1.Enabled = true;
            }
            else
            {
                if (MessageBox.Show(language_data["MessageExtSetupStr"].ToString(), "Confirm",
                    MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                btnEnableExtSetup.Text = "Please wait";

                tabControl1.Enabled = false;

                // A bypass error is reported, but the dongle check still runs.
                _error = _parser.CmdParser(Form1._eCommnadNum.SET_USB_TO_COM_BYPASS_MODE, _interface, ref _value, null);
                if (_error != 0)
                {
                    MessageBox.Show(language_data["ErrorMessage" + _error.ToString()].ToString());
                }

                {
                    bool _bt = false, _wifi = false;
                    _error = _parser.CheckWhichDongle(_interface, ref _bt, ref _wifi);
                    // When the dongle check fails, the caption is restored and the printer reset.
                    // The flag stays false, so the next press starts setup again.
                    if (_error != 0)
                    {
                        MessageBox.Show(language_data["ErrorMessage" + _error.ToString()].ToString());
                        btnEnableExtSetup.Text = language_data["ButtonEnableExtSetupStr"].ToString();
                        _value = null;
                        _error = _parser.CmdParser(Form1._eCommnadNum.SET_PRINTER_RESET, _interface, ref _value, _value);
                    }
                    else
                    {
                        Parser._PrinterConfig _tmpl;
                        _tmpl = new Parser._PrinterConfig();
                        // IsExBT starts from the dongle check, but the value after
                        // GetExtModuleInfo decides whether the fields are enabled.
                        _tmpl.IsExBT = (byte)(_bt ? 1 : 0);
                        _parser.GetExtModuleInfo(_interface, ref _tmpl);
                        if (_tmpl.IsExBT == 1)
                        {
                            edtExBTName.Text = _tmpl.ExBTName;
                            edtExBTPinCode.Text = _tmpl.ExBTPinCode;
                            edtExBTName.Enabled = true;
                            edtExBTPinCode.Enabled = true;
                            edtExBTName.Focus();
                            btnSetToModule.Enabled = true;
                        }
                        else
                            btnSetToModule.Enabled = false;

                        // Setup counts as active even without a Bluetooth module, so the next
                        // press takes the exit-and-reset path.
                        btnEnableExtSetup.Text = language_data["ButtonExitExtSetupStr"].ToString();
                        bEnableExtBluetooth = true;
                    }
                }

                tabControl1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the external module's name and PIN to the selected printer synchronously,
        /// resolving the printer and link as BlueToothMaster_Click does. It returns at once when
        /// "all" is selected.
        /// </summary>
        private void btnSetToModule_Click(object sender, EventArgs e)
        {
            if (ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all)) return;
            Form1.Discovery_Data _cd = (Form1.Discovery_Data)(discover_data[all_printers.GetKey(ComboPrinter.SelectedIndex - (ComboPrinter.Items[0].ToString().Equals(Globol.str_all) ? 1 : 0))]);
            int _interface;
            Parser _parser = new Parser();
            if (_cd._interface.Equals(Globol.interface_usb))
            {
                _interface = (int)Parser.m_interface._USB;
                _parser.set_interface(_interface, _cd.row_data[1]);
            }
            else
            {
                Parser._NetS _NetI = default(Parser._NetS);
                _NetI.IP = _cd.row_data[2];
                _interface = (int)Parser.m_interface._ETHERNET;
                _parser.set_interface(_interface, _NetI);
            }

            // The external module takes its name and PIN through the printer in bypass mode, as
            // the Bluetooth page (SetPrintConfig page 3) sends them.
            Parser._PrinterConfig _config = new Parser._PrinterConfig();
            _config.BTName = edtExBTName.Text;
            // Each value is sent with its flag set to 1 next to it; fields left at their defaults
            // keep their zero flags.
            _config.BTNameFlag = 1;
            _config.BTPinCode = edtExBTPinCode.Text;
            _config.BTPinCodeFlag = 1;
            object _data = _config;

            btnSetToModule.Enabled = false;
            int _error = _parser.CmdParser(Form1._eCommnadNum.SET_PRINTER_CONFIG, _interface, ref _data, 3);
            if (_error != 0)
            {
                MessageBox.Show(language_data["ErrorMessage" + _error.ToString()].ToString());
            }
            btnSetToModule.Enabled = true;
        }

        private void cbbExWiFiDHCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;
        }

        /// <summary>
        /// Index 1 makes the static IP, mask and gateway fields editable and Edit1Printname
        /// read-only; any other index, -1 included, reverses both. The event is then forwarded to
        /// Data_field_change.
        /// </summary>
        private void ComboBoxWiFiDHCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = (ComboBox)sender;

            EditWiFiIP.ReadOnly = (cb.SelectedIndex == 1) ? false : true;
            EditWiFiMask.ReadOnly = (cb.SelectedIndex == 1) ? false : true;
            EditWiFiGateway.ReadOnly = (cb.SelectedIndex == 1) ? false : true;
            Edit1Printname.ReadOnly = (cb.SelectedIndex == 1) ? true : false;

            Data_field_change(sender, e);
        }

        #endregion
    }
}
