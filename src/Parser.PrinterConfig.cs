/*
 * Declares the plain data shapes the Parser class uses for printer settings and serial links: a
 * large settings record, a serial-port record, small enums for serial options and a record of
 * Bluetooth scan results. None of them carry behavior; each only holds fields that other code
 * fills and reads. In the settings record most values sit next to a Byte field named after them
 * with a Flag suffix. That record is laid out for marshaling with one-byte packing, so its field
 * order and types fix its unmanaged byte image.
 */
using System;
using System.Windows.Forms;

namespace NewDiagTool {
    public partial class Parser {
        /// <summary>
        /// Pack = 1 removes padding when the struct is marshaled, so each Byte flag is followed
        /// directly by its value. _MagicNum, _Version, _Unit and Edition take offsets 0 to 15,
        /// PrinterDipFlag sits at 16 and PrinterDPI at 17, where default packing would put
        /// PrinterDPI at 20. Adding, removing, reordering or retyping any field shifts every offset
        /// after it.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct _PrinterConfig {
            public int _MagicNum;
            public int _Version;

            //========================================config
            public int _Unit;

            public int Edition;

            public Byte PrinterDipFlag;
            public Single PrinterDPI;
            public Single PrinterMMDot;

            //========================================info
            public Int32 CuttingCounter;
            public Int32 ResetCuttingCounter;
            /// <summary>
            /// The text fields from here to Serial have no flag; a default instance leaves every
            /// string null, so readers must allow for null as well as empty.
            /// </summary>
            public String Verion;
            public String Milage;
            public String ResetMilage;
            public String Checksum;
            public String Serial;

            /// <summary>
            /// From here each setting is a pair: a Byte whose name ends in Flag, then the value it
            /// is named after. Speed, PaperWidth, PaperHeight, GapSize, GapOffset and MaximumLength
            /// are Single, PrintQuality is a string, and the rest of this run up to SleepTime is
            /// Int32.
            /// </summary>
            public Byte SpeedFlag;
            public Single Speed;
            public Byte DensityFlag;
            public Int32 Density;
            public Byte DensityBaseFlag;
            public Int32 DensityBase;
            public Byte PaperWidthFlag;
            public Single PaperWidth;
            public Byte PaperHeightFlag;
            public Single PaperHeight;
            public Byte SensorModeFlag;
            public Int32 SensorMode;
            public Byte GapSizeFlag;
            public Single GapSize;
            public Byte GapOffsetFlag;
            public Single GapOffset;
            public Byte PrintOutFlag;
            public Int32 PrintOut;
            public Byte CutterPieceFlag;
            public Int32 CutterPiece;
            public Byte ReferenceXFlag;
            public Int32 ReferenceX;
            public Byte ReferenceYFlag;
            public Int32 ReferenceY;
            public Byte DirectionFlag;
            public Int32 Direction;
            public Byte MirrorFlag;
            public Int32 Mirror;
            public Byte OffsetFlag;
            public Int32 Offset;
            public Byte OffsetBaseFlag;
            public Int32 OffsetBase;
            public Byte ShiftYFlag;
            public Int32 ShiftY;
            public Byte ShiftYBaseFlag;
            public Int32 ShiftYBase;
            public Byte ShiftXFlag;
            public Int32 ShiftX;
            public Byte ShiftXBaseFlag;
            public Int32 ShiftXBase;
            public Byte RibbonFlag;
            public Int32 Ribbon;
            public Byte RibbonSensorFlag;
            public Int32 RibbonSensor;
            public Byte RibbonEncoderFlag;
            public Int32 RibbonEncoder;
            public Byte CodePageFlag;
            public Int32 CodePage;
            public Byte CountryFlag;
            public Int32 Country;
            public Byte EmulationFlag;
            public Int32 Emulation;
            public Byte HeadFlag;
            public Int32 Head;
            public Byte ReprintFlag;
            public Int32 Reprint;
            public Byte MaximumLengthFlag;
            public Single MaximumLength;
            public Byte GapIntenFlag;
            public Int32 GapInten;
            public Byte BlineIntenFlag;
            public Int32 BlineInten;
            public Byte ConIntenFlag;
            public Int32 ConInten;
            public Byte AutoThresholdFlag;
            public Int32 AutoThreshold;
            public Byte FindMeFlag;
            public Int32 FindMe;
            public Byte PrintQualityFlag;
            public string PrintQuality;
            public Byte KeepAliveFlag;
            public Int32 KeepAlive;
            public Byte StandByTimeFlag;
            public Int32 StandByTime;
            public Byte SleepTimeFlag;
            public Int32 SleepTime;
            /// <summary>
            /// Unit is a lone Byte with no flag, unlike the pairs around it.
            /// </summary>
            public Byte Unit;

