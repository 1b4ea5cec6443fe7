/*
 * Carries one time-limit entry for an account: a limit period and display text that notify bound
 * views, plus weekday fields that do not.
 */
using System.Collections.Generic;
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class LimitTimeObject:ForbidParent
    {
        //限时禁止的时间段
        private string limitTime;
        //显示内容
        private string disContent;
        //当前账户
        public string curAccount{get;set;}
        //星期禁止的编号
        public string weekID { get; set; }
        //星期禁止的时间段
        public int time { get; set; }
        //判断是否星期禁止
        public bool weekCheck { get; set; }
        //星期禁止的时间数组
        public List<int> weekTime { get; set; }

        /// <summary>
        /// 设置限时禁止时间段
        /// </summary>
        public string LimitTime
        {
            get 
            {
                return limitTime;
            }
            set 
            {
                limitTime = value;
                OnPropertyChanged("LimitTime");
            }
        }
        /// <summary>
        /// 设置限时禁止的显示内容
        /// </summary>
        public string DisContent { 
            get
            {
                return disContent;
            }
            set 
            {
                disContent = value;
                OnPropertyChanged("DisContent");
            }
        }
    }
}
