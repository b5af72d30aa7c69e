namespace NewDiagTool
{
    partial class ProfileForm
    {
        /// <summary>
        /// The controls are declared in ProfileForm.cs and Dispose is in
        /// ProfileForm.SaveAndWifi.cs. Every control that the code looks up by name sits
        /// directly on its tab page, and each Name equals its field name.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_basic = new System.Windows.Forms.TabPage();
            this.LabelSpeed = new System.Windows.Forms.Label();
            this.EditSpeed = new System.Windows.Forms.TextBox();
            this.LabelDensity = new System.Windows.Forms.Label();
            this.ComboBoxDensity = new System.Windows.Forms.ComboBox();
            this.EditDensityBase = new System.Windows.Forms.TextBox();
            this.LabelWidth = new System.Windows.Forms.Label();
            this.EditWidth = new System.Windows.Forms.TextBox();
            this.LabelUnit1 = new System.Windows.Forms.Label();
            this.LabelHeight = new System.Windows.Forms.Label();
            this.EditHeight = new System.Windows.Forms.TextBox();
            this.LabelUnit2 = new System.Windows.Forms.Label();
            this.LabelSensorType = new System.Windows.Forms.Label();
            this.ComboBoxMediaSensor = new System.Windows.Forms.ComboBox();
            this.LabelVerticalGap = new System.Windows.Forms.Label();
            this.EditGapSize = new System.Windows.Forms.TextBox();
            this.LabelUnit3 = new System.Windows.Forms.Label();
            this.LabelGapOffset = new System.Windows.Forms.Label();
            this.EditGapOffset = new System.Windows.Forms.TextBox();
            this.LabelUnit4 = new System.Windows.Forms.Label();
            this.LabelPrintOut = new System.Windows.Forms.Label();
            this.ComboBoxPrintOut = new System.Windows.Forms.ComboBox();
            this.LabelCutterPiece = new System.Windows.Forms.Label();
            this.EditCutterPiece = new System.Windows.Forms.TextBox();
            this.LabelCodePage = new System.Windows.Forms.Label();
            this.ComboBoxCodePage = new System.Windows.Forms.ComboBox();
            this.LabelMaximumLength = new System.Windows.Forms.Label();
            this.EditMaximumLength = new System.Windows.Forms.TextBox();
            this.LabelUnit9 = new System.Windows.Forms.Label();
            this.LabelReference = new System.Windows.Forms.Label();
            this.EditReferenceX = new System.Windows.Forms.TextBox();
            this.EditReferenceY = new System.Windows.Forms.TextBox();
            this.LabelDirection = new System.Windows.Forms.Label();
            this.ComboBoxDirection = new System.Windows.Forms.ComboBox();
            this.ComboBoxMirror = new System.Windows.Forms.ComboBox();
            this.LabelOffset = new System.Windows.Forms.Label();
            this.EditOffset = new System.Windows.Forms.TextBox();
            this.EditOffsetBase = new System.Windows.Forms.TextBox();
            this.LabelShiftX = new System.Windows.Forms.Label();
            this.EditShiftX = new System.Windows.Forms.TextBox();
            this.EditShiftXBase = new System.Windows.Forms.TextBox();
            this.LabelShiftY = new System.Windows.Forms.Label();
            this.EditShiftY = new System.Windows.Forms.TextBox();
            this.EditShiftYBase = new System.Windows.Forms.TextBox();
            this.tab_advanced = new System.Windows.Forms.TabPage();
            this.LabelGapInten = new System.Windows.Forms.Label();
            this.EditGapInten = new System.Windows.Forms.TextBox();
            this.LabelBlineInten = new System.Windows.Forms.Label();
            this.EditBlineInten = new System.Windows.Forms.TextBox();
            this.LabelContinuousInten = new System.Windows.Forms.Label();
            this.EditContinuousInten = new System.Windows.Forms.TextBox();
            this.LabelThresholdDetection = new System.Windows.Forms.Label();
            this.ComboBoxThreshold = new System.Windows.Forms.ComboBox();
            this.LabelCountryCode = new System.Windows.Forms.Label();
            this.ComboBoxCountryCode = new System.Windows.Forms.ComboBox();
            this.LabelHead = new System.Windows.Forms.Label();
            this.ComboBoxHead = new System.Windows.Forms.ComboBox();
            this.LabelReprint = new System.Windows.Forms.Label();
            this.ComboBoxReprint = new System.Windows.Forms.ComboBox();
            this.LabelRibbon = new System.Windows.Forms.Label();
            this.ComboBoxRibbon = new System.Windows.Forms.ComboBox();
            this.LabelRibbonSensor = new System.Windows.Forms.Label();
            this.ComboBoxRibbonSensor = new System.Windows.Forms.ComboBox();
            this.LabelRibbonEncoder = new System.Windows.Forms.Label();
            this.ComboBoxRibbonEncoder = new System.Windows.Forms.ComboBox();
            this.LabelFindMe = new System.Windows.Forms.Label();
            this.ComboFindMe = new System.Windows.Forms.ComboBox();
            this.LabelKeepAlive = new System.Windows.Forms.Label();
            this.ComboKeepAlive = new System.Windows.Forms.ComboBox();
            this.LabelPrintQuality = new System.Windows.Forms.Label();
            this.ComboPrintQuality = new System.Windows.Forms.ComboBox();
            this.LabelStandByTime = new System.Windows.Forms.Label();
            this.EditStandByTime = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.LabelSleepTime = new System.Windows.Forms.Label();
            this.EditSleepTime = new System.Windows.Forms.TextBox();
            this.tab_z = new System.Windows.Forms.TabPage();
            this.LabelDarknessZ = new System.Windows.Forms.Label();
            this.EditDarknessZ = new System.Windows.Forms.TextBox();
            this.LabelPrintSpeedZ = new System.Windows.Forms.Label();
            this.EditPrintSpeedZ = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LabelTearOffZ = new System.Windows.Forms.Label();
            this.EditTearOffZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.LabelPrintModeZ = new System.Windows.Forms.Label();
            this.ComboBoxPrintModeZ = new System.Windows.Forms.ComboBox();
            this.LabelPrintWidthZ = new System.Windows.Forms.Label();
            this.EditPrintWidthZ = new System.Windows.Forms.TextBox();
            this.LabelUnit5 = new System.Windows.Forms.Label();
            this.LabelControlPrefixZ = new System.Windows.Forms.Label();
            this.EditControlPrefixZ = new System.Windows.Forms.TextBox();
            this.LabelFormatPrefixZ = new System.Windows.Forms.Label();
            this.EditFormatPrefixZ = new System.Windows.Forms.TextBox();
            this.LabelDelimiterCharZ = new System.Windows.Forms.Label();
            this.EditDelimiterCharZ = new System.Windows.Forms.TextBox();
            this.LabelMediaPowerUpZ = new System.Windows.Forms.Label();
            this.ComboBoxMediaPowerUpZ = new System.Windows.Forms.ComboBox();
            this.LabelHeadCloseZ = new System.Windows.Forms.Label();
            this.ComboBoxHeadCloseZ = new System.Windows.Forms.ComboBox();
            this.LabelLabelTopZ = new System.Windows.Forms.Label();
            this.EditLabelTopZ = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LabelLeftPositionZ = new System.Windows.Forms.Label();
            this.EditLeftPositionZ = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tab_d = new System.Windows.Forms.TabPage();
            this.LabelHeatD = new System.Windows.Forms.Label();
            this.EditHeatD = new System.Windows.Forms.TextBox();
            this.LabelPrintSpeedD = new System.Windows.Forms.Label();
            this.EditPrintSpeedD = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LabelLabelWidthD = new System.Windows.Forms.Label();
            this.EditLabelWidthD = new System.Windows.Forms.TextBox();
            this.LabelUnit6 = new System.Windows.Forms.Label();
            this.LabelPresentSensorD = new System.Windows.Forms.Label();
            this.ComboBoxPresentSensorD = new System.Windows.Forms.ComboBox();
            this.LabelCutterEquippedD = new System.Windows.Forms.Label();
            this.ComboBoxCutterEquippedD = new System.Windows.Forms.ComboBox();
            this.LabelControlCodesD = new System.Windows.Forms.Label();
            this.ComboBoxControlCodesD = new System.Windows.Forms.ComboBox();
            this.LabelColumnOffsetD = new System.Windows.Forms.Label();
            this.EditColumnOffsetD = new System.Windows.Forms.TextBox();
            this.LabelUnit7 = new System.Windows.Forms.Label();
            this.LabelRowOffsetD = new System.Windows.Forms.Label();
            this.EditRowOffsetD = new System.Windows.Forms.TextBox();
            this.LabelUnit8 = new System.Windows.Forms.Label();
            this.tab_c = new System.Windows.Forms.TabPage();
            this.LabelEmulation = new System.Windows.Forms.Label();
            this.ComboBoxEmulation = new System.Windows.Forms.ComboBox();
            this.tab_s = new System.Windows.Forms.TabPage();
            this.LabelPrintSpeedS = new System.Windows.Forms.Label();
            this.EditPrintSpeedS = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.LabelDarknessS = new System.Windows.Forms.Label();
            this.EditDarknessS = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.LabelSensorTypeS = new System.Windows.Forms.Label();
            this.ComboBoxMediaSensorS = new System.Windows.Forms.ComboBox();
            this.LabelVerticalGapS = new System.Windows.Forms.Label();
            this.EditGapSizeS = new System.Windows.Forms.TextBox();
            this.LabelUnit10 = new System.Windows.Forms.Label();
            this.LabelWidthS = new System.Windows.Forms.Label();
            this.EditWidthS = new System.Windows.Forms.TextBox();
            this.LabelUnit11 = new System.Windows.Forms.Label();
            this.LabelHeightS = new System.Windows.Forms.Label();
            this.EditHeightS = new System.Windows.Forms.TextBox();
            this.LabelUnit12 = new System.Windows.Forms.Label();
            this.LabelReferenceXS = new System.Windows.Forms.Label();
            this.EditReferenceXS = new System.Windows.Forms.TextBox();
            this.LabelReferenceYS = new System.Windows.Forms.Label();
            this.EditReferenceYS = new System.Windows.Forms.TextBox();
            this.LabelPitchOffsetS = new System.Windows.Forms.Label();
            this.EditPitchOffsetS = new System.Windows.Forms.TextBox();
            this.LabelTearOffOffsetS = new System.Windows.Forms.Label();
            this.EditTearOffOffsetS = new System.Windows.Forms.TextBox();
            this.LabelCutterOffsetS = new System.Windows.Forms.Label();
            this.EditCutterOffsetS = new System.Windows.Forms.TextBox();
            this.LabelDispenserOffsetS = new System.Windows.Forms.Label();
            this.EditDispenserOffsetS = new System.Windows.Forms.TextBox();
            this.tab_rs232 = new System.Windows.Forms.TabPage();
            this.LabelBaudrate = new System.Windows.Forms.Label();
            this.ComboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.LabelDataBit = new System.Windows.Forms.Label();
            this.ComboBoxDatabit = new System.Windows.Forms.ComboBox();
            this.LabelParity = new System.Windows.Forms.Label();
            this.ComboBoxParity = new System.Windows.Forms.ComboBox();
            this.LabelStopBit = new System.Windows.Forms.Label();
            this.ComboBoxStopBit = new System.Windows.Forms.ComboBox();
            this.tab_wifi = new System.Windows.Forms.TabPage();
            this.LabelWiFiSSID = new System.Windows.Forms.Label();
            this.EditWiFiSSID = new System.Windows.Forms.TextBox();
            this.LabelWiFiEncryption = new System.Windows.Forms.Label();
            this.ComboBoxWiFiEncryption = new System.Windows.Forms.ComboBox();
            this.LabelWiFiKey = new System.Windows.Forms.Label();
            this.EditWiFiKey = new System.Windows.Forms.TextBox();
            this.LabelEAPType = new System.Windows.Forms.Label();
            this.ComboBoxEAPType = new System.Windows.Forms.ComboBox();
            this.LabelUsername = new System.Windows.Forms.Label();
            this.EditUsername = new System.Windows.Forms.TextBox();
            this.LabelPassword = new System.Windows.Forms.Label();
            this.EditPassword = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.edtWiFiSrvCerPath = new System.Windows.Forms.TextBox();
            this.ButtonBrowse1 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.edtWiFiClientCerPath = new System.Windows.Forms.TextBox();
            this.ButtonBrowse2 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.edtWiFiPrivKeyPath = new System.Windows.Forms.TextBox();
            this.ButtonBrowse3 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.edtWiFiPACPath = new System.Windows.Forms.TextBox();
            this.ButtonBrowse4 = new System.Windows.Forms.Button();
            this.LabelRawWifi = new System.Windows.Forms.Label();
            this.EditRawWifi = new System.Windows.Forms.TextBox();
            this.LabelWiFiDHCP = new System.Windows.Forms.Label();
            this.ComboBoxWiFiDHCP = new System.Windows.Forms.ComboBox();
            this.LabelWiFiIP = new System.Windows.Forms.Label();
            this.EditWiFiIP = new System.Windows.Forms.TextBox();
            this.LabelWiFiMask = new System.Windows.Forms.Label();
            this.EditWiFiMask = new System.Windows.Forms.TextBox();
            this.LabelWiFiGateway = new System.Windows.Forms.Label();
            this.EditWiFiGateway = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.Edit1Printname = new System.Windows.Forms.TextBox();
            this.lblWiFiMacAddr = new System.Windows.Forms.Label();
            this.edtWiFiMac = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.EditWifiTrig = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.EditWifiDelta = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.EditFreqSel = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.EditReJoin = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.EditCmdPort = new System.Windows.Forms.TextBox();
            this.ButtonWifiAdvanced = new System.Windows.Forms.Button();
            this.ButtonScanAPInt = new System.Windows.Forms.Button();
            this.listView_int = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.tab_ethernet = new System.Windows.Forms.TabPage();
            this.LabelMACAddr = new System.Windows.Forms.Label();
            this.EditMACAddr = new System.Windows.Forms.TextBox();
            this.RadioGroupDHCP1 = new System.Windows.Forms.RadioButton();
            this.RadioGroupDHCP2 = new System.Windows.Forms.RadioButton();
            this.LabelIP = new System.Windows.Forms.Label();
            this.EditIP = new System.Windows.Forms.TextBox();
            this.LabelMask = new System.Windows.Forms.Label();
            this.EditMask = new System.Windows.Forms.TextBox();
            this.LabelGateWay = new System.Windows.Forms.Label();
            this.EditGateWay = new System.Windows.Forms.TextBox();
            this.ButtonSetIP = new System.Windows.Forms.Button();
            this.LabelPrinterName = new System.Windows.Forms.Label();
            this.EditPrinterName = new System.Windows.Forms.TextBox();
            this.ButtonSetPrinterName = new System.Windows.Forms.Button();
            this.LabelRaw = new System.Windows.Forms.Label();
            this.EditRaw = new System.Windows.Forms.TextBox();
            this.ButtonSetRaw = new System.Windows.Forms.Button();
            this.tab_bluetooth = new System.Windows.Forms.TabPage();
            this.rgBTDevType1 = new System.Windows.Forms.RadioButton();
            this.rgBTDevType2 = new System.Windows.Forms.RadioButton();
            this.LabelBTName = new System.Windows.Forms.Label();
            this.EditBTName = new System.Windows.Forms.TextBox();
            this.LabelBTPinCode = new System.Windows.Forms.Label();
            this.EditBTPinCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.EditBTMACAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.EditBTSoftware = new System.Windows.Forms.TextBox();
            this.ScanBT = new System.Windows.Forms.Button();
            this.listView_bt = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label11 = new System.Windows.Forms.Label();
            this.EditBTName_d = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.EditBTMAC_d = new System.Windows.Forms.TextBox();
            this.BlueToothMaster = new System.Windows.Forms.Button();
            this.lblExBTName = new System.Windows.Forms.Label();
            this.edtExBTName = new System.Windows.Forms.TextBox();
            this.lblExBTPinCode = new System.Windows.Forms.Label();
            this.edtExBTPinCode = new System.Windows.Forms.TextBox();
            this.btnEnableExtSetup = new System.Windows.Forms.Button();
            this.btnSetToModule = new System.Windows.Forms.Button();
            this.tab_info = new System.Windows.Forms.TabPage();
            this.LabelVersion = new System.Windows.Forms.Label();
            this.EditVersion = new System.Windows.Forms.TextBox();
            this.LabelSerial = new System.Windows.Forms.Label();
            this.EditSerial = new System.Windows.Forms.TextBox();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.EditStatus = new System.Windows.Forms.TextBox();
            this.LabelChecksum = new System.Windows.Forms.Label();
            this.EditChecksum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelMilage = new System.Windows.Forms.Label();
            this.EditMilage = new System.Windows.Forms.TextBox();
            this.EditResetMilage = new System.Windows.Forms.TextBox();
            this.LabelCuttingCounter = new System.Windows.Forms.Label();
            this.EditCuttingCounter = new System.Windows.Forms.TextBox();
            this.EditResetCuttingCounter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboPrinter = new System.Windows.Forms.ComboBox();
            this.ButtonRead = new System.Windows.Forms.Button();
            this.ButtonConfigSet = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_basic.SuspendLayout();
            this.tab_advanced.SuspendLayout();
            this.tab_z.SuspendLayout();
            this.tab_d.SuspendLayout();
            this.tab_c.SuspendLayout();
            this.tab_s.SuspendLayout();
            this.tab_rs232.SuspendLayout();
            this.tab_wifi.SuspendLayout();
            this.tab_ethernet.SuspendLayout();
            this.tab_bluetooth.SuspendLayout();
            this.tab_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_basic);
            this.tabControl1.Controls.Add(this.tab_advanced);
            this.tabControl1.Controls.Add(this.tab_z);
            this.tabControl1.Controls.Add(this.tab_d);
            this.tabControl1.Controls.Add(this.tab_c);
            this.tabControl1.Controls.Add(this.tab_s);
            this.tabControl1.Controls.Add(this.tab_rs232);
            this.tabControl1.Controls.Add(this.tab_wifi);
            this.tabControl1.Controls.Add(this.tab_ethernet);
            this.tabControl1.Controls.Add(this.tab_bluetooth);
            this.tabControl1.Controls.Add(this.tab_info);
            this.tabControl1.Location = new System.Drawing.Point(12, 45);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(688, 462);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tab_basic
            // 
            this.tab_basic.Controls.Add(this.LabelSpeed);
            this.tab_basic.Controls.Add(this.EditSpeed);
            this.tab_basic.Controls.Add(this.LabelDensity);
            this.tab_basic.Controls.Add(this.ComboBoxDensity);
            this.tab_basic.Controls.Add(this.EditDensityBase);
            this.tab_basic.Controls.Add(this.LabelWidth);
            this.tab_basic.Controls.Add(this.EditWidth);
            this.tab_basic.Controls.Add(this.LabelUnit1);
            this.tab_basic.Controls.Add(this.LabelHeight);
            this.tab_basic.Controls.Add(this.EditHeight);
            this.tab_basic.Controls.Add(this.LabelUnit2);
            this.tab_basic.Controls.Add(this.LabelSensorType);
            this.tab_basic.Controls.Add(this.ComboBoxMediaSensor);
            this.tab_basic.Controls.Add(this.LabelVerticalGap);
            this.tab_basic.Controls.Add(this.EditGapSize);
            this.tab_basic.Controls.Add(this.LabelUnit3);
            this.tab_basic.Controls.Add(this.LabelGapOffset);
            this.tab_basic.Controls.Add(this.EditGapOffset);
            this.tab_basic.Controls.Add(this.LabelUnit4);
            this.tab_basic.Controls.Add(this.LabelPrintOut);
            this.tab_basic.Controls.Add(this.ComboBoxPrintOut);
            this.tab_basic.Controls.Add(this.LabelCutterPiece);
            this.tab_basic.Controls.Add(this.EditCutterPiece);
            this.tab_basic.Controls.Add(this.LabelCodePage);
            this.tab_basic.Controls.Add(this.ComboBoxCodePage);
            this.tab_basic.Controls.Add(this.LabelMaximumLength);
            this.tab_basic.Controls.Add(this.EditMaximumLength);
            this.tab_basic.Controls.Add(this.LabelUnit9);
            this.tab_basic.Controls.Add(this.LabelReference);
            this.tab_basic.Controls.Add(this.EditReferenceX);
            this.tab_basic.Controls.Add(this.EditReferenceY);
            this.tab_basic.Controls.Add(this.LabelDirection);
            this.tab_basic.Controls.Add(this.ComboBoxDirection);
            this.tab_basic.Controls.Add(this.ComboBoxMirror);
            this.tab_basic.Controls.Add(this.LabelOffset);
            this.tab_basic.Controls.Add(this.EditOffset);
            this.tab_basic.Controls.Add(this.EditOffsetBase);
            this.tab_basic.Controls.Add(this.LabelShiftX);
            this.tab_basic.Controls.Add(this.EditShiftX);
            this.tab_basic.Controls.Add(this.EditShiftXBase);
            this.tab_basic.Controls.Add(this.LabelShiftY);
            this.tab_basic.Controls.Add(this.EditShiftY);
            this.tab_basic.Controls.Add(this.EditShiftYBase);
            this.tab_basic.Location = new System.Drawing.Point(4, 22);
            this.tab_basic.Name = "tab_basic";
            this.tab_basic.Padding = new System.Windows.Forms.Padding(3);
            this.tab_basic.Size = new System.Drawing.Size(680, 436);
            this.tab_basic.TabIndex = 0;
            this.tab_basic.UseVisualStyleBackColor = true;
            // 
            // LabelSpeed
            // 
            this.LabelSpeed.AutoSize = true;
            this.LabelSpeed.Location = new System.Drawing.Point(12, 16);
            this.LabelSpeed.Name = "LabelSpeed";
            this.LabelSpeed.Size = new System.Drawing.Size(33, 12);
            this.LabelSpeed.TabIndex = 0;
            // 
            // EditSpeed
            // 
            this.EditSpeed.Location = new System.Drawing.Point(150, 12);
            this.EditSpeed.Name = "EditSpeed";
            this.EditSpeed.Size = new System.Drawing.Size(120, 21);
            this.EditSpeed.TabIndex = 1;
            this.EditSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditSpeed.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelDensity
            // 
            this.LabelDensity.AutoSize = true;
            this.LabelDensity.Location = new System.Drawing.Point(12, 42);
            this.LabelDensity.Name = "LabelDensity";
            this.LabelDensity.Size = new System.Drawing.Size(46, 12);
            this.LabelDensity.TabIndex = 2;
            // 
            // ComboBoxDensity
            // 
            this.ComboBoxDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDensity.FormattingEnabled = true;
            this.ComboBoxDensity.Location = new System.Drawing.Point(150, 38);
            this.ComboBoxDensity.Name = "ComboBoxDensity";
            this.ComboBoxDensity.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxDensity.TabIndex = 3;
            this.ComboBoxDensity.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxDensity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxDensity.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // EditDensityBase
            // 
            this.EditDensityBase.Location = new System.Drawing.Point(276, 38);
            this.EditDensityBase.Name = "EditDensityBase";
            this.EditDensityBase.Size = new System.Drawing.Size(50, 21);
            this.EditDensityBase.TabIndex = 4;
            this.EditDensityBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditDensityBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelWidth
            // 
            this.LabelWidth.AutoSize = true;
            this.LabelWidth.Location = new System.Drawing.Point(12, 68);
            this.LabelWidth.Name = "LabelWidth";
            this.LabelWidth.Size = new System.Drawing.Size(72, 12);
            this.LabelWidth.TabIndex = 5;
            // 
            // EditWidth
            // 
            this.EditWidth.Location = new System.Drawing.Point(150, 64);
            this.EditWidth.Name = "EditWidth";
            this.EditWidth.Size = new System.Drawing.Size(120, 21);
            this.EditWidth.TabIndex = 6;
            this.EditWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWidth.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit1
            // 
            this.LabelUnit1.AutoSize = true;
            this.LabelUnit1.Location = new System.Drawing.Point(276, 68);
            this.LabelUnit1.Name = "LabelUnit1";
            this.LabelUnit1.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit1.TabIndex = 7;
            // 
            // LabelHeight
            // 
            this.LabelHeight.AutoSize = true;
            this.LabelHeight.Location = new System.Drawing.Point(12, 94);
            this.LabelHeight.Name = "LabelHeight";
            this.LabelHeight.Size = new System.Drawing.Size(79, 12);
            this.LabelHeight.TabIndex = 8;
            // 
            // EditHeight
            // 
            this.EditHeight.Location = new System.Drawing.Point(150, 90);
            this.EditHeight.Name = "EditHeight";
            this.EditHeight.Size = new System.Drawing.Size(120, 21);
            this.EditHeight.TabIndex = 9;
            this.EditHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditHeight.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit2
            // 
            this.LabelUnit2.AutoSize = true;
            this.LabelUnit2.Location = new System.Drawing.Point(276, 94);
            this.LabelUnit2.Name = "LabelUnit2";
            this.LabelUnit2.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit2.TabIndex = 10;
            // 
            // LabelSensorType
            // 
            this.LabelSensorType.AutoSize = true;
            this.LabelSensorType.Location = new System.Drawing.Point(12, 120);
            this.LabelSensorType.Name = "LabelSensorType";
            this.LabelSensorType.Size = new System.Drawing.Size(79, 12);
            this.LabelSensorType.TabIndex = 11;
            // 
            // ComboBoxMediaSensor
            // 
            this.ComboBoxMediaSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMediaSensor.FormattingEnabled = true;
            this.ComboBoxMediaSensor.Location = new System.Drawing.Point(150, 116);
            this.ComboBoxMediaSensor.Name = "ComboBoxMediaSensor";
            this.ComboBoxMediaSensor.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxMediaSensor.TabIndex = 12;
            this.ComboBoxMediaSensor.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxMediaSensor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxMediaSensor.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelVerticalGap
            // 
            this.LabelVerticalGap.AutoSize = true;
            this.LabelVerticalGap.Location = new System.Drawing.Point(12, 146);
            this.LabelVerticalGap.Name = "LabelVerticalGap";
            this.LabelVerticalGap.Size = new System.Drawing.Size(20, 12);
            this.LabelVerticalGap.TabIndex = 13;
            // 
            // EditGapSize
            // 
            this.EditGapSize.Location = new System.Drawing.Point(150, 142);
            this.EditGapSize.Name = "EditGapSize";
            this.EditGapSize.Size = new System.Drawing.Size(120, 21);
            this.EditGapSize.TabIndex = 14;
            this.EditGapSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditGapSize.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit3
            // 
            this.LabelUnit3.AutoSize = true;
            this.LabelUnit3.Location = new System.Drawing.Point(276, 146);
            this.LabelUnit3.Name = "LabelUnit3";
            this.LabelUnit3.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit3.TabIndex = 15;
            // 
            // LabelGapOffset
            // 
            this.LabelGapOffset.AutoSize = true;
            this.LabelGapOffset.Location = new System.Drawing.Point(12, 172);
            this.LabelGapOffset.Name = "LabelGapOffset";
            this.LabelGapOffset.Size = new System.Drawing.Size(66, 12);
            this.LabelGapOffset.TabIndex = 16;
            // 
            // EditGapOffset
            // 
            this.EditGapOffset.Location = new System.Drawing.Point(150, 168);
            this.EditGapOffset.Name = "EditGapOffset";
            this.EditGapOffset.Size = new System.Drawing.Size(120, 21);
            this.EditGapOffset.TabIndex = 17;
            this.EditGapOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditGapOffset.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit4
            // 
            this.LabelUnit4.AutoSize = true;
            this.LabelUnit4.Location = new System.Drawing.Point(276, 172);
            this.LabelUnit4.Name = "LabelUnit4";
            this.LabelUnit4.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit4.TabIndex = 18;
            // 
            // LabelPrintOut
            // 
            this.LabelPrintOut.AutoSize = true;
            this.LabelPrintOut.Location = new System.Drawing.Point(12, 198);
            this.LabelPrintOut.Name = "LabelPrintOut";
            this.LabelPrintOut.Size = new System.Drawing.Size(111, 12);
            this.LabelPrintOut.TabIndex = 19;
            // 
            // ComboBoxPrintOut
            // 
            this.ComboBoxPrintOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPrintOut.FormattingEnabled = true;
            this.ComboBoxPrintOut.Location = new System.Drawing.Point(150, 194);
            this.ComboBoxPrintOut.Name = "ComboBoxPrintOut";
            this.ComboBoxPrintOut.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxPrintOut.TabIndex = 20;
            this.ComboBoxPrintOut.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxPrintOut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxPrintOut.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelCutterPiece
            // 
            this.LabelCutterPiece.AutoSize = true;
            this.LabelCutterPiece.Location = new System.Drawing.Point(345, 16);
            this.LabelCutterPiece.Name = "LabelCutterPiece";
            this.LabelCutterPiece.Size = new System.Drawing.Size(59, 12);
            this.LabelCutterPiece.TabIndex = 21;
            // 
            // EditCutterPiece
            // 
            this.EditCutterPiece.Location = new System.Drawing.Point(483, 12);
            this.EditCutterPiece.Name = "EditCutterPiece";
            this.EditCutterPiece.Size = new System.Drawing.Size(120, 21);
            this.EditCutterPiece.TabIndex = 22;
            this.EditCutterPiece.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditCutterPiece.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelCodePage
            // 
            this.LabelCodePage.AutoSize = true;
            this.LabelCodePage.Location = new System.Drawing.Point(345, 42);
            this.LabelCodePage.Name = "LabelCodePage";
            this.LabelCodePage.Size = new System.Drawing.Size(59, 12);
            this.LabelCodePage.TabIndex = 23;
            // 
            // ComboBoxCodePage
            // 
            this.ComboBoxCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCodePage.FormattingEnabled = true;
            this.ComboBoxCodePage.Location = new System.Drawing.Point(483, 38);
            this.ComboBoxCodePage.Name = "ComboBoxCodePage";
            this.ComboBoxCodePage.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxCodePage.TabIndex = 24;
            this.ComboBoxCodePage.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxCodePage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxCodePage.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelMaximumLength
            // 
            this.LabelMaximumLength.AutoSize = true;
            this.LabelMaximumLength.Location = new System.Drawing.Point(345, 68);
            this.LabelMaximumLength.Name = "LabelMaximumLength";
            this.LabelMaximumLength.Size = new System.Drawing.Size(92, 12);
            this.LabelMaximumLength.TabIndex = 25;
            // 
            // EditMaximumLength
            // 
            this.EditMaximumLength.Location = new System.Drawing.Point(483, 64);
            this.EditMaximumLength.Name = "EditMaximumLength";
            this.EditMaximumLength.Size = new System.Drawing.Size(120, 21);
            this.EditMaximumLength.TabIndex = 26;
            this.EditMaximumLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditMaximumLength.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit9
            // 
            this.LabelUnit9.AutoSize = true;
            this.LabelUnit9.Location = new System.Drawing.Point(609, 68);
            this.LabelUnit9.Name = "LabelUnit9";
            this.LabelUnit9.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit9.TabIndex = 27;
            // 
            // LabelReference
            // 
            this.LabelReference.AutoSize = true;
            this.LabelReference.Location = new System.Drawing.Point(345, 94);
            this.LabelReference.Name = "LabelReference";
            this.LabelReference.Size = new System.Drawing.Size(59, 12);
            this.LabelReference.TabIndex = 28;
            // 
            // EditReferenceX
            // 
            this.EditReferenceX.Location = new System.Drawing.Point(483, 90);
            this.EditReferenceX.Name = "EditReferenceX";
            this.EditReferenceX.Size = new System.Drawing.Size(57, 21);
            this.EditReferenceX.TabIndex = 29;
            this.EditReferenceX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditReferenceX.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // EditReferenceY
            // 
            this.EditReferenceY.Location = new System.Drawing.Point(546, 90);
            this.EditReferenceY.Name = "EditReferenceY";
            this.EditReferenceY.Size = new System.Drawing.Size(57, 21);
            this.EditReferenceY.TabIndex = 30;
            this.EditReferenceY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditReferenceY.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelDirection
            // 
            this.LabelDirection.AutoSize = true;
            this.LabelDirection.Location = new System.Drawing.Point(345, 120);
            this.LabelDirection.Name = "LabelDirection";
            this.LabelDirection.Size = new System.Drawing.Size(59, 12);
            this.LabelDirection.TabIndex = 31;
            // 
            // ComboBoxDirection
            // 
            this.ComboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDirection.FormattingEnabled = true;
            this.ComboBoxDirection.Location = new System.Drawing.Point(483, 116);
            this.ComboBoxDirection.Name = "ComboBoxDirection";
            this.ComboBoxDirection.Size = new System.Drawing.Size(57, 20);
            this.ComboBoxDirection.TabIndex = 32;
            this.ComboBoxDirection.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxDirection.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ComboBoxMirror
            // 
            this.ComboBoxMirror.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMirror.FormattingEnabled = true;
            this.ComboBoxMirror.Location = new System.Drawing.Point(546, 116);
            this.ComboBoxMirror.Name = "ComboBoxMirror";
            this.ComboBoxMirror.Size = new System.Drawing.Size(57, 20);
            this.ComboBoxMirror.TabIndex = 33;
            this.ComboBoxMirror.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxMirror.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxMirror.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelOffset
            // 
            this.LabelOffset.AutoSize = true;
            this.LabelOffset.Location = new System.Drawing.Point(345, 146);
            this.LabelOffset.Name = "LabelOffset";
            this.LabelOffset.Size = new System.Drawing.Size(40, 12);
            this.LabelOffset.TabIndex = 34;
            // 
            // EditOffset
            // 
            this.EditOffset.Location = new System.Drawing.Point(483, 142);
            this.EditOffset.Name = "EditOffset";
            this.EditOffset.Size = new System.Drawing.Size(120, 21);
            this.EditOffset.TabIndex = 35;
            this.EditOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditOffset.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // EditOffsetBase
            // 
            this.EditOffsetBase.Location = new System.Drawing.Point(609, 142);
            this.EditOffsetBase.Name = "EditOffsetBase";
            this.EditOffsetBase.Size = new System.Drawing.Size(50, 21);
            this.EditOffsetBase.TabIndex = 36;
            this.EditOffsetBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditOffsetBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelShiftX
            // 
            this.LabelShiftX.AutoSize = true;
            this.LabelShiftX.Location = new System.Drawing.Point(345, 172);
            this.LabelShiftX.Name = "LabelShiftX";
            this.LabelShiftX.Size = new System.Drawing.Size(46, 12);
            this.LabelShiftX.TabIndex = 37;
            // 
            // EditShiftX
            // 
            this.EditShiftX.Location = new System.Drawing.Point(483, 168);
            this.EditShiftX.Name = "EditShiftX";
            this.EditShiftX.Size = new System.Drawing.Size(120, 21);
            this.EditShiftX.TabIndex = 38;
            this.EditShiftX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditShiftX.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // EditShiftXBase
            // 
            this.EditShiftXBase.Location = new System.Drawing.Point(609, 168);
            this.EditShiftXBase.Name = "EditShiftXBase";
            this.EditShiftXBase.Size = new System.Drawing.Size(50, 21);
            this.EditShiftXBase.TabIndex = 39;
            this.EditShiftXBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditShiftXBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelShiftY
            // 
            this.LabelShiftY.AutoSize = true;
            this.LabelShiftY.Location = new System.Drawing.Point(345, 198);
            this.LabelShiftY.Name = "LabelShiftY";
            this.LabelShiftY.Size = new System.Drawing.Size(46, 12);
            this.LabelShiftY.TabIndex = 40;
            // 
            // EditShiftY
            // 
            this.EditShiftY.Location = new System.Drawing.Point(483, 194);
            this.EditShiftY.Name = "EditShiftY";
            this.EditShiftY.Size = new System.Drawing.Size(120, 21);
            this.EditShiftY.TabIndex = 41;
            this.EditShiftY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditShiftY.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // EditShiftYBase
            // 
            this.EditShiftYBase.Location = new System.Drawing.Point(609, 194);
            this.EditShiftYBase.Name = "EditShiftYBase";
            this.EditShiftYBase.Size = new System.Drawing.Size(50, 21);
            this.EditShiftYBase.TabIndex = 42;
            this.EditShiftYBase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditShiftYBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // tab_advanced
            // 
            this.tab_advanced.Controls.Add(this.LabelGapInten);
            this.tab_advanced.Controls.Add(this.EditGapInten);
            this.tab_advanced.Controls.Add(this.LabelBlineInten);
            this.tab_advanced.Controls.Add(this.EditBlineInten);
            this.tab_advanced.Controls.Add(this.LabelContinuousInten);
            this.tab_advanced.Controls.Add(this.EditContinuousInten);
            this.tab_advanced.Controls.Add(this.LabelThresholdDetection);
            this.tab_advanced.Controls.Add(this.ComboBoxThreshold);
            this.tab_advanced.Controls.Add(this.LabelCountryCode);
            this.tab_advanced.Controls.Add(this.ComboBoxCountryCode);
            this.tab_advanced.Controls.Add(this.LabelHead);
            this.tab_advanced.Controls.Add(this.ComboBoxHead);
            this.tab_advanced.Controls.Add(this.LabelReprint);
            this.tab_advanced.Controls.Add(this.ComboBoxReprint);
            this.tab_advanced.Controls.Add(this.LabelRibbon);
            this.tab_advanced.Controls.Add(this.ComboBoxRibbon);
            this.tab_advanced.Controls.Add(this.LabelRibbonSensor);
            this.tab_advanced.Controls.Add(this.ComboBoxRibbonSensor);
            this.tab_advanced.Controls.Add(this.LabelRibbonEncoder);
            this.tab_advanced.Controls.Add(this.ComboBoxRibbonEncoder);
            this.tab_advanced.Controls.Add(this.LabelFindMe);
            this.tab_advanced.Controls.Add(this.ComboFindMe);
            this.tab_advanced.Controls.Add(this.LabelKeepAlive);
            this.tab_advanced.Controls.Add(this.ComboKeepAlive);
            this.tab_advanced.Controls.Add(this.LabelPrintQuality);
            this.tab_advanced.Controls.Add(this.ComboPrintQuality);
            this.tab_advanced.Controls.Add(this.LabelStandByTime);
            this.tab_advanced.Controls.Add(this.EditStandByTime);
            this.tab_advanced.Controls.Add(this.label24);
            this.tab_advanced.Controls.Add(this.LabelSleepTime);
            this.tab_advanced.Controls.Add(this.EditSleepTime);
            this.tab_advanced.Location = new System.Drawing.Point(4, 22);
            this.tab_advanced.Name = "tab_advanced";
            this.tab_advanced.Padding = new System.Windows.Forms.Padding(3);
            this.tab_advanced.Size = new System.Drawing.Size(680, 436);
            this.tab_advanced.TabIndex = 1;
            this.tab_advanced.UseVisualStyleBackColor = true;
            // 
            // LabelGapInten
            // 
            this.LabelGapInten.AutoSize = true;
            this.LabelGapInten.Location = new System.Drawing.Point(12, 16);
            this.LabelGapInten.Name = "LabelGapInten";
            this.LabelGapInten.Size = new System.Drawing.Size(66, 12);
            this.LabelGapInten.TabIndex = 0;
            // 
            // EditGapInten
            // 
            this.EditGapInten.Location = new System.Drawing.Point(150, 12);
            this.EditGapInten.Name = "EditGapInten";
            this.EditGapInten.Size = new System.Drawing.Size(120, 21);
            this.EditGapInten.TabIndex = 1;
            this.EditGapInten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditGapInten.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelBlineInten
            // 
            this.LabelBlineInten.AutoSize = true;
            this.LabelBlineInten.Location = new System.Drawing.Point(12, 42);
            this.LabelBlineInten.Name = "LabelBlineInten";
            this.LabelBlineInten.Size = new System.Drawing.Size(79, 12);
            this.LabelBlineInten.TabIndex = 2;
            // 
            // EditBlineInten
            // 
            this.EditBlineInten.Location = new System.Drawing.Point(150, 38);
            this.EditBlineInten.Name = "EditBlineInten";
            this.EditBlineInten.Size = new System.Drawing.Size(120, 21);
            this.EditBlineInten.TabIndex = 3;
            this.EditBlineInten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditBlineInten.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelContinuousInten
            // 
            this.LabelContinuousInten.AutoSize = true;
            this.LabelContinuousInten.Location = new System.Drawing.Point(12, 68);
            this.LabelContinuousInten.Name = "LabelContinuousInten";
            this.LabelContinuousInten.Size = new System.Drawing.Size(111, 12);
            this.LabelContinuousInten.TabIndex = 4;
            // 
            // EditContinuousInten
            // 
            this.EditContinuousInten.Location = new System.Drawing.Point(150, 64);
            this.EditContinuousInten.Name = "EditContinuousInten";
            this.EditContinuousInten.Size = new System.Drawing.Size(120, 21);
            this.EditContinuousInten.TabIndex = 5;
            this.EditContinuousInten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditContinuousInten.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelThresholdDetection
            // 
            this.LabelThresholdDetection.AutoSize = true;
            this.LabelThresholdDetection.Location = new System.Drawing.Point(12, 94);
            this.LabelThresholdDetection.Name = "LabelThresholdDetection";
            this.LabelThresholdDetection.Size = new System.Drawing.Size(124, 12);
            this.LabelThresholdDetection.TabIndex = 6;
            // 
            // ComboBoxThreshold
            // 
            this.ComboBoxThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxThreshold.FormattingEnabled = true;
            this.ComboBoxThreshold.Location = new System.Drawing.Point(150, 90);
            this.ComboBoxThreshold.Name = "ComboBoxThreshold";
            this.ComboBoxThreshold.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxThreshold.TabIndex = 7;
            this.ComboBoxThreshold.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxThreshold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxThreshold.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelCountryCode
            // 
            this.LabelCountryCode.AutoSize = true;
            this.LabelCountryCode.Location = new System.Drawing.Point(12, 120);
            this.LabelCountryCode.Name = "LabelCountryCode";
            this.LabelCountryCode.Size = new System.Drawing.Size(79, 12);
            this.LabelCountryCode.TabIndex = 8;
            // 
            // ComboBoxCountryCode
            // 
            this.ComboBoxCountryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCountryCode.FormattingEnabled = true;
            this.ComboBoxCountryCode.Location = new System.Drawing.Point(150, 116);
            this.ComboBoxCountryCode.Name = "ComboBoxCountryCode";
            this.ComboBoxCountryCode.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxCountryCode.TabIndex = 9;
            this.ComboBoxCountryCode.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxCountryCode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxCountryCode.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelHead
            // 
            this.LabelHead.AutoSize = true;
            this.LabelHead.Location = new System.Drawing.Point(12, 146);
            this.LabelHead.Name = "LabelHead";
            this.LabelHead.Size = new System.Drawing.Size(92, 12);
            this.LabelHead.TabIndex = 10;
            // 
            // ComboBoxHead
            // 
            this.ComboBoxHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxHead.FormattingEnabled = true;
            this.ComboBoxHead.Location = new System.Drawing.Point(150, 142);
            this.ComboBoxHead.Name = "ComboBoxHead";
            this.ComboBoxHead.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxHead.TabIndex = 11;
            this.ComboBoxHead.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxHead.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxHead.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelReprint
            // 
            this.LabelReprint.AutoSize = true;
            this.LabelReprint.Location = new System.Drawing.Point(12, 172);
            this.LabelReprint.Name = "LabelReprint";
            this.LabelReprint.Size = new System.Drawing.Size(124, 12);
            this.LabelReprint.TabIndex = 12;
            // 
            // ComboBoxReprint
            // 
            this.ComboBoxReprint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxReprint.FormattingEnabled = true;
            this.ComboBoxReprint.Location = new System.Drawing.Point(150, 168);
            this.ComboBoxReprint.Name = "ComboBoxReprint";
            this.ComboBoxReprint.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxReprint.TabIndex = 13;
            this.ComboBoxReprint.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxReprint.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxReprint.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelRibbon
            // 
            this.LabelRibbon.AutoSize = true;
            this.LabelRibbon.Location = new System.Drawing.Point(12, 198);
            this.LabelRibbon.Name = "LabelRibbon";
            this.LabelRibbon.Size = new System.Drawing.Size(40, 12);
            this.LabelRibbon.TabIndex = 14;
            // 
            // ComboBoxRibbon
            // 
            this.ComboBoxRibbon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRibbon.FormattingEnabled = true;
            this.ComboBoxRibbon.Location = new System.Drawing.Point(150, 194);
            this.ComboBoxRibbon.Name = "ComboBoxRibbon";
            this.ComboBoxRibbon.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxRibbon.TabIndex = 15;
            this.ComboBoxRibbon.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxRibbon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxRibbon.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelRibbonSensor
            // 
            this.LabelRibbonSensor.AutoSize = true;
            this.LabelRibbonSensor.Location = new System.Drawing.Point(345, 16);
            this.LabelRibbonSensor.Name = "LabelRibbonSensor";
            this.LabelRibbonSensor.Size = new System.Drawing.Size(85, 12);
            this.LabelRibbonSensor.TabIndex = 16;
            // 
            // ComboBoxRibbonSensor
            // 
            this.ComboBoxRibbonSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRibbonSensor.FormattingEnabled = true;
            this.ComboBoxRibbonSensor.Location = new System.Drawing.Point(483, 12);
            this.ComboBoxRibbonSensor.Name = "ComboBoxRibbonSensor";
            this.ComboBoxRibbonSensor.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxRibbonSensor.TabIndex = 17;
            this.ComboBoxRibbonSensor.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxRibbonSensor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxRibbonSensor.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelRibbonEncoder
            // 
            this.LabelRibbonEncoder.AutoSize = true;
            this.LabelRibbonEncoder.Location = new System.Drawing.Point(345, 42);
            this.LabelRibbonEncoder.Name = "LabelRibbonEncoder";
            this.LabelRibbonEncoder.Size = new System.Drawing.Size(124, 12);
            this.LabelRibbonEncoder.TabIndex = 18;
            // 
            // ComboBoxRibbonEncoder
            // 
            this.ComboBoxRibbonEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRibbonEncoder.FormattingEnabled = true;
            this.ComboBoxRibbonEncoder.Location = new System.Drawing.Point(483, 38);
            this.ComboBoxRibbonEncoder.Name = "ComboBoxRibbonEncoder";
            this.ComboBoxRibbonEncoder.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxRibbonEncoder.TabIndex = 19;
            this.ComboBoxRibbonEncoder.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxRibbonEncoder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxRibbonEncoder.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelFindMe
            // 
            this.LabelFindMe.AutoSize = true;
            this.LabelFindMe.Location = new System.Drawing.Point(345, 68);
            this.LabelFindMe.Name = "LabelFindMe";
            this.LabelFindMe.Size = new System.Drawing.Size(46, 12);
            this.LabelFindMe.TabIndex = 20;
            this.LabelFindMe.Text = "Find Me";
            // 
            // ComboFindMe
            // 
            this.ComboFindMe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboFindMe.FormattingEnabled = true;
            this.ComboFindMe.Location = new System.Drawing.Point(483, 64);
            this.ComboFindMe.Name = "ComboFindMe";
            this.ComboFindMe.Size = new System.Drawing.Size(120, 20);
            this.ComboFindMe.TabIndex = 21;
            this.ComboFindMe.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboFindMe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboFindMe.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelKeepAlive
            // 
            this.LabelKeepAlive.AutoSize = true;
            this.LabelKeepAlive.Location = new System.Drawing.Point(345, 94);
            this.LabelKeepAlive.Name = "LabelKeepAlive";
            this.LabelKeepAlive.Size = new System.Drawing.Size(66, 12);
            this.LabelKeepAlive.TabIndex = 22;
            this.LabelKeepAlive.Text = "Keep Alive";
            // 
            // ComboKeepAlive
            // 
            this.ComboKeepAlive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboKeepAlive.FormattingEnabled = true;
            this.ComboKeepAlive.Location = new System.Drawing.Point(483, 90);
            this.ComboKeepAlive.Name = "ComboKeepAlive";
            this.ComboKeepAlive.Size = new System.Drawing.Size(120, 20);
            this.ComboKeepAlive.TabIndex = 23;
            this.ComboKeepAlive.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboKeepAlive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboKeepAlive.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPrintQuality
            // 
            this.LabelPrintQuality.AutoSize = true;
            this.LabelPrintQuality.Location = new System.Drawing.Point(345, 120);
            this.LabelPrintQuality.Name = "LabelPrintQuality";
            this.LabelPrintQuality.Size = new System.Drawing.Size(85, 12);
            this.LabelPrintQuality.TabIndex = 24;
            this.LabelPrintQuality.Text = "Print Quality";
            // 
            // ComboPrintQuality
            // 
            this.ComboPrintQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboPrintQuality.FormattingEnabled = true;
            this.ComboPrintQuality.Location = new System.Drawing.Point(483, 116);
            this.ComboPrintQuality.Name = "ComboPrintQuality";
            this.ComboPrintQuality.Size = new System.Drawing.Size(120, 20);
            this.ComboPrintQuality.TabIndex = 25;
            this.ComboPrintQuality.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboPrintQuality.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboPrintQuality.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelStandByTime
            // 
            this.LabelStandByTime.AutoSize = true;
            this.LabelStandByTime.Location = new System.Drawing.Point(345, 146);
            this.LabelStandByTime.Name = "LabelStandByTime";
            this.LabelStandByTime.Size = new System.Drawing.Size(79, 12);
            this.LabelStandByTime.TabIndex = 26;
            this.LabelStandByTime.Text = "Standby Time";
            // 
            // EditStandByTime
            // 
            this.EditStandByTime.Location = new System.Drawing.Point(483, 142);
            this.EditStandByTime.Name = "EditStandByTime";
            this.EditStandByTime.Size = new System.Drawing.Size(120, 21);
            this.EditStandByTime.TabIndex = 27;
            this.EditStandByTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditStandByTime.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(609, 146);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 28;
            this.label24.Text = "(0 = OFF)";
            // 
            // LabelSleepTime
            // 
            this.LabelSleepTime.AutoSize = true;
            this.LabelSleepTime.Location = new System.Drawing.Point(345, 172);
            this.LabelSleepTime.Name = "LabelSleepTime";
            this.LabelSleepTime.Size = new System.Drawing.Size(66, 12);
            this.LabelSleepTime.TabIndex = 29;
            this.LabelSleepTime.Text = "Sleep Time";
            // 
            // EditSleepTime
            // 
            this.EditSleepTime.Location = new System.Drawing.Point(483, 168);
            this.EditSleepTime.Name = "EditSleepTime";
            this.EditSleepTime.Size = new System.Drawing.Size(120, 21);
            this.EditSleepTime.TabIndex = 30;
            this.EditSleepTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditSleepTime.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // tab_z
            // 
            this.tab_z.Controls.Add(this.LabelDarknessZ);
            this.tab_z.Controls.Add(this.EditDarknessZ);
            this.tab_z.Controls.Add(this.LabelPrintSpeedZ);
            this.tab_z.Controls.Add(this.EditPrintSpeedZ);
            this.tab_z.Controls.Add(this.label3);
            this.tab_z.Controls.Add(this.LabelTearOffZ);
            this.tab_z.Controls.Add(this.EditTearOffZ);
            this.tab_z.Controls.Add(this.label4);
            this.tab_z.Controls.Add(this.LabelPrintModeZ);
            this.tab_z.Controls.Add(this.ComboBoxPrintModeZ);
            this.tab_z.Controls.Add(this.LabelPrintWidthZ);
            this.tab_z.Controls.Add(this.EditPrintWidthZ);
            this.tab_z.Controls.Add(this.LabelUnit5);
            this.tab_z.Controls.Add(this.LabelControlPrefixZ);
            this.tab_z.Controls.Add(this.EditControlPrefixZ);
            this.tab_z.Controls.Add(this.LabelFormatPrefixZ);
            this.tab_z.Controls.Add(this.EditFormatPrefixZ);
            this.tab_z.Controls.Add(this.LabelDelimiterCharZ);
            this.tab_z.Controls.Add(this.EditDelimiterCharZ);
            this.tab_z.Controls.Add(this.LabelMediaPowerUpZ);
            this.tab_z.Controls.Add(this.ComboBoxMediaPowerUpZ);
            this.tab_z.Controls.Add(this.LabelHeadCloseZ);
            this.tab_z.Controls.Add(this.ComboBoxHeadCloseZ);
            this.tab_z.Controls.Add(this.LabelLabelTopZ);
            this.tab_z.Controls.Add(this.EditLabelTopZ);
            this.tab_z.Controls.Add(this.label5);
            this.tab_z.Controls.Add(this.LabelLeftPositionZ);
            this.tab_z.Controls.Add(this.EditLeftPositionZ);
            this.tab_z.Controls.Add(this.label7);
            this.tab_z.Location = new System.Drawing.Point(4, 22);
            this.tab_z.Name = "tab_z";
            this.tab_z.Padding = new System.Windows.Forms.Padding(3);
            this.tab_z.Size = new System.Drawing.Size(680, 436);
            this.tab_z.TabIndex = 2;
            this.tab_z.UseVisualStyleBackColor = true;
            // 
            // LabelDarknessZ
            // 
            this.LabelDarknessZ.AutoSize = true;
            this.LabelDarknessZ.Location = new System.Drawing.Point(12, 16);
            this.LabelDarknessZ.Name = "LabelDarknessZ";
            this.LabelDarknessZ.Size = new System.Drawing.Size(53, 12);
            this.LabelDarknessZ.TabIndex = 0;
            // 
            // EditDarknessZ
            // 
            this.EditDarknessZ.Location = new System.Drawing.Point(150, 12);
            this.EditDarknessZ.Name = "EditDarknessZ";
            this.EditDarknessZ.Size = new System.Drawing.Size(120, 21);
            this.EditDarknessZ.TabIndex = 1;
            this.EditDarknessZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditDarknessZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPrintSpeedZ
            // 
            this.LabelPrintSpeedZ.AutoSize = true;
            this.LabelPrintSpeedZ.Location = new System.Drawing.Point(12, 42);
            this.LabelPrintSpeedZ.Name = "LabelPrintSpeedZ";
            this.LabelPrintSpeedZ.Size = new System.Drawing.Size(72, 12);
            this.LabelPrintSpeedZ.TabIndex = 2;
            // 
            // EditPrintSpeedZ
            // 
            this.EditPrintSpeedZ.Location = new System.Drawing.Point(150, 38);
            this.EditPrintSpeedZ.Name = "EditPrintSpeedZ";
            this.EditPrintSpeedZ.Size = new System.Drawing.Size(120, 21);
            this.EditPrintSpeedZ.TabIndex = 3;
            this.EditPrintSpeedZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPrintSpeedZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(276, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "ips";
            // 
            // LabelTearOffZ
            // 
            this.LabelTearOffZ.AutoSize = true;
            this.LabelTearOffZ.Location = new System.Drawing.Point(12, 68);
            this.LabelTearOffZ.Name = "LabelTearOffZ";
            this.LabelTearOffZ.Size = new System.Drawing.Size(53, 12);
            this.LabelTearOffZ.TabIndex = 5;
            // 
            // EditTearOffZ
            // 
            this.EditTearOffZ.Location = new System.Drawing.Point(150, 64);
            this.EditTearOffZ.Name = "EditTearOffZ";
            this.EditTearOffZ.Size = new System.Drawing.Size(120, 21);
            this.EditTearOffZ.TabIndex = 6;
            this.EditTearOffZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditTearOffZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(276, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "dots";
            // 
            // LabelPrintModeZ
            // 
            this.LabelPrintModeZ.AutoSize = true;
            this.LabelPrintModeZ.Location = new System.Drawing.Point(12, 94);
            this.LabelPrintModeZ.Name = "LabelPrintModeZ";
            this.LabelPrintModeZ.Size = new System.Drawing.Size(66, 12);
            this.LabelPrintModeZ.TabIndex = 8;
            // 
            // ComboBoxPrintModeZ
            // 
            this.ComboBoxPrintModeZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPrintModeZ.FormattingEnabled = true;
            this.ComboBoxPrintModeZ.Location = new System.Drawing.Point(150, 90);
            this.ComboBoxPrintModeZ.Name = "ComboBoxPrintModeZ";
            this.ComboBoxPrintModeZ.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxPrintModeZ.TabIndex = 9;
            this.ComboBoxPrintModeZ.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxPrintModeZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxPrintModeZ.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPrintWidthZ
            // 
            this.LabelPrintWidthZ.AutoSize = true;
            this.LabelPrintWidthZ.Location = new System.Drawing.Point(12, 120);
            this.LabelPrintWidthZ.Name = "LabelPrintWidthZ";
            this.LabelPrintWidthZ.Size = new System.Drawing.Size(72, 12);
            this.LabelPrintWidthZ.TabIndex = 10;
            // 
            // EditPrintWidthZ
            // 
            this.EditPrintWidthZ.Location = new System.Drawing.Point(150, 116);
            this.EditPrintWidthZ.Name = "EditPrintWidthZ";
            this.EditPrintWidthZ.Size = new System.Drawing.Size(120, 21);
            this.EditPrintWidthZ.TabIndex = 11;
            this.EditPrintWidthZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPrintWidthZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit5
            // 
            this.LabelUnit5.AutoSize = true;
            this.LabelUnit5.Location = new System.Drawing.Point(276, 120);
            this.LabelUnit5.Name = "LabelUnit5";
            this.LabelUnit5.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit5.TabIndex = 12;
            // 
            // LabelControlPrefixZ
            // 
            this.LabelControlPrefixZ.AutoSize = true;
            this.LabelControlPrefixZ.Location = new System.Drawing.Point(12, 146);
            this.LabelControlPrefixZ.Name = "LabelControlPrefixZ";
            this.LabelControlPrefixZ.Size = new System.Drawing.Size(92, 12);
            this.LabelControlPrefixZ.TabIndex = 13;
            // 
            // EditControlPrefixZ
            // 
            this.EditControlPrefixZ.Location = new System.Drawing.Point(150, 142);
            this.EditControlPrefixZ.Name = "EditControlPrefixZ";
            this.EditControlPrefixZ.Size = new System.Drawing.Size(120, 21);
            this.EditControlPrefixZ.TabIndex = 14;
            this.EditControlPrefixZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditControlPrefixZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelFormatPrefixZ
            // 
            this.LabelFormatPrefixZ.AutoSize = true;
            this.LabelFormatPrefixZ.Location = new System.Drawing.Point(345, 16);
            this.LabelFormatPrefixZ.Name = "LabelFormatPrefixZ";
            this.LabelFormatPrefixZ.Size = new System.Drawing.Size(85, 12);
            this.LabelFormatPrefixZ.TabIndex = 15;
            // 
            // EditFormatPrefixZ
            // 
            this.EditFormatPrefixZ.Location = new System.Drawing.Point(483, 12);
            this.EditFormatPrefixZ.Name = "EditFormatPrefixZ";
            this.EditFormatPrefixZ.Size = new System.Drawing.Size(120, 21);
            this.EditFormatPrefixZ.TabIndex = 16;
            this.EditFormatPrefixZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditFormatPrefixZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelDelimiterCharZ
            // 
            this.LabelDelimiterCharZ.AutoSize = true;
            this.LabelDelimiterCharZ.Location = new System.Drawing.Point(345, 42);
            this.LabelDelimiterCharZ.Name = "LabelDelimiterCharZ";
            this.LabelDelimiterCharZ.Size = new System.Drawing.Size(92, 12);
            this.LabelDelimiterCharZ.TabIndex = 17;
            // 
            // EditDelimiterCharZ
            // 
            this.EditDelimiterCharZ.Location = new System.Drawing.Point(483, 38);
            this.EditDelimiterCharZ.Name = "EditDelimiterCharZ";
            this.EditDelimiterCharZ.Size = new System.Drawing.Size(120, 21);
            this.EditDelimiterCharZ.TabIndex = 18;
            this.EditDelimiterCharZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditDelimiterCharZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelMediaPowerUpZ
            // 
            this.LabelMediaPowerUpZ.AutoSize = true;
            this.LabelMediaPowerUpZ.Location = new System.Drawing.Point(345, 68);
            this.LabelMediaPowerUpZ.Name = "LabelMediaPowerUpZ";
            this.LabelMediaPowerUpZ.Size = new System.Drawing.Size(92, 12);
            this.LabelMediaPowerUpZ.TabIndex = 19;
            // 
            // ComboBoxMediaPowerUpZ
            // 
            this.ComboBoxMediaPowerUpZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMediaPowerUpZ.FormattingEnabled = true;
            this.ComboBoxMediaPowerUpZ.Location = new System.Drawing.Point(483, 64);
            this.ComboBoxMediaPowerUpZ.Name = "ComboBoxMediaPowerUpZ";
            this.ComboBoxMediaPowerUpZ.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxMediaPowerUpZ.TabIndex = 20;
            this.ComboBoxMediaPowerUpZ.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxMediaPowerUpZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxMediaPowerUpZ.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelHeadCloseZ
            // 
            this.LabelHeadCloseZ.AutoSize = true;
            this.LabelHeadCloseZ.Location = new System.Drawing.Point(345, 94);
            this.LabelHeadCloseZ.Name = "LabelHeadCloseZ";
            this.LabelHeadCloseZ.Size = new System.Drawing.Size(66, 12);
            this.LabelHeadCloseZ.TabIndex = 21;
            // 
            // ComboBoxHeadCloseZ
            // 
            this.ComboBoxHeadCloseZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxHeadCloseZ.FormattingEnabled = true;
            this.ComboBoxHeadCloseZ.Location = new System.Drawing.Point(483, 90);
            this.ComboBoxHeadCloseZ.Name = "ComboBoxHeadCloseZ";
            this.ComboBoxHeadCloseZ.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxHeadCloseZ.TabIndex = 22;
            this.ComboBoxHeadCloseZ.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxHeadCloseZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxHeadCloseZ.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelLabelTopZ
            // 
            this.LabelLabelTopZ.AutoSize = true;
            this.LabelLabelTopZ.Location = new System.Drawing.Point(345, 120);
            this.LabelLabelTopZ.Name = "LabelLabelTopZ";
            this.LabelLabelTopZ.Size = new System.Drawing.Size(59, 12);
            this.LabelLabelTopZ.TabIndex = 23;
            // 
            // EditLabelTopZ
            // 
            this.EditLabelTopZ.Location = new System.Drawing.Point(483, 116);
            this.EditLabelTopZ.Name = "EditLabelTopZ";
            this.EditLabelTopZ.Size = new System.Drawing.Size(120, 21);
            this.EditLabelTopZ.TabIndex = 24;
            this.EditLabelTopZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditLabelTopZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(609, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "dots";
            // 
            // LabelLeftPositionZ
            // 
            this.LabelLeftPositionZ.AutoSize = true;
            this.LabelLeftPositionZ.Location = new System.Drawing.Point(345, 146);
            this.LabelLeftPositionZ.Name = "LabelLeftPositionZ";
            this.LabelLeftPositionZ.Size = new System.Drawing.Size(85, 12);
            this.LabelLeftPositionZ.TabIndex = 26;
            // 
            // EditLeftPositionZ
            // 
            this.EditLeftPositionZ.Location = new System.Drawing.Point(483, 142);
            this.EditLeftPositionZ.Name = "EditLeftPositionZ";
            this.EditLeftPositionZ.Size = new System.Drawing.Size(120, 21);
            this.EditLeftPositionZ.TabIndex = 27;
            this.EditLeftPositionZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditLeftPositionZ.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(609, 146);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "dots";
            // 
            // tab_d
            // 
            this.tab_d.Controls.Add(this.LabelHeatD);
            this.tab_d.Controls.Add(this.EditHeatD);
            this.tab_d.Controls.Add(this.LabelPrintSpeedD);
            this.tab_d.Controls.Add(this.EditPrintSpeedD);
            this.tab_d.Controls.Add(this.label6);
            this.tab_d.Controls.Add(this.LabelLabelWidthD);
            this.tab_d.Controls.Add(this.EditLabelWidthD);
            this.tab_d.Controls.Add(this.LabelUnit6);
            this.tab_d.Controls.Add(this.LabelPresentSensorD);
            this.tab_d.Controls.Add(this.ComboBoxPresentSensorD);
            this.tab_d.Controls.Add(this.LabelCutterEquippedD);
            this.tab_d.Controls.Add(this.ComboBoxCutterEquippedD);
            this.tab_d.Controls.Add(this.LabelControlCodesD);
            this.tab_d.Controls.Add(this.ComboBoxControlCodesD);
            this.tab_d.Controls.Add(this.LabelColumnOffsetD);
            this.tab_d.Controls.Add(this.EditColumnOffsetD);
            this.tab_d.Controls.Add(this.LabelUnit7);
            this.tab_d.Controls.Add(this.LabelRowOffsetD);
            this.tab_d.Controls.Add(this.EditRowOffsetD);
            this.tab_d.Controls.Add(this.LabelUnit8);
            this.tab_d.Location = new System.Drawing.Point(4, 22);
            this.tab_d.Name = "tab_d";
            this.tab_d.Padding = new System.Windows.Forms.Padding(3);
            this.tab_d.Size = new System.Drawing.Size(680, 436);
            this.tab_d.TabIndex = 3;
            this.tab_d.UseVisualStyleBackColor = true;
            // 
            // LabelHeatD
            // 
            this.LabelHeatD.AutoSize = true;
            this.LabelHeatD.Location = new System.Drawing.Point(12, 16);
            this.LabelHeatD.Name = "LabelHeatD";
            this.LabelHeatD.Size = new System.Drawing.Size(27, 12);
            this.LabelHeatD.TabIndex = 0;
            // 
            // EditHeatD
            // 
            this.EditHeatD.Location = new System.Drawing.Point(150, 12);
            this.EditHeatD.Name = "EditHeatD";
            this.EditHeatD.Size = new System.Drawing.Size(120, 21);
            this.EditHeatD.TabIndex = 1;
            this.EditHeatD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditHeatD.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPrintSpeedD
            // 
            this.LabelPrintSpeedD.AutoSize = true;
            this.LabelPrintSpeedD.Location = new System.Drawing.Point(12, 42);
            this.LabelPrintSpeedD.Name = "LabelPrintSpeedD";
            this.LabelPrintSpeedD.Size = new System.Drawing.Size(72, 12);
            this.LabelPrintSpeedD.TabIndex = 2;
            // 
            // EditPrintSpeedD
            // 
            this.EditPrintSpeedD.Location = new System.Drawing.Point(150, 38);
            this.EditPrintSpeedD.Name = "EditPrintSpeedD";
            this.EditPrintSpeedD.Size = new System.Drawing.Size(120, 21);
            this.EditPrintSpeedD.TabIndex = 3;
            this.EditPrintSpeedD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPrintSpeedD.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(276, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "ips";
            // 
            // LabelLabelWidthD
            // 
            this.LabelLabelWidthD.AutoSize = true;
            this.LabelLabelWidthD.Location = new System.Drawing.Point(12, 68);
            this.LabelLabelWidthD.Name = "LabelLabelWidthD";
            this.LabelLabelWidthD.Size = new System.Drawing.Size(72, 12);
            this.LabelLabelWidthD.TabIndex = 5;
            // 
            // EditLabelWidthD
            // 
            this.EditLabelWidthD.Location = new System.Drawing.Point(150, 64);
            this.EditLabelWidthD.Name = "EditLabelWidthD";
            this.EditLabelWidthD.Size = new System.Drawing.Size(120, 21);
            this.EditLabelWidthD.TabIndex = 6;
            this.EditLabelWidthD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditLabelWidthD.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit6
            // 
            this.LabelUnit6.AutoSize = true;
            this.LabelUnit6.Location = new System.Drawing.Point(276, 68);
            this.LabelUnit6.Name = "LabelUnit6";
            this.LabelUnit6.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit6.TabIndex = 7;
            // 
            // LabelPresentSensorD
            // 
            this.LabelPresentSensorD.AutoSize = true;
            this.LabelPresentSensorD.Location = new System.Drawing.Point(12, 94);
            this.LabelPresentSensorD.Name = "LabelPresentSensorD";
            this.LabelPresentSensorD.Size = new System.Drawing.Size(92, 12);
            this.LabelPresentSensorD.TabIndex = 8;
            // 
            // ComboBoxPresentSensorD
            // 
            this.ComboBoxPresentSensorD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPresentSensorD.FormattingEnabled = true;
            this.ComboBoxPresentSensorD.Location = new System.Drawing.Point(150, 90);
            this.ComboBoxPresentSensorD.Name = "ComboBoxPresentSensorD";
            this.ComboBoxPresentSensorD.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxPresentSensorD.TabIndex = 9;
            this.ComboBoxPresentSensorD.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxPresentSensorD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxPresentSensorD.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelCutterEquippedD
            // 
            this.LabelCutterEquippedD.AutoSize = true;
            this.LabelCutterEquippedD.Location = new System.Drawing.Point(345, 16);
            this.LabelCutterEquippedD.Name = "LabelCutterEquippedD";
            this.LabelCutterEquippedD.Size = new System.Drawing.Size(98, 12);
            this.LabelCutterEquippedD.TabIndex = 10;
            // 
            // ComboBoxCutterEquippedD
            // 
            this.ComboBoxCutterEquippedD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxCutterEquippedD.FormattingEnabled = true;
            this.ComboBoxCutterEquippedD.Location = new System.Drawing.Point(483, 12);
            this.ComboBoxCutterEquippedD.Name = "ComboBoxCutterEquippedD";
            this.ComboBoxCutterEquippedD.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxCutterEquippedD.TabIndex = 11;
            this.ComboBoxCutterEquippedD.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxCutterEquippedD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxCutterEquippedD.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelControlCodesD
            // 
            this.LabelControlCodesD.AutoSize = true;
            this.LabelControlCodesD.Location = new System.Drawing.Point(345, 42);
            this.LabelControlCodesD.Name = "LabelControlCodesD";
            this.LabelControlCodesD.Size = new System.Drawing.Size(85, 12);
            this.LabelControlCodesD.TabIndex = 12;
            // 
            // ComboBoxControlCodesD
            // 
            this.ComboBoxControlCodesD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxControlCodesD.FormattingEnabled = true;
            this.ComboBoxControlCodesD.Location = new System.Drawing.Point(483, 38);
            this.ComboBoxControlCodesD.Name = "ComboBoxControlCodesD";
            this.ComboBoxControlCodesD.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxControlCodesD.TabIndex = 13;
            this.ComboBoxControlCodesD.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxControlCodesD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxControlCodesD.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelColumnOffsetD
            // 
            this.LabelColumnOffsetD.AutoSize = true;
            this.LabelColumnOffsetD.Location = new System.Drawing.Point(345, 68);
            this.LabelColumnOffsetD.Name = "LabelColumnOffsetD";
            this.LabelColumnOffsetD.Size = new System.Drawing.Size(85, 12);
            this.LabelColumnOffsetD.TabIndex = 14;
            // 
            // EditColumnOffsetD
            // 
            this.EditColumnOffsetD.Location = new System.Drawing.Point(483, 64);
            this.EditColumnOffsetD.Name = "EditColumnOffsetD";
            this.EditColumnOffsetD.Size = new System.Drawing.Size(120, 21);
            this.EditColumnOffsetD.TabIndex = 15;
            this.EditColumnOffsetD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditColumnOffsetD.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit7
            // 
            this.LabelUnit7.AutoSize = true;
            this.LabelUnit7.Location = new System.Drawing.Point(609, 68);
            this.LabelUnit7.Name = "LabelUnit7";
            this.LabelUnit7.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit7.TabIndex = 16;
            // 
            // LabelRowOffsetD
            // 
            this.LabelRowOffsetD.AutoSize = true;
            this.LabelRowOffsetD.Location = new System.Drawing.Point(345, 94);
            this.LabelRowOffsetD.Name = "LabelRowOffsetD";
            this.LabelRowOffsetD.Size = new System.Drawing.Size(66, 12);
            this.LabelRowOffsetD.TabIndex = 17;
            // 
            // EditRowOffsetD
            // 
            this.EditRowOffsetD.Location = new System.Drawing.Point(483, 90);
            this.EditRowOffsetD.Name = "EditRowOffsetD";
            this.EditRowOffsetD.Size = new System.Drawing.Size(120, 21);
            this.EditRowOffsetD.TabIndex = 18;
            this.EditRowOffsetD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditRowOffsetD.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit8
            // 
            this.LabelUnit8.AutoSize = true;
            this.LabelUnit8.Location = new System.Drawing.Point(609, 94);
            this.LabelUnit8.Name = "LabelUnit8";
            this.LabelUnit8.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit8.TabIndex = 19;
            // 
            // tab_c
            // 
            this.tab_c.Controls.Add(this.LabelEmulation);
            this.tab_c.Controls.Add(this.ComboBoxEmulation);
            this.tab_c.Location = new System.Drawing.Point(4, 22);
            this.tab_c.Name = "tab_c";
            this.tab_c.Padding = new System.Windows.Forms.Padding(3);
            this.tab_c.Size = new System.Drawing.Size(680, 436);
            this.tab_c.TabIndex = 4;
            this.tab_c.Text = "C";
            this.tab_c.UseVisualStyleBackColor = true;
            // 
            // LabelEmulation
            // 
            this.LabelEmulation.AutoSize = true;
            this.LabelEmulation.Location = new System.Drawing.Point(12, 16);
            this.LabelEmulation.Name = "LabelEmulation";
            this.LabelEmulation.Size = new System.Drawing.Size(105, 12);
            this.LabelEmulation.TabIndex = 0;
            // 
            // ComboBoxEmulation
            // 
            this.ComboBoxEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEmulation.FormattingEnabled = true;
            this.ComboBoxEmulation.Location = new System.Drawing.Point(150, 12);
            this.ComboBoxEmulation.Name = "ComboBoxEmulation";
            this.ComboBoxEmulation.Size = new System.Drawing.Size(150, 20);
            this.ComboBoxEmulation.TabIndex = 1;
            this.ComboBoxEmulation.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxEmulation.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxEmulation.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // tab_s
            // 
            this.tab_s.Controls.Add(this.LabelPrintSpeedS);
            this.tab_s.Controls.Add(this.EditPrintSpeedS);
            this.tab_s.Controls.Add(this.label8);
            this.tab_s.Controls.Add(this.LabelDarknessS);
            this.tab_s.Controls.Add(this.EditDarknessS);
            this.tab_s.Controls.Add(this.label14);
            this.tab_s.Controls.Add(this.LabelSensorTypeS);
            this.tab_s.Controls.Add(this.ComboBoxMediaSensorS);
            this.tab_s.Controls.Add(this.LabelVerticalGapS);
            this.tab_s.Controls.Add(this.EditGapSizeS);
            this.tab_s.Controls.Add(this.LabelUnit10);
            this.tab_s.Controls.Add(this.LabelWidthS);
            this.tab_s.Controls.Add(this.EditWidthS);
            this.tab_s.Controls.Add(this.LabelUnit11);
            this.tab_s.Controls.Add(this.LabelHeightS);
            this.tab_s.Controls.Add(this.EditHeightS);
            this.tab_s.Controls.Add(this.LabelUnit12);
            this.tab_s.Controls.Add(this.LabelReferenceXS);
            this.tab_s.Controls.Add(this.EditReferenceXS);
            this.tab_s.Controls.Add(this.LabelReferenceYS);
            this.tab_s.Controls.Add(this.EditReferenceYS);
            this.tab_s.Controls.Add(this.LabelPitchOffsetS);
            this.tab_s.Controls.Add(this.EditPitchOffsetS);
            this.tab_s.Controls.Add(this.LabelTearOffOffsetS);
            this.tab_s.Controls.Add(this.EditTearOffOffsetS);
            this.tab_s.Controls.Add(this.LabelCutterOffsetS);
            this.tab_s.Controls.Add(this.EditCutterOffsetS);
            this.tab_s.Controls.Add(this.LabelDispenserOffsetS);
            this.tab_s.Controls.Add(this.EditDispenserOffsetS);
            this.tab_s.Location = new System.Drawing.Point(4, 22);
            this.tab_s.Name = "tab_s";
            this.tab_s.Padding = new System.Windows.Forms.Padding(3);
            this.tab_s.Size = new System.Drawing.Size(680, 436);
            this.tab_s.TabIndex = 5;
            this.tab_s.Text = "S";
            this.tab_s.UseVisualStyleBackColor = true;
            // 
            // LabelPrintSpeedS
            // 
            this.LabelPrintSpeedS.AutoSize = true;
            this.LabelPrintSpeedS.Location = new System.Drawing.Point(12, 16);
            this.LabelPrintSpeedS.Name = "LabelPrintSpeedS";
            this.LabelPrintSpeedS.Size = new System.Drawing.Size(72, 12);
            this.LabelPrintSpeedS.TabIndex = 0;
            this.LabelPrintSpeedS.Text = "Print Speed";
            // 
            // EditPrintSpeedS
            // 
            this.EditPrintSpeedS.Location = new System.Drawing.Point(150, 12);
            this.EditPrintSpeedS.Name = "EditPrintSpeedS";
            this.EditPrintSpeedS.Size = new System.Drawing.Size(120, 21);
            this.EditPrintSpeedS.TabIndex = 1;
            this.EditPrintSpeedS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPrintSpeedS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(276, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "(2-12)";
            // 
            // LabelDarknessS
            // 
            this.LabelDarknessS.AutoSize = true;
            this.LabelDarknessS.Location = new System.Drawing.Point(12, 42);
            this.LabelDarknessS.Name = "LabelDarknessS";
            this.LabelDarknessS.Size = new System.Drawing.Size(53, 12);
            this.LabelDarknessS.TabIndex = 3;
            this.LabelDarknessS.Text = "Darkness";
            // 
            // EditDarknessS
            // 
            this.EditDarknessS.Location = new System.Drawing.Point(150, 38);
            this.EditDarknessS.Name = "EditDarknessS";
            this.EditDarknessS.Size = new System.Drawing.Size(120, 21);
            this.EditDarknessS.TabIndex = 4;
            this.EditDarknessS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditDarknessS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(276, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(33, 12);
            this.label14.TabIndex = 5;
            this.label14.Text = "(1-5)";
            // 
            // LabelSensorTypeS
            // 
            this.LabelSensorTypeS.AutoSize = true;
            this.LabelSensorTypeS.Location = new System.Drawing.Point(12, 68);
            this.LabelSensorTypeS.Name = "LabelSensorTypeS";
            this.LabelSensorTypeS.Size = new System.Drawing.Size(72, 12);
            this.LabelSensorTypeS.TabIndex = 6;
            this.LabelSensorTypeS.Text = "Sensor Type";
            // 
            // ComboBoxMediaSensorS
            // 
            this.ComboBoxMediaSensorS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxMediaSensorS.FormattingEnabled = true;
            this.ComboBoxMediaSensorS.Location = new System.Drawing.Point(150, 64);
            this.ComboBoxMediaSensorS.Name = "ComboBoxMediaSensorS";
            this.ComboBoxMediaSensorS.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxMediaSensorS.TabIndex = 7;
            this.ComboBoxMediaSensorS.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxMediaSensorS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxMediaSensorS.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelVerticalGapS
            // 
            this.LabelVerticalGapS.AutoSize = true;
            this.LabelVerticalGapS.Location = new System.Drawing.Point(12, 94);
            this.LabelVerticalGapS.Name = "LabelVerticalGapS";
            this.LabelVerticalGapS.Size = new System.Drawing.Size(59, 12);
            this.LabelVerticalGapS.TabIndex = 8;
            this.LabelVerticalGapS.Text = "Label Gap";
            // 
            // EditGapSizeS
            // 
            this.EditGapSizeS.Location = new System.Drawing.Point(150, 90);
            this.EditGapSizeS.Name = "EditGapSizeS";
            this.EditGapSizeS.Size = new System.Drawing.Size(120, 21);
            this.EditGapSizeS.TabIndex = 9;
            this.EditGapSizeS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditGapSizeS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit10
            // 
            this.LabelUnit10.AutoSize = true;
            this.LabelUnit10.Location = new System.Drawing.Point(276, 94);
            this.LabelUnit10.Name = "LabelUnit10";
            this.LabelUnit10.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit10.TabIndex = 10;
            // 
            // LabelWidthS
            // 
            this.LabelWidthS.AutoSize = true;
            this.LabelWidthS.Location = new System.Drawing.Point(12, 120);
            this.LabelWidthS.Name = "LabelWidthS";
            this.LabelWidthS.Size = new System.Drawing.Size(72, 12);
            this.LabelWidthS.TabIndex = 11;
            this.LabelWidthS.Text = "Label Width";
            // 
            // EditWidthS
            // 
            this.EditWidthS.Location = new System.Drawing.Point(150, 116);
            this.EditWidthS.Name = "EditWidthS";
            this.EditWidthS.Size = new System.Drawing.Size(120, 21);
            this.EditWidthS.TabIndex = 12;
            this.EditWidthS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWidthS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit11
            // 
            this.LabelUnit11.AutoSize = true;
            this.LabelUnit11.Location = new System.Drawing.Point(276, 120);
            this.LabelUnit11.Name = "LabelUnit11";
            this.LabelUnit11.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit11.TabIndex = 13;
            // 
            // LabelHeightS
            // 
            this.LabelHeightS.AutoSize = true;
            this.LabelHeightS.Location = new System.Drawing.Point(12, 146);
            this.LabelHeightS.Name = "LabelHeightS";
            this.LabelHeightS.Size = new System.Drawing.Size(79, 12);
            this.LabelHeightS.TabIndex = 14;
            this.LabelHeightS.Text = "Label Height";
            // 
            // EditHeightS
            // 
            this.EditHeightS.Location = new System.Drawing.Point(150, 142);
            this.EditHeightS.Name = "EditHeightS";
            this.EditHeightS.Size = new System.Drawing.Size(120, 21);
            this.EditHeightS.TabIndex = 15;
            this.EditHeightS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditHeightS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelUnit12
            // 
            this.LabelUnit12.AutoSize = true;
            this.LabelUnit12.Location = new System.Drawing.Point(276, 146);
            this.LabelUnit12.Name = "LabelUnit12";
            this.LabelUnit12.Size = new System.Drawing.Size(14, 12);
            this.LabelUnit12.TabIndex = 16;
            // 
            // LabelReferenceXS
            // 
            this.LabelReferenceXS.AutoSize = true;
            this.LabelReferenceXS.Location = new System.Drawing.Point(345, 16);
            this.LabelReferenceXS.Name = "LabelReferenceXS";
            this.LabelReferenceXS.Size = new System.Drawing.Size(105, 12);
            this.LabelReferenceXS.TabIndex = 17;
            this.LabelReferenceXS.Text = "Horizontal Pitch";
            // 
            // EditReferenceXS
            // 
            this.EditReferenceXS.Location = new System.Drawing.Point(483, 12);
            this.EditReferenceXS.Name = "EditReferenceXS";
            this.EditReferenceXS.Size = new System.Drawing.Size(120, 21);
            this.EditReferenceXS.TabIndex = 18;
            this.EditReferenceXS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditReferenceXS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelReferenceYS
            // 
            this.LabelReferenceYS.AutoSize = true;
            this.LabelReferenceYS.Location = new System.Drawing.Point(345, 42);
            this.LabelReferenceYS.Name = "LabelReferenceYS";
            this.LabelReferenceYS.Size = new System.Drawing.Size(92, 12);
            this.LabelReferenceYS.TabIndex = 19;
            this.LabelReferenceYS.Text = "Vertical Pitch";
            // 
            // EditReferenceYS
            // 
            this.EditReferenceYS.Location = new System.Drawing.Point(483, 38);
            this.EditReferenceYS.Name = "EditReferenceYS";
            this.EditReferenceYS.Size = new System.Drawing.Size(120, 21);
            this.EditReferenceYS.TabIndex = 20;
            this.EditReferenceYS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditReferenceYS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPitchOffsetS
            // 
            this.LabelPitchOffsetS.AutoSize = true;
            this.LabelPitchOffsetS.Location = new System.Drawing.Point(345, 68);
            this.LabelPitchOffsetS.Name = "LabelPitchOffsetS";
            this.LabelPitchOffsetS.Size = new System.Drawing.Size(79, 12);
            this.LabelPitchOffsetS.TabIndex = 21;
            this.LabelPitchOffsetS.Text = "Pitch Offset";
            // 
            // EditPitchOffsetS
            // 
            this.EditPitchOffsetS.Location = new System.Drawing.Point(483, 64);
            this.EditPitchOffsetS.Name = "EditPitchOffsetS";
            this.EditPitchOffsetS.Size = new System.Drawing.Size(120, 21);
            this.EditPitchOffsetS.TabIndex = 22;
            this.EditPitchOffsetS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPitchOffsetS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelTearOffOffsetS
            // 
            this.LabelTearOffOffsetS.AutoSize = true;
            this.LabelTearOffOffsetS.Location = new System.Drawing.Point(345, 94);
            this.LabelTearOffOffsetS.Name = "LabelTearOffOffsetS";
            this.LabelTearOffOffsetS.Size = new System.Drawing.Size(98, 12);
            this.LabelTearOffOffsetS.TabIndex = 23;
            this.LabelTearOffOffsetS.Text = "Tear Off Offset";
            // 
            // EditTearOffOffsetS
            // 
            this.EditTearOffOffsetS.Location = new System.Drawing.Point(483, 90);
            this.EditTearOffOffsetS.Name = "EditTearOffOffsetS";
            this.EditTearOffOffsetS.Size = new System.Drawing.Size(120, 21);
            this.EditTearOffOffsetS.TabIndex = 24;
            this.EditTearOffOffsetS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditTearOffOffsetS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelCutterOffsetS
            // 
            this.LabelCutterOffsetS.AutoSize = true;
            this.LabelCutterOffsetS.Location = new System.Drawing.Point(345, 120);
            this.LabelCutterOffsetS.Name = "LabelCutterOffsetS";
            this.LabelCutterOffsetS.Size = new System.Drawing.Size(85, 12);
            this.LabelCutterOffsetS.TabIndex = 25;
            this.LabelCutterOffsetS.Text = "Cutter Offset";
            // 
            // EditCutterOffsetS
            // 
            this.EditCutterOffsetS.Location = new System.Drawing.Point(483, 116);
            this.EditCutterOffsetS.Name = "EditCutterOffsetS";
            this.EditCutterOffsetS.Size = new System.Drawing.Size(120, 21);
            this.EditCutterOffsetS.TabIndex = 26;
            this.EditCutterOffsetS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditCutterOffsetS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelDispenserOffsetS
            // 
            this.LabelDispenserOffsetS.AutoSize = true;
            this.LabelDispenserOffsetS.Location = new System.Drawing.Point(345, 146);
            this.LabelDispenserOffsetS.Name = "LabelDispenserOffsetS";
            this.LabelDispenserOffsetS.Size = new System.Drawing.Size(105, 12);
            this.LabelDispenserOffsetS.TabIndex = 27;
            this.LabelDispenserOffsetS.Text = "Dispenser Offset";
            // 
            // EditDispenserOffsetS
            // 
            this.EditDispenserOffsetS.Location = new System.Drawing.Point(483, 142);
            this.EditDispenserOffsetS.Name = "EditDispenserOffsetS";
            this.EditDispenserOffsetS.Size = new System.Drawing.Size(120, 21);
            this.EditDispenserOffsetS.TabIndex = 28;
            this.EditDispenserOffsetS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditDispenserOffsetS.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // tab_rs232
            // 
            this.tab_rs232.Controls.Add(this.LabelBaudrate);
            this.tab_rs232.Controls.Add(this.ComboBoxBaudrate);
            this.tab_rs232.Controls.Add(this.LabelDataBit);
            this.tab_rs232.Controls.Add(this.ComboBoxDatabit);
            this.tab_rs232.Controls.Add(this.LabelParity);
            this.tab_rs232.Controls.Add(this.ComboBoxParity);
            this.tab_rs232.Controls.Add(this.LabelStopBit);
            this.tab_rs232.Controls.Add(this.ComboBoxStopBit);
            this.tab_rs232.Location = new System.Drawing.Point(4, 22);
            this.tab_rs232.Name = "tab_rs232";
            this.tab_rs232.Padding = new System.Windows.Forms.Padding(3);
            this.tab_rs232.Size = new System.Drawing.Size(680, 436);
            this.tab_rs232.TabIndex = 6;
            this.tab_rs232.UseVisualStyleBackColor = true;
            // 
            // LabelBaudrate
            // 
            this.LabelBaudrate.AutoSize = true;
            this.LabelBaudrate.Location = new System.Drawing.Point(12, 16);
            this.LabelBaudrate.Name = "LabelBaudrate";
            this.LabelBaudrate.Size = new System.Drawing.Size(59, 12);
            this.LabelBaudrate.TabIndex = 0;
            // 
            // ComboBoxBaudrate
            // 
            this.ComboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBaudrate.FormattingEnabled = true;
            this.ComboBoxBaudrate.Location = new System.Drawing.Point(150, 12);
            this.ComboBoxBaudrate.Name = "ComboBoxBaudrate";
            this.ComboBoxBaudrate.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxBaudrate.TabIndex = 1;
            this.ComboBoxBaudrate.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxBaudrate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxBaudrate.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelDataBit
            // 
            this.LabelDataBit.AutoSize = true;
            this.LabelDataBit.Location = new System.Drawing.Point(12, 42);
            this.LabelDataBit.Name = "LabelDataBit";
            this.LabelDataBit.Size = new System.Drawing.Size(59, 12);
            this.LabelDataBit.TabIndex = 2;
            // 
            // ComboBoxDatabit
            // 
            this.ComboBoxDatabit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDatabit.FormattingEnabled = true;
            this.ComboBoxDatabit.Location = new System.Drawing.Point(150, 38);
            this.ComboBoxDatabit.Name = "ComboBoxDatabit";
            this.ComboBoxDatabit.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxDatabit.TabIndex = 3;
            this.ComboBoxDatabit.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxDatabit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxDatabit.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelParity
            // 
            this.LabelParity.AutoSize = true;
            this.LabelParity.Location = new System.Drawing.Point(12, 68);
            this.LabelParity.Name = "LabelParity";
            this.LabelParity.Size = new System.Drawing.Size(40, 12);
            this.LabelParity.TabIndex = 4;
            // 
            // ComboBoxParity
            // 
            this.ComboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxParity.FormattingEnabled = true;
            this.ComboBoxParity.Location = new System.Drawing.Point(150, 64);
            this.ComboBoxParity.Name = "ComboBoxParity";
            this.ComboBoxParity.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxParity.TabIndex = 5;
            this.ComboBoxParity.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxParity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxParity.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelStopBit
            // 
            this.LabelStopBit.AutoSize = true;
            this.LabelStopBit.Location = new System.Drawing.Point(12, 94);
            this.LabelStopBit.Name = "LabelStopBit";
            this.LabelStopBit.Size = new System.Drawing.Size(72, 12);
            this.LabelStopBit.TabIndex = 6;
            // 
            // ComboBoxStopBit
            // 
            this.ComboBoxStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStopBit.FormattingEnabled = true;
            this.ComboBoxStopBit.Location = new System.Drawing.Point(150, 90);
            this.ComboBoxStopBit.Name = "ComboBoxStopBit";
            this.ComboBoxStopBit.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxStopBit.TabIndex = 7;
            this.ComboBoxStopBit.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxStopBit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxStopBit.SelectedIndexChanged += new System.EventHandler(this.Data_field_change);
            // 
            // tab_wifi
            // 
            this.tab_wifi.Controls.Add(this.LabelWiFiSSID);
            this.tab_wifi.Controls.Add(this.EditWiFiSSID);
            this.tab_wifi.Controls.Add(this.LabelWiFiEncryption);
            this.tab_wifi.Controls.Add(this.ComboBoxWiFiEncryption);
            this.tab_wifi.Controls.Add(this.LabelWiFiKey);
            this.tab_wifi.Controls.Add(this.EditWiFiKey);
            this.tab_wifi.Controls.Add(this.LabelEAPType);
            this.tab_wifi.Controls.Add(this.ComboBoxEAPType);
            this.tab_wifi.Controls.Add(this.LabelUsername);
            this.tab_wifi.Controls.Add(this.EditUsername);
            this.tab_wifi.Controls.Add(this.LabelPassword);
            this.tab_wifi.Controls.Add(this.EditPassword);
            this.tab_wifi.Controls.Add(this.label15);
            this.tab_wifi.Controls.Add(this.edtWiFiSrvCerPath);
            this.tab_wifi.Controls.Add(this.ButtonBrowse1);
            this.tab_wifi.Controls.Add(this.label16);
            this.tab_wifi.Controls.Add(this.edtWiFiClientCerPath);
            this.tab_wifi.Controls.Add(this.ButtonBrowse2);
            this.tab_wifi.Controls.Add(this.label17);
            this.tab_wifi.Controls.Add(this.edtWiFiPrivKeyPath);
            this.tab_wifi.Controls.Add(this.ButtonBrowse3);
            this.tab_wifi.Controls.Add(this.label18);
            this.tab_wifi.Controls.Add(this.edtWiFiPACPath);
            this.tab_wifi.Controls.Add(this.ButtonBrowse4);
            this.tab_wifi.Controls.Add(this.LabelRawWifi);
            this.tab_wifi.Controls.Add(this.EditRawWifi);
            this.tab_wifi.Controls.Add(this.LabelWiFiDHCP);
            this.tab_wifi.Controls.Add(this.ComboBoxWiFiDHCP);
            this.tab_wifi.Controls.Add(this.LabelWiFiIP);
            this.tab_wifi.Controls.Add(this.EditWiFiIP);
            this.tab_wifi.Controls.Add(this.LabelWiFiMask);
            this.tab_wifi.Controls.Add(this.EditWiFiMask);
            this.tab_wifi.Controls.Add(this.LabelWiFiGateway);
            this.tab_wifi.Controls.Add(this.EditWiFiGateway);
            this.tab_wifi.Controls.Add(this.label13);
            this.tab_wifi.Controls.Add(this.Edit1Printname);
            this.tab_wifi.Controls.Add(this.lblWiFiMacAddr);
            this.tab_wifi.Controls.Add(this.edtWiFiMac);
            this.tab_wifi.Controls.Add(this.label20);
            this.tab_wifi.Controls.Add(this.EditWifiTrig);
            this.tab_wifi.Controls.Add(this.label21);
            this.tab_wifi.Controls.Add(this.EditWifiDelta);
            this.tab_wifi.Controls.Add(this.label23);
            this.tab_wifi.Controls.Add(this.EditFreqSel);
            this.tab_wifi.Controls.Add(this.label19);
            this.tab_wifi.Controls.Add(this.EditReJoin);
            this.tab_wifi.Controls.Add(this.label22);
            this.tab_wifi.Controls.Add(this.EditCmdPort);
            this.tab_wifi.Controls.Add(this.ButtonWifiAdvanced);
            this.tab_wifi.Controls.Add(this.ButtonScanAPInt);
            this.tab_wifi.Controls.Add(this.listView_int);
            this.tab_wifi.Location = new System.Drawing.Point(4, 22);
            this.tab_wifi.Name = "tab_wifi";
            this.tab_wifi.Padding = new System.Windows.Forms.Padding(3);
            this.tab_wifi.Size = new System.Drawing.Size(680, 436);
            this.tab_wifi.TabIndex = 7;
            this.tab_wifi.UseVisualStyleBackColor = true;
            // 
            // LabelWiFiSSID
            // 
            this.LabelWiFiSSID.AutoSize = true;
            this.LabelWiFiSSID.Location = new System.Drawing.Point(12, 16);
            this.LabelWiFiSSID.Name = "LabelWiFiSSID";
            this.LabelWiFiSSID.Size = new System.Drawing.Size(27, 12);
            this.LabelWiFiSSID.TabIndex = 0;
            // 
            // EditWiFiSSID
            // 
            this.EditWiFiSSID.Location = new System.Drawing.Point(150, 12);
            this.EditWiFiSSID.Name = "EditWiFiSSID";
            this.EditWiFiSSID.Size = new System.Drawing.Size(120, 21);
            this.EditWiFiSSID.TabIndex = 1;
            this.EditWiFiSSID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWiFiSSID.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelWiFiEncryption
            // 
            this.LabelWiFiEncryption.AutoSize = true;
            this.LabelWiFiEncryption.Location = new System.Drawing.Point(12, 42);
            this.LabelWiFiEncryption.Name = "LabelWiFiEncryption";
            this.LabelWiFiEncryption.Size = new System.Drawing.Size(66, 12);
            this.LabelWiFiEncryption.TabIndex = 2;
            // 
            // ComboBoxWiFiEncryption
            // 
            this.ComboBoxWiFiEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxWiFiEncryption.FormattingEnabled = true;
            this.ComboBoxWiFiEncryption.Location = new System.Drawing.Point(150, 38);
            this.ComboBoxWiFiEncryption.Name = "ComboBoxWiFiEncryption";
            this.ComboBoxWiFiEncryption.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxWiFiEncryption.TabIndex = 3;
            this.ComboBoxWiFiEncryption.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxWiFiEncryption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxWiFiEncryption.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWiFiEncryption_SelectedIndexChanged);
            // 
            // LabelWiFiKey
            // 
            this.LabelWiFiKey.AutoSize = true;
            this.LabelWiFiKey.Location = new System.Drawing.Point(12, 68);
            this.LabelWiFiKey.Name = "LabelWiFiKey";
            this.LabelWiFiKey.Size = new System.Drawing.Size(20, 12);
            this.LabelWiFiKey.TabIndex = 4;
            // 
            // EditWiFiKey
            // 
            this.EditWiFiKey.Location = new System.Drawing.Point(150, 64);
            this.EditWiFiKey.Name = "EditWiFiKey";
            this.EditWiFiKey.Size = new System.Drawing.Size(120, 21);
            this.EditWiFiKey.TabIndex = 5;
            this.EditWiFiKey.Enter += new System.EventHandler(this.TextboxKey_Enter);
            this.EditWiFiKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWiFiKey.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelEAPType
            // 
            this.LabelEAPType.AutoSize = true;
            this.LabelEAPType.Location = new System.Drawing.Point(12, 94);
            this.LabelEAPType.Name = "LabelEAPType";
            this.LabelEAPType.Size = new System.Drawing.Size(53, 12);
            this.LabelEAPType.TabIndex = 6;
            this.LabelEAPType.Text = "EAP Type";
            // 
            // ComboBoxEAPType
            // 
            this.ComboBoxEAPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxEAPType.FormattingEnabled = true;
            this.ComboBoxEAPType.Items.AddRange(new object[] {
            "EAP-NONE",
            "EAP-TLS",
            "EAP-PEAP",
            "EAP-FAST",
            "EAP-TTLS"});
            this.ComboBoxEAPType.Location = new System.Drawing.Point(150, 90);
            this.ComboBoxEAPType.Name = "ComboBoxEAPType";
            this.ComboBoxEAPType.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxEAPType.TabIndex = 7;
            this.ComboBoxEAPType.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxEAPType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxEAPType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEAPType_SelectedIndexChanged);
            // 
            // LabelUsername
            // 
            this.LabelUsername.AutoSize = true;
            this.LabelUsername.Location = new System.Drawing.Point(12, 120);
            this.LabelUsername.Name = "LabelUsername";
            this.LabelUsername.Size = new System.Drawing.Size(59, 12);
            this.LabelUsername.TabIndex = 8;
            this.LabelUsername.Text = "User Name";
            // 
            // EditUsername
            // 
            this.EditUsername.Location = new System.Drawing.Point(150, 116);
            this.EditUsername.Name = "EditUsername";
            this.EditUsername.Size = new System.Drawing.Size(120, 21);
            this.EditUsername.TabIndex = 9;
            this.EditUsername.Enter += new System.EventHandler(this.TextboxKey_Enter);
            this.EditUsername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditUsername.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelPassword
            // 
            this.LabelPassword.AutoSize = true;
            this.LabelPassword.Location = new System.Drawing.Point(12, 146);
            this.LabelPassword.Name = "LabelPassword";
            this.LabelPassword.Size = new System.Drawing.Size(53, 12);
            this.LabelPassword.TabIndex = 10;
            this.LabelPassword.Text = "Password";
            // 
            // EditPassword
            // 
            this.EditPassword.Location = new System.Drawing.Point(150, 142);
            this.EditPassword.Name = "EditPassword";
            this.EditPassword.Size = new System.Drawing.Size(120, 21);
            this.EditPassword.TabIndex = 11;
            this.EditPassword.Enter += new System.EventHandler(this.TextboxKey_Enter);
            this.EditPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPassword.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "Server Certificate";
            // 
            // edtWiFiSrvCerPath
            // 
            this.edtWiFiSrvCerPath.Location = new System.Drawing.Point(150, 168);
            this.edtWiFiSrvCerPath.Name = "edtWiFiSrvCerPath";
            this.edtWiFiSrvCerPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiSrvCerPath.TabIndex = 13;
            this.edtWiFiSrvCerPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.edtWiFiSrvCerPath.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonBrowse1
            // 
            this.ButtonBrowse1.Location = new System.Drawing.Point(276, 167);
            this.ButtonBrowse1.Name = "ButtonBrowse1";
            this.ButtonBrowse1.Size = new System.Drawing.Size(30, 23);
            this.ButtonBrowse1.TabIndex = 14;
            this.ButtonBrowse1.Text = "...";
            this.ButtonBrowse1.UseVisualStyleBackColor = true;
            this.ButtonBrowse1.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 198);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(118, 12);
            this.label16.TabIndex = 15;
            this.label16.Text = "Client Certificate";
            // 
            // edtWiFiClientCerPath
            // 
            this.edtWiFiClientCerPath.Location = new System.Drawing.Point(150, 194);
            this.edtWiFiClientCerPath.Name = "edtWiFiClientCerPath";
            this.edtWiFiClientCerPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiClientCerPath.TabIndex = 16;
            this.edtWiFiClientCerPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.edtWiFiClientCerPath.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonBrowse2
            // 
            this.ButtonBrowse2.Location = new System.Drawing.Point(276, 193);
            this.ButtonBrowse2.Name = "ButtonBrowse2";
            this.ButtonBrowse2.Size = new System.Drawing.Size(30, 23);
            this.ButtonBrowse2.TabIndex = 17;
            this.ButtonBrowse2.Text = "...";
            this.ButtonBrowse2.UseVisualStyleBackColor = true;
            this.ButtonBrowse2.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 224);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 12);
            this.label17.TabIndex = 18;
            this.label17.Text = "Private Key";
            // 
            // edtWiFiPrivKeyPath
            // 
            this.edtWiFiPrivKeyPath.Location = new System.Drawing.Point(150, 220);
            this.edtWiFiPrivKeyPath.Name = "edtWiFiPrivKeyPath";
            this.edtWiFiPrivKeyPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiPrivKeyPath.TabIndex = 19;
            this.edtWiFiPrivKeyPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.edtWiFiPrivKeyPath.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonBrowse3
            // 
            this.ButtonBrowse3.Location = new System.Drawing.Point(276, 219);
            this.ButtonBrowse3.Name = "ButtonBrowse3";
            this.ButtonBrowse3.Size = new System.Drawing.Size(30, 23);
            this.ButtonBrowse3.TabIndex = 20;
            this.ButtonBrowse3.Text = "...";
            this.ButtonBrowse3.UseVisualStyleBackColor = true;
            this.ButtonBrowse3.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 250);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 21;
            this.label18.Text = "PAC File";
            // 
            // edtWiFiPACPath
            // 
            this.edtWiFiPACPath.Location = new System.Drawing.Point(150, 246);
            this.edtWiFiPACPath.Name = "edtWiFiPACPath";
            this.edtWiFiPACPath.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiPACPath.TabIndex = 22;
            this.edtWiFiPACPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.edtWiFiPACPath.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonBrowse4
            // 
            this.ButtonBrowse4.Location = new System.Drawing.Point(276, 245);
            this.ButtonBrowse4.Name = "ButtonBrowse4";
            this.ButtonBrowse4.Size = new System.Drawing.Size(30, 23);
            this.ButtonBrowse4.TabIndex = 23;
            this.ButtonBrowse4.Text = "...";
            this.ButtonBrowse4.UseVisualStyleBackColor = true;
            this.ButtonBrowse4.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // LabelRawWifi
            // 
            this.LabelRawWifi.AutoSize = true;
            this.LabelRawWifi.Location = new System.Drawing.Point(12, 276);
            this.LabelRawWifi.Name = "LabelRawWifi";
            this.LabelRawWifi.Size = new System.Drawing.Size(53, 12);
            this.LabelRawWifi.TabIndex = 24;
            // 
            // EditRawWifi
            // 
            this.EditRawWifi.Location = new System.Drawing.Point(150, 272);
            this.EditRawWifi.Name = "EditRawWifi";
            this.EditRawWifi.Size = new System.Drawing.Size(120, 21);
            this.EditRawWifi.TabIndex = 25;
            this.EditRawWifi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditRawWifi.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelWiFiDHCP
            // 
            this.LabelWiFiDHCP.AutoSize = true;
            this.LabelWiFiDHCP.Location = new System.Drawing.Point(345, 16);
            this.LabelWiFiDHCP.Name = "LabelWiFiDHCP";
            this.LabelWiFiDHCP.Size = new System.Drawing.Size(27, 12);
            this.LabelWiFiDHCP.TabIndex = 26;
            // 
            // ComboBoxWiFiDHCP
            // 
            this.ComboBoxWiFiDHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxWiFiDHCP.FormattingEnabled = true;
            this.ComboBoxWiFiDHCP.Location = new System.Drawing.Point(483, 12);
            this.ComboBoxWiFiDHCP.Name = "ComboBoxWiFiDHCP";
            this.ComboBoxWiFiDHCP.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxWiFiDHCP.TabIndex = 27;
            this.ComboBoxWiFiDHCP.DropDownClosed += new System.EventHandler(this.ComboBox_DropDownClosed);
            this.ComboBoxWiFiDHCP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComboBox_MouseClick);
            this.ComboBoxWiFiDHCP.SelectedIndexChanged += new System.EventHandler(this.ComboBoxWiFiDHCP_SelectedIndexChanged);
            // 
            // LabelWiFiIP
            // 
            this.LabelWiFiIP.AutoSize = true;
            this.LabelWiFiIP.Location = new System.Drawing.Point(345, 42);
            this.LabelWiFiIP.Name = "LabelWiFiIP";
            this.LabelWiFiIP.Size = new System.Drawing.Size(66, 12);
            this.LabelWiFiIP.TabIndex = 28;
            // 
            // EditWiFiIP
            // 
            this.EditWiFiIP.Location = new System.Drawing.Point(483, 38);
            this.EditWiFiIP.Name = "EditWiFiIP";
            this.EditWiFiIP.Size = new System.Drawing.Size(120, 21);
            this.EditWiFiIP.TabIndex = 29;
            this.EditWiFiIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWiFiIP.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelWiFiMask
            // 
            this.LabelWiFiMask.AutoSize = true;
            this.LabelWiFiMask.Location = new System.Drawing.Point(345, 68);
            this.LabelWiFiMask.Name = "LabelWiFiMask";
            this.LabelWiFiMask.Size = new System.Drawing.Size(72, 12);
            this.LabelWiFiMask.TabIndex = 30;
            // 
            // EditWiFiMask
            // 
            this.EditWiFiMask.Location = new System.Drawing.Point(483, 64);
            this.EditWiFiMask.Name = "EditWiFiMask";
            this.EditWiFiMask.Size = new System.Drawing.Size(120, 21);
            this.EditWiFiMask.TabIndex = 31;
            this.EditWiFiMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWiFiMask.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelWiFiGateway
            // 
            this.LabelWiFiGateway.AutoSize = true;
            this.LabelWiFiGateway.Location = new System.Drawing.Point(345, 94);
            this.LabelWiFiGateway.Name = "LabelWiFiGateway";
            this.LabelWiFiGateway.Size = new System.Drawing.Size(46, 12);
            this.LabelWiFiGateway.TabIndex = 32;
            // 
            // EditWiFiGateway
            // 
            this.EditWiFiGateway.Location = new System.Drawing.Point(483, 90);
            this.EditWiFiGateway.Name = "EditWiFiGateway";
            this.EditWiFiGateway.Size = new System.Drawing.Size(120, 21);
            this.EditWiFiGateway.TabIndex = 33;
            this.EditWiFiGateway.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditWiFiGateway.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(345, 120);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 12);
            this.label13.TabIndex = 34;
            // 
            // Edit1Printname
            // 
            this.Edit1Printname.Location = new System.Drawing.Point(483, 116);
            this.Edit1Printname.Name = "Edit1Printname";
            this.Edit1Printname.Size = new System.Drawing.Size(120, 21);
            this.Edit1Printname.TabIndex = 35;
            this.Edit1Printname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.Edit1Printname.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // lblWiFiMacAddr
            // 
            this.lblWiFiMacAddr.AutoSize = true;
            this.lblWiFiMacAddr.Location = new System.Drawing.Point(345, 146);
            this.lblWiFiMacAddr.Name = "lblWiFiMacAddr";
            this.lblWiFiMacAddr.Size = new System.Drawing.Size(72, 12);
            this.lblWiFiMacAddr.TabIndex = 36;
            // 
            // edtWiFiMac
            // 
            this.edtWiFiMac.Location = new System.Drawing.Point(483, 142);
            this.edtWiFiMac.Name = "edtWiFiMac";
            this.edtWiFiMac.Size = new System.Drawing.Size(120, 21);
            this.edtWiFiMac.TabIndex = 37;
            this.edtWiFiMac.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.edtWiFiMac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(345, 172);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(98, 12);
            this.label20.TabIndex = 38;
            this.label20.Text = "Roaming Trigger";
            // 
            // EditWifiTrig
            // 
            this.EditWifiTrig.Location = new System.Drawing.Point(483, 168);
            this.EditWifiTrig.Name = "EditWifiTrig";
            this.EditWifiTrig.Size = new System.Drawing.Size(120, 21);
            this.EditWifiTrig.TabIndex = 39;
            this.EditWifiTrig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditWifiTrig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            this.EditWifiTrig.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(345, 198);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(85, 12);
            this.label21.TabIndex = 40;
            this.label21.Text = "Roaming Delta";
            // 
            // EditWifiDelta
            // 
            this.EditWifiDelta.Location = new System.Drawing.Point(483, 194);
            this.EditWifiDelta.Name = "EditWifiDelta";
            this.EditWifiDelta.Size = new System.Drawing.Size(120, 21);
            this.EditWifiDelta.TabIndex = 41;
            this.EditWifiDelta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditWifiDelta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            this.EditWifiDelta.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(345, 224);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 12);
            this.label23.TabIndex = 42;
            this.label23.Text = "Frequency";
            // 
            // EditFreqSel
            // 
            this.EditFreqSel.Location = new System.Drawing.Point(483, 220);
            this.EditFreqSel.Name = "EditFreqSel";
            this.EditFreqSel.Size = new System.Drawing.Size(120, 21);
            this.EditFreqSel.TabIndex = 43;
            this.EditFreqSel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditFreqSel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            this.EditFreqSel.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(345, 250);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 12);
            this.label19.TabIndex = 44;
            this.label19.Text = "Rejoin";
            // 
            // EditReJoin
            // 
            this.EditReJoin.Location = new System.Drawing.Point(483, 246);
            this.EditReJoin.Name = "EditReJoin";
            this.EditReJoin.Size = new System.Drawing.Size(120, 21);
            this.EditReJoin.TabIndex = 45;
            this.EditReJoin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditReJoin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            this.EditReJoin.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(345, 276);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 12);
            this.label22.TabIndex = 46;
            this.label22.Text = "Command Port";
            // 
            // EditCmdPort
            // 
            this.EditCmdPort.Location = new System.Drawing.Point(483, 272);
            this.EditCmdPort.Name = "EditCmdPort";
            this.EditCmdPort.Size = new System.Drawing.Size(120, 21);
            this.EditCmdPort.TabIndex = 47;
            this.EditCmdPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditCmdPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            this.EditCmdPort.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonWifiAdvanced
            // 
            this.ButtonWifiAdvanced.Location = new System.Drawing.Point(483, 298);
            this.ButtonWifiAdvanced.Name = "ButtonWifiAdvanced";
            this.ButtonWifiAdvanced.Size = new System.Drawing.Size(120, 23);
            this.ButtonWifiAdvanced.TabIndex = 48;
            this.ButtonWifiAdvanced.UseVisualStyleBackColor = true;
            this.ButtonWifiAdvanced.Click += new System.EventHandler(this.ButtonWifiAdvanced_Click);
            // 
            // ButtonScanAPInt
            // 
            this.ButtonScanAPInt.Location = new System.Drawing.Point(12, 298);
            this.ButtonScanAPInt.Name = "ButtonScanAPInt";
            this.ButtonScanAPInt.Size = new System.Drawing.Size(120, 23);
            this.ButtonScanAPInt.TabIndex = 49;
            this.ButtonScanAPInt.UseVisualStyleBackColor = true;
            this.ButtonScanAPInt.Click += new System.EventHandler(this.ButtonScanAP_Click);
            // 
            // listView_int
            // 
            this.listView_int.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.listView_int.FullRowSelect = true;
            this.listView_int.HideSelection = false;
            this.listView_int.Location = new System.Drawing.Point(12, 324);
            this.listView_int.MultiSelect = false;
            this.listView_int.Name = "listView_int";
            this.listView_int.Size = new System.Drawing.Size(314, 100);
            this.listView_int.TabIndex = 50;
            this.listView_int.UseCompatibleStateImageBehavior = false;
            this.listView_int.View = System.Windows.Forms.View.Details;
            this.listView_int.Click += new System.EventHandler(this.listView_int_Click);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Width = 200;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Width = 100;
            // 
            // tab_ethernet
            // 
            this.tab_ethernet.Controls.Add(this.LabelMACAddr);
            this.tab_ethernet.Controls.Add(this.EditMACAddr);
            this.tab_ethernet.Controls.Add(this.RadioGroupDHCP1);
            this.tab_ethernet.Controls.Add(this.RadioGroupDHCP2);
            this.tab_ethernet.Controls.Add(this.LabelIP);
            this.tab_ethernet.Controls.Add(this.EditIP);
            this.tab_ethernet.Controls.Add(this.LabelMask);
            this.tab_ethernet.Controls.Add(this.EditMask);
            this.tab_ethernet.Controls.Add(this.LabelGateWay);
            this.tab_ethernet.Controls.Add(this.EditGateWay);
            this.tab_ethernet.Controls.Add(this.ButtonSetIP);
            this.tab_ethernet.Controls.Add(this.LabelPrinterName);
            this.tab_ethernet.Controls.Add(this.EditPrinterName);
            this.tab_ethernet.Controls.Add(this.ButtonSetPrinterName);
            this.tab_ethernet.Controls.Add(this.LabelRaw);
            this.tab_ethernet.Controls.Add(this.EditRaw);
            this.tab_ethernet.Controls.Add(this.ButtonSetRaw);
            this.tab_ethernet.Location = new System.Drawing.Point(4, 22);
            this.tab_ethernet.Name = "tab_ethernet";
            this.tab_ethernet.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ethernet.Size = new System.Drawing.Size(680, 436);
            this.tab_ethernet.TabIndex = 8;
            this.tab_ethernet.UseVisualStyleBackColor = true;
            // 
            // LabelMACAddr
            // 
            this.LabelMACAddr.AutoSize = true;
            this.LabelMACAddr.Location = new System.Drawing.Point(12, 16);
            this.LabelMACAddr.Name = "LabelMACAddr";
            this.LabelMACAddr.Size = new System.Drawing.Size(72, 12);
            this.LabelMACAddr.TabIndex = 0;
            // 
            // EditMACAddr
            // 
            this.EditMACAddr.Location = new System.Drawing.Point(150, 12);
            this.EditMACAddr.Name = "EditMACAddr";
            this.EditMACAddr.Size = new System.Drawing.Size(120, 21);
            this.EditMACAddr.TabIndex = 1;
            this.EditMACAddr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditMACAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // RadioGroupDHCP1
            // 
            this.RadioGroupDHCP1.AutoSize = true;
            this.RadioGroupDHCP1.Location = new System.Drawing.Point(150, 40);
            this.RadioGroupDHCP1.Name = "RadioGroupDHCP1";
            this.RadioGroupDHCP1.Size = new System.Drawing.Size(46, 16);
            this.RadioGroupDHCP1.TabIndex = 2;
            this.RadioGroupDHCP1.TabStop = true;
            this.RadioGroupDHCP1.Text = "DHCP";
            this.RadioGroupDHCP1.UseVisualStyleBackColor = true;
            this.RadioGroupDHCP1.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            // 
            // RadioGroupDHCP2
            // 
            this.RadioGroupDHCP2.AutoSize = true;
            this.RadioGroupDHCP2.Location = new System.Drawing.Point(220, 40);
            this.RadioGroupDHCP2.Name = "RadioGroupDHCP2";
            this.RadioGroupDHCP2.Size = new System.Drawing.Size(78, 16);
            this.RadioGroupDHCP2.TabIndex = 3;
            this.RadioGroupDHCP2.TabStop = true;
            this.RadioGroupDHCP2.Text = "Static IP";
            this.RadioGroupDHCP2.UseVisualStyleBackColor = true;
            this.RadioGroupDHCP2.CheckedChanged += new System.EventHandler(this.RadioGroupDHCP_CheckedChanged);
            // 
            // LabelIP
            // 
            this.LabelIP.AutoSize = true;
            this.LabelIP.Location = new System.Drawing.Point(12, 68);
            this.LabelIP.Name = "LabelIP";
            this.LabelIP.Size = new System.Drawing.Size(66, 12);
            this.LabelIP.TabIndex = 4;
            this.LabelIP.Text = "IP Address";
            // 
            // EditIP
            // 
            this.EditIP.Location = new System.Drawing.Point(150, 64);
            this.EditIP.Name = "EditIP";
            this.EditIP.Size = new System.Drawing.Size(120, 21);
            this.EditIP.TabIndex = 5;
            this.EditIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditIP.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelMask
            // 
            this.LabelMask.AutoSize = true;
            this.LabelMask.Location = new System.Drawing.Point(12, 94);
            this.LabelMask.Name = "LabelMask";
            this.LabelMask.Size = new System.Drawing.Size(72, 12);
            this.LabelMask.TabIndex = 6;
            // 
            // EditMask
            // 
            this.EditMask.Location = new System.Drawing.Point(150, 90);
            this.EditMask.Name = "EditMask";
            this.EditMask.Size = new System.Drawing.Size(120, 21);
            this.EditMask.TabIndex = 7;
            this.EditMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditMask.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelGateWay
            // 
            this.LabelGateWay.AutoSize = true;
            this.LabelGateWay.Location = new System.Drawing.Point(12, 120);
            this.LabelGateWay.Name = "LabelGateWay";
            this.LabelGateWay.Size = new System.Drawing.Size(46, 12);
            this.LabelGateWay.TabIndex = 8;
            // 
            // EditGateWay
            // 
            this.EditGateWay.Location = new System.Drawing.Point(150, 116);
            this.EditGateWay.Name = "EditGateWay";
            this.EditGateWay.Size = new System.Drawing.Size(120, 21);
            this.EditGateWay.TabIndex = 9;
            this.EditGateWay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditGateWay.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonSetIP
            // 
            this.ButtonSetIP.Location = new System.Drawing.Point(276, 115);
            this.ButtonSetIP.Name = "ButtonSetIP";
            this.ButtonSetIP.Size = new System.Drawing.Size(130, 23);
            this.ButtonSetIP.TabIndex = 10;
            this.ButtonSetIP.UseVisualStyleBackColor = true;
            this.ButtonSetIP.Click += new System.EventHandler(this.ButtonConfigSet_Click);
            // 
            // LabelPrinterName
            // 
            this.LabelPrinterName.AutoSize = true;
            this.LabelPrinterName.Location = new System.Drawing.Point(12, 146);
            this.LabelPrinterName.Name = "LabelPrinterName";
            this.LabelPrinterName.Size = new System.Drawing.Size(79, 12);
            this.LabelPrinterName.TabIndex = 11;
            // 
            // EditPrinterName
            // 
            this.EditPrinterName.Location = new System.Drawing.Point(150, 142);
            this.EditPrinterName.Name = "EditPrinterName";
            this.EditPrinterName.Size = new System.Drawing.Size(120, 21);
            this.EditPrinterName.TabIndex = 12;
            this.EditPrinterName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditPrinterName.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonSetPrinterName
            // 
            this.ButtonSetPrinterName.Location = new System.Drawing.Point(276, 141);
            this.ButtonSetPrinterName.Name = "ButtonSetPrinterName";
            this.ButtonSetPrinterName.Size = new System.Drawing.Size(130, 23);
            this.ButtonSetPrinterName.TabIndex = 13;
            this.ButtonSetPrinterName.UseVisualStyleBackColor = true;
            this.ButtonSetPrinterName.Click += new System.EventHandler(this.ButtonConfigSet_Click);
            // 
            // LabelRaw
            // 
            this.LabelRaw.AutoSize = true;
            this.LabelRaw.Location = new System.Drawing.Point(12, 172);
            this.LabelRaw.Name = "LabelRaw";
            this.LabelRaw.Size = new System.Drawing.Size(53, 12);
            this.LabelRaw.TabIndex = 14;
            // 
            // EditRaw
            // 
            this.EditRaw.Location = new System.Drawing.Point(150, 168);
            this.EditRaw.Name = "EditRaw";
            this.EditRaw.Size = new System.Drawing.Size(120, 21);
            this.EditRaw.TabIndex = 15;
            this.EditRaw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditRaw.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // ButtonSetRaw
            // 
            this.ButtonSetRaw.Location = new System.Drawing.Point(276, 167);
            this.ButtonSetRaw.Name = "ButtonSetRaw";
            this.ButtonSetRaw.Size = new System.Drawing.Size(130, 23);
            this.ButtonSetRaw.TabIndex = 16;
            this.ButtonSetRaw.UseVisualStyleBackColor = true;
            this.ButtonSetRaw.Click += new System.EventHandler(this.ButtonConfigSet_Click);
            // 
            // tab_bluetooth
            // 
            this.tab_bluetooth.Controls.Add(this.rgBTDevType1);
            this.tab_bluetooth.Controls.Add(this.rgBTDevType2);
            this.tab_bluetooth.Controls.Add(this.LabelBTName);
            this.tab_bluetooth.Controls.Add(this.EditBTName);
            this.tab_bluetooth.Controls.Add(this.LabelBTPinCode);
            this.tab_bluetooth.Controls.Add(this.EditBTPinCode);
            this.tab_bluetooth.Controls.Add(this.label9);
            this.tab_bluetooth.Controls.Add(this.EditBTMACAddress);
            this.tab_bluetooth.Controls.Add(this.label10);
            this.tab_bluetooth.Controls.Add(this.EditBTSoftware);
            this.tab_bluetooth.Controls.Add(this.ScanBT);
            this.tab_bluetooth.Controls.Add(this.listView_bt);
            this.tab_bluetooth.Controls.Add(this.label11);
            this.tab_bluetooth.Controls.Add(this.EditBTName_d);
            this.tab_bluetooth.Controls.Add(this.label12);
            this.tab_bluetooth.Controls.Add(this.EditBTMAC_d);
            this.tab_bluetooth.Controls.Add(this.BlueToothMaster);
            this.tab_bluetooth.Controls.Add(this.lblExBTName);
            this.tab_bluetooth.Controls.Add(this.edtExBTName);
            this.tab_bluetooth.Controls.Add(this.lblExBTPinCode);
            this.tab_bluetooth.Controls.Add(this.edtExBTPinCode);
            this.tab_bluetooth.Controls.Add(this.btnEnableExtSetup);
            this.tab_bluetooth.Controls.Add(this.btnSetToModule);
            this.tab_bluetooth.Location = new System.Drawing.Point(4, 22);
            this.tab_bluetooth.Name = "tab_bluetooth";
            this.tab_bluetooth.Padding = new System.Windows.Forms.Padding(3);
            this.tab_bluetooth.Size = new System.Drawing.Size(680, 436);
            this.tab_bluetooth.TabIndex = 9;
            this.tab_bluetooth.UseVisualStyleBackColor = true;
            // 
            // rgBTDevType1
            // 
            this.rgBTDevType1.AutoSize = true;
            this.rgBTDevType1.Location = new System.Drawing.Point(12, 14);
            this.rgBTDevType1.Name = "rgBTDevType1";
            this.rgBTDevType1.Size = new System.Drawing.Size(117, 16);
            this.rgBTDevType1.TabIndex = 0;
            this.rgBTDevType1.TabStop = true;
            this.rgBTDevType1.UseVisualStyleBackColor = true;
            this.rgBTDevType1.CheckedChanged += new System.EventHandler(this.rgBTDevType_CheckedChanged);
            // 
            // rgBTDevType2
            // 
            this.rgBTDevType2.AutoSize = true;
            this.rgBTDevType2.Location = new System.Drawing.Point(345, 14);
            this.rgBTDevType2.Name = "rgBTDevType2";
            this.rgBTDevType2.Size = new System.Drawing.Size(117, 16);
            this.rgBTDevType2.TabIndex = 1;
            this.rgBTDevType2.TabStop = true;
            this.rgBTDevType2.UseVisualStyleBackColor = true;
            this.rgBTDevType2.CheckedChanged += new System.EventHandler(this.rgBTDevType_CheckedChanged);
            // 
            // LabelBTName
            // 
            this.LabelBTName.AutoSize = true;
            this.LabelBTName.Location = new System.Drawing.Point(12, 42);
            this.LabelBTName.Name = "LabelBTName";
            this.LabelBTName.Size = new System.Drawing.Size(131, 12);
            this.LabelBTName.TabIndex = 2;
            // 
            // EditBTName
            // 
            this.EditBTName.Location = new System.Drawing.Point(150, 38);
            this.EditBTName.Name = "EditBTName";
            this.EditBTName.Size = new System.Drawing.Size(120, 21);
            this.EditBTName.TabIndex = 3;
            this.EditBTName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditBTName.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // LabelBTPinCode
            // 
            this.LabelBTPinCode.AutoSize = true;
            this.LabelBTPinCode.Location = new System.Drawing.Point(12, 68);
            this.LabelBTPinCode.Name = "LabelBTPinCode";
            this.LabelBTPinCode.Size = new System.Drawing.Size(118, 12);
            this.LabelBTPinCode.TabIndex = 4;
            // 
            // EditBTPinCode
            // 
            this.EditBTPinCode.Location = new System.Drawing.Point(150, 64);
            this.EditBTPinCode.Name = "EditBTPinCode";
            this.EditBTPinCode.Size = new System.Drawing.Size(120, 21);
            this.EditBTPinCode.TabIndex = 5;
            this.EditBTPinCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Data_human_input);
            this.EditBTPinCode.TextChanged += new System.EventHandler(this.Data_field_change);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 12);
            this.label9.TabIndex = 6;
            // 
            // EditBTMACAddress
            // 
            this.EditBTMACAddress.Location = new System.Drawing.Point(150, 90);
            this.EditBTMACAddress.Name = "EditBTMACAddress";
            this.EditBTMACAddress.Size = new System.Drawing.Size(120, 21);
            this.EditBTMACAddress.TabIndex = 7;
            this.EditBTMACAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditBTMACAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 12);
            this.label10.TabIndex = 8;
            // 
            // EditBTSoftware
            // 
            this.EditBTSoftware.Location = new System.Drawing.Point(150, 116);
            this.EditBTSoftware.Name = "EditBTSoftware";
            this.EditBTSoftware.Size = new System.Drawing.Size(120, 21);
            this.EditBTSoftware.TabIndex = 9;
            this.EditBTSoftware.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditBTSoftware.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // ScanBT
            // 
            this.ScanBT.Location = new System.Drawing.Point(12, 142);
            this.ScanBT.Name = "ScanBT";
            this.ScanBT.Size = new System.Drawing.Size(200, 23);
            this.ScanBT.TabIndex = 10;
            this.ScanBT.UseVisualStyleBackColor = true;
            this.ScanBT.Click += new System.EventHandler(this.ScanBT_Click);
            // 
            // listView_bt
            // 
            this.listView_bt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.listView_bt.FullRowSelect = true;
            this.listView_bt.HideSelection = false;
            this.listView_bt.Location = new System.Drawing.Point(12, 168);
            this.listView_bt.MultiSelect = false;
            this.listView_bt.Name = "listView_bt";
            this.listView_bt.Size = new System.Drawing.Size(314, 100);
            this.listView_bt.TabIndex = 11;
            this.listView_bt.UseCompatibleStateImageBehavior = false;
            this.listView_bt.View = System.Windows.Forms.View.Details;
            this.listView_bt.SelectedIndexChanged += new System.EventHandler(this.listView_bt_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Width = 150;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 12);
            this.label11.TabIndex = 12;
            // 
            // EditBTName_d
            // 
            this.EditBTName_d.Location = new System.Drawing.Point(150, 272);
            this.EditBTName_d.Name = "EditBTName_d";
            this.EditBTName_d.Size = new System.Drawing.Size(120, 21);
            this.EditBTName_d.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 302);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 12);
            this.label12.TabIndex = 14;
            // 
            // EditBTMAC_d
            // 
            this.EditBTMAC_d.Location = new System.Drawing.Point(150, 298);
            this.EditBTMAC_d.Name = "EditBTMAC_d";
            this.EditBTMAC_d.Size = new System.Drawing.Size(120, 21);
            this.EditBTMAC_d.TabIndex = 15;
            // 
            // BlueToothMaster
            // 
            this.BlueToothMaster.Location = new System.Drawing.Point(12, 324);
            this.BlueToothMaster.Name = "BlueToothMaster";
            this.BlueToothMaster.Size = new System.Drawing.Size(250, 23);
            this.BlueToothMaster.TabIndex = 16;
            this.BlueToothMaster.UseVisualStyleBackColor = true;
            this.BlueToothMaster.Click += new System.EventHandler(this.BlueToothMaster_Click);
            // 
            // lblExBTName
            // 
            this.lblExBTName.AutoSize = true;
            this.lblExBTName.Location = new System.Drawing.Point(345, 42);
            this.lblExBTName.Name = "lblExBTName";
            this.lblExBTName.Size = new System.Drawing.Size(131, 12);
            this.lblExBTName.TabIndex = 17;
            // 
            // edtExBTName
            // 
            this.edtExBTName.Enabled = false;
            this.edtExBTName.Location = new System.Drawing.Point(483, 38);
            this.edtExBTName.Name = "edtExBTName";
            this.edtExBTName.Size = new System.Drawing.Size(120, 21);
            this.edtExBTName.TabIndex = 18;
            // 
            // lblExBTPinCode
            // 
            this.lblExBTPinCode.AutoSize = true;
            this.lblExBTPinCode.Location = new System.Drawing.Point(345, 68);
            this.lblExBTPinCode.Name = "lblExBTPinCode";
            this.lblExBTPinCode.Size = new System.Drawing.Size(118, 12);
            this.lblExBTPinCode.TabIndex = 19;
            // 
            // edtExBTPinCode
            // 
            this.edtExBTPinCode.Enabled = false;
            this.edtExBTPinCode.Location = new System.Drawing.Point(483, 64);
            this.edtExBTPinCode.Name = "edtExBTPinCode";
            this.edtExBTPinCode.Size = new System.Drawing.Size(120, 21);
            this.edtExBTPinCode.TabIndex = 20;
            // 
            // btnEnableExtSetup
            // 
            this.btnEnableExtSetup.Location = new System.Drawing.Point(345, 90);
            this.btnEnableExtSetup.Name = "btnEnableExtSetup";
            this.btnEnableExtSetup.Size = new System.Drawing.Size(120, 23);
            this.btnEnableExtSetup.TabIndex = 21;
            this.btnEnableExtSetup.UseVisualStyleBackColor = true;
            this.btnEnableExtSetup.Click += new System.EventHandler(this.btnEnableExtSetup_Click);
            // 
            // btnSetToModule
            // 
            this.btnSetToModule.Enabled = false;
            this.btnSetToModule.Location = new System.Drawing.Point(483, 90);
            this.btnSetToModule.Name = "btnSetToModule";
            this.btnSetToModule.Size = new System.Drawing.Size(120, 23);
            this.btnSetToModule.TabIndex = 22;
            this.btnSetToModule.UseVisualStyleBackColor = true;
            this.btnSetToModule.Click += new System.EventHandler(this.btnSetToModule_Click);
            // 
            // tab_info
            // 
            this.tab_info.Controls.Add(this.LabelVersion);
            this.tab_info.Controls.Add(this.EditVersion);
            this.tab_info.Controls.Add(this.LabelSerial);
            this.tab_info.Controls.Add(this.EditSerial);
            this.tab_info.Controls.Add(this.LabelStatus);
            this.tab_info.Controls.Add(this.EditStatus);
            this.tab_info.Controls.Add(this.LabelChecksum);
            this.tab_info.Controls.Add(this.EditChecksum);
            this.tab_info.Controls.Add(this.label1);
            this.tab_info.Controls.Add(this.LabelMilage);
            this.tab_info.Controls.Add(this.EditMilage);
            this.tab_info.Controls.Add(this.EditResetMilage);
            this.tab_info.Controls.Add(this.LabelCuttingCounter);
            this.tab_info.Controls.Add(this.EditCuttingCounter);
            this.tab_info.Controls.Add(this.EditResetCuttingCounter);
            this.tab_info.Location = new System.Drawing.Point(4, 22);
            this.tab_info.Name = "tab_info";
            this.tab_info.Padding = new System.Windows.Forms.Padding(3);
            this.tab_info.Size = new System.Drawing.Size(680, 436);
            this.tab_info.TabIndex = 10;
            this.tab_info.UseVisualStyleBackColor = true;
            // 
            // LabelVersion
            // 
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new System.Drawing.Point(12, 16);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new System.Drawing.Size(46, 12);
            this.LabelVersion.TabIndex = 0;
            // 
            // EditVersion
            // 
            this.EditVersion.Location = new System.Drawing.Point(150, 12);
            this.EditVersion.Name = "EditVersion";
            this.EditVersion.Size = new System.Drawing.Size(300, 21);
            this.EditVersion.TabIndex = 1;
            this.EditVersion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelSerial
            // 
            this.LabelSerial.AutoSize = true;
            this.LabelSerial.Location = new System.Drawing.Point(12, 42);
            this.LabelSerial.Name = "LabelSerial";
            this.LabelSerial.Size = new System.Drawing.Size(59, 12);
            this.LabelSerial.TabIndex = 2;
            // 
            // EditSerial
            // 
            this.EditSerial.Location = new System.Drawing.Point(150, 38);
            this.EditSerial.Name = "EditSerial";
            this.EditSerial.Size = new System.Drawing.Size(120, 21);
            this.EditSerial.TabIndex = 3;
            this.EditSerial.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditSerial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelStatus
            // 
            this.LabelStatus.AutoSize = true;
            this.LabelStatus.Location = new System.Drawing.Point(12, 68);
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(92, 12);
            this.LabelStatus.TabIndex = 4;
            // 
            // EditStatus
            // 
            this.EditStatus.Location = new System.Drawing.Point(150, 64);
            this.EditStatus.Name = "EditStatus";
            this.EditStatus.Size = new System.Drawing.Size(120, 21);
            this.EditStatus.TabIndex = 5;
            this.EditStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelChecksum
            // 
            this.LabelChecksum.AutoSize = true;
            this.LabelChecksum.Location = new System.Drawing.Point(12, 94);
            this.LabelChecksum.Name = "LabelChecksum";
            this.LabelChecksum.Size = new System.Drawing.Size(59, 12);
            this.LabelChecksum.TabIndex = 6;
            // 
            // EditChecksum
            // 
            this.EditChecksum.Location = new System.Drawing.Point(150, 90);
            this.EditChecksum.Name = "EditChecksum";
            this.EditChecksum.Size = new System.Drawing.Size(120, 21);
            this.EditChecksum.TabIndex = 7;
            this.EditChecksum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditChecksum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(276, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "Resettable";
            // 
            // LabelMilage
            // 
            this.LabelMilage.AutoSize = true;
            this.LabelMilage.Location = new System.Drawing.Point(12, 146);
            this.LabelMilage.Name = "LabelMilage";
            this.LabelMilage.Size = new System.Drawing.Size(46, 12);
            this.LabelMilage.TabIndex = 9;
            // 
            // EditMilage
            // 
            this.EditMilage.Location = new System.Drawing.Point(150, 142);
            this.EditMilage.Name = "EditMilage";
            this.EditMilage.Size = new System.Drawing.Size(120, 21);
            this.EditMilage.TabIndex = 10;
            this.EditMilage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditMilage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // EditResetMilage
            // 
            this.EditResetMilage.Location = new System.Drawing.Point(276, 142);
            this.EditResetMilage.Name = "EditResetMilage";
            this.EditResetMilage.Size = new System.Drawing.Size(120, 21);
            this.EditResetMilage.TabIndex = 11;
            this.EditResetMilage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditResetMilage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // LabelCuttingCounter
            // 
            this.LabelCuttingCounter.AutoSize = true;
            this.LabelCuttingCounter.Location = new System.Drawing.Point(12, 172);
            this.LabelCuttingCounter.Name = "LabelCuttingCounter";
            this.LabelCuttingCounter.Size = new System.Drawing.Size(98, 12);
            this.LabelCuttingCounter.TabIndex = 12;
            // 
            // EditCuttingCounter
            // 
            this.EditCuttingCounter.Location = new System.Drawing.Point(150, 168);
            this.EditCuttingCounter.Name = "EditCuttingCounter";
            this.EditCuttingCounter.Size = new System.Drawing.Size(120, 21);
            this.EditCuttingCounter.TabIndex = 13;
            this.EditCuttingCounter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditCuttingCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // EditResetCuttingCounter
            // 
            this.EditResetCuttingCounter.Location = new System.Drawing.Point(276, 168);
            this.EditResetCuttingCounter.Name = "EditResetCuttingCounter";
            this.EditResetCuttingCounter.Size = new System.Drawing.Size(120, 21);
            this.EditResetCuttingCounter.TabIndex = 14;
            this.EditResetCuttingCounter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReadOnly_KeyDown);
            this.EditResetCuttingCounter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReadOnly_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 12);
            this.label2.TabIndex = 0;
            // 
            // ComboPrinter
            // 
            this.ComboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboPrinter.FormattingEnabled = true;
            this.ComboPrinter.Location = new System.Drawing.Point(70, 12);
            this.ComboPrinter.Name = "ComboPrinter";
            this.ComboPrinter.Size = new System.Drawing.Size(300, 20);
            this.ComboPrinter.TabIndex = 1;
            this.ComboPrinter.Click += new System.EventHandler(this.ComboPrinter_Click);
            this.ComboPrinter.SelectedIndexChanged += new System.EventHandler(this.ComboPrinter_SelectedIndexChanged);
            // 
            // ButtonRead
            // 
            this.ButtonRead.Location = new System.Drawing.Point(390, 11);
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Size = new System.Drawing.Size(100, 23);
            this.ButtonRead.TabIndex = 2;
            this.ButtonRead.UseVisualStyleBackColor = true;
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // ButtonConfigSet
            // 
            this.ButtonConfigSet.Location = new System.Drawing.Point(500, 11);
            this.ButtonConfigSet.Name = "ButtonConfigSet";
            this.ButtonConfigSet.Size = new System.Drawing.Size(100, 23);
            this.ButtonConfigSet.TabIndex = 3;
            this.ButtonConfigSet.UseVisualStyleBackColor = true;
            this.ButtonConfigSet.Click += new System.EventHandler(this.ButtonConfigSet_Click);
            // 
            // ProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 519);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ComboPrinter);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.ButtonConfigSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Printer Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileForm_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.tab_basic.ResumeLayout(false);
            this.tab_basic.PerformLayout();
            this.tab_advanced.ResumeLayout(false);
            this.tab_advanced.PerformLayout();
            this.tab_z.ResumeLayout(false);
            this.tab_z.PerformLayout();
            this.tab_d.ResumeLayout(false);
            this.tab_d.PerformLayout();
            this.tab_c.ResumeLayout(false);
            this.tab_c.PerformLayout();
            this.tab_s.ResumeLayout(false);
            this.tab_s.PerformLayout();
            this.tab_rs232.ResumeLayout(false);
            this.tab_rs232.PerformLayout();
            this.tab_wifi.ResumeLayout(false);
            this.tab_wifi.PerformLayout();
            this.tab_ethernet.ResumeLayout(false);
            this.tab_ethernet.PerformLayout();
            this.tab_bluetooth.ResumeLayout(false);
            this.tab_bluetooth.PerformLayout();
            this.tab_info.ResumeLayout(false);
            this.tab_info.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
