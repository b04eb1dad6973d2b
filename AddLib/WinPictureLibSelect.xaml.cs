/*
 * A window that either just closes, or first raises UpdateLib so a subscriber can refresh and then
 * closes.
 */
using System;
using System.Windows;

namespace AddLib
{
    /// <summary>
    /// Interaction logic for WinPictureLibSelect.xaml
    /// </summary>
    public partial class WinPictureLibSelect : Window
    {
        public event Action UpdateLib;

        public WinPictureLibSelect()
        {
            InitializeComponent();
        }

        private void selectlib_CloseLibSelect()
        {
            Close();
        }

        private void selectlib_UpdateParentWindow()
        {
            // Subscribers run before Close, while this window is still open.
            UpdateLib();
            Close();
        }
    }
}
