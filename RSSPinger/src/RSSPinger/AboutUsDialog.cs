/*
 * Shows an about box with the program version, the system ID, the registration key and contact
 * links, plus an optional distributor logo. The constructor localizes the form and sizes it
 * depending on whether Globals.DistribImage is set. OnLoad then fills in the key labels from
 * Protection. The click handlers pass each link to Globals helpers.
 */
namespace RSSPinger
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;

	public partial class AboutUsDialog : System.Windows.Forms.Form
	{
		public AboutUsDialog()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			BELVOVEX.NET.LangDic.ApplyLanguage( this, null );
			labelAboutVersion.Text = BELVOVEX.NET.LangDic.GetText("str_Ver") + Globals.Version;
			if( Globals.DistribImage == null )
			{
				labelDistributor.Visible = false;
				pictureBoxDistrib.Visible = false;
				// Without a distributor image, the form shrinks to a base height of 363 that
				// leaves out the distributor rows.
				ClientSize = new Size( 368, 363 );
			}
			else
			{
				pictureBoxDistrib.Image = Globals.DistribImage;
				pictureBoxDistrib.Visible = true;
				labelDistributor.Visible = true;
				// Centres the logo horizontally against the current client width. For example,
				// with a width of 362 and a 175-pixel-wide image, x = 181 - 87 = 94.
				Point loc = new Point( (ClientSize.Width / 2) - (pictureBoxDistrib.ClientSize.Width / 2 ), 213 );
				pictureBoxDistrib.Location = loc;
				// Extra height covers the label, the image and a 15-pixel gap. With a 23-pixel
				// label and a 37-pixel image, h = 75, so the height becomes 438.
				int h = labelDistributor.ClientSize.Height + pictureBoxDistrib.ClientSize.Height + 15;
				ClientSize = new Size( 368, 363 + h );
			}
		}
		private void OnLoad(object sender, EventArgs e)
		{
			labelIDKey.Text = Protection.SystemID;
			// A null or empty key shows localized not-registered text instead.
			if( ! string.IsNullOrEmpty( Protection.RegKey ) )
			{
				labelRegisterKey.Text = Protection.RegKey;
			}
			else
			{
				labelRegisterKey.Text = BELVOVEX.NET.LangDic.GetText("notRegistredProd");
			}
			linkLabelHomePage.Text = "http://product-home.example";
			linkLabelDevHomePage.Text = "http://www.vendor.example";
			linkLabelSupportMail.Text = "support@vendor.example";
		}
		private void OnClickProductHomePage(object sender, EventArgs e)
		{
			Globals.GoToPage("http://product-home.example");
		}

		private void OnClickDeveloperHomePage(object sender, EventArgs e)
		{
			Globals.GoToPage("http://www.vendor.example");
		}

		private void OnClickEmailUs(object sender, EventArgs e)
		{
			Globals.DoShellCommand("mailto:support@vendor.example");
		}

		private void OnClickDistributor(object sender, EventArgs e)
		{
			Globals.DoShellCommand( Globals.DistribURL );
		}
	}
}
