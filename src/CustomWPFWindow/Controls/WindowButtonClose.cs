/*
 * A button with its own theme style key that closes the window containing it when clicked, then
 * raises Click.
 */
using System.Windows;
using System.Windows.Controls;

namespace CustomWPFWindow.Controls
{
    public class WindowButtonClose: Button
    {
        static WindowButtonClose()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowButtonClose),
                new FrameworkPropertyMetadata(typeof(WindowButtonClose)));
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        protected override void OnClick()
        {
            Window window = Window.GetWindow(this);
            window.Close();
            // Click handlers run only after Close has returned.
            base.OnClick();
        }
    }
}
