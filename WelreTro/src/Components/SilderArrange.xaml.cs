using System;
using System.Windows;
using System.Windows.Controls;

namespace WelreTro.Components
{
    /// <summary>
    /// 时间段选择控件：开始和结束两个滑块，取值 0-100，即一天的百分比
    /// </summary>
    public partial class SilderArrange : UserControl
    {
        /// <summary>
        /// Stored as a percentage of the day, 0 to 100. Two-way binding is the default, so a bound
        /// source is updated without setting Mode=TwoWay.
        /// </summary>
        public static readonly DependencyProperty StartValueProperty =
            DependencyProperty.Register("StartValue", typeof(int), typeof(SilderArrange),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to 100, so a new control covers the whole day until it is bound.
        /// </summary>
        public static readonly DependencyProperty EndValueProperty =
            DependencyProperty.Register("EndValue", typeof(int), typeof(SilderArrange),
                new FrameworkPropertyMetadata(100, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// 开始值
        /// </summary>
        public int StartValue
        {
            get { return (int)GetValue(StartValueProperty); }
            set { SetValue(StartValueProperty, value); }
        }

        /// <summary>
        /// 结束值
        /// </summary>
        public int EndValue
        {
            get { return (int)GetValue(EndValueProperty); }
            set { SetValue(EndValueProperty, value); }
        }

        /// <summary>
        /// 开始时间：一天中的分钟数（1% = 14.4 分钟）
        /// </summary>
        public int StartTimeArea
        {
            // A day has 1440 minutes, so 1% is 14.4 minutes. For example, 25 gives 360 (06:00) and
            // 1 gives 14.4, which rounds to 14.
            get { return (int)Math.Round(StartValue * 14.4); }
        }

        /// <summary>
        /// 结束时间：一天中的分钟数
        /// </summary>
        public int EndTimeArea
        {
            // The default of 100 gives 1440, the end of the day.
            get { return (int)Math.Round(EndValue * 14.4); }
        }

        public SilderArrange()
        {
            InitializeComponent();
        }
    }
}