            /// <summary>
            /// The z_ pairs keep the flag-then-value order; z_ControlPrefix, z_FormatPrefix and
            /// z_DelimiterChar hold a single Byte, while the others in this group are Int32.
            /// </summary>
            public Byte z_DarknessFlag;
            public Int32 z_Darkness;
            public Byte z_PrintSpeedFlag;
            public Int32 z_PrintSpeed;
            public Byte z_TearOffFlag;
            public Int32 z_TearOff;
            public Byte z_PrintModeFlag;
            public Int32 z_PrintMode;
            public Byte z_PrintWidthFlag;
            public Int32 z_PrintWidth;
            public Byte z_ControlPrefixFlag;
            public Byte z_ControlPrefix;
            public Byte z_FormatPrefixFlag;
            public Byte z_FormatPrefix;
            public Byte z_DelimiterCharFlag;
            public Byte z_DelimiterChar;
            public Byte z_MediaPowerUpFlag;
            public Int32 z_MediaPowerUp;
            public Byte z_HeadCloseFlag;
            public Int32 z_HeadClose;
            public Byte z_LabelTopFlag;
            public Int32 z_LabelTop;
            public Byte z_LeftPositionFlag;
            public Int32 z_LeftPosition;
            /// <summary>
            /// d_PrintSpeed is a Single, whereas z_PrintSpeed and s_PrintSpeed are Int32, so the
            /// same-named speed has a different size in each group.
            /// </summary>
            public Byte d_HeatFlag;
            public Int32 d_Heat;
            public Byte d_PrintSpeedFlag;
            public Single d_PrintSpeed;
            public Byte d_LabelWidthFlag;
            public Int32 d_LabelWidth;
            public Byte d_PresentSensorFlag;
            public Int32 d_PresentSensor;
            public Byte d_CutterEquippedFlag;
            public Int32 d_CutterEquipped;
            public Byte d_ControlCodesFlag;
            public Int32 d_ControlCodes;
            public Byte d_ColumnOffsetFlag;
            public Int32 d_ColumnOffset;
            public Byte d_RowOffsetFlag;
            public Int32 d_RowOffset;
            public Byte BaudRateFlag;
            public Int32 BaudRate;
            public Byte DataBitFlag;
            public Int32 DataBit;
            public Byte ParityFlag;
            public Int32 Parity;
            public Byte StopBitFlag;
            public Int32 StopBit;
            /// <summary>
            /// IsBT has no flag and precedes the BTPinCode and BTName pairs; IsWiFi and IsExBT
            /// below follow the same pattern for their groups.
            /// </summary>
            public Byte IsBT;
            public Byte BTPinCodeFlag;
            public string BTPinCode;
            public Byte BTNameFlag;
            public string BTName;
            public Byte IsWiFi;
            public Byte WiFiSSIDFlag;
            public string WiFiSSID;
            public Byte WiFiEncryptionFlag;
            public Int32 WiFiEncryption;
            public Byte WiFiKeyFlag;
            public string WiFiKey;
            public Byte WiFiIPFlag;
            public string WiFiIP;
            public Byte WiFiMaskFlag;
            public string WiFiMask;
            public Byte WiFiGatewayFlag;
            public string WiFiGateway;
            /// <summary>
            /// From WiFiRawPort through WiFiReJoin the order flips to value then flag, so code that
            /// walks these fields in pairs must not assume the flag comes first here.
            /// </summary>
            public string WiFiRawPort;
            public Byte WiFiRawPortFlag;
            public Int32 WiFiCmdPort;
            public Byte WiFiCmdPortFlag;
            public string WiFiTrig;
            public Byte WiFiTrigFlag;
            public string WiFiDelta;
            public Byte WiFiDeltaFlag;
            public Int32 WiFiFreqSel;
            public Byte WiFiFreqSelFlag;
            public Int32 WiFiReJoin;
            public Byte WiFiReJoinFlag;
            public Byte IsExBT;
            public Byte ExBTPinCodeFlag;
            public string ExBTPinCode;
            public Byte ExBTNameFlag;
            public string ExBTName;
            /// <summary>
            /// The ten status bytes from HeadOpen to RibbonEmpty have no flags.
            /// </summary>
            public Byte HeadOpen;
            public Byte PaperJam;
            public Byte OutOfPaper;
            public Byte OutOfRibbon;
            public Byte Pause;
            public Byte Printing;
            public Byte CoverOpen;
            public Byte OverHeat;
            public Byte RibbonJam;
            public Byte RibbonEmpty;
            public Byte BTSoftwareFlag;
            public string BTSoftware;
            public Byte BTMacAddrFlag;
            public string BTMacAddr;
            public Byte WiFiEapTypeFlag;
            public Int32 WiFiEapType;
            public Byte WiFiUsernameFlag;
            public string WiFiUsername;
            public Byte WiFiPasswdFlag;
            public string WiFiPasswd;
            /// <summary>
            /// WiFiCIP through WiFiMacAddr are strings with no flags.
            /// </summary>
            public string WiFiCIP;
            public string WiFiCMask;
            public string WiFiCGateway;
            public string WiFiCaCerFile;
            public string WiFiClientCerFile;
            public string WiFiPrivKeyFile;
            public string WiFiFastPac;
            public string WiFiMacAddr;
            public Byte WiFiPrinterNameFlag;
            public string WiFiPrinterName;
            /// <summary>
            /// WiFiDLCERT is the only array in the struct. It is null in a default instance, and
            /// copying the struct copies only the reference, so both copies share and change the
            /// same bytes.
            /// </summary>
            public Byte[] WiFiDLCERT;
            public Byte s_PrintSpeedFlag;
            public Int32 s_PrintSpeed;
            public Byte s_DarknessFlag;
            public Int32 s_Darkness;
            public Byte s_SensorTypeFlag;
            public Int32 s_SensorType;
            public Byte s_LabelGapFlag;
            public Int32 s_LabelGap;
            public Byte s_HLabelSizeFlag;
            public Int32 s_HLabelSize;
            public Byte s_VLabelSizeFlag;
            public Int32 s_VLabelSize;
            public Byte s_HCorrectionPitchValueFlag;
            public Int32 s_HCorrectionPitchValue;
            public Byte s_VCorrectionPitchValueFlag;
            public Int32 s_VCorrectionPitchValue;
            public Byte s_LabelPitchOffsetFlag;
            public Int32 s_LabelPitchOffset;
            public Byte s_TearOffOffsetFlag;
            public Int32 s_TearOffOffset;
            public Byte s_CutterOffsetFlag;
            public Int32 s_CutterOffset;
            public Byte s_DispenserOffsetFlag;
            public Int32 s_DispenserOffset;

