using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace LRPanel
{
    /// <summary>
    /// Interaction logic for iPhoneButton.xaml
    /// </summary>
    public partial class iPhoneButton : UserControl
    {
        public static readonly DependencyProperty ImageSourceProperty;
        /// <summary>
        /// 点击删除按钮事件
        /// </summary>
        public event Action DeleteButton;
        public event Action iPhoneButtonClick;

        private DrawingImage _btBrush;
        public DrawingImage BTBrush
        {
            set
            {
                // A null value is ignored, so the previous image and _btBrush stay as they were.
                if (value != null)
                {
                    btImage.Source = value;
                    _btBrush = value;
                }
            }
            get
            {
                return _btBrush;
            }
        }

        public ImageSource imgSource
        {
            get { return (ImageSource)GetValue(iPhoneButton.ImageSourceProperty); }
            set { SetValue(iPhoneButton.ImageSourceProperty, value); }
        }

        public iPhoneButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers imgSource as an attached property with a null default. The imgSource wrapper
        /// reads and writes it on this control.
        /// </summary>
        static iPhoneButton()
        {
            FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata(null);
            ImageSourceProperty = DependencyProperty.RegisterAttached("imgSource", typeof(ImageSource), typeof(iPhoneButton), metadata);
        }
        /// <summary>
        /// 显示删除按钮
        /// </summary>
        public void DisplayDeleteButton()
        {
            btDelete.Visibility = System.Windows.Visibility.Visible;
        }
        /// <summary>
        /// 隐藏删除按钮
        /// </summary>
        public void HideDeleteButton()
        {
            // Hidden, not Collapsed, keeps the button's layout space, so showing or hiding it does
            // not move the image.
            btDelete.Visibility = System.Windows.Visibility.Hidden;
        }

        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteButton();
        }

        /// <summary>
        /// A left click on btDelete is handled by the Button and does not reach this grid handler,
        /// so deleting does not also raise iPhoneButtonClick. DeleteButton needs a subscriber,
        /// because raising it with none throws; iPhoneButtonClick is raised only when something
        /// subscribed, since the picture page listens to MouseDown instead.
        /// </summary>
        private void myGrid_Click(object sender, MouseButtonEventArgs e)
        {
            if (iPhoneButtonClick != null)
            {
                iPhoneButtonClick();
            }
        }
    }
}
