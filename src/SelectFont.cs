/*
 * Lets the user pick a TrueType font file from the system font list and returns its full path in
 * fileName. The constructor fills the list from the machine's Fonts registry key. Selecting an
 * item loads that file into a private font collection and draws a sample in the panel.
 * Double-click or Set closes with OK, Cancel closes with Cancel, and callers read fileName after
 * an OK result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.Drawing.Text;

namespace NewDiagTool
{
    public partial class SelectFont : Form
    {
        /// <summary>
        /// Set on every selection and not cleared on Cancel, so it is only meaningful after an OK
        /// result.
        /// </summary>
        public string fileName = string.Empty;

        /// <summary>
        /// Each label key must exist in language_data, since a missing key gives null and ToString
        /// then throws.
        /// </summary>
        public SelectFont(System.Collections.SortedList language_data)
        {
            InitializeComponent();
            ButtonOK.Text = language_data["ButtonSetStr"].ToString();
            ButtonCancel.Text = language_data["ButtonCancelStr"].ToString();
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts");
            // Mono has no such key: the list stays empty.
            if (key == null) return;
            string[] names = key.GetValueNames();
            // Keeps names containing "TrueType" whose data holds no backslash, meaning a bare file
            // in the Fonts folder. The item key is the display name and its text is the file name,
            // so the sorted list shows file names.
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                string path = (string)key.GetValue(names[i]);
                if (name.Contains("TrueType") && !path.Contains("\\")) FontListView.Items.Add(name, path, "");
            }
            key.Close();
        }

        private void FontListView_DoubleClick(object sender, EventArgs e)
        {
            if (FontListView.SelectedItems.Count > 0)
            {
                // Item text is the bare file name, so it is joined to the system Fonts folder to
                // form the full path.
                fileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), FontListView.SelectedItems[0].Text);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void FontListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FontListView.SelectedItems.Count > 0)
            {
                // A fresh collection for each selection, disposed at the end of the handler.
                PrivateFontCollection pfc = new PrivateFontCollection();
                fileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), FontListView.SelectedItems[0].Text);
                pfc.AddFontFile(fileName);

                Font font = null;
                bool success = true;
                // The Font constructor throws when the family lacks a style, so Regular, Bold,
                // Italic and Bold|Italic are tried in turn. A bold-only font fails at Regular and
                // succeeds at Bold; if all four fail, nothing is drawn.
                try { font = new Font(pfc.Families[0], 25, FontStyle.Regular); }
                catch { success = false; }
                if (!success)
                {
                    success = true;
                    try { font = new Font(pfc.Families[0], 25, FontStyle.Bold); }
                    catch { success = false; }
                }
                if (!success)
                {
                    success = true;
                    try { font = new Font(pfc.Families[0], 25, FontStyle.Italic); }
                    catch { success = false; }
                }
                if (!success)
                {
                    success = true;
                    try { font = new Font(pfc.Families[0], 25, FontStyle.Bold | FontStyle.Italic); }
                    catch { success = false; }
                }
                if (success)
                {
                    // Refresh erases the previous sample first. The drawing is not kept, so a
                    // later repaint of the panel clears it.
                    FontViewPanel.Refresh();
                    Graphics graphics = FontViewPanel.CreateGraphics();
                    SolidBrush brush = new SolidBrush(Color.DarkBlue);
                    graphics.DrawString("AaBbYyZz", font, brush, new Point(0, 0));
                    brush.Dispose();
                    font.Dispose();
                    graphics.Dispose();
                }
                pfc.Dispose();
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // With no font chosen there is no file to hand back, so Set ends as Cancel does.
            DialogResult = fileName.Length > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
