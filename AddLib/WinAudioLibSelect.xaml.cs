using System;
using System.Windows;

namespace AddLib
{
    /// <summary>
    /// Interaction logic for WinAudioLibSelect.xaml, the sound window like WinPictureLibSelect.
    /// </summary>
    public partial class WinAudioLibSelect : Window
    {
        /// <summary>
        /// Raised once the chosen files are in the library, so the opener can refresh.
        /// </summary>
        public event Action UpdateLib;

        public WinAudioLibSelect()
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
