/*
 * Shows a titled, scrollable list of SexSentitiveDataObject items. DataHeader and ForbiddenData
 * are dependency properties whose setters also copy the value into headerTxt and listBoxData.
 */
namespace WelreTro.Components
{
    using System.Collections.ObjectModel;

    using WelreTro.Entity;
    using WelreTro.Comm;

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    /// <summary>
    /// 网址过滤
    /// </summary>
    public partial class UrlWord : UserControl   
    {
        public static readonly DependencyProperty DataHeaderProperty =
                                       DependencyProperty.Register("DataHeader", typeof(string), typeof(UrlWord),
                                                                   new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty ForbiddenDataProperty =
                                     DependencyProperty.Register("ForbiddenData", typeof(ObservableCollection<SexSentitiveDataObject>), typeof(UrlWord),
                                                                 new PropertyMetadata(Extention.ValueChanged));

        /// <summary>
        /// 标题
        /// </summary>
        public string DataHeader
        {
            get { return (string)GetValue(DataHeaderProperty); }
            set 
            { 
               // The copy into headerTxt happens in this setter, so it follows assignments made
               // through DataHeader.
               SetValue(DataHeaderProperty, value);

               this.headerTxt.Text = value;
            }
        }

        /// <summary>
        /// 禁用数据集合
        /// </summary>
        public ObservableCollection<SexSentitiveDataObject> ForbiddenData
        {
            get { return (ObservableCollection<SexSentitiveDataObject>)GetValue(ForbiddenDataProperty); }
            set 
            { 
                SetValue(ForbiddenDataProperty, value);

                // The list uses the collection object itself, so adding to or removing from that
                // ObservableCollection updates listBoxData without setting the property again.
                this.listBoxData.ItemsSource = value;
            }
        }

        public UrlWord()
        {
            this.InitializeComponent();
        }

        private void item_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, and subtracting it
            // scrolls up; for example, one notch with Delta 120 moves the offset from 300 to 180.
            startItemScrollPanel.ScrollToVerticalOffset(startItemScrollPanel.VerticalOffset - e.Delta);
        }
    }
}
