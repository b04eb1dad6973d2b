/*
 * Scans one folder for image files, decodes each into a bitmap, and binds the resulting static
 * collection to the PictureLibSelect stored in ParentWindow. The control sets ParentWindow and
 * calls GetPictureFiles on load. The collection is replaced on each successful scan, and that
 * control later edits it and copies from it.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace AddLib.Pictures
{
    public class PictureDataStore
    {
        public static ObservableCollection<PictureFileInfo> picFileInfo;
        private static PictureLibSelect _parentWindow;
        public static PictureLibSelect ParentWindow
        {
            get => _parentWindow;
            set
            {
                _parentWindow = value;
            }
        }
        private static string s_folderPath;
        public static string FolderPath { get => s_folderPath; set => s_folderPath = value; }
        public static void GetPictureFiles()
        {
            if (!string.IsNullOrEmpty(FolderPath))
            {
                if (Directory.Exists(FolderPath))
                {
                    picFileInfo = new ObservableCollection<PictureFileInfo>();
                    DirectoryInfo dInfo = new DirectoryInfo(FolderPath);
                    FileSystemInfo[] fileSystemInfos = dInfo.GetFileSystemInfos();
                    var sortedFiles = fileSystemInfos.OrderBy(f => f.Name);
                    foreach (var item in sortedFiles)
                    {
                        string CurFile = item.ToString().Trim();
                        string extension = Path.GetExtension(CurFile).ToLower().Trim();
                        // Only these four lowered extensions pass: "Photo.JPG" is kept, but
                        // "photo.jpeg" is not.
                        if (extension == ".jpg" || extension == ".gif" || extension == ".png" || extension == ".bmp")
                        {
                            PictureFileInfo file = new PictureFileInfo();
                            file.PictureFile = GetPictureImage(FolderPath + "\\" + CurFile);
                            file.PictureName = CurFile;
                            picFileInfo.Add(file);
                        }
                    }
                    ParentWindow.listBox1.ItemsSource = picFileInfo;
                }
            }
        }
        /// <summary>
        /// Returns null on any read or decode failure, which leaves the entry listed without an
        /// image.
        /// </summary>
        private static BitmapImage GetPictureImage(string fileName)
        {
            try
            {
                // FileShare.Delete lets other code delete the file while it is open here.
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Delete))
                {
                    var bitmapImage = new BitmapImage();
                    bitmapImage.BeginInit();
                    // OnLoad decodes the whole image during EndInit. The bitmap therefore stays
                    // usable after the using block closes the stream, and the file is not held
                    // open.
                    bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                    return bitmapImage;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
