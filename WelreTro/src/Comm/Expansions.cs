/*
 * Extension helpers for folders and dialogs. CreateFolder first checks IsFolderExsits, and both
 * run their file-system call through Execute, which turns any exception into a false result
 * instead of propagating it. DialogShow forwards to DialogMsg.Show.
 */
using System;
using System.IO;
using System.Windows;
using WelreTro.Views;

namespace WelreTro.Comm
{
    public static class Expansions
    {
        #region 创建/判断文件/文件夹是否存在

        public static bool CreateFolder(this string path)
        {
            if (IsFolderExsits(path))
                return true;
            return Execute(() => Directory.CreateDirectory(path));
        }

        public static bool IsFolderExsits(this string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            bool result = false;
            // If Directory.Exists throws, result stays false, so an error reads the same as a
            // missing folder.
            Execute(() => result = Directory.Exists(path));
            return result;
        }

        public static bool Execute(this Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        public static DialogResult DialogShow(this Window window, bool isUrl)
        {
            return DialogMsg.Show(window, isUrl);
        }
    }
}
