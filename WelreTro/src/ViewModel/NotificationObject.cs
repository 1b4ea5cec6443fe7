using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;

namespace WelreTro.ViewModel
{
	/// <summary>
	/// 通知对象
	/// </summary>
	public abstract class NotificationObject : INotifyPropertyChanged, ICloneable
	{
		#region INotifyPropertyChanged Members
		/// <summary>
		/// 属性改变事件
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		/// <summary>
		/// 自身对象
		/// </summary>
        public NotificationObject Self
        {
            get { return this; }
        }

		#region ICloneable Members
		/// <summary>
		/// 克隆操作
		/// </summary>
		/// <returns>克隆的对象</returns>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// 从其他对象复制
		/// </summary>
		/// <param name="other">其他对象</param>
        public void CopyFrom(NotificationObject other)
        {
            Type type = this.GetType();
            PropertyInfo[] propertyInfoArr = type.GetProperties();
            for (int i = 0; i < propertyInfoArr.Length; i++)
            {
                PropertyInfo propertyInfo = propertyInfoArr[i];
                if (propertyInfo.CanWrite && propertyInfo.CanRead)
                {
                    propertyInfo.SetValue(
                        this,
                        propertyInfo.GetValue(other, null),
                        null
                    );
                }
            }
        }
		#endregion
        /// <summary>
        /// 发送属性改变通知
        /// </summary>
        /// <param name="propertyName">属性名称</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            #if DEBUG 
			VerifyPropertyName(propertyName);
            #endif
			try
			{
				if (PropertyChanged != null)
				{
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
				}
			}
			catch (System.Exception) { }
        }
		/// <summary>
		/// 验证属性有效性
		/// </summary>
		/// <param name="propertyName">属性名称</param>
		[Conditional("DEBUG"), DebuggerStepThrough]
		private void VerifyPropertyName(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				throw new ArgumentNullException("propertyName");
			}
			if (TypeDescriptor.GetProperties(this)[propertyName] == null)
			{
				throw new Exception(string.Format("未能在类型 '{0}' 中找到属性 '{1}' 的定义。", this.GetType().Name, propertyName));
			}
		}
    }
}
