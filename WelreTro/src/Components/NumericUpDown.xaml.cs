/*
 * Implements a numeric spinner whose up and down buttons move a double by Increment, clamp it to
 * MaxValue or MinValue, then run the optional UpCommand or DownCommand. The Value setter stores
 * the number and writes it into ValueText, and losing focus parses the text back through that same
 * setter. DoubleValueConverter maps between double and string for bindings and falls back to zero
 * when text does not parse.
 */
namespace WelreTro.Components
{
    using System;
    using System.ComponentModel;

    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    
    using WelreTro.Comm;

    /// <summary>
    /// NmberUpDown Control
    /// </summary>
    public partial class NumericUpDown : UserControl, INotifyPropertyChanged   //数字增减控件
    {
        /// <summary>
        /// Both commands are registered with Extention.ValueChanged and no default, so they read
        /// null until set.
        /// </summary>
        public static readonly DependencyProperty UpCommandProperty =
                     DependencyProperty.Register("UpCommand", typeof(ICommand), typeof(NumericUpDown),
                                                 new PropertyMetadata(Extention.ValueChanged));

        public static readonly DependencyProperty DownCommandProperty =
                                     DependencyProperty.Register("DownCommand", typeof(ICommand), typeof(NumericUpDown),
                                                                 new PropertyMetadata(Extention.ValueChanged));

        public ICommand UpCommand
        {
            get { return (ICommand)GetValue(UpCommandProperty); }
            set { SetValue(UpCommandProperty, value); }
        }

        public ICommand DownCommand
        {
            get { return (ICommand)GetValue(DownCommandProperty); }
            set { SetValue(DownCommandProperty, value); }
        }

        /// <summary>
        /// numericValue starts at 0, but nothing is written to ValueText until Value is first
        /// assigned; MinValue is an auto-property that defaults to 0.
        /// </summary>
        double numericValue;
        double increment = 1;
        double maxValue = 99999;

        public NumericUpDown()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Control value
        /// </summary>
        public double Value
        {
            get
            {
               return numericValue;
            }
            set
            {
                // No clamping happens here; only the button handlers apply MinValue and MaxValue,
                // so code or typed text can store any number.
                numericValue = value;
                ValueText.Text = value.ToString();
            }
        }

        /// <summary>
        /// 增量
        /// </summary>
        public double Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        public double MinValue { get; set; }
          
        /// <summary>
        /// 上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            // Clamps rather than rejects: with Value 99998, Increment 5 and the default MaxValue
            // 99999, the sum 100003 is over the limit, so Value becomes 99999.
            double value = Value + Increment;
            if (value > this.MaxValue)
            {
                Value = MaxValue;
            }
            else
            {
                Value = value;
            }
            // The command runs after Value is updated, even when Value was already at the maximum
            // and did not change.
            if (UpCommand != null)
            {
                UpCommand.Execute(null);
            }
        }

        /// <summary>
        /// 下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            // With the default MinValue 0 and Increment 1, a Value of 0.5 gives -0.5, which is
            // below the limit, so Value becomes 0.
            double value = Value - Increment;
            if (value < this.MinValue)
            {
                Value = this.MinValue;
            }
            else
            {
                Value = value;
            }

            if (DownCommand != null)
            {
                DownCommand.Execute(null);
            }
        }

        /// <summary>
        /// value_LostFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValueText_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Parses with the current culture and applies no limits; empty or non-numeric text
                // throws, and the catch resets Value to 0.
                Value = double.Parse(this.ValueText.Text);
            }
            catch (Exception)
            {
                Value = 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when something has subscribed; none of this class's setters
        /// call it.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [ValueConversion(typeof(double), typeof(string))]
    public class DoubleValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value throws inside the try, and the catch returns "0".
                return value.ToString();
            }
            catch (Exception)
            {
                return "0";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A value that is not a string fails the cast, and that failure or a failed parse
                // returns 0d.
                return double.Parse((string)value);
            }
            catch (Exception)
            {
                return 0d;
            }
        }
    }
}
