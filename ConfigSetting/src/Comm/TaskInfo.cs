using System;

namespace ConfigSetting.Comm
{
    /// <summary>
    /// A scheduled task; objDateTime defaults to DateTime.MinValue and the strings start null.
    /// </summary>
    public class TaskInfo
    {
        public DateTime objDateTime
        {
            get;
            set;
        }

        public TaskType objTaskType
        {
            get;
            set;
        }

        public bool blnIsDone
        {
            get;
            set;
        }

        public string strTaskContent
        {
            get;
            set;
        }

        public string strTaskID
        {
            get;
            set;
        }
    }
}
