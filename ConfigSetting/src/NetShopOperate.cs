/*
 * Loads the list of shops from the /root/item elements of an XML file, one NetShop per element.
 * The jx, url, zh and key attributes map onto the code, URL, name and key fields.
 */
using ConfigSetting.Comm;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ConfigSetting
{
    /// <summary>
    /// 网吧列表管理
    /// </summary>
    public class NetShopOperate
    {
        #region 读取网吧列表
        /// <summary>
        /// 获取网吧列表
        /// </summary>
        /// <returns></returns>
        static public List<NetShop> GetNetShopList()
        {
            List<NetShop> lstData = new List<NetShop>();
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetShop);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNodeList lst = doc.SelectNodes("/root/item");
            if (lst != null)
            {
                foreach (XmlNode node in lst)
                {

                    // There is no filtering or deduplication, so every item becomes an entry in
                    // document order. Any missing attribute throws and aborts the whole read, and
                    // so does a missing file in Load.
                    NetShop objData = new NetShop();
                    objData.strCode = node.Attributes["jx"].Value.ToString();
                    objData.strURL = node.Attributes["url"].Value.ToString();
                    objData.strName = node.Attributes["zh"].Value.ToString();
                    objData.strKey = node.Attributes["key"].Value.ToString();
                    lstData.Add(objData);

                }
            }   
            return lstData;
        }
        #endregion
    }
}
