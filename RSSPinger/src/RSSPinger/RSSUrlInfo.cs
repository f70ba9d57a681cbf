/*
 * Plain data holder for one feed entry: its URL, title, site URL, description, category, name and
 * mail, all stored as strings. The fields are protected, so subclasses can reach them directly.
 */
namespace RSSPinger
{
    public class RSSUrlInfo
    {
        protected string m_Url;
        protected string m_Title;
        protected string m_SiteUrl;
        protected string m_Description;
        protected string m_Category;
        protected string m_Name;
        protected string m_Mail;

        public RSSUrlInfo(string url, string title, string siteUrl, string description, string category, string name, string mail)
        {
            m_Url = url;
            m_Title = title;
            m_SiteUrl = siteUrl;
            m_Description = description;
            m_Category = category;
            m_Name = name;
            m_Mail = mail;
        }
        /// <summary>
        /// This constructor leaves all seven fields null until the properties are set.
        /// </summary>
        public RSSUrlInfo()
        {
        }
        public string Url { get { return m_Url; } set { m_Url = value; } }
        public string Title { get { return m_Title; } set { m_Title = value; } }
        public string SiteUrl { get { return m_SiteUrl; } set { m_SiteUrl = value; } }
        public string Description { get { return m_Description; } set { m_Description = value; } }
        public string Category { get { return m_Category; } set { m_Category = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }
        public string Mail { get { return m_Mail; } set { m_Mail = value; } }
    }
}
