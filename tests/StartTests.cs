/*
 * One NUnit test that opens the main window fresh. It checks that its buttons, group, column and
 * menu take their English texts from the language file, and that the four services start checked
 * and counted in the group title.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using MainWindow = RSSPinger.RSSPinger;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class StartTests
	{
		[Test]
		public void MainWindowOpensWithTheTextsOfTheLanguageFile()
		{
			MainWindow window = UI.Start(false);

			Assert.AreEqual("Add", UI.Get<Button>(window, "buttonAdd").Text);
			Assert.AreEqual("RSS feeds", UI.Get<GroupBox>(window, "groupBoxFeeds").Text);
			Assert.AreEqual("Start", UI.Get<ToolStripButton>(window, "buttonStart").Text);
			Assert.AreEqual("      RSS feed URL", UI.Get<ColumnHeader>(window, "columnHeaderUrls").Text);
			Assert.AreEqual("Edit", UI.Get<ToolStripMenuItem>(window, "toolStripMenuItemUrlEdit").Text);

			// The services list, all checked, counted in the group's title
			ListView services = UI.Get<ListView>(window, "listView");
			Assert.AreEqual(4, services.CheckedItems.Count);
			Assert.AreEqual("Services (total: 4, checked: 4)", UI.Get<GroupBox>(window, "groupBoxServices").Text);
			window.Close();
		}
	}
}
