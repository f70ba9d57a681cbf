/*
 * NUnit tests that open the dialogs behind the main window's buttons and read what they show. Each
 * test registers a handler for the dialog type with UI.OnDialog before the click that opens it.
 * Inside that handler it copies values out and closes the dialog, then asserts afterwards.
 * Protection and Updater.exe are the stubs, so a key is always refused and the updater waits on
 * its message box.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class DialogsTests
	{
		[Test]
		public void RegisterEndsInTheWrongKeyMessage()
		{
			MainWindow window = UI.Start(false);
			string message = null;
			UI.OnDialog<RegisterForm>(delegate (RegisterForm form)
			{
				UI.Get<TextBox>(form, "textBoxKey").Text = "ABCD-EFGH-1234";
				// Registered inside the first handler, before buttonRegister is clicked, so it
				// catches the message the refused key brings up. The stub's RegProcessForm always
				// sets Result to 1, the wrong-key answer.
				UI.OnDialog<MessageDialog>(delegate (MessageDialog dialog)
				{
					message = UI.Answer(dialog, "buttonYes");
					// Closing the registration form here, once the message is answered, lets the
					// toolbar click return.
					UI.Get<Button>(form, "buttonCancel").PerformClick();
				});
				UI.Get<Button>(form, "buttonRegister").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "buttonRegistration").PerformClick();

			Assert.AreEqual("The registration key is wrong.", message);
			Assert.IsFalse(Protection.Registered);
			window.Close();
		}

		[Test]
		public void AboutShowsTheVersionSystemIdAndNotRegistered()
		{
			MainWindow window = UI.Start(false);
			string[] texts = null;
			UI.OnDialog<AboutUsDialog>(delegate (AboutUsDialog dialog)
			{
				texts = new string[] { UI.Get<Label>(dialog, "labelAboutVersion").Text, UI.Get<Label>(dialog, "labelIDKey").Text, 
					UI.Get<Label>(dialog, "labelRegisterKey").Text, UI.Get<Label>(dialog, "labelAboutDevHomePage").Text };
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "buttonAboutUs").PerformClick();

			// The stub's SystemID is the first 8 bytes of an MD5 hash written as 16 hex digits.
			// Its RegKey is always null, hence "Not registered".
			Assert.AreEqual(new string[] { "Ver. 2.0.0", Protection.SystemID, "Not registered", "Developer's home page:" }, texts);
			window.Close();
		}

		[Test]
		public void CheckForUpdateRunsTheUpdaterBesideTheProgram()
		{
			MainWindow window = UI.Start(false);
			UI.Get<ToolStripButton>(window, "buttonCheckForUpdate").PerformClick();

			System.Diagnostics.Process updater = null;
			UI.Pump(delegate
			{
				foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
				{
					// cmdline under /proc (Linux) lists a process's command and arguments, so the
					// full Updater.exe path finds the run. The stub updater sits on its message
					// box, so it is still running here and must be killed.
					if (File.Exists("/proc/" + process.Id + "/cmdline") && 
						File.ReadAllText("/proc/" + process.Id + "/cmdline").Contains(Globals.GetPath("Updater.exe")))
					{
						updater = process;
					}
				}
				return updater != null;
			});
			updater.Kill();
			window.Close();
		}

		[Test]
		public void ManualShowsTheCheckedFeedsInfo()
		{
			MainWindow window = UI.Start(false);
			FeedsTests.AddFeed(window, "http://a.example/rss", "A");
			FeedsTests.AddFeed(window, "http://b.example/rss", "B");
			FeedsTests.AddFeed(window, "http://c.example/rss", "C").Checked = false;

			string text = null;
			UI.OnDialog<ManualSubmission>(delegate (ManualSubmission dialog)
			{
				text = UI.Get<TextBox>(dialog, "textBoxRssInfos").Text;
				UI.Get<Button>(dialog, "buttonClose").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "toolStripButtonManual").PerformClick();

			StringAssert.Contains("Feed URL: http://a.example/rss" + Environment.NewLine + "Title: A" + Environment.NewLine + 
				"Site URL: http://site.example" + Environment.NewLine + "Description: Posts" + Environment.NewLine + "Category: Tech" + Environment.NewLine + 
				"Your name: John" + Environment.NewLine + "E-mail: john@site.example", text);
			StringAssert.Contains("Feed URL: http://b.example/rss", text);
			StringAssert.DoesNotContain("http://c.example/rss", text);
			window.Close();
		}

		[Test]
		public void AnExceptionOnTheWindowsThreadOpensTheBugReport()
		{
			MainWindow window = UI.Start(false);
			string details = null;

			// Every window made so far reports to its own dialog
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			// Polls every 100 ms on the window thread for a visible bug report, copies its details
			// and closes it. That is what lets the report opened by OnThreadException end.
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form is BugReportDialog && form.Visible)
					{
						details = UI.Get<TextBox>(form, "textBoxDetails").Text;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			Application.OnThreadException(new InvalidOperationException("Broken feed"));
			timer.Stop();

			StringAssert.StartsWith("System.InvalidOperationException: Broken feed", details);
			window.Close();
		}
	}
}
