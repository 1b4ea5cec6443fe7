using System;

namespace ConfigSetting.Comm
{
    /// <summary>
    /// One lock operation: its type, time and an action flag. The time defaults to
    /// DateTime.MinValue.
    /// </summary>
    public class ServerLocmObject
    {
        LockOperateType objType;
        public LockOperateType ObjType
        {
            get { return objType; }
            set { objType = value; }
        }

        DateTime objDateTime;
        public DateTime ObjDateTime
        {
            get { return objDateTime; }
            set { objDateTime = value; }
        }

        bool blnIsAction;
        public bool BlnIsAction
        {
            get { return blnIsAction; }
            set { blnIsAction = value; }
        }
    }
}
