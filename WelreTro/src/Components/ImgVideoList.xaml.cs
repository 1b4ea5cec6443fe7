/*
 * Lists ListObject items in listbox1 through the ImgVideoSource dependency property. Assigning the
 * property from code also sets the list box's ItemsSource to the same collection.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelreTro.Comm;
using WelreTro.Entity;

namespace WelreTro.Components
{
    /// <summary>
    /// ImgVideoList.xaml 的交互逻辑
    /// </summary>
    public partial class ImgVideoList : UserControl
    {
        public ObservableCollection<ListObject> ImgVideoSource
        {
            get { return (ObservableCollection<ListObject>)GetValue(ImgVideoSourceProperty); }
            set
            {
                SetValue(ImgVideoSourceProperty, value);
                // This line runs only for assignments made through this wrapper, because bindings
                // and XAML call SetValue directly and skip it.
                listbox1.ItemsSource = value;
            }
        }
        /// <summary>
        /// The change callback from Extention runs for every value change, including changes that
        /// bypass the setter above.
        /// </summary>
        public static readonly DependencyProperty ImgVideoSourceProperty =
            DependencyProperty.Register("ImgVideoSource", typeof(ObservableCollection<ListObject>), typeof(ImgVideoList), new PropertyMetadata(new PropertyChangedCallback(Extention.ValueChanged)));

        public ImgVideoList()
        {
            InitializeComponent();
        }

        private void grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
           
        }

    }
}
