/*
 * Turns a decimal hour count into Chinese hour and minute text, reading the two decimal digits as
 * hundredths of an hour.
 */
namespace WelreTro.Convert
{
    using System;
    using System.Text;
    using System.Windows.Data;

    public class NumConverterTime : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            string strTime = string.Empty;           

            // Formatting with "F2" in the invariant culture gives two decimals after a dot and no
            // group separators. For example, 2.25 gives "2.25", so 2 hours and 25 × 0.6 = 15
            // minutes; 0.5 gives "0.50", so 30 minutes.
            string time = decimal.Parse(value.ToString()).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
            if (time.Equals("0.00"))
            {
                return strTime;
            }

            //小时
            int indexDot = time.IndexOf(".");
            int intHours = int.Parse(time.Substring(0, indexDot).ToString());

            //分钟
            double dblMinute = int.Parse(time.Substring(indexDot + 1).ToString()) * 0.6;

            // Each branch drops a zero part: 1.00 gives "1小时", 0.50 gives "30分钟", and 1.75 gives
            // "1小时45分钟".
            if (intHours > 0 && dblMinute > 0)
            {
                strTime = string.Format("{0}小时{1}分钟", intHours, dblMinute);
            }
            else if (intHours == 0 && dblMinute > 0)
            {
                strTime = string.Format("{0}分钟", dblMinute);
            }
            else if (intHours > 0 && dblMinute <= 0)
            {
                strTime = string.Format("{0}小时", intHours);
            }
            else
            {
                // Reached when intHours is negative: -1.50 yields -1 hours, so the result is
                // empty, while "-0.50" parses to 0 hours and gives "30分钟".
                strTime = string.Empty;
            }

            return strTime;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Applies the same forward conversion to whatever it receives.
            return this.Convert(value, targetType, parameter, culture);
        }
    }
}
