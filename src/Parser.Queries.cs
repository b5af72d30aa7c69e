/*
 * Queries a printer and turns its replies into strings and config values. It uses an opened port,
 * or, for the network interface when the target or id-service flag is set, a framed immediate
 * command. Port replies arrive as "{length|data}" tokens that ReadCmdToken reads byte by byte;
 * GetPrinterConfig and GetPrinterFileName pair a SendCmd with these reads, and SetPrinterConfig
 * only sends. Immediate-command replies are split by decode_imm_cmd into a key/value SortedList.
 * The readers open the port, send the per-interface command from InterFaceCmd, issue DIAGNOSTIC
 * REPORT queries and close the port before returning. Status 0 is success, 1 means the port did
 * not open, 2 a failed send and 3 a failed read or parse.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace NewDiagTool
{
public partial class Parser
{
	// 讀取指令，並依參數進行處理。
	private bool 
	ReadCmdToken ( 
		IntPtr iHandle, 
		int InterFace,
		ref byte[] Buffer
		)
	{
		byte [] Char   = new byte[1];	// 讀取之字元
		byte [] Number = new byte[32];	// 取長度用
		byte [] TB;			// 讀取資料
	
		// Bytes before the opening brace are discarded, and a failed read here returns false.
		while (true) // 找開頭記號
		{
			if (ReadByte (iHandle, InterFace, ref Char) == false )
				return false;
	
			if ( Char[0] ==  123 ) //  "{"
				break;
		}
		
		int TBLen;			// 資料長度
		int TBOffset = 0;		// 取長度用
		
		// 取長度	
		while ( ReadByte (iHandle, InterFace, ref Char) )
		{
			// Only ASCII digits form the length, and the first other byte must be the '|' checked
			// below. After 32 digits the loop also stops, but the last byte is then a digit, so
			// that check fails.
			if ( Char[0] < 48 || Char[0] > 57)
				break;

			Number[TBOffset++] =  Char[0];
				
			if (TBOffset >= Number.Length)
				break;
		}
			
		if ( Char[0] != 124 ) // "|"
			return false;

		// -------------------------------------
		// 取出"長度字串"
		System.Array.Resize<byte>(ref Number, TBOffset);
		string lengthText = System.Text.Encoding.GetEncoding("BIG5").GetString (Number);

		try {
		  // For "{12|..." lengthText is "12". An empty or oversized digit string makes int.Parse
		  // throw, and the call returns false.
		  TBLen =  int.Parse (lengthText);	// 將長度字串轉成整數
		}
		catch {
		  return false;
		}
		// -------------------------------------

		if ( TBLen >= Buffer.Length - 1) 
			System.Array.Resize<byte> (ref Buffer, TBLen);

		// TB is the caller's Buffer after any resize, so "{5|hello}" fills five bytes and leaves
		// the closing brace for the check below.
		TB = Buffer;
		for ( TBOffset=0 ; TBOffset < TBLen ; TBOffset++ )
		{
			if ( ReadByte (iHandle, InterFace, ref Char) == false )
				return false;

			// A '}' that arrives before TBLen bytes ends the data early.
			if ( Char[0].Equals ((byte) 125) ) //"}"
				break;

			TB[TBOffset] = Char[0];

			if ( Char.Length > 1 && Char[1].Equals ((byte) 125) ) //"}"
				break;
		}

		// 讀取最後的結尾記號
		if ( Char[0] != 125 ) //"}"
		{
			// If TBLen bytes were read without meeting '}', the next byte must be that brace. This
			// also covers "{0|}", whose loop never runs.
			if ( ReadByte (iHandle, InterFace, ref Char) == false )
				return false;
			if ( Char[0] != 125 ) //"}"
				return false;
		}

		// The result is exactly TBLen bytes long, so "{0|}" yields an empty buffer.
		System.Array.Resize<byte> (ref Buffer, TBLen);
		return true;
	}

	// 取得內建字型的檔名
	private int 
	GetPrinterFileName (
		IntPtr Handle, 	// 印表機的控制代碼
		int InterFace,	// USB, Parallel, LPT1
		string Command,	// 讀取字型檔名的指令
		ref byte[] Buffer // 讀回的字型檔名
		)
	{
		byte [] CR = new byte[1] { 13 };
		byte [] CmdData;
		
		// Reset so the result holds only this call's tokens.
		Buffer = new byte [0];

		// 傳送指令
		CmdData = Encoding.GetEncoding("BIG5").GetBytes (Command);
		if (SendCmd (Handle, InterFace, CmdData, true, "") == false)
			return 2;

		while (true) 
		{
			// Each token read is preceded by a 50 ms pause.
			Thread.Sleep (50);

			byte [] InBuffer = new byte [0];

			if ( ReadCmdToken ( Handle, InterFace, ref InBuffer) == false )
				return 3;

			// An empty token ends the list. Each non-empty one is passed to byte_array_combine
			// with the bytes gathered so far and a carriage return.
			if (InBuffer.Length == 0) {
				break;
			}

			Buffer = byte_array_combine (Buffer, InBuffer, CR);
		}
		return 0;
	}

	// 取得印表機資訊
	private int 
	GetPrinterConfig (
		IntPtr Handle, 	// 印表機的控制代碼
		int InterFace,	// USB, Parallel, LPT1
		byte [] CmdData, // 讀取資訊的指令
		ref byte[] Buffer // 讀回的資訊
		)
	{
		// 傳送指令
		if (SendCmd (Handle, InterFace, CmdData, false, "") == false)
			return 2;

		// Reads one reply token per command, and Buffer ends up sized to that token's length.
		if ( ReadCmdToken ( Handle, InterFace, ref Buffer) == false )
			return 3;

		return 0;
	}

	// 取得印表機資訊
	private int 
	GetPrinterConfig (
		IntPtr Handle, 	// 印表機的控制代碼
		int InterFace,	// USB, Parallel, LPT1
		string Command,	// 讀取資訊的指令
		ref byte[] Buffer // 讀回的資訊
		)
	{
		byte [] CmdData = Encoding.GetEncoding("BIG5").GetBytes (Command);
		// 傳送指令
		if (SendCmd (Handle, InterFace, CmdData, false, "") == false)
			return 2;

		if ( ReadCmdToken ( Handle, InterFace, ref Buffer) == false )
			return 3;

		return 0;
	}

	// 設定印表機資訊
	private int 
	SetPrinterConfig ( 	
		IntPtr	iHandle,
		int	InterFace,
		byte [] CmdData
		)
	{
		// No reply is read, so the result is only 0 or 2.
		if ( SendCmd (iHandle, InterFace, CmdData, false, "") == false )
			return 2;

		return 0;
	}

	// 設定印表機資訊
	private int 
	SetPrinterConfig ( 	
		IntPtr	iHandle,
		int	InterFace,
		string CmdData
		)
	{
		byte [] c = Encoding.GetEncoding("BIG5").GetBytes (CmdData);

		// 傳送指令
		if ( SendCmd (iHandle, InterFace, c, false, "") == false )
			return 2;

		return 0;
	}

	// 讀取一行指令
	private bool  
	ReadCmdLine (
		IntPtr iHandle, 
		int InterFace,
		ref byte[] pData,
		ref int pLength
		)
	{
		byte [] Char   = new byte[1];	// 讀取之字元
		byte [] tmpBuffer = new byte[1024];
		int tmpLength = 0;
		int Size = 0;

		// 取資料
		while ( ReadByte (iHandle, InterFace, ref Char ) )
		{
			// Carriage returns are dropped and a line feed ends the line, so "AB\r\n" gives two
			// bytes.
			if ( Char[0] == 13 ) // "\r"
				continue;

			if ( Char[0] == 10 ) // "\n" 
			{
				System.Array.Resize<byte> (ref tmpBuffer, tmpLength);
				break;
			}

			if ( Size >= 1024 )
				return false;

			tmpBuffer[tmpLength++] = Char[0];
			Size++;
		}

		// pData must already hold Size bytes, because it is written before it is resized. If
		// ReadByte fails first, the bytes gathered so far are still returned with true.
		for ( int i = 0; i < Size; i++)
			pData[i] = tmpBuffer[i];

		pLength = Size;

		System.Array.Resize<byte> (ref pData, Size);
		return true;
	}

	public int ReadPrinterSmartBattery(int InterFace, ref SortedList ans)
	{	
		int Status;
		IntPtr Handle = (System.IntPtr) (-1);
		byte[] Buffer = new byte[0];
		int PrinterEdition = 0;

		SortedList decoded = new SortedList();
		// && binds tighter than ||, so the immediate-command path is taken only for the network
		// interface with at least one flag set.
		if (!Globol._support_target && !Globol._support_id_service || InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
		{
			if ( ( Handle = OpenPort(InterFace, false) ) == (System.IntPtr) (-1) )
				return 1;
			
			// 設定SmartBattery默認值
			Status = GetPrinterConfig ( Handle, InterFace, InterFaceCmd[InterFace], ref Buffer ); 
			if ( Status != 0 )
				{ ClosePort (InterFace, Handle); return Status; }

			// 讀取印表機版本
			Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT EDITION\r\n", ref Buffer ); 
			// A failed edition query leaves 0, which skips the battery fields unless decoded has
			// entries.
			if (Status == 0) 
				PrinterEdition = atoi(Buffer);
			else
				PrinterEdition = 0;
		}
		else
		{
			string retstr = string.Empty;
			Status = send_imm_command(
			    InterFace,
			    byte_array_combine(Globol.imm_command_head,
			          Encoding.ASCII.GetBytes("RB00"),
			          Globol.imm_command_foot
				  ),
			    ref retstr,
			    Encoding.ASCII.GetString(Globol.imm_command_foot)
			    );

			// On this path Handle stays -1 and PrinterEdition stays 0, so the fields below rely on
			// the decoded keys.
			decoded = decode_imm_cmd(retstr);
		}

		if ( PrinterEdition >= 109
			|| decoded.Count > 0
		     )
		{
			// Each field takes its decoded key if present, else its own query. The Status left
			// from the previous step decides between the text and "". SortedList.Add throws if ans
			// already has the key.
			if (decoded.ContainsKey("B03") == true)
				Buffer = System.Text.Encoding.GetEncoding("BIG5")
					.GetBytes((string)decoded["B03"]);
			else
				Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT SMBREMCAPCITY\r\n", ref Buffer ); 

			ans.Add("SMBREMCAPCITY", Status == 0 ? System.Text.Encoding.GetEncoding("BIG5").GetString ( Buffer ) : "");

			if (decoded.ContainsKey("B07") == true)
				Buffer = System.Text.Encoding.GetEncoding("BIG5")
					.GetBytes((string)decoded["B07"]);
			else
				Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT SMBLIFE\r\n", ref Buffer ); 
			ans.Add("SMBLIFE",       Status == 0 ? System.Text.Encoding.GetEncoding("BIG5").GetString ( Buffer ) : "");


			if (decoded.ContainsKey("B05") == true)
				Buffer = System.Text.Encoding.GetEncoding("BIG5")
					.GetBytes((string)decoded["B05"]);
			else
				Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT SMBDISCYCLE\r\n", ref Buffer ); 
			ans.Add("SMBDISCYCLE",   Status == 0 ? System.Text.Encoding.GetEncoding("BIG5").GetString ( Buffer ) : "");


			if (decoded.ContainsKey("B01") == true)
				Buffer = System.Text.Encoding.GetEncoding("BIG5")
					.GetBytes((string)decoded["B01"]);
			else
				Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT SMBSERIAL\r\n", ref Buffer ); 
			ans.Add("SMBSERIAL",     Status == 0 ? System.Text.Encoding.GetEncoding("BIG5").GetString ( Buffer ) : "");
		}

		// Failed field reads show up only as empty values, and the method returns 0.
		Status = 0;
		ClosePort (InterFace, Handle);
		return Status;
	}

	// 讀取印表機Firmware版本
	public int
	ReadPrinterFwVersion ( int InterFace, ref object o ) 
	{	
		int Status;
		IntPtr Handle = (System.IntPtr) (-1);
		byte[] Buffer = new byte[0];

		SortedList decoded = new SortedList();
		if (!Globol._support_target && !Globol._support_id_service || 
		   InterFace != (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK) {
		// Inside this branch the second argument always evaluates to false, because the branch
		// needs both flags off or a non-network interface.
		if ( ( Handle = OpenPort(InterFace, 
				(Globol._support_target || Globol._support_id_service) && InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK
					) ) == (System.IntPtr) (-1) )
			return 1;
			
		Status = GetPrinterConfig ( Handle, InterFace, InterFaceCmd[InterFace], ref Buffer ); 
		if ( Status != 0 )
			{ ClosePort (InterFace, Handle); return Status; }
		} else {
		    string ans1 = String.Empty ;
		    Status = send_imm_command(
			  InterFace,
			  byte_array_combine(Globol.imm_command_head,
					     Encoding.ASCII.GetBytes("R101"),
					     Globol.imm_command_foot
					     ),
			  ref ans1,
			  Encoding.ASCII.GetString(Globol.imm_command_foot)
			  );
		    
		       decoded = decode_imm_cmd(ans1);
		}
		
		// Key 101 holds Base64 text, which is decoded to bytes and then read as BIG5.
		if ( decoded.ContainsKey("101") == true )
			Buffer = Convert.FromBase64String((string)decoded["101"]);
		else
			{ Status = GetPrinterConfig ( Handle, InterFace, "DIAGNOSTIC REPORT VERSION\r\n", ref Buffer ); 
		          if ( Status != 0 )
			  { ClosePort (InterFace, Handle); return Status; }
			}

		string sBuffer = System.Text.Encoding.GetEncoding("BIG5").GetString ( Buffer );

		o = sBuffer as object;

		Status = 0;

		ClosePort (InterFace, Handle);
		return Status;
	}

	// 讀取印表機設定
	private int 
	ReadPrintDPI ( 	int InterFace, ref object pC )
	{
		IntPtr iHandle;
		byte[] bBuffer = new byte[0];
		int Status;
		int DPI;

		Parser._PrinterConfig printerConfig = (Parser._PrinterConfig) pC;

		if ( ( iHandle = OpenPort(InterFace, false) ) == (System.IntPtr) (-1) )
			return 1;

		Status = GetPrinterConfig ( iHandle, InterFace, InterFaceCmd[InterFace], ref bBuffer ); 
		if ( Status != 0 )
			{ ClosePort ( InterFace, iHandle ); return Status; }

		Status = GetPrinterConfig ( iHandle, InterFace, "DIAGNOSTIC REPORT DPI\r\n", ref bBuffer ); 
		if ( Status != 0 )
			{ ClosePort ( InterFace, iHandle ); return Status; }

		try {
		  // Converts dots per inch to dots per mm, times 100: 203 dpi gives 799.
		  PrinterDPI = atof(bBuffer);
		  DPI = (int) (PrinterDPI / 25.4f * 100); 
		}
		catch {
		  DPI = 0;
		  PrinterDPI = 1f;
		}

		// A failed parse, or a reading that truncates to 0, ends with status 3. The exception path
		// also sets PrinterDPI to 1.
		if ( DPI == 0 ) // 接收到的 DPI 有問題
		{
			Status = 3 ;
			ClosePort ( InterFace, iHandle );
			return Status;
		}

		// Rounds to the nearest 10, that is a tenth of a dot per mm: 799 becomes 800 (8.0), and
		// 300 dpi gives 1181, then 1180 (11.8).
		DPI = ( ( DPI + 5 ) / 10 ) * 10 ;
		PrinterMM_Dot = (float) DPI / 100.0F ;

		// The shared PrinterDPI and PrinterMM_Dot fields are already set, so a later failed query
		// does not undo them.
		printerConfig.PrinterDPI  = PrinterDPI;
		printerConfig.PrinterMMDot = PrinterMM_Dot;

		Status = GetPrinterConfig ( iHandle, InterFace, "DIAGNOSTIC REPORT SENSORMODE\r\n", ref bBuffer ); 
		if ( Status != 0 )
			{ ClosePort ( InterFace, iHandle ); return Status; }

		DPI = atoi(bBuffer);
		// DPI is reused for the sensor mode, and values above 2 are stored as 2.
		printerConfig.SensorMode = DPI > 2 ? 2 : DPI;

		Status = GetPrinterConfig ( iHandle, InterFace, "DIAGNOSTIC REPORT PAPERWIDTH\r\n", ref bBuffer ); 
		if ( Status != 0 )
			{ ClosePort ( InterFace, iHandle ); return Status; }
		printerConfig.PaperWidth = atof(bBuffer);		

		Status = GetPrinterConfig ( iHandle, InterFace, "DIAGNOSTIC REPORT PAPERHEIGHT\r\n", ref bBuffer ); 
		if ( Status != 0 )
			{ ClosePort ( InterFace, iHandle ); return Status; }
		printerConfig.PaperHeight = atof(bBuffer);		

		ClosePort ( InterFace, iHandle );

		// pC is reassigned only on this success path.
		pC = printerConfig;
		return Status;
	}

	public static SortedList 
	decode_imm_cmd(string ans) 
	{
		SortedList decoded = new SortedList ();
	        // A reply must start with ESC STX, end with ETX and be longer than four characters;
	        // otherwise the list comes back empty.
	        if (ans.Length == 0 ||
		    ans[0] != '\x1b' ||
		    ans[1] != '\x02' ||
		    ans[ans.Length - 1] != '\x03' ||
		    ans.Length - 4 <= 0
		    )
			return decoded;
		    
	        // Skips the first three characters and the trailing ETX, leaving
	        // "key:item,item;key:item".
	        string body = ans.Substring(3,ans.Length - 4);
	        foreach(string pair in body.Split(';')) {
		  string[] keyAndValue =  pair.Split(':');
		  // Pairs without exactly one colon are dropped, and the first occurrence of a key wins.
		  if (keyAndValue.Length == 2 && 
		        !decoded.ContainsKey(keyAndValue[0])) {
		  string value = string.Empty;
		  string[] items = keyAndValue[1].Split(',');
		  for(int p = 0;p < items.Length;++p) {
		    // Each item loses its first and last character and must then read "length|text" with a
		    // matching length, so "{3|abc}" gives "abc".
		    if (items[p].Length < 2)
		      continue;
		    string[] lengthAndText = 
		      items[p].Substring(1,items[p].Length-2).Split('|');
		    if (lengthAndText.Length == 2 && IsNumeric(lengthAndText[0]) && 
		          Convert.ToInt32(lengthAndText[0]) == lengthAndText[1].Length) {
		      // With more than one item, each accepted text is followed by "\r", so "{2|ab},{1|c}"
		      // gives "ab\rc\r".
		      value += lengthAndText[1] + ((items.Length > 1) ? "\r" : "");
		    }
		  }
		  // A key whose items all fail is still added, with an empty value.
		  decoded.Add(keyAndValue[0], value);
		 }
		}
		return decoded;
	}

}
}
