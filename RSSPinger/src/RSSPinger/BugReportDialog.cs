namespace RSSPinger
{
	using System.Threading;
	using System.Windows.Forms;

	public partial class BugReportDialog : Form
	{
		public BugReportDialog()
		{
			InitializeComponent();
		}

		// Show the details of an exception that nothing caught on the window's thread
		public void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			BELVOVEX.NET.LangDic.ApplyLanguageForm(this, null);
			textBoxDetails.Text = e.Exception.ToString();
			ShowDialog();
		}
	}
}
