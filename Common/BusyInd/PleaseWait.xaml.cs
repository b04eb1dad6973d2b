using System.Windows;

namespace BusyInd
{
    /// <summary>
    /// Shows the please-wait text; its owner shows and closes it.
    /// </summary>
    public partial class PleaseWait : Window
    {
        public PleaseWait()
        {
            InitializeComponent();
        }
    }
}
