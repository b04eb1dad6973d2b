using System;
using System.Windows;

namespace ChildWins
{
    /// <summary>
    /// Asks to confirm: OK raises _deletePic for kind 1 or _emptyPic for kind 2, then closes;
    /// Cancel only closes.
    /// </summary>
    public partial class winMessageBox : Window
    {
        public event Action _deletePic;
        public event Action _emptyPic;
        private int kind;

        public winMessageBox(string message, int kind)
        {
            InitializeComponent();
            txtMessage.Text = message;
            this.kind = kind;
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            if (kind == 1)
            {
                _deletePic();
            }
            else if (kind == 2)
            {
                _emptyPic();
            }
            Close();
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
