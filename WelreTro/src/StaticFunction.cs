using System.Collections.Generic;
using System.Xml;
using ConfigSetting;
using ConfigSetting.Comm;
using DS_Connect;
using Account = WelreTro.Entity.Account;
using ListObject = WelreTro.Entity.ListObject;

namespace WelreTro
{
    /// <summary>
    /// 客户端公共方法：服务器连接与激活、账户密码、游戏限制和配置文件读取
    /// </summary>
    public class StaticFunction : ConfigSetting.StaticFunction
    {
        /// <summary>
        /// These match the handler signatures used by the three static events below.
        /// </summary>
        public delegate void NotifyMobileRegsterCode(string strCode);
        public delegate void NotifyServerOrderAction();

        /// <summary>
        /// 收到服务器发来的手机验证码
        /// </summary>
        public static event NotifyMobileRegsterCode event_NotifyMobileRegsterCode;
        /// <summary>
        /// 收到服务器的激活应答（订单号已保存）
        /// </summary>
        public static event NotifyServerOrderAction event_NotifyServerOrderAction;
        /// <summary>
        /// 手机端已激活本机
        /// </summary>
        public static event NotifyServerOrderAction event_NotifyMobileAction;

        #region 服务器连接
        /// <summary>
        /// 连接配置文件中的第一个服务器，返回是否连接成功
        /// </summary>
        static public bool ConnectToServer()
        {
            try
            {
                // An existing client is reused, so its handlers and state carry over.
                if (Comm.ConstObject.objConnect == null)
                {
                    Comm.ConstObject.objConnect = new ConnectClient();
                }
                // Only the first configured server is tried. An empty list throws here, and the
                // catch turns that into false.
                ServerHostPort objServer = NetServerList.GetNetServerList()[0];
                // The handler is removed before it is added, so repeated calls attach it once and
                // each message is handled once.
                Comm.ConstObject.objConnect.event_ReceiveMessage -= objConnect_event_ReceiveMessage;
                Comm.ConstObject.objConnect.event_ReceiveMessage += objConnect_event_ReceiveMessage;
                // The result is kept in isConn as well as returned, so other code can read the
                // state.
                Comm.ConstObject.isConn = Comm.ConstObject.objConnect.Connect(objServer.StrHost, objServer.IPort);
            }
            catch (System.Exception ex)
            {
                WriteRunLog(string.Format("连接服务器失败：{0}", ex.Message));
                Comm.ConstObject.isConn = false;
            }
            return Comm.ConstObject.isConn;
        }

        /// <summary>
        /// 向服务器发送本机与手机号的激活请求
        /// </summary>
        static public void ActionClient(string strPhoneNum)
        {
            // objConnect must already exist, so ConnectToServer has to have run first.
            Comm.ConstObject.objConnect.Protocol_PCActivate(strPhoneNum);
        }

        /// <summary>
        /// Only "CODE" and "ORDER" are handled. Any other command is ignored.
        /// </summary>
        static void objConnect_event_ReceiveMessage(string strCommand, string[] arrData)
        {
            switch (strCommand)
            {
                case "CODE":
                    // The code is stored before the event is raised, so saveAccountData can
                    // compare the user's entry with it.
                    Comm.ConstObject.PhoneNumValData = arrData[0];
                    if (event_NotifyMobileRegsterCode != null)
                    {
                        event_NotifyMobileRegsterCode(arrData[0]);
                    }
                    break;
                case "ORDER":
                    // arrData[0] is the CPU code and arrData[1] the order number. They are saved
                    // before the events are raised, so handlers see the updated settings.
                    ConfigSetting.Comm.SysSetting objSetting = SysSettingOperate.GetSysSettingConfig();
                    objSetting.ObjSystemInfo.StrCPUCode = arrData[0];
                    objSetting.ObjSystemInfo.StrOrderNum = arrData[1];
                    SysSettingOperate.UpdataSystemSettingConfig(objSetting);
                    if (event_NotifyServerOrderAction != null)
                    {
                        event_NotifyServerOrderAction();
                    }
                    // The same ORDER message raises both events, one after the other.
                    if (event_NotifyMobileAction != null)
                    {
                        event_NotifyMobileAction();
                    }
                    break;
            }
        }
        #endregion

