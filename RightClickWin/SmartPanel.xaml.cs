/*
 * A pop-up window offers pen and highlighter colors and commands, and passes the user's pick out
 * through the smartPanelMouseDown event before closing itself. The top-level paths become visible
 * when an opening keyframe animation completes. The pen and highlighter swatches appear when their
 * own animations complete. If nothing is chosen within seven seconds of loading, a timer reports
 * DoneNothing and closes the window instead. Every handler raises the event without a null check,
 * so a subscriber must be attached before the window loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace RightClickWin
{
    /// <summary>
    /// Receives the value chosen in the panel, or DoneNothing when the panel timed out.
    /// </summary>
    public delegate void SmartPanelMouseDown(SmartPanelSelectedType smartPanelSelectedType);

    public partial class SmartPanel : Window
    {
        public event SmartPanelMouseDown smartPanelMouseDown;
        public SmartPanel( )
        {
            this.InitializeComponent();
            // Timer setup waits for Loaded, so the seven-second countdown starts once the window
            // has loaded.
            this.Loaded += this.SmartPanel_Loaded;
        }


        private void SmartPanel_Loaded( object sender , RoutedEventArgs e )
        {
            // A DispatcherTimer runs its Tick on the UI thread, so the handler can raise the event
            // and close the window directly.
            var timer = new DispatcherTimer( );
            timer.Interval = TimeSpan.FromSeconds( 7 );
            // Setting IsEnabled already starts the timer; the later Start call just leaves it
            // running.
            timer.IsEnabled = true;
            timer.Tick += ( s , ee ) =>
            {
                // Stopped first so the timeout path runs only once.
                timer.Stop( );
                // DoneNothing lets the subscriber tell a timeout apart from any real choice.
                smartPanelMouseDown( SmartPanelSelectedType.DoneNothing );
                this.Close( );
            };
            timer.Start( );
            // Closing the panel stops the timer, so no DoneNothing follows a choice.
            this.Closed += ( s , ee ) => timer.Stop( );
        }


        /// <summary>
        /// Runs when the opening keyframe animation finishes; only then are the tool paths shown.
        /// </summary>
        private void DoubleAnimationUsingKeyFrames_Completed( object sender , EventArgs e )
        {
            DisplayPaths( );
        }




        /// <summary>
        /// Makes the eight top-level choices visible; the pen and highlighter color swatches are
        /// shown separately by their own animation handlers.
        /// </summary>
        private void DisplayPaths( )
        {
            P_Pen.Visibility = System.Windows.Visibility.Visible;
            P_Color.Visibility = System.Windows.Visibility.Visible;
            P_Eraser.Visibility = System.Windows.Visibility.Visible;
            P_Highlighter.Visibility = System.Windows.Visibility.Visible;
            P_Mouse.Visibility = System.Windows.Visibility.Visible;
            P_Select.Visibility = System.Windows.Visibility.Visible;
            P_Save.Visibility = System.Windows.Visibility.Visible;
            P_Undo.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Each click handler follows the same pattern: raise the event with its own value, then
        /// close, which also stops the timeout through the Closed handler.
        /// </summary>
        private void P_Undo_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Undo );
            this.Close( );
        }

        private void P_Mouse_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Mouse);
            this.Close( );
        }

        private void P_Save_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Save );
            this.Close( );
        }

        private void P_Eraser_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Eraser );
            this.Close( );
        }

        private void P_Select_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Select );
            this.Close( );
        }
        private void Pen_black_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Pen_black );
            this.Close( );
        }

        private void Pen_blue_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Pen_blue );
            this.Close( );
        }

        private void Pen_green_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Pen_green);
            this.Close( );
        }

        private void PenRed_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Pen_red);
            this.Close( );
        }

        private void Pen_color_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Pen_color);
            this.Close( );
        } 
        private void Highlighter_yellow_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Highlighter_yellow );
            this.Close( );
        }

        private void Highlighter_blue_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Highlighter_blue );
            this.Close( );
        }

        private void Highlighter_green_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Highlighter_green );
            this.Close( );
        }

        private void Highlighter_red_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Highlighter_red );
            this.Close( );
        }

        private void Highlighter_color_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Highlighter_color );
            this.Close( );
        }




        /// <summary>
        /// Reveals the five pen swatches once the pen animation ends; each swatch's click handler
        /// then reports its own Pen_ value.
        /// </summary>
        private void OnPenClick_Completed( object sender , EventArgs e )
        {
            Pen_black.Visibility = System.Windows.Visibility.Visible;
            Pen_blue.Visibility = System.Windows.Visibility.Visible;
            Pen_green.Visibility = System.Windows.Visibility.Visible;
            PenRed.Visibility = System.Windows.Visibility.Visible;
            Pen_color.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Does the same for the five highlighter swatches.
        /// </summary>
        private void OnHighlighterClick_Completed( object sender , EventArgs e )
        {
            Highlighter_yellow.Visibility = System.Windows.Visibility.Visible;
            Highlighter_blue.Visibility = System.Windows.Visibility.Visible;
            Highlighter_green.Visibility = System.Windows.Visibility.Visible;
            Highlighter_red.Visibility = System.Windows.Visibility.Visible;
            Highlighter_color.Visibility = System.Windows.Visibility.Visible;
        }


        /// <summary>
        /// Clicking P_Color reports SmartPanelSelectedType.Redo to subscribers, then closes.
        /// </summary>
        private void P_Color_MouseLeftButtonDown( object sender , MouseButtonEventArgs e )
        {
            smartPanelMouseDown( SmartPanelSelectedType.Redo );
            this.Close( );
        }
    }
}
