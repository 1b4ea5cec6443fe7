/*
 * Account setup window. On load it records the executable's folder and opens the shared server
 * connection. The user can then request a phone check code, which is sent together with the first
 * Ethernet adapter's MAC. Once the typed code equals ConstObject.PhoneNumValData, the client is
 * activated with the phone number. The check-code request goes through ConstObject.objConnect,
 * which is created only by InitDataobject during Window_Loaded, so that load step must run before
 * the buttons are used. The remaining handlers minimize the window, shut down the application,
 * drag the window and toggle the warning panel.
 */
using DS_Connect;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Input;
using WelreTro.Comm;
using WelreTro.ViewModel;

namespace WelreTro.Views
{
    /// <summary>
    /// AccountSet.xaml 的交互逻辑
    /// </summary>
    public partial class AccountSet : Window
    {
        public AccountSet()
        {
            InitializeComponent();

            // The view model is given this window instance itself.
            this.DataContext = new AccountVM(this);
        }

        /// <summary>
        /// Creates the shared connection client first. The mobile-notify handler is attached only
        /// when ConnectToServer succeeds, so a failed connect leaves no subscriber and is only
        /// logged; it is detached when the window closes.
        /// </summary>
        private void InitDataobject()
        {
            // A new client replaces whatever the shared static field held, so later calls such as
            // Protocol_PCRequestPhoneCheckCode go through this instance.
            ConstObject.objConnect = new ConnectClient();
            bool bConnect = StaticFunction.ConnectToServer();
            if (bConnect)
            {
                StaticFunction.event_NotifyMobileAction += StaticFunction_event_NotifyMobileAction;
                this.Closed += (sender, e) => StaticFunction.event_NotifyMobileAction -= StaticFunction_event_NotifyMobileAction;
            }
            // This log line is written whether or not the connection succeeded.
            StaticFunction.WriteRunLog(@"客户端启动主程序【服务器连接--3】");
        }

        void StaticFunction_event_NotifyMobileAction()
        {
            StaticFunction.WriteRunLog(@"检测手机端是否激活");
        }

        #region 退出登录
        private void minbtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole application, not just this window.
            App.Current.Shutdown();
        }
        /// <summary>
        /// 移动主窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onMove(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException when the left mouse button is not
                // pressed, so that case is swallowed.
                this.DragMove();
            }
            catch (Exception)
            { ;}
        }
        /// <summary>
        /// 获取黄色图片时的提示文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The warning panel toggles between 0 and 85 high, and the window grows or shrinks by
            // the same 85 so the other rows keep their size, e.g. 640 -> 725 -> 640.
            if (masterKnowWarn.Height == 85)
            {
                this.masterKnowWarn.Height = 0;
                this.Height = this.Height - 85;
            }
            else
            {
                this.masterKnowWarn.Height = 85;
                this.Height = this.Height + 85;
            }
        }
        #endregion

        private void getvaliNum_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is sent, and no message is shown, when the phone box is empty or no Ethernet
            // adapter is found.
            if (!string.IsNullOrEmpty(txtPhone.Text))
            {
                string strCartMac = GetAdapterInfo_NetCartMac();
                if (!string.IsNullOrEmpty(strCartMac))
                {
                    ConstObject.objConnect.Protocol_PCRequestPhoneCheckCode(txtPhone.Text, strCartMac);
                }
            }
        }

        /// <summary>
        /// 获取网卡地址
        /// </summary>
        /// <returns></returns>
        static string GetAdapterInfo_NetCartMac()
        {
            // Adapters are checked in the order the system reports them. Wireless and other types
            // are skipped.
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            string netMardMac = string.Empty;
            foreach (NetworkInterface adapter in adapters)
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet) //判断是否为以太网卡
                {
                    // PhysicalAddress.ToString gives upper-case hex digits with no separators,
                    // e.g. 001A2B3C4D5E. An empty string returned by this method means no Ethernet
                    // adapter was found.
                    netMardMac = adapter.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return netMardMac;
        }

        private void setPwdConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Exact, case-sensitive comparison with the stored code. On a mismatch nothing
            // happens.
            if (txtRegCode.Text == ConstObject.PhoneNumValData)
            {
                StaticFunction.ActionClient(txtPhone.Text);
            }
        }

        private void setPwdConfirm_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Repeats the click handler's check and activation for the mouse-up preview event.
            if (txtRegCode.Text == ConstObject.PhoneNumValData)
            {
                StaticFunction.ActionClient(txtPhone.Text);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //1、获取客户端的安装目录
                ConfigSetting.ConstObject.strApplicationStartPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                //2、连接数据服务器
                InitDataobject();
            }
            catch (Exception)
            {
                
                // The catch only rethrows, so a failure in the path lookup or in InitDataobject
                // still leaves Window_Loaded.
                throw;
            }

        }
    }
}
