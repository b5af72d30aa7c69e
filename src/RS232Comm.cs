using System;
using System.Text;
using System.Management;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Threading;

namespace NewDiagTool
{
    #region Structure Available to Both API and User

    /// <summary>
    /// Overlapped Win32 serial I/O with a 65536-char ring buffer. RS232InPtr is the write index,
    /// RS232OutPtr the read index and RS232Length the unread count. This state belongs to the
    /// instance, not to the handle argument, so one instance should serve one port.
    /// </summary>
    internal class RS232Comm
    {
        /// <summary>
        /// 清除RS232 Atm的資料緩衝區
        /// </summary>
        /// <param name="hComm">RS232連線控制碼(Hanlde)</param>
        public void ClearRS232Buffer(IntPtr hComm)
        {
            // Resets the ring and its decoder and restores the 3000 ms read wait, then discards
            // pending I/O on the port. RS232WaitTime is static, so this reset applies to every
            // instance.
            RS232InPtr = 0;
            RS232OutPtr = 0;
            RS232Length = 0;
            RS232WaitTime = 3000;
            RS232Decoder.Reset();
            Parser.PurgeComm(hComm, PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR | PURGE_RXCLEAR);
        }
        /// <summary>
        /// 開啟RS232 Atm。
        /// <para>-成功 : true。 失敗 : false。</para>
        /// </summary>
        /// <param name="psRS232Set">RS232 ATM傳輸之設定</param>
        public bool OpenRS232Port(ref IntPtr RsHandle, Parser._RS232S psRS232Set)
        {
            // 開啟 Port
            iHandle = Parser.CreateFile(psRS232Set.PortName, Parser.GENERIC_READ | Parser.GENERIC_WRITE, 3, IntPtr.Zero, Parser.OPEN_EXISTING, Parser.FILE_FLAG_OVERLAPPED | 0x00000080, IntPtr.Zero);
            // The handle is opened with FILE_FLAG_OVERLAPPED, so every ReadFile and WriteFile on
            // it must pass an OVERLAPPED with its own event. On failure RsHandle is left untouched
            // and false is returned.
            if (iHandle == Parser.INVALID_HANDLE_VALUE)
                return false;
            // 初始化 Port Buffer 
            if (!Parser.SetupComm(iHandle, RS_INPUT_FILE_LEN, RS_INPUT_FILE_LEN))
            {
                // Port Setup Fail
                Parser.CloseHandle(iHandle);
                // A handle whose buffers cannot be set up is closed here so it is not leaked.
                return false;
            }

            // Discards anything queued before the handle is handed back.
            Parser.PurgeComm(iHandle, PURGE_TXABORT | PURGE_RXABORT | PURGE_TXCLEAR | PURGE_RXCLEAR); // 清除 I/O
            RsHandle = iHandle;
            return true;
        }

