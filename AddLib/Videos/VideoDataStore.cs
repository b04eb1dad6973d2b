/*
 * Scans one folder for video files and binds the resulting static collection to the VideoLibSelect
 * in ParentWindow. ParentWindow must be set before GetVideoFiles runs. Each successful scan builds
 * a new collection. An empty FolderPath or a missing directory leaves the old one in place.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace AddLib.Videos
{
    public class VideoDataStore
    {
        /// <summary>
        /// Null until the first scan of an existing folder; shared by all instances.
        /// </summary>
        public static ObservableCollection<VideoFileInfo> videoFileInfo;
        private static VideoLibSelect _parentWindow;
        public static VideoLibSelect ParentWindow
        {
            get => _parentWindow;
            set
            {
                _parentWindow = value;
            }
        }
        private static string s_folderPath;
        public static string FolderPath { get => s_folderPath; set => s_folderPath = value; }
        public static void GetVideoFiles()
        {
            if (!string.IsNullOrEmpty(FolderPath))
            {
                if (Directory.Exists(FolderPath))
                {
                    videoFileInfo = new ObservableCollection<VideoFileInfo>();
                    DirectoryInfo dInfo = new DirectoryInfo(FolderPath);
                    FileSystemInfo[] fileSystemInfos = dInfo.GetFileSystemInfos();
                    var sortedFiles = fileSystemInfos.OrderBy(f => f.Name);
                    foreach (var item in sortedFiles)
                    {
                        string CurFile = item.ToString().Trim();
                        string extension = Path.GetExtension(CurFile).ToLower().Trim();
                        // Only lowered extensions are matched, so "Clip.MP4" passes and ".mov"
                        // files are skipped.
                        if (extension == ".mp4" || extension == ".wmv" || extension == ".avi")
                        {
                            VideoFileInfo file = new VideoFileInfo();
                            // With UriKind.Absolute, the constructor throws a UriFormatException
                            // unless FolderPath is an absolute path.
                            file.VideoFile = new Uri(FolderPath + "\\" + CurFile, UriKind.Absolute);
                            file.VideoName = CurFile;
                            videoFileInfo.Add(file);
                        }
                    }
                    ParentWindow.listBox1.ItemsSource = videoFileInfo;
                }
            }
        }
    }
}
