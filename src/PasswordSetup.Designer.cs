namespace NewDiagTool
{
    partial class PasswordSetup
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
            this.LabelOldPassword = new System.Windows.Forms.Label();
            this.LabelNewPassword = new System.Windows.Forms.Label();
            this.EditOldPassword = new System.Windows.Forms.TextBox();
            this.EditNewPassword = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelOldPassword
            // 
            this.LabelOldPassword.AutoSize = true;
            this.LabelOldPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelOldPassword.Location = new System.Drawing.Point(10, 15);
            this.LabelOldPassword.Name = "LabelOldPassword";
            this.LabelOldPassword.Size = new System.Drawing.Size(41, 15);
            this.LabelOldPassword.TabIndex = 0;
            this.LabelOldPassword.Text = "label1";
            // 
            // LabelNewPassword
            // 
            this.LabelNewPassword.AutoSize = true;
            this.LabelNewPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNewPassword.Location = new System.Drawing.Point(10, 41);
            this.LabelNewPassword.Name = "LabelNewPassword";
            this.LabelNewPassword.Size = new System.Drawing.Size(41, 15);
            this.LabelNewPassword.TabIndex = 1;
            this.LabelNewPassword.Text = "label2";
            // 
            // EditOldPassword
            // 
            this.EditOldPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditOldPassword.Location = new System.Drawing.Point(85, 12);
            this.EditOldPassword.Name = "EditOldPassword";
            this.EditOldPassword.Size = new System.Drawing.Size(105, 21);
            this.EditOldPassword.TabIndex = 2;
            // 
            // EditNewPassword
            // 
            this.EditNewPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditNewPassword.Location = new System.Drawing.Point(85, 38);
            this.EditNewPassword.Name = "EditNewPassword";
            this.EditNewPassword.Size = new System.Drawing.Size(105, 21);
            this.EditNewPassword.TabIndex = 3;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonOK.Location = new System.Drawing.Point(10, 69);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "button1";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCancel.Location = new System.Drawing.Point(116, 69);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "button2";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // PasswordSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(201, 98);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.EditNewPassword);
            this.Controls.Add(this.EditOldPassword);
            this.Controls.Add(this.LabelNewPassword);
            this.Controls.Add(this.LabelOldPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PasswordSetup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelOldPassword;
        private System.Windows.Forms.Label LabelNewPassword;
        private System.Windows.Forms.TextBox EditOldPassword;
        private System.Windows.Forms.TextBox EditNewPassword;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
