/*
 * Turns a percentage of a day into an "HH:mm" string, so 50 gives "12:00".
 */
namespace WelreTro.Convert
{
    using System;
    using System.Text;
    using System.Windows.Data;

    using WelreTro.Entity;

    public class NmberConverHousrAndMinute : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            int val = int.Parse(value.ToString());

            // 100 would be 86400 seconds, a full day that TimeSpan prints with a day part, so it
            // is fixed at "23:59".
            if (val == 100)
            {
                return string.Format("{0}:{1}", 23, 59);
            }


            int sec = int.Parse(Math.Floor((val * 14.4 * 60)).ToString()); //1%=864秒

            var hms = new TimeSpan(0, 0, sec).ToString();

            // Keeps hours and minutes: 99 gives 85536 seconds, printed "23:45:36", so the result
            // is "23:45".
            return hms.Substring(0,5);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}
