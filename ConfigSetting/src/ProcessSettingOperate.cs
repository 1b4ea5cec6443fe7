/*
 * Manages process entries in an XML file, each one a /root/item element with name, type and mark
 * attributes. The reader returns only items marked "1", flags each as limited and parses its type
 * into ProcessType. The writer matches an entry by process name, updates type and mark on the
 * first match or appends a new item when none matches, then saves. Unmarking sets mark to "0",
 * which drops the item from later reads but keeps it in the file.
 */
using ConfigSetting.Comm;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace ConfigSetting
{
    /// <summary>
    /// 网吧进程设置管理
    /// </summary>
    public class ProcessSettingOperate
    {
        #region 获取进程受限配置信息
        /// <summary>
        /// 获取进程受限的配置信息
        /// </summary>
        static public List<ProcessInfo> GetLimitedProcessInfoList()
        {
            List<ProcessInfo> lstProcessInfo = new List<ProcessInfo>();
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_ProcessSetting);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNodeList lst = doc.SelectNodes("/root/item");
            if (lst != null)
            {
                foreach (XmlNode node in lst)
                {
                    if (node.Attributes["mark"].Value.ToString() == "1")
                    {
                        ProcessInfo pi = new ProcessInfo();
                        // Unmarked items are skipped entirely, so every returned entry has this
                        // flag set.
                        pi.blnIsLimited = true;
                        // Enum.Parse accepts the member name that the writer stores through
                        // ToString, and it also accepts a numeric string. An unknown name throws
                        // ArgumentException and aborts the read.
                        pi.processType = (ProcessType)Enum.Parse(typeof(ProcessType), node.Attributes["type"].Value.ToString());
                        pi.strProcessName = node.Attributes["name"].Value.ToString();
                        lstProcessInfo.Add(pi);
                    }
                }
            }
            return lstProcessInfo;
        }
        #endregion

        #region 更改被限制进程配置信息
        /// <summary>
        /// 更改被限制进程配置信息
        /// </summary>
        /// <param name="objPI"></param>
        static public void UpdataLimitedProcessSettingFile(ProcessInfo objPI)
        {
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_ProcessSetting);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(strFilePath);
            XmlNode node = doc.SelectSingleNode("/root");
            XmlNodeList lst = doc.SelectNodes("/root/item");
            if (lst != null)
            {
                bool blnIsExistNameNode = false;
                foreach (XmlNode item in lst)
                {
                    // String == is an ordinal, case-sensitive comparison, so "a.exe" and "A.exe"
                    // are separate entries.
                    if (item.Attributes["name"].Value.ToString() == objPI.strProcessName)
                    {
                        item.Attributes["type"].Value = objPI.processType.ToString();
                        item.Attributes["mark"].Value = objPI.blnIsLimited ? "1" : "0";
                        blnIsExistNameNode = true;
                        // Stops at the first match, so if the file already holds duplicate names,
                        // the later ones are left as they are.
                        break;
                    }
                }
                // A new element is appended at the end of root only when no name matched and root
                // exists. Its attributes use the same text forms as the update branch, so the
                // reader treats both kinds of entry alike.
                if (!blnIsExistNameNode && node != null && objPI != null)
                {
                    XmlElement element = doc.CreateElement("item");                    
                    element.SetAttribute("name", objPI.strProcessName.ToString());
                    element.SetAttribute("type", objPI.processType.ToString());
                    element.SetAttribute("mark", objPI.blnIsLimited ? "1" : "0");
                    node.AppendChild(element);
                }
                // The file is saved after either branch, and also when nothing changed.
                doc.Save(strFilePath);
            }
            
        }
        #endregion
    }
}