        /********************************************************/
        private void _SetCommState(IntPtr hComm, Parser._RS232S psRS232Set)
        {
            Parser.Dcb dcbCommPort = new Parser.Dcb();

            Parser.GetCommState(hComm, ref dcbCommPort);
            switch (psRS232Set.bBaudRate)
            {

                case 0:
                    dcbCommPort.BaudRate = 2400;
                    break;
                case 1:
                    dcbCommPort.BaudRate = 4800;
                    break;
                case 2:
                    dcbCommPort.BaudRate = 9600;
                    break;
                case 3:
                    dcbCommPort.BaudRate = 19200;
                    break;
                case 4:
                    dcbCommPort.BaudRate = 38400;
                    break;
                case 5:
                    dcbCommPort.BaudRate = 57600;
                    break;
                case 6:
                    dcbCommPort.BaudRate = 115200;
                    break;
                default:
                    dcbCommPort.BaudRate =9600;
                    break;
            }

            switch (psRS232Set.bByteSize)
            {
                case 1:
                    dcbCommPort.ByteSize = 8;
                    break;
                case 0:
                    dcbCommPort.ByteSize = 7;
                    break;
                default:
                    dcbCommPort.ByteSize = 8;
                    break;
            }

            switch (psRS232Set.bParity)
            {
                case 0:
                    dcbCommPort.fParity = 0;
                    dcbCommPort.Parity = Parser.Parity.None;
                    break;
                case 1:
                    dcbCommPort.fParity = 1; // enable parity checking
                    dcbCommPort.Parity = Parser.Parity.Odd;
                    break;
                case 2:
                    dcbCommPort.fParity = 1;
                    dcbCommPort.Parity = Parser.Parity.Even;
                    break;
                default:
                    dcbCommPort.fParity = 0;
                    dcbCommPort.Parity = Parser.Parity.None;
                    break;
            }

            switch (psRS232Set.bStopBits)
            {
                case 0:
                    dcbCommPort.StopBits = Parser.StopBits.One;
                    break;
                case 1:
                    dcbCommPort.StopBits = Parser.StopBits.One5;
                    break;
                case 2:
                    dcbCommPort.StopBits = Parser.StopBits.Two;
                    break;
                default:
                    dcbCommPort.StopBits = Parser.StopBits.One;
                    break;
            }

            switch (psRS232Set.bHardwareHs)
            {           /*Hardware Handshake==>RTS 與CTS訊號線*/
                case 0:   /*c.f  flow control & handshake */
                    dcbCommPort.fRtsControl = BitVector32.CreateSection(0);    //RtsControl 
                    dcbCommPort.fDtrControl = BitVector32.CreateSection(0);    //DtrControl 
                    dcbCommPort.fOutxCtsFlow = 0;
                    dcbCommPort.fOutxDsrFlow = 0;
                    break;
                case 1:
                    dcbCommPort.fRtsControl = BitVector32.CreateSection(1);
                    dcbCommPort.fDtrControl = BitVector32.CreateSection(1);
                    dcbCommPort.fOutxCtsFlow = 1;
                    dcbCommPort.fOutxDsrFlow = 1;
                    break;
                case 2:
                    dcbCommPort.fRtsControl = BitVector32.CreateSection(2);
                    dcbCommPort.fDtrControl = BitVector32.CreateSection(2);
                    dcbCommPort.fOutxCtsFlow = 1;
                    dcbCommPort.fOutxDsrFlow = 1;
                    break;
                default:                                                      //Default:硬體流量控制
                    dcbCommPort.fRtsControl = BitVector32.CreateSection(2);
                    dcbCommPort.fDtrControl = BitVector32.CreateSection(2);
                    dcbCommPort.fOutxCtsFlow = 1;
                    dcbCommPort.fOutxDsrFlow = 1;
                    break;
            }
            switch (psRS232Set.bSoftwareHs)
            {           /*Software Handshake==>XON與XOFF訊號*/
                case 0:
                    dcbCommPort.fOutX = 0;
                    dcbCommPort.fInX = 0;
                    break;
                case 1:
                    dcbCommPort.fOutX = 1;       // USE XON/XOFF Ctrl-S Ctrl-Q protocol 
                    dcbCommPort.fInX = 1;
                    break;
                default:                                                      //Default:無軟體流量控制
                    dcbCommPort.fOutX = 0;
                    dcbCommPort.fInX = 0;
                    break;
            }
           
            Parser.SetCommState(hComm, ref dcbCommPort);
        }

        /// <summary>
        /// 從RS232 ATM 端 Buffer 中讀出一個位元組。
        /// <para>-成功 : true。 失敗 : false。</para>
        /// </summary>
        /// <param name="Data">Data存放位置</param>
        private bool GetRS232Byte(IntPtr iHandle, ref char Data)
        {
            // The ring is refilled only when empty, and each refill reads at most RS232_BLOCK
            // bytes (one as set here) while waiting up to RS232WaitTime. A Big5 lead byte adds no
            // char yet, so refills go on until a char is in. False means nothing arrived in a wait.
            while (RS232Length == 0)        //Rs232收完了？
                if (!RS232ReadDataToBuffer(iHandle)) break;   // 前置作業 : 從 ATM 收資料放到 Buffer 內
            if (RS232Length != 0)        //Buffer 內有資料
            {
                // Reads at the out index and wraps it to 0 at RS232_BUFFER_SIZE, in step with the
                // in index in RS232ReadDataToBuffer.
                Data = RS232Buffer[RS232OutPtr]; // 將資料放到 Data
                RS232OutPtr++;                                        //移動讀出資料位置指標
                // 判斷是否超過 Buffer 長度
                if (RS232OutPtr >= RS232_BUFFER_SIZE)
                    RS232OutPtr = 0;
                RS232Length--;                                        //資料長度-1
                return true;
            }
            return false;
        }

