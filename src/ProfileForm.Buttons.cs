/*
 * Updates which action buttons on the profile form are enabled, based on the selected printer, the
 * active tab and the Bluetooth and Wi-Fi control state. It can first restore highlighted control
 * colors on the active tab, and it moves itself onto the UI thread before touching any control.
 */
using System;
using System.Net.Sockets;
using System.Management;
using System.Windows;
using System.Windows.Forms;

namespace NewDiagTool
{
	public partial class ProfileForm : System.Windows.Forms.Form
	{
		private void show_button(Object reset_color)
		{
			myUICallBack_1 MycallBackUI;

			if(this.InvokeRequired)
			{
				MycallBackUI = new myUICallBack_1(show_button);
				// Queues the same call on the UI thread with the same argument and returns, so the
				// rest runs only there.
				this.BeginInvoke(MycallBackUI, new object[]{ reset_color });

				return ;
			}
			// reset_color must be a boxed bool. When it is true, controls on the current tab whose
			// back color equals changed_color go back to system_font_color.
			if((bool)reset_color)
			{
				for(int j = 0; j < Controls["tabControl1"].Controls[tab_sel].Controls.Count; j++)
				{
					if(Controls["tabControl1"].Controls[tab_sel].Controls[j].BackColor.Equals(changed_color))
					{
						Controls["tabControl1"].Controls[tab_sel].Controls[j].BackColor = system_font_color;
					}
				}
			}
			string selected = ComboPrinter.SelectedItem.ToString();
			// An item ending in " x" means no printer is selected. The item needs at least two
			// characters for this Substring.
			if(selected.Substring(selected.Length - 2, 2).Equals(" x"))
			{
				// Not Selected Printer
				ButtonConfigSet.Enabled = false;
			}
			else if(tab_sel.Equals(str_tab_info) || tab_sel.Equals(str_tab_ethernet))
			{
				ButtonConfigSet.Enabled = false;
				if(!ButtonSetIP.Enabled)
				{
					ButtonSetIP.Enabled = true;
				}
				if(!ButtonSetPrinterName.Enabled)
				{
					ButtonSetPrinterName.Enabled = true;
				}
				if(!ButtonSetRaw.Enabled)
				{
					ButtonSetRaw.Enabled = true;
				}
			}
			else if(tab_sel.Equals(str_tab_bluetooth) && rgBTDevType1.Checked && !ScanBT.Enabled)
			{
				ButtonConfigSet.Enabled = false;
			}
			else if(tab_sel.Equals(str_tab_bluetooth) && rgBTDevType2.Checked)
			{
				ButtonConfigSet.Enabled = false;
				ButtonRead.Enabled = false;
			}
			else if(tab_sel.Equals(str_tab_wifi) && !EditWiFiSSID.Enabled)
			{
				ButtonConfigSet.Enabled = false;
			}
			else
			{
				ButtonConfigSet.Enabled = true;
			}
			// ButtonRead ends up enabled unless the Bluetooth tab is active with rgBTDevType2
			// checked, which also disables btnSetToModule.
			if(tab_sel.Equals(str_tab_bluetooth) && rgBTDevType2.Checked)
			{
				btnSetToModule.Enabled = false;
			}
			else
			{
				ButtonRead.Enabled = true;
			}
			// The printer combo box is enabled again whatever branch ran.
			ComboPrinter.Enabled = true;
		}
	}
}
