/*
 * Keeps twelve editable command texts and twelve upload file paths, switched by radio buttons, and
 * sends either the text or a file's bytes to every discovered device that is both selected and
 * online. Each send puts the target address and payload into a SortedList and hands it to
 * Parser.t_sendCommand on a thread of its own. A text send blocks the form until every target's
 * event is set. A file send disables the send buttons and leaves t_processButton to poll
 * Globol._progess, show the average percentage and re-enable them. The slots and the selected
 * index are read from the registry wrapper in the constructor and written back on closing, which
 * also sets b_stop to end the background loops.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Threading;
using System.Text;

namespace NewDiagTool
{
	public class CommTool : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button ButtonSaveFile;
        private System.Windows.Forms.Button ButtonLoadFile;
        private System.Windows.Forms.Button ButtonSend;
        private System.Windows.Forms.Button ButtonSendFile;
        private System.Windows.Forms.TextBox RichEditTText;
        private System.Windows.Forms.GroupBox RadioGroupSelect;
        private System.ComponentModel.BackgroundWorker bgw_progress;
        private System.ComponentModel.BackgroundWorker bgw_sndcmd;
        private System.Windows.Forms.TextBox TextUploadFile;
        private System.Windows.Forms.Button ButtonBrowser;
        private System.Windows.Forms.Button Button_Repeat;

        /// <summary>
        /// Holds row_data[1] of each target that was sent a file with extension .NEW or .ALL, with
        /// the value 1; it is public, so other code may read it.
        /// </summary>
        public System.Collections.SortedList update_firmware_list = new System.Collections.SortedList();

        /// <summary>
        /// Upload file path for each slot; the index matches the Name of the slot's radio button.
        /// </summary>
        private string[] UploadFileData = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        /// <summary>
        /// Command text for each slot, same indexing as UploadFileData.
        /// </summary>
        private string[] SourceData = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

        private OpenFileDialog openFileDialog = new OpenFileDialog();
        private SaveFileDialog saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// Flipped by Button_Repeat and read by the t_repeat_send thread.
        /// </summary>
        private bool repeat_on = false;
        /// <summary>
        /// Set when the form closes; both t_processButton and t_repeat_send stop looping once they
        /// see it.
        /// </summary>
        private bool b_stop = false;

        private SortedList discover_data; //search in discovery known device
        private SortedList language_data;
        private Registry registry;
        /// <summary>
        /// Slot whose radio button last changed; the handlers use it to store editor contents back
        /// into the arrays.
        /// </summary>
        private int _sel;

        /// <summary>
        /// Missing keys in language_data give null from the SortedList, so the ToString calls below
        /// throw; the caller must supply all five button strings and the title string.
        /// </summary>
        public CommTool(int language, ref SortedList discover_data, SortedList language_data, ref Registry registry)
        {
            InitializeComponent();
            Parser.set_control_font(this.Controls);

            this.discover_data = discover_data;
            this.registry = registry;
            this.language_data = language_data;

            openFileDialog.Filter = "*.*|*.*";
            openFileDialog.FileName = string.Empty;

            this.Text = language_data["ButtonCommandToolStr"].ToString();
            this.ButtonSendFile.Text = language_data["ButtonSendFileStr"].ToString();
            this.ButtonSend.Text = language_data["ButtonSendStr"].ToString();
            this.ButtonSaveFile.Text = language_data["ButtonSaveStr"].ToString();
            this.ButtonLoadFile.Text = language_data["ButtonLoadStr"].ToString();
            this.ButtonBrowser.Text = language_data["ButtonBrowseStr"].ToString();

            if (!registry.find_registry(Registry._reg_command_sel))
            {
                registry.set_registry(Registry._reg_command_sel, 0);
            }

            // A stored value of "3" checks the button labelled 4; a non-numeric value falls back
            // to 0; a number outside 0 to 11 leaves no button checked.
            int select_index = Parser.IsNumeric(registry.get_registry(Registry._reg_command_sel)) ? System.Convert.ToInt32(registry.get_registry(Registry._reg_command_sel)) : 0;

            for (int i = 0; i < 12; i++)
            {
                if (registry.find_registry(Registry._reg_command + i.ToString()))
                    this.SourceData[i] = registry.get_registry(Registry._reg_command + i.ToString());

                if (registry.find_registry(Registry._reg_upload_file + i.ToString()))
                    this.UploadFileData[i] = registry.get_registry(Registry._reg_upload_file + i.ToString());

                RadioButton tmp = new RadioButton();
                tmp.Name = System.Convert.ToString(i);
                // Buttons sit 32 pixels apart, so the last one, i = 11, is at Top 372 inside the
                // 405-pixel group box.
                tmp.Top = i * 32 + 20;
                tmp.Left = 6;
                tmp.Text = System.Convert.ToString(i + 1);
                tmp.Width = 40;
                tmp.Font = new System.Drawing.Font("Arial", 9.0f);
                this.Controls["RadioGroupSelect"].Controls.Add(tmp);
                // The handler is attached before Checked is set, so checking the saved slot below
                // raises radioButton_CheckedChanged and fills both editors from that slot.
                tmp.CheckedChanged += new System.EventHandler(radioButton_CheckedChanged);

                if (i == select_index) tmp.Checked = true;
            }
        }

        /// <summary>
        /// A button losing its check stores the editors into its slot; a button gaining it loads
        /// its slot into the editors.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            _sel = Convert.ToInt32(rb.Name);
            if (!rb.Checked)
            {
                SourceData[_sel] = RichEditTText.Text;
                UploadFileData[_sel] = TextUploadFile.Text;
                return;
            }

            RichEditTText.Text = SourceData[_sel];
            // Assigning an unchanged Text raises no TextChanged event, so the handler is called
            // directly to refresh button states and colour for the new slot.
            if (TextUploadFile.Text.Equals(UploadFileData[_sel]))
                TextUploadFile_TextChanged(null, null);
            else
                TextUploadFile.Text = UploadFileData[_sel];
        }

        private void ButtonLoadFile_Click(object sender, System.EventArgs e)
        {

        }

        private void ButtonSaveFile_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends the selected part of the editor if there is one, otherwise the whole text.
        /// </summary>
        private void ButtonSend_Click(object sender, System.EventArgs e)
        {
            string snd_src;

            bool chk_enable = true;

            if (RichEditTText.SelectedText.Length > 0)
                snd_src = RichEditTText.SelectedText;
            else
                snd_src = RichEditTText.Text;

            if (snd_src.Length == 0) return;

            var Slist = new System.Collections.Generic.List<System.Threading.ManualResetEvent>();

            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data ddata = (Form1.Discovery_Data)(discover_data.GetByIndex(i));
                if (ddata.selected && ddata.online)
                {
                    // The form is disabled once, at the first matching device, so with no selected
                    // online device it is never disabled.
                    if (chk_enable)
                    {
                        chk_enable = false;
                        Enabled = false;
                    }

                    ManualResetEvent signal = new ManualResetEvent(false);
                    Slist.Add(signal);

                    SortedList sl = new SortedList();
                    // USB devices are addressed by row_data[1], all others by row_data[2] under
                    // the "ip" key.
                    if (ddata._interface.Equals(Globol.interface_usb))
                        sl.Add("usb", ddata.row_data[1]);
                    else
                        sl.Add("ip", ddata.row_data[2]);

                    // The text is encoded as BIG5 bytes before sending.
                    sl.Add("dat", System.Text.Encoding.GetEncoding("BIG5").GetBytes(snd_src));
                    // The wait loop below returns only after this event has been set for each
                    // target.
                    sl.Add("event", signal);
                    sl.Add("inst", Form1._eCommnadNum.SEND_DATA);

                    Thread thrd = new Thread(new ParameterizedThreadStart(Parser.t_sendCommand));
                    thrd.Start(sl);
                }
            }

            // Holds the UI thread until every target's event is set, then releases each event;
            // only then is the form enabled again.
            foreach (ManualResetEvent evt in Slist) { evt.WaitOne(); evt.Close(); }

            Enabled = true;
        }

        private void ButtonSendFile_Click(object sender, System.EventArgs e)
        {
            // A path that does not exist returns before any button is disabled.
            if (!System.IO.File.Exists(TextUploadFile.Text)) return;
            ButtonSendFile.Enabled = false;
            Button_Repeat.Enabled = false;
            ButtonSend.Enabled = false;
            byte[] _data;

            try
            {
                _data = System.IO.File.ReadAllBytes(TextUploadFile.Text);
            }
            catch (System.Exception ex)
            {
                UpdateShowMsg(ex.Message);
                // Nothing is sent, so the buttons come back at once.
                UpdateShowButton();
                return;
            }

            string extension = System.IO.Path.GetExtension(TextUploadFile.Text);
            // The last send left its progress entries at 100; this one starts with none.
            Globol._progess.Clear();
            bool sent = false;

            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data ddata = (Form1.Discovery_Data)(discover_data.GetByIndex(i));
                if (ddata.selected && ddata.online)
                {
                    SortedList sl = new SortedList();
                    // Compared in upper case, so "fw.all" gives ".ALL" and matches.
                    if (extension.ToUpper().Equals(".NEW") || extension.ToUpper().Equals(".ALL"))
                    {
                        // The key check keeps a device listed once across repeated sends.
                        if (!update_firmware_list.ContainsKey(ddata.row_data[1])) update_firmware_list.Add(ddata.row_data[1], 1);
                    }
                    if (ddata._interface.Equals(Globol.interface_usb))
                        sl.Add("usb", ddata.row_data[1]);
                    else
                        sl.Add("ip", ddata.row_data[2]);
                    // Unlike a text send, the device key is always passed as "mac" as well, and
                    // every thread gets the same byte array.
                    sl.Add("mac", ddata.row_data[1]);
                    sl.Add("filename", new string[] { });
                    sl.Add("dat", _data);
                    sl.Add("inst", Form1._eCommnadNum.SEND_DATA);
                    Thread thrd = new Thread(new ParameterizedThreadStart(Parser.t_sendCommand));
                    thrd.Start(sl);
                    sent = true;
                }
            }

            // With no checked printer online nothing is sent and no progress comes, so the buttons
            // come back at once.
            if (!sent)
            {
                UpdateShowButton();
                return;
            }

            // Buttons come back through t_processButton, once average progress reaches 100 or
            // the dialog closes.
            Thread thrd1 = new Thread(new ThreadStart(t_processButton));
            thrd1.Start();
        }

        private delegate void myUICallBack_1(object s);
        /// <summary>
        /// Shows a percentage on the send-file button, for example "57" becomes "57%"; calls from
        /// other threads are posted to the UI thread with BeginInvoke.
        /// </summary>
        private void UpdateButtonPercent(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 myUpdate = new myUICallBack_1(UpdateButtonPercent);
                this.BeginInvoke(myUpdate, new object[] { o });
            }
            else
            {
                ButtonSendFile.Text = (string)o + "%";
            }
        }

        /// <summary>
        /// Waits 200 ms before the first read of Globol._progess, then averages its entries with
        /// integer division: entries 100 and 40 give 140 / 2 = 70, and 100 and 99 give 99, so the
        /// loop ends only once all entries reach 100 or b_stop is set. Entries must be boxed ints
        /// for the cast.
        /// </summary>
        private void t_processButton()
        {
            Thread.Sleep(200);
            while (!b_stop)
            {
                if (Globol._progess.Count == 0) continue;

                int _total_progess_percent = 0;
                for (int i = 0; i < Globol._progess.Count; i++)
                {
                    _total_progess_percent += (int)Globol._progess.GetByIndex(i);
                }

                UpdateButtonPercent((_total_progess_percent / Globol._progess.Count).ToString());
                if (_total_progess_percent / Globol._progess.Count >= 100) break;

                Thread.Sleep(100);
            }
            UpdateShowButton();
        }

        private delegate void myUICallBack_0();
        /// <summary>
        /// Re-enables all five buttons, the hidden load and save buttons included, and restores the
        /// localized send-file text in place of the percentage.
        /// </summary>
        private void UpdateShowButton()
        {
            if (this.InvokeRequired)
            {
                myUICallBack_0 myUpdate = new myUICallBack_0(UpdateShowButton);
                this.BeginInvoke(myUpdate);
            }
            else
            {
                ButtonSendFile.Enabled = true;
                Button_Repeat.Enabled = true;
                ButtonSend.Enabled = true;
                ButtonLoadFile.Enabled = true;
                ButtonSaveFile.Enabled = true;
                this.ButtonSendFile.Text = language_data["ButtonSendFileStr"].ToString();
            }
        }

        /// <summary>
        /// Like the other Update methods, posts itself to the UI thread when called from elsewhere.
        /// </summary>
        private void UpdateShowMsg(object o)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 myUpdate = new myUICallBack_1(UpdateShowMsg);
                this.BeginInvoke(myUpdate, new Object[] { o });
            }
            else
            {
                // An Int32 is looked up as a message key, for example 3 becomes "ErrorMessage3".
                // Any other value must be a string.
                if (o.GetType().Name.Equals("Int32"))
                {
                    System.Windows.Forms.MessageBox.Show(language_data["ErrorMessage" + o.ToString()].ToString());
                    return;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show((string)o);
                }
            }
        }

        /// <summary>
        /// Only the current slot's text is copied here, since each upload path is already stored by
        /// TextUploadFile_TextChanged. Empty slots are deleted from the registry rather than saved,
        /// so the next constructor leaves them empty.
        /// </summary>
        private void CommTool_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            SourceData[_sel] = RichEditTText.Text;
            for (int i = 0; i < 12; i++)
            {
                if (SourceData[i] == null || SourceData[i].Length == 0)
                {
                    if (registry.find_registry(Registry._reg_command + i.ToString()))
                        registry.delete_registry(Registry._reg_command + i.ToString());
                }
                else
                    registry.set_registry(Registry._reg_command + i.ToString(), SourceData[i]);

                if (UploadFileData[i] == null || UploadFileData[i].Length == 0)
                {
                    if (registry.find_registry(Registry._reg_upload_file + i.ToString()))
                        registry.delete_registry(Registry._reg_upload_file + i.ToString());
                }
                else
                    registry.set_registry(Registry._reg_upload_file + i.ToString(), UploadFileData[i]);
            }
            // Saved as an int; the constructor reads it back through Parser.IsNumeric.
            registry.set_registry(Registry._reg_command_sel, _sel);

            b_stop = true;
        }

        private void RichEditTText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Ctrl+A selects all text in the editor; Handled keeps the key from being processed
            // further.
            if (e.Control && e.KeyCode == Keys.A)
            {
                if (sender != null)
                    ((TextBox)sender).SelectAll();
                e.Handled = true;
            }
        }

        private void ButtonBrowser_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder of the current path, or in its default folder when
            // the box is empty.
            if (TextUploadFile.Text.Length > 0)
                openFileDialog.InitialDirectory = Path.GetDirectoryName(TextUploadFile.Text);
            else
                openFileDialog.InitialDirectory = string.Empty;

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            TextUploadFile.Text = openFileDialog.FileName;
        }

        /// <summary>
        /// Clearing the path raises TextChanged, which disables sending a file.
        /// </summary>
        private void TextUploadFile_DoubleClick(object sender, EventArgs e)
        {
            TextUploadFile.Text = string.Empty;
        }

        private void TextUploadFile_TextChanged(object sender, System.EventArgs e)
        {
            // Both file buttons are enabled only when the path names an existing file; a non-empty
            // path that does not exist turns red.
            Button_Repeat.Enabled = ButtonSendFile.Enabled = File.Exists(TextUploadFile.Text);
            if (TextUploadFile.Text.Length > 0 && !File.Exists(TextUploadFile.Text))
                TextUploadFile.ForeColor = System.Drawing.Color.Red;
            else
                TextUploadFile.ForeColor = System.Drawing.Color.Black;

            UploadFileData[_sel] = TextUploadFile.Text;
        }

        private void RichEditTText_TextChanged(object sender, System.EventArgs e)
        {
            // Text can be sent only when the editor holds some text.
            ButtonSend.Enabled = RichEditTText.Text.Length > 0;
        }

        private void Button_Repeat_Click(object sender, EventArgs e)
        {
            // Only the flag changes; the button's look stays the same.
            repeat_on = !repeat_on;
        }

        /// <summary>
        /// While repeat_on is set, re-runs the send-file click on the UI thread every 10 seconds until
        /// closing sets b_stop.
        /// </summary>
        private void t_repeat_send()
        {
            while (!b_stop)
            {
                if (repeat_on)
                {
                    UpdateButtonClick();
                }
                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Runs ButtonSendFile_Click on the UI thread with null arguments; each run that sends
        /// starts another t_processButton thread.
        /// </summary>
        private void UpdateButtonClick()
        {
            if (this.InvokeRequired)
            {
                myUICallBack_0 myUpdate = new myUICallBack_0(UpdateButtonClick);
                this.BeginInvoke(myUpdate);
            }
            else
            {
                ButtonSendFile_Click(null, null);
            }
        }

        private void CommTool_Load(object sender, EventArgs e)
        {
            // InitializeComponent hides Button_Repeat, so the repeat thread starts only if the
            // button has been made visible before the form loads.
            if (Button_Repeat.Visible == true)
            {
                Thread thrd = new Thread(new ThreadStart(t_repeat_send));
                thrd.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout of the fixed controls; the "button1" texts are replaced by localized strings in
        /// the constructor, and the editor accepts at most 65536 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonSaveFile = new System.Windows.Forms.Button();
            this.ButtonLoadFile = new System.Windows.Forms.Button();
            this.ButtonSend = new System.Windows.Forms.Button();
            this.ButtonSendFile = new System.Windows.Forms.Button();
            this.RichEditTText = new System.Windows.Forms.TextBox();
            this.RadioGroupSelect = new System.Windows.Forms.GroupBox();
            this.bgw_progress = new System.ComponentModel.BackgroundWorker();
            this.bgw_sndcmd = new System.ComponentModel.BackgroundWorker();
            this.TextUploadFile = new System.Windows.Forms.TextBox();
            this.ButtonBrowser = new System.Windows.Forms.Button();
            this.Button_Repeat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonSaveFile
            // 
            this.ButtonSaveFile.Location = new System.Drawing.Point(609, 420);
            this.ButtonSaveFile.Name = "ButtonSaveFile";
            this.ButtonSaveFile.Size = new System.Drawing.Size(100, 23);
            this.ButtonSaveFile.TabIndex = 11;
            this.ButtonSaveFile.Text = "button1";
            this.ButtonSaveFile.UseVisualStyleBackColor = true;
            this.ButtonSaveFile.Visible = false;
            this.ButtonSaveFile.Click += new System.EventHandler(this.ButtonSaveFile_Click);
            // 
            // ButtonLoadFile
            // 
            this.ButtonLoadFile.Location = new System.Drawing.Point(503, 420);
            this.ButtonLoadFile.Name = "ButtonLoadFile";
            this.ButtonLoadFile.Size = new System.Drawing.Size(100, 23);
            this.ButtonLoadFile.TabIndex = 10;
            this.ButtonLoadFile.Text = "button1";
            this.ButtonLoadFile.UseVisualStyleBackColor = true;
            this.ButtonLoadFile.Visible = false;
            this.ButtonLoadFile.Click += new System.EventHandler(this.ButtonLoadFile_Click);
            // 
            // ButtonSend
            // 
            this.ButtonSend.Location = new System.Drawing.Point(70, 415);
            this.ButtonSend.Name = "ButtonSend";
            this.ButtonSend.Size = new System.Drawing.Size(120, 23);
            this.ButtonSend.TabIndex = 9;
            this.ButtonSend.Text = "button1";
            this.ButtonSend.UseVisualStyleBackColor = true;
            this.ButtonSend.Click += new System.EventHandler(this.ButtonSend_Click);
            // 
            // ButtonSendFile
            // 
            this.ButtonSendFile.Location = new System.Drawing.Point(70, 444);
            this.ButtonSendFile.Name = "ButtonSendFile";
            this.ButtonSendFile.Size = new System.Drawing.Size(120, 23);
            this.ButtonSendFile.TabIndex = 8;
            this.ButtonSendFile.Text = "button1";
            this.ButtonSendFile.UseVisualStyleBackColor = true;
            this.ButtonSendFile.Click += new System.EventHandler(this.ButtonSendFile_Click);
            // 
            // RichEditTText
            // 
            this.RichEditTText.Location = new System.Drawing.Point(70, 12);
            this.RichEditTText.MaxLength = 65536;
            this.RichEditTText.Multiline = true;
            this.RichEditTText.Name = "RichEditTText";
            this.RichEditTText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.RichEditTText.Size = new System.Drawing.Size(639, 397);
            this.RichEditTText.TabIndex = 7;
            this.RichEditTText.TextChanged += new System.EventHandler(this.RichEditTText_TextChanged);
            this.RichEditTText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RichEditTText_KeyDown);
            // 
            // RadioGroupSelect
            // 
            this.RadioGroupSelect.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupSelect.Location = new System.Drawing.Point(9, 4);
            this.RadioGroupSelect.Name = "RadioGroupSelect";
            this.RadioGroupSelect.Size = new System.Drawing.Size(50, 405);
            this.RadioGroupSelect.TabIndex = 6;
            this.RadioGroupSelect.TabStop = false;
            this.RadioGroupSelect.Text = "Editor";
            // 
            // bgw_progress
            // 
            this.bgw_progress.WorkerReportsProgress = true;
            this.bgw_progress.WorkerSupportsCancellation = true;
            // 
            // bgw_sndcmd
            // 
            this.bgw_sndcmd.WorkerReportsProgress = true;
            this.bgw_sndcmd.WorkerSupportsCancellation = true;
            // 
            // TextUploadFile
            // 
            this.TextUploadFile.Location = new System.Drawing.Point(196, 445);
            this.TextUploadFile.Name = "TextUploadFile";
            this.TextUploadFile.Size = new System.Drawing.Size(387, 22);
            this.TextUploadFile.TabIndex = 12;
            this.TextUploadFile.TextChanged += new System.EventHandler(this.TextUploadFile_TextChanged);
            this.TextUploadFile.DoubleClick += new System.EventHandler(this.TextUploadFile_DoubleClick);
            // 
            // ButtonBrowser
            // 
            this.ButtonBrowser.Location = new System.Drawing.Point(589, 444);
            this.ButtonBrowser.Name = "ButtonBrowser";
            this.ButtonBrowser.Size = new System.Drawing.Size(120, 23);
            this.ButtonBrowser.TabIndex = 13;
            this.ButtonBrowser.Text = "button1";
            this.ButtonBrowser.UseVisualStyleBackColor = true;
            this.ButtonBrowser.Click += new System.EventHandler(this.ButtonBrowser_Click);
            // 
            // Button_Repeat
            // 
            this.Button_Repeat.Location = new System.Drawing.Point(9, 444);
            this.Button_Repeat.Name = "Button_Repeat";
            this.Button_Repeat.Size = new System.Drawing.Size(55, 23);
            this.Button_Repeat.TabIndex = 14;
            this.Button_Repeat.Text = "Repeat";
            this.Button_Repeat.UseVisualStyleBackColor = true;
            this.Button_Repeat.Visible = false;
            this.Button_Repeat.Click += new System.EventHandler(this.Button_Repeat_Click);
            // 
            // CommTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 474);
            this.Controls.Add(this.Button_Repeat);
            this.Controls.Add(this.ButtonBrowser);
            this.Controls.Add(this.TextUploadFile);
            this.Controls.Add(this.ButtonSaveFile);
            this.Controls.Add(this.ButtonLoadFile);
            this.Controls.Add(this.ButtonSend);
            this.Controls.Add(this.ButtonSendFile);
            this.Controls.Add(this.RichEditTText);
            this.Controls.Add(this.RadioGroupSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comm Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommTool_FormClosing);
            this.Load += new System.EventHandler(this.CommTool_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
