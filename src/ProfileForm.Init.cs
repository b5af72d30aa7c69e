/*
 * Reads printer settings for the configuration form. The constructor localizes every caption from
 * the language table, fills each setting combo box with a leading blank entry, and lists the
 * selected online printers in ComboPrinter. to_read then starts one t_ReadPrinterConfig thread per
 * matching selected printer, each given its own ManualResetEvent in an argument SortedList, and
 * for scans it also starts a progress-watch thread that polls the shared Globol.n_progress
 * counter. A final t_processButton thread waits on all those events and then allows tab switching
 * again and calls show_button. Worker threads update the scan buttons through BeginInvoke helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace NewDiagTool
{
    public partial class ProfileForm : Form
    {
        private readonly Color changed_color = Color.Yellow;
        private int last_sel = -1;

        /// <summary>
        /// Maps each listed printer's row_data[1] to an empty string. It is filled in the same loop
        /// that fills ComboPrinter, and to_read turns a combo index back into a key through GetKey.
        /// SortedList.Add throws on a duplicate key, so two selected online entries with the same
        /// row_data[1] would stop the constructor.
        /// </summary>
        private SortedList all_printers = new SortedList();
        private SortedList set_wifi_need_restart = new SortedList();

        private SortedList _input_text_data = new SortedList();
        private SortedList _original_text_data = new SortedList();

        // The reader threads, one per printer, add to these two at the same time.
        private SortedList dpi_data = SortedList.Synchronized(new SortedList());
        private SortedList printer_config_data = SortedList.Synchronized(new SortedList());

        private OpenFileDialog openFileDialog = new OpenFileDialog();

        private SortedList tab_have_sel = new SortedList();

        private int _ori_combo_value = -1;

        /// <summary>
        /// InitializeComponent must run first, because every later line reads or writes
        /// designer-created controls. discover_data, language_data and Desc_data are stored as
        /// references, and to_read walks the stored discover_data.
        /// </summary>
        public ProfileForm(ref SortedList discover_data, SortedList language_data, Language lang, SortedList Desc_data, bool _have_wifi_advanced_permission)
        {
            this.InitializeComponent();
            Parser.set_control_font(this.Controls);

            this.lang = lang;
            this.language_data = language_data;
            this.discover_data = discover_data;
            this.Desc_data = Desc_data;

            this._have_wifi_advanced_permission = _have_wifi_advanced_permission;

            // Records the first page's name while every designer page is still present, before the
            // optional pages below are removed.
            this.tab_sel = this.tabControl1.TabPages[0].Name;

            this.label2.Text = language_data["ColumnPrinterStr"].ToString();
            this.BlueToothMaster.Text = language_data["ButtonBTMasterStr"].ToString();
            this.ScanBT.Text = language_data["ButtonBTScanStr"].ToString();
            this.listView_int.Columns[0].Text = language_data["ColumnSsidStr"].ToString();
            this.listView_int.Columns[1].Text = language_data["ColumnEncryptionStr"].ToString();
            // Pages are looked up by name here, before the RemoveAt calls below. After a page is
            // removed, its name lookup would return null and setting Text on it would throw.
            this.tabControl1.TabPages[str_tab_basic].Text = language_data["TabBasicStr"].ToString();
            this.tabControl1.TabPages[str_tab_advanced].Text = language_data["TabAdvancedStr"].ToString();
            this.tabControl1.TabPages[str_tab_z].Text = language_data["TabZStr"].ToString();
            this.tabControl1.TabPages[str_tab_d].Text = language_data["TabDStr"].ToString();
            this.tabControl1.TabPages[str_tab_info].Text = language_data["TabPrinterInfoStr"].ToString();

            this.tabControl1.TabPages[str_tab_rs232].Text = language_data["TabRs232Str"].ToString();
            this.tabControl1.TabPages[str_tab_ethernet].Text = language_data["TabEthernetStr"].ToString();
            this.tabControl1.TabPages[str_tab_bluetooth].Text = language_data["TabBluetoothStr"].ToString();
            this.tabControl1.TabPages[str_tab_wifi].Text = language_data["TabWifiStr"].ToString();

            // Index 5 must go before index 4. Removing 4 first would shift the old page 5 down to
            // 4, and RemoveAt(5) would then drop a different page. If both flags are off, both
            // original pages 4 and 5 are removed.
            if (!Globol._sato_support_only)
            {
                this.tabControl1.TabPages.RemoveAt(5);
            }

            if (!Globol._support_cpcl)
            {
                tabControl1.TabPages.RemoveAt(4);
            }

            ButtonRead.Text = language_data["ButtonGetStr"].ToString();
            ButtonConfigSet.Text = language_data["ButtonSetStr"].ToString();

            LabelSpeed.Text = language_data["LabelSpeedStr"].ToString(); ;
            LabelDensity.Text = language_data["LabelDensityStr"].ToString();
            LabelWidth.Text = language_data["LabelWidthStr"].ToString();
            LabelHeight.Text = language_data["LabelHeightStr"].ToString();
            LabelSensorType.Text = language_data["LabelSensorTypeStr"].ToString();
            LabelVerticalGap.Text = language_data["LabelVerticalGapStr"].ToString();
            LabelGapOffset.Text = language_data["LabelGapOffsetStr"].ToString();
            LabelPrintOut.Text = language_data["LabelPrintOutStr"].ToString();
            LabelCutterPiece.Text = language_data["LabelCutterPieceStr"].ToString();
            LabelReference.Text = language_data["LabelReferenceStr"].ToString();
            LabelDirection.Text = language_data["LabelDirectionStr"].ToString();
            LabelOffset.Text = language_data["LabelOffsetStr"].ToString();
            LabelShiftX.Text = language_data["LabelShiftXStr"].ToString();
            LabelShiftY.Text = language_data["LabelShiftYStr"].ToString();
            LabelRibbon.Text = language_data["LabelRibbonStr"].ToString();
            LabelRibbonSensor.Text = language_data["LabelRibbonSensorStr"].ToString();
            LabelRibbonEncoder.Text = language_data["LabelRibbonEncoderStr"].ToString();
            LabelCodePage.Text = language_data["LabelCodePageStr"].ToString();
            LabelCountryCode.Text = language_data["LabelCountryCodeStr"].ToString();
            LabelEmulation.Text = language_data["LabelEmulationStr"].ToString();
            LabelHead.Text = language_data["LabelHeadStr"].ToString();
            LabelReprint.Text = language_data["LabelReprintStr"].ToString();
            LabelMaximumLength.Text = language_data["LabelMaximumLengthStr"].ToString();
            LabelGapInten.Text = language_data["LabelGapIntenStr"].ToString();
            LabelBlineInten.Text = language_data["LabelBlineIntenStr"].ToString();
            LabelContinuousInten.Text = language_data["LabelContinuousIntenStr"].ToString();
            LabelThresholdDetection.Text = language_data["LabelThresholdDetectionStr"].ToString();
            LabelMask.Text = language_data["LabelMaskStr"].ToString();
            LabelGateWay.Text = language_data["LabelGateWayStr"].ToString();

            LabelPrinterName.Text = language_data["ColumnPrinterNameStr"].ToString();
            LabelMACAddr.Text = language_data["LabelMACAddrStr"].ToString();

            ButtonSetPrinterName.Text = language_data["ButtonSetPrinterNameStr"].ToString();
            ButtonSetIP.Text = language_data["ButtonSetIPStr"].ToString();

            LabelRaw.Text = language_data["LabelRawStr"].ToString();
            LabelRawWifi.Text = language_data["LabelRawStr"].ToString();
            ButtonSetRaw.Text = language_data["ButtonSetRawStr"].ToString();

            LabelDarknessZ.Text = language_data["LabelDarknessZStr"].ToString();
            LabelPrintSpeedZ.Text = language_data["LabelPrintSpeedZStr"].ToString();
            LabelTearOffZ.Text = language_data["LabelTearOffZStr"].ToString();
            LabelPrintModeZ.Text = language_data["LabelPrintModeZStr"].ToString();
            LabelPrintWidthZ.Text = language_data["LabelPrintWidthZStr"].ToString();
            LabelControlPrefixZ.Text = language_data["LabelControlPrefixZStr"].ToString();
            LabelFormatPrefixZ.Text = language_data["LabelFormatPrefixZStr"].ToString();
            LabelDelimiterCharZ.Text = language_data["LabelDelimiterCharZStr"].ToString();
            LabelMediaPowerUpZ.Text = language_data["LabelMediaPowerUpZStr"].ToString();
            LabelHeadCloseZ.Text = language_data["LabelHeadCloseZStr"].ToString();
            LabelLabelTopZ.Text = language_data["LabelLabelTopZStr"].ToString();
            LabelLeftPositionZ.Text = language_data["LabelLeftPositionZStr"].ToString();

            LabelHeatD.Text = language_data["LabelHeatDStr"].ToString();
            LabelPrintSpeedD.Text = language_data["LabelPrintSpeedDStr"].ToString();
            LabelLabelWidthD.Text = language_data["LabelLabelWidthDStr"].ToString();
            LabelPresentSensorD.Text = language_data["LabelPresentSensorDStr"].ToString();
            LabelCutterEquippedD.Text = language_data["LabelCutterEquippedDStr"].ToString();
            LabelControlCodesD.Text = language_data["LabelControlCodesDStr"].ToString();
            LabelColumnOffsetD.Text = language_data["LabelColumnOffsetDStr"].ToString();
            LabelRowOffsetD.Text = language_data["LabelRowOffsetDStr"].ToString();

            LabelBaudrate.Text = language_data["LabelBaudrateStr"].ToString();
            LabelDataBit.Text = language_data["LabelDataBitsStr"].ToString();
            LabelParity.Text = language_data["LabelParityStr"].ToString();
            LabelStopBit.Text = language_data["LabelStopBitStr"].ToString();

            this.rgBTDevType1.Text = language_data["LabelWirelessProtableStr"].ToString();
            this.rgBTDevType2.Text = language_data["LabelWirelessExtDevStr"].ToString();
            this.LabelBTName.Text = language_data["LabelBTNameStr"].ToString();
            this.LabelBTPinCode.Text = language_data["LabelBTPinCodeStr"].ToString();
            this.lblExBTName.Text = language_data["LabelBTNameStr"].ToString();
            this.lblExBTPinCode.Text = language_data["LabelBTPinCodeStr"].ToString();
            this.label9.Text = language_data["LabelBTMACStr"].ToString();
            this.label10.Text = language_data["LabelBTSoftwareStr"].ToString();
            this.label11.Text = language_data["LabelDeviceNameStr"].ToString();
            this.label12.Text = language_data["LabelMACAddrStr"].ToString();
            this.listView_bt.Columns[0].Text = language_data["LabelDeviceNameStr"].ToString();
            this.listView_bt.Columns[1].Text = language_data["LabelMACAddrStr"].ToString();
            this.btnEnableExtSetup.Text = language_data["ButtonEnableExtSetupStr"].ToString();
            this.btnSetToModule.Text = language_data["ButtonSetToModuleStr"].ToString();

            this.LabelWiFiSSID.Text = language_data["LabelWlanSsidStr"].ToString();
            this.LabelWiFiEncryption.Text = language_data["LabelWlanEncryptionStr"].ToString();
            this.LabelWiFiKey.Text = language_data["LabelWlanKeyStr"].ToString();
            this.LabelWiFiDHCP.Text = language_data["LabelWlanDhcpStr"].ToString();
            this.LabelWiFiIP.Text = language_data["LabelWlanIpAddressStr"].ToString();
            this.LabelWiFiMask.Text = language_data["LabelWlanSubnetMaskStr"].ToString();
            this.LabelWiFiGateway.Text = language_data["LabelWlanGatewayStr"].ToString();
            this.lblWiFiMacAddr.Text = language_data["LabelWlanMacAddress"].ToString();

            this.label13.Text = language_data["ColumnPrinterNameStr"].ToString();
            ButtonScanAPInt.Text = language_data["ButtonScanAPStr"].ToString();
            this.ButtonWifiAdvanced.Text = language_data["TabAdvancedStr"].ToString();

            LabelVersion.Text = language_data["LabelVersionStr"].ToString();
            LabelSerial.Text = language_data["LabelSerialStr"].ToString();
            LabelStatus.Text = language_data["LabelPrinterStatusStr"].ToString();
            LabelChecksum.Text = language_data["LabelChecksumStr"].ToString();
            LabelCuttingCounter.Text = language_data["LabelCuttingCounterStr"].ToString();
            LabelMilage.Text = language_data["LabelMilageStr"].ToString();

            this.Text = language_data["ButtonPrintreConfigStr"].ToString();

            //control combobox
            for (int i = 0; i < 16; i++)
            {
                // The blank entry goes in only on the first pass, so it sits at index 0 and values
                // "0" to "15" sit at indexes 1 to 16. A density of 7 is at index 8.
                if (i == 0)
                {
                    ComboBoxDensity.Items.Add(string.Empty);
                }
                ComboBoxDensity.Items.Add(i.ToString());
            }
            // Choosing the blank entry makes the box start empty rather than showing a real
            // density.
            ComboBoxDensity.SelectedIndex = 0;

            ComboBoxMediaSensor.Items.Add(string.Empty);
            // Gap, black mark, continuous in that order. ComboBoxMediaSensorS below lists black
            // before gap, so index 1 means a different sensor in each box, and any code mapping
            // indexes to values must treat the two boxes separately.
            ComboBoxMediaSensor.Items.Add(language_data["ComboMediaGapStr"].ToString());
            ComboBoxMediaSensor.Items.Add(language_data["ComboMediaBlackStr"].ToString());
            ComboBoxMediaSensor.Items.Add(language_data["ComboMediaContStr"].ToString());
            ComboBoxMediaSensor.SelectedIndex = 0;


            ComboBoxMediaSensorS.Items.Add(string.Empty);
            ComboBoxMediaSensorS.Items.Add(language_data["ComboMediaBlackStr"].ToString());
            ComboBoxMediaSensorS.Items.Add(language_data["ComboMediaGapStr"].ToString());
            ComboBoxMediaSensorS.Items.Add(language_data["ComboMediaContStr"].ToString());
            ComboBoxMediaSensorS.SelectedIndex = 0;

            ComboBoxPrintOut.Items.Add(string.Empty);
            ComboBoxPrintOut.Items.Add(language_data["ComboPrintoutOffStr"].ToString());
            ComboBoxPrintOut.Items.Add(language_data["ComboPrintoutTearStr"].ToString());
            ComboBoxPrintOut.Items.Add(language_data["ComboPrintoutPeelStr"].ToString());
            ComboBoxPrintOut.Items.Add(language_data["ComboPrintoutCutterStr"].ToString());
            ComboBoxPrintOut.Items.Add(language_data["ComboPrintoutRewinderStr"].ToString());
            ComboBoxPrintOut.SelectedIndex = 0;

            ComboBoxPrintModeZ.Items.Add(string.Empty);
            ComboBoxPrintModeZ.Items.Add(language_data["ComboPrintoutTearStr"].ToString());
            ComboBoxPrintModeZ.Items.Add(language_data["ComboPrintoutPeelStr"].ToString());
            ComboBoxPrintModeZ.Items.Add(language_data["ComboPrintoutCutterStr"].ToString());
            ComboBoxPrintModeZ.SelectedIndex = 0;

            ComboBoxThreshold.Items.Add(string.Empty);
            ComboBoxThreshold.Items.Add(language_data["ComboFixedStr"].ToString());
            ComboBoxThreshold.Items.Add(language_data["ComboAutoStr"].ToString());
            ComboBoxThreshold.SelectedIndex = 0;

            // Same pattern as the density box: the blank entry is added only when i is 0, so table
            // entry i lands at combo index i+1. An empty table leaves the box with no items, and
            // setting SelectedIndex to 0 on an empty box throws ArgumentOutOfRangeException.
            for (int i = 0; i < lang.CodePageNameTable.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxCodePage.Items.Add(string.Empty);
                }
                ComboBoxCodePage.Items.Add(lang.CodePageNameTable[i]);
            }
            ComboBoxCodePage.SelectedIndex = 0;

            ComboBoxDirection.Items.Add(string.Empty);
            ComboBoxDirection.Items.Add("0");
            ComboBoxDirection.Items.Add("1");
            ComboBoxDirection.SelectedIndex = 0;

            ComboBoxMirror.Items.Add(string.Empty);
            ComboBoxMirror.Items.Add("0");
            ComboBoxMirror.Items.Add("1");
            ComboBoxMirror.SelectedIndex = 0;

            for (int i = 0; i < lang.CountryNameTable.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxCountryCode.Items.Add(string.Empty);
                }
                ComboBoxCountryCode.Items.Add(lang.CountryNameTable[i]);
            }
            ComboBoxCountryCode.SelectedIndex = 0;

            for (int i = 0; i < lang.ActiveEmulationStr.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxEmulation.Items.Add(string.Empty);
                }
                ComboBoxEmulation.Items.Add(lang.ActiveEmulationStr[i]);
            }
            ComboBoxEmulation.SelectedIndex = 0;

            // No SelectedIndex is assigned after this loop, so this box keeps the default of -1
            // (no selection) until other code sets one.
            for (int i = 0; i < lang.PrintQuality.Length; i++)
            {
                if (i == 0)
                {
                    ComboPrintQuality.Items.Add(string.Empty);
                }
                ComboPrintQuality.Items.Add(lang.PrintQuality[i]);
            }

            ComboBoxRibbon.Items.Add(string.Empty);
            ComboBoxRibbon.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxRibbon.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxRibbon.SelectedIndex = 0;

            ComboBoxRibbonSensor.Items.Add(string.Empty);
            ComboBoxRibbonSensor.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxRibbonSensor.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxRibbonSensor.SelectedIndex = 0;

            ComboBoxRibbonEncoder.Items.Add(string.Empty);
            ComboBoxRibbonEncoder.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxRibbonEncoder.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxRibbonEncoder.SelectedIndex = 0;

            ComboBoxHead.Items.Add(string.Empty);
            ComboBoxHead.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxHead.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxHead.SelectedIndex = 0;

            ComboBoxReprint.Items.Add(string.Empty);
            ComboBoxReprint.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxReprint.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxReprint.SelectedIndex = 0;

            ComboBoxPresentSensorD.Items.Add(string.Empty);
            ComboBoxPresentSensorD.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxPresentSensorD.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxPresentSensorD.SelectedIndex = 0;

            ComboBoxCutterEquippedD.Items.Add(string.Empty);
            ComboBoxCutterEquippedD.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxCutterEquippedD.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxCutterEquippedD.SelectedIndex = 0;

            ComboBoxWiFiDHCP.Items.Add(string.Empty);
            ComboBoxWiFiDHCP.Items.Add(language_data["ComboOffStr"].ToString());
            ComboBoxWiFiDHCP.Items.Add(language_data["ComboOnStr"].ToString());
            ComboBoxWiFiDHCP.SelectedIndex = 0;

            // ComboFindMe gets the same blank/off/on items as the boxes above, but no initial
            // selection is set here.
            ComboFindMe.Items.Add(string.Empty);
            ComboFindMe.Items.Add(language_data["ComboOffStr"].ToString());
            ComboFindMe.Items.Add(language_data["ComboOnStr"].ToString());

            ComboBoxMediaPowerUpZ.Items.Add(string.Empty);
            ComboBoxMediaPowerUpZ.Items.Add(language_data["ComboMediaFeedStr"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(language_data["ComboMediaCaliStr"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(language_data["ComboMediaLengthStr"].ToString());
            ComboBoxMediaPowerUpZ.Items.Add(language_data["ComboMediaNoStr"].ToString());
            ComboBoxMediaPowerUpZ.SelectedIndex = 0;

            ComboBoxHeadCloseZ.Items.Add(string.Empty);
            ComboBoxHeadCloseZ.Items.Add(language_data["ComboMediaFeedStr"].ToString());
            ComboBoxHeadCloseZ.Items.Add(language_data["ComboMediaCaliStr"].ToString());
            ComboBoxHeadCloseZ.Items.Add(language_data["ComboMediaLengthStr"].ToString());
            ComboBoxHeadCloseZ.Items.Add(language_data["ComboMediaNoStr"].ToString());
            ComboBoxHeadCloseZ.SelectedIndex = 0;

            ComboBoxControlCodesD.Items.Add(string.Empty);
            ComboBoxControlCodesD.Items.Add(language_data["ComboControlStandardStr"].ToString());
            ComboBoxControlCodesD.Items.Add(language_data["ComboControlAlternateStr"].ToString());
            ComboBoxControlCodesD.Items.Add(language_data["ComboControlAlternateStr2"].ToString());
            ComboBoxControlCodesD.SelectedIndex = 0;

            for (int i = 0; i < lang.BaudrateStr.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxBaudrate.Items.Add(string.Empty);
                }

                ComboBoxBaudrate.Items.Add(lang.BaudrateStr[i]);
            }
            ComboBoxBaudrate.SelectedIndex = 0;

            for (int i = 0; i < lang.DataBitsTable.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxDatabit.Items.Add(string.Empty);
                }
                ComboBoxDatabit.Items.Add(lang.DataBitsTable[i]);
            }
            ComboBoxDatabit.SelectedIndex = 0;

            for (int i = 0; i < lang.ParityTable.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxParity.Items.Add(string.Empty);
                }
                ComboBoxParity.Items.Add(lang.ParityTable[i]);
            }
            ComboBoxParity.SelectedIndex = 0;

            for (int i = 0; i < lang.StopBitTable.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxStopBit.Items.Add(string.Empty);
                }
                ComboBoxStopBit.Items.Add(lang.StopBitTable[i]);
            }
            ComboBoxStopBit.SelectedIndex = 0;

            for (int i = 0; i < lang.WiFiEncryptionStr.Length; i++)
            {
                if (i == 0)
                {
                    ComboBoxWiFiEncryption.Items.Add(string.Empty);
                }

                ComboBoxWiFiEncryption.Items.Add(lang.WiFiEncryptionStr[i]);
            }
            ComboBoxWiFiEncryption.SelectedIndex = 0;

            // Index 0 holds an empty string and index 1 holds "Off". Numbers 1 to 60 follow at
            // indexes 2 to 61, 62 items in all. A keep-alive of 30 sits at index 31.
            for (int i = 0; i <= 60; i++)
            {
                if (i == 0)
                {
                    ComboKeepAlive.Items.Add("");
                    ComboKeepAlive.Items.Add("Off");
                }
                else
                {
                    ComboKeepAlive.Items.Add(i.ToString());
                }
            }
            ComboKeepAlive.SelectedIndex = 0;

            // The first Bluetooth device-type radio button starts checked.
            rgBTDevType1.Checked = true;    //default
            rgBTDevType2.Checked = false;

            // Counts selected online printers so the "all" entry can be added only when there are
            // at least two. For printers A, B and C: after A the items are [A]. At B the count is
            // 2 and there is 1 item, so "all" is inserted at index 0, giving [all, A], and B is
            // appended. At C there are 3 items, so nothing is inserted.
            int online_count = 0;
            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data d = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (d.selected && d.online)
                {
                    online_count++;
                    if (online_count > 1 && ComboPrinter.Items.Count == 1)
                    {
                        ComboPrinter.Items.Insert(0, Globol.str_all);
                    }

                    string str;
                    // A non-empty description from Desc_data replaces row_data[0] as the display
                    // name. row_data[2], the value later passed to the reader as "ip", is shown in
                    // parentheses.
                    if (Desc_data.ContainsKey(d.row_data[1]) && ((string)Desc_data[d.row_data[1]]).Length > 0)
                    {
                        str = (string)Desc_data[d.row_data[1]];
                    }
                    else
                    {
                        str = d.row_data[0];
                    }

                    this.ComboPrinter.Items.Add(str + " (" + d.row_data[2] + ")");
                    // Keys are kept in sorted order, so GetKey positions in to_read follow key
                    // order, not insertion order.
                    all_printers.Add(d.row_data[1], string.Empty);
                }
            }

            if (ComboPrinter.Items.Count > 0)
            {
                // With two or more printers, index 0 is the "all" entry, so reading starts with
                // every listed printer chosen.
                ComboPrinter.SelectedIndex = 0;
            }

            this.openFileDialog.Multiselect = false;

            string unit;
            // The unit caption follows the current Windows region's metric setting, not any value
            // read from a printer.
            if (!System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                unit = language_data["LabelUnitInchStr"].ToString();
            }
            else
            {
                unit = language_data["LabelUnitMMStr"].ToString();
            }

            LabelUnit1.Text = unit;
            LabelUnit2.Text = unit;
            LabelUnit3.Text = unit;
            LabelUnit4.Text = unit;
            LabelUnit5.Text = unit;
            LabelUnit6.Text = unit;
            LabelUnit7.Text = unit;
            LabelUnit8.Text = unit;
            LabelUnit9.Text = unit;
            LabelUnit10.Text = unit;
            LabelUnit11.Text = unit;
            LabelUnit12.Text = unit;

            // One 7-point Font object is shared by all twelve unit labels. Setting f to null only
            // clears the local variable; the labels keep their reference to the font.
            Font f = new Font(LabelUnit1.Font.FontFamily.Name, 7.0F);
            LabelUnit1.Font = f;
            LabelUnit2.Font = f;
            LabelUnit3.Font = f;
            LabelUnit4.Font = f;
            LabelUnit5.Font = f;
            LabelUnit6.Font = f;
            LabelUnit7.Font = f;
            LabelUnit8.Font = f;
            LabelUnit9.Font = f;
            LabelUnit10.Font = f;
            LabelUnit11.Font = f;
            LabelUnit12.Font = f;
            f = null;

            // Saves EditSpeed's background color as it is right after InitializeComponent, before
            // any field has been colored.
            system_font_color = EditSpeed.BackColor;

            // Print quality is shown only when neither flag is set. Find-me depends on
            // _support_id_service alone.
            LabelPrintQuality.Visible = ComboPrintQuality.Visible = !Globol._support_id_service && !Globol._support_target;
            LabelFindMe.Visible = ComboFindMe.Visible = !Globol._support_id_service;
        }

        /// <summary>
        /// type 0 is a plain read, 1 also asks each reader for a Bluetooth scan and 2 for a Wi-Fi
        /// scan; only 1 and 2 start progress-watch threads. Printers are matched on their selected
        /// flag and the combo choice, not on online state. t_processButton is started even when
        /// nothing matched. With an empty event list it returns at once, clears b_tab_cant_switch
        /// and calls show_button, without the buttons having been disabled here.
        /// </summary>
        private void to_read(int type = 0, bool clear_field_color = false)
        {
            char c = '*';

            // All credential fields are masked with '*' each time a read starts.
            EditPassword.PasswordChar = c;
            EditWiFiKey.PasswordChar = EditUsername.PasswordChar = c;

            bool start_done = true;
            List<ManualResetEvent> manualEvents = new List<ManualResetEvent>();

            for (int i = 0; i < discover_data.Count; i++)
            {
                Form1.Discovery_Data d = (Form1.Discovery_Data)discover_data.GetByIndex(i);
                if (d.selected)
                {
                    string str = ComboPrinter.SelectedItem.ToString();
                    if (!str.Equals(Globol.str_all))
                    {
                        // Converts the combo index into an all_printers position by skipping the
                        // leading "all" entry when it is there. With items [all, A, B] and B
                        // chosen, index 2 minus 1 asks GetKey for position 1. This result is the
                        // same on every pass of the loop.
                        str = (string)all_printers.GetKey(ComboPrinter.SelectedIndex - (ComboPrinter.Items[0].ToString().Equals(Globol.str_all) ? 1 : 0));
                    }

                    // A printer is read when "all" is chosen or when its row_data[1] equals the
                    // chosen key, so at most one printer matches otherwise.
                    if (str.Equals(Globol.str_all) || str.Equals(d.row_data[1]))
                    {
                        string printer_name;
                        if (Desc_data.ContainsKey(d.row_data[1]) && ((string)Desc_data[d.row_data[1]]).Length > 0)
                        {
                            printer_name = (string)Desc_data[d.row_data[1]];
                        }
                        else
                        {
                            printer_name = d.row_data[0];
                        }

                        // start_done makes this block run once, for the first matching printer. It
                        // locks tab switching, both action buttons and the printer combo until
                        // t_processButton releases them.
                        if (start_done)
                        {
                            start_done = false;

                            b_tab_cant_switch = true;
                            ButtonConfigSet.Enabled = false;
                            ButtonRead.Enabled = false;
                            this.ComboPrinter.Enabled = false;

                            if (type == 1 || type == 2)
                            {
                                // The shared progress counter is reset before any watch thread
                                // starts, because a watch thread stops as soon as it sees 100. A
                                // value of 100 left over from an earlier scan would end the new
                                // watch at once.
                                Globol.n_progress = 0;
                            }
                        }

                        SortedList arg = new SortedList();
                        // Each reader gets its own unsignaled event. t_processButton blocks on
                        // every event in manualEvents, so the UI stays locked until each reader
                        // thread signals its event. The mre field itself ends up holding the event
                        // of the last printer started.
                        mre = new ManualResetEvent(false);
                        manualEvents.Add(mre);

                        arg.Add("event", mre);
                        arg.Add("mac", d.row_data[1]);
                        arg.Add("name", printer_name);
                        arg.Add("ip", d.row_data[2]);

                        // The reader finds the scan request through the key's presence. The value
                        // 1 itself is not read in this code.
                        if (type == 1 || type == 2)
                        {
                            arg.Add(type == 1 ? "scanbt" : "scanwifi", 1);

                            // One watch thread starts per matching printer. When "all" covers
                            // several printers, several watchers poll the same Globol.n_progress
                            // and update the same button.
                            Thread thread = new Thread(new ParameterizedThreadStart(t_process_Scan_Wait));
                            thread.Start(type);
                        }

                        // USB printers also get their row_data[1] under "usb", in addition to
                        // "mac".
                        if (d._interface.Equals(Globol.interface_usb))
                        {
                            arg.Add("usb", d.row_data[1]);
                        }

                        Thread t = new Thread(new ParameterizedThreadStart(t_ReadPrinterConfig));
                        t.Start(arg);
                    }
                }
            }

            SortedList arg2 = new SortedList();
            arg2.Add("manualEvents", manualEvents);
            arg2.Add("reset_color", clear_field_color);

            // Started only after the loop, so the list it receives already holds every reader's
            // event.
            Thread t2 = new Thread(new ParameterizedThreadStart(t_processButton));
            t2.Start(arg2);
        }

        #region scan wifi
        private void t_process_Scan_Wait(object o)
        {
            // type 1=Bt, 2=wifi
            int type = (int)o;
            // The caption is captured before the loop replaces it with percentages, so it can be
            // restored when progress reaches 100.
            string button_name = (type == 1) ? ScanBT.Text : ButtonScanAPInt.Text;

            int last_progress = -1;

            // The tab control stays disabled while the scan runs. It is re-enabled only in the 100
            // branch below.
            process_control_enabled("tabControl1", false);

            // Polls every 100 ms and rewrites the button only when the counter has changed. For
            // example, a counter going 0, 0, 40 produces "0%" and then "40%". The loop ends either
            // on reaching 100 or when b_stop becomes true.
            while (!b_stop)
            {
                if (last_progress != Globol.n_progress)
                {
                    last_progress = Globol.n_progress;
                    if (type == 1)
                    {
                        process_scanbt_button_text(last_progress.ToString() + "%");
                    }
                    else
                    {
                        process_scanwifi_button_text(last_progress.ToString() + "%");
                    }
                }

                // At 100 the percentage text has already been shown once. The button then gets its
                // caption back and the tabs are re-enabled before the thread exits.
                if (last_progress == 100)
                {
                    if (type == 1)
                    {
                        process_scanbt_button_text(button_name);
                    }
                    else
                    {
                        process_scanwifi_button_text(button_name);
                    }

                    process_control_enabled("tabControl1", true);

                    break;
                }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// BeginInvoke queues the same method on the UI thread, where InvokeRequired is false and
        /// the else branch sets the text. The caller does not wait for the update. value must be a
        /// string, or the cast throws on the UI thread.
        /// </summary>
        private void process_scanwifi_button_text(object value)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(process_scanwifi_button_text);
                this.BeginInvoke(d, new object[] { value });
            }
            else
            {
                this.ButtonScanAPInt.Text = (string)value;
            }
        }

        /// <summary>
        /// Works the same way as process_scanwifi_button_text, but sets ScanBT. The worker thread
        /// returns before the text actually changes.
        /// </summary>
        private void process_scanbt_button_text(object value)
        {
            if (this.InvokeRequired)
            {
                myUICallBack_1 d = new myUICallBack_1(process_scanbt_button_text);
                this.BeginInvoke(d, new object[] { value });
            }
            else
            {
                this.ScanBT.Text = (string)value;
            }
        }
        #endregion
        #region  control button enabled
        /// <summary>
        /// Waits for the reader events one after another, so it continues only after the slowest
        /// reader has signaled, whatever order they finish in. It then clears b_tab_cant_switch and
        /// passes the boxed reset_color flag to show_button. Because it runs on its own thread, the
        /// form stays responsive during the wait.
        /// </summary>
        private void t_processButton(object o)
        {
            SortedList _args = (SortedList)o;
            List<ManualResetEvent> manualEvents = (List<ManualResetEvent>)_args["manualEvents"];
            foreach (ManualResetEvent mreKey in manualEvents)
            {
                mreKey.WaitOne();
            }

            b_tab_cant_switch = false;

            show_button(_args["reset_color"]);
        }
        #endregion
    }
}
