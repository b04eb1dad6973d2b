/*
 * A user control with two image mouse-down handlers that report which choice was pressed by
 * raising _buttonClick with a RightMenuMouseButton value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


namespace RightClickWin
{
    public partial class RightDoubleClickMenu : UserControl
    {

        public event ButtonsClick _buttonClick;

        public RightDoubleClickMenu()
        {
            InitializeComponent();
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
             // Raised without a null check, so subscribers must attach before either image is
             // pressed.
             _buttonClick(RightMenuMouseButton.DoubleClick); 
        }

        private void Image_1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _buttonClick(RightMenuMouseButton.RightClick);
        }

  
     
    }
}
