/*
 * Runs an HttpListener on a free loopback port, with one background thread answering requests one
 * at a time and recording each in Requests as method, path with query, and body. The path picks
 * the answer: a feed, HTML replies for the GET and POST pings, three XML-RPC replies, and a page
 * with no feed for anything else. Delay slows only the GET ping.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections.Generic;

namespace RSSPinger.Tests
{
	// A feed and ping services on loopback: the answers the program reads
	public class TestServer
	{
		private HttpListener m_Listener = new HttpListener();
		/// <summary>
		/// FreePort binds port 0 so the system picks a port, then releases it at once for the
		/// listener to use.
		/// </summary>
		public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";
		public readonly List<string> Requests = new List<string>();
		public int Delay;

		public TestServer()
		{
			m_Listener.Prefixes.Add(Url);
			m_Listener.Start();
			Thread thread = new Thread(delegate () { while (true) Answer(m_Listener.GetContext()); });
			// A background thread does not keep the test process alive once the tests finish.
			thread.IsBackground = true;
			thread.Start();
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private void Answer(HttpListenerContext context)
		{
			string body = new StreamReader(context.Request.InputStream).ReadToEnd();
			string path = context.Request.Url.AbsolutePath;
			lock (Requests)
			{
				// Recorded before any Delay, so a test can see the request while its answer is
				// still held back.
				Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body);
			}

			string answer = "<html><body>No feed here</body></html>";
			switch (path)
			{
				case "/feed.xml":
					answer = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>Local Blog</title><link>http://127.0.0.1/blog</link>" +
						"<description>Posts</description><category>Tech</category></channel></rss>";
					break;
				case "/get":
					Thread.Sleep(Delay);
					// QueryString gives the title decoded, so title=Local+%26+Blog comes back as
					// "Local & Blog", put into the HTML unescaped.
					answer = "<p>Thanks for the ping, " + context.Request.QueryString["title"] + "</p>";
					break;
				case "/post":
					answer = "<p>Queued</p>";
					break;
				case "/rpc":
					answer = RpcAnswer("<member><name>flerror</name><value><boolean>0</boolean></value></member><member><name>message</name><value>Thanks for the ping.</value></member>");
					break;
				case "/rpc-flerror":
					answer = RpcAnswer("<member><name>flerror</name><value><boolean>1</boolean></value></member><member><name>message</name><value>Bad ping</value></member>");
					break;
				case "/rpc-fault":
					answer = "<?xml version=\"1.0\"?><methodResponse><fault><value><struct><member><name>faultCode</name><value><int>4</int></value></member>" +
						"<member><name>faultString</name><value><string>No such blog</string></value></member></struct></value></fault></methodResponse>";
					break;
			}

			byte[] data = Encoding.UTF8.GetBytes(answer);
			context.Response.OutputStream.Write(data, 0, data.Length);
			context.Response.Close();
		}

		private static string RpcAnswer(string members)
		{
			return "<?xml version=\"1.0\"?><methodResponse><params><param><value><struct>" + members + "</struct></value></param></params></methodResponse>";
		}
	}
}
