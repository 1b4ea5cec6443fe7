using WelreTro.Views;

namespace WelreTro.Views
{
    /// <summary>
    /// Dialog返回值类型
    /// </summary>
    public struct DialogResult
    {
        /// <summary>
        /// True:Yes  False:No
        /// </summary>
        public bool Result { get; set; }
        /// <summary>
        ///  data
        /// </summary>
        public string Data { get; set; }
    }
    /// <summary>
    /// Shows DialogAdd modally and copies its Result and Data once it closes. If the window is
    /// closed without either button, Result is false and Data null.
    /// </summary>
    public static class DialogMsg
    {
        /// <summary>
        /// Show DialogAdd
        /// </summary>
        /// <param name="window">Main winodw</param>
        /// <param name="isUrl">True是网站类型  false是文件类型</param>
        /// <returns></returns>
        public static DialogResult Show(System.Windows.Window window, bool isUrl)
        {
            DialogAdd dialog = new DialogAdd(window, isUrl);
            dialog.ShowDialog();

            DialogResult result = new DialogResult()
            {
                Result = dialog.Result,
                Data = dialog.Data,
            };
            return result;
        }
    }
}
