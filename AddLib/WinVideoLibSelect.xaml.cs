using System;
using System.Windows;

namespace AddLib
{
    /// <summary>
    /// Interaction logic for WinVideoLibSelect.xaml, the video window like WinPictureLibSelect.
    /// </summary>
    public partial class WinVideoLibSelect : Window
    {
        /// <summary>
        /// Raised once the chosen files are in the library, so the opener can refresh.
        /// </summary>
        public event Action UpdateLib;

        public WinVideoLibSelect()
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
