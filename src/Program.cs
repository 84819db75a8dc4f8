/*
 * Starts the Windows Forms message loop with a WantedList form as the main window.
 */
using System;
using System.Windows.Forms;

namespace DAT_Control_System
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new WantedList());
		}
	}
}
