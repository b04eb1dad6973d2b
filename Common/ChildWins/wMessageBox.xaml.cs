using System.Windows;

namespace ChildWins
{
    /// <summary>
    /// Shows a message with an OK button that closes it.
    /// </summary>
    public partial class wMessageBox : Window
    {
        public wMessageBox(string message)
        {
            InitializeComponent();
            txtMessage.Text = message;
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
