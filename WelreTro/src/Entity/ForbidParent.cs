/*
 * Base for the forbid models that adds one account password; setting it raises PropertyChanged
 * under the name AccountPassword every time, even when the value is unchanged.
 */
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    //禁止内容的Model
    public class ForbidParent:NotificationObject
    { 
        //存放账户密码
        private string password;
        //设置获取账户密码
        public string AccountPassword
        {
            set {
                password = value;
                OnPropertyChanged("AccountPassword");
            }
            get { 
                return password; 
            }
            
        }
    }
}
