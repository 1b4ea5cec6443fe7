/*
 * Reads and writes time-window settings stored as child elements of /root, each with index,
 * startTime, endTime and enable attributes. GetNetTimeConfigInfo builds a dictionary keyed by
 * index. UpdataNetTimeConfig walks the same elements and copies values back from such a dictionary
 * by index, so the dictionary passed in must carry every index present in the file. Both methods
 * return or do nothing quietly when the file does not exist.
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
    /// 网吧允许上网时间设置管理
    /// </summary>
    public class NetTimeOperate
    {
        #region 获取上网时间配置
        static public Dictionary<int, UserTimeObject> GetNetTimeConfigInfo()
        {
            Dictionary<int, UserTimeObject> dicSTObject = new Dictionary<int, UserTimeObject>();
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetTime);
            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode rootNode = doc.SelectSingleNode("/root");
                if (rootNode != null)
                {
                    // Every child of root is read as an entry, whatever its element name.
                    foreach (XmlNode item in rootNode.ChildNodes)
                    {
                        UserTimeObject obj = new UserTimeObject();
                        obj.Index = int.Parse(item.Attributes["index"].Value.ToString());
                        obj.IStartTime = int.Parse(item.Attributes["startTime"].Value.ToString());
                        obj.IEndTime = int.Parse(item.Attributes["endTime"].Value.ToString());
                        // Only "1" enables here, so any other value counts as disabled.
                        obj.BlnEnable = item.Attributes["enable"].Value.ToString()=="1"?true:false;
                        // Two entries with the same index make Dictionary.Add throw
                        // ArgumentException, which aborts the read.
                        dicSTObject.Add(obj.Index, obj);
                    }                    
                }
            }            
            return dicSTObject;
        }
        #endregion

        #region 更新上网时间配置
        static public void UpdataNetTimeConfig(Dictionary<int, UserTimeObject> objConfigInfo)
        {
            string strFilePath = System.IO.Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_NetTime);
            if (System.IO.File.Exists(strFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strFilePath);
                XmlNode rootNode = doc.SelectSingleNode("/root");
                if (rootNode != null)
                {
                    foreach (XmlNode item in rootNode.ChildNodes)
                    {
                        int index = int.Parse(item.Attributes["index"].Value.ToString());
                        // An index that is in the file but not in the dictionary throws
                        // KeyNotFoundException, while a key mapped to null leaves that element
                        // unchanged. Dictionary keys with no matching element are ignored, so this
                        // method never adds entries.
                        UserTimeObject obj = objConfigInfo[index];
                        if (obj != null)
                        {
                            item.Attributes["startTime"].Value = obj.IStartTime.ToString();
                            item.Attributes["endTime"].Value = obj.IEndTime.ToString();
                            // The index attribute is left as is. Only the three values are
                            // rewritten, with enable written as "1" or "0" to match the reader.
                            item.Attributes["enable"].Value = obj.BlnEnable ? "1" : "0";
                        }
                    }
                }
                doc.Save(strFilePath);
            }            
        }
        #endregion
    }
}
