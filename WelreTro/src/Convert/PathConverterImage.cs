namespace WelreTro.Convert
{
    using System;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// The input is a picture file's path. The picture is read whole when it loads, so the file
    /// is not kept open and can be deleted while it is shown.
    /// </summary>
    public class PathConverterImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(value.ToString());
            image.EndInit();
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
