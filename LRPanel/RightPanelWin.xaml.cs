/*
 * Side panel window pinned to the right edge of the primary screen and vertically centred. It
 * opens a child iPhoneWin for shapes, pictures, videos or audio when its embedded panel raises the
 * matching event. Each event creates a new owned window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LRPanel
{
    /// <summary>
    /// RightPanelWin.xaml 的交互逻辑
    /// </summary>
    public partial class RightPanelWin : Window
    {
        public RightPanelWin()
        {
            InitializeComponent();

            this.Width = 250;
            this.Height = 400;
            // Adding 15 pushes the window 15 pixels past the right screen edge; with a 1920-wide
            // screen, Left = 1920 - 250 + 15 = 1685.
            Left = SystemParameters.PrimaryScreenWidth - Width + 15;
            // With a 1080-high screen, Top = (1080 - 400) / 2 - 20 = 320.
            Top = (SystemParameters.PrimaryScreenHeight - Height) / 2 - 20;

            ResizeMode = ResizeMode.CanResize;

            // These subscriptions must follow InitializeComponent, because myPanel is created
            // there.
            myPanel._ShowShapeWin += new Action(myPanel__ShowShapeWin);
            myPanel._ShowPicWin += new Action(myPanel__ShowPicWin);
            myPanel._ShowVideoWin += new Action(myPanel__ShowVideoWin);
            myPanel._ShowAudioWin += new Action(myPanel__ShowAudioWin);
        }

        private void myPanel__ShowAudioWin()
        {
            // Setting Owner keeps the child above this window and closes it when this window
            // closes.
            iPhoneWin win = new iPhoneWin() { iPhoneWinType = RightPanelButtonType.Audios, Owner = this };
            win.Show();
        }

        private void myPanel__ShowVideoWin()
        {
            iPhoneWin win = new iPhoneWin() { iPhoneWinType = RightPanelButtonType.Videos, Owner = this };
            win.Show();
        }

        private void myPanel__ShowPicWin()
        {
            iPhoneWin win = new iPhoneWin() { iPhoneWinType = RightPanelButtonType.Pictures, Owner = this };
            win.Show();
        }

        private void myPanel__ShowShapeWin()
        {
            iPhoneWin win = new iPhoneWin() { iPhoneWinType = RightPanelButtonType.Shapes, Owner = this };
            win.Show();
        }
    }
}
