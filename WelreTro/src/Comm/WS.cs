/*
 * Keeps one process-wide registry that opens WPF windows and user-interface objects from a type's
 * full name and remembers each window's native handle by that name. CreateUIObject resolves the
 * name to a Type in the entry assembly, caches it in m_Windows and creates an instance with the
 * given constructor arguments. ShowWindow and PopWindow go through GetWindow, which sets the
 * window's owner and records its handle on the cached entry. IsWindow, RestoreWindow and
 * CloseWindow look up that handle by name. They therefore return false for a name until a window
 * of that name has been shown or popped and while its handle is still live.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;

namespace WelreTro.Comm
{
    /// <summary>
    /// All callers share the single instance from Instance, so the name-to-window map is global to
    /// the process. It is not locked, so it is meant to be used from the UI thread.
    /// </summary>
    public class WS
    {
        /* =================================================================================================================
        * /////////////////////////////////////// struct define ////////////////////////////////////
        * =================================================================================================================
        */
        public class WMI
        {
            /// <summary>
            /// A sentinel that GetWMI returns for unknown names. IsNull compares references, so
            /// only this instance counts as null; a registered entry whose Define is null would
            /// not.
            /// </summary>
            public static readonly WMI Null = new WMI(null);

            public WMI(Type define)
            {
                Define = define;
            }

            public Type Define
            {
                get;
                set;
            }            

            /// <summary>
            /// The handle of the last window that ShowWindow or PopWindow created under this name.
            /// </summary>
            public IntPtr HWnd
            {
                get;
                set;
            }

            public Boolean IsNull
            {
                get
                {
                    return Object.ReferenceEquals(Null, this);
                }
            }            
        }

        /* =================================================================================================================
        * ///////////////////////////////////////field define ////////////////////////////////////
        * =================================================================================================================
        */
        private static readonly Object[] EmptyArgs = new Object[0];
        private static readonly WS s_Instance = new WS();

        /// <summary>
        /// Only types defined in this assembly can be created by name.
        /// </summary>
        private Assembly m_WinAssembly;
        /// <summary>
        /// Keyed by the exact full-name string passed in. Its entries are created by CreateUIObject
        /// and never removed.
        /// </summary>
        private IDictionary<String, WMI> m_Windows;

        /* =================================================================================================================
        * ///////////////////////////////////// property define ///////////////////////////////////
        * =================================================================================================================
        */
        public static WS Instance
        {
            get
            {
                return s_Instance;
            }
        }

        /* =================================================================================================================
        * /////////////////////////////////////// method define ////////////////////////////////////
        * =================================================================================================================
        */
        private WS()
        {
            // GetEntryAssembly is the executable that started the process, so types from other
            // loaded assemblies are not found by name.
            m_WinAssembly = Assembly.GetEntryAssembly();
            m_Windows = new Dictionary<String, WMI>();
        }

        public void ShowWindow(String fullName, Window parent)
        {
            this.ShowWindow(fullName, parent, EmptyArgs);
        }

        public void ShowWindow(String fullName, Window parent, Object[] args)
        {
            this.GetWindow(fullName, parent, args).Show();
        }

        /// <summary>
        /// Shows the window modally and returns its DialogResult once it closes, so the call blocks
        /// until then.
        /// </summary>
        public Nullable<Boolean> PopWindow(String fullName, Window parent)
        {
            return this.PopWindow(fullName, parent, EmptyArgs);
        }

        public Nullable<Boolean> PopWindow(String fullName, Window parent, Object[] args)
        {
            return this.GetWindow(fullName, parent, args).ShowDialog();
        }
        
        public Boolean IsWindow(String fullName)
        {
            // A name that was only created through CreateUIObject has an entry but a zero handle,
            // and Win32.IsWindow reports false for it.
            if (this.GetWMI(fullName).IsNull)
            {
                return false;
            }

            return Win32.IsWindow(this.GetWMI(fullName).HWnd);
        }        

        /// <summary>
        /// 复原指定名称的窗口。
        /// </summary>
        /// <param name="fullName">指定的名称。</param>
        /// <returns>true - 复原成功；false - 复原失败。</returns>
        public Boolean RestoreWindow(String fullName)
        {
            // Restores and focuses the last window shown under this name. The check on the handle
            // matters because the entry remains after the window closes, which leaves a stale
            // handle.
            WMI wmi = this.GetWMI(fullName);
            if (wmi.IsNull)
            {
                return false;
            }

            if (!Win32.IsWindow(wmi.HWnd))
            {
                return false;
            }

            Win32.RestoreWindow(wmi.HWnd);
            // Flashes the taskbar button three times so the user notices the restored window. The
            // results of restoring and flashing do not affect the return value.
            Win32.FlashTaskbar(wmi.HWnd, 3);

            return true;
        }

        /// <summary>
        /// 复原指定窗体类型名和窗口标题名的窗口。
        /// </summary>
        /// <param name="cls">指定的类型名。</param>
        /// <param name="caption">指定的窗口标题。</param>
        /// <returns>true - 复原成功；false - 复原失败。</returns>
        public Boolean RestoreWindow(String cls, String caption)
        {
            // FindWindow matches the native window class and title exactly, and returns zero when
            // no top-level window matches.
            IntPtr hWnd = Win32.FindWindow(cls, caption);
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            Win32.RestoreWindow(hWnd);
            Win32.FlashTaskbar(hWnd, 3);

            return true;
        }

        /// <summary>
        /// 关闭指定名称的窗口。
        /// </summary>
        /// <param name="fullName">指定的名称。</param>
        /// <returns>true - 关闭窗口成功；false - 关闭窗口失败。</returns>
        public Boolean CloseWindow(String fullName)
        {
            WMI wmi = this.GetWMI(fullName);
            if (wmi.IsNull)
            {
                return false;
            }

            if (!Win32.IsWindow(wmi.HWnd))
            {
                return false;
            }

            // Returns true once a live handle was found and WM_CLOSE was sent; the value
            // Win32.CloseWindow returns is not consulted.
            Win32.CloseWindow(wmi.HWnd);

            return true;
        }

        /// <summary>
        /// 创建并初始化指定全名的用户界面对象。
        /// </summary>
        /// <typeparam name="T">期望返回的对象类型。</typeparam>
        /// <param name="fullName">指定的全名。</param>
        /// <returns>一个对象，该对象为模板参数 T类型。</returns>
        public T CreateUIObject<T>(String fullName)
        {
            return (T)this.CreateUIObject(fullName, EmptyArgs);
        }

        /// <summary>
        /// 创建并初始化指定全名的用户界面对象。
        /// </summary>
        /// <param name="fullName">指定的全名。</param>
        /// <returns>一个用户界面对象。</returns>
        public Object CreateUIObject(String fullName)
        {
            return this.CreateUIObject(fullName, EmptyArgs);
        }

        /// <summary>
        /// 创建并初始化指定全名的用户界面对象。
        /// </summary>
        /// <typeparam name="T">期望返回的对象类型。</typeparam>
        /// <param name="fullName">指定的全名。</param>
        /// <param name="arg">初始化参数。</param>
        /// <returns>一个对象，该对象为模板参数 T 类型。</returns>
        public T CreateUIObject<T>(String fullName, Object[] arg)
        {
            return (T)this.CreateUIObject(fullName, arg);
        }

        /// <summary>
        /// 创建并初始化指定全名的用户界面对象。
        /// </summary>
        /// <param name="fullName">指定的全名。</param>
        /// <param name="args">初始化参数。</param>
        /// <returns>一个用户界面对象。</returns>
        public Object CreateUIObject(String fullName, Object[] args)
        {
            if (String.IsNullOrEmpty(fullName))
            {
                throw new ArgumentNullException("fullName.");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            Type define = null;

            // A name is resolved through reflection only the first time; later calls reuse the
            // cached Type.
            if (m_Windows.ContainsKey(fullName))
            {
                define = m_Windows[fullName].Define;
            }
            else
            {
                // GetType needs the namespace-qualified type name, such as Namespace.TypeName, and
                // returns null rather than throwing when the name is not found.
                define = m_WinAssembly.GetType(String.Format("{0}", fullName));
                if (define == null)
                {
                    throw new ArgumentException(String.Format("无法在程序集 '{0}' 中找到 '{1}' 的定义。", m_WinAssembly.FullName, fullName));
                }

                // The name is registered here, before any instance exists. So if the constructor
                // below throws, the name stays in the map with no window handle.
                m_Windows.Add(fullName, new WMI(define));
            }

            // Activator picks the constructor whose parameters fit args. EmptyArgs selects the
            // parameterless constructor, and any exception the constructor throws arrives wrapped
            // as an inner exception.
            return Activator.CreateInstance(define, args);
        }

        private Window GetWindow(String fullName, Window parent, Object[] args)
        {
            if (parent != null && (parent as Window) == null)
            {
                throw new ArgumentException("parent 不是一个窗口。");
            }

            // The catch block unwraps the inner exception, so callers see the window constructor's
            // own exception instead of the reflection wrapper.
            try
            {
                // Casting to Window throws when the named type is not a window, and that exception
                // also goes through the catch below.
                Window window = this.CreateUIObject<Window>(fullName, args);
                if (parent == null)
                {
                    // When no parent is given, the application's main window becomes the owner, so
                    // the new window stays above it and closes with it.
                    parent = Application.Current.MainWindow;
                }

                window.Owner = parent;
                // EnsureHandle creates the native window before Show or ShowDialog is called. That
                // way the handle stored in the map is valid immediately, and the lookup cannot
                // fail because CreateUIObject has already registered the name.
                m_Windows[fullName].HWnd = new WindowInteropHelper(window).EnsureHandle();
                return window;
            }
            catch (Exception ex)
            {
                //屏蔽跳转指定页面时，使用InnerException报出“缺少引用的警告”
                throw ex.InnerException == null ? ex : ex.InnerException;
            }
        }

        private WMI GetWMI(String name)
        {
            // An unknown name returns WMI.Null rather than throwing, so the public lookups can
            // just test IsNull.
            if (m_Windows.ContainsKey(name))
            {
                return m_Windows[name];
            }

            return WMI.Null;
        }

        // end of class
    }
}
