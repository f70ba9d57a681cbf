/*
 * NUnit tests of the feed list: adding a feed through the URL box and the local test server,
 * editing, removing, keeping feeds across starts, and checking feeds and services. AddFeed puts a
 * feed straight into the list by calling SaveUrlAndUrlInfo, so no network read is needed, and
 * other test files use it too. An item's stored info is read back with LoadUrlAndUrlInfo on its
 * Tag.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class FeedsTests
	{
		/// <summary>
		/// Every feed added here gets the same site URL, description, category, name and mail; only
		/// URL and title differ. The item returned is the last in the list, which holds as long as
		/// the save appends.
		/// </summary>
		public static ListViewItem AddFeed(MainWindow window, string url, string title)
		{
			UI.Call(window, "SaveUrlAndUrlInfo", new RSSUrlInfo(url, title, "http://site.example", "Posts", "Tech", "John", "john@site.example"));
			ListView urls = UI.Get<ListView>(window, "listViewUrls");
			return urls.Items[urls.Items.Count - 1];
		}

		[Test]
		public void AddReadsTheFeedThenListsItChecked()
		{
			MainWindow window = UI.Start(false);
			TextBox textBox = UI.Get<TextBox>(window, "textBoxFeeds");
			Button buttonAdd = UI.Get<Button>(window, "buttonAdd");
			ListView urls = UI.Get<ListView>(window, "listViewUrls");
			string url = TestSetup.Server.Url + "feed.xml";

			// A bare file name is no URL, so Add stays disabled until the full address is typed.
			textBox.Text = "feed.xml";
			Assert.IsFalse(buttonAdd.Enabled);
			textBox.Text = url;
			Assert.IsTrue(buttonAdd.Enabled);

			string title = null, siteUrl = null;
			UI.OnDialog<RSSUrlInfoDialog>(delegate (RSSUrlInfoDialog dialog)
			{
				title = dialog.Title;
				siteUrl = dialog.SiteUrl;
				UI.Get<TextBox>(dialog, "textBoxName").Text = "John";
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			buttonAdd.PerformClick();
			// The list may gain the item only after the click returns, so messages are pumped
			// until it does.
			UI.Pump(delegate { return urls.Items.Count == 1; });

			Assert.AreEqual("Local Blog", title);
			Assert.AreEqual("http://127.0.0.1/blog", siteUrl);
			Assert.AreEqual(url, urls.Items[0].Text);
			Assert.IsTrue(urls.Items[0].Checked);
			Assert.AreEqual("John", ((RSSUrlInfo)UI.Call(window, "LoadUrlAndUrlInfo", urls.Items[0].Tag)).Name);

			// The same URL again is not read: the list shows it
			buttonAdd.PerformClick();
			Assert.AreEqual(1, urls.Items.Count);
			Assert.IsTrue(urls.Items[0].Selected);
			window.Close();
		}

		[Test]
		public void AddOfAPageThatIsNoFeedShowsTheError()
		{
			MainWindow window = UI.Start(false);
			// page.html falls to the server's default answer, an HTML page with no rss element,
			// hence the no-channel error and an empty list.
			UI.Get<TextBox>(window, "textBoxFeeds").Text = TestSetup.Server.Url + "page.html";

			string message = null;
			UI.OnDialog<MessageDialog>(delegate (MessageDialog dialog) { message = UI.Answer(dialog, "buttonYes"); });
			UI.Get<Button>(window, "buttonAdd").PerformClick();
			UI.Pump(delegate { return message != null; });

			Assert.AreEqual("Can't read the feed:" + Environment.NewLine + "It has no RSS channel.", message);
			Assert.AreEqual(0, UI.Get<ListView>(window, "listViewUrls").Items.Count);
			window.Close();
		}

		[Test]
		public void EditChangesTheFeedsInfo()
		{
			MainWindow window = UI.Start(false);
			ListViewItem item = AddFeed(window, "http://a.example/rss", "Old title");
			item.Selected = true;

			UI.OnDialog<RSSUrlInfoDialog>(delegate (RSSUrlInfoDialog dialog)
			{
				UI.Get<TextBox>(dialog, "textBoxTitle").Text = "New title";
				UI.Get<Button>(dialog, "buttonOK").PerformClick();
			});
			UI.Get<ToolStripMenuItem>(window, "toolStripMenuItemUrlEdit").PerformClick();

			RSSUrlInfo info = (RSSUrlInfo)UI.Call(window, "LoadUrlAndUrlInfo", item.Tag);
			Assert.AreEqual("New title", info.Title);
			// The mail is the one AddFeed stored, so editing the title keeps the other fields.
			Assert.AreEqual("john@site.example", info.Mail);
			window.Close();
		}

		[Test]
		public void FeedsComeBackAtTheNextStartAndRemoveTakesThemOut()
		{
			MainWindow window = UI.Start(false);
			AddFeed(window, "http://a.example/rss", "A");
			AddFeed(window, "http://b.example/rss", "B");
			window.Close();

			// The second start passes true and must find the two feeds the first window saved, in
			// the order added.
			window = UI.Start(true);
			ListView urls = UI.Get<ListView>(window, "listViewUrls");
			Assert.AreEqual(2, urls.Items.Count);
			Assert.AreEqual("http://a.example/rss", urls.Items[0].Text);
			Assert.AreEqual("B", ((RSSUrlInfo)UI.Call(window, "LoadUrlAndUrlInfo", urls.Items[1].Tag)).Title);

			urls.Items[0].Selected = true;
			UI.Get<ToolStripMenuItem>(window, "toolStripMenuItemUrlRemove").PerformClick();
			Assert.AreEqual(1, urls.Items.Count);
			// Each feed's info lives in a subkey named by its URL under UrlsListInfo; removing the
			// item deletes that subkey too.
			Assert.IsNull(Settings.RootKey.GetSubKey("UrlsListInfo").GetSubKey("http://a.example/rss"));
			window.Close();

			window = UI.Start(true);
			Assert.AreEqual(1, UI.Get<ListView>(window, "listViewUrls").Items.Count);
			window.Close();
		}

		[Test]
		public void CheckAndUncheckFeedsAndServices()
		{
			MainWindow window = UI.Start(false);
			ListViewItem feed = AddFeed(window, "http://a.example/rss", "A");
			CheckBox allFeeds = UI.Get<CheckBox>(window, "checkBoxCheckUncheckUrls");
			// Set to true first so that assigning false is a change: a CheckBox raises
			// CheckedChanged only when its value changes.
			allFeeds.Checked = true;
			allFeeds.Checked = false;
			Assert.IsFalse(feed.Checked);
			feed.Selected = true;
			UI.Get<ToolStripMenuItem>(window, "toolStripMenuItemUrlCheck").PerformClick();
			Assert.IsTrue(feed.Checked);

			ListView services = UI.Get<ListView>(window, "listView");
			GroupBox group = UI.Get<GroupBox>(window, "groupBoxServices");
			CheckBox allServices = UI.Get<CheckBox>(window, "checkBoxCheckUncheckServers");
			services.Items[1].Selected = true;
			UI.Get<ToolStripMenuItem>(window, "toolStripMenuItemServicesUncheck").PerformClick();
			Assert.IsFalse(services.Items[1].Checked);
			Assert.IsFalse(allServices.Checked);
			// Unchecking one service clears the all-services box, and the group title counts 4 in
			// total and 3 checked.
			Assert.AreEqual("Services (total: 4, checked: 3)", group.Text);

			allServices.Checked = true;
			Assert.AreEqual(4, services.CheckedItems.Count);
			Assert.AreEqual("Services (total: 4, checked: 4)", group.Text);
			window.Close();
		}
	}
}
