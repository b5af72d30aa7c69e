/*
 * A modal dialog that lets the user pick dump mode 0, 1 or 2 and, for mode 1, a file name, and
 * writes the choice into the Parser._DumpTextArray passed in by the caller. The constructor clears
 * DataEnable, sets the radio buttons from Mode and fills the captions from a language table. Each
 * radio check goes through RadioGroupDumpMode_CheckedChanged, which updates Mode and calls
 * ShowStatus to show or hide the file-name controls. OK stores Mode and FileName and sets
 * DataEnable to true. Cancel leaves DataEnable false.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace NewDiagTool
{
	/// <summary>
	/// Dump Text Setup daialog class
	/// </summary>
	public class DumpTextSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// For saving and indicating dump text data
		/// </summary>
		private Parser._DumpTextArray	pDumpTextData;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The three radio buttons share one handler, which maps each button to a mode by its Name
		/// property.
		/// </summary>
		private System.Windows.Forms.GroupBox RadioGroupDumpMode;
		private System.Windows.Forms.RadioButton RadioGroupDumpMode3;
		private System.Windows.Forms.RadioButton RadioGroupDumpMode2;
		private System.Windows.Forms.RadioButton RadioGroupDumpMode1;
		private System.Windows.Forms.Label LabelFileName;
		private System.Windows.Forms.TextBox EditFileName;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.Button ButtonCancel;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="lang">Language Dictionary</param>
		/// <param name="pDumpTextArray">Dump Text Data Pointer</param>
		public DumpTextSetup(SortedList lang, ref Parser._DumpTextArray pDumpTextArray)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			pDumpTextArray.DataEnable = false;
			pDumpTextData			= pDumpTextArray;
			// Setting Checked here already raises CheckedChanged, so the handler rewrites Mode. An
			// out-of-range Mode such as 5 falls to the else branch, checks button 1 and becomes 0.
			if(pDumpTextData.Mode==1)
			{
				RadioGroupDumpMode2.Checked = true;
			}
			else if(pDumpTextData.Mode==2)
			{
				RadioGroupDumpMode3.Checked = true;
			}
			else
			{
				RadioGroupDumpMode1.Checked = true;
			}
			// Each key must exist in lang, because a missing key returns null and ToString then
			// throws NullReferenceException.
			RadioGroupDumpMode.Text = lang["RadioGroupDumpModeStr"].ToString();
			RadioGroupDumpMode1.Text= lang["RadioGroupDumpModeStr_0"].ToString();
			RadioGroupDumpMode2.Text= lang["RadioGroupDumpModeStr_1"].ToString();
			RadioGroupDumpMode3.Text= lang["RadioGroupDumpModeStr_2"].ToString();
			LabelFileName.Text		= lang["LabelFileNameStr"].ToString();
			ButtonOK.Text			= lang["ButtonOKStr"].ToString();
			ButtonCancel.Text		= lang["ButtonCancelStr"].ToString();
			ShowStatus();
		}

		/// <summary>
		/// Show Dump Status
		/// </summary>
		private void ShowStatus()
		{
			// Mode 1 is the only mode that shows the file-name label and box. Any value other than
			// 0 or 1 is shown as mode 2.
			if(pDumpTextData.Mode == 0)
			{
				LabelFileName.Visible = EditFileName.Visible = false;
				RadioGroupDumpMode1.Checked = true;
			}
			else if(pDumpTextData.Mode == 1)
			{
				LabelFileName.Visible = EditFileName.Visible = true;
				RadioGroupDumpMode2.Checked = true;
			}
			else
			{
				LabelFileName.Visible = EditFileName.Visible = false;
				RadioGroupDumpMode3.Checked = true;
			}
		}

		/// <summary>
		/// RadioGroupDumpMode Evend dhamdle
		/// </summary>
		/// <param name="sender">RadioButton</param>
		/// <param name="e">EventArgs</param>
		private void RadioGroupDumpMode_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton pWork = (RadioButton)sender;
			// Checking one button unchecks another, which also raises this event. Returning early
			// stops the unchecked button from overwriting Mode.
			if(pWork.Checked == false)
			{
				return;
			}
			// Buttons are matched by control Name, so renaming one in the designer makes it fall
			// through to mode 2.
			if(pWork.Name.Equals("RadioGroupDumpMode1"))
			{
				pDumpTextData.Mode = 0;
			}
			else if(pWork.Name.Equals("RadioGroupDumpMode2"))
			{
				pDumpTextData.Mode = 1;
			}
			else
			{
				pDumpTextData.Mode = 2;
			}
			ShowStatus();
		}

		/// <summary>
		/// ButtonCancel Evend dhamdle
		/// </summary>
		/// <param name="sender">Sending Button</param>
		/// <param name="e">EventArgs</param>
		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			// The caller reads DataEnable to tell whether the settings were accepted.
			pDumpTextData.DataEnable = false;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// ButtonOK Evend dhamdle
		/// </summary>
		/// <param name="sender">Sending Button</param>
		/// <param name="e">EventArgs</param>
		private void ButtonOK_Click(object sender, System.EventArgs e)
		{
			// Recomputes Mode from the buttons rather than trusting the stored value. If no button
			// is checked, it yields 0.
			pDumpTextData.Mode		= RadioGroupDumpMode1.Checked?0: RadioGroupDumpMode2.Checked?0x1: RadioGroupDumpMode3.Checked?0x02:0;
			// The text is stored even when the current mode hides the box, so the default
			// "Dump.txt" or the last typed name is passed back.
			pDumpTextData.FileName	= EditFileName.Text;
			pDumpTextData.DataEnable= true;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.RadioGroupDumpMode = new System.Windows.Forms.GroupBox();
			this.RadioGroupDumpMode3 = new System.Windows.Forms.RadioButton();
			this.RadioGroupDumpMode2 = new System.Windows.Forms.RadioButton();
			this.RadioGroupDumpMode1 = new System.Windows.Forms.RadioButton();
			this.LabelFileName = new System.Windows.Forms.Label();
			this.EditFileName = new System.Windows.Forms.TextBox();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.RadioGroupDumpMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// RadioGroupDumpMode
			// 
			this.RadioGroupDumpMode.Controls.Add(this.RadioGroupDumpMode3);
			this.RadioGroupDumpMode.Controls.Add(this.RadioGroupDumpMode2);
			this.RadioGroupDumpMode.Controls.Add(this.RadioGroupDumpMode1);
			this.RadioGroupDumpMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RadioGroupDumpMode.Location = new System.Drawing.Point(7, 7);
			this.RadioGroupDumpMode.Name = "RadioGroupDumpMode";
			this.RadioGroupDumpMode.Size = new System.Drawing.Size(210, 98);
			this.RadioGroupDumpMode.TabIndex = 0;
			this.RadioGroupDumpMode.TabStop = false;
			// 
			// RadioGroupDumpMode3
			// 
			this.RadioGroupDumpMode3.AutoSize = true;
			this.RadioGroupDumpMode3.Location = new System.Drawing.Point(9, 72);
			this.RadioGroupDumpMode3.Name = "RadioGroupDumpMode3";
			this.RadioGroupDumpMode3.Size = new System.Drawing.Size(95, 19);
			this.RadioGroupDumpMode3.TabIndex = 2;
			this.RadioGroupDumpMode3.TabStop = true;
			this.RadioGroupDumpMode3.Text = "radioButton1";
			this.RadioGroupDumpMode3.UseVisualStyleBackColor = true;
			this.RadioGroupDumpMode3.CheckedChanged += new System.EventHandler(this.RadioGroupDumpMode_CheckedChanged);
			// 
			// RadioGroupDumpMode2
			// 
			this.RadioGroupDumpMode2.AutoSize = true;
			this.RadioGroupDumpMode2.Location = new System.Drawing.Point(9, 46);
			this.RadioGroupDumpMode2.Name = "RadioGroupDumpMode2";
			this.RadioGroupDumpMode2.Size = new System.Drawing.Size(95, 19);
			this.RadioGroupDumpMode2.TabIndex = 1;
			this.RadioGroupDumpMode2.TabStop = true;
			this.RadioGroupDumpMode2.Text = "radioButton1";
			this.RadioGroupDumpMode2.UseVisualStyleBackColor = true;
			this.RadioGroupDumpMode2.CheckedChanged += new System.EventHandler(this.RadioGroupDumpMode_CheckedChanged);
			// 
			// RadioGroupDumpMode1
			// 
			this.RadioGroupDumpMode1.AutoSize = true;
			this.RadioGroupDumpMode1.Location = new System.Drawing.Point(9, 20);
			this.RadioGroupDumpMode1.Name = "RadioGroupDumpMode1";
			this.RadioGroupDumpMode1.Size = new System.Drawing.Size(95, 19);
			this.RadioGroupDumpMode1.TabIndex = 0;
			this.RadioGroupDumpMode1.TabStop = true;
			this.RadioGroupDumpMode1.Text = "radioButton1";
			this.RadioGroupDumpMode1.UseVisualStyleBackColor = true;
			this.RadioGroupDumpMode1.CheckedChanged += new System.EventHandler(this.RadioGroupDumpMode_CheckedChanged);
			// 
			// LabelFileName
			// 
			this.LabelFileName.AutoSize = true;
			this.LabelFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelFileName.Location = new System.Drawing.Point(8, 123);
			this.LabelFileName.Name = "LabelFileName";
			this.LabelFileName.Size = new System.Drawing.Size(41, 15);
			this.LabelFileName.TabIndex = 1;
			this.LabelFileName.Text = "label1";
			// 
			// EditFileName
			// 
			this.EditFileName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EditFileName.Location = new System.Drawing.Point(97, 119);
			this.EditFileName.Name = "EditFileName";
			this.EditFileName.Size = new System.Drawing.Size(120, 21);
			this.EditFileName.TabIndex = 2;
			this.EditFileName.Text = "Dump.txt";
			// 
			// ButtonOK
			// 
			this.ButtonOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonOK.Location = new System.Drawing.Point(26, 160);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(74, 23);
			this.ButtonOK.TabIndex = 3;
			this.ButtonOK.Text = "button1";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ButtonCancel.Location = new System.Drawing.Point(127, 160);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(74, 23);
			this.ButtonCancel.TabIndex = 4;
			this.ButtonCancel.Text = "button1";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// DumpTextSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(228, 195);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Controls.Add(this.EditFileName);
			this.Controls.Add(this.LabelFileName);
			this.Controls.Add(this.RadioGroupDumpMode);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DumpTextSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dump Text Setup";
			this.RadioGroupDumpMode.ResumeLayout(false);
			this.RadioGroupDumpMode.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
