     /*
      * Sends a saved configuration to the printer on a worker thread and drives the Wi-Fi tab's
      * controls for ProfileForm. t_SavePrinterConfig reads a SortedList of arguments, picks USB or
      * Ethernet as the transport, maps the tab name to a tab code and command, calls
      * Parser.CmdParser, then sets the caller's ManualResetEvent. The Wi-Fi handlers fill the SSID
      * and encryption from a scanned access point, enable the enterprise fields by EAP type, and
      * pick certificate files. Change highlighting relies on the shared _human_type_data flag:
      * input handlers set it, Data_field_change compares the control with _original_text_data,
      * colors it and clears the flag, so changes made by code are not marked as edits.
      */
     using System;

     namespace NewDiagTool
     {
         public partial class ProfileForm : System.Windows.Forms.Form
         {
             /// <summary>
             /// Dispose
             /// </summary>
             protected override void Dispose(bool disposing)
             {
                 // The components container is released only on an explicit Dispose call, not when
                 // running from the finalizer.
                 if (disposing && components != null)
                 {
                     components.Dispose();
                 }
                 base.Dispose(disposing);
             }

             /// <summary>
             /// Write config and wait the return value
             /// </summary>
             private void t_SavePrinterConfig(object o)
             {
                // The argument list is read by key: "mac", then "usb" or "ip", "tab", "config",
                // and for the Ethernet tab "raw" or "ethernet_type", and finally "event".
                System.Collections.SortedList send_args = o as System.Collections.SortedList;
                Parser pr = new Parser();
                Parser._NetS ns = new Parser._NetS();
                string usb_dest_add = string.Empty;
                int if_type;

                // A "mac" entry must be present for anything to be sent; its value itself is not
                // read here.
                if (!send_args.ContainsKey("mac"))
                {
                    return;
                }

                // The presence of "usb" selects USB, and its value is the destination address;
                // otherwise the "ip" value is wrapped in a _NetS and Ethernet is used.
                if (send_args.ContainsKey("usb"))
                {
                    usb_dest_add = (string)(send_args["usb"]);
                    if_type = (int)Parser.m_interface._USB;
                    pr.set_interface(if_type, usb_dest_add);
                }
                else
                {
                    ns.IP = (string)(send_args["ip"]);
                    if_type = (int)Parser.m_interface._ETHERNET;
                    pr.set_interface(if_type, ns);
                }

                string tab = (string)(send_args["tab"]);
                object cfg = send_args["config"];
                // tab_op defaults to 0 and the command to SET_PRINTER_CONFIG, so the Ethernet tab
                // and any unmatched tab keep tab code 0. The codes are not in tab order: for
                // example str_tab_c gives 9 and str_tab_s gives 8.
                int tab_op = 0;
                Form1._eCommnadNum cmd_num = Form1._eCommnadNum.SET_PRINTER_CONFIG;

                if (tab.Equals(str_tab_basic))
                {
                    tab_op = 0;
                }
                else if (tab.Equals(str_tab_rs232))
                {
                    tab_op = 1;
                }
                else if (tab.Equals(str_tab_wifi))
                {
                    tab_op = 2;
                }
                else if (tab.Equals(str_tab_bluetooth))
                {
                    tab_op = 3;
                }
                else if (tab.Equals(str_tab_c))
                {
                    tab_op = 9;
                }
                else if (tab.Equals(str_tab_s))
                {
                    tab_op = 8;
                }
                else if (tab.Equals(str_tab_z))
                {
                    tab_op = 4;
                }
                else if (tab.Equals(str_tab_d))
                {
                    tab_op = 5;
                }
                else if (tab.Equals(str_tab_advanced))
                {
                    tab_op = 6;
                }
                else if (tab.Equals(str_tab_ethernet))
                {
                    // On the Ethernet tab a "raw" entry replaces cfg and sends RAW_SETUP.
                    // Otherwise "ethernet_type" must be present: "ButtonSetIP" selects IP_SETUP
                    // and any other value selects NAME_SETUP.
                    if (send_args.ContainsKey("raw"))
                    {
                        cmd_num = Form1._eCommnadNum.RAW_SETUP;
                        cfg = send_args["raw"];
                    }
                    else
                    {
                        if (((string)(send_args["ethernet_type"])).Equals("ButtonSetIP"))
                        {
                            cmd_num = Form1._eCommnadNum.IP_SETUP;
                        }
                        else
                        {
                            cmd_num = Form1._eCommnadNum.NAME_SETUP;
                        }
                    }
                }

                // cfg is passed by ref, so CmdParser may replace it; this method does not read it
                // afterwards.
                pr.CmdParser(cmd_num, if_type, ref cfg, tab_op);

                // The event is set only after CmdParser returns, so a thread waiting on it resumes
                // once the write has finished.
                System.Threading.ManualResetEvent evnt = (System.Threading.ManualResetEvent)send_args["event"];
                evnt.Set();
             }
         
             #region WIFI

             private void ButtonScanAP_Click(object sender, EventArgs e)
             {
                 // Old scan results are cleared first so the new scan does not mix with entries
                 // from an earlier scan.
                 listView_int.Items.Clear();
                 to_read(2, false);
             }

             private void listView_int_Click(object sender, EventArgs e)
             {
                 if (listView_int.SelectedItems.Count == 0)
                 {
                     return;
                 }

                 // Subitem 0 holds the SSID and subitem 1 the security type. "WEP" maps to index
                 // 1, "WPA" to index 5, and anything else to index 0.
                 this.EditWiFiSSID.Text = listView_int.SelectedItems[0].SubItems[0].Text;

                 if (listView_int.SelectedItems[0].SubItems[1].Text.Equals("WEP"))
                 {
                     ComboBoxWiFiEncryption.SelectedIndex = 1; // WEP
                 }
                 else if (listView_int.SelectedItems[0].SubItems[1].Text.Equals("WPA"))
                 {
                     ComboBoxWiFiEncryption.SelectedIndex = 5; // WPA2-Mixed Mode PSK
                 }
                 else
                 {
                     ComboBoxWiFiEncryption.SelectedIndex = 0;
                 }
             }

             /// <summary>
             /// Enable/Disable EAP Type
             /// </summary>
             private void check_enterprise_enabled()
             {
                 if (this.ComboBoxWiFiEncryption.SelectedItem == null)
                 {
                     return;
                 }

                 // The check compares the item's display text, so renaming the "WPA2-Enterprise"
                 // entry changes the behaviour. The key box is usable only for non-enterprise
                 // modes, and the EAP combo only for enterprise.
                 EditWiFiKey.Enabled = (!ComboBoxWiFiEncryption.SelectedItem.ToString().Equals("WPA2-Enterprise")) ? true : false;
                 ComboBoxEAPType.Enabled = (ComboBoxWiFiEncryption.SelectedItem.ToString().Equals("WPA2-Enterprise")) ? true : false;

                 if (ComboBoxEAPType.Enabled)
                 {
                     // Index 0 and any unknown index disable every field. Index 1 enables the
                     // credentials plus the server certificate, client certificate and private
                     // key. Indexes 2 and 4 enable the credentials and the server certificate.
                     // Index 3 enables the credentials and the PAC file.
                     switch (ComboBoxEAPType.SelectedIndex)
                     {
                         case 0: // 0:EAP-NONE
                         default:
                             EditUsername.Enabled = false;
                             EditPassword.Enabled = false;
                             ButtonBrowse2.Enabled = false;
                             edtWiFiClientCerPath.Enabled = false;
                             ButtonBrowse3.Enabled = false;
                             edtWiFiPrivKeyPath.Enabled = false;
                             ButtonBrowse1.Enabled = false;
                             edtWiFiSrvCerPath.Enabled = false;
                             ButtonBrowse4.Enabled = false;
                             edtWiFiPACPath.Enabled = false;
                             break;
                         case 1:   //1:EAP-TLS
                             EditUsername.Enabled = true;
                             EditPassword.Enabled = true;
                             ButtonBrowse1.Enabled = true;
                             edtWiFiSrvCerPath.Enabled = true;
                             ButtonBrowse2.Enabled = true;
                             edtWiFiClientCerPath.Enabled = true;
                             ButtonBrowse3.Enabled = true;
                             edtWiFiPrivKeyPath.Enabled = true;
                             ButtonBrowse4.Enabled = false;
                             edtWiFiPACPath.Enabled = false;
                             break;
                         case 2:   //2:EAP-PEAP
                             EditUsername.Enabled = true;
                             EditPassword.Enabled = true;
                             ButtonBrowse1.Enabled = true;
                             edtWiFiSrvCerPath.Enabled = true;
                             ButtonBrowse2.Enabled = false;
                             edtWiFiClientCerPath.Enabled = false;
                             ButtonBrowse3.Enabled = false;
                             edtWiFiPrivKeyPath.Enabled = false;
                             ButtonBrowse4.Enabled = false;
                             edtWiFiPACPath.Enabled = false;
                             break;
                         case 3:
                             EditUsername.Enabled = true;
                             EditPassword.Enabled = true;
                             ButtonBrowse1.Enabled = false;
                             edtWiFiSrvCerPath.Enabled = false;
                             ButtonBrowse2.Enabled = false;
                             edtWiFiClientCerPath.Enabled = false;
                             ButtonBrowse3.Enabled = false;
                             edtWiFiPrivKeyPath.Enabled = false;
                             ButtonBrowse4.Enabled = true;
                             edtWiFiPACPath.Enabled = true;
                             break;
                         case 4:
                             EditUsername.Enabled = true;
                             EditPassword.Enabled = true;
                             ButtonBrowse1.Enabled = true;
                             edtWiFiSrvCerPath.Enabled = true;
                             ButtonBrowse2.Enabled = false;
                             edtWiFiClientCerPath.Enabled = false;
                             ButtonBrowse3.Enabled = false;
                             edtWiFiPrivKeyPath.Enabled = false;
                             ButtonBrowse4.Enabled = false;
                             edtWiFiPACPath.Enabled = false;
                             break;
                     }
                 }
                 else
                 {
                     // Outside enterprise mode every credential and file field stays disabled,
                     // whatever EAP index is selected.
                     EditUsername.Enabled = false;
                     EditPassword.Enabled = false;
                     ButtonBrowse1.Enabled = false;
                     edtWiFiSrvCerPath.Enabled = false;
                     ButtonBrowse2.Enabled = false;
                     edtWiFiClientCerPath.Enabled = false;
                     ButtonBrowse3.Enabled = false;
                     edtWiFiPrivKeyPath.Enabled = false;
                     ButtonBrowse4.Enabled = false;
                     edtWiFiPACPath.Enabled = false;
                 }
             }

             private void ComboBoxWiFiEncryption_SelectedIndexChanged(object sender, EventArgs e)
             {
                 // Changes are ignored while another tab is selected, for example when the combo
                 // is filled while some other page is shown.
                 if (!tab_sel.Equals(str_tab_wifi))
                 {
                     return;
                 }

                 // A call from a worker thread is re-posted to the UI thread with the same
                 // arguments, and it passes the tab check again there.
                 if (this.InvokeRequired)
                 {
                     myUICallBack_2_3 d = new myUICallBack_2_3(ComboBoxWiFiEncryption_SelectedIndexChanged);
                     this.BeginInvoke(d, new object[] { sender, e });
                 }
                 else
                 {
                     // Indexes 0 to 5 are the non-enterprise modes, so the EAP type is reset to
                     // its first entry; this can raise ComboBoxEAPType_SelectedIndexChanged as
                     // well.
                     if (ComboBoxWiFiEncryption.SelectedIndex <= 5) // OPEN, WEP~WPA Mixed
                     {
                         ComboBoxEAPType.SelectedIndex = 0; // 1st index: EAP-NONE
                     }

                     // enable/disable enterprise setting
                     check_enterprise_enabled();

                     // This only recolors the combo when _human_type_data is set, that is, after a
                     // user click.
                     Data_field_change(sender, e);
                 }
             }

             private void ComboBoxEAPType_SelectedIndexChanged(object sender, EventArgs e)
             {
                 if (tab_sel.Equals(str_tab_wifi))
                 {
                     // 0:EAP-NONE
                     // 1:EAP-TLS
                     // 2:EAP-PEAP

                     // enable/disable enterprise setting
                     check_enterprise_enabled();
                 }

                 // Unlike the encryption handler, the change check runs on every tab, not only on
                 // Wi-Fi.
                 Data_field_change(sender, e);
             }

             private void ButtonBrowse_Click(object sender, EventArgs e)
             {
                 System.Windows.Forms.Button button = sender as System.Windows.Forms.Button;
                 if (button == null)
                 {
                     return;
                 }

                 // The file slot comes from the last character of the button's Name. For example,
                 // "ButtonBrowse3" gives 3, the private key path. Buttons whose names do not end
                 // in 1 to 4 are ignored.
                 string button_num = button.Name.Substring(button.Name.Length - 1, 1);
                 if (!Parser.IsNumeric(button_num))
                 {
                     return;
                 }

                 int num = Convert.ToInt32(button_num);
                 if (num < 1 || num > 4)
                 {
                     return;
                 }

                 // The dialog is shared, so the filter index and the last file name are reset
                 // before each use.
                 openFileDialog.FilterIndex = 0;
                 openFileDialog.FileName = string.Empty;

                 // Slot 4 always uses the PAC filter. When Globol._support_prirotro_module is set,
                 // slot 3 also accepts .key and the other slots accept der, cer and pem; otherwise
                 // only pem is offered.
                 if (num == 4)
                 {
                     openFileDialog.Filter = "*.pac|*.pac|*.*|*.*";
                 }
                 else
                 {
                     if (Globol._support_prirotro_module)
                     {
                         if (num == 3)
                         {
                             openFileDialog.Filter = "*.der; *.cer; *.pem; *.key|*.der; *.cer; *.pem; *.key|*.*|*.*";
                         }
                         else
                         {
                             openFileDialog.Filter = "*.der; *.cer; *.pem|*.der; *.cer; *.pem|*.*|*.*";
                         }
                     }
                     else
                     {
                         openFileDialog.Filter = "*.pem|*.pem|*.*|*.*";
                     }
                 }

                 // Open the dialog to pick up PEM file
                 if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                 {
                     return; // cancel
                 }

                 // The flag is set before the path is written, so this change counts as user
                 // input.
                 _human_type_data = true;

                 switch (num)
                 {
                     case 1:
                         edtWiFiSrvCerPath.Text = openFileDialog.FileName;
                         break;

                     case 2:
                         edtWiFiClientCerPath.Text = openFileDialog.FileName;
                         break;

                     case 3:
                         edtWiFiPrivKeyPath.Text = openFileDialog.FileName;
                         break;

                     case 4:
                         edtWiFiPACPath.Text = openFileDialog.FileName;
                         break;
                 }
             }

             private void ButtonWifiAdvanced_Click(object sender, EventArgs e)
             {
                 // The dialog starts with the current field values. Each non-empty result is
                 // copied back and marks user input, and an empty result leaves its field
                 // unchanged.
                 WifiAdvanced form = new WifiAdvanced(EditWifiTrig.Text, EditWifiDelta.Text, EditFreqSel.Text, EditReJoin.Text, EditCmdPort.Text);
                 form.ShowDialog();

                 if (form.wifi_trig.Length > 0)
                 {
                     _human_type_data = true;
                     EditWifiTrig.Text = form.wifi_trig;
                 }

                 if (form.wifi_delta.Length > 0)
                 {
                     _human_type_data = true;
                     EditWifiDelta.Text = form.wifi_delta;
                 }

                 // A frequency selection of "-1" is treated as no value and is not copied back.
                 if (form.wifi_freqsel.Length > 0 && !form.wifi_freqsel.Equals("-1"))
                 {
                     _human_type_data = true;
                     EditFreqSel.Text = (form.wifi_freqsel.Equals("-1")) ? "" : form.wifi_freqsel;
                 }

                 if (form.wifi_rejoin.Length > 0)
                 {
                     _human_type_data = true;
                     EditReJoin.Text = form.wifi_rejoin;
                 }

                 if (form.wifi_cmdport.Length > 0)
                 {
                     _human_type_data = true;
                     EditCmdPort.Text = form.wifi_cmdport;
                 }
                 // ShowDialog does not dispose the form, so it is disposed here once its values
                 // have been read.
                 form.Dispose();
             }

             #endregion

             /// <summary>
             /// Entering the key box clears it and sets PasswordChar to '\0', so typed characters
             /// show in plain text. The input is then marked as human, so the emptied box is
             /// compared with its original value.
             /// </summary>
             private void TextboxKey_Enter(object sender, EventArgs e)
             {
                 (sender as System.Windows.Forms.TextBox).Text = string.Empty;
                 (sender as System.Windows.Forms.TextBox).PasswordChar = '\0';
                 Data_human_input(sender, null);
                 Data_field_change(sender, e);
             }

             private void ReadOnly_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
             {
                 // Together with ReadOnly_KeyPress, this swallows every key, so the control's text
                 // cannot be typed into.
                 e.Handled = true;
             }

             private void ReadOnly_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
             {
                 e.Handled = true;
             }

             /// <summary>
             /// A click opens the drop-down and records the current index, so DropDownClosed can
             /// tell whether the user really changed it.
             /// </summary>
             private void ComboBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
             {
                 (sender as System.Windows.Forms.ComboBox).DroppedDown = true;
                 _ori_combo_value = (sender as System.Windows.Forms.ComboBox).SelectedIndex;
                 _human_type_data = true;
             }

             private void ComboBox_DropDownClosed(object sender, EventArgs e)
             {
                 // If the drop-down closes on the same index, the flag is cleared so a later
                 // change made by code is not shown as an edit.
                 if (_ori_combo_value == (sender as System.Windows.Forms.ComboBox).SelectedIndex) // cancel
                 {
                     _human_type_data = false;
                 }
             }

             private void Data_field_change(object sender, EventArgs e)
             {
                 if (!_human_type_data) // function call
                 {
                     return;
                 }

                 System.Windows.Forms.Control ctrl = sender as System.Windows.Forms.Control;
                 if (ctrl == null)
                 {
                     return;
                 }

                 // A control with no recorded original gets an empty baseline, so any non-empty
                 // value is shown as changed.
                 if (!_original_text_data.ContainsKey(ctrl.Name))
                 {
                     _original_text_data.Add(ctrl.Name, string.Empty);
                 }

                 bool equal = true;
                 string ctrl_type = ctrl.GetType().Name;

                 // The match uses the exact type name, so a control whose type is neither
                 // "TextBox" nor "ComboBox" keeps equal as true and goes back to the normal color.
                 // Combo boxes are compared by their selected item's text.
                 if (ctrl_type.Equals("TextBox"))
                 {
                     equal = ctrl.Text.Equals((string)_original_text_data[ctrl.Name]);
                 }
                 else if (ctrl_type.Equals("ComboBox"))
                 {
                     equal = ((System.Windows.Forms.ComboBox)ctrl).SelectedItem.ToString().Equals((string)_original_text_data[ctrl.Name]);
                 }

                 if (equal) // same value
                 {
                     ctrl.BackColor = system_font_color;
                 }
                 else
                 {
                     ctrl.BackColor = changed_color;
                 }

                 // The flag is cleared after each check, so one user action recolors only the
                 // control it came from.
                 _human_type_data = false;
             }

             private void Data_human_input(object sender, System.Windows.Forms.KeyEventArgs e)
             {
                 // The key arguments are not used, and TextboxKey_Enter passes null for them.
                 _human_type_data = true;
             }
         }
    }
