using System;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One printer of the list, kept in discover_data under row_data[1]. row_data: 0 name,
        /// 1 MAC (the USB device path for USB printers), 2 IP, 3 model, 4 status key, 5 version.
        /// </summary>
        public struct Discovery_Data
        {
            public string[] row_data;
            public bool selected;
            public bool online;
            public string _interface;
        }

        public enum _eCommnadNum
        {
            READ_PRINTER_CONFIG,
            READ_PRINTER_STATUS,
            SET_PRINTER_CONFIG,
            IP_SETUP,
            NAME_SETUP,
            RAW_SETUP,
            IP_READ,
            PRINT_TEST_FORM,
            SET_PRINTER_CALIBRATE,
            SET_PRINTER_RESET,
            SET_PRINTER_DEFAULT,
            SET_PRINTER_SELFTEST,
            IGNORE_AUTOBAS,
            QUIT_LINE_MODE,
            WIRELESS_DEFAULT,
            SET_PRINTER_DUMP,
            LOAD_FILE,
            READ_PRINTER_PASSWORD,
            SET_PRINTER_PASSWORD,
            FORMAT_DECIVE,
            READ_FILE_INFO,
            DOWNLOAD_FILE,
            HTTP_DOWNLOAD_FILE,
            DELETE_FILE,
            SEND_DATA,
            BT_SCAN_DEVICE,
            WLAN_SCAN_AP,
            SET_BT_MASTER,
            SET_USB_TO_COM_BYPASS_MODE,
            READ_PRINTER_TIME,
            SET_PRINTER_TIME
        };

        public Form1()
        {
            Text = "NewDiagTool " + Globol._major_version + "." + Globol._beta_version;
        }
    }
}
