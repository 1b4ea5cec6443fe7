using System.Collections.Generic;
using ConfigSetting.Comm;
using System.IO;
using System.Xml;

namespace ConfigSetting
{
    public class AccountOperate
    {


        /// <summary>
        /// Reads every child of /root as an account using its "type" and "name" attributes.
        /// </summary>
        public static List<Account> GetAccountInfoList()
        {
            List<Account> lstTmp = new List<Account>();
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_Account);
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            objDoc.Load(strFile);

            XmlNode objItem = objDoc.SelectSingleNode(ConstObject.strXmlBaseRoot);
            // Every child node must carry both attributes; a comment or text node under root makes
            // Attributes null and throws.
            if (objItem.ChildNodes.Count > 0)
            {
                Account objData;
                foreach (XmlNode objNode in objItem.ChildNodes)
                {
                    objData = new Account();
                    objData.StrType = objNode.Attributes[ConstObject.strXmlAttribute_type].Value.ToString();
                    objData.StrName = objNode.Attributes[ConstObject.strXmlAttribute_name].Value.ToString();
                    lstTmp.Add(objData);
                }
            }
            return lstTmp;
        }

    }
}
