/*
 * Builds printer commands and sends them for a diagnostic tool: a test label, reset, factory
 * defaults, setting and reading the clock, network port, name and IP settings, sensor calibration,
 * clearing storage, file listings, file downloads and raw data. Most methods follow one order:
 * OpenPort gives a handle, the command goes out through SendCmd, and ClosePort takes the same
 * interface and handle. When Globol._support_target or Globol._support_id_service is set and the
 * interface is TRANS_NETWORK, several methods take another route. They frame an immediate command
 * between Globol.imm_command_head and Globol.imm_command_foot, send it with send_imm_command, and
 * return that call's code. On the text route the usual codes are 1 when OpenPort returns -1, 2
 * when SendCmd fails and 0 on success. Most text commands are encoded as BIG5, and each method
 * unboxes or casts its object argument to the type it expects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace NewDiagTool
{
    public partial class Parser
    {
        /// <summary>
        /// Builds a test-label script line by line and sends it as a single BIG5 buffer. The script
        /// clears the buffer, sets direction, draws a frame inset by the margin, draws a Code 39
        /// barcode of up to ten digits, adds a "TEST" caption when there is room, and prints one
        /// copy. All sizes are in printer dots, derived from PaperWidth, PaperHeight and
        /// PrinterMMDot (dots per millimetre).
        /// </summary>
        private int PrintTestForm(int InterFace, ref object o)
        {
            Parser._PrinterTest printerTest = (Parser._PrinterTest)o;
            // -1 is the handle value OpenPort returns on failure, and every method here tests for
            // it.
            IntPtr hCom = (IntPtr)(-1);
            string text = null;
            int paperWidth = Convert.ToInt32(printerTest.PaperWidth);
            int paperHeight = Convert.ToInt32(printerTest.PaperHeight);
            int margin = 16;
            int narrowBar;
            int wideBar;
            int barcodeHeight;
            int fontXScale;
            int fontYScale;
            int barcodeX;
            int barcodeY;
            int captionX;
            int captionY;
            int digitCount;
            string digits = "1234567890";
            // The margin is 2 mm in dots. Convert.ToInt32 rounds halves to even, so 8 dots/mm
            // gives 16.5 and then 16, and 12 dots/mm gives 24.5 and then 24.
            margin = Convert.ToInt32(printerTest.PrinterMMDot * 2f + 0.5);
            text = "CLS\r\n";
            text += "DIRECTION 0,0\r\n";
            // If either dimension is no larger than two margins, the frame, barcode and caption
            // are all skipped, and only CLS, DIRECTION and PRINT are sent.
            if (paperWidth > margin * 2 && paperHeight > margin * 2)
            {
                // The frame runs from (margin, margin) to (width-margin, height-margin) with a
                // line thickness of 4 dots. With a 400 by 600 label and margin 16, that is BOX
                // 16,16,384,584,4.
                text = string.Concat(new string[]
                {
                    text,
                    "BOX ",
                    Convert.ToString(margin),
                    ",",
                    Convert.ToString(margin),
                    ",",
                    Convert.ToString(paperWidth - margin),
                    ",",
                    Convert.ToString(paperHeight - margin),
                    ",4\r\n"
                });
                // Barcode height, caption font and digit count all scale from the shorter side, so
                // the layout fits whichever way the label is oriented.
                int shortSide = (paperWidth < paperHeight) ? paperWidth : paperHeight;
                // Above 8 dots/mm the bars are 3 and 6 dots, otherwise 2 and 4. Either way the
                // wide bar is twice the narrow one.
                if (printerTest.PrinterMMDot > 8f)
                {
                    narrowBar = 3;
                    wideBar = 6;
                }
                else
                {
                    narrowBar = 2;
                    wideBar = 4;
                }
                // Integer division, so a shorter side of 400 gives a barcode height of 50.
                barcodeHeight = shortSide / 8;
                // The barcode x is past the margin, the barcode height and 4 mm. With margin 16,
                // height 50 and 8 dots/mm this is 16+50+32 = 98.
                barcodeX = Convert.ToInt32((float)margin + (float)barcodeHeight + printerTest.PrinterMMDot * 4f);
                barcodeY = Convert.ToInt32((float)margin + printerTest.PrinterMMDot * 2f);
                // The caption sits 2 mm further along x than the barcode. With the same numbers
                // this is 16+50+48 = 114, the value used in the font example below.
                captionX = Convert.ToInt32((float)margin + (float)barcodeHeight + printerTest.PrinterMMDot * 6f);
                // The caption and barcode share the same y, which is 2 mm past the margin: 16+16 =
                // 32 at 8 dots/mm.
                captionY = Convert.ToInt32((float)margin + printerTest.PrinterMMDot * 2f);
                // Caption font multiplier is derived from the space left after the caption x, then
                // capped at 80. For example, with shortSide 400, captionX 114 and narrowBar 2:
                // (400-114)*72/2/100/4 = 25, using integer division at each step.
                fontXScale = (shortSide - captionX) * 72 / narrowBar / 100 / 4;
                // Caps the multiplier so that a very large label does not get an oversized
                // caption.
                if (fontXScale > 80)
                {
                    fontXScale = 80;
                }
                // The same multiplier is used for height and width, so the caption is scaled
                // evenly.
                fontYScale = fontXScale;
                // Estimates how many digits fit along the shorter side. Each Code 39 character is
                // taken as 7 narrow plus 3 wide bars, and 2 characters are subtracted, which
                // allows for the start and stop symbols. For example, with shortSide 400, margin 16, 8
                // dots per mm and bars 2/4: (368-32)/26-2 = 10.9, which Convert rounds to 11.
                digitCount = Convert.ToInt32(((float)(shortSide - 2 * margin) - printerTest.PrinterMMDot * 4f) / (float)(7 * narrowBar + 3 * wideBar) - 2f);
                // A small label can make the estimate negative. The clamp keeps the Substring
                // length valid.
                if (digitCount < 0)
                {
                    digitCount = 0;
                }
                // Only shortens the data. Counts of 10 or more keep all ten digits, because
                // Substring with a length above 10 would throw.
                if (digitCount < 10)
                {
                    digits = digits.Substring(0, digitCount);
                }
                // Emits BARCODE x,y,"39",height,1,90,narrow,wide,"digits". With the running
                // example this is BARCODE  98,32,"39",50,1,90,2,4,"12345678901"… trimmed to the
                // digit string chosen above.
                text = string.Concat(new string[]
                {
                    text,
                    "BARCODE  ",
                    Convert.ToString(barcodeX),
                    ",",
                    Convert.ToString(barcodeY),
                    ",\"39\",",
                    Convert.ToString(barcodeHeight),
                    ",1,90,",
                    Convert.ToString(narrowBar),
                    ",",
                    Convert.ToString(wideBar),
                    ",\"",
                    digits,
                    "\"\r\n"
                });
                // The caption is drawn only if the shorter side exceeds two margins plus 20 mm. At
                // 8 dots/mm and margin 16 that threshold is 32+160 = 192, so a 400-dot side
                // qualifies.
                if (shortSide > margin * 2 + printerTest.PrinterMMDot * 20f)
                {
                    // Emits TEXT x,y,"0",0,xscale,yscale,"TEST" using font "0" and the multipliers
                    // computed above.
                    text = string.Concat(new string[]
                    {
                        text,
                        "TEXT  ",
                        Convert.ToString(captionX),
                        ",",
                        Convert.ToString(captionY),
                        ",\"0\",0,",
                        Convert.ToString(fontXScale),
                        ",",
                        Convert.ToString(fontYScale),
                        ",\"TEST\"\r\n"
                    });
                }
            }
            // PRINT 1 is appended on every path, so a label too small for content is still printed
            // once, blank.
            text += "PRINT 1\r\n";
            // The port is opened only after the whole script is built. If opening fails the method
            // returns 1 and does not call ClosePort.
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                return 1;
            }
            byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(text);
            if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
            {
                this.ClosePort(InterFace, hCom);
                return 2;
            }
            this.ClosePort(InterFace, hCom);
            return 0;
        }

        /// <summary>
        /// Sends the stored PrinterResetCmd bytes unchanged over the text route; there is no
        /// immediate-command variant. Returns 1 if the port cannot be opened, 2 if the send fails,
        /// and 0 otherwise.
        /// </summary>
        private int SetPrintReset(int InterFace)
        {
            IntPtr hCom;
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                return 1;
            }
            if (!this.SendCmd(hCom, InterFace, this.PrinterResetCmd, true, ""))
            {
                this.ClosePort(InterFace, hCom);
                return 2;
            }
            this.ClosePort(InterFace, hCom);
            return 0;
        }

        /// <summary>
        /// Restores printer defaults. On the immediate route it sends the execute command "E" with
        /// code "014"; otherwise it sends the text line INITIALPRINTER.
        /// </summary>
        private int SetPrintDefault(int InterFace)
        {
            IntPtr hCom;
            int result = 0;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                // The frame is built up as head, then "E", then "014", then foot, over three
                // byte_array_combine calls.
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("E")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("014")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string text = string.Empty;
                // The reply is discarded; the result code of the immediate command is returned.
                result = this.send_imm_command(InterFace, comm, ref text, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                // Text route: sends a single CRLF-terminated INITIALPRINTER line.
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes("INITIALPRINTER\r\n");
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    this.ClosePort(InterFace, hCom);
                    return 2;
                }
            }
            // result stays 0 on a successful text send; on the immediate route it holds
            // send_imm_command's code.
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Writes year, month, date, hour, minute and second from the _RTCArray to the printer
        /// clock. Values are not range-checked, and each one is written as plain decimal text with
        /// no zero padding.
        /// </summary>
        private int SetPrinterTime(int InterFace, ref object o)
        {
            Parser._RTCArray rtcarray = (Parser._RTCArray)o;
            IntPtr hCom;
            int result = 0;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                // Immediate route: "W" followed by key:value pairs A01 to A06, separated by
                // semicolons, with no semicolon after A06. A month of 3 becomes "A02:3;".
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("W")
                });
                // Only the last two digits of the year are sent; a Year of 123 is written as 23.
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A01:" + Convert.ToString(rtcarray.Year % 100) + ";")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A02:" + Convert.ToString(rtcarray.Month) + ";")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A03:" + Convert.ToString(rtcarray.Date) + ";")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A04:" + Convert.ToString(rtcarray.Hour) + ";")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A05:" + Convert.ToString(rtcarray.Minute) + ";")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("A06:" + Convert.ToString(rtcarray.Second))
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string text = string.Empty;
                result = this.send_imm_command(InterFace, comm, ref text, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                // Text route: sets printer variables @YEAR through @SECOND, one quoted assignment
                // per CRLF line, all in a single send.
                string text = "@YEAR = \"" + Convert.ToString(rtcarray.Year % 100) + "\"\r\n";
                text = text + "@MONTH = \"" + Convert.ToString(rtcarray.Month) + "\"\r\n";
                text = text + "@DATE = \"" + Convert.ToString(rtcarray.Date) + "\"\r\n";
                text = text + "@HOUR = \"" + Convert.ToString(rtcarray.Hour) + "\"\r\n";
                text = text + "@MINUTE = \"" + Convert.ToString(rtcarray.Minute) + "\"\r\n";
                text = text + "@SECOND = \"" + Convert.ToString(rtcarray.Second) + "\"\r\n";
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(text);
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    this.ClosePort(InterFace, hCom);
                    return 2;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Reads the six clock fields into the _RTCArray. Each field comes from the decoded
        /// immediate reply when its key (A01 to A06) is present; otherwise a DIAGNOSTIC REPORT
        /// query is sent on hCom. The nested checks stop at the first failed field, so fields read
        /// before the failure stay set and the failing code is returned.
        /// </summary>
        private int ReadPrinterTime(int InterFace, ref object o)
        {
            Parser._RTCArray rtc = (Parser._RTCArray)o;
            // On the immediate route no port is opened here, so hCom stays -1. That value is
            // passed to any fallback query and to the final ClosePort.
            IntPtr hCom = (IntPtr)(-1);
            byte[] bytes = new byte[0];
            int status = 0;
            SortedList decoded = new SortedList();
            // On the ordinary path the config query runs first. Its result leaves decoded
            // empty, so every field falls through to DIAGNOSTIC REPORT on the same handle.
            if ((!Globol._support_target && !Globol._support_id_service) || InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
                {
                    return 1;
                }
                // Sends the per-interface command from InterFaceCmd, indexed by the interface
                // number. Its reply in bytes is later overwritten by the field reads.
                status = this.GetPrinterConfig(hCom, InterFace, Parser.InterFaceCmd[InterFace], ref bytes);
                if (status != 0)
                {
                    this.ClosePort(InterFace, hCom);
                    return status;
                }
            }
            else
            {
                string d = string.Empty;
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("RA00"),
                    Globol.imm_command_foot
                });
                status = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
                // Turns the reply text into a key/value list. Keys that are missing fall back to
                // report queries below.
                decoded = Parser.decode_imm_cmd(d);
            }
            if (decoded.ContainsKey("A01"))
            {
                // Reply values are re-encoded to BIG5 bytes so that both sources go through the
                // same atoi parse.
                bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A01"]);
            }
            else
            {
                // This fallback overwrites status. Its result is what decides whether the next field
                // is read.
                status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT YEAR\r\n", ref bytes);
            }
            // The same pattern repeats for A02 month, A03 date, A04 hour, A05 minute and A06
            // second. Each level runs only if the previous field's status is 0.
            if (status == 0)
            {
                rtc.Year = Parser.atoi(bytes);
                if (decoded.ContainsKey("A02"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A02"]);
                }
                else
                {
                    status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MONTH\r\n", ref bytes);
                }
                if (status == 0)
                {
                    rtc.Month = Parser.atoi(bytes);
                    if (decoded.ContainsKey("A03"))
                    {
                        bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A03"]);
                    }
                    else
                    {
                        status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DATE\r\n", ref bytes);
                    }
                    if (status == 0)
                    {
                        rtc.Date = Parser.atoi(bytes);
                        if (decoded.ContainsKey("A04"))
                        {
                            bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A04"]);
                        }
                        else
                        {
                            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT HOUR\r\n", ref bytes);
                        }
                        if (status == 0)
                        {
                            rtc.Hour = Parser.atoi(bytes);
                            if (decoded.ContainsKey("A05"))
                            {
                                bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A05"]);
                            }
                            else
                            {
                                status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MINUTE\r\n", ref bytes);
                            }
                            if (status == 0)
                            {
                                rtc.Minute = Parser.atoi(bytes);
                                if (decoded.ContainsKey("A06"))
                                {
                                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["A06"]);
                                }
                                else
                                {
                                    status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SECOND\r\n", ref bytes);
                                }
                                if (status == 0)
                                {
                                    rtc.Second = Parser.atoi(bytes);
                                }
                            }
                        }
                    }
                }
            }
            // Reached on every path after the port step, including the immediate route with hCom
            // still -1.
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Sets a network value from the string in o. The immediate route writes key 607, and the
        /// text route sends NET PORT. Both insert the string as given, with no quoting or checks.
        /// </summary>
        private int SetPrinterRAW(int InterFace, ref object o)
        {
            string text = (string)o;
            IntPtr hCom;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            int result;
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                // The frame is head, then "W607:" followed by the caller's text, then foot.
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("W")
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("607:" + text)
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string d = string.Empty;
                result = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                // Text route: the value follows NET PORT unquoted, for example NET PORT 9100 for
                // the string "9100".
                string s = "NET PORT " + text + "\r\n";
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(s);
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Sets the printer name from _PrinterConfig.PrinterName. The immediate route writes key
        /// 601 with the name Base64-encoded, and the text route sends NET NAME with the name in
        /// double quotes.
        /// </summary>
        private int SetPrinterName(int InterFace, ref object o)
        {
            Parser._PrinterConfig printerConfig = (Parser._PrinterConfig)o;
            IntPtr hCom;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            int result;
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("W")
                });
                // Base64 output contains only letters, digits, '+', '/' and '=', so the name
                // cannot add ':' or ';' separators to the frame. The BIG5 bytes of "AB" (0x41
                // 0x42) become "QUI=".
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes("601:" +  Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes(printerConfig.PrinterName)))
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string d = string.Empty;
                result = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                // Text route: the name is placed between quotes as given, for example NET NAME
                // "AB".
                string s = "NET NAME \"" + printerConfig.PrinterName + "\"\r\n";
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(s);
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Switches the printer to DHCP or to a static IP address, mask and gateway.
        /// </summary>
        private int SetPrinterIP(int InterFace, ref object o)
        {
            // _PrinterConfig supplies the DHCP flag and the three address strings. The address
            // strings are inserted as given, with no parsing.
            Parser._PrinterConfig printerConfig = (Parser._PrinterConfig)o;
            IntPtr hCom;
            string s;
            int result = 0;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                byte[] comm;
                // DHCP on the immediate route is the execute command "E015" and carries no address
                // data.
                if (printerConfig.DHCP)
                {
                    comm = Parser.byte_array_combine(new byte[][]
                    {
                        Globol.imm_command_head,
                        Encoding.ASCII.GetBytes("E")
                    });
                    comm = Parser.byte_array_combine(new byte[][]
                    {
                        comm,
                        Encoding.ASCII.GetBytes("015")
                    });
                }
                else
                {
                    // A static setting writes keys 603, 604 and 605 in one "W" command, for
                    // example "603:ip;604:mask;605:gateway" with the caller's strings in place.
                    comm = Parser.byte_array_combine(new byte[][]
                    {
                        Globol.imm_command_head,
                        Encoding.ASCII.GetBytes("W")
                    });
                    comm = Parser.byte_array_combine(new byte[][]
                    {
                        comm,
                        Encoding.ASCII.GetBytes("603:" + printerConfig.IPData + ";604:" + printerConfig.MaskData + ";605:" + printerConfig.GateWayData)
                    });
                }
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string d = string.Empty;
                result = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                if (printerConfig.DHCP)
                {
                    // Text route: NET DHCP takes no arguments.
                    s = "NET DHCP\r\n";
                }
                else
                {
                    // Text route: NET IP "ip","mask","gateway", each value quoted and separated by
                    // commas.
                    s = "NET IP \"" + printerConfig.IPData + "\",\"" + printerConfig.MaskData + "\",\"" + printerConfig.GateWayData + "\"\r\n";
                }
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(s);
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Builds a sensor-calibration script from CalibType, MediaType, PaperSize, GapBmSize,
        /// Intension and Reference, using only the text route. Returns 1 if the port cannot be
        /// opened, 2 if the send fails, and 0 otherwise, including when nothing was sent.
        /// </summary>
        private int SetPrintCalibrate(int InterFace, ref object o)
        {
            Parser._SensorCalib sensorCalib = (Parser._SensorCalib)o;
            IntPtr hCom;
            string text = string.Empty;
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                return 1;
            }
            // Sized calibration: needs CalibType 0, a MediaType other than 2, and nonzero
            // PaperSize and GapBmSize. MediaType 0, 1 and 3 add GAPDETECT, BLINEDETECT or
            // AUTODETECT with the two sizes, for example GAPDETECT 400,24. Any other MediaType
            // adds only the SET SENSOR_REF MANUAL line.
            if (sensorCalib.CalibType == 0 && sensorCalib.MediaType != 2 && sensorCalib.PaperSize != 0 && sensorCalib.GapBmSize != 0)
            {
                text += "SET SENSOR_REF MANUAL\r\n";
                if (sensorCalib.MediaType == 0)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "GAPDETECT ",
                        Convert.ToString(sensorCalib.PaperSize),
                        ",",
                        Convert.ToString(sensorCalib.GapBmSize),
                        "\r\n"
                    });
                }
                else if (sensorCalib.MediaType == 1)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "BLINEDETECT ",
                        Convert.ToString(sensorCalib.PaperSize),
                        ",",
                        Convert.ToString(sensorCalib.GapBmSize),
                        "\r\n"
                    });
                }
                else if (sensorCalib.MediaType == 3)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "AUTODETECT ",
                        Convert.ToString(sensorCalib.PaperSize),
                        ",",
                        Convert.ToString(sensorCalib.GapBmSize),
                        "\r\n"
                    });
                }
            }
            else if (sensorCalib.CalibType == 0)
            {
                if (sensorCalib.MediaType == 0)
                {
                    text += "GAPDETECT\r\n";
                }
                else if (sensorCalib.MediaType == 1)
                {
                    text += "BLINEDETECT\r\n";
                }
                else if (sensorCalib.MediaType == 2)
                {
                    text += "GAP 0.12,0\r\nGAP 0,0\r\n";
                }
                else if (sensorCalib.MediaType == 3)
                {
                    text += "AUTODETECT\r\n";
                }
            }
            else if (sensorCalib.CalibType == 1)
            {
                text += "SET SENSOR_REF MANUAL\r\n";
                if (sensorCalib.MediaType == 0)
                {
                    text += "GAP 0.08,0\r\n";
                }
                else if (sensorCalib.MediaType == 1)
                {
                    text += "BLINE 0.08,0\r\n";
                }
                else if (sensorCalib.MediaType == 2)
                {
                    text += "GAP 0,0\r\n";
                }
                // Reference is sent only together with a positive Intension. Intension 5 with
                // Reference 3 gives SET GAP 5,3; Intension 5 with Reference 0 gives SET GAP 5;
                // Intension 0 sends no SET GAP line.
                if (sensorCalib.Intension > 0 && sensorCalib.Reference > 0)
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "SET GAP ",
                        Convert.ToString(sensorCalib.Intension),
                        ",",
                        Convert.ToString(sensorCalib.Reference),
                        "\r\n"
                    });
                }
                else if (sensorCalib.Intension > 0)
                {
                    text = text + "SET GAP " + Convert.ToString(sensorCalib.Intension) + "\r\n";
                }
                // Appends the control character U+0010 followed by "JL", with no CRLF after it.
                text += "\u0010JL";
            }
            // A CalibType other than 0 or 1 leaves text empty. The port is then opened and closed
            // without sending anything, and 0 is returned.
            if (text.Length > 0)
            {
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes(text);
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    this.ClosePort(InterFace, hCom);
                    return 2;
                }
            }
            this.ClosePort(InterFace, hCom);
            return 0;
        }

        /// <summary>
        /// Deletes every file ("*.*") on the storage chosen by the int in o. Device 1 maps to "F,"
        /// and "00F", device 2 to "E," and "010", and any other value to no prefix and "00E".
        /// </summary>
        private int PrintFormatDevice(int InterFace, ref object o)
        {
            IntPtr hCom;
            int result = 0;
            // Unboxing: o must hold a boxed int, otherwise the cast throws InvalidCastException.
            int device = (int)o;
            if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
            {
                return 1;
            }
            if ((Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
                byte[] comm = Parser.byte_array_combine(new byte[][]
                {
                    Globol.imm_command_head,
                    Encoding.ASCII.GetBytes("E")
                });
                // The "*.*" pattern is Base64-encoded after the colon; its BIG5 bytes 2A 2E 2A
                // become "Ki4q".
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Encoding.ASCII.GetBytes(((device != 2) ? ((device != 1) ? "00E" : "00F") : "010") + ":" + Convert.ToBase64String(Encoding.GetEncoding("BIG5").GetBytes("*.*")))
                });
                comm = Parser.byte_array_combine(new byte[][]
                {
                    comm,
                    Globol.imm_command_foot
                });
                string d = string.Empty;
                result = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
            }
            else
            {
                // Text route: device 1 gives KILL F,"*.*", device 2 gives KILL E,"*.*", and
                // anything else gives KILL "*.*".
                byte[] bytes = Encoding.GetEncoding("BIG5").GetBytes("KILL " + ((device != 2) ? ((device != 1) ? string.Empty : "F,") : "E,") + "\"*.*\"\r\n");
                if (!this.SendCmd(hCom, InterFace, bytes, true, ""))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Fills fileInfo[0] for DRAM, [1] for flash and [2] for card with total space, free space
        /// and file list. do/while(false) lets any failed query stop the rest with one break while
        /// still closing the port. The caller must pass an array of at least 3 elements.
        /// </summary>
        private int ReadPrintFileInfo(int InterFace, ref object o)
        {
            // hCom stays -1 on the immediate route. Later fallback queries and ClosePort then
            // receive that value.
            IntPtr hCom = (IntPtr)(-1);
            int status = 0;
            byte[] bytes = new byte[0];
            Parser._FileInfo[] fileInfo = (Parser._FileInfo[])o;
            SortedList decoded = new SortedList();
            // The loop body runs once; each break skips the remaining queries.
            do
            {
                if ((!Globol._support_target && !Globol._support_id_service) || InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
                {
                    // Inside this branch the OpenPort flag expression is always false, because it
                    // needs a set flag and the network interface together, and the branch
                    // condition rules that out.
                    if ((hCom = this.OpenPort(InterFace, (Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)) == (IntPtr)(-1))
                    {
                        status = 1;
                        break;
                    }
                    // decoded stays empty on this route, so every field below goes to its
                    // DIAGNOSTIC REPORT query on the same handle.
                    if ((status = this.GetPrinterConfig(hCom, InterFace, Parser.InterFaceCmd[InterFace], ref bytes)) != 0)
                    {
                        break;
                    }
                }
                else
                {
                    string d = string.Empty;
                    byte[] comm = Parser.byte_array_combine(new byte[][]
                    {
                        Globol.imm_command_head,
                        Encoding.ASCII.GetBytes("R900"),
                        Globol.imm_command_foot
                    });
                    // R900 reads every file value at once. 905, 909 and 901 are DRAM total, free
                    // space and file list; 906, 90A and 902 are the flash equivalents; 907 and 903
                    // are card total and file list. The send status is not tested, and the key
                    // lookups decide what is used.
                    status = this.send_imm_command(InterFace, comm, ref d, Encoding.ASCII.GetString(Globol.imm_command_foot));
                    decoded = Parser.decode_imm_cmd(d);
                }
                if (decoded.ContainsKey("905"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["905"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DPHYSPACE\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                }
                // Each flag is set as its value is stored. Entries past a break are not touched by
                // this method.
                fileInfo[0].PhysicalSpaceFlag = true;
                fileInfo[0].PhysicalSpace = Parser.atoi(bytes);
                if (decoded.ContainsKey("909"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["909"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DFREESPACE\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                }
                fileInfo[0].FreeSpaceFlag = true;
                fileInfo[0].FreeSpace = Parser.atoi(bytes);
                if (decoded.ContainsKey("901"))
                {
                    // File lists from the immediate reply go through decode_base64_filename.
                    // Report replies are decoded directly from BIG5 bytes.
                    fileInfo[0].FileName = Parser.decode_base64_filename((string)decoded["901"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DFILELIST\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                    fileInfo[0].FileName = Encoding.GetEncoding("BIG5").GetString(bytes);
                }
                if (decoded.ContainsKey("906"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["906"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT FPHYSPACE\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                }
                fileInfo[1].PhysicalSpaceFlag = true;
                fileInfo[1].PhysicalSpace = Parser.atoi(bytes);
                if (decoded.ContainsKey("90A"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["90A"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT FFREESPACE\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                }
                fileInfo[1].FreeSpaceFlag = true;
                fileInfo[1].FreeSpace = Parser.atoi(bytes);
                if (decoded.ContainsKey("902"))
                {
                    fileInfo[1].FileName = Parser.decode_base64_filename((string)decoded["902"]);
                }
                else
                {
                    if ((status = this.GetPrinterFileName(hCom, InterFace, "DIAGNOSTIC REPORT FFILELIST\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                    fileInfo[1].FileName = Encoding.GetEncoding("BIG5").GetString(bytes);
                }
                if (decoded.ContainsKey("907"))
                {
                    bytes = Encoding.GetEncoding("BIG5").GetBytes((string)decoded["907"]);
                }
                else
                {
                    if ((status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CPHYSPACE\r\n", ref bytes)) != 0)
                    {
                        break;
                    }
                }
                fileInfo[2].PhysicalSpaceFlag = true;
                fileInfo[2].PhysicalSpace = Parser.atoi(bytes);
                // Card free space is never queried, so its flag is cleared explicitly and
                // FreeSpace is left unchanged.
                fileInfo[2].FreeSpaceFlag = false;
                if (decoded.ContainsKey("903"))
                {
                    fileInfo[2].FileName = Parser.decode_base64_filename((string)decoded["903"]);
                }
                else
                {
                    // A failed card file-list read still leaves status nonzero, and that value is
                    // returned, even though no break is needed at the end.
                    if ((status = this.GetPrinterFileName(hCom, InterFace, "DIAGNOSTIC REPORT CFILELIST\r\n", ref bytes)) == 0)
                    {
                        fileInfo[2].FileName = Encoding.GetEncoding("BIG5").GetString(bytes);
                    }
                }
            }
            while (false);
            this.ClosePort(InterFace, hCom);
            return status;
        }

        /// <summary>
        /// Uploads a PC file to the printer as a single HTTP POST. The request is built from
        /// resource fragments around psNetSet.IP, the device name, the printer file name and the
        /// file bytes, then written through SendCmd. Exceptions from reading the PC file are not
        /// caught here and reach the caller.
        /// </summary>
        private int PrintHttpDownloadFile(int InterFace, ref object o)
        {
            string postHead = Properties.Resources.hostIP_1;
            string contentLengthHead = Properties.Resources.length_2;
            string originHead = Properties.Resources.origin_3;
            string refererHead = Properties.Resources.Referer_4;
            string deviceField = Properties.Resources.device_6;
            string fileField = Properties.Resources.filename_7;
            string textFileHead = Properties.Resources.headerEnd_8;
            string footer = Properties.Resources.HTTP_footer;
            string cardOriginHead = Properties.Resources.origin_3C;
            string flashRefererPath = Properties.Resources.setupHeaderEnd_5F1;
            string flashHeaderEnd = Properties.Resources.setupHeaderEnd_5F2;
            string cardRefererPath = Properties.Resources.setupHeaderEnd_5C1;
            string cardHeaderEnd = Properties.Resources.setupHeaderEnd_5C2;
            string octetFileHead = Properties.Resources.headerEnd_8_app_octet;
            IntPtr hCom;
            Parser._FileDownload fileDownload = (Parser._FileDownload)o;
            int result;
            string device;           
            // Device 1 selects FLASH; every other value, including 0 and 2, selects CARD.
            if (fileDownload.Device == 1)
            {
                device = "FLASH";
            }
            else
            {
                device = "CARD";
            }
            string bodyHead;           
            // CARD uses the octet-stream file header fragment, and FLASH uses headerEnd_8.
            if (device.Equals("CARD"))
            {
                // ASCII encoding later turns any non-ASCII characters in PrinterFileName into '?'.
                bodyHead = deviceField + device + fileField + fileDownload.PrinterFileName + octetFileHead;
            }
            else
            {
                bodyHead = deviceField + device + fileField + fileDownload.PrinterFileName + textFileHead;
            }
            // The body is the form head, then the raw file bytes, then 30 spaces, then the footer
            // fragment, in that order.
            byte[] body = Parser.byte_array_combine(new byte[][]
            {
                Encoding.ASCII.GetBytes(bodyHead),
                File.ReadAllBytes(fileDownload.PCFileName),
                Encoding.ASCII.GetBytes("                              "),
                Encoding.ASCII.GetBytes(footer)
            });
            // Content-Length counts only the body, as HTTP requires. A 100-byte head, a 1000-byte
            // file, 30 spaces and a 40-byte footer give 1170.
            int length = body.Length;            
            string header;
            // CARD and FLASH differ in their origin fragment and their referer path and header-end
            // fragments. The IP address is inserted three times: after the post head, the origin
            // and the referer.
            if (device.Equals("CARD"))
            {
                header = postHead + this.psNetSet.IP + contentLengthHead + length.ToString() + cardOriginHead + this.psNetSet.IP + refererHead + this.psNetSet.IP + cardRefererPath + device + cardHeaderEnd;
            }
            else
            {
                header = postHead + this.psNetSet.IP + contentLengthHead + length.ToString() + originHead + this.psNetSet.IP + refererHead + this.psNetSet.IP + flashRefererPath + device + flashHeaderEnd;
            }
            byte[] comm = Parser.byte_array_combine(new byte[][]
            {
                Encoding.ASCII.GetBytes(header),
                body
            });
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                result = 1;
            }
            else if (!this.SendCmd(hCom, InterFace, comm, true, fileDownload.PrinterFileName))
            {
                result = 2;
            }
            else
            {
                result = 0;
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Sends DOWNLOAD with a device prefix, the quoted printer file name and the byte count,
        /// followed directly by the raw file bytes in the same buffer. Returns 4 if the PC file
        /// cannot be read or is empty, before any port is opened.
        /// </summary>
        private int PrintDownloadFile(int InterFace, ref object o)
        {
            IntPtr hCom;
            string[] devicePrefix = new string[]
            {
                string.Empty,
                "F,",
                "E,"
            };
            Parser._FileDownload fileDownload = (Parser._FileDownload)o;
            int result;
            byte[] fileData;
            try
            {
                fileData = File.ReadAllBytes(fileDownload.PCFileName);
            }
            catch
            {
                return 4;
            }
            if (fileData.Length == 0)
            {
                return 4;
            }
            // A 1500-byte file sent to Device 1 as "a.txt" produces DOWNLOAD F,"a.txt",1500, with
            // the data following the last comma.
            string s = string.Concat(new object[]
            {
                "DOWNLOAD ",
                devicePrefix[fileDownload.Device],
                "\"",
                fileDownload.PrinterFileName,
                "\",",
                fileData.Length,
                ","
            });
            byte[] bytes;
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                result = 1;
            }
            else
            {
                // Only the command text is BIG5-encoded. The file bytes are appended unchanged.
                bytes = Encoding.GetEncoding("BIG5").GetBytes(s);
                if (!this.SendCmd(hCom, InterFace, Parser.byte_array_combine(new byte[][]
                {
                    bytes,
                    fileData
                }), true, fileDownload.PrinterFileName))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Sends the caller's bytes unchanged over the text route. pdata must hold a byte[], and a
        /// null filename is passed to SendCmd as an empty string. Returns 1 if the port cannot be
        /// opened, 2 if the send fails, and 0 otherwise.
        /// </summary>
        private int PrintSendData(int InterFace, ref object pdata, ref object filename)
        {
            IntPtr hCom;
            int result;
            if ((hCom = this.OpenPort(InterFace, false)) == (IntPtr)(-1))
            {
                result = 1;
            }
            else
            {
                byte[] comm = (byte[])pdata;
                if (!this.SendCmd(hCom, InterFace, comm, true, (filename == null) ? string.Empty : ((string)filename)))
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }
            }
            // Called even when OpenPort failed, with hCom set to -1.
            this.ClosePort(InterFace, hCom);
            return result;
        }

        /// <summary>
        /// Sends an immediate command by delegating to CheckKeyword with fixed 0 and true
        /// arguments. The reply goes into d, and CheckKeyword's code is returned. The callers in
        /// this class pass the ASCII text of imm_command_foot as check.
        /// </summary>
        public int send_imm_command(int InterFace, byte[] comm, ref string d, string check = null)
        {
            return this.CheckKeyword(InterFace, comm, check, ref d, 0, true);
        }
    }
}
