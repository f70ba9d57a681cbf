/*
 * Runs the RSSPinger window on a single-threaded apartment thread until it closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyVersion("2.0.0.0")]

namespace RSSPinger
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new RSSPinger());
		}
	}
}
