using System;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	// One loopback server for all the tests, and the services file beside the program pointing at it
	[SetUpFixture]
	public class TestSetup
	{
		public static TestServer Server;

		[SetUp]
		public void StartServer()
		{
			Server = new TestServer();

			// As a debugger does: a control touched from a thread other than the window's throws
			Control.CheckForIllegalCrossThreadCalls = true;
			File.WriteAllText(Globals.GetPath("PingServices.txt"),
				"GET\t" + Server.Url + "get\turl=[url]&title=[title]\t(Thanks for the ping[^<]*)\t1\t0\t0\t\n" +
				"XML-RPC\t" + Server.Url + "rpc-flerror\t\t.*\t0\t1\t0\t\n" +
				"POST\t" + Server.Url + "post\turl=[url]&name=[name]\t(Thanks for the ping[^<]*)\t1\t2\t0\t\n" +
				"XML-RPC 2\t" + Server.Url + "rpc\t\t.*\t0\t1\t0\t\n");
		}
	}

	// Drives the program's windows as a user does
	public static class UI
	{
		// A new main window, from no settings or from the saved ones
		public static MainWindow Start(bool keepSettings)
		{
			if (!keepSettings)
			{
				File.Delete(Globals.GetPath("Settings.xml"));
			}
			MainWindow window = new MainWindow();
			window.Show();
			Pump(delegate { return window.Visible; });
			return window;
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		// Runs the window's messages until the condition holds
		public static void Pump(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition())
			{
				Assert.That(DateTime.Now, Is.LessThan(end), "timed out");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Acts on the next dialog of that type as soon as it shows
		public static void OnDialog<T>(Action<T> action) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is T && form.Visible)
					{
						timer.Stop();
						action((T)form);
						return;
					}
				}
			};
			timer.Start();
		}

		// Answers the dialog with that button, after reading its message
		public static string Answer(MessageDialog dialog, string button)
		{
			string message = Get<Label>(dialog, "label").Text;
			Get<Button>(dialog, button).PerformClick();
			return message;
		}
	}
}
