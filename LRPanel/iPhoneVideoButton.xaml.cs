/*
 * Wraps a video element with a play/stop toggle and a delete button that can be shown or hidden.
 * The video path and display name are held in two dependency properties, so they can be set or
 * bound from markup. btPlay_Click flips CurrentPlayState, starts or stops btVideo, and swaps the
 * button image to the stop or play picture. Clicking the delete button raises DeleteVideoButton.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LRPanel
{
    /// <summary>
    /// iPhoneVideoButton.xaml 的交互逻辑
    /// </summary>
    public partial class iPhoneVideoButton : UserControl
    {
        public event Action DeleteVideoButton;
        enum PlayState
        {
            Play,
            Stop
        }

        /// <summary>
        /// Ends up as Stop after construction, so the first play click starts the video.
        /// </summary>
        PlayState CurrentPlayState;

        /// <summary>
        /// Both are registered as attached properties named videoSource and videoName with null
        /// defaults; the wrappers below read and write them through GetValue and SetValue.
        /// </summary>
        public static readonly DependencyProperty VideoSourceProperty = DependencyProperty.RegisterAttached("videoSource", typeof(string), typeof(iPhoneVideoButton), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty VideoNameProperty = DependencyProperty.RegisterAttached("videoName", typeof(string), typeof(iPhoneVideoButton), new FrameworkPropertyMetadata(null));

        public string videoSource
        {
            get { return (string)GetValue(VideoSourceProperty); }
            set { SetValue(VideoSourceProperty, value); }
        }

        public string videoName
        {
            get { return (string)GetValue(VideoNameProperty); }
            set { SetValue(VideoNameProperty, value); }
        }
        public iPhoneVideoButton()
        {
            InitializeComponent();
            CurrentPlayState = PlayState.Play;
            CurrentPlayState = PlayState.Stop;
        }
        /// <summary>
        /// Switches between Visible and Collapsed, so a hidden delete button takes no layout space.
        /// </summary>
        public void DisplayDeleteButton()
        {
            btDelete.Visibility = Visibility.Visible;
        }

        public void HideDeleteButton()
        {
            btDelete.Visibility = Visibility.Collapsed;
        }

        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteVideoButton();
        }

        private void myGrid_Click(object sender, MouseButtonEventArgs e)
        {

        }

        private void btPlay_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentPlayState == PlayState.Stop)
            {
                btVideo.Play();
                CurrentPlayState = PlayState.Play;
                Image img = new Image();
                // A new Image is built on each click; the pack URI loads stop.png from the
                // Resource folder of the Pic assembly.
                img.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/stop.png", UriKind.RelativeOrAbsolute));
                btPlay.Content = img;
            }
            else
            {
                btVideo.Stop();
                CurrentPlayState = PlayState.Stop;
                Image img = new Image();
                img.Source = new BitmapImage(new Uri("pack://application:,,,/Pic;Component/Resource/play.png", UriKind.RelativeOrAbsolute));
                btPlay.Content = img;
            }
        }
    }

    /// <summary>
    /// Two methods for showing or hiding a delete control; iPhoneVideoButton has methods with the
    /// same names.
    /// </summary>
    public interface EditSlice
    {
        void DisplayDeleteButton();
        void HideDeleteButton();
    }

}
