using System.Collections.Generic;
using System.Xml;
using System.IO;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    /// <summary>
    /// 添加游戏限制的类，包括添加、删除及修改。
    /// </summary>
    public class GameLimitOperate
    {
        /// <summary>
        /// 获取游戏限制项的列表。
        /// 将GameLimitData.xml中读取游戏限制项，并把结果存储在
        /// ListObject格式的List对象中。
        /// </summary>
        public static List<ListObject> GetGameLimitList()
        {
            // Reads every child of /root as a game entry.
            List<ListObject> loList = new List<ListObject>();

            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNode objItem = objDoc.SelectSingleNode(ConstObject.strXmlBaseRoot);
            if (objItem.ChildNodes.Count > 0)
            {
               
                ListObject lo;
                foreach (XmlNode objNode in objItem.ChildNodes)
                {
                    lo = new ListObject();
                    lo.Name = objNode.Attributes["Name"].Value.ToString();
                    lo.FilePath = objNode.Attributes["FilePath"].Value.ToString();
                    // The stored flag is inverted: "0" means IsEnabledItem is true, so any other
                    // value means false.
                    lo.IsEnabledItem = objNode.Attributes["IsEnabled"].Value.ToString() == "0"?true:false;
                    loList.Add(lo);
                }
            }
            return loList;
        }

        /// <summary>
        /// 向游戏限制列表中添加一项。
        /// 向GameLimitData.xml添加一项，以游戏限制格式(name,file,_IsEnable)存储：
        /// 参数为ListObject对象，包含name及file项，将传入的ListObject数据存入XML中。
        /// </summary>
        /// <param name="lo">用于在GameLimitData.xml中添加项的ListObject对象。</param>
        public static void InsertGameLimitItem(ListObject lo)
        {
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            // "root" here is a relative XPath, which from the document node finds the same element
            // as "/root".
            XmlNode objRoot = objDoc.SelectSingleNode("root");
            XmlElement emt = objDoc.CreateElement("item");
            // Inverts the flag for storage, matching the reader: enabled items are written as 0.
            int isEnabled = (lo.IsEnabledItem)?0:1;
            emt.SetAttribute("Name", lo.Name);
            emt.SetAttribute("FilePath", lo.FilePath);
            emt.SetAttribute("IsEnabled", isEnabled.ToString());
            // No duplicate check; adding the same Name and FilePath twice stores two items.
            objRoot.AppendChild(emt);
            objDoc.Save(strFile);
        }


        /// <summary>
        /// Adds all entries in a single load and save; an empty list still rewrites the file.
        /// </summary>
        public static void InsertGameLimitItem(List<ListObject> lo)
        {
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNode objRoot = objDoc.SelectSingleNode("root");
            
            foreach (ListObject listObject in lo)
            {
                XmlElement emt = objDoc.CreateElement("item");
                int isEnabled = (listObject.IsEnabledItem) ? 0 : 1;
                emt.SetAttribute("Name", listObject.Name);
                emt.SetAttribute("FilePath", listObject.FilePath);
                emt.SetAttribute("IsEnabled", isEnabled.ToString());
                objRoot.AppendChild(emt);
            }

            objDoc.Save(strFile);
        }

        /// <summary>
        /// 删除游戏限制列表中的一项。
        /// 将传入的ListObject对象中的name及file项，在GameLimitData.xml中删除相对应的item项。
        /// </summary>
        /// <param name="lo">用来在GameLimitData.xml中删除指定项的ListObject对象。</param>
        public static void DelGameLimitItem(ListObject lo)
        {
            // Removes the first item matching both Name and FilePath; no match leaves the file
            // unchanged but still saves it.
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNodeList objList = objDoc.SelectSingleNode("root").ChildNodes;
            foreach (XmlNode node in objList)
            {
                // The cast assumes every child of root is an element; a comment node makes it
                // throw.
                XmlElement emt = (XmlElement)node;
                if (lo.Name == emt.GetAttribute("Name") && lo.FilePath == emt.GetAttribute("FilePath"))
                {
                    emt.ParentNode.RemoveChild(emt);
                    break;
                }
            }
            
            objDoc.Save(strFile);
        }

        /// <summary>
        /// Each list entry removes at most one matching item, so duplicates in the file need
        /// duplicates in the list.
        /// </summary>
        public static void DelGameLimitItem(List<ListObject> lo)
        {
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            
            objDoc.Load(strFile);
            XmlNodeList objList = objDoc.SelectSingleNode("root").ChildNodes;
            for (int i = 0; i < lo.Count; i++)
            {
                // Breaking right after RemoveChild keeps the live child list from being walked
                // after a change.
                foreach (XmlNode node in objList)
                {
                    XmlElement emt = (XmlElement)node;
                    if (lo[i].Name == emt.GetAttribute("Name") && lo[i].FilePath == emt.GetAttribute("FilePath"))
                    {
                        emt.ParentNode.RemoveChild(emt);
                        break;
                    }
                }
            }

            objDoc.Save(strFile);
        }

        /// <summary>
        /// Sets every item's flag at once; start=true writes 0, which reads back as enabled.
        /// </summary>
        public static void UpdateGameLimitItem(bool start)
        {
            string strFile = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_GameLimitData);

            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNodeList objNode = objDoc.SelectSingleNode("root").SelectNodes("item");
            int flag = start ? 0 : 1;
            foreach (XmlNode node in objNode)
            {
                // An item without an "IsEnabled" attribute makes this throw.
                node.Attributes["IsEnabled"].Value = flag.ToString();
            }

            objDoc.Save(strFile);

        }
    }
}
