/*
 * A minimize button sharing WindowButtonBase's style; clicking minimizes its containing window
 * unless it is already minimized.
 */
using System.Windows;

namespace CustomWPFWindow.Controls
{
    public class WindowButtonMin: WindowButtonBase
    {
        protected override void OnClick()
        {
            Window window = Window.GetWindow(this);
            if(window.WindowState != WindowState.Minimized)
            {
                window.WindowState = WindowState.Minimized;
            }
        }
    }
}
