/*
 * Collects a media type and optional paper height and gap values, and hands them back in
 * SensorCalib. The constructor fills default values with Enable false. ButtonCalib_Click copies
 * the inputs, sets Enable true and closes with OK. check_button runs on every radio click and text
 * change to enable or disable the button.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace NewDiagTool
{
	public partial class SensorCalibrate: Form
	{
        public Parser._SensorCalib SensorCalib;

        public SensorCalibrate(SortedList language_data)
        {
            InitializeComponent();
            RadioGroupMediaType1.Text = language_data["LabelMediaTypeStr_0"].ToString();
            RadioGroupMediaType2.Text = language_data["LabelMediaTypeStr_1"].ToString();
            RadioGroupMediaType3.Text = language_data["LabelMediaTypeStr_2"].ToString();
            RadioGroupMediaType4.Text = language_data["LabelMediaTypeStr_3"].ToString();
            LabelPaperHeight.Text = language_data["LabelPaperHeightStr"].ToString();
            LabelGap.Text = language_data["LabelGapStr"].ToString();
            // Shows inches when the current region is not metric, otherwise millimetres; the
            // entered numbers are not converted.
            LabelUnit1.Text = LabelUnit2.Text = !System.Globalization.RegionInfo.CurrentRegion.IsMetric ? language_data["LabelUnitInchStr"].ToString() : language_data["LabelUnitMMStr"].ToString();
            ButtonCalib.Text = language_data["ButtonCalibStr"].ToString();
            this.Text = language_data["ButtonCalibStr"].ToString();
            SensorCalib = new Parser._SensorCalib();
            // These defaults remain if the dialog closes without calibrating, and Enable false
            // marks that case.
            SensorCalib.Enable = false;
            SensorCalib.MediaType = 2;
            SensorCalib.CalibType = 0x00;
            SensorCalib.Reference = 0x00;
            SensorCalib.Intension = 0x00;
            SensorCalib.PaperSize = 0x00;
            SensorCalib.GapBmSize = 0x00;
        }

        private void ButtonCalib_Click(object sender, EventArgs e)
        {
            SensorCalib.Enable = true;
            // The radio order maps to 0 to 3. The final 0 applies when none is checked, which
            // check_button prevents by disabling the button.
            SensorCalib.MediaType = RadioGroupMediaType1.Checked ? 0x0 : RadioGroupMediaType2.Checked ? 0x1 : RadioGroupMediaType3.Checked ? 0x2 : RadioGroupMediaType4.Checked ? 0x3 : 0x0;
            // The text is parsed as a float with the current culture, then Convert.ToInt32 rounds
            // to the nearest integer with ties to even: "12.5" gives 12 and "13.5" gives 14. An
            // empty box gives 0.
            SensorCalib.PaperSize = EditHeight.Text.Length == 0 ? 0 : Convert.ToInt32(Convert.ToSingle(EditHeight.Text));
            SensorCalib.GapBmSize = EditGap.Text.Length == 0 ? 0 : Convert.ToInt32(Convert.ToSingle(EditGap.Text));
            SensorCalib.CalibType = 0x00;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Radio_Click(object sender, EventArgs e)
        {
            check_button();
        }

        private void Text_TextChange(object sender, EventArgs e)
        {
            check_button();
        }

        private void check_button()
        {
            bool enable = true;
            // With no radio checked the button is disabled. With both boxes empty it is enabled
            // and both sizes become 0. Otherwise each box must pass Parser.IsNumeric.
            if (!RadioGroupMediaType1.Checked && !RadioGroupMediaType2.Checked && !RadioGroupMediaType3.Checked && !RadioGroupMediaType4.Checked) enable = false;
            else if (EditHeight.Text.Length == 0 && EditGap.Text.Length == 0) enable = true;
            else if (!Parser.IsNumeric(EditHeight.Text)) enable = false;
            else if (!Parser.IsNumeric(EditGap.Text)) enable = false;
            ButtonCalib.Enabled = enable;
        }
	}
}
