/*
 * A library item that plays one audio clip. Its btPlay button switches the btAudio element between
 * playing and stopped and swaps the button's icon to match. Two string dependency properties hold
 * the clip's source and name, and a delete button that the owner can show or hide raises
 * DeleteAudioButton.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LRPanel
{
  public partial class iPhoneAudioButton
    {
      /// <summary>
      /// Raised with no arguments when btDelete is clicked; the subscriber decides what removing
      /// the item means.
      /// </summary>
      public event Action DeleteAudioButton; 
      public string audioSource
      {
          get { return (string)GetValue(AudioSourceProperty); }
          set { SetValue(AudioSourceProperty, value); }
       }
       /// <summary>
       /// Both string properties default to null and register no change callback, so setting them
       /// only stores the value and runs no code in this class.
       /// </summary>
       public static readonly DependencyProperty AudioSourceProperty = DependencyProperty.RegisterAttached
              (
                  "audioSource",
                  typeof(string), typeof(iPhoneAudioButton),
                  new FrameworkPropertyMetadata(null)
              );

      public string audioName
      {
          get { return (string)GetValue(AudioNameProperty); }
          set { SetValue(AudioNameProperty, value); }
      }
      public static readonly DependencyProperty AudioNameProperty = DependencyProperty.RegisterAttached
             (
                 "audioName",
                 typeof(string), typeof(iPhoneAudioButton),
                 new FrameworkPropertyMetadata(null)
             );
      /// <summary>
      /// CurrentPlayState records whether btAudio was last told to play or to stop, and
      /// btPlay_Click reads it to choose the next action.
      /// </summary>
      private enum PlayState{Play,Stop}
        private PlayState CurrentPlayState;
        public   iPhoneAudioButton()
        {
            InitializeComponent();
            // The field ends as Stop, so the first click on btPlay starts playback.
            CurrentPlayState = PlayState.Play;
            CurrentPlayState = PlayState.Stop;
        }
        public void DisplayDeleteButton()
        {
            btDelete.Visibility = Visibility.Visible;
        }
        public void HideDeleteButton()
        {
            // Hidden rather than Collapsed keeps the button's layout space, so the item keeps its
            // size when the delete button is toggled.
            btDelete.Visibility = Visibility.Hidden;
        }

        private void btDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteAudioButton();
        }
        private void myGrid_Click(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Each click builds a new Image from a pack URI in the Pic assembly's Resource folder. A
        /// click while stopped plays the clip and shows the stop icon; a click while playing stops
        /// it and shows the play icon.
        /// </summary>
        private void btPlay_Click(object sender, RoutedEventArgs e)
        {
            if (CurrentPlayState == PlayState.Stop)
            {
               btAudio.Play();
               CurrentPlayState = PlayState.Play;
               Image imgPlay = new Image();
               imgPlay.Source =
                   new BitmapImage(new Uri(@"pack://application:,,,/Pic;Component/Resource/stop.png",
                       UriKind.RelativeOrAbsolute));
               btPlay.Content = imgPlay;
            }
            else if (CurrentPlayState == PlayState.Play)
            {
               btAudio.Stop();
               CurrentPlayState = PlayState.Stop;
               Image imgStop = new Image();
               imgStop.Source = new BitmapImage(new Uri(@"pack://application:,,,/Pic;Component/Resource/play.png",
                       UriKind.RelativeOrAbsolute));
               btPlay.Content = imgStop;
            }
        }
    }
}
