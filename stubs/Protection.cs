// Stand-in for the maker's licence library (Protection, NativeProtection, RegProcessForm) and its
// licence server, which can't be had: the program is never registered, and the server it stands
// for refuses every key (Protection.Result is 1, wrong key). It grants nothing.
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace RSSPinger
{
	public static class Protection
	{
		// The toolbar button and separator that registering would hide
		public static ToolStripItem RegMenuParent { get; set; }
		public static ToolStripItem RegMenuSeparator { get; set; }

		// What the program tells the licence server
		public static string From { get; set; }
		public static string Version { get; set; }
		public static string Language { get; set; }

		// The last answer of the licence server: 0 registered, 1 wrong key, ...
		public static int Result { get; set; }

		// The key the server accepted: none ever
		public static string RegKey
		{
			get { return null; }
		}

		public static bool Registered
		{
			get { return !string.IsNullOrEmpty(RegKey); }
		}

		// This machine's ID, as the licence server would know it
		public static string SystemID
		{
			get
			{
				string machine = Environment.MachineName + Environment.UserName + Environment.OSVersion + Environment.ProcessorCount;
				byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(machine));
				return BitConverter.ToString(hash, 0, 8).Replace("-", String.Empty);
			}
		}
	}

	public static class NativeProtection
	{
		// The licence state: no licence was granted, so every byte is 0
		private static byte[] s_State = new byte[128];

		public static byte[] GetState()
		{
			return s_State;
		}

		public static byte ReadByte(byte[] state, uint offset)
		{
			return state[offset];
		}

		public static bool IsValid(byte[] state)
		{
			return state == s_State;
		}
	}

	// Sends the key to the licence server, which refuses it
	public class RegProcessForm : Form
	{
		public RegProcessForm(string key)
		{
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Protection.Result = 1;
			Close();
		}
	}
}
