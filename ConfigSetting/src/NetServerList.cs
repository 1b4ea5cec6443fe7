/*
 * Keeps a list of server host and port pairs in an XML file, with both values stored encrypted as
 * hex text through StaticFunction. GetNetServerList decrypts every item whose flat attribute is
 * "1". UpdataNetServerHost reads a domain name from the /root/URL element of the same file and
 * resolves it through DNS. It passes the first resolved address, or a fixed fallback address when
 * resolution fails or yields nothing, to UpdataServerList. UpdataServerList encrypts that host
 * into the first flagged item and saves the file.
 */
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

using ConfigSetting.Comm;
namespace ConfigSetting
{
    /// <summary>
    /// 网络服务器列表
    /// </summary>
    public class NetServerList
    {
        static public List<ServerHostPort> GetNetServerList()
        {
            List<ServerHostPort> lstData = new List<ServerHostPort>();
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetServer);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNodeList lst = doc.SelectNodes("/root/item");
            if (lst != null)
            {
                foreach (XmlNode node in lst)
                {
                    // Items whose flat value is anything other than "1" are skipped. A missing
                    // flat, host or port attribute throws, and so does a decrypted port that is
                    // not an integer.
                    if (node.Attributes["flat"].Value.ToString() == "1")
                    {
                        ServerHostPort objData = new ServerHostPort();
                        // Host and port text must have been written by MD5Encrypt_New, because
                        // decryption only succeeds under the matching key and IV.
                        objData.StrHost = ConfigSetting.StaticFunction.MD5Decrypt(node.Attributes["host"].Value.ToString());
                        objData.IPort = int.Parse(ConfigSetting.StaticFunction.MD5Decrypt(node.Attributes["port"].Value.ToString()));
                        lstData.Add(objData);
                    }
                }
            }            
            return lstData;
        }

        /// <summary>
        /// An empty or missing /root/URL leaves the file untouched. Otherwise exactly one entry is
        /// rewritten.
        /// </summary>
        static public void UpdataNetServerHost()
        { 
            string strHostURL=GetServerURL();
            if (!string.IsNullOrEmpty(strHostURL))
            {
                IPHostEntry ipHost;
                try
                {
                    ipHost = Dns.GetHostByName(strHostURL);
                }
                catch (System.Net.Sockets.SocketException)
                {
                    // A resolution failure becomes an empty address list, so the fallback branch
                    // below handles it the same way as a name that has no addresses.
                    ipHost = new IPHostEntry() { AddressList = new IPAddress[0] };
                }
                if (ipHost.AddressList.Length>0)
                {
                    foreach (IPAddress address in ipHost.AddressList)
                    {
                        ServerHostPort obj = new ServerHostPort();
                        obj.StrHost = address.ToString();
                        obj.IPort = 9099;
                        UpdataServerList(obj);
                        // Only the first resolved address is stored, because the break ends the
                        // loop after one write.
                        break;
                    }
                }
                else
                {
                    ServerHostPort obj = new ServerHostPort();
                    obj.StrHost = "203.0.113.19";
                    obj.IPort = 9099;
                    UpdataServerList(obj);                
                }   
            }            
        }

        /// <summary>
        /// Does nothing when the object is null or the file does not exist. Only the first item
        /// flagged "1" is changed, and later flagged items keep their values.
        /// </summary>
        static private void UpdataServerList(ServerHostPort objData)
        {
            if (objData != null)
            {
                string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetServer);
                if (System.IO.File.Exists(strFilePath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strFilePath);
                    XmlNodeList lst = doc.SelectNodes("/root/item");
                    if (lst != null)
                    {
                        foreach (XmlNode node in lst)
                        {
                            if (node.Attributes["flat"].Value.ToString() == "1")
                            {
                                node.Attributes["host"].Value = ConfigSetting.StaticFunction.MD5Encrypt_New(objData.StrHost);
                                // The port attribute receives the encrypted literal "9099" rather
                                // than objData.IPort, so every call stores the same port.
                                node.Attributes["port"].Value = ConfigSetting.StaticFunction.MD5Encrypt_New("9099");
                                break;
                            }
                        }
                    }
                    // Saved even when no item was flagged, in which case the content is written
                    // back as it was loaded.
                    doc.Save(strFilePath);
                } 
            }            
        }

        /// <summary>
        /// 获取目标域名
        /// </summary>
        /// <returns></returns>
        static private string GetServerURL()
        {
            // Returns the inner text of the URL element as is, or an empty string when the element
            // is absent. The file must exist, because Load throws otherwise.
            string strHost = string.Empty;
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetServer);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNode node = doc.SelectSingleNode("/root/URL");
            if (node != null)
            {
                strHost = node.InnerText;
            }            
            return strHost;
        }
    }
}
