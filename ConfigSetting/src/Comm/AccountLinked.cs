namespace ConfigSetting.Comm
{
    /// <summary>
    /// A linked number and its LinkedType, which acts as the key in the file.
    /// </summary>
    public class AccountLinked
    {
        public LinkedType objType
        {
            get;
            set;
        }

        public string strNumber
        {
            get;
            set;
        }
    }
}
