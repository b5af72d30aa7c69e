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
            IntPtr fd = (IntPtr)(-1);

            // This is an unboxing cast, so o must hold a boxed Parser._PrinterConfig or it throws
            // InvalidCastException. The ref on o is never written back here.
            Parser._PrinterConfig myType = (Parser._PrinterConfig)o;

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
            if ((fd = OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == 3)) == (IntPtr)(-1))
            {

                return 1;
            }


            float value;
            // The status stays 0 when no flag is set, so a call with nothing to change returns
            // success.
            int status = 0;

            // Page 0 covers media and layout settings. Each block ends with a goto to the next
            // label so that, on the immediate path, the plain text command is skipped.
            if (Page == 0)
            {
                if (myType.SpeedFlag == 1)
                {
                    // The speed is formatted with one decimal. Commas become dots so that a locale
                    // with a decimal comma still yields, for example, "4.0" and not "4,0".
                    String speed = myType.Speed.ToString("0.0").Replace(",", ".");

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("201:" + speed + ";"));
                            // The immediate path always jumps past the text command. Without this
                            // jump, the same setting would be sent a second time as a plain
                            // command.
                            goto JSetupP0_D;
                        }

                    }
                    String cmd = "SPEED " + speed + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);

                    // Any nonzero status stops the remaining settings and jumps to the end. Even
                    // so, whatever was already added to the immediate buffer is still sent before
                    // the port closes.
                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP0_D:

                if (myType.DensityFlag == 1)
                {
                    String density = myType.Density.ToString();

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("202:" + density + ";"));
                            goto JSetupP1_D;
                        }
                    }
                    String cmd = "DENSITY " + density + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);

                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP1_D:
                if (myType.PaperWidthFlag == 1 || myType.PaperHeightFlag == 1)
                {
                    String pw, ph, unit;

                    // Paper size is held in dots. With Unit 0, the value becomes millimetres
                    // through PrinterMMDot, for example 800 dots at 8 dots per mm gives "100.00
                    // mm". Any other Unit divides by PrinterDPI and has no suffix, for example 406
                    // dots at 203 dpi gives "2.00".
                    if (myType.Unit == 0)
                    {
                        // The quotient is a float only if PaperWidth or PrinterMMDot is a float.
                        // If both are integers, the division drops the fraction before formatting.
                        // A divisor of zero would throw with integers and give Infinity or NaN
                        // with floats.
                        value = myType.PaperWidth / myType.PrinterMMDot; pw = value.ToString("0.00").Replace(",", ".");
                        value = myType.PaperHeight / myType.PrinterMMDot; ph = value.ToString("0.00").Replace(",", ".");
                        unit = " mm";
                    }
                    else
                    {
                        value = myType.PaperWidth / myType.PrinterDPI; pw = value.ToString("0.00").Replace(",", ".");
                        value = myType.PaperHeight / myType.PrinterDPI; ph = value.ToString("0.00").Replace(",", ".");
                        unit = "";
                    }

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.PaperWidthFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("204:" + pw + unit + ";"));
                            if (myType.PaperHeightFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("205:" + ph + unit + ";"));

                            goto JSetupP2_D;
                        }
                    }

                    // The text command always sends both width and height, even when only one flag
                    // is set, so the field that was not changed is sent with its current value.
                    String cmd = "SIZE " + pw + unit + "," + ph + unit + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                JSetupP2_D:
                if (myType.SensorModeFlag == 1 || myType.GapSizeFlag == 1 || myType.GapOffsetFlag == 1)
                {
                    // The variable go is just a local string here. It is not the goto keyword.
                    String gs, go, unit;

                    if (myType.Unit == 0)
                    {
                        value = myType.GapSize / myType.PrinterMMDot; gs = value.ToString("0.00").Replace(",", ".");
                        value = myType.GapOffset / myType.PrinterMMDot; go = value.ToString("0.00").Replace(",", ".");
                        unit = " mm";
                    }
                    else
                    {
                        value = myType.GapSize / myType.PrinterDPI; gs = value.ToString("0.00").Replace(",", ".");
                        value = myType.GapOffset / myType.PrinterDPI; go = value.ToString("0.00").Replace(",", ".");
                        unit = "";
                    }

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.SensorModeFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("206:" + myType.SensorMode.ToString() + ";"));
                            if (myType.GapSizeFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("207:" + gs + unit + ";"));
                            if (myType.GapOffsetFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("208:" + go + unit + ";"));

                            goto JSetupP3_D;
                        }
                    }

                    String cmd = "";
                    // SensorMode 0 sends GAP and 1 sends BLINE, both with size and offset. Mode 2
                    // sends "GAP 0,0". Any other mode leaves cmd empty, and nothing is sent.
                    if (myType.SensorMode == 0) cmd = "GAP " + gs + unit + "," + go + unit + "\r\n";
                    else if (myType.SensorMode == 1) cmd = "BLINE " + gs + unit + "," + go + unit + "\r\n";
                    else if (myType.SensorMode == 2) cmd = "GAP 0,0\r\n";

                    // This guard skips the send when SensorMode has no mapping.
                    if (cmd.Length > 0)
                    {
                        {
                            status = SetPrinterConfig(fd, InterFace, cmd);
                            if (status != 0)
                                goto JSetupP0_E;
                        }
                    }
                }

                JSetupP3_D:
                if (myType.PrintOutFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("209:" + myType.PrintOut.ToString() + ";"));
                            goto JSetupP4_D;
                        }
                    }

                    String cmd = "";
                    // All four output modes are written every time, with exactly one of them
                    // turned on. This clears whatever mode the printer had before.
                    String tear = "OFF", peel = "OFF", cutter = "OFF", rewind = "OFF";
                    if (myType.PrintOut == 1)
                        tear = "ON";
                    else if (myType.PrintOut == 2)
                        peel = "ON";
                    else if (myType.PrintOut == 3)
                    {
                        // Mode 3 turns on the cutter. It uses CutterPiece only when that value is
                        // flagged and not zero, and otherwise falls back to a count of 1.
                        if (myType.CutterPieceFlag == 1 && myType.CutterPiece != 0)
                            cutter = System.Convert.ToString(myType.CutterPiece);
                        else
                            cutter = "1";
                    }
                    else
                        rewind = "ON";

                    cmd = "SET TEAR " + tear + "\r\nSET PEEL " + peel + "\r\nSET CUTTER " + cutter + "\r\nSET REWIND " + rewind + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP4_D:
                if (myType.ReferenceXFlag == 1 || myType.ReferenceYFlag == 1)
                {
                    // The text REFERENCE command sends both X and Y even if only one of them
                    // changed, while the immediate path sends only the flagged axis.
                    String xpos = System.Convert.ToString(myType.ReferenceX);
                    String ypos = System.Convert.ToString(myType.ReferenceY);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.ReferenceXFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20B:" + xpos + ";"));
                            if (myType.ReferenceYFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20C:" + ypos + ";"));

                            goto JSetupP5_D;
                        }
                    }

                    String cmd = "REFERENCE " + xpos + "," + ypos + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            JSetupP5_D:
                if (myType.DirectionFlag == 1 || myType.MirrorFlag == 1)
                {
                    String direction = System.Convert.ToString(myType.Direction);
                    String mirror = System.Convert.ToString(myType.Mirror);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.DirectionFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20D:" + direction + ";"));
                            if (myType.MirrorFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20E:" + mirror + ";"));

                            goto JSetupP6_D;
                        }
                    }
                    String cmd = "DIRECTION " + direction + "," + mirror + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP6_D:
                if (myType.OffsetFlag == 1)
                {
                    String offset = System.Convert.ToString(myType.Offset);
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("20F:" + offset + ";"));
                            goto JSetupP7_D;
                        }
                    }
                    String cmd = "OFFSET " + offset + " dot\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP7_D:
                if (myType.ShiftXFlag == 1 || myType.ShiftYFlag == 1)
                {
                    int sx, sy;
                    // An axis that is not flagged is sent as 0 and does not keep its current
                    // value.
                    if (myType.ShiftXFlag == 1) sx = myType.ShiftX;
                    else
                        sx = 0;

                    if (myType.ShiftYFlag == 1) sy = myType.ShiftY;
                    else
                        sy = 0;

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            // On the immediate path, X goes out under code 213 and Y under code
                            // 211.
                            if (myType.ShiftXFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("213:" + sx.ToString() + ";"));
                            
                            if (myType.ShiftYFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("211:" + sy.ToString() + ";"));

                            goto JSetupP8_D;
                        }
                    }
                    String cmd;

                    // When X is not flagged, the command carries a single value, which is the Y
                    // shift.
                    if(myType.ShiftXFlag == 1)
                        cmd = "SHIFT " + sx.ToString() + "," + sy.ToString() + "\r\n";
                    else
                        cmd = "SHIFT " + sy.ToString() + "\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP8_D:
                if (myType.CodePageFlag == 1)
                {
                    Language wl = new Language();
                    // CodePage is used directly as an index into CodePageNameTable. A value
                    // outside the table throws IndexOutOfRangeException. This setting has no
                    // immediate code and always goes out as text.
                    String cmd = "CODEPAGE " + wl.CodePageNameTable[myType.CodePage] + "\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                // No label comes before this block. After the CodePage block it is reached by
                // falling through.
                if (myType.MaximumLengthFlag == 1)
                {
                    String ll = myType.MaximumLength.ToString("0.00").Replace(',', '.');

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21C:" + ll + ";"));
                            // This is the last item on page 0, so on the immediate path it jumps
                            // straight to the final send.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = "LIMITFEED " + ll + " dot\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 1)
            {
                if (myType.BaudRateFlag == 1 ||
                    myType.ParityFlag == 1 ||
                    myType.DataBitFlag == 1 ||
                    myType.StopBitFlag == 1)
                {
                    Language wl = new Language();
                    // The four serial values are table indexes and are all looked up even when
                    // only one flag is set. An index out of range in any of them throws.
                    String baudrate = wl.BaudRateSetTable[myType.BaudRate];
                    String parity = wl.ParityTable[myType.Parity];
                    String dataBit = wl.DataBitsTable[myType.DataBit];
                    String stopBit = wl.StopBitTable[myType.StopBit];

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.BaudRateFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("301:" + baudrate + "00;"));
                            if (myType.ParityFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("302:" + parity + ";"));
                            if (myType.DataBitFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("303:" + dataBit.Substring(0, 1) + ";"));
                            if (myType.StopBitFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("304:" + stopBit + ";"));

                            goto JSetupP0_E;
                        }
                    }
                    // The text command always sets all four serial parameters together.
                    String cmd = "SET COM1 " + baudrate + "," + parity + "," + dataBit + "," + stopBit + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 2)
            {
                // The roaming trigger and delta share one text command, so both are sent if either
                // is flagged.
                if (myType.WiFiTrigFlag == 1 ||
                    myType.WiFiDeltaFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            if (myType.WiFiTrigFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("517:" + myType.WiFiTrig + ";"));

                            if (myType.WiFiDeltaFlag == 1)
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("518:" + myType.WiFiDelta + ";"));

                            goto JSetupP2_D_0;
                        }
                    }
                    String cmd = "WLAN ROAM " + myType.WiFiTrig + "," + myType.WiFiDelta + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_0:
                if (myType.WiFiFreqSelFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("520:" + myType.WiFiFreqSel.ToString() + ";"));
                            goto JSetupP2_D_1;
                        }
                    }
                    // WiFiFreqSel 0 gives "24G" and 1 gives "5G". Any other value gives "DUAL".
                    String cmd = "WLAN BAND " + (myType.WiFiFreqSel == 0 ? "24G" : (myType.WiFiFreqSel == 1 ? "5G" : "DUAL")) + "\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_1:
                if (myType.WiFiReJoinFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("521:" + myType.WiFiReJoin.ToString() + ";"));
                        }
                    }
                }

                if (myType.WiFiCmdPortFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("522:" + myType.WiFiCmdPort.ToString() + ";"));
                            goto JSetupP2_D_2;
                        }
                    }
                    String cmd = "WLAN CMDPORT " + myType.WiFiCmdPort.ToString() + "\r\n";
                    // The command-port text is encoded with code page 950 and sent through
                    // SendCmd. The status is set here but not checked, so a failure does not stop
                    // the later steps.
                    byte[] data = Encoding.GetEncoding(950).GetBytes(cmd);
                    if (SendCmd(fd, InterFace, data, true, "") == false)
                        status = 2;
                    else
                        status = 0;
                }

                JSetupP2_D_2:
                if (myType.WiFiSSIDFlag == 1 || Globol._support_kcodes_module)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            // The SSID is encoded with code page 950 and then Base64 encoded. The
                            // Base64 output is plain ASCII and contains no ';', which is what
                            // allows the surrounding ASCII encoding and the ';' delimiters to
                            // work. A null WiFiSSID would throw at GetBytes.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("503:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(myType.WiFiSSID)) + ";"));
                            goto JSetupP2_D_3;
                        }
                    }
                    String cmd = "WLAN SSID \"" + myType.WiFiSSID + "\"\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_3:
                if (myType.WiFiEncryptionFlag == 1 || Globol._support_kcodes_module)
                {
                    string strSECCmd = string.Empty;
                    string strSecType = "NONE";
                    // Encryption 1 to 4 selects a WEP key slot, 5 selects WPA-PSK and 6 selects
                    // EAP. Any other value sends no key, and the security type stays "NONE".
                    if (myType.WiFiEncryption >= 1 && myType.WiFiEncryption <= 4)
                    {
                        string strEncryption = myType.WiFiEncryption.ToString();
                        string strKey = myType.WiFiKey;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("506:" + strEncryption + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("505:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strKey)) + ";"));
                                goto JSECDone;
                            }
                        }
                        strSECCmd = "WLAN WEP" + strEncryption + " \"" + strKey + "\"\r\n";
                        strSecType = "WEP" + myType.WiFiEncryption.ToString();
                    }
                    else if (myType.WiFiEncryption == 5)
                    {
                        string strKey = myType.WiFiKey;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("504:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strKey)) + ";"));
                                goto JSECDone;
                            }
                        }
                        strSECCmd = "WLAN WPA \"" + strKey + "\"\r\n";
                        strSecType = "WPAPSK";
                    }
                    else if (myType.WiFiEncryption == 6)
                    {
                        // The low four bits of WiFiEapType are the EAP method, with 0 treated as
                        // 1. The high bits are sent separately, for example 0x23 becomes "WLAN EAP
                        // 2,3,...".
                        string strEapType = (string)((myType.WiFiEapType & 0x0f) == 0 ? "1" : (myType.WiFiEapType & 0x0f).ToString());

                        string strWiFiUserName = myType.WiFiUsername;
                        string strWiFiPasswd = myType.WiFiPasswd;
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                // The immediate value is the high bits of WiFiEapType plus the method
                                // it resolved to. For example, 0x20 becomes 32 + 1 = 33, and 0x23 stays
                                // 32 + 3 = 35.
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50B:" + ((myType.WiFiEapType & ~0x0f) + Convert.ToInt32(strEapType)) + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50C:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strWiFiUserName)) + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50D:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(strWiFiPasswd)) + ";"));
                                goto JSECDone;
                            }
                        }
                        strSECCmd = "WLAN EAP " + (myType.WiFiEapType >> 4) + "," + strEapType + ",\"" + strWiFiUserName + "\",\"" + strWiFiPasswd + "\"\r\n";
                        strSecType = "WPAEAP";
                    }

                // Every encryption branch comes here. On the immediate path, code 50A records the
                // encryption value itself, including values outside 1 to 6.
                JSECDone:
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("50A:" + myType.WiFiEncryption.ToString() + ";"));
                            goto JSetupP2_D_4;
                        }
                    }
                    // The key command is sent first and the security type second, in a single
                    // send. When no key applies, only "WLAN SECURI NONE" goes out.
                    string strCmd = strSECCmd + "WLAN SECURI " + strSecType + "\r\n";
                    {
                        status = SetPrinterConfig(fd, InterFace, strCmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_4:
                if (myType.WiFiDLCERT != null && myType.WiFiDLCERT.Length > 0)
                {
                    status = SetPrinterConfig(fd, InterFace, myType.WiFiDLCERT);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (myType.WiFiIPFlag == 1 || Globol._support_kcodes_module)
                {
                    if (myType.WiFiIP.Equals("0.0.0.0") == true)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_cmdport_setting = byte_array_combine(imm_command_cmdport_setting, System.Text.Encoding.ASCII.GetBytes("00A;"));
                                goto JSetupP2_D_5;
                            }
                        }
                        String cmd = "WLAN DHCP\r\n";

                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                    else
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("513:" + myType.WiFiIP + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("514:" + myType.WiFiMask + ";"));
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("515:" + myType.WiFiGateway + ";"));
                                goto JSetupP2_D_5;
                            }
                        }
                        String cmd = "WLAN IP \"" + myType.WiFiIP + "\",\"" + myType.WiFiMask + "\",\"" + myType.WiFiGateway + "\"\r\n";

                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP2_D_5:
                if (myType.WiFiPrinterNameFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("516:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(myType.WiFiPrinterName)) + ";"));
                            goto JSetupP2_D_6;
                        }
                    }
                    String cmd = "WLAN HOSTNAME \"" + myType.WiFiPrinterName + "\"\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP2_D_6:
                if (Globol._support_kcodes_module)
                {
                    string cmd = "WLAN RF \"\"\r\n";
                    cmd += "WLAN ROAM \"\",\"\"\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                if (myType.WiFiRawPortFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("519:" + myType.WiFiRawPort + ";"));
                            // This is the last item on page 2, so it jumps straight to the final
                            // send.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = "WLAN PORT " + myType.WiFiRawPort + "\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 3)
            {
                if (myType.BTPinCodeFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("402:" + myType.BTPinCode + ";"));
                            goto JSetupP3_D_1;
                        }
                    }
                    String cmd = "BT PINCODE \"" + myType.BTPinCode + "\"\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

                JSetupP3_D_1:
                if (myType.BTNameFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("403:" + Convert.ToBase64String(System.Text.Encoding.GetEncoding(950).GetBytes(myType.BTName)) + ";"));
                            // This is the last item on page 3. The Bluetooth name is Base64
                            // encoded like the other text fields, so a ';' cannot split the field.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = "BT NAME \"" + myType.BTName + "\"\r\n";


                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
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
                bool update = false;

                if (myType.s_PrintSpeedFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    // A speed of 10 is sent as "A", so the command field carries a single
                    // character. Other values are sent as their decimal text.
                    cmd += chESC + "PC3," + (myType.s_PrintSpeed.ToString().Equals("10") ? "A" : myType.s_PrintSpeed.ToString()) + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_DarknessFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC9," + myType.s_Darkness.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_SensorTypeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC10," + myType.s_SensorType.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_LabelGapFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC25," + myType.s_LabelGap.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_HLabelSizeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC17," + myType.s_HLabelSize.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_VLabelSizeFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC16," + myType.s_VLabelSize.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_HCorrectionPitchValueFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC19," + myType.s_HCorrectionPitchValue.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_VCorrectionPitchValueFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC18," + myType.s_VCorrectionPitchValue.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_LabelPitchOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC20," + myType.s_LabelPitchOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_TearOffOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC21," + myType.s_TearOffOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_CutterOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC22," + myType.s_CutterOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }

                    if (update == false) update = true;
                }

                if (myType.s_DispenserOffsetFlag == 1)
                {
                    String cmd = chESC + "A\r\n";
                    cmd += chESC + "PC23," + myType.s_DispenserOffset.ToString() + "\r\n";
                    cmd += chESC + "Z\r\n";

                    {
                        status = SetPrinterConfig(fd, InterFace, cmd);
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
                    if (SendCmd(fd, InterFace, this.PrinterResetCmd, true, "") == false)
                    {
                        ClosePort(InterFace, fd);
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
                string chXAXYZ = chRS + "XA" + chRS + "JUS" + chRS + "XZ";
                string chSTX2 = chRS + "XA" + chRS;
                string chXYZ = chRS + "JUS" + chRS + "XZ";

                if (myType.z_DarknessFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("701:" + myType.z_Darkness.ToString() + ";"));
                            goto JSetupP4_D_1;
                        }
                    }
                    // The darkness value is padded to two digits, for example 5 becomes "05".
                    String cmd = chDLE + "SD" + myType.z_Darkness.ToString("00") + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_1:
                if (myType.z_PrintSpeedFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("702:" + myType.z_PrintSpeed.ToString() + ";"));
                            goto JSetupP4_D_2;
                        }
                    }
                    String cmd = chSTX2 + "PR" + myType.z_PrintSpeed.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_2:
                if (myType.z_TearOffFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("703:" + myType.z_TearOff.ToString() + ";"));
                            goto JSetupP4_D_3;
                        }
                    }
                    // The tear-off value is padded to three digits, for example 12 becomes "012".
                    String cmd = chDLE + "TA" + myType.z_TearOff.ToString("000") + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_3:
                if (myType.z_PrintModeFlag == 1)
                {
                    // Print modes 1 to 3 map to T, P and C. Other values are ignored. This text
                    // command has no trailing CRLF, unlike the commands next to it.
                    if (myType.z_PrintMode >= 1 && myType.z_PrintMode <= 3)
                    {
                        char[] MMvalue = { 'T', 'P', 'C' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("704:" + MMvalue[myType.z_PrintMode - 1] + ";"));
                                goto JSetupP4_D_4;
                            }
                        }
                        String cmd = chSTX2 + "MM" + MMvalue[myType.z_PrintMode - 1] + chXYZ;
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_4:
                if (myType.z_PrintWidthFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("705:" + myType.z_PrintWidth.ToString() + ";"));
                            goto JSetupP4_D_5;
                        }
                    }
                    String cmd = chSTX2 + "PW" + myType.z_PrintWidth.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_5:
                if (myType.z_ControlPrefixFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            // The single prefix byte is Base64 encoded, so control bytes and ';'
                            // pass through the ASCII, semicolon-delimited buffer.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("706:" + Convert.ToBase64String(new byte[1] { myType.z_ControlPrefix }) + ";"));
                            goto JSetupP4_D_6;
                        }
                    }
                    String cmd = chDLE + "CT" + Convert.ToChar(myType.z_ControlPrefix) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_6:
                if (myType.z_FormatPrefixFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("707:" + Convert.ToBase64String(new byte[1] { myType.z_FormatPrefix }) + ";"));
                            goto JSetupP4_D_7;
                        }
                    }
                    String cmd = chDLE + "CC" + Convert.ToChar(myType.z_FormatPrefix) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_7:
                if (myType.z_DelimiterCharFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("708:" + Convert.ToBase64String(new byte[1] { myType.z_DelimiterChar }) + ";"));
                            goto JSetupP4_D_8;
                        }
                    }
                    String cmd = chDLE + "CD" + Convert.ToChar(myType.z_DelimiterChar) + chXAXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_8:
                if (myType.z_MediaPowerUpFlag == 1)
                {
                    // Values 1 to 4 map to F, C, L and N. Other values send nothing.
                    if (myType.z_MediaPowerUp >= 1 && myType.z_MediaPowerUp <= 4)
                    {
                        char[] cvalue = { 'F', 'C', 'L', 'N' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("709:" + cvalue[myType.z_MediaPowerUp - 1] + ";"));
                                goto JSetupP4_D_9;
                            }
                        }
                        String cmd = chSTX2 + "MF" + cvalue[myType.z_MediaPowerUp - 1] + chXYZ + "\r\n";
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_9:
                if (myType.z_HeadCloseFlag == 1)
                {
                    if (myType.z_HeadClose >= 1 && myType.z_HeadClose <= 4)
                    {
                        char[] cvalue = { 'F', 'C', 'L', 'N' };

                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70A:" + cvalue[myType.z_HeadClose - 1] + ";"));
                                goto JSetupP4_D_10;
                            }
                        }
                        // This text command places z_DelimiterChar between MF and the head-close
                        // letter.
                        String cmd = chSTX2 + "MF" + Convert.ToChar(myType.z_DelimiterChar) + cvalue[myType.z_HeadClose - 1] + chXYZ + "\r\n";
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }

            JSetupP4_D_10:
                if (myType.z_LabelTopFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70B:" + myType.z_LabelTop.ToString() + ";"));
                            goto JSetupP4_D_11;
                        }
                    }
                    String cmd = chSTX2 + "LT" + myType.z_LabelTop.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP4_D_11:
                if (myType.z_LeftPositionFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("70C:" + myType.z_LeftPosition.ToString() + ";"));
                            // This is the last item on page 4, so it jumps straight to the final
                            // send.
                            goto JSetupP0_E;
                        }
                    }
                    String cmd = chSTX2 + "LS" + myType.z_LeftPosition.ToString() + chXYZ + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }
            }
            else if (Page == 5)
            {
                if (myType.d_HeatFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("801:" + myType.d_Heat.ToString() + ";"));
                            goto JSetupP5_D_1;
                        }
                    }
                    // Each page-5 setting is sent three times with three different lead-ins: STX
                    // with CR, '~' with CR, and '~' with '|'.
                    String cmd = '\u0002' + "KZH" + myType.d_Heat.ToString("00") + '\r' + "\r\n" +
                        '~' + "KZH" + myType.d_Heat.ToString("00") + '\r' + "\r\n" +
                        '~' + "KZH" + myType.d_Heat.ToString("00") + '|' + "\r\n" + "\r\n";

                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP5_D_1:
                if (myType.d_PrintSpeedFlag == 1)
                {
                    // 0x47 is the default speed character. It is used when d_PrintSpeed falls
                    // outside 0.75 to 20.5.
                    char rig = (char)0x47;

                    // The speed is mapped to one letter. In the 0.75 to 12.5 band, each 0.5 step
                    // counts from 'A', for example 2.75 gives (2.0 / 0.5) + 'A' = 'E'. From 12.5
                    // it counts from 'X' in whole steps, and from 15.5 it counts from 'a'.
                    // Convert.ToInt32 rounds halves to even.
                    if (myType.d_PrintSpeed >= 0.75 && myType.d_PrintSpeed < 12.5)
                        rig = Convert.ToChar(Convert.ToInt32((myType.d_PrintSpeed - 0.75) / 0.5) + 0x41);
                    else if (myType.d_PrintSpeed >= 12.5 && myType.d_PrintSpeed < 15.5)
                        rig = Convert.ToChar(Convert.ToInt32((myType.d_PrintSpeed - 12.5)) + 0x58);
                    else if (myType.d_PrintSpeed >= 15.5 && myType.d_PrintSpeed < 20.5)
                        rig = Convert.ToChar(Convert.ToInt32((myType.d_PrintSpeed - 15.5)) + 0x61);

                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("802:" + rig + ";"));
                            // This jumps to the JSetupP6_D label that is local to page 5, not the
                            // one on page 0. Labels are resolved within their enclosing block.
                            goto JSetupP6_D;
                        }
                    }
                    String cmd = '\u0002' + "KZP" + rig + '\r' + "\r\n" +
                        '~' + "KZP" + rig + '\r' + "\r\n" +
                        '~' + "KZP" + rig + '|' + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP6_D:
                string package = string.Empty;
                string param = string.Empty;
                bool recv = false;

                if (myType.d_LabelWidthFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            // The width is turned into hundredths of an inch and 0.5 is added so
                            // that the cast to an integer rounds it. For example, 406 dots at 203
                            // dpi gives 200.5, which is sent as "0200". The immediate path sends
                            // the same value unformatted.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("803:" + ((myType.d_LabelWidth * 100 / myType.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_1;
                        }
                    }
                    param = "LW" + ((int)((myType.d_LabelWidth * 100 / myType.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_1:
                if (myType.d_PresentSensorFlag == 1)
                {
                    // A value of 2 gives "Y" and 1 gives "N"; other values add nothing.
                    if (myType.d_PresentSensor >= 1 && myType.d_PresentSensor <= 2)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("804:" + (myType.d_PresentSensor == 2 ? "Y" : "N") + ";"));
                                goto JSetupP6_D_2;
                            }
                        }
                        param = "PS" + (myType.d_PresentSensor == 2 ? "Y" : "N");
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_2:
                if (myType.d_CutterEquippedFlag == 1)
                {
                    if (myType.d_CutterEquipped >= 1 && myType.d_CutterEquipped <= 2)
                    {
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("805:" + (myType.d_CutterEquipped == 2 ? "Y" : "N") + ";"));
                                goto JSetupP6_D_3;
                            }
                        }
                        param = "CE" + (myType.d_CutterEquipped == 2 ? "Y" : "N");
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_3:
                if (myType.d_ControlCodesFlag == 1)
                {
                    if (myType.d_ControlCodes >= 1 && myType.d_ControlCodes <= 3)
                    {
                        // Control-code values 1 to 3 map to S, 1 and 2. Other values add nothing.
                        char[] ch = { 'S', '1', '2' };
                        if (Globol._support_target || Globol._support_id_service)
                        {
                            if (InterFace == 3)
                            {
                                imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("806:" + ch[myType.d_ControlCodes - 1] + ";"));
                                goto JSetupP6_D_4;
                            }
                        }
                        param = "CC" + ch[myType.d_ControlCodes - 1];
                        package = package + param;
                        recv = true;
                    }
                }

            JSetupP6_D_4:
                if (myType.d_ColumnOffsetFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("807:" + ((myType.d_ColumnOffset * 100 / myType.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_5;
                        }
                    }
                    param = "CO" + ((int)((myType.d_ColumnOffset * 100 / myType.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_5:
                if (myType.d_RowOffsetFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("808:" + ((myType.d_RowOffset * 100 / myType.PrinterDPI) + 0.5).ToString().Replace(",", ".") + ";"));
                            goto JSetupP6_D_6;
                        }
                    }
                    param = "RO" + ((int)((myType.d_RowOffset * 100 / myType.PrinterDPI) + 0.5)).ToString("0000");
                    package = package + param;
                    recv = true;
                }

            JSetupP6_D_6:
                if (recv == true)
                {
                    {
                        String cmd = "";
                        cmd = '\u0002' + "Kc" + package + '\r' + "\r\n" +
                            '~' + "Kc" + package + '\r' + "\r\n" +
                            '~' + "Kc" + package + '|' + "\r\n";
                        status = SetPrinterConfig(fd, InterFace, cmd);
                        if (status != 0)
                            goto JSetupP0_E;
                    }
                }
            }
            else if (Page == 6)
            {
                // Choosing a sensor mode on page 0 also forces the matching intensity to be sent
                // here: gap for mode 0, black line for mode 1 and continuous for mode 2.
                if (myType.GapIntenFlag == 1 || (myType.SensorModeFlag == 1 && myType.SensorMode == 0))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21D:" + myType.GapInten.ToString() + ";"));
                            // This jumps to the JSetupP7_D label that is local to page 6, which is
                            // the black-line block just below.
                            goto JSetupP7_D;
                        }
                    }
                    String cmd = "SET GAP " + myType.GapInten.ToString() + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_D:
                if (myType.BlineIntenFlag == 1 || (myType.SensorModeFlag == 1 && myType.SensorMode == 1))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21E:" + myType.BlineInten.ToString() + ";"));
                            goto JSetupP7_1_D;
                        }
                    }
                    // The text command for black-line intensity, and the one for continuous
                    // intensity, both use "SET GAP". Only the immediate codes tell the three
                    // apart.
                    String cmd = "SET GAP " + myType.BlineInten.ToString() + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_1_D:
                if (myType.ConIntenFlag == 1 || (myType.SensorModeFlag == 1 && myType.SensorMode == 2))
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21F:" + myType.ConInten.ToString() + ";"));
                            goto JSetupP7_2_D;
                        }
                    }
                    String cmd = "SET GAP " + myType.ConInten.ToString() + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP7_2_D:
                if (myType.AutoThresholdFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("221:" + myType.AutoThreshold.ToString() + ";"));
                            goto JSetupP8_D;
                        }
                    }
                    String cmd = "SET SENSOR_REF " + (myType.AutoThreshold == 0 ? "MANUAL" : "AUTO") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP8_D:
                if (myType.CountryFlag == 1)
                {
                    Language wl = new Language();
                    // The country code has no immediate code and is always sent as text. Country
                    // is an index into CountryNameTable.
                    String cmd = "COUNTRY " + wl.CountryNameTable[myType.Country] + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (myType.HeadFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("21A:" + myType.Head.ToString() + ";"));
                            goto JSetupP9_D;
                        }
                    }
                    String cmd = "SET HEAD " + (myType.Head == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP9_D:
                if (myType.ReprintFlag == 1)
                {
                    String cmd = "SET REPRINT " + (myType.Reprint == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (myType.RibbonFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("215:" + myType.Ribbon.ToString() + ";"));
                            goto JSetupP10_D;
                        }
                    }
                    String cmd = "SET RIBBON " + (myType.Ribbon == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP10_D:
                if (myType.RibbonSensorFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("216:" + myType.RibbonSensor.ToString() + ";"));
                            goto JSetupP11_D;
                        }
                    }
                    String cmd = "SET RIBBONEND " + (myType.RibbonSensor == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP11_D:
                if (myType.RibbonEncoderFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("217:" + myType.RibbonEncoder.ToString() + ";"));
                            goto JSetupP12_D;
                        }
                    }
                    String cmd = "SET ENCODER " + (myType.RibbonEncoder == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP12_D:
                if (myType.FindMeFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("226:" + myType.FindMe.ToString() + ";"));
                            goto JSetupP13_D;
                        }
                    }
                    String cmd = "SET FINDME " + (myType.FindMe == 0 ? "OFF" : "ON") + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP13_D:
                if (myType.PrintQualityFlag == 1)
                {
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            // The quality string maps to codes: "STANDARD" gives 0, "DRAFT" gives
                            // 1 and anything else gives 2. A null PrintQuality throws.
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("225:" + (myType.PrintQuality.Equals("STANDARD") ? "0" : (myType.PrintQuality.Equals("DRAFT") ? "1" : "2")) + ";"));
                            goto JSetupP14_D;
                        }
                    }
                    String cmd = "SET PRINTQUALITY " + myType.PrintQuality + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

            JSetupP14_D:
                if (myType.StandByTimeFlag == 1)
                {
                    // A standby time of 0 is sent as OFF. Sleep time below follows the same rule.
                    String cmd = "SET STANDBYTIME  " + (myType.StandByTime == 0 ? "OFF" : myType.StandByTime.ToString()) + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (myType.SleepTimeFlag == 1)
                {
                    String cmd = "SET SLEEPTIME  " + (myType.SleepTime == 0 ? "OFF" : myType.SleepTime.ToString()) + "\r\n";
                    status = SetPrinterConfig(fd, InterFace, cmd);
                    if (status != 0)
                        goto JSetupP0_E;
                }

                if (myType.KeepAliveFlag == 1)
                {
                    // Keep-alive has only an immediate code and does nothing on other paths.
                    if (Globol._support_target || Globol._support_id_service)
                    {
                        if (InterFace == 3)
                        {
                            imm_command_setting = byte_array_combine(imm_command_setting, System.Text.Encoding.ASCII.GetBytes("227:" + myType.KeepAlive.ToString() + ";"));
                        }
                    }
                }
            }
            else if (Page == 9)
            {
                if (myType.EmulationFlag == 1)
                {
                    byte[] cmd;
                    // Emulation 0 sends ESC Z and any other value sends ESC Y. Both are raw
                    // two-byte commands. A failure returns 2 before the final immediate send.
                    if (myType.Emulation == 0)
                        cmd = new byte[] { 0x1B, 0x5A };
                    else
                        cmd = new byte[] { 0x1B, 0x59 };

                    if (SendCmd(fd, InterFace, cmd, true, "") == false)
                    {
                        ClosePort(InterFace, fd);
                        return 2;
                    }
                }
            }
        // Every page ends here: through a goto after a failure or the last item, or by falling
        // through.
        JSetupP0_E:
            if (Globol._support_target || Globol._support_id_service)
            {
                if (InterFace == 3)
                {
                    // A length of 3 or less means nothing was appended after the head and its
                    // letter, which assumes the head is two bytes long. If that is so, nothing is
                    // sent.
                    if (imm_command_setting.Length > 3)
                    {
                        // This removes the trailing ';' of the last field before the foot is
                        // appended.
                        Array.Resize(ref imm_command_setting, imm_command_setting.Length - 1);

                        imm_command_setting = byte_array_combine(imm_command_setting, Globol.imm_command_foot);
                        string strSend = "";
                        status = send_imm_command(InterFace, imm_command_setting, ref strSend, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
                    }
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
            ClosePort(InterFace, fd);

            return status;
        }
    }
}
