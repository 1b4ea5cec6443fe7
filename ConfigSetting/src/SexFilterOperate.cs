/*
 * Maintains two lists of filter strings, one of URLs and one of keywords. Each list lives in its
 * own XML file as /root/item elements with a content attribute, and the root element carries an
 * enable flag. Every method picks the file from the sexType value and reloads it from disk, and
 * the write methods save it straight back, so no state is cached between calls. The add and delete
 * paths first read the list through GetSexFilterListByType and return early when the change would
 * have no effect. A missing file makes each method return quietly, with the readers giving an
 * empty list or false.
 */
using ConfigSetting.Comm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace ConfigSetting
{
    /// <summary>
    /// 网吧非法WEB过滤管理
    /// </summary>
    public class SexFilterOperate
    {
        /// <summary>
        /// Selects which of the two filter files a call works on.
        /// </summary>
        public enum sexType
        {
            url,
            keyword,
        }

        /// <summary>
        /// 根据类型获取过滤URL或者关键字链表
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        static public List<string> GetSexFilterListByType(sexType objType)
        {
            List<string> lstKeyContent = new List<string>();
            string strFilePath = "";
            // A value outside the two members leaves the path empty. File.Exists then returns
            // false, so the call yields an empty list.
            switch (objType)
            {
                case sexType.url: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexURL);
                    break;
                case sexType.keyword: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexKeyword);
                    break;
            }            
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
                        string tempStr = node.Attributes["content"].Value.ToString();
                        // Empty contents and repeats are dropped, so the result holds each
                        // distinct string once, in first-seen order, even when the file holds
                        // duplicates.
                        if (!string.IsNullOrEmpty(tempStr) && !lstKeyContent.Contains(tempStr))
                        {
                            lstKeyContent.Add(tempStr);
                        }
                    }
                }
            }
            return lstKeyContent;
        }

        /// <summary>
        /// 根据类型读取配置文件数据并添加URL或者关键字
        /// </summary>
        /// <param name="strContent"></param>
        /// <param name="objType"></param>
        static public void UpdataSexFilterConfig_Add(string strContent, sexType objType)
        {
            List<string> lstKeyContent = GetSexFilterListByType(objType);
            // The list is deduplicated and never holds empty strings, so an empty strContent
            // passes this check and is then not written below.
            if (lstKeyContent.Contains(strContent))
            { 
                return;
            }
            string strFilePath = "";
            switch (objType)
            { 
                case sexType.url: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexURL);
                    break;
                case sexType.keyword: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexKeyword);
                    break;
            }            
            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode node = doc.SelectSingleNode("/root");
                // The file is saved whether or not an element was appended.
                if (node != null && !string.IsNullOrEmpty(strContent))
                {
                    XmlElement element = doc.CreateElement("item");
                    element.SetAttribute("content", strContent);
                    node.AppendChild(element);
                }
                doc.Save(strFilePath);
            }
        }

        /// <summary>
        /// 设置过滤性URL或关键字功能是否启用
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="blnIsEnable"></param>
        static public void SetSexFilterIsEnable(sexType objType,bool blnIsEnable)
        { 
            string strFilePath = "";
            switch (objType)
            { 
                case sexType.url: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexURL);
                    break;
                case sexType.keyword: strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexKeyword);
                    break;
            }

            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode node = doc.SelectSingleNode("/root");
                if (node != null)
                {
                    // The root must already carry an enable attribute, because only its value is
                    // set here, to "1" or "0".
                    node.Attributes["enable"].Value = blnIsEnable ? "1" : "0";
                }
                doc.Save(strFilePath);
            }
        }

        /// <summary>
        /// 获取非法URL或者关键字是否启用
        /// </summary>
        /// <param name="objType"></param>
        /// <returns></returns>
        static public bool GetSexFilterIsEnable(sexType objType)
        {
            // Stays false when the file is missing. Otherwise it becomes true only when the enable
            // attribute on root is exactly "1".
            bool blnIsEnable = false;
             string strFilePath = "";
            switch (objType)
            {
                case sexType.url:
                    strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexURL);
                    break;
                case sexType.keyword:
                    strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexKeyword);
                    break;
            }

            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode node = doc.SelectSingleNode("/root");
                // The read succeeds only if the root element exists and carries an enable
                // attribute.
                if (node.Attributes["enable"].Value.ToString() == "1")
                {
                    blnIsEnable = true;
                }
            }
            return blnIsEnable;
        }

        /// <summary>
        /// 根据类型读取配置文件数据并将URL或者关键字删除
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="strContent"></param>
        static public void UpdataSexFilterConfig_Delete(string strContent, sexType objType)
        {
            List<string> lstKeyContent = GetSexFilterListByType(objType);
            // Nothing is loaded or saved when the string is not in the list, and this also covers
            // empty strings.
            if (!lstKeyContent.Contains(strContent))
            {
                return;
            }
            string strFilePath = "";
            switch (objType)
            { 
                case sexType.url:
                    strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexURL);
                    break;
                case sexType.keyword:
                    strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_SexKeyword);
                    break;
            }            
            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode rootNode = doc.SelectSingleNode("/root");
                XmlNodeList lstNode = doc.SelectNodes("/root/item");
                if (lstNode != null && !string.IsNullOrEmpty(strContent))
                {
                    foreach (XmlNode node in lstNode)
                    {
                        // The comparison is exact and ordinal. Only the first matching item is
                        // removed, so each duplicate in the file needs its own call.
                        if (node.Attributes["content"].Value.ToString() == strContent)
                        {
                            rootNode.RemoveChild(node);
                            break;
                        }
                    }
                }
                // The file is saved after the removal, and its content is written back unchanged
                // if no item matched.
                doc.Save(strFilePath);
            }
        }
    }
}
