/*
 * Backs the main window's home screen. On construction it initialises the client database and
 * creates one command per feature. Each feature command hides the element fetched as "mainPage",
 * shows "fuctionNav", and sets OutSideTab on that element's FuctionNavVM data context to a fixed
 * index from 0 to 6. MainPageCmd reverses the visibility swap.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DSClient_Database;
namespace WelreTro.ViewModel
{
    public class MainVM : BaseVM 
    {
        #region 数据库操作
        /// <summary>
        /// 数据库操作
        /// </summary>
        private void ConnDB()
        {
            // Runs from the constructor before IniCmd, so both database calls finish before the
            // view can invoke any command.
            ClientDB.DatabaseOperateInitData();
            ClientDB.CreateDatabaseFile();
        } 
        #endregion
        private Window MainWindow { get { return HostView as Window; } }
        #region 绑定属性
        public ICommand MainMoniRecordCmd { get; private set; }
        public ICommand MainScreenRecordCmd { get; private set; }
        public ICommand MainSexCmd { get; private set; }
        public ICommand MainPlanTimeCmd { get; private set; }
        public ICommand MainForbidGameCmd { get; private set; }
        public ICommand MainKeepEyECmd { get; private set; }
        public ICommand MainAccountSetCmd { get; private set; }
        public ICommand MainPageCmd { get; private set; }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hostView"></param>
        public MainVM(object hostView)
            : base(hostView)
        {
            ConnDB();
            IniCmd();
        } 
        #endregion
        #region 各个功能的命令执行
        private void IniCmd()
        {
            // The tab indexes follow the declaration order of the properties: MoniRecord is 0 and
            // AccountSet is 6.
            MainMoniRecordCmd = new Interactivity.RelayCommand(mainMRcmd);
            MainScreenRecordCmd = new Interactivity.RelayCommand(mainSRcmd);
            MainSexCmd = new Interactivity.RelayCommand(mainSexcmd);
            MainPlanTimeCmd = new Interactivity.RelayCommand(mainPTcmd);
            MainForbidGameCmd = new Interactivity.RelayCommand(mainFGcmd);
            MainKeepEyECmd = new Interactivity.RelayCommand(mainKEcmd);
            MainAccountSetCmd = new Interactivity.RelayCommand(mainAScmd);
            MainPageCmd = new Interactivity.RelayCommand(mainPagecmd);
        }
        /// <summary>
        /// 隐藏主页面，在功能页面打开第 iTab 个页签
        /// </summary>
        private void ShowFuctionNav(int iTab)
        {
            FindControl("mainPage").Visibility = Visibility.Collapsed;
            // The cast below requires fuctionNav's DataContext to be a FuctionNavVM.
            FrameworkElement objNav = FindGeneric<FrameworkElement>("fuctionNav");
            objNav.Visibility = Visibility.Visible;
            ((FuctionNavVM)objNav.DataContext).OutSideTab = iTab;
        }
        /// <summary>
        /// 返回主页面
        /// </summary>
        private void mainPagecmd(object obj)
        {
            // OutSideTab keeps its last value here, and the next feature command overwrites it.
            FindControl("fuctionNav").Visibility = Visibility.Collapsed;
            FindControl("mainPage").Visibility = Visibility.Visible;
        }
        private void mainMRcmd(object obj)
        {
            ShowFuctionNav(0);
        }
        private void mainSRcmd(object obj)
        {
            ShowFuctionNav(1);
        }
        private void mainSexcmd(object obj)
        {
            ShowFuctionNav(2);
        }
        private void mainPTcmd(object obj)
        {
            ShowFuctionNav(3);
        }
        private void mainFGcmd(object obj)
        {
            ShowFuctionNav(4);
        }
        private void mainKEcmd(object obj)
        {
            ShowFuctionNav(5);
        }
        private void mainAScmd(object obj)
        {
            ShowFuctionNav(6);
        } 
        #endregion

    }
}
