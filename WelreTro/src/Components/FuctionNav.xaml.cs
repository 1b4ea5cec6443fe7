/*
 * Code-behind for a navigation and media panel. It exposes a bindable item collection and a
 * return-to-main-page command, creates a FuctionNavVM around itself as its DataContext, and
 * records the application's start directory. Buttons switch nested tab controls to fixed pages.
 * Double-clicks on toggle buttons pass the file path in the button's Tag to the Windows
 * full-screen image viewer or to Windows Media Player.
 */
using ConfigSetting;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using WPF.DazzleUI2.Controls;
using WelreTro.Comm;
using WelreTro.Entity;


namespace WelreTro.Components
{
    /// <summary>
    /// FuctionNav.xaml 的交互逻辑
    /// </summary>
    public partial class FuctionNav : UserControl
    {
        /// <summary>
        /// The view model is built with a reference to this control and also serves as its
        /// DataContext, so XAML bindings resolve against it.
        /// </summary>
        private WelreTro.ViewModel.FuctionNavVM fnvm;

        public ObservableCollection<ListObject> LimitGameDatas
        {
            get { return (ObservableCollection<ListObject>)GetValue(LimitGameDatasProperty); }
            set
            {
                SetValue(LimitGameDatasProperty, value);
                // This line runs only when the property is assigned through this wrapper from
                // code, because bindings, styles and XAML values call SetValue directly and skip
                // it.
                listBox.ItemsSource = value;
            }
        }
        public static readonly DependencyProperty LimitGameDatasProperty =
           DependencyProperty.Register("LimitGameDatas", typeof(ObservableCollection<ListObject>), typeof(FuctionNav), new PropertyMetadata(new PropertyChangedCallback(Extention.ValueChanged)));
      
        public ICommand MainPageCommand
        {
            get { return (ICommand)GetValue(MainPageCommandProperty); }
            set { SetValue(MainPageCommandProperty, value); }
        }
        public static readonly DependencyProperty MainPageCommandProperty =
          DependencyProperty.Register("MainPageCommand", typeof(ICommand), typeof(FuctionNav), new PropertyMetadata(new PropertyChangedCallback(Extention.ValueChanged)));

        public FuctionNav()
        {
            this.InitializeComponent();
            // InitializeComponent must run first, so named elements already exist when the view
            // model receives this control.
            this.fnvm = new ViewModel.FuctionNavVM(this);
            this.DataContext = this.fnvm;
            // Stores the folder of the running executable in shared static configuration, so
            // D:\App\Main.exe gives D:\App. The value is rewritten each time an instance is
            // constructed.
            ConfigSetting.ConstObject.strApplicationStartPath = System.IO.Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
        }

        private void returnMainPage_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no command is bound, and the command always receives a null
            // parameter.
            if (MainPageCommand != null)
            {
                MainPageCommand.Execute(null);
            }
        }
        private void item_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, usually 120 per notch, so
            // subtracting it scrolls up. For example, offset 300 with Delta 120 becomes 180.
            ScrollPanel.ScrollToVerticalOffset(ScrollPanel.VerticalOffset - e.Delta);
        }

        private void startVideo_Checked(object sender, RoutedEventArgs e)
        {           
        }

        private void startVideo_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void startScreen_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void startScreen_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void startSex_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void startSex_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void anotherReason_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void anotherReason_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void nowending_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void nowending_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void noFunction_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void noFunction_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void slower_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void slower_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        private void uninstall_Click(object sender, RoutedEventArgs e)
        {
          
        }

        private void urlBtn_Click(object sender, RoutedEventArgs e)
        {
            // Selects page 2 of the outer tabs, page 1 of the left tabs, then the first inner
            // page. wordBtn_Click follows the same path but ends on inner page 1.
            ountSideTab.SelectedIndex = 2;
            leftTabThreePart.SelectedIndex = 1;
            inSideThreetwoTab.SelectedIndex = 0;
        }

        private void wordBtn_Click(object sender, RoutedEventArgs e)
        {
            ountSideTab.SelectedIndex = 2;
            leftTabThreePart.SelectedIndex = 1;
            inSideThreetwoTab.SelectedIndex = 1;
        }

        private void ToggleButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Process pro = new Process();
             pro.StartInfo.FileName = "rundll32.exe";
            // The ImageView_Fullscreen entry of shimgvw.dll opens the path held in the clicked
            // button's Tag. The sender must be a ToggleButton with a Tag set, or this line throws.
            pro.StartInfo.Arguments = @"C:\WINDOWS\system32\shimgvw.dll,ImageView_Fullscreen " + (sender as ToggleButton).Tag.ToString();
            pro.StartInfo.UseShellExecute = true;
            pro.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            pro.Start();
            // Dispose releases only this Process object's resources, and the started viewer keeps
            // running.
            pro.Dispose();
        }

        private void videotbn_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Process process = new Process();
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = @"C:\Program Files\Windows Media Player\wmplayer.exe";
            // The Tag path is quoted so that a path with spaces reaches the player as one argument
            // after /Open.
            psi.Arguments = string.Format(@"/Open ""{0}""", (sender as ToggleButton).Tag.ToString());
            process.StartInfo = psi;
            process.Start();
            process.Dispose();
        }

    }
}
