/*
 * Shows a short-lived shape picker that reports the user's choice as an integer code through the
 * _drawShapesDefine event. The constructor places the window at the given screen point and hands
 * it, fully transparent and zero-width, to the WinAni animation helper. Once the window has
 * loaded, a five-second DispatcherTimer closes it if nothing is picked. Each button handler raises
 * one fixed code from 1 to 26 and then closes the window, while ShapeColor_Click raises 27 and
 * leaves it open. The owner must subscribe to the event before any button is clicked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GlobalParas;

namespace SelectWins
{
    /// <summary>
    /// Shapes.xaml 的交互逻辑
    /// </summary>
    public partial class Shapes : Window
    {
        /// <summary>
        /// Raised without a null check, so a subscriber must be attached before any button is
        /// clicked; what each code means is left to that subscriber.
        /// </summary>
        public event DrawShapesDefine _drawShapesDefine; 
  
        public Shapes(double x, double y)
        {
            InitializeComponent();
            // x and y set the top-left corner on screen. Opacity and width start at zero, which
            // leaves the window invisible unless the WinAni call below changes them.
            this.Left = x; this.Top = y;
            this.Opacity = 0.0;
            this.Width = 0;
            new WinAnni.WinAni().PlayBrushAni(this, 547);
            // The auto-close timer is created on Loaded rather than here, so the five seconds
            // count from the moment the window has loaded.
            this.Loaded += new RoutedEventHandler(Shapes_Loaded);
        }

        private void Shapes_Loaded(Object sender, RoutedEventArgs e)
        {
            // A new timer is created each time Loaded runs, and the field stays null until then.
            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(5);
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();
        }

        System.Windows.Threading.DispatcherTimer timer;

        /// <summary>
        /// Stops the timer before closing so that its single Tick does not repeat; no event is
        /// raised, so a timeout reports no choice to the owner.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            Close();
        }

        //矩形
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Buttons button1 to button10 raise codes 1 to 10 in order. The code is raised before
            // Close, so the subscriber runs while the window is still open.
            _drawShapesDefine(1); 
            Close();
        }

        //直线
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            _drawShapesDefine(2); 
            Close();
        }

        //三角
        private void button3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(3); 
            Close();
        }

        //五角
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            _drawShapesDefine(4);  
            Close();
        }

        //圆形   
        private void button5_Click(object sender, RoutedEventArgs e)
        {
            _drawShapesDefine(5); 
            Close();
        }

        //六边形
        private void button6_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(6); 
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ;
        }

        private void button7_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(7); 
            Close();
        }

        private void button8_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(8); 
            Close();
        }

        private void button9_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(9); 
            Close();
        }

        private void button10_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(10); 
            Close();
        }

        /// <summary>
        /// The _2 buttons raise codes 11 to 20 in declaration order, which differs from the numbers
        /// in their names: button1_2 gives 11, button5_2 gives 12 and button2_2 gives 13.
        /// </summary>
        private void button1_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(11); 
            Close();
        }

        private void button5_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(12); 
            Close();
        }

        private void button2_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(13); 
            Close();
        }

        private void button3_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(14); 
            Close();
        }

        private void button4_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(15); 
            Close();
        }

        private void button6_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(16); 
            Close();
        }

        private void button7_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(17); 
            Close();
        }

        private void button8_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(18); 
            Close();
        }

        private void button9_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(19); 
            Close();
        }

        private void button10_2_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(20); 
            Close();
        }

        /// <summary>
        /// The _3 buttons, button10_3 to button15_3, raise codes 21 to 26 in order.
        /// </summary>
        private void button10_3_Click(object sender, RoutedEventArgs e)
        {  
            _drawShapesDefine(21); 
            Close();
        }

        private void button11_3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(22); 
            Close();
        }

        private void button12_3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(23); 
            Close();
        }

        private void button13_3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(24); 
            Close();
        }

        private void button14_3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(25); 
            Close();
        }

        private void button15_3_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(26);  
            Close();
        }

        /// <summary>
        /// Code 27 is raised without Close, so the picker stays open until another button or the
        /// five-second timer closes it.
        /// </summary>
        private void ShapeColor_Click(object sender, RoutedEventArgs e)
        { 
            _drawShapesDefine(27); 
        }
    }
}
