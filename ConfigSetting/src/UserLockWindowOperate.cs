/*
 * Loads and saves the shutdown and lock-window schedule, kept as action elements under root in the
 * server lock XML file. An action with order "s" fills ObjShutDown and one with "l" fills
 * ObjLockWindow, each from a date and a "1"/"0" flag. The update method writes only one of the
 * two, chosen by its flag, and then saves the document.
 */
using System;
using System.IO;
using System.Xml;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    public class UserLockWindowOperate
    {
        public static UserLockWindows GetUserLockWindowObject()
        {
            UserLockWindows objReturn = new UserLockWindows();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_ServerLock);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList lockList = doc.SelectNodes("/root/action");
            if (lockList != null)
            {
                foreach (XmlNode child in lockList)
                {
                    string strTemp = child.Attributes["date"].Value.ToString();
                    switch (child.Attributes["order"].Value.ToString())
                    {
                        case "s":
                            // An empty date becomes the current time minus one day, which is
                            // already in the past. Any other date is read with DateTime.Parse
                            // under the current culture, matching the ToString() used when saving.
                            // If several actions share an order code, the last one wins.
                            objReturn.ObjShutDown.ObjDateTime = string.IsNullOrEmpty(strTemp) == true ? DateTime.Now.Subtract(TimeSpan.FromDays(1)) : DateTime.Parse(strTemp);
                            objReturn.ObjShutDown.BlnIsAction = child.Attributes["flag"].Value.ToString() == "1" ? true : false;
                            break;
                        case "l":
                            objReturn.ObjLockWindow.ObjDateTime = string.IsNullOrEmpty(strTemp) == true ? DateTime.Now.Subtract(TimeSpan.FromDays(1)) : DateTime.Parse(strTemp);
                            objReturn.ObjLockWindow.BlnIsAction = child.Attributes["flag"].Value.ToString() == "1" ? true : false;
                            break;
                    }
                }
            }

            return objReturn;
        }

        /// <summary>
        /// blnIsShutdown true updates the "s" action from ObjShutDown; false updates the "l" action
        /// from ObjLockWindow. The other action keeps its stored values. Actions that are absent
        /// are not created, and the file is saved in every case.
        /// </summary>
        public static void UpdataUserLockWindowObject(UserLockWindows objData, bool blnIsShutdown)
        {            
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_ServerLock);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList lockList = doc.SelectNodes("/root/action");
            if (lockList != null)
            {
                foreach (XmlNode child in lockList)
                {
                    switch (child.Attributes["order"].Value.ToString())
                    {
                        case "s":{
                            if (blnIsShutdown == true)
                            {
                                child.Attributes["date"].Value = objData.ObjShutDown.ObjDateTime.ToString();
                                child.Attributes["flag"].Value = objData.ObjShutDown.BlnIsAction == true ? "1" : "0";
                            }
                        }
                            break;
                        case "l":{
                                    if (blnIsShutdown == false)
                                    {
                                        child.Attributes["date"].Value = objData.ObjLockWindow.ObjDateTime.ToString();
                                        child.Attributes["flag"].Value = objData.ObjLockWindow.BlnIsAction == true ? "1" : "0";
                                    }
                        }
                            break;
                    }
                }
            }

            doc.Save(path);
        }
    }
}
