using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using WelreTro.Components;
using WelreTro.Entity;
using WelreTro.Comm;
using WelreTro.Views;
using WelreTro.Interactivity;
using ConfigSetting;
using ConfigSetting.Comm;
using DSClient_Database;
using DSClient_Database.Comm;
using DS_Connect;
using Account = WelreTro.Entity.Account;
using ListObject = WelreTro.Entity.ListObject;
using SysSetting = ConfigSetting.Comm.SysSetting;
using ConfigCheckInfo = ConfigSetting.Comm.ConfigCheckInfo;
namespace WelreTro.ViewModel
{
public class FuctionNavVM : BaseVM, IDataErrorInfo
{
private string cUerComputerHour;
private string cUserComputerMinute;
private string cscreenHotsCount;
private string cVideoCount;
private string cInterreptUrlCount;
private string cKeyWordCount;
private bool validatePN;
private bool modifyPhoneNumConfirm;
private string phoneNum;
private string newPhoneNume;
private string phoneNumValidate;
private bool keywordChecked;
private SexSentitiveDataObject keywordItem;
private SexSentitiveDataObject blackItem;
private bool blackNameChecked;
private bool fobiddenInstall;
private bool forbiddenPlugInUnit;
private bool forbiddenSex;
private bool forbiddenVolence;
private bool fobiddenUrl;
private bool keeyEyeStart;
private int keeyEyeUserTimeSlider;
private int keepEyeRestTimeSlider;
private string userTime;
private string restTime;
private bool videoAllChecked;
private bool screenHotAllChecked;
private int telnetForbiddenPlayer;
private int telnetLimitClose;
private int telnetControlClose;
private int phoneImg;
private int phoneVideo;
private System.Windows.Visibility isSelectedP;
private System.Windows.Visibility isSelectedC;
private int userComputerHour;
private int userComputerMinute;
private int computerImgCount;
private int computerVideoCount;
private int badUrl;
private int sensitiveWord;
private int outSideTab;
private int leftTabOnePart;
private int leftTabTwoPart;
private int leftTabThreePart;
private int inSideThreeTwoTab;
private int sevenOutTabOneLeftInTab;
private int inSideFourTab;
private bool isStartImgChecked;
private bool isStartVideoChecked;
private bool netTimeChecked;
private bool userTimeChecked;
private int totalStartValueSet;
private int oneStartValueSet;
private int twoStartValueSet;
private int threeStartValueSet;
private int fourStartValueSet;
private int fiveStartValueSet;
private int sixStartValueSet;
private int sevenStartValueSet;
private int totalStartValue;
private int oneStartValue;
private int twoStartValue;
private int threeStartValue;
private int fourStartValue;
private int fiveStartValue;
private int sixStartValue;
private int sevenStartValue;
private bool gameLimitStart;
private ListObject gameLimitItemData;
private bool modifyMasterIsEnabled;
private bool modifyChildIsEnabled;
private bool cNewIsEnabled;
private bool cNewConfirmIsEnabled;

public bool AddKeyword=true;
public bool AddBlackName=true;
public bool IniForbidItem=true;
public bool ScreenHotVideoInverse = true;
private DateTime startDataTime = DateTime.Now;
private DateTime endDateTime = DateTime.Now;
private AutoScreenSetting ScreenHotsVideosSet = new AutoScreenSetting();
private bool initImgVideoChecked = true;
public bool userTimeGetData = true;
private int totalEndValueSet = 100;
private int oneEndValueSet = 100;
private int twoEndValueSet = 100;
private int threeEndValueSet = 100;
private int fourEndValueSet = 100;
private int fiveEndValueSet = 100;
private int sixEndValueSet = 100;
private int sevenEndValueSet = 100;
private int totalEndValue = 100;
private int oneEndValue = 100;
private int twoEndValue = 100;
private int threeEndValue = 100;
private int fourEndValue = 100;
private int fiveEndValue = 100;
private int sixEndValue = 100;
private int sevenEndValue = 100;
private string cOldNewPwdSame = "密码长度为3-20位，不区分大小写";
private string mOldNewPwdSame = "密码长度为6-20位建议设置字母与数字组合，不区分大小写。";
private List<Account> accountList = new List<Account>();
private string masterOldPwd = "";
private string masterNewPwd = "";
private string newComfirmPwd = "";
private string childOldPwd = "";
private string childNewPwd = "";
private string childnewComfirmPwd = "";

public FuctionNavVM(object hostView) : base(hostView)
{
getObject = hostView;
ClientDB.DatabaseOperateInitData();
ClientDB.CreateDatabaseFile();
ConfigSetting.ConstObject.strApplicationStartPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
StaticFunction.WriteRunLog(string.Format("得到系统启动路径{0}", ConfigSetting.ConstObject.strApplicationStartPath));
InitCollection();
GetCurrentDayData();
ModifyMasterPwd = new Command(new Action(modifyMasterPwdCmd));
ModifyChildPwd = new Command(new Action(modifyChildPwdCmd));
GameLimitAddCmd = new Command(new Action(getLimitAddCmd));
GameLimitDelCmd = new Command(new Action(getLimitDelCmd));
ScreenHotsDelCmd = new Command(new Action(screenHotsDelCmd));
VideoDelCmd = new Command(new Action(videoDelCmdCallback));
NavOutSidetwoTabPartSecondCmd = new Command(new Action(navOutSidetwoTabPartSecondCmd));
NavOutSideTwoPartthreeCmd = new Command(new Action(navOutSidetwoTabPartThreeCmd));
NavOutSideThreeParttwoChildOneCmd = new Command(new Action(navOutSideThreeParttwoChildOneCmd));
NavOutSideThreeParttwoChildTwoCmd = new Command(new Action(navOutSideThreeParttwoChildTwoCmd));
ClickAllCmd = new Command(new Action(clickAllCmdCallback));
VideoClickAllCmd = new Command(new Action(videoClickAllCmdCallback));
ImgDayUpDownCommand = new Command(new Action(imgDayUpDownCmd));
ImgDayUpCmd = new Command(new Action(ImgDayUpCmdcallb));
ImgSplitMuniteUpCommand = new Command(new Action(imgSplitMuniteUpCmd));
ImgSplitMuniteDownCommand = new Command(new Action(imgSplitMuniteDownCmd));
VideoDayUpDownCommand = new Command(new Action(videoDayUpDownCmd));
VideoDayUpCmd = new Command(new Action(videoDayUpCmd));
VideoSplitMuniteDownCommand = new Command(new Action(videoSplitMuniteDownCmd));
VideoSplitMuniteUpCommand = new Command(new Action(videoSplitMuniteUpCmd));
BlackCmd = new Command(new Action(blackCmdCallback));
BlackDelCmd = new Command(new Action(blackDelCmd));
KeyWordCmd = new Command(new Action(keywordcmd));
KeyWordDelCmd = new Command(new Action(keywordDelcmd));
UpdatePhoneNumCmd = new Command(new Action(updatePhoneNumCmd));
GetPhoneNumValidateCmd = new Command(new Action(getPhoneNumValidate));
CPSelectDetailCmd = new Command(new Action(GetComputerPhoneSelectData));
LeftTabTwoPart = 0;
LeftTabThreePart = 0;
}

#region 事件拦截记录 详情
/// <summary>
/// 上网拦截列表
/// </summary>
public ObservableCollection<SexSentitiveDataObject> UrlInterreptData { get; set; }
/// <summary>
/// 黑名单
/// </summary>
public ObservableCollection<SexSentitiveDataObject> BlackNameData { get; set; }
/// <summary>
/// 关键词列表
/// </summary>
public ObservableCollection<SexSentitiveDataObject> KeyWordData { get; set; }
/// <summary>
/// 关键词拦截列表
/// </summary>
public ObservableCollection<SexSentitiveDataObject> KeyWordInterreptData { get; set; }
/// <summary>
/// 游戏限制详细列表
/// </summary>
public ObservableCollection<ListObject> GameLimitDatas { get; private set; }
/// <summary>
/// 屏幕截图列表
/// </summary>
public ObservableCollection<ListObject> ScreenHotsData { get; set; }
/// <summary>
/// 录像截图详细列表
/// </summary>
public ObservableCollection<VideoObject> VideoData { get; set; }
#endregion
#region 一、正常上网 电脑详情 手机详情 左侧按钮
/// <summary>
/// 用户电脑时间
/// </summary>
public string CUserComputerHour { get { return this.cUerComputerHour; } set { this.cUerComputerHour = value; this.OnPropertyChanged("CUserComputerHour"); } }
/// <summary>
/// 用户电脑时间
/// </summary>
public string CUserComputerMinute { get { return this.cUserComputerMinute; } set { this.cUserComputerMinute = value; this.OnPropertyChanged("CUserComputerMinute"); } }
/// <summary>
/// 截图张数
/// </summary>
public string CScreenHotsCount { get { return this.cscreenHotsCount; } set { this.cscreenHotsCount = value; this.OnPropertyChanged("CScreenHotsCount"); } }
/// <summary>
/// 录像个数
/// </summary>
public string CVideoCount { get { return this.cVideoCount; } set { this.cVideoCount = value; this.OnPropertyChanged("CVideoCount"); } }
/// <summary>
/// 上网拦截次数
/// </summary>
public string CInterreptUrlCount { get { return this.cInterreptUrlCount; } set { this.cInterreptUrlCount = value; this.OnPropertyChanged("CInterreptUrlCount"); } }
/// <summary>
/// 关键词拦截
/// </summary>
public string CKeyWordCount { get { return this.cKeyWordCount; } set { this.cKeyWordCount = value; this.OnPropertyChanged("CKeyWordCount"); } }
#endregion
#region 收藏联系人详情
/// <summary>
/// 是否进行手机验证码
/// </summary>
public bool ValidatePN
{
get
{
return this.validatePN;
}
set
{
this.validatePN = value;
this.OnPropertyChanged("ValidatePN");
}
}
public bool ModifyPhoneNumConfirm
{
get
{
return this.modifyPhoneNumConfirm;
}
set
{
this.modifyPhoneNumConfirm = value;
this.OnPropertyChanged("ModifyPhoneNumConfirm");
}
}
public string PhoneNum
{
get
{
return phoneNum;
}
set
{
phoneNum = value;
this.OnPropertyChanged("PhoneNum");
}
}
public string NewPhoneNum
{
get
{
return newPhoneNume;
}
set
{
newPhoneNume = value;
this.OnPropertyChanged("NewPhoneNum");
}
}
public string PhoneNumValidate
{
get
{
return phoneNumValidate;
}
set
{
phoneNumValidate = value;
this.OnPropertyChanged("PhoneNumValidate");
}
}
public bool KeyWordChecked
{
get
{
return this.keywordChecked;
}
set
{
this.keywordChecked = value;
if (!AddKeyword)
{
SexFilterOperate.SetSexFilterIsEnable(SexFilterOperate.sexType.keyword, value);
}
this.OnPropertyChanged("KeyWordChecked");
}
}
public SexSentitiveDataObject KeyWordItem
{
get
{
return this.keywordItem;
}
set
{
this.keywordItem = value;
OnPropertyChanged("KeyWordItem");
}
}
public SexSentitiveDataObject BlackItem
{
get
{
return this.blackItem;
}
set
{
this.blackItem = value;
OnPropertyChanged("BlackItem");
}
}
public bool BlackNameChecked
{
get
{
return this.blackNameChecked;
}
set
{
this.blackNameChecked = value;
if (!AddBlackName)
{
SexFilterOperate.SetSexFilterIsEnable(SexFilterOperate.sexType.url, value);
}
this.OnPropertyChanged("BlackNameChecked");
}
}
public bool ForbiddenInstall
{
get
{
return this.fobiddenInstall;
}
set
{
this.fobiddenInstall = value;
if (!IniForbidItem)
{
SysSetting set = SysSettingOperate.GetSysSettingConfig();
ConfigCheckInfo info = new ConfigCheckInfo();
info.BlnIsForbid = value;
info.StrFileName = "ForbidInstall";
set.ObjConfigFileCheck.Add(info);
SysSettingOperate.UpdataSystemSettingConfig(set);
}
this.OnPropertyChanged("ForbiddenInstall");
}
}
public bool ForbiddenPlugInUnit
{
get
{
return this.forbiddenPlugInUnit;
}
set
{
this.forbiddenPlugInUnit = value;
if (!IniForbidItem)
{
SysSetting set = SysSettingOperate.GetSysSettingConfig();
ConfigCheckInfo info = new ConfigCheckInfo();
info.BlnIsForbid = value;
info.StrFileName = "ForbidInstalPluginUnit";
set.ObjConfigFileCheck.Add(info);
SysSettingOperate.UpdataSystemSettingConfig(set);
}
this.OnPropertyChanged("ForbiddenPlugInUnit");
}
}
public bool ForbiddenSex
{
get
{
return this.forbiddenSex;
}
set
{
this.forbiddenSex = value;
if (!IniForbidItem)
{
SysSetting set = SysSettingOperate.GetSysSettingConfig();
ConfigCheckInfo info = new ConfigCheckInfo();
info.BlnIsForbid = value;
info.StrFileName = "ForbidSex";
set.ObjConfigFileCheck.Add(info);
SysSettingOperate.UpdataSystemSettingConfig(set);
}
this.OnPropertyChanged("ForbiddenSex");
}
}
public bool ForbiddenVolence
{
get
{
return this.forbiddenVolence;
}
set
{
this.forbiddenVolence = value;
if (!IniForbidItem)
{
SysSetting set = SysSettingOperate.GetSysSettingConfig();
ConfigCheckInfo info = new ConfigCheckInfo();
info.BlnIsForbid = value;
info.StrFileName = "ForbidVolence";
set.ObjConfigFileCheck.Add(info);
SysSettingOperate.UpdataSystemSettingConfig(set);
}
this.OnPropertyChanged("ForbiddenVolence");
}
}
public bool ForbiddenUrl
{
get
{
return this.fobiddenUrl;
}
set
{
this.fobiddenUrl = value;
if (!IniForbidItem)
{
SysSetting set = SysSettingOperate.GetSysSettingConfig();
ConfigCheckInfo info = new ConfigCheckInfo();
info.BlnIsForbid = value;
info.StrFileName = "ForbidURL";
set.ObjConfigFileCheck.Add(info);
SysSettingOperate.UpdataSystemSettingConfig(set);
}
this.OnPropertyChanged("ForbiddenUrl");
}
}
public bool GetData { get; set; }
public string userTimeMunite { get; set; }
public string restTimeMunite { get; set; }
public bool KeepEyeStart
{
get
{
return this.keeyEyeStart;
}
set
{
this.keeyEyeStart = value;
KeepEyeSettingOperate.UpdataKeeyEyeMinuteConfig(new KeepEyeMinute()
{
IRestTime = int.Parse(restTimeMunite),
IUseTime = int.Parse(userTimeMunite),
BlnEnable = value
});
this.OnPropertyChanged("KeepEyeStart");
}
}
public int KeeyEyeUserTimeSlider
{
get
{
return this.keeyEyeUserTimeSlider;
}
set
{
// 如果是获取的数据则不进行设置
if (!GetData)
{
if (keeyEyeUserTimeSlider != value)
{
KeepEyeStart = false;
}
}
this.keeyEyeUserTimeSlider = value;
int time;
string timeStr;
double timeDoule = Math.Floor(value * 14.39 * 60);
time = int.Parse(timeDoule.ToString());
userTimeMunite = Math.Floor(value * 14.39).ToString();
timeStr = new System.TimeSpan(0, 0, time).ToString();
UserTime = string.Format("{0}小时{1}分钟", timeStr.Substring(0, 2), timeStr.Substring(3, 2));
this.OnPropertyChanged("KeeyEyeUserTimeSlider");
}
}
public int KeepEyeRestTimeSlider
{
get
{
return this.keepEyeRestTimeSlider;
}
set
{
// 如果是获取的数据则不进行设置
if (!GetData)
{
if (keepEyeRestTimeSlider != value)
{
KeepEyeStart = false;
}
}
this.keepEyeRestTimeSlider = value;
int time;
time = int.Parse(Math.Floor(value * 5.0d).ToString());
RestTime = string.Format("{0}分钟", time);
restTimeMunite = time.ToString();
this.OnPropertyChanged("KeepEyeRestTimeSlider");
}
}
/// <summary>
/// 用户时间
/// </summary>
public string UserTime { get { return this.userTime; } set { this.userTime = value; this.OnPropertyChanged("UserTime"); } }
/// <summary>
/// 用户休息时间
/// </summary>
public string RestTime { get { return this.restTime; } set { this.restTime = value; this.OnPropertyChanged("RestTime"); } }
public bool VideoAllChecked
{
get
{
return this.videoAllChecked;
}
set
{
this.videoAllChecked = value;
this.OnPropertyChanged("VideoAllChecked");
}
}
public bool ScreenHotAllChecked
{
get
{
return this.screenHotAllChecked;
}
set
{
this.screenHotAllChecked = value;
this.OnPropertyChanged("ScreenHotAllChecked");
}
}
public int TelNetForbiddenPlayer
{
get
{
return this.telnetForbiddenPlayer;
}
set
{
this.telnetForbiddenPlayer = value;
this.OnPropertyChanged("TelNetForbiddenPlayer");
}
}
public int TelNetLimitClose
{
get
{
return this.telnetLimitClose;
}
set
{
this.telnetLimitClose = value;
this.OnPropertyChanged("TelNetLimitClose");
}
}
public int TelnetControlClose
{
get
{
return this.telnetControlClose;
}
set
{
this.telnetControlClose = value;
this.OnPropertyChanged("TelnetControlClose");
}
}
public int PhoneImg
{
get
{
return this.phoneImg;
}
set
{
this.phoneImg = value;
this.OnPropertyChanged("PhoneImg");
}
}
public int PhoneVideo
{
get
{
return this.phoneVideo;
}
set
{
this.phoneVideo = value;
this.OnPropertyChanged("PhoneVideo");
}
}
//开始时间不能大于结束时间
public DateTime StartDateTime
{
get
{
return this.startDataTime;
}
set
{
this.startDataTime = value;
this.OnPropertyChanged("StartDateTime");
}
}
public DateTime EndDataTime
{
get
{
return this.endDateTime;
}
set
{
if (value.CompareTo(StartDateTime) < 0)
{
value = StartDateTime;
}
this.endDateTime = value;
this.OnPropertyChanged("EndDataTime");
}
}
public System.Windows.Visibility IsSelectedP
{
get
{
return this.isSelectedP;
}
set
{
this.isSelectedP = value;
this.OnPropertyChanged("IsSelectedP");
}
}
public System.Windows.Visibility IsSelectedC
{
get
{
return this.isSelectedC;
}
set
{
this.isSelectedC = value;
this.OnPropertyChanged("IsSelectedC");
}
}
public int UserComputerHour
{
get
{
return this.userComputerHour;
}
set
{
this.userComputerHour = value;
this.OnPropertyChanged("UserComputerHour");
}
}
public int UserComputerMinute
{
get
{
return this.userComputerMinute;
}
set
{
this.userComputerMinute = value;
this.OnPropertyChanged("UserComputerMinute");
}
}
public int ComputerImgCount
{
get
{
return this.computerImgCount;
}
set
{
this.computerImgCount = value;
this.OnPropertyChanged("ComputerImgCount");
}
}
public int ComputerVideoCount
{
get
{
return this.computerVideoCount;
}
set
{
this.computerVideoCount = value;
this.OnPropertyChanged("ComputerVideoCount");
}
}
public int BadUrl
{
get
{
return this.badUrl;
}
set
{
this.badUrl = value;
this.OnPropertyChanged("BadUrl");
}
}
public int SensitiveWord
{
get
{
return this.sensitiveWord;
}
set
{
this.sensitiveWord = value;
this.OnPropertyChanged("SensitiveWord");
}
}
#endregion
public int OutSideTab
{
get { return outSideTab; }
set
{
this.outSideTab = value;
switch (this.outSideTab)
{
case 0:
if (LeftTabOnePart == 0)
{
GetCurrentDayData();
}
break;
case 1:
if (LeftTabTwoPart == 0)
{
LeftTabTwoPart = 0;
}
break;
case 2:
if (LeftTabThreePart == 0)
{
GetForbiddenItem();
}
else if (LeftTabThreePart == 1)
{
UrlInterreptData.Clear();
GetUrlData();
}
break;
case 3:
GetUserTimeData();
break;
case 4:
StaticFunction.WriteRunLog("获取游戏限制列表");
List<ListObject> gameData = StaticFunction.GetGameLimitList();
StaticFunction.WriteRunLog(string.Format("获取列表个数为{0}", gameData.Count));
if (GameLimitDatas.Count != 0)
{
GameLimitDatas.Clear();
}
if (gameData.Count > 0)
{
GameLimitStart = gameData.Any(c => !c.IsEnabledItem) ? false : true;
}
ThreadPool.QueueUserWorkItem((state) =>
{
foreach (var item in gameData)
{
StaticFunction.WriteRunLog("获取游戏限制功能");
Invoke(new GetListObjectEvent(GetListObjectMethod), item);
Thread.Sleep(1000);
}
});
break;
case 5:
try
{
GetData = true;
KeepEyeMinute list = KeepEyeSettingOperate.GetKeepEyeMinuteConfig();
KeeyEyeUserTimeSlider = int.Parse(Math.Round(list.IUseTime / 14.39).ToString());
KeepEyeRestTimeSlider = list.IRestTime / 5;
KeepEyeStart = list.BlnEnable;
}
catch (Exception)
{
throw;
}
finally
{
GetData = false;
}
break;
case 6:
GetAccountData();
break;
}
this.OnPropertyChanged("OutSideTab");
}
}
private void GetListObjectMethod(ListObject item)
{
GameLimitDatas.Add(item);
}
#region 公共方法
private void GetCurrentDayData()
{
ThreadPool.QueueUserWorkItem((state) =>
{
IsSelectedC = System.Windows.Visibility.Visible;
//电脑时间设置
var objAccountList = ClientDB.GetAccountInfoListByTime(DateTime.Now, DateTime.Now);
StaticFunction.WriteRunLog(String.Format("从数据库中获取指定时间的账户数据{0}", objAccountList.Count));
if (objAccountList.Count != 0)
{
int totalCount = objAccountList.Sum(c => c.IOnlineTime);
UserComputerHour = (totalCount / 60);
UserComputerMinute = (totalCount - UserComputerHour * 60);
}
else
{
UserComputerHour = 0;
UserComputerMinute = 0;
}
//计算机录像个数
List<string> ImageList = Directory.GetFiles(WelreTro.Comm.ConstObject.VideoDirectoryStr).ToList();
int imgCount = 0;
for (int i = 0; i < ImageList.Count; i++)
{
FileInfo imgFile = new FileInfo(ImageList[i]);
if (imgFile.Name.Contains("A"))
{
imgCount += 1;
}
}
ComputerVideoCount = imgCount;
//计算机截图张数
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.ImgDirectoryStr).ToList();
int filecount = 0;
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imgFile = new FileInfo(filelist[i]);
if (imgFile.Name.Contains("A"))
{
filecount += 1;
}
}
ComputerImgCount = filecount / 2;
//上网拦截
BadUrl = ClientDB.GetSexInfoRecordTypeData(false).Count;
SensitiveWord = ClientDB.GetSexInfoRecordTypeData(true).Count;
});
}
#region 数据库中关于上网行为的数据
private int urlDataLoad;
private void GetUrlData()
{
int load = ++urlDataLoad;
List<DBObject_SexInfo> UrlData = ClientDB.GetSexInfoRecordTypeData(false);
ThreadPool.QueueUserWorkItem((state) =>
{
foreach (var item in UrlData)
{
SexSentitiveDataObject UrlInterreptData = new SexSentitiveDataObject();
UrlInterreptData.InterrepctDateTime = item.ObjDateTime;
UrlInterreptData.ContentStr = item.StrContent;
Invoke(new Action(() => { if (load == urlDataLoad) GetInterreptUrl(UrlInterreptData); }));
Thread.Sleep(1000);
}
});
}
private void GetKeyWordData()
{
List<DBObject_SexInfo> keywordData = ClientDB.GetSexInfoRecordTypeData(true);
ThreadPool.QueueUserWorkItem((state) =>
{
foreach (var item in keywordData)
{
SexSentitiveDataObject KeyWordInterreptData = new SexSentitiveDataObject();
KeyWordInterreptData.InterrepctDateTime = item.ObjDateTime;
KeyWordInterreptData.ContentStr = item.StrContent;
Invoke(new SexSentitiveDataEvent(GetInterreptKeyWord), KeyWordInterreptData);
Thread.Sleep(1000);
}
});
}
#endregion
#region  黑名单 关键字 拦截记录
private void GetBlackName(SexSentitiveDataObject item)
{
BlackNameData.Add(item);
}
private void GetKeyword(SexSentitiveDataObject item)
{
KeyWordData.Add(item);
}
private void GetInterreptUrl(SexSentitiveDataObject item)
{
UrlInterreptData.Add(item);
}
private void GetInterreptKeyWord(SexSentitiveDataObject item)
{
KeyWordInterreptData.Add(item);
}
#endregion
#region 一、客户端主程序界面----公共
//1 功能禁用
private void GetForbiddenItem()
{
try
{
IniForbidItem = true;
SysSetting set = SysSettingOperate.GetSysSettingConfig();
foreach (ConfigCheckInfo item in set.ObjConfigFileCheck)
{
switch (item.StrFileName)
{
case "ForbidInstall":
ForbiddenInstall = item.BlnIsForbid;
break;
case "ForbidURL":
ForbiddenUrl = item.BlnIsForbid;
break;
case "ForbidSex":
ForbiddenSex = item.BlnIsForbid;
break;
case "ForbidInstalPluginUnit":
ForbiddenPlugInUnit = item.BlnIsForbid;
break;
case "ForbidVolence":
ForbiddenVolence = item.BlnIsForbid;
break;
}
}
}
catch (Exception)
{
throw;
}
finally
{
IniForbidItem = false;
}
}
#endregion
#region 三 时间段设置
private void GetUserTimeData()
{
Dictionary<int, UserTimeObject> list = UserTimeOperate.GetUserTimeConfigInfo();
try
{
userTimeGetData = true;
foreach (var item in list)
{
switch (item.Key)
{
case -1:
TotalStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
TotalEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 0:
SevenStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
SevenEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 1:
OneStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
OneEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 2:
TwoStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
TwoEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 3:
ThreeStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
ThreeEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 4:
FourStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
FourEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 5:
FiveStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
FiveEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
case 6:
SixStartValue = int.Parse(Math.Round(double.Parse(item.Value.IStartTime.ToString()) / 14.4000).ToString());
SixEndValue = int.Parse(Math.Round(double.Parse(item.Value.IEndTime.ToString()) / 14.4000).ToString());
break;
}
}
UserTimeChecked = list[0].BlnEnable;
}
catch (Exception)
{
throw;
}
finally
{
userTimeGetData = false;
}
}
#endregion
#endregion
#region 一、 电脑详情
/// <summary>
/// 页签一 电脑详情 手机详情
/// </summary>
public int LeftTabOnePart
{
get
{
return this.leftTabOnePart;
}
set
{
this.leftTabOnePart = value;
switch (this.leftTabOnePart)
{
case 0:
//  电脑详情
GetCurrentDayData();
break;
case 1:
// 手机详情
ThreadPool.QueueUserWorkItem((state) =>
{
List<string> ImageList = Directory.GetFiles(WelreTro.Comm.ConstObject.VideoDirectoryStr).ToList();
int imgCount = 0;
for (int i = 0; i < ImageList.Count; i++)
{
FileInfo imgFile = new FileInfo(ImageList[i]);
if (!imgFile.Name.Contains("A"))
{
imgCount += 1;
}
}
PhoneVideo = imgCount;
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.ImgDirectoryStr).ToList();
int filecount = 0;
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imgFile = new FileInfo(filelist[i]);
if (!imgFile.Name.Contains("A"))
{
filecount += 1;
}
}
PhoneImg = filecount / 2;
TelNetForbiddenPlayer = ClientDB.GetServerOrderCountByType(6);
TelNetLimitClose = ClientDB.GetServerOrderCountByType(5);
TelnetControlClose = ClientDB.GetServerOrderCountByType(2);
});
break;
}
this.OnPropertyChanged("LeftTabOnePart");
}
}
#endregion
#region 二、截图录像
/// <summary>
/// 页签二 截图录像
/// </summary>
public int LeftTabTwoPart
{
get
{
return this.leftTabTwoPart;
}
set
{
this.leftTabTwoPart = value;
switch (this.leftTabTwoPart)
{
case 0:
ScreenHotsVideosSet= AutoScreenSettingOperate.GetAutoScreenSettingConfig();
((FuctionNav)getObject).screenhotminute.Value = ScreenHotsVideosSet.ObjCapture.IAutoTime;
((FuctionNav)getObject).screenHotsimgDay.Value = ScreenHotsVideosSet.ObjCapture.IClearTime;
StaticFunction.WriteRunLog(string.Format("获取截图设置数据{0}", ScreenHotsVideosSet.ObjVedio.BlnEnable));
initImgVideoChecked = true;
IsStartImgCheckd = ScreenHotsVideosSet.ObjCapture.BlnEnable;
break;
case 1:
AutoScreenSetting videoSettingConfig = AutoScreenSettingOperate.GetAutoScreenSettingConfig();
((FuctionNav)getObject).videominute.Value = videoSettingConfig.ObjVedio.IAutoTime;
((FuctionNav)getObject).videoimgDay.Value = videoSettingConfig.ObjVedio.IClearTime;
StaticFunction.WriteRunLog(string.Format("获取录像设置数据{0}", videoSettingConfig.ObjVedio.BlnEnable));
initImgVideoChecked = true;
IsStartVideoChecked = videoSettingConfig.ObjVedio.BlnEnable;
break;
case 2:
if (ScreenHotsData.Count!=0)
{
ScreenHotsData.Clear();
}
GetScreenHotsData();
break;
case 3:
if (VideoData.Count != 0)
{
VideoData.Clear();
}
GetVideoData();
break;
}
this.OnPropertyChanged("LeftTabTwoPart");
}
}
#endregion
#region 三、 上网拦截 网址拦截  黑名单 关键词 禁止项
/// <summary>
/// 页签三 上网拦截
/// </summary>
public int LeftTabThreePart
{
get
{
return this.leftTabThreePart;
}
set
{
this.leftTabThreePart = value;
switch (this.leftTabThreePart)
{
case 0:
SysSetting set = SysSettingOperate.GetSysSettingConfig();
break;
case 1:
if (UrlInterreptData.Count != 0)
{
UrlInterreptData.Clear();
}
GetUrlData();
break;
case 2:
GetBlackNameList();
break;
case 3:
GetKeyWord();
break;
}
this.OnPropertyChanged("LeftTabThreePart");
}
}
private void GetKeyWord()
{
try
{
AddKeyword = true;
if (KeyWordData.Count != 0)
{
KeyWordData.Clear();
}
KeyWordChecked = ConfigSetting.SexFilterOperate.GetSexFilterIsEnable(ConfigSetting.SexFilterOperate.sexType.keyword);
ThreadPool.QueueUserWorkItem((state) =>
{
List<string> GetBlackNameList = ConfigSetting.SexFilterOperate.GetSexFilterListByType(ConfigSetting.SexFilterOperate.sexType.keyword);
foreach (var item in GetBlackNameList)
{
SexSentitiveDataObject BlackData = new SexSentitiveDataObject();
BlackData.ContentStr = item;
Invoke(new SexSentitiveDataEvent(GetKeyword), BlackData);
Thread.Sleep(1000);
}
});
}
catch (Exception)
{
throw;
}
finally
{
AddKeyword = false;
}
}
private void GetBlackNameList()
{
#region 黑名单设置
try
{
AddBlackName = true;
if (BlackNameData.Count != 0)
{
BlackNameData.Clear();
}
BlackNameChecked = ConfigSetting.SexFilterOperate.GetSexFilterIsEnable(ConfigSetting.SexFilterOperate.sexType.url);
ThreadPool.QueueUserWorkItem((state) =>
{
List<string> GetBlackNameList = ConfigSetting.SexFilterOperate.GetSexFilterListByType(ConfigSetting.SexFilterOperate.sexType.url);
foreach (var item in GetBlackNameList)
{
SexSentitiveDataObject BlackData = new SexSentitiveDataObject();
BlackData.ContentStr = item;
Invoke(new SexSentitiveDataEvent(GetBlackName), BlackData);
Thread.Sleep(1000);
}
});
}
catch (Exception)
{
throw;
}
finally
{
AddBlackName = false;
}
#endregion
}
/// <summary>
/// 上网拦截 网址匹配 关键词匹配
/// </summary>
public int InSideThreeTwoTab
{
get
{
return this.inSideThreeTwoTab;
}
set
{
this.inSideThreeTwoTab = value;
switch (this.inSideThreeTwoTab)
{
case 0:
#region 网址匹配
if (UrlInterreptData.Count != 0)
{
UrlInterreptData.Clear();
}
GetUrlData();
#endregion
break;
case 1:
#region 关键词匹配
if (KeyWordInterreptData.Count != 0)
{
KeyWordInterreptData.Clear();
}
GetKeyWordData();
#endregion
break;
}
this.OnPropertyChanged("InSideThreeTwoTab");
}
}
#endregion
#region 七 、界面的其他处理
/// <summary>
/// 7、一 收藏联系人 加 七 、一手机号码
/// </summary>
public int SevenOutTabOneLeftInTab
{
get
{
return this.sevenOutTabOneLeftInTab;
}
set
{
this.sevenOutTabOneLeftInTab = value;
switch (sevenOutTabOneLeftInTab)
{
case 2:
#region 收藏联系人
var alList=AccountLinkedOperate.GetLinkedNumberList();
if (alList.Where(c => c.objType == LinkedType.phone).Select(c=>c.strNumber).Count()>0)
{
PhoneNum = alList.Where(c => c.objType == LinkedType.phone).Select(c => c.strNumber).First();
}
else
{
PhoneNum = "";
}
break;
#endregion
case 0:
break;
case 1:
break;
}
this.OnPropertyChanged("SevenOutTabOneLeftInTab");
}
}
/// <summary>
/// 7 、二 内容警告 加 七 、二 预览
/// </summary>
public int InSideFourTab
{
get
{
return this.inSideFourTab;
}
set
{
this.inSideFourTab = value;
this.OnPropertyChanged("InSideFourTab");
}
}
#endregion
#region 截图录像
public bool IsStartImgCheckd
{
get
{
return this.isStartImgChecked;
}
set
{
this.isStartImgChecked = value;
if (initImgVideoChecked==false||value)
{
AutoScreenSetting set = GetImgVideoSetting();
AutoScreenSettingOperate.UpdataAutoScreenSettingConfig(set);
}
this.OnPropertyChanged("IsStartImgCheckd");
}
}
public bool IsStartVideoChecked
{
get
{
return this.isStartVideoChecked;
}
set
{
this.isStartVideoChecked = value;
if (initImgVideoChecked == false || value)
{
AutoScreenSetting set = GetImgVideoSetting();
AutoScreenSettingOperate.UpdataAutoScreenSettingConfig(set);
}
this.OnPropertyChanged("IsStartVideoChecked");
}
}

