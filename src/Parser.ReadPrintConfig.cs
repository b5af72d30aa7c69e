/*
 * Fills one group of a printer's settings into a _PrinterConfig record. Each value comes either
 * from one compact key-value reply (send_imm_command then decode_imm_cmd) or from its own
 * DIAGNOSTIC REPORT query sent through GetPrinterConfig on an opened port. Every group follows the
 * same pattern: fetch the compact map when allowed, then for each field take the keyed value or
 * query for it, convert it, and set the field's Flag to 1 to show it was read. Fields that need a
 * given printer Edition have their flags cleared when the edition is lower. Every exit goes
 * through FinishReadPrintConfig, which closes the port and writes the record back.
 */
using System;
using System.Collections;

namespace NewDiagTool
{
  public partial class Parser
  {
    /// <summary>
    /// Reads one group of printer settings into the configuration record held in pC. The value of o
    /// picks the group: 0 firmware and counters, 1 DPI and media, 7 sensors, 9 emulation, 8 the s_
    /// fields, 5 the z_ fields, 6 the d_ fields, 2 serial port, 4 Bluetooth, 3 Wi-Fi. Only the
    /// block whose value matches o runs. It returns 1 if the port cannot be opened. Otherwise it
    /// returns the last query status, except when FinishReadPrintConfig replaces it with 0.
    /// </summary>
    private int ReadPrintConfig(int InterFace, ref object pC, object o)
    {
      // Work on a local copy cast from pC. Every exit after this point goes through
      // FinishReadPrintConfig, which stores it back into pC.
      Parser._PrinterConfig printerConfig = (Parser._PrinterConfig) pC;
      // -1 marks "no port opened". It stays -1 in compact-request mode on interface 3, because
      // that path never calls OpenPort.
      IntPtr hCom = new IntPtr(-1);
      // One buffer carries every value. GetPrinterConfig replaces it through ref, and the compact
      // branches assign to it, so each conversion reads whatever the latest step left. Starting it
      // empty keeps the Length tests valid.
      byte[] bytes = new byte[0];
      // The port is opened unless both hold: one of the two support flags is set and InterFace is
      // 3. In that case every value comes from the key-value request and no handle is needed.
      if ((!Globol._support_target && !Globol._support_id_service || InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK) && ((hCom = this.OpenPort(InterFace, false)) == new IntPtr(-1)))
        return 1;
      // status holds the result of the most recent query and becomes the return value at the end.
      int status = 0;

      // Same condition as the port open. The handshake and the edition query only run when the
      // diagnostic queries are in use.
      if (!Globol._support_target && !Globol._support_id_service || InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
      {
        // First exchange, using the per-interface command. A non-zero status ends the read before
        // any group is touched.
        status = this.GetPrinterConfig(hCom, InterFace, Parser.InterFaceCmd[InterFace], ref bytes);
        // When the handshake fails, the edition query is skipped too, so Edition keeps the value
        // the record held when it came in through pC.
        if (status != 0)
          return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);

        status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT EDITION\r\n", ref bytes);
        // If the edition query fails, Edition becomes 0. Every edition-gated branch below is then
        // skipped unless a support flag is set.
        printerConfig.Edition = status!=0 ? 0 : Parser.atoi(bytes);
      }

      // Lookup tables used to turn code-page, country, baud-rate, data-bit, parity and stop-bit
      // strings into indexes.
      Language languageTable = new Language();
      // Each while block runs once and leaves through its break, so it acts as a conditional block
      // that can exit early.
      while ((int) o == 0)
      {///////////////////////  Firmware Version  /////////////////////// 
        // The map stays empty unless compact mode is active on interface 3. With an empty map,
        // every ContainsKey below is false and each field falls back to its own diagnostic query.
        SortedList imm = new SortedList();
        // Both tests must pass for the map to be filled. With a support flag set on any other
        // interface, the port was opened above, and every field below uses its own query through
        // that handle.
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // One request fetches the whole firmware group. Its status is overwritten by later
            // queries and does not end the read.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R100"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            // decode_imm_cmd turns the reply text into a map from key to string, the same parser
            // Form1 uses for discovery replies.
            imm = Parser.decode_imm_cmd(result);
          }
        }

