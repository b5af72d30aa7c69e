/*
 * Performs overlapped Win32 I/O on a device handle. UsbSendData writes a whole buffer at once.
 * UsbReadData returns bytes one at a time from a ring buffer of USB_BUFFER_SIZE bytes, and that
 * buffer is refilled USB_BLOCK bytes at a time by UsbReadDataToBuffer. UsbInPtr, UsbOutPtr and
 * UsbLength form the ring's state, and ClearUsbBuffer resets them. UsbWaitTime is static, so every
 * instance shares it, and it starts at 0 until ClearUsbBuffer or SetUsbWaitTime sets it. With a
 * value of 0, a pending read is not waited for at all.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace NewDiagTool {
    class USBComm {
        #region Declare section
        private const int USB_WAIT_TIME = 3000; //3 sec.
        public const int USB_BUFFER_SIZE = 65536;
        [DllImport("Kernel32.dll", SetLastError = true)]
        static extern bool CancelIo(IntPtr hFile);
        private const uint USB_BLOCK = 64;
        #endregion
        #region Usb maintain section
        private byte[] UsbBuffer = new byte[USB_BUFFER_SIZE];
        private static int UsbWaitTime;
        private int UsbInPtr;
        private int UsbOutPtr;
        private int UsbLength;
        public void ClearUsbBuffer() {
            UsbInPtr = 0;
            UsbOutPtr = 0;
            UsbLength = 0;
            SetUsbWaitTime(USB_WAIT_TIME);
        }
        public void SetUsbWaitTime(int Wait) {
            UsbWaitTime = Wait;
        }
        #endregion
        #region Usb private function
        /// <summary>
        /// Returns Length only when the whole buffer was written, otherwise 0, so a partial write
        /// counts as a failure. A pending write waits up to 65535 ms on a manual-reset event.
        /// </summary>
        public uint UsbSendData(IntPtr iHandle, byte[] pData, uint Length) {
            bool tFlag;
            NativeOverlapped tOverlapped = new NativeOverlapped();
            uint tLength = 0;
            tOverlapped.EventHandle = Parser.CreateEvent(IntPtr.Zero, true, false, null);
            tFlag = Parser.WriteFile(iHandle, pData, Length, ref tLength, ref tOverlapped);
            if (tFlag == false) {
                if (Marshal.GetLastWin32Error() == Parser.ERROR_IO_PENDING) {
                    uint rStatus;
                    rStatus = Parser.WaitForSingleObject(tOverlapped.EventHandle, 65535);
                    switch (rStatus) {
                        case Parser.EVENTSTATUS.WAIT_OBJECT_0:
                            // Clearing the last error means the aborted-operation check below sees
                            // only what GetOverlappedResult set.
                            Parser.SetLastError(0);
                            if (Parser.GetOverlappedResult(iHandle, ref tOverlapped, out tLength, false) == false) {
                                if (Marshal.GetLastWin32Error() == Parser.ERROR_OPERATION_ABORTED) tLength = 0;
                            }
                            if (Length != tLength) tLength = 0;
                            break;
                        default:
                            // On timeout or wait failure, the write is cancelled and then waited
                            // for with bWait true, so the overlapped structure is no longer in use
                            // when the event handle is closed.
                            CancelIo(iHandle);
                            Parser.GetOverlappedResult(iHandle, ref tOverlapped, out tLength, true);
                            tLength = 0;
                            break;
                    }
                } else tLength = 0;
            } else {
                if (Length != tLength) tLength = 0;
            }
            Parser.CloseHandle(tOverlapped.EventHandle);
            return tLength;
        }
        /// <summary>
        /// Fills pData from index 0 and stops at the first byte that cannot be got. The returned
        /// count can therefore be below Length, and pData must hold at least Length bytes.
        /// </summary>
        public int UsbReadData(IntPtr iHandle, ref byte[] pData, uint Length) {
            int ptr = 0;
            while (Length > 0) {
                if (GetUsbByte(iHandle, ref pData[ptr]) == false) break;
                ptr++;
                Length--;
            }
            return ptr;
        }
        private Boolean GetUsbByte(IntPtr iHandle, ref byte Data) {
            // A refill happens only when the ring is empty, so the ring never holds more than
            // USB_BLOCK bytes. One failed refill ends the read.
            if (UsbLength == 0) UsbReadDataToBuffer(iHandle, true);
            if (UsbLength != 0) {
                Data = UsbBuffer[UsbOutPtr];
                UsbOutPtr++;
                if (UsbOutPtr >= USB_BUFFER_SIZE) UsbOutPtr = 0;
                UsbLength--;
                return (true);
            }
            return (false);
        }
        private Boolean UsbReadDataToBuffer(IntPtr iHandle, Boolean CancelFlag) {
            int j;
            NativeOverlapped tOverlapped = new NativeOverlapped();
            uint tLength = 0;
            bool tFlag;
            UInt32 RetVal;
            byte[] tmpbuf = new byte[USB_BLOCK];
            // The buffer is pinned because the kernel writes into it asynchronously and its
            // address must stay fixed until the read completes.
            GCHandle tPin = GCHandle.Alloc(tmpbuf, GCHandleType.Pinned);
            tOverlapped.EventHandle = Parser.CreateEvent(IntPtr.Zero, false, false, null);
            tFlag = Parser.ReadFile(iHandle, tmpbuf, USB_BLOCK, out tLength, ref tOverlapped);
            if (tFlag == false && Marshal.GetLastWin32Error() != Parser.ERROR_IO_PENDING) tLength = 0;
            else if (tFlag == false) {
                RetVal = Parser.WaitForSingleObject(tOverlapped.EventHandle, (UInt32)UsbWaitTime);
                switch (RetVal) {
                    case Parser.EVENTSTATUS.WAIT_OBJECT_0:
                        if (Parser.GetOverlappedResult(iHandle, ref tOverlapped, out tLength, true) == false)
                            tLength = 0;
                        break;
                    default:
                        // A cancelled read is waited for, so the kernel is done with tOverlapped
                        // and the pinned tmpbuf before they go; bytes that came first are kept.
                        if (CancelFlag == true) CancelIo(iHandle);
                        if (CancelFlag == false || Parser.GetOverlappedResult(iHandle, ref tOverlapped, out tLength, true) == false)
                            tLength = 0;
                        break;
                }
            }
            tPin.Free();
            // Copies into the ring with wraparound. For example, with UsbInPtr at 65530, ten bytes
            // leave UsbInPtr at 4.
            for (j = 0; j < tLength; j++) {
                UsbBuffer[UsbInPtr] = tmpbuf[j];
                UsbInPtr++;
                if (UsbInPtr >= USB_BUFFER_SIZE) UsbInPtr = 0;
            }
            UsbLength = UsbLength + (int)tLength;
            Parser.CloseHandle(tOverlapped.EventHandle);
            // Zero bytes, whether from an error, a timeout or an empty read, reports false.
            if (tLength == 0) return (false);
            return (true);
        }
        #endregion
    }
}
