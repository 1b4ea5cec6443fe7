namespace ConfigSetting
{
    /// <summary>
    /// XML names and config file paths. The file names are relative and joined to
    /// strApplicationStartPath.
    /// </summary>
    public class ConstObject
    {
        public const string strXmlBaseRoot = "/root";
        public const string strXmlAttribute_name = "name";
        public const string strXmlAttribute_Account = "Account";
        public const string strXmlAttribute_Password = "pw";
        public const string strXmlAttribute_type = "type";
        public const string strXmlNodeItemInnerText = "item";
        public const string strXmlNodeAccountInnerText = "account";
        //config file name
        public const string strConfigFile_LinkedSetting = "Config\\AccountLinked.xml";
        public const string strConfigFile_NetTime = "Config\\NetTime.xml";
        public const string strConfigFile_AboutMe = "Config\\AboutMe.xml";
        public const string strConfigFile_SysSetting = "Config\\SysSetting.xml";
        public const string strConfigFile_Account = "Config\\AccountConfig.xml";

        public const string strConfigFile_ForbidURL = "Config\\ForbidURL.xml";
        public const string strConfigFile_ForbidStart = "Config\\ForbidStart.xml";
        public const string strConfigFile_ForbidInstall = "Config\\ForbidInstall.xml";
        public const string strConfigFile_ForbidFolderAndDoc = "Config\\ForbidFolderAndDocument.xml";
        public const string strConfigFile_GameLimitData = "Config\\GameLimitData.xml";
        public const string strConfigFile_NetServer = "Config\\ServerConfig.xml";
        public const string strConfigFile_NetShop = "Config\\NetShop.xml";
        public const string strConfigFile_CityCode = "Config\\CityCode.xml";
        public const string strConfigFile_TaskSetting = "Config\\TaskSetting.xml";
        public const string strConfigFile_ProcessSetting = "Config\\ProcessSetting.xml";
        public const string strConfigFile_Weather = "Config\\Weather.xml";
        public const string strConfigFile_Process = "Config\\UPNL.xml";
        public const string strConfigFile_ServerLock = "Config\\ServerLock.xml";
        public const string strConfigFile_UserTime = "Config\\UserTime.xml";
        public const string strConfigFile_KeepEyeMinute = "Config\\KeepEyeMinute.xml";
        public const string strConfigFile_AutoScreen = "Config\\AutoScreenSetting.xml";
        public const string strConfigFile_SexURL = "Config\\URLFilter.xml";
        public const string strConfigFile_SexKeyword = "Config\\KeywordFilter.xml";

        public const string strConfigFile_Help = "Config\\help.xml";

        /// <summary>
        /// Starts empty, so until it is set every file resolves relative to the process working
        /// directory; set it before any Operate call.
        /// </summary>
        public static string strApplicationStartPath = string.Empty;
    }
}
