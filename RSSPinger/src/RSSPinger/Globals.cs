namespace RSSPinger
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Diagnostics;
	using System.Reflection;

	public class Globals
	{
		private static string m_From = String.Empty;
		private static string m_Version;
		private static Image m_DistribImage;
		private static string m_DistribURL;

		// Distributor's id, version, logo and page
		public static string From { get { return m_From; } }
		public static string Version { get { return m_Version; } }
		public static Image DistribImage { get { return m_DistribImage; } }
		public static string DistribURL { get { return m_DistribURL; } }

		public static void Init()
		{
			m_Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);

			// A distributor's copy ships Distributor.txt (id, page) and Distributor.png beside the program
			string distribFile = GetPath("Distributor.txt");
			if (File.Exists(distribFile))
			{
				string[] lines = File.ReadAllLines(distribFile);
				m_From = lines[0];
				m_DistribURL = lines[1];
				m_DistribImage = Image.FromFile(GetPath("Distributor.png"));
			}
		}

		// Path of a file beside the program
		public static string GetPath(string fileName)
		{
			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), fileName);
		}

		public static void GoToPage(string url)
		{
			DoShellCommand(url);
		}

		// Open a page, a mailto: or a program the way the system opens it: on Unix, a page or a mailto: through xdg-open
		public static void DoShellCommand(string command)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix && !File.Exists(command))
			{
				Process.Start(new ProcessStartInfo("xdg-open", command) { UseShellExecute = false });
			}
			else
			{
				Process.Start(command);
			}
		}
	}
}
