/*
 * Holds one intercepted piece of content and the time it was captured, and both properties raise
 * PropertyChanged on every set. A nested enum tells URL items apart from sensitive-word items.
 */
using System;
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class SexSentitiveDataObject:NotificationObject
    {
        //内容
        private string contenStr;
        //截取时间
        private DateTime interreptDateTime;
        /// <summary>
        /// 设置获取截取内容
        /// </summary>
        public string ContentStr
        {
            set
            {
                contenStr = value;
                OnPropertyChanged("ContentStr");
            }
            get 
            {
                return contenStr;
            }
        }
        /// <summary>
        /// 设置获取截取时间
        /// </summary>
        public DateTime InterrepctDateTime
        {
            set
            {
                interreptDateTime = value;
                OnPropertyChanged("InterrepctDateTime");
            }
            get
            {
                return interreptDateTime;
            }
        }
        /// <summary>
        /// Nested in the class, so code refers to it as SexSentitiveDataObject.SexSentitiveType;
        /// the explicit values 0 and 1 keep any stored number the same if the members are
        /// reordered.
        /// </summary>
        public enum SexSentitiveType
        {
            //url类型
            url = 0,
            //敏感词类型
            sentitiveWord = 1
        }
    }
}
