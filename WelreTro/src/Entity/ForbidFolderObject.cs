/*
 * Holds one folder entry of the forbid data: its path, its name and a selection flag, on top of
 * the account password inherited from ForbidParent. Each setter stores the value and then raises
 * PropertyChanged under its own property name, so bound views refresh.
 */
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class ForbidFolderObject:ForbidParent
    {
        //文件夹路径
        private string folderPath;
        //文件名
        private string folderName;
        //判断是否已经被选中
        private bool isSelected;
        /// <summary>
        /// 设置文件路径
        /// </summary>
        public string FolderPath
        {
            get 
            {
                return folderPath;
            }
            set
            {
                folderPath = value;
                OnPropertyChanged("FolderPath");
            }
        }
        /// <summary>
        /// 设置文件信息
        /// </summary>
        public string FolderName
        {
            get 
            {
                return folderName;
            }
            set 
            {
                folderName = value;
                OnPropertyChanged("FolderName");
            }
        }
        /// <summary>
        /// 设置被选中状态
        /// </summary>
        public bool IsSelected
        {
            get 
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // The string must match the property name exactly, because NotificationObject
                // checks it against the type's properties in DEBUG builds and throws on a
                // mismatch.
                OnPropertyChanged("IsSelected");
            }
        }
    }
}