private object getObject { get; set; }
#endregion
#region 六 自动控制计算机设置
public bool NetTimeChecked
{
get
{
return this.netTimeChecked;
}
set
{
this.netTimeChecked = value;
OnPropertyChanged("NetTimeChecked");
}
}
public bool UserTimeChecked
{
get
{
return this.userTimeChecked;
}
set
{
this.userTimeChecked = value;
if (userTimeGetData==false)
{
UserTimeOperate.UpdataUserTimeConfig(new Dictionary<int, UserTimeObject>() { 
{-1,new UserTimeObject(){Index=-1,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_Total.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_Total.EndTimeArea}},
{1,new UserTimeObject(){Index=1,BlnEnable =UserTimeChecked ,IStartTime=((FuctionNav)getObject).SLA_One.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_One.EndTimeArea}},
{2,new UserTimeObject(){Index=2,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_two.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_two.EndTimeArea}},
{3,new UserTimeObject(){Index=3,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_three.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_three.EndTimeArea}},
{4,new UserTimeObject(){Index=4,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_four.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_four.EndTimeArea}},
{5,new UserTimeObject(){Index=5,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_five.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_five.EndTimeArea}},
{6,new UserTimeObject(){Index=6,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_six.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_six.EndTimeArea}},
{0,new UserTimeObject(){Index=0,BlnEnable =UserTimeChecked,IStartTime=((FuctionNav)getObject).SLA_Seven.StartTimeArea,IEndTime=((FuctionNav)getObject).SLA_Seven.EndTimeArea}}
});
}
OnPropertyChanged("UserTimeChecked");
}
}
public bool TotalNST { get; set; }
public bool TotalNET { get; set; }
public bool TotalST { get; set; }
public bool TotalET { get; set; }
public int TotalStartValueSet
{
get
{
return this.totalStartValueSet;
}
set
{
this.totalStartValueSet = value;
if (TotalNST == false && TotalNET == false)
{
TotalStartTimeSetChanged(value);
}
TotalNST = false;
TotalNET = false;
OnPropertyChanged("TotalStartValueSet");
}
}
public int OneStartValueSet
{
get
{
return this.oneStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.oneStartValueSet = value;
OnPropertyChanged("OneStartValueSet");
}
}
public int TwoStartValueSet
{
get
{
return this.twoStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.twoStartValueSet = value;
OnPropertyChanged("TwoStartValueSet");
}
}
public int ThreeStartValueSet
{
get
{
return this.threeStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.threeStartValueSet = value;
OnPropertyChanged("ThreeStartValueSet");
}
}
public int FourStartValueSet
{
get
{
return this.fourStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.fourStartValueSet = value;
OnPropertyChanged("FourStartValueSet");
}
}
public int FiveStartValueSet
{
get
{
return this.fiveStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.fiveStartValueSet = value;
OnPropertyChanged("FiveStartValueSet");
}
}
public int SixStartValueSet
{
get
{
return this.sixStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.sixStartValueSet = value;
OnPropertyChanged("SixStartValueSet");
}
}
public int SevenStartValueSet
{
get
{
return this.sevenStartValueSet;
}
set
{
if (value != TotalStartValueSet)
{
DynChangedNetTotalSlider();
}
this.sevenStartValueSet = value;
OnPropertyChanged("SevenStartValueSet");
}
}
public int TotalEndValueSet
{
get
{
return this.totalEndValueSet;
}
set
{
this.totalEndValueSet = value;
if (TotalNET == false)
{
TotalEndTimeChanged(value);
}
TotalNET = false;
OnPropertyChanged("TotalEndValueSet");
}
}
public int OneEndValueSet
{
get
{
return this.oneEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.oneEndValueSet = value;
OnPropertyChanged("OneEndValueSet");
}
}
public int TwoEndValueSet
{
get
{
return this.twoEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.twoEndValueSet = value;
OnPropertyChanged("TwoEndValueSet");
}
}
public int ThreeEndValueSet
{
get
{
return this.threeEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.threeEndValueSet = value;
OnPropertyChanged("ThreeEndValueSet");
}
}
public int FourEndValueSet
{
get
{
return this.fourEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.fourEndValueSet = value;
OnPropertyChanged("FourEndValueSet");
}
}
public int FiveEndValueSet
{
get
{
return this.fiveEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.fiveEndValueSet = value;
OnPropertyChanged("FiveEndValueSet");
}
}
public int SixEndValueSet
{
get
{
return this.sixEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.sixEndValueSet = value;
OnPropertyChanged("SixEndValueSet");
}
}
public int SevenEndValueSet
{
get
{
return this.sevenEndValueSet;
}
set
{
if (value != TotalEndValueSet)
{
DynChangedNetTotalSlider();
}
this.sevenEndValueSet = value;
OnPropertyChanged("SevenEndValueSet");
}
}
/// <summary>
/// 左侧 分项时间段
/// </summary>
public int TotalStartValue
{
get
{
return this.totalStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
totalStartValue = value;
if (TotalST==false && TotalET==false)
{
TotalStartTimeChanged(value);
}
TotalST = false;
TotalET = false;
OnPropertyChanged("TotalStartValue");
}
}
public int OneStartValue
{
get
{
return this.oneStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.oneStartValue = value;
OnPropertyChanged("OneStartValue");
}
}
public int TwoStartValue
{
get
{
return this.twoStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.twoStartValue = value;
OnPropertyChanged("TwoStartValue");
}
}
public int ThreeStartValue
{
get
{
return this.threeStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.threeStartValue = value;
OnPropertyChanged("ThreeStartValue");
}
}
public int FourStartValue
{
get
{
return this.fourStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.fourStartValue = value;
OnPropertyChanged("FourStartValue");
}
}
public int FiveStartValue
{
get
{
return this.fiveStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.fiveStartValue = value;
OnPropertyChanged("FiveStartValue");
}
}
public int SixStartValue
{
get
{
return this.sixStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.sixStartValue = value;
OnPropertyChanged("SixStartValue");
}
}
public int SevenStartValue
{
get
{
return this.sevenStartValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalStartValue)
{
DynChangedTotalSlider();
}
this.sevenStartValue = value;
OnPropertyChanged("SevenStartValue");
}
}
public int TotalEndValue
{
get
{
return this.totalEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalEndValue != value)
{
UserTimeChecked = false;
}
this.totalEndValue = value;
if (TotalET==false)
{
TotalEndTimeChanged(value);
}
TotalET = false;
OnPropertyChanged("TotalEndValue");
}
}
public int OneEndValue
{
get
{
return this.oneEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.oneEndValue = value;
OnPropertyChanged("OneEndValue");
}
}
public int TwoEndValue
{
get
{
return this.twoEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.twoEndValue = value;
OnPropertyChanged("TwoEndValue");
}
}
public int ThreeEndValue
{
get
{
return this.threeEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.threeEndValue = value;
OnPropertyChanged("ThreeEndValue");
}
}
public int FourEndValue
{
get
{
return this.fourEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.fourEndValue = value;
OnPropertyChanged("FourEndValue");
}
}
public int FiveEndValue
{
get
{
return this.fiveEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.fiveEndValue = value;
OnPropertyChanged("FiveEndValue");
}
}
public int SixEndValue
{
get
{
return this.sixEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.sixEndValue = value;
OnPropertyChanged("SixEndValue");
}
}
public int SevenEndValue
{
get
{
return this.sevenEndValue;
}
set
{
if (!userTimeGetData && UserTimeChecked && totalStartValue != value)
{
UserTimeChecked = false;
}
if (value != TotalEndValue)
{
DynChangedTotalSlider();
}
this.sevenEndValue = value;
OnPropertyChanged("SevenEndValue");
}
}
#endregion
#region 游戏限制
public bool GameLimitStart
{
get
{
return this.gameLimitStart;
}
set
{
this.gameLimitStart = value;
if (GameLimitDatas.Count != 0)
{
StaticFunction.UpdateGameLimitItem(value);
}
OnPropertyChanged("GameLimitStart");
}
}
/// <summary>
/// 关于游戏限制列表数据
/// </summary>
public ListObject GameLimitItemData
{
get
{
return this.gameLimitItemData;
}
set
{
this.gameLimitItemData = value;
OnPropertyChanged("GameLimitItemData");
}
}
#endregion
#region 账户密码
public bool ModifyMasterIsEnabled
{
get
{
return this.modifyMasterIsEnabled;
}
set
{
this.modifyMasterIsEnabled = value;
OnPropertyChanged("ModifyMasterIsEnabled");
}
}
public bool ModifyChildIsEnabled
{
get
{
return this.modifyChildIsEnabled;
}
set
{
this.modifyChildIsEnabled = value;
OnPropertyChanged("ModifyChildIsEnabled");
}
}
public string COldNewPwdSame
{
get
{
return this.cOldNewPwdSame;
}
set
{
this.cOldNewPwdSame = value;
OnPropertyChanged("COldNewPwdSame");
}
}
public string MoldNewPwdSame
{
get
{
return this.mOldNewPwdSame;
}
set
{
this.mOldNewPwdSame = value;
OnPropertyChanged("MoldNewPwdSame");
}
}
public string oldMasterPwd { get; set; }
public string oldChildPwd { get; set; }
private Window main
{
get
{
return HostView as Window;
}
}
public string MasterOldPwd
{
get
{
return this.masterOldPwd;
}
set
{
this.masterOldPwd = value;
OnPropertyChanged("MasterOldPwd");
}
}
public string MasterNewPwd
{
get
{
return this.masterNewPwd;
}
set
{
this.masterNewPwd = value;
OnPropertyChanged("MasterNewPwd");
}
}
public string NewComfirmPwd
{
get
{
return this.newComfirmPwd;
}
set
{
this.newComfirmPwd = value;
OnPropertyChanged("NewComfirmPwd");
}
}
public string ChildOldPwd
{
get
{
return this.childOldPwd;
}
set
{
this.childOldPwd = value;
OnPropertyChanged("ChildOldPwd");
}
}
public string ChildNewPwd
{
get
{
return this.childNewPwd;
}
set
{
this.childNewPwd = value;
OnPropertyChanged("ChildNewPwd");
}
}
public string ChildNewComfirmPwd
{
get
{
return this.childnewComfirmPwd;
}
set
{
this.childnewComfirmPwd = value;
OnPropertyChanged("ChildNewComfirmPwd");
}
}
public bool CNewIsEnabled
{
get
{
return this.cNewIsEnabled;
}
set
{
this.cNewIsEnabled = value;
OnPropertyChanged("CNewIsEnabled");
}
}
public bool CNewConfirmIsEnabled
{
get
{
return this.cNewConfirmIsEnabled;
}
set
{
this.cNewConfirmIsEnabled = value;
OnPropertyChanged("CNewConfirmIsEnabled");
}
}
#endregion
#region 命令
public ICommand CPSelectDetailCmd { get; set; }
public ICommand GetPhoneNumValidateCmd { get; set; }
public ICommand UpdatePhoneNumCmd { get; set; }
public ICommand KeyWordCmd { get; set; }
public ICommand KeyWordDelCmd { get; set; }
public ICommand BlackCmd { get; set; }
public ICommand BlackDelCmd { get; set; }
public ICommand ImgDayUpDownCommand { get; set; }
public ICommand ImgDayUpCmd { get; set; }
public ICommand ImgSplitMuniteUpCommand { get; set; }
public ICommand ImgSplitMuniteDownCommand { get; set; }
public ICommand VideoDayUpDownCommand { get; set; }
public ICommand VideoDayUpCmd { get; set; }
public ICommand VideoSplitMuniteUpCommand { get; set; }
public ICommand VideoSplitMuniteDownCommand { get; set; }
public ICommand ClickAllCmd { get; set; }
public ICommand VideoClickAllCmd { get; set; }
public ICommand VideoDelCmd { get; set; }
public ICommand NavOutSideThreeParttwoChildTwoCmd { get; private set; }
public ICommand NavOutSideThreeParttwoChildOneCmd { get; private set; }
public ICommand NavOutSideTwoPartthreeCmd { get; private set; }
public ICommand NavOutSidetwoTabPartSecondCmd { get; private set; }
public ICommand ModifyMasterPwd { get; private set; }
public ICommand ModifyChildPwd { get; private set; }
public ICommand GameLimitAddCmd { get; private set; }
public ICommand GameLimitDelCmd { get; private set; }
public ICommand ScreenHotsDelCmd { get; private set; }
#endregion
#region 公共方法
void GetComputerPhoneSelectData()
{
if (LeftTabOnePart==0)
{
ThreadPool.QueueUserWorkItem((state) =>
{
if (StartDateTime.CompareTo(EndDataTime) == 0 && StartDateTime.ToShortDateString() == DateTime.Now.ToShortDateString())
{
IsSelectedC = System.Windows.Visibility.Visible;
List<DBObject_SexInfo> sexList = ClientDB.GetSexInfoRecordByDateTime(StartDateTime, EndDataTime);
BadUrl = sexList.Where(c => c.BlnIsURL == true).Count();
SensitiveWord = sexList.Where(c => c.BlnIsURL == false).Count();
}
else
{
IsSelectedC = System.Windows.Visibility.Collapsed;
}
int totalCount = ClientDB.GetAccountInfoListByTime(StartDateTime, EndDataTime).Sum(c => c.IOnlineTime);
UserComputerHour = (totalCount / 60);
UserComputerMinute = (totalCount - UserComputerHour * 60);
//计算机录像个数
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.VideoDirectoryStr).ToList();
int VideoConut = 0;
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imageFile = new FileInfo(filelist[i]);
if (imageFile.Name.Contains("A"))
{
if (StartDateTime.Date.CompareTo(imageFile.CreationTime.Date) > 0 || EndDataTime.Date.CompareTo(imageFile.CreationTime.Date) < 0)
{
continue;
}
VideoConut += 1;
}
}
ComputerVideoCount = VideoConut;
//计算机截图张数
List<string> ImageList = Directory.GetFiles(WelreTro.Comm.ConstObject.ImgDirectoryStr).ToList();
int ImgConut = 0;
for (int i = 0; i < ImageList.Count; i++)
{
FileInfo imageFile = new FileInfo(ImageList[i]);
if (imageFile.Name.Contains("A"))
{
if (StartDateTime.Date.CompareTo(imageFile.CreationTime.Date) > 0 || EndDataTime.Date.CompareTo(imageFile.CreationTime.Date) < 0)
{
continue;
}
ImgConut += 1;
}
}
ComputerImgCount = ImgConut / 2;
});
}
else
{
ThreadPool.QueueUserWorkItem((state) =>
{
if (StartDateTime.CompareTo(EndDataTime) == 0 && StartDateTime.ToShortDateString() == DateTime.Now.ToShortDateString())
{
IsSelectedP = System.Windows.Visibility.Visible;
}
else
{
IsSelectedP = System.Windows.Visibility.Collapsed;
}
//手机录像个数
List<string> ImageList = Directory.GetFiles(WelreTro.Comm.ConstObject.VideoDirectoryStr).ToList();
int imgCount = 0;
for (int i = 0; i < ImageList.Count; i++)
{
FileInfo imgFile = new FileInfo(ImageList[i]);
if (!imgFile.Name.Contains("A"))
{
if (StartDateTime.Date.CompareTo(imgFile.CreationTime.Date) > 0 || EndDataTime.Date.CompareTo(imgFile.CreationTime.Date) < 0)
{
continue;
}
imgCount += 1;
}
}
PhoneVideo = imgCount;
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.ImgDirectoryStr).ToList();
int filecount = 0;
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imgFile = new FileInfo(filelist[i]);
if (!imgFile.Name.Contains("A"))
{
if (StartDateTime.Date.CompareTo(imgFile.CreationTime.Date) > 0 || EndDataTime.Date.CompareTo(imgFile.CreationTime.Date) < 0)
{
continue;
}
filecount += 1;
}
}
PhoneImg = filecount / 2;
TelNetForbiddenPlayer = ClientDB.GetServerOrderCountByDate(6, StartDateTime, EndDataTime);
TelNetLimitClose = ClientDB.GetServerOrderCountByDate(5,StartDateTime, EndDataTime);
TelnetControlClose = ClientDB.GetServerOrderCountByDate(2, StartDateTime, EndDataTime);
});
}
}
void InitDataobject()
{
StaticFunction.event_NotifyMobileRegsterCode -= StaticFunction_event_NotifyMobileRegsterCode;
StaticFunction.event_NotifyMobileRegsterCode += StaticFunction_event_NotifyMobileRegsterCode;
StaticFunction.event_NotifyServerOrderAction -= StaticFunction_event_NotifyMobileAction;
StaticFunction.event_NotifyServerOrderAction += StaticFunction_event_NotifyMobileAction;
if (WelreTro.Comm.ConstObject.objConnect != null) WelreTro.Comm.ConstObject.objConnect.client.Close();
WelreTro.Comm.ConstObject.objConnect = new ConnectClient();
var result = StaticFunction.ConnectToServer();
if (result)
{
StaticFunction.event_NotifyMobileAction -= StaticFunction_event_NotifyMobileAction;
StaticFunction.event_NotifyMobileAction += StaticFunction_event_NotifyMobileAction;
}
StaticFunction.WriteRunLog("客户端启动主程序【服务器连接--3】");
}
void StaticFunction_event_NotifyMobileAction()
{
StaticFunction.WriteRunLog("检测手机端是否激活");
}
void StaticFunction_event_NotifyMobileRegsterCode(string strCode)
{
StaticFunction.WriteRunLog("进行交互-收到-【验证码】");
}
void objTimer_Tick(object sender, EventArgs e)
{
}
private int countSecond { get; set; }
private DispatcherTimer disTimer { get; set; }
void getPhoneNumValidate()
{
if (string.IsNullOrEmpty(NewPhoneNum))
{
return;
}
InitDataobject();
string phoneStr = NewPhoneNum;
if (!string.IsNullOrEmpty(phoneStr))
{
countSecond = 90;
if (disTimer != null) disTimer.Stop();
disTimer = new DispatcherTimer();
disTimer.Interval = new TimeSpan(0, 0, 0, 1);
disTimer.Tick += new EventHandler(disTimer_Tick);
disTimer.Start();
string code = SysSettingOperate.GetSysSettingConfig().ObjSystemInfo.StrCPUCode;
if (!string.IsNullOrEmpty(code))
{
WelreTro.Comm.ConstObject.objConnect.Protocol_PCRequestPhoneCheckCode(phoneStr, code);
}
}
}
void disTimer_Tick(object sender, EventArgs e)
{
if (countSecond == 0)
{
ValidatePN = true;
((FuctionNav)getObject).getvaliNum.Content = "免费获取验证码";
disTimer.Stop();
}
else
{
ValidatePN = false;
if (((FuctionNav)getObject).getvaliNum.Dispatcher.CheckAccess())
{
((FuctionNav)getObject).getvaliNum.Content = string.Format("验证码已发出（{0}）", countSecond);
}
else
{
((FuctionNav)getObject).getvaliNum.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
{
((FuctionNav)getObject).getvaliNum.Content = string.Format("验证码已发出（{0}）", countSecond);
}));
}
countSecond -= 1;
}
}
void updatePhoneNumCmd()
{
if (string.IsNullOrEmpty(PhoneNumValidate))
{
MessageBox.Show("验证码不能为空！！");
return;
}
if (PhoneNumValidate == WelreTro.Comm.ConstObject.PhoneNumValData)
{
string newPhoneNum = NewPhoneNum;
List<AccountLinked> alList = new List<AccountLinked>();
AccountLinked al = new AccountLinked();
al.objType = LinkedType.phone;
al.strNumber = NewPhoneNum;
alList.Add(al);
if (AccountLinkedOperate.UpdataLinkedNumberConfig(alList))
{
disTimer.Stop();
MessageBox.Show("修改成功!!");
PhoneNum = "";
NewPhoneNum = "";
PhoneNumValidate = "";
}
else
{
MessageBox.Show("修改失败!!");
return;
}
WelreTro.Comm.ConstObject.objConnect.Protocol_PCModifyPhoneNum(SysSettingOperate.GetSysSettingConfig().ObjSystemInfo.StrCPUCode, newPhoneNum);
StaticFunction.ActionClient(newPhoneNum);
}
else
{
MessageBox.Show("验证码不正确,请重新输入！！");
}
}
#region  上网拦截  关键词匹配 黑名单 的全部设置
void keywordcmd()
{
this.KeyWordChecked = false;
DialogResult addkeyword = Expansions.DialogShow(this.main, false);
if (addkeyword.Result)
{
if (string.IsNullOrEmpty(addkeyword.Data))
{
return;
}
if (KeyWordData.Where(c => c.ContentStr == addkeyword.Data).Count() > 0)
{
return;
}
SexSentitiveDataObject newKeyword = new SexSentitiveDataObject()
{
ContentStr = addkeyword.Data
};
KeyWordData.Add(newKeyword);
SexFilterOperate.UpdataSexFilterConfig_Add(addkeyword.Data, SexFilterOperate.sexType.keyword);
}
}
void keywordDelcmd()
{
if (KeyWordItem != null)
{
var blackNameStr = KeyWordItem.ContentStr;
KeyWordData.Remove(KeyWordItem);
ConfigSetting.SexFilterOperate.UpdataSexFilterConfig_Delete(blackNameStr, SexFilterOperate.sexType.keyword);
}
}
void blackDelCmd()
{
if (BlackItem != null)
{
var blackNameStr = BlackItem.ContentStr;
BlackNameData.Remove(BlackItem);
ConfigSetting.SexFilterOperate.UpdataSexFilterConfig_Delete(blackNameStr, SexFilterOperate.sexType.url);
}
}
void blackCmdCallback()
{
this.BlackNameChecked = false;
DialogResult addBlackName = Expansions.DialogShow(this.main, true);
if (addBlackName.Result)
{
if (string.IsNullOrEmpty(addBlackName.Data))
{
return;
}
if (BlackNameData.Where(c => c.ContentStr == addBlackName.Data).Count() > 0)
{
return;
}
SexSentitiveDataObject newBlackName = new SexSentitiveDataObject()
{
ContentStr = addBlackName.Data
};
BlackNameData.Add(newBlackName);
//黑名单添加一条记录
SexFilterOperate.UpdataSexFilterConfig_Add(addBlackName.Data, SexFilterOperate.sexType.url);
}
}
#endregion
#region 一、二 录像截图 时间设置
void videoSplitMuniteUpCmd()
{
if (IsStartVideoChecked)
{
initImgVideoChecked = false;
IsStartVideoChecked = false;
}
}
void videoSplitMuniteDownCmd()
{
if (IsStartVideoChecked)
{
initImgVideoChecked = false;
IsStartVideoChecked = false;
}
}
void videoDayUpCmd()
{
if (IsStartVideoChecked)
{
initImgVideoChecked = false;
IsStartVideoChecked = false;
}
}
void videoDayUpDownCmd()
{
if (IsStartVideoChecked)
{
initImgVideoChecked = false;
IsStartVideoChecked = false;
}
}
void imgSplitMuniteDownCmd()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
void imgSplitMuniteUpCmd()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
void ImgDayUpCmdcallb()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
void imgDayUpDownCmd()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
void imgSplitMuniteUpDownCommand()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
void ImgDayUpDownCmd()
{
if (IsStartImgCheckd)
{
initImgVideoChecked = false;
IsStartImgCheckd = false;
}
}
#endregion
#region 一、二 截图录像 列表
void videoClickAllCmdCallback()
{
foreach (VideoObject item in VideoData)
{
item.IsSelected = VideoAllChecked;
}
}
void clickAllCmdCallback()
{
foreach (ListObject item in ScreenHotsData)
{
item.IsSelected = ScreenHotAllChecked;
}
}
void videoDelCmdCallback()
{
List<VideoObject> videoList = VideoData.Where(c => c.IsSelected == true).ToList();
foreach (var item in videoList)
{
string imgStr = item.VideoPath;
VideoData.Remove(item);
FileInfo imgfile = new FileInfo(imgStr);
imgfile.Delete();
}
if (VideoData.Count == 0 && VideoAllChecked)
{
VideoAllChecked = false;
}
}
void screenHotsDelCmd()
{
List<ListObject> screenList = ScreenHotsData.Where(c => c.IsSelected == true).ToList();
foreach (var item in screenList)
{
string imgStr = item.ImageSource;
string imgtypeStr = item.ThumialImgPath;
ScreenHotsData.Remove(item);
FileInfo imgfile = new FileInfo(imgStr);
imgfile.Delete();
FileInfo imgtypefile = new FileInfo(imgtypeStr);
imgtypefile.Delete();
}
if (ScreenHotsData.Count == 0 && ScreenHotAllChecked)
{
ScreenHotAllChecked = false;
}
}
#endregion
void GetComputerDetail()
{
}
void navOutSideThreeParttwoChildOneCmd()
{
OutSideTab = 2;
LeftTabThreePart = 1;
InSideThreeTwoTab = 0;
}
void navOutSideThreeParttwoChildTwoCmd()
{
OutSideTab = 2;
LeftTabThreePart = 1;
InSideThreeTwoTab = 1;
}
void navOutSidetwoTabPartSecondCmd()
{
OutSideTab = 1;
LeftTabTwoPart = 2;
}
void navOutSidetwoTabPartThreeCmd()
{
OutSideTab = 1;
LeftTabTwoPart = 3;
}
#region 初始化及列表处理
void InitCollection()
{
GameLimitDatas = new ObservableCollection<ListObject>();
ScreenHotsData = new ObservableCollection<ListObject>();
VideoData = new ObservableCollection<VideoObject>();
UrlInterreptData = new ObservableCollection<SexSentitiveDataObject>();
BlackNameData = new ObservableCollection<SexSentitiveDataObject>();
KeyWordInterreptData = new ObservableCollection<SexSentitiveDataObject>();
KeyWordData = new ObservableCollection<SexSentitiveDataObject>();
}
void GetVideoData()
{
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.VideoDirectoryStr).ToList();
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imageFile = new FileInfo(filelist[i]);
if (imageFile.Extension.ToLower() == ".mp4")
{
VideoObject item = new VideoObject();
item.IsSelected = false;
item.VideoPath = imageFile.FullName;
item.FuVM = this;
//地址
item.DefaultVideoImage = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\Resource\\Images\\ScreenShots\\DefaultVideoImg.png";
VideoData.Add(item);
}
}
}
void GetScreenHotsData()
{
List<string> filelist = Directory.GetFiles(WelreTro.Comm.ConstObject.ImgDirectoryStr).ToList();
for (int i = 0; i < filelist.Count; i++)
{
FileInfo imageFile = new FileInfo(filelist[i]);
if (!imageFile.Name.Contains("S"))
{
ListObject item = new ListObject();
item.IsSelected = false;
item.ImageSource = imageFile.FullName;
item.FuctionVM = this;
//地址
item.ThumialImgPath = WelreTro.Comm.ConstObject.ImgDirectoryStr + "\\" + imageFile.Name + "S" + imageFile.Extension;
ScreenHotsData.Add(item);
}
}
}
private void getLimitAddCmd()
{
GameLimitStart = false;
System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
dialog.RestoreDirectory = true;
dialog.Multiselect = true;
dialog.Filter = "(*.exe)|*.exe";
dialog.FilterIndex = 1;
if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
{
ThreadPool.QueueUserWorkItem((state) =>
{
ListObject obj;
for (int i = 0; i < dialog.FileNames.Length; i++)
{
if (GameLimitDatas.Where(c => c.FilePath == dialog.FileNames[i] && c.Name == dialog.SafeFileNames[i]).Count() > 0)
{
System.Windows.MessageBox.Show(string.Format("{0}项已添加！", dialog.SafeFileNames[i]));
continue;
}
obj = new ListObject()
{
IsSelected = false,
FilePath = dialog.FileNames[i],
Name = dialog.SafeFileNames[i],
IsEnabledItem= gameLimitStart
};
StaticFunction.InsertGameLimitItem(obj);
Invoke(new GameLimitEver(GameLimitItem), obj);
Thread.Sleep(1000);
}
});
}
}
private void getLimitDelCmd()
{
if (GameLimitItemData != null)
{
StaticFunction.DelGameLimitItem(GameLimitItemData);
this.GameLimitDatas.Remove(GameLimitItemData);
}
}
void GameLimitItem(ListObject loItem)
{
GameLimitDatas.Add(loItem);
}
void RemoveGameLimitItem(ListObject loItem)
{
GameLimitDatas.Remove(loItem);
}
#endregion
private void modifyChildPwdCmd()
{
Account at = new Account()
{
StrType = "1",
StrName = ChildNewPwd
};
if (StaticFunction.UpdataAccountInfo(at))
{
MessageBox.Show("修改成功！！");
ChildOldPwd = "";
ChildNewPwd = "";
ChildNewComfirmPwd = "";
}
}
private void modifyMasterPwdCmd()
{
Account at = new Account()
{
StrType = "0",
StrName = MasterNewPwd
};
if (StaticFunction.UpdataAccountInfo(at))
{
MessageBox.Show("修改成功!");
MasterOldPwd = "";
MasterNewPwd = "";
NewComfirmPwd = "";
}
else
{
MessageBox.Show("修改失败!!");
}
}
void GetPhoneNum()
{
}
public string GetMasterPwd { get; set; }
public string GetChildPwd { get; set; }
private void GetAccountData()
{
string XmlPath = WelreTro.Comm.ConstObject.strApplicationStartPath + ConfigSetting.ConstObject.strConfigFile_Account;
if (File.Exists(XmlPath))
{
if (accountList.Count() != 0)
{
accountList.Clear();
}
XmlNodeList xnList = StaticFunction.GetXmlList("AccountConfig.xml");
Account at;
foreach (XmlNode item in xnList)
{
at = new Account()
{
StrType = item.Attributes["type"].Value.ToString(),
StrName = StaticFunction.MD5Decrypt(item.Attributes["name"].Value.ToString())
};
accountList.Add(at);
}
foreach (Account item in accountList)
{
if (item.StrType == "0")
{
GetMasterPwd = item.StrName;
}
else
{
GetChildPwd = item.StrName;
}
}
}
}
public string Error
{
get
{
return "";
}
}
public string this[string columnName]
{
get
{
if (columnName.Equals("MasterOldPwd"))
{
if (string.IsNullOrEmpty(MasterOldPwd))
{
ModifyMasterIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(MasterOldPwd, @"^[a-zA-Z0-9]{6,20}$"))
{
ModifyMasterIsEnabled = false;
return "密码长度为6-20位，必须设置字母与数字组合，不区分大小写！";
}
if (!MasterOldPwd.Equals(GetMasterPwd.ToString()))
{
ModifyMasterIsEnabled = false;
return "输入的原密码不正确!";
}
}
else if (columnName.Equals("MasterNewPwd"))
{
if (string.IsNullOrEmpty(MasterNewPwd))
{
ModifyMasterIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(MasterNewPwd, @"^[a-zA-Z0-9]{6,20}$"))
{
ModifyMasterIsEnabled = false;
MoldNewPwdSame = "密码长度为6-20位建议设置字母与数字组合，不区分大小写。";
return "不符合规则";
}
if (MasterNewPwd.Equals(MasterOldPwd) && MasterOldPwd.Equals(GetMasterPwd))
{
MoldNewPwdSame = "新密码与原密码不允许一致";
ModifyMasterIsEnabled = false;
OnPropertyChanged("NewComfirmPwd");
return "不允许一致";
}
if (!MasterNewPwd.Equals(NewComfirmPwd))
{
MoldNewPwdSame = "新密码与确认密码不一致";
ModifyMasterIsEnabled = false;
OnPropertyChanged("NewComfirmPwd");
return Error;
}
OnPropertyChanged("NewComfirmPwd");
return Error;
}
else if (columnName.Equals("NewComfirmPwd"))
{
if (string.IsNullOrEmpty(NewComfirmPwd))
{
ModifyMasterIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(NewComfirmPwd, @"^[a-zA-Z0-9]{6,20}$"))
{
ModifyMasterIsEnabled = false;
return "密码长度为6-20位，不区分大小写！";
}
if (!NewComfirmPwd.Equals(MasterNewPwd))
{
ModifyMasterIsEnabled = false;
MoldNewPwdSame = "新密码与确认密码不一致!!";
return "新密码与确认密码不一致!!";
}
}
else if (columnName.Equals("ChildOldPwd"))
{
if (string.IsNullOrEmpty(ChildOldPwd))
{
ModifyChildIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(ChildOldPwd, @"^[a-zA-Z0-9]{3,20}$"))
{
ModifyChildIsEnabled = false;
return "密码长度为3-20位，必须设置字母与数字组合，不区分大小写！";
}
if (!ChildOldPwd.Equals(GetChildPwd))
{
ModifyChildIsEnabled = false;
return "输入的原密码不正确!";
}
}
else if (columnName.Equals("ChildNewPwd"))
{
if (!string.IsNullOrEmpty(ChildNewPwd))
{
if (string.IsNullOrEmpty(ChildNewPwd))
{
ModifyChildIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(ChildNewPwd, @"^[a-zA-Z0-9]{3,20}$"))
{
ModifyChildIsEnabled = false;
COldNewPwdSame = "密码长度为3-20位建议设置字母与数字组合，不区分大小写。";
return "密码长度为3-20位建议设置字母与数字组合，不区分大小写。";
}
if (ChildNewPwd.Equals(ChildOldPwd) && ChildOldPwd.Equals(GetChildPwd))
{
COldNewPwdSame = "新密码与原密码不允许一致";
ModifyChildIsEnabled = false;
OnPropertyChanged("ChildNewComfirmPwd");
return "新密码与原密码不允许一致";
}
if (!ChildNewPwd.Equals(ChildNewComfirmPwd))
{
COldNewPwdSame = "新密码与确认密码不一致";
ModifyChildIsEnabled = false;
OnPropertyChanged("ChildNewComfirmPwd");
return Error;
}
OnPropertyChanged("ChildNewComfirmPwd");
return Error;
}
}
else if (columnName.Equals("ChildNewComfirmPwd"))
{
if (string.IsNullOrEmpty(ChildNewComfirmPwd))
{
ModifyChildIsEnabled = false;
return Error;
}
if (!System.Text.RegularExpressions.Regex.IsMatch(ChildNewComfirmPwd, @"^[a-zA-Z0-9]{3,20}$"))
{
ModifyChildIsEnabled = false;
return "密码长度为3-20位，不区分大小写！";
}
if (!ChildNewComfirmPwd.Equals(ChildNewPwd))
{
ModifyChildIsEnabled = false;
COldNewPwdSame = "新密码与确认密码不一致!!";
return "新密码与确认密码不一致!!";
}
}
else if (columnName.Equals("NewPhoneNum"))
{
if (string.IsNullOrEmpty(NewPhoneNum))
{
ModifyPhoneNumConfirm = false;
ValidatePN = false;
return Error;
}
string patternNumber = @"^[0-9]*$";
string patternBit = @"^\d{11}$";
string patternSelect = @"^1[3|7|5|8][0-9]\d{8}$";
if (!System.Text.RegularExpressions.Regex.IsMatch(NewPhoneNum, patternNumber) || !System.Text.RegularExpressions.Regex.IsMatch(NewPhoneNum, patternBit) || !System.Text.RegularExpressions.Regex.IsMatch(NewPhoneNum, patternSelect))
{
ModifyPhoneNumConfirm = false;
ValidatePN = false;
return "手机号不正确";
}
if (NewPhoneNum.Equals(PhoneNum))
{
ValidatePN = false;
ModifyPhoneNumConfirm = false;
return "手机号与原手机号一致！！";
}
ValidatePN = true;
return Error;
}
else if (columnName.Equals("PhoneNumValidate"))
{
if (string.IsNullOrEmpty(PhoneNumValidate))
{
ModifyPhoneNumConfirm = false;
return Error;
}
string patternNumber = @"^[0-9]*$";
string patternBit = @"^\d{6}$";
if (!System.Text.RegularExpressions.Regex.IsMatch(PhoneNumValidate, patternNumber) || !System.Text.RegularExpressions.Regex.IsMatch(PhoneNumValidate, patternBit))
{
ModifyPhoneNumConfirm = false;
return "验证码不正确";
}
if (!WelreTro.Comm.ConstObject.PhoneNumValData.Equals(PhoneNumValidate))
{
ModifyPhoneNumConfirm = false;
return "验证码不正确";
}
}
cofirmIsEnabled();
ccofirmIsEnabled();
confirmIsPhoneNum();
return Error;
}
}
private void confirmIsPhoneNum()
{
if (string.IsNullOrEmpty(NewPhoneNum) || string.IsNullOrEmpty(PhoneNumValidate))
{
ModifyPhoneNumConfirm = false;
return;
}
else
{
if (PhoneNum.Equals(NewPhoneNum) || !WelreTro.Comm.ConstObject.PhoneNumValData.Equals(PhoneNumValidate))
{
ModifyPhoneNumConfirm = false;
}
else
{
ModifyPhoneNumConfirm = true;
}
}
}
private void cofirmIsEnabled()
{
if (string.IsNullOrEmpty(MasterOldPwd) || string.IsNullOrEmpty(NewComfirmPwd) || string.IsNullOrEmpty(MasterNewPwd))
{
ModifyMasterIsEnabled = false;
return;
}
else
{
if (!MasterOldPwd.Equals(GetMasterPwd) || !NewComfirmPwd.Equals(MasterNewPwd) || MasterNewPwd.Equals(MasterOldPwd))
{
ModifyMasterIsEnabled = false;
return;
}
else if (MasterOldPwd.Equals(GetMasterPwd) && !NewComfirmPwd.Equals(MasterNewPwd) && !MasterNewPwd.Equals(MasterOldPwd))
{
ModifyMasterIsEnabled = true;
}
else
{
ModifyMasterIsEnabled = true;
}
}
}
private void ccofirmIsEnabled()
{
if (string.IsNullOrEmpty(ChildOldPwd) || string.IsNullOrEmpty(ChildNewPwd) || string.IsNullOrEmpty(ChildNewComfirmPwd))
{
ModifyChildIsEnabled = false;
return;
}
else
{
if (!ChildOldPwd.Equals(GetChildPwd) || !ChildNewComfirmPwd.Equals(ChildNewPwd) || ChildNewPwd.Equals(ChildOldPwd))
{
ModifyChildIsEnabled = false;
return;
}
else if (ChildOldPwd.Equals(GetChildPwd) && !ChildNewComfirmPwd.Equals(ChildNewPwd) && !ChildNewPwd.Equals(ChildOldPwd))
{
ModifyChildIsEnabled = true;
}
else
{
ModifyChildIsEnabled = true;
}
}
}
#endregion
#region 三 时间段设置
#region 总开始值
private void TotalStartTimeSetChanged(int value)
{
this.OneStartValueSet = value;
this.TwoStartValueSet = value;
this.ThreeStartValueSet = value;
this.FourStartValueSet = value;
this.FiveStartValueSet = value;
this.SixStartValueSet = value;
this.SevenStartValueSet = value;
}
private void TotalStartTimeChanged(int value)
{
this.OneStartValue = value;
this.TwoStartValue = value;
this.ThreeStartValue = value;
this.FourStartValue = value;
this.FiveStartValue = value;
this.SixStartValue = value;
this.SevenStartValue = value;
}
#endregion
#region 总结束值变化
private void TotalEndTimeChanged(int value)
{
this.OneEndValue = value;
this.TwoEndValue = value;
this.ThreeEndValue = value;
this.FourEndValue = value;
this.FiveEndValue = value;
this.SixEndValue = value;
this.SevenEndValue = value;
}
#endregion
#region 实时总开始总结束
/// <summary>
/// 分项时间段变化时 总开始时间调整为0 总结束时间调整为100
/// </summary>
private void DynChangedTotalSlider()
{
TotalST = true;
TotalET = true;
TotalStartValue = 0;
TotalST = true;
TotalET = true;
if (TotalEndValue != 100)
{
TotalEndValue = 100;
}
}
private void DynChangedNetTotalSlider()
{
TotalNST = true;
TotalNET = true;
TotalStartValueSet = 0;
TotalNST = true;
TotalNET = true;
if (TotalEndValueSet != 100)
{
TotalEndValueSet = 100;
}
}
#endregion
#endregion
#region 工具方法
private ConfigSetting.Comm.AutoScreenSetting GetImgVideoSetting()
{
return new AutoScreenSetting()
{
ObjCapture =
{
BlnEnable = this.IsStartImgCheckd,
IAutoTime = int.Parse(((FuctionNav)getObject).screenhotminute.Value.ToString()),
IClearTime = int.Parse(((FuctionNav)getObject).screenHotsimgDay.Value.ToString())
},
ObjVedio =
{
BlnEnable = this.IsStartVideoChecked,
IAutoTime = int.Parse(((FuctionNav)getObject).videominute.Value.ToString()),
IClearTime = int.Parse(((FuctionNav)getObject).videoimgDay.Value.ToString())
}
};
}
#endregion
private delegate void GameLimitEver(ListObject lo);
private delegate void GetListObjectEvent(ListObject item);
private delegate void ScreenHotVideoEvent(ListObject item);
private delegate void SexSentitiveDataEvent(SexSentitiveDataObject item);
}
}
