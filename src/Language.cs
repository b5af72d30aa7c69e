/*
 * Holds fixed English interface text and printer option lists in public fields, and the
 * constructor fills them all in one pass. Lang_English is a two-column table that pairs a lookup
 * key with its English text. The one-dimensional arrays are plain ordered lists of choices such as
 * serial settings, code pages, Wi-Fi encryption types and printer command names. The ZPL and EPL
 * barcode tables pair a display name with a short type code. Nothing is computed or loaded from
 * outside, and each new instance builds its own arrays.
 */
using System;

namespace NewDiagTool
{
    /// <summary>
    /// Has no methods beyond the constructor, so a caller reads the public fields directly. Because
    /// the fields and arrays are public and writable, a change made through one reference to an
    /// instance is seen by every other holder of that instance.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Column 0 holds a lookup key and column 1 holds the English text. The array has no index
        /// by key, so finding a text means scanning rows until column 0 matches. Several keys share
        /// the same text: ComboOffStr and ComboPrintoutOffStr are both "OFF", and
        /// StatusRibbonEncodeErrorStr and LabelRibbonEncoderStr are both "Ribbon Encoder Err.". The
        /// text column therefore cannot be used to recover a single key.
        /// </summary>
        public string[,] Lang_English;
        /// <summary>
        /// Connection type names, held in a fixed order.
        /// </summary>
        public string[] InterfaceStr;
        public string[] BaudrateStr;
        /// <summary>
        /// Has one more entry than BaudrateStr because it starts with "0", so its positions are
        /// shifted by one against the rate names.
        /// </summary>
        public string[] BaudRateSetTable;
        /// <summary>
        /// Holds the bit counts as text, so index 0 is "7" and index 1 is "8"; an index is not the
        /// bit count itself.
        /// </summary>
        public string[] DataBitsTable;
        /// <summary>
        /// Parity names, in the order None, Odd, Even.
        /// </summary>
        public string[] ParityTable;
        public string[] StopBitTable;
        /// <summary>
        /// Hardware handshake names, with "None" at index 0.
        /// </summary>
        public string[] HdShakStr;
        /// <summary>
        /// Software handshake names, with "None" at index 0 and "Xon/Xoff" at index 1.
        /// </summary>
        public string[] SWShakStr;
        /// <summary>
        /// Parallel port names; the number in each name is one more than its index.
        /// </summary>
        public string[] LPTStr;
        /// <summary>
        /// Code page names are stored as strings, so letter names and numeric names can share one
        /// array.
        /// </summary>
        public string[] CodePageNameTable;
        /// <summary>
        /// Country entries are zero-padded three-digit strings, and the leading zeros are part of
        /// each value.
        /// </summary>
        public string[] CountryNameTable;
        public string[] WiFiEncryptionStr;
        /// <summary>
        /// Has two entries, and each one names several languages in a single string.
        /// </summary>
        public string[] ActiveEmulationStr;
        public string[] PrintQuality;
        /// <summary>
        /// ZPL command entries: a command code, a space, then a description in parentheses.
        /// </summary>
        public string[] ZPLOtherInst;
        /// <summary>
        /// EPL command entries in the same code-then-description form. Letter case is kept exactly
        /// as written.
        /// </summary>
        public string[] EPLOtherInst;
        /// <summary>
        /// TSPL names are stored without any description, unlike the ZPL and EPL command lists.
        /// </summary>
        public string[] TSPLOtherInst;
        /// <summary>
        /// Two columns per row: column 0 is the display name and column 1 is the type code.
        /// </summary>
        public string[,] ZPLBarcodeType;
        /// <summary>
        /// Same two-column layout as ZPLBarcodeType: display name first, type code second.
        /// </summary>
        public string[,] EPLBarcodeType;
        /// <summary>
        /// A single column of barcode names, with no separate display-name column as the ZPL and
        /// EPL tables have.
        /// </summary>
        public string[] TSPLBarcodeType;

