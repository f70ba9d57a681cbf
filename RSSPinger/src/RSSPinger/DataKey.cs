/*
 * Holds settings as a tree in which each key maps names to strings and to child keys. Read and
 * Write turn the tree into nested XML elements and back, and Settings and OptionsDialog use it
 * through the root key.
 */
namespace RSSPinger
{
	using System.Xml;
	using System.Collections.Generic;

	// A key of the settings: named strings and named sub keys
	public class DataKey
	{
		private Dictionary<string, string> m_Values = new Dictionary<string, string>();
		private Dictionary<string, DataKey> m_SubKeys = new Dictionary<string, DataKey>();

		public void SetString(string name, string value)
		{
			m_Values[name] = value;
		}

		public string GetString(string name, string defaultValue)
		{
			string value;
			// A missing name gives defaultValue; a stored empty string is returned as it is.
			return m_Values.TryGetValue(name, out value) ? value : defaultValue;
		}

		// The sub key, or null when there is none
		public DataKey GetSubKey(string name)
		{
			DataKey subKey;
			// TryGetValue leaves subKey null when the name is absent.
			m_SubKeys.TryGetValue(name, out subKey);
			return subKey;
		}

		public void SetSubKey(string name, DataKey subKey)
		{
			m_SubKeys[name] = subKey;
		}

		public void RemoveSubKey(string name)
		{
			m_SubKeys.Remove(name);
		}

		public ICollection<string> SubKeyNames
		{
			get { return m_SubKeys.Keys; }
		}

		// <key><value name="...">...</value><key name="...">...</key></key>
		public void Read(XmlElement element)
		{
			foreach (XmlElement child in element.ChildNodes)
			{
				// Any element not named "value" is read as a sub key, whatever its tag is.
				if (child.Name == "value")
				{
					// Read adds to the existing entries without clearing them, and a repeated name
					// keeps the last one read.
					m_Values[child.GetAttribute("name")] = child.InnerText;
				}
				else
				{
					DataKey subKey = new DataKey();
					subKey.Read(child);
					m_SubKeys[child.GetAttribute("name")] = subKey;
				}
			}
		}

		public XmlElement Write(XmlDocument document)
		{
			// Every key is written as "key"; the parent adds the name attribute, so the root
			// element has none.
			XmlElement element = document.CreateElement("key");
			foreach (KeyValuePair<string, string> value in m_Values)
			{
				XmlElement child = document.CreateElement("value");
				child.SetAttribute("name", value.Key);
				child.InnerText = value.Value;
				element.AppendChild(child);
			}
			foreach (KeyValuePair<string, DataKey> subKey in m_SubKeys)
			{
				XmlElement child = subKey.Value.Write(document);
				child.SetAttribute("name", subKey.Key);
				element.AppendChild(child);
			}
			return element;
		}
	}
}
