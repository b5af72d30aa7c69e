namespace NewDiagTool
{
    partial class FileManager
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
            this.LabelFileType = new System.Windows.Forms.Label();
            this.ButtonDownload = new System.Windows.Forms.Button();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.ComboBoxDevice = new System.Windows.Forms.ComboBox();
            this.ComboBoxFileType = new System.Windows.Forms.ComboBox();
            this.LabelMemoryDevice = new System.Windows.Forms.Label();
            this.LabelFileName = new System.Windows.Forms.Label();
            this.LabelBytes = new System.Windows.Forms.Label();
            this.EditFileName = new System.Windows.Forms.TextBox();
            this.EditFileSize = new System.Windows.Forms.TextBox();
            this.LabelFileSize = new System.Windows.Forms.Label();
            this.GroupBoxFileDownload = new System.Windows.Forms.GroupBox();
            this.CheckHttpSend = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ButtonFileFormat = new System.Windows.Forms.Button();
            this.GroupBoxFileInfo = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonDel = new System.Windows.Forms.Button();
            this.ComboPrinter = new System.Windows.Forms.ComboBox();
            this.ButtonGet = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.EditFreeSpace = new System.Windows.Forms.TextBox();
            this.EditPhysicalSpace = new System.Windows.Forms.TextBox();
            this.LabelFreeSpace = new System.Windows.Forms.Label();
            this.LabelPhysicalSpace = new System.Windows.Forms.Label();
            this.ListBoxFileList = new System.Windows.Forms.ListView();
            this.RadioGroupDevice = new System.Windows.Forms.GroupBox();
            this.RadioDevice3 = new System.Windows.Forms.RadioButton();
            this.RadioDevice2 = new System.Windows.Forms.RadioButton();
            this.RadioDevice1 = new System.Windows.Forms.RadioButton();
            this.CheckDownloadToFile = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.GroupBoxFileDownload.SuspendLayout();
            this.GroupBoxFileInfo.SuspendLayout();
            this.RadioGroupDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelFileType
            // 
            this.LabelFileType.AutoSize = true;
            this.LabelFileType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelFileType.Location = new System.Drawing.Point(9, 32);
            this.LabelFileType.Name = "LabelFileType";
            this.LabelFileType.Size = new System.Drawing.Size(58, 15);
            this.LabelFileType.TabIndex = 12;
            this.LabelFileType.Text = "File Type:";
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonDownload.Location = new System.Drawing.Point(115, 211);
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(105, 23);
            this.ButtonDownload.TabIndex = 21;
            this.ButtonDownload.UseVisualStyleBackColor = true;
            this.ButtonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonBrowse.Location = new System.Drawing.Point(163, 54);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new System.Drawing.Size(99, 23);
            this.ButtonBrowse.TabIndex = 11;
            this.ButtonBrowse.UseVisualStyleBackColor = true;
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // ComboBoxDevice
            // 
            this.ComboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDevice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ComboBoxDevice.FormattingEnabled = true;
            this.ComboBoxDevice.Items.AddRange(new object[] {
            "DRAM",
            "FLASH",
            "CARD"});
            this.ComboBoxDevice.Location = new System.Drawing.Point(163, 134);
            this.ComboBoxDevice.Name = "ComboBoxDevice";
            this.ComboBoxDevice.Size = new System.Drawing.Size(99, 22);
            this.ComboBoxDevice.TabIndex = 20;
            this.ComboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.ComboBoxDevice_SelectedIndexChanged);
            // 
            // ComboBoxFileType
            // 
            this.ComboBoxFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFileType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ComboBoxFileType.FormattingEnabled = true;
            this.ComboBoxFileType.Items.AddRange(new object[] {
            "BMP",
            "PCX",
            "True Type Font",
            "Bitmap Font",
            "Printer BASIC File",
            "Data File",
            "Firmware File",
            "TCF File",
            "Raw Data"});
            this.ComboBoxFileType.Location = new System.Drawing.Point(163, 27);
            this.ComboBoxFileType.Name = "ComboBoxFileType";
            this.ComboBoxFileType.Size = new System.Drawing.Size(155, 22);
            this.ComboBoxFileType.TabIndex = 13;
            this.ComboBoxFileType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFileType_SelectedIndexChanged);
            // 
            // LabelMemoryDevice
            // 
            this.LabelMemoryDevice.AutoSize = true;
            this.LabelMemoryDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelMemoryDevice.Location = new System.Drawing.Point(9, 136);
            this.LabelMemoryDevice.Name = "LabelMemoryDevice";
            this.LabelMemoryDevice.Size = new System.Drawing.Size(93, 15);
            this.LabelMemoryDevice.TabIndex = 19;
            this.LabelMemoryDevice.Text = "Memory Device:";
            // 
            // LabelFileName
            // 
            this.LabelFileName.AutoSize = true;
            this.LabelFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelFileName.Location = new System.Drawing.Point(9, 84);
            this.LabelFileName.Name = "LabelFileName";
            this.LabelFileName.Size = new System.Drawing.Size(67, 15);
            this.LabelFileName.TabIndex = 14;
            this.LabelFileName.Text = "File Name:";
            // 
            // LabelBytes
            // 
            this.LabelBytes.AutoSize = true;
            this.LabelBytes.Location = new System.Drawing.Point(267, 113);
            this.LabelBytes.Name = "LabelBytes";
            this.LabelBytes.Size = new System.Drawing.Size(31, 12);
            this.LabelBytes.TabIndex = 18;
            this.LabelBytes.Text = "Bytes";
            // 
            // EditFileName
            // 
            this.EditFileName.Location = new System.Drawing.Point(163, 82);
            this.EditFileName.Name = "EditFileName";
            this.EditFileName.Size = new System.Drawing.Size(155, 22);
            this.EditFileName.TabIndex = 15;
            this.EditFileName.TextChanged += new System.EventHandler(this.EditFileName_TextChanged);
            // 
            // EditFileSize
            // 
            this.EditFileSize.Location = new System.Drawing.Point(163, 108);
            this.EditFileSize.Name = "EditFileSize";
            this.EditFileSize.ReadOnly = true;
            this.EditFileSize.Size = new System.Drawing.Size(99, 22);
            this.EditFileSize.TabIndex = 17;
            // 
            // LabelFileSize
            // 
            this.LabelFileSize.AutoSize = true;
            this.LabelFileSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelFileSize.Location = new System.Drawing.Point(9, 110);
            this.LabelFileSize.Name = "LabelFileSize";
            this.LabelFileSize.Size = new System.Drawing.Size(56, 15);
            this.LabelFileSize.TabIndex = 16;
            this.LabelFileSize.Text = "File Size:";
            // 
            // GroupBoxFileDownload
            // 
            this.GroupBoxFileDownload.Controls.Add(this.label4);
            this.GroupBoxFileDownload.Controls.Add(this.CheckDownloadToFile);
            this.GroupBoxFileDownload.Controls.Add(this.CheckHttpSend);
            this.GroupBoxFileDownload.Controls.Add(this.label3);
            this.GroupBoxFileDownload.Controls.Add(this.ButtonDownload);
            this.GroupBoxFileDownload.Controls.Add(this.LabelFileSize);
            this.GroupBoxFileDownload.Controls.Add(this.EditFileSize);
            this.GroupBoxFileDownload.Controls.Add(this.LabelFileType);
            this.GroupBoxFileDownload.Controls.Add(this.EditFileName);
            this.GroupBoxFileDownload.Controls.Add(this.LabelBytes);
            this.GroupBoxFileDownload.Controls.Add(this.ButtonBrowse);
            this.GroupBoxFileDownload.Controls.Add(this.LabelFileName);
            this.GroupBoxFileDownload.Controls.Add(this.ComboBoxDevice);
            this.GroupBoxFileDownload.Controls.Add(this.LabelMemoryDevice);
            this.GroupBoxFileDownload.Controls.Add(this.ComboBoxFileType);
            this.GroupBoxFileDownload.Location = new System.Drawing.Point(12, 15);
            this.GroupBoxFileDownload.Name = "GroupBoxFileDownload";
            this.GroupBoxFileDownload.Size = new System.Drawing.Size(335, 243);
            this.GroupBoxFileDownload.TabIndex = 24;
            this.GroupBoxFileDownload.TabStop = false;
            // 
            // CheckHttpSend
            // 
            this.CheckHttpSend.AutoSize = true;
            this.CheckHttpSend.Location = new System.Drawing.Point(163, 164);
            this.CheckHttpSend.Name = "CheckHttpSend";
            this.CheckHttpSend.Size = new System.Drawing.Size(15, 14);
            this.CheckHttpSend.TabIndex = 23;
            this.CheckHttpSend.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(9, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "Http download file:";
            // 
            // ButtonFileFormat
            // 
            this.ButtonFileFormat.Enabled = false;
            this.ButtonFileFormat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonFileFormat.Location = new System.Drawing.Point(212, 236);
            this.ButtonFileFormat.Name = "ButtonFileFormat";
            this.ButtonFileFormat.Size = new System.Drawing.Size(114, 23);
            this.ButtonFileFormat.TabIndex = 21;
            this.ButtonFileFormat.UseVisualStyleBackColor = true;
            this.ButtonFileFormat.Click += new System.EventHandler(this.ButtonFileFormat_Click);
            // 
            // GroupBoxFileInfo
            // 
            this.GroupBoxFileInfo.Controls.Add(this.ButtonFileFormat);
            this.GroupBoxFileInfo.Controls.Add(this.label2);
            this.GroupBoxFileInfo.Controls.Add(this.ButtonDel);
            this.GroupBoxFileInfo.Controls.Add(this.ComboPrinter);
            this.GroupBoxFileInfo.Controls.Add(this.ButtonGet);
            this.GroupBoxFileInfo.Controls.Add(this.label8);
            this.GroupBoxFileInfo.Controls.Add(this.label1);
            this.GroupBoxFileInfo.Controls.Add(this.EditFreeSpace);
            this.GroupBoxFileInfo.Controls.Add(this.EditPhysicalSpace);
            this.GroupBoxFileInfo.Controls.Add(this.LabelFreeSpace);
            this.GroupBoxFileInfo.Controls.Add(this.LabelPhysicalSpace);
            this.GroupBoxFileInfo.Controls.Add(this.ListBoxFileList);
            this.GroupBoxFileInfo.Controls.Add(this.RadioGroupDevice);
            this.GroupBoxFileInfo.Location = new System.Drawing.Point(12, 264);
            this.GroupBoxFileInfo.Name = "GroupBoxFileInfo";
            this.GroupBoxFileInfo.Size = new System.Drawing.Size(335, 268);
            this.GroupBoxFileInfo.TabIndex = 25;
            this.GroupBoxFileInfo.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "Printer:";
            // 
            // ButtonDel
            // 
            this.ButtonDel.Enabled = false;
            this.ButtonDel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonDel.Location = new System.Drawing.Point(212, 185);
            this.ButtonDel.Name = "ButtonDel";
            this.ButtonDel.Size = new System.Drawing.Size(114, 23);
            this.ButtonDel.TabIndex = 21;
            this.ButtonDel.UseVisualStyleBackColor = true;
            this.ButtonDel.Click += new System.EventHandler(this.ButtonDel_Click);
            // 
            // ComboPrinter
            // 
            this.ComboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboPrinter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ComboPrinter.FormattingEnabled = true;
            this.ComboPrinter.Location = new System.Drawing.Point(55, 23);
            this.ComboPrinter.Name = "ComboPrinter";
            this.ComboPrinter.Size = new System.Drawing.Size(263, 23);
            this.ComboPrinter.TabIndex = 26;
            this.ComboPrinter.SelectedIndexChanged += new System.EventHandler(this.ComboPrinter_SelectedIndexChanged);
            // 
            // ButtonGet
            // 
            this.ButtonGet.Enabled = false;
            this.ButtonGet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ButtonGet.Location = new System.Drawing.Point(212, 211);
            this.ButtonGet.Name = "ButtonGet";
            this.ButtonGet.Size = new System.Drawing.Size(114, 23);
            this.ButtonGet.TabIndex = 20;
            this.ButtonGet.UseVisualStyleBackColor = true;
            this.ButtonGet.Click += new System.EventHandler(this.ButtonGet_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(307, 161);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 19;
            this.label8.Text = "KB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(307, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "KB";
            // 
            // EditFreeSpace
            // 
            this.EditFreeSpace.Location = new System.Drawing.Point(212, 158);
            this.EditFreeSpace.Name = "EditFreeSpace";
            this.EditFreeSpace.ReadOnly = true;
            this.EditFreeSpace.Size = new System.Drawing.Size(89, 22);
            this.EditFreeSpace.TabIndex = 18;
            // 
            // EditPhysicalSpace
            // 
            this.EditPhysicalSpace.Location = new System.Drawing.Point(212, 114);
            this.EditPhysicalSpace.Name = "EditPhysicalSpace";
            this.EditPhysicalSpace.ReadOnly = true;
            this.EditPhysicalSpace.Size = new System.Drawing.Size(89, 22);
            this.EditPhysicalSpace.TabIndex = 17;
            // 
            // LabelFreeSpace
            // 
            this.LabelFreeSpace.AutoSize = true;
            this.LabelFreeSpace.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelFreeSpace.Location = new System.Drawing.Point(212, 141);
            this.LabelFreeSpace.Name = "LabelFreeSpace";
            this.LabelFreeSpace.Size = new System.Drawing.Size(66, 14);
            this.LabelFreeSpace.TabIndex = 16;
            this.LabelFreeSpace.Text = "Free Space:";
            // 
            // LabelPhysicalSpace
            // 
            this.LabelPhysicalSpace.AutoSize = true;
            this.LabelPhysicalSpace.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LabelPhysicalSpace.Location = new System.Drawing.Point(212, 95);
            this.LabelPhysicalSpace.Name = "LabelPhysicalSpace";
            this.LabelPhysicalSpace.Size = new System.Drawing.Size(84, 14);
            this.LabelPhysicalSpace.TabIndex = 15;
            this.LabelPhysicalSpace.Text = "Physical Space:";
            // 
            // ListBoxFileList
            // 
            this.ListBoxFileList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ListBoxFileList.Location = new System.Drawing.Point(7, 97);
            this.ListBoxFileList.Name = "ListBoxFileList";
            this.ListBoxFileList.Size = new System.Drawing.Size(199, 161);
            this.ListBoxFileList.TabIndex = 14;
            this.ListBoxFileList.UseCompatibleStateImageBehavior = false;
            this.ListBoxFileList.View = System.Windows.Forms.View.List;
            this.ListBoxFileList.SelectedIndexChanged += new System.EventHandler(this.ListBoxFileList_SelectedIndexChanged);
            // 
            // RadioGroupDevice
            // 
            this.RadioGroupDevice.Controls.Add(this.RadioDevice3);
            this.RadioGroupDevice.Controls.Add(this.RadioDevice2);
            this.RadioGroupDevice.Controls.Add(this.RadioDevice1);
            this.RadioGroupDevice.Location = new System.Drawing.Point(8, 54);
            this.RadioGroupDevice.Name = "RadioGroupDevice";
            this.RadioGroupDevice.Size = new System.Drawing.Size(310, 36);
            this.RadioGroupDevice.TabIndex = 13;
            this.RadioGroupDevice.TabStop = false;
            // 
            // RadioDevice3
            // 
            this.RadioDevice3.AutoSize = true;
            this.RadioDevice3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioDevice3.Location = new System.Drawing.Point(234, 16);
            this.RadioDevice3.Name = "RadioDevice3";
            this.RadioDevice3.Size = new System.Drawing.Size(54, 18);
            this.RadioDevice3.TabIndex = 16;
            this.RadioDevice3.Text = "CARD";
            this.RadioDevice3.UseVisualStyleBackColor = true;
            this.RadioDevice3.CheckedChanged += new System.EventHandler(this.RadioDevice_CheckedChanged);
            // 
            // RadioDevice2
            // 
            this.RadioDevice2.AutoSize = true;
            this.RadioDevice2.Checked = true;
            this.RadioDevice2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioDevice2.Location = new System.Drawing.Point(124, 16);
            this.RadioDevice2.Name = "RadioDevice2";
            this.RadioDevice2.Size = new System.Drawing.Size(59, 18);
            this.RadioDevice2.TabIndex = 15;
            this.RadioDevice2.TabStop = true;
            this.RadioDevice2.Text = "FLASH";
            this.RadioDevice2.UseVisualStyleBackColor = true;
            this.RadioDevice2.CheckedChanged += new System.EventHandler(this.RadioDevice_CheckedChanged);
            // 
            // RadioDevice1
            // 
            this.RadioDevice1.AutoSize = true;
            this.RadioDevice1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.RadioDevice1.Location = new System.Drawing.Point(17, 16);
            this.RadioDevice1.Name = "RadioDevice1";
            this.RadioDevice1.Size = new System.Drawing.Size(55, 18);
            this.RadioDevice1.TabIndex = 14;
            this.RadioDevice1.Text = "DRAM";
            this.RadioDevice1.UseVisualStyleBackColor = true;
            this.RadioDevice1.CheckedChanged += new System.EventHandler(this.RadioDevice_CheckedChanged);
            // 
            // CheckDownloadToFile
            // 
            this.CheckDownloadToFile.AutoSize = true;
            this.CheckDownloadToFile.Location = new System.Drawing.Point(163, 190);
            this.CheckDownloadToFile.Name = "CheckDownloadToFile";
            this.CheckDownloadToFile.Size = new System.Drawing.Size(15, 14);
            this.CheckDownloadToFile.TabIndex = 24;
            this.CheckDownloadToFile.UseVisualStyleBackColor = true;
            this.CheckDownloadToFile.CheckedChanged += new System.EventHandler(this.CheckDownloadToFile_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(9, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 15);
            this.label4.TabIndex = 25;
            this.label4.Text = "Save to file:";
            // 
            // FileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 538);
            this.Controls.Add(this.GroupBoxFileInfo);
            this.Controls.Add(this.GroupBoxFileDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileManager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileManager_FormClosing);
            this.GroupBoxFileDownload.ResumeLayout(false);
            this.GroupBoxFileDownload.PerformLayout();
            this.GroupBoxFileInfo.ResumeLayout(false);
            this.GroupBoxFileInfo.PerformLayout();
            this.RadioGroupDevice.ResumeLayout(false);
            this.RadioGroupDevice.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LabelFileType;
        private System.Windows.Forms.Button ButtonDownload;
        private System.Windows.Forms.Button ButtonBrowse;
        private System.Windows.Forms.ComboBox ComboBoxDevice;
        private System.Windows.Forms.ComboBox ComboBoxFileType;
        private System.Windows.Forms.Label LabelMemoryDevice;
        private System.Windows.Forms.Label LabelFileName;
        private System.Windows.Forms.Label LabelBytes;
        private System.Windows.Forms.TextBox EditFileName;
        private System.Windows.Forms.TextBox EditFileSize;
        private System.Windows.Forms.Label LabelFileSize;
        private System.Windows.Forms.GroupBox GroupBoxFileDownload;
        private System.Windows.Forms.Button ButtonFileFormat;
        private System.Windows.Forms.GroupBox GroupBoxFileInfo;
        private System.Windows.Forms.Button ButtonDel;
        private System.Windows.Forms.Button ButtonGet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox EditFreeSpace;
        private System.Windows.Forms.TextBox EditPhysicalSpace;
        private System.Windows.Forms.Label LabelFreeSpace;
        private System.Windows.Forms.Label LabelPhysicalSpace;
        private System.Windows.Forms.ListView ListBoxFileList;
        private System.Windows.Forms.GroupBox RadioGroupDevice;
        private System.Windows.Forms.RadioButton RadioDevice3;
        private System.Windows.Forms.RadioButton RadioDevice2;
        private System.Windows.Forms.RadioButton RadioDevice1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboPrinter;
        private System.Windows.Forms.CheckBox CheckHttpSend;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox CheckDownloadToFile;
        private System.Windows.Forms.Label label4;
    }
}
