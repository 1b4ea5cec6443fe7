namespace ConfigSetting.Comm
{
    /// <summary>
    /// Host and port defaults apply until they are overwritten; the connection starts disabled.
    /// </summary>
    public class ServerHostPort
    {
        string strHost = "203.0.113.19";
        public string StrHost
        {
            get { return strHost; }
            set { strHost = value; }
        }

        int iPort = 9099;
        public int IPort
        {
            get { return iPort; }
            set { iPort = value; }
        }

        bool blnIsEnable = false;
        public bool BlnIsEnable
        {
            get { return blnIsEnable; }
            set { blnIsEnable = value; }
        }
    }
}
