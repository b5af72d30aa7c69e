/*
 * Reads one printer's settings over USB or Ethernet and writes the values that apply to the
 * currently selected tab into the form's controls. A SortedList passed in as the argument carries
 * the printer's MAC, its USB string or IP, optional scan requests, its display name and a
 * ManualResetEvent. One Parser is bound to the chosen interface. It then runs a Bluetooth or Wi-Fi
 * scan, or a per-tab READ_PRINTER_CONFIG (IP_READ for Ethernet), and caches the result in
 * printer_config_data under the MAC. The printer's combo entry is then marked online or offline
 * from the last return code, and the event is set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Threading;
using System.IO.Ports;

namespace NewDiagTool
{
    public partial class ProfileForm : Form 
    {
        /// <summary>
        /// Takes object so its signature fits ParameterizedThreadStart, and o must be a SortedList
        /// or the cast throws. The keys read are "mac" (required), "usb" or "ip", optional "scanbt"
        /// and "scanwifi", "name" and "event". The scan keys are unboxed with (int), so they must
        /// be stored as int; a boxed long or string there makes the unbox throw
        /// InvalidCastException.
        /// </summary>
        private void t_ReadPrinterConfig(object o)
        {
            SortedList li = (SortedList)o;
            // A new Parser per call, bound to one interface by set_interface before any CmdParser
            // below; inter goes with every command so the same link is used throughout.
            Parser cp = new Parser();
            Parser._NetS nets = new Parser._NetS();
            String usbStr = "";
            int inter;
            int ret;
            // Without a MAC the method returns before any read, so no cache entry is written, no
            // control changes and the printer is not marked online or offline.
            if (!li.ContainsKey("mac"))
            {
                return;
            }
            // MAC is the key into printer_config_data and dpi_data and is also prefixed to several
            // size values written below.
            String MAC = (string)li["mac"];
            // "usb" wins over "ip": when both keys exist the USB path is taken with the usb
            // string, and the ip value is only used later for the combo label.
            if (li.ContainsKey("usb"))
            {
                usbStr = (String)li["usb"];
                inter = (int)Parser.m_interface._USB;
                cp.set_interface(inter, usbStr);
            }
            else
            {
                // Only nets.IP is set before nets is handed to set_interface; the rest of _NetS
                // stays as constructed.
                nets.IP = (String)li["ip"];
                inter = (int)Parser.m_interface._ETHERNET;
                cp.set_interface(inter, nets);
            }
            // Scan requests outrank the tab: scanbt is tested first, then scanwifi, and only when
            // neither equals 1 does tab_sel choose a config read. A key that is present with any
            // value other than 1 counts as no request.
            if (li.ContainsKey("scanbt") && ((int)li["scanbt"] == 1))
            {
                Parser._ScanBTInfo scanbtinfo = new Parser._ScanBTInfo();
                scanbtinfo.Total = 1;
                scanbtinfo.ModuleConnect = false;

                Object info = scanbtinfo;
                // info is passed by ref as object, and the cast afterwards reads whatever object
                // CmdParser leaves in it.
                ret = cp.CmdParser(Form1._eCommnadNum.BT_SCAN_DEVICE, inter, ref info);
                // The scan answer is handed on only for _OK; on failure nothing is shown and the
                // failed ret later marks the printer offline.
                if (ret == (int)Parser._return._OK)
                {
                    process_scanbt_answer((Parser._ScanBTInfo)info);
                }
            }
            else if (li.ContainsKey("scanwifi") && ((int)li["scanwifi"] == 1))
            {
                //scan wifi event
                Parser._ScanAPInfo scanapinfo = new Parser._ScanAPInfo();
                scanapinfo.Total = 0;
                scanapinfo.ModuleConnect = false;

                Object info = scanapinfo;
                // As with the Bluetooth scan, the answer is used only on _OK, and ret feeds the
                // online mark at the end.
                ret = cp.CmdParser(Form1._eCommnadNum.WLAN_SCAN_AP, inter, ref info);
                if (ret == (int)Parser._return._OK)
                {
                    process_scanwifi_answer((Parser._ScanAPInfo)info);
                }
            }
            else if (tab_sel.Equals(str_tab_info))
            {
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 0;
                // Each tab passes its own arg: 0 here, then 1, 9, 7, 5, 8, 6, 2, 4 and 3 in the
                // branches below. Ethernet alone uses IP_READ with no arg.
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                // The status read reuses the same boxed info, so it fills status fields onto the
                // object the config read just populated. A failed status read marks the printer
                // offline below, as a failed config read does.
                int status = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_STATUS, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                // printer_config_data holds the last config read per MAC and is replaced on every
                // read here whether or not ret is _OK; the same add-or-replace step repeats in
                // each tab branch.
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                String strStatus;
                // Status text is chosen by first match in this order: head open, overheat, the two
                // ribbon cases, paper out, paper jam, pause, printing, else ready. With HeadOpen =
                // 1 and OutOfPaper = 1, only the head-open text is shown. OutOfRibbon = 1 with
                // neither RibbonEmpty nor RibbonJam set matches no ribbon case and falls through
                // to the paper checks.
                if (PrintConfig.HeadOpen == 1)
                {
                    strStatus = language_data["StatusHeadOpenStr"].ToString();
                }
                else if (PrintConfig.OverHeat == 1)
                {
                    // Overheat has no text of its own here and is reported with the
                    // StatusOtherErrorStr string.
                    strStatus = language_data["StatusOtherErrorStr"].ToString();
                }
                else if (PrintConfig.OutOfRibbon == 1 && PrintConfig.RibbonEmpty == 1)
                {
                    strStatus = language_data["StatusOutOfRibbonStr"].ToString();
                }
                else if (PrintConfig.OutOfRibbon == 1 && PrintConfig.RibbonJam == 1)
                {
                    strStatus = language_data["StatusRibbonEncodeErrorStr"].ToString();
                }
                else if (PrintConfig.OutOfPaper == 1)
                {
                    strStatus = language_data["StatusOutOfPaperStr"].ToString();
                }
                else if (PrintConfig.PaperJam == 1)
                {
                    strStatus = language_data["StatusPaperJamStr"].ToString();
                }
                else if (PrintConfig.Pause == 1)
                {
                    strStatus = language_data["StatusPauseStr"].ToString();
                }
                else if (PrintConfig.Printing == 1)
                {
                    strStatus = language_data["StatusPrinttingStr"].ToString();
                }
                else
                {
                    strStatus = language_data["StatusReadyStr"].ToString();
                }

                // These fields are written regardless of ret and status, so after a failed read
                // the controls show whatever info held after the two calls.
                process_data("EditVersion", PrintConfig.Verion);
                process_data("EditMilage", PrintConfig.Milage);
                process_data("EditResetMilage", PrintConfig.ResetMilage);
                process_data("EditSerial", PrintConfig.Serial);
                process_data("EditCuttingCounter", Convert.ToString(PrintConfig.CuttingCounter));
                process_data("EditResetCuttingCounter", Convert.ToString(PrintConfig.ResetCuttingCounter));
                process_data("EditStatus", strStatus);
                process_data("EditChecksum", PrintConfig.Checksum);

                // A failed status read overwrites ret, so online/offline rests on both reads.
                if (status != (int)Parser._return._OK)
                {
                    ret = status;
                }

            }
            else if (tab_sel.Equals(str_tab_basic))
            {
                // The basic tab reads with arg 1 and fills the most controls. The cache is updated
                // before any control is touched, as in every branch.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 1;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                //update printer config
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }
                //update printer dpi
                if (!dpi_data.ContainsKey(MAC) && PrintConfig.PrinterDPI > 0 && PrintConfig.PrinterMMDot > 0)
                {
                    float[] dpi_mmdot = new float[] { PrintConfig.PrinterDPI, PrintConfig.PrinterMMDot };
                    dpi_data.Add(MAC, dpi_mmdot);
                }

                // From here on, each value is written only when its Flag is 1; a field the printer
                // did not report leaves its control showing whatever it held before.
                if (PrintConfig.SpeedFlag == 1)
                {
                    process_data("EditSpeed", Convert.ToString(PrintConfig.Speed));
                }
                if (PrintConfig.DensityFlag == 1)
                {
                    process_data("ComboBoxDensity", PrintConfig.Density.ToString());
                }
                // A base control is shown only when the base is both reported and non-zero;
                // otherwise it is hidden, so a base of 0 never appears. EditOffsetBase,
                // EditShiftXBase and EditShiftYBase below follow the same rule.
                if (PrintConfig.DensityBaseFlag == 1 && PrintConfig.DensityBase != 0)
                {
                    process_control_visible("EditDensityBase", true);
                    process_data("EditDensityBase", Convert.ToString(PrintConfig.DensityBase));
                }
                else
                {
                    process_control_visible("EditDensityBase", false);
                }
                if (PrintConfig.PaperWidthFlag == 1)
                {
                    // Width, height, gap size, gap offset and maximum length are sent as MAC +
                    // Globol.data_separ + value, so process_data gets the printer's MAC along with
                    // the number. Speed, the references, offset and shifts go without it.
                    process_data("EditWidth", MAC + Globol.data_separ + Convert.ToString(PrintConfig.PaperWidth));
                }
                if (PrintConfig.PaperHeightFlag == 1)
                {
                    process_data("EditHeight", MAC + Globol.data_separ + Convert.ToString(PrintConfig.PaperHeight));
                }
                if (PrintConfig.SensorModeFlag == 1)
                {
                    process_data("ComboBoxMediaSensor", PrintConfig.SensorMode.ToString());
                }
                if (PrintConfig.GapSizeFlag == 1)
                {
                    process_data("EditGapSize", MAC + Globol.data_separ + Convert.ToString(PrintConfig.GapSize));
                }
                if (PrintConfig.GapOffsetFlag == 1)
                {
                    process_data("EditGapOffset", MAC + Globol.data_separ + Convert.ToString(PrintConfig.GapOffset));
                }
                // PrintOut values above 3 are shifted down by one to form the combo index: 4 gives
                // 3 and 5 gives 4, while 0 to 3 pass through unchanged, so raw 3 and raw 4 both
                // become 3.
                int printout = PrintConfig.PrintOut > 3 ? PrintConfig.PrintOut - 1 : PrintConfig.PrintOut;
                if (PrintConfig.PrintOutFlag == 1)
                {
                    process_data("ComboBoxPrintOut", printout.ToString());
                }
                // The cutter piece count is written only when the mapped print-out index is 3,
                // that is, raw PrintOut 3 or 4. The mapping is computed even when PrintOutFlag is
                // not 1.
                if (PrintConfig.CutterPieceFlag == 1 && printout == 3)
                {
                    process_data("EditCutterPiece", Convert.ToString(PrintConfig.CutterPiece));
                }
                if (PrintConfig.CodePageFlag == 1)
                {
                    process_data("ComboBoxCodePage", PrintConfig.CodePage.ToString());
                }
                if (PrintConfig.MaximumLengthFlag == 1)
                {
                    process_data("EditMaximumLength", MAC + Globol.data_separ + Convert.ToString(PrintConfig.MaximumLength));
                }
                if (PrintConfig.ReferenceXFlag == 1)
                {
                    process_data("EditReferenceX", Convert.ToString(PrintConfig.ReferenceX));
                }
                if (PrintConfig.ReferenceYFlag == 1)
                {
                    process_data("EditReferenceY", Convert.ToString(PrintConfig.ReferenceY));
                }
                if (PrintConfig.DirectionFlag == 1)
                {
                    process_data("ComboBoxDirection", PrintConfig.Direction.ToString());
                }
                if (PrintConfig.MirrorFlag == 1)
                {
                    process_data("ComboBoxMirror", PrintConfig.Mirror.ToString());
                }
                if (PrintConfig.OffsetFlag == 1)
                {
                    process_data("EditOffset", Convert.ToString(PrintConfig.Offset));
                }
                if (PrintConfig.OffsetBaseFlag == 1 && PrintConfig.OffsetBase != 0)
                {
                    process_control_visible("EditOffsetBase", true);
                    process_data("EditOffsetBase", Convert.ToString(PrintConfig.OffsetBase));
                }
                else
                {
                    process_control_visible("EditOffsetBase", false);
                }
                if (PrintConfig.ShiftXFlag == 1)
                {
                    process_data("EditShiftX", Convert.ToString(PrintConfig.ShiftX));
                }
                if (PrintConfig.ShiftXBaseFlag == 1 && PrintConfig.ShiftXBase != 0)
                {
                    process_data("EditShiftXBase", Convert.ToString(PrintConfig.ShiftXBase));
                    process_control_visible("EditShiftXBase", true);
                }
                else
                {
                    process_control_visible("EditShiftXBase", false);
                }
                if (PrintConfig.ShiftYFlag == 1)
                {
                    process_data("EditShiftY", Convert.ToString(PrintConfig.ShiftY));
                }
                if (PrintConfig.ShiftYBaseFlag == 1 && PrintConfig.ShiftYBase != 0)
                {
                    process_data("EditShiftYBase", Convert.ToString(PrintConfig.ShiftYBase));
                    process_control_visible("EditShiftYBase", true);
                }
                else
                {
                    process_control_visible("EditShiftYBase", false);
                }

            }
            else if (tab_sel.Equals(str_tab_c))
            {
                // Only Emulation is shown for this tab, yet the whole returned config still
                // replaces the cached entry.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 9;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                if (PrintConfig.EmulationFlag == 1)
                {
                    process_data("ComboBoxEmulation", PrintConfig.Emulation.ToString());
                }
            }
            else if (tab_sel.Equals(str_tab_advanced))
            {
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 7;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;
                //update printer config
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                // Each intensity and option value is written only when its own flag is 1, as on
                // the basic tab.
                if (PrintConfig.GapIntenFlag == 1)
                {
                    process_data("EditGapInten", Convert.ToString(PrintConfig.GapInten));
                }
                if (PrintConfig.BlineIntenFlag == 1)
                {
                    process_data("EditBlineInten", Convert.ToString(PrintConfig.BlineInten));
                }
                if (PrintConfig.ConIntenFlag == 1)
                {
                    process_data("EditContinuousInten", Convert.ToString(PrintConfig.ConInten));
                }
                if (PrintConfig.AutoThresholdFlag == 1)
                {
                    process_data("ComboBoxThreshold", PrintConfig.AutoThreshold.ToString());
                }
                if (PrintConfig.CountryFlag == 1)
                {
                    process_data("ComboBoxCountryCode", PrintConfig.Country.ToString());
                }
                if (PrintConfig.HeadFlag == 1)
                {
                    process_data("ComboBoxHead", PrintConfig.Head.ToString());
                }
                if (PrintConfig.ReprintFlag == 1)
                {
                    process_data("ComboBoxReprint", PrintConfig.Reprint.ToString());
                }
                if (PrintConfig.RibbonFlag == 1)
                {
                    process_data("ComboBoxRibbon", PrintConfig.Ribbon.ToString());
                }
                if (PrintConfig.RibbonSensorFlag == 1)
                {
                    process_data("ComboBoxRibbonSensor", PrintConfig.RibbonSensor.ToString());
                }
                if (PrintConfig.RibbonEncoderFlag == 1)
                {
                    process_data("ComboBoxRibbonEncoder", PrintConfig.RibbonEncoder.ToString());
                }
                if (PrintConfig.FindMeFlag == 1)
                {
                    process_data("ComboFindMe", PrintConfig.FindMe.ToString());
                }
                if (PrintConfig.KeepAliveFlag == 1)
                {
                    process_data("ComboKeepAlive", PrintConfig.KeepAlive.ToString());
                }
                else
                {
                    PrintConfig.FindMe = -1;
                    printer_config_data[MAC] = PrintConfig;
                }
                if (PrintConfig.PrintQualityFlag == 1)
                {
                    // PrintQuality is looked up in lang.PrintQuality with Equals, and the position
                    // is sent as the combo index. A value not in that array makes FindIndex return
                    // -1, which is sent as "-1".
                    int index = Array.FindIndex(lang.PrintQuality, s => s.Equals(PrintConfig.PrintQuality));
                    process_data("ComboPrintQuality", index.ToString());
                }
                if (PrintConfig.StandByTimeFlag == 1)
                {
                    process_data("EditStandByTime", Convert.ToString(PrintConfig.StandByTime));
                }
                if (PrintConfig.SleepTimeFlag == 1)
                {
                    process_data("EditSleepTime", Convert.ToString(PrintConfig.SleepTime));
                }
            }
            else if (tab_sel.Equals(str_tab_z))
            {
                // The Z tab reads with arg 5 and caches the result before filling any control.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 5;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                if (PrintConfig.z_DarknessFlag == 1)
                {
                    process_data("EditDarknessZ", Convert.ToString(PrintConfig.z_Darkness));
                }
                if (PrintConfig.z_PrintSpeedFlag == 1)
                {
                    process_data("EditPrintSpeedZ", Convert.ToString(PrintConfig.z_PrintSpeed));
                }
                if (PrintConfig.z_TearOffFlag == 1)
                {
                    process_data("EditTearOffZ", Convert.ToString(PrintConfig.z_TearOff));
                }
                if (PrintConfig.z_PrintModeFlag == 1)
                {
                    // z_PrintMode, z_MediaPowerUp and z_HeadClose are sent as their value minus
                    // one, so a reading of 1 selects index 0.
                    process_data("ComboBoxPrintModeZ", (PrintConfig.z_PrintMode - 1).ToString());
                }
                if (PrintConfig.z_PrintWidthFlag == 1)
                {
                    process_data("EditPrintWidthZ", MAC + Globol.data_separ + Convert.ToString(PrintConfig.z_PrintWidth));
                }
                if (PrintConfig.z_ControlPrefixFlag == 1)
                {
                    // The prefix and delimiter numbers are cast to char and shown as a single
                    // character; for example, 65 becomes "A".
                    process_data("EditControlPrefixZ", Convert.ToString((char)PrintConfig.z_ControlPrefix));
                }
                if (PrintConfig.z_FormatPrefixFlag == 1)
                {
                    process_data("EditFormatPrefixZ", Convert.ToString((char)PrintConfig.z_FormatPrefix));
                }
                if (PrintConfig.z_DelimiterCharFlag == 1)
                {
                    process_data("EditDelimiterCharZ", Convert.ToString((char)PrintConfig.z_DelimiterChar));
                }
                if (PrintConfig.z_MediaPowerUpFlag == 1)
                {
                    process_data("ComboBoxMediaPowerUpZ", (PrintConfig.z_MediaPowerUp - 1).ToString());
                }
                if (PrintConfig.z_HeadCloseFlag == 1)
                {
                    process_data("ComboBoxHeadCloseZ", (PrintConfig.z_HeadClose - 1).ToString());
                }
                if (PrintConfig.z_LabelTopFlag == 1)
                {
                    process_data("EditLabelTopZ", Convert.ToString(PrintConfig.z_LabelTop));
                }
                if (PrintConfig.z_LeftPositionFlag == 1)
                {
                    process_data("EditLeftPositionZ", Convert.ToString(PrintConfig.z_LeftPosition));
                }
            }
            else if (tab_sel.Equals(str_tab_s))
            {
                // The S tab reads with arg 8. Its gap and label sizes carry the MAC prefix like
                // the basic tab's size fields, while its pitch and offset values are sent bare.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 8;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                //update printer config
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                if (PrintConfig.s_PrintSpeedFlag == 1)
                {
                    process_data("EditPrintSpeedS", Convert.ToString(PrintConfig.s_PrintSpeed));
                }
                if (PrintConfig.s_DarknessFlag == 1)
                {
                    process_data("EditDarknessS", Convert.ToString(PrintConfig.s_Darkness));
                }
                if (PrintConfig.s_SensorTypeFlag == 1)
                {
                    process_data("ComboBoxMediaSensorS", Convert.ToString(PrintConfig.s_SensorType));
                }
                if (PrintConfig.s_LabelGapFlag == 1)
                {
                    process_data("EditGapSizeS", MAC + Globol.data_separ + Convert.ToString(PrintConfig.s_LabelGap));
                }
                if (PrintConfig.s_HLabelSizeFlag == 1)
                {
                    process_data("EditWidthS", MAC + Globol.data_separ + Convert.ToString(PrintConfig.s_HLabelSize));
                }
                if (PrintConfig.s_VLabelSizeFlag == 1)
                {
                    process_data("EditHeightS", MAC + Globol.data_separ + Convert.ToString(PrintConfig.s_VLabelSize));
                }
                if (PrintConfig.s_HCorrectionPitchValueFlag == 1)
                {
                    process_data("EditReferenceXS", Convert.ToString(PrintConfig.s_HCorrectionPitchValue));
                }
                if (PrintConfig.s_VCorrectionPitchValueFlag == 1)
                {
                    process_data("EditReferenceYS", Convert.ToString(PrintConfig.s_VCorrectionPitchValue));
                }
                if (PrintConfig.s_LabelPitchOffsetFlag == 1)
                {
                    process_data("EditPitchOffsetS", Convert.ToString(PrintConfig.s_LabelPitchOffset));
                }
                if (PrintConfig.s_TearOffOffsetFlag == 1)
                {
                    process_data("EditTearOffOffsetS", Convert.ToString(PrintConfig.s_TearOffOffset));
                }
                if (PrintConfig.s_CutterOffsetFlag == 1)
                {
                    process_data("EditCutterOffsetS", Convert.ToString(PrintConfig.s_CutterOffset));
                }
                if (PrintConfig.s_DispenserOffsetFlag == 1)
                {
                    process_data("EditDispenserOffsetS", Convert.ToString(PrintConfig.s_DispenserOffset));
                }
            }
            else if (tab_sel.Equals(str_tab_d))
            {
                // The D tab reads with arg 6; label width and the column and row offsets carry the
                // MAC prefix.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 6;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                if (PrintConfig.d_HeatFlag == 1)
                {
                    process_data("EditHeatD", Convert.ToString(PrintConfig.d_Heat));
                }
                if (PrintConfig.d_PrintSpeedFlag == 1)
                {
                    // d_PrintSpeed is formatted with "0.00" under the current culture, so 3.5
                    // shows as "3.50", or "3,50" where a comma is the decimal separator. The outer
                    // Convert.ToString returns that string as it is.
                    process_data("EditPrintSpeedD", Convert.ToString(PrintConfig.d_PrintSpeed.ToString("0.00")));
                }
                if (PrintConfig.d_LabelWidthFlag == 1)
                {
                    process_data("EditLabelWidthD", MAC + Globol.data_separ + Convert.ToString(PrintConfig.d_LabelWidth));
                }
                if (PrintConfig.d_PresentSensorFlag == 1)
                {
                    // Present sensor, cutter and control codes are sent as their value minus one
                    // to serve as combo indexes.
                    process_data("ComboBoxPresentSensorD", (PrintConfig.d_PresentSensor - 1).ToString());
                }
                if (PrintConfig.d_PresentSensorFlag == 1)
                {
                    process_data("ComboBoxCutterEquippedD", (PrintConfig.d_CutterEquipped - 1).ToString());
                }
                if (PrintConfig.d_ControlCodesFlag == 1)
                {
                    process_data("ComboBoxControlCodesD", (PrintConfig.d_ControlCodes - 1).ToString());
                }
                if (PrintConfig.d_ColumnOffsetFlag == 1)
                {
                    process_data("EditColumnOffsetD", MAC + Globol.data_separ + Convert.ToString(PrintConfig.d_ColumnOffset));
                }
                if (PrintConfig.d_RowOffsetFlag == 1)
                {
                    process_data("EditRowOffsetD", MAC + Globol.data_separ + Convert.ToString(PrintConfig.d_RowOffset));
                }
            }
            else if (tab_sel.Equals(str_tab_rs232))
            {
                // The RS-232 tab reads with arg 2.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 2;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                // BaudRate is sent minus one as its combo index, whereas DataBit, Parity and
                // StopBit are passed as read.
                if (PrintConfig.BaudRateFlag == 1)
                {
                    process_data("ComboBoxBaudrate", (PrintConfig.BaudRate - 1).ToString());
                }
                if (PrintConfig.DataBitFlag == 1)
                {
                    process_data("ComboBoxDatabit", PrintConfig.DataBit.ToString());
                }
                if (PrintConfig.ParityFlag == 1)
                {
                    process_data("ComboBoxParity", PrintConfig.Parity.ToString());
                }
                if (PrintConfig.StopBitFlag == 1)
                {
                    process_data("ComboBoxStopBit", PrintConfig.StopBit.ToString());
                }
            }
            else if (tab_sel.Equals(str_tab_ethernet))
            {
                // The MAC box is disabled before the read and is not re-enabled here; it is still
                // filled from the read below.
                process_control_enabled("EditMACAddr", false);
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                ret = cp.CmdParser(Form1._eCommnadNum.IP_READ, inter, ref info);
                PrintConfig = (Parser._PrinterConfig)info;
                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                // With DHCP on, the IP box shows LastUsedIP; with it off, the stored IPData.
                // RadioGroupDHCP1 gets "1" or "0" to match.
                if (PrintConfig.DHCP == true)
                {
                    process_data("RadioGroupDHCP1", "1");
                    process_data("EditIP", PrintConfig.LastUsedIP);
                }
                else
                {
                    process_data("RadioGroupDHCP1", "0");
                    process_data("EditIP", PrintConfig.IPData);
                }
                process_data("EditMask", PrintConfig.MaskData);
                process_data("EditGateWay", PrintConfig.GateWayData);

                process_data("EditPrinterName", PrintConfig.PrinterName);
                process_data("EditMACAddr", PrintConfig.MACAddr);
                process_data("EditRaw", PrintConfig.RawPort);

                // check_RadioGroupDHCP runs only after the radio value and all the address fields
                // have been written.
                check_RadioGroupDHCP();

            }
            else if (tab_sel.Equals(str_tab_bluetooth))
            {
                // The Bluetooth tab reads with arg 4, and IsBT decides whether values are shown or
                // the controls are disabled.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 4;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }
                // An IsBT of 0 disables every Bluetooth control and writes no values. Any other
                // value fills the name, PIN, MAC and software fields and leaves the controls'
                // enabled state unchanged.
                if (PrintConfig.IsBT == 0)
                {
                    process_control_enabled("EditBTName", false);
                    process_control_enabled("EditBTPinCode", false);
                    process_control_enabled("BlueToothMaster", false);
                    process_control_enabled("ScanBT", false);
                    process_control_enabled("EditBTMACAddress", false);
                    process_control_enabled("EditBTSoftware", false);
                    process_control_enabled("EditBTName_d", false);
                    process_control_enabled("EditBTMAC_d", false);
                }
                else
                {
                    process_data("EditBTName", PrintConfig.BTName);
                    process_data("EditBTPinCode", PrintConfig.BTPinCode);
                    process_data("EditBTMACAddress", PrintConfig.BTMacAddr);
                    process_data("EditBTSoftware", PrintConfig.BTSoftware);
                }
            }
            else
            {
                bool ismultiple = false;
                // ismultiple is true only when last_sel is 0 and all_printers holds more than one
                // entry. It is used at the end of this branch to disable the name and address
                // controls.
                if (last_sel == 0 && all_printers.Count > 1)
                {
                    ismultiple = true;
                }
                // This fallback branch reads with arg 3 and serves every tab not matched above.
                Parser._PrinterConfig PrintConfig = new Parser._PrinterConfig();
                Object info = PrintConfig;
                int arg = 3;
                ret = cp.CmdParser(Form1._eCommnadNum.READ_PRINTER_CONFIG, inter, ref info, arg);
                PrintConfig = (Parser._PrinterConfig)info;

                if (printer_config_data.ContainsKey(MAC))
                {
                    printer_config_data[MAC] = PrintConfig;
                }
                else
                {
                    printer_config_data.Add(MAC, PrintConfig);
                }

                // This flag is true when advanced Wi-Fi is supported, that is
                // edition 108 or later, or either global support switch. The button stays disabled
                // without the permission or when the module flag is set.
                bool support_advanced_wifi = (Globol._support_target || Globol._support_id_service || PrintConfig.Edition >= 108);
                // Example: with permission granted, no kcodes module, neither switch set and
                // Edition 107, support_advanced_wifi is false and the button is disabled; Edition
                // 108 would enable it.
                process_control_enabled("ButtonWifiAdvanced", (!_have_wifi_advanced_permission) || Globol._support_kcodes_module ? false : support_advanced_wifi);

                // A printer below edition 108 with neither switch set has EditRawWifi disabled,
                // and 6 is passed to process_remove_combobox_data for the encryption combo.
                if (PrintConfig.Edition < 108 && !Globol._support_target && !Globol._support_id_service)
                {
                    process_control_enabled("EditRawWifi", false);
                    process_remove_combobox_data("ComboBoxWiFiEncryption", 6);
                }
                // An IsWiFi of 0 disables every Wi-Fi control, including the EAP fields and browse
                // buttons, and writes no Wi-Fi values.
                if (PrintConfig.IsWiFi == 0)
                {
                    process_control_enabled("EditWiFiSSID", false);
                    process_control_enabled("ComboBoxWiFiEncryption", false);
                    process_control_enabled("EditWiFiKey", false);
                    process_control_enabled("ComboBoxWiFiDHCP", false);
                    process_control_enabled("EditWiFiIP", false);
                    process_control_enabled("EditWiFiMask", false);
                    process_control_enabled("EditWiFiGateway", false);
                    //eap method
                    process_control_enabled("ComboBoxEAPType", false);
                    process_control_enabled("edtWiFiSrvCerPath", false);
                    process_control_enabled("ButtonBrowse1", false);
                    process_control_enabled("edtWiFiClientCerPath", false);
                    process_control_enabled("ButtonBrowse2", false);
                    process_control_enabled("edtWiFiPrivKeyPath", false);
                    process_control_enabled("ButtonBrowse3", false);
                    process_control_enabled("edtWiFiPACPath", false);
                    process_control_enabled("ButtonBrowse4", false);
                    process_control_enabled("EditUsername", false);
                    process_control_enabled("EditPassword", false);
                    process_control_enabled("edtWiFiMac", false);

                    process_control_enabled("Edit1Printname", false);
                    process_control_enabled("EditRawWifi", false);
                    process_control_enabled("ButtonScanAPInt", false);
                }
                else
                {
                    // The SSID is written whenever Wi-Fi is present, with no flag check.
                    process_data("EditWiFiSSID", PrintConfig.WiFiSSID);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        // When a value is not reported, EditFreqSel gets "-1", while EditReJoin
                        // and EditCmdPort get an empty string.
                        process_data("EditFreqSel", PrintConfig.WiFiFreqSelFlag == 1 ? PrintConfig.WiFiFreqSel.ToString() : "-1");
                        process_data("EditReJoin", PrintConfig.WiFiReJoinFlag == 1 ? PrintConfig.WiFiReJoin.ToString() : "");
                        process_data("EditCmdPort", PrintConfig.WiFiCmdPortFlag == 1 ? PrintConfig.WiFiCmdPort.ToString() : "");
                    }
                    // Raw port, trigger and delta are filled under the same capability test that
                    // decides whether EditRawWifi is disabled above.
                    if (PrintConfig.Edition >= 108 || Globol._support_target || Globol._support_id_service)
                    {
                        process_data("EditRawWifi", PrintConfig.WiFiRawPort);
                        process_data("EditWifiTrig", PrintConfig.WiFiTrig);
                        process_data("EditWifiDelta", PrintConfig.WiFiDelta);
                    }
                    if (PrintConfig.WiFiEncryptionFlag == 1)
                    {
                        // The EAP fields are filled only for value 6 on capable printers, edition
                        // 108 or later or either support switch, as the combo keeps entry 6. The
                        // upper nibble of WiFiEapType holds the EAP type counted from 1, so 0x20
                        // gives index 1.
                        if (PrintConfig.WiFiEncryption == 6 &&
                            (PrintConfig.Edition >= 108 || Globol._support_target || Globol._support_id_service))
                        {
                            process_data("ComboBoxEAPType", ((PrintConfig.WiFiEapType >> 4) - 1).ToString());
                            process_data("EditUsername", PrintConfig.WiFiUsername);
                            process_data("EditPassword", PrintConfig.WiFiPasswd);
                        }
                        else if (PrintConfig.WiFiEncryption == 6)
                        {
                            process_data("ComboBoxWiFiEncryption", "-1");
                        }
                        // The combo index is WiFiEncryption minus one, so 6 selects index 5. The
                        // selection handler is then called directly with null sender and args, so
                        // its logic also runs for the value just read.
                        process_data("ComboBoxWiFiEncryption", (PrintConfig.WiFiEncryption - 1).ToString());
                        ComboBoxWiFiEncryption_SelectedIndexChanged(null, null);
                    }
                    if (PrintConfig.WiFiKeyFlag == 1)
                    {
                        process_data("EditWiFiKey", PrintConfig.WiFiKey);
                    }
                    process_data("edtWiFiMac", PrintConfig.WiFiMacAddr);
                    if (PrintConfig.WiFiPrinterNameFlag == 1)
                    {
                        process_data("Edit1Printname", PrintConfig.WiFiPrinterName);
                    }
                    if (PrintConfig.WiFiIPFlag == 1)
                    {
                        process_data("ComboBoxWiFiDHCP", "1");
                        if (!PrintConfig.WiFiIP.Replace("\0", "").Equals("0.0.0.0"))
                        {
                            process_data("ComboBoxWiFiDHCP", "0");
                            process_data("EditWiFiIP", PrintConfig.WiFiIP);
                            if (PrintConfig.WiFiMaskFlag == 1)
                            {
                                process_data("EditWiFiMask", PrintConfig.WiFiMask);
                            }
                            if (PrintConfig.WiFiGatewayFlag == 1)
                            {
                                process_data("EditWiFiGateway", PrintConfig.WiFiGateway);
                            }
                        }
                        else
                        {
                            process_data("EditWiFiIP", PrintConfig.WiFiCIP);
                            process_data("EditWiFiMask", PrintConfig.WiFiCMask);
                            process_data("EditWiFiGateway", PrintConfig.WiFiCGateway);
                        }
                    }
                    else
                    {
                        process_data("ComboBoxWiFiDHCP", "-1");
                    }
                    // These five controls take their enabled state from ismultiple after the
                    // values are written; in the multiple case they are disabled, though they
                    // still show this printer's values.
                    process_control_enabled("Edit1Printname", !ismultiple);
                    process_control_enabled("ComboBoxWiFiDHCP", !ismultiple);
                    process_control_enabled("EditWiFiIP", !ismultiple);
                    process_control_enabled("EditWiFiMask", !ismultiple);
                    process_control_enabled("EditWiFiGateway", !ismultiple);
                }
            }

            // ret holds the result of the command that decided this path: the scan, the tab's
            // config read, or for the info tab the status read if it failed. The entry is found by
            // the label "name (ip)".
            if(ret != (int)Parser._return._OK)
            {
                process_comboprinter_online(li["name"] + " (" + li["ip"] + ")", false);
            }
            else
            {
                process_comboprinter_online(li["name"] + " (" + li["ip"] + ")", true);
            }

            // The event taken from li is set after all control updates, so anything waiting on it
            // resumes only once this printer's read is finished.
            ManualResetEvent ev = (ManualResetEvent)li["event"];
            ev.Set();
 
        }
    }
}
