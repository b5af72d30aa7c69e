/*
 * Sends one page of printer settings, taken from a boxed configuration struct, through a port that
 * is opened at the start and closed at the end. Each flagged setting takes one of two routes. It
 * is sent at once as a text command through SetPrinterConfig, or, in a target or id-service build
 * on the network interface, it is added as a "code:value;" entry to one of two immediate buffers
 * that are sent after the page is done. The page blocks are chained by goto labels: an immediate
 * entry jumps past its text command to the next block, and a failed text send jumps straight to
 * the shared end label. That end label sends any non-empty buffer, closes the port and returns the
 * held status, so every path except the early returns passes through it.
 */
using System;
using System.Data;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;


namespace NewDiagTool
{
    public partial class Parser
    {
        /// <summary>
        /// Writes the settings held in a _PrinterConfig to the printer, one settings page per call.
        /// Page picks the group: 0 is media and print layout, 1 is the serial port, 2 is the
        /// wireless network, 3 is Bluetooth, 4, 5 and 8 are emulation settings, 6 is sensors and
        /// other options, and 9 is the emulation switch. Only fields whose matching Flag equals 1
        /// are sent. It returns 1 if the port cannot be opened, otherwise the status of the last
        /// send, where 0 means success.
        /// </summary>
        private int SetPrintConfig(int InterFace, ref object o, int Page = 0)
        {
            // The handle starts at -1 because that is the value the OpenPort result is compared
            // with below. Until that call succeeds, the handle reads as not open.
            IntPtr hCom = (IntPtr)(-1);

            // This is an unboxing cast, so o must hold a boxed Parser._PrinterConfig or it throws
            // InvalidCastException. The ref on o is never written back here.
            Parser._PrinterConfig printerConfig = (Parser._PrinterConfig)o;

            // On the network path, settings are not sent one by one. Each one is appended to this
            // buffer as "code:value;" and the whole buffer goes out once at the end. The head plus
            // "W" opens the buffer, and its length is checked later to decide whether anything was
            // added.
            byte[] imm_command_setting = byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("W"));
            // This is a second immediate buffer, opened with "E". Only the DHCP request is added
            // to it, so it is sent apart from the "W" settings.
            byte[] imm_command_cmdport_setting = byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("E"));

