/*
 * Wraps a few user32.dll calls for finding, restoring, closing and flashing top-level windows by
 * native handle, and WS uses these helpers for windows tracked by name. The enums carry the Win32
 * constant values these calls expect. RestoreWindow chains IsIconic, ShowWindow and
 * SetForegroundWindow to bring a window back to the front. CloseWindow sends WM_CLOSE and then
 * checks whether the handle is gone. FlashTaskbar fills a FLASHWINFO structure for FlashWindowEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace WelreTro.Comm
{
	/// <summary>
	/// Win32 窗口操作辅助方法。
	/// </summary>
	public static class Win32
	{
		/// <summary>
		/// 刷新窗口枚举值。
		/// </summary>
		public enum FLASHW
		{
			/// <summary>
			/// FLASHW_TRAY flashes only the taskbar button, not the window caption.
			/// </summary>
			TRAY = 0x02
		}

		/// <summary>
		/// 刷新窗口结构体。
		/// </summary>
		public struct FLASHWINFO
		{
			/// <summary>
			/// The field order and types must match the native FLASHWINFO layout, because the
			/// struct is passed by reference to FlashWindowEx.
			/// </summary>
			public uint cbSize;
			public FLASHW dwFlags;
			public uint dwTimeout;
			public IntPtr hwnd;
			public uint uCount;
		}

        /// <summary>
        /// These are the SC_MAXIMIZE and SC_MINIMIZE system-command values.
        /// </summary>
        public enum SC
        {
            MAXIMIZE = 0xF030,
            MINIMIZE = 0xF020
        }

        /// <summary>
        /// These are the SW_SHOW and SW_RESTORE commands passed to ShowWindow.
        /// </summary>
        public enum SW
        {
            SHOW = 5,
            RESTORE = 9
        }

        public enum WM
		{
			/// <summary>
			/// This is the WM_CLOSE message number.
			/// </summary>
			CLOSE = 0x10
		}

		/* =============================================== Win32 API ====================================================
		* /////////////////////////////////////////////////////////////////////////////////////////////////////////////
		*/


		[DllImport("user32.dll")]
		public static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);        

        [DllImport("user32.dll")]
        public static extern bool IsWindow(IntPtr hWnd);        

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint nMsg, IntPtr wParam, IntPtr lParam);
        
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, SW nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        
		/// <summary>
		/// A null class or title acts as a wildcard for that part of the match.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		/* =============================================== 使用说明 ====================================================
		* /////////////////////////////////////////////////////////////////////////////////////////////////////////////
		*/


        /// <summary>
        /// 复原指定句柄的窗口。复原成功，且显示此窗口。
        /// </summary>
        /// <param name="hWnd">指定的窗口句柄。</param>
        /// <returns>true - 复原成功；false - 复原失败。</returns>
        public static bool RestoreWindow(IntPtr hWnd)
        {
            // Only a minimized window is restored. The method stops with false when ShowWindow
            // returns false for it, and a window that is not minimized skips this step.
            if (IsIconic(hWnd) && !ShowWindow(hWnd, SW.RESTORE))
            {
                return false;
            }

            // A hidden window is shown with SW_SHOW, and the return value of that call is ignored.
            if (!IsWindowVisible(hWnd))
            {
                ShowWindow(hWnd, SW.SHOW);
            }

            // The method's result is whether Windows allowed the window to come to the foreground.
            return SetForegroundWindow(hWnd);
        }
        
        /// <summary>
        /// 关闭指定句柄的窗口。
        /// </summary>
        /// <param name="hWnd">指定的窗口句柄。</param>
        /// <returns>true - 关闭成功；false - 关闭失败。</returns>
        public static bool CloseWindow(IntPtr hWnd)
        {
            // WM_CLOSE is sent synchronously, and a window that handles close returns 0, so the
            // close succeeded when the handle no longer names a window afterwards.
            SendMessage(hWnd, (uint)WM.CLOSE, IntPtr.Zero, IntPtr.Zero);
            return !IsWindow(hWnd);
        }

        /// <summary>
        /// 在任务栏刷新指定的窗口。
        /// </summary>
        /// <param name="hWnd">指定的窗口句柄。</param>
        /// <param name="times">刷新次数。</param>
        /// <returns>true - 刷新成功；false - 刷新失败。</returns>
        public static bool FlashTaskbar(IntPtr hWnd, int times) {
            // FlashWindowEx requires cbSize to be the size of the structure. A dwTimeout of 0 uses
            // the default cursor blink rate, and uCount is the number of flashes, so a negative
            // times wraps when cast, for example -1 becomes 4294967295.
            FLASHWINFO where = new FLASHWINFO();
            where.cbSize = (uint)Marshal.SizeOf(where);
            where.hwnd = hWnd;
            where.dwFlags = FLASHW.TRAY;
            where.uCount = (uint)times;
            where.dwTimeout = 0;

            return FlashWindowEx(ref where);
		}

		// end of class
	}
}
