/*
 * Plain data holder pairing a type string with a name string, both starting empty.
 */
namespace WelreTro.Entity
{
    /// <summary>
    /// 账户实体类
    /// </summary>
    public class Account
    {
        public string StrType
        {
            get { return strType; }
            set { strType = value; }
        }

        public string StrName
        {
            get { return strName; }
            set { strName = value; }
        }

        string strType = string.Empty;
        string strName = string.Empty;
    }
}
