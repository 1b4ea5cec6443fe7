/*
 * Reads and writes the system settings XML file in the application start folder, including the
 * per-day time limits kept in its first user entry. GetSysSettingConfig turns the file into a
 * SysSetting object, and UpdataSystemSettingConfig writes such an object back into nodes that
 * already exist and saves the whole file. The limit-time pair builds on these two methods.
 * GetAccountLimitTime reads the settings, passes the first user's limite value through
 * StaticFunction.MD5Decrypt and splits it into LimitTimeObject entries. UpdataAccountLimitTime
 * builds the string again, passes it through StaticFunction.MD5Encrypt_New and saves it through
 * UpdataSystemSettingConfig. Every call loads the file again, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    public class SysSettingOperate
    {
        /// <summary>
        /// Returns a new SysSetting, which keeps its defaults when the file is missing. A section
        /// is read only if its node exists, but a node that is present must carry the named
        /// attribute, because reading .Value of a missing attribute throws.
        /// </summary>
        public static SysSetting GetSysSettingConfig()
        {
            SysSetting objSetting = new SysSetting();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SysSetting);
            if (File.Exists(path))
            {
                // The empty catch below swallows any failure. Fields read before the failure stay
                // set, later ones keep their defaults, and this method raises no exception from
                // loading or parsing.
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With XmlResolver set to null, no external entities or DTDs are resolved
                    // while the document loads.
                    doc.XmlResolver = null;
                    doc.Load(path);

                    XmlNode node = doc.SelectSingleNode("/root/BaseInfo/Version");
                    if (node != null)
                    {
                        objSetting.ObjBaseInfo.StrVersion = node.Attributes["Number"].Value.ToString();
                    }

                    // Every child of Safe becomes one ConfigCheckInfo, in document order. Forbid
                    // is compared in lower case, so "True" and "true" both give true and any other
                    // text gives false. This accepts the "True"/"False" that UpdataSystemItemValue
                    // writes.
                    node = doc.SelectSingleNode("/root/Safe");
                    if ((node != null) && (node.ChildNodes.Count > 0))
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            ConfigCheckInfo objInfo = new ConfigCheckInfo();
                            objInfo.StrCheckValue = child.Attributes["Check"].Value.ToString();
                            objInfo.StrFileName = child.Attributes["Name"].Value.ToString();
                            objInfo.BlnIsForbid = (child.Attributes["Forbid"].Value.ToString().ToLower() == "true") ? true : false;
                            objSetting.ObjConfigFileCheck.Add(objInfo);
                        }
                    }

                    node = doc.SelectSingleNode("/root/System/ServiceType");
                    if (node != null)
                    {
                        // int.Parse throws on empty or non-numeric text, and the catch then ends
                        // loading at this point.
                        objSetting.ObjSystemInfo.ServiceType = int.Parse(node.Attributes["Type"].Value.ToString());
                    }

                    node = doc.SelectSingleNode("/root/System/LastClear");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.StrLastClearDate = node.Attributes["Date"].Value.ToString();
                    }

                    node = doc.SelectSingleNode("/root/System/LastLoginAccount");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.StrLastLoginAccount = node.Attributes["Account"].Value.ToString();
                    }

                    node = doc.SelectSingleNode("/root/System/ClearCycle");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.ClearCycle = int.Parse(node.Attributes["Days"].Value.ToString());
                    }

                    node = doc.SelectSingleNode("/root/System/AlarmTime");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.IAlarmTime = int.Parse(node.Attributes["Time"].Value.ToString());
                    }

                    node = doc.SelectSingleNode("/root/System/HDID");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.StrCPUCode = node.Attributes["Code"].Value.ToString();
                    }

                    node = doc.SelectSingleNode("/root/System/OrderNum");
                    if (node != null)
                    {
                        objSetting.ObjSystemInfo.StrOrderNum = node.Attributes["Code"].Value.ToString();
                    }

                    node = doc.SelectSingleNode("/root/System/Init");
                    if (node != null)
                    {
                        // Only the exact text "0" gives false; "1", "" or anything else counts as
                        // initialised. The writer stores "1" or "0".
                        objSetting.ObjSystemInfo.BlnIsInit = (node.Attributes["Flag"].Value.ToString() == "0") ? false : true;
                    }

                    // Users are added in document order. UpdataSystemSettingConfig uses that
                    // position to write each user back, and GetAccountLimitTime reads only the
                    // first user.
                    XmlNodeList listAccount = doc.SelectNodes("/root/User/Item");
                    if ((listAccount != null) && (listAccount.Count > 0))
                    {
                        foreach (XmlNode child in listAccount)
                        {
                            User objUser = new User();
                            string strRight = child.Attributes["Right"].Value.ToString();
                            // An empty Right attribute reads as 0 instead of failing int.Parse.
                            // Non-numeric text still throws, so the remaining users and the Screen
                            // section are not read.
                            if (!string.IsNullOrEmpty(strRight))
                            {
                                objUser.IRight = int.Parse(strRight);
                            }
                            else
                            {
                                objUser.IRight = 0;
                            }
                            objUser.StrAccount = child.Attributes["Check"].Value.ToString();
                            objUser.StrLimitTime = child.Attributes["limite"].Value.ToString();
                            objSetting.ObjUser.Add(objUser);
                        }
                    }

                    node = doc.SelectSingleNode("/root/Screen");
                    if (node != null)
                    {
                        // The attribute names CaptureTimr, path, IsCapture and IsVadio must match
                        // exactly, because the writer uses the same spellings. Both flags are
                        // false only for "0".
                        objSetting.ObjScreent.ICaptureTime=
                            int.Parse(node.Attributes["CaptureTimr"].Value.ToString());
                        objSetting.ObjScreent.StrSavePath = node.Attributes["path"].Value.ToString();
                        objSetting.ObjScreent.BlnIsCapture =
                            node.Attributes["IsCapture"].Value.ToString() == "0" ? false : true;
                        objSetting.ObjScreent.BlnIsVadio =
                            node.Attributes["IsVadio"].Value.ToString() == "0" ? false : true;
                    }
                }
                catch (System.Exception) { }
            }

            return objSetting;
        }

        /// <summary>
        /// Returns false only when objSetting is null. Otherwise it loads the existing file, and
        /// Load throws if the file is missing. It changes only nodes that are already there and
        /// then saves. No node is created, so a value whose node is absent is dropped.
        /// </summary>
        public static bool UpdataSystemSettingConfig(SysSetting objSetting)
        {
            if (objSetting != null)
            {
                string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SysSetting);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);

                XmlNode node = doc.SelectSingleNode("/root/BaseInfo/Version");
                if (node != null)
                {
                    node.Attributes["Number"].Value = objSetting.ObjBaseInfo.StrVersion;
                }

                if (objSetting.ObjConfigFileCheck.Count > 0)
                {
                    foreach (ConfigCheckInfo objCheck in objSetting.ObjConfigFileCheck)
                    {
                        // Each check entry goes to the Safe child whose element name equals
                        // StrFileName. For a round trip, the Name attribute read by
                        // GetSysSettingConfig must therefore equal the element name. Names outside
                        // these seven cases are ignored.
                        switch (objCheck.StrFileName)
                        {
                            case "ForbidFolderAndDocument":
                                node = doc.SelectSingleNode("/root/Safe/ForbidFolderAndDocument");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidInstall":
                                node = doc.SelectSingleNode("/root/Safe/ForbidInstall");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidStart":
                                node = doc.SelectSingleNode("/root/Safe/ForbidStart");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidURL":
                                node = doc.SelectSingleNode("/root/Safe/ForbidURL");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidSex":
                                node = doc.SelectSingleNode("/root/Safe/ForbidSex");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidInstalPluginUnit":
                                node = doc.SelectSingleNode("/root/Safe/ForbidInstalPluginUnit");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                            case "ForbidVolence":
                                node = doc.SelectSingleNode("/root/Safe/ForbidVolence");
                                if (node != null)
                                {
                                    UpdataSystemItemValue(node, objCheck);
                                }
                                break;
                        }
                    }
                }

                node = doc.SelectSingleNode("/root/System/HDID");
                if (node != null)
                {
                    node.Attributes["Code"].Value = objSetting.ObjSystemInfo.StrCPUCode;
                }

                node = doc.SelectSingleNode("/root/System/OrderNum");
                if (node != null)
                {
                    node.Attributes["Code"].Value = objSetting.ObjSystemInfo.StrOrderNum;
                }

                node = doc.SelectSingleNode("/root/System/Init");
                if (node != null)
                {
                    // Written as "1" or "0"; the reader maps these back through its test for "0".
                    node.Attributes["Flag"].Value = objSetting.ObjSystemInfo.BlnIsInit ? "1" : "0";
                }

                node = doc.SelectSingleNode("/root/System/ServiceType");
                if (node != null)
                {
                    node.Attributes["Type"].Value = objSetting.ObjSystemInfo.ServiceType.ToString();
                }

                node = doc.SelectSingleNode("/root/System/LastClear");
                if (node != null)
                {
                    node.Attributes["Date"].Value = objSetting.ObjSystemInfo.StrLastClearDate;
                }

                node = doc.SelectSingleNode("/root/System/LastLoginAccount");
                if (node != null)
                {
                    node.Attributes["Account"].Value = objSetting.ObjSystemInfo.StrLastLoginAccount;
                }

                node = doc.SelectSingleNode("/root/System/ClearCycle");
                if (node != null)
                {
                    node.Attributes["Days"].Value = objSetting.ObjSystemInfo.ClearCycle.ToString();
                }

                node = doc.SelectSingleNode("/root/System/AlarmTime");
                if (node != null)
                {
                    node.Attributes["Time"].Value = objSetting.ObjSystemInfo.IAlarmTime.ToString();
                }

                if (objSetting.ObjUser.Count > 0)
                {
                    foreach (User objUser in objSetting.ObjUser)
                    {
                        // Each user is written to the Item node at its own position, as the reader
                        // lists them, so a new account replaces the old one; a user with no node
                        // is not added.
                        XmlNodeList list = doc.SelectNodes("/root/User/Item");
                        if ((list != null) && (list.Count > 0))
                        {
                            foreach (XmlNode child in list)
                            {
                                // The XmlNodeList indexer returns null when the user's IndexOf
                                // position is past the last Item, so no child matches in that
                                // case.
                                if (child == list[objSetting.ObjUser.IndexOf(objUser)])
                                {
                                    child.Attributes["Right"].Value = objUser.IRight.ToString();
                                    child.Attributes["Check"].Value = objUser.StrAccount;
                                    // An empty limit time leaves the stored limite attribute as it
                                    // was instead of clearing it.
                                    if (!string.IsNullOrEmpty(objUser.StrLimitTime))
                                    {
                                        child.Attributes["limite"].Value = objUser.StrLimitTime;
                                    }
                                }
                            }
                        }
                    }
                }


                node = doc.SelectSingleNode("/root/Screen");
                if (node != null)
                {
                    node.Attributes["CaptureTimr"].Value = objSetting.ObjScreent.ICaptureTime.ToString();
                    node.Attributes["path"].Value = objSetting.ObjScreent.StrSavePath;
                    node.Attributes["IsCapture"].Value = objSetting.ObjScreent.BlnIsCapture ? "1" : "0";
                    // Both flags are written as "1" or "0", which the reader turns back into false
                    // for "0" and true otherwise.
                    node.Attributes["IsVadio"].Value = objSetting.ObjScreent.BlnIsVadio ? "1" : "0";
                }                

                // Save overwrites the file with the whole updated document.
                doc.Save(path);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one LimitTimeObject per day from the first user's limite value. Returns an empty
        /// list when there are no users or the value is empty. After StaticFunction.MD5Decrypt the
        /// text is split as "id:v,v,%id:v,%". For example, "1:8,9,%7:20,%" gives day 1 with [8, 9]
        /// and day 7 with [20].
        /// </summary>
        public static List<LimitTimeObject> GetAccountLimitTime()
        {
            List<LimitTimeObject> objReturn = new List<LimitTimeObject>();
            SysSetting objSetting = GetSysSettingConfig();
            string strTemp = "";
            if (objSetting.ObjUser.Count > 0)
            {
                User objUser = objSetting.ObjUser[0];
                if (!string.IsNullOrEmpty(objUser.StrLimitTime))
                {
                    strTemp = StaticFunction.MD5Decrypt(objUser.StrLimitTime);
                    // Empty pieces are dropped, so the trailing % adds no entry.
                    string[] arrDataByWeek = strTemp.Split(new char[] { '%' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string strWeekInfo in arrDataByWeek)
                    {
                        string[] arrByData = strWeekInfo.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        // A piece with no value list is skipped. "3:" from a day with no hours
                        // splits into one item. ":8,9," from a day name WeekNameToID did not know
                        // also splits into one item, because the empty text before ':' is removed.
                        if (arrByData.Length > 1)
                        {
                            LimitTimeObject objData = new LimitTimeObject();
                            objData.curAccount = objUser.StrAccount;
                            // An id outside 1 to 7 gives an empty day name, not an error.
                            objData.weekID = WeekIDToName(arrByData[0]);
                            objData.weekTime = GetTimeListByString(arrByData[1]);
                            objReturn.Add(objData);
                        }
                    }
                }
            }
            return objReturn;
        }
        /// <summary>
        /// Rewrites the first user from the given entries. The account comes from the last entry,
        /// IRight is set to the total from GetLimitTimeByData, and the limit string goes through
        /// StaticFunction.MD5Encrypt_New. If the file has no users, nothing is saved.
        /// </summary>
        public static void UpdataAccountLimitTime(List<LimitTimeObject> objData)
        {
            string strTempAccount = string.Empty;
            // Must start at 0, because GetLimitTimeByData adds to this value and then multiplies
            // the sum by 60.
            int intTempTotalTime = 0;
            string strTempTime =GetLimitTimeByData(objData,ref strTempAccount,ref intTempTotalTime);

            strTempTime = StaticFunction.MD5Encrypt_New(strTempTime);

            // The settings are reloaded here, so every other field is written back with the values
            // just read.
            SysSetting objSetting = GetSysSettingConfig();
            if (objSetting.ObjUser.Count > 0)
            {
                objSetting.ObjUser[0].StrAccount = strTempAccount;
                objSetting.ObjUser[0].IRight = intTempTotalTime;
                objSetting.ObjUser[0].StrLimitTime = strTempTime;
                UpdataSystemSettingConfig(objSetting);
            }           
        }

        #region 私有
        /// <summary>
        /// Writes Check as given and Forbid as bool.ToString(), which gives "True" or "False".
        /// </summary>
        private static void UpdataSystemItemValue(XmlNode objNode, ConfigCheckInfo objSetting)
        {
            objNode.Attributes["Check"].Value = objSetting.StrCheckValue;
            objNode.Attributes["Forbid"].Value = objSetting.BlnIsForbid.ToString();
        }
        /// <summary>
        /// Builds one "id:v,v,%" part per entry. intTotalTime counts every value across all days
        /// and is then multiplied by 60. For example, Monday [8, 9] and Sunday [20] give 3 * 60 =
        /// 180.
        /// </summary>
        private static string GetLimitTimeByData(List<LimitTimeObject> objData, ref string strUser, ref int intTotalTime)
        {
            string strReturnInfo = string.Empty;
            string strBaseInfo = "{0}:{1}%";
            foreach (LimitTimeObject objItem in objData)
            {
                string strTemp = string.Empty;
                foreach (int intTime in objItem.weekTime)
                {
                    // Each value, the last one included, is followed by a comma. An empty list
                    // leaves strTemp empty and gives the part "id:%", which GetAccountLimitTime
                    // skips when reading.
                    strTemp += intTime.ToString() + ",";
                    intTotalTime ++;
                }
                // Overwritten for each entry, so the last entry's account is returned. An empty
                // list leaves the caller's value unchanged.
                strUser = objItem.curAccount;
                strReturnInfo += string.Format(strBaseInfo, WeekNameToID(objItem.weekID), strTemp);
            }
            // The multiplication also applies to whatever value the caller passed in, which is why
            // the caller starts from 0.
            intTotalTime = intTotalTime * 60;
            return strReturnInfo;
        }

        /// <summary>
        /// Parses a comma list such as "8,9," into [8, 9], skipping the empty piece after the last
        /// comma. int.Parse throws on any non-numeric piece, and that exception reaches the caller
        /// of GetAccountLimitTime.
        /// </summary>
        private static List<int> GetTimeListByString(string strData)
        {
            List<int> objReturn = new List<int>();
            string[] arrInfo = strData.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string strTime in arrInfo)
            {
                objReturn.Add(int.Parse(strTime));
            }

            return objReturn;
        }
        /// <summary>
        /// Maps "1" to "7" to the day names that WeekNameToID maps back; any other id gives "".
        /// </summary>
        private static string WeekIDToName(string strID)
        {
            string strName = "";
            switch (strID)
            {
                case "1":
                    strName = "星期一";
                    break;
                case "2":
                    strName = "星期二";
                    break;
                case "3":
                    strName = "星期三";
                    break;
                case "4":
                    strName = "星期四";
                    break;
                case "5":
                    strName = "星期五";
                    break;
                case "6":
                    strName = "星期六";
                    break;
                case "7":
                    strName = "星期日";
                    break;
            }
            return strName;
        }
        /// <summary>
        /// Inverse of WeekIDToName. An unknown name gives "", which makes the written part start
        /// with ':'.
        /// </summary>
        private static string WeekNameToID(string strName)
        {
            string strID = "";
            switch (strName)
            {
                case "星期一":
                    strID = "1";
                    break;
                case "星期二":
                    strID = "2";
                    break;
                case "星期三":
                    strID = "3";
                    break;
                case "星期四":
                    strID = "4";
                    break;
                case "星期五":
                    strID = "5";
                    break;
                case "星期六":
                    strID = "6";
                    break;
                case "星期日":
                    strID = "7";
                    break;
            }
            return strID;
        }
        #endregion
    }
}
