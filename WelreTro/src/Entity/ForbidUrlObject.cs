/*
 * Holds one URL restriction for an account: the account text, the limited address and a limit
 * time, plus the password from ForbidParent. Each setter stores the value and then raises
 * PropertyChanged with a string that must equal the property name.
 */
using System;
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    //url禁止的模型类
    public class ForbidUrlObject : ForbidParent
    {
        //账户信息
        private string accountInfo;
        //账户限制地址
        private string limitAdress;
        //账户限制时间
        private DateTime limitDt;
        /// <summary>
        /// 设置账户的获取信息
        /// </summary>
        public string AccountInfo
        {
            get 
            {
                return accountInfo;
            }
            set 
            {
                accountInfo = value;
                OnPropertyChanged("AccountInfo");
            }
        }
        /// <summary>
        /// 设置账户限制地址
        /// </summary>
        public string LimitAdress
        {
            get
            {
                return limitAdress;
            }
            set
            {
                limitAdress = value;
                OnPropertyChanged("LimitAdress");
            }
        }
        /// <summary>
        /// 设置账户的限制时间信息
        /// </summary>
        public DateTime LimitDateTiem{
            get 
            {
                return limitDt;
            }
            set
            {
                limitDt = value;
                // Raised as LimitDateTiem to match the property's spelling; any other string would
                // fail the DEBUG name check in NotificationObject.
                OnPropertyChanged("LimitDateTiem");
            }
        }
        
    }
}
