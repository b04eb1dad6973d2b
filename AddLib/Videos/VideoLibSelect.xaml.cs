/*
 * Lets the user trim the list of videos found in a source folder and copy the rest into the
 * application's library. Loading registers the control with VideoDataStore and starts the scan.
 * Remove buttons take entries out of the shared collection. Confirm copies each remaining file
 * into Library\Videos and advances a progress bar per file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AddLib.Videos
{
    /// <summary>
    /// Interaction logic for VideoLibSelect.xaml
    /// </summary>
    public partial class VideoLibSelect : UserControl
    {
        public VideoLibSelect()
        {
            InitializeComponent();
            Loaded += LibSelect_Loaded;
        }
        public event Action CloseLibSelect;
        public event Action UpdateParentWindow;
        private void LibSelect_Loaded(object sender, RoutedEventArgs e)
        {
            VideoDataStore.ParentWindow = this;
            VideoDataStore.GetVideoFiles();
        }
        private void btImageRemove_Click(object sender, RoutedEventArgs e)
        {
            // This is a direct cast, so a CommandParameter that is not a string throws
            // InvalidCastException instead of yielding null.
            string videoName = (string)(sender as Button).CommandParameter;
            foreach (VideoFileInfo fileInfo in VideoDataStore.videoFileInfo)
            {
                if (string.Compare(fileInfo.VideoName.Trim(), videoName.Trim()) == 0)
                {
                    VideoDataStore.videoFileInfo.Remove(fileInfo);
                    listBox1.ItemsSource = VideoDataStore.videoFileInfo;
                    // Only the first match is removed. The break is required because the
                    // enumerator throws once the collection changes.
                    break;
                }
            }
        }
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            CloseLibSelect();
        }
        private void btConfirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int videosCount = VideoDataStore.videoFileInfo.Count;
                // No files means no copying and no UpdateParentWindow.
                if (videosCount != 0)
                {
                    pb.Maximum = videosCount;
                    pb.Minimum = 0;
                    pb.Value = 0;
                    pb.Visibility = Visibility.Visible;
                    foreach (VideoFileInfo item in VideoDataStore.videoFileInfo)
                    {
                        string sourceFile = Path.Combine(VideoDataStore.FolderPath, item.VideoName);
                        string destFile = Path.Combine(ReturnPath("Library") + "\\Videos", item.VideoName);
                        // The true argument overwrites a file of the same name already in
                        // Library\Videos.
                        File.Copy(sourceFile, destFile, true);
                        UpdatePB();
                    }
                    pb.Visibility = Visibility.Hidden;
                    UpdateParentWindow();
                }
            }
            catch (Exception ex)
            {
                // On failure the copies already made remain, and the loop does not resume.
                pb.Visibility = Visibility.Hidden;
                MessageBox.Show("failed to add to lib: " + ex.Message);
            }
        }
        /// <summary>
        /// Each call adds one step, then lets the dispatcher lay out and render the bar before the
        /// next copy keeps the UI thread busy.
        /// </summary>
        void UpdatePB()
        {
            pb.Value += 1;
            Dispatcher.Invoke(DispatcherPriority.Render, (Action)(() => { }));
        }
        /// <summary>
        /// Resolves a folder beside the assembly that holds this code. With that assembly at
        /// C:\App\AddLib.dll, "Library" gives C:\App\Library.
        /// </summary>
        public static string ReturnPath(string FolderName)
        {
            string exeLocation = Assembly.GetExecutingAssembly().Location;
            string exeDirectory = Path.GetDirectoryName(exeLocation);
            return Path.Combine(exeDirectory, FolderName);
        }
    }
}
