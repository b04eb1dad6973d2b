/*
 * A user control whose handler raises the parameterless _storyComplete event, passing an animation
 * completion on to listeners.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using RightClickWin;

namespace RightClickWin
{
    public partial class AniCursor : UserControl
    {

        public event StoryComplete _storyComplete;

        public AniCursor()
        {
            InitializeComponent();
        }

        private void DoubleAnimationUsingPath_Completed(object sender, EventArgs e)
        {
            // Raised without a null check, so a handler must be attached before this runs.
            _storyComplete();
        }
  
    }
}
