using System;

namespace ConfigSetting.Comm
{
    /// <summary>
    /// One numbered time window; start, end and index default to 0 and the window starts disabled.
    /// </summary>
    public class UserTimeObject
    {
        int index;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        int iStartTime;
        public int IStartTime
        {
            get { return iStartTime; }
            set { iStartTime = value; }
        }

        int iEndTime;
        public int IEndTime
        {
            get { return iEndTime; }
            set { iEndTime = value; }
        }

        bool blnEnable;
        public bool BlnEnable
        {
            get { return blnEnable; }
            set { blnEnable = value; }
        }
    }
}
