using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Adorners
{
    /// <summary>
    /// Drags the item whose template holds it across its Canvas.
    /// </summary>
    public class MoveThumb : Thumb
    {
        public MoveThumb()
        {
            DragDelta += MoveThumb_DragDelta;
        }

        private void MoveThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            UIElement item = TemplatedParent as UIElement;
            if (item != null)
            {
                Canvas.SetLeft(item, Canvas.GetLeft(item) + e.HorizontalChange);
                Canvas.SetTop(item, Canvas.GetTop(item) + e.VerticalChange);
            }
        }
    }

    /// <summary>
    /// Sizes the item whose template holds it from its bottom-right corner, down to 10 by 10.
    /// </summary>
    public class ResizeThumb : Thumb
    {
        public ResizeThumb()
        {
            DragDelta += ResizeThumb_DragDelta;
        }

        private void ResizeThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            FrameworkElement item = TemplatedParent as FrameworkElement;
            if (item != null)
            {
                item.Width = Math.Max(10, item.ActualWidth + e.HorizontalChange);
                item.Height = Math.Max(10, item.ActualHeight + e.VerticalChange);
            }
        }
    }
}
