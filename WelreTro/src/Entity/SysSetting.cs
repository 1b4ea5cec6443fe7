/*
 * Groups the system settings into one SysSetting that owns a BaseInfo, a list of ConfigCheckInfo
 * entries, a SysInfo, a User and a ScreenCapture. The constructor creates each part, so a new
 * SysSetting can be navigated without null checks, though any setter can later replace a part with
 * null. None of these classes raise change notifications; they are plain holders whose fields
 * start at explicit defaults such as empty strings, zeros, a capture time of 5 and a forbid flag
 * of true.
 */
using System.Collections.Generic;

namespace WelreTro.Entity
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SysSetting
    {
        //基础信息
        private BaseInfo objBaseInfo;
        //配置文件信息
        private List<ConfigCheckInfo> objConfigFileCheck;
        //系统信息
        private SysInfo objSystemInfo;
        //用户信息
        private User objUser;
        //截屏录屏设置信息
        private ScreenCapture objScreent;
        //构造函数
        public SysSetting()
        {
            // All five parts are created here, so chains such as ObjBaseInfo.StrVersion work on a
            // fresh instance; the list starts empty, not null.
            objBaseInfo = new BaseInfo();
            objConfigFileCheck = new List<ConfigCheckInfo>();
            objSystemInfo = new SysInfo();
            objUser = new User();
            objScreent = new ScreenCapture();
        }

        //BaseInfo对象
        public BaseInfo ObjBaseInfo
        {
            get { return objBaseInfo; }
            // Each setter stores the reference as given, so the caller and this SysSetting share
            // the same object, and null is accepted.
            set { objBaseInfo = value; }
        }

        //配置文件对象
        public List<ConfigCheckInfo> ObjConfigFileCheck
        {
            get { return objConfigFileCheck; }
            // Assigning replaces the whole list; code still holding the old list will not see
            // entries added to the new one.
            set { objConfigFileCheck = value; }
        }

        //系统信息对象
        public SysInfo ObjSystemInfo
        {
            get { return objSystemInfo; }
            set { objSystemInfo = value; }
        }
        //用户信息对象
        public User ObjUser
        {
            get { return objUser; }
            set { objUser = value; }
        }
        //截屏录屏信息对象
        public ScreenCapture ObjScreent
        {
            get { return objScreent; }
            set { objScreent = value; }
        }
    }
    /// <summary>
    /// 抓屏设置信息
    /// </summary>
    public class ScreenCapture
    {
        //抓屏保存路径
        private string strSavePath = string.Empty;
        //抓屏时长
        private int iCaptureTime=5;
        //是否抓屏
        private bool blnIsCapture;
        //是否录像
        private bool blnIsVadio;
        //构造函数
        public ScreenCapture(){}
        //抓屏保存路径
        public string StrSavePath
        {
            get { return strSavePath; }
            set { strSavePath = value; }
        }
        //抓屏时长
        public int ICaptureTime
        {
            // Starts at 5 rather than 0, so a ScreenCapture that was never configured still has a
            // nonzero capture time; no range is enforced when it is set.
            get { return iCaptureTime; }
            set { iCaptureTime = value; }
        }
        //是否抓屏
        public bool BlnIsCapture
        {
            // The capture and video flags are independent of each other and both start false.
            get { return blnIsCapture; }
            set { blnIsCapture = value; }
        }
        //是否视频
        public bool BlnIsVadio
        {
            get { return blnIsVadio; }
            set { blnIsVadio = value; }
        }
    }
    /// <summary>
    /// 基础信息
    /// </summary>
    public class BaseInfo
    {
        /// <summary>
        /// Starts empty, so an unset version reads as an empty string, not null.
        /// </summary>
        private string strVersion = string.Empty;
        //构造函数
        public BaseInfo(){}
        //版本
        public string StrVersion
        {
            get { return strVersion; }
            set { strVersion = value; }
        }
    }
    /// <summary>
    /// 开机自启动配置信息
    /// </summary>
    public class ConfigCheckInfo
    {
        private string strFileName = string.Empty;
        private string strCheckValue = string.Empty;
        /// <summary>
        /// Each new entry starts as forbidden; a caller must set BlnIsForbid to false explicitly to
        /// allow it.
        /// </summary>
        private bool blnIsForbid = true;
        //构造函数
        public ConfigCheckInfo(){}
        //文件名
        public string StrFileName
        {
            get { return strFileName; }
            set { strFileName = value; }
        }
        //文件名校验值
        public string StrCheckValue
        {
            get { return strCheckValue; }
            set { strCheckValue = value; }
        }
        //是否禁止
        public bool BlnIsForbid
        {
            get { return blnIsForbid; }
            set { blnIsForbid = value; }
        }
    }
    /// <summary>
    /// 系统信息
    /// </summary>
    public class SysInfo
    {
        //昵客提示方式
        private int serviceType = 0;
        //清除周期
        private int clearCycle = 0;
        //报警次数
        private int iAlarmTime = 0;
        //最后清除日期
        private string strLastClearDate = string.Empty;
        //上次登录
        private string strLastLoginAccount = string.Empty;
        //序列号
        private string strOrderNum = string.Empty;
        //CUP号
        private string strCPUCode = string.Empty;
        //是否已经初始化
        private bool blnIsInit;
        //构造函数
        public SysInfo(){}
        //昵客提示方式
        public int ServiceType
        {
            // ServiceType, ClearCycle and IAlarmTime all start at 0 and accept any int without
            // checks.
            get { return serviceType; }
            set { serviceType = value; }
        }
        //清除周期
        public int ClearCycle
        {
            get { return clearCycle; }
            set { clearCycle = value; }
        }
        //报警次数
        public int IAlarmTime
        {
            get { return iAlarmTime; }
            set { iAlarmTime = value; }
        }
        //最后清除日期
        public string StrLastClearDate
        {
            // The last clear date is kept as a string, not a DateTime, so no parsing or validation
            // happens here.
            get { return strLastClearDate; }
            set { strLastClearDate = value; }
        }
        //上次登录账户
        public string StrLastLoginAccount
        {
            get { return strLastLoginAccount; }
            set { strLastLoginAccount = value; }
        }
        //序列号
        public string StrOrderNum
        {
            get { return strOrderNum; }
            set { strOrderNum = value; }
        }
        //CPU号
        public string StrCPUCode
        {
            get { return strCPUCode; }
            set { strCPUCode = value; }
        }
        //是否初始化
        public bool BlnIsInit
        {
            // False on a new instance, so freshly created settings read as not initialised.
            get { return blnIsInit; }
            set { blnIsInit = value; }
        }
    }
    /// <summary>
    /// 用户信息
    /// </summary>
    public class User
    {
        /// <summary>
        /// The account and the limit time start empty, and the right level starts at 0.
        /// </summary>
        private string strAccount = string.Empty;
        private int iRight=0;
        private string strLimitTime = string.Empty;
        //构造函数
        public User(){}
        //账户
        public string StrAccount
        {
            get { return strAccount; }
            set { strAccount = value; }
        }
        //权限
        public int IRight
        {
            // IRight is a raw int; this class gives its values no meaning or range.
            get { return iRight; }
            set { iRight = value; }
        }
        //受限时间
        public string StrLimitTime
        {
            get { return strLimitTime; }
            set { strLimitTime = value; }
        }
    }
}
