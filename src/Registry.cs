/*
 * Keeps per-user settings in a two-level key under HKEY_CURRENT_USER\Software, whose first level
 * depends on Globol._generic_version. The constructor creates any missing level, opening and
 * closing one level at a time, and leaves Reg open on the leaf key. Every other member reads or
 * writes through that field, so an instance must be constructed before use. Strings, byte arrays
 * and ints are all stored as encoded text and come back as strings or bytes.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace NewDiagTool
{
    /// <summary>
    /// Wraps the per-user key Software\&lt;_reg_folder&gt;\&lt;_reg_name&gt;. Every value is
    /// written as a REG_SZ string encoded by Parser.desEncryptBase64 and decoded on read. The class
    /// name hides Microsoft.Win32.Registry, so library calls are fully qualified.
    /// </summary>
    public class Registry
    {      
        /// <summary>
        /// Name of the leaf key that holds every value.
        /// </summary>
        public static readonly string _reg_name = "Printer Management";
                         
        /// <summary>
        /// Static and assigned in each constructor call, so it is null until the first Registry is
        /// built and is shared by all instances.
        /// </summary>
        public static string _reg_folder;
        /// <summary>
        /// These names identify values under the leaf key; callers pass them to the get, set, find
        /// and delete methods.
        /// </summary>
        public static readonly string _reg_sizew = "SizeW";
        public static readonly string _reg_sizeh = "SizeH";
        public static readonly string _reg_locationx = "LocationX";
        public static readonly string _reg_locationy = "LocationY";
        public static readonly string _reg_lang = "Language";
        public static readonly string _reg_max = "Max";
        public static readonly string _reg_group = "Group";
        public static readonly string _reg_groupn = "Group_n";
        public static readonly string _reg_interface = "Interface";
        public static readonly string _reg_command = "Command";
        public static readonly string _reg_upload_file = "Upload_File";
        public static readonly string _reg_command_sel = "Command_Sel";

        public static readonly string _reg_alert_enable = "Alert_Enable";
        public static readonly string _reg_alert_value = "Alert_Value";
        public static readonly string _reg_alert_group = "Alert_Group";
        public static readonly string _reg_users_value = "Users_Value";
        public static readonly string _reg_printer_desc = "Printer_Desc";
        public static readonly string _reg_manual_ip = "Manual_IP";
        public static readonly string _reg_manual_pooling = "Manual_Pooling";
        public static readonly string _reg_manual_pooling_save = "Manual_Pooling_Save";
        public static readonly string _reg_main_ui_download = "Main_UI_Download";
        public static readonly string _reg_battery_show_capacity = "Battery_Show_Capacity";
        public static readonly string _reg_battery_show_life = "Battery_Show_Life";
        public static readonly string _reg_battery_warning_capacity = "Battery_Warning_Capacity";
        public static readonly string _reg_battery_capacity_value = "Battery_Capacity_Value";
        public static readonly string _reg_auto_search_network = "Auto_Search_Network";
        public static readonly string _reg_show_offline_printer = "Show_Offline_Printer";
        public static readonly string _reg_tpm_command_port = "TPM_Control_Port";
        public static readonly string _reg_tpm_data_port = "TPM_Data_Port";

        /// <summary>
        /// Ten value names, indexed 0 to 9, one for each column.
        /// </summary>
        public static readonly string[] _reg_columns = new string[10] { "Column0", "Column1", "Column2", "Column3", "Column4", "Column5", "Column6", "Column7", "Column8", "Column9" };

        /// <summary>
        /// After construction this is the writable leaf key; every method below uses it without
        /// reopening.
        /// </summary>
        private Microsoft.Win32.RegistryKey Reg;
                     
        public Registry()
        {
            // The generic build uses an empty first-level name, while other builds use a fixed
            // folder name.
            if(Globol._generic_version == true)
            {
                _reg_folder = "";
            }else
            {
                _reg_folder = "SOLVOFEN";
            }
           
            // Opened writable because CreateSubKey below needs write access to the parent.
            Reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);

            string[] subkey_names;

            subkey_names = Reg.GetSubKeyNames();//get all keys
            // Equals is case-sensitive while registry names are not, but CreateSubKey also opens a
            // key that already exists, so a case mismatch only causes an extra open.
            if (Array.FindIndex(subkey_names, s => s.Equals(_reg_folder)) == -1)
            {
                // The returned key is closed at once; this step only makes sure the level exists.
                Reg.CreateSubKey(_reg_folder).Close();
            }

            Reg.Close();
            Reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + _reg_folder, true);

            subkey_names = Reg.GetSubKeyNames();
            if (Array.FindIndex(subkey_names, s => s.Equals(_reg_name)) == -1)
            {
                Reg.CreateSubKey(_reg_name).Close();
            }

            Reg.Close();
            // Final path, for example Software\<folder>\Printer Management; all later calls work
            // on this key.
            Reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + _reg_folder + "\\" + _reg_name, true);
        }

        /// <summary>
        /// A missing name makes GetValue return null; any exception from the string cast or the
        /// decoding yields null.
        /// </summary>
        public byte[] get_registry_byte(string name)
        {
            try
            {
                return Parser.desDecryptBase64_byte((string)Reg.GetValue(name));
            }
            catch
            {
                return null;
            }
            
        }

        /// <summary>
        /// Same read path as get_registry_byte, but any failure yields string.Empty instead of
        /// null.
        /// </summary>
        public string get_registry(string name)
        {
            try
            {
                return Parser.desDecryptBase64((string)Reg.GetValue(name));
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns raw value names; only the stored data is encoded, not the names.
        /// </summary>
        public string[] get_all_name()
        {
            return Reg.GetValueNames();
        }
        /// <summary>
        /// Compares exactly and case-sensitively, so with a stored "Language",
        /// find_registry("language") returns false even though the registry would match it.
        /// </summary>
        public bool find_registry(string name)
        {
            string[] value_names = Reg.GetValueNames();
            return Array.FindIndex(value_names, s => s.Equals(name)) > -1;
        }

        public void set_registry(string name, byte[] value)
        {
            Reg.SetValue(name, Parser.desEncryptBase64(value), Microsoft.Win32.RegistryValueKind.String);
        }

        public void set_registry(string name, string value)
        {
            Reg.SetValue(name, Parser.desEncryptBase64(value), Microsoft.Win32.RegistryValueKind.String);
        }

        /// <summary>
        /// The int is stored as decimal text, so 1024 is saved as "1024" encoded and comes back
        /// from get_registry as the string "1024", which the caller must parse.
        /// </summary>
        public void set_registry(string name, int value)
        {
            Reg.SetValue(name, Parser.desEncryptBase64(value.ToString()), Microsoft.Win32.RegistryValueKind.String);
        }
        public void delete_registry(string name)
        {
            // RegistryKey.DeleteValue throws ArgumentException when the name is absent;
            // find_registry can check first.
            Reg.DeleteValue(name);
        }
    }    
}