        /// <summary>
        /// 讀取RS232 Atm的資料。
        /// <para>成功回傳 : 最大數據量。 失敗 : 0。</para>
        /// </summary>
        /// <param name="pData">Data存放位置</param>
        /// <param name="Length">資料長度</param>
        public uint RS232ReadData(IntPtr iHandle, char[] pData, uint Length)
        {
            // Copies up to Length chars and stops at the first empty wait, returning the count;
            // pData must hold at least Length chars. With a silent port, a request for 10 chars
            // returns 0 after a single wait of about 3000 ms.
            uint iTempLength;
            iTempLength = 0;
            for (; Length > 0; Length--)
            {
                char cDat = '\0';
                if (GetRS232Byte(iHandle, ref cDat) == false)            // 由讀取 Buffer 內的資料
                    break;
                // 檢查是否有超過存取值
                pData[iTempLength] = cDat;
                iTempLength++;
            }
            return iTempLength;
        }

        /*
            從 RS232 過來的資料放到Buffer
        */
        /// <summary>
        /// 从驱动程序讀取资料並放入RS232 Atm的暫存器。
        /// <para>成功回傳 : true 。 失敗 : false。</para>
        /// </summary>
        /// <returns>成功 or 失敗</returns>
        private bool RS232ReadDataToBuffer(IntPtr iHandle)
        {
            NativeOverlapped o;
            o = new NativeOverlapped();
            UInt32 tmp_Length;
            tmp_Length = 0;

            uint eventStatus;
            bool retVal;
            // Encoding a NUL-filled char array yields RS232_BLOCK zero bytes, which is the buffer
            // ReadFile fills.
            char[] tmp_RS232Buffer = new char[RS232_BLOCK];
            o.EventHandle = Parser.CreateEvent(IntPtr.Zero, true, false, null);
              
            byte[] arrByte = System.Text.Encoding.Default.GetBytes(tmp_RS232Buffer);  
            // arrByte stays pinned while the read may be pending, so the kernel writes where it is.
            GCHandle pin = GCHandle.Alloc(arrByte, GCHandleType.Pinned);
            // On an overlapped handle a false return with ERROR_IO_PENDING means the read is
            // pending; any other error counts as zero bytes at once. The event is then waited on
            // for RS232WaitTime; on a timeout the read is cancelled and its end awaited, so the
            // kernel is done with o and arrByte, and a byte that came before the cancel is kept. A
            // failed completion counts as zero bytes.
            retVal = Parser.ReadFile(iHandle, arrByte, (uint)RS232_BLOCK, out tmp_Length, ref o);
            if (retVal == false && Marshal.GetLastWin32Error() != Parser.ERROR_IO_PENDING)
                tmp_Length = 0;
            else if (retVal == false)
            {
                eventStatus = Parser.WaitForSingleObject(o.EventHandle, (uint)RS232WaitTime);
                switch (eventStatus)
                {
                    case Parser.EVENTSTATUS.WAIT_OBJECT_0:
                        if (!Parser.GetOverlappedResult(iHandle, ref o, out tmp_Length, true))
                            tmp_Length = 0;
                        break;
                    case Parser.EVENTSTATUS.WAIT_TIMEOUT:
                    default:
                        {
                            CancelIo(iHandle);
                            if (!Parser.GetOverlappedResult(iHandle, ref o, out tmp_Length, true))
                                tmp_Length = 0;
                            break;
                        }
                }
            }
            
            pin.Free();
            // The tmp_Length received bytes are decoded as Big5 before they enter the char ring;
            // the decoder keeps a lead byte until its second byte comes in a later read.
            tmp_RS232Buffer = new char[RS232Decoder.GetCharCount(arrByte, 0, (int)tmp_Length)];
            RS232Decoder.GetChars(arrByte, 0, (int)tmp_Length, tmp_RS232Buffer, 0);
            for (int i = 0; i < tmp_RS232Buffer.Length; i++)            // 把讀進來的資料放到ATM自行的記憶體區
            {
                RS232Buffer[RS232InPtr] = tmp_RS232Buffer[i];
                RS232InPtr++;            //搬移放資料位置指標
                // 判斷是否超過 Buffer 長度
                if (RS232InPtr >= RS232_BUFFER_SIZE)
                    RS232InPtr = 0;
            }
            RS232Length += tmp_RS232Buffer.Length;
            Parser.CloseHandle(o.EventHandle);
            // Returns false when this call received nothing, which GetRS232Byte then reports as no
            // data.
            if (tmp_Length == 0) return false;
            return true;
        }
  

        private int RS232InPtr;
        private int RS232OutPtr;
        private int RS232Length;
        private IntPtr iHandle;

        private char[] RS232Buffer = new char[RS232_BUFFER_SIZE];
        private Decoder RS232Decoder = System.Text.Encoding.GetEncoding("BIG5").GetDecoder();

        /// <summary>
        /// 等待COM傳輸結果(ms)
        /// </summary>
        private static int RS232WaitTime = 3000;


