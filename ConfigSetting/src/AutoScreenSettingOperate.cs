using ConfigSetting.Comm;
using System.Xml;
using System.IO;

namespace ConfigSetting
{
    /// <summary>
    /// Holds two settings rows: the one typed "captur" for screenshots and every other item for
    /// recordings.
    /// </summary>
    public class AutoScreenSettingOperate
    {
        public static AutoScreenSetting GetAutoScreenSettingConfig()
        {
            AutoScreenSetting objTmp = new AutoScreenSetting();
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_AutoScreen);
            // A missing file yields the defaults: both disabled, times zero.
            if (File.Exists(strFile))
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(strFile);
                XmlNodeList objNodeList = objDoc.SelectNodes("/root/item");
                if (objNodeList != null)
                {
                    foreach (XmlNode objNode in objNodeList)
                    {
                        if (objNode.Attributes["type"].Value.ToString() == "captur")
                        {
                            // Any "enable" value other than "0" counts as enabled.
                            objTmp.ObjCapture.BlnEnable = objNode.Attributes["enable"].Value.ToString() == "0" ? false : true;
                            // Non-numeric "clear" or "autotime" makes int.Parse throw and abandons
                            // the whole read.
                            objTmp.ObjCapture.IClearTime = int.Parse(objNode.Attributes["clear"].Value.ToString());
                            objTmp.ObjCapture.IAutoTime = int.Parse(objNode.Attributes["autotime"].Value.ToString());
                        }
                        else
                        {
                            objTmp.ObjVedio.BlnEnable = objNode.Attributes["enable"].Value.ToString() == "0" ? false : true;
                            objTmp.ObjVedio.IClearTime = int.Parse(objNode.Attributes["clear"].Value.ToString());
                            objTmp.ObjVedio.IAutoTime = int.Parse(objNode.Attributes["autotime"].Value.ToString());
                        }
                    }
                }
            }
            return objTmp;
        }

        /// <summary>
        /// Writes back only into existing items; a missing file is silently skipped and no items
        /// are ever created.
        /// </summary>
        public static void UpdataAutoScreenSettingConfig(AutoScreenSetting objASS)
        {
            string strFile = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_AutoScreen);
            if (File.Exists(strFile))
            {
                XmlDocument objDoc = new XmlDocument();
                objDoc.XmlResolver = null;
                objDoc.Load(strFile);
                XmlNodeList objNodeList = objDoc.SelectNodes("/root/item");
                if (objNodeList != null)
                {
                    foreach (XmlNode objNode in objNodeList)
                    {
                        if (objNode.Attributes["type"].Value.ToString() == "captur")
                        {
                           
                            // Stored as "1"/"0", matching the reader's "0"-means-off rule.
                            objNode.Attributes["enable"].Value = objASS.ObjCapture.BlnEnable ? "1" : "0";
                            objNode.Attributes["clear"].Value = objASS.ObjCapture.IClearTime.ToString();
                            objNode.Attributes["autotime"].Value = objASS.ObjCapture.IAutoTime.ToString();
                        }
                        else
                        {
                            objNode.Attributes["enable"].Value = objASS.ObjVedio.BlnEnable ? "1" : "0";
                            objNode.Attributes["clear"].Value = objASS.ObjVedio.IClearTime.ToString();
                            objNode.Attributes["autotime"].Value = objASS.ObjVedio.IAutoTime.ToString();

                        }
                    }
                }
                objDoc.Save(strFile);
            }
        }
    }
}
