/*
 * Entry point: enables visual styles and runs MainForm on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Caesar
{
	internal sealed class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
		Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
		}
	}
}
