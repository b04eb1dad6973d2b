/*
 * Builds the observable collections behind the library panel's buttons, one method per subfolder
 * of the path that AppPath returns for "Library". The vector and picture methods load image data
 * while they scan. The video and audio methods only record file paths. Every method returns null
 * when its folder is missing or when anything throws, and a new collection otherwise, so callers
 * must treat null apart from an empty folder. The four small classes at the end are the item types
 * these collections hold.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows;
using App_Path;
using System.Linq;

namespace LRPanel
{
    /// <summary>
    /// Class para creación de botones del panel
    /// </summary>
    public class LibraryPath
    {
        /// <summary>
        /// Devuelve datos de carpeta Data de la biblioteca
        /// </summary>
        /// <returns>LibraryPaths</returns>
        public ObservableCollection<VectorDataStruct> GetMenu()
        {
            // Any exception from the path lookup or the SVG loading ends in null, so a caller
            // cannot tell a failure from a missing data folder.
            try
            {
                ObservableCollection<VectorDataStruct> Lib_Shapes = new ObservableCollection<VectorDataStruct>();
                // Home and Voices are fixed entries under the "data" folder, not discovered by
                // scanning it.
                string LibraryPath = AppPath.ReturnPath("Library") + "\\data";
                if (Directory.Exists(LibraryPath))
                {
                    // Entries are added in this fixed order, so Home is always first and Voices
                    // second in the result.
                    var item_ = new VectorDataStruct();
                    item_.LibImages = new LoadSVG().GetSVGIcon(LibraryPath + @"\Home");
                    item_.IconName = "Home";
                    Lib_Shapes.Add(item_);
                    item_ = new VectorDataStruct();
                    item_.LibImages = new LoadSVG().GetSVGIcon(LibraryPath + @"\Voices");
                    item_.IconName = "Voices";
                    Lib_Shapes.Add(item_);
                    return Lib_Shapes;
                }
                else return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Devuelve datos de carpeta biblioteca
        /// </summary>
        /// <returns>LibraryPaths</returns>
        public ObservableCollection<VectorDataStruct> GetShapes()
        {
            try
            {
                ObservableCollection<VectorDataStruct> Lib_Shapes = new ObservableCollection<VectorDataStruct>();
                string LibraryPath = AppPath.ReturnPath("Library") + "\\Shapes";
                // An existing but empty Shapes folder yields an empty collection, while a missing
                // folder yields null.
                if (Directory.Exists(LibraryPath))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(LibraryPath);
                    // GetFileSystemInfos returns subdirectories as well as files, so an entry of
                    // either kind becomes a button.
                    FileSystemInfo[] files = dirInfo.GetFileSystemInfos();
                    // The sort compares names as strings, not numbers, so for example "10.svg"
                    // comes before "2.svg".
                    var file_ = files.OrderBy(f => f.Name);
                    foreach (var file in file_)
                    {
                        var item_ = new VectorDataStruct();
                        // The same trimmed ToString text is appended to the folder path and stored
                        // as IconName, so the two always match.
                        item_.LibImages = new LoadSVG().GetSVGIcon(LibraryPath + @"\" + file.ToString().Trim());
                        item_.IconName = file.ToString().Trim();
                        Lib_Shapes.Add(item_);
                    }
                    return Lib_Shapes;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // An exception on any single entry discards every shape gathered so far.
                return null;
            }
        }

        /// <summary>
        /// Devuelve datos de carpeta pictures
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PictureDataStruct> GetPictures()
        {
                try
                {
                    ObservableCollection<PictureDataStruct> Pictures = new ObservableCollection<PictureDataStruct>();
                    string PicturePath = AppPath.ReturnPath("Library") + "\\Pictures";
                    if (Directory.Exists(PicturePath))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(PicturePath);
                        FileSystemInfo[] files = dirInfo.GetFileSystemInfos();
                        var file_ = files.OrderBy(f => f.Name);
                        foreach (var file in file_)
                        {
                            var item_ = new PictureDataStruct();
                            var source_ = new BitmapImage();
                            // The properties set between BeginInit and EndInit take effect
                            // together, and the image is loaded when EndInit runs.
                            source_.BeginInit();
                            // OnLoad reads the whole image during EndInit and then releases the
                            // file, so the panel does not keep files in Pictures locked.
                            source_.CacheOption = BitmapCacheOption.OnLoad;
                            // UriKind.Absolute needs an absolute library path. A relative path
                            // throws, and the catch turns that into null.
                            source_.UriSource = new System.Uri(PicturePath + @"\" + file.ToString().Trim(), System.UriKind.Absolute);
                            source_.EndInit();
                            item_.LibImages = new ImageBrush(source_);
                            item_.IconName = file.ToString().Trim();
                            Pictures.Add(item_);
                        }
                        return Pictures;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch
                {
                    return null;
            }
        }

        /// <summary>
        /// Devuelve datos de carpeta videos
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<VideoDataStruct> GetVideos()
        {
            try
            {
                ObservableCollection<VideoDataStruct> Videos = new ObservableCollection<VideoDataStruct>();
                string VideosPath = AppPath.ReturnPath("Library") + "\\Videos";
                if (Directory.Exists(VideosPath))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(VideosPath);
                    FileSystemInfo[] files = dirInfo.GetFileSystemInfos();
                    var file_ = files.OrderBy(f => f.Name);
                    foreach (var file in file_)
                    {
                        var item_ = new VideoDataStruct();
                        // Only the path is stored and nothing is opened, so a file of any type in
                        // Videos becomes an entry.
                        item_.VideoPath = VideosPath + @"\" + file.ToString().Trim();
                        item_.IconName = file.ToString().Trim();
                        Videos.Add(item_);
                    }
                    return Videos;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Devuelve datos de carpeta audios
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<AudioDataStruct> GetAudios()
        {
            try
            {
                ObservableCollection<AudioDataStruct> Audios = new ObservableCollection<AudioDataStruct>();
                string AudiosPath = AppPath.ReturnPath("Library") + "\\Audios";
                if (Directory.Exists(AudiosPath))
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(AudiosPath);
                    FileSystemInfo[] files = dirInfo.GetFileSystemInfos();
                    var file_ = files.OrderBy(f => f.Name);
                    foreach (var file in file_)
                    {
                        var item_ = new AudioDataStruct();
                        // As with videos, no file is read here, so listing succeeds for any file
                        // name in the folder.
                        item_.AudioPath = AudiosPath + @"\" + file.ToString().Trim();
                        item_.IconName = file.ToString().Trim();
                        Audios.Add(item_);
                    }
                    return Audios;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

    }

    /// <summary>
    /// Propiedades de los botones Vector
    /// </summary>
    public class VectorDataStruct
    {
        /// <summary>
        /// Set from LoadSVG.GetSVGIcon for the entry's folder or file path.
        /// </summary>
        public DrawingImage LibImages { get; set; }
        public string IconName { get; set; }
    }
    /// <summary>
    /// Propiedades de los botones Imagen
    /// </summary>
    public class PictureDataStruct
    {
        /// <summary>
        /// Holds the brush that GetPictures wraps around the bitmap it has already loaded.
        /// </summary>
        public ImageBrush LibImages { get; set; }
        public string IconName { get; set; }
    }
    /// <summary>
    /// Propiedades de los botones Video
    /// </summary>
    public class VideoDataStruct
    {
        /// <summary>
        /// The Videos folder path joined with the entry name. The same name is kept in IconName.
        /// </summary>
        public string VideoPath { get; set; }
        public string IconName { get; set; }
    }
    /// <summary>
    /// Propiedades de los botones Audio
    /// </summary>
    public class AudioDataStruct
    {
        /// <summary>
        /// The Audios folder path joined with the entry name. The same name is kept in IconName.
        /// </summary>
        public string AudioPath { get; set; }
        public string IconName { get; set; }
    }
}
