namespace ConfigSetting.Comm
{
    /// <summary>
    /// 本地网吧配置的信息。
    /// </summary>
    public class NetShop
    {
        /// <summary>
        /// Plain data holder filled by NetShopOperate; all fields start at null or zero.
        /// </summary>
        public string strCode
        {
            get;
            set;
        }

        public string strURL
        {
            get;
            set;
        }

        public string strName
        {
            get;
            set;
        }

        public string strKey
        {
            get;
            set;
        }

        public int iCount
        {
            get;
            set;
        }
    }
}
