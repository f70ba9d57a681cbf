/*
 * Opens the product's purchase page in the system's browser when Buy Now is clicked.
 */
namespace RSSPinger {
    using System;
    using System.Windows.Forms;

    public partial class RegisterForm : Form {
        private void OnClickBuyNow(object sender, EventArgs e) {
            Globals.GoToPage("http://product-home.example");
        }
    }
}
