/*
 * Collects bitmap-font settings from a Windows font the user picks, has FontMaker build the font,
 * and then either saves it to a chosen file or downloads it to every selected online device.
 * Picking a font runs ShowFontInfo, which measures a sample glyph and fills the size boxes.
 * Button_Click gathers everything into a Parser._FontAttr through GetFontInfo and GetFontTable,
 * then starts two threads. t_makeFont builds and sends the font; t_processButton polls the shared
 * Globol progress values and shows them on the clicked button. b_cannot_close keeps the controls
 * off and blocks a user close until the poller ends the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Threading;

namespace NewDiagTool
{
	public class FontTool : Form
	{
		#region varable
		/// <summary>
		/// Set by FontTool_FormClosing; t_processButton leaves its polling loop when it sees true,
		/// without restoring the buttons.
		/// </summary>
		private bool b_stop;//for stop sub thread
		/// <summary>
		/// In download mode the font is built under this name in the temp path; t_makeFont deletes
		/// it after every send has signalled.
		/// </summary>
		const string temp_font_filename="TEMP.BMF";//font file saved name
		/// <summary>
		/// True from Button_Click until t_processButton ends the run. While it is true,
		/// check_button does nothing and a user close is cancelled.
		/// </summary>
		private bool b_cannot_close;//button can't close the dialog;
		/// <summary>
		/// t_processButton checks IsAlive and calls Join on it to know when the make/send work is
		/// over.
		/// </summary>
		private Thread make_thread;//makes the font and waits for its downloads
		/// <summary>
		/// Each value is a Form1.Discovery_Data. Both the constructor and t_makeFont act only on
		/// entries that are both selected and online.
		/// </summary>
		SortedList discover_data;//device list
		SortedList language_data;//language strings values
		Graphics formGraphics;//graphic object for GDI+
		/// <summary>
		/// Computed once in the constructor. check_button and process_object_enabled_disabled never
		/// enable the download button while it is false.
		/// </summary>
		bool b_download_button_show;//font dialog don't show download button
		private FontDialog fontDialog=new FontDialog();
		private OpenFileDialog openFileDialog=new OpenFileDialog();
		private SaveFileDialog saveFileDialog=new SaveFileDialog();
		/// <summary>
		/// Replaced by GetFontTable on each run and handed to the font maker as EncodeTable.
		/// </summary>
		byte[] FontTableBuffer=new byte[0];//Encoding Table buffer
		#endregion

		#region controls
		private System.ComponentModel.IContainer components;
		private Button ButtonDowloadFont;
		private Button ButtonSaveFont;
		private GroupBox GroupBoxEncodeTable;
		private Button ButtonFontTblSave;
		private Button ButtonFontTblLoad;
		private TextBox MemoFontTable;
		private CheckBox CheckBoxFileTable;
		private GroupBox GroupBoxSatndEncode;
		private TextBox EditCharEnd;
		private TextBox EditCharStart;
		private ComboBox ComboBoxSEncode;
		private Label LabelEndAscii;
		private Label LabelStartAscii;
		private Label LabelFontMapping;
		private GroupBox GroupBoxFontSelect;
		private TextBox EditPitchTuning;
		private Label LabelPitchTuning;
		private PictureBox ImageSmaple;
		private TextBox EditItalicWidth;
		private TextBox EditFontHeight;
		private Label LabelItalicWidth;
		private Label LabelFontHeight;
		private TextBox EditFontWidth;
		private TextBox EditPrinterFontName;
		private Label LabelFontWidth;
		private Label LabelPrinterFontName;
		private Button ButtonPreviewFont;
		private Button ButtonSelectFont;
		private TextBox EditWinFontSize;
		private TextBox EditWinFontName;
		private Label LabelFontSize;
		private Label LabelWindowsFontName;
		private ComboBox ComboBoxMemoryDevice;
		private ComboBox ComboBoxFontPitch;
		private ComboBox ComboBoxFontEncode;
		private Label LabelPrinterDevice;
		private Label LabelFontPitch;
		private Label LabelFontEncode;
		private TextBox EditCodePage;
		private Label LabelCodePage;
		#endregion

		#region function
		//constructor
		public FontTool(ref SortedList discover_data,SortedList language_data)
		{
			// Must run first, because every control used below is created here.
			InitializeComponent ();
			this.discover_data=discover_data;
			this.Text=language_data["ButtonBitmapFontStr"].ToString ();
			this.language_data=language_data;
			//judge at least device has been selected
			b_download_button_show=ButtonDowloadFont.Enabled=false;
			// The first entry that is selected and online enables download. An empty list, or none
			// online, leaves it disabled for the life of the form.
			for (int i = 0; i < discover_data.Count; i++)
			{
				Form1.Discovery_Data d = (Form1.Discovery_Data)(discover_data.GetByIndex(i));
				if (d.selected && d.online)
				{
					b_download_button_show=ButtonDowloadFont.Enabled=true;
					break;
				}
			}
			//label or weite button
			GroupBoxFontSelect.Text = language_data["LabelFontSelectStr"].ToString();//font select groupbox
			LabelFontEncode.Text = language_data["LabelFontEncodeStr"].ToString();
			LabelFontPitch.Text = language_data["LabelFontPitchStr"].ToString();
			LabelPrinterDevice.Text = language_data["LabelPrinterDeviceStr"].ToString();
			LabelWindowsFontName.Text = language_data["LabelWindowsFontNameStr"].ToString();
			LabelFontSize.Text = language_data["LabelFontSizeStr"].ToString();
			ButtonSelectFont.Text = language_data["ButtonSelectFontStr"].ToString();
			ButtonPreviewFont.Text = language_data["ButtonPreviewFontStr"].ToString();
			LabelPrinterFontName.Text = language_data["LabelPrinterFontNameStr"].ToString();
			LabelFontWidth.Text = language_data["LabelFontWidthStr"].ToString();
			LabelFontHeight.Text = language_data["LabelFontHeightStr"].ToString();
			LabelItalicWidth.Text = language_data["LabelItalicWidthStr"].ToString();
			LabelCodePage.Text = language_data["LabelCodePageStr"].ToString();
			LabelPitchTuning.Text = language_data["LabelPitchTuningStr"].ToString();
			GroupBoxSatndEncode.Text = language_data["LabelSatndEncodeStr"].ToString();//standard code page groupbox
			LabelFontMapping.Text = language_data["LabelFontMappingStr"].ToString();
			LabelStartAscii.Text = language_data["LabelStartAsciiStr"].ToString();
			LabelEndAscii.Text = language_data["LabelEndAsciiStr"].ToString();
			GroupBoxEncodeTable.Text = language_data["LabelEncodeTableStr"].ToString();//table load groupbox
			CheckBoxFileTable.Text = language_data["LabelEnableStr"].ToString();
			ButtonFontTblLoad.Text = language_data["ButtonLoadStr"].ToString();
			ButtonFontTblSave.Text = language_data["ButtonSaveStr"].ToString();
			ButtonSaveFont.Text = language_data["ButtonSaveFontStr"].ToString();//buttons
			ButtonDowloadFont.Text = language_data["ButtonDowloadFontStr"].ToString();
			//fill the combobox item
			ComboBoxFontPitch.Items.Add(language_data["ComboFontPitchFixedStr"].ToString());//font pitch
			ComboBoxFontPitch.Items.Add(language_data["ComboFontPitchVariableStr"].ToString());
			// The encoding change below fires ComboBoxFontEncode_SelectedIndexChanged, which sets
			// this again to index 1 (variable), because index 0 is standard.
			ComboBoxFontPitch.SelectedIndex=0;
			ComboBoxFontEncode.Items.Add(language_data["ComboFontStandardStr"].ToString());//font encoding
			ComboBoxFontEncode.Items.Add(language_data["ComboFontTradChineseStr"].ToString());
			ComboBoxFontEncode.Items.Add(language_data["ComboFontSimpChineseStr"].ToString());
			ComboBoxFontEncode.Items.Add(language_data["ComboFontKoreanStr"].ToString());
			ComboBoxFontEncode.Items.Add(language_data["ComboFontJapaneseStr"].ToString());
			ComboBoxFontEncode.SelectedIndex=0;
			// Index 1 is the second designer item, FLASH.
			ComboBoxMemoryDevice.SelectedIndex=1;//memory
			// Fires ComboBoxSEncode_SelectedIndexChanged, which fills the range 32 to 127 and
			// makes both boxes read-only.
			ComboBoxSEncode.SelectedIndex=0;//for Western Europe
			//default parameter
			fontDialog.Font=new Font("Arial",10,FontStyle.Regular);
			EditPrinterFontName.Text="FONT001";
			EditPitchTuning.Text="0";
			// Derives the code page from the default font's GDI character set, the same way
			// ButtonSelectFont_Click does.
			EditCodePage.Text=Parser.charset_to_codepage(fontDialog.Font.GdiCharSet).ToString();
		}
		//if didn't use standard encoding, then use variable pitch
		private void ComboBoxFontEncode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is the single-byte standard encoding; indexes 1 to 4 are the double-byte
			// encodings that GetFontInfo maps to the Asian decoders.
			bool b=(ComboBoxFontEncode.SelectedIndex==0);//standard
			GroupBoxSatndEncode.Enabled=b;
			ComboBoxSEncode.Enabled=b;
			EditCharStart.Enabled=b;
			EditCharEnd.Enabled=b;
			// For example, picking index 3 disables the range group and selects fixed pitch (0);
			// GetFontInfo forces fixed pitch for double-byte fonts anyway.
			ComboBoxFontPitch.SelectedIndex=(b) ? 1 : 0;//standard use variable pitch
		}
		//judge standard encoding style
		private void ComboBoxSEncode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Case 2 keeps whatever range is already in the boxes and makes them editable; the
			// designer limits both boxes to three characters.
			switch(ComboBoxSEncode.SelectedIndex)
			{
				case 0://western europe
					EditCharStart.Text="32";
					EditCharEnd.Text="127";
					EditCharStart.ReadOnly=true;
					EditCharEnd.ReadOnly=true;
					break;
				case 1:
					EditCharStart.Text="32";
					EditCharEnd.Text="255";
					EditCharStart.ReadOnly=true;
					EditCharEnd.ReadOnly=true;
					break;
				case 2:
					EditCharStart.ReadOnly=false;
					EditCharEnd.ReadOnly=false;
					break;
			}
		}
		//according some condition for enable/disable buttons
		private void check_button()
		{
			// While a font is made the buttons stay off; the run's end turns them on again.
			if (b_cannot_close) return;
			// With the file table on, an empty memo disables both save and download, because
			// GetFontInfo would reject a zero-length table.
			if (CheckBoxFileTable.Checked)
			{
				ButtonSaveFont.Enabled=(MemoFontTable.Text.Length!=0);
				ButtonDowloadFont.Enabled=(MemoFontTable.Text.Length!=0 && b_download_button_show);
			}
			else
			{
				ButtonSaveFont.Enabled=true;
				ButtonDowloadFont.Enabled=b_download_button_show;
			}
		}
		//if click the checkbox, to enable/disable buttons
		private void CheckBoxFileTable_CheckedChanged(object sender, EventArgs e)
		{
			check_button();
		}
		//change the user interface
		private void ShowFontInfo()
		{
			//set font or size for textbox
			EditWinFontName.Text=fontDialog.Font.Name;
			// For example, a size of 8.25 is shown as 8.
			EditWinFontSize.Text=Convert.ToString(Math.Round(fontDialog.Font.Size));//font.size default is 8.25
			//calaulate the size of string
			Size sz=new Size(0,0);
			// Single-byte and index 2 measure a Latin letter; indexes 1, 3 and 4 measure a
			// double-byte sample character. Any other index leaves the size at 0 by 0.
			switch(ComboBoxFontEncode.SelectedIndex)
			{
				case 0:
				case 2:
					sz = Parser.get_word_size("W",fontDialog.Font);
					break;
				case 1:
					sz = Parser.get_word_size("遉",fontDialog.Font);
					break;
				case 3:
				case 4:
					sz = Parser.get_word_size("遉",fontDialog.Font);
					break;
			}
			EditFontWidth.Text=Convert.ToString(sz.Width);
			EditFontHeight.Text=Convert.ToString(sz.Height);
			//judge if italic
			if (fontDialog.Font.Italic)
			{
				// Integer arithmetic: a width of 20 gives 6, and a width of 3 gives 0.
				EditItalicWidth.Text=Convert.ToString((sz.Width*3)/10);
			}
			else
			{
				EditItalicWidth.Text="0";
			}
			//show sample
			ImageSmaple.Refresh();
			// The previous Graphics is disposed before a new one replaces it, because each call
			// creates one.
			if (formGraphics!=null) formGraphics.Dispose();
			formGraphics=ImageSmaple.CreateGraphics();
			string s="ABCD";
			SolidBrush drawBrush = new SolidBrush(Color.Black);
			// Built with the rounded size, so the sample matches the size shown in
			// EditWinFontSize.
			Font drawFont=new Font(fontDialog.Font.Name,(float)Math.Round(fontDialog.Font.Size),fontDialog.Font.Style);
			formGraphics.DrawString(s, drawFont, drawBrush, 0, 0);
			// These settings are made after the sample is drawn, so they affect only later use of
			// formGraphics, which Button_Click passes to the font maker.
			formGraphics.TextRenderingHint=System.Drawing.Text.TextRenderingHint.AntiAlias;
			formGraphics.PageUnit=GraphicsUnit.Point;
			drawBrush.Dispose();
			drawFont.Dispose();
		}
		private void ButtonSelectFont_Click(object sender, EventArgs e)
		{
			if (fontDialog.ShowDialog()==DialogResult.OK)
			{
				// Only code pages 950, 936, 949 and 932 change the encoding. Each assignment fires
				// ComboBoxFontEncode_SelectedIndexChanged, so the pitch and range controls change
				// too. Any other code page keeps the current encoding.
				EditCodePage.Text=Parser.charset_to_codepage(fontDialog.Font.GdiCharSet).ToString();
				if (EditCodePage.Text.Equals("950"))//if big5 then set little-endian big5
				{
					ComboBoxFontEncode.SelectedIndex=1;
				}
				else if (EditCodePage.Text.Equals("936"))//if simpfied chinese then set GB
				{
					ComboBoxFontEncode.SelectedIndex=2;
				}
				else if (EditCodePage.Text.Equals("949"))//if korean then set EUC korean
				{
					ComboBoxFontEncode.SelectedIndex=3;
				}
				else if (EditCodePage.Text.Equals("932"))//if japanese then set shift-JIS
				{
					ComboBoxFontEncode.SelectedIndex=4;
				}
				// Measured with the sample of the encoding just chosen.
				ShowFontInfo();
			}
		}
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Alt+F4 goes to the base handling so the form can still close. An Alt key that fails
			// this test refreshes the font info and is swallowed by returning true.
			if ((keyData & Keys.Alt)==Keys.Alt)
			{
				if ((keyData & (Keys.F4 | Keys.Alt))==(Keys.F4 | Keys.Alt))
				{
					return base.ProcessDialogKey(keyData);
				}
				else
				{
					ShowFontInfo();
					return true;
				}
			}
			else
			{
				return base.ProcessDialogKey(keyData);
			}
		}
		//show font size or name at shown event
		private void FontTool_Shown(object sender, EventArgs e)
		{
			// Runs once the form is displayed, so the sample is drawn on a visible PictureBox.
			ShowFontInfo();
		}
		//load encoing table from file
		private void ButtonFontTblLoad_Click(object sender, EventArgs e)
		{
			if (load_from_file(ref MemoFontTable))
			{
				CheckBoxFileTable.Checked=true;
			}
		}
		//load from file
		private bool load_from_file(ref TextBox control)
		{
			openFileDialog.Filter="*.*|*.*";
			openFileDialog.FileName=string.Empty;
			if (openFileDialog.ShowDialog()!=DialogResult.OK)
			{
				return false;
			}
			byte[] b_data;
			try//read data from file
			{
				// A read failure shows the exception message and returns false, leaving the memo
				// and the checkbox unchanged.
				b_data=System.IO.File.ReadAllBytes(openFileDialog.FileName);
			}
			catch (Exception e)//if error, return
			{
				MessageBox.Show(e.Message);
				return false;
			}
			// The bytes are decoded as BIG5 whatever encoding is selected. save_to_file writes
			// with the same encoding, so a load followed by a save gives the same text.
			control.Text=System.Text.Encoding.GetEncoding("BIG5").GetString(b_data);//if display error need to change codepage
			return true;
		}
		//save to file
		private bool save_to_file(ref TextBox control)
		{
			saveFileDialog.Filter="*.*|*.*";
			saveFileDialog.FileName=string.Empty;
			// Both a cancel and an empty file name return false without writing.
			if (saveFileDialog.ShowDialog()==DialogResult.Cancel)
			{
				return false;
			}
			if (saveFileDialog.FileName.Length==0)
			{
				return false;
			}
			//get text buffer
			byte[] b_data=System.Text.Encoding.GetEncoding("BIG5").GetBytes(control.Text);
			try
			{
				System.IO.File.WriteAllBytes(saveFileDialog.FileName,b_data);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			MessageBox.Show("Save completed.");
			return true;
		}
		//save encoding table from memobox
		private void ButtonFontTblSave_Click(object sender, EventArgs e)
		{
			save_to_file(ref MemoFontTable);
		}
		//dialog which view font or encoding table
		private void ButtonPreviewFont_Click(object sender, EventArgs e)
		{
			// Modal; it receives the current font, not the values typed in the size boxes.
			PreviewFont f=new PreviewFont(language_data,fontDialog.Font);
			f.ShowDialog();
		}
		//check encoding memoTable text changed
		private void MemoFontTable_TextChanged(object sender, EventArgs e)
		{
			check_button();
		}
		//buttons click
		private void Button_Click(object sender, EventArgs e)
		{
			Parser._FontAttr pFontAttr=new Parser._FontAttr();
			SortedList sl=new SortedList();
			// Both the save and the download button use this handler; the control name chooses the
			// mode and is passed on to the poller.
			string name=(sender as Control).Name;
			if (name.Equals("ButtonDowloadFont"))//downlod font
			{
				pFontAttr.FontName=Path.GetTempPath()+temp_font_filename;
				// An empty printer name falls back to FONT001.
				sl.Add("fontname",(EditPrinterFontName.Text.Length==0)?"FONT001":EditPrinterFontName.Text);
				// The index is sent as is: 0 DRAM, 1 FLASH, 2 CARD in designer order.
				sl.Add("memory",ComboBoxMemoryDevice.SelectedIndex);
			}
			else//save font
			{
				saveFileDialog.Filter="*.*|*.*";
				saveFileDialog.FileName=string.Empty;
				// Cancelling here returns before any thread starts or any flag changes.
				if (saveFileDialog.ShowDialog()==DialogResult.Cancel)
				{
					return;
				}
				pFontAttr.FontName=saveFileDialog.FileName;
			}
			//get input parameter
			pFontAttr.font=fontDialog.Font;
			pFontAttr.graphics=formGraphics;
			// A parameter failure returns before b_cannot_close is set, so the form stays usable.
			if (!GetFontInfo(ref pFontAttr))//get parameter
			{
				UpdateShowMsg("Font Parameter Error");//show message for thread cross issue
				return;
			}
			// EditCodePage_Leave puts 1252 in place of text that is no code page of this machine,
			// so this conversion sees a code page once the box has lost focus.
			pFontAttr.codePage=Convert.ToInt32(EditCodePage.Text);
			// The "font" key is always present. "fontname" and "memory" are added only in download
			// mode, and t_makeFont uses them to decide whether to send anything.
			sl.Add("font",pFontAttr);
			//use a thread make font
			// The last send left its progress entries at 100; this run starts with none.
			Globol._progess.Clear();
			// The flag is set and the controls disabled before the threads start, so check_button
			// cannot re-enable a button and a user close cannot happen mid-run.
			b_cannot_close=true;
			process_object_enabled_disabled(false);
			make_thread=new Thread(t_makeFont);
			make_thread.Start(sl);
			Thread c=new Thread(t_processButton);
			c.Start(name);
		}
		//change the button text
		private void t_processButton(object o)//to prevent ui thread
		{
			string name=(string)o;
			// Gives t_makeFont time to reset Globol.n_progress to 0; a 100 left from the last save
			// would otherwise meet the save-mode end test at once.
			Thread.Sleep(200);
			while(!b_stop)
			{
				int n_percent=0;
				// A non-empty list means the download phase; while it is empty the make phase is
				// shown from Globol.n_progress.
				if (Globol._progess.Count>0)
				{
					for (int i=0;i<Globol._progess.Count;i++)
					{
						n_percent+=(int)(Globol._progess.GetByIndex(i));
					}
					// Download phase: the average of per-device progress, e.g. two printers at 40
					// and 100 show 70%. It ends when that average reaches 100.
					UpdateButtonText((n_percent/Globol._progess.Count).ToString()+"%...(2/2)",name);
				}
				else
				{
					// Save mode shows only the percentage, for example "40%"; download mode adds
					// "...(1/2)" for the make step.
					UpdateButtonText(Globol.n_progress.ToString()+"%"+((name.Equals("ButtonSaveFont"))?string.Empty:"...(1/2)"),name);
				}
				//judge if finished
				// t_makeFont also ends with no device progress when the make fails or no selected
				// device is online anymore.
				if ((name.Equals("ButtonSaveFont") && Globol.n_progress>=100) || (Globol._progess.Count>0 && (n_percent/Globol._progess.Count)>=100) || !make_thread.IsAlive)
				{
					// The progress is at 100 once the data is out; the senders and t_makeFont still
					// end their work (progress entries, the temp file) before the next run may start.
					make_thread.Join();
					if (name.Equals("ButtonSaveFont"))//save file
					{
						UpdateButtonText(language_data["ButtonSaveFontStr"].ToString(),name);
					}
					else//download file
					{
						UpdateButtonText(language_data["ButtonDowloadFontStr"].ToString(),name);
					}
					// Re-enabling is queued to the UI thread before the flag is cleared. Neither
					// the file-table checkbox nor the memo is rechecked here.
					process_object_enabled_disabled(true);
					b_cannot_close=false;
					break;
				}
				// Polls ten times a second; each update is posted with BeginInvoke, so this loop
				// never waits on the UI thread.
				Thread.Sleep(100);
			}
		}
		//enable or disable buttons
		delegate void myUICallBack_1(object s);
		private void process_object_enabled_disabled(object o)
		{
			// Called from the poller thread; BeginInvoke queues the change on the UI thread and
			// returns without waiting.
			if(this.InvokeRequired)
			{
				myUICallBack_1 b=new myUICallBack_1(process_object_enabled_disabled);
				this.BeginInvoke(b,new object[]{o});
			}
			else
			{
				bool b=(bool)o;
				//enable or disable all controls
				ButtonFontTblLoad.Enabled=b;
				ButtonFontTblSave.Enabled=b;
				ButtonSelectFont.Enabled=b;
				ButtonPreviewFont.Enabled=b;
				ButtonSaveFont.Enabled=b;
				// The download button is only touched when a selected online device existed at
				// construction.
				if (b_download_button_show)
				{
					ButtonDowloadFont.Enabled=b;
				}
			}
		}
		//main thread(sub thread)
		private void t_makeFont(object o)
		{
			SortedList sl=(SortedList)o;
			//get parameter from thread
			if (!sl.ContainsKey("font")) return;
			Parser._FontAttr pFontAttr=(Parser._FontAttr)(sl["font"]);
			//make font
			FontMaker f=new FontMaker();
			// Reset before building so the poller shows this run from 0.
			Globol.n_progress=0;
			bool b=f.MakeFont(ref pFontAttr);
			// Set to 100 even when MakeFont fails, because save mode stops polling when this value
			// reaches 100.
			Globol.n_progress=100;
			if (!b)
			{
				UpdateShowMsg("Make Font Error");
				return;
			}
			//create event array
			if (!sl.ContainsKey("fontname") || !sl.ContainsKey("memory")) return;
			Parser._FileDownload m;
			m.PCFileName=pFontAttr.FontName;
			m.PrinterFileName=(string)(sl["fontname"]);
			m.Device=(int)(sl["memory"]);
			// One event per device thread; each event is signalled when its send has finished.
			List<ManualResetEvent> wait_obj_array=new List<ManualResetEvent>();
			//send command to device
			for (int i=0;i<discover_data.Count;i++)//to connected device(discover_data include all device)
			{
				Form1.Discovery_Data d=(Form1.Discovery_Data)(discover_data.GetByIndex(i));
				if (d.selected && d.online)
				{
					//create a event object
					ManualResetEvent allDone=new ManualResetEvent(false);
					wait_obj_array.Add(allDone);
					// A new list for each device, because each send thread keeps the list it was
					// given.
					sl=new SortedList();//init again
					//send parameter to thread for download
					if (d._interface.Equals(Globol.interface_usb))//usb
					{
						// A USB device is addressed by row_data[1] and a network one by
						// row_data[2]; "mac" always takes row_data[1].
						sl.Add("usb",d.row_data[1]);
					}
					else//ip
					{
						sl.Add("ip",d.row_data[2]);
					}
					sl.Add("mac",d.row_data[1]);
					// The printer-side name goes in a one-element array alongside the
					// _FileDownload record.
					sl.Add("filename",new string[] {m.PrinterFileName});
					sl.Add("dat",m);
					sl.Add("event",allDone);//create event for sub thread send command finished
					sl.Add("inst",Form1._eCommnadNum.DOWNLOAD_FILE);
					Thread thread=new Thread(Parser.t_sendCommand);
					thread.Start(sl);
				}
			}
			//wait for finished
			foreach(ManualResetEvent waitHandle in wait_obj_array)
			{
				// Waits for every device in turn. With no selected online device the list is empty
				// and the temp file is deleted at once.
				waitHandle.WaitOne();
			}
			//delete tempral file
			try
			{
				// Runs only after all sends, so no sender reads a deleted file. Any delete failure
				// is ignored.
				File.Delete(Path.GetTempPath()+temp_font_filename);
			}
			catch
			{}
		}
		//update ui
		delegate void myUICallBack_2(object s1,object s2);
		private void UpdateButtonText(object o1,object o2)
		{
			if(this.InvokeRequired)
			{
				myUICallBack_2 b=new myUICallBack_2(UpdateButtonText);
				this.BeginInvoke(b,new object[]{o1,o2});
			}
			else
			{
				// Looks the name up only among the form's direct children; both font buttons are
				// added there by InitializeComponent.
				if (this.Controls.ContainsKey((string)o2))
				{
					this.Controls[(string)o2].Text=(string)o1;
				}
			}
		}
		//seperate thread show message
		private void UpdateShowMsg(object o)
		{
			if(this.InvokeRequired)
			{
				myUICallBack_1 b=new myUICallBack_1(UpdateShowMsg);
				this.BeginInvoke(b,new object[]{o});
			}
			else
			{
				MessageBox.Show((string)o);
			}
		}
		//get input parameter
		private bool GetFontInfo(ref Parser._FontAttr pFontAttr)
		{
			// Index 0 is fixed pitch and 1 is variable, in the order the constructor adds them.
			int n = ComboBoxFontPitch.SelectedIndex;
			switch (n)
			{
				case 0:
					pFontAttr.FontPitch=Parser._FontPitch.FONT_FIXED_PITCH;
					break;
				case 1:
					pFontAttr.FontPitch=Parser._FontPitch.FONT_VARIABLE_PITCH;
					break;
			}
			//get table buffer
			if (CheckBoxFileTable.Checked)//use table
			{
				pFontAttr.UseTable=true;
				// Byte count converted to a character count: 10 double-byte characters give 20
				// bytes and a length of 10; standard divides by 1. GetFontTable also assigns
				// FontTableBuffer directly.
				pFontAttr.TableLength=(GetFontTable(ref FontTableBuffer))/((ComboBoxFontEncode.SelectedIndex==0)?1:2);
				// An empty or over-long table gives 0, and the run is refused.
				if (pFontAttr.TableLength==0) return false;
				pFontAttr.EncodeTable=FontTableBuffer;
			}
			else
			{
				pFontAttr.UseTable=false;
				pFontAttr.EncodeTable=null;
				pFontAttr.TableLength=0;
			}
			if (ComboBoxFontEncode.SelectedIndex==0)//encode standard
			{
				pFontAttr.FontByte=Parser._FontByte.SINGLE_BYTE;
				// Non-numeric start or end text rejects the run; the parsed values go straight
				// into the attribute struct.
				if (!int.TryParse(EditCharStart.Text,out pFontAttr.StartChar) || !int.TryParse(EditCharEnd.Text,out pFontAttr.EndChar)) return false;
				pFontAttr.AsiaDecode=Parser._AsiaDecoder.NOT_ASIA_FONT;
			}
			else
			{
				pFontAttr.FontByte=Parser._FontByte.DOUBLE_BYTE;
				if (ComboBoxFontEncode.SelectedIndex==1)
				{
					pFontAttr.AsiaDecode=Parser._AsiaDecoder.TC_FONT;
				}
				else if (ComboBoxFontEncode.SelectedIndex==2)
				{
					pFontAttr.AsiaDecode=Parser._AsiaDecoder.SC_FONT;
				}
				else if (ComboBoxFontEncode.SelectedIndex==3)
				{
					pFontAttr.AsiaDecode=Parser._AsiaDecoder.KR_FONT;
				}
				else
				{
					pFontAttr.AsiaDecode=Parser._AsiaDecoder.JP_FONT;
				}
				// Double-byte fonts always use fixed pitch and a 0..0 range, whatever the combo
				// boxes show.
				pFontAttr.FontPitch=Parser._FontPitch.FONT_FIXED_PITCH;
				pFontAttr.StartChar=0;
				pFontAttr.EndChar=0;
			}
			//judge font width and height and italic
			if (!Parser.IsNumeric(EditFontWidth.Text) || !Parser.IsNumeric(EditFontHeight.Text))
			{
				//calculate font width and height for GDI+
				Size sz=new Size(0,0);
				switch(ComboBoxFontEncode.SelectedIndex)
				{
					case 0:
					case 2:
						sz = Parser.get_word_size("W",fontDialog.Font);
						break;
					case 1:
						sz = Parser.get_word_size("遉",fontDialog.Font);
						break;
					case 3:
					case 4:
						sz = Parser.get_word_size("遉",fontDialog.Font);
						break;
				}
				if (!Parser.IsNumeric(EditFontWidth.Text)) EditFontWidth.Text=Convert.ToString(sz.Width);
				if (!Parser.IsNumeric(EditFontHeight.Text)) EditFontHeight.Text=Convert.ToString(sz.Height);
			}
			if (!Parser.IsNumeric(EditItalicWidth.Text))
			{
				//judge if italic
				if (fontDialog.Font.Italic)
				{
					// Uses the width box, which may be user-set: a width of 24 gives 7.
					EditItalicWidth.Text=Convert.ToString((Convert.ToInt32(EditFontWidth.Text)*3)/10);
				}
				else
				{
					EditItalicWidth.Text="0";
				}
			}
			//judge tuning
			if (!Parser.IsNumeric(EditPitchTuning.Text)) EditPitchTuning.Text="0";
			//put the value
			pFontAttr.FontWidth=Convert.ToInt32(EditFontWidth.Text);
			pFontAttr.FontHeight=Convert.ToInt32(EditFontHeight.Text);
			pFontAttr.ItalicWidth=Convert.ToInt32(EditItalicWidth.Text);
			pFontAttr.PitchTuning=Convert.ToInt32(EditPitchTuning.Text);
			return true;
		}
		//get encoding table from control(font format is little endian 16-bit encoding)
		private int GetFontTable(ref byte[] pData)
		{
			//judge char number not over 65535
			if (MemoFontTable.Text.Length>=65536) return 0;
			// Uses the code page typed in EditCodePage, so the table bytes match the glyphs drawn
			// for that code page.
			if (ComboBoxFontEncode.SelectedIndex==0)//0x00-0xff,1 byte
			{
				// The font's code page, which also draws each glyph, gives the codes above 0x7F.
				FontTableBuffer=System.Text.Encoding.GetEncoding(Convert.ToInt32(EditCodePage.Text)).GetBytes(MemoFontTable.Text);
			}
			else if (ComboBoxFontEncode.SelectedIndex==1)//big5 is low endian
			{
				FontTableBuffer=System.Text.Encoding.GetEncoding("BIG5").GetBytes(MemoFontTable.Text);
			}
			else if (ComboBoxFontEncode.SelectedIndex==2)//gb2312 is high endian
			{
				FontTableBuffer=System.Text.Encoding.GetEncoding("gb2312").GetBytes(MemoFontTable.Text);
			}
			else if (ComboBoxFontEncode.SelectedIndex==3)
			{
				FontTableBuffer=System.Text.Encoding.GetEncoding("ks_c_5601-1987").GetBytes(MemoFontTable.Text);
			}
			else if (ComboBoxFontEncode.SelectedIndex==4)//if shift-JIS which is little endian
			{
				FontTableBuffer=System.Text.Encoding.GetEncoding("shift_jis").GetBytes(MemoFontTable.Text);
			}
			else if (ComboBoxFontEncode.SelectedIndex==5)//if unicode, which is little endian
			{
				FontTableBuffer=System.Text.Encoding.Unicode.GetBytes(MemoFontTable.Text);
			}
			// Returns a byte count, not a character count; GetFontInfo divides it for double-byte
			// encodings.
			return FontTableBuffer.Length;
		}
		//dialog closing event
		private void FontTool_FormClosing(object sender, FormClosingEventArgs e)
		{
			// During a run only a user close is cancelled. Other close reasons, such as the
			// application or Windows closing, set b_stop so the poller stops.
			if (b_cannot_close)
			{
				if (e.CloseReason==CloseReason.UserClosing)
				{
					e.Cancel=true;
				}
				else
				{
					b_stop=true;
				}
			}
			else
			{
				b_stop=true;
			}
		}
		//character set code page
		private void EditCodePage_Leave(object sender, EventArgs e)
		{
			// Text that is no code page of this machine, e.g. "abc" or "1", would end the program
			// when the font is made.
			if (!Array.Exists(System.Text.Encoding.GetEncodings(),x => x.CodePage.ToString()==EditCodePage.Text))
			{
				// Falls back to code page 1252 when the typed value is not a code page known to
				// this machine.
				EditCodePage.Text="1252";
			}
		}
		#endregion

		#region designer
		protected override void Dispose(bool disposing)
		{
			// components disposes container-owned parts; the control tree is disposed by the base
			// Form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The control Name values set here are the strings Button_Click and UpdateButtonText
		/// compare against. All event handlers are wired here too.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonDowloadFont = new Button();
			this.ButtonSaveFont = new Button();
			this.GroupBoxEncodeTable = new GroupBox();
			this.ButtonFontTblSave = new Button();
			this.ButtonFontTblLoad = new Button();
			this.MemoFontTable = new TextBox();
			this.CheckBoxFileTable = new CheckBox();
			this.GroupBoxSatndEncode = new GroupBox();
			this.EditCharEnd = new TextBox();
			this.EditCharStart = new TextBox();
			this.ComboBoxSEncode = new ComboBox();
			this.LabelEndAscii = new Label();
			this.LabelStartAscii = new Label();
			this.LabelFontMapping = new Label();
			this.GroupBoxFontSelect = new GroupBox();
			this.EditPitchTuning = new TextBox();
			this.LabelPitchTuning = new Label();
			this.ImageSmaple = new PictureBox();
			this.EditItalicWidth = new TextBox();
			this.EditFontHeight = new TextBox();
			this.LabelItalicWidth = new Label();
			this.LabelFontHeight = new Label();
			this.EditFontWidth = new TextBox();
			this.EditPrinterFontName = new TextBox();
			this.LabelFontWidth = new Label();
			this.LabelPrinterFontName = new Label();
			this.ButtonPreviewFont = new Button();
			this.ButtonSelectFont = new Button();
			this.EditWinFontSize = new TextBox();
			this.EditWinFontName = new TextBox();
			this.LabelFontSize = new Label();
			this.LabelWindowsFontName = new Label();
			this.ComboBoxMemoryDevice = new ComboBox();
			this.ComboBoxFontPitch = new ComboBox();
			this.ComboBoxFontEncode = new ComboBox();
			this.LabelPrinterDevice = new Label();
			this.LabelFontPitch = new Label();
			this.LabelFontEncode = new Label();
			this.EditCodePage = new TextBox();
			this.LabelCodePage = new Label();
			this.GroupBoxEncodeTable.SuspendLayout();
			this.GroupBoxSatndEncode.SuspendLayout();
			this.GroupBoxFontSelect.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImageSmaple)).BeginInit();
			this.SuspendLayout();
			//
			// ButtonDowloadFont
			//
			this.ButtonDowloadFont.Location = new Point(491, 357);
			this.ButtonDowloadFont.Name = "ButtonDowloadFont";
			this.ButtonDowloadFont.Size = new Size(100, 23);
			this.ButtonDowloadFont.TabIndex = 29;
			this.ButtonDowloadFont.Text = "button1";
			this.ButtonDowloadFont.UseVisualStyleBackColor = true;
			this.ButtonDowloadFont.Click += new EventHandler(this.Button_Click);
			//
			// ButtonSaveFont
			//
			this.ButtonSaveFont.Location = new Point(341, 357);
			this.ButtonSaveFont.Name = "ButtonSaveFont";
			this.ButtonSaveFont.Size = new Size(99, 23);
			this.ButtonSaveFont.TabIndex = 26;
			this.ButtonSaveFont.Text = "button1";
			this.ButtonSaveFont.UseVisualStyleBackColor = true;
			this.ButtonSaveFont.Click += new EventHandler(this.Button_Click);
			//
			// GroupBoxEncodeTable
			//
			this.GroupBoxEncodeTable.Controls.Add(this.ButtonFontTblSave);
			this.GroupBoxEncodeTable.Controls.Add(this.ButtonFontTblLoad);
			this.GroupBoxEncodeTable.Controls.Add(this.MemoFontTable);
			this.GroupBoxEncodeTable.Controls.Add(this.CheckBoxFileTable);
			this.GroupBoxEncodeTable.Location = new Point(332, 115);
			this.GroupBoxEncodeTable.Name = "GroupBoxEncodeTable";
			this.GroupBoxEncodeTable.Size = new Size(276, 233);
			this.GroupBoxEncodeTable.TabIndex = 28;
			this.GroupBoxEncodeTable.TabStop = false;
			this.GroupBoxEncodeTable.Text = "groupBox1";
			//
			// ButtonFontTblSave
			//
			this.ButtonFontTblSave.Location = new Point(159, 201);
			this.ButtonFontTblSave.Name = "ButtonFontTblSave";
			this.ButtonFontTblSave.Size = new Size(100, 23);
			this.ButtonFontTblSave.TabIndex = 3;
			this.ButtonFontTblSave.Text = "button1";
			this.ButtonFontTblSave.UseVisualStyleBackColor = true;
			this.ButtonFontTblSave.Click += new EventHandler(this.ButtonFontTblSave_Click);
			//
			// ButtonFontTblLoad
			//
			this.ButtonFontTblLoad.Location = new Point(8, 201);
			this.ButtonFontTblLoad.Name = "ButtonFontTblLoad";
			this.ButtonFontTblLoad.Size = new Size(100, 23);
			this.ButtonFontTblLoad.TabIndex = 2;
			this.ButtonFontTblLoad.Text = "button1";
			this.ButtonFontTblLoad.UseVisualStyleBackColor = true;
			this.ButtonFontTblLoad.Click += new EventHandler(this.ButtonFontTblLoad_Click);
			//
			// MemoFontTable
			//
			this.MemoFontTable.Location = new Point(8, 39);
			this.MemoFontTable.Multiline = true;
			this.MemoFontTable.Name = "MemoFontTable";
			this.MemoFontTable.ScrollBars = ScrollBars.Both;
			this.MemoFontTable.Size = new Size(249, 153);
			this.MemoFontTable.TabIndex = 1;
			this.MemoFontTable.TextChanged += new EventHandler(this.MemoFontTable_TextChanged);
			//
			// CheckBoxFileTable
			//
			this.CheckBoxFileTable.AutoSize = true;
			this.CheckBoxFileTable.Location = new Point(8, 20);
			this.CheckBoxFileTable.Name = "CheckBoxFileTable";
			this.CheckBoxFileTable.Size = new Size(77, 16);
			this.CheckBoxFileTable.TabIndex = 0;
			this.CheckBoxFileTable.Text = "checkBox1";
			this.CheckBoxFileTable.UseVisualStyleBackColor = true;
			this.CheckBoxFileTable.CheckedChanged += new EventHandler(this.CheckBoxFileTable_CheckedChanged);
			//
			// GroupBoxSatndEncode
			//
			this.GroupBoxSatndEncode.Controls.Add(this.EditCharEnd);
			this.GroupBoxSatndEncode.Controls.Add(this.EditCharStart);
			this.GroupBoxSatndEncode.Controls.Add(this.ComboBoxSEncode);
			this.GroupBoxSatndEncode.Controls.Add(this.LabelEndAscii);
			this.GroupBoxSatndEncode.Controls.Add(this.LabelStartAscii);
			this.GroupBoxSatndEncode.Controls.Add(this.LabelFontMapping);
			this.GroupBoxSatndEncode.Location = new Point(332, 12);
			this.GroupBoxSatndEncode.Name = "GroupBoxSatndEncode";
			this.GroupBoxSatndEncode.Size = new Size(276, 97);
			this.GroupBoxSatndEncode.TabIndex = 27;
			this.GroupBoxSatndEncode.TabStop = false;
			this.GroupBoxSatndEncode.Text = "groupBox1";
			//
			// EditCharEnd
			//
			this.EditCharEnd.Location = new Point(186, 71);
			this.EditCharEnd.MaxLength = 3;
			this.EditCharEnd.Name = "EditCharEnd";
			this.EditCharEnd.Size = new Size(84, 22);
			this.EditCharEnd.TabIndex = 21;
			//
			// EditCharStart
			//
			this.EditCharStart.Location = new Point(186, 47);
			this.EditCharStart.MaxLength = 3;
			this.EditCharStart.Name = "EditCharStart";
			this.EditCharStart.Size = new Size(84, 22);
			this.EditCharStart.TabIndex = 20;
			//
			// ComboBoxSEncode
			//
			this.ComboBoxSEncode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxSEncode.FormattingEnabled = true;
			this.ComboBoxSEncode.Items.AddRange(new object[] {
			"Standard Mapping",
			"Full ASCII Mapping",
			"Customer Mapping"});
			this.ComboBoxSEncode.Location = new Point(146, 20);
			this.ComboBoxSEncode.Name = "ComboBoxSEncode";
			this.ComboBoxSEncode.Size = new Size(124, 20);
			this.ComboBoxSEncode.TabIndex = 20;
			this.ComboBoxSEncode.SelectedIndexChanged += new EventHandler(this.ComboBoxSEncode_SelectedIndexChanged);
			//
			// LabelEndAscii
			//
			this.LabelEndAscii.AutoSize = true;
			this.LabelEndAscii.Location = new Point(6, 76);
			this.LabelEndAscii.Name = "LabelEndAscii";
			this.LabelEndAscii.Size = new Size(33, 12);
			this.LabelEndAscii.TabIndex = 2;
			this.LabelEndAscii.Text = "label9";
			//
			// LabelStartAscii
			//
			this.LabelStartAscii.AutoSize = true;
			this.LabelStartAscii.Location = new Point(6, 52);
			this.LabelStartAscii.Name = "LabelStartAscii";
			this.LabelStartAscii.Size = new Size(33, 12);
			this.LabelStartAscii.TabIndex = 1;
			this.LabelStartAscii.Text = "label9";
			//
			// LabelFontMapping
			//
			this.LabelFontMapping.AutoSize = true;
			this.LabelFontMapping.Location = new Point(6, 26);
			this.LabelFontMapping.Name = "LabelFontMapping";
			this.LabelFontMapping.Size = new Size(33, 12);
			this.LabelFontMapping.TabIndex = 0;
			this.LabelFontMapping.Text = "label9";
			//
			// GroupBoxFontSelect
			//
			this.GroupBoxFontSelect.Controls.Add(this.EditCodePage);
			this.GroupBoxFontSelect.Controls.Add(this.LabelCodePage);
			this.GroupBoxFontSelect.Controls.Add(this.ImageSmaple);
			this.GroupBoxFontSelect.Controls.Add(this.EditItalicWidth);
			this.GroupBoxFontSelect.Controls.Add(this.EditFontHeight);
			this.GroupBoxFontSelect.Controls.Add(this.LabelItalicWidth);
			this.GroupBoxFontSelect.Controls.Add(this.LabelFontHeight);
			this.GroupBoxFontSelect.Controls.Add(this.EditFontWidth);
			this.GroupBoxFontSelect.Controls.Add(this.EditPrinterFontName);
			this.GroupBoxFontSelect.Controls.Add(this.LabelFontWidth);
			this.GroupBoxFontSelect.Controls.Add(this.LabelPrinterFontName);
			this.GroupBoxFontSelect.Controls.Add(this.ButtonPreviewFont);
			this.GroupBoxFontSelect.Controls.Add(this.ButtonSelectFont);
			this.GroupBoxFontSelect.Controls.Add(this.EditWinFontSize);
			this.GroupBoxFontSelect.Controls.Add(this.EditWinFontName);
			this.GroupBoxFontSelect.Controls.Add(this.LabelFontSize);
			this.GroupBoxFontSelect.Controls.Add(this.LabelWindowsFontName);
			this.GroupBoxFontSelect.Controls.Add(this.ComboBoxMemoryDevice);
			this.GroupBoxFontSelect.Controls.Add(this.ComboBoxFontPitch);
			this.GroupBoxFontSelect.Controls.Add(this.ComboBoxFontEncode);
			this.GroupBoxFontSelect.Controls.Add(this.LabelPrinterDevice);
			this.GroupBoxFontSelect.Controls.Add(this.LabelFontPitch);
			this.GroupBoxFontSelect.Controls.Add(this.LabelFontEncode);
			this.GroupBoxFontSelect.Location = new Point(12, 12);
			this.GroupBoxFontSelect.Name = "GroupBoxFontSelect";
			this.GroupBoxFontSelect.Size = new Size(312, 368);
			this.GroupBoxFontSelect.TabIndex = 25;
			this.GroupBoxFontSelect.TabStop = false;
			//
			// EditPitchTuning
			//
			this.EditPitchTuning.Location = new Point(187, 383);
			this.EditPitchTuning.Name = "EditPitchTuning";
			this.EditPitchTuning.Size = new Size(125, 22);
			this.EditPitchTuning.TabIndex = 21;
			this.EditPitchTuning.Visible = false;
			//
			// LabelPitchTuning
			//
			this.LabelPitchTuning.AutoSize = true;
			this.LabelPitchTuning.Location = new Point(20, 386);
			this.LabelPitchTuning.Name = "LabelPitchTuning";
			this.LabelPitchTuning.Size = new Size(39, 12);
			this.LabelPitchTuning.TabIndex = 20;
			this.LabelPitchTuning.Text = "label11";
			this.LabelPitchTuning.Visible = false;
			//
			// ImageSmaple
			//
			this.ImageSmaple.BackColor = Color.White;
			this.ImageSmaple.Location = new Point(13, 171);
			this.ImageSmaple.Name = "ImageSmaple";
			this.ImageSmaple.Size = new Size(145, 56);
			this.ImageSmaple.TabIndex = 1;
			this.ImageSmaple.TabStop = false;
			//
			// EditItalicWidth
			//
			this.EditItalicWidth.Location = new Point(172, 314);
			this.EditItalicWidth.Name = "EditItalicWidth";
			this.EditItalicWidth.Size = new Size(125, 22);
			this.EditItalicWidth.TabIndex = 19;
			//
			// EditFontHeight
			//
			this.EditFontHeight.Location = new Point(172, 288);
			this.EditFontHeight.Name = "EditFontHeight";
			this.EditFontHeight.Size = new Size(125, 22);
			this.EditFontHeight.TabIndex = 18;
			//
			// LabelItalicWidth
			//
			this.LabelItalicWidth.AutoSize = true;
			this.LabelItalicWidth.Location = new Point(5, 317);
			this.LabelItalicWidth.Name = "LabelItalicWidth";
			this.LabelItalicWidth.Size = new Size(39, 12);
			this.LabelItalicWidth.TabIndex = 17;
			this.LabelItalicWidth.Text = "label11";
			//
			// LabelFontHeight
			//
			this.LabelFontHeight.AutoSize = true;
			this.LabelFontHeight.Location = new Point(5, 291);
			this.LabelFontHeight.Name = "LabelFontHeight";
			this.LabelFontHeight.Size = new Size(33, 12);
			this.LabelFontHeight.TabIndex = 16;
			this.LabelFontHeight.Text = "label9";
			//
			// EditFontWidth
			//
			this.EditFontWidth.Location = new Point(172, 262);
			this.EditFontWidth.Name = "EditFontWidth";
			this.EditFontWidth.Size = new Size(125, 22);
			this.EditFontWidth.TabIndex = 15;
			//
			// EditPrinterFontName
			//
			this.EditPrinterFontName.Location = new Point(172, 236);
			this.EditPrinterFontName.Name = "EditPrinterFontName";
			this.EditPrinterFontName.Size = new Size(125, 22);
			this.EditPrinterFontName.TabIndex = 14;
			//
			// LabelFontWidth
			//
			this.LabelFontWidth.AutoSize = true;
			this.LabelFontWidth.Location = new Point(5, 265);
			this.LabelFontWidth.Name = "LabelFontWidth";
			this.LabelFontWidth.Size = new Size(33, 12);
			this.LabelFontWidth.TabIndex = 13;
			this.LabelFontWidth.Text = "label9";
			//
			// LabelPrinterFontName
			//
			this.LabelPrinterFontName.AutoSize = true;
			this.LabelPrinterFontName.Location = new Point(5, 239);
			this.LabelPrinterFontName.Name = "LabelPrinterFontName";
			this.LabelPrinterFontName.Size = new Size(33, 12);
			this.LabelPrinterFontName.TabIndex = 12;
			this.LabelPrinterFontName.Text = "label9";
			//
			// ButtonPreviewFont
			//
			this.ButtonPreviewFont.Location = new Point(194, 200);
			this.ButtonPreviewFont.Name = "ButtonPreviewFont";
			this.ButtonPreviewFont.Size = new Size(105, 23);
			this.ButtonPreviewFont.TabIndex = 11;
			this.ButtonPreviewFont.Text = "button1";
			this.ButtonPreviewFont.UseVisualStyleBackColor = true;
			this.ButtonPreviewFont.Click += new EventHandler(this.ButtonPreviewFont_Click);
			//
			// ButtonSelectFont
			//
			this.ButtonSelectFont.Location = new Point(194, 171);
			this.ButtonSelectFont.Name = "ButtonSelectFont";
			this.ButtonSelectFont.Size = new Size(105, 23);
			this.ButtonSelectFont.TabIndex = 10;
			this.ButtonSelectFont.Text = "button1";
			this.ButtonSelectFont.UseVisualStyleBackColor = true;
			this.ButtonSelectFont.Click += new EventHandler(this.ButtonSelectFont_Click);
			//
			// EditWinFontSize
			//
			this.EditWinFontSize.Location = new Point(175, 138);
			this.EditWinFontSize.Name = "EditWinFontSize";
			this.EditWinFontSize.Size = new Size(125, 22);
			this.EditWinFontSize.TabIndex = 9;
			//
			// EditWinFontName
			//
			this.EditWinFontName.Location = new Point(175, 112);
			this.EditWinFontName.Name = "EditWinFontName";
			this.EditWinFontName.Size = new Size(125, 22);
			this.EditWinFontName.TabIndex = 8;
			//
			// LabelFontSize
			//
			this.LabelFontSize.AutoSize = true;
			this.LabelFontSize.Location = new Point(5, 141);
			this.LabelFontSize.Name = "LabelFontSize";
			this.LabelFontSize.Size = new Size(33, 12);
			this.LabelFontSize.TabIndex = 7;
			this.LabelFontSize.Text = "label9";
			//
			// LabelWindowsFontName
			//
			this.LabelWindowsFontName.AutoSize = true;
			this.LabelWindowsFontName.Location = new Point(5, 115);
			this.LabelWindowsFontName.Name = "LabelWindowsFontName";
			this.LabelWindowsFontName.Size = new Size(33, 12);
			this.LabelWindowsFontName.TabIndex = 6;
			this.LabelWindowsFontName.Text = "label9";
			//
			// ComboBoxMemoryDevice
			//
			this.ComboBoxMemoryDevice.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxMemoryDevice.FormattingEnabled = true;
			this.ComboBoxMemoryDevice.Items.AddRange(new object[] {
			"DRAM",
			"FLASH",
			"CARD"});
			this.ComboBoxMemoryDevice.Location = new Point(138, 68);
			this.ComboBoxMemoryDevice.Name = "ComboBoxMemoryDevice";
			this.ComboBoxMemoryDevice.Size = new Size(165, 20);
			this.ComboBoxMemoryDevice.TabIndex = 5;
			//
			// ComboBoxFontPitch
			//
			this.ComboBoxFontPitch.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxFontPitch.FormattingEnabled = true;
			this.ComboBoxFontPitch.Location = new Point(138, 43);
			this.ComboBoxFontPitch.Name = "ComboBoxFontPitch";
			this.ComboBoxFontPitch.Size = new Size(165, 20);
			this.ComboBoxFontPitch.TabIndex = 4;
			//
			// ComboBoxFontEncode
			//
			this.ComboBoxFontEncode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxFontEncode.FormattingEnabled = true;
			this.ComboBoxFontEncode.Location = new Point(138, 18);
			this.ComboBoxFontEncode.Name = "ComboBoxFontEncode";
			this.ComboBoxFontEncode.Size = new Size(165, 20);
			this.ComboBoxFontEncode.TabIndex = 3;
			this.ComboBoxFontEncode.SelectedIndexChanged += new EventHandler(this.ComboBoxFontEncode_SelectedIndexChanged);
			//
			// LabelPrinterDevice
			//
			this.LabelPrinterDevice.AutoSize = true;
			this.LabelPrinterDevice.Location = new Point(5, 73);
			this.LabelPrinterDevice.Name = "LabelPrinterDevice";
			this.LabelPrinterDevice.Size = new Size(33, 12);
			this.LabelPrinterDevice.TabIndex = 2;
			this.LabelPrinterDevice.Text = "label9";
			//
			// LabelFontPitch
			//
			this.LabelFontPitch.AutoSize = true;
			this.LabelFontPitch.Location = new Point(5, 48);
			this.LabelFontPitch.Name = "LabelFontPitch";
			this.LabelFontPitch.Size = new Size(33, 12);
			this.LabelFontPitch.TabIndex = 1;
			this.LabelFontPitch.Text = "label9";
			//
			// LabelFontEncode
			//
			this.LabelFontEncode.AutoSize = true;
			this.LabelFontEncode.Location = new Point(5, 23);
			this.LabelFontEncode.Name = "LabelFontEncode";
			this.LabelFontEncode.Size = new Size(33, 12);
			this.LabelFontEncode.TabIndex = 0;
			this.LabelFontEncode.Text = "label9";
			//
			// EditCodePage
			//
			this.EditCodePage.Location = new Point(172, 339);
			this.EditCodePage.Name = "EditCodePage";
			this.EditCodePage.Size = new Size(125, 22);
			this.EditCodePage.TabIndex = 21;
			this.EditCodePage.Leave += new EventHandler(this.EditCodePage_Leave);
			//
			// LabelCodePage
			//
			this.LabelCodePage.AutoSize = true;
			this.LabelCodePage.Location = new Point(5, 342);
			this.LabelCodePage.Name = "LabelCodePage";
			this.LabelCodePage.Size = new Size(39, 12);
			this.LabelCodePage.TabIndex = 20;
			this.LabelCodePage.Text = "label11";
			//
			// FontTool
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(622, 389);
			this.Controls.Add(this.EditPitchTuning);
			this.Controls.Add(this.LabelPitchTuning);
			this.Controls.Add(this.ButtonDowloadFont);
			this.Controls.Add(this.ButtonSaveFont);
			this.Controls.Add(this.GroupBoxEncodeTable);
			this.Controls.Add(this.GroupBoxSatndEncode);
			this.Controls.Add(this.GroupBoxFontSelect);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FontTool";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Font";
			this.FormClosing += new FormClosingEventHandler(this.FontTool_FormClosing);
			this.Shown += new EventHandler(this.FontTool_Shown);
			this.GroupBoxEncodeTable.ResumeLayout(false);
			this.GroupBoxEncodeTable.PerformLayout();
			this.GroupBoxSatndEncode.ResumeLayout(false);
			this.GroupBoxSatndEncode.PerformLayout();
			this.GroupBoxFontSelect.ResumeLayout(false);
			this.GroupBoxFontSelect.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ImageSmaple)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
