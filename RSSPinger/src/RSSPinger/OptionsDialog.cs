/*
 * Edits the language and proxy settings, which are kept as strings in Settings.RootKey. Each time
 * the dialog is shown it copies them into its controls, and OK writes them back and applies the
 * proxy to WebRequest.DefaultWebProxy.
 */
namespace RSSPinger
{
	using System;
	using System.Net;
	using System.Windows.Forms;
	using BELVOVEX.NET;

	public partial class OptionsDialog : Form
	{
		public OptionsDialog()
		{
			InitializeComponent();
			LangDic.ApplyLanguageForm(this, null);
		}

		// Apply the proxy of the settings, when it has an address, to the program's web requests
		public void ApplayProxy()
		{
			DataKey settings = Settings.RootKey;
			string address = settings.GetString("proxyAddress", String.Empty);

			// The proxy is used only when useProxy is exactly "True", as bool.ToString writes it,
			// and the address is not empty; otherwise the default proxy is set to null.
			if (settings.GetString("useProxy", Boolean.FalseString) == Boolean.TrueString && address != String.Empty)
			{
				WebRequest.DefaultWebProxy = new WebProxy(address, 
					Int32.Parse(settings.GetString("proxyPort", "8080")));
			}
			else
			{
				WebRequest.DefaultWebProxy = null;
			}
		}

		// Show the settings each time the dialog opens
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Hiding the dialog also raises this event, and returning here leaves the controls as
			// they are.
			if (Visible == false)
			{
				return;
			}

			DataKey settings = Settings.RootKey;
			LangDic.InitComboBox(comboBoxLanguage);
			for (int i = 0; i < LangDic.LanguageHeaders.Count; i++)
			{
				// If no language matches the saved ext, the selection stays as InitComboBox left
				// it.
				if (LangDic.LanguageHeaders[i].LanguageExt == settings.GetString("language", LangDic.LanguageExt))
				{
					comboBoxLanguage.SelectedIndex = i;
				}
			}
			checkBoxUseProxy.Checked = settings.GetString("useProxy", Boolean.FalseString) == Boolean.TrueString;
			textBoxProxyAddress.Text = settings.GetString("proxyAddress", String.Empty);
			numericUpDownProxyPort.Value = Int32.Parse(settings.GetString("proxyPort", "8080"));
			// This is called directly because setting Checked to its current value raises no
			// CheckedChanged, so the boxes would not update.
			OnCheckedChangedUseProxy(this, EventArgs.Empty);
		}

		private void OnCheckedChangedUseProxy(object sender, EventArgs e)
		{
			textBoxProxyAddress.Enabled = checkBoxUseProxy.Checked;
			numericUpDownProxyPort.Enabled = checkBoxUseProxy.Checked;
		}

		private void OnClickOK(object sender, EventArgs e)
		{
			DataKey settings = Settings.RootKey;

			// The language is applied at the next start
			settings.SetString("language", ((LangDic.LangHeader)comboBoxLanguage.SelectedItem).LanguageExt);
			// This stores "True" or "False", the same strings ApplayProxy and OnVisibleChanged
			// compare with.
			settings.SetString("useProxy", checkBoxUseProxy.Checked.ToString());
			settings.SetString("proxyAddress", textBoxProxyAddress.Text);
			settings.SetString("proxyPort", numericUpDownProxyPort.Value.ToString());
			// The proxy takes effect at once. Only the in-memory keys change here; Settings.Save
			// writes the file.
			ApplayProxy();
		}
	}
}
