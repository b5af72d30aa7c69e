namespace NewDiagTool
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView_printer = new System.Windows.Forms.ListView();
            this.ColumnStatus = new System.Windows.Forms.ColumnHeader();
            this.ColumnPrinterName = new System.Windows.Forms.ColumnHeader();
            this.ColumnIpAddress = new System.Windows.Forms.ColumnHeader();
            this.ColumnModelName = new System.Windows.Forms.ColumnHeader();
            this.ColumnVersion = new System.Windows.Forms.ColumnHeader();
            this.ColumnInterface = new System.Windows.Forms.ColumnHeader();
            this.ButtonScan = new System.Windows.Forms.Button();
            this.ButtonPrinterConfig = new System.Windows.Forms.Button();
            this.ButtonFileManager = new System.Windows.Forms.Button();
            this.ButtonCommandTool = new System.Windows.Forms.Button();
            this.ButtonPrinterFunction = new System.Windows.Forms.Button();
            this.ButtonBitmapFont = new System.Windows.Forms.Button();
            this.ButtonRTCSetup = new System.Windows.Forms.Button();
            this.ButtonDescription = new System.Windows.Forms.Button();
            this.ButtonSetup = new System.Windows.Forms.Button();
            this.timer_discover = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listView_printer
            // 
            this.listView_printer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_printer.CheckBoxes = true;
            this.listView_printer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnStatus,
            this.ColumnPrinterName,
            this.ColumnIpAddress,
            this.ColumnModelName,
            this.ColumnVersion,
            this.ColumnInterface});
            this.listView_printer.FullRowSelect = true;
            this.listView_printer.Location = new System.Drawing.Point(12, 12);
            this.listView_printer.Name = "listView_printer";
            this.listView_printer.Size = new System.Drawing.Size(660, 417);
            this.listView_printer.TabIndex = 0;
            this.listView_printer.UseCompatibleStateImageBehavior = false;
            this.listView_printer.View = System.Windows.Forms.View.Details;
            this.listView_printer.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_printer_ItemChecked);
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.Width = 110;
            // 
            // ColumnPrinterName
            // 
            this.ColumnPrinterName.Width = 150;
            // 
            // ColumnIpAddress
            // 
            this.ColumnIpAddress.Width = 110;
            // 
            // ColumnModelName
            // 
            this.ColumnModelName.Width = 110;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.Width = 80;
            // 
            // ColumnInterface
            // 
            this.ColumnInterface.Width = 80;
            // 
            // ButtonScan
            // 
            this.ButtonScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonScan.Location = new System.Drawing.Point(684, 12);
            this.ButtonScan.Name = "ButtonScan";
            this.ButtonScan.Size = new System.Drawing.Size(170, 30);
            this.ButtonScan.TabIndex = 1;
            this.ButtonScan.Text = "Discover Device";
            this.ButtonScan.UseVisualStyleBackColor = true;
            this.ButtonScan.Click += new System.EventHandler(this.ButtonScan_Click);
            // 
            // ButtonPrinterConfig
            // 
            this.ButtonPrinterConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPrinterConfig.Location = new System.Drawing.Point(684, 50);
            this.ButtonPrinterConfig.Name = "ButtonPrinterConfig";
            this.ButtonPrinterConfig.Size = new System.Drawing.Size(170, 30);
            this.ButtonPrinterConfig.TabIndex = 2;
            this.ButtonPrinterConfig.Text = "Printer Configuration";
            this.ButtonPrinterConfig.UseVisualStyleBackColor = true;
            this.ButtonPrinterConfig.Click += new System.EventHandler(this.ButtonPrinterConfig_Click);
            // 
            // ButtonFileManager
            // 
            this.ButtonFileManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonFileManager.Location = new System.Drawing.Point(684, 88);
            this.ButtonFileManager.Name = "ButtonFileManager";
            this.ButtonFileManager.Size = new System.Drawing.Size(170, 30);
            this.ButtonFileManager.TabIndex = 3;
            this.ButtonFileManager.Text = "File Manager";
            this.ButtonFileManager.UseVisualStyleBackColor = true;
            this.ButtonFileManager.Click += new System.EventHandler(this.ButtonFileManager_Click);
            // 
            // ButtonCommandTool
            // 
            this.ButtonCommandTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCommandTool.Location = new System.Drawing.Point(684, 126);
            this.ButtonCommandTool.Name = "ButtonCommandTool";
            this.ButtonCommandTool.Size = new System.Drawing.Size(170, 30);
            this.ButtonCommandTool.TabIndex = 4;
            this.ButtonCommandTool.Text = "Command Tool";
            this.ButtonCommandTool.UseVisualStyleBackColor = true;
            this.ButtonCommandTool.Click += new System.EventHandler(this.ButtonCommandTool_Click);
            // 
            // ButtonPrinterFunction
            // 
            this.ButtonPrinterFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonPrinterFunction.Location = new System.Drawing.Point(684, 164);
            this.ButtonPrinterFunction.Name = "ButtonPrinterFunction";
            this.ButtonPrinterFunction.Size = new System.Drawing.Size(170, 30);
            this.ButtonPrinterFunction.TabIndex = 5;
            this.ButtonPrinterFunction.Text = "Printer Function";
            this.ButtonPrinterFunction.UseVisualStyleBackColor = true;
            this.ButtonPrinterFunction.Click += new System.EventHandler(this.ButtonPrinterFunction_Click);
            // 
            // ButtonBitmapFont
            // 
            this.ButtonBitmapFont.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonBitmapFont.Location = new System.Drawing.Point(684, 202);
            this.ButtonBitmapFont.Name = "ButtonBitmapFont";
            this.ButtonBitmapFont.Size = new System.Drawing.Size(170, 30);
            this.ButtonBitmapFont.TabIndex = 6;
            this.ButtonBitmapFont.Text = "Bitmap Font Manager";
            this.ButtonBitmapFont.UseVisualStyleBackColor = true;
            this.ButtonBitmapFont.Click += new System.EventHandler(this.ButtonBitmapFont_Click);
            // 
            // ButtonRTCSetup
            // 
            this.ButtonRTCSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRTCSetup.Location = new System.Drawing.Point(684, 240);
            this.ButtonRTCSetup.Name = "ButtonRTCSetup";
            this.ButtonRTCSetup.Size = new System.Drawing.Size(170, 30);
            this.ButtonRTCSetup.TabIndex = 7;
            this.ButtonRTCSetup.Text = "RTC Setup";
            this.ButtonRTCSetup.UseVisualStyleBackColor = true;
            this.ButtonRTCSetup.Click += new System.EventHandler(this.ButtonRTCSetup_Click);
            // 
            // ButtonDescription
            // 
            this.ButtonDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDescription.Location = new System.Drawing.Point(684, 278);
            this.ButtonDescription.Name = "ButtonDescription";
            this.ButtonDescription.Size = new System.Drawing.Size(170, 30);
            this.ButtonDescription.TabIndex = 8;
            this.ButtonDescription.Text = "Manual Name";
            this.ButtonDescription.UseVisualStyleBackColor = true;
            this.ButtonDescription.Click += new System.EventHandler(this.ButtonDescription_Click);
            // 
            // ButtonSetup
            // 
            this.ButtonSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonSetup.Location = new System.Drawing.Point(684, 316);
            this.ButtonSetup.Name = "ButtonSetup";
            this.ButtonSetup.Size = new System.Drawing.Size(170, 30);
            this.ButtonSetup.TabIndex = 9;
            this.ButtonSetup.Text = "Setup";
            this.ButtonSetup.UseVisualStyleBackColor = true;
            this.ButtonSetup.Click += new System.EventHandler(this.ButtonSetup_Click);
            // 
            // timer_discover
            // 
            this.timer_discover.Interval = 1000;
            this.timer_discover.Tick += new System.EventHandler(this.timer_discover_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(866, 441);
            this.Controls.Add(this.ButtonScan);
            this.Controls.Add(this.ButtonPrinterConfig);
            this.Controls.Add(this.ButtonFileManager);
            this.Controls.Add(this.ButtonCommandTool);
            this.Controls.Add(this.ButtonPrinterFunction);
            this.Controls.Add(this.ButtonBitmapFont);
            this.Controls.Add(this.ButtonRTCSetup);
            this.Controls.Add(this.ButtonDescription);
            this.Controls.Add(this.ButtonSetup);
            this.Controls.Add(this.listView_printer);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView_printer;
        private System.Windows.Forms.ColumnHeader ColumnStatus;
        private System.Windows.Forms.ColumnHeader ColumnPrinterName;
        private System.Windows.Forms.ColumnHeader ColumnIpAddress;
        private System.Windows.Forms.ColumnHeader ColumnModelName;
        private System.Windows.Forms.ColumnHeader ColumnVersion;
        private System.Windows.Forms.ColumnHeader ColumnInterface;
        private System.Windows.Forms.Button ButtonScan;
        private System.Windows.Forms.Button ButtonPrinterConfig;
        private System.Windows.Forms.Button ButtonFileManager;
        private System.Windows.Forms.Button ButtonCommandTool;
        private System.Windows.Forms.Button ButtonPrinterFunction;
        private System.Windows.Forms.Button ButtonBitmapFont;
        private System.Windows.Forms.Button ButtonRTCSetup;
        private System.Windows.Forms.Button ButtonDescription;
        private System.Windows.Forms.Button ButtonSetup;
        private System.Windows.Forms.Timer timer_discover;
    }
}
