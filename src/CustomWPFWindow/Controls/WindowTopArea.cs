/*
 * A border used as a custom title bar. Pressing the left mouse button on it drags the containing
 * window, and once the border is loaded it strips the native caption style from that window. The
 * window is looked up from the visual tree each time, so the element must sit inside a Window. The
 * Win32 declarations call into user32 to read and rewrite that window's style.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Interop;

namespace CustomWPFWindow.Controls
{
    public class WindowTopArea: Border
    {
        enum ResizePosition
        {
            None,
            Left,
            TopLeft,
            Top,
            TopRight,
            Right,
            BottomRight,
            Bottom,
            BottomLeft
        }

        #region Win32Api       
        public struct POINT
        {
            public double X;
            public double Y;

            public POINT(int x, int y)
            {
                this.X = x;
                this.Y = y;
            }

            public static bool operator ==(POINT left, POINT right)
            {
                return left.X == right.X && left.Y == right.Y;
            }

            public static bool operator !=(POINT left, POINT right)
            {
                return !(left == right);
            }
        }

        public const long WS_CAPTION = 12582912L;

        public static int GWL_STYLE = -16;
        public static int GWL_EXSTYLE = -20;

        public static int WS_EX_LAYERED = 524288;//窗口扩展样式
        public static int WS_EX_TRANSPARENT = 32;//窗口透明

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetCursorPos(out POINT pt);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int newVal);
        [DllImport("gdi32")]
        public static extern int DeleteObject(IntPtr obj);
                
        #endregion

        static WindowTopArea()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowTopArea),
                new FrameworkPropertyMetadata(typeof(WindowTopArea)));
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Window window = Window.GetWindow(this);
            // DragMove throws unless the left button is down, so check first.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                window.DragMove();
            }
            base.OnMouseLeftButtonDown(e);
            // Marked handled after the base call so ancestors don't also react to this press.
            e.Handled = true;
        }

        protected override void OnInitialized(EventArgs e)
        {
            // While the window is built from markup it has no handle yet, so wait until it is loaded.
            Loaded += delegate { SetWindowNoBorder(); };
            base.OnInitialized(e);
        }

        /// <summary>
        /// 取消窗口标题栏样式
        /// </summary>
        private void SetWindowNoBorder()
        {
            Window window = Window.GetWindow(this);
            // WindowInteropHelper gives the native window handle that the Win32 style calls need.
            IntPtr handle = new WindowInteropHelper(window).Handle;
            // GWL_STYLE selects the regular style word, not the extended one at GWL_EXSTYLE.
            long wl = GetWindowLong(handle, GWL_STYLE);
            // WS_CAPTION is 0xC00000, so ANDing with its complement clears just those two bits,
            // the title bar and dialog frame, and keeps every other style bit; the result is cast
            // back to the int that SetWindowLong takes.
            SetWindowLong(handle, GWL_STYLE, (int)(wl & ~WS_CAPTION));
        }
    }
}
