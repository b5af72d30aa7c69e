/*
 * A dialog that changes a password. OK succeeds only when the old-password box matches the value
 * passed in, and the public password field then holds the new text for the caller to read after
 * DialogResult.OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class PasswordSetup : Form
    {
        public String password;

        public PasswordSetup(SortedList language_data, ref String key)
        {
            InitializeComponent();
            this.Text = language_data["ButtonPasswordSetupStr"].ToString();
            LabelOldPassword.Text = language_data["LabelOldPasswordStr"].ToString();
            LabelNewPassword.Text = language_data["LabelNewPasswordStr"].ToString();
            ButtonOK.Text = language_data["ButtonOKStr"].ToString();
            ButtonCancel.Text = language_data["ButtonCancelStr"].ToString();
            password = key;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // NUL characters are removed before comparing, so a stored "ab\0\0" matches a typed
            // "ab".
            password = password.Replace("\0", "");
            // On a mismatch the dialog stays open for another try.
            if (!password.Equals(EditOldPassword.Text))
            {
                MessageBox.Show("Incorrect");
                return;
            }
            password = EditNewPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
