/*
 * Shows a feed's seven fields in text boxes filled from the constructor. After the dialog closes,
 * its properties return whatever the user typed.
 */
namespace RSSPinger
{
	using System.Windows.Forms;
	using BELVOVEX.NET;

	// The feed's info, to check and complete before it is added or after it is edited
	public partial class RSSUrlInfoDialog : Form
	{
		/// <summary>
		/// The parameter order differs from the row order on screen; each value goes to the box
		/// with the matching name.
		/// </summary>
		public RSSUrlInfoDialog(string url, string siteUrl, string description, string title, string category, string name, string mail)
		{
			InitializeComponent();
			LangDic.ApplyLanguageForm(this, null);
			textBoxUrl.Text = url;
			textBoxSiteUrl.Text = siteUrl;
			textBoxDescription.Text = description;
			textBoxTitle.Text = title;
			textBoxCategory.Text = category;
			textBoxName.Text = name;
			textBoxEMail.Text = mail;
		}

		public string Url { get { return textBoxUrl.Text; } }
		public string Title { get { return textBoxTitle.Text; } }
		public string SiteUrl { get { return textBoxSiteUrl.Text; } }
		public string Description { get { return textBoxDescription.Text; } }
		public string Category { get { return textBoxCategory.Text; } }
		/// <summary>
		/// The new modifier hides Control.Name, so through this type Name returns the name box's
		/// text.
		/// </summary>
		public new string Name { get { return textBoxName.Text; } }
		public string EMail { get { return textBoxEMail.Text; } }
	}
}
