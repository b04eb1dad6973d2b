using System;
using System.Windows;

namespace AddLib
{
    /// <summary>
    /// Interaction logic for WinLibSelect.xaml, the shape window like WinPictureLibSelect.
    /// </summary>
    public partial class WinLibSelect : Window
    {
        /// <summary>
        /// Raised once the chosen files are in the library, so the opener can refresh.
        /// </summary>
        public event Action UpdateLib;

        public WinLibSelect()
        {
            InitializeComponent();
        }

        private void selectlib_CloseLibSelect()
        {
            Close();
        }

        private void selectlib_UpdateParentWindow()
        {
            UpdateLib();
            Close();
        }
    }
}
