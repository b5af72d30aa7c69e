/*
 * Takes the values on the printer settings page, stores them in each targeted printer's cached
 * configuration, and hands them to background threads for sending. The button click handler first
 * picks a send mode from the pressed button and a list of printer keys from the printer combo. For
 * each printer that has both a read config and discovery data, it compares only the fields of the
 * selected tab with the cached values and sets a Flag per field. The edited config is written back
 * into printer_config_data, and then a t_SavePrinterConfig thread is started for that printer with
 * a SortedList of named arguments. A final t_processButton thread receives every per-printer
 * ManualResetEvent, so it runs with the complete set once all sending threads have been launched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Net.NetworkInformation;
using System.IO;
using System.Management;
using System.Text;

namespace NewDiagTool
{
	public partial class ProfileForm : Form
	{

        /// <summary>
        /// Handler for every "set" button on the settings page. It runs on the UI thread and stores
        /// the page's values into the cached config of each targeted printer. Each changed field
        /// gets its Flag set to 1; an unchanged or untouched field gets 0. It then starts one
        /// sending thread per printer, plus one thread that waits on all of them. The buttons
        /// disabled here are not re-enabled in this method.
        /// </summary>
        private void ButtonConfigSet_Click(object sender, EventArgs e)
        {
            // The password, wireless key and user name boxes are masked again before any values
            // are read, so they do not stay visible after a set.
            char passwordReplacement = '*';
            EditPassword.PasswordChar = passwordReplacement;
            // The chained assignment is evaluated right to left, so EditUsername gets the mask
            // character first and EditWiFiKey takes the same value from it. All three boxes then
            // share one mask, and their Text is unchanged, so the comparisons further down still
            // see the real typed values.
            EditWiFiKey.PasswordChar = EditUsername.PasswordChar = passwordReplacement;

            // At most one of these two flags becomes true, and both stay false for every button
            // other than the three named below. Both false means a plain config send, where the
            // thread gets a config entry and no ethernet_type.
            bool is_ethernet = false;
            bool is_raw = false;
            // The handler relies on sender being a Button, because the result of the as cast is
            // used right away with no null check, so it should only be wired to Button controls.
            Button button = sender as Button;
            // The pressed button and the read button are disabled so the user cannot start a
            // second set or a read while the sending threads run.
            button.Enabled = false;
            // ButtonRead is disabled before any printer is checked, so it is disabled even when
            // every printer is later skipped and no sending thread starts.
            ButtonRead.Enabled = false;
            // The pressed button's Name picks the send mode. The names are compared as literals,
            // so renaming these controls in the designer silently changes which mode is used.
            if (button.Name.Equals("ButtonSetRaw"))
            {
                // Raw mode only replaces the config fields on the Ethernet tab, where raw_string
                // is filled from the raw box. If this button is pressed while another tab is
                // shown, that tab's fields are still compared, flagged and stored back, but the
                // thread gets the raw entry with an empty string and no config entry.
                is_raw = true;
            }
            else if (button.Name.Equals("ButtonSetIP") || button.Name.Equals("ButtonSetPrinterName"))
            {
                // Two different buttons lead to the same flag, so the button object is kept and
                // its Name is passed on later to tell the two apart.
                is_ethernet = true;
            }

            // Either every known printer is targeted or only the selected one. Keys are taken by
            // position from all_printers, so its order must match the combo's item order.
            String[] printer_keys = null;
            // ComboPrinter must have a selected item here, because ToString is called on
            // SelectedItem directly. The all entry is recognised by its text and not by its
            // position.
            if (ComboPrinter.SelectedItem.ToString().Equals(Globol.str_all))
            {
                // The array is sized from all_printers.Count, so an empty collection gives an
                // empty array, the loop below starts no sending threads, and only the waiter
                // thread runs.
                printer_keys = new String[all_printers.Count];
                for (int i = 0; i < all_printers.Count; i++)
                {
                    // GetKey returns an object, and the cast to String means the collection must
                    // be keyed by strings. The same keys then look up printer_config_data,
                    // discover_data and dpi_data, so all four must use one key per printer.
                    printer_keys[i] = (String)all_printers.GetKey(i);
                }
            }
            else
            {
                // When the combo's first item is the "all" entry, the combo index is one ahead of
                // the all_printers index. For example, with "all" at index 0 and the second
                // printer selected (index 2), GetKey(1) is used. If there is no "all" entry, the
                // index is used as is.
                printer_keys = new String[] { (String)all_printers.GetKey(ComboPrinter.SelectedIndex - (ComboPrinter.Items[0].ToString().Equals(Globol.str_all) ? 1 : 0)) };
            }

            // Each sending thread gets its own event. The whole list is later handed to
            // t_processButton so it can tell when every printer has finished.
            List<ManualResetEvent> manualEvents = new List<ManualResetEvent>();
            // Each pass builds and launches one printer's send on its own. The continue statements
            // in the D and Basic branches drop a printer before its config is stored back, its
            // event is created or its thread is started.
            for (int i = 0; i < printer_keys.Length; i++)
            {
                // A printer is skipped without any message unless both a read config and discovery
                // data exist for it. In that case no event is added for it, and the waiter never
                // waits on it.
                if (printer_config_data.ContainsKey(printer_keys[i]) && discover_data.ContainsKey(printer_keys[i]))
                {
                    // unit is the per-printer factor used to turn length fields typed on the page
                    // into device units.
                    float unit = get_unit(printer_keys[i]);
                    Parser._PrinterConfig printer_config = new Parser._PrinterConfig();
                    // raw_string stays empty unless the Ethernet tab is shown in raw mode, so a
                    // raw send from any other tab passes an empty string to the thread.
                    String raw_string = String.Empty;
                    // The object taken from printer_config_data replaces the one created just
                    // above and is stored back at the end. _PrinterConfig is a value type if the
                    // store back is needed, so the edits below work on a copy until then.
                    printer_config = (Parser._PrinterConfig)printer_config_data[printer_keys[i]];
                    SortedList send_args = new SortedList();
                    // The discovery entry supplies row_data[1] and row_data[2], which become the
                    // mac and ip arguments below, and _interface, which decides whether a usb
                    // argument is added. On the WiFi tab the same entry is also kept for a
                    // restart.
                    Form1.Discovery_Data _to_set_discovery_data = (Form1.Discovery_Data)discover_data[printer_keys[i]];
                    // _tmp is scratch space reused for each text field in turn. Some branches
                    // overwrite it with a clamped value before converting, so it must be reloaded
                    // from its box before each field.
                    String _tmp = String.Empty;

                    // Only the fields of the currently shown tab are compared and flagged. Flags
                    // for fields on other tabs keep whatever value they already had in the stored
                    // config.
                    if (tab_sel.Equals(str_tab_rs232))
                    {
                        // The combo rule below is repeated for each combo. Globol.diff_char marks
                        // a value that differs between printers in all-printer mode, and index 0
                        // means "no choice", so both leave the field unflagged. Most combos store
                        // SelectedIndex - 1 to drop that placeholder, but the baud rate combo
                        // stores SelectedIndex itself.
                        if (!ComboBoxBaudrate.SelectedItem.Equals(Globol.diff_char) && ComboBoxBaudrate.SelectedIndex > 0)
                        {
                            // The guard above requires an index above 0, and the index is stored
                            // without an offset, so the BaudRate written here is always at least
                            // 1. For example, choosing the item at index 2 stores 2.
                            if (printer_config.BaudRate != ComboBoxBaudrate.SelectedIndex)
                            {
                                printer_config.BaudRateFlag = 1;
                                // The new value is written only when it differs, so the stored
                                // config matches the combo either way. For example, a stored 4
                                // with index 4 leaves BaudRate at 4 and its Flag at 0.
                                printer_config.BaudRate = ComboBoxBaudrate.SelectedIndex;
                            }
                            else
                                printer_config.BaudRateFlag = 0;
                        }
                        else
                            printer_config.BaudRateFlag = 0;


                        // Data bit drops the placeholder item: index 1 is stored as 0 and index 3
                        // as 2. A stored value of 0 is therefore matched by index 1 and not by
                        // index 0.
                        if (!ComboBoxDatabit.SelectedItem.Equals(Globol.diff_char) && ComboBoxDatabit.SelectedIndex > 0)
                        {
                            if (printer_config.DataBit != ComboBoxDatabit.SelectedIndex - 1)
                            {
                                printer_config.DataBitFlag = 1;
                                printer_config.DataBit = ComboBoxDatabit.SelectedIndex - 1;
                            }
                            else
                                printer_config.DataBitFlag = 0;
                        }
                        else
                            printer_config.DataBitFlag = 0;

                        // Parity and stop bit use the same minus-one mapping as data bit, so the
                        // position of each combo item is the value that ends up in the config.
                        if (!ComboBoxParity.SelectedItem.Equals(Globol.diff_char) && ComboBoxParity.SelectedIndex > 0)
                        {
                            if (printer_config.Parity != ComboBoxParity.SelectedIndex - 1)
                            {
                                printer_config.ParityFlag = 1;
                                printer_config.Parity = ComboBoxParity.SelectedIndex - 1;
                            }
                            else
                                printer_config.ParityFlag = 0;
                        }
                        else
                            printer_config.ParityFlag = 0;

                        if (!ComboBoxStopBit.SelectedItem.Equals(Globol.diff_char) && ComboBoxStopBit.SelectedIndex > 0)
                        {
                            if (printer_config.StopBit != ComboBoxStopBit.SelectedIndex - 1)
                            {
                                printer_config.StopBitFlag = 1;
                                printer_config.StopBit = ComboBoxStopBit.SelectedIndex - 1;
                            }
                            else
                                printer_config.StopBitFlag = 0;

                        }
                        else
                            printer_config.StopBitFlag = 0;
                    }
                    else if (tab_sel.Equals(str_tab_advanced))
                    {
                        // Gap, black-line and continuous intensity are compared as text but stored
                        // as rounded integers. Once a typed 50.4 has been stored as 50, typing
                        // 50.4 again still differs from the text "50", so it is flagged and 50 is
                        // stored again on every set.
                        _tmp = EditGapInten.Text;
                        // The text-box rule below is repeated for each text field: skip the diff
                        // marker and non-numeric text. Here the comparison is done on text, so
                        // "50.0" against a stored 50 counts as a change. The value is rounded with
                        // Math.Round, which uses banker's rounding, so 2.5 becomes 2.
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            if (!_tmp.Equals(printer_config.GapInten.ToString()))
                            {
                                printer_config.GapIntenFlag = 1;
                                // Convert.ToSingle with a string parses using the current culture,
                                // so the decimal separator typed has to match the PC's regional
                                // setting for the value to convert as intended.
                                printer_config.GapInten = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));

                            }
                            else
                                printer_config.GapIntenFlag = 0;
                        }
                        else
                            printer_config.GapIntenFlag = 0;

                        // Black-line intensity repeats the gap intensity rule, including the text
                        // comparison against the stored integer's ToString.
                        _tmp = EditBlineInten.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            if (!_tmp.Equals(printer_config.BlineInten.ToString()))
                            {
                                printer_config.BlineIntenFlag = 1;
                                printer_config.BlineInten = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                            }
                            else
                                printer_config.BlineIntenFlag = 0;
                        }
                        else
                            printer_config.BlineIntenFlag = 0;

                        // With a stored 40, typing "040" counts as a change and stores 40 again,
                        // because the texts differ. Typing "40" matches and clears the Flag.
                        _tmp = EditContinuousInten.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            if (!_tmp.Equals(printer_config.ConInten.ToString()))
                            {
                                printer_config.ConIntenFlag = 1;
                                printer_config.ConInten = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                            }
                            else
                                printer_config.ConIntenFlag = 0;
                        }
                        else
                            printer_config.ConIntenFlag = 0;

                        // AutoThreshold and every later combo on this tab use the minus-one
                        // mapping that removes the placeholder, so the item at index 1 always
                        // stores 0.
                        if (!ComboBoxThreshold.SelectedItem.Equals(Globol.diff_char) && ComboBoxThreshold.SelectedIndex > 0)
                        {
                            if (printer_config.AutoThreshold != ComboBoxThreshold.SelectedIndex - 1)
                            {
                                printer_config.AutoThresholdFlag = 1;
                                printer_config.AutoThreshold = ComboBoxThreshold.SelectedIndex - 1;
                            }
                            else
                                printer_config.AutoThresholdFlag = 0;
                        }
                        else
                            printer_config.AutoThresholdFlag = 0;

                        // Country is stored as a list position and not read from the item text, so
                        // the order of the combo's items decides which number is written.
                        if (!ComboBoxCountryCode.SelectedItem.Equals(Globol.diff_char) && ComboBoxCountryCode.SelectedIndex > 0)
                        {
                            if (printer_config.Country != ComboBoxCountryCode.SelectedIndex - 1)
                            {
                                printer_config.CountryFlag = 1;
                                printer_config.Country = ComboBoxCountryCode.SelectedIndex - 1;
                            }
                            else
                                printer_config.CountryFlag = 0;
                        }
                        else
                            printer_config.CountryFlag = 0;

                        if (!ComboBoxHead.SelectedItem.Equals(Globol.diff_char) && ComboBoxHead.SelectedIndex > 0)
                        {
                            if (printer_config.Head != ComboBoxHead.SelectedIndex - 1)
                            {
                                printer_config.HeadFlag = 1;
                                printer_config.Head = ComboBoxHead.SelectedIndex - 1;
                            }
                            else
                                printer_config.HeadFlag = 0;
                        }
                        else
                            printer_config.HeadFlag = 0;

                        if (!ComboBoxReprint.SelectedItem.Equals(Globol.diff_char) && ComboBoxReprint.SelectedIndex > 0)
                        {
                            if (printer_config.Reprint != ComboBoxReprint.SelectedIndex - 1)
                            {
                                printer_config.ReprintFlag = 1;
                                printer_config.Reprint = ComboBoxReprint.SelectedIndex - 1;
                            }
                            else
                                printer_config.ReprintFlag = 0;
                        }
                        else
                            printer_config.ReprintFlag = 0;

                        if (!ComboBoxRibbon.SelectedItem.Equals(Globol.diff_char) && ComboBoxRibbon.SelectedIndex > 0)
                        {
                            if (printer_config.Ribbon != ComboBoxRibbon.SelectedIndex - 1)
                            {
                                printer_config.RibbonFlag = 1;
                                printer_config.Ribbon = ComboBoxRibbon.SelectedIndex - 1;
                            }
                            else
                                printer_config.RibbonFlag = 0;
                        }
                        else
                            printer_config.RibbonFlag = 0;

                        if (!ComboBoxRibbonSensor.SelectedItem.Equals(Globol.diff_char) && ComboBoxRibbonSensor.SelectedIndex > 0)
                        {
                            if (printer_config.RibbonSensor != ComboBoxRibbonSensor.SelectedIndex - 1)
                            {
                                printer_config.RibbonSensorFlag = 1;
                                printer_config.RibbonSensor = ComboBoxRibbonSensor.SelectedIndex - 1;
                            }
                            else
                                printer_config.RibbonSensorFlag = 0;
                        }
                        else
                            printer_config.RibbonSensorFlag = 0;

                        if (!ComboBoxRibbonEncoder.SelectedItem.Equals(Globol.diff_char) && ComboBoxRibbonEncoder.SelectedIndex > 0)
                        {
                            if (printer_config.RibbonEncoder != ComboBoxRibbonEncoder.SelectedIndex - 1)
                            {
                                printer_config.RibbonEncoderFlag = 1;
                                printer_config.RibbonEncoder = ComboBoxRibbonEncoder.SelectedIndex - 1;
                            }
                            else
                                printer_config.RibbonEncoderFlag = 0;
                        }
                        else
                            printer_config.RibbonEncoderFlag = 0;

                        if (!ComboFindMe.SelectedItem.Equals(Globol.diff_char) && ComboFindMe.SelectedIndex > 0)
                        {
                            if (printer_config.FindMe != ComboFindMe.SelectedIndex - 1)
                            {
                                printer_config.FindMeFlag = 1;
                                printer_config.FindMe = ComboFindMe.SelectedIndex - 1;
                            }
                            else
                                printer_config.FindMeFlag = 0;
                        }
                        else
                            printer_config.FindMeFlag = 0;

                        // Print quality is compared and stored as the item's text, not its index.
                        // When the printer reported no value (null), this field is never flagged.
                        if (printer_config.PrintQuality != null && !ComboPrintQuality.SelectedItem.Equals(Globol.diff_char) && ComboPrintQuality.SelectedIndex > 0)
                        {
                            // string.Equals here is an exact, case-sensitive comparison, so an
                            // item text that differs only in case from the printer's reported
                            // value counts as a change.
                            if (!printer_config.PrintQuality.Equals(ComboPrintQuality.SelectedItem.ToString()))
                            {
                                printer_config.PrintQualityFlag = 1;
                                // The item text itself is stored instead of an index, so changing
                                // the combo's displayed texts changes what is stored and sent.
                                printer_config.PrintQuality = ComboPrintQuality.SelectedItem.ToString();
                            }
                            else
                                printer_config.PrintQualityFlag = 0;
                        }
                        else
                            printer_config.PrintQualityFlag = 0;

                        // Unlike the intensity fields, stand-by and sleep times are compared as
                        // rounded integers. For example, typing 5.0 against a stored 5 rounds to 5
                        // and leaves the Flag at 0.
                        _tmp = EditStandByTime.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            // Stand-by and sleep times round half away from zero, unlike the other
                            // numeric fields. For example, 2.5 becomes 3 here but 2 elsewhere.
                            int sbt = Convert.ToInt32(Math.Round(Convert.ToDouble(_tmp), 0, MidpointRounding.AwayFromZero));
                            // The rounded value is computed once and used for both the comparison
                            // and the store, so they cannot disagree. For example, 7.5 becomes 8,
                            // and a stored 8 is left unflagged.
                            if (sbt != printer_config.StandByTime)
                            {
                                printer_config.StandByTimeFlag = 1;
                                printer_config.StandByTime = sbt;
                            }
                            else
                                printer_config.StandByTimeFlag = 0;
                        }
                        else
                            printer_config.StandByTimeFlag = 0;

                        _tmp = EditSleepTime.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            int sct = Convert.ToInt32(Math.Round(Convert.ToDouble(_tmp), 0, MidpointRounding.AwayFromZero));
                            if (sct != printer_config.SleepTime)
                            {
                                printer_config.SleepTimeFlag = 1;
                                printer_config.SleepTime = sct;
                            }
                            else
                                printer_config.SleepTimeFlag = 0;
                        }
                        else
                            printer_config.SleepTimeFlag = 0;

                        if (!ComboKeepAlive.SelectedItem.Equals(Globol.diff_char) && ComboKeepAlive.SelectedIndex > 0)
                        {
                            if (printer_config.KeepAlive != ComboKeepAlive.SelectedIndex - 1)
                            {
                                printer_config.KeepAliveFlag = 1;
                                printer_config.KeepAlive = ComboKeepAlive.SelectedIndex - 1;
                            }
                            else
                                printer_config.KeepAliveFlag = 0;
                        }
                        else
                            printer_config.KeepAliveFlag = 0;

                    }
                    else if (tab_sel.Equals(str_tab_c))
                    {
                        // Emulation is the only field on this tab, and it follows the minus-one
                        // combo rule: the item at index 1 stores 0 and index 2 stores 1.
                        if (!ComboBoxEmulation.SelectedItem.Equals(Globol.diff_char) && ComboBoxEmulation.SelectedIndex > 0)
                        {
                            if (printer_config.Emulation != ComboBoxEmulation.SelectedIndex - 1)
                            {
                                printer_config.EmulationFlag = 1;
                                printer_config.Emulation = ComboBoxEmulation.SelectedIndex - 1;
                            }
                            else
                                printer_config.EmulationFlag = 0;
                        }
                        else
                            printer_config.EmulationFlag = 0;

                    }
                    else if (tab_sel.Equals(str_tab_s))
                    {
                        // Clamping replaces the text in _tmp, so the rounding and comparison below
                        // work on "2" or "12" when the typed value is out of range.
                        _tmp = EditPrintSpeedS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            // Print speed is clamped to 2..12 and stored with 2 subtracted. For
                            // example, typing 15 stores 10, and typing 1 stores 0. A decimal value
                            // such as "4.5" is clamped as a number and rounded below.
                            if (Convert.ToSingle(_tmp) < 2)
                                _tmp = "2";
                            else if (Convert.ToSingle(_tmp) > 12)
                                _tmp = "12";

                            // Rounding happens after clamping, so 3.5 rounds to 4 and stores 2,
                            // 2.5 rounds to 2 and stores 0, and 12.4 passes the clamp, rounds to
                            // 12 and stores 10. The stored value therefore always lies between 0
                            // and 10.
                            if (printer_config.s_PrintSpeed != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))) - 2)
                            {
                                printer_config.s_PrintSpeedFlag = 1;
                                printer_config.s_PrintSpeed = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))) - 2;
                            }
                            else
                                printer_config.s_PrintSpeedFlag = 0;
                        }
                        else
                            printer_config.s_PrintSpeedFlag = 0;

                        _tmp = EditDarknessS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp))
                        {
                            // Darkness is clamped to 1..5 and stored without an offset.
                            if (Convert.ToSingle(_tmp) < 1)
                                _tmp = "1";
                            else if (Convert.ToSingle(_tmp) > 5)
                                _tmp = "5";

                            // Because the clamp comes before rounding, 5.4 passes the clamp and
                            // rounds to 5, while 0.6 is raised to 1 first. The stored darkness
                            // always lies between 1 and 5.
                            if (printer_config.s_Darkness != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                            {
                                printer_config.s_DarknessFlag = 1;
                                printer_config.s_Darkness = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                            }
                            else
                                printer_config.s_DarknessFlag = 0;
                        }
                        else
                            printer_config.s_DarknessFlag = 0;

                        // The sensor type is stored as the list position minus one. A combo left
                        // on the placeholder at index 0 never changes the stored value.
                        if (!ComboBoxMediaSensorS.SelectedItem.Equals(Globol.diff_char) && ComboBoxMediaSensorS.SelectedIndex > 0)
                        {
                            if (printer_config.s_SensorType != ComboBoxMediaSensorS.SelectedIndex - 1)
                            {
                                printer_config.s_SensorTypeFlag = 1;
                                printer_config.s_SensorType = ComboBoxMediaSensorS.SelectedIndex - 1;
                            }
                            else
                                printer_config.s_SensorTypeFlag = 0;
                        }
                        else
                            printer_config.s_SensorTypeFlag = 0;

                        _tmp = EditGapSizeS.Text;
                        // Length fields are typed in the page's unit and multiplied by unit.
                        // Convert.ToInt32 on a float rounds to nearest even, so 2.5 * 8 = 20 gives
                        // exactly 20.
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_LabelGap != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.s_LabelGapFlag = 1;
                            // The product is converted twice, once for the comparison and once for
                            // the store, from the same text and unit, so both give the same
                            // integer. For example, 3 with a unit of 8 gives 24 both times.
                            printer_config.s_LabelGap = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.s_LabelGapFlag = 0;

                        // unit comes from get_unit for each printer, so in all-printer mode the
                        // same typed width can give each printer a different stored value.
                        _tmp = EditWidthS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_HLabelSize != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.s_HLabelSizeFlag = 1;
                            printer_config.s_HLabelSize = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.s_HLabelSizeFlag = 0;

                        _tmp = EditHeightS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_VLabelSize != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.s_VLabelSizeFlag = 1;
                            printer_config.s_VLabelSize = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.s_VLabelSizeFlag = 0;

                        // Unlike the gap, width and height fields, this field and the offsets
                        // after it are not scaled by unit. The typed number is only rounded and
                        // stored as is.
                        _tmp = EditReferenceXS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_HCorrectionPitchValue != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_HCorrectionPitchValueFlag = 1;
                            printer_config.s_HCorrectionPitchValue = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_HCorrectionPitchValueFlag = 0;

                        _tmp = EditReferenceYS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_VCorrectionPitchValue != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_VCorrectionPitchValueFlag = 1;
                            printer_config.s_VCorrectionPitchValue = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_VCorrectionPitchValueFlag = 0;

                        _tmp = EditPitchOffsetS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_LabelPitchOffset != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_LabelPitchOffsetFlag = 1;
                            printer_config.s_LabelPitchOffset = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_LabelPitchOffsetFlag = 0;

                        _tmp = EditTearOffOffsetS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_TearOffOffset != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_TearOffOffsetFlag = 1;
                            printer_config.s_TearOffOffset = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_TearOffOffsetFlag = 0;

                        _tmp = EditCutterOffsetS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_CutterOffset != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_CutterOffsetFlag = 1;
                            printer_config.s_CutterOffset = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_CutterOffsetFlag = 0;

                        _tmp = EditDispenserOffsetS.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.s_DispenserOffset != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.s_DispenserOffsetFlag = 1;
                            printer_config.s_DispenserOffset = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.s_DispenserOffsetFlag = 0;


                    }
                    else if (tab_sel.Equals(str_tab_z))
                    {
                        // Z darkness, print speed and tear-off are rounded but never clamped,
                        // unlike the matching fields on the S tab.
                        _tmp = EditDarknessZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_Darkness != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.z_DarknessFlag = 1;
                            printer_config.z_Darkness = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.z_DarknessFlag = 0;

                        _tmp = EditPrintSpeedZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_PrintSpeed != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.z_PrintSpeedFlag = 1;
                            printer_config.z_PrintSpeed = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.z_PrintSpeedFlag = 0;

                        _tmp = EditTearOffZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_TearOff != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.z_TearOffFlag = 1;
                            printer_config.z_TearOff = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.z_TearOffFlag = 0;

                        if (!ComboBoxPrintModeZ.SelectedItem.Equals(Globol.diff_char) && ComboBoxPrintModeZ.SelectedIndex > 0)
                        {
                            // These Z and D combos store SelectedIndex without subtracting 1,
                            // unlike the combos on the other tabs.
                            if (printer_config.z_PrintMode != ComboBoxPrintModeZ.SelectedIndex)
                            {
                                printer_config.z_PrintModeFlag = 1;
                                printer_config.z_PrintMode = ComboBoxPrintModeZ.SelectedIndex;
                            }
                            else
                                printer_config.z_PrintModeFlag = 0;
                        }
                        else
                            printer_config.z_PrintModeFlag = 0;

                        // Print width is the only field on this tab scaled by unit. The label top
                        // and left position below are only rounded.
                        _tmp = EditPrintWidthZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_PrintWidth != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.z_PrintWidthFlag = 1;
                            printer_config.z_PrintWidth = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.z_PrintWidthFlag = 0;

                        // Only the first character of a prefix or delimiter box is used, cast to a
                        // byte. Characters above 255 lose their high bits. An empty box is skipped
                        // before indexing, so it cannot throw.
                        if (!EditControlPrefixZ.Text.Equals(Globol.diff_char) && !EditControlPrefixZ.Text.Equals(String.Empty) && printer_config.z_ControlPrefix != (byte)EditControlPrefixZ.Text.ToCharArray()[0])
                        {
                            printer_config.z_ControlPrefixFlag = 1;
                            printer_config.z_ControlPrefix = (byte)EditControlPrefixZ.Text.ToCharArray()[0];
                        }
                        else
                            printer_config.z_ControlPrefixFlag = 0;

                        if (!EditFormatPrefixZ.Text.Equals(Globol.diff_char) && !EditFormatPrefixZ.Text.Equals(String.Empty) && printer_config.z_FormatPrefix != (byte)EditFormatPrefixZ.Text.ToCharArray()[0])
                        {
                            printer_config.z_FormatPrefixFlag = 1;
                            printer_config.z_FormatPrefix = (byte)EditFormatPrefixZ.Text.ToCharArray()[0];
                        }
                        else
                            printer_config.z_FormatPrefixFlag = 0;

                        if (!EditDelimiterCharZ.Text.Equals(Globol.diff_char) && !EditDelimiterCharZ.Text.Equals(String.Empty) && printer_config.z_DelimiterChar != (byte)EditDelimiterCharZ.Text.ToCharArray()[0])
                        {
                            printer_config.z_DelimiterCharFlag = 1;
                            printer_config.z_DelimiterChar = (byte)EditDelimiterCharZ.Text.ToCharArray()[0];
                        }
                        else
                            printer_config.z_DelimiterCharFlag = 0;

                        // Media power-up and head-close store SelectedIndex directly, so the first
                        // real item at index 1 is stored as 1, and a stored 0 can never be matched
                        // by the combo.
                        if (!ComboBoxMediaPowerUpZ.SelectedItem.Equals(Globol.diff_char) && ComboBoxMediaPowerUpZ.SelectedIndex > 0)
                        {
                            if (printer_config.z_MediaPowerUp != ComboBoxMediaPowerUpZ.SelectedIndex)
                            {
                                printer_config.z_MediaPowerUpFlag = 1;
                                printer_config.z_MediaPowerUp = ComboBoxMediaPowerUpZ.SelectedIndex;
                            }
                            else
                                printer_config.z_MediaPowerUpFlag = 0;
                        }
                        else
                            printer_config.z_MediaPowerUpFlag = 0;

                        if (!ComboBoxHeadCloseZ.SelectedItem.Equals(Globol.diff_char) && ComboBoxHeadCloseZ.SelectedIndex > 0)
                        {
                            if (printer_config.z_HeadClose != ComboBoxHeadCloseZ.SelectedIndex)
                            {
                                printer_config.z_HeadCloseFlag = 1;
                                printer_config.z_HeadClose = ComboBoxHeadCloseZ.SelectedIndex;
                            }
                            else
                                printer_config.z_HeadCloseFlag = 0;
                        }
                        else
                            printer_config.z_HeadCloseFlag = 0;

                        // Label top and left position follow the rounded, unscaled rule. The
                        // integer stored is the typed value rounded, with no unit factor.
                        _tmp = EditLabelTopZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_LabelTop != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.z_LabelTopFlag = 1;
                            printer_config.z_LabelTop = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.z_LabelTopFlag = 0;

                        _tmp = EditLeftPositionZ.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.z_LeftPosition != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.z_LeftPositionFlag = 1;
                            printer_config.z_LeftPosition = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.z_LeftPositionFlag = 0;
                    }
                    else if (tab_sel.Equals(str_tab_d))
                    {
                        // Widths and offsets go out in hundredths of an inch, from the DPI that
                        // dpi_data holds, as on the Basic tab.
                        if (!dpi_data.ContainsKey(printer_keys[i]))
                            continue;
                        // When the continue above is taken, none of this printer's changes are
                        // stored back and no event or thread is created for it. Only the DPI at
                        // index 0 of the pair is copied on this tab.
                        printer_config.PrinterDPI = ((float[])dpi_data[printer_keys[i]])[0];

                        _tmp = EditHeatD.Text;
                        // Heat is rounded to an integer and not scaled by unit.
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.d_Heat != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.d_HeatFlag = 1;
                            printer_config.d_Heat = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.d_HeatFlag = 0;

                        _tmp = EditPrintSpeedD.Text;
                        // Print speed on this tab is kept as a float, so 3.5 is stored unrounded.
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.d_PrintSpeed != Convert.ToSingle(_tmp))
                        {
                            printer_config.d_PrintSpeedFlag = 1;
                            printer_config.d_PrintSpeed = Convert.ToSingle(_tmp);
                        }
                        else
                            printer_config.d_PrintSpeedFlag = 0;

                        // Label width, column offset and row offset on this tab are scaled by unit
                        // and then converted to int, while heat is only rounded and print speed
                        // stays a float.
                        _tmp = EditLabelWidthD.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.d_LabelWidth != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.d_LabelWidthFlag = 1;
                            printer_config.d_LabelWidth = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.d_LabelWidthFlag = 0;

                        if (!ComboBoxPresentSensorD.SelectedItem.Equals(Globol.diff_char) && ComboBoxPresentSensorD.SelectedIndex > 0)
                        {
                            if (printer_config.d_PresentSensor != ComboBoxPresentSensorD.SelectedIndex)
                            {
                                printer_config.d_PresentSensorFlag = 1;
                                printer_config.d_PresentSensor = ComboBoxPresentSensorD.SelectedIndex;
                            }
                            else
                                printer_config.d_PresentSensorFlag = 0;
                        }
                        else
                            printer_config.d_PresentSensorFlag = 0;

                        if (!ComboBoxCutterEquippedD.SelectedItem.Equals(Globol.diff_char) && ComboBoxCutterEquippedD.SelectedIndex > 0)
                        {
                            if (printer_config.d_CutterEquipped != ComboBoxCutterEquippedD.SelectedIndex)
                            {
                                printer_config.d_CutterEquippedFlag = 1;
                                printer_config.d_CutterEquipped = ComboBoxCutterEquippedD.SelectedIndex;
                            }
                            else
                                printer_config.d_CutterEquippedFlag = 0;
                        }
                        else
                            printer_config.d_CutterEquippedFlag = 0;

                        if (!ComboBoxControlCodesD.SelectedItem.Equals(Globol.diff_char) && ComboBoxControlCodesD.SelectedIndex > 0)
                        {
                            if (printer_config.d_ControlCodes != ComboBoxControlCodesD.SelectedIndex)
                            {
                                printer_config.d_ControlCodesFlag = 1;
                                printer_config.d_ControlCodes = ComboBoxControlCodesD.SelectedIndex;
                            }
                            else
                                printer_config.d_ControlCodesFlag = 0;
                        }
                        else
                            printer_config.d_ControlCodesFlag = 0;

                        _tmp = EditColumnOffsetD.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.d_ColumnOffset != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.d_ColumnOffsetFlag = 1;
                            printer_config.d_ColumnOffset = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.d_ColumnOffsetFlag = 0;

                        _tmp = EditRowOffsetD.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.d_RowOffset != Convert.ToInt32(Convert.ToSingle(_tmp) * unit))
                        {
                            printer_config.d_RowOffsetFlag = 1;
                            printer_config.d_RowOffset = Convert.ToInt32(Convert.ToSingle(_tmp) * unit);
                        }
                        else
                            printer_config.d_RowOffsetFlag = 0;

                    }
                    else if (tab_sel.Equals(str_tab_basic))
                    {
                        // The unit sent to the printer follows the PC's region setting: 0 for
                        // metric, 1 otherwise. It is sent whatever the page shows.
                        if (RegionInfo.CurrentRegion.IsMetric)
                            printer_config.Unit = 0;
                        else
                            printer_config.Unit = 1;

                        // A printer whose dpi data is missing is skipped like one without a read
                        // config; the printers after it are still set.
                        if (!dpi_data.ContainsKey(printer_keys[i]))
                            continue;
                        // dpi_data holds two floats per printer: index 0 is the DPI and index 1 is
                        // the mm-per-dot value.
                        float[] printer_dpi_mmdot = (float[])dpi_data[printer_keys[i]];
                        // DPI and mm-per-dot are copied on every Basic set, even when nothing on
                        // the page changed, and they are stored back with the config below.
                        printer_config.PrinterDPI = printer_dpi_mmdot[0];
                        printer_config.PrinterMMDot = printer_dpi_mmdot[1];



                        // Speed is kept as a float and compared exactly, so typing 3 against a
                        // stored 3.0 is equal, while 3.05 counts as a change and is stored
                        // unrounded.
                        _tmp = EditSpeed.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.Speed != Convert.ToSingle(_tmp))
                        {
                            printer_config.SpeedFlag = 1;
                            printer_config.Speed = Convert.ToSingle(_tmp);
                        }
                        else
                            printer_config.SpeedFlag = 0;

                        if (!ComboBoxDensity.SelectedItem.Equals(Globol.diff_char) && ComboBoxDensity.SelectedIndex > 0)
                        {
                            if (printer_config.Density != ComboBoxDensity.SelectedIndex - 1)
                            {
                                printer_config.DensityFlag = 1;
                                printer_config.Density = ComboBoxDensity.SelectedIndex - 1;
                            }
                            else
                                printer_config.DensityFlag = 0;
                        }
                        else
                            printer_config.DensityFlag = 0;

                        _tmp = EditWidth.Text;

                        // Paper width and height stay floats after scaling, so no integer rounding
                        // takes place. For example, 2.5 with a unit of 8 stores 20.0, and 2.55
                        // stores 20.4 instead of a whole number.
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.PaperWidth != Convert.ToSingle(_tmp) * unit)
                        {
                            printer_config.PaperWidthFlag = 1;
                            printer_config.PaperWidth = Convert.ToSingle(_tmp) * unit;
                        }
                        else
                            printer_config.PaperWidthFlag = 0;

                        _tmp = EditHeight.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.PaperHeight != Convert.ToSingle(_tmp) * unit)
                        {
                            printer_config.PaperHeightFlag = 1;
                            printer_config.PaperHeight = Convert.ToSingle(_tmp) * unit;
                        }
                        else
                            printer_config.PaperHeightFlag = 0;

                        if (!ComboBoxMediaSensor.SelectedItem.Equals(Globol.diff_char) && ComboBoxMediaSensor.SelectedIndex > 0)
                        {
                            // Sensor mode, gap size and gap offset are only flagged here, not
                            // stored. The block that follows then writes all three together.
                            if (printer_config.SensorMode != ComboBoxMediaSensor.SelectedIndex - 1)
                            {
                                printer_config.SensorModeFlag = 1;
                            }
                            else
                                printer_config.SensorModeFlag = 0;
                        }
                        else
                            printer_config.SensorModeFlag = 0;

                        _tmp = EditGapSize.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.GapSize != Convert.ToSingle(_tmp) * unit)
                        {
                            printer_config.GapSizeFlag = 1;
                        }
                        else
                            printer_config.GapSizeFlag = 0;

                        _tmp = EditGapOffset.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.GapOffset != Convert.ToSingle(_tmp) * unit)
                        {
                            printer_config.GapOffsetFlag = 1;
                        }
                        else
                            printer_config.GapOffsetFlag = 0;

                        // The printer takes sensor mode, gap size and gap offset as one group, so
                        // a change to any one of them resends all three. A box that holds the diff
                        // marker or non-numeric text keeps this printer's own read value.
                        if (printer_config.SensorModeFlag == 1 || printer_config.GapSizeFlag == 1 || printer_config.GapOffsetFlag == 1)
                        {
                            printer_config.SensorModeFlag = 1;
                            // Only the index is checked here, so a combo left on the placeholder
                            // keeps the stored sensor mode while its Flag is still forced to 1.
                            if (ComboBoxMediaSensor.SelectedIndex > 0)
                                printer_config.SensorMode = ComboBoxMediaSensor.SelectedIndex - 1;
                            printer_config.GapSizeFlag = 1;
                            if (Parser.IsNumeric(EditGapSize.Text))
                                printer_config.GapSize = Convert.ToSingle(EditGapSize.Text) * unit;
                            printer_config.GapOffsetFlag = 1;
                            // The offset box is read again here instead of reusing _tmp, because
                            // _tmp already holds the offset text only by chance of order. Each
                            // value in this block is taken from its own control.
                            if (Parser.IsNumeric(EditGapOffset.Text))
                                printer_config.GapOffset = Convert.ToSingle(EditGapOffset.Text) * unit;
                        }

                        // Print out and the later combos on this tab follow the minus-one combo
                        // rule.
                        if (!ComboBoxPrintOut.SelectedItem.Equals(Globol.diff_char) && ComboBoxPrintOut.SelectedIndex > 0)
                        {
                            if (printer_config.PrintOut != ComboBoxPrintOut.SelectedIndex - 1)
                            {
                                printer_config.PrintOutFlag = 1;
                                printer_config.PrintOut = ComboBoxPrintOut.SelectedIndex - 1;
                            }
                            else
                                printer_config.PrintOutFlag = 0;
                        }
                        else
                            printer_config.PrintOutFlag = 0;

                        // Cutter piece is rounded to an integer and not scaled by unit.
                        _tmp = EditCutterPiece.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.CutterPiece != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.CutterPieceFlag = 1;
                            printer_config.CutterPiece = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.CutterPieceFlag = 0;

                        // Code page is stored as a list position minus one, so the order of the
                        // combo's items decides the number written to the config.
                        if (!ComboBoxCodePage.SelectedItem.Equals(Globol.diff_char) && ComboBoxCodePage.SelectedIndex > 0)
                        {
                            if (printer_config.CodePage != ComboBoxCodePage.SelectedIndex - 1)
                            {
                                printer_config.CodePageFlag = 1;
                                printer_config.CodePage = ComboBoxCodePage.SelectedIndex - 1;
                            }
                            else
                                printer_config.CodePageFlag = 0;
                        }
                        else
                            printer_config.CodePageFlag = 0;

                        // Maximum length is scaled by unit and kept as a float, like paper width
                        // and height.
                        _tmp = EditMaximumLength.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.MaximumLength != Convert.ToSingle(_tmp) * unit)
                        {
                            printer_config.MaximumLengthFlag = 1;
                            printer_config.MaximumLength = Convert.ToSingle(_tmp) * unit;
                        }
                        else
                            printer_config.MaximumLengthFlag = 0;

                        // Reference, offset and shift values on this tab are rounded to int and
                        // not scaled by unit, unlike width, height, gap and maximum length.
                        _tmp = EditReferenceX.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.ReferenceX != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.ReferenceXFlag = 1;
                            printer_config.ReferenceX = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.ReferenceXFlag = 0;

                        _tmp = EditReferenceY.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.ReferenceY != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.ReferenceYFlag = 1;
                            printer_config.ReferenceY = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.ReferenceYFlag = 0;

                        if (!ComboBoxDirection.SelectedItem.Equals(Globol.diff_char) && ComboBoxDirection.SelectedIndex > 0)
                        {
                            if (printer_config.Direction != ComboBoxDirection.SelectedIndex - 1)
                            {
                                printer_config.DirectionFlag = 1;
                                printer_config.Direction = ComboBoxDirection.SelectedIndex - 1;
                            }
                            else
                                printer_config.DirectionFlag = 0;
                        }
                        else
                            printer_config.DirectionFlag = 0;

                        if (!ComboBoxMirror.SelectedItem.Equals(Globol.diff_char) && ComboBoxMirror.SelectedIndex > 0)
                        {
                            if (printer_config.Mirror != ComboBoxMirror.SelectedIndex - 1)
                            {
                                printer_config.MirrorFlag = 1;
                                printer_config.Mirror = ComboBoxMirror.SelectedIndex - 1;
                            }
                            else
                                printer_config.MirrorFlag = 0;
                        }
                        else
                            printer_config.MirrorFlag = 0;

                        _tmp = EditOffset.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.Offset != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.OffsetFlag = 1;
                            printer_config.Offset = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.OffsetFlag = 0;

                        _tmp = EditShiftX.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.ShiftX != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.ShiftXFlag = 1;
                            printer_config.ShiftX = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.ShiftXFlag = 0;

                        _tmp = EditShiftY.Text;
                        if (!_tmp.Equals(Globol.diff_char) && Parser.IsNumeric(_tmp) && printer_config.ShiftY != Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp))))
                        {
                            printer_config.ShiftYFlag = 1;
                            printer_config.ShiftY = Convert.ToInt32(Math.Round(Convert.ToSingle(_tmp)));
                        }
                        else
                            printer_config.ShiftYFlag = 0;
                    }
                    else if (tab_sel.Equals(str_tab_ethernet))
                    {
                        // A raw send sends only the text in the raw box; the config fields are
                        // left untouched. Otherwise the network fields are copied without
                        // comparison and without setting any Flag.
                        if (is_raw)
                        {
                            // An empty raw box gives an empty raw_string, which is still passed to
                            // the thread like any other text.
                            raw_string = EditRaw.Text;
                        }
                        else
                        {
                            // DHCP is read from RadioGroupDHCP1 alone. The IP, mask and gateway
                            // texts are copied even when DHCP is checked, so the config holds
                            // whatever those boxes contain.
                            printer_config.DHCP = RadioGroupDHCP1.Checked;
                            printer_config.IPData = EditIP.Text;
                            printer_config.MaskData = EditMask.Text;
                            printer_config.GateWayData = EditGateWay.Text;
                            printer_config.PrinterName = EditPrinterName.Text;
                        }
                    }
                    else if (tab_sel.Equals(str_tab_bluetooth))
                    {
                        // Bluetooth fields are only considered when their box is visible. A hidden
                        // box always clears its Flag.
                        if (EditBTPinCode.Visible)
                        {
                            // != on two strings compares their values in C#, so a null stored PIN
                            // differs from any box text, including an empty one, and is flagged.
                            if (printer_config.BTPinCode != EditBTPinCode.Text)
                            {
                                printer_config.BTPinCodeFlag = 1;
                                printer_config.BTPinCode = EditBTPinCode.Text;
                            }
                            else
                                printer_config.BTPinCodeFlag = 0;
                        }
                        else
                            printer_config.BTPinCodeFlag = 0;

                        if (EditBTName.Visible)
                        {
                            // The name follows the PIN rule: it is compared as text and written
                            // only when visible and different.
                            if (printer_config.BTName != EditBTName.Text)
                            {
                                printer_config.BTNameFlag = 1;
                                printer_config.BTName = EditBTName.Text;
                            }
                            else
                                printer_config.BTNameFlag = 0;
                        }
                        else
                            printer_config.BTNameFlag = 0;
                    }
                    else if (tab_sel.Equals(str_tab_wifi))
                    {
                        // Trigger and delta are skipped when the printer reported no value (null),
                        // when the box is empty, or when it holds the diff marker.
                        if (printer_config.WiFiTrig != null && !Globol.diff_char.Equals(EditWifiTrig.Text) && EditWifiTrig.Text.Length > 0 && !printer_config.WiFiTrig.Equals(EditWifiTrig.Text))
                        {
                            // The trigger is stored as typed and compared as exact text, so " 5"
                            // and "5" count as different values.
                            printer_config.WiFiTrig = EditWifiTrig.Text;
                            printer_config.WiFiTrigFlag = 1;
                        }
                        else
                            printer_config.WiFiTrigFlag = 0;

                        if (printer_config.WiFiDelta != null && !Globol.diff_char.Equals(EditWifiDelta.Text) && EditWifiDelta.Text.Length > 0 && !printer_config.WiFiDelta.Equals(EditWifiDelta.Text))
                        {
                            printer_config.WiFiDelta = EditWifiDelta.Text;
                            printer_config.WiFiDeltaFlag = 1;
                        }
                        else
                            printer_config.WiFiDeltaFlag = 0;

                        // "-1" in the frequency box means no selection. Any other text that is not
                        // an integer makes Convert.ToInt32 throw.
                        if (!EditFreqSel.Text.Equals("-1") && !Globol.diff_char.Equals(EditFreqSel.Text) && EditFreqSel.Text.Length > 0 && printer_config.WiFiFreqSel != Convert.ToInt32(EditFreqSel.Text))
                        {
                            // Frequency is parsed once for the comparison and again for the store.
                            // Convert.ToInt32 on a string uses the current culture.
                            printer_config.WiFiFreqSel = Convert.ToInt32(EditFreqSel.Text);
                            printer_config.WiFiFreqSelFlag = 1;
                        }
                        else
                            printer_config.WiFiFreqSelFlag = 0;

                        // Rejoin and command port have no "-1" exception and no null check. An
                        // empty box is skipped by the Length test, but any other text has to be an
                        // integer.
                        if (!Globol.diff_char.Equals(EditReJoin.Text) && EditReJoin.Text.Length > 0 && printer_config.WiFiReJoin != Convert.ToInt32(EditReJoin.Text))
                        {
                            printer_config.WiFiReJoin = Convert.ToInt32(EditReJoin.Text);
                            printer_config.WiFiReJoinFlag = 1;
                        }
                        else
                            printer_config.WiFiReJoinFlag = 0;

                        if (!Globol.diff_char.Equals(EditCmdPort.Text) && EditCmdPort.Text.Length > 0 && printer_config.WiFiCmdPort != Convert.ToInt32(EditCmdPort.Text))
                        {
                            printer_config.WiFiCmdPort = Convert.ToInt32(EditCmdPort.Text);
                            printer_config.WiFiCmdPortFlag = 1;
                        }
                        else
                            printer_config.WiFiCmdPortFlag = 0;

                        // The SSID has no emptiness check, so an empty box against a non-empty
                        // stored SSID is flagged and stores an empty SSID. string.Equals with a
                        // null stored SSID returns false, so that also counts as a change.
                        if (!EditWiFiSSID.Text.Equals(Globol.diff_char) && !EditWiFiSSID.Text.Equals(printer_config.WiFiSSID))
                        {
                            printer_config.WiFiSSIDFlag = 1;
                            printer_config.WiFiSSID = EditWiFiSSID.Text;
                        }
                        else
                            printer_config.WiFiSSIDFlag = 0;


                        // Encryption is resent only if every field it needs is set to a real value
                        // and at least one of them differs from the stored config. User name,
                        // password and EAP type only count when index 6 is selected. The key box
                        // always counts. A null stored value compares as an empty string. The
                        // stored EAP type is the combo index shifted left 4 bits; for example,
                        // index 2 is stored as 32.
                        if (!Globol.diff_char.Equals(ComboBoxWiFiEncryption.SelectedItem)
                            && (!EditUsername.Text.Equals(Globol.diff_char) && ComboBoxWiFiEncryption.SelectedIndex == 6 || ComboBoxWiFiEncryption.SelectedIndex != 6)
                            && (!EditPassword.Text.Equals(Globol.diff_char) && ComboBoxWiFiEncryption.SelectedIndex == 6 || ComboBoxWiFiEncryption.SelectedIndex != 6)
                            && (!EditWiFiKey.Text.Equals(Globol.diff_char))
                            && (!Globol.diff_char.Equals(ComboBoxEAPType.SelectedItem) && ComboBoxWiFiEncryption.SelectedIndex == 6 || ComboBoxWiFiEncryption.SelectedIndex != 6)
                            && (printer_config.WiFiEncryption != ComboBoxWiFiEncryption.SelectedIndex 
                            || !EditUsername.Text.Equals(printer_config.WiFiUsername == null ? String.Empty : printer_config.WiFiUsername)
                            || !EditPassword.Text.Equals(printer_config.WiFiPasswd == null ? String.Empty : printer_config.WiFiPasswd)
                            || !EditWiFiKey.Text.Equals(printer_config.WiFiKey == null ? String.Empty : printer_config.WiFiKey)
                            || ComboBoxEAPType.SelectedIndex << 4 != printer_config.WiFiEapType)
                            )
                        {
                            // For example, with encryption index 2 and nothing else edited, the
                            // user name, password and EAP guards pass through their index-not-6
                            // branches, and a resend happens only if the stored index differs or a
                            // text box or the shifted EAP index no longer matches its stored
                            // value.
                            printer_config.WiFiEncryptionFlag = 1;
                            // The encryption index is stored as the raw combo index, with no
                            // placeholder offset, so 6 is both the stored value and the case that
                            // carries the EAP settings.
                            printer_config.WiFiEncryption = ComboBoxWiFiEncryption.SelectedIndex;
                            // The key is stored for every encryption type, including index 6,
                            // whatever the other fields hold.
                            printer_config.WiFiKey = EditWiFiKey.Text;
                            // Any previous certificate download is cleared. It is rebuilt below
                            // only for index 6 when the needed files exist.
                            printer_config.WiFiDLCERT = null;
                            // User name, password and EAP type are written only for index 6. Other
                            // encryption types leave the stored values as they were, but
                            // WiFiDLCERT has already been cleared.
                            if (ComboBoxWiFiEncryption.SelectedIndex == 6)
                            {
                                printer_config.WiFiUsername = EditUsername.Text;
                                printer_config.WiFiPasswd = EditPassword.Text;
                                printer_config.WiFiEapType = ComboBoxEAPType.SelectedIndex << 4;

                                // These start as an empty name, empty data and slot -1. They
                                // change only when the matching files exist, and data that is
                                // still empty afterwards skips the generic wrapper below.
                                String _cert_file_name = String.Empty;
                                byte[] _cert_file_data = new byte[] { };
                                Int32 _cert_file_index = -1;

                                // Only EAP indexes 1 to 4 read files. Any other index leaves the
                                // data empty, so no certificate download is built, but the
                                // encryption settings above are still stored and sent.
                                switch (ComboBoxEAPType.SelectedIndex)
                                {
                                    // EAP index 1 needs all three files: server cert, client cert
                                    // and private key. If any one is missing, no download is
                                    // built.
                                    case 1:
                                        // File.Exists returns false for an empty or invalid path,
                                        // so an empty path box simply means no download is built.
                                        if (File.Exists(edtWiFiSrvCerPath.Text) && File.Exists(edtWiFiClientCerPath.Text) && File.Exists(edtWiFiPrivKeyPath.Text))
                                        {
                                            // All three files are read only after all three checks
                                            // have passed, and each one is read into memory whole.
                                            byte[] _server_cert = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
                                            byte[] _client_cert = File.ReadAllBytes(edtWiFiClientCerPath.Text);
                                            byte[] _client_privkey = File.ReadAllBytes(edtWiFiPrivKeyPath.Text);

                                            // With this module flag set, the three files are sent
                                            // as three separate DLCERT commands, slots 1 to 3.
                                            // Each command is a BIG5 header carrying the byte
                                            // length, then the raw bytes, then CR LF. That
                                            // command stream is sent as it is, so _cert_file_data
                                            // stays empty and the wrapper below is skipped.
                                            if (Globol._support_kcodes_module)
                                            {
                                                string _buffer;
                                                _buffer = "DLCERT 1,\"" + "wifiuser1.pem" + "\"," + _server_cert.Length.ToString() + ",";
                                                // The header holds only ASCII text, so BIG5 gives
                                                // one byte per character. The length inside it is
                                                // the file's byte count taken before framing.
                                                byte[] _buffer_data = Encoding.GetEncoding("BIG5").GetBytes(_buffer);
                                                byte[] _buffer_newline = new byte[] { 0x0d, 0x0a };
                                                // Each variable is reassigned to the combined
                                                // result, so from here on it holds its framed
                                                // command and not the bare file bytes.
                                                _server_cert = Parser.byte_array_combine(new byte[][] { _buffer_data, _server_cert, _buffer_newline });
                                                _buffer = "DLCERT 2,\"" + "wifiuser2.pem" + "\"," + _client_cert.Length.ToString() + ",";
                                                _buffer_data = Encoding.GetEncoding("BIG5").GetBytes(_buffer);
                                                _client_cert = Parser.byte_array_combine(new byte[][] { _buffer_data, _client_cert, _buffer_newline });
                                                _buffer = "DLCERT 3,\"" + "wifiuser3.pem" + "\"," + _client_privkey.Length.ToString() + ",";
                                                _buffer_data = Encoding.GetEncoding("BIG5").GetBytes(_buffer);
                                                _client_privkey = Parser.byte_array_combine(new byte[][] { _buffer_data, _client_privkey, _buffer_newline });

                                                // The three framed commands are joined in the order
                                                // server, client, key, so slots 1, 2 and 3 appear in
                                                // that order in one buffer.
                                                printer_config.WiFiDLCERT = Parser.byte_array_combine(new byte[][] { _server_cert, _client_cert, _client_privkey });
                                            }
                                            else
                                            {
                                                // Without the module, the files are joined in this
                                                // order into one file sent to slot 4. The client
                                                // cert appears twice in that join.
                                                _cert_file_data = Parser.byte_array_combine(new byte[][] { _client_privkey, _client_cert, _client_cert, _server_cert });
                                                _cert_file_name = "wifiuser.pem";
                                                // _cert_file_data is now non-empty, so slot 4 and
                                                // the single name wifiuser.pem go through the
                                                // generic wrapper below.
                                                _cert_file_index = 4;
                                            }
                                        }
                                        break;
                                    // EAP indexes 2 and 4 share this branch: only the server
                                    // certificate is read, and it is sent to slot 1.
                                    case 2:
                                    case 4:
                                        if (File.Exists(edtWiFiSrvCerPath.Text))
                                        {
                                            // The file's bytes are used as the payload just as
                                            // they are read, with no parsing of their content.
                                            _cert_file_data = File.ReadAllBytes(edtWiFiSrvCerPath.Text);
                                            _cert_file_name = "wifiuser.pem";
                                            _cert_file_index = 1;
                                        }
                                        break;
                                    case 3:
                                        // Index 3 reads a PAC file instead of a certificate and
                                        // sends it to slot 5 under a .pac name.
                                        if (File.Exists(edtWiFiPACPath.Text))
                                        {
                                            _cert_file_data = File.ReadAllBytes(edtWiFiPACPath.Text);
                                            _cert_file_name = "wifiuser.pac";
                                            _cert_file_index = 5;
                                        }
                                        break;
                                }

                                // The generic wrapper below is applied to whatever _cert_file_data
                                // holds, one file for its slot. The header length counts bytes;
                                // for example, a 1200-byte file gives the header
                                // "DLCERT 1,\"wifiuser.pem\",1200,".
                                if (_cert_file_data.Length > 0)
                                {
                                    string _wifi_dlcert = String.Empty;
                                    // For example, EAP index 3 with a 640-byte PAC file builds the
                                    // header DLCERT 5,"wifiuser.pac",640, which is followed by the
                                    // 640 file bytes and CR LF.
                                    _wifi_dlcert = _wifi_dlcert + "DLCERT " + _cert_file_index + ",\"" + _cert_file_name.ToLower() + "\"," + _cert_file_data.Length + ",";
                                    byte[] _buffer_data = Encoding.GetEncoding("BIG5").GetBytes(_wifi_dlcert);
                                    byte[] _buffer_newline = new byte[] { 0x0d, 0x0a };
                                    // The module branch always leaves _cert_file_data empty, so at
                                    // most one of the two paths fills WiFiDLCERT for a given set.
                                    printer_config.WiFiDLCERT = Parser.byte_array_combine(new byte[][] { _buffer_data, _cert_file_data, _buffer_newline });
                                }
                            }
                        }
                        else
                            printer_config.WiFiEncryptionFlag = 0;

                        // The raw port is only considered when its Flag is already 1 from an
                        // earlier read, and it then keeps that 1. Once cleared to 0, it stays 0 on
                        // later sets.
                        if (!Globol.diff_char.Equals(EditRawWifi.Text) && printer_config.WiFiRawPortFlag == 1 && !printer_config.WiFiRawPort.Equals(EditRawWifi.Text))
                        {
                            // The raw port is stored as typed text, and the Flag is set to 1 again
                            // explicitly, though it already had that value to reach here.
                            printer_config.WiFiRawPort = EditRawWifi.Text;
                            printer_config.WiFiRawPortFlag = 1;
                        }
                        else
                            printer_config.WiFiRawPortFlag = 0;

                        // This combo has no placeholder test. An index 0 that is not the diff
                        // marker falls through to the final else and clears the IP Flag.
                        if (!ComboBoxWiFiDHCP.SelectedItem.Equals(Globol.diff_char))
                        {
                            // Index 2 means DHCP, which is sent as the IP 0.0.0.0. The printer
                            // name is only handled in this branch.
                            if (ComboBoxWiFiDHCP.SelectedIndex == 2) //DHCP
                            {
                                if (printer_config.WiFiIP != null && !printer_config.WiFiIP.Equals("0.0.0.0"))
                                {
                                    printer_config.WiFiIPFlag = 1;
                                    printer_config.WiFiIP = "0.0.0.0";
                                }
                                else
                                    printer_config.WiFiIPFlag = 0;

                                // The printer name is compared and flagged only under DHCP. In
                                // every other case its Flag keeps the value it had in the stored
                                // config.
                                if (!Globol.diff_char.Equals(Edit1Printname.Text) && !Edit1Printname.Text.Equals(printer_config.WiFiPrinterName))
                                {
                                    printer_config.WiFiPrinterNameFlag = 1;
                                    printer_config.WiFiPrinterName = Edit1Printname.Text;
                                }
                                else
                                    printer_config.WiFiPrinterNameFlag = 0;
                            }
                            else if (ComboBoxWiFiDHCP.SelectedIndex == 1) //Static IP
                            {
                                // Static IP is always flagged, and IP, mask and gateway are copied
                                // without comparison.
                                printer_config.WiFiIPFlag = 1;
                                // IP, mask and gateway are copied as typed, with no format check,
                                // and mask and gateway get no Flag of their own here; they travel
                                // under WiFiIPFlag.
                                printer_config.WiFiIP = EditWiFiIP.Text;
                                printer_config.WiFiMask = EditWiFiMask.Text;
                                printer_config.WiFiGateway = EditWiFiGateway.Text;
                            }
                            else
                                printer_config.WiFiIPFlag = 0;
                        }
                        else
                            printer_config.WiFiIPFlag = 0;

                        // Printers are keyed by row_data[1], the MAC address, and each printer's
                        // latest discovery data is kept so it can be restarted after a wireless
                        // change. The Add-then-assign pattern makes a repeated MAC overwrite the
                        // entry instead of throwing.
                        if (!set_wifi_need_restart.ContainsKey(_to_set_discovery_data.row_data[1]))
                        {
                            set_wifi_need_restart.Add(_to_set_discovery_data.row_data[1], null);
                        }
                        // The stored value is this set's discovery entry, which replaces any older
                        // one for the same MAC. The collection is form state that outlives this
                        // call, and nothing in this method removes entries from it.
                        set_wifi_need_restart[_to_set_discovery_data.row_data[1]] = _to_set_discovery_data;
                    }

                    // The edited config, with its flags, is stored back so later reads and sets
                    // compare against what was just sent.
                    printer_config_data[printer_keys[i]] = printer_config;

                    send_args = new SortedList();

                    // mre is a form field that is overwritten for each printer. The list and
                    // send_args keep each printer's own event.
                    mre = new ManualResetEvent(false);
                    // The event is added to the list before the thread starts, so the list is
                    // complete before t_processButton is launched at the end.
                    manualEvents.Add(mre);
                    // t_SavePrinterConfig finds its own event under the key event. A
                    // ManualResetEvent stays signalled once it is set.
                    send_args.Add("event", mre);

                    // mac and ip are read from positions 1 and 2 of the discovery row, so this
                    // code depends on that column layout.
                    send_args.Add("mac", _to_set_discovery_data.row_data[1]);
                    send_args.Add("ip", _to_set_discovery_data.row_data[2]);
                    // For a USB printer, row_data[1] also serves as the "usb" target key.
                    if (_to_set_discovery_data._interface.Equals(Globol.interface_usb))
                    {
                        send_args.Add("usb", _to_set_discovery_data.row_data[1]);
                    }
                    if (is_raw)
                    {
                        // In raw mode no "config" entry is passed, so the thread sends only
                        // raw_string.
                        send_args.Add("raw", raw_string);
                    }
                    else
                    {
                        // In non-raw mode the config entry carries the field values and Flags set
                        // in this pass for the selected tab.
                        send_args.Add("config", printer_config);
                        if (is_ethernet)
                        {
                            // The button name tells the thread whether to send the IP or the
                            // printer name.
                            send_args.Add("ethernet_type", button.Name);
                        }
                    }

                    // Every send carries tab_sel under the key tab, raw sends included.
                    send_args.Add("tab", tab_sel);
                    // Each printer gets its own thread and receives send_args, which holds the
                    // same config instance that was stored back above.
                    Thread _t_proc = new Thread(new ParameterizedThreadStart(t_SavePrinterConfig));
                    // Threads created this way are foreground threads by default, so each keeps
                    // the process alive until it returns. The printers' threads run at the same
                    // time, because none is started only after another finishes.
                    _t_proc.Start(send_args);
                }
            }

            // proc_btn_conf holds the list object itself, so the waiter gets exactly the events
            // added in the loop, in the order the printers were started.
            SortedList proc_btn_conf = new SortedList();
            proc_btn_conf.Add("manualEvents", manualEvents);
            proc_btn_conf.Add("reset_color", true);

            // The waiter thread gets all events so it can restore the buttons and colors once the
            // senders finish. It is started even when no printer was sent, in which case the list
            // is empty.
            Thread t_proc_btn = new Thread(new ParameterizedThreadStart(t_processButton));
            // The handler returns right after this start, so the UI thread stays free while the
            // senders and the waiter run.
            t_proc_btn.Start(proc_btn_conf);
        }
   }
   }
