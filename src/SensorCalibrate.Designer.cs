namespace NewDiagTool
{
    partial class SensorCalibrate
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.RadioGroupMediaType4 = new System.Windows.Forms.RadioButton();
            this.RadioGroupMediaType3 = new System.Windows.Forms.RadioButton();
            this.RadioGroupMediaType2 = new System.Windows.Forms.RadioButton();
            this.RadioGroupMediaType1 = new System.Windows.Forms.RadioButton();
            this.ButtonCalib = new System.Windows.Forms.Button();
            this.LabelUnit2 = new System.Windows.Forms.Label();
            this.LabelUnit1 = new System.Windows.Forms.Label();
            this.EditGap = new System.Windows.Forms.TextBox();
            this.EditHeight = new System.Windows.Forms.TextBox();
            this.LabelGap = new System.Windows.Forms.Label();
            this.LabelPaperHeight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // RadioGroupMediaType4
            // 
            this.RadioGroupMediaType4.AutoSize = true;
            this.RadioGroupMediaType4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupMediaType4.Location = new System.Drawing.Point(12, 87);
            this.RadioGroupMediaType4.Name = "RadioGroupMediaType4";
            this.RadioGroupMediaType4.Size = new System.Drawing.Size(14, 13);
            this.RadioGroupMediaType4.TabIndex = 3;
            this.RadioGroupMediaType4.UseVisualStyleBackColor = true;
            this.RadioGroupMediaType4.Click += new System.EventHandler(this.Radio_Click);
            // 
            // RadioGroupMediaType3
            // 
            this.RadioGroupMediaType3.AutoSize = true;
            this.RadioGroupMediaType3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupMediaType3.Location = new System.Drawing.Point(12, 62);
            this.RadioGroupMediaType3.Name = "RadioGroupMediaType3";
            this.RadioGroupMediaType3.Size = new System.Drawing.Size(14, 13);
            this.RadioGroupMediaType3.TabIndex = 2;
            this.RadioGroupMediaType3.UseVisualStyleBackColor = true;
            this.RadioGroupMediaType3.Click += new System.EventHandler(this.Radio_Click);
            // 
            // RadioGroupMediaType2
            // 
            this.RadioGroupMediaType2.AutoSize = true;
            this.RadioGroupMediaType2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupMediaType2.Location = new System.Drawing.Point(12, 37);
            this.RadioGroupMediaType2.Name = "RadioGroupMediaType2";
            this.RadioGroupMediaType2.Size = new System.Drawing.Size(14, 13);
            this.RadioGroupMediaType2.TabIndex = 1;
            this.RadioGroupMediaType2.UseVisualStyleBackColor = true;
            this.RadioGroupMediaType2.Click += new System.EventHandler(this.Radio_Click);
            // 
            // RadioGroupMediaType1
            // 
            this.RadioGroupMediaType1.AutoSize = true;
            this.RadioGroupMediaType1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadioGroupMediaType1.Location = new System.Drawing.Point(12, 12);
            this.RadioGroupMediaType1.Name = "RadioGroupMediaType1";
            this.RadioGroupMediaType1.Size = new System.Drawing.Size(14, 13);
            this.RadioGroupMediaType1.TabIndex = 0;
            this.RadioGroupMediaType1.UseVisualStyleBackColor = true;
            this.RadioGroupMediaType1.Click += new System.EventHandler(this.Radio_Click);
            // 
            // ButtonCalib
            // 
            this.ButtonCalib.Enabled = false;
            this.ButtonCalib.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ButtonCalib.Location = new System.Drawing.Point(93, 130);
            this.ButtonCalib.Name = "ButtonCalib";
            this.ButtonCalib.Size = new System.Drawing.Size(97, 23);
            this.ButtonCalib.TabIndex = 1;
            this.ButtonCalib.UseVisualStyleBackColor = true;
            this.ButtonCalib.Click += new System.EventHandler(this.ButtonCalib_Click);
            // 
            // LabelUnit2
            // 
            this.LabelUnit2.AutoSize = true;
            this.LabelUnit2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit2.Location = new System.Drawing.Point(237, 87);
            this.LabelUnit2.Name = "LabelUnit2";
            this.LabelUnit2.Size = new System.Drawing.Size(25, 14);
            this.LabelUnit2.TabIndex = 4;
            this.LabelUnit2.Text = "Unit";
            // 
            // LabelUnit1
            // 
            this.LabelUnit1.AutoSize = true;
            this.LabelUnit1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelUnit1.Location = new System.Drawing.Point(237, 32);
            this.LabelUnit1.Name = "LabelUnit1";
            this.LabelUnit1.Size = new System.Drawing.Size(25, 14);
            this.LabelUnit1.TabIndex = 1;
            this.LabelUnit1.Text = "Unit";
            // 
            // EditGap
            // 
            this.EditGap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditGap.Location = new System.Drawing.Point(186, 83);
            this.EditGap.Name = "EditGap";
            this.EditGap.Size = new System.Drawing.Size(49, 21);
            this.EditGap.TabIndex = 3;
            this.EditGap.TextChanged += new System.EventHandler(this.Text_TextChange);
            // 
            // EditHeight
            // 
            this.EditHeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditHeight.Location = new System.Drawing.Point(186, 28);
            this.EditHeight.Name = "EditHeight";
            this.EditHeight.Size = new System.Drawing.Size(49, 21);
            this.EditHeight.TabIndex = 1;
            this.EditHeight.TextChanged += new System.EventHandler(this.Text_TextChange);
            // 
            // LabelGap
            // 
            this.LabelGap.AutoSize = true;
            this.LabelGap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelGap.Location = new System.Drawing.Point(187, 66);
            this.LabelGap.Name = "LabelGap";
            this.LabelGap.Size = new System.Drawing.Size(30, 15);
            this.LabelGap.TabIndex = 2;
            this.LabelGap.Text = "Gap";
            // 
            // LabelPaperHeight
            // 
            this.LabelPaperHeight.AutoSize = true;
            this.LabelPaperHeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelPaperHeight.Location = new System.Drawing.Point(187, 11);
            this.LabelPaperHeight.Name = "LabelPaperHeight";
            this.LabelPaperHeight.Size = new System.Drawing.Size(79, 15);
            this.LabelPaperHeight.TabIndex = 1;
            this.LabelPaperHeight.Text = "Paper Height";
            // 
            // SensorCalibrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 165);
            this.Controls.Add(this.RadioGroupMediaType4);
            this.Controls.Add(this.ButtonCalib);
            this.Controls.Add(this.RadioGroupMediaType3);
            this.Controls.Add(this.RadioGroupMediaType2);
            this.Controls.Add(this.LabelUnit2);
            this.Controls.Add(this.RadioGroupMediaType1);
            this.Controls.Add(this.LabelUnit1);
            this.Controls.Add(this.LabelPaperHeight);
            this.Controls.Add(this.EditGap);
            this.Controls.Add(this.LabelGap);
            this.Controls.Add(this.EditHeight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorCalibrate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SensorCalibrate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton RadioGroupMediaType4;
        private System.Windows.Forms.RadioButton RadioGroupMediaType3;
        private System.Windows.Forms.RadioButton RadioGroupMediaType2;
        private System.Windows.Forms.RadioButton RadioGroupMediaType1;
        private System.Windows.Forms.Button ButtonCalib;
        private System.Windows.Forms.Label LabelUnit2;
        private System.Windows.Forms.Label LabelUnit1;
        private System.Windows.Forms.TextBox EditGap;
        private System.Windows.Forms.TextBox EditHeight;
        private System.Windows.Forms.Label LabelGap;
        private System.Windows.Forms.Label LabelPaperHeight;
    }
}
