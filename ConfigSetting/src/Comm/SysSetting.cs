using System.Collections.Generic;

namespace ConfigSetting.Comm
{
    /// <summary>
    /// Aggregate of system settings; the constructor creates every part, so a new instance has no
    /// null members.
    /// </summary>
    public class SysSetting
    {
        BaseInfo objBaseInfo;
        List<ConfigCheckInfo> objConfigFileCheck;
        SysInfo objSystemInfo;
        List<User> objUser;
        ScreenCapture objScreent;

        public SysSetting()
        {
            objBaseInfo = new BaseInfo();
            objConfigFileCheck = new List<ConfigCheckInfo>();
            objSystemInfo = new SysInfo();
            objUser = new List<User>();
            objScreent = new ScreenCapture();
        }

        public BaseInfo ObjBaseInfo
        {
            get { return objBaseInfo; }
            set { objBaseInfo = value; }
        }

        public List<ConfigCheckInfo> ObjConfigFileCheck
        {
            get { return objConfigFileCheck; }
            set { objConfigFileCheck = value; }
        }

        public SysInfo ObjSystemInfo
        {
            get { return objSystemInfo; }
            set { objSystemInfo = value; }
        }

        public List<User> ObjUser
        {
            get { return objUser; }
            set { objUser = value; }
        }

        public ScreenCapture ObjScreent
        {
            get { return objScreent; }
            set { objScreent = value; }
        }
    }

    /// <summary>
    /// 截屏对象
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// Capture defaults: empty save path, time 5, capture and recording both off.
        /// </summary>
        string strSavePath = string.Empty;
        public string StrSavePath
        {
            get { return strSavePath; }
            set { strSavePath = value; }
        }

        int iCaptureTime = 5;
        public int ICaptureTime
        {
            get { return iCaptureTime; }
            set { iCaptureTime = value; }
        }

        bool blnIsCapture = false;
        public bool BlnIsCapture
        {
            get { return blnIsCapture; }
            set { blnIsCapture = value; }
        }

        bool blnIsVadio = false;
        public bool BlnIsVadio
        {
            get { return blnIsVadio; }
            set { blnIsVadio = value; }
        }
    }

    /// <summary>
    /// Version text, empty by default.
    /// </summary>
    public class BaseInfo
    {
        string strVersion = string.Empty;
        public string StrVersion
        {
            get { return strVersion; }
            set { strVersion = value; }
        }
    }

    /// <summary>
    /// One config file entry with a check value; forbidding starts true, unlike the other flags
    /// here.
    /// </summary>
    public class ConfigCheckInfo
    {
        string strFileName = string.Empty;
        public string StrFileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }

        string strCheckValue = string.Empty;
        public string StrCheckValue
        {
            get { return strCheckValue; }
            set { strCheckValue = value; }
        }

        bool blnIsForbid = true;
        public bool BlnIsForbid
        {
            get { return blnIsForbid; }
            set { blnIsForbid = value; }
        }
    }

    /// <summary>
    /// Service mode and clear cycle default to 0; the dates and codes stay as text and start empty,
    /// never null.
    /// </summary>
    public class SysInfo
    {
        int serviceType = 0;        //服务模式
        int clearCycle = 0;         //清除周期
        int iAlarmTime;          //提前多少分钟提醒
        

        string strLastClearDate = string.Empty; //最后清除日期
        string strLastLoginAccount = string.Empty;  //最后一个登拢用户
        string strOrderNum = string.Empty;
        string strCPUCode = string.Empty;
        bool blnIsInit;

        public int ServiceType
        {
            get { return serviceType; }
            set { serviceType = value; }
        }

        public int ClearCycle
        {
            get { return clearCycle; }
            set { clearCycle = value; }
        }

        public int IAlarmTime
        {
            get { return iAlarmTime; }
            set { iAlarmTime = value; }
        }
        public string StrLastClearDate
        {
            get { return strLastClearDate; }
            set { strLastClearDate = value; }
        }

        public string StrLastLoginAccount
        {
            get { return strLastLoginAccount; }
            set { strLastLoginAccount = value; }
        }

        public string StrOrderNum
        {
            get { return strOrderNum; }
            set { strOrderNum = value; }
        }
        

        public string StrCPUCode
        {
            get { return strCPUCode; }
            set { strCPUCode = value; }
        }

        public bool BlnIsInit
        {
            get { return blnIsInit; }
            set { blnIsInit = value; }
        }
    }


    /// <summary>
    /// One user: account, a rights value starting at 0 and limit-time text starting empty.
    /// </summary>
    public class User
    {
        string strAccount = string.Empty;
        public string StrAccount
        {
            get { return strAccount; }
            set { strAccount = value; }
        }

        int iRight = 0;
        public int IRight
        {
            get { return iRight; }
            set { iRight = value; }
        }

        string strLimitTime = string.Empty;
        public string StrLimitTime
        {
            get { return strLimitTime; }
            set { strLimitTime = value; }
        }
    }
}
