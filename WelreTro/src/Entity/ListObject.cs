/*
 * Represents one selectable list item with a name, file path, preview path and image path, plus
 * selection and availability flags. When its selection changes and a FuctionNavVM is attached, it
 * re-evaluates that view model's ScreenHotAllChecked over ScreenHotsData, so a select-all box
 * follows the individual items.
 */
using System.Linq;
using WelreTro.ViewModel;

namespace WelreTro.Entity
{
    public class ListObject : NotificationObject
    {
        //声明判断是否选中的变量
        private bool isSelected;
        //声明判断是否可用的变量
        private bool isEnbledItem;
        //声明名称变量
        private string name;
        //声明路径变量
        private string filePath;
        //放存有功能的集合
        public FuctionNavVM FuctionVM { get; set; }
        /// <summary>
        /// 设置和获取是否选中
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

                // The backing field is updated and the notification sent before the aggregate
                // check, so if this item is inside ScreenHotsData its new value is already
                // counted.
                OnPropertyChanged("IsSelected");
                if (FuctionVM != null)
                {
                    //选中的情况下
                    if (isSelected)
                    {
                        //判断截取屏幕的项是否已全部选中
                        if (!FuctionVM.ScreenHotsData.Any(o => o.IsSelected == false))
                        {
                            FuctionVM.ScreenHotAllChecked = true;
                        }
                    }
                    else
                    {
                        //判断截取屏幕的项中是否还有未被选中的
                        if (FuctionVM.ScreenHotsData.Any(o => o.IsSelected == false))
                        {
                            FuctionVM.ScreenHotAllChecked = false;
                        }
                    }
                }
            }
        }
        //标识全选
        public bool AllChecked { get; set; }
        /// <summary>
        /// 设置和获取是否可用
        /// </summary>
        public bool IsEnabledItem
        {
            get
            {
                return isEnbledItem;
            }
            set
            {
                isEnbledItem = value;
                OnPropertyChanged("IsEnabledItem");
            }
        }
        /// <summary>
        /// 设置和获取名称字段
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// 设置和获取路径信息
        /// </summary>
        public string FilePath
        {
            get
            {
                return filePath;
            }
            set
            {
                this.filePath = value;
                OnPropertyChanged("FilePath");
            }
        }
        /// <summary>
        /// 预览图片的路径
        /// </summary>
        public string ThumialImgPath { get; set; }
        /// <summary>
        /// 截屏路径
        /// </summary>
        public string ImageSource { get; set; }
    }
}
