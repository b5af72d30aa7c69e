/*
 * Edits a description for each device, merging entries saved in the registry with devices
 * currently discovered, keyed by the device key that discovery keeps in row_data[1]. Each saved
 * entry has four fields joined by Globol.data_separ: name, model, key and description.
 * put_all_data builds the rows at run time, discovered devices first and then saved-only ones with
 * a remove button. Each text box is named with its row's first three fields, so closing can
 * rebuild the registry string from the controls alone. textBox_Leave flags duplicate descriptions,
 * and closing is refused while the flag is set.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace NewDiagTool
{
    public class Description : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by textBox_Leave when two non-empty descriptions match; blocks closing.
        /// </summary>
        private bool desc_duplicate = false;

        /// <summary>
        /// Maps each device key to its four-field entry string.
        /// </summary>
        private SortedList all_data = new SortedList();
        private Registry registry;
        private SortedList discover_data;
        private SortedList language_data;
        public Description(ref SortedList discover_data, SortedList language_data, ref Registry registry)
        {
            InitializeComponent();
            Parser.set_control_font(this.Controls);

            this.Text = language_data["ButtonDescriptionStr"].ToString();
            this.registry = registry;
            this.discover_data = discover_data;
            this.language_data = language_data;

            if (!registry.find_registry(Registry._reg_printer_desc))
                registry.set_registry(Registry._reg_printer_desc, string.Empty);

            // Splitting an empty string gives one element, and 1 is not a multiple of 4, so
            // nothing is loaded; any malformed field count skips every saved entry.
            string[] lst = registry.get_registry(Registry._reg_printer_desc).Split(Globol.data_separ);
            if (lst.Length % 4 == 0)
            {
                for (int i = 0; i < lst.Length / 4; i++)
                {
                    // When a key appears twice in the saved string, the first entry wins.
                    if (!all_data.ContainsKey(lst[i * 4 + 2]))
                        all_data.Add(lst[i * 4 + 2], lst[i * 4] + Globol.data_separ + lst[i * 4 + 1] + Globol.data_separ + lst[i * 4 + 2] + Globol.data_separ + lst[i * 4 + 3]);
                }
            }

            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data dd = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                // A discovered device with no saved entry gets an empty description; the trailing
                // separator still yields four fields on a later split.
                if (!all_data.ContainsKey(dd.row_data[1]))
                    all_data.Add(dd.row_data[1], dd.row_data[0] + Globol.data_separ + dd.row_data[3] + Globol.data_separ + dd.row_data[1] + Globol.data_separ);
            }

            put_all_data();
        }

        /// <summary>
        /// Header columns fall at x = 10, 120, 230 and 298, and the remove column at 298 + 165 =
        /// 463. The header's button is only used for positioning and is never added, so with no
        /// rows the width comes from it.
        /// </summary>
        private void put_all_data()
        {
            int start_x = 10, control_x = start_x, control_y = 10;
            int space_x = 110;
            int space_y = 25;

            Label tmp_label = new Label();
            tmp_label.AutoSize = true;
            tmp_label.Text = language_data["ColumnPrinterNameStr"].ToString();
            tmp_label.Location = new System.Drawing.Point(control_x, control_y);
            Controls.Add(tmp_label);

            tmp_label = new Label();
            tmp_label.AutoSize = true;
            tmp_label.Text = language_data["ColumnModelNameStr"].ToString();
            tmp_label.Location = new System.Drawing.Point(control_x += space_x, control_y);
            Controls.Add(tmp_label);

            tmp_label = new Label();
            tmp_label.AutoSize = true;
            tmp_label.Text = language_data["ButtonDescriptionStr"].ToString();
            tmp_label.Location = new System.Drawing.Point(control_x += space_x, control_y);
            Controls.Add(tmp_label);

            tmp_label = new Label();
            tmp_label.AutoSize = true;
            tmp_label.Text = "";
            tmp_label.Location = new System.Drawing.Point(control_x += 68, control_y);
            tmp_label.Name = "error_msg";
            tmp_label.Font = new System.Drawing.Font("Arial", 8.0f);
            tmp_label.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            Controls.Add(tmp_label);

            Button del = new Button();
            del.Location = new System.Drawing.Point((control_x += (int)(space_x * 1.5)), control_y - (del.Size.Height / 4));

            // Pass 0 lays out discovered devices, pass 1 the saved-only ones; only pass 1 adds its
            // remove button, while pass 0 creates one only to place the column and size the form.
            for (int j = 0; j < 2; j++)
            {
                for (int i = 0; i < all_data.Count; i++)
                {
                    string[] line = ((string)all_data.GetByIndex(i)).Split(Globol.data_separ);
                    // Entries that do not split into exactly four fields are skipped.
                    if (line.Length != 4) continue;

                    if (j == 0 && !discover_data.ContainsKey(line[2]))
                        continue;
                    else if (j == 1 && discover_data.ContainsKey(line[2]))
                        continue;

                    control_x = start_x;
                    control_y += space_y;

                    tmp_label = new Label();
                    tmp_label.AutoSize = true;
                    tmp_label.Text = line[0];
                    tmp_label.Location = new System.Drawing.Point(control_x, control_y);
                    Controls.Add(tmp_label);

                    tmp_label = new Label();
                    tmp_label.AutoSize = true;
                    tmp_label.Text = line[1];
                    tmp_label.Location = new System.Drawing.Point(control_x += space_x, control_y);
                    Controls.Add(tmp_label);

                    TextBox tmp_tb = new TextBox();
                    tmp_tb.Size = new System.Drawing.Size(150, 22);
                    tmp_tb.Location = new System.Drawing.Point((control_x += space_x), control_y - (tmp_tb.Size.Height / 4));
                    // The name carries name, model and key, which Del_Button_Click and
                    // Description_FormClosing split apart again.
                    tmp_tb.Name = line[0] + Globol.data_separ + line[1] + Globol.data_separ + line[2];
                    tmp_tb.Text = line[3];
                    Controls.Add(tmp_tb);
                    tmp_tb.Leave += new System.EventHandler(this.textBox_Leave);

                    del = new Button();
                    del.Location = new System.Drawing.Point(control_x += (int)(space_x * 1.5), control_y - (del.Size.Height / 4));
                    if (j == 1)
                    {
                        del.Text = language_data["ButtonRemoveStr"].ToString();
                        del.Enabled = true;
                        del.Name = line[2];
                        del.Click += new System.EventHandler(this.Del_Button_Click);
                        this.Controls.Add(del);
                    }
                }
            }

            // With the default 75-pixel button width, a button at x = 463 gives a width of 463 +
            // 75 + 27 = 565.
            this.Width = del.Location.X + del.Width + (int)(space_x * 0.25);
            int _max_y = del.Location.Y + del.Height + space_y * 2;
            // The height is capped at the virtual screen height minus 100; AutoScroll lets the
            // remaining rows scroll.
            if (_max_y > System.Windows.Forms.SystemInformation.VirtualScreen.Height - 100)
                _max_y = System.Windows.Forms.SystemInformation.VirtualScreen.Height - 100;
            this.Height = _max_y;
        }

        /// <summary>
        /// The remove button's Name is the device key of its row.
        /// </summary>
        private void Del_Button_Click(object sender, System.EventArgs e)
        {
            Control cn = (Control)sender;
            string key_name = cn.Name;

            if (!all_data.ContainsKey(key_name)) return;

            all_data.Remove(key_name);

            // The rows are rebuilt from all_data, so the descriptions typed so far go there first.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                string[] line = this.Controls[i].Name.Split(Globol.data_separ);
                // Only boxes whose name splits into three fields are row boxes; the key is the
                // third field.
                if (this.Controls[i].GetType() == typeof(TextBox) && line.Length == 3 && all_data.ContainsKey(line[2]))
                    all_data[line[2]] = this.Controls[i].Name + Globol.data_separ + this.Controls[i].Text.Replace(Globol.data_separ.ToString(), string.Empty);
            }

            // Disposing a control also takes it out of Controls.
            while (this.Controls.Count > 0) this.Controls[0].Dispose();

            put_all_data();
            // The new rows are checked for duplicates as when a box is left, so the flag and its
            // message match what is shown.
            textBox_Leave(sender, e);

        }

        private void Description_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is refused while duplicates are flagged, and nothing is saved.
            if (desc_duplicate) { e.Cancel = true; return;  }

            string list_desc = string.Empty;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if ((this.Controls[i].GetType().Name).Equals("TextBox"))
                {
                    string[] line = this.Controls[i].Name.Split(Globol.data_separ);
                    if (line.Length != 3) continue;
                    // Entries are joined with the same separator used inside them, giving four
                    // fields per box in a row, which is the layout the constructor reads back.
                    if (list_desc.Length > 0) list_desc += Globol.data_separ;
                    // A separator typed in a description would add a field, so it is left out.
                    list_desc += this.Controls[i].Name + Globol.data_separ + this.Controls[i].Text.Replace(Globol.data_separ.ToString(), string.Empty);
                }
            }
            registry.set_registry(Registry._reg_printer_desc, list_desc);
        }

        /// <summary>
        /// Walks the text boxes in control order, recording the index of each first non-empty text;
        /// a later match marks both boxes red. With texts "A", "B", "A", the first and third turn
        /// red and the second stays black.
        /// </summary>
        private void textBox_Leave(object sender, System.EventArgs e)
        {
            SortedList sl = new SortedList();
            string ctrl_name = ((System.Windows.Forms.Control)sender).Name;

            // A sender without a name leaves the flag and colours unchanged.
            if (ctrl_name == null || ctrl_name.Length == 0) return;

            desc_duplicate = false;

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i].GetType() != typeof(TextBox)) continue;

                if (this.Controls[i].Text.Length == 0) continue; //skip blank

                if (sl.ContainsKey(this.Controls[i].Text))
                {
                    desc_duplicate = true;
                    this.Controls[i].ForeColor = System.Drawing.Color.Red;
                    this.Controls[(int)sl[this.Controls[i].Text]].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    sl.Add(this.Controls[i].Text, i);
                    this.Controls[i].ForeColor = System.Drawing.Color.Black;
                }
            }

            // The message is a fixed English string, not taken from language_data.
            this.Controls["error_msg"].Text = desc_duplicate ? "Duplicate description is not allowed." : "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Description
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(136, 93);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Description";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Description";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Description_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
