/*
 * NUnit tests of pinging. Start sends the checked feeds to the checked services, each by its own
 * request type, against the local test server, and shows each service's answer and colour. The
 * copy is never registered, so the program asks first and the test answers No; only the first
 * three services are then pinged. The last test calls RPCClient directly.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using NUnit.Framework;
using BELVOVEX.NET.Clients;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class PingTests
	{
		[Test]
		public void StartPingsTheFirstThreeServicesByTheirTypeUnregistered()
		{
			MainWindow window = UI.Start(false);
			ListViewItem feed = FeedsTests.AddFeed(window, "http://a.example/rss", "Local & Blog");
			ListView services = UI.Get<ListView>(window, "listView");
			ToolStripButton buttonStart = UI.Get<ToolStripButton>(window, "buttonStart");
			TestSetup.Server.Requests.Clear();

			// Nothing to ping: no feed, then no service checked
			feed.Checked = false;
			buttonStart.PerformClick();
			feed.Checked = true;
			UI.Get<CheckBox>(window, "checkBoxCheckUncheckServers").Checked = false;
			buttonStart.PerformClick();
			// With no service checked, Start shows an Error tooltip and starts no work: m_Working
			// stays false.
			Assert.AreEqual("Error", UI.Get<ToolTip>(window, "toolTip").ToolTipTitle);
			Assert.IsFalse(UI.Get<bool>(window, "m_Working"));
			UI.Get<CheckBox>(window, "checkBoxCheckUncheckServers").Checked = true;

			string question = null;
			UI.OnDialog<MessageDialog>(delegate (MessageDialog dialog) { question = UI.Answer(dialog, "buttonNo"); });
			buttonStart.PerformClick();
			StringAssert.StartsWith("This copy is not registered", question);
			// The feed's third column gets text once the services have answered, so messages are
			// pumped until then.
			UI.Pump(delegate { return feed.SubItems[2].Text.Length > 0; });

			string[] answers = new string[4];
			Color[] colors = new Color[4];
			for (int i = 0; i < 4; i++)
			{
				answers[i] = services.Items[i].SubItems[1].Text;
				colors[i] = services.Items[i].SubItems[1].ForeColor;
			}
			// The first answer echoes the title from the query, decoded back to "Local & Blog".
			// The fourth service was not pinged, so it has no answer.
			Assert.AreEqual(new string[] { "Thanks for the ping, Local & Blog", "Bad ping", "<p>Queued</p>", "" }, answers);
			Assert.AreEqual(new Color[] { Color.Green, Color.Red, Color.Orange }, new Color[] { colors[0], colors[1], colors[2] });
			Assert.AreEqual("1 / 1 / 1", feed.SubItems[2].Text);
			Assert.AreEqual(DateTime.Now.ToString("yyyy-MM-dd"), feed.SubItems[1].Text.Substring(0, 10));

			// GET with the query, XML-RPC with the title and URL, POST with the body, values encoded; the fourth is left to the registered
			Assert.AreEqual(3, TestSetup.Server.Requests.Count);
			// Each request is recorded as method, path with query, then body, so a GET ends in a
			// space. In the query, & in the title becomes %26 and spaces become +.
			Assert.AreEqual("GET /get?url=http%3A%2F%2Fa.example%2Frss&title=Local+%26+Blog ", TestSetup.Server.Requests[0]);
			StringAssert.Contains("<methodName>weblogUpdates.ping</methodName><params><param><value><string>Local &amp; Blog</string></value></param>" +
				"<param><value><string>http://a.example/rss</string></value></param>", TestSetup.Server.Requests[1]);
			Assert.AreEqual("POST /post url=http%3A%2F%2Fa.example%2Frss&name=John", TestSetup.Server.Requests[2]);

			UI.Pump(delegate { return UI.Get<bool>(window, "m_Working") == false; });
			Assert.AreEqual("Start", buttonStart.Text);
			window.Close();
		}

		[Test]
		public void StopDuringASlowAnswerStops()
		{
			MainWindow window = UI.Start(false);
			ListViewItem feed = FeedsTests.AddFeed(window, "http://a.example/rss", "Local Blog");
			ToolStripButton buttonStart = UI.Get<ToolStripButton>(window, "buttonStart");
			TestSetup.Server.Requests.Clear();
			// Delay holds the /get answer for 2 seconds, but the request is recorded before that
			// wait. So Stop is clicked while the first service is still answering.
			TestSetup.Server.Delay = 2000;

			UI.OnDialog<MessageDialog>(delegate (MessageDialog dialog) { UI.Answer(dialog, "buttonNo"); });
			buttonStart.PerformClick();
			Assert.AreEqual("Stop", buttonStart.Text);
			UI.Pump(delegate { return TestSetup.Server.Requests.Count == 1; });
			buttonStart.PerformClick();
			UI.Pump(delegate { return feed.SubItems[2].Text.Length > 0; });
			// Delay belongs to the one shared server, so it is set back to keep later tests fast.
			TestSetup.Server.Delay = 0;

			Assert.AreEqual("Stopped by the user", UI.Get<ToolStripStatusLabel>(window, "labelStatus").Text);
			Assert.AreEqual("Stopped: 1 / 0 / 3", feed.SubItems[2].Text);
			Assert.AreEqual(1, TestSetup.Server.Requests.Count);
			window.Close();
		}

		[Test]
		public void RPCClientReturnsTheMessageOrThrowsOnAFaultOrFlerror()
		{
			RPCClient.SendRequest(TestSetup.Server.Url + "rpc", "http://a.example/rss", "A & B");
			Assert.AreEqual("Thanks for the ping.", RPCClient.ParseXml(RPCClient.ResponcedXmlDocument));
			StringAssert.Contains("<string>A &amp; B</string>", TestSetup.Server.Requests[TestSetup.Server.Requests.Count - 1]);

			RPCClient.SendRequest(TestSetup.Server.Url + "rpc-fault", "http://a.example/rss", "A");
			// ResponcedXmlDocument holds only the last answer, so each one is taken into a local
			// before the next SendRequest.
			XmlDocument fault = RPCClient.ResponcedXmlDocument;
			// A fault answer throws with its faultString, and a struct with flerror true throws
			// with its message.
			Assert.AreEqual("No such blog", Assert.Throws<Exception>(delegate { RPCClient.ParseXml(fault); }).Message);

			RPCClient.SendRequest(TestSetup.Server.Url + "rpc-flerror", "http://a.example/rss", "A");
			XmlDocument flerror = RPCClient.ResponcedXmlDocument;
			Assert.AreEqual("Bad ping", Assert.Throws<Exception>(delegate { RPCClient.ParseXml(flerror); }).Message);
		}
	}
}
