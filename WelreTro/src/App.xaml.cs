/*
 * On startup, records the folder of the running executable, creates the video and screenshot
 * folders, and loads the saved system settings. The settings decide the first window. The main
 * window opens when no settings load, or when they are marked initialized and hold both a CPU code
 * and an order number. Otherwise the account setup window opens.
 */
using ConfigSetting;
using System.IO;
using System.Windows;
using System.Diagnostics;
using WelreTro.Views;

namespace WelreTro
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            //1、获取客户端的安装目录
            ConstObject.strApplicationStartPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            //   录像和截图目录
            Comm.Expansions.CreateFolder(Comm.ConstObject.VideoDirectoryStr);
            // Both folders are created before the settings load, so they exist whichever window
            // opens first.
            Comm.Expansions.CreateFolder(Comm.ConstObject.ImgDirectoryStr);
            //2、加载配置文件，检测客户端是否初始化过

            ConfigSetting.Comm.SysSetting objSysSetting = SysSettingOperate.GetSysSettingConfig();

            // A null settings object also leads to the main window. Only a loaded object whose
            // init flag is false, or whose CPU code or order number is empty, opens AccountSet.
            if ((objSysSetting == null)
                || (objSysSetting.ObjSystemInfo.BlnIsInit &&
                !string.IsNullOrEmpty(objSysSetting.ObjSystemInfo.StrCPUCode) &&
                !string.IsNullOrEmpty(objSysSetting.ObjSystemInfo.StrOrderNum)))
            {
                //初始化过程，执行，显示登陆界面
                MainV mainWindow = new MainV();
                mainWindow.Show();
            }
            else
            {
                //没有初始化，载入设置界面
                AccountSet acc = new AccountSet();
                acc.Show();
            }
        }
    }
}
