using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace WinAnni
{
    public class WinAni
    {
        /// <summary>
        /// Opens a window: its Width grows from 0 to width while its Opacity goes from 0 to 1.
        /// </summary>
        public void PlayBrushAni(Window window, int width)
        {
            Duration duration = new Duration(TimeSpan.FromMilliseconds(300));
            window.BeginAnimation(FrameworkElement.WidthProperty, new DoubleAnimation(0, width, duration));
            window.BeginAnimation(UIElement.OpacityProperty, new DoubleAnimation(0, 1, duration));
        }
    }
}
