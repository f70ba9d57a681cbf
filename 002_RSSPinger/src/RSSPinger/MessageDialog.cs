namespace RSSPinger {
    using System.Windows.Forms;

    public partial class MessageDialog : Form {
    }
}
