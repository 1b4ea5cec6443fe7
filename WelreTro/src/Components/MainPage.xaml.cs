/*
 * Provides the main page, whose feature buttons hand their clicks to commands supplied by the
 * host. Seven ICommand dependency properties hold those commands. Each private click handler reads
 * one of them and runs it with a null parameter, or does nothing when it is unset. After loading
 * the markup, the constructor fills the version and company text from the object returned by
 * ConfigSetting.AboutMeOperate.GetAboutMeConfigInfo. The handlers share no state, so clicks may
 * come in any order.
 */
namespace WelreTro.Components
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using WelreTro.Comm;


    /// <summary>
    /// 主页面控件
    /// </summary>
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// All seven command properties are registered the same way: type ICommand, owner MainPage,
        /// Extention.ValueChanged as the change callback, and no default value. Each therefore
        /// reads null until it is set.
        /// </summary>
        public static readonly DependencyProperty MainMonitorRecordProperty =
                   DependencyProperty.Register("MainMonitorRecord", typeof(ICommand), typeof(MainPage),
                                               new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainScreenRecordProperty =
                                  DependencyProperty.Register("MainScreenRecord", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainSexProperty =
                                  DependencyProperty.Register("MainSex", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainPlanTimeProperty =
                                  DependencyProperty.Register("MainPlanTime", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainForbidGameProperty =
                                  DependencyProperty.Register("MainForbidGame", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainKeepEyEProperty =
                                  DependencyProperty.Register("MainKeepEyE", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty MainAccountSetProperty =
                                  DependencyProperty.Register("MainAccountSet", typeof(ICommand), typeof(MainPage),
                                                              new PropertyMetadata(Extention.ValueChanged));


        /// <summary>
        /// 监控记录
        /// </summary>
        public ICommand MainMonitorRecord
        {
            // The wrappers only cast GetValue and call SetValue, so a binding that sets the
            // dependency property directly lands in the same store the click handlers read.
            get { return (ICommand)GetValue(MainMonitorRecordProperty); }
            set { SetValue(MainMonitorRecordProperty, value); }
        }

        /// <summary>
        /// 屏幕记录
        /// </summary>
        public ICommand MainScreenRecord
        {
            get { return (ICommand)GetValue(MainScreenRecordProperty); }
            set { SetValue(MainScreenRecordProperty, value); }
        }

        /// <summary>
        /// 性敏感
        /// </summary>
        public ICommand MainSex
        {
            get { return (ICommand)GetValue(MainSexProperty); }
            set { SetValue(MainSexProperty, value); }
        }

        /// <summary>
        /// 计划时间
        /// </summary>
        public ICommand MainPlanTime
        {
            get { return (ICommand)GetValue(MainPlanTimeProperty); }
            set { SetValue(MainPlanTimeProperty, value); }
        }

        /// <summary>
        /// 游戏禁止
        /// </summary>
        public ICommand MainForbidGame
        {
            get { return (ICommand)GetValue(MainForbidGameProperty); }
            set { SetValue(MainForbidGameProperty, value); }
        }

        /// <summary>
        /// 护眼
        /// </summary>
        public ICommand MainKeepEyE
        {
            get { return (ICommand)GetValue(MainKeepEyEProperty); }
            set { SetValue(MainKeepEyEProperty, value); }
        }

        /// <summary>
        /// 账号设置
        /// </summary>
        public ICommand MainAccountSet
        {
            get { return (ICommand)GetValue(MainAccountSetProperty); }
            set { SetValue(MainAccountSetProperty, value); }
        }

        /// <summary>
        /// InitializeComponent must run first, because it assigns the named elements versionName
        /// and company; touching them earlier would hit null references.
        /// </summary>
        public MainPage()
        {
            this.InitializeComponent();
            // Only strProductVersion and strCompanyName_zh are read from the returned object, and
            // anything the call throws propagates out of the constructor.
            ConfigSetting.Comm.AboutMe objAboutMe = ConfigSetting.AboutMeOperate.GetAboutMeConfigInfo();
            this.versionName.Text = objAboutMe.strProductVersion;
            this.company.Text = objAboutMe.strCompanyName_zh;
        }

        /// <summary>
        /// MainAccountSet is read at click time, not at construction, so a command bound or
        /// replaced after the page is built is still the one that runs.
        /// </summary>
        private void accountSet_Click(object sender, RoutedEventArgs e)
        {
            if (MainAccountSet != null)
            {
                MainAccountSet.Execute(null);
            }
        }

        /// <summary>
        /// The eye-care button maps to MainKeepEyE; as in every handler here, Execute is called
        /// directly with null, with no CanExecute call in between.
        /// </summary>
        private void keeyeye_Click(object sender, RoutedEventArgs e)
        {
            if (MainKeepEyE != null)
            {
                MainKeepEyE.Execute(null);
            }
        }

        /// <summary>
        /// Runs MainForbidGame; the null check makes an unbound button a no-op instead of a
        /// NullReferenceException.
        /// </summary>
        private void forbidGame_Click(object sender, RoutedEventArgs e)
        {
            if (MainForbidGame != null)
            {
                MainForbidGame.Execute(null);
            }
        }

        /// <summary>
        /// The parameter is null, so the command gets no hint of the sender; the property it is
        /// bound to, MainPlanTime, is its only link to this button.
        /// </summary>
        private void plantime_Click(object sender, RoutedEventArgs e)
        {
            if (MainPlanTime != null)
            {
                MainPlanTime.Execute(null);
            }
        }

        /// <summary>
        /// Runs MainSex under the same null-check pattern as the other handlers.
        /// </summary>
        private void sex_Click(object sender, RoutedEventArgs e)
        {
            if (MainSex != null)
            {
                MainSex.Execute(null);
            }
        }

        private void screenRecord_Click(object sender, RoutedEventArgs e)
        {
            if (MainScreenRecord != null)
            {
                MainScreenRecord.Execute(null);
            }
        }

        /// <summary>
        /// The handler name monitoRecord and the property MainMonitorRecord are spelled
        /// differently, so search by property when tracing which button fires which command.
        /// </summary>
        private void monitoRecord_Click(object sender, RoutedEventArgs e)
        {
            if (MainMonitorRecord != null)
            {
                MainMonitorRecord.Execute(null);
            }
        }
    }
}
