/*
 * Shows a small highlighter colour picker that reports a choice through the eGetColor event as a
 * code from 1 to 5 and then closes. It is placed at the given screen point and starts transparent
 * and zero-width before the WinAni call. Once loaded, it starts a five-second timer that closes it
 * if nothing is chosen.
 */
using System.Windows;

using System.Windows.Controls;



using System;

namespace SelectWins
{
    /// <summary>
    /// selectHighlighter.xaml 的交互逻辑
    /// </summary>
    public partial class selectHighlighter : Window
    {
        /// <summary>
        /// Raised without a null check, so the owner must subscribe before any selection handler
        /// runs.
        /// </summary>
        public event getHighlighterColor eGetColor;
        public selectHighlighter(double x, double y)
        {
            InitializeComponent();
            this.Left = x; this.Top = y;
            this.Opacity = 0.0;
            this.Width = 0;
            new WinAnni.WinAni().PlayBrushAni(this, 246);
            this.Loaded += new RoutedEventHandler(selectHighlighter_Loaded);
        }

        private void selectHighlighter_Loaded(Object sender, RoutedEventArgs e)
        {
            CheckButE();
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(5);
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();
        }

        private void CheckButE()
        {
        }

        System.Windows.Threading.DispatcherTimer timer;

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            Close();
        }

        /// <summary>
        /// The codes are SelectBlack 1, SelectBlue 2, SelectGreen 3, SelectRed 4 and SelectColor 5;
        /// each handler fires the event before calling Close.
        /// </summary>
        private void SelectBlack(object sender, RoutedEventArgs e)
        {
            eGetColor(1); 
            Close();
        }

        private void SelectBlue(object sender, RoutedEventArgs e)
        {
            eGetColor(2);   
            Close();
        }

        private void SelectGreen(object sender, RoutedEventArgs e)
        {
            eGetColor(3);Close();
        }

        private void SelectRed(object sender, RoutedEventArgs e)
        {
            eGetColor(4); 
            Close();
        }

        private void SelectColor(object sender, RoutedEventArgs e)
        {
            eGetColor(5); 
            Close();
        }
    }
}
