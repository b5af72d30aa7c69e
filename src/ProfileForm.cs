using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Each tab constant spells the same identifier as a TabPage field declared further down in
        /// this class, for example "tab_wifi" and tab_wifi. If a tab field is renamed, the matching
        /// constant has to change with it, or lookups by that text will stop matching.
        /// </summary>
        private const string str_tab_basic = "tab_basic";
        private const string str_tab_advanced = "tab_advanced";
        private const string str_tab_z = "tab_z";
        private const string str_tab_d = "tab_d";
        private const string str_tab_s = "tab_s";
        private const string str_tab_c = "tab_c";
        private const string str_tab_rs232 = "tab_rs232";
        private const string str_tab_ethernet = "tab_ethernet";
        private const string str_tab_bluetooth = "tab_bluetooth";
        private const string str_tab_wifi = "tab_wifi";
        private const string str_tab_info = "tab_info";

        /// <summary>
        /// This is a single-character string constant, not a char, so it can be compared or
        /// concatenated with other strings directly.
        /// </summary>
        private const string offline_char = "x";

        /// <summary>
        /// These four flags are plain bool fields with no initializer. They start as false until
        /// code in the form sets them.
        /// </summary>
        private bool b_tab_cant_switch;
        private bool b_stop;
        private bool b_not_need_to_read;
        private bool bEnableExtBluetooth;

        /// <summary>
        /// This holds a tab name as text. It is null until it is first assigned, so reads before
        /// then must allow for null.
        /// </summary>
        private string tab_sel;

        /// <summary>
        /// A ManualResetEvent stays signaled after Set until Reset is called, so every waiter
        /// passes through, not just one. This field is null until an instance is assigned.
        /// </summary>
        private ManualResetEvent mre;
        private Language lang;

        /// <summary>
        /// These are non-generic SortedLists: keys are kept in sorted order, Add throws
        /// ArgumentException on a duplicate key, and values come back as object and must be cast.
        /// All three are null until assigned.
        /// </summary>
        private SortedList discover_data;
        private SortedList language_data;
        private SortedList Desc_data;
        private TabPage tp_ethernet;
        private TabPage tp_bluetooth;
        private TabPage tp_info;
        /// <summary>
        /// Color is a struct, so before assignment this field holds Color.Empty rather than null.
        /// </summary>
        private Color system_font_color;

        /// <summary>
        /// This starts as false like the other unassigned bool fields.
        /// </summary>
        private bool _human_type_data;

        /// <summary>
        /// This starts as false, so until something sets it, any check on it treats the permission
        /// as not granted.
        /// </summary>
        private bool _have_wifi_advanced_permission;
        /// <summary>
        /// This is the Windows Forms designer container. Components created with it are disposed
        /// along with it, so it should not be replaced or nulled while the form is alive.
        /// </summary>
        private IContainer components;
        private TabPage tab_bluetooth;
        private TextBox edtExBTPinCode;
        private TextBox edtExBTName;
        private Label lblExBTName;
        private Button btnEnableExtSetup;
        private Label lblExBTPinCode;
        private Button btnSetToModule;
        private Button ScanBT;
        private ListView listView_bt;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private TextBox EditBTMAC_d;
        private TextBox EditBTName_d;
        private TextBox EditBTSoftware;
        private TextBox EditBTMACAddress;
        private TextBox EditBTName;
        private TextBox EditBTPinCode;
        private Button BlueToothMaster;
        private Label label11;
        private Label label12;
        private Label label9;
        private Label label10;
        private Label LabelBTName;
        private Label LabelBTPinCode;
        private RadioButton rgBTDevType2;
        private RadioButton rgBTDevType1;
        private TabPage tab_ethernet;
        private TextBox EditPrinterName;
        private TextBox EditMask;
        private TextBox EditIP;
        private TextBox EditMACAddr;
        private TextBox EditGateWay;
        private RadioButton RadioGroupDHCP2;
        private Label LabelPrinterName;
        private Button ButtonSetPrinterName;
        private Button ButtonSetIP;
        private RadioButton RadioGroupDHCP1;
        private Label LabelMACAddr;
        private Label LabelIP;
        private Label LabelGateWay;
        private Label LabelMask;
        private TabPage tab_rs232;
        private Label LabelStopBit;
        private ComboBox ComboBoxStopBit;
        private Label LabelParity;
        private ComboBox ComboBoxParity;
        private Label LabelDataBit;
        private ComboBox ComboBoxDatabit;
        private Label LabelBaudrate;
        private ComboBox ComboBoxBaudrate;
        private TabPage tab_d;
        private Label LabelRowOffsetD;
        private TextBox EditRowOffsetD;
        private TextBox EditColumnOffsetD;
        private TextBox EditLabelWidthD;
        private TextBox EditPrintSpeedD;
        private TextBox EditHeatD;
        private Label LabelUnit8;
        private Label LabelColumnOffsetD;
        private Label LabelUnit7;
        private Label LabelControlCodesD;
        private ComboBox ComboBoxControlCodesD;
        private Label LabelCutterEquippedD;
        private ComboBox ComboBoxCutterEquippedD;
        private Label LabelPresentSensorD;
        private Label LabelLabelWidthD;
        private ComboBox ComboBoxPresentSensorD;
        private Label LabelPrintSpeedD;
        private Label label6;
        private Label LabelUnit6;
        private Label LabelHeatD;
        private TabPage tab_z;
        private Label label7;
        private Label LabelLeftPositionZ;
        private TextBox EditLeftPositionZ;
        private TextBox EditLabelTopZ;
        private TextBox EditDelimiterCharZ;
        private TextBox EditFormatPrefixZ;
        private TextBox EditControlPrefixZ;
        private TextBox EditPrintWidthZ;
        private TextBox EditTearOffZ;
        private TextBox EditPrintSpeedZ;
        private TextBox EditDarknessZ;
        private Label label5;
        private Label LabelLabelTopZ;
        private Label LabelHeadCloseZ;
        private ComboBox ComboBoxHeadCloseZ;
        private Label LabelMediaPowerUpZ;
        private ComboBox ComboBoxMediaPowerUpZ;
        private Label LabelDelimiterCharZ;
        private Label LabelFormatPrefixZ;
        private Label LabelControlPrefixZ;
        private Label LabelPrintWidthZ;
        private Label LabelPrintModeZ;
        private ComboBox ComboBoxPrintModeZ;
        private Label LabelUnit5;
        private Label label4;
        private Label LabelTearOffZ;
        private Label LabelPrintSpeedZ;
        private Label label3;
        private Label LabelDarknessZ;
        private TabPage tab_advanced;
        private ComboBox ComboBoxThreshold;
        private Label LabelThresholdDetection;
        private TextBox EditContinuousInten;
        private TextBox EditBlineInten;
        private TextBox EditGapInten;
        private Label LabelContinuousInten;
        private Label LabelBlineInten;
        private Label LabelGapInten;
        private ComboBox ComboBoxReprint;
        private Label LabelReprint;
        private ComboBox ComboBoxHead;
        private Label LabelHead;
        private ComboBox ComboBoxCountryCode;
        private Label LabelCountryCode;
        private ComboBox ComboBoxRibbonEncoder;
        private Label LabelRibbonEncoder;
        private ComboBox ComboBoxRibbonSensor;
        private Label LabelRibbonSensor;
        private ComboBox ComboBoxRibbon;
        private Label LabelRibbon;
        private TabPage tab_basic;
        private Label LabelSpeed;
        private TextBox EditSpeed;
        private TextBox EditDensityBase;
        private TextBox EditWidth;
        private TextBox EditHeight;
        private TextBox EditMaximumLength;
        private TextBox EditGapSize;
        private TextBox EditGapOffset;
        private TextBox EditCutterPiece;
        private TextBox EditReferenceX;
        private TextBox EditReferenceY;
        private TextBox EditOffsetBase;
        private TextBox EditOffset;
        private TextBox EditShiftYBase;
        private TextBox EditShiftY;
        private TextBox EditShiftX;
        private TextBox EditShiftXBase;
        private Label LabelDensity;
        private ComboBox ComboBoxDensity;
        private Label LabelWidth;
        private Label LabelUnit1;
        private Label LabelHeight;
        private Label LabelUnit9;
        private Label LabelUnit2;
        private Label LabelMaximumLength;
        private Label LabelSensorType;
        private ComboBox ComboBoxMediaSensor;
        private Label LabelVerticalGap;
        private Label LabelUnit3;
        private Label LabelGapOffset;
        private ComboBox ComboBoxCodePage;
        private Label LabelUnit4;
        private Label LabelCodePage;
        private Label LabelPrintOut;
        private ComboBox ComboBoxPrintOut;
        private Label LabelCutterPiece;
        private Label LabelReference;
        private Label LabelDirection;
        private ComboBox ComboBoxDirection;
        private Label LabelOffset;
        private ComboBox ComboBoxMirror;
        private Label LabelShiftX;
        private Label LabelShiftY;
        /// <summary>
        /// All eleven TabPage fields above belong to this control. Their field names match the
        /// str_tab_ constants at the top of the class.
        /// </summary>
        private TabControl tabControl1;
        private Button ButtonConfigSet;
        private Button ButtonRead;
        /// <summary>
        /// This is the printer picker whose selection the read and write buttons act on.
        /// </summary>
        private ComboBox ComboPrinter;
        private Label label2;
        private TabPage tab_info;
        private Label LabelMilage;
        private Label LabelCuttingCounter;
        private Label label1;
        private TextBox EditCuttingCounter;
        private TextBox EditResetMilage;
        private TextBox EditResetCuttingCounter;
        private TextBox EditMilage;
        private TextBox EditSerial;
        private Label LabelSerial;
        private TextBox EditChecksum;
        private Label LabelChecksum;
        private TextBox EditVersion;
        private Label LabelVersion;
        private TextBox EditStatus;
        private Label LabelStatus;
        private Label LabelRaw;
        private Button ButtonSetRaw;
        private TextBox EditRaw;
        private TabPage tab_s;
        private TextBox EditPrintSpeedS;
        private Label LabelPrintSpeedS;
        private TextBox EditDarknessS;
        private Label LabelDarknessS;
        private Label LabelSensorTypeS;
        private ComboBox ComboBoxMediaSensorS;
        private TextBox EditGapSizeS;
        private Label LabelVerticalGapS;
        private Label LabelUnit10;
        private TextBox EditWidthS;
        private Label LabelWidthS;
        private Label LabelUnit11;
        private TextBox EditHeightS;
        private Label LabelHeightS;
        private Label LabelUnit12;
        private Label LabelReferenceYS;
        private TextBox EditReferenceXS;
        private TextBox EditReferenceYS;
        private Label LabelReferenceXS;
        private Label LabelPitchOffsetS;
        private TextBox EditPitchOffsetS;
        private TextBox EditDispenserOffsetS;
        private TextBox EditCutterOffsetS;
        private Label LabelDispenserOffsetS;
        private Label LabelCutterOffsetS;
        private Label LabelTearOffOffsetS;
        private TextBox EditTearOffOffsetS;
        private Label label8;
        private Label label14;
        private TabPage tab_wifi;
        private TextBox EditPassword;
        private TextBox EditUsername;
        private Label LabelPassword;
        private Label LabelUsername;
        private Button ButtonBrowse4;
        private Button ButtonBrowse3;
        private Button ButtonBrowse2;
        private Button ButtonBrowse1;
        private TextBox edtWiFiPACPath;
        private TextBox edtWiFiPrivKeyPath;
        private TextBox edtWiFiClientCerPath;
        private TextBox edtWiFiSrvCerPath;
        private ComboBox ComboBoxEAPType;
        private Label LabelEAPType;
        /// <summary>
        /// Most controls on the Wi-Fi page follow the Edit, ComboBox and Label naming used on the
        /// other pages. A few names, such as edtWiFi and lbl, follow a different style and should
        /// be kept as they are wherever they are referenced.
        /// </summary>
        private TextBox Edit1Printname;
        private TextBox edtWiFiMac;
        private Label label13;
        private Label lblWiFiMacAddr;
        private Button ButtonScanAPInt;
        private ListView listView_int;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label LabelWiFiDHCP;
        private ComboBox ComboBoxWiFiDHCP;
        private Label LabelWiFiEncryption;
        private ComboBox ComboBoxWiFiEncryption;
        private Label LabelWiFiGateway;
        private TextBox EditWiFiGateway;
        private Label LabelWiFiMask;
        private TextBox EditWiFiMask;
        private Label LabelWiFiIP;
        private TextBox EditWiFiIP;
        private Label LabelWiFiKey;
        private TextBox EditWiFiKey;
        private Label LabelWiFiSSID;
        private TextBox EditWiFiSSID;
        private TabPage tab_c;
        private ComboBox ComboBoxEmulation;
        private Label LabelEmulation;
        private Label label15;
        private Label label16;
        private Label label18;
        private Label label17;
        private TextBox EditRawWifi;
        private Label LabelRawWifi;
        private Label label21;
        private Label label20;
        private Button ButtonWifiAdvanced;
        private Label label23;
        private TextBox EditWifiTrig;
        private TextBox EditWifiDelta;
        private Label LabelFindMe;
        private ComboBox ComboFindMe;
        private ComboBox ComboPrintQuality;
        private Label LabelPrintQuality;
        private Label LabelKeepAlive;
        private TextBox EditReJoin;
        private TextBox EditFreqSel;
        private ComboBox ComboKeepAlive;
        private TextBox EditCmdPort;
        private Label label19;
        private Label LabelStandByTime;
        private TextBox EditSleepTime;
        private Label LabelSleepTime;
        private TextBox EditStandByTime;
        private Label label24;
        private Label label22;
    }
}
