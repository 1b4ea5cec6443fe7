namespace ConfigSetting.Comm
{
    /// <summary>
    /// One account row; both fields default to empty, never null.
    /// </summary>
    public class Account
    {
        string strType = string.Empty;
        public string StrType
        {
            get { return strType; }
            set { strType = value; }
        }

        string strName = string.Empty;
        public string StrName
        {
            get { return strName; }
            set { strName = value; }
        }
    }
}
