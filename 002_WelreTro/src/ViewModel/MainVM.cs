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
        } 
        #endregion
        #region 各个功能的命令执行
        private void IniCmd()
        {
            MainMoniRecordCmd = new Interactivity.RelayCommand(mainMRcmd);
            MainScreenRecordCmd = new Interactivity.RelayCommand(mainSRcmd);
            MainSexCmd = new Interactivity.RelayCommand(mainSexcmd);
            MainPlanTimeCmd = new Interactivity.RelayCommand(mainPTcmd);
            MainForbidGameCmd = new Interactivity.RelayCommand(mainFGcmd);
            MainKeepEyECmd = new Interactivity.RelayCommand(mainKEcmd);
            MainAccountSetCmd = new Interactivity.RelayCommand(mainAScmd);
        }
        private void mainMRcmd(object obj)
        {

        }
        private void mainSRcmd(object obj)
        {

        }
        private void mainSexcmd(object obj)
        {

        }
        private void mainPTcmd(object obj)
        {

        }
        private void mainFGcmd(object obj)
        {

        }
        private void mainKEcmd(object obj)
        {

        }
        private void mainAScmd(object obj)
        {

        } 
        #endregion

    }
}
