/*
 * Holds the settings for pinging one server: its name, URL and variables, a regex and group index
 * for reading the response, a separate error regex, a type number and a must-parse flag. The
 * constructor fills every field, and the properties read and replace them without any checks.
 */
using System.Text.RegularExpressions;

namespace RSSPinger
{
    class PingInfo
    {
        // Page pinging is performed with these variables
        string m_PingServerName;
        string m_PingUrl;
        string m_PingVariables;
        Regex m_PingRegex;
        Regex m_PingErrorRegex;
        int m_PingRegexGroup;
        int m_PingType;
        bool m_PingMustParse;

        /// <summary>
        /// Arguments are stored exactly as given, with no null or range checks. The error regex is
        /// the last parameter, after the must-parse flag, so positional callers must keep that
        /// order.
        /// </summary>
        public PingInfo(string pingServerName, string pingUrl, string pingVariable, Regex pingRegex, int pingRegexGroup, int pingType, bool pingMustParse, Regex pingErrorRegex)
        {
            m_PingServerName = pingServerName;
            m_PingUrl = pingUrl;
            m_PingVariables = pingVariable;
            m_PingRegex = pingRegex;
            m_PingRegexGroup = pingRegexGroup;
            m_PingType = pingType;
            m_PingMustParse = pingMustParse;
            m_PingErrorRegex = pingErrorRegex;
        }

        public string PingServerName { get { return m_PingServerName; } set { m_PingServerName  = value; } }
        public string PingUrl { get {return m_PingUrl; } set { m_PingUrl = value; } }
        public string PingVariables { get { return m_PingVariables; } set { m_PingVariables = value; } }
        public Regex PingRegex { get { return m_PingRegex; } set { m_PingRegex = value; } }
        public Regex PingErrorRegex { get { return m_PingErrorRegex; } set { m_PingErrorRegex = value; } }
        public int PingRegexGroup { get { return m_PingRegexGroup; } set { m_PingRegexGroup = value; } }
        public int PingType { get { return m_PingType; } set { m_PingType = value; } }
        public bool PingMustParse { get { return m_PingMustParse; } set { m_PingMustParse = value; } }
    }
}
