/*
 * Base class for view models that are tied to a host view object. The host passed to the
 * constructor anchors most helpers: dispatcher calls, resource lookup, named-control lookup and
 * the keyboard-focus check all go through it. Most of them do nothing or return an empty result
 * when no host was given. Window creation is forwarded to WS.Instance, message boxes go straight
 * to MessageBox, and a one-shot DispatcherTimer helper runs a callback after a delay.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using System.ComponentModel;
using WelreTro.Comm;

namespace WelreTro.ViewModel
{
    /// <summary>
    /// VM基类
    /// </summary>
    public abstract class BaseVM : NotificationObject
    {
        #region Fields

        private object m_HostView;
        private IDictionary<string, string> m_Errors;

        /// <summary>
        /// 错误
        /// </summary>
        protected IDictionary<string, string> Errors
        {
            get 
            {
                // Created on first read, so derived classes can use Errors without setting it up;
                // later reads return the same dictionary.
                if (m_Errors == null)
                {
                    m_Errors = new Dictionary<string, string>();
                }
                return m_Errors;
            }
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// 宿主视图
        /// </summary>
        public object HostView
        {
            get { return m_HostView;}
        }
        /// <summary>
        /// 可验证
        /// </summary>
        public bool CanValidate
        {
            // Casts the host directly, so this needs a host that is a UIElement; with no host, the
            // property access throws. It is true only while keyboard focus is on the host or one
            // of its descendants.
            get { return ((UIElement)m_HostView).IsKeyboardFocusWithin; }
        }

        public bool IsDesigning
        {
            // Asks WPF's DesignerProperties whether the code runs inside a designer, using a
            // throwaway DependencyObject because the check needs no element of this view model.
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }

        #endregion

        #region Constructors

        protected BaseVM(object hostView)
        {
            // A null host is allowed: HostView stays null, Invoke then does nothing, FindObject
            // returns null and FindResource returns an empty string.
            if (hostView == null) return;
            //
            m_HostView = hostView;
        }

        #endregion

        #region Methods

        /// <summary>
        /// 线程调用
        /// </summary>
        /// <param name="action">Action对像</param>
        public void Invoke(Action action)
        {
            // Dispatcher.Invoke runs the action synchronously on the host's UI thread and blocks
            // the caller until it finishes; the host must be a UIElement, because the as-cast
            // otherwise yields null.
            if (m_HostView == null) return;
            //
            (m_HostView as UIElement).Dispatcher.Invoke(action);
        }

        /// <summary>
        /// 线程调用
        /// </summary>
        /// <param name="delegate">Delegate对像</param>
        /// <param name="args">参数</param>
        public void Invoke(Delegate _delegate, params object[] args)
        {
            if (m_HostView == null) return;
            //
            (m_HostView as UIElement).Dispatcher.Invoke(_delegate, args);
        }

        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="second">时间秒</param>
        /// <param name="action">回调方法</param>
        public void TimerTick(double seconds, System.Action action)
        {
            // Example: 2.5 becomes a TimeSpan of 2.5 seconds before the TimeSpan overload sets up
            // the timer.
            TimerTick(TimeSpan.FromSeconds(seconds), action);
        }

        /// <summary>
        /// 计时器
        /// </summary>
        /// <param name="timeSpan">时间间隔</param>
        /// <param name="action">回调方法</param>
        public void TimerTick(TimeSpan timeSpan, System.Action action)
        {
            if (action == null) throw new ArgumentNullException("action");
            //
            DispatcherTimer _timer = new DispatcherTimer();
            // A DispatcherTimer created this way belongs to the calling thread's dispatcher, so
            // the action runs on that thread; call this from the UI thread if the action touches
            // controls.
            _timer.Interval = timeSpan;
            _timer.Tick += (s, e) =>
            {
                // Stopping first makes the timer one-shot: the action runs once, and an exception
                // thrown by it cannot lead to another tick.
                _timer.Stop();
                //
                action.Invoke();
            };
            _timer.Start();
        }       

        /// <summary>
        /// 查找资源
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object FindResource(object key)
        {
            // A null key throws before the host is checked; with no FrameworkElement host, an
            // empty string is returned in place of a resource.
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            FrameworkElement _control = this.HostView as FrameworkElement;
            if (_control == null)
            {
                return string.Empty;
            }
            // FrameworkElement.FindResource searches the element tree and the application
            // resources, and it throws ResourceReferenceKeyNotFoundException when the key is
            // absent, so callers get an exception rather than null.
            return _control.FindResource(key);
        }

        /// <summary>
        /// 查找资源
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string FindString(string key)
        {
            object _objectValue = FindResource(key);
            // Null only when the stored resource itself is null, because a missing key already
            // throws in FindResource; any other object is turned into text with ToString.
            if (_objectValue == null)
            {
                return string.Empty;
            }
            return _objectValue.ToString();
        }
        /// <summary>
        /// 查找资源，泛型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public T FindResource<T>(object key)
        {
            object _object = FindResource(key);
            if (_object == null)
            {
                return default(T);
            }
            // Without a host, FindResource returns the empty string, so this cast succeeds only
            // when T is string or object; a resource of another type throws InvalidCastException.
            return (T)_object;
        }        
        /// <summary>
        /// 创建UI对象
        /// </summary>
        /// <param name="fullName">类型名称</param>
        /// <param name="args">参数</param>
        /// <returns>UI对象</returns>
        public T CreateUIObject<T>(string fullName, object[] args)
        {
            // Passes the type name and arguments to WS.Instance and returns its result unchanged;
            // the window helpers below forward in the same way and add no checks.
            return WS.Instance.CreateUIObject<T>(fullName, args);
        }
        /// <summary>
        /// 显示UI窗口
        /// </summary>
        /// <param name="fullName">类型名称</param>
        /// <param name="parent">父窗口</param>
        public void ShowWindow(string fullName, Window parent)
        {
            WS.Instance.ShowWindow(fullName, parent);
        }

        /// <summary>
        /// 弹出UI窗口
        /// </summary>
        /// <param name="fullName">类型名称</param>
        /// <param name="parent">父窗口</param>
        /// <returns>bool?</returns>
        public bool? PopWindow(string fullName, Window parent)
        {
            return WS.Instance.PopWindow(fullName, parent);
        }
        
        /// <summary>
        /// 显示UI窗口
        /// </summary>
        /// <param name="fullName">类型名称</param>
        /// <param name="parent">父窗口</param>
        /// <param name="args">参数</param>
        public void ShowWindow(string fullName, Window parent, object[] args)
        {
            WS.Instance.ShowWindow(fullName, parent, args);
        }

        /// <summary>
        /// 弹出UI窗口
        /// </summary>
        /// <param name="fullName">类型名称</param>
        /// <param name="parent">父窗口</param>
        /// <returns>bool?</returns>
        public bool? PopWindow(string fullName, Window parent, object[] args)
        {
            return WS.Instance.PopWindow(fullName, parent, args);
        }

        #endregion

        #region 获取控件方法

        /// <summary>
        /// 输入诊断
        /// </summary>
        /// <param name="propName">属性名称</param>
        /// <returns>错误信息</returns>
        protected virtual string InputValidate(string propName)
        {
            // Returns null, meaning no error, for every property; derived view models override it
            // to return a message for an invalid property.
            return null;
        }

        /// <summary>
        /// 获取指定名称的对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>UI对象</returns>
        protected UIElement FindControl(string name)
        {
            return FindGeneric<UIElement>(name);
        }

        /// <summary>
        /// 获取指定名称的对象
        /// </summary>
        /// <typeparam name="T">泛型</typeparam>
        /// <param name="name">名称</param>
        /// <returns>UI对象</returns>
        protected T FindGeneric<T>(string name)
        {
            // A direct cast, so a null lookup stays null for reference types, and an object of
            // another type throws InvalidCastException.
            return (T)FindObject(name);
        }

        /// <summary>
        /// 获取指定名称的对象
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>UI对象</returns>
        protected object FindObject(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            FrameworkElement _control = this.HostView as FrameworkElement;
            if (_control == null)
            {
                return null;
            }
            // FindName looks the name up in the host's XAML name scope and returns null when
            // nothing carries that name.
            return _control.FindName(name);
        }

        #endregion

        #region 消息对话框

        /// <summary>
        /// 消息对话框——提示
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="message">内容</param>
        protected void Information(string caption, string message)
        {
            // Note the argument order: MessageBox.Show takes the message first and the caption
            // second.
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// 消息对话框——警告
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="message">内容</param>
        protected void Alert(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 消息对话框——询问
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="message">内容</param>
        /// <returns>操作结果</returns>
        protected bool Confirm(string caption, string message)
        {
            return MessageBox.Show(message, caption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// 消息对话框——错误
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="message">内容</param>
        protected void Fault(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        #endregion
    }
}
