/*
 * Process-wide static state: folder paths built from the running executable's directory, the
 * current passwords, the connection flag and client object, and the names of the XML root,
 * attributes, nodes and config files. Anything in the program can read or change the non-const
 * members at any time.
 */
using System.IO;

namespace WelreTro.Comm
{
    public static class ConstObject
    {
        /// <summary>
        /// Computed once when the class is first used. For an executable at X:\App\WelreTro.exe
        /// this gives X:\App\TEMP\VEDIO. The folder is not created here.
        /// </summary>
        public static string VideoDirectoryStr = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + @"\TEMP\VEDIO"; //视频音频文件存储目录
        /// <summary>
        /// Built the same way as VideoDirectoryStr, giving X:\App\TEMP\IMAGE for the same
        /// executable.
        /// </summary>
        public static string ImgDirectoryStr = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + @"\TEMP\IMAGE"; //视频和音频截取图片存储目录

        public static string MasterPwd { get; set; } //当前系统管理员密码

        public static string ChildPwd { get; set; }  //当前子账户的密码
        public static string PhoneNumValData { get; set; }

        /// <summary>
        /// 客户端和服务器端是否已经连接
        /// </summary>
        public static bool isConn = false;

        /// <summary>
        /// Ends with a separator, so the Config\ names below, which have no leading separator, can
        /// be appended directly. For example, X:\App\ plus Config\ForbidURL.xml.
        /// </summary>
        public static string strApplicationStartPath = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + "\\";

        /// <summary>
        /// 连接管道对象
        /// </summary>
        public static DS_Connect.ConnectClient objConnect = null;

        /// <summary>
        /// An absolute path-style selector for a top-level element named root.
        /// </summary>
        public const string strXmlBaseRoot = "/root"; //节点根

        /*客户端本地存储XML相关属性配置项*/
        public const string strXmlAttribute_name = "name";  //应用名称
        /// <summary>
        /// The strXmlAttribute_ names are attribute names and the strXmlNode names are element
        /// names, so they must match the stored XML files exactly.
        /// </summary>
        public const string strXmlAttribute_IsEnabled = "IsEnabled";
        public const string strXmlAttribute_pw = "pw";
        public const string strXmlAttribute_Account = "Account";
        public const string strXmlAttribute_type = "type";  //检测方式：0/标题名称,1/窗体类名称
        public const string strXmlAttribute_totalMinute = "totalMinute"; //限制游戏的总时长
        public const string strXmlNodeItemInnerText = "item"; //节点名称
        public const string strXmlNodeAccountInnerText = "account";  //子账户配置节点

        /*客户端本地存储相关XML配置文件*/
        public const string strConfigFile_ForbidURL = @"Config\ForbidURL.xml"; //禁止访问URL网址配置文件
        public const string strConfigFile_ForbidStart = @"Config\ForbidStart.xml";  //禁止启动的应用程序配置文件
        public const string strConfigFile_ForbidInstall = @"Config\ForbidInstall.xml"; //禁止安装应用程序配置文件
        /// <summary>
        /// 禁止访问文件夹或目录配置文件
        /// </summary>
        public const string strConfigFile_ForbidFolderAndDoc = @"Config\ForbidFolderAndDocument.xml";
        /// <summary>
        /// This name and the ones in the next group begin with a backslash, unlike the Config\
        /// names. Appending them to strApplicationStartPath, which already ends with one, would
        /// produce a doubled separator.
        /// </summary>
        public const string strConfigFile_KeepEye = "\\KeepEyeMinute.xml";

        /*客户端本地存储相关XML配置文件*/
        public const string strConfigFile_GameLimitData = @"\GameLimitData.xml";  //主账户游戏时长配置文件
        public const string strConfigFile_Account = @"\AccountConfig.xml"; //子账户配置文件
        public const string strConfigFile_AccountLimitTime = @"\AccountLimitTime.xml"; //子账户时间配置文件
        public const string strConfigFile_AccountClearWeek = @"\AccountClearWeek.xml"; //子账户上网时间配置文件
        public const string strConfigFile_AccountForbidSoft = @"\AccountForbidSoft.xml";  //子账户禁止启动程序配置文件
        public const string strConfigFile_AccountForbidUrl = @"\AccountForbidUrl.xml";  //子账户禁止访问URL文件配置文件
        public const string strConfigFile_AccountForbidFolderOrDi = @"\AccountForbidFolderOrDi.xml"; //子账户禁止文件或者文件夹配置文件
        public const string strConfigFile_GetDataFromTheServerList = @"\GetDataFromTheServerList.xml";

        public const string strConfigFile_SysSetting = @"\SysSetting.xml"; //客户端系统设置配置文件

        /// <summary>
        /// 当前客户端注册的地区码
        /// </summary>
        public static string strLocationCode = string.Empty;

        /// <summary>
        /// 当前客户端绑定的ID
        /// </summary>
        public static string strServerCode = string.Empty;
    }
}
