namespace ConfigSetting.Comm
{
    /// <summary>
    /// A process name with its type and a limited flag; the name starts null.
    /// </summary>
    public class ProcessInfo
    {
        public string strProcessName
        {
            get;
            set;
        }

        public ProcessType processType
        {
            get;
            set;
        }

        public bool blnIsLimited
        {
            get;
            set;
        }
    }
}
