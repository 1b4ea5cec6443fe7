/*
 * Modal input dialog that hands back the entered text in Data and a confirm flag in Result.
 * DialogMsg.Show reads both properties after ShowDialog returns. Cancel leaves Result false and
 * Data empty. In URL mode, confirm closes the dialog only when the text matches a URL pattern.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace WelreTro.Views
{
    /// <summary>
    /// DialogAdd.xaml 的交互逻辑
    /// </summary>
    public partial class DialogAdd : System.Windows.Window
    {
        public bool Result { get; set; }
        public string Data { get; set; }
        public bool isUrlType { get; set; }

        public DialogAdd(System.Windows.Window window, bool isUrl)
        {
            InitializeComponent();
            if (window != null)
            {
                // An owner is set only when one is passed, so the dialog can also open unowned.
                this.Owner = window;
            }
            this.isUrlType = isUrl;
        }
        private void onMove(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        /// <summary>
        /// return False
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancle_Click(object sender, RoutedEventArgs e)
        {
            Result = false;
            Data = string.Empty;
            this.Close();
        }
        /// <summary>
        /// Return True
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void confirm_Click(object sender, RoutedEventArgs e)
        {
            // A rejected URL sets Result back to false while the dialog stays open.
            Result = true;
            // Data is filled before validation, so it still holds the rejected text when Result is
            // set back to false.
            Data = this.txtData.Text.ToString();
            if (isUrlType)
            {
                bool IsMathch = Regex.IsMatch(Data, @"^(((file|gopher|news|nntp|telnet|http|ftp|https|ftps|sftp)://)|(www\.))+(([a-zA-Z0-9\._-]+\.[a-zA-Z]{2,6})|([0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}))(/[a-zA-Z0-9\&amp;%_\./-~-]*)?$"
                , RegexOptions.IgnoreCase);

                if (IsMathch)
                {
                    this.Close();
                }
                else
                {
                    // The red border is the only feedback for a rejected URL.
                    this.txtData.BorderBrush = Brushes.Red;
                    this.txtData.BorderThickness = new Thickness(1.5);
                    Result = false;
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }
    }
}
