/*
 * Scans one folder for sound files and hands the result to the audio select control as a static
 * list that all instances share. The control sets ParentWindow and then calls GetAudioFiles. That
 * builds a new collection and binds it to the control's listBox1. The control's remove and copy
 * handlers then work on that same collection.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace AddLib.Audios
{
    public class AudioDataStore
    {
        public static ObservableCollection<AudioFileInfo> audioFileInfo;
        private static AudioLibSelect _parentWindow;
        public static AudioLibSelect ParentWindow
        {
            get => _parentWindow;
            set
            {
                _parentWindow = value;
            }
        }
        private static string s_folderPath;
        public static string FolderPath { get => s_folderPath; set => s_folderPath = value; }
        /// <summary>
        /// Does nothing when FolderPath is empty or no such directory exists, so the previous list
        /// stays bound. ParentWindow must already be set.
        /// </summary>
        public static void GetAudioFiles()
        {
            if (!string.IsNullOrEmpty(FolderPath))
            {
                if (Directory.Exists(FolderPath))
                {
                    audioFileInfo = new ObservableCollection<AudioFileInfo>();
                    DirectoryInfo dInfo = new DirectoryInfo(FolderPath);
                    FileSystemInfo[] fileSystemInfos = dInfo.GetFileSystemInfos();
                    var sortedFiles = fileSystemInfos.OrderBy(f => f.Name);
                    foreach (var item in sortedFiles)
                    {
                        string CurFile = item.ToString().Trim();
                        // Lowering makes the match case-insensitive, so "Track.WAV" gives ".wav"
                        // and is kept.
                        string extension = Path.GetExtension(CurFile).ToLower().Trim();
                        // Only sound files are listed, so no folder or other file reaches the copy.
                        if (extension == ".mp3" || extension == ".wav" || extension == ".wma")
                        {
                            AudioFileInfo file = new AudioFileInfo();
                            file.AudioFile = new Uri(FolderPath + "\\" + CurFile, UriKind.RelativeOrAbsolute);
                            file.AudioName = CurFile;
                            audioFileInfo.Add(file);
                        }
                    }
                    ParentWindow.listBox1.ItemsSource = audioFileInfo;
                }
            }
        }
    }
}
