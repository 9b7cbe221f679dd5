/*
 * Runs a CMainForm as the application's main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace MapRotation
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new CMainForm());
		}
	}
}
