/*
 * Drives an account-setup form. It validates a parent password, a child password and an 11-digit
 * phone number through IDataErrorInfo, asks the server for an SMS verification code, and on
 * confirm stores the passwords and phone number and pairs the client with the server. The
 * validation indexer both returns error text and recomputes ConfirmIsEanbled through
 * GetConfirmIsEnabled. GetPhoneNumValData connects when needed, sends the code request with the
 * first Ethernet MAC address, and starts a one-second DispatcherTimer that counts 90 seconds down
 * on the host AccountSet's button. Two server-notification handlers replace this window with
 * MainV, guarded by the static blnIsShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelreTro.Comm;
using WelreTro.Entity;
using DS_Connect;
using System.Windows.Threading;
using WelreTro.Views;
using System.Net.NetworkInformation;
using ConfigSetting.Comm;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;
using Account = WelreTro.Entity.Account;
namespace WelreTro.ViewModel
{
    /// <summary>
    /// WPF bindings that validate data errors query the indexer below on each property change; that
    /// query also changes ConfirmIsEanbled and ChildCompareVis.
    /// </summary>
    public class AccountVM : BaseVM, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Holds the same host view passed to the base; disTimer_Tick casts it to AccountSet, so
        /// the countdown needs the host to be that type.
        /// </summary>
        public object objCtrl { get; set; }
        #region 类成员
        /// <summary>
        /// The constructor subscribes to Closed through this property, so the host view must be a
        /// Window.
        /// </summary>
        private Window main { get { return HostView as Window; } }
        /// <summary>
        /// Starts true; the validation indexer turns it off whenever a field fails, and
        /// GetConfirmIsEnabled recomputes it from all five fields.
        /// </summary>
        private bool confirmIsEanbled = true;

        public bool ConfirmIsEanbled
        {
            get { return confirmIsEanbled; }
            set
            {
                confirmIsEanbled = value;
                OnPropertyChanged("ConfirmIsEanbled");
            }
        }
        #endregion
        #region 绑定属性
        /// <summary>
        /// Made Visible when the child password equals the parent password, and Collapsed again
        /// once they differ.
        /// </summary>
        private Visibility childCompareVis = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// 显示孩子密码与家长密码不相同的提示框
        /// </summary>
        public Visibility ChildCompareVis
        {
            get { return childCompareVis; }
            set
            {
                childCompareVis = value;
                OnPropertyChanged("ChildCompareVis");
            }
        }
        private string familyPw;
        /// <summary>
        /// 家长密码
        /// </summary>
        public string FamilyPw
        {
            get { return familyPw; }
            set
            {
                familyPw = value;
                OnPropertyChanged("FamilyPw");
            }
        }
        private string familyConfirmPw;
        /// <summary>
        /// 家长确认密码
        /// </summary>
        public string FamilyConfirmPw
        {
            get { return familyConfirmPw; }
            set
            {
                familyConfirmPw = value;
                OnPropertyChanged("FamilyConfirmPw");
            }
        }
        private string childPw;
        /// <summary>
        /// 孩子密码
        /// </summary>
        public string ChildPw
        {
            get { return childPw; }
            set
            {
                childPw = value;
                OnPropertyChanged("ChildPw");
            }
        }
        private string childConfirmPw;
        /// <summary>
        /// 孩子确认密码
        /// </summary>
        public string ChildConfirmPw
        {
            get { return childConfirmPw; }
            set
            {
                childConfirmPw = value;
                OnPropertyChanged("ChildConfirmPw");
            }
        }
        private string phoneNum;
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNum
        {
            get { return phoneNum; }
            set
            {
                phoneNum = value;
                OnPropertyChanged("PhoneNum");
            }
        }
        /// <summary>
        /// Compared on save against ConstObject.PhoneNumValData.
        /// </summary>
        private string phoneNumValidate;
        /// <summary>
        /// 验证码
        /// </summary>
        public string PhoneNumValidate
        {
            get { return phoneNumValidate; }
            set
            {
                phoneNumValidate = value;
                OnPropertyChanged("PhoneNumValidate");
            }
        }
        private bool isEnabledConfirm;
        /// <summary>
        /// 控制确定和取消按钮的按下状态
        /// </summary>
        public bool IsEnabledConfirm
        {
            get { return isEnabledConfirm; }
            set
            {
                isEnabledConfirm = value;
                OnPropertyChanged("IsEnabledConfirm");
            }
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hostView"></param>
        public AccountVM(object hostView)
            : base(hostView)
        {
            objCtrl = hostView;
            ConfirmCmd = new Interactivity.Command(saveAccountData);
            GetValidateCommand = new Interactivity.Command(GetPhoneNumValData);
            // StaticFunction's events are static and keep a reference to this instance, so the
            // window's Closed handler below detaches every handler added here and in
            // saveAccountData.
            StaticFunction.event_NotifyMobileRegsterCode += new StaticFunction.NotifyMobileRegsterCode(StaticFunction_event_NotifyMobileRegsterCode);
            StaticFunction.event_NotifyServerOrderAction += new StaticFunction.NotifyServerOrderAction(StaticFunction_event_NotifyMobileAction);
            main.Closed += (sender, e) =>
            {
                StaticFunction.event_NotifyMobileRegsterCode -= StaticFunction_event_NotifyMobileRegsterCode;
                StaticFunction.event_NotifyServerOrderAction -= StaticFunction_event_NotifyMobileAction;
                // Removes the handler saveAccountData may have added; removing a delegate that was
                // never added leaves a C# event unchanged.
                StaticFunction.event_NotifyServerOrderAction -= StaticFunction_event_NotifyServerOrderAction;
            };
           
        }

        #region 接收自动提交后的保存提示
        /// <summary>
        /// Handles a server order notification by hiding this window, opening MainV and closing
        /// this window. Because blnIsShow is static, this happens only for the first notification,
        /// even across later AccountVM instances.
        /// </summary>
        void StaticFunction_event_NotifyMobileAction()
        {
            if (!blnIsShow)
            {
                Invoke(new Action(() =>
                {
                    main.Visibility = Visibility.Hidden;
                    main.ShowInTaskbar = false;
                    MainV mian = new MainV();
                    mian.Show();
                    main.Close();
                }));
                blnIsShow = true;
            }
         }
        #endregion  
        private void StaticFunction_event_NotifyMobileRegsterCode(string strCode)
        {
           
           
        }
        void objTimer_Tick(object sender, EventArgs e)
        {   
        }
        #endregion
        #region 保存信息到本地的方法
        /// <summary>
        /// 保存信息到本地的方法
        /// </summary>
        private void saveAccountData()
        {
            // ConstObject.PhoneNumValData holds either the received code or this registered-phone
            // marker, so the marker is checked before any code comparison.
            if (ConstObject.PhoneNumValData.Equals("手机号已注册"))
            {
                MessageBox.Show("手机号已注册！！");
                return;
            }
            #region 验证验证码
            // The entered code must equal the stored one exactly with ordinal, case-sensitive
            // String.Equals; for example, "123456 " with a trailing space does not match "123456".
            if (string.IsNullOrEmpty(PhoneNumValidate) || !PhoneNumValidate.Equals(ConstObject.PhoneNumValData))
            {
                MessageBox.Show("短信验证码不正确！！");
                return;
            }
            #endregion
            #region 保存数据
            //保存家长密码
            Account accountFamilyPw = new Account
            {
                StrType = "0",                            //密码
                StrName = FamilyPw,                       //密码内容
            };
            StaticFunction.UpdataAccountInfo(accountFamilyPw);
            //保存孩子密码
            Account accountChildPw = new Account
            {
                StrType = "1",                            //密码
                StrName = ChildPw,                        //密码内容
            };
            StaticFunction.UpdataAccountInfo(accountChildPw);
            //保存手机号
            List<AccountLinked> itemlist = new List<AccountLinked>();

            // The single phone entry is wrapped in a list because UpdataLinkedNumberConfig takes a
            // list.
            AccountLinked item = new AccountLinked()
                {
                    objType = LinkedType.phone,    //类型
                    strNumber = PhoneNum,           //内容
                };
                itemlist.Add(item);

            // Sets the start path to the running executable's directory plus a trailing backslash
            // before the config write; for example, dir\app.exe gives "dir\".
            ConfigSetting.ConstObject.strApplicationStartPath = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\";
            ConfigSetting.AccountLinkedOperate.UpdataLinkedNumberConfig(itemlist);
#endregion


            #region 自动连客户端和向服务器发送配对信息
            // If the connection is up, pairing is sent at once. Otherwise any stale client is
            // closed, ConnectToServer is retried, and pairing is sent only if that returns true.
            if ((ConstObject.objConnect!=null)&&ConstObject.objConnect.client.Connected)
            {
                StaticFunction.ActionClient(PhoneNum);
            }
            else
            {
                if (ConstObject.objConnect != null)
                {
                    ConstObject.objConnect.client.Close();
                }
                bool blnConnFlag = StaticFunction.ConnectToServer();
                // Removing before adding keeps a single subscription, however many times save
                // runs.
                StaticFunction.event_NotifyServerOrderAction -= StaticFunction_event_NotifyServerOrderAction;
                StaticFunction.event_NotifyServerOrderAction += new StaticFunction.NotifyServerOrderAction(StaticFunction_event_NotifyServerOrderAction);
                if (blnConnFlag)
                {
                    StaticFunction.ActionClient(PhoneNum);
                }
            }
           #endregion
         
        }
        #endregion
        #region 接收自动提交后的保存提示
        /// <summary>
        /// Behaves like StaticFunction_event_NotifyMobileAction. Both check the shared static flag,
        /// so whichever fires first switches windows and the other does nothing.
        /// </summary>
        void StaticFunction_event_NotifyServerOrderAction()
        {
            if (!blnIsShow)
            {
                Invoke(new Action(() =>
                {
                    main.Visibility = Visibility.Hidden;
                    main.ShowInTaskbar = false;
                    MainV mian = new MainV();
                    mian.Show();
                    main.Close();
                }));
                blnIsShow = true;
            }
        }
        #endregion
        #region 获取验证码操作
        #region 类成员
        /// <summary>
        /// Static and never reset here, so the switch to MainV happens at most once for the life of
        /// the process.
        /// </summary>
        private static bool blnIsShow=false;//是否显示主窗体
        /// <summary>
        /// Seconds left in the resend lockout, set to 90 on each request.
        /// </summary>
        private int countSecond { get; set; }
        private DispatcherTimer disTimer { get; set; }
        #endregion
        #region 绑定属性
        public ICommand ConfirmCmd
        {
            get;
            set;
        }
        public ICommand GetValidateCommand
        {
            get;
            set;
        }
        #endregion
         /// <summary>
        /// 获取手机号验证码
        /// </summary>
         private void GetPhoneNumValData()
        {
            // Has three branches. With a connected client, it sends the request. With a client
            // that is no longer connected, it reconnects. Without any client, it creates a
            // ConnectClient and connects. The two reconnect paths call this method again only when
            // ConnectToServer returns true.
            if (ConstObject.objConnect!=null)
            {
                #region 如果有连接
                if (ConstObject.objConnect.client.Connected)
                {
                #region 如果手机号不为空时
                    if (!string.IsNullOrEmpty(PhoneNum))
                    {
                        #region N秒内只可获取一次
                        //开始计时为90秒。
                        countSecond = 90;
                        //计时器
                        if (disTimer != null) disTimer.Stop();
                        disTimer = new DispatcherTimer();
                        // With a one-second interval and countSecond at 90, the label counts 90
                        // down to 1 over 90 ticks, and the button re-enables on the next tick,
                        // when the count reaches 0.
                        disTimer.Interval = new TimeSpan(0, 0, 0, 1);
                        disTimer.Tick +=new EventHandler(disTimer_Tick);
                        disTimer.Start();
                    #endregion
                        // Returns an empty string when there is no Ethernet adapter. The timer is
                        // then stopped before its first tick, so the button stays as it was.
                        string strNetCardMac = GetAdapterInfo_NetCartMac();
                        if (!string.IsNullOrEmpty(strNetCardMac))
                        {
                            // Sends the phone number and MAC address to the server.
                            ConstObject.objConnect.Protocol_PCRequestPhoneCheckCode(PhoneNum, strNetCardMac);
                            StaticFunction.WriteRunLog("已向服务器申请手机验证码");
                        }
                        else
                        {
                            disTimer.Stop();
                            MessageBox.Show("未找到以太网卡，无法获取验证码！");
                        }
                    }
                    else
                    {
                        // An empty phone number shows a prompt, and no timer has been started on
                        // this path.
                        MessageBox.Show("请输入手机号！");
                        return;
                    }
                #endregion
                }
                #region 修正
                else
                {
                    // The connection object exists but is disconnected, so it reconnects and, on
                    // success, re-enters the method to take the connected branch.
                    bool blnConnFlag = StaticFunction.ConnectToServer();
                    if (blnConnFlag)
                    {
                        GetPhoneNumValData();
                    }
                }
                #endregion
                #endregion
            }
            else
            {
                #region 没有连接
                //建立连接对象
                ConstObject.objConnect = new DS_Connect.ConnectClient();
                bool blnConnFlag = StaticFunction.ConnectToServer();
                if (blnConnFlag)
                {
                    GetPhoneNumValData();
                }
                #endregion
            }
        }
         #region 控制获取验证码后置灰90秒
         /// <summary>
         /// Trace: at 90 the label shows "(90)" and the count becomes 89; at 1 it shows "(1)" and
         /// the count becomes 0; the next tick restores the button text, enables the button and
         /// stops the timer.
         /// </summary>
         void disTimer_Tick(object sender, EventArgs e)
         {
             #region N秒内只可获取一次
             if (countSecond == 0)
             {
                 ((AccountSet)objCtrl).getvaliNum.IsEnabled = true;
                 ((AccountSet)objCtrl).getvaliNum.Content = "免费获取验证码";
                 disTimer.Stop();
                 return;
             }
             ((AccountSet)objCtrl).getvaliNum.IsEnabled = false;
             // A DispatcherTimer ticks on the dispatcher it was created on, so CheckAccess is
             // normally true. The BeginInvoke path reads countSecond when it runs, after the
             // decrement below, so it would show one less.
             if (((AccountSet)objCtrl).getvaliNum.Dispatcher.CheckAccess())
             {
                 ((AccountSet)objCtrl).getvaliNum.Content =(string.Format("验证码已发出（{0}）", countSecond));
             }
             else
             {
                 ((AccountSet)objCtrl).getvaliNum.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                     new Action(() =>
                     {
                         ((AccountSet)objCtrl).getvaliNum.Content = (string.Format("验证码已发出（{0}）", countSecond));
                     }));

             }
             countSecond -= 1;
             #endregion 
         }
         #endregion
        #endregion
        #region 输入项验证
         /// <summary>
         /// The empty string is the value the indexer returns to mean "no error" for a field.
         /// </summary>
         public string Error
         {
             get { return ""; }
         }
         /// <summary>
         /// Returns a message for an invalid field or "" otherwise. An empty field gives no error
         /// and falls through to the final GetConfirmIsEnabled call, which keeps Confirm off. When
         /// a field changes, the indexer raises PropertyChanged for its paired confirm field so
         /// that field is checked again.
         /// </summary>
         public string this[string columnName]
         {
             get
             {
                 #region   家长密码
                 if (columnName.Equals("FamilyPw"))
                 {
                     if (!String.IsNullOrEmpty(FamilyPw))
                     {
                         // Accepts 6 to 20 ASCII letters or digits; "abc12" fails and "abc123"
                         // passes.
                         if (!Regex.IsMatch(FamilyPw, @"^[a-zA-Z0-9]{6,20}$"))
                         {
                             ConfirmIsEanbled = false;
                             return "密码长度为6-20位，不区分大小写！";
                         }
                         else
                         {
                             // Re-raising FamilyConfirmPw makes the binding re-query the confirm
                             // field, so its mismatch message updates when the parent password
                             // changes.
                             OnPropertyChanged("FamilyConfirmPw");
                             return Error;
                         }
                     }
                 }
                 #endregion
                 #region 确认家长密码
                 else if (columnName.Equals("FamilyConfirmPw"))
                 {
                     if (!String.IsNullOrEmpty(FamilyConfirmPw))
                     {
                         // Format is checked before equality, so a too-short confirm value reports
                         // length rather than a mismatch.
                         if (!Regex.IsMatch(FamilyConfirmPw, @"^[a-zA-Z0-9]{6,20}$"))
                         {
                             return "密码长度为6-20位，不区分大小写！";
                         }
                         if (!string.IsNullOrEmpty(FamilyPw) && !string.IsNullOrEmpty(FamilyConfirmPw))
                         {
                             if (FamilyPw.Equals(FamilyConfirmPw))
                             {
                                 // On a match, the overall Confirm state is recomputed from all
                                 // fields, not just this pair.
                                 GetConfirmIsEnabled();
                                 return Error;
                             }
                             else
                             {
                                 ConfirmIsEanbled = false;
                                 return "两次输入密码不一致";
                             }
                         }

                     }
                 }
                 #endregion
                 #region 孩子密码
                 else if (columnName.Equals("ChildPw"))
                 {
                     if (!String.IsNullOrEmpty(ChildPw))
                     {
                         // Child passwords allow 3 to 20 ASCII letters or digits.
                         if (!Regex.IsMatch(ChildPw, @"^[a-zA-Z0-9]{3,20}$"))
                         {
                             ConfirmIsEanbled = false;
                             return "密码长度为3-20位，不区分大小写！";
                         }
                         // The comparison runs only once a parent password exists; for example,
                         // both set to "abc123" gives the error and shows ChildCompareVis.
                         if (!String.IsNullOrEmpty(FamilyPw))
                         {
                             if (ChildPw.Equals(FamilyPw))
                             {
                                 ConfirmIsEanbled = false;
                                 ChildCompareVis = Visibility.Visible;
                                 return "孩子密码与家长密码不允许一致";
                             }
                             else
                             {
                                 ChildCompareVis = Visibility.Collapsed;
                                 // Re-queries the child confirm field after the child password
                                 // changes.
                                 OnPropertyChanged("ChildConfirmPw");
                                 return Error;
                             }
                         }
                     }
                 }
                 #endregion
                 #region 确认孩子密码
                 else if (columnName.Equals("ChildConfirmPw"))
                 {
                     if (!String.IsNullOrEmpty(ChildConfirmPw))
                     {
                         if (!Regex.IsMatch(ChildConfirmPw, @"^[a-zA-Z0-9]{3,20}$"))
                         {
                             ConfirmIsEanbled = false;
                             return "密码长度为3-20位，不区分大小写！";
                         }
                         if (!String.IsNullOrEmpty(ChildPw) && !string.IsNullOrEmpty(ChildConfirmPw))
                         {
                             if (ChildPw.Equals(ChildConfirmPw))
                             {
                                 GetConfirmIsEnabled();
                                 return Error;
                             }
                             else
                             {
                                 ConfirmIsEanbled = false;
                                 return "两次输入密码不一致";
                             }
                         }
                     }
                 }
                 #endregion
                 #region 手机号
                 else if (columnName.Equals("PhoneNum"))
                 {
                     if (!String.IsNullOrEmpty(PhoneNum))
                     {
                         // The digits-only check rejects any non-digit, so the second digit
                         // accepted is 3, 5, 7 or 8. For example, 13812345678 passes, and
                         // 12812345678 fails.
                         if (!Regex.IsMatch(PhoneNum, "^[0-9]*$")
                             || !Regex.IsMatch(PhoneNum, @"^\d{11}$")
                              || !Regex.IsMatch(PhoneNum, @"^1[3|7|5|8][0-9]\d{8}$"))
                         {
                             ConfirmIsEanbled = false;
                             return "手机号输入不正确";
                         }
                         GetConfirmIsEnabled();
                     }
                 }
                 #endregion
                 // Reached for valid or empty fields that did not return earlier, and for unknown
                 // column names.
                 GetConfirmIsEnabled();
                 return Error;
             }
         }
         #region 是否显示保存项
         /// <summary>
         /// Requires all five fields to be non-empty, then re-runs the indexer's rules on every
         /// field together. Confirm is therefore enabled only when all of them pass at once,
         /// whichever field triggered validation. The phone pattern alone fixes the length at
         /// 1+1+1+8 = 11 characters.
         /// </summary>
         private void GetConfirmIsEnabled()
         {
             if (string.IsNullOrEmpty(FamilyPw)
                        || string.IsNullOrEmpty(FamilyConfirmPw)
                        || string.IsNullOrEmpty(ChildPw)
                        || string.IsNullOrEmpty(ChildConfirmPw)
                        || string.IsNullOrEmpty(PhoneNum))
             {
                 ConfirmIsEanbled = false;
                 return;
             }
             ConfirmIsEanbled = Regex.IsMatch(FamilyPw, @"^[a-zA-Z0-9]{6,20}$") && FamilyPw.Equals(FamilyConfirmPw)
                 && Regex.IsMatch(ChildPw, @"^[a-zA-Z0-9]{3,20}$") && ChildPw.Equals(ChildConfirmPw) && !ChildPw.Equals(FamilyPw)
                 && Regex.IsMatch(PhoneNum, "^[0-9]*$") && Regex.IsMatch(PhoneNum, @"^1[3|7|5|8][0-9]\d{8}$");
         }
         #endregion
        #endregion
        #region 获取网卡物理地址
                /// <summary>
        /// 获取网卡物理地址   
        /// </summary>
        /// <returns></returns>
        static string GetAdapterInfo_NetCartMac()
        {
            // Takes the first Ethernet adapter in GetAllNetworkInterfaces order, whatever its
            // operational status. PhysicalAddress.ToString gives uppercase hex with no separators,
            // such as "001122AABBCC", or an empty string when there is no Ethernet adapter.
            NetworkInterface[] card = NetworkInterface.GetAllNetworkInterfaces();//获取所有网卡
            string macAddress = string.Empty;
            #region 只取以太网卡地址
            foreach (NetworkInterface n in card)
            {
                if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    macAddress = n.GetPhysicalAddress().ToString();
                    break;
                }
            } 
            #endregion
            return macAddress;
        }

        #endregion
    }
}
