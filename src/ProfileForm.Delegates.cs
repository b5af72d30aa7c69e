/*
 * Declares private delegate types for ProfileForm, one for each parameter shape: none, an object,
 * two strings, a string with a bool or an int, and an object with EventArgs.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace NewDiagTool
{
    public partial class ProfileForm : Form
    {
        // UI Callback delegate type
        private delegate void myUICallBack_0();
        private delegate void myUICallBack_1(object s1);
        private delegate void myUICallBack_2(string s1, string s2);
        private delegate void myUICallBack_2_1(string s1, bool s2);
        private delegate void myUICallBack_2_2(string s1, int s2);
        private delegate void myUICallBack_2_3(object s1, EventArgs s2);
    }
}
