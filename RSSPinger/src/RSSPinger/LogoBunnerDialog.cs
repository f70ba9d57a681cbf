/*
 * Shows a borderless, topmost splash window that stays open until its timer fires and then closes
 * itself. The constructor localizes the text and places the main logo and the optional distributor
 * logo side by side. m_CanClose links OnFormClosing and OnTimerTick.
 */
namespace RSSPinger
{
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;

	public partial class LogoBunnerDialog : System.Windows.Forms.Form
	{
		private bool	m_CanClose;

		public LogoBunnerDialog()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			BELVOVEX.NET.LangDic.ApplyLanguageForm( this, null );
			labelVersionLabel.Text = BELVOVEX.NET.LangDic.GetText("str_Ver") + Globals.Version;
			if( Globals.DistribImage == null )
			{
				pictureBoxDistrib.Visible = false;
				labelDistributor.Visible = false;
				pictureBoxGallalia.Location = new Point( 153, 180);
			}
			else
			{
				pictureBoxDistrib.Visible = true;
				labelDistributor.Visible = true;
				pictureBoxGallalia.Location = new Point( 30, 180);
				pictureBoxDistrib.Image = Globals.DistribImage;
				// Centres the distributor image at three quarters of the width. With a width of
				// 480 and an image 175 wide, xloc = 480 - 120 - 87 = 273.
				int xloc = ClientSize.Width - (ClientSize.Width/4) - (pictureBoxDistrib.Size.Width/2);
				// Bottom-aligns it with the main logo. With both images 37 tall, yloc = 180, and
				// the label sits 18 pixels higher, at 162.
				int yloc = pictureBoxGallalia.Location.Y + pictureBoxGallalia.ClientSize.Height - pictureBoxDistrib.Size.Height;
				labelDistributor.Location = new Point( xloc, yloc - 18 );
				pictureBoxDistrib.Location = new Point( xloc, yloc );
			}
			m_CanClose = false;
			timer.Start();
		}
		
		private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Every close request is cancelled, whether from the user or from code, until the
			// timer tick sets the flag.
			if( ! m_CanClose )
				e.Cancel = true;
		}
		private void OnTimerTick(object sender, System.EventArgs e)
		{
			// The timer is stopped so it does not tick again. The flag must be set before Close,
			// or OnFormClosing would cancel it.
			timer.Stop();
			m_CanClose = true;
			Close();
		}
		
		private void OnClickDrasaLin(object sender, System.EventArgs e)
		{
			Globals.DoShellCommand("http://www.vendor.example");
		}

		private void OnClickDistributor(object sender, EventArgs e)
		{
			Globals.DoShellCommand( Globals.DistribURL );
		}
	}
}
