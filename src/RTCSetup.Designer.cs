namespace NewDiagTool
{
    partial class RTCSetup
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
            this.LabelYear = new System.Windows.Forms.Label();
            this.EditYear = new System.Windows.Forms.TextBox();
            this.LabelMonth = new System.Windows.Forms.Label();
            this.EditMonth = new System.Windows.Forms.TextBox();
            this.LabelDate = new System.Windows.Forms.Label();
            this.EditDate = new System.Windows.Forms.TextBox();
            this.LabelHour = new System.Windows.Forms.Label();
            this.EditHour = new System.Windows.Forms.TextBox();
            this.LabelMinute = new System.Windows.Forms.Label();
            this.EditMinute = new System.Windows.Forms.TextBox();
            this.LabelSecond = new System.Windows.Forms.Label();
            this.EditSecond = new System.Windows.Forms.TextBox();
            this.ButtonSetSysTime = new System.Windows.Forms.Button();
            this.ButtonSet = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelYear
            // 
            this.LabelYear.AutoSize = true;
            this.LabelYear.Location = new System.Drawing.Point(12, 18);
            this.LabelYear.Name = "LabelYear";
            this.LabelYear.TabIndex = 0;
            // 
            // EditYear
            // 
            this.EditYear.Location = new System.Drawing.Point(100, 15);
            this.EditYear.Name = "EditYear";
            this.EditYear.Size = new System.Drawing.Size(80, 21);
            this.EditYear.TabIndex = 1;
            // 
            // LabelMonth
            // 
            this.LabelMonth.AutoSize = true;
            this.LabelMonth.Location = new System.Drawing.Point(12, 46);
            this.LabelMonth.Name = "LabelMonth";
            this.LabelMonth.TabIndex = 2;
            // 
            // EditMonth
            // 
            this.EditMonth.Location = new System.Drawing.Point(100, 43);
            this.EditMonth.Name = "EditMonth";
            this.EditMonth.Size = new System.Drawing.Size(80, 21);
            this.EditMonth.TabIndex = 3;
            // 
            // LabelDate
            // 
            this.LabelDate.AutoSize = true;
            this.LabelDate.Location = new System.Drawing.Point(12, 74);
            this.LabelDate.Name = "LabelDate";
            this.LabelDate.TabIndex = 4;
            // 
            // EditDate
            // 
            this.EditDate.Location = new System.Drawing.Point(100, 71);
            this.EditDate.Name = "EditDate";
            this.EditDate.Size = new System.Drawing.Size(80, 21);
            this.EditDate.TabIndex = 5;
            // 
            // LabelHour
            // 
            this.LabelHour.AutoSize = true;
            this.LabelHour.Location = new System.Drawing.Point(12, 102);
            this.LabelHour.Name = "LabelHour";
            this.LabelHour.TabIndex = 6;
            // 
            // EditHour
            // 
            this.EditHour.Location = new System.Drawing.Point(100, 99);
            this.EditHour.Name = "EditHour";
            this.EditHour.Size = new System.Drawing.Size(80, 21);
            this.EditHour.TabIndex = 7;
            // 
            // LabelMinute
            // 
            this.LabelMinute.AutoSize = true;
            this.LabelMinute.Location = new System.Drawing.Point(12, 130);
            this.LabelMinute.Name = "LabelMinute";
            this.LabelMinute.TabIndex = 8;
            // 
            // EditMinute
            // 
            this.EditMinute.Location = new System.Drawing.Point(100, 127);
            this.EditMinute.Name = "EditMinute";
            this.EditMinute.Size = new System.Drawing.Size(80, 21);
            this.EditMinute.TabIndex = 9;
            // 
            // LabelSecond
            // 
            this.LabelSecond.AutoSize = true;
            this.LabelSecond.Location = new System.Drawing.Point(12, 158);
            this.LabelSecond.Name = "LabelSecond";
            this.LabelSecond.TabIndex = 10;
            // 
            // EditSecond
            // 
            this.EditSecond.Location = new System.Drawing.Point(100, 155);
            this.EditSecond.Name = "EditSecond";
            this.EditSecond.Size = new System.Drawing.Size(80, 21);
            this.EditSecond.TabIndex = 11;
            // 
            // ButtonSetSysTime
            // 
            this.ButtonSetSysTime.Location = new System.Drawing.Point(12, 186);
            this.ButtonSetSysTime.Name = "ButtonSetSysTime";
            this.ButtonSetSysTime.Size = new System.Drawing.Size(168, 25);
            this.ButtonSetSysTime.TabIndex = 12;
            this.ButtonSetSysTime.UseVisualStyleBackColor = true;
            this.ButtonSetSysTime.Click += new System.EventHandler(this.ButtonSetSysTime_Click);
            // 
            // ButtonSet
            // 
            this.ButtonSet.Location = new System.Drawing.Point(12, 220);
            this.ButtonSet.Name = "ButtonSet";
            this.ButtonSet.Size = new System.Drawing.Size(80, 25);
            this.ButtonSet.TabIndex = 13;
            this.ButtonSet.UseVisualStyleBackColor = true;
            this.ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(100, 220);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 25);
            this.ButtonCancel.TabIndex = 14;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // RTCSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 257);
            this.Controls.Add(this.LabelYear);
            this.Controls.Add(this.EditYear);
            this.Controls.Add(this.LabelMonth);
            this.Controls.Add(this.EditMonth);
            this.Controls.Add(this.LabelDate);
            this.Controls.Add(this.EditDate);
            this.Controls.Add(this.LabelHour);
            this.Controls.Add(this.EditHour);
            this.Controls.Add(this.LabelMinute);
            this.Controls.Add(this.EditMinute);
            this.Controls.Add(this.LabelSecond);
            this.Controls.Add(this.EditSecond);
            this.Controls.Add(this.ButtonSetSysTime);
            this.Controls.Add(this.ButtonSet);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RTCSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LabelYear;
        private System.Windows.Forms.TextBox EditYear;
        private System.Windows.Forms.Label LabelMonth;
        private System.Windows.Forms.TextBox EditMonth;
        private System.Windows.Forms.Label LabelDate;
        private System.Windows.Forms.TextBox EditDate;
        private System.Windows.Forms.Label LabelHour;
        private System.Windows.Forms.TextBox EditHour;
        private System.Windows.Forms.Label LabelMinute;
        private System.Windows.Forms.TextBox EditMinute;
        private System.Windows.Forms.Label LabelSecond;
        private System.Windows.Forms.TextBox EditSecond;
        private System.Windows.Forms.Button ButtonSetSysTime;
        private System.Windows.Forms.Button ButtonSet;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
