/*
 * NUnit tests of the options dialog. They cover the language choice, which is saved and shown only
 * at the next start, and the proxy, which the program puts into WebRequest.DefaultWebProxy. The
 * proxy tests use a TcpListener on a free loopback port as the proxy, send a request through
 * WebRequest and read what the listener received.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class OptionsTests
	{
		[Test]
		public void ChosenLanguageShowsAtTheNextStart()
		{
			MainWindow window = UI.Start(false);
			UI.OnDialog<OptionsDialog>(delegate (OptionsDialog dialog)
			{
				ComboBox languages = UI.Get<ComboBox>(dialog, "comboBoxLanguage");
				Assert.AreEqual("English", languages.Text);
				languages.SelectedIndex = 1;
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "buttonOptions").PerformClick();
			// The new language is not applied to the open window; the second start, with true,
			// shows it.
			Assert.AreEqual("Add", UI.Get<Button>(window, "buttonAdd").Text);
			window.Close();

			window = UI.Start(true);
			Assert.AreEqual("Добавить", UI.Get<Button>(window, "buttonAdd").Text);
			window.Close();
		}

		[Test]
		public void ProxyGoesToTheRequestsAndOffGoesDirect()
		{
			TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
			proxy.Start();
			int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
			MainWindow window = UI.Start(false);

			UI.OnDialog<OptionsDialog>(delegate (OptionsDialog dialog)
			{
				UI.Get<CheckBox>(dialog, "checkBoxUseProxy").Checked = true;
				UI.Get<TextBox>(dialog, "textBoxProxyAddress").Text = "127.0.0.1";
				UI.Get<NumericUpDown>(dialog, "numericUpDownProxyPort").Value = port;
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "buttonOptions").PerformClick();

			string requestLine = null;
			// The fake proxy takes one connection on its own thread, since GetResponse below
			// blocks until it answers. It keeps the request line and replies with a fixed 200
			// whose body is ok.
			Thread thread = new Thread(delegate ()
			{
				using (TcpClient client = proxy.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					requestLine = new StreamReader(stream).ReadLine();
					byte[] answer = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
					stream.Write(answer, 0, answer.Length);
				}
			});
			thread.Start();
			using (WebResponse response = WebRequest.Create("http://feeds.example/rss.xml").GetResponse())
			{
				Assert.AreEqual("ok", new StreamReader(response.GetResponseStream()).ReadToEnd());
			}
			thread.Join();
			proxy.Stop();
			// A request sent through an HTTP proxy carries the absolute URL in its request line,
			// which proves DefaultWebProxy pointed at the listener.
			Assert.AreEqual("GET http://feeds.example/rss.xml HTTP/1.1", requestLine);

			UI.OnDialog<OptionsDialog>(delegate (OptionsDialog dialog)
			{
				Assert.AreEqual(port, UI.Get<NumericUpDown>(dialog, "numericUpDownProxyPort").Value);
				UI.Get<CheckBox>(dialog, "checkBoxUseProxy").Checked = false;
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			UI.Get<ToolStripButton>(window, "buttonOptions").PerformClick();
			Assert.IsNull(WebRequest.DefaultWebProxy);
			window.Close();
		}

		[Test]
		public void ProxyWithNoAddressGoesDirectAndTheProgramStartsAgain()
		{
			MainWindow window = UI.Start(false);
			Exception error = null;
			UI.OnDialog<OptionsDialog>(delegate (OptionsDialog dialog)
			{
				UI.Get<CheckBox>(dialog, "checkBoxUseProxy").Checked = true;
				UI.Get<TextBox>(dialog, "textBoxProxyAddress").Text = String.Empty;
				// The exception is caught and kept, so it can be asserted after the dialog and
				// window are gone rather than escaping from inside the handler.
				try
				{
					UI.Get<Button>(dialog, "buttonOK").PerformClick();
				}
				catch (Exception ex)
				{
					error = ex;
				}
			});
			UI.Get<ToolStripButton>(window, "buttonOptions").PerformClick();
			window.Close();
			Assert.IsNull(error);
			Assert.IsNull(WebRequest.DefaultWebProxy);

			window = UI.Start(true);
			Assert.IsTrue(window.Visible);
			window.Close();
		}
	}
}
