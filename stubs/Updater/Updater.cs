// Stand-in for the vendor's updater program (Updater.exe), which can't be had: built beside
// Submit RSS, it only says that no update server is reachable.
using System.Windows.Forms;

class Updater
{
	static void Main()
	{
		MessageBox.Show("No update server is reachable: Submit RSS can't check for an update.", "Updater");
	}
}
