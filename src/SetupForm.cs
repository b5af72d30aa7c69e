/*
 * Saves what the setup dialog shows back into the settings store and moves the whole store to and
 * from a .cfg file. On closing, each combo index or checkbox state is written as 0 or 1, and each
 * text box is written as its text. Export joins every stored name and value into length-prefixed
 * records, passes them through Parser.desEncryptBase64 and writes the file. Import decodes the
 * file, parses the records, and after the user confirms, replaces every stored setting. It then
 * closes without the closing handler, so the form's own values never overwrite what was imported.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace NewDiagTool {
    public partial class SetupForm : Form {
        /// <summary>
        /// Only runs while rkApp is non-null, which means the constructor could open the Run key.
        /// ON stores the executable path under Registry._reg_name. Any other index deletes the
        /// value, and the false argument makes an already absent value no error.
        /// </summary>
        private void SetupForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (rkApp != null) {
                if (Combo_Startup.SelectedIndex == 1) rkApp.SetValue(Registry._reg_name, Application.ExecutablePath);
                else rkApp.DeleteValue(Registry._reg_name, false);
            }
            registry.set_registry(Registry._reg_manual_pooling, Combo_Pooling.SelectedIndex);
            registry.set_registry(Registry._reg_main_ui_download, Combo_MainUI.SelectedIndex);
            registry.set_registry(Registry._reg_auto_search_network, Combo_Auto_Search.SelectedIndex);
            registry.set_registry(Registry._reg_show_offline_printer, Combo_show_offline.SelectedIndex);
            registry.set_registry(Registry._reg_battery_show_capacity, (check_show_capacity.Checked) ? 1 : 0);
            registry.set_registry(Registry._reg_battery_show_life, (check_show_life.Checked) ? 1 : 0);
            registry.set_registry(Registry._reg_battery_warning_capacity, (check_warning_capacity.Checked) ? 1 : 0);
            registry.set_registry(Registry._reg_battery_capacity_value, text_capacity.Text);
            registry.set_registry(Registry._reg_tpm_command_port, text_control_port.Text);
            registry.set_registry(Registry._reg_tpm_data_port, text_data_port.Text);
        }

        /// <summary>
        /// The constructor calls this with nulls before loading, which disables both dependent
        /// controls. Setting Checked to true then changes the value, so the event fires and enables
        /// them. A stored 0 leaves them disabled.
        /// </summary>
        private void check_show_capacity_CheckedChanged(object sender, EventArgs e) {
            check_warning_capacity.Enabled = text_capacity.Enabled = check_show_capacity.Checked;
        }

        private void check_show_health_CheckedChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Each record is '{' name '|' length '|' value '}'. For example, a name "Port" with the
        /// value "9100" becomes {Port|4|9100}. The length lets a value hold '|' or '}' without
        /// breaking the parse in import_Click.
        /// </summary>
        private void export_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "*.cfg|*.cfg";
            saveFileDialog.FileName = String.Empty;
            // Cancel or an empty file name returns before anything is read or written.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
            if (saveFileDialog.FileName.Length == 0) return;

            string[] array = registry.get_all_name();
            string str_data = String.Empty;
            for (int i = 0; i < array.Length; i++) {
                string data = registry.get_registry(array[i]);
                str_data += '{' + array[i] + '|' + data.Length + '|' + data + '}';
            }
            str_data = Parser.desEncryptBase64(str_data);
            try {
                System.IO.File.WriteAllText(saveFileDialog.FileName, str_data);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
            MessageBox.Show("Save completed.");
        }

        private void import_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.cfg|*.cfg";
            openFileDialog.FileName = String.Empty;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            string str_data;
            try {
                str_data = System.IO.File.ReadAllText(openFileDialog.FileName);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
                return;
            }
            try {
                // Any exception from decoding is reported as bad content. The overwrite prompt
                // comes after this step, so a file that cannot be decoded never asks for
                // confirmation.
                str_data = Parser.desDecryptBase64(str_data);
            } catch {
                MessageBox.Show("The content of " + openFileDialog.SafeFileName + " is incorrect.");
                return;
            }
            if (MessageBox.Show("Are you sure you want to overwrite all the current settings?", "Comfirm", MessageBoxButtons.YesNo) == DialogResult.No) return;
            int idx = 0;
            SortedList sl = new SortedList();
            // At each '{' it reads the name up to '|', then the length up to the next '|', then
            // exactly that many characters, and then expects '}'. A record that fails a check is
            // skipped, and the scan continues from the current idx. For {Port|4|9100}, idx lands
            // on '}' after the 4 data characters.
            for (; idx < str_data.Length; idx++) {
                if (str_data[idx] == '{') {
                    idx++;
                    int end = str_data.IndexOf('|', idx);
                    if (end <= -1) continue;
                    string name = str_data.Substring(idx, end - idx);
                    idx = end + 1;
                    end = str_data.IndexOf('|', idx);
                    if (end <= -1) continue;
                    string str_length = str_data.Substring(idx, end - idx);
                    idx = end + 1;
                    if (!Parser.IsNumeric(str_length)) continue;
                    int length = Convert.ToInt32(str_length);
                    string data = str_data.Substring(idx, length);
                    idx += length;
                    if (str_data[idx] != '}') continue;
                    sl.Add(name, data);
                }
            }
            // Only when at least one record parsed are all current names deleted first. As a
            // result, settings absent from the file do not survive the import.
            if (sl.Count > 0) {
                string[] array = registry.get_all_name();
                for (int i = 0; i < array.Length; i++) registry.delete_registry(array[i]);
                for (int i = 0; i < sl.Count; i++) registry.set_registry((string)sl.GetKey(i), (string)sl.GetByIndex(i));
                MessageBox.Show("Please restart the program for new setting to take affect.");
                // The imported values stand: closing does not write the form's values over them.
                this.FormClosing -= new FormClosingEventHandler(this.SetupForm_FormClosing);
                this.Close();
            }
        }    
    }
}