        private uint RS_INPUT_FILE_LEN = 32768;       	/* input file length */
        private static int RS232_BUFFER_SIZE = 65536;
        private int RS232_BLOCK = 1;
        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern bool CancelIo(IntPtr hFile);

        /// <summary>
        /// RS232驅動程式使用之常數
        /// </summary>
        #region RS232驅動程式使用之常數

        /// <summary>
        /// CANCELS ALL PENDING WRITE OPERATIONS.
        /// </summary>
        private const UInt32 PURGE_TXABORT = 0x0001;
        /// <summary>
        /// CANCELS ALL PENDING READ OPERATIONS.
        /// </summary>
        private const UInt32 PURGE_RXABORT = 0x0002;
        /// <summary>
        /// CLEARS THE DEVICE'S OUTPUT BUFFER.
        /// </summary>
        private const UInt32 PURGE_TXCLEAR = 0x0004;
        /// <summary>
        /// CLEARS THE DEVICE'S INPUT BUFFER.
        /// </summary>
        private const UInt32 PURGE_RXCLEAR = 0x0008;
        #endregion

        /********************** RS232 Atm Function  ***********************/
        /// <summary>
        /// 送出RS232 Atm的資料。成功 : 送出資料量 失敗 : 0。
        /// </summary>
        /// <param name="pData">Data存放位置</param>
        /// <param name="Length">資料長度</param>
        public UInt32 RS232SendData(IntPtr iHandle, byte[] pData, UInt32 Length)
        {
            // 送出之資料長度
            UInt32 NumberOfBytesWritten;
            // Returns Length only when every byte was written; any partial write, error or timeout
            // returns 0.
            NumberOfBytesWritten = 0;
            uint rtnValue;                               // Return Value

            NativeOverlapped osWrite;
            osWrite = new NativeOverlapped();
            IntPtr[] handles = new IntPtr[2];
            osWrite.EventHandle = Parser.CreateEvent(IntPtr.Zero, true, false, null);
            handles[0] = osWrite.EventHandle;

            // ERROR_IO_PENDING is the normal result on an overlapped handle; any other error fails
            // the send at once.
            if (!Parser.WriteFile(iHandle, pData, Length, ref NumberOfBytesWritten, ref osWrite))
            {

                if (Marshal.GetLastWin32Error() == Parser.ERROR_IO_PENDING)
                {
                    // Waits up to 65535 ms for the write to complete.
                    rtnValue = Parser.WaitForMultipleObjects(1, handles, false, 65535);
                    switch (rtnValue)
                    {
                        case Parser.EVENTSTATUS.WAIT_OBJECT_0 + 1:            //Cancel IO
                            break;
                        case Parser.EVENTSTATUS.WAIT_OBJECT_0:                //IO Finished
                            {
                                // The last error is cleared so the aborted-operation check below
                                // reflects only GetOverlappedResult.
                                Parser.SetLastError(0);
                                bool bRtn = Parser.GetOverlappedResult(iHandle, ref osWrite, out NumberOfBytesWritten, false);
                                //修改如果GetLastError()==995表示為手動切斷，此狀況下要判定為傳輸失敗
                                if (!bRtn && Marshal.GetLastWin32Error() == Parser.ERROR_OPERATION_ABORTED)
                                {
                                    Parser.CloseHandle(osWrite.EventHandle);
                                    return 0;
                                }
                                // A completed write that moved fewer bytes than requested still
                                // counts as a failure.
                                if (Length == NumberOfBytesWritten)
                                    break;
                                Parser.CloseHandle(osWrite.EventHandle);
                                return 0;
                            }
                        case Parser.EVENTSTATUS.WAIT_TIMEOUT:
                        default:
                            // The write is cancelled and its end awaited, so the kernel is done
                            // with osWrite and pData before the event is closed.
                            CancelIo(iHandle);
                            Parser.GetOverlappedResult(iHandle, ref osWrite, out NumberOfBytesWritten, true);
                            Parser.CloseHandle(osWrite.EventHandle);
                            return 0;
                    }
                }
                else
                {
                    Parser.CloseHandle(osWrite.EventHandle);
                    return 0;
                }
            }

            // The same full-length rule applies when WriteFile completed synchronously.
            if (Length != NumberOfBytesWritten)
            {
                Parser.CloseHandle(osWrite.EventHandle);
                return 0;
            }
         
            Parser.CloseHandle(osWrite.EventHandle);

            return NumberOfBytesWritten;
        }
    }

    #endregion



}
