using System;
using System.Windows.Forms;

namespace NewDiagTool
{
    /// <summary>
    /// Advanced Wi-Fi values of the Wi-Fi tab: roaming trigger and delta, frequency band, rejoin
    /// and command port. After OK each public field holds the value shown; after Cancel all are
    /// empty. wifi_freqsel is the band index (0 = 2.4 GHz, 1 = 5 GHz, 2 = dual, as SetPrintConfig
    /// sends WLAN BAND) and "-1" when no band is chosen.
    /// </summary>
    public partial class WifiAdvanced : Form
    {
        public string wifi_trig = string.Empty;
        public string wifi_delta = string.Empty;
        public string wifi_freqsel = string.Empty;
        public string wifi_rejoin = string.Empty;
        public string wifi_cmdport = string.Empty;

        public WifiAdvanced(string trig, string delta, string freqSel, string reJoin, string cmdPort)
        {
            InitializeComponent();
            Parser.set_control_font(this.Controls);

            EditTrig.Text = trig.Length > 0 ? trig : Globol._wifi_trig_default.ToString();
            EditDelta.Text = delta.Length > 0 ? delta : Globol._wifi_delta_default.ToString();
            int band;
            ComboFreqSel.SelectedIndex = (int.TryParse(freqSel, out band) && band >= 0 && band < ComboFreqSel.Items.Count) ? band : -1;
            EditReJoin.Text = reJoin;
            EditCmdPort.Text = cmdPort;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            wifi_trig = EditTrig.Text.Trim();
            wifi_delta = EditDelta.Text.Trim();
            wifi_freqsel = ComboFreqSel.SelectedIndex.ToString();
            wifi_rejoin = EditReJoin.Text.Trim();
            wifi_cmdport = EditCmdPort.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
