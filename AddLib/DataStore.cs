/*
 * Scans one folder for SVG files, turns each into a drawing through SvgReader, and binds the
 * resulting static collection to the LibSelect control stored in ParentWindow. That control must
 * be set before GetSVGFiles runs. Each successful scan replaces the collection. A missing or empty
 * FolderPath leaves the last one bound.
 */
using iWiiBoardSReader;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace AddLib
{
    public class DataStore
    {
        /// <summary>
        /// Shared by every caller; null until the first scan of an existing folder.
        /// </summary>
        public static ObservableCollection<SVGFileInfo> svgFileInfo;
        private static LibSelect _parentWindow;
        public static LibSelect ParentWindow
        {
            get => _parentWindow;
            set
            {
                _parentWindow = value;
            }
        }
        private static string s_folderPath;
        public static string FolderPath { get => s_folderPath; set => s_folderPath = value; }
        public static void GetSVGFiles()
        {
            if (!string.IsNullOrEmpty(FolderPath))
            {
                if (Directory.Exists(FolderPath))
                {
                    svgFileInfo = new ObservableCollection<SVGFileInfo>();
                    DirectoryInfo dInfo = new DirectoryInfo(FolderPath);
                    FileSystemInfo[] fileSystemInfos = dInfo.GetFileSystemInfos();
                    var sortedFiles = fileSystemInfos.OrderBy(f => f.Name);
                    foreach (var item in sortedFiles)
                    {
                        string CurFile = item.ToString().Trim();
                        string extension = Path.GetExtension(CurFile).ToLower().Trim();
                        // The lowered extension matches "Logo.SVG" as well as "logo.svg".
                        if (extension == ".svg")
                        {
                            SVGFileInfo file = new SVGFileInfo();
                            file.SVGFile = GetSVGIcon(FolderPath + "\\" + CurFile);
                            file.SVGName = CurFile;
                            svgFileInfo.Add(file);
                        }
                    }

                    ParentWindow.listBox1.ItemsSource = svgFileInfo;
                }
            }
        }
        /// <summary>
        /// Any failure, whether in opening or in parsing, yields null. The file is then still
        /// listed, but without a picture.
        /// </summary>
        private static System.Windows.Media.DrawingImage GetSVGIcon(string fileName)
        {
            try
            {
                // The using block closes the file as soon as Load returns.
                using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    return SvgReader.Load(stream);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
