/*
 * Talks to a label printer over USB, network, parallel or serial ports to collect its status and
 * identity, and also holds static conversion and system helpers. OpenPort picks the transport from
 * an interface code and returns a handle. A network connection is kept in the pNetStream field and
 * returned as a placeholder handle of 1. SendCmd, ReadByte and ReadMultiByte branch on the same
 * code, and ClosePort must get that code too so the right resource is released. ReadPrintStatus
 * and GetUSBPoolingData both send a one-byte status query and an extended ribbon query and decode
 * the bits the same way; the latter then asks for name, MAC, IP and version over the same handle.
 * Progress goes to the shared Globol.n_progress and, when _mac is set, to a per-device entry in
 * Globol._progess.
 */
using System;
using System.Text;
using System.Drawing;
using System.Security;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Net;
using System.Management;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NewDiagTool
{
	public partial class Parser
	{
		/// <summary>
		/// Fills a boxed _PrinterConfig with status flags and returns a Globol.GLB_ERROR_CODE value
		/// as int. The port is opened and closed within the call, and each error return after the
		/// open closes it first. pS is assigned back only on the NoError path.
		/// </summary>
		private int ReadPrintStatus(int InterFace, ref object pS)
		{
			// pS must hold a _PrinterConfig, or this cast throws InvalidCastException.
			_PrinterConfig pC = (_PrinterConfig)pS;
			// StatusReady is answered by one status byte; RibbonStatus is answered by the 8-byte
			// extended reply read below.
			byte[] StatusReady = new byte[3] { 0x1B, 0x21, 0x3F };
			byte[] RibbonStatus = new byte[5] { 0x1B, 0x21, 0x53, 0x0D, 0x0A };
			// Because | binds tighter than &&, the command port is requested only when either
			// support flag is set and the interface is the network one. OpenPort ignores the flag
			// outside its network branch.
			IntPtr iHandle = OpenPort(InterFace, Globol._support_target | Globol._support_id_service && (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK));
			if (iHandle == (IntPtr)(-1))
				return (int)Globol.GLB_ERROR_CODE.Fail_OpenUsbPort;
			if (SendCmd(iHandle, InterFace, StatusReady) != true)
			{
				ClosePort(InterFace, iHandle);
				return (int)Globol.GLB_ERROR_CODE.Fail_SendUsbCommand;
			}
			// SendCmd runs its own 0-to-100 progress during each send, so the shared value drops
			// back to these fixed steps of 25, 50, 75 and 100 afterwards.
			Globol.n_progress = 25;
			byte[] pData = new byte[1];
			if (ReadByte(iHandle, InterFace, ref pData) != true)
			{
				ClosePort(InterFace, iHandle);
				return (int)Globol.GLB_ERROR_CODE.Fail_ReadUsbData;
			}
			Globol.n_progress = 50;
			// Each of the eight bits of the reply maps to one flag, lowest bit first. For example,
			// 0x05 sets HeadOpen and OutOfPaper and clears the rest.
			pC.HeadOpen = (byte)(((pData[0] & 0x01) == 0x01) ? 1 : 0);
			pC.PaperJam = (byte)(((pData[0] & 0x02) == 0x02) ? 1 : 0);
			pC.OutOfPaper = (byte)(((pData[0] & 0x04) == 0x04) ? 1 : 0);
			pC.OutOfRibbon = (byte)(((pData[0] & 0x08) == 0x08) ? 1 : 0);
			pC.Pause = (byte)(((pData[0] & 0x10) == 0x10) ? 1 : 0);
			pC.Printing = (byte)(((pData[0] & 0x20) == 0x20) ? 1 : 0);
			pC.CoverOpen = (byte)(((pData[0] & 0x40) == 0x40) ? 1 : 0);
			pC.OverHeat = (byte)(((pData[0] & 0x80) == 0x80) ? 1 : 0);
			// The ribbon flags start at 0, so a failed or short extended read leaves them cleared
			// instead of failing the whole call.
			pC.RibbonJam = 0;
			pC.RibbonEmpty = 0;
			if (SendCmd(iHandle, InterFace, RibbonStatus) != true)
			{
				ClosePort(InterFace, iHandle);
				return (int)Globol.GLB_ERROR_CODE.Fail_SendUsbCommand;
			}
			Globol.n_progress = 75;
			byte[] extStatus = new byte[16];
			// Only byte 4 of the 8-byte reply is used, and a jam wins over empty. A byte 4 of 0x0C
			// sets only RibbonJam.
			if (ReadMultiByte(iHandle, InterFace, ref extStatus, 8) == true)
			{
				int ribbonJamBit = extStatus[4] & 0x08;
				int ribbonEmptyBit = extStatus[4] & 0x04;
				if (ribbonJamBit == 0x08)
					pC.RibbonJam = 1;
				else if (ribbonEmptyBit == 0x04)
					pC.RibbonEmpty = 1;
			}
			Globol.n_progress = 100;
			ClosePort(InterFace, iHandle);
			pS = pC;
			return (int)Globol.GLB_ERROR_CODE.NoError;
		}
		/// <summary>
		/// Returns ten strings for one USB device path: 0 name, 1 MAC with colon separators, 2 IP,
		/// 3 and 5 version parts, 4 a status resource key, and 6 to 9 battery values. Any failed
		/// step closes the handle and returns what was filled so far, with empty strings elsewhere.
		/// </summary>
		public string[] GetUSBPoolingData(string USBPath)
		{
			IntPtr iHandle = IntPtr.Zero;
			string[] PoolData = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
			// InterFace stays 0 for every call below. The handle comes from CreateFile rather than
			// OpenPort, so it is released with CloseHandle, not ClosePort.
			int iRet, InterFace = 0;
			try
			{
				// This is the same open as OpenPort's USB branch, but on the given path instead of
				// the usbPath field. Only an exception leads to the early return; any handle value
				// CreateFile returns is used as given.
				iHandle = CreateFile(USBPath, GENERIC_READ | GENERIC_WRITE, 3, IntPtr.Zero, OPEN_EXISTING, FILE_FLAG_OVERLAPPED | 0x80, IntPtr.Zero);
			}
			catch
			{
				return PoolData;
			}
			// The usbComm wait time and buffer clearing happen before the first command, as in
			// OpenPort.
			usbComm.SetUsbWaitTime(USB_WAIT_TIME);
			usbComm.ClearUsbBuffer();
			int printerEdition = 0;
			_PrinterConfig pC = new _PrinterConfig();
			byte[] StatusReady = new byte[3] { 0x1B, 0x21, 0x3F };
			if (SendCmd(iHandle, InterFace, StatusReady) != true)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			byte[] pData = new byte[1];
			if (ReadByte(iHandle, InterFace, ref pData) != true)
			{
				// A failed status read still reports a status key, while a failed send leaves slot
				// 4 empty.
				PoolData[4] = "StatusUnknownStr";
				CloseHandle(iHandle);
				return PoolData;
			}
			pC.HeadOpen = (byte)(((pData[0] & 0x01) == 0x01) ? 1 : 0);
			pC.PaperJam = (byte)(((pData[0] & 0x02) == 0x02) ? 1 : 0);
			pC.OutOfPaper = (byte)(((pData[0] & 0x04) == 0x04) ? 1 : 0);
			pC.OutOfRibbon = (byte)(((pData[0] & 0x08) == 0x08) ? 1 : 0);
			pC.Pause = (byte)(((pData[0] & 0x10) == 0x10) ? 1 : 0);
			pC.Printing = (byte)(((pData[0] & 0x20) == 0x20) ? 1 : 0);
			// A printer that is busy printing is reported as such and no further queries are made,
			// so name, MAC, IP and version stay empty.
			if (pC.Printing == 1)
			{
				PoolData[4] = "StatusPrinttingStr";
				CloseHandle(iHandle);
				return PoolData;
			}
			pC.CoverOpen = (byte)(((pData[0] & 0x40) == 0x40) ? 1 : 0);
			pC.OverHeat = (byte)(((pData[0] & 0x80) == 0x80) ? 1 : 0);
			pC.RibbonJam = 0;
			pC.RibbonEmpty = 0;
			byte[] RibbonStatus = new byte[5] { 0x1B, 0x21, 0x53, 0x0D, 0x0A };
			if (SendCmd(iHandle, InterFace, RibbonStatus) != true)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			byte[] extStatus = new byte[16];
			if (ReadMultiByte(iHandle, InterFace, ref extStatus, 8) == true)
			{
				int ribbonJamBit = extStatus[4] & 0x08;
				int ribbonEmptyBit = extStatus[4] & 0x04;
				if (ribbonJamBit == 0x08)
					pC.RibbonJam = 1;
				else if (ribbonEmptyBit == 0x04)
					pC.RibbonEmpty = 1;
			}
			// Only one status key is stored, chosen in this order: head open, overheat, ribbon out
			// with an empty or jam detail, paper out, paper jam, pause, and otherwise ready. A
			// status byte of 0x0C with extended byte 4 of 0 gives the out-of-paper key, because
			// ribbon out counts only with a jam or empty detail. CoverOpen is decoded but not
			// checked here.
			if (pC.HeadOpen == 1)
				PoolData[4] = "StatusHeadOpenStr";
			else if (pC.OverHeat == 1)
				PoolData[4] = "StatusOtherErrorStr";
			else if (pC.OutOfRibbon == 1 && pC.RibbonEmpty == 1)
				PoolData[4] = "StatusOutOfRibbonStr";
			else if (pC.OutOfRibbon == 1 && pC.RibbonJam == 1)
				PoolData[4] = "StatusRibbonEncodeErrorStr";
			else if (pC.OutOfPaper == 1)
				PoolData[4] = "StatusOutOfPaperStr";
			else if (pC.PaperJam == 1)
				PoolData[4] = "StatusPaperJamStr";
			else if (pC.Pause == 1)
				PoolData[4] = "StatusPauseStr";
			else
				PoolData[4] = "StatusReadyStr";
			// reply starts empty and is reused by every query; each GetPrinterConfig call replaces
			// it through ref.
			byte[] reply = new byte[0] { };
			// This first query's reply is discarded; only its success decides whether the later
			// queries run.
			iRet = GetPrinterConfig(iHandle, InterFace, InterFaceCmd[0], ref reply);
			if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			// printerEdition gates the wireless queries below. It is 0 when the reply is missing,
			// and atoi gives -1 on bad digits, so both cases skip every gated query.
			iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT EDITION\r\n", ref reply);
			if (iRet == (int)Globol.GLB_ERROR_CODE.NoError)
				printerEdition = atoi(reply);
			else
				printerEdition = 0;
			iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT NETNAME\r\n", ref reply);
			if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			// Replies are decoded as BIG5 text. An empty reply gives an empty string, which is
			// what triggers the fallbacks below.
			PoolData[0] = Encoding.GetEncoding("BIG5").GetString(reply);
			// An empty wired name falls back to the wireless name only when printerEdition is 107 or
			// more; the fallback result is not checked.
			if ((PoolData[0].Length == 0) && printerEdition >= 107)
			{
				iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT WIFIPRINTNAME\r\n", ref reply);
				PoolData[0] = Encoding.GetEncoding("BIG5").GetString(reply);
			}
			iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT MACADDR\r\n", ref reply);
			if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			// Hyphen separators become colons, so "AA-BB" is stored as "AA:BB".
			PoolData[1] = Encoding.GetEncoding("BIG5").GetString(reply).Replace('-', ':');
			// The MAC falls back to the wireless MAC under the same edition rule as the name, and
			// that fallback result is not checked either.
			if ((PoolData[1].Length == 0) && printerEdition >= 107)
			{
				iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT WIFIMAC\r\n", ref reply);
				PoolData[1] = Encoding.GetEncoding("BIG5").GetString(reply).Replace('-', ':');
			}
			iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT CONFIGIP\r\n", ref reply);
			if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			string ip = Encoding.GetEncoding("BIG5").GetString(reply);
			if (ip.Equals("0.0.0.0") || ip.Length == 0)
			{
				iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT LASTUSEDIP\r\n", ref reply);
				if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
				{
					CloseHandle(iHandle);
					return PoolData;
				}
				ip = Encoding.GetEncoding("BIG5").GetString(reply);
				if (ip.Equals("0.0.0.0") || ip.Length == 0)
				{
					if (printerEdition >= 105)
					{
						iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT WIFIIP\r\n", ref reply);
						if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
						{
							CloseHandle(iHandle);
							return PoolData;
						}
						ip = Encoding.GetEncoding("BIG5").GetString(reply);
						if (ip.Equals("0.0.0.0") || ip.Length == 0)
						{
							if (printerEdition >= 106)
							{
								iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT WIFICIP\r\n", ref reply);
								if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
								{
									CloseHandle(iHandle);
									return PoolData;
								}
								ip = Encoding.GetEncoding("BIG5").GetString(reply);
							}
						}
					}
				}
			}
			PoolData[2] = ip;
			iRet = GetPrinterConfig(iHandle, InterFace, "DIAGNOSTIC REPORT VERSION\r\n", ref reply);
			if (iRet != (int)Globol.GLB_ERROR_CODE.NoError)
			{
				CloseHandle(iHandle);
				return PoolData;
			}
			// The reply is split on "Version: " with empty parts removed. "A Version: B" yields
			// slot 3 "A" and slot 5 "B", while "Version: B" yields only slot 3 "B".
			string[] PrinterVersion = Encoding.GetEncoding("BIG5").GetString(reply).Split(new string[] { "Version: " }, System.StringSplitOptions.RemoveEmptyEntries);
			if (PrinterVersion.Length > 0)
				PoolData[3] = PrinterVersion[0].Trim();
			if (PrinterVersion.Length > 1)
				PoolData[5] = PrinterVersion[1].Trim();
			// The handle is closed before the battery read, which goes through set_interface with
			// the path rather than this handle. Its return code is ignored, and only keys present
			// in the list fill slots 6 to 9.
			CloseHandle(iHandle);
			if (Globol._support_target | Globol._support_id_service)
			{
				SortedList battery = new SortedList();
				set_interface(InterFace, USBPath);
				iRet = ReadPrinterSmartBattery(InterFace, ref battery);
				if (battery.ContainsKey("SMBREMCAPCITY"))
					PoolData[6] = (string)battery["SMBREMCAPCITY"];
				if (battery.ContainsKey("SMBLIFE"))
					PoolData[7] = (string)battery["SMBLIFE"];
				if (battery.ContainsKey("SMBDISCYCLE"))
					PoolData[8] = (string)battery["SMBDISCYCLE"];
				if (battery.ContainsKey("SMBSERIAL"))
					PoolData[9] = (string)battery["SMBSERIAL"];
			}
			return PoolData;
		}

		/// <summary>
		/// Opens the transport chosen by InterFace and returns its handle, or (IntPtr)(-1) on
		/// failure. USB and LPT handles come from CreateFile on usbPath and pLPTName, and COM from
		/// rs232Comm. Network returns (IntPtr)1 and keeps the real stream in pNetStream, which
		/// later network calls read instead of the handle.
		/// </summary>
		public IntPtr OpenPort(int InterFace, bool command_port = false)
		{
			IntPtr iHandle = IntPtr.Zero;
			string DevicePath = string.Empty;
			if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_USB)
			{
				DevicePath = usbPath;
				try
				{
					iHandle = CreateFile(DevicePath, GENERIC_READ | GENERIC_WRITE, 3, IntPtr.Zero, OPEN_EXISTING, FILE_FLAG_OVERLAPPED | 0x80, IntPtr.Zero);
				}
				catch
				{
					return (IntPtr)(-1);
				}
				usbComm.SetUsbWaitTime(USB_WAIT_TIME);
				usbComm.ClearUsbBuffer();
				return iHandle;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
			{
				// Port 80 is kept as set. Any other port is replaced by the command or data port
				// depending on command_port, and the choice stays in psNetSet for later opens.
				if (psNetSet.Port != 80)
				{
					if (command_port == true)
						psNetSet.Port = Globol.tcp_command_port;
					else
						psNetSet.Port = Globol.tcp_data_port;
				}
				// With no IP set, or when the stream cannot be opened, control falls through to
				// the -1 return.
				if ((psNetSet.IP != null) && (psNetSet.IP.Length > 0))
				{
					pNetStream = netComm.OpenNetPort(psNetSet);
					if (pNetStream != null)
					{
						netComm.ClearNetBuffer();
						iHandle = (IntPtr)1;
						return iHandle;
					}
				}
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_LPT)
			{
				try
				{
					// Share mode 0 and no overlapped flag, unlike the USB open, so the parallel
					// port is opened exclusively.
					iHandle = CreateFile(pLPTName, GENERIC_READ | GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
				}
				catch
				{
					return (IntPtr)(-1);
				}
				return iHandle;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_COM)
			{
				// The serial buffers are cleared only after a successful open; a failed open falls
				// through to -1.
				if (rs232Comm.OpenRS232Port(ref iHandle, pRS232Set))
				{
					rs232Comm.ClearRS232Buffer(iHandle);
					return iHandle;
				}
			}
			return (IntPtr)(-1);
		}
		/// <summary>
		/// Lists interface paths for each WMI USB hub entry whose four-character vendor id,
		/// lowercased, is in Globol.SUPPORT_VENDOR_ID. The array grows by one per match, so an
		/// empty array means no match. An exception from GetUSBInterfacePath, such as for an entry
		/// without a PNPDeviceID, propagates to the caller.
		/// </summary>
		public static string[] SearchSupportedUSBDevice()
		{
			string[] DevicePath = new string[0];
			int iCount = 0;
			ManagementObjectCollection col;
			using (ManagementObjectSearcher mos = new ManagementObjectSearcher(@"Select * From Win32_USBHub"))
			{ col = mos.Get(); }
			foreach (ManagementObject mo in col)
			{
				string deviceId = (string)mo.GetPropertyValue("DeviceID");
				if (deviceId != null && deviceId.Length > 0)
				{
					int pos = deviceId.IndexOf("VID_");
					if (pos >= 0)
					{
						// The four characters after "VID_" are taken, so "VID_ABCD&PID_..." gives
						// "ABCD", which is compared as "abcd".
						string VendorID = deviceId.Substring(pos + 4, 4);
						if (Array.IndexOf(Globol.SUPPORT_VENDOR_ID, VendorID.ToLower()) >= 0)
						{
							Array.Resize(ref DevicePath, ++iCount);
							DevicePath[iCount - 1] = GetUSBInterfacePath((string)mo.GetPropertyValue("PNPDeviceID"));
						}
					}
				}
			}
			return DevicePath;
		}

		/// <summary>
		/// Finds the first WMI USB hub entry whose vendor id equals VendorName exactly, case
		/// included, and stores its interface path in DevicePath. Unlike SearchSupportedUSBDevice,
		/// "VID_" at the very start of DeviceID is not matched. DevicePath is left unchanged when
		/// the method returns false.
		/// </summary>
		private bool SearchUSBTSCPrinter(ref string DevicePath, string VendorName)
		{
			ManagementObjectCollection col;
			using (ManagementObjectSearcher mos = new ManagementObjectSearcher(@"Select * From Win32_USBHub"))
			{ col = mos.Get(); }
			foreach (ManagementObject mo in col)
			{
				string deviceId = (string)mo.GetPropertyValue("DeviceID");
				if (deviceId != null)
				{
					int pos = deviceId.IndexOf("VID_");
					if (pos > 0)
					{
						string Vendor = deviceId.Substring(pos + 4, 4);
						if (Vendor.Equals(VendorName))
						{
							DevicePath = GetUSBInterfacePath((string)mo.GetPropertyValue("PNPDeviceID"));
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Turns a PnP device instance id into the path of its USB printer device interface, which
		/// CreateFile can open. It returns empty when the instance has no device in that class and
		/// throws Win32Exception on other SetupAPI failures. Once created, the info list is
		/// destroyed and the buffer freed on every exit path.
		/// </summary>
		private static string GetUSBInterfacePath(string SystemDeviceInstanceID)
		{
			if (string.IsNullOrEmpty(SystemDeviceInstanceID))
				// System.ArgumentNullException if systemDeviceInstanceID is null or empty.
				throw new ArgumentNullException("SystemDeviceInstanceID");

			// Open a handle to the plug and play dev node.
			IntPtr hDevInfo = SetupDiGetClassDevs(GUID_DEVINTERFACE_USBPRINT, SystemDeviceInstanceID, System.IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
			if (hDevInfo.Equals(INVALID_HANDLE_VALUE))
			{
				// System.ComponentModel.Win32Exception will contain any error codes
				// set by the unmanaged code.
				throw new Win32Exception();
			}
			try
			{
				SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA();
				// cbSize must hold the managed struct size before the SetupAPI call, or the call
				// rejects the struct.
				deviceInfoData.cbSize = (uint)Marshal.SizeOf(typeof(SP_DEVINFO_DATA));
				// Get the first device in the set.
				if (SetupDiEnumDeviceInfo(hDevInfo, 0, ref deviceInfoData) == 0)
				{
					return string.Empty;
				}
				SP_DEVICE_INTERFACE_DATA deviceInfo = new SP_DEVICE_INTERFACE_DATA();
				deviceInfo.cbSize = (uint)Marshal.SizeOf(typeof(SP_DEVICE_INTERFACE_DATA));
				// Get the interface for this device.
				if (SetupDiEnumDeviceInterfaces(hDevInfo, ref deviceInfoData, GUID_DEVINTERFACE_USBPRINT, 0, ref deviceInfo) == 0)
				{
					throw new Win32Exception();
				}

				// Get the size of the path string.
				// We already know the size of the handle buffer, so we only get the required size of the path string.
				// First call will always returns an error, which is already known. We check that it is the correct error,
				// which means our handle and path string sizes are still unknown.
				uint iRequiredSize = 0;
				SetupDiGetDeviceInterfaceDetail(hDevInfo, ref deviceInfo, IntPtr.Zero, 0, out iRequiredSize, IntPtr.Zero);

				// The error code must be read right after the sizing call, before any other native
				// call can overwrite it.
				int iLastError = Marshal.GetLastWin32Error();

				if (iLastError != ERROR_INSUFFICIENT_BUFFER)
				{
					// ERROR_INSUFFICIENT_BUFFER is what we expect, anything else is wrong.
					throw new Win32Exception(iLastError);
				}

				// Allocate unmanaged memory for struct SP_DEVICE_INTERFACE_DETAIL_DATA, including its length and required space for path string.
				IntPtr ipPathBuffer = Marshal.AllocCoTaskMem((int)iRequiredSize);
				try
				{
					/*
					 * SP_DEVICE_INTERFACE_DETAIL_DATA = cbSize (UInt32) + DevicePath (array of Chars)
					 * implying sizeof(SP_DEVICE_INTERFACE_DETAIL_DATA) = sizeof(UInt32) + sizeof(Char *)
					 * In C#, we allocate memory for the cbSize + the required length for DevicePath.
					 * - Windows defines cbSize as value of sizeof(SP_DEVICE_INTERFACE_DETAIL_DATA):
					 * We can't do that in C# because of the variable length of DevicePath.
					 * - SP_DEVICE_INTERFACE_DETAIL_DATA declares DevicePath as an array of a single Char:
					 * Using that declaration would limit us to be only able to handle the same strings as DevicePath.
					 */

					switch (IntPtr.Size)
					{
						// On 32-bit, cbSize is 4 plus one character, the unpadded size of the
						// struct; with 2-byte characters it is 6. On 64-bit, alignment pads the
						// struct to 8.
						case 4:
							Marshal.WriteInt32(ipPathBuffer, 4 + Marshal.SystemDefaultCharSize);
							break;
						case 8:
							Marshal.WriteInt32(ipPathBuffer, 8);
							break;
						default:
							throw new NotSupportedException("Architecture not supported.");
					}

					if (SetupDiGetDeviceInterfaceDetail(hDevInfo, ref deviceInfo, ipPathBuffer, iRequiredSize, out iRequiredSize, IntPtr.Zero) == 0)
					{
						throw new Win32Exception();
					}

					// The path starts at DevicePath's offset in the struct layout. PtrToStringAuto
					// reads up to the terminating null, and the string is copied out before the
					// finally frees the buffer.
					string strPath = Marshal.PtrToStringAuto(new IntPtr(ipPathBuffer.ToInt64() + Marshal.OffsetOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA), "DevicePath").ToInt64()));

					return strPath;
				}
				finally
				{
					Marshal.FreeCoTaskMem(ipPathBuffer);
				}
			}
			finally
			{
				SetupDiDestroyDeviceInfoList(hDevInfo);
			}
		}

		/// <summary>
		/// Sends data to the printer
		/// </summary>
		/// <param name="iHandle"></param>
		/// <param name="InterFace"></param>
		/// <param name="CmdData">Data to be sent</param>
		/// <param name="progress">show progress</param>
		/// <param name="filename">file to be updated</param>
		/// <returns>Data send success or not</returns>
		private bool SendCmd(IntPtr iHandle, int InterFace, byte[] CmdData, bool progress = true, string filename = "")
		{
			uint numSend = 0, iSend;
			// The progress key is _mac alone, or _mac plus "*" plus filename when a filename is
			// given. Progress goes to Globol._progess under that key only when _mac is not empty.
			string post = (filename.Length > 0) ? "*" + filename : string.Empty;
			string progress_key = _mac + post;
			uint remnant_length = (uint)CmdData.Length;
			if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_USB)
			{
				int pos = 0;
				// steps uses integer division. A 200-byte command gives steps 3 and adds 33.3 per
				// chunk over four chunks, clamped at 100. A command under 64 bytes gives steps 0,
				// an infinite increment and an immediate clamp to 100.
				float steps = (float)(remnant_length / 64);
				float percent = 0;

				if (progress)
					Globol.n_progress = 0;
				while (remnant_length > 0)
				{
					if (remnant_length > 64)
						iSend = 64;
					else
						iSend = remnant_length;
					byte[] pData = new byte[iSend];
					Buffer.BlockCopy(CmdData, pos, pData, 0, (int)iSend);
					// As on COM, a chunk sent short or not at all ends the send with false.
					numSend = usbComm.UsbSendData(iHandle, pData, (uint)pData.Length);
					if (numSend != iSend)
						return false;
					if (progress)
					{
						percent += (1 / steps * 100);
						if (percent > 100)
							percent = 100;
						Globol.n_progress = (int)Math.Floor(percent);
						if (_mac.Length > 0) { Globol._progess[progress_key] = (int)Math.Floor(percent); }
					}
					remnant_length -= iSend;
					pos += (int)iSend;
				}
				// 100 is written at the end even when progress is false, and also when CmdData is
				// empty and the loop never runs.
				Globol.n_progress = 100;
				if (_mac.Length > 0) { Globol._progess[progress_key] = 100; }
				return true;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_COM)
			{
				int pos = 0;
				float steps = (float)(remnant_length / 64);
				float percent = 0;

				if (progress)
					Globol.n_progress = 0;
				while (remnant_length > 0)
				{
					if (remnant_length > 64)
						iSend = 64;
					else
						iSend = remnant_length;
					byte[] pData = new byte[iSend];
					Buffer.BlockCopy(CmdData, pos, pData, 0, (int)iSend);
					numSend = rs232Comm.RS232SendData(iHandle, pData, (uint)pData.Length);
					if (numSend != iSend)
						return false;
					if (progress)
					{
						percent += (1 / steps * 100);
						if (percent > 100)
							percent = 100;
						Globol.n_progress = (int)Math.Floor(percent);
						if (_mac.Length > 0) { Globol._progess[progress_key] = (int)Math.Floor(percent); }
					}
					remnant_length -= iSend;
					pos += (int)iSend;
					// A 2 ms pause follows each 64-byte serial chunk; the network branch waits 10
					// ms after each 512-byte chunk.
					Thread.Sleep(2);
				}
				Globol.n_progress = 100;
				if (_mac.Length > 0) { Globol._progess[progress_key] = 100; }
				return true;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_LPT)
			{
				// LPT sends the whole buffer in one WriteFile call and makes no progress updates.
				NativeOverlapped lpOverlapped = new NativeOverlapped();
				// Returns false when WriteFile fails or writes fewer bytes than asked.
				if ((WriteFile(iHandle, CmdData, (uint)CmdData.Length, ref numSend, ref lpOverlapped) == false) || (numSend != remnant_length))
					return false;
				return true;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
			{
				int pos = 0;
				float steps = (float)(remnant_length / 512);
				float percent = 0;

				if (progress)
					Globol.n_progress = 0;
				while (remnant_length > 0)
				{
					if (remnant_length > 512)
						iSend = 512;
					else
						iSend = remnant_length;
					byte[] pData = new byte[iSend];
					Buffer.BlockCopy(CmdData, pos, pData, 0, (int)iSend);
					// Only the boolean from NetSendData decides failure here; no byte count is
					// compared.
					if (netComm.NetSendData(pNetStream, pData, (int)iSend) == false)
						return false;
					if (progress)
					{
						percent += (1 / steps * 100);
						if (percent > 100)
							percent = 100;
						Globol.n_progress = (int)Math.Floor(percent);
						if (_mac.Length > 0) { Globol._progess[progress_key] = (int)Math.Floor(percent); }
					}
					remnant_length -= iSend;
					pos += (int)iSend;
					Thread.Sleep(10);
				}
				Globol.n_progress = 100;
				if (_mac.Length > 0) { Globol._progess[progress_key] = 100; }
				return true;
			}
			// Any other interface code sends nothing and returns false.
			return false;
		}
		/// <summary>
		/// Close handler connect to data transformat port
		/// </summary>
		/// <param name="InterFace"></param>
		/// <param name="iHandle">port handler</param>
		public void ClosePort(int InterFace, IntPtr iHandle)
		{
			// For the network, the handle argument is ignored and the shared pNetStream is closed.
			// Every other code closes the handle itself, so the code passed must match the one
			// used to open.
			if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
				netComm.CloseNetPort(pNetStream);
			else
				CloseHandle(iHandle);
		}

		/// <summary>
		/// Read one byte from data transformat port
		/// </summary>
		/// <param name="iHandle"></param>
		/// <param name="InterFace"></param>
		/// <param name="pData"></param>
		/// <returns></returns>
		private bool ReadByte(IntPtr iHandle, int InterFace, ref byte[] pData)
		{
			int iRead;
			// Only USB and network can be read; any other code returns false, so ReadPrintStatus
			// fails with Fail_ReadUsbData on those interfaces.
			if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_USB)
			{
				iRead = usbComm.UsbReadData(iHandle, ref pData, 1);
				if (iRead != 1)
					return false;
				return true;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
			{
				iRead = netComm.NetReadData(pNetStream, ref pData, 1);
				if (iRead != 1)
					return false;
				return true;
			}
			return false;
		}


		/// <summary>
		/// pData must hold at least Length bytes. Success needs exactly Length bytes back, so a
		/// short reply counts as failure and the caller keeps whatever defaults it set.
		/// </summary>
		private bool ReadMultiByte(IntPtr iHandle, int InterFace, ref byte[] pData, int Length)
		{
			int iRead;
			if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_USB)
			{
				iRead = usbComm.UsbReadData(iHandle, ref pData, (uint)Length);
				if (iRead != Length)
					return false;
				return true;
			}
			else if (InterFace == (int)Globol.DATA_TRANS_INTERFACE.TRANS_NETWORK)
			{
				iRead = netComm.NetReadData(pNetStream, ref pData, Length);
				if (iRead != Length)
					return false;
				return true;
			}
			return false;
		}

		/// <summary>
		///  Format utility, convert char array to integer value.
		/// </summary>
		/// <param name="c">char array</param>
		/// <returns>integer value. return -1 if convert has problem</returns>
		public static int atoi(char[] c)
		{
			// Int32.Parse uses the current culture and accepts surrounding spaces. A null array
			// becomes an empty string, which fails and gives -1. A real "-1" input cannot be told
			// apart from a failure.
			int iret;
			String str = new string(c);
			try
			{
				iret = Int32.Parse(str);
			}
			catch
			{
				iret = -1;
			}
			return iret;
		}
		/// <summary>
		///  Format utility, convert byte array to integer value.
		/// </summary>
		/// <param name="c">byte array</param>
		/// <returns>integer value. return -1 if convert has problem</returns>
		public static int atoi(Byte[] c)
		{
			// Only ASCII digits are accepted, plus one zero byte when it is the last byte; any
			// other byte returns -1. "107" followed by a zero byte gives 107, a zero byte before
			// the end gives -1, and an empty array gives 0.
			int iret = 0;
			for (int i = 0; i < c.Length; i++)
			{
				if ((c[i] == 0) && (i == (c.Length - 1)))
					return iret;
				else if ((c[i] < 0x30) || (c[i] > 0x39))
					return -1;
				else
				{
					if (i > 0)
						iret *= 10;
					iret += Convert.ToInt32(c[i]) - 0x30;
				}
			}
			return iret;
		}
		/// <summary>
		///  Format utility, convert char array to float value.
		/// </summary>
		/// <param name="c">char array</param>
		/// <returns>float value. return -1 if convert has problem</returns>
		public static float atof(char[] c)
		{
			// When the culture's currency decimal separator is a comma, dots become commas so that
			// Double.Parse in that culture reads "1.5" as 1.5. A parse failure returns -1.
			float iret;
			String str = new string(c);
			if (NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator.Equals(","))
				str = str.Replace('.', ',');
			try
			{
				iret = (float)Double.Parse(str);
			}
			catch
			{
				iret = -1;
			}
			return iret;
		}
		/// <summary>
		///  Format utility, convert Byte array to float value.
		/// </summary>
		/// <param name="c">byte array</param>
		/// <returns>float value</returns>
		public static float atof(Byte[] c)
		{
			// decimal_div becomes 1 at the dot and gains a factor of 10 for each later digit. All
			// digits build up in iret, which is divided at the end: "12.5" builds 125 with
			// decimal_div 10 and gives 12.5, while "12." keeps decimal_div 1 and gives 12. Parsing
			// stops at the first other byte and returns the digits read so far, never -1.
			int decimal_div = 0;
			float iret = 0;
			for (int i = 0; i < c.Length; i++)
			{
				if (c[i] == 0x2e)
				{
					decimal_div = 1;
				}
				else if ((c[i] < 0x30) || (c[i] > 0x39))
					break;
				else
				{
					if (i > 0)
						iret *= 10;
					if (decimal_div > 0)
						decimal_div *= 10;
					iret += Convert.ToInt32(c[i]) - 0x30;
				}
			}
			if (decimal_div > 1)
				iret /= decimal_div;
			return iret;
		}
		/// <summary>
		/// check string expression is valid number or not
		/// </summary>
		/// <param name="Expression"></param>
		/// <returns></returns>
		public static bool IsNumeric(object Expression)
		{
			double retNum;
			// Uses the invariant culture with NumberStyles.Any, so "1,000" and " 2.5 " both count
			// as numeric. A null argument converts to an empty string and gives false.
			bool isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
			return isNum;
		}
		/// <summary>
		/// convert byte array to struct
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="data"></param>
		/// <returns></returns>
		public static T ByteToStruct<T>(byte[] data)
		where T : struct
		{
			// Exactly Marshal.SizeOf(T) bytes are copied from the start of data; any bytes past
			// that are ignored.
			int rawsize = Marshal.SizeOf(typeof(T));
			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			// When data is shorter than the struct, the copy fails; the buffer is freed and the
			// error is passed on, so no struct is read from memory that was not filled in.
			try
			{
				Marshal.Copy(data, 0, buffer, rawsize);
			}
			catch
			{
				Marshal.FreeHGlobal(buffer);
				throw;
			}
			T retobj = (T)Marshal.PtrToStructure(buffer, typeof(T));
			Marshal.FreeHGlobal(buffer);
			return retobj;
		}
		/// <summary>
		///  convert any struct type to byte array
		/// </summary>
		/// <typeparam name="T"> struct type</typeparam>
		/// <param name="msg">struct type value</param>
		/// <returns></returns>
		public static byte[] StructToByte<T>(T msg)
		where T : struct
		{
			// The struct is marshalled into unmanaged memory and copied back out, so the bytes
			// follow the marshalled layout.
			int rawsize = Marshal.SizeOf(typeof(T));
			byte[] rawdatas = new byte[rawsize];
			IntPtr buffer = Marshal.AllocHGlobal(rawsize);
			Marshal.StructureToPtr(msg, buffer, true);
			Marshal.Copy(buffer, rawdatas, 0, rawsize);
			Marshal.FreeHGlobal(buffer);
			return rawdatas;
		}
		/// <summary>
		///  get system language id of primary
		/// </summary>
		/// <param name="lcid"></param>
		/// <returns></returns>
		public static int PRIMARYLANGID(int lcid)
		{
			// Keeps the low 10 bits of the 16-bit language id after the ushort cast drops any
			// higher bits. For 0x0404 this gives 0x04, and SUBLANGID gives 0x01.
			return (ushort)lcid & 0x3ff;
		}
		/// <summary>
		///  get sub-language id of the system language
		/// </summary>
		/// <param name="lcid"></param>
		/// <returns></returns>
		public static int SUBLANGID(int lcid)
		{
			// The upper 6 bits of the 16-bit id form the sublanguage.
			return (ushort)lcid >> 10;
		}

		/// <summary>
		/// get length of word with specified font
		/// </summary>
		/// <param name="word"></param>
		/// <param name="font">font to be used in measuring</param>
		/// <returns></returns>
		public static Size get_word_size(String word, Font font)
		{
			Size sword, sbase;
			// The font is rebuilt with its size rounded to a whole number, so 9.4 becomes 9; it is
			// disposed before returning.
			Font sys_font = new Font(font.Name, (float)Math.Round((double)font.Size), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
			// The word is measured with a dot appended, and 95% of a lone dot's width is then
			// subtracted. With 50 px for the word plus dot and 4 px for the dot, the width is 50 -
			// 3.8 = 46.2, stored as 46. Height comes from the word-plus-dot measurement.
			sword = TextRenderer.MeasureText(word + ".", sys_font, new Size(2048, 2048), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
			sbase = TextRenderer.MeasureText(".", sys_font, new Size(2048, 2048), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
			double MultX = sbase.Width * 0.95;
			double calc_x = sword.Width - MultX;
			sword.Width = Convert.ToInt32(calc_x);
			sys_font.Dispose();
			return sword;
		}

		public static bool ByteArrayCompare(byte[] a1, byte[] a2)
		{
			// Different lengths return false before any byte is checked, two empty arrays are
			// equal, and a null argument throws.
			if (a1.Length != a2.Length)
				return false;
			for (int x = 0; x < a1.Length; x++)
			{
				if (a1[x] != a2[x])
					return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the first IPv4 address in the order the local host's DNS entry lists them, or
		/// empty when only other families are present.
		/// </summary>
		public static String LocalIPAddress()
		{
			IPHostEntry host;
			string loc_ip = string.Empty;
			host = Dns.GetHostEntry(Dns.GetHostName());
			foreach (IPAddress ip in host.AddressList)
			{
				if (ip.AddressFamily.Equals(System.Net.Sockets.AddressFamily.InterNetwork))
				{
					loc_ip = ip.ToString();
					break;
				}
			}
			return loc_ip;
		}

		/// <summary>
		/// combine byte arrays into one array
		/// </summary>
		/// <param name="values"></param>
		/// <returns></returns>
		public static byte[] byte_array_combine(params byte[][] values)
		{
			// The first pass sums the lengths to size the result; the second copies each array
			// right after the previous one. A null entry throws.
			int length = 0;
			for (int i = 0; i < values.Length; i++)
			{
				length += values[i].Length;
			}

			byte[] result = new byte[length];
			length = 0;

			for (int i = 0; i < values.Length; i++)
			{
				values[i].CopyTo(result, length);
				length += values[i].Length;
			}

			return result;
		}
		/// <summary>
		/// Reads the group count from the registry, creating it as 0 when missing; a non-numeric
		/// count gives 0. Each group i is read from _reg_group plus i and kept only when it splits
		/// into exactly four fields. Field 0 becomes the key, and fields 1 to 3 are rejoined with
		/// the separator as the value. Missing indexes are skipped, and a repeated key makes
		/// SortedList.Add throw.
		/// </summary>
		public static SortedList load_groups(Registry registry)
		{
			SortedList groups = new SortedList();
			if (registry.find_registry(Registry._reg_groupn) != true)
				registry.set_registry(Registry._reg_groupn, 0);
			int num_of_group = Parser.IsNumeric(registry.get_registry(Registry._reg_groupn)) ? Convert.ToInt32(registry.get_registry(Registry._reg_groupn)) : 0;
			for (int i = 0; i < num_of_group; i++)
			{
				if (registry.find_registry(Registry._reg_group + i.ToString()))
				{
					string cfg = registry.get_registry(Registry._reg_group + i.ToString());
					string[] group_data = cfg.Split(Globol.data_separ);
					if (group_data.Length == 4)
					{
						groups.Add(group_data[0], group_data[1] + Globol.data_separ + group_data[2] + Globol.data_separ + group_data[3]);
					}
				}
			}
			return groups;
		}
		public static string LongIP2Dot(double ip)
		{
			int[] dotted = new int[4];
			for (int i = 0; i < 4; i++)
			{
				double ld = Math.Pow(256, 3 - i);
				dotted[i] = Convert.ToInt32(Math.Floor(ip / ld));
				ip -= ld * dotted[i];
			}
			return String.Format("{0}.{1}.{2}.{3}", dotted[0], dotted[1], dotted[2], dotted[3]);
		}
		public static double Dot2LongIP(string DottedIP)
		{
			double retval = 0;
			if ((DottedIP != null) && (DottedIP.Length > 0))
			{
				string[] dotarray = DottedIP.Split('.');
				for (int i = (dotarray.Length - 1); i >= 0; i -= 1)
				{
					retval += ((int.Parse(dotarray[i])) % 256) * System.Math.Pow(256, (3 - i));
				}
			}
			return retval;
		}
		/// <summary>
		/// Maps the system default language to an index from 1 to 13 for the listed languages and 0
		/// for any other. Each test compares the primary id, and the two Chinese tests also need
		/// the matching sublanguage, so other Chinese variants give 0.
		/// </summary>
		public static int ReadSystemLanguage()
		{
			int lang_id = GetSystemDefaultLangID();
			int i_index = 0;

			if ((PRIMARYLANGID(lang_id) == LANG_CHINESE) && (SUBLANGID(lang_id) == SUBLANG_CHINESE_TRADITIONAL))
			{
				i_index = 1;
			}
			if ((PRIMARYLANGID(lang_id) == LANG_CHINESE) && (SUBLANGID(lang_id) == SUBLANG_CHINESE_SIMPLIFIED))
			{
				i_index = 2;
			}
			if (PRIMARYLANGID(lang_id) == LANG_JAPANESE)
			{
				i_index = 3;
			}
			if (PRIMARYLANGID(lang_id) == LANG_SPANISH)
			{
				i_index = 4;
			}
			if (PRIMARYLANGID(lang_id) == LANG_PORTUGUESE)
			{
				i_index = 5;
			}
			if (PRIMARYLANGID(lang_id) == LANG_GERMAN)
			{
				i_index = 6;
			}
			if (PRIMARYLANGID(lang_id) == LANG_FRENCH)
			{
				i_index = 7;
			}
			if (PRIMARYLANGID(lang_id) == LANG_ITALIAN)
			{
				i_index = 8;
			}
			if (PRIMARYLANGID(lang_id) == LANG_RUSSIAN)
			{
				i_index = 9;
			}
			if (PRIMARYLANGID(lang_id) == LANG_POLISH)
			{
				i_index = 10;
			}
			if (PRIMARYLANGID(lang_id) == LANG_LITHUANIAN)
			{
				i_index = 11;
			}
			if (PRIMARYLANGID(lang_id) == LANG_CZECH)
			{
				i_index = 12;
			}
			if (PRIMARYLANGID(lang_id) == LANG_UKRAINIAN)
			{
				i_index = 13;
			}
			return i_index;
		}
	}
}
