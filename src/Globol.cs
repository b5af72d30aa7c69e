/*
 * Holds program-wide settings as public static fields: version numbers, feature switches, timing
 * limits, separators, port numbers, fonts and two enums. Every member is static, so all state is
 * shared through the class itself. Field initializers run once, in declaration order, when the
 * class is first touched, which matters where one field is computed from others.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace NewDiagTool
{
    class Globol
    {
        public static string _major_version = "2.1";
        public static int _beta_version = 4;
        public static bool _support_manual_input_ip = false;
        public static bool _support_main_UI_download_file_and_disable_auto_discovery = false;
        public static bool _generic_version = true;
        public static bool _support_usb_only = false;
        public static bool _support_ethernet_only = false;
        public static bool _no_management_function = false;
        public static bool _telrivia_support_only = false;
        public static bool _codepage_864_support = false;
        public static bool _support_cpcl = false;
        public static bool _support_file_manager_customize_logo = true;
        public static bool _linux_version = false;
        public static bool _support_kcodes_module = false;
        public static bool _support_tcf = false;
        public static bool _support_target = false;
        public static bool _support_id_service = false;
        public static bool _sato_support_only = false;
        public static bool _support_prirotro_module = false;
        public static int _auto_discover_send_second = 10; // seconds to send auto discover command.
        public static int _usb_as_offline_second = 2; // seconds, to determine if usb printer is offline.
        public static int _manual_pooling_as_offline_second = 5;  // manual query interval
        public static int _ask_ethernet_version_times = 3;  // manual query machine identification.
        public static int _manual_pooling_times = 1;  // manual query machine status from machine that instance maximum.
        public static int _ethernet_instance_max = 3; // maximum ethernet instance.
        public static int _as_offline_second = 5; // seconds, to determin if ethernet printer is offline
        public static int _tcp_wait_second = 10; // second, to determine if network error.
        public static int n_progress = 0;
        /// <summary>
        /// Both separators are single control characters below 32, so they are not printable text.
        /// </summary>
        public static char data_separ = (char)27;
        public static char data_separ2 = (char)28;
        public static string ip_separ = " ~ ";
        public static string model_separ = ",";
        /// <summary>
        /// The trailing NUL character means this string never equals a plain "All".
        /// </summary>
        public static string str_all = "All" + ((char)0).ToString();
        public static string diff_char = "*" + ((char)0).ToString(); // diff separator
        /// <summary>
        /// Entries are four-digit lowercase hexadecimal strings, so a match depends on the case of
        /// the id being compared.
        /// </summary>
        public static string [] SUPPORT_VENDOR_ID = {"1203", "08a6","1bd8"}; // supported USB vendor ids.
        public static string _permission_admin = "admin";
        public static string _permission_wifi_advanced = "wifi";
        public static string _broadcast_add = "255.255.255.255";
        public static int _wifi_trig_default = 47;
        public static int _wifi_delta_default = 4;

        public static int solvofen_command_data_port = 9100;
        /// <summary>
        /// Worked out once at type initialization from the flags above, which are false here, so
        /// both ports resolve to solvofen_command_data_port, 9100. With _support_id_service true
        /// the command port is 6101 and the data port 9100. With only _support_target true they
        /// swap to 9100 and 6101. Changing the flags later does not update these values.
        /// solvofen_command_data_port must stay declared above this line, or it is read as 0.
        /// </summary>
        public static int tcp_command_port = Globol._support_id_service ? 6101 : (Globol._support_target ? 9100 : Globol.solvofen_command_data_port);
        public static int tcp_data_port = Globol._support_id_service ? 9100 : Globol._support_target ? 6101 : Globol.solvofen_command_data_port;
        public static int udp_discover_port = 22368;
        /// <summary>
        /// These Font objects are shared by every user, so disposing one breaks the others.
        /// </summary>
        public static Font _default_windows_font = new Font("Arial", 9.0f, FontStyle.Regular);
        public static Font _default_linux_font = new Font("sans-serif", 9.0f, FontStyle.Regular);
        public static string[] SUPPORT_BATTERY_LIFE_BAD = { "REPLACE", "UNUSABLE" };
        /// <summary>
        /// A non-generic SortedList keeps its keys in order, so every key added must be comparable
        /// with the others.
        /// </summary>
        public static SortedList _progess = new SortedList();

        public static string interface_net = "Net";
        public static string interface_usb = "USB";
        public static string interface_world = "World";
        public static byte[] imm_command_head = { 27, 2 };
        public static byte[] imm_command_foot = { 3 };

        public enum DATA_TRANS_INTERFACE { TRANS_USB = 0, TRANS_COM = 1, TRANS_LPT = 2, TRANS_NETWORK = 3 };
        /// <summary>
        /// The values are the result codes of the Parser workers, shown as ErrorMessage0 to 3.
        /// </summary>
        public enum GLB_ERROR_CODE { NoError = 0, Fail_OpenUsbPort, Fail_SendUsbCommand, Fail_ReadUsbData };
    }

}
