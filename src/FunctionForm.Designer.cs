namespace NewDiagTool
{
    partial class FunctionForm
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
            this.ButtonInitial = new System.Windows.Forms.Button();
            this.ButtonRestPrinter = new System.Windows.Forms.Button();
            this.ButtonTestPatern = new System.Windows.Forms.Button();
            this.ButtonSelfTest = new System.Windows.Forms.Button();
            this.ButtonIgnoreAuto = new System.Windows.Forms.Button();
            this.ButtonLineModeOut = new System.Windows.Forms.Button();
            this.ButtonCalib = new System.Windows.Forms.Button();
            this.ButtonPassword = new System.Windows.Forms.Button();
            this.ButtonWirelessDefault = new System.Windows.Forms.Button();
            this.ButtonDump = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ButtonInitial
            // 
            this.ButtonInitial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonInitial.Location = new System.Drawing.Point(25, 80);
            this.ButtonInitial.Name = "ButtonInitial";
            this.ButtonInitial.Size = new System.Drawing.Size(150, 23);
            this.ButtonInitial.TabIndex = 95;
            this.ButtonInitial.Text = "Factory Default";
            this.ButtonInitial.UseVisualStyleBackColor = true;
            this.ButtonInitial.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonRestPrinter
            // 
            this.ButtonRestPrinter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonRestPrinter.Location = new System.Drawing.Point(25, 49);
            this.ButtonRestPrinter.Name = "ButtonRestPrinter";
            this.ButtonRestPrinter.Size = new System.Drawing.Size(150, 23);
            this.ButtonRestPrinter.TabIndex = 96;
            this.ButtonRestPrinter.Text = "Reset Printer";
            this.ButtonRestPrinter.UseVisualStyleBackColor = true;
            this.ButtonRestPrinter.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonTestPatern
            // 
            this.ButtonTestPatern.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonTestPatern.Location = new System.Drawing.Point(25, 111);
            this.ButtonTestPatern.Name = "ButtonTestPatern";
            this.ButtonTestPatern.Size = new System.Drawing.Size(150, 23);
            this.ButtonTestPatern.TabIndex = 99;
            this.ButtonTestPatern.Text = "Print Test Page";
            this.ButtonTestPatern.UseVisualStyleBackColor = true;
            this.ButtonTestPatern.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonSelfTest
            // 
            this.ButtonSelfTest.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonSelfTest.Location = new System.Drawing.Point(25, 142);
            this.ButtonSelfTest.Name = "ButtonSelfTest";
            this.ButtonSelfTest.Size = new System.Drawing.Size(150, 23);
            this.ButtonSelfTest.TabIndex = 100;
            this.ButtonSelfTest.Text = "Configuration Page";
            this.ButtonSelfTest.UseVisualStyleBackColor = true;
            this.ButtonSelfTest.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonIgnoreAuto
            // 
            this.ButtonIgnoreAuto.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonIgnoreAuto.Location = new System.Drawing.Point(25, 173);
            this.ButtonIgnoreAuto.Name = "ButtonIgnoreAuto";
            this.ButtonIgnoreAuto.Size = new System.Drawing.Size(150, 23);
            this.ButtonIgnoreAuto.TabIndex = 101;
            this.ButtonIgnoreAuto.Text = "Ignore AUTO.BAS";
            this.ButtonIgnoreAuto.UseVisualStyleBackColor = true;
            this.ButtonIgnoreAuto.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonLineModeOut
            // 
            this.ButtonLineModeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonLineModeOut.Location = new System.Drawing.Point(25, 204);
            this.ButtonLineModeOut.Name = "ButtonLineModeOut";
            this.ButtonLineModeOut.Size = new System.Drawing.Size(150, 23);
            this.ButtonLineModeOut.TabIndex = 102;
            this.ButtonLineModeOut.Text = "Exit Line Mode";
            this.ButtonLineModeOut.UseVisualStyleBackColor = true;
            this.ButtonLineModeOut.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonCalib
            // 
            this.ButtonCalib.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCalib.Location = new System.Drawing.Point(25, 18);
            this.ButtonCalib.Name = "ButtonCalib";
            this.ButtonCalib.Size = new System.Drawing.Size(150, 23);
            this.ButtonCalib.TabIndex = 103;
            this.ButtonCalib.Text = "Calib";
            this.ButtonCalib.UseVisualStyleBackColor = true;
            this.ButtonCalib.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonPassword
            // 
            this.ButtonPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonPassword.Location = new System.Drawing.Point(25, 235);
            this.ButtonPassword.Name = "ButtonPassword";
            this.ButtonPassword.Size = new System.Drawing.Size(150, 23);
            this.ButtonPassword.TabIndex = 104;
            this.ButtonPassword.Text = "Password Setup";
            this.ButtonPassword.UseVisualStyleBackColor = true;
            this.ButtonPassword.Click += new System.EventHandler(this.ButtonPassword_Click);
            // 
            // ButtonWirelessDefault
            // 
            this.ButtonWirelessDefault.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonWirelessDefault.Location = new System.Drawing.Point(25, 266);
            this.ButtonWirelessDefault.Name = "ButtonWirelessDefault";
            this.ButtonWirelessDefault.Size = new System.Drawing.Size(150, 23);
            this.ButtonWirelessDefault.TabIndex = 105;
            this.ButtonWirelessDefault.Text = "Wireless Default";
            this.ButtonWirelessDefault.UseVisualStyleBackColor = true;
            this.ButtonWirelessDefault.Click += new System.EventHandler(this.Button_Click);
            // 
            // ButtonDump
            // 
            this.ButtonDump.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonDump.Location = new System.Drawing.Point(25, 297);
            this.ButtonDump.Name = "ButtonDump";
            this.ButtonDump.Size = new System.Drawing.Size(150, 23);
            this.ButtonDump.TabIndex = 106;
            this.ButtonDump.Text = "Dump Text";
            this.ButtonDump.UseVisualStyleBackColor = true;
            this.ButtonDump.Click += new System.EventHandler(this.ButtonDump_Click);
            // 
            // FunctionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(202, 333);
            this.Controls.Add(this.ButtonDump);
            this.Controls.Add(this.ButtonWirelessDefault);
            this.Controls.Add(this.ButtonPassword);
            this.Controls.Add(this.ButtonCalib);
            this.Controls.Add(this.ButtonLineModeOut);
            this.Controls.Add(this.ButtonTestPatern);
            this.Controls.Add(this.ButtonSelfTest);
            this.Controls.Add(this.ButtonIgnoreAuto);
            this.Controls.Add(this.ButtonInitial);
            this.Controls.Add(this.ButtonRestPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FunctionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup Form";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ButtonInitial;
        private System.Windows.Forms.Button ButtonRestPrinter;
        private System.Windows.Forms.Button ButtonTestPatern;
        private System.Windows.Forms.Button ButtonSelfTest;
        private System.Windows.Forms.Button ButtonIgnoreAuto;
        private System.Windows.Forms.Button ButtonLineModeOut;
        private System.Windows.Forms.Button ButtonCalib;
        private System.Windows.Forms.Button ButtonPassword;
        private System.Windows.Forms.Button ButtonWirelessDefault;
        private System.Windows.Forms.Button ButtonDump;
    }
}
