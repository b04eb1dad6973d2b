/*
 * Shows a short hold animation in a window and decides whether the right-click menu follows it.
 * The constructor sets Holder.HoldMenuIsRunning. On load, an AniCursor plays in myView. When its
 * story completes, the window raises openRightClickMenu only if Holder.stopWatch is still running,
 * and then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RightClickWin
{
    /// <summary>
    /// 长按弹出右键菜单页面
    /// </summary>
    public partial class CircleWin : Window
    {
        public event Action openRightClickMenu;

        public CircleWin()
        {
            InitializeComponent();
            Holder.HoldMenuIsRunning = true;
            this.Loaded += CircleWin_Loaded;
        }
        /// <summary>
        /// 窗口加载完后3秒后关闭此窗口
        /// </summary>
        private void CircleWin_Loaded(object sender, RoutedEventArgs e)
        {
            AniCursor aniCursor = new AniCursor();
            aniCursor._storyComplete += delegate
            {
                if (!Holder.stopWatch.IsRunning)
                {
                    this.Close();
                    return;
                }
                this.openRightClickMenu();
                this.Close();
 
            };

            this.myView.Child = aniCursor;

            // This timer closes the window after three seconds even if the animation's completion
            // never fires.
            var timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(3);
            timer.IsEnabled = true;
            timer.Tick += (s, ee) =>
            {
                timer.Stop();
                this.Close();
            };
            timer.Start();
        }

    }
}
