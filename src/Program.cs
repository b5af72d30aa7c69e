/*
 * Starts the application on a single-threaded apartment thread, turns on visual styles and GDI+
 * text rendering, then runs Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;
using System.Web;

namespace NewDiagTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, so it comes ahead of the Form1 constructor.
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new Form1());
          
        }
    }
}
