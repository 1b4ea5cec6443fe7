/*
 * Reads and writes the user time table. Each child of root in the user time XML file is one
 * UserTimeObject with an index, a start time, an end time and an enable flag. Reading returns a
 * dictionary keyed by index. Updating walks the same children, overwrites their values from such a
 * dictionary and saves. A missing file gives an empty dictionary on reading and no write on
 * updating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    public class UserTimeOperate
    {
        public static Dictionary<int, UserTimeObject> GetUserTimeConfigInfo()
        {
            Dictionary<int, UserTimeObject> objReturn = new Dictionary<int, UserTimeObject>();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_UserTime);
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode node = doc.SelectSingleNode("/root");
                if (node != null)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        UserTimeObject objSetting = new UserTimeObject();
                        objSetting.Index = int.Parse(child.Attributes["index"].Value.ToString());
                        objSetting.IStartTime = int.Parse(child.Attributes["startTime"].Value.ToString());
                        objSetting.IEndTime = int.Parse(child.Attributes["endTime"].Value.ToString());
                        objSetting.BlnEnable = child.Attributes["enable"].Value.ToString() == "1" ? true : false;
                        // Dictionary.Add throws on a repeated key, so each index must be unique in
                        // the file. enable reads true only for "1".
                        objReturn.Add(objSetting.Index, objSetting);
                    }
                }
            }
            return objReturn;
        }

        public static void UpdataUserTimeConfig(Dictionary<int, UserTimeObject> objConfigInfo)
        {
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_UserTime);
            if (File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                XmlNode node = doc.SelectSingleNode("/root");
                if (node != null)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        // Each child is updated in place through its own index attribute, and the
                        // index itself is never rewritten. Dictionary entries with no matching
                        // child are not added. The indexer throws KeyNotFoundException if the
                        // dictionary lacks an index that the file has.
                        int intIndex=int.Parse(child.Attributes["index"].Value.ToString());
                        UserTimeObject objChangeValue = objConfigInfo[intIndex];
                        if (objChangeValue != null)
                        {
                        child.Attributes["startTime"].Value = objChangeValue.IStartTime.ToString();
                        child.Attributes["endTime"].Value = objChangeValue.IEndTime.ToString();
                        child.Attributes["enable"].Value = objChangeValue.BlnEnable == true ? "1" : "0";
                        }
                    }
                }
                doc.Save(path);
            }
        }
    }
}
