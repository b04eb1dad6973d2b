/*
 * Runs a side panel whose list slides in and out, and whose buttons raise events that ask for
 * resource windows. Clicking the thumb toggles the list through ShowListBox. ShowListBox plays one
 * of two storyboards and stores the new state in IsListBoxExpanded, and that flag decides the next
 * toggle. The constructor collapses the list, so the first thumb click expands it. Each resource
 * button raises its event only while publicPro.ResourceWinIsOpen is false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GlobalParas;
using System.Windows.Threading;

namespace LRPanel
{
    /// <summary>
    /// Callback shape that pairs a library content kind with a file name.
    /// </summary>
    public delegate void PassContentClickCommandToInkCanvas(LibContentType libType, string fileName);

    /// <summary>
    /// RightPanel.xaml 的交互逻辑
    /// </summary>
    public partial class RightPanel : UserControl
    {
        /// <summary>
        /// Each of these four events is raised, with no arguments, by exactly one button handler
        /// below.
        /// </summary>
        public event Action _ShowShapeWin;
        public event Action _ShowPicWin;
        public event Action _ShowVideoWin;
        public event Action _ShowAudioWin;
        private static PicDataType currentSelectItem = new PicDataType();

        /// <summary>
        /// Setting this directly moves nothing on screen; only ShowListBox keeps it in step with
        /// the animation.
        /// </summary>
        public bool IsListBoxExpanded { get; set; }
        public RightPanel()
        {
            InitializeComponent();
            // Starts collapsed so that the flag and the visible position agree before the first
            // click.
            ShowListBox(false);
            Loaded += new RoutedEventHandler(RightPanel_Loaded);
        }

        void RightPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Toggles on the stored flag rather than on the visual position, so a click during a
        /// running animation still flips to the opposite state.
        /// </summary>
        private void thumbClicked(object sender, MouseButtonEventArgs e)
        {
            if (IsListBoxExpanded)
            {
                ShowListBox(false);
            }
            else
            {
                ShowListBox(true);
            }
        }
        private void InsertImg_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ChangeListboxScroll(object sender, ScrollChangedEventArgs e)
        {
        }

        public void ShowListBox(bool show)
        {
            if (show)
            {
                Storyboard story = FindResource("MoveListLeft") as Storyboard;
                // Passing this makes the control the storyboard's containing object.
                story.Begin(this);
                IsListBoxExpanded = true;
            }
            else
            {
                Storyboard story = FindResource("MoveListRight") as Storyboard;
                story.Begin(this);
                IsListBoxExpanded = false;
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btShapes_Click(object sender, RoutedEventArgs e)
        {
            // All four buttons use the same shared flag from GlobalParas; while it is true, the
            // click does nothing.
            if (!publicPro.ResourceWinIsOpen)
            {
                _ShowShapeWin();
            }
        }

        private void btPicture_Click(object sender, RoutedEventArgs e)
        {
            if (!publicPro.ResourceWinIsOpen)
            {
                _ShowPicWin();
            }
        }

        private void btVideo_Click(object sender, RoutedEventArgs e)
        {
            if (!publicPro.ResourceWinIsOpen)
            {
                _ShowVideoWin();
            }
        }
        private void btAudio_Click(object sender, RoutedEventArgs e)
        {
            if (!publicPro.ResourceWinIsOpen)
            {
                _ShowAudioWin();
            }
        }
    }
}
