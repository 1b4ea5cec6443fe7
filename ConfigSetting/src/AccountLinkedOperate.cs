using System;
using System.Collections.Generic;
using ConfigSetting.Comm;
using System.Xml;
using System.IO;


namespace ConfigSetting
{
    /// <summary>
    /// Keeps the linked-account entries, one item per LinkedType, keyed by the item's "type"
    /// attribute.
    /// </summary>
    public class AccountLinkedOperate
    {
        public static void RemoveLinkedNumberConfig(AccountLinked objData)
        {
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_LinkedSetting);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNode objRoot = objDoc.SelectSingleNode("/root");

            // Only the first item whose type matches is removed; the loop stops right after
            // RemoveChild, so the live child list is never walked after a change.
            foreach (XmlNode objTmp in objRoot.ChildNodes)
            {
                // An item without a "type" attribute makes this lookup null and throws.
                if (objTmp.Attributes["type"].Value.ToString() == objData.objType.ToString())
                {
                    objRoot.RemoveChild(objTmp);
                    break;
                }
            }

            objDoc.Save(strFile);
        }
        
        /// <summary>
        /// Returns one AccountLinked per /root/item, in file order.
        /// </summary>
        public static List<AccountLinked> GetLinkedNumberList()
        {
            List<AccountLinked> objLinkedList = new List<AccountLinked>();
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_LinkedSetting);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);
            XmlNodeList objNodes = objDoc.SelectNodes("/root/item");
           
            if (objNodes != null)
            {
                AccountLinked objLinked;
                string strTmp;
                foreach (XmlNode objTmp in objNodes)
                {
                    objLinked = new AccountLinked();
                    strTmp = objTmp.Attributes["type"].Value.ToString();
                    // An empty "type" leaves objType at the enum's default value; a name that is
                    // not a LinkedType member makes Enum.Parse throw.
                    if (!string.IsNullOrEmpty(strTmp))
                    {
                        objLinked.objType = (LinkedType)Enum.Parse(typeof(LinkedType), strTmp);
                    }
                    objLinked.strNumber = objTmp.Attributes["ID"].Value.ToString();
                    objLinkedList.Add(objLinked);
                }
            }
            return objLinkedList;
        }

        /// <summary>
        /// Upserts by type: an existing item of the same type gets its ID replaced, otherwise a new
        /// item is appended. Items absent from objData are kept. Returns true once the file is saved.
        /// </summary>
        public static bool UpdataLinkedNumberConfig(List<AccountLinked> objData)
        {
            List<AccountLinked> objLinkedList = new List<AccountLinked>();
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_LinkedSetting);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNode objRoot = objDoc.SelectSingleNode("/root");

            // The node list is taken before the loop, so two entries of one new type in objData
            // both append, giving duplicate items.
            XmlNodeList objNodes = objDoc.SelectNodes("/root/item");
            XmlNode objNodeTmp;
            XmlElement objItem;
            foreach ( AccountLinked objTmp in objData)
            {
                objNodeTmp = null;
                
                if (CheckItemIsExites(objNodes, objTmp, ref objNodeTmp))
                {
                    //exites
                    objNodeTmp.Attributes["ID"].Value = objTmp.strNumber;
                }
                else
                {
                    objItem = objDoc.CreateElement("item");
                    objItem.SetAttribute("type", objTmp.objType.ToString());
                    objItem.SetAttribute("ID", objTmp.strNumber);
                    objRoot.AppendChild(objItem);
                }

            }

            objDoc.Save(strFile);
            return true;
        }
           

        /// <summary>
        /// Returns true and sets objNodeTmp to the first item whose "type" text equals the enum
        /// name.
        /// </summary>
        private static bool CheckItemIsExites(XmlNodeList objNode, AccountLinked objLinked, ref XmlNode objNodeTmp)
        {
            bool blnResult = false;
            foreach (XmlNode objTmp in objNode)
            {
                if (objTmp.Attributes["type"].Value.ToString() == objLinked.objType.ToString())
                {
                       blnResult = true;
                       objNodeTmp = objTmp;
                       break;
                }
            }
            return blnResult;
        }
    }
}
