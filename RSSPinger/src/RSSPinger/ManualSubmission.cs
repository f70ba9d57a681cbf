/*
 * Shows a read-only text with each feed in RssInfoList as a block of localized labels and values,
 * so the user can copy it for submission by hand. Callers fill RssInfoList first and then call
 * LoadRssInfos.
 */
namespace RSSPinger
{
	using System;
	using System.Text;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using BELVOVEX.NET;

	// The checked feeds' info, to select and copy when submitting them by hand
	public partial class ManualSubmission : Form
	{
		private List<RSSUrlInfo> m_RssInfoList = new List<RSSUrlInfo>();

		public ManualSubmission()
		{
			InitializeComponent();
			LangDic.ApplyLanguageForm(this, null);
		}

		public List<RSSUrlInfo> RssInfoList
		{
			get { return m_RssInfoList; }
		}

		public void LoadRssInfos()
		{
			// The text is rebuilt on each call, and an empty list leaves the box empty.
			StringBuilder text = new StringBuilder();

			foreach (RSSUrlInfo rssUrlInfo in m_RssInfoList)
			{
				text.AppendLine(LangDic.GetText("labelUrl") + " " + rssUrlInfo.Url);
				text.AppendLine(LangDic.GetText("labelTitle") + " " + rssUrlInfo.Title);
				text.AppendLine(LangDic.GetText("labelSiteUrl") + " " + rssUrlInfo.SiteUrl);
				text.AppendLine(LangDic.GetText("labelDescription") + " " + rssUrlInfo.Description);
				text.AppendLine(LangDic.GetText("labelCategory") + " " + rssUrlInfo.Category);
				text.AppendLine(LangDic.GetText("labelName") + " " + rssUrlInfo.Name);
				text.AppendLine(LangDic.GetText("labelEMail") + " " + rssUrlInfo.Mail);
				// A blank line separates one feed's block from the next.
				text.AppendLine();
			}

			textBoxRssInfos.Text = text.ToString();
		}
	}
}
