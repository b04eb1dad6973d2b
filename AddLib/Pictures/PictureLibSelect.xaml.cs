/*
 * Lets the user prune the pictures found in a source folder and copy the rest into the
 * application's library. Loading registers the control with PictureDataStore and starts the scan.
 * Remove buttons delete entries from the shared collection. Confirm copies each remaining file
 * into Library\Pictures beside the assembly, stepping a progress bar, and then raises
 * UpdateParentWindow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AddLib.Pictures
{
    /// <summary>
    /// Interaction logic for PictureLibSelect.xaml
    /// </summary>
    public partial class PictureLibSelect : UserControl
    {
        public PictureLibSelect()
        {
            InitializeComponent();
            Loaded += LibSelect_Loaded;
        }
        public event Action CloseLibSelect;
        public event Action UpdateParentWindow;
        private void LibSelect_Loaded(object sender, RoutedEventArgs e)
        {
            PictureDataStore.ParentWindow = this;
            PictureDataStore.GetPictureFiles();
        }
        private void btImageRemove_Click(object sender, RoutedEventArgs e)
        {
            // The button's CommandParameter must carry the picture's name, which is matched after
            // trimming both sides.
            string pictureName = (sender as Button).CommandParameter as string;
            foreach (PictureFileInfo picFileInfo in PictureDataStore.picFileInfo)
            {
                if (string.Compare(picFileInfo.PictureName.Trim(), pictureName.Trim()) == 0)
                {
                    PictureDataStore.picFileInfo.Remove(picFileInfo);
                    listBox1.ItemsSource = PictureDataStore.picFileInfo;
                    // Stopping after one Remove avoids the exception a foreach throws once its
                    // collection changes.
                    break;
                }
            }
        }
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Closing is left entirely to whichever handler subscribed to CloseLibSelect.
            CloseLibSelect();
        }
        private void btConfirm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int PicturesCount = PictureDataStore.picFileInfo.Count;
                if (PicturesCount != 0)
                {
                    // Example: five pictures set the range 0 to 5, and each finished copy adds
                    // one.
                    pb.Maximum = PicturesCount;
                    pb.Minimum = 0;
                    pb.Value = 0;
                    pb.Visibility = Visibility.Visible;
                    foreach (PictureFileInfo item in PictureDataStore.picFileInfo)
                    {
                        string sourceFile = System.IO.Path.Combine(PictureDataStore.FolderPath, item.PictureName);
                        // A file of the same name already in Library\Pictures is overwritten. A
                        // missing folder makes the copy throw.
                        string destFile = System.IO.Path.Combine(ReturnPath("Library") + "\\Pictures", item.PictureName);
                        System.IO.File.Copy(sourceFile, destFile, true);
                        UpdatePB();
                    }
                    pb.Visibility = Visibility.Hidden;
                    UpdateParentWindow();
                }
            }
            catch (Exception ex)
            {
                // Anything thrown ends the loop, including the exception from a null collection
                // when no folder was ever scanned. Copies made so far remain.
                pb.Visibility = Visibility.Hidden;
                MessageBox.Show("failed to add to lib: " + ex.Message);
            }
        }
        /// <summary>
        /// Adds one step, then lets this control's Dispatcher lay out and render the bar before the
        /// next copy keeps the UI thread busy.
        /// </summary>
        void UpdatePB()
        {
            pb.Value += 1;
            Dispatcher.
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
