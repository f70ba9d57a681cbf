/*
 * Sets up the dialog for one message: shows the buttons for the message kind, applies the
 * language, then fills in the text and picture.
 */
namespace RSSPinger {
    using System.Windows.Forms;

    public enum EMessageType {
        OK,
        YesNo
    }

    // The index of the image in the dialog's image list
    public enum EMessageImage {
        Worning = 1
    }

    public partial class MessageDialog : Form {
        public MessageDialog(string message, EMessageType messageType, EMessageImage messageImage) {
            this.InitializeComponent();
            if (messageType == EMessageType.OK) {
                // One button, that answers OK
                this.buttonYes.Name = "buttonOk";
            }
            else {
                this.buttonNo.Visible = true;
            }
            // Yes shows for both kinds; for OK, its new Name makes OnClickYes answer OK.
            this.buttonYes.Visible = true;
            BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
            this.label.Text = message;
            // Worning (1) picks the second image.
            this.pictureBox.Image = this.imageList.Images[(int) messageImage];
        }
    }
}
