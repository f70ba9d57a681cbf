using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace BELVOVEX.NET
{
    public class LangDic
    {
        public class LangHeader
        {
            public uint m_Position;
            public string m_Language;
            public string m_LanguageExt;

            public LangHeader(BinaryReader br)
            {
                // Read the language
                m_Language = br.ReadString();

                // Read the language ext
                m_LanguageExt = br.ReadString();

                // Set the position
                m_Position = br.ReadUInt32();
            }

            public override string ToString()
            {
                return m_Language;
            }

            // Get the position
            public uint Position
            {
                get { return m_Position; }
            }

            // Get the language
            public string Language
            {
                get { return m_Language; }
            }

            // Get the language ext
            public string LanguageExt
            {
                get { return m_LanguageExt; }
            }
        }

        protected static string m_FileName = null;
        protected static Dictionary<string, StringDictionary> m_MainDic = new Dictionary<string, StringDictionary>();
        protected static Dictionary<string, StringDictionary> m_DefaultDic = null;
        protected static List<LangHeader> m_LangHeaders = new List<LangHeader>();
        protected static int m_Language = -1;
        protected static uint m_ItemCount;
        protected static string m_StrText = "text";
        protected static string m_StrNull = "";

        public static string FileName
        {
            get { return m_FileName; }
            set
            {
                BinaryReader headerReader = null;
                m_LangHeaders.Clear();

                // Filename
                FileStream mainFileStream = new FileStream(value, FileMode.Open, FileAccess.Read);

                // Create the header reader
                headerReader = new BinaryReader(mainFileStream);

                try
                {
                    // Read some values
                    uint ver = headerReader.ReadUInt32();
                    uint startPos = headerReader.ReadUInt32();
                    uint pad1 = headerReader.ReadUInt32();
                    uint itemCount = headerReader.ReadUInt32();
                    m_ItemCount = itemCount;
                    string name = headerReader.ReadString();
                    uint num = 0;

                    // Read in the language headers
                    while (num < 2)
                    {
                        // Read in each language header
                        m_LangHeaders.Add(new LangHeader(headerReader));
                        num++;
                    }
                }
                finally
                {
                    // Close the header reader
                    headerReader.Close();

                    // Close the main file stream
                    mainFileStream.Close();
                }

                // Set the filename
                m_FileName = value;
            }
        }

        public static string LanguageExt
        {
            get { return m_LangHeaders[m_Language].LanguageExt; }
            set
            {
                for (int langCount = 0; langCount < m_LangHeaders.Count; langCount++)
                {
                    if (m_LangHeaders[langCount].LanguageExt.Equals(value))
                    {
                        LanguageIndex = langCount;
                        break;
                    }
                }
            }
        }

        public static string Language
        {
            get { return m_LangHeaders[m_Language].Language; }
            set
            {
                for (int langCount = 0; langCount < m_LangHeaders.Count; langCount++)
                {
                    if (m_LangHeaders[langCount].Language.Equals(value))
                    {
                        LanguageIndex = langCount;
                        break;
                    }
                }
            }
        }

        public static int LanguageIndex
        {
            get { return m_Language; }
            set
            {
                string langExt = null;
                FileStream langFileStream = null;
                BinaryReader langReader = null;

                string strMain = null;
                StringDictionary sdMain = null;

                string strSub = null;

                string strLanguage = null;

                // Change the language
                uint langPos = m_LangHeaders[value].m_Position;
                m_Language = value;

                // Set the language
                langExt = m_LangHeaders[value].LanguageExt;

                // Create a filestream
                langFileStream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);

                // Create a reader
                langReader = new BinaryReader(langFileStream);

                try
                {
                    // Seek ahead
                    langFileStream.Seek(langPos, SeekOrigin.Begin);

                    // Replace the old main dictionary
                    m_MainDic = new Dictionary<string, StringDictionary>();

                    // Check if the default dictionary needs to be refreshed
                    bool refreshDefault = (m_DefaultDic == null ? true : false);

                    // Is the language ext en?
                    bool isEN = false;
                    if (refreshDefault && langExt.Equals("en"))
                    {
                        isEN = true;
                    }

                    // Start reading in the properties
                    uint itemCount = 0;
                    while (itemCount < m_ItemCount)
                    {
                        // Get the control
                        strMain = langReader.ReadString();

                        // Create a new StringDictionary
                        sdMain = new StringDictionary();

                        // Get the number of subItems
                        uint itemSubCount;
                        itemSubCount = langReader.ReadUInt32();

                        // Loop this many times
                        uint subCount = 0;
                        while (subCount < itemSubCount)
                        {
                            // Get the key
                            strSub = langReader.ReadString();

                            // Read the value
                            strLanguage = langReader.ReadString();

                            // Add the sub to the items dictionary
                            sdMain[strSub] = strLanguage;
                            subCount++;
                        }

                        // We want to set this item in the main dictionary
                        m_MainDic.Add(strMain, sdMain);
                        itemCount++;
                    }

                    // If this is the default language, set the default
                    if (isEN)
                    {
                        // Set the default dictionary
                        m_DefaultDic = m_MainDic;
                    }
                    else if (refreshDefault)
                    {
                        // We want to try to load the default dictionary before the string dictionaries

                        // Loop through languages
                        int defaultLanguage = 0;
                        for (int langCount = 0; langCount < m_LangHeaders.Count; langCount++)
                        {
                            if (m_LangHeaders[langCount].LanguageExt.Equals("en"))
                            {
                                defaultLanguage = langCount;
                                break;
                            }
                        }

                        // Get the new position
                        uint newPos = m_LangHeaders[defaultLanguage].m_Position;

                        // Create a new default dictionary
                        m_DefaultDic = new Dictionary<string, StringDictionary>();

                        // Seek ahead
                        langFileStream.Seek(newPos, SeekOrigin.Begin);

                        // Start reading in the properties
                        uint itemDefaultCount = 0;
                        while (itemDefaultCount < m_ItemCount)
                        {
                            // Get the control
                            strMain = langReader.ReadString();

                            // Create a new StringDictionary
                            StringDictionary sdDefault = new StringDictionary();

                            // Get the number of subItems
                            uint itemSubCount = langReader.ReadUInt32();

                            // Loop this many times
                            uint subCount = 0;
                            while (subCount < itemSubCount)
                            {
                                // Get the key
                                strSub = langReader.ReadString();

                                // Read the value
                                strLanguage = langReader.ReadString();

                                // Add the sub to the items dictionary
                                sdDefault[strSub] = strLanguage;
                                subCount++;
                            }

                            // We want to set this item in the main dictionary
                            m_DefaultDic.Add(strMain, sdDefault);
                            itemDefaultCount++;
                        }
                    }
                }
                finally
                {
                    // Close the reader
                    langReader.Close();

                    // Close the filestream
                    langFileStream.Close();
                }
            }
        }

        public static List<LangHeader> LanguageHeaders
        {
            get { return m_LangHeaders; }
        }

        public static void ApplyLanguageForm(Form form, ToolTip toolTip)
        {
            form.Text = GetText(form.Name);
            ApplyLanguage(form, toolTip);
        }

        public static void ApplyLanguage(TreeNode tn)
        {
            // Set the text, if the node isn't null'
            if (tn == null)
            {
            }
            else
            {
                // If the node's name isn't null or empty, set the text
                // so we dont set nodes with random text and tooltip
                if (tn.Name != null && tn.Name.Length != 0)
                {
                    // Set the text if the control isnt null
                    tn.Text = GetText(tn.Name);
                    tn.ToolTipText = GetString(tn.Name, "tooltip");
                }

                // Get the children
                for (int childCount = 0; childCount < tn.Nodes.Count; childCount++)
                {
                    ApplyLanguage(tn.Nodes[childCount]);
                }
            }
        }

        public static void ApplyLanguage(MenuStrip menuStrip)
        {
            // Go through children
            for (int childCount = 0; childCount < menuStrip.Items.Count; childCount++)
            {
                ApplyLanguage(menuStrip.Items[childCount] as ToolStripMenuItem);
            }
        }

        public static void ApplyLanguage(ToolStripMenuItem menuItem)
        {
            // Set the text, if the control isn't null
            if (menuItem == null)
            {
            }
            else
            {
                // If the control's name isn't null or empty, set the text
                if (menuItem.Name != null && menuItem.Name.Length != 0) // so we dont set controls with random text
                {
                    // Set the text if the control isnt null
                    menuItem.Text = GetText(menuItem.Name);
                }

                // Get the children
                for (int childCount = 0; childCount < menuItem.DropDownItems.Count; childCount++)
                {
                    ApplyLanguage(menuItem.DropDownItems[childCount] as ToolStripMenuItem);
                }
            }
        }

        public static void ApplyLanguage(Control control, ToolTip toolTip)
        {
            // If the control's name isn't null or empty, set the text
            // so we dont set controls with random text and tooltip
            if (control.Name.Length != 0)
            {
                // Get the label
                Label label = control as Label;

                if (label != null)
                {
                    // Set the tooltip
                    ApplyTooltip(label, toolTip);

                    // Set the text
                    control.Text = GetText(control.Name);
                }
                else
                {
                    // Get the user control
                    UserControl userControl = control as UserControl;
                    if (userControl != null)
                    {
                        // Set the tooltip
                        ApplyTooltip(userControl, toolTip);

                        // Set the text
                        control.Text = GetText(control.Name);
                    }
                    else
                    {
                        // Get the button
                        Button button = control as Button;
                        if (button != null)
                        {
                            // Set the tooltip
                            ApplyTooltip(button, toolTip);

                            // Set the text
                            control.Text = GetText(control.Name);
                        }
                        else
                        {
                            // Get the textbox
                            TextBox textBox = control as TextBox;
                            if (textBox != null)
                            {
                                // Set the tooltip
                                ApplyTooltip(textBox, toolTip);

                            }
                            else
                            {
                                // Get the masked textbox
                                MaskedTextBox maskedTextBox = control as MaskedTextBox;
                                if (maskedTextBox != null)
                                {
                                    // Set the tooltip
                                    ApplyTooltip(maskedTextBox, toolTip);
                                }
                                else
                                {
                                    // Get the radio button
                                    RadioButton radioButton = control as RadioButton;
                                    if (radioButton != null)
                                    {
                                        // Set the text
                                        control.Text = GetText(control.Name);
                                    }
                                    else
                                    {
                                        // Get the combo box
                                        ComboBox comboBox = control as ComboBox;
                                        if (comboBox != null)
                                        {
                                            // Set the tooltip
                                            ApplyTooltip(comboBox, toolTip);
                                        }
                                        else
                                        {
                                            // Get the numeric up down
                                            NumericUpDown numericUpDown = control as NumericUpDown;
                                            if (numericUpDown != null)
                                            {
                                                // Set the tooltip
                                                ApplyTooltip(numericUpDown, toolTip);
                                            }
                                            else
                                            {
                                                // Get the date picker
                                                DateTimePicker dateTimePicker = control as DateTimePicker;
                                                if (dateTimePicker != null)
                                                {
                                                    // Set the tooltip
                                                    ApplyTooltip(dateTimePicker, toolTip);
                                                }
                                                else
                                                {
                                                    // Get the group box
                                                    GroupBox groupBox = control as GroupBox;
                                                    if (groupBox != null)
                                                    {
                                                        // Set the tooltip
                                                        ApplyTooltip(groupBox, toolTip);

                                                        // Set the text
                                                        control.Text = GetText(control.Name);
                                                    }
                                                    else
                                                    {
                                                        // Get the tab page
                                                        TabPage tabPage = control as TabPage;
                                                        if (tabPage != null)
                                                        {
                                                            // Set the tooltip
                                                            ApplyTooltip(tabPage, toolTip);

                                                            // Set the text
                                                            control.Text = GetText(control.Name);
                                                        }
                                                        else
                                                        {
                                                            // Get the checkbox
                                                            CheckBox checkBox = control as CheckBox;
                                                            if (checkBox != null)
                                                            {
                                                                // Set the tooltip
                                                                ApplyTooltip(checkBox, toolTip);

                                                                // Set the text
                                                                control.Text = GetText(control.Name);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Get the children
            for (int childCount = 0; childCount < control.Controls.Count; childCount++)
            {
                ApplyLanguage(control.Controls[childCount], toolTip);
            }
        }

        public static void ApplyTooltip(Control control, ToolTip toolTip)
        {
            string tip = null;

            // Make sure the tooltip isn't null
            if (toolTip == null)
            {
            }
            else
            {
                // Make sure the control isn't null
                if (control == null)
                {
                }
                else
                {
                    // Get the text
                    tip = GetString(control.Name, "tooltip");
                    if (string.IsNullOrEmpty(tip)) // Don't set a blank tooltip
                    {
                    }
                    else
                    {
                        // Set the tooltip
                        toolTip.SetToolTip(control, tip);
                    }
                }
            }
        }

        // Init the combo box with all the languages
        public static void InitComboBox(ComboBox comboBox)
        {
            // Clear the combobox
            comboBox.Items.Clear();

            // Loop through languages
            for (int langCount = 0; langCount < m_LangHeaders.Count; langCount++)
            {
                comboBox.Items.Add(m_LangHeaders[langCount]);
            }
        }

        public static string GetText(string itemName)
        {
            // Check if we have the string
            if (!m_MainDic.ContainsKey(itemName))
            {
                // We're missing the control, so return a blank string
                return m_StrNull;
            }

            // Get the items properties
            StringDictionary sd = m_MainDic[itemName];

            // Get the text
            string text = sd[m_StrText];
            if (!string.IsNullOrEmpty(text))
            {
                // Return what we found
                return text;
            }

            // See if this is the english dictionary
            if (m_MainDic.Equals(m_DefaultDic))
            { // Same object
                // Return blank
                return m_StrNull;
            }

            // Check if we have the string
            if (!m_DefaultDic.ContainsKey(itemName))
            {
                // We're missing the control, so return a blank string
                return m_StrNull;
            }

            // Get the items properties
            StringDictionary sdDefault = m_DefaultDic[itemName];

            // Get the text
            string textDefault = sdDefault[m_StrText];
            if (!string.IsNullOrEmpty(textDefault))
            {
                // Return what we found
                return textDefault;
            }

            return m_StrNull;
        }

        public static string GetString(string itemName, string key)
        {
            // Check if we have the string
            if (!m_MainDic.ContainsKey(itemName))
            {
                // We're missing the control, so return a blank string
                return m_StrNull;
            }

            // Get the items properties
            StringDictionary sd = m_MainDic[itemName];

            // Get the text
            string text = sd[key];
            if (!string.IsNullOrEmpty(text))
            {
                // Return what we found
                return text;
            }

            return m_StrNull;
        }

        public static StringDictionary GetStrings(string itemName)
        {
            // Check if we have the string
            if (!m_MainDic.ContainsKey(itemName))
            {
                // We're missing the control, so return null
                return null;
            }

            // Get the items properties
            StringDictionary sd = m_MainDic[itemName];

            // Get the text
            return sd;
        }
    }
}
