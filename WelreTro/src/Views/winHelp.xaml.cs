/*
 * Help window that fills five question panels from the help file when it loads and keeps at most
 * one panel expanded. The answers come from a dictionary keyed by fixed names. A click on a panel
 * first collapses all five to 30 high and then grows the clicked one to 160.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace WelreTro.Views
{
    /// <summary>
    /// winHelp.xaml 的交互逻辑
    /// </summary>
    public partial class winHelp : System.Windows.Window
    {
        Dictionary<string, string> objTextList;
        public winHelp()
        {
            InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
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
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each of the five keys is read with the indexer. Once the dictionary has any entry,
            // it must contain action_app, password_diffict, password_modify, record_content and
            // capture, or a KeyNotFoundException is thrown.
            objTextList = ConfigSetting.HelpOperate.GetHelpFileContent();

            // With a null or empty dictionary the panels keep their defaults from the XAML.
            if ((objTextList != null) && (objTextList.Keys.Count > 0))
            {
                this.action_app.StrQuestion = "1.如何激活手机app才能使用远程操控电脑？";
                this.action_app.StrAnswer = objTextList["action_app"];

                this.password_diffect.StrQuestion = "2.客户端家长密码与孩子密码的权限有什么区别？";
                this.password_diffect.StrAnswer = objTextList["password_diffict"];

                this.password_modify.StrQuestion = "3.如何修改家长登陆密码，孩子登陆密码？";
                this.password_modify.StrAnswer = objTextList["password_modify"];

                this.watcher_record.StrQuestion = "4. 监控运行记录的功能都是什么？";
                this.watcher_record.StrAnswer = objTextList["record_content"];

                this.capture_screen.StrQuestion = "5. 抓屏记录的功能都是什么？";
                this.capture_screen.StrAnswer = objTextList["capture"];
            }
        }

        private void action_app_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Collapsing first means only the clicked panel ends up open.
            InitCtrlState();
            (sender as Components.UC_Question).Height = 160;
            (sender as Components.UC_Question).txtQuestion_MouseLeftButtonUpTest();
        }

        private void InitCtrlState()
        {
            // 30 is the collapsed height. The click handler sets 160 for the expanded panel.
            this.action_app.Height = 30;
            this.action_app.InitCtrlState();
            this.password_diffect.Height = 30;
            this.password_diffect.InitCtrlState();
            this.password_modify.Height = 30;
            this.password_modify.InitCtrlState();
            this.watcher_record.Height = 30;
            this.watcher_record.InitCtrlState();
            this.capture_screen.Height = 30;
            this.capture_screen.InitCtrlState();
        }
    }
}
