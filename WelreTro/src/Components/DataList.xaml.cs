/*
 * Provides a reusable list control that shows a collection of SexSentitiveDataObject items in
 * listBoxData, and exposes a command that the host can bind for item actions. The items and the
 * command are dependency properties, so a parent view can data-bind them. Mouse-wheel events on
 * list rows are forwarded to the outer scroll panel so that scrolling over a row moves the whole
 * list.
 */
using System.Collections.ObjectModel;
using WelreTro.Comm;
using System.Windows;
using System.Windows.Controls;
using WPF.DazzleUI2.Controls;
using System.Windows.Input;
using WelreTro.Entity;
namespace WelreTro.Components
{
    /// <summary>
    /// 家长授权数据显示
    /// </summary>
    public partial class DataList : UserControl
    {
        /// <summary>
        /// 显示数据
        /// </summary>
        public static readonly DependencyProperty ItemSourceDataProperty =
            DependencyProperty.Register("ItemSourceData", typeof(ObservableCollection<SexSentitiveDataObject>), typeof(DataList), new PropertyMetadata(Extention.ValueChanged));

        /// <summary>
        /// The setter also points listBoxData at the collection. WPF bindings call SetValue
        /// directly and skip this setter, so the ItemsSource assignment happens only when code sets
        /// the property.
        /// </summary>
        public ObservableCollection<SexSentitiveDataObject> ItemSourceData
        {
            get { return (ObservableCollection<SexSentitiveDataObject>)GetValue(ItemSourceDataProperty); }
            set 
            { 
                SetValue(ItemSourceDataProperty, value);
                listBoxData.ItemsSource = value;
            }
        }
        /// <summary>
        /// 执行的动作
        /// </summary>
        public static readonly DependencyProperty SelectedDataProperty =
            DependencyProperty.Register("SelectedData", typeof(ICommand), typeof(DataList), new PropertyMetadata(Extention.ValueChanged));

        /// <summary>
        /// This command is meant to be bound by the host, and the control's markup invokes it for a
        /// selected item.
        /// </summary>
        public ICommand SelectedData
        {
            get { return (ICommand)GetValue(SelectedDataProperty); }
            set { SetValue(SelectedDataProperty, value); }
        }

        public DataList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 在列表行上滚动鼠标滚轮时，滚动外层滚动面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Delta is positive when the wheel turns away from the user, usually 120 per notch, so
            // an offset of 300 becomes 180 and the panel scrolls up. The event is not marked
            // handled.
            startItemScrollPanel.ScrollToVerticalOffset(startItemScrollPanel.VerticalOffset - e.Delta);
        }
    }
}
