/*
 * NUnit tests of LangDic, which gives the program its texts from Language.lngp beside the program.
 * Its file and language are static, so SetUp loads the file and picks English before each test,
 * and TearDown picks English again; a test that switches to Russian leaves no trace. The tests
 * choose the language three ways, check fallbacks, and apply texts to forms, menus and tree nodes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using BELVOVEX.NET;

namespace RSSPinger.Tests
{
	[TestFixture]
	public class LangDicTests
	{
		[SetUp]
		public void LoadTheLanguageFile()
		{
			LangDic.FileName = Globals.GetPath("Language.lngp");
			LangDic.LanguageExt = "en";
		}

		[TearDown]
		public void BackToEnglish()
		{
			LangDic.LanguageExt = "en";
		}

		[Test]
		public void ChoosesTheLanguageByExtNameOrIndex()
		{
			LangDic.LanguageExt = "ru";
			Assert.AreEqual("Добавить", LangDic.GetText("buttonAdd"));
			// Russian is the second language in the file, index 1; English is index 0, as the
			// combo box below shows.
			Assert.AreEqual(1, LangDic.LanguageIndex);

			LangDic.Language = "English";
			Assert.AreEqual("Add", LangDic.GetText("buttonAdd"));
			Assert.AreEqual("en", LangDic.LanguageExt);

			// A file that may only be read, as one open elsewhere for reading
			using (new FileStream(Globals.GetPath("Language.lngp"), FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				LangDic.FileName = Globals.GetPath("Language.lngp");
				LangDic.LanguageIndex = 1;
			}
			// The index set while the file was held open still took effect.
			Assert.AreEqual("Русский", LangDic.Language);

			ComboBox comboBox = new ComboBox();
			LangDic.InitComboBox(comboBox);
			Assert.AreEqual("English", comboBox.Items[0].ToString());
			Assert.AreEqual("Русский", comboBox.Items[1].ToString());
		}

		[Test]
		public void EmptyTextFallsBackToEnglishAndAMissingKeyIsEmpty()
		{
			LangDic.LanguageExt = "ru";
			// This key's Russian text is empty, so the English one is given. An unknown key or
			// sub-entry gives an empty string, not null or an exception.
			Assert.AreEqual("Submit RSS", LangDic.GetText("LogoBunnerDialog"));
			Assert.AreEqual("", LangDic.GetText("noSuchKey"));
			Assert.AreEqual("", LangDic.GetString("buttonAdd", "noSuchKey"));
			Assert.AreEqual("Прочитать ленту и добавить её в список", LangDic.GetString("buttonAdd", "tooltip"));
		}

		[Test]
		public void AppliesTheTextsToAFormAMenuStripAndATreeNode()
		{
			Form form = new Form();
			form.Name = "OptionsDialog";
			Label label = new Label();
			label.Name = "labelLanguage";
			TextBox textBox = new TextBox();
			textBox.Name = "textBoxFeeds";
			textBox.Text = "http://a.example/rss";
			GroupBox groupBox = new GroupBox();
			groupBox.Name = "groupBoxProxy";
			groupBox.Controls.Add(textBox);
			form.Controls.Add(label);
			form.Controls.Add(groupBox);
			ToolTip toolTip = new ToolTip();

			LangDic.ApplyLanguageForm(form, toolTip);
			Assert.AreEqual("Options", form.Text);
			Assert.AreEqual("Language:", label.Text);
			Assert.AreEqual("Proxy server", groupBox.Text);
			// The text box keeps its text and only its tooltip comes from the file, so
			// ApplyLanguageForm reaches controls nested in a group box.
			Assert.AreEqual("http://a.example/rss", textBox.Text);
			Assert.AreEqual("The URL of an RSS feed to add to the list", toolTip.GetToolTip(textBox));

			MenuStrip menuStrip = new MenuStrip();
			ToolStripMenuItem menu = new ToolStripMenuItem();
			menu.Name = "str_Edit";
			ToolStripMenuItem subMenu = new ToolStripMenuItem();
			subMenu.Name = "str_Remove";
			menu.DropDownItems.Add(subMenu);
			menuStrip.Items.Add(menu);
			LangDic.LanguageExt = "ru";
			LangDic.ApplyLanguage(menuStrip);
			Assert.AreEqual("Изменить", menu.Text);
			Assert.AreEqual("Удалить", subMenu.Text);

			TreeNode node = new TreeNode();
			node.Name = "buttonAdd";
			node.Nodes.Add("str_Check", "");
			LangDic.ApplyLanguage(node);
			Assert.AreEqual("Добавить", node.Text);
			Assert.AreEqual("Прочитать ленту и добавить её в список", node.ToolTipText);
			Assert.AreEqual("Отметить", node.Nodes[0].Text);
		}
	}
}
