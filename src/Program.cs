/*
 * Entry point: enables visual styles, then runs the message loop with the timer form.
 */
using System;
using System.Windows.Forms;

namespace CountDownTimer
{
	internal static class Program
	{
		
		[STAThread]
		static void Main()
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
		}
		
	}
}
