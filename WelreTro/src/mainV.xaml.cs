/*
 * Main window that also places an icon in the system tray, whose menu can show the window again or
 * quit. Quitting from the tray saves the settings as initialized when a CPU code and an order
 * number exist. It then closes the first process whose name contains WelreTro, which also starts
 * the guard, and shuts the application down. The window's close button hides the icon, shuts down
 * and starts the guard directly. StartSysguard is shared by both exit paths.
 */
using ConfigSetting;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using WelreTro.Comm;
using WelreTro.Views;

namespace WelreTro
{
    /// <summary>
    /// MainV.xaml 的交互逻辑
    /// </summary>
    public partial class MainV : System.Windows.Window
    {
        NotifyIcon objNotifyIcon = null;
        public MainV()
        {
            InitializeComponent();
            // The view model is given this window instance.
            this.DataContext = new ViewModel.MainVM(this);
            InitNotifyIcon();
        }

        #region 托盘设置
        private void InitNotifyIcon()
        {
            //1、加载托盘上要显示的图标的路径
            string path = System.IO.Path.Combine(Comm.ConstObject.strApplicationStartPath, @"Resource\Images\Logo\logoNew.ico");
            //2、加载托盘上要显示的文字
            objNotifyIcon = new System.Windows.Forms.NotifyIcon();
            // FindResource throws if the mainV.ProcName key is missing, which would stop this
            // constructor.
            objNotifyIcon.BalloonTipText = this.FindResource("mainV.ProcName").ToString();
            objNotifyIcon.Text = this.FindResource("mainV.ProcName").ToString();
            objNotifyIcon.Icon = new System.Drawing.Icon(path);
             
            #region //托盘绑定事件
            objNotifyIcon.Visible = true;
            // Shows BalloonTipText with a 1000 ms timeout.
            objNotifyIcon.ShowBalloonTip(1000);
            objNotifyIcon.MouseClick += new MouseEventHandler(notifyIcon_MouseClick);

            MenuItem item1 = new MenuItem(this.FindResource("mainV.menuDisplayUI").ToString());
            item1.Click += new EventHandler(item1_Click);

            MenuItem item2 = new MenuItem(this.FindResource("mainV.quit").ToString());
            item2.Click += new EventHandler(item2_Click);

            MenuItem[] items = new MenuItem[] { item1, item2 };
            // The WinForms context menu opens on a right-click of the tray icon.
            objNotifyIcon.ContextMenu = new ContextMenu(items);
           #endregion 
        }
        void item2_Click(object sender, EventArgs e)
        {
            try
            {
                ConfigSetting.Comm.SysSetting sysSetting = SysSettingOperate.GetSysSettingConfig();
                // The flag is set and saved only while it is still false and both codes are
                // present. On the next start, App then opens MainV instead of AccountSet.
                if ((!sysSetting.ObjSystemInfo.BlnIsInit) &&
                (!string.IsNullOrEmpty(sysSetting.ObjSystemInfo.StrCPUCode)) &&
                (!string.IsNullOrEmpty(sysSetting.ObjSystemInfo.StrOrderNum))
                )
                {

                    sysSetting.ObjSystemInfo.BlnIsInit = true;
                    SysSettingOperate.UpdataSystemSettingConfig(sysSetting);
                }

                // Only the first process whose name contains "WelreTro" is asked to close, and the
                // guard starts once for it. Close only releases the Process handle. With no match,
                // the guard is not started here.
                Process[] arrayProcess = Process.GetProcesses();
                foreach (Process p in arrayProcess)
                {
                    if (p.ProcessName.Contains("WelreTro"))
                    {
                        p.CloseMainWindow();
                        p.Close();
                        StartSysguard();
                        break;
                    }
                }

                // Hiding the icon before shutdown stops it from staying in the tray after the
                // process ends.
                objNotifyIcon.Visible = false;
                if (System.Windows.Application.Current != null)
                {
                    System.Windows.Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                // Any failure, e.g. a null settings object, is logged, and the icon is hidden and
                // the app shut down anyway.
                StaticFunction.WriteRunLog(string.Format("退出失败：{0}", ex.Message));
                objNotifyIcon.Visible = false;
                System.Windows.Application.Current.Shutdown();
            }
        }

        void item1_Click(object sender, EventArgs e)
        {
            // Restores a minimized or hidden window and brings back its taskbar button.
            WindowState = WindowState.Normal;
            this.Visibility = Visibility.Visible;
            ShowInTaskbar = true;
        }

        void notifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 基本控件事件

        private void onMove(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                this.DragMove();
            }
            catch (Exception)
            { ;}
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown does not return before StartSysguard, so the guard is still started after
            // the shutdown is requested.
            objNotifyIcon.Visible = false;
            App.Current.Shutdown();
            StartSysguard();
        }

        private void minbtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void testbtn_Click(object sender, RoutedEventArgs e)
        {  
        }

        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {
            winHelp objwinHelp = new winHelp();
            // ShowDialog blocks this window until the help window is closed.
            objwinHelp.ShowDialog();   
        }
        #endregion

        /// <summary>
        /// start sysguard, then kill and restart ZENRELIN
        /// </summary>
        private void StartSysguard()
        {
            // Starts sysguard.exe with "initStart", then kills every ZENRELIN process and starts a
            // new one. Any exception, such as a missing executable, is swallowed and the remaining
            // steps are skipped.
            try
            {
                string processPath = System.IO.Path.Combine(Comm.ConstObject.strApplicationStartPath, "sysguard.exe");
                Process.Start(processPath, "initStart");

                // GetProcessesByName matches the process name without the .exe extension.
                Process[] temp = Process.GetProcessesByName("ZENRELIN");
                foreach (Process p in temp)
                {
                    p.Kill();
                }

                // ZENRELIN.exe is resolved from the AppDomain base directory, while sysguard.exe
                // uses strApplicationStartPath.
                processPath = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "ZENRELIN.exe");
                Process.Start(processPath);

            }
            catch (Exception)
            {
            }
        }
    }
}
