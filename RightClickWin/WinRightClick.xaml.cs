/*
 * Hosts a RightDoubleClickMenu in a window, forwards its button choice as either doDoubleClick or
 * doRightClick, and then closes. While open, it sets Holder.HoldDown and Holder.HoldMenuIsRunning
 * to true. A three-second timer clears both flags and closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace RightClickWin
{
    public partial class WinRightClick : Window
    {
        public event Action doDoubleClick;

        public event Action doRightClick;

        public WinRightClick()
        {
            InitializeComponent();
            Loaded += WinRightClick_Loaded;
        }

        private void WinRightClick_Loaded(object sender, RoutedEventArgs e)
        {
            // Set on load so code reading Holder can see the hold menu is showing; only the timer
            // tick clears these flags.
            Holder.HoldDown = true;
            Holder.HoldMenuIsRunning = true;
            RightDoubleClickMenu rm = new RightDoubleClickMenu();
            rm._buttonClick += (RightMenuMouseButton bt) =>
            {
                switch (bt)
                {
                    case RightMenuMouseButton.DoubleClick:
                        // Both events are raised without a null check, so each needs a subscriber
                        // before a menu button is pressed.
                        doDoubleClick();
                        break;
                    case RightMenuMouseButton.RightClick:
                        doRightClick();
                        break;
                    default:
                        break;

                }
                this.Close();
            };
            myView.Child = rm;

            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(3);
            timer.IsEnabled = true;
            timer.Tick += (s, ee) =>
            {
                timer.Stop();
                Holder.HoldDown = false;
                Holder.HoldMenuIsRunning = false;
                this.Close();
            };
            timer.Start();
        }

      
    }
}
