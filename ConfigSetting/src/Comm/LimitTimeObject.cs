using System.Collections.Generic;

namespace ConfigSetting.Comm
{
    /// <summary>
    /// Per-account weekly limits; weekTime starts null and must be assigned before use.
    /// </summary>
    public class LimitTimeObject
    {
        public string curAccount
        {
            get;
            set;
        }

        public string weekID
        {
            get;
            set;
        }

        public List<int> weekTime
        {
            get;
            set;
        }
    }
}
