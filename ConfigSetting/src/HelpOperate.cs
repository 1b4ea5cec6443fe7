using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ConfigSetting
{
    /// <summary>
    /// Loads help texts keyed by their "section" attribute.
    /// </summary>
    public class HelpOperate
    {
        public static Dictionary<string, string> GetHelpFileContent()
        {
            Dictionary<string, string> dirContent = new Dictionary<string, string>();
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_Help);
            // A missing file returns an empty dictionary.
            if (File.Exists(strFile))
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(strFile);
                XmlNodeList objNodeList = objDoc.SelectNodes("/root/item");
                if (objNodeList != null)
                {
                    string strSectionTitle;
                    string strSectionContent;
                    foreach (XmlNode objNode in objNodeList)
                    {
                        strSectionTitle = objNode.Attributes["section"].Value.ToString();
                        strSectionContent = objNode.InnerText;
                        // A repeated section name makes Dictionary.Add throw, so section names
                        // must be unique.
                        dirContent.Add(strSectionTitle, strSectionContent);
                    }
                }
            }
            return dirContent;
        }
    }
}
