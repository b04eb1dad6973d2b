/*
 * Lets the user review the audio files found in a source folder and copy them into the
 * application's library. On load the control registers itself with AudioDataStore and triggers the
 * scan. Remove buttons drop entries from the shared collection. Confirm copies what remains into
 * Library\Audios beside the assembly while stepping a progress bar. Closing and refreshing are
 * left to subscribers of the two events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AddLib.Audios
{
    /// <summary>
    /// Interaction logic for AudioLibSelect.xaml
    /// </summary>
    public partial class AudioLibSelect : UserControl
    {
        public AudioLibSelect()
        {
            InitializeComponent();
            Loaded += LibSelect_Loaded;
        }
        public event Action CloseLibSelect;
        public event Action UpdateParentWindow;
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree. Each time it rescans
        /// the folder, which brings back entries removed earlier.
        /// </summary>
        private void LibSelect_Loaded(object sender, RoutedEventArgs e)
        {
            AudioDataStore.ParentWindow = this;
            AudioDataStore.GetAudioFiles();
        }
        private void btImageRemove_Click(object sender, RoutedEventArgs e)
        {
            string audioName = (sender as Button).CommandParameter as string;
            foreach (AudioFileInfo audioFileInfo in AudioDataStore.audioFileInfo)
            {
                // Both names are trimmed and compared with string.Compare, which is
                // culture-sensitive and case-sensitive.
                if (string.Compare(audioFileInfo.AudioName.Trim(), audioName.Trim()) == 0)
                {
                    AudioDataStore.audioFileInfo.Remove(audioFileInfo);
                    listBox1.ItemsSource = AudioDataStore.audioFileInfo;
                    // Leaving the loop right after Remove is required, because continuing a
                    // foreach over a modified collection throws.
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
                int audiosCount = AudioDataStore.audioFileInfo.Count;
                // With an empty list nothing is copied and UpdateParentWindow is not raised.
                if (audiosCount != 0)
                {
                    pb.Maximum = audiosCount;
                    pb.Minimum = 0;
                    pb.Value = 0;
                    pb.Visibility = Visibility.Visible;
                    foreach (AudioFileInfo item in AudioDataStore.audioFileInfo)
                    {
                        string sourceFile = System.IO.Path.Combine(AudioDataStore.FolderPath, item.AudioName);
                        // Each file lands under Library\Audios beside the assembly and overwrites
                        // any file of the same name. The folder must already exist, or the copy
                        // throws.
                        string destFile = System.IO.Path.Combine(ReturnPath("Library") + "\\Audios", item.AudioName);
                        System.IO.File.Copy(sourceFile, destFile, true);
                        UpdatePB();
                    }
                    pb.Visibility = Visibility.Hidden;
                    UpdateParentWindow();
                }
            }
            catch (Exception ex)
            {
                // A failed copy ends the loop. Files already copied stay, and the bar is hidden
                // before the message appears.
                pb.Visibility = Visibility.Hidden;
                MessageBox.Show("failed to add to lib: " + ex.Message);
            }
        }
        /// <summary>
        /// Each call adds one step, then lets the application dispatcher lay out and render the
        /// bar before the next copy keeps the UI thread busy.
        /// </summary>
        void UpdatePB()
        {
            pb.Value += 1;
            System.Windows.Application.Current.Dispatcher.
                  Invoke(DispatcherPriority.Render, (Action)(() => { }));
        }
        public static string ReturnPath(string FolderName)
        {
            string exePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string path = Path.GetDirectoryName(exePath);
            string folderPath = System.IO.Path.Combine(path, FolderName);
            return folderPath;
        }
    }
}
