/*
 * Points this button type, and subclasses without their own key, at a theme style keyed on
 * WindowButtonBase.
 */
using System.Windows;
using System.Windows.Controls;

namespace CustomWPFWindow.Controls
{
    public class WindowButtonBase: Button
    {
        static WindowButtonBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WindowButtonBase),
                new FrameworkPropertyMetadata(typeof(WindowButtonBase)));
        }
    }
}
