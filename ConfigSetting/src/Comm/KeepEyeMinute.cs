namespace ConfigSetting.Comm
{
    /// <summary>
    /// Use and rest times with an enable flag; all start at zero and false.
    /// </summary>
    public class KeepEyeMinute
    {
        int iUseTime;
        public int IUseTime
        {
            get { return iUseTime; }
            set { iUseTime = value; }
        }

        int iRestTime;
        public int IRestTime
        {
            get { return iRestTime; }
            set { iRestTime = value; }
        }

        bool blnEnable;
        public bool BlnEnable
        {
            get { return blnEnable; }
            set { blnEnable = value; }
        }
    }
}
