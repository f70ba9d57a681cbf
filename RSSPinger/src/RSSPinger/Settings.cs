namespace RSSPinger
{
	using System.IO;
	using System.Xml;
	using BELVOVEX.NET;

	// The settings, kept in Settings.xml beside the program
	public class Settings
	{
		private static DataKey m_RootKey = new DataKey();

		public static DataKey RootKey
		{
			get { return m_RootKey; }
		}

		private static string FileName
		{
			get { return Globals.GetPath("Settings.xml"); }
		}

		// Load the settings and choose the saved language, else English
		public static void Load()
		{
			m_RootKey = new DataKey();
			if (File.Exists(FileName))
			{
				XmlDocument document = new XmlDocument();
				document.Load(FileName);
				m_RootKey.Read(document.DocumentElement);
			}

			LangDic.LanguageExt = m_RootKey.GetString("language", "en");
		}

		public static void Save()
		{
			XmlDocument document = new XmlDocument();
			document.AppendChild(m_RootKey.Write(document));
			document.Save(FileName);
		}
	}
}