            // The last argument to OpenPort is true only when immediate commands are used, that
            // is, when a target or id-service build is talking to interface 3.
            if ((hCom = OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {

                // Nothing has been added to either buffer yet, so returning here sends nothing.
                // ClosePort is not called, because the check above found that no port was opened.
                return 1;
            }


            // This float is scratch space for the unit conversions on page 0. It is written just
            // before each read, so no value carries over from one setting to the next.
            float value;
            // The status stays 0 when no flag is set, so a call with nothing to change returns
            // success.
            int status = 0;

            // Page 0 covers media and layout settings. Each block ends with a goto to the next
            // label so that, on the immediate path, the plain text command is skipped.
            if (Page == 0)
            {
                // Most setting blocks below follow the same shape. They test their Flag and format
                // the value. Then they either add an entry to the immediate buffer and jump to the
                // next label, or send a text command and jump to the end on a nonzero status. A
                // block whose flag is not 1 is skipped entirely and leaves status unchanged.
                if (printerConfig.SpeedFlag == 1)
                {
                    // The speed is formatted with one decimal. Commas become dots so that a locale
                    // with a decimal comma still yields, for example, "4.0" and not "4,0".
                    String speed = printerConfig.Speed.ToString("0.0").Replace(",", ".");

                    // Both conditions must hold for the immediate path. A target or id-service
                    // build on any other interface, and a plain build on the network interface,
                    // both fall through to the text command below.
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // For example, a Speed of 4 gives the entry "201:4.0;". The combined
                            // array is assigned back to the same variable, so the next entry is
                            // added after this one and the head stays at the front.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("201:" + speed + ";"));
                            // The immediate path always jumps past the text command. Without this
                            // jump, the same setting would be sent a second time as a plain
                            // command.
                            goto JSetupP0_D;
                        }

                    }
                    // With a Speed of 4 this is "SPEED 4.0" followed by CRLF. The same formatted
                    // text is used on both paths, so the dot replacement applies to either.
                    String cmd = "SPEED " + speed + "\r\n";
                    // The text goes to SetPrinterConfig together with the open handle and the
                    // interface. Only a result of 0 lets the page go on to the next setting.
                    status = SetPrinterConfig(hCom, InterFace, cmd);

                    // Any nonzero status stops the remaining settings and jumps to the end. Even
                    // so, whatever was already added to the immediate buffer is still sent before
                    // the port closes.
                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP0_D:

                if (printerConfig.DensityFlag == 1)
                {
                    // Density is turned into text with plain ToString, with no fixed decimal
                    // format and no comma replacement, unlike Speed.
                    String density = printerConfig.Density.ToString();

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The density text goes under code 202 exactly as formatted above,
                            // with no unit.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("202:" + density + ";"));
                            // Each jump goes to the label of the following block, so a label's
                            // name does not tell which setting comes after it. Here the next block
                            // is the paper size.
                            goto JSetupP1_D;
                        }
                    }
                    String cmd = "DENSITY " + density + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);

                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP1_D:
                if (printerConfig.PaperWidthFlag == 1 || printerConfig.PaperHeightFlag == 1)
                {
                    // Width and height are both converted even when only one flag is set, because
                    // the text command below needs both values.
                    String pw, ph, unit;

                    // Paper size is held in dots. With Unit 0, the value becomes millimetres
                    // through PrinterMMDot, for example 800 dots at 8 dots per mm gives "100.00
                    // mm". Any other Unit divides by PrinterDPI and has no suffix, for example 406
                    // dots at 203 dpi gives "2.00".
                    if (printerConfig.Unit == 0)
                    {
                        // The quotient is a float only if PaperWidth or PrinterMMDot is a float.
                        // If both are integers, the division drops the fraction before formatting.
                        // A divisor of zero would throw with integers and give Infinity or NaN
                        // with floats.
                        value = printerConfig.PaperWidth / printerConfig.PrinterMMDot; pw = value.ToString("0.00").Replace(",", ".");
                        value = printerConfig.PaperHeight / printerConfig.PrinterMMDot; ph = value.ToString("0.00").Replace(",", ".");
                        unit = " mm";
                    }
                    else
                    {
                        value = printerConfig.PaperWidth / printerConfig.PrinterDPI; pw = value.ToString("0.00").Replace(",", ".");
                        value = printerConfig.PaperHeight / printerConfig.PrinterDPI; ph = value.ToString("0.00").Replace(",", ".");
                        unit = "";
                    }

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Each axis is added under its own code only when its own flag is set.
                            // The unit suffix, with its leading space, becomes part of the value.
                            // For example, with Unit 0, PaperWidth 800 and PrinterMMDot 8, a
                            // flagged width alone adds "204:100.00 mm;".
                            if (printerConfig.PaperWidthFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("204:" + pw + unit + ";"));
                            if (printerConfig.PaperHeightFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("205:" + ph + unit + ";"));

                            goto JSetupP2_D;
                        }
                    }

                    // The text command always sends both width and height, even when only one flag
                    // is set, so the field that was not changed is sent with its current value.
                    String cmd = "SIZE " + pw + unit + "," + ph + unit + "\r\n";
                    // For example, 800 by 400 dots at 8 dots per mm with Unit 0 gives "SIZE 100.00
                    // mm,50.00 mm" followed by CRLF. With any other Unit, the values carry no
                    // suffix.
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP2_D:
                if (printerConfig.SensorModeFlag == 1 || printerConfig.GapSizeFlag == 1 || printerConfig.GapOffsetFlag == 1)
                {
                    String gapSize, gapOffset, unit;

                    if (printerConfig.Unit == 0)
                    {
                        value = printerConfig.GapSize / printerConfig.PrinterMMDot; gapSize = value.ToString("0.00").Replace(",", ".");
                        value = printerConfig.GapOffset / printerConfig.PrinterMMDot; gapOffset = value.ToString("0.00").Replace(",", ".");
                        unit = " mm";
                    }
                    else
                    {
                        value = printerConfig.GapSize / printerConfig.PrinterDPI; gapSize = value.ToString("0.00").Replace(",", ".");
                        value = printerConfig.GapOffset / printerConfig.PrinterDPI; gapOffset = value.ToString("0.00").Replace(",", ".");
                        unit = "";
                    }

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // On the immediate path the mode number goes out unchanged under code
                            // 206. Unlike the text path, which knows only modes 0 to 2, it is not
                            // checked against any range.
                            if (printerConfig.SensorModeFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("206:" + printerConfig.SensorMode.ToString() + ";"));
                            if (printerConfig.GapSizeFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("207:" + gapSize + unit + ";"));
                            if (printerConfig.GapOffsetFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("208:" + gapOffset + unit + ";"));

                            goto JSetupP3_D;
                        }
                    }

                    String cmd = "";
                    // SensorMode 0 sends GAP and 1 sends BLINE, both with size and offset. Mode 2
                    // sends "GAP 0,0". Any other mode leaves cmd empty, and nothing is sent.
                    if (printerConfig.SensorMode == 0) cmd = "GAP " + gapSize + unit + "," + gapOffset + unit + "\r\n";
                    else if (printerConfig.SensorMode == 1) cmd = "BLINE " + gapSize + unit + "," + gapOffset + unit + "\r\n";
                    else if (printerConfig.SensorMode == 2) cmd = "GAP 0,0\r\n";

                    // This guard skips the send when SensorMode has no mapping.
                    if (cmd.Length > 0)
                    {
                        {
                            // When this send is skipped, status keeps its value. That value is 0
                            // here, because any earlier failure on this page has already jumped to
                            // the end.
                            status = SetPrinterConfig(hCom, InterFace, cmd);
                            if (status != 0)
                                goto JSetupP0_E;
                        }
                    }
                }

                JSetupP3_D:
                if (printerConfig.PrintOutFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // PrintOut goes under code 209 as its raw number. The ON and OFF
                            // mapping below is built only for the text path.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("209:" + printerConfig.PrintOut.ToString() + ";"));
                            goto JSetupP4_D;
                        }
                    }

                    String cmd = "";
                    // All four output modes are written every time, with exactly one of them
                    // turned on. This clears whatever mode the printer had before.
                    String tear = "OFF", peel = "OFF", cutter = "OFF", rewind = "OFF";
                    // Any PrintOut other than 1, 2 or 3, including 0 and negative values, falls to
                    // the last else and turns rewind on. For example, PrintOut 2 gives TEAR OFF,
                    // PEEL ON, CUTTER OFF and REWIND OFF.
                    if (printerConfig.PrintOut == 1)
                        tear = "ON";
                    else if (printerConfig.PrintOut == 2)
                        peel = "ON";
                    else if (printerConfig.PrintOut == 3)
                    {
                        // Mode 3 turns on the cutter. It uses CutterPiece only when that value is
                        // flagged and not zero, and otherwise falls back to a count of 1.
                        if (printerConfig.CutterPieceFlag == 1 && printerConfig.CutterPiece != 0)
                            cutter = System.Convert.ToString(printerConfig.CutterPiece);
                        else
                            cutter = "1";
                    }
                    else
                        rewind = "ON";

                    // All four SET lines go out in one send, so a single status covers them as a
                    // group.
                    cmd = "SET TEAR " + tear + "\r\nSET PEEL " + peel + "\r\nSET CUTTER " + cutter + "\r\nSET REWIND " + rewind + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP4_D:
                if (printerConfig.ReferenceXFlag == 1 || printerConfig.ReferenceYFlag == 1)
                {
                    // The text REFERENCE command sends both X and Y even if only one of them
                    // changed, while the immediate path sends only the flagged axis.
                    String xpos = System.Convert.ToString(printerConfig.ReferenceX);
                    String ypos = System.Convert.ToString(printerConfig.ReferenceY);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            if (printerConfig.ReferenceXFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20B:" + xpos + ";"));
                            if (printerConfig.ReferenceYFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20C:" + ypos + ";"));

                            goto JSetupP5_D;
                        }
                    }

                    // For example, ReferenceX 10 and ReferenceY 20 give "REFERENCE 10,20" followed
                    // by CRLF.
                    String cmd = "REFERENCE " + xpos + "," + ypos + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            JSetupP5_D:
                if (printerConfig.DirectionFlag == 1 || printerConfig.MirrorFlag == 1)
                {
                    String direction = System.Convert.ToString(printerConfig.Direction);
                    String mirror = System.Convert.ToString(printerConfig.Mirror);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Direction goes under 20D and mirror under 20E, each only when
                            // flagged. The text command below always carries both, direction
                            // first.
                            if (printerConfig.DirectionFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20D:" + direction + ";"));
                            if (printerConfig.MirrorFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20E:" + mirror + ";"));

                            goto JSetupP6_D;
                        }
                    }
                    // For example, Direction 1 and Mirror 0 give "DIRECTION 1,0" followed by CRLF.
                    String cmd = "DIRECTION " + direction + "," + mirror + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP6_D:
                if (printerConfig.OffsetFlag == 1)
                {
                    String offset = System.Convert.ToString(printerConfig.Offset);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The offset goes under 20F with no unit. The text command instead
                            // adds " dot" after the number.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20F:" + offset + ";"));
                            goto JSetupP7_D;
                        }
                    }
                    // For example, an Offset of 12 gives "OFFSET 12 dot" followed by CRLF.
                    String cmd = "OFFSET " + offset + " dot\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP7_D:
                if (printerConfig.ShiftXFlag == 1 || printerConfig.ShiftYFlag == 1)
                {
                    int sx, sy;
                    // An axis that is not flagged is sent as 0 and does not keep its current
                    // value.
                    if (printerConfig.ShiftXFlag == 1) sx = printerConfig.ShiftX;
                    else
                        sx = 0;

                    if (printerConfig.ShiftYFlag == 1) sy = printerConfig.ShiftY;
                    else
                        sy = 0;

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // On the immediate path, X goes out under code 213 and Y under code
                            // 211.
                            if (printerConfig.ShiftXFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("213:" + sx.ToString() + ";"));
                            
                            if (printerConfig.ShiftYFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("211:" + sy.ToString() + ";"));

                            goto JSetupP8_D;
                        }
                    }
                    // For example, ShiftX 5 and ShiftY 0 with both flagged give "SHIFT 5,0". A
                    // flagged ShiftY of -3 on its own gives "SHIFT -3".
                    String cmd;

                    // When X is not flagged, the command carries a single value, which is the Y
                    // shift.
                    if(printerConfig.ShiftXFlag == 1)
                        cmd = "SHIFT " + sx.ToString() + "," + sy.ToString() + "\r\n";
                    else
                        cmd = "SHIFT " + sy.ToString() + "\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP8_D:
                if (printerConfig.CodePageFlag == 1)
                {
                    // A new Language instance is created just to read its table. Each block on
                    // these pages that needs a lookup table creates its own.
                    Language languageTable = new Language();
                    // CodePage is used directly as an index into CodePageNameTable. A value
                    // outside the table throws IndexOutOfRangeException. This setting has no
                    // immediate code and always goes out as text.
                    String cmd = "CODEPAGE " + languageTable.CodePageNameTable[printerConfig.CodePage] + "\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                // No label comes before this block. After the CodePage block it is reached by
                // falling through.
                if (printerConfig.MaximumLengthFlag == 1)
                {
                    // The char overload of Replace makes the same comma-to-dot change as the
                    // string overloads elsewhere. For example, 12.5 becomes "12.50" in any locale.
                    String ll = printerConfig.MaximumLength.ToString("0.00").Replace(',', '.');

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Code 21C carries the two-decimal value without the " dot" suffix
                            // that the text command adds.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21C:" + ll + ";"));
                            // This is the last item on page 0, so on the immediate path it jumps
                            // straight to the final send.
                            goto JSetupP0_E;
                        }
                    }
                    // For example, a MaximumLength of 12.5 gives "LIMITFEED 12.50 dot" followed by
                    // CRLF.
                    String cmd = "LIMITFEED " + ll + " dot\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 1)
            {
                // Any one of the four serial flags enters this block. Page 1 holds no other
                // setting, so if no flag is set the call returns 0 after opening and closing the
                // port.
                if (printerConfig.BaudRateFlag == 1 ||
                    printerConfig.ParityFlag == 1 ||
                    printerConfig.DataBitFlag == 1 ||
                    printerConfig.StopBitFlag == 1)
                {
                    Language languageTable = new Language();
                    // The four serial values are table indexes and are all looked up even when
                    // only one flag is set. An index out of range in any of them throws.
                    String baudrate = languageTable.BaudRateSetTable[printerConfig.BaudRate];
                    String parity = languageTable.ParityTable[printerConfig.Parity];
                    String dataBit = languageTable.DataBitsTable[printerConfig.DataBit];
                    String stopBit = languageTable.StopBitTable[printerConfig.StopBit];

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            if (printerConfig.BaudRateFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("301:" + baudrate + "00;"));
                            if (printerConfig.ParityFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("302:" + parity + ";"));
                            if (printerConfig.DataBitFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("303:" + dataBit.Substring(0, 1) + ";"));
                            if (printerConfig.StopBitFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("304:" + stopBit + ";"));

                            // Page 1 has nothing after the serial block, so the immediate path
                            // jumps straight to the final send.
                            goto JSetupP0_E;
                        }
                    }
                    // The text command always sets all four serial parameters together.
                    String cmd = "SET COM1 " + baudrate + "," + parity + "," + dataBit + "," + stopBit + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 2)
            {
                // The roaming trigger and delta share one text command, so both are sent if either
                // is flagged.
                if (printerConfig.WiFiTrigFlag == 1 ||
                    printerConfig.WiFiDeltaFlag == 1)
                {
                    // On the immediate path, trigger and delta go separately under 517 and 518,
                    // each only when flagged. String concatenation turns each value into text.
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            if (printerConfig.WiFiTrigFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("517:" + printerConfig.WiFiTrig + ";"));

                            if (printerConfig.WiFiDeltaFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("518:" + printerConfig.WiFiDelta + ";"));

                            goto JSetupP2_D_0;
                        }
                    }
                    // Both values are written, separated by a comma, even if only one of them is
                    // flagged.
                    String cmd = "WLAN ROAM " + printerConfig.WiFiTrig + "," + printerConfig.WiFiDelta + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_0:
                if (printerConfig.WiFiFreqSelFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The band choice goes under 520 as its raw number. The 24G, 5G and
                            // DUAL names are built only for the text path.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("520:" + printerConfig.WiFiFreqSel.ToString() + ";"));
                            goto JSetupP2_D_1;
                        }
                    }
                    // WiFiFreqSel 0 gives "24G" and 1 gives "5G". Any other value gives "DUAL".
                    String cmd = "WLAN BAND " + (printerConfig.WiFiFreqSel == 0 ? "24G" : (printerConfig.WiFiFreqSel == 1 ? "5G" : "DUAL")) + "\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_1:
                if (printerConfig.WiFiReJoinFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("521:" + printerConfig.WiFiReJoin.ToString() + ";"));
                        }
                    }
                }

                if (printerConfig.WiFiCmdPortFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Code 522 carries the port number as text. The jump skips the SendCmd
                            // route used by the text path.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("522:" + printerConfig.WiFiCmdPort.ToString() + ";"));
                            goto JSetupP2_D_2;
                        }
                    }
                    String cmd = "WLAN CMDPORT " + printerConfig.WiFiCmdPort.ToString() + "\r\n";
                    // The command-port text is encoded with code page 950 and sent through
                    // SendCmd. The status is set here but not checked, so a failure does not stop
                    // the later steps.
                    byte[] data = Encoding.GetEncoding(950).GetBytes(cmd);
                    // SendCmd gets the encoded bytes, true and an empty string. A status of 2 set
                    // here lasts only until the next text send, whose result replaces it. It
                    // reaches the caller only if no later send runs.
                    if (SendCmd(hCom, InterFace, data, true, "") == false)
                        status = 2;
                    else
                        status = 0;
                }

                JSetupP2_D_2:
                if (printerConfig.WiFiSSIDFlag == 1 || Globol._support_kcodes_module)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The SSID is encoded with code page 950 and then Base64 encoded. The
                            // Base64 output is plain ASCII and contains no ';', which is what
                            // allows the surrounding ASCII encoding and the ';' delimiters to
                            // work. A null WiFiSSID would throw at GetBytes.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("503:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(printerConfig.WiFiSSID)) + ";"));
                            goto JSetupP2_D_3;
                        }
                    }
                    // On the text path the SSID is placed between double quotes unchanged, with no
                    // encoding.
                    String cmd = "WLAN SSID \"" + printerConfig.WiFiSSID + "\"\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_3:
                if (printerConfig.WiFiEncryptionFlag == 1 || Globol._support_kcodes_module)
                {
                    // The key command starts empty and the security type starts as NONE. An
                    // encryption value outside 1 to 6 therefore still sends one security line.
                    string strSECCmd = string.Empty;
                    string strSecType = "NONE";
                    // Encryption 1 to 4 selects a WEP key slot, 5 selects WPA-PSK and 6 selects
                    // EAP. Any other value sends no key, and the security type stays "NONE".
                    if (printerConfig.WiFiEncryption >= 1 && printerConfig.WiFiEncryption <= 4)
                    {
                        string strEncryption = printerConfig.WiFiEncryption.ToString();
                        string strKey = printerConfig.WiFiKey;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // The WEP slot number goes under 506 and the Base64 key under 505.
                                // The jump then lands at JSECDone, which adds 50A after them.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("506:" + strEncryption + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("505:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strKey)) + ";"));
                                goto JSECDone;
                            }
                        }
                        // For example, WiFiEncryption 2 gives "WLAN WEP2" with the quoted key,
                        // followed later in the same send by "WLAN SECURI WEP2".
                        strSECCmd = "WLAN WEP" + strEncryption + " \"" + strKey + "\"\r\n";
                        strSecType = "WEP" + printerConfig.WiFiEncryption.ToString();
                    }
                    else if (printerConfig.WiFiEncryption == 5)
                    {
                        string strKey = printerConfig.WiFiKey;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // The WPA key goes under 504 as Base64. Unlike the WEP branch, no
                                // slot number is added.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("504:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strKey)) + ";"));
                                goto JSECDone;
                            }
                        }
                        // This gives "WLAN WPA" with the quoted key, and the security line then
                        // reads "WLAN SECURI WPAPSK".
                        strSECCmd = "WLAN WPA \"" + strKey + "\"\r\n";
                        strSecType = "WPAPSK";
                    }
                    else if (printerConfig.WiFiEncryption == 6)
                    {
                        // The low four bits of WiFiEapType are the EAP method, with 0 treated as
                        // 1. The high bits are sent separately, for example 0x23 becomes "WLAN EAP
                        // 2,3,...".
                        string strEapType = (printerConfig.WiFiEapType & 0x0f) == 0 ? "1" : (printerConfig.WiFiEapType & 0x0f).ToString();

                        string strWiFiUserName = printerConfig.WiFiUsername;
                        string strWiFiPasswd = printerConfig.WiFiPasswd;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // The immediate value is the high bits of WiFiEapType plus the method
                                // it resolved to. For example, 0x20 becomes 32 + 1 = 33, and 0x23 stays
                                // 32 + 3 = 35.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50B:" + ((printerConfig.WiFiEapType & ~0x0f) + Convert.ToInt32(strEapType)) + ";"));
                                // User name and password each go as Base64 under their own code. A
                                // null value in either would throw in GetBytes.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50C:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strWiFiUserName)) + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50D:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strWiFiPasswd)) + ";"));
                                goto JSECDone;
                            }
                        }
                        // For example, WiFiEapType 0x10 has low bits 0, so the method becomes 1
                        // and 0x10 >> 4 gives 1. That yields "WLAN EAP 1,1," followed by the
                        // quoted user name and password.
                        strSECCmd = "WLAN EAP " + (printerConfig.WiFiEapType >> 4) + "," + strEapType + ",\"" + strWiFiUserName + "\",\"" + strWiFiPasswd + "\"\r\n";
                        strSecType = "WPAEAP";
                    }

                // Every encryption branch comes here. On the immediate path, code 50A records the
                // encryption value itself, including values outside 1 to 6.
                JSECDone:
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Code 50A is added after the branch's own entries, so the encryption
                            // value comes last among the security fields. For a value outside 1 to
                            // 6 it is the only security entry.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50A:" + printerConfig.WiFiEncryption.ToString() + ";"));
                            goto JSetupP2_D_4;
                        }
                    }
                    // The key command is sent first and the security type second, in a single
                    // send. When no key applies, only "WLAN SECURI NONE" goes out.
                    string strCmd = strSECCmd + "WLAN SECURI " + strSecType + "\r\n";
                    {
                        // One send carries both the key line and the security line. Their order
                        // stays fixed, and one status covers both.
                        status = SetPrinterConfig(hCom, InterFace, strCmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_4:
                if (printerConfig.WiFiDLCERT != null && printerConfig.WiFiDLCERT.Length > 0)
                {
                    status = SetPrinterConfig(hCom, InterFace, printerConfig.WiFiDLCERT);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (printerConfig.WiFiIPFlag == 1 || Globol._support_kcodes_module)
                {
                    if (printerConfig.WiFiIP.Equals("0.0.0.0") == true)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // The DHCP request goes to the "E" buffer as "00A;" with no value
                                // part. Nothing else is ever added to that buffer, so at the final
                                // send it becomes the head, "E", "00A" and the foot.
                                imm_command_cmdport_setting = byte_array_combine(imm_command_cmdport_setting, System.Text.Encoding.ASCII.GetBytes("00A;"));
                                goto JSetupP2_D_5;
                            }
                        }
                        String cmd = "WLAN DHCP\r\n";

                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                    else
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // A static address adds three entries, 513, 514 and 515, for
                                // address, mask and gateway, each as its raw string with no
                                // encoding.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("513:" + printerConfig.WiFiIP + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("514:" + printerConfig.WiFiMask + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("515:" + printerConfig.WiFiGateway + ";"));
                                goto JSetupP2_D_5;
                            }
                        }
                        // All three parts are quoted and comma separated in one command, so one
                        // status covers them.
                        String cmd = "WLAN IP \"" + printerConfig.WiFiIP + "\",\"" + printerConfig.WiFiMask + "\",\"" + printerConfig.WiFiGateway + "\"\r\n";

                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_5:
                if (printerConfig.WiFiPrinterNameFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The host name is Base64 encoded in the same way as the SSID. A null
                            // WiFiPrinterName would throw in GetBytes.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("516:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(printerConfig.WiFiPrinterName)) + ";"));
                            goto JSetupP2_D_6;
                        }
                    }
                    String cmd = "WLAN HOSTNAME \"" + printerConfig.WiFiPrinterName + "\"\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP2_D_6:
                if (Globol._support_kcodes_module)
                {
                    // In the kcodes build, these two lines go out together in one text send on
                    // every interface. They have no immediate form and always carry empty quoted
                    // values.
                    string cmd = "WLAN RF \"\"\r\n";
                    cmd += "WLAN ROAM \"\",\"\"\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                if (printerConfig.WiFiRawPortFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The raw port goes under 519 as plain text through string
                            // concatenation.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("519:" + printerConfig.WiFiRawPort + ";"));
                            // This is the last item on page 2, so it jumps straight to the final
                            // send.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = "WLAN PORT " + printerConfig.WiFiRawPort + "\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 3)
            {
                if (printerConfig.BTPinCodeFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The pin code goes under 402 as plain text. The Bluetooth name below
                            // is Base64 encoded instead.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("402:" + printerConfig.BTPinCode + ";"));
                            goto JSetupP3_D_1;
                        }
                    }
                    String cmd = "BT PINCODE \"" + printerConfig.BTPinCode + "\"\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP3_D_1:
                if (printerConfig.BTNameFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("403:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(printerConfig.BTName)) + ";"));
                            // This is the last item on page 3. The Bluetooth name is Base64
                            // encoded like the other text fields, so a ';' cannot split the field.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = "BT NAME \"" + printerConfig.BTName + "\"\r\n";


                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 8)
            {
                // Page 8 has no immediate path. Each setting is sent as its own ESC A ... ESC Z
                // block, and a reset follows only if at least one of them was sent.
                string chESC = Char.ConvertFromUtf32(27);
                // The flag stays false when no setting flag is set. A page with nothing to change
                // therefore sends no reset and returns 0.
                bool update = false;

                // Each setting goes in its own send of three lines: ESC A, then ESC PC with a
                // parameter number, a comma and the value, then ESC Z. For example, an s_Darkness
                // of 3 gives the middle line ESC "PC9,3".
                if (printerConfig.s_PrintSpeedFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    // A speed of 10 is sent as "A", so the command field carries a single
                    // character. Other values are sent as their decimal text.
                    cmd += chESC + "PC3," + (printerConfig.s_PrintSpeed.ToString().Equals("10") ? "A" : printerConfig.s_PrintSpeed.ToString()) + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        // A failure here jumps to the end. That skips both the remaining settings
                        // and the reset, even if earlier settings on this page were already sent.
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_DarknessFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC9," + printerConfig.s_Darkness.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                // This block and every block after it on page 8 repeat the same three-line form,
                // changing only the PC number and the field whose ToString text follows it.
                if (printerConfig.s_SensorTypeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC10," + printerConfig.s_SensorType.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_LabelGapFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC25," + printerConfig.s_LabelGap.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_HLabelSizeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC17," + printerConfig.s_HLabelSize.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_VLabelSizeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC16," + printerConfig.s_VLabelSize.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_HCorrectionPitchValueFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC19," + printerConfig.s_HCorrectionPitchValue.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_VCorrectionPitchValueFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC18," + printerConfig.s_VCorrectionPitchValue.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_LabelPitchOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC20," + printerConfig.s_LabelPitchOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_TearOffOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC21," + printerConfig.s_TearOffOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_CutterOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC22," + printerConfig.s_CutterOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (printerConfig.s_DispenserOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC23," + printerConfig.s_DispenserOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                // The reset is sent after every setting on this page has gone out, and only when
                // at least one of them was sent. If the reset fails, the method returns 2 at once
                // and the immediate-buffer step is skipped.
                if (update == true)
                {
                    // PrinterResetCmd is sent raw through SendCmd, not through SetPrinterConfig,
                    // and only once, after the last setting.
                    if (SendCmd(hCom, InterFace, this.PrinterResetCmd, true, "") == false)
                    {
                        // The port is closed here because this return bypasses the shared close at
                        // the end label.
                        ClosePort(InterFace, hCom);
                        return 2;
                    }
                }
            }
            else if (Page == 4)
            {
                // Page 4 builds its commands from RS (0x1E) and DLE (0x10). chXAXYZ is a complete
                // empty frame, while chSTX2 and chXYZ wrap one command inside a frame.
                string chRS = Char.ConvertFromUtf32(0x1E);
                string chDLE = Char.ConvertFromUtf32(0x10);
                // chXAXYZ is RS "XA" RS "JUS" RS "XZ". Commands built with DLE put their own text
                // before this whole frame, while the others sit between chSTX2 and chXYZ.
                string chXAXYZ = chRS + "XA" + chRS + "JUS" + chRS + "XZ";
                string chSTX2 = chRS + "XA" + chRS;
                string chXYZ = chRS + "JUS" + chRS + "XZ";

                if (printerConfig.z_DarknessFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The darkness goes under 701 unpadded. Only the text form is padded
                            // to two digits.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("701:" + printerConfig.z_Darkness.ToString() + ";"));
                            goto JSetupP4_D_1;
                        }
                    }
                    // The darkness value is padded to two digits, for example 5 becomes "05".
                    String cmd = chDLE + "SD" + printerConfig.z_Darkness.ToString("00") + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_1:
                if (printerConfig.z_PrintSpeedFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("702:" + printerConfig.z_PrintSpeed.ToString() + ";"));
                            goto JSetupP4_D_2;
                        }
                    }
                    // For example, a z_PrintSpeed of 4 gives RS "XA" RS "PR4" RS "JUS" RS "XZ"
                    // followed by CRLF.
                    String cmd = chSTX2 + "PR" + printerConfig.z_PrintSpeed.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_2:
                if (printerConfig.z_TearOffFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("703:" + printerConfig.z_TearOff.ToString() + ";"));
                            goto JSetupP4_D_3;
                        }
                    }
                    // The tear-off value is padded to three digits, for example 12 becomes "012".
                    String cmd = chDLE + "TA" + printerConfig.z_TearOff.ToString("000") + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_3:
                if (printerConfig.z_PrintModeFlag == 1)
                {
                    // Print modes 1 to 3 map to T, P and C. Other values are ignored. This text
                    // command has no trailing CRLF, unlike the commands next to it.
                    if (printerConfig.z_PrintMode >= 1 && printerConfig.z_PrintMode <= 3)
                    {
                        char[] MMvalue = { 'T', 'P', 'C' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // The mode minus one indexes the table, so mode 1 sends 'T' and
                                // mode 3 sends 'C'. The range check above keeps the index within
                                // the three entries.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("704:" + MMvalue[printerConfig.z_PrintMode - 1] + ";"));
                                goto JSetupP4_D_4;
                            }
                        }
                        String cmd = chSTX2 + "MM" + MMvalue[printerConfig.z_PrintMode - 1] + chXYZ;
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_4:
                if (printerConfig.z_PrintWidthFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("705:" + printerConfig.z_PrintWidth.ToString() + ";"));
                            goto JSetupP4_D_5;
                        }
                    }
                    String cmd = chSTX2 + "PW" + printerConfig.z_PrintWidth.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_5:
                if (printerConfig.z_ControlPrefixFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The single prefix byte is Base64 encoded, so control bytes and ';'
                            // pass through the ASCII, semicolon-delimited buffer.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("706:" + Convert.ToBase64String(new byte[1] { printerConfig.z_ControlPrefix }) + ";"));
                            goto JSetupP4_D_6;
                        }
                    }
                    // Convert.ToChar turns the byte into the character with that code, which
                    // follows "CT" directly. For example, 126 gives '~'.
                    String cmd = chDLE + "CT" + Convert.ToChar(printerConfig.z_ControlPrefix) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_6:
                if (printerConfig.z_FormatPrefixFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("707:" + Convert.ToBase64String(new byte[1] { printerConfig.z_FormatPrefix }) + ";"));
                            goto JSetupP4_D_7;
                        }
                    }
                    String cmd = chDLE + "CC" + Convert.ToChar(printerConfig.z_FormatPrefix) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_7:
                if (printerConfig.z_DelimiterCharFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("708:" + Convert.ToBase64String(new byte[1] { printerConfig.z_DelimiterChar }) + ";"));
                            goto JSetupP4_D_8;
                        }
                    }
                    String cmd = chDLE + "CD" + Convert.ToChar(printerConfig.z_DelimiterChar) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_8:
                if (printerConfig.z_MediaPowerUpFlag == 1)
                {
                    // Values 1 to 4 map to F, C, L and N. Other values send nothing.
                    if (printerConfig.z_MediaPowerUp >= 1 && printerConfig.z_MediaPowerUp <= 4)
                    {
                        // The value minus one indexes the table, so z_MediaPowerUp 3 sends 'L' and
                        // 4 sends 'N'.
                        char[] cvalue = { 'F', 'C', 'L', 'N' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("709:" + cvalue[printerConfig.z_MediaPowerUp - 1] + ";"));
                                goto JSetupP4_D_9;
                            }
                        }
                        String cmd = chSTX2 + "MF" + cvalue[printerConfig.z_MediaPowerUp - 1] + chXYZ + "\r\n";
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_9:
                if (printerConfig.z_HeadCloseFlag == 1)
                {
                    if (printerConfig.z_HeadClose >= 1 && printerConfig.z_HeadClose <= 4)
                    {
                        char[] cvalue = { 'F', 'C', 'L', 'N' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                // On the immediate path, the head-close letter goes under 70A with
                                // no delimiter character.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70A:" + cvalue[printerConfig.z_HeadClose - 1] + ";"));
                                goto JSetupP4_D_10;
                            }
                        }
                        // This text command places z_DelimiterChar between MF and the head-close
                        // letter.
                        String cmd = chSTX2 + "MF" + Convert.ToChar(printerConfig.z_DelimiterChar) + cvalue[printerConfig.z_HeadClose - 1] + chXYZ + "\r\n";
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_10:
                if (printerConfig.z_LabelTopFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70B:" + printerConfig.z_LabelTop.ToString() + ";"));
                            goto JSetupP4_D_11;
                        }
                    }
                    // For example, a z_LabelTop of 10 gives "LT10" inside the frame, formatted
                    // with plain ToString.
                    String cmd = chSTX2 + "LT" + printerConfig.z_LabelTop.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_11:
                if (printerConfig.z_LeftPositionFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70C:" + printerConfig.z_LeftPosition.ToString() + ";"));
                            // This is the last item on page 4, so it jumps straight to the final
                            // send.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = chSTX2 + "LS" + printerConfig.z_LeftPosition.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }
            }
            else if (Page == 5)
            {
                if (printerConfig.d_HeatFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The heat goes under 801 unpadded. Only the text form pads it to two
                            // digits.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("801:" + printerConfig.d_Heat.ToString() + ";"));
                            goto JSetupP5_D_1;
                        }
                    }
                    // Each page-5 setting is sent three times with three different lead-ins: STX
                    // with CR, '~' with CR, and '~' with '|'.
                    String cmd = '\u0002' + "KZH" + printerConfig.d_Heat.ToString("00") + '\r' + "\r\n" +
                        '~' + "KZH" + printerConfig.d_Heat.ToString("00") + '\r' + "\r\n" +
                        '~' + "KZH" + printerConfig.d_Heat.ToString("00") + '|' + "\r\n" + "\r\n";

                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP5_D_1:
                if (printerConfig.d_PrintSpeedFlag == 1)
                {
                    // 0x47 is the default speed character. It is used when d_PrintSpeed falls
                    // outside 0.75 to 20.5.
                    char speedLetter = (char)0x47;

                    // The speed is mapped to one letter. In the 0.75 to 12.5 band, each 0.5 step
                    // counts from 'A', for example 2.75 gives (2.0 / 0.5) + 'A' = 'E'. From 12.5
                    // it counts from 'X' in whole steps, and from 15.5 it counts from 'a'.
                    // Convert.ToInt32 rounds halves to even.
                    if (printerConfig.d_PrintSpeed >= 0.75 && printerConfig.d_PrintSpeed < 12.5)
                        speedLetter = Convert.ToChar(Convert.ToInt32((printerConfig.d_PrintSpeed - 0.75) / 0.5) + 0x41);
                    else if (printerConfig.d_PrintSpeed >= 12.5 && printerConfig.d_PrintSpeed < 15.5)
                        speedLetter = Convert.ToChar(Convert.ToInt32((printerConfig.d_PrintSpeed - 12.5)) + 0x58);
                    else if (printerConfig.d_PrintSpeed >= 15.5 && printerConfig.d_PrintSpeed < 20.5)
                        speedLetter = Convert.ToChar(Convert.ToInt32((printerConfig.d_PrintSpeed - 15.5)) + 0x61);

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // For example, 1.25 gives (0.5 / 0.5) + 'A' = 'B', 12.5 gives 'X',
                            // 13.5 gives 'Y' and 15.5 gives 'a'. The chosen letter goes under 802
                            // unchanged.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("802:" + speedLetter + ";"));
                            // This jumps to the JSetupP6_D label that is local to page 5, not the
                            // one on page 0. Labels are resolved within their enclosing block.
                            goto JSetupP6_D;
                        }
                    }
                    String cmd = '\u0002' + "KZP" + speedLetter + '\r' + "\r\n" +
                        '~' + "KZP" + speedLetter + '\r' + "\r\n" +
                        '~' + "KZP" + speedLetter + '|' + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP6_D:
                string package = string.Empty;
                string param = string.Empty;
                // recv stays false on the immediate path, because every block there jumps away
                // before setting it. In that case no Kc command goes out.
                bool recv = false;

                if (printerConfig.d_LabelWidthFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The width is turned into hundredths of an inch and 0.5 is added so
                            // that the cast to an integer rounds it. For example, 406 dots at 203
                            // dpi gives 200.5, which is sent as "0200". The immediate path sends
                            // the same value unformatted.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("803:" + ((printerConfig.d_LabelWidth * 100 / printerConfig.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_1;
                        }
                    }
                    // Adding 0.5 before the int cast rounds to the nearest hundredth of an inch,
                    // and the result is padded to four digits. The parameter is added to package,
                    // and nothing is sent yet.
                    param = "LW" + ((int)((printerConfig.d_LabelWidth * 100 / printerConfig.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_1:
                if (printerConfig.d_PresentSensorFlag == 1)
                {
                    // A value of 2 gives "Y" and 1 gives "N"; other values add nothing.
                    if (printerConfig.d_PresentSensor >= 1 && printerConfig.d_PresentSensor <= 2)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("804:" + (printerConfig.d_PresentSensor == 2 ? "Y" : "N") + ";"));
                                goto JSetupP6_D_2;
                            }
                        }
                        param = "PS" + (printerConfig.d_PresentSensor == 2 ? "Y" : "N");
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_2:
                if (printerConfig.d_CutterEquippedFlag == 1)
                {
                    if (printerConfig.d_CutterEquipped >= 1 && printerConfig.d_CutterEquipped <= 2)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("805:" + (printerConfig.d_CutterEquipped == 2 ? "Y" : "N") + ";"));
                                goto JSetupP6_D_3;
                            }
                        }
                        // Cutter equipped uses the same mapping as the present sensor, so 2 adds
                        // "CEY" and 1 adds "CEN".
                        param = "CE" + (printerConfig.d_CutterEquipped == 2 ? "Y" : "N");
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_3:
                if (printerConfig.d_ControlCodesFlag == 1)
                {
                    if (printerConfig.d_ControlCodes >= 1 && printerConfig.d_ControlCodes <= 3)
                    {
                        // Control-code values 1 to 3 map to S, 1 and 2. Other values add nothing.
                        char[] ch = { 'S', '1', '2' };
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("806:" + ch[printerConfig.d_ControlCodes - 1] + ";"));
                                goto JSetupP6_D_4;
                            }
                        }
                        // For example, d_ControlCodes 2 adds "CC1" and 1 adds "CCS".
                        param = "CC" + ch[printerConfig.d_ControlCodes - 1];
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_4:
                if (printerConfig.d_ColumnOffsetFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("807:" + ((printerConfig.d_ColumnOffset * 100 / printerConfig.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_5;
                        }
                    }
                    // Column offset uses the same rounding as the width. For example, 203 dots at
                    // 203 dpi gives 100.5, which is added as "CO0100".
                    param = "CO" + ((int)((printerConfig.d_ColumnOffset * 100 / printerConfig.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_5:
                if (printerConfig.d_RowOffsetFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("808:" + ((printerConfig.d_RowOffset * 100 / printerConfig.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_6;
                        }
                    }
                    // Row offset follows the same rounding and padding under the RO prefix.
                    param = "RO" + ((int)((printerConfig.d_RowOffset * 100 / printerConfig.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_6:
                if (recv == true)
                {
                    {
                        String cmd = "";
                        // All flagged parameters are joined with no separator, for example
                        // "LW0200PSY". The whole package then goes in three forms within one send,
                        // so one status covers all of them.
                        cmd = '\u0002' + "Kc" + package + '\r' + "\r\n" +
                            '~' + "Kc" + package + '\r' + "\r\n" +
                            '~' + "Kc" + package + '|' + "\r\n";
                        status = SetPrinterConfig(hCom, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 6)
            {
                // Choosing a sensor mode on page 0 also forces the matching intensity to be sent
                // here: gap for mode 0, black line for mode 1 and continuous for mode 2.
                if (printerConfig.GapIntenFlag == 1 || (printerConfig.SensorModeFlag == 1 && printerConfig.SensorMode == 0))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Gap intensity goes under 21D as its raw number.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21D:" + printerConfig.GapInten.ToString() + ";"));
                            // This jumps to the JSetupP7_D label that is local to page 6, which is
                            // the black-line block just below.
                            goto JSetupP7_D;
                        }
                    }
                    String cmd = "SET GAP " + printerConfig.GapInten.ToString() + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_D:
                if (printerConfig.BlineIntenFlag == 1 || (printerConfig.SensorModeFlag == 1 && printerConfig.SensorMode == 1))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21E:" + printerConfig.BlineInten.ToString() + ";"));
                            goto JSetupP7_1_D;
                        }
                    }
                    // The text command for black-line intensity, and the one for continuous
                    // intensity, both use "SET GAP". Only the immediate codes tell the three
                    // apart.
                    String cmd = "SET GAP " + printerConfig.BlineInten.ToString() + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_1_D:
                if (printerConfig.ConIntenFlag == 1 || (printerConfig.SensorModeFlag == 1 && printerConfig.SensorMode == 2))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21F:" + printerConfig.ConInten.ToString() + ";"));
                            goto JSetupP7_2_D;
                        }
                    }
                    String cmd = "SET GAP " + printerConfig.ConInten.ToString() + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_2_D:
                if (printerConfig.AutoThresholdFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("221:" + printerConfig.AutoThreshold.ToString() + ";"));
                            goto JSetupP8_D;
                        }
                    }
                    // On the text path AutoThreshold 0 gives MANUAL and any other value gives
                    // AUTO. The immediate path sends the raw number under 221.
                    String cmd = "SET SENSOR_REF " + (printerConfig.AutoThreshold == 0 ? "MANUAL" : "AUTO") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP8_D:
                if (printerConfig.CountryFlag == 1)
                {
                    Language languageTable = new Language();
                    // The country code has no immediate code and is always sent as text. Country
                    // is an index into CountryNameTable.
                    String cmd = "COUNTRY " + languageTable.CountryNameTable[printerConfig.Country] + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (printerConfig.HeadFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // Head, like ribbon, ribbon sensor, encoder and find-me below, sends
                            // its raw number under its own code. In the text command, 0 maps to
                            // OFF and any other value to ON.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21A:" + printerConfig.Head.ToString() + ";"));
                            goto JSetupP9_D;
                        }
                    }
                    String cmd = "SET HEAD " + (printerConfig.Head == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP9_D:
                if (printerConfig.ReprintFlag == 1)
                {
                    // Reprint has no immediate code. It goes as text on every interface, even when
                    // the port was opened for immediate commands, and head's jump lands just
                    // before it.
                    String cmd = "SET REPRINT " + (printerConfig.Reprint == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (printerConfig.RibbonFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("215:" + printerConfig.Ribbon.ToString() + ";"));
                            goto JSetupP10_D;
                        }
                    }
                    String cmd = "SET RIBBON " + (printerConfig.Ribbon == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP10_D:
                if (printerConfig.RibbonSensorFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("216:" + printerConfig.RibbonSensor.ToString() + ";"));
                            goto JSetupP11_D;
                        }
                    }
                    // The ribbon sensor setting is written with the RIBBONEND keyword.
                    String cmd = "SET RIBBONEND " + (printerConfig.RibbonSensor == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP11_D:
                if (printerConfig.RibbonEncoderFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("217:" + printerConfig.RibbonEncoder.ToString() + ";"));
                            goto JSetupP12_D;
                        }
                    }
                    String cmd = "SET ENCODER " + (printerConfig.RibbonEncoder == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP12_D:
                if (printerConfig.FindMeFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("226:" + printerConfig.FindMe.ToString() + ";"));
                            goto JSetupP13_D;
                        }
                    }
                    String cmd = "SET FINDME " + (printerConfig.FindMe == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP13_D:
                if (printerConfig.PrintQualityFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            // The quality string maps to codes: "STANDARD" gives 0, "DRAFT" gives
                            // 1 and anything else gives 2. A null PrintQuality throws.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("225:" + (printerConfig.PrintQuality.Equals("STANDARD") ? "0" : (printerConfig.PrintQuality.Equals("DRAFT") ? "1" : "2")) + ";"));
                            goto JSetupP14_D;
                        }
                    }
                    // The quality string is sent as stored, so the text path passes any wording
                    // through. The immediate path reduces it to 0, 1 or 2.
                    String cmd = "SET PRINTQUALITY " + printerConfig.PrintQuality + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP14_D:
                if (printerConfig.StandByTimeFlag == 1)
                {
                    // A standby time of 0 is sent as OFF. Sleep time below follows the same rule.
                    String cmd = "SET STANDBYTIME  " + (printerConfig.StandByTime == 0 ? "OFF" : printerConfig.StandByTime.ToString()) + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (printerConfig.SleepTimeFlag == 1)
                {
                    // Sleep time also has no immediate code and goes as text on every interface.
                    String cmd = "SET SLEEPTIME  " + (printerConfig.SleepTime == 0 ? "OFF" : printerConfig.SleepTime.ToString()) + "\r\n";
                    status = SetPrinterConfig(hCom, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (printerConfig.KeepAliveFlag == 1)
                {
                    // Keep-alive has only an immediate code and does nothing on other paths.
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("227:" + printerConfig.KeepAlive.ToString() + ";"));
                        }
                    }
                }
            }
            else if (Page == 9)
            {
                // Page 9 has no immediate path. The emulation switch is sent raw through SendCmd,
                // not through SetPrinterConfig.
                if (printerConfig.EmulationFlag == 1)
                {
                    byte[] cmd;
                    // Emulation 0 sends ESC Z and any other value sends ESC Y. Both are raw
                    // two-byte commands. A failure returns 2 before the final immediate send.
                    if (printerConfig.Emulation == 0)
                        cmd = new byte[] { 0x1B, 0x5A };
                    else
                        cmd = new byte[] { 0x1B, 0x59 };

                    if (SendCmd(hCom, InterFace, cmd, true, "") == false)
                    {
                        // The port is closed here because this return bypasses the end label and
                        // its final sends.
                        ClosePort(InterFace, hCom);
                        return 2;
                    }
                }
            }
        // Every page ends here: through a goto after a failure or the last item, or by falling
        // through.
        JSetupP0_E:
            if (Globol._support_target || Globol._support_id_service)
            {
                // Both buffers are examined only on the immediate path. On other paths they were
                // never added to, and neither is sent.
                if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                {
                    // A length of 3 or less means nothing was appended after the head and its
                    // letter, which assumes the head is two bytes long. If that is so, nothing is
                    // sent.
                    if (imm_command_setting.Length > 3)
                    {
                        // This removes the trailing ';' of the last field before the foot is
                        // appended.
                        Array.Resize(ref imm_command_setting, imm_command_setting.Length - 1);

                        // For example, a buffer holding the head, "W" and "201:4.0;202:8;" is
                        // trimmed to end in "202:8" and then gets the foot. Entries are therefore
                        // separated by ';', and the last one has none.
                        imm_command_setting = byte_array_combine(imm_command_setting, Globol.imm_command_foot);
                        string strSend = "";
                        // The foot is also passed as an ASCII-decoded string next to the bytes.
                        // strSend is passed by ref and is not read afterwards.
                        status = send_imm_command(InterFace, imm_command_setting, ref strSend, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
                    }
                    // The "E" buffer grows past its head and letter only when the DHCP request was
                    // added. It is trimmed and closed in the same way as the "W" buffer.
                    if (imm_command_cmdport_setting.Length > 3)
                    {
                        Array.Resize(ref imm_command_cmdport_setting, imm_command_cmdport_setting.Length - 1);
                        imm_command_cmdport_setting = byte_array_combine(imm_command_cmdport_setting, Globol.imm_command_foot);
                        string strSend = "";
                        // If both buffers are sent, a failure of the "W" send is kept over the
                        // "E" result.
                        int status_cmdport = send_imm_command(InterFace, imm_command_cmdport_setting, ref strSend, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
                        if (status == 0)
                            status = status_cmdport;
                    }
                }
            }

            // The port is always closed on this path. Only the two early returns of 2 close it
            // themselves.
            ClosePort(InterFace, hCom);

            // A Page with no matching block, such as 7, reaches here with status 0. The call then
            // opens and closes the port and returns success without sending a text command.
            return status;
        }
    }
}
