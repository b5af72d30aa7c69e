using System;

namespace NewDiagTool {
    partial class SetupForm {
		private Registry registry;
        private Microsoft.Win32.RegistryKey rkApp;

        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public SetupForm(System.Collections.SortedList language_data, ref Registry registry) {
            InitializeComponent();
            Parser.set_control_font(Controls);
            this.registry = registry;
            label4.Visible = Globol._support_target;
            label5.Visible = Globol._support_target;
            check_show_capacity.Visible = Globol._support_target;
            check_show_life.Visible = Globol._support_target;
            check_warning_capacity.Visible = Globol._support_target;
            text_capacity.Visible = Globol._support_target;
            label8.Visible = Globol._support_target || Globol._support_id_service;
            text_control_port.Visible = Globol._support_target || Globol._support_id_service;
            label9.Visible = Globol._support_target || Globol._support_id_service;
            text_data_port.Visible = Globol._support_target || Globol._support_id_service;
            Text = language_data["ButtonSetupStr"].ToString();
            label2.Text = language_data["LabelRunStartupStr"].ToString();
            Button_Export.Text = language_data["ButtonSettingExportStr"].ToString();
            Button_Import.Text = language_data["ButtonSettingImportStr"].ToString();
            label1.Text = language_data["ButtonScanStr"].ToString();
            label3.Text= language_data["LabelMainUIDownloadStr"].ToString();
            
            rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            if (rkApp == null || Globol._linux_version) {
                Combo_Startup.Enabled = false;
            } else {
                Combo_Startup.SelectedIndex = (rkApp.GetValue(Registry._reg_name) == null) ? 0 : 1;
            }
            //-- Battery setting --
            check_show_capacity_CheckedChanged(null, null);
            int index;
            index = Parser.IsNumeric(registry.get_registry(Registry._reg_battery_show_capacity)) ? Convert.ToInt32(registry.get_registry(Registry._reg_battery_show_capacity)) : 0;
            if (index > 1) index = 0;
            check_show_capacity.Checked = index == 1;
            index = Parser.IsNumeric(registry.get_registry(Registry._reg_battery_show_life)) ? Convert.ToInt32(registry.get_registry(Registry._reg_battery_show_life)) : 0;
            if (index > 1) index = 0;
            check_show_life.Checked = index == 1;
            index = Parser.IsNumeric(registry.get_registry(Registry._reg_battery_warning_capacity)) ? Convert.ToInt32(registry.get_registry(Registry._reg_battery_warning_capacity)) : 0;
            if (index > 1) index = 0;
            check_warning_capacity.Checked = index == 1;
            text_capacity.Text = registry.get_registry(Registry._reg_battery_capacity_value);
			
			index = Parser.IsNumeric(registry.get_registry(Registry._reg_show_offline_printer)) ? Convert.ToInt32(registry.get_registry(Registry._reg_show_offline_printer)) : 1;
			if (index > 1) index = 1;
			Combo_show_offline.SelectedIndex = index;
			text_control_port.Text = registry.get_registry(Registry._reg_tpm_command_port);
			text_data_port.Text = registry.get_registry(Registry._reg_tpm_data_port);
			
            //-- Printer search setting --
            if (!Globol._support_main_UI_download_file_and_disable_auto_discovery) {
                if (!registry.find_registry(Registry._reg_manual_pooling)) registry.set_registry(Registry._reg_manual_pooling, 0);
                index = Parser.IsNumeric(registry.get_registry(Registry._reg_manual_pooling)) ? Convert.ToInt32(registry.get_registry(Registry._reg_manual_pooling)) : 0;
                if (index > 1) index = 0;
                Combo_Pooling.SelectedIndex = index;
                index = Parser.IsNumeric(registry.get_registry(Registry._reg_main_ui_download)) ? Convert.ToInt32(registry.get_registry(Registry._reg_main_ui_download)) : 0;
                if (index > 1) index = 0;
                Combo_MainUI.SelectedIndex = index;
                index = Parser.IsNumeric(registry.get_registry(Registry._reg_auto_search_network)) ? Convert.ToInt32(registry.get_registry(Registry._reg_auto_search_network)) : 1;
                if (index > 1) index = 1;
                Combo_Auto_Search.SelectedIndex = index;
            } else {
                Combo_Pooling.Enabled = false;
                Combo_Pooling.SelectedIndex = 1;
                Combo_MainUI.Enabled = false;
                Combo_MainUI.SelectedIndex = 1;
                label7.Visible = Combo_Auto_Search.Visible = false;
            }
        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
			this.Button_Import = new System.Windows.Forms.Button();
			this.Button_Export = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.Combo_Pooling = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Combo_Startup = new System.Windows.Forms.ComboBox();
			this.Combo_MainUI = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.check_show_capacity = new System.Windows.Forms.CheckBox();
			this.check_show_life = new System.Windows.Forms.CheckBox();
			this.check_warning_capacity = new System.Windows.Forms.CheckBox();
			this.text_capacity = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.Combo_Auto_Search = new System.Windows.Forms.ComboBox();
			this.Combo_show_offline = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.text_control_port = new System.Windows.Forms.TextBox();
			this.text_data_port = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Button_Import
			// 
			this.Button_Import.Location = new System.Drawing.Point(175, 305);
			this.Button_Import.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Button_Import.Name = "Button_Import";
			this.Button_Import.Size = new System.Drawing.Size(157, 31);
			this.Button_Import.TabIndex = 132;
			this.Button_Import.Text = "Setting Import";
			this.Button_Import.UseVisualStyleBackColor = true;
			this.Button_Import.Click += new System.EventHandler(this.import_Click);
			// 
			// Button_Export
			// 
			this.Button_Export.Location = new System.Drawing.Point(12, 305);
			this.Button_Export.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Button_Export.Name = "Button_Export";
			this.Button_Export.Size = new System.Drawing.Size(157, 31);
			this.Button_Export.TabIndex = 131;
			this.Button_Export.Text = "Setting Export";
			this.Button_Export.UseVisualStyleBackColor = true;
			this.Button_Export.Click += new System.EventHandler(this.export_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(173, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 15);
			this.label1.TabIndex = 134;
			this.label1.Text = "label1";
			// 
			// Combo_Pooling
			// 
			this.Combo_Pooling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_Pooling.FormattingEnabled = true;
			this.Combo_Pooling.Items.AddRange(new object[] {
            "Auto",
            "Manual"});
			this.Combo_Pooling.Location = new System.Drawing.Point(175, 80);
			this.Combo_Pooling.Name = "Combo_Pooling";
			this.Combo_Pooling.Size = new System.Drawing.Size(100, 23);
			this.Combo_Pooling.TabIndex = 135;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 15);
			this.label2.TabIndex = 136;
			this.label2.Text = "label2";
			// 
			// Combo_Startup
			// 
			this.Combo_Startup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_Startup.FormattingEnabled = true;
			this.Combo_Startup.Items.AddRange(new object[] {
            "OFF",
            "ON"});
			this.Combo_Startup.Location = new System.Drawing.Point(16, 29);
			this.Combo_Startup.Name = "Combo_Startup";
			this.Combo_Startup.Size = new System.Drawing.Size(100, 23);
			this.Combo_Startup.TabIndex = 137;
			// 
			// Combo_MainUI
			// 
			this.Combo_MainUI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_MainUI.FormattingEnabled = true;
			this.Combo_MainUI.Items.AddRange(new object[] {
            "OFF",
            "ON"});
			this.Combo_MainUI.Location = new System.Drawing.Point(175, 29);
			this.Combo_MainUI.Name = "Combo_MainUI";
			this.Combo_MainUI.Size = new System.Drawing.Size(100, 23);
			this.Combo_MainUI.TabIndex = 139;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(173, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 15);
			this.label3.TabIndex = 138;
			this.label3.Text = "label3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(12, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 15);
			this.label4.TabIndex = 140;
			this.label4.Text = "--- Battery Status ---";
			// 
			// check_show_capacity
			// 
			this.check_show_capacity.AutoSize = true;
			this.check_show_capacity.Location = new System.Drawing.Point(16, 225);
			this.check_show_capacity.Name = "check_show_capacity";
			this.check_show_capacity.Size = new System.Drawing.Size(144, 19);
			this.check_show_capacity.TabIndex = 141;
			this.check_show_capacity.Text = "Display Batt. Capacity";
			this.check_show_capacity.UseVisualStyleBackColor = true;
			this.check_show_capacity.CheckedChanged += new System.EventHandler(this.check_show_capacity_CheckedChanged);
			// 
			// check_show_life
			// 
			this.check_show_life.AutoSize = true;
			this.check_show_life.Location = new System.Drawing.Point(16, 275);
			this.check_show_life.Name = "check_show_life";
			this.check_show_life.Size = new System.Drawing.Size(117, 19);
			this.check_show_life.TabIndex = 142;
			this.check_show_life.Text = "Display Batt. Life";
			this.check_show_life.UseVisualStyleBackColor = true;
			this.check_show_life.CheckedChanged += new System.EventHandler(this.check_show_health_CheckedChanged);
			// 
			// check_warning_capacity
			// 
			this.check_warning_capacity.AutoSize = true;
			this.check_warning_capacity.Location = new System.Drawing.Point(34, 250);
			this.check_warning_capacity.Name = "check_warning_capacity";
			this.check_warning_capacity.Size = new System.Drawing.Size(197, 19);
			this.check_warning_capacity.TabIndex = 143;
			this.check_warning_capacity.Text = "Warning if battery capacity is <=";
			this.check_warning_capacity.UseVisualStyleBackColor = true;
			// 
			// text_capacity
			// 
			this.text_capacity.Location = new System.Drawing.Point(233, 248);
			this.text_capacity.Name = "text_capacity";
			this.text_capacity.Size = new System.Drawing.Size(40, 21);
			this.text_capacity.TabIndex = 145;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(276, 250);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(18, 15);
			this.label5.TabIndex = 146;
			this.label5.Text = "%";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(13, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(127, 14);
			this.label7.TabIndex = 149;
			this.label7.Text = "Auto search for network";
			// 
			// Combo_Auto_Search
			// 
			this.Combo_Auto_Search.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_Auto_Search.FormattingEnabled = true;
			this.Combo_Auto_Search.Items.AddRange(new object[] {
            "OFF",
            "ON"});
			this.Combo_Auto_Search.Location = new System.Drawing.Point(16, 80);
			this.Combo_Auto_Search.Name = "Combo_Auto_Search";
			this.Combo_Auto_Search.Size = new System.Drawing.Size(100, 23);
			this.Combo_Auto_Search.TabIndex = 150;
			// 
			// Combo_show_offline
			// 
			this.Combo_show_offline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Combo_show_offline.FormattingEnabled = true;
			this.Combo_show_offline.Items.AddRange(new object[] {
            "OFF",
            "ON"});
			this.Combo_show_offline.Location = new System.Drawing.Point(16, 131);
			this.Combo_show_offline.Name = "Combo_show_offline";
			this.Combo_show_offline.Size = new System.Drawing.Size(100, 23);
			this.Combo_show_offline.TabIndex = 152;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(13, 113);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 15);
			this.label6.TabIndex = 151;
			this.label6.Text = "Show offline printer";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(173, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(118, 15);
			this.label8.TabIndex = 153;
			this.label8.Text = "TPM Command Port";
			// 
			// text_control_port
			// 
			this.text_control_port.Location = new System.Drawing.Point(176, 131);
			this.text_control_port.Name = "text_control_port";
			this.text_control_port.Size = new System.Drawing.Size(99, 21);
			this.text_control_port.TabIndex = 154;
			// 
			// text_data_port
			// 
			this.text_data_port.Location = new System.Drawing.Point(176, 182);
			this.text_data_port.Name = "text_data_port";
			this.text_data_port.Size = new System.Drawing.Size(99, 21);
			this.text_data_port.TabIndex = 156;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.Location = new System.Drawing.Point(173, 164);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(85, 15);
			this.label9.TabIndex = 155;
			this.label9.Text = "TPM Data Port";
			// 
			// SetupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 349);
			this.Controls.Add(this.text_data_port);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.text_control_port);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.Combo_show_offline);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.Combo_Auto_Search);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.text_capacity);
			this.Controls.Add(this.check_warning_capacity);
			this.Controls.Add(this.check_show_life);
			this.Controls.Add(this.check_show_capacity);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Combo_MainUI);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.Combo_Startup);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Combo_Pooling);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Button_Import);
			this.Controls.Add(this.Button_Export);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetupForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setup Form";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button Button_Import;
        private System.Windows.Forms.Button Button_Export;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Combo_Pooling;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Combo_Startup;
        private System.Windows.Forms.ComboBox Combo_MainUI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox check_show_capacity;
        private System.Windows.Forms.CheckBox check_show_life;
        private System.Windows.Forms.CheckBox check_warning_capacity;
        private System.Windows.Forms.TextBox text_capacity;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox Combo_Auto_Search;
        private System.Windows.Forms.ComboBox Combo_show_offline;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox text_control_port;
        private System.Windows.Forms.TextBox text_data_port;
        private System.Windows.Forms.Label label9;
    }
}
