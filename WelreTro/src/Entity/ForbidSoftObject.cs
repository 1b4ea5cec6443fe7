/*
 * Describes one forbidden program by path and name and inherits the account password from
 * ForbidParent. Each setter stores its value and then raises PropertyChanged under its own
 * property name, even when the value is unchanged.
 */
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class ForbidSoftObject:ForbidParent
    {

        //禁止软件的路径
        private string softPath;
        //禁止软件的名
        private string softName;
        //获取设置禁止软件的路径信息
        public string SoftPath
        {
            get 
            {
                return softPath;
            }
            set 
            {
                softPath = value;
                OnPropertyChanged("SoftPath");
            }
        }
        //获取设置禁止软件的名信息
        public string SoftName
        {
            get 
            {
                return softName;
            }
            set
            {
                softName = value;
                OnPropertyChanged("SoftName");
            }
        }
    }
}