            /// <summary>
            /// In this last group each value comes before its flag. DHCP is the only bool here;
            /// when marshaled, a bool field defaults to a four-byte Win32 BOOL, not one byte.
            /// </summary>
            public bool DHCP;
            public byte DHCPFlag;
            public string IPData;
            public byte IPDataFlag;
            public string MaskData;
            public byte MaskDataFlag;
            public string GateWayData;
            public byte GateWayDataFlag;
            public string LastUsedIP;
            public byte LastUsedIPFlag;
            public string PrinterName;
            public byte PrinterNameFlag;
            public string MACAddr;
            public byte MACAddrFlag;
            public string RawPort;
            public byte RawPortFlag;
        }



        /// <summary>
        /// A default instance has a null PortName and zero in every number.
        /// </summary>
        public struct _RS232S {
            public string PortName;
            public Int32 bBaudRate;
            public Int32 bByteSize;
            public Int32 bParity;
            public Int32 bStopBits;
            public Int32 bHardwareHs;
            public Int32 bSoftwareHs;
        }


        /// <summary>
        /// Members take implicit values from 0 in declaration order, SET_BR_24 = 0 up to
        /// SET_BR_1152 = 6, so inserting or reordering members changes the numbers of those after
        /// them, including any already stored as integers.
        /// </summary>
        public enum _eBaudRate {
            SET_BR_24,
            SET_BR_48,
            SET_BR_96,
            SET_BR_192,
            SET_BR_384,
            SET_BR_576,
            SET_BR_1152
        };

        public enum _eDataBit {
            SET_BIT_7,
            SET_BIT_8
        };


        public enum _eHardShak {
            SET_HWS_NONE,
            SET_HWS_RTS,
            SET_HWS_RTSCTS
        };


        public enum _eParity {
            SET_NPARITY,
            SET_OPARITY,
            SET_EPARITY
        };


        public enum _eSoftShak {
            SET_SWS_NONE,
            SET_SWS_XONXOFF
        };


        public enum _eStopBit {
            SET_ONESTOP,
            SET_ONE5STOP,
            SET_TWOSTOP
        };



        /// <summary>
        /// The struct neither allocates Name and MAC nor ties Total to their lengths; a default
        /// instance has both arrays null, Total 0 and ModuleConnect false.
        /// </summary>
        public struct _ScanBTInfo {
            public String[] Name;
            public String[] MAC;
            public int Total;
            public bool ModuleConnect;
        }
    }
}
