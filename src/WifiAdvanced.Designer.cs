namespace NewDiagTool
{
    partial class WifiAdvanced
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
            this.LabelTrig = new System.Windows.Forms.Label();
            this.EditTrig = new System.Windows.Forms.TextBox();
            this.LabelDelta = new System.Windows.Forms.Label();
            this.EditDelta = new System.Windows.Forms.TextBox();
            this.LabelFreqSel = new System.Windows.Forms.Label();
            this.ComboFreqSel = new System.Windows.Forms.ComboBox();
            this.LabelReJoin = new System.Windows.Forms.Label();
            this.EditReJoin = new System.Windows.Forms.TextBox();
            this.LabelCmdPort = new System.Windows.Forms.Label();
            this.EditCmdPort = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelTrig
            // 
            this.LabelTrig.AutoSize = true;
            this.LabelTrig.Location = new System.Drawing.Point(12, 16);
            this.LabelTrig.Name = "LabelTrig";
            this.LabelTrig.Size = new System.Drawing.Size(98, 12);
            this.LabelTrig.TabIndex = 0;
            this.LabelTrig.Text = "Roaming Trigger";
            // 
            // EditTrig
            // 
            this.EditTrig.Location = new System.Drawing.Point(130, 12);
            this.EditTrig.Name = "EditTrig";
            this.EditTrig.Size = new System.Drawing.Size(120, 21);
            this.EditTrig.TabIndex = 1;
            // 
            // LabelDelta
            // 
            this.LabelDelta.AutoSize = true;
            this.LabelDelta.Location = new System.Drawing.Point(12, 42);
            this.LabelDelta.Name = "LabelDelta";
            this.LabelDelta.Size = new System.Drawing.Size(85, 12);
            this.LabelDelta.TabIndex = 2;
            this.LabelDelta.Text = "Roaming Delta";
            // 
            // EditDelta
            // 
            this.EditDelta.Location = new System.Drawing.Point(130, 38);
            this.EditDelta.Name = "EditDelta";
            this.EditDelta.Size = new System.Drawing.Size(120, 21);
            this.EditDelta.TabIndex = 3;
            // 
            // LabelFreqSel
            // 
            this.LabelFreqSel.AutoSize = true;
            this.LabelFreqSel.Location = new System.Drawing.Point(12, 68);
            this.LabelFreqSel.Name = "LabelFreqSel";
            this.LabelFreqSel.Size = new System.Drawing.Size(59, 12);
            this.LabelFreqSel.TabIndex = 4;
            this.LabelFreqSel.Text = "Frequency";
            // 
            // ComboFreqSel
            // 
            this.ComboFreqSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboFreqSel.FormattingEnabled = true;
            this.ComboFreqSel.Items.AddRange(new object[] {
            "2.4 GHz",
            "5 GHz",
            "Dual Band"});
            this.ComboFreqSel.Location = new System.Drawing.Point(130, 64);
            this.ComboFreqSel.Name = "ComboFreqSel";
            this.ComboFreqSel.Size = new System.Drawing.Size(120, 20);
            this.ComboFreqSel.TabIndex = 5;
            // 
            // LabelReJoin
            // 
            this.LabelReJoin.AutoSize = true;
            this.LabelReJoin.Location = new System.Drawing.Point(12, 94);
            this.LabelReJoin.Name = "LabelReJoin";
            this.LabelReJoin.Size = new System.Drawing.Size(40, 12);
            this.LabelReJoin.TabIndex = 6;
            this.LabelReJoin.Text = "Rejoin";
            // 
            // EditReJoin
            // 
            this.EditReJoin.Location = new System.Drawing.Point(130, 90);
            this.EditReJoin.Name = "EditReJoin";
            this.EditReJoin.Size = new System.Drawing.Size(120, 21);
            this.EditReJoin.TabIndex = 7;
            // 
            // LabelCmdPort
            // 
            this.LabelCmdPort.AutoSize = true;
            this.LabelCmdPort.Location = new System.Drawing.Point(12, 120);
            this.LabelCmdPort.Name = "LabelCmdPort";
            this.LabelCmdPort.Size = new System.Drawing.Size(79, 12);
            this.LabelCmdPort.TabIndex = 8;
            this.LabelCmdPort.Text = "Command Port";
            // 
            // EditCmdPort
            // 
            this.EditCmdPort.Location = new System.Drawing.Point(130, 116);
            this.EditCmdPort.Name = "EditCmdPort";
            this.EditCmdPort.Size = new System.Drawing.Size(120, 21);
            this.EditCmdPort.TabIndex = 9;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(94, 150);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 10;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(175, 150);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // WifiAdvanced
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(262, 185);
            this.Controls.Add(this.LabelTrig);
            this.Controls.Add(this.EditTrig);
            this.Controls.Add(this.LabelDelta);
            this.Controls.Add(this.EditDelta);
            this.Controls.Add(this.LabelFreqSel);
            this.Controls.Add(this.ComboFreqSel);
            this.Controls.Add(this.LabelReJoin);
            this.Controls.Add(this.EditReJoin);
            this.Controls.Add(this.LabelCmdPort);
            this.Controls.Add(this.EditCmdPort);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WifiAdvanced";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelTrig;
        private System.Windows.Forms.TextBox EditTrig;
        private System.Windows.Forms.Label LabelDelta;
        private System.Windows.Forms.TextBox EditDelta;
        private System.Windows.Forms.Label LabelFreqSel;
        private System.Windows.Forms.ComboBox ComboFreqSel;
        private System.Windows.Forms.Label LabelReJoin;
        private System.Windows.Forms.TextBox EditReJoin;
        private System.Windows.Forms.Label LabelCmdPort;
        private System.Windows.Forms.TextBox EditCmdPort;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