        #region 账户密码
        /// <summary>
        /// 保存账户密码（type 0 家长，1 孩子），密码加密保存；保存成功返回 true
        /// </summary>
        static public bool UpdataAccountInfo(Account objAccount)
        {
            // The first child of the root whose type attribute equals StrType is reused, and one
            // is created if none matches. Any failure, including a child without a type attribute,
            // is logged and returns false without saving.
            try
            {
                string strFile = System.IO.Path.Combine(ConfigSetting.ConstObject.strApplicationStartPath, ConfigSetting.ConstObject.strConfigFile_Account);
                XmlDocument objDoc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched while loading.
                objDoc.XmlResolver = null;
                objDoc.Load(strFile);
                XmlNode objRoot = objDoc.SelectSingleNode(ConfigSetting.ConstObject.strXmlBaseRoot);
                XmlElement objItem = null;
                foreach (XmlNode objNode in objRoot.ChildNodes)
                {
                    if (objNode.Attributes[ConfigSetting.ConstObject.strXmlAttribute_type].Value == objAccount.StrType)
                    {
                        objItem = (XmlElement)objNode;
                        break;
                    }
                }
                if (objItem == null)
                {
                    objItem = objDoc.CreateElement(ConfigSetting.ConstObject.strXmlNodeItemInnerText);
                    objItem.SetAttribute(ConfigSetting.ConstObject.strXmlAttribute_type, objAccount.StrType);
                    objRoot.AppendChild(objItem);
                }
                // Only the hash from MD5Encrypt_New is written, into the name attribute.
                objItem.SetAttribute(ConfigSetting.ConstObject.strXmlAttribute_name, MD5Encrypt_New(objAccount.StrName));
                objDoc.Save(strFile);
                return true;
            }
            catch (System.Exception ex)
            {
                WriteRunLog(string.Format("保存账户密码失败：{0}", ex.Message));
                return false;
            }
        }
        #endregion

        #region 游戏限制
        /// <summary>
        /// This copies each config item into the client's ListObject, field for field.
        /// </summary>
        static public List<ListObject> GetGameLimitList()
        {
            List<ListObject> lstData = new List<ListObject>();
            foreach (ConfigSetting.Comm.ListObject objItem in GameLimitOperate.GetGameLimitList())
            {
                lstData.Add(new ListObject() { Name = objItem.Name, FilePath = objItem.FilePath, IsEnabledItem = objItem.IsEnabledItem });
            }
            return lstData;
        }

        static public void InsertGameLimitItem(ListObject objItem)
        {
            GameLimitOperate.InsertGameLimitItem(ToConfigItem(objItem));
        }

        static public void DelGameLimitItem(ListObject objItem)
        {
            GameLimitOperate.DelGameLimitItem(ToConfigItem(objItem));
        }

        static public void UpdateGameLimitItem(bool blnStart)
        {
            GameLimitOperate.UpdateGameLimitItem(blnStart);
        }

        /// <summary>
        /// This mirrors the copy in GetGameLimitList, so the same three fields go back to the
        /// config layer.
        /// </summary>
        static ConfigSetting.Comm.ListObject ToConfigItem(ListObject objItem)
        {
            return new ConfigSetting.Comm.ListObject() { Name = objItem.Name, FilePath = objItem.FilePath, IsEnabledItem = objItem.IsEnabledItem };
        }
        #endregion

        /// <summary>
        /// 获取 Config 目录下配置文件 /root 的子节点
        /// </summary>
        static public XmlNodeList GetXmlList(string strFileName)
        {
            XmlDocument objDoc = new XmlDocument();
            objDoc.XmlResolver = null;
            // The start path is joined by plain concatenation, so it must end with a backslash.
            objDoc.Load(Comm.ConstObject.strApplicationStartPath + @"Config\" + strFileName);
            return objDoc.SelectSingleNode(Comm.ConstObject.strXmlBaseRoot).ChildNodes;
        }
    }
}
