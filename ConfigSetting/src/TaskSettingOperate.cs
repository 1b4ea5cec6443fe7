/*
 * Keeps tasks as item elements under root in the task XML file, each with id, date, type, done and
 * Content attributes. The two list methods return the items whose done flag is "1" or "0"; an item
 * with any other value appears in neither list. AddNewTaskList uses those lists to decide whether
 * to update an existing id or append a new item. UpdataTaskItem and DeleteTaskItem edit or remove
 * the first item with a matching id. Each method reads the file from disk, and the writers save
 * the whole document back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ConfigSetting.Comm;

namespace ConfigSetting
{
    public class TaskSettingOperate
    {
        public static List<TaskInfo> GetDoneTaskList()
        {
            List<TaskInfo> returnVal = new List<TaskInfo>();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_TaskSetting);

            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, no external entities are resolved while loading.
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList listTask = doc.SelectNodes("/root/item");
            if (listTask != null)
            {
                foreach (XmlNode child in listTask)
                {
                    if (child.Attributes["done"].Value.ToString() == "1")
                    {
                        TaskInfo objTask = new TaskInfo();
                        objTask.blnIsDone = true;
                        objTask.strTaskID = child.Attributes["id"].Value.ToString();
                        // The date is read with DateTime.Parse under the current culture, matching
                        // the DateTime.ToString() used by the writers below. Text written under
                        // another culture may fail to parse or may read differently.
                        objTask.objDateTime = DateTime.Parse(child.Attributes["date"].Value.ToString());
                        // Enum.Parse needs a TaskType member name such as "DiskClear", which is
                        // what objTaskType.ToString() writes.
                        objTask.objTaskType = (TaskType)Enum.Parse(typeof(TaskType), child.Attributes["type"].Value.ToString());
                        objTask.strTaskContent = child.Attributes["Content"].Value.ToString();

                        returnVal.Add(objTask);
                    }
                }

            }

            return returnVal;
        }

        public static List<TaskInfo> GetUndoneTaskList()
        {
            List<TaskInfo> returnVal = new List<TaskInfo>();
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_TaskSetting);

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList listTask = doc.SelectNodes("/root/item");
            if (listTask != null)
            {
                foreach (XmlNode child in listTask)
                {
                    if (child.Attributes["done"].Value.ToString() == "0")
                    {
                        TaskInfo objTask = new TaskInfo();
                        objTask.blnIsDone = false;
                        objTask.strTaskID = child.Attributes["id"].Value.ToString();
                        objTask.objDateTime = DateTime.Parse(child.Attributes["date"].Value.ToString());
                        objTask.objTaskType = (TaskType)Enum.Parse(typeof(TaskType), child.Attributes["type"].Value.ToString());
                        objTask.strTaskContent = child.Attributes["Content"].Value.ToString();

                        returnVal.Add(objTask);
                    }
                }

            }

            return returnVal;
        }
        /// <summary>
        /// Linear search on strTaskID only; no other field is compared.
        /// </summary>
        private static bool blnCheckTask(TaskInfo objTask,List<TaskInfo> objList)
        {
            bool blnReturnVal = false;
            foreach (TaskInfo objValue in objList)
            {
                if (objValue.strTaskID == objTask.strTaskID)
                {
                    blnReturnVal = true;
                    break;
                }
            }
            return blnReturnVal;
        }

        /// <summary>
        /// If the id is found in either list, the existing item is updated in place, including its
        /// done flag. Otherwise a new item is appended as the last child of root. The file is
        /// loaded up to three times before this final load.
        /// </summary>
        public static void AddNewTaskList(TaskInfo objTask)
        {
            bool blnIsExist = false;
            List<TaskInfo> doneList = GetDoneTaskList();
            blnIsExist = blnCheckTask(objTask, doneList);
            if (!blnIsExist)
            {
                doneList = GetUndoneTaskList();
                blnIsExist = blnCheckTask(objTask, doneList);
            }

            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_TaskSetting);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            if (blnIsExist)
            {
                XmlNodeList list = doc.SelectNodes("/root/item");
                foreach (XmlNode child in list)
                {
                    if (child.Attributes["id"].Value.ToString() == objTask.strTaskID)
                    {
                        child.Attributes["date"].Value = objTask.objDateTime.ToString();
                        child.Attributes["type"].Value = objTask.objTaskType.ToString();
                        child.Attributes["done"].Value = objTask.blnIsDone == true ? "1" : "0";
                        child.Attributes["Content"].Value = objTask.strTaskContent.ToString();
                        // Only the first item with this id is changed.
                        break;
                    }
                }
            }
            else
            {
                XmlNode root = doc.SelectSingleNode("/root");
                if (root != null)
                {

                    if (objTask != null)
                    {
                        XmlElement newItem = doc.CreateElement("item");
                        newItem.SetAttribute("id", objTask.strTaskID.ToString());
                        newItem.SetAttribute("date", objTask.objDateTime.ToString());
                        newItem.SetAttribute("type", objTask.objTaskType.ToString());
                        newItem.SetAttribute("done", objTask.blnIsDone == true ? "1" : "0");
                        newItem.SetAttribute("Content", objTask.strTaskContent);
                        root.AppendChild(newItem);
                    }
                }
            }

            // The file is saved even when nothing changed.
            doc.Save(path);
        }

        /// <summary>
        /// When no item has this id, the file is saved unchanged.
        /// </summary>
        public static void UpdataTaskItem(TaskInfo objTask)
        {
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_TaskSetting);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNodeList list = doc.SelectNodes("/root/item");
            foreach (XmlNode child in list)
            {
                if (child.Attributes["id"].Value.ToString() == objTask.strTaskID)
                {
                    child.Attributes["date"].Value = objTask.objDateTime.ToString();
                    child.Attributes["type"].Value = objTask.objTaskType.ToString();
                    child.Attributes["done"].Value = objTask.blnIsDone == true ? "1" : "0";
                    child.Attributes["Content"].Value = objTask.strTaskContent.ToString();
                    break;
                }
            }

            doc.Save(path);
        }

        public static void DeleteTaskItem(TaskInfo objTask)
        {
            string path = Path.Combine(ConstObject.strApplicationStartPath, ConstObject.strConfigFile_TaskSetting);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            XmlNode root = doc.SelectSingleNode("/root");
            XmlNodeList list = doc.SelectNodes("/root/item");
            if ((root != null)&&(list!=null)&&(list.Count>0))
            {
                foreach (XmlNode child in list)
                {
                    if (child.Attributes["id"].Value.ToString() == objTask.strTaskID)
                    {
                        // Removes only the first item with this id. The break ends the loop right
                        // after the node leaves the document.
                        root.RemoveChild(child);
                        break;
                    }
                }

            }

            doc.Save(path);
        }
    }
}
