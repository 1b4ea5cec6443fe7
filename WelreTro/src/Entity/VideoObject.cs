/*
 * Represents one video entry with a default image and a path. It keeps the attached FuctionNavVM's
 * VideoAllChecked flag in step with the selection state of the items in its VideoData.
 */
using System;
using System.Linq;
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class VideoObject:NotificationObject
    {
        //声明判断视频是否被选中
        private Boolean isSelected;
        /// <summary>
        /// 将FuctionVM对象添加进去
        /// </summary>
        public FuctionNavVM FuVM { get; set; }
        /// <summary>
        /// 获取视频默认图片
        /// </summary>
        public string DefaultVideoImage { get; set; }
        /// <summary>
        /// 获取视频路径
        /// </summary>
        public string VideoPath { get; set; }
        /// <summary>
        /// 设置和获取视频是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                OnPropertyChanged("IsSelected");
                //如果FuVM不为空
                if (FuVM != null)
                {
                    //如果已经选中
                    if (isSelected)
                    {
                        //如果没有未被选中的视频了
                        if (!FuVM.VideoData.Any(o => (o.IsSelected == false)))
                        {
                            //则标记全选
                            FuVM.VideoAllChecked = true;
                        }
                    }
                    else//如果未被选中
                    {
                        //如果再有没有被选中的视频
                        if (FuVM.VideoData.Any(o => (o.IsSelected == false)))
                        {
                            //则取消标记全选
                            FuVM.VideoAllChecked = false;
                        }
                    }
                }
            }
        }
    }
}
