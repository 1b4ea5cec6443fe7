/*
 * Reads and writes the use and rest timing settings, kept as attributes on one /root/account
 * element of an XML file under the application start path. GetKeepEyeMinuteConfig loads that
 * element into a KeepEyeMinute, and UpdataKeeyEyeMinuteConfig overwrites the same three attributes
 * and saves the file back.
 */
using ConfigSetting.Comm;
using System.Xml;
using System.Xml.Serialization;

namespace ConfigSetting
{
    public class KeepEyeSettingOperate{

        #region 读取用眼时间相关信息
        public static KeepEyeMinute GetKeepEyeMinuteConfig()
        {
            // If /root/account is missing, this default object is returned unchanged. A missing
            // file makes Load throw, and a missing or non-numeric attribute makes the parse throw.
            KeepEyeMinute objData = new KeepEyeMinute();
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_KeepEyeMinute);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNode node = doc.SelectSingleNode("/root/account");
            if (node != null)
            {
                objData.IUseTime = int.Parse(node.Attributes["useTime"].Value.ToString());
                objData.IRestTime = int.Parse(node.Attributes["restTime"].Value.ToString());
                // Only the exact text "0" disables, so any other value, such as "1" or "yes",
                // counts as enabled.
                objData.BlnEnable = node.Attributes["enable"].Value.ToString() == "0" ? false : true;
            }
            return objData;
        }
        #endregion

        #region 更新用眼时间相关信息
        public static void UpdataKeeyEyeMinuteConfig(KeepEyeMinute objData)
        {
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_KeepEyeMinute);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNode node = doc.SelectSingleNode("/root/account");
            if (node != null)
            {
                node.Attributes["useTime"].Value = objData.IUseTime.ToString();
                node.Attributes["restTime"].Value = objData.IRestTime.ToString();
                node.Attributes["enable"].Value = objData.BlnEnable ? "1" : "0";
            }
            // The file is saved even when the element was not found, in which case its content is
            // written back as it was loaded.
            doc.Save(strFilePath);
        }
        #endregion
    }
}
