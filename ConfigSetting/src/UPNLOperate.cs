/*
 * Returns the names of processes of one kind from the process XML file, taking the name attribute
 * of each item under root. The nested UPNLType is matched against the type attribute: net to "n",
 * chat to "c" and vedio to "v". Items with any other code are never returned. UPNLType is a
 * separate enum from ProcessType.
 */
using System.Collections.Generic;
using System.Xml;
using ConfigSetting.Comm;
using System.IO;

namespace ConfigSetting
{
    public class UPNLOperate
    {
        public enum UPNLType
        {
            net,
            chat,
            vedio
        }
        public static List<string> GetNetBrowserList(UPNLType objType)
        {
            List<string> returnVal = new List<string>();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_Process);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList listTask = doc.SelectNodes("/root/item");
            if (listTask != null)
            {
                foreach (XmlNode child in listTask)
                {
                    // Names come out in document order. Every item must carry a type attribute,
                    // because reading .Value of a missing attribute throws.
                    switch (objType)
                    {
                        case UPNLType.net:

                            if (child.Attributes["type"].Value.ToString() == "n")
                            {
                                returnVal.Add(child.Attributes["name"].Value.ToString());
                            }
                            break;
                        case UPNLType.chat:
                            if (child.Attributes["type"].Value.ToString() == "c")
                            {
                                returnVal.Add(child.Attributes["name"].Value.ToString());
                            }
                            break;
                        case UPNLType.vedio:
                            if (child.Attributes["type"].Value.ToString() == "v")
                            {
                                returnVal.Add(child.Attributes["name"].Value.ToString());
                            }
                            break;
                    }
                    
                }

            }

            return returnVal;
        }
    }
}