        if (imm.ContainsKey("101"))
        {
          // Key 101 arrives Base64-encoded. Other keys in this group are plain text and are
          // re-encoded as BIG5 bytes.
          bytes = Convert.FromBase64String((string) imm["101"]);
        }
        else
        {
          // Version, mileage and, when read, the reset-mileage counter are required. A failing
          // query ends the read with its status, and the group's later fields keep their old
          // values.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT VERSION\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // Both paths end in bytes, so one BIG5 decode handles the compact value and the query
        // reply alike.
        printerConfig.Verion = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

        if (imm.ContainsKey("104"))
        {
          // A plain compact value is turned back into BIG5 bytes only so that the shared decode
          // below treats it like a query reply.
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["104"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MILAGE\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        printerConfig.Milage = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

        if (imm.ContainsKey("102"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["102"]);
        }
        else
        {
          // The serial number is read with an OUT command that names _SERIAL$, not a DIAGNOSTIC
          // REPORT query, and its failure does not return early.
          status = this.GetPrinterConfig(hCom, InterFace, "OUT \"{50|\"+_SERIAL$+\"}\"\r\n", ref bytes);
        }

        // A failed serial-number query does not end the read. Serial keeps its earlier value and
        // the block moves on.
        if (status == 0 || imm.ContainsKey("102"))
          printerConfig.Serial = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

        // The reset-mileage counter is read only from edition 103 on, or in compact mode.
        // Otherwise it is set to an empty string.
        if (printerConfig.Edition >= 103 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("106"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["106"]);
          }
          else
          {
            // Unlike the serial number and checksum, a failure here ends the read even though
            // older editions never read this field.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RESETMILAGE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }
          
          // An empty reply leaves ResetMilage unchanged instead of setting it to an empty string.
          if (bytes.Length > 0)
            printerConfig.ResetMilage = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        }
        else
          printerConfig.ResetMilage = "";

        if (imm.ContainsKey("103"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["103"]);
        }
        else
        {
          // When the checksum comes from a query, status is 0 after the next step whichever way it
          // ends. A group 0 read that gets this far therefore reports success.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CHECKSUM\r\n", ref bytes);
        }

        // A checksum failure is not reported. The status is reset to 0 so the group still counts
        // as read.
        if (status == 0 || imm.ContainsKey("103"))
          printerConfig.Checksum = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        else
          status = 0;
        break;
      }

      while ((int) o == 1)
      {///////////////////////  Printer DPI  /////////////////////// 
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // One compact request covers groups 003, 200, 105 and 107, so the DPI, media,
            // cut-counter and reset-cut-counter keys all come from this reply.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R003;200;105;107"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            imm = Parser.decode_imm_cmd(result);
          }
        }

        // DPI comes first because every other field in this group is read only after it gives a
        // non-zero dots-per-100-mm value.
        if (imm.ContainsKey("003"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["003"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DPI\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        int dotsPer100Mm;

        // If the DPI text cannot be parsed, dotsPer100Mm becomes 0 and PrinterDPI 1. That turns
        // into status 3 below.
        try
        {
          // PrinterDPI and PrinterMM_Dot are fields of this Parser, not locals, so they keep their
          // values after the call. A failed parse leaves PrinterDPI at 1.
          this.PrinterDPI = Parser.atof(bytes);
          // Dots per millimetre times 100, truncated. Example: 203 dpi / 25.4 = 7.992, giving 799.
          dotsPer100Mm = (int) (this.PrinterDPI / 25.4f * 100f);
        }
        catch
        {
          dotsPer100Mm = 0;
          this.PrinterDPI = 1f;
        }

        // A zero or unparsable DPI skips all media fields and returns status 3. No fields in this
        // group are marked as read.
        if (dotsPer100Mm == 0)
        {
          // A very small DPI lands here too. For example, 0.2 / 25.4 × 100 = 0.79, which truncates
          // to 0. The final FinishReadPrintConfig returns the 3, except on the compact path where
          // it returns 0.
          status = 3;
        }
        else
        {
          // Rounds to the nearest ten before scaling back. Example: 799 becomes 800, giving 8.00
          // dots/mm; 300 dpi gives 1181, then 1180, then 11.8.
          int roundedDotsPer100Mm = (dotsPer100Mm + 5) / 10 * 10;
          this.PrinterMM_Dot = (float) ((double) roundedDotsPer100Mm / 100.0);
          // The DPI and dots/mm values go into the record only when the conversion produced a
          // non-zero result.
          printerConfig.PrinterDipFlag = 1;
          printerConfig.PrinterDPI = this.PrinterDPI;
          printerConfig.PrinterMMDot = this.PrinterMM_Dot;

          if (imm.ContainsKey("201"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["201"]);
          }
          else
          {
            // From here on, every field in the group except the X shifts returns at once on a
            // failed query. The fields after it keep their previous values and flags.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SPEED\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Speed, paper size, gap size, gap offset and maximum length keep the fractional part
          // atof returns.
          printerConfig.Speed = Parser.atof(bytes);
          printerConfig.SpeedFlag = 1;

          if (imm.ContainsKey("202"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["202"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DENSITY\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Density comes back as text that may hold a decimal. It is parsed as a float, then
          // converted to an int.
          printerConfig.Density = Convert.ToInt32(Parser.atof(bytes));
          printerConfig.DensityFlag = 1;

          if (imm.ContainsKey("203"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["203"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DENSITYBASE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Like Density, the base is rounded by Convert.ToInt32, which sends halves to the even
          // neighbour: 12.6 becomes 13 and 12.5 becomes 12.
          printerConfig.DensityBase = Convert.ToInt32(Parser.atof(bytes));
          printerConfig.DensityBaseFlag = 1;

          if (imm.ContainsKey("204"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["204"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PAPERWIDTH\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.PaperWidth = Parser.atof(bytes);
          printerConfig.PaperWidthFlag = 1;

          if (imm.ContainsKey("205"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["205"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PAPERHEIGHT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.PaperHeight = Parser.atof(bytes);
          printerConfig.PaperHeightFlag = 1;

          if (imm.ContainsKey("206"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["206"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SENSORMODE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Example of the clamp: a reply of 5 is stored as 2, and replies of 0, 1 and 2 are
          // stored as they are.
          int sensorMode = Parser.atoi(bytes);
          // Any value above 2 is stored as 2.
          printerConfig.SensorMode = sensorMode > 2 ? (byte) 2 : (byte) sensorMode;
          printerConfig.SensorModeFlag = 1;

          if (imm.ContainsKey("207"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["207"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT GAPSIZE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.GapSize = Parser.atof(bytes);
          printerConfig.GapSizeFlag = 1;

          if (imm.ContainsKey("208"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["208"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT GAPOFFSET\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.GapOffset = Parser.atof(bytes);
          printerConfig.GapOffsetFlag = 1;

          if (imm.ContainsKey("209"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["209"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PRINTOUT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.PrintOut = Parser.atoi(bytes);
          printerConfig.PrintOutFlag = 1;

          // Keys after 209 run 20A to 20F before 210. They are matched as exact strings, so the
          // letters must appear exactly as written here.
          if (imm.ContainsKey("20A"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20A"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CUTTERPIECE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // CutterPiece, the references, direction, mirror, offsets and shifts are all stored as
          // integers from atoi.
          printerConfig.CutterPiece = Parser.atoi(bytes);
          printerConfig.CutterPieceFlag = 1;

          if (imm.ContainsKey("20B"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20B"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT REFERENCEX\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.ReferenceX = Parser.atoi(bytes);
          printerConfig.ReferenceXFlag = 1;

          if (imm.ContainsKey("20C"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20C"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT REFERENCEY\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.ReferenceY = Parser.atoi(bytes);
          printerConfig.ReferenceYFlag = 1;

          if (imm.ContainsKey("20D"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20D"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DIRCTION\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.Direction = Parser.atoi(bytes);
          printerConfig.DirectionFlag = 1;

          if (imm.ContainsKey("20E"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20E"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MIRROR\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.Mirror = Parser.atoi(bytes);
          printerConfig.MirrorFlag = 1;

          if (imm.ContainsKey("20F"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["20F"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT OFFSET\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.Offset = Parser.atoi(bytes);
          printerConfig.OffsetFlag = 1;

          if (imm.ContainsKey("210"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["210"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT OFFSETBASE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.OffsetBase = Parser.atoi(bytes);
          printerConfig.OffsetBaseFlag = 1;

          if (imm.ContainsKey("211"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["211"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHIFT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // SHIFT fills ShiftY. The X shift is read later, from SHIFTX, under the softer failure
          // rule.
          printerConfig.ShiftY = Parser.atoi(bytes);
          printerConfig.ShiftYFlag = 1;

          if (imm.ContainsKey("212"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["212"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHIFTBASE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.ShiftYBase = Parser.atoi(bytes);
          printerConfig.ShiftYBaseFlag = 1;

          // The code page (key 218) is read between the Y and X shifts, so a failure here stops
          // the read before either X field.
          if (imm.ContainsKey("218"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["218"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CODEPAGE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // -1 means either an empty reply or a name that is not in CodePageNameTable.
          int codePage = -1;
          string codePageName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          if (codePageName.Length > 0)
            codePage = Array.IndexOf(languageTable.CodePageNameTable, codePageName);
          // CodePageFlag is set even when the value is -1, which marks the field as read but with
          // no matching name.
          printerConfig.CodePage = codePage;
          printerConfig.CodePageFlag = 1;

          if (imm.ContainsKey("213"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["213"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHIFTX\r\n", ref bytes);
          }

          // Unlike most fields, a ShiftX failure ends the read with status 0 and ShiftXFlag 0. All
          // later fields in this group keep their previous values.
          if (status == 0 || imm.ContainsKey("213"))
          {
            printerConfig.ShiftX = Parser.atoi(bytes);
            printerConfig.ShiftXFlag = 1;
          }
          else
          {
            printerConfig.ShiftXFlag = 0;
            status = 0;
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (imm.ContainsKey("214"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["214"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHIFTXBASE\r\n", ref bytes);
          }

          // Same rule as ShiftX: a failure clears the flag and ends the read with status 0.
          if (status == 0 || imm.ContainsKey("214"))
          {
            printerConfig.ShiftXBase = Parser.atoi(bytes);
            printerConfig.ShiftXBaseFlag = 1;
          }
          else
          {
            printerConfig.ShiftXBaseFlag = 0;
            status = 0;
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // The cut counter and maximum length are read only from edition 102 on, or in compact
          // mode. Otherwise MaximumLengthFlag is cleared.
          if (printerConfig.Edition >= 102 || Globol._support_target || Globol._support_id_service)
          {
            // Example: an edition 102 printer reads the cut counter and maximum length but not the
            // reset cut counter below, so its ribbon and auto-threshold flags are cleared.
            if (imm.ContainsKey("105"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["105"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CUTCOUNTER\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // roundedDotsPer100Mm is reused here as a scratch value. Negative counter replies are
            // stored as 0.
            roundedDotsPer100Mm = Parser.atoi(bytes);
            printerConfig.CuttingCounter = roundedDotsPer100Mm < 0 ? 0 : roundedDotsPer100Mm;

            if (imm.ContainsKey("21C"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21C"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT MAXLENGTH\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // MaximumLength keeps the fractional part, unlike the cut counters before and after
            // it.
            printerConfig.MaximumLength = Parser.atof(bytes);
            printerConfig.MaximumLengthFlag = 1;
          }
          else
            printerConfig.MaximumLengthFlag = 0;

          // From edition 103 on, or in compact mode, the reset cut counter is read. Otherwise the
          // ribbon-sensor, ribbon-encoder and auto-threshold flags are cleared instead.
          if (printerConfig.Edition >= 103 || Globol._support_target || Globol._support_id_service)
          {
            if (imm.ContainsKey("107"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["107"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RESETCUTCOUNTER\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }
            
            // Negative replies are stored as 0, as for the cut counter.
            roundedDotsPer100Mm = Parser.atoi(bytes);
            printerConfig.ResetCuttingCounter = roundedDotsPer100Mm < 0 ? 0 : roundedDotsPer100Mm;
          }
          else
          {
            printerConfig.RibbonSensorFlag = 0;
            printerConfig.RibbonEncoderFlag = 0;
            printerConfig.AutoThresholdFlag = 0;
          }
        }
        break;
      }

      while ((int) o == 7)
      {///////////////////////  Sensor Mode  /////////////////////// 
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // The sensor group uses the same 200 block as the media group. Only the sensor-related
            // keys are taken from it here.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R200"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            // Keys read from this map are 206, 21D to 21F, 221, 216, 217, 219, 21A, 21B, 215, 227,
            // 226 and 225.
            imm = Parser.decode_imm_cmd(result);
          }
        }

        // SensorMode is read here as well as in group 1, so either group can fill it.
        if (imm.ContainsKey("206"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["206"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SENSORMODE\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        int sensorMode = Parser.atoi(bytes);
        // Sensor mode is clamped to at most 2, as in the DPI group.
        printerConfig.SensorMode = sensorMode > 2 ? (byte) 2 : (byte) sensorMode;
        printerConfig.SensorModeFlag = 1;

        if (imm.ContainsKey("21D"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21D"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT GAPINTEN\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // The gap, black-line and continuous intensities are each required and stored as integers.
        printerConfig.GapInten = Parser.atoi(bytes);
        printerConfig.GapIntenFlag = 1;

        if (imm.ContainsKey("21E"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21E"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BLINEINTEN\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        printerConfig.BlineInten = Parser.atoi(bytes);
        printerConfig.BlineIntenFlag = 1;

        if (imm.ContainsKey("21F"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21F"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT CONINTEN\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        printerConfig.ConInten = Parser.atoi(bytes);
        printerConfig.ConIntenFlag = 1;

        // The auto threshold and ribbon sensor/encoder need edition 103 or compact mode. When
        // absent, their flags are cleared so stale values are not shown.
        if (printerConfig.Edition >= 103 || Globol._support_target || Globol._support_id_service)
        {
          // Example: an edition 103 printer reads these three fields. An edition 102 printer
          // clears their flags, which matches what group 1 does for that edition.
          if (imm.ContainsKey("221"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["221"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT AUTOTHRESHOLD\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.AutoThreshold = Parser.atoi(bytes);
          printerConfig.AutoThresholdFlag = 1;

          if (imm.ContainsKey("216"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["216"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RIBBONSENSOR\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.RibbonSensor = Parser.atoi(bytes);
          printerConfig.RibbonSensorFlag = 1;

          if (imm.ContainsKey("217"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["217"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RIBBONENCODER\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.RibbonEncoder = Parser.atoi(bytes);
          printerConfig.RibbonEncoderFlag = 1;
        }
        else
        {
          printerConfig.RibbonSensorFlag = 0;
          printerConfig.RibbonEncoderFlag = 0;
          printerConfig.AutoThresholdFlag = 0;
        }

        // Country, head and reprint are read whatever the edition.
        if (imm.ContainsKey("219"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["219"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT COUNTRY\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // -1 means an empty reply or a name that is not in CountryNameTable.
        int country = -1;
        string countryName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        if (countryName.Length > 0)
          country = Array.IndexOf(languageTable.CountryNameTable, countryName);
        printerConfig.Country = country;
        printerConfig.CountryFlag = 1;

        if (imm.ContainsKey("21A"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21A"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT HEAD\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        printerConfig.Head = Parser.atoi(bytes);
        printerConfig.HeadFlag = 1;

        if (imm.ContainsKey("21B"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["21B"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT REPRINT\r\n", ref bytes);
        }

        // A reprint failure clears ReprintFlag and ends the read with status 0. The ribbon,
        // keep-alive, find-me and later fields are not read.
        if (status == 0 || imm.ContainsKey("21B"))
        {
          printerConfig.Reprint = Parser.atoi(bytes);
          printerConfig.ReprintFlag = 1;
        }
        else
        {
          printerConfig.ReprintFlag = 0;
          status = 0;
          return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        if (imm.ContainsKey("215"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["215"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT RIBBON\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // Ribbon is reached only after Reprint succeeded. Unlike Reprint, its own failure returns
        // the query status.
        printerConfig.Ribbon = Parser.atoi(bytes);
        printerConfig.RibbonFlag = 1;

        // Keep-alive exists only in the compact reply, and is taken only when the value is
        // numeric. If it is missing, the flag is left as it was.
        if (Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("227") && Parser.IsNumeric(imm["227"]))
          {
            // The IsNumeric test above guards this conversion, so a non-numeric value leaves
            // KeepAlive and its flag untouched.
            printerConfig.KeepAlive = Convert.ToInt32((string) imm["227"]);
            printerConfig.KeepAliveFlag = 1;
          }
        }

        // Find-me status and print quality need edition 109 or compact mode.
        if (printerConfig.Edition >= 109 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("226"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["226"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT FINDMESTATUS\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.FindMe = Parser.atoi(bytes);
          printerConfig.FindMeFlag = 1;

          if (imm.ContainsKey("225"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["225"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PRINTQUALITYMODE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Print quality is kept as text, while find-me is stored as an integer.
          printerConfig.PrintQuality = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.PrintQualityFlag = 1;
        }

        // Standby and sleep times are read only through diagnostic queries, never in compact mode.
        // A failure stops quietly and keeps the status.
        if (printerConfig.Edition >= 109 && (!Globol._support_target && !Globol._support_id_service))
        {
          // This path needs edition 109 or higher and neither support flag, so these queries
          // always go through the opened port.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT STANDBYTIME\r\n", ref bytes);
          if (status == 0)
          {
            printerConfig.StandByTime = Parser.atoi(bytes);
            // A reply of -1 is stored as 0.
            if (printerConfig.StandByTime == -1)
              printerConfig.StandByTime = 0;
            printerConfig.StandByTimeFlag = 1;
            
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SLEEPTIME\r\n", ref bytes);
            if (status == 0)
            {
              // The same -1 rule as standby: a sleep reply of -1 is stored as 0, and any other
              // value is stored as read.
              printerConfig.SleepTime = Parser.atoi(bytes);
              if (printerConfig.SleepTime == -1)
                    printerConfig.SleepTime = 0;
              printerConfig.SleepTimeFlag = 1;
            }
          }
        }
        break;
      }

      while ((int) o == 9)
      {///////////////////////  Emulation Mode  /////////////////////// 
        // Failure leaves EmulationFlag unchanged, and the query status becomes the return value.
        status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ACT_EMULATION\r\n", ref bytes);
        // This group has no compact key, so it always sends its DIAGNOSTIC REPORT query.
        if (status == 0)
        {
          printerConfig.Emulation = Parser.atoi(bytes);
          printerConfig.EmulationFlag = 1;
        }
        break;
      }

      while ((int) o == 8)
      {
        // Below edition 106 every s_ flag is cleared. From 106 on, the fields are read in a fixed
        // order and the chain stops at the first failed query. Fields read before the failure keep
        // their flags set, and the failing status is returned.
        if (printerConfig.Edition >= 106)
        {
          // Nothing in this group uses the compact map. Every value comes from a query in the
          // order shown.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SPRINT\r\n", ref bytes);
          if (status == 0)
          {
            // The reply is stored two higher. For example, a reply of 3 is stored as 5.
            printerConfig.s_PrintSpeed = (byte) (Parser.atoi(bytes) + 2);
            printerConfig.s_PrintSpeedFlag = 1;

            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SDARKNESS\r\n", ref bytes);
            if (status == 0)
            {
              // The byte cast keeps only the low eight bits of the reply. For example, 300 would
              // be stored as 44.
              printerConfig.s_Darkness = (byte) Parser.atoi(bytes);
              printerConfig.s_DarknessFlag = 1;

              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SSENSORTYPE\r\n", ref bytes);
              if (status == 0)
              {
                printerConfig.s_SensorType = (byte) Parser.atoi(bytes);
                printerConfig.s_SensorTypeFlag = 1;

                status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SLABELGAP\r\n", ref bytes);
                if (status == 0)
                {
                  printerConfig.s_LabelGap = (byte) Parser.atoi(bytes);
                  printerConfig.s_LabelGapFlag = 1;

                  status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHORLABELSIZE\r\n", ref bytes);
                  if (status == 0)
                  {
                    // The two label sizes are stored as full integers, without the byte cast used
                    // for the other s_ fields.
                    printerConfig.s_HLabelSize = Parser.atoi(bytes);
                    printerConfig.s_HLabelSizeFlag = 1;

                    status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SVERLABELSIZE\r\n", ref bytes);
                    if (status == 0)
                    {
                      printerConfig.s_VLabelSize = Parser.atoi(bytes);
                      printerConfig.s_VLabelSizeFlag = 1;

                      status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SHORPITCH\r\n", ref bytes);
                      if (status == 0)
                      {
                        printerConfig.s_HCorrectionPitchValue = (byte) Parser.atoi(bytes);
                        printerConfig.s_HCorrectionPitchValueFlag = 1;

                        status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SVERPITCH\r\n", ref bytes);
                        if (status == 0)
                        {
                          printerConfig.s_VCorrectionPitchValue = (byte) Parser.atoi(bytes);
                          printerConfig.s_VCorrectionPitchValueFlag = 1;

                          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SPITCHOFFSET\r\n", ref bytes);
                          if (status == 0)
                          {
                            printerConfig.s_LabelPitchOffset = (byte) Parser.atoi(bytes);
                            printerConfig.s_LabelPitchOffsetFlag = 1;

                            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT STEAROFFSET\r\n", ref bytes);
                            if (status == 0)
                            {
                              printerConfig.s_TearOffOffset = (byte) Parser.atoi(bytes);
                              printerConfig.s_TearOffOffsetFlag = 1;
                              
                              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SCUTTEROFFSET\r\n", ref bytes);
                              if (status == 0)
                              {
                                printerConfig.s_CutterOffset = (byte) Parser.atoi(bytes);
                                printerConfig.s_CutterOffsetFlag = 1;
                                
                                status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT SDISPENSEROFFSET\r\n", ref bytes);
                                if (status == 0)
                                {
                                  printerConfig.s_DispenserOffset = (byte) Parser.atoi(bytes);
                                  printerConfig.s_DispenserOffsetFlag = 1;
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        else
        {
          // No query runs on this path, so the group returns whatever status the edition query
          // left: 0 if it succeeded, its error if it failed.
          printerConfig.s_PrintSpeedFlag = 0;
          printerConfig.s_DarknessFlag = 0;
          printerConfig.s_SensorTypeFlag = 0;
          printerConfig.s_LabelGapFlag = 0;
          printerConfig.s_HLabelSizeFlag = 0;
          printerConfig.s_VLabelSizeFlag = 0;
          printerConfig.s_HCorrectionPitchValueFlag = 0;
          printerConfig.s_VCorrectionPitchValueFlag = 0;
          printerConfig.s_LabelPitchOffsetFlag = 0;
          printerConfig.s_TearOffOffsetFlag = 0;
          printerConfig.s_CutterOffsetFlag = 0;
          printerConfig.s_DispenserOffsetFlag = 0;
        }
        break;
      }

      while ((int) o == 5)//z-mode config
      {
        // Z-mode fields need edition 100 or compact mode. Otherwise all z_ flags are cleared.
        if (printerConfig.Edition >= 100 || (Globol._support_target || Globol._support_id_service))
        {
          SortedList imm = new SortedList();
          if (Globol._support_target || Globol._support_id_service)
          {
            if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
            {
              string result = string.Empty;
              // Group 700 holds every z_ field, keys 701 to 70C.
              status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R700"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
              imm = Parser.decode_imm_cmd(result);
            }
          }

          if (imm.ContainsKey("701"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["701"]);
          }
          else
          {
            // Each z_ query that fails returns at once. A successful but empty reply only clears
            // that field's flag, and the read goes on.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZDARKNESS\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // For most z_ and d_ fields, an empty reply clears the flag instead of storing 0.
          if (bytes.Length > 0)
          {
            // The sbyte cast keeps small negative values. For example, a reply of -3 is stored as
            // -3.
            printerConfig.z_Darkness = (sbyte) Parser.atoi(bytes);
            printerConfig.z_DarknessFlag = 1;
          }
          else
            printerConfig.z_DarknessFlag = 0;

          if (imm.ContainsKey("702"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["702"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZSPEED\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // A single letter maps to a speed: 'A' 2, 'B' 3, 'C' 4, 'D' 6, 'E' 8. Any other first
            // byte is parsed as a number.
            if ((int) bytes[0] == 65)
              printerConfig.z_PrintSpeed = (byte) 2;
            else if ((int) bytes[0] == 66)
              printerConfig.z_PrintSpeed = (byte) 3;
            else if ((int) bytes[0] == 67)
              printerConfig.z_PrintSpeed = (byte) 4;
            else if ((int) bytes[0] == 68)
              printerConfig.z_PrintSpeed = (byte) 6;
            else if ((int) bytes[0] == 69)
              printerConfig.z_PrintSpeed = (byte) 8;
            else
              printerConfig.z_PrintSpeed = (byte) Parser.atoi(bytes);
            // Example: a reply starting with C stores 4. A reply starting with 5 is not one of the
            // letters, so it is parsed and stored as 5.
            printerConfig.z_PrintSpeedFlag = 1;
          }
          else
            printerConfig.z_PrintSpeedFlag = 0;

          if (imm.ContainsKey("703"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["703"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZPOSITION\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // Tear-off and print width use a byte cast, so negative replies do not keep their sign
            // there.
            printerConfig.z_TearOff = (byte) Parser.atoi(bytes);
            printerConfig.z_TearOffFlag = 1;
          }
          else
            printerConfig.z_TearOffFlag = 0;

          if (imm.ContainsKey("704"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["704"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZPRINTMODE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // The flag is raised before the letter is checked and lowered again when no letter
            // matches. The power-up and head-close fields below work the same way.
            printerConfig.z_PrintModeFlag = 1;

            // 'T', 'R' and 'A' map to 1, 'P' to 2, 'C' and 'D' to 3. Any other first byte clears
            // the flag.
            if ((int) bytes[0] == 84)
              printerConfig.z_PrintMode = (byte) 1;
            else if ((int) bytes[0] == 80)
              printerConfig.z_PrintMode = (byte) 2;
            else if ((int) bytes[0] == 82)
              printerConfig.z_PrintMode = (byte) 1;
            else if ((int) bytes[0] == 65)
              printerConfig.z_PrintMode = (byte) 1;
            else if ((int) bytes[0] == 67)
              printerConfig.z_PrintMode = (byte) 3;
            else if ((int) bytes[0] == 68)
              printerConfig.z_PrintMode = (byte) 3;
            else
              printerConfig.z_PrintModeFlag = 0;
          }
          else
            printerConfig.z_PrintModeFlag = 0;

          if (imm.ContainsKey("705"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["705"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZLABELWIDTH\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.z_PrintWidth = (byte) Parser.atoi(bytes);
            printerConfig.z_PrintWidthFlag = 1;
          }
          else
            printerConfig.z_PrintWidthFlag = 0;

          if (imm.ContainsKey("706"))
          {
            // Prefix and delimiter keys arrive as Base64, so a control character survives the text
            // reply.
            bytes = Convert.FromBase64String((string) imm["706"]);
          }
          else
          {
            // A successful reply of the wrong length only clears the flag. The read still goes on
            // to the next field.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZCONTROL\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // A prefix is accepted only as exactly one byte. Any other length clears the flag.
          if (bytes.Length == 1)
          {
            printerConfig.z_ControlPrefix = bytes[0];
            printerConfig.z_ControlPrefixFlag = 1;
          }
          else
            printerConfig.z_ControlPrefixFlag = 0;

          if (imm.ContainsKey("707"))
          {
            // Format prefix (707) and delimiter (708) are Base64 in the compact reply, like the
            // control prefix.
            bytes = Convert.FromBase64String((string) imm["707"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZFORMAT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length == 1)
          {
            printerConfig.z_FormatPrefix = bytes[0];
            printerConfig.z_FormatPrefixFlag = 1;
          }
          else
            printerConfig.z_FormatPrefixFlag = 0;

          if (imm.ContainsKey("708"))
          {
            bytes = Convert.FromBase64String((string) imm["708"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZDELIMITER\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length == 1)
          {
            printerConfig.z_DelimiterChar = bytes[0];
            printerConfig.z_DelimiterCharFlag = 1;
          }
          else
            printerConfig.z_DelimiterCharFlag = 0;

          if (imm.ContainsKey("709"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["709"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZFEEDPOWERUP\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.z_MediaPowerUpFlag = 1;

            // 'F' maps to 1, 'C' to 2, 'L' to 3, 'N' to 4. Any other first byte clears the flag.
            // The head-close field below uses the same mapping.
            if ((int) bytes[0] == 70)
              printerConfig.z_MediaPowerUp = (byte) 1;
            else if ((int) bytes[0] == 67)
              printerConfig.z_MediaPowerUp = (byte) 2;
            else if ((int) bytes[0] == 76)
              printerConfig.z_MediaPowerUp = (byte) 3;
            else if ((int) bytes[0] == 78)
              printerConfig.z_MediaPowerUp = (byte) 4;
            else
              printerConfig.z_MediaPowerUpFlag = 0;
          }
          else
            printerConfig.z_MediaPowerUpFlag = 0;

          if (imm.ContainsKey("70A"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["70A"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZFEEDHEADCLOSE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.z_HeadCloseFlag = 1;

            if ((int) bytes[0] == 70)
              printerConfig.z_HeadClose = (byte) 1;
            else if ((int) bytes[0] == 67)
              printerConfig.z_HeadClose = (byte) 2;
            else if ((int) bytes[0] == 76)
              printerConfig.z_HeadClose = (byte) 3;
            else if ((int) bytes[0] == 78)
              printerConfig.z_HeadClose = (byte) 4;
            else
              printerConfig.z_HeadCloseFlag = 0;
          }
          else
            printerConfig.z_HeadCloseFlag = 0;

          if (imm.ContainsKey("70B"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["70B"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZLABELTOP\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // Label top and left position are stored as full integers, so negative values keep
            // their sign.
            printerConfig.z_LabelTop = Parser.atoi(bytes);
            printerConfig.z_LabelTopFlag = 1;
          }
          else
            printerConfig.z_LabelTopFlag = 0;

          if (imm.ContainsKey("70C"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["70C"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ZLABELSHIFT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.z_LeftPosition = Parser.atoi(bytes);
            printerConfig.z_LeftPositionFlag = 1;
          }
          else
            printerConfig.z_LeftPositionFlag = 0;
        }
        else
        {
          // As in group 8, no query runs here, so the return value is the status the edition query
          // left.
          printerConfig.z_DarknessFlag = 0;
          printerConfig.z_PrintSpeedFlag = 0;
          printerConfig.z_TearOffFlag = 0;
          printerConfig.z_PrintModeFlag = 0;
          printerConfig.z_PrintWidthFlag = 0;
          printerConfig.z_ControlPrefixFlag = 0;
          printerConfig.z_FormatPrefixFlag = 0;
          printerConfig.z_DelimiterCharFlag = 0;
          printerConfig.z_MediaPowerUpFlag = 0;
          printerConfig.z_HeadCloseFlag = 0;
          printerConfig.z_LabelTopFlag = 0;
          printerConfig.z_LeftPositionFlag = 0;
        }
        break;
      }

      while ((int) o == 6)
      {///////////////////////  D-mode Config  /////////////////////// 
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // Group 800 holds the d_ fields, keys 801 to 808.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R800"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            imm = Parser.decode_imm_cmd(result);
          }
        }

        // D-mode fields need edition 100 or compact mode. Unlike the z-mode block, the compact
        // request is sent before this check.
        if (printerConfig.Edition >= 100 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("801"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["801"]);
          }
          else
          {
            // The same rules as the z_ fields apply: a failed query returns at once, and an empty
            // reply only clears the flag.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DHEAT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // The sbyte cast keeps negative heat values, for example -2 stays -2.
            printerConfig.d_Heat = (sbyte) Parser.atoi(bytes);
            printerConfig.d_HeatFlag = 1;
          }
          else
            printerConfig.d_HeatFlag = 0;

          if (imm.ContainsKey("802"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["802"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DSPEED\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // The flag is set first and then cleared if the reply does not fit any of the letter
          // ranges.
          printerConfig.d_PrintSpeedFlag = 1;
          
          // Only one letter is accepted. 'A'..'V' gives 1.0 to 11.5 in steps of 0.5 ('C' is 2.0).
          // 'W'..'Z' gives 12 to 15. 'a'..'e' gives 16 to 20.
          if (bytes.Length == 1 && (int) bytes[0] >= 65 && (int) bytes[0] <= 86)
            printerConfig.d_PrintSpeed = (float) (1.0 + (double) ((int) bytes[0] - 65) * 0.5);
          else if (bytes.Length == 1 && (int) bytes[0] >= 87 && (int) bytes[0] <= 90)
            printerConfig.d_PrintSpeed = (float) (12 + ((int) bytes[0] - 87));
          else if (bytes.Length == 1 && (int) bytes[0] >= 97 && (int) bytes[0] <= 101)
            printerConfig.d_PrintSpeed = (float) (16 + ((int) bytes[0] - 97));
          else
            printerConfig.d_PrintSpeedFlag = 0;

          if (imm.ContainsKey("803"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["803"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DLABELWIDTH\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            // Label width and the column and row offsets are stored as integers from atoi.
            printerConfig.d_LabelWidth = Parser.atoi(bytes);
            printerConfig.d_LabelWidthFlag = 1;
          }
          else
            printerConfig.d_LabelWidthFlag = 0;

          if (imm.ContainsKey("804"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["804"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DPRESENTSENSOR\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.d_PresentSensorFlag = 1;

            // 'N' maps to 1, 'E' and 'A' to 2. Anything else clears the flag. The cutter field
            // below uses the same mapping.
            if ((int) bytes[0] == 78)
              printerConfig.d_PresentSensor = (byte) 1;
            else if ((int) bytes[0] == 69)
              printerConfig.d_PresentSensor = (byte) 2;
            else if ((int) bytes[0] == 65)
              printerConfig.d_PresentSensor = (byte) 2;
            else
              printerConfig.d_PresentSensorFlag = 0;
          }
          else
            printerConfig.d_PresentSensorFlag = 0;

          if (imm.ContainsKey("805"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["805"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DCUTTEREQUIPPED\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.d_CutterEquippedFlag = 1;

            if ((int) bytes[0] == 78)
              printerConfig.d_CutterEquipped = (byte) 1;
            else if ((int) bytes[0] == 69)
              printerConfig.d_CutterEquipped = (byte) 2;
            else if ((int) bytes[0] == 65)
              printerConfig.d_CutterEquipped = (byte) 2;
            else
              printerConfig.d_CutterEquippedFlag = 0;
          }
          else
            printerConfig.d_CutterEquippedFlag = 0;

          if (imm.ContainsKey("806"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["806"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DCONTROLCODES\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.d_ControlCodesFlag = 1;

            // 'S' maps to 1, '1' to 2, '2' to 3. Anything else clears the flag.
            if ((int) bytes[0] == 83)
              printerConfig.d_ControlCodes = (byte) 1;
            else if ((int) bytes[0] == 49)
              printerConfig.d_ControlCodes = (byte) 2;
            else if ((int) bytes[0] == 50)
              printerConfig.d_ControlCodes = (byte) 3;
            else
              printerConfig.d_ControlCodesFlag = 0;
          }
          else
            printerConfig.d_ControlCodesFlag = 0;

          if (imm.ContainsKey("807"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["807"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DCOLUMNOFFSET\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.d_ColumnOffset = Parser.atoi(bytes);
            printerConfig.d_ColumnOffsetFlag = 1;
          }
          else
            printerConfig.d_ColumnOffsetFlag = 0;

          if (imm.ContainsKey("808"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["808"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DROWOFFSET\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (bytes.Length > 0)
          {
            printerConfig.d_RowOffset = Parser.atoi(bytes);
            printerConfig.d_RowOffsetFlag = 1;
          }
          else
            printerConfig.d_RowOffsetFlag = 0;
        }
        else
        {
          // As in groups 5 and 8, no query runs here, so the return value is the edition query's
          // status.
          printerConfig.d_HeatFlag = 0;
          printerConfig.d_PrintSpeedFlag = 0;
          printerConfig.d_LabelWidthFlag = 0;
          printerConfig.d_PresentSensorFlag = 0;
          printerConfig.d_CutterEquippedFlag = 0;
          printerConfig.d_ControlCodesFlag = 0;
          printerConfig.d_ColumnOffsetFlag = 0;
          printerConfig.d_RowOffsetFlag = 0;
        }
        break;
      }

      while ((int) o == 2)
      {
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // Group 300 holds the serial-port keys: 301 baud rate, 302 parity, 303 data bits, 304
            // stop bits.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R300"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            imm = Parser.decode_imm_cmd(result);
          }
        }

        if (imm.ContainsKey("301"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["301"]);
        }
        else
        {
          // Every field here is required, and this group has no edition test, so each value is
          // read on any edition.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BAUDRATE\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // Index plus one, so 0 means an empty reply or a rate that is not in BaudrateStr.
        int baudRate = 0;
        string baudRateName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        if (baudRateName.Length > 0)
          baudRate = Array.IndexOf(languageTable.BaudrateStr, baudRateName) + 1;
        printerConfig.BaudRate = baudRate;
        printerConfig.BaudRateFlag = 1;

        if (imm.ContainsKey("303"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["303"]);
        }
        else
        {
          // Data bits (303) are read before parity (302), so a data-bit failure leaves parity and
          // stop bits unread.
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT DATABIT\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        // 0 for an empty reply. -1 for text that is not in DataBitsTable.
        int dataBit = 0;
        string dataBitName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        if (dataBitName.Length > 0)
          dataBit = Array.IndexOf(languageTable.DataBitsTable, dataBitName);
        printerConfig.DataBit = dataBit;
        printerConfig.DataBitFlag = 1;

        if (imm.ContainsKey("302"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["302"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT PARITY\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        int parity = 0;
        string parityName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        if (parityName.Length > 0)
          parity = Array.IndexOf(languageTable.ParityTable, parityName);
        // A name not found gives -1, which becomes 255 when cast to byte. The stop bit below
        // behaves the same way.
        printerConfig.Parity = (byte) parity;
        printerConfig.ParityFlag = 1;

        if (imm.ContainsKey("304"))
        {
          bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["304"]);
        }
        else
        {
          status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT STOPBIT\r\n", ref bytes);
          if (status != 0)
            return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
        }

        int stopBit = 0;
        string stopBitName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        if (stopBitName.Length > 0)
          stopBit = Array.IndexOf(languageTable.StopBitTable, stopBitName);
        printerConfig.StopBit = (byte) stopBit;
        printerConfig.StopBitFlag = 1;
        break;
      }

      while ((int) o == 4)
      {
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // The Bluetooth request is sent before the edition tests, so both edition-gated blocks
            // below read from the same map.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R400"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            imm = Parser.decode_imm_cmd(result);
          }
        }

        // Bluetooth presence, PIN and name need edition 105 or compact mode. Otherwise IsBT is 0
        // and their flags are cleared.
        if (printerConfig.Edition >= 105 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("401"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["401"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ISBT\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // Any non-zero reply counts as Bluetooth present.
          printerConfig.IsBT = Parser.atoi(bytes) == 0 ? (byte) 0 : (byte) 1;

          if (imm.ContainsKey("402"))
          {
            // The PIN and name arrive as Base64 in the compact reply. Decoding them as BIG5 keeps
            // non-ASCII names intact.
            bytes = Convert.FromBase64String((string) imm["402"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTPINCODE\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.BTPinCode = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.BTPinCodeFlag = 1;

          if (imm.ContainsKey("403"))
          {
            bytes = Convert.FromBase64String((string) imm["403"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTNAME\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.BTName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.BTNameFlag = 1;
        }
        else
        {
          // IsBT is forced to 0 on this path, so the record reports no Bluetooth.
          printerConfig.IsBT = 0;
          printerConfig.BTPinCodeFlag = 0;
          printerConfig.BTNameFlag = 0;
        }

        // The Bluetooth version and MAC need edition 107 or compact mode.
        if (printerConfig.Edition >= 107 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("405"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["405"]);
          }
          else
          {
            // Example: an edition 105 or 106 printer fills IsBT, PIN and name above but clears the
            // version and MAC flags.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTVERSION\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.BTSoftware = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.BTSoftwareFlag = 1;

          if (imm.ContainsKey("406"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["406"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT BTLOCALMAC\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.BTMacAddr = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.BTMacAddrFlag = 1;
        }
        else
        {
          printerConfig.BTSoftwareFlag = 0;
          printerConfig.BTMacAddrFlag = 0;
        }
        break;
      }

      while ((int) o == 3)
      {
        SortedList imm = new SortedList();
        if (Globol._support_target || Globol._support_id_service)
        {
          if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
          {
            string result = string.Empty;
            // Group 500 holds every Wi-Fi key read below, from 501 up to 522.
            status = this.send_imm_command(InterFace, Parser.byte_array_combine(Globol.imm_command_head, System.Text.Encoding.ASCII.GetBytes("R500"), Globol.imm_command_foot), ref result, System.Text.Encoding.ASCII.GetString(Globol.imm_command_foot));
            imm = Parser.decode_imm_cmd(result);
          }
        }

        // Wi-Fi presence, SSID and the IP, mask and gateway need edition 105 or compact mode.
        // Otherwise all of them are cleared.
        if (printerConfig.Edition >= 105 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("501"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["501"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT ISWIFI\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // As with IsBT, any non-zero reply is stored as 1. For example, 3 becomes 1.
          printerConfig.IsWiFi = Parser.atoi(bytes) == 0 ? (byte) 0 : (byte) 1;

          if (imm.ContainsKey("503"))
          {
            // The SSID arrives as Base64 in the compact reply, like the other free-text Wi-Fi
            // values.
            bytes = Convert.FromBase64String((string) imm["503"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFISSID\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiSSID = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.WiFiSSIDFlag = 1;

          if (imm.ContainsKey("507"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["507"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIIP\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiIP = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.WiFiIPFlag = 1;

          if (imm.ContainsKey("508"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["508"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIMASK\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiMask = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.WiFiMaskFlag = 1;

          if (imm.ContainsKey("509"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["509"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIGATEWAY\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiGateway = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          printerConfig.WiFiGatewayFlag = 1;
        }
        else
        {
          printerConfig.IsWiFi = 0;
          printerConfig.WiFiSSIDFlag = 0;
          printerConfig.WiFiIPFlag = 0;
          printerConfig.WiFiMaskFlag = 0;
          printerConfig.WiFiGatewayFlag = 0;
        }

        // Example: an edition 105 printer reads presence, SSID, IP, mask and gateway above but
        // skips these three, so WiFiCIP, WiFiCMask and WiFiCGateway keep their old values.
        if (printerConfig.Edition >= 106 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("513"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["513"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICIP\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          // The query is always sent, but the value is stored only when the Wi-Fi IP was read. The
          // mask and gateway below follow the same rule.
          if (printerConfig.WiFiIPFlag == 1)
            printerConfig.WiFiCIP = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

          if (imm.ContainsKey("514"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["514"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICMASK\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (printerConfig.WiFiIPFlag == 1)
            printerConfig.WiFiCMask = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

          if (imm.ContainsKey("515"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["515"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICGATEWAY\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          if (printerConfig.WiFiIPFlag == 1)
            printerConfig.WiFiCGateway = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
        }

        // The frequency, rejoin and command-port values come only from the compact reply. Only the
        // command port has a diagnostic fallback.
        if (Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("520"))
          {
            printerConfig.WiFiFreqSel = Convert.ToInt32((string) imm["520"]);
            printerConfig.WiFiFreqSelFlag = 1;
          }

          if (imm.ContainsKey("521"))
          {
            printerConfig.WiFiReJoin = Convert.ToInt32((string) imm["521"]);
            printerConfig.WiFiReJoinFlag = 1;
          }

          if (imm.ContainsKey("522"))
          {
            printerConfig.WiFiCmdPort = Convert.ToInt32((string) imm["522"]);
            printerConfig.WiFiCmdPortFlag = 1;
          }
          else
          {
            // With a support flag set on another interface the map is empty, so the port is always
            // queried here. On interface 3, this query runs only when key 522 is missing.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICMDPORT\r\n", ref bytes);
            if (status == 0)
            {
              int cmdPort;
              // An unparsable port becomes -1, and any negative value clears the flag instead of
              // being stored.
              try
              {
                // Example: a reply of 80 is stored with the flag set. Text that is not a number,
                // or a value such as -5, clears the flag.
                cmdPort = Convert.ToInt32(System.Text.Encoding.GetEncoding("BIG5").GetString(bytes));
              }
              catch
              {
                cmdPort = -1;
              }
              if (cmdPort >= 0)
              {
                printerConfig.WiFiCmdPort = cmdPort;
                printerConfig.WiFiCmdPortFlag = 1;
              }
              else
                printerConfig.WiFiCmdPortFlag = 0;
            }
          }
        }

        // A failed raw-port, roaming or printer-name query leaves its field unread.
        int optionalStatus = 0;
        // These three use optionalStatus, not status, so their failures never become the group's
        // return value.
        if (printerConfig.Edition >= 108 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("519"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["519"]);
          }
          else
            optionalStatus = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIRAWPORT\r\n", ref bytes);
          if (optionalStatus == 0)
          {
            // The raw port, roaming trigger and roaming delta are kept as text, not parsed.
            printerConfig.WiFiRawPort = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiRawPortFlag = 1;
          }

          if (imm.ContainsKey("517"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["517"]);
          }
          else
            optionalStatus = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIROAMTRIG\r\n", ref bytes);
          if (optionalStatus == 0)
          {
            printerConfig.WiFiTrig = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiTrigFlag = 1;
          }

          if (imm.ContainsKey("518"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["518"]);
          }
          else
            optionalStatus = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIROAMDELTA\r\n", ref bytes);
          if (optionalStatus == 0)
          {
            printerConfig.WiFiDelta = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiDeltaFlag = 1;
          }
        }

        // The security settings, MAC and printer name need edition 107 or compact mode. Otherwise
        // the Bluetooth version, Bluetooth MAC and printer-name flags are cleared.
        if (printerConfig.Edition >= 107 || Globol._support_target || Globol._support_id_service)
        {
          if (imm.ContainsKey("50A"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["50A"]);
          }
          else
          {
            // The security code is required. A failure here returns before any key is read.
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFISECUR\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiEncryption = Parser.atoi(bytes);
          printerConfig.WiFiEncryptionFlag = 1;

          // The encryption code picks which secret fields are read. 0 reads none and clears the
          // key flag. 1 to 4 read a key and a key index. 5 reads a key. 6 reads the EAP type, user
          // name, password and certificate file names.
          if (printerConfig.WiFiEncryption == 0)
          {
            // Code 0 reads no key. WiFiKey keeps its old text, and only its flag is cleared.
            printerConfig.WiFiKeyFlag = 0;
          }
          else if (printerConfig.WiFiEncryption >= 1 && printerConfig.WiFiEncryption <= 4)
          {
            if (imm.ContainsKey("505"))
            {
              // Secret values arrive as Base64 in the compact reply.
              bytes = Convert.FromBase64String((string) imm["505"]);
            }
            else
            {
              // Codes 1 to 4 use the WEP key query, and code 5 uses the WPA one below.
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIWEP\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // WiFiKeyFlag is raised only after the key index below has also been read.
            printerConfig.WiFiKey = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

            if (imm.ContainsKey("506"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["506"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIKEYINDEX\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // WiFiEncryption is overwritten with the key-index reply.
            printerConfig.WiFiEncryption = Parser.atoi(bytes);
            printerConfig.WiFiKeyFlag = 1;
            printerConfig.WiFiEncryptionFlag = 1;
          }
          else if (printerConfig.WiFiEncryption == 5)
          {
            if (imm.ContainsKey("504"))
            {
              bytes = Convert.FromBase64String((string) imm["504"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIWPA\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            printerConfig.WiFiKey = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            // For code 5, WiFiEncryption stays 5, because no key index is read.
            printerConfig.WiFiKeyFlag = 1;
          }
          else if (printerConfig.WiFiEncryption == 6)
          {
            if (imm.ContainsKey("50B"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["50B"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIEAP\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // Code 6 reads the EAP type first, then the user name and password, which are Base64
            // in the compact reply, then three file names.
            printerConfig.WiFiEapType = Parser.atoi(bytes);
            printerConfig.WiFiEapTypeFlag = 1;

            if (imm.ContainsKey("50C"))
            {
              bytes = Convert.FromBase64String((string) imm["50C"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIUSERNAME\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            printerConfig.WiFiUsername = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiUsernameFlag = 1;

            if (imm.ContainsKey("50D"))
            {
              bytes = Convert.FromBase64String((string) imm["50D"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIPASSWD\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            printerConfig.WiFiPasswd = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiPasswdFlag = 1;

            if (imm.ContainsKey("50F"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["50F"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICACERT\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            // The certificate and private-key file names have no flags of their own. They are
            // stored whenever they are read.
            printerConfig.WiFiCaCerFile = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

            if (imm.ContainsKey("510"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["510"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFICLTCERT\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            printerConfig.WiFiClientCerFile = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

            if (imm.ContainsKey("511"))
            {
              bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["511"]);
            }
            else
            {
              status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIPRIVKEY\r\n", ref bytes);
              if (status != 0)
                return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
            }

            printerConfig.WiFiPrivKeyFile = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
          }

          // The Wi-Fi MAC is read for every security code, including codes that read no secret
          // field. WiFiMacAddr has no flag of its own.
          if (imm.ContainsKey("512"))
          {
            bytes = System.Text.Encoding.GetEncoding("BIG5").GetBytes((string) imm["512"]);
          }
          else
          {
            status = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIMAC\r\n", ref bytes);
            if (status != 0)
              return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
          }

          printerConfig.WiFiMacAddr = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);

          if (imm.ContainsKey("516"))
          {
            bytes = Convert.FromBase64String((string) imm["516"]);
          }
          else
            optionalStatus = this.GetPrinterConfig(hCom, InterFace, "DIAGNOSTIC REPORT WIFIPRINTNAME\r\n", ref bytes);
          if (optionalStatus == 0)
          {
            // The printer name is Base64 in the compact reply and is decoded as BIG5 like the
            // other names.
            printerConfig.WiFiPrinterName = System.Text.Encoding.GetEncoding("BIG5").GetString(bytes);
            printerConfig.WiFiPrinterNameFlag = 1;
          }
        }
        else
        {
          printerConfig.BTSoftwareFlag = 0;
          printerConfig.BTMacAddrFlag = 0;
          printerConfig.WiFiPrinterNameFlag = 0;
        }
        break;
      }

      // Normal end of every group. It carries the last query status, or the 3 from a bad DPI.
      return this.FinishReadPrintConfig(InterFace, hCom, ref pC, printerConfig, status);
    }

    /// <summary>
    /// Common exit. It closes the port, stores the record into pC, then returns the status. In
    /// compact mode on interface 3 the result is always 0, so failures there are not reported.
    /// </summary>
    private int FinishReadPrintConfig(int InterFace, IntPtr port, ref object pC, Parser._PrinterConfig printerConfig, int result)
    {
      // Runs before the write-back. On the compact path, port is still -1.
      this.ClosePort(InterFace, port);
      // The record is written back on every exit, so fields read before a failure are kept.
      pC = printerConfig;
      // With neither support flag set, the query status is returned as is.
      if (!Globol._support_target && !Globol._support_id_service)
        return result;
      // With a support flag set on another interface, the fields came from queries, so their
      // status is returned too.
      if (InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
        return result;
      // Only the compact path on interface 3 reaches here, and it always reports 0.
      return 0;
    }
  }
}