        /// <summary>
        /// Assigns every field and never reads one, so the order of the assignments does not
        /// matter. No argument is taken and no branch runs, so every instance ends up with the same
        /// contents. In Lang_English, MessageExtSetupStr uses a doubled backslash before r and n.
        /// The string therefore holds a literal backslash followed by a letter, not a carriage
        /// return or line feed, and any line break must come from code that converts those
        /// characters. ErrorMessage1 to ErrorMessage6 repeat the texts of the MessageError entries
        /// under numbered keys.
        /// </summary>
        public Language()
        {
            // The declared size of 267 rows by 2 columns must match the initializer exactly. C#
            // refuses to compile if a row is added or removed without changing 267, and every row
            // must have exactly two strings. Rows are grouped by key prefix: Column, Button,
            // Status, Tab, Combo, Label, Message, the dump text entries and ErrorMessage. Keys
            // such as LabelMediaTypeStr_0 to LabelMediaTypeStr_3 and RadioGroupDumpModeStr_0 to
            // RadioGroupDumpModeStr_2 end in a number, so a key can be formed by adding an index
            // to a shared stem.
            Lang_English = new string[267, 2]{
                {"ColumnStatusStr", "Status"},
                {"ColumnPrinterNameStr", "Printer Name"},
                {"ColumnIpAddressStr", "IP Address"},
                {"ColumnModelNameStr", "Model Name"},
                {"ColumnVersionStr", "Version"},
                {"ColumnInterfaceStr", "Interface"},
                {"ColumnTimeStr", "Time"},
                {"ColumnPrinterStr", "Printer"},
                {"ColumnAlertContentStr", "Alert Content"},
                {"ColumnSsidStr", "SSID"},
                {"ColumnEncryptionStr", "Encryption"},

                {"ButtonUsersStr", "Users"},
                {"ButtonAlertStr", "Alert"},
                {"ButtonGroupStr", "Group"},
                {"ButtonDescriptionStr", "Manual Name"},
                {"ButtonSetupStr", "Setup"},
                {"ButtonManualStr", "Manual IP"},
                {"ButtonScanStr", "Discover Device"},
                {"ButtonPrintreConfigStr", "Printer Configuration"},
                {"ButtonFileManagerStr", "File Manager"},
                {"ButtonCommandToolStr", "Command Tool"},
                {"ButtonRTCSetupStr", "RTC Setup"},
                {"ButtonPrinterFunctionStr", "Printer Function"},
                {"ButtonBitmapFontStr", "Bitmap Font Manager"},
                {"ButtonAddStr", "Add"},
                {"ButtonModifyStr", "Modify"},
                {"ButtonRemoveStr", "Remove"},
                {"ButtonBrowseStr", "Browse"},
                {"ButtonDownloadStr", "Download"},
                {"ButtonGetStr", "Get"},
                {"ButtonFileFormatStr", "Format"},
                {"ButtonSetStr", "Set"},
                {"ButtonCancelStr", "Cancel"},
                {"ButtonSaveStr", "Save"},
                {"ButtonLoadStr", "Load"},
                {"ButtonClearStr", "Clear"},
                {"ButtonSettingExportStr", "Setting Export"},
                {"ButtonSettingImportStr", "Setting Import"},
                {"ButtonInitialStr", "Factory Default"},
                {"ButtonRestPrinterStr", "Reset Printer"},
                {"ButtonTestPaternStr", "Print Test Page"},
                {"ButtonSelfTestStr", "Configuration Page"},
                {"ButtonIgnoreAutoStr", "Ignore AUTO.BAS"},
                {"ButtonOutOfLineModeStr", "Exit Line Mode"},
                {"ButtonPasswordSetupStr", "Password Setup"},
                {"ButtonWirelessDefaultStr", "Wi-Fi Default"},
                {"ButtonCalibStr", "Calibrate"},
                {"ButtonSetPrinterNameStr", "Set Printer Name"},
                {"ButtonSetIPStr", "Set IP"},
                {"ButtonSetRawStr", "Set RAW Port"},
                {"ButtonBTMasterStr", "Set the printer to Bluetooth Master"},
                {"ButtonBTScanStr", "Scan Bluetooth device"},
                {"ButtonScanAPStr", "Scan AP"},
                {"ButtonSetSysTimeStr", "Set to System Time"},
                {"ButtonOKStr", "OK"},
                {"ButtonEnableExtSetupStr", "Enable Setup"},
                {"ButtonExitExtSetupStr", "Exit Setup"},
                {"ButtonSetToModuleStr", "Setup"},
                {"ButtonSendFileStr", "Send File"},
                {"ButtonSendStr", "Send"},
                {"ButtonSelectFontStr", "Select Font"},
                {"ButtonPreviewFontStr", "Preview Font"},
                {"ButtonSaveFontStr", "Save Font"},
                {"ButtonDowloadFontStr", "Download Font"},
                {"ButtonExitStr", "Exit"},
                {"ButtonExportStr", "Export"},

                {"StatusReadyStr", "Ready"},
                {"StatusPrinttingStr", "Printing"},
                {"StatusPauseStr", "Pause"},
                {"StatusPaperJamStr", "Paper Jam"},
                {"StatusOutOfPaperStr", "Out of Paper"},
                {"StatusRibbonEncodeErrorStr", "Ribbon Encoder Err."},
                {"StatusOtherErrorStr", "Other Error"},
                {"StatusHeadOpenStr", "Head Open"},
                {"StatusOutOfRibbonStr", "Out of Ribbon"},
                {"StatusCutterErrorStr", "Cutter Error"},
                {"StatusOverHeatStr", "Over Heat"},
                {"StatusUnknownStr", "Unknown"},
                {"StatusOffline", "Offline"},
                {"StatusManual", "Manual Pooling"},

                {"TabBasicStr", "Basic"},
                {"TabAdvancedStr", "Advanced"},
                {"TabZStr", "Z"},
                {"TabDStr", "D"},
                {"TabRs232Str", "RS232"},
                {"TabEthernetStr", "Ethernet"},
                {"TabBluetoothStr", "Bluetooth"},
                {"TabWifiStr", "Wi-Fi"},
                {"TabPrinterInfoStr", "Information"},

                {"ComboPrintoutOffStr", "OFF"},
                {"ComboPrintoutTearStr", "TEAR"},
                {"ComboPrintoutPeelStr", "PEEL"},
                {"ComboPrintoutCutterStr", "CUTTER"},
                {"ComboPrintoutRewinderStr", "REWINDER"},
                {"ComboMediaGapStr", "GAP"},
                {"ComboMediaBlackStr", "Black Mark"},
                {"ComboMediaContStr", "Continuous"},
                {"ComboOffStr", "OFF"},
                {"ComboOnStr", "ON"},
                {"ComboFixedStr", "FIXED"},
                {"ComboAutoStr", "AUTO"},
                {"ComboMediaFeedStr", "Feed"},
                {"ComboMediaCaliStr", "Calibration"},
                {"ComboMediaLengthStr", "Length"},
                {"ComboMediaNoStr", "No Motion"},
                {"ComboControlStandardStr", "Standard"},
                {"ComboControlAlternateStr", "Alternate"},
                {"ComboControlAlternateStr2", "Alternate-2"},
                {"ComboFontStandardStr", "Standard Encode"},
                {"ComboFontTradChineseStr", "Traditional Chinese"},
                {"ComboFontSimpChineseStr", "Simplified Chinese"},
                {"ComboFontKoreanStr", "Korean"},
                {"ComboFontJapaneseStr", "Japanese"},
                {"ComboFontPitchFixedStr", "Fixed Pitch"},
                {"ComboFontPitchVariableStr", "Variable Pitch"},

                //Dialog label
                {"LabelUserIDStr", "User ID"},
                {"LabelPasswordStr", "Password"},
                {"LabelPermissionStr", "Permission"},
                {"LabelAdminStr", "Admin"},
                {"LabelEnableStr", "Enable"},
                {"LabelFieldSeparatorStr", "Field separator"},
                {"LabelLineSeparatorStr", "Line separator"},
                {"LabelGroupeNameStr", "Group Name"},
                {"LabelFirstIPStr", "First IP Address"},
                {"LabelLastIPStr", "Last IP Address"},
                {"LabelNotSpecifyStr", "Not specify"},
                {"LabelMACAddrStr", "MAC Address"},
                {"LabelRunStartupStr", "Run at Windows startup"},
                {"LabelMainUIDownloadStr", "Support Main UI Download"},
                {"LabelGroupStr", "Group"},
                {"LabelLanguageStr", "Language"},
                {"LabelUnitInchStr", "inch"},
                {"LabelUnitMMStr", "mm"},

                {"LabelWlanSsidStr", "SSID"},
                {"LabelWlanEncryptionStr", "Encryption"},
                {"LabelWlanKeyStr", "Key"},
                {"LabelWlanDhcpStr", "DHCP"},
                {"LabelWlanIpAddressStr", "IP Address"},
                {"LabelWlanSubnetMaskStr", "Subnet Mask"},
                {"LabelWlanGatewayStr", "Gateway"},
                {"LabelWlanMacAddress", "MAC Address"},

                {"LabelVersionStr", "Version"},
                {"LabelSerialStr", "Serial No"},
                {"LabelChecksumStr", "Check Sum"},
                {"LabelCuttingCounterStr", "Cutting Counter"},
                {"LabelMilageStr", "Mileage"},
                {"LabelPrinterStatusStr", "Printer Status"},

                {"LabelSpeedStr", "Speed"},
                {"LabelDensityStr", "Density"},
                {"LabelWidthStr", "Paper Width"},
                {"LabelHeightStr", "Paper Height"},
                {"LabelSensorTypeStr", "Media Sensor"},
                {"LabelVerticalGapStr", "Gap"},
                {"LabelGapOffsetStr", "Gap Offset"},
                {"LabelPrintOutStr", "Post-Print Action"},
                {"LabelCutterPieceStr", "Cut Piece"},
                {"LabelReferenceStr", "Reference"},
                {"LabelDirectionStr", "Direction"},
                {"LabelOffsetStr", "Offset"},
                {"LabelShiftXStr", "Shift X"},
                {"LabelShiftYStr", "Shift Y"},
                {"LabelRibbonStr", "Ribbon"},
                {"LabelRibbonSensorStr", "Ribbon Sensor"},
                {"LabelRibbonEncoderStr", "Ribbon Encoder Err."},
                {"LabelCodePageStr", "Code Page"},
                {"LabelCountryCodeStr", "Country Code"},
                {"LabelEmulationStr", "Active Emulation"},
                {"LabelHeadStr", "Head-up Sensor"},
                {"LabelReprintStr", "Reprint After Error"},
                {"LabelMaximumLengthStr", "Maximum Length"},

                {"LabelGapIntenStr", "Gap Inten."},
                {"LabelBlineIntenStr", "Bline Inten."},
                {"LabelContinuousIntenStr", "Continuous Inten."},
                {"LabelThresholdDetectionStr", "Threshold Detection"},

                {"LabelDarknessZStr", "Darkness"},
                {"LabelPrintSpeedZStr", "Print Speed"},
                {"LabelTearOffZStr", "Tear Off"},
                {"LabelPrintModeZStr", "Print Mode"},
                {"LabelPrintWidthZStr", "Print Width"},
                {"LabelControlPrefixZStr", "Control Prefix"},
                {"LabelFormatPrefixZStr", "Format Prefix"},
                {"LabelDelimiterCharZStr", "Delimiter Char"},
                {"LabelMediaPowerUpZStr", "Media Power Up"},
                {"LabelHeadCloseZStr", "Head Close"},
                {"LabelLabelTopZStr", "Label Top"},
                {"LabelLeftPositionZStr", "Left Position"},

                {"LabelHeatDStr", "Heat"},
                {"LabelPrintSpeedDStr", "Print Speed"},
                {"LabelLabelWidthDStr", "Label Width"},
                {"LabelPresentSensorDStr", "Present Sensor"},
                {"LabelCutterEquippedDStr", "Cutter Equipped"},
                {"LabelControlCodesDStr", "Control Codes"},
                {"LabelColumnOffsetDStr", "Column Offset"},
                {"LabelRowOffsetDStr", "Row Offset"},

                {"LabelBaudrateStr", "Baud Rate"},
                {"LabelDataBitsStr", "Data Bits"},
                {"LabelParityStr", "Parity"},
                {"LabelStopBitStr", "Stop Bit(s)"},

                {"LabelWirelessProtableStr", "Built-in module"},
                {"LabelWirelessExtDevStr", "External module"},

                {"LabelBTNameStr", "Bluetooth Local Name"},
                {"LabelBTPinCodeStr", "Bluetooth PIN Code"},
                {"LabelBTMACStr", "BT MAC Address"},
                {"LabelBTSoftwareStr", "BT Software"},

                {"LabelDeviceNameStr", "Device Name"},
                {"LabelFileTypeStr", "File Type"},
                {"LabelFileNameStr", "File Name"},
                {"LabelFileSizeStr", "File Size"},
                {"LabelMemoryDeviceStr", "Memory Device"},
                {"LabelFileDownloadStr", "File Download"},
                {"LabelFileInfoStr", "File Information"},
                {"LabelDeviceStr", "Memory Device"},
                {"LabelPhysicalSpaceStr", "Physical Space"},
                {"LabelFreeSpaceStr", "Free Space"},

                {"LabelPaperHeightStr", "Paper Height"},
                {"LabelGapStr", "Gap"},
                {"LabelMediaTypeStr_0", "GAP"},
                {"LabelMediaTypeStr_1", "Black Mark"},
                {"LabelMediaTypeStr_2", "Continuous"},
                {"LabelMediaTypeStr_3", "Auto Selection"},
                {"LabelMaskStr", "Subnet Mask"},
                {"LabelGateWayStr", "Gateway"},
                {"LabelRawStr", "RAW Port"},

                {"LabelYearStr", "Year"},
                {"LabelMonthStr", "Month"},
                {"LabelDateStr", "Date"},
                {"LabelHourStr", "Hour"},
                {"LabelMinuteStr", "Minute"},
                {"LabelSecondStr", "Second"},
                {"LabelSystemTimeStr", "System Time"},

                {"LabelOldPasswordStr", "Old Password"},
                {"LabelNewPasswordStr", "New Password"},

                {"LabelFontSelectStr", "Font Select"},
                {"LabelFontEncodeStr", "Font Encode"},
                {"LabelFontPitchStr", "Font Pitch"},
                {"LabelPrinterDeviceStr", "Printer Device"},
                {"LabelWindowsFontNameStr", "Windows Font Name"},
                {"LabelFontSizeStr", "Font Size"},
                {"LabelPrinterFontNameStr", "Printer Font Name"},
                {"LabelFontWidthStr", "Font Width"},
                {"LabelFontHeightStr", "Font Height"},
                {"LabelItalicWidthStr", "Italic Width"},
                {"LabelPitchTuningStr", "Pitch Fine Tuning"},
                {"LabelSatndEncodeStr", "Standard Encode"},
                {"LabelFontMappingStr", "Font Mapping"},
                {"LabelStartAsciiStr", "Character Start ASCII"},
                {"LabelEndAsciiStr", "Character End ASCII"},
                {"LabelEncodeTableStr", "Encode by Table"},

                {"MessageExtSetupStr", "The COM port will be set to 115200,N,8,1 and\\r\\nenter the external module setting mode."},
                {"MessageErrorPortOpenStr", "Port Open Error"},
                {"MessageErrorDataTransStr", "Data Transmission Error"},
                {"MessageErrorDataReceiveStr", "Data Receiving Error"},
                {"MessageErrorFileOpenStr", "File Open Error"},
                {"MessageErrorUnknowStr", "Unknow Error"},
                {"MessageErrorNotSupportStr", "Not Support"},
                //-----------------Dump text-----------------//
                {"ButtonDumpStr", "Dump Text"},
                {"RadioGroupDumpModeStr", "Dump Text Setup"},
                {"RadioGroupDumpModeStr_0", "Print Label"},
                {"RadioGroupDumpModeStr_1", "Save to SD Card"},
                {"RadioGroupDumpModeStr_2", "Save to File"},

                {"ErrorMessage0", ""},
                {"ErrorMessage1", "Port Open Error"},
                {"ErrorMessage2", "Data Transmission Error"},
                {"ErrorMessage3", "Data Receiving Error"},
                {"ErrorMessage4", "File Open Error"},
                {"ErrorMessage5", "Unknow Error"},
                {"ErrorMessage6", "Not Support"},
            };

            // The explicit length of 4 must equal the number of listed names, which the compiler
            // checks. Adding a fifth interface therefore needs both the size and the list changed.
            InterfaceStr = new string[4] { "USB", "COM", "LPT", "ETHERNET" };

            // Eight rates, lowest first, stored as text rather than as numbers. For example, index
            // 3 holds "9600" and index 7 holds "115200".
            BaudrateStr = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            // After the leading "0", each code follows BaudrateStr's order, so rate i there lines
            // up with entry i + 1 here. Traced: "9600" is at index 3 of BaudrateStr, and "96" is
            // at index 4 of this table; "115200" at index 7 lines up with "115" at index 8.
            BaudRateSetTable = new string[] { "0", "12", "24", "48", "96", "19", "38", "57", "115" };
            // Two entries, so only indexes 0 and 1 are valid.
            DataBitsTable = new string[] { "7", "8" };
            // Three entries, with "None" at index 0.
            ParityTable = new string[] { "None", "Odd", "Even" };
            // Two entries: "1" at index 0 and "2" at index 1.
            StopBitTable = new string[] { "1", "2" };
            HdShakStr = new string[] { "None", "RTS", "RTS/CTS" };
            // Two entries; any index above 1 is out of range.
            SWShakStr = new string[] { "None", "Xon/Xoff" };
            // Four names, LPT1 at index 0 through LPT4 at index 3.
            LPTStr = new string[] { "LPT1", "LPT2", "LPT3", "LPT4" };

            // 38 entries in four groups: nine letter names, nine three-digit names, nine
            // four-digit names and eleven with the 8859 prefix. Because the numeric names are
            // strings, "437" and "8859-1" sit side by side without any conversion.
            CodePageNameTable = new string[]{
                "USA", "BRI", "GER", "FRE", "DAN", "ITA", "SPA", "SWE", "SWI",
                "437", "850", "852", "857", "860", "863",  "865",  "866", "950",
                "1250","1251","1252","1253","1254","1255", "1256", "1257","1258",
                "8859-1","8859-2","8859-3","8859-4","8859-5","8859-6","8859-7","8859-8","8859-9","8859-10","8859-15"
            };

            // 22 entries of three digits each. Held as strings, "001" stays "001"; parsing it as
            // an integer would give 1, and it could no longer be told apart from an unpadded form.
            CountryNameTable = new string[]{
                "001", "002", "003", "031", "032", "033", "034", "036", "038", "039", "041",
                "042", "044", "045", "046", "047", "048", "049", "055", "061", "351", "358"
            };

            // Six entries: the four WEP variants at indexes 0 to 3, then the two WPA entries at 4
            // and 5. The WPA names contain spaces and a slash, so splitting on either would break
            // them.
            WiFiEncryptionStr = new string[] { "WEP1", "WEP2", "WEP3", "WEP4", "WPA1/2-Personal", "WPA2-Enterprise" };
            // Each entry is a slash-separated group of names held as one string, so the array has
            // exactly two choices rather than five.
            ActiveEmulationStr = new string[] { "ZPL / EPL / TSPL", "CPCL / Line Mode" };
            // Three quality levels, with "DRAFT" at index 0 and "OPTIMUM" at index 2.
            PrintQuality = new string[] { "DRAFT", "STANDARD", "OPTIMUM" };


            // 54 entries. The command code is the text before the first space, and it is two
            // characters in every entry. No leading caret or tilde is stored with the code, so it
            // appears here without the prefix a ZPL command is written with. Taking everything
            // before the first space yields the code, for example "XF" from the last entry.
            ZPLOtherInst = new string[]{ "A@ (Use Font Name to Call Font)"
                                            ,"CC (Change Carets)"
                                            ,"CD (Change Delimiter)"
                                            ,"CF (Change Alphanumeric Default Font)"
                                            ,"CI (Change International Font)"
                                            ,"CT (Change Tilde)"
                                            ,"DB (Download Bitmap Font)"
                                            ,"DE (Download Encoding)"
                                            ,"DF (Download Format)"
                                            ,"DG (Download Graphics)"
                                            ,"EF (Erase Stored Formats)"
                                            ,"FB (Field Block)"
                                            ,"FC (Field Clock)"
                                            ,"FH (Field Hexadecimal Indicator)"
                                            ,"FP (Field Parameter)"
                                            ,"FR (Field Reverse Print)"
                                            ,"FT (Field Typeset)"
                                            ,"FV (Field Variable)"
                                            ,"FW (Field Orientation)"
                                            ,"FX (Comment)"
                                            ,"HI (Host Identification)"
                                            ,"HM (Host RAM Status)"
                                            ,"HS (Host Status Return)"
                                            ,"ID (Object Delete)"
                                            ,"IL (Image Load)"
                                            ,"IM (Image Move)"
                                            ,"IS (Image Save)"
                                            ,"JB (Reset Optional Memory)"
                                            ,"JC (Set Media Sensor Calibration)"
                                            ,"JM (Set Dots per Millimeter)"
                                            ,"JR (Power On Reset)"
                                            ,"JS (Sensor Select)"
                                            ,"LH (Label Home)"
                                            ,"LL (Label Length)"
                                            ,"LR (Label Reverse Print)"
                                            ,"LS (Label Shift)"
                                            ,"LT (Label Top)"
                                            ,"MD (Media Darkness)"
                                            ,"MM (Print Mode)"
                                            ,"MN (Media Tracking)"
                                            ,"MU (Set Units of Measurement)"
                                            ,"PH (Slew to Home Position)"
                                            ,"PM (Print Mirror Image of Label)"
                                            ,"PO (Print Orientation)"
                                            ,"PP (Print Pause)"
                                            ,"PQ (Print Quantity)"
                                            ,"PR (Print Rate)"
                                            ,"RO (Reset Advenced Counter)"
                                            ,"PS (Print Start)"
                                            ,"SF (Serialization Field)"
                                            ,"TO (Transfer Object)"
                                            ,"WC (Print Configuration Label)"
                                            ,"WD (Print Directory Label)"
                                            ,"XF (Recall Format)" 
                                        };

            // 25 entries whose codes run from one character ("C", "?", ";") to eight ("^default"),
            // so code length cannot be assumed. Some codes are lower case ("r", "xa") or begin
            // with a caret, and the case shown is kept. As with the ZPL list, the code is the text
            // before the first space.
            EPLOtherInst = new string[]{ "C (Cut Immediate)"
                                            ,"EI (Print Soft Font Information)"
                                            ,"FI (Print Form Information)"
                                            ,"FK (Delete Form)"
                                            ,"FR (Retrieve Form)"
                                            ,"FS (Store Form)"
                                            ,"GG (Print Graphics)"
                                            ,"GI (Print Graphics Information)"
                                            ,"GK (Delete Graphics)"
                                            ,"GM (Store Graphics)"
                                            ,"O (Hardware Options)"
                                            ,"r (Set Double Buffer Mode)"
                                            ,"U (Print Configuration)"
                                            ,"UN (Disable Error Reporting)"
                                            ,"US (Enable Error Reporting)"
                                            ,"V (Define Variable)"
                                            ,"W (Windows Mode)"
                                            ,"UA (Enable Clear Label Counter Mode)"
                                            ,"UB (Reset Label Couunter Mode)"
                                            ,"xa (AutoSense)"
                                            ,"^@ (Reset Printer)"
                                            ,"^default (Set Printer to Factory Defaults)"
                                            ,"^ee (Error Report - Immediate)"
                                            ,"? (Download Variables)"
                                            ,"; (Code Comment Line)"
                                        };

            // Some names contain spaces ("SET COUNTER", "NET DHCP"), so splitting an entry on
            // spaces does not isolate a name. The IF, WHILE, DO and GOSUB entries use the single
            // Unicode ellipsis character, not three dots, so a search for "..." will not match
            // them. "<ESC>" is spelled out as five literal characters rather than the escape
            // control byte. Suffixes such as "()" and "$" are part of each stored name.
            TSPLOtherInst = new string[] { 
                                            "SOUND", "ERASE", "ABS()", "INT", "END", "FEED", "FORMFEED", "FILES", "ASC()", "BACKUP",
                                            "BACKFEED", "BITMAP", "OFFSET", "@YEAR", "@MONTH", "@DATE", "@DAY", "@HOUR", "@MINUTE",
                                            "@SECOND", "YEAR", "MONTH", "DATE", "WEEK", "HOUR", "MINUTE", "SECOND", "_MODEL$",
                                            "_SERIAL$", "_VERSION$", "@LABEL", "CLS", "CHR$()", "SET COUNTER", "DIRECTION", "FOR",
                                            "GOTO", "IF…THEN…ELSE…ENDIF", "INP$()", "INP()", "PRINT", "REFERENCE", "REVERSE", "SHIFT",
                                            "HOME", "SELFTEST", "EOJ", "DELAY", "DISPLAY", "INITIALPRINTER", "BLOCK", "<ESC>!?", "<ESC>!C",
                                            "<ESC>!O", "<ESC>!P", "<ESC>!Q", "<ESC>!R", "<ESC>!S", "<ESC>!F", "~!@", "~!A", "~!C", "~!F",
                                            "~!I", "~!T", "DOWNLOAD", "EOP", "KILL", "MOVE", "RUN", "XOR$()", "EOF()", "OPEN", "CLOSE",
                                            "WRITE", "READ", "SEEK", "LOF()", "LOC()", "FREAD$()", "PUT", "GET", "COPY", "WHILE…WEND",
                                            "DO…LOOP", "GOSUB…RETURN", "LOB()", "INPUT", "SET FILTER", "PREINPUT", "POSTINPUT", "REM",
                                            "OUT", "GETKEY()", "LEFT$()", "LEN()", "MID$()", "RIGHT$()", "STR$()", "STRCOMP()", "INSTR()",
                                            "TRIM$()", "LTRIM$()", "RTRIM$()", "TEXTPIXEL()", "BARCODEPIXEL()", "VAL()", "NOW$()", "NOW",
                                            "FORMAT$()", "DATEADD()", "SET TEAR", "SET STRIPER", "SET HEAD", "SET FEED_LEN", "GETSENSOR()",
                                            "GETSETTING$()", "PEEL", "NET DHCP", "NET IP", "NET PORT", "NET NAME", "WLAN OFF", "WLAN SSID",
                                            "WLAN WPA", "WLAN WEP", "WLAN DHCP", "WLAN IP", "WLAN PORT", "WLAN MODE", "GAPDETECT", "BLINEDETECT",
                                            "COUNTRY", "CODEPAGE", "CUT", "<ESC>!D", "<ESC>!.", "~!D", "~!E", "<ESC>Y", "<ESC>Z", "OUTR",
                                            "BEEP", "SET CUTTER", "SET PARTIAL_CUTTER", "SET BACK", "SET KEY", "SET LED", "SET PEEL",
                                            "LED", "KEY", "SET RIBBON", "SET ENCODER" };

            // 28 rows sorted by display name, each with a two-character code that starts with B.
            // The comma after the last row is legal in a C# array initializer and adds no extra
            // row.
            ZPLBarcodeType = new string[,]
            {
                {"ANSI Codabar", "BK"},
                {"Aztec", "BO"},
                {"CODABLOCK", "BB"},
                {"Code 11", "B1"},
                {"Code 39", "B3"},
                {"Code 49", "B4"},
                {"Code 93", "BA"},
                {"Code 128", "BC"},
                {"Data Matrix", "BX"},
                {"EAN-8", "B8"},
                {"EAN-13", "BE"},
                {"Industrial 2 of 5", "BI"},
                {"Interleaved 2 of 5", "B2"},
                {"LOGMARS", "BL"},
                {"Micro-PDF417", "BF"},
                {"MSI", "BM"},
                {"PDF417", "B7"},
                {"Planet Code", "B5"},
                {"Plessey", "BP"},
                {"POSTNET", "BZ"},
                {"QR Code", "BQ"},
                {"RSS", "BR"},
                {"Standard 2 of 5", "BJ"},
                {"TLC39", "BT"},
                {"UPC-A", "BU"},
                {"UPC-E", "B9"},
                {"UPC/EAN Extensions", "BS"},
                {"UPS MaxiCode", "BD"},
            };

            // 32 rows whose codes range from one to three characters, and some codes begin with
            // "-". Add-on variants sit right after their base type, and the last digit of each
            // code tracks the add-on length. For example, EAN13 is "E30", its 2-digit add-on is
            // "E32" and its 5-digit add-on is "E35"; UPC A follows the same pattern with "UA0",
            // "UA2" and "UA5".
            EPLBarcodeType = new string[,]
            {
                {"Code 39 std. or extended","3"},
                {"Code 39 with check digit","3C"},
                {"Code 93","9"},
                {"Code 128 UCC Serial Shipping Container Code","0"},
                {"Code 128 auto A, B, C modes","1"},
                {"Code 128 mode A","1A"},
                {"Code 128 mode B","1B"},
                {"Code 128 mode C","1C"},
                {"Codabar","K"},
                {"EAN8","E80"},
                {"EAN8 2 digit add-on","E82"},
                {"EAN8 5 digit add-on","E85"},
                {"EAN13","E30"},
                {"EAN13 2 digit add-on","E32"},
                {"EAN13 5 digit add-on","E35"},
                {"Interleaved 2 of 5","2"},
                {"Interleaved 2 of 5 with mod 10 check digit","2C"},
                {"Interleaved 2 of 5 with human readable check digit","2D"},
                {"Postnet 5, 9, 11 & 13 digit","P"},
                {"UCC/EAN 128","1E"},
                {"UPC A","UA0"},
                {"UPC A 2 digit add-on","UA2"},
                {"UPC A 5 digit add-on","UA5"},
                {"UPC E","UE0"},
                {"UPC E 2 digit add-on","UE2"},
                {"UPC E 5 digit add-on","UE5"},
                {"Plessey (MSI-1) with mod. 10 check digit","L"},
                {"MSI-3 with mod. 10 check digit","M"},
                {"Aztec bar code","-A"},
                {"Data Matrix bar code","-D"},
                {"MaxiCode bar code","-M"},
                {"QR code","-Q"}
            };

            // 44 names. Several look numeric ("128", "25", "39", "93", "11") but are strings, and
            // "25" and "25C" are distinct entries. Add-on forms such as "EAN13+2" include the plus
            // sign in the stored value.
            TSPLBarcodeType = new string[]{
                "128", "128M", "EAN128", "25", "25C", "39", "39C", "93", "EAN13", "EAN13+2", "EAN13+5", "EAN8", "EAN8+2", "EAN8+5",
                "CODA", "POST", "UPCA", "UPCA+2", "UPCA+5", "UPCE", "UPCE+2", "UPCE+5", "MSI", "MSIC", "PLESSEY", "CPOST", "ITF14", "EAN14",
                "11", "TELEPEN", "TELEPENN", "PLANET", "CODE49", "DPI", "DPL", "LOGMARS", "TLC39", "CODABLOCK", "DMATRIX", "MAXICODE",
                "PDF417", "AZTEC", "MPDF417", "QRCODE"
            };
        }
    }
}
